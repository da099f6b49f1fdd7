/*
 * Declares a filter query that can be prioritized and yields list items.
 */
using System.Collections.Generic;

namespace FilterQueries
{
    public interface IFilterQuery
    {
        /// <summary>
        /// Returns an `IFilterQuery`, so `Where` calls can be chained.
        /// </summary>
        IFilterQuery Where(w3F1xxaipKK7ALaYCDs.FilterOptions options);

        uint Priority();

        IEnumerable<U7SGtAAqaO8CuuqatfK.ListItem> Items();
    }
}
