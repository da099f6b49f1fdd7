/*
 * Turns a sequence into a PLINQ query, optionally keeping source order, and caps its degree of
 * parallelism at the value CreateParallelOptions supplies, which is the machine's processor count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ParallelLinqExtensions
{
    public static class ParallelQueryExtensions
    {
        /// <summary>
        /// Called with no token, the options cannot be cancelled; on an 8-core machine, for
        /// example, MaxDegreeOfParallelism is 8.
        /// </summary>
        public static ParallelOptions CreateParallelOptions(CancellationToken ct = default(CancellationToken))
        {
            return new ParallelOptions
            {
                MaxDegreeOfParallelism = Environment.ProcessorCount,
                CancellationToken = ct
            };
        }

        public static ParallelQuery<T> AsParallelWithOptionalOrdering<T>(this IEnumerable<T> source, bool preserveOrder = false)
        {
            if (source == null)
            {
                throw new ArgumentNullException(StringResources.StringTable.GetMessage(32900));
            }

            var options = CreateParallelOptions();
            // AsOrdered makes results come back in source order, at some cost to throughput.
            var query = preserveOrder ? source.AsParallel().AsOrdered() : source.AsParallel();

            if (options.MaxDegreeOfParallelism != -1)
            {
                query = query.WithDegreeOfParallelism(options.MaxDegreeOfParallelism);
            }

            return query;
        }
    }
}
