/*
 * Event arguments that carry one typed value, set once at construction.
 */
using System;

namespace ButtonGroup
{
    public class EventArgs<T> : EventArgs
    {
        public T Value { get; }

        public EventArgs(T value)
        {
            Value = value;
        }
    }
}
