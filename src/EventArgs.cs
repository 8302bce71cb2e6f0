using System;

namespace LiveMixApplication
{
    /// <summary>
    /// Event arguments carrying one value, such as the name of an update.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        private readonly T _Value;

        public EventArgs(T Value)
        {
            _Value = Value;
        }

        public T Value
        {
            get { return _Value; }
        }
    }
}
