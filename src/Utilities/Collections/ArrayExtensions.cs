using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities.Collections
{
    /// <summary>
    /// Helpers over arrays.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// The items in blocks of at most blockSize, in order: 5 items in blocks of 2 give [1,2],
        /// [3,4], [5]. No items give no blocks.
        /// </summary>
        public static IEnumerable<T[]> Split<T>(this T[] items, int blockSize)
        {
            if (blockSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(blockSize));
            }

            for (int i = 0; i < items.Length; i += blockSize)
            {
                yield return items.Skip(i).Take(blockSize).ToArray();
            }
        }
    }
}
