/*
 * Reorders a flat list of records into depth-first tree order, reading parent id, record id,
 * identifier and an optional level through reflection on the property names passed in. Records
 * with a null parent id become roots. The other records are grouped by parent id, and a stack walk
 * emits each record just before its descendants. Siblings come out in ascending identifier order.
 * When a level property is named, each child's level is written as its parent's level plus one
 * during the walk.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    using VALNEVIK.Huxley.Utilities;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// AccountHelper
    /// </summary>
    public class AccountHelper
    {
        /// <summary>
        /// Hierarchies the sort.
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="list">List</param>
        /// <param name="parentIdProperty">Parent Id property</param>
        /// <param name="recordIdProperty">Record Id Property</param>
        /// <param name="identifierProperty">Identifier Property</param>
        /// <param name="levelProperty">Level Property</param>
        /// <returns>List</returns>
        public static IList<T> SortByHierarchy<T>(IList<T> list, string parentIdProperty, string recordIdProperty, string identifierProperty, string levelProperty = null) where T : class
        {
            // Level reading and writing happen only when a level property name is given.
            bool evaluateChildLevels = !string.IsNullOrEmpty(levelProperty);
            // If any named property is absent from T, the input list comes back unchanged and
            // unsorted.
            if (typeof(T).GetProperty(parentIdProperty) == null
                || typeof(T).GetProperty(recordIdProperty) == null
                || typeof(T).GetProperty(identifierProperty) == null
                || (evaluateChildLevels && typeof(T).GetProperty(levelProperty) == null))
            {
                return list;
            }

            // Groups child records under the record id of their parent, so each parent's children
            // can be found in one lookup.
            Dictionary<int, List<T>> children = new Dictionary<int, List<T>>();
            List<T> parents = new List<T>();
            foreach (T element in list)
            {
                var parentalRecordID = typeof(T).GetProperty(parentIdProperty).GetValue(element);
                if (parentalRecordID == null)
                {
                    parents.Add(element);
                }
                else
                {
                    // Unboxing to int means the parent id property must be int or int?, or this
                    // cast throws.
                    var parentalId = (int)parentalRecordID;
                    if (!children.ContainsKey(parentalId))
                    {
                        var childList = new List<T>();
                        childList.Add(element);
                        children.Add(parentalId, childList);
                    }
                    else
                    {
                        children[parentalId].Add(element);
                    }
                }
            }

            var resultList = new List<T>();
            // Roots are pushed reversed so they pop in their original list order, e.g. roots A, B,
            // C pop A first.
            var stack = new Stack<T>(parents.AsEnumerable().Reverse());

            while (stack.Count > 0)
            {
                T current = stack.Pop();
                resultList.Add(current);
                var parentLevel = (short)1;
                if (evaluateChildLevels)
                {
                    // Roots keep their stored level. A child's level is set before the child is
                    // popped, so a root at level 1 gives its child level 2 and its grandchild
                    // level 3.
                    parentLevel = (short)typeof(T).GetProperty(levelProperty).GetValue(current);
                }

                var childRecordID = (int)typeof(T).GetProperty(recordIdProperty).GetValue(current);
                if (children.ContainsKey(childRecordID))
                {
                    // Children are pushed in descending identifier order so they pop ascending,
                    // e.g. "B", "A", "C" are pushed as C, B, A and emitted as A, B, C.
                    children[childRecordID].OrderByDescending(child => (string)typeof(T).GetProperty(identifierProperty).GetValue(child)).ForEach(child =>
                    {
                        if (evaluateChildLevels)
                        {
                            short level = (short)(parentLevel + 1);
                            typeof(T).GetProperty(levelProperty).SetValue(child, level);
                        }
                        stack.Push(child);
                    });
                }
            }

            // Records whose parent id matches no emitted record id are never reached and are
            // missing from the result.
            return resultList;
        }
    }
}
