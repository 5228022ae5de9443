/*
 * Carries the message text that PostScore passes to RankingError subscribers.
 */
using System;

namespace Boomerang.Common
{
    public class PostScoreErrorEventArgs : EventArgs
    {
        public string Error;
    }
}
