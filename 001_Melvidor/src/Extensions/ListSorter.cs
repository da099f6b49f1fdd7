/*
 * Sorts an ObservableCollection in place by moving items to match a sorted copy, so bound views
 * get move events rather than a reset.
 */
namespace Extensions
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;

  public static class ListSorter
  {
    /// <summary>
    /// Sorting and fire moving objects in ObservableCollection
    /// </summary>
    public static void SortByComparison<TSource>(this ObservableCollection<TSource> collection, Comparison<TSource> comparison)
    {
      List<TSource> sortedList = new List<TSource>(collection);
      sortedList.Sort(comparison);
      for (int i = 0; i < sortedList.Count; i++)
      {
        // The search starts at i because slots before i are already sorted. Example: with [a,b]
        // and sorted [b,a], b is found at 1 and moved to 0.
        int j = i;
        while (!EqualityComparer<TSource>.Default.Equals(collection[j], sortedList[i])) j++;
        collection.Move(j, i);
      }
    }
  }
}
