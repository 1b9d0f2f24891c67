using System;
using System.Collections;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// The collection behind an entity's one-to-many navigation: adding an item calls the attach
    /// action (which points the item back at the owner), removing one calls the detach action.
    /// </summary>
    [Serializable]
    public class NotifyingHashSet<T> : ICollection<T>, IReadOnlyCollection<T>
    {
        private readonly HashSet<T> _items = new HashSet<T>();
        private readonly Action<T> _onAdd;
        private readonly Action<T> _onRemove;

        public NotifyingHashSet(object owner)
            : this(owner, null, null)
        {
        }

        public NotifyingHashSet(object owner, Action<T> onAdd, Action<T> onRemove)
        {
            Owner = owner;
            _onAdd = onAdd;
            _onRemove = onRemove;
        }

        /// <summary>The entity that holds this collection.</summary>
        public object Owner { get; private set; }

        /// <summary>
        /// Hands the set to the entity that a navigation setter stored it in: that entity becomes
        /// its owner.
        /// </summary>
        public void InjectEntityServices(IEntityServices owner)
        {
            Owner = owner;
        }

        public int Count => _items.Count;

        public bool IsReadOnly => false;

        public void Add(T item)
        {
            // The attach action may set the item's reference back to the owner, whose setter adds
            // the item again; the set keeps it once and the second call does nothing.
            if (_items.Add(item))
            {
                _onAdd?.Invoke(item);
            }
        }

        public bool Remove(T item)
        {
            if (!_items.Remove(item))
            {
                return false;
            }
            _onRemove?.Invoke(item);
            return true;
        }

        public void Clear()
        {
            foreach (var item in new List<T>(_items))
            {
                Remove(item);
            }
        }

        public bool Contains(T item) => _items.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
