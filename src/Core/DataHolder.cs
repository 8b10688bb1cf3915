/*
 * Wraps a List<T> that keeps items in insertion order and reads them by index through Out;
 * RemoveAt shifts later items down one place, and Out or RemoveAt throw
 * ArgumentOutOfRangeException for indexes outside 0 to ItemsCount - 1.
 */
using System.Collections.Generic;

namespace ServiceTool.Core
{
    public class DataHolder<T>
    {
        private readonly List<T> _items;

        public int ItemsCount
        {
            get
            {
                return _items != null ? _items.Count : 0;
            }
        }

        public DataHolder()
        {
            _items = new List<T>();
        }

        public void Add(T item)
        {
            _items.Add(item);
        }

        public T Out(int index)
        {
            return _items[index];
        }

        public void Reset()
        {
            _items.Clear();

        }

        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
        }
    }
}
