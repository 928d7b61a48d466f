/*
 * Event data that carries one item of any type, which can be set after construction.
 */
using System;

namespace ChordGame
{
    public class ItemEventArgs<T> : EventArgs
    {
        public T Item { get; set; }
    }
}
