namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides extensions methods to the IEnumerable.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Performs a calculation of each element in a sequence where the accumulated result is combined with its neighbouring element.
        /// </summary>
        /// <typeparam name="TSource">The element type.</typeparam>
        /// <typeparam name="TResult">The result type.</typeparam>
        /// <param name="this">The source.</param>
        /// <param name="seed">The initial left operand.</param>
        /// <param name="rollup">The rollup function or operation.</param>
        /// <returns>The results of the rollup operation on the sequence.</returns>
        public static IEnumerable<TResult> Rollup<TSource, TResult>(this IEnumerable<TSource> @this, TResult seed, Func<TResult, TSource, TResult> rollup)
        {
            // This is a running total. Each yielded value includes the current element, and the
            // seed itself is never yielded. For example, summing 1, 2, 3 from 0 yields 1, 3, 6.
            TResult accumulator = seed;

            // Evaluation is deferred, so the fold runs again each time the result is enumerated.
            foreach (TSource element in @this)
            {
                accumulator = rollup(accumulator, element);
                yield return accumulator;
            }
        }

        /// <summary>
        /// Performs a calculation of each element in a sequence where the accumulated result is combined with its neighbouring element.
        /// </summary>
        /// <typeparam name="TAccumulate">The intermediate result type.</typeparam>
        /// <typeparam name="TSource">The element type.</typeparam>
        /// <typeparam name="TResult">The result type.</typeparam>
        /// <param name="this">The source.</param>
        /// <param name="seed">The initial left operand.</param>
        /// <param name="rollup">The rollup function or operation.</param>
        /// <returns>The results of the rollup operation on the sequence.</returns>
        public static IEnumerable<TResult> Rollup<TAccumulate, TSource, TResult>(this IEnumerable<TSource> @this, TAccumulate seed, Func<TAccumulate, TSource, (TAccumulate, TResult)> rollup)
        {
            TAccumulate accumulator = seed;

            foreach (TSource e in @this)
            {
                (TAccumulate newAccumulate, TResult result) = rollup(accumulator, e);
                // The result is yielded before the accumulator is stored, so it reflects the
                // current element combined with the prior state. An empty source yields nothing.
                yield return result;
                accumulator = newAccumulate;
            }
        }
    }
}
