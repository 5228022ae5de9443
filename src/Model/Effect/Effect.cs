/*
 * Base effect that removes itself after a fixed number of Update calls, by queuing itself on
 * GameScreen.Instance.InstancesEffect2Del.
 */
namespace Boomerang.Model.Effect
{
    public class Effect : BaseObject, IRemovable
    {
        protected int substatus;

        public int Substatus
        {
            get { return substatus; }
        }

        public virtual void Update()
        {
            // The test comes before the increment, so starting from 0 the 42nd Update calls
            // Remove, and each later Update queues it again.
            if (substatus > 40)
            {
                this.Remove();
            }

            substatus++;
        }

        /// <summary>
        /// Removes this instance.
        /// </summary>
        public void Remove()
        {
            GameScreen.Instance.InstancesEffect2Del.Add(this);
        }
    }
}
