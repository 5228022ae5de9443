/*
 * Argument of RankingReceive; PostScore creates it without setting Error.
 */
using System;

namespace Boomerang.Common
{
    public class PostScoreSuccessEventArgs : EventArgs
    {
        public string Error;
    }
}
