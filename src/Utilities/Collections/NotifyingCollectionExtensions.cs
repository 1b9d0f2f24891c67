using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Utilities.Collections
{
    /// <summary>
    /// Fills an entity's notifying navigation collection from a collection given to its setter, so
    /// that the attach and detach actions run for each item that comes or goes.
    /// </summary>
    public static class NotifyingCollectionExtensions
    {
        /// <summary>
        /// True when the collection is a notifying set.
        /// </summary>
        public static bool IsNotifying<T>(this ICollection<T> collection)
        {
            return collection is NotifyingHashSet<T>;
        }

        /// <summary>
        /// Removes from the target every item that this collection does not hold.
        /// </summary>
        public static void RemoveFrom<T>(this ICollection<T> source, ICollection<T> target)
        {
            foreach (var item in target.Where(i => !source.Contains(i)).ToList())
            {
                target.Remove(item);
            }
        }

        /// <summary>
        /// Adds to the target every item of this collection that it does not hold yet.
        /// </summary>
        public static void AddTo<T>(this ICollection<T> source, ICollection<T> target)
        {
            foreach (var item in source.ToList())
            {
                if (!target.Contains(item))
                {
                    target.Add(item);
                }
            }
        }

        /// <summary>
        /// Makes the target hold exactly the given items: the others are removed, the new ones added.
        /// </summary>
        public static void Replace<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            var list = items == null ? new List<T>() : items.ToList();
            list.RemoveFrom(target);
            list.AddTo(target);
        }
    }
}
