/*
 * Effect that lasts 52 Updates instead of 42; it calls OnMoved each frame even though it does not
 * move.
 */
using System.Windows;


namespace Boomerang.Model.Effect
{
    public class HitEffect : Effect
    {
        public override void Update()
        {
            if (substatus > 50)
            {
                Remove();
            }

            substatus++;

            OnMoved(this);
        }
    }
}
