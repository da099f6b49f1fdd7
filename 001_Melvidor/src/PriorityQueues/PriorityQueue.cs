/*
 * Keeps PricedItem values in a List as a binary min-heap under the supplied comparer, so Dequeue
 * returns the item the comparer ranks lowest. Index 0 has index 1 as its only child, and each
 * index i ≥ 1 has children 2i and 2i+1. Enqueue sifts up through i/2, and Dequeue sifts down along
 * the same links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PriorityQueues;

class PriorityQueue {
    List<Routing.Core.PricedItem> items;
    readonly IComparer<Routing.Core.PricedItem> comparer;

    public PriorityQueue(int capacity, IComparer<Routing.Core.PricedItem> comparer) {
        items = new List<Routing.Core.PricedItem>(capacity);
        this.comparer = comparer;
    }

    public void Clear()
        => items.Clear();
    
    public void Enqueue(Routing.Core.PricedItem item) {
        int i = items.Count;
        items.Add(item);

        while (i != 0) {
            int x = i / 2;
            if (comparer.Compare(items[i], items[x]) >= 0)
                break;

            (items[i], items[x]) = (items[x], items[i]);

            i = x;
        }
    }
    public int GetCount() => items.Count;
    public bool Empty => items.Count == 0;

    /// <summary>
    /// On an empty queue this returns the default value instead of throwing.
    /// </summary>
    public Routing.Core.PricedItem Peek()
        => items.FirstOrDefault();
    
    /// <summary>
    /// Throws from the list indexer on an empty queue. The last item moves to the root before
    /// sifting down, and a tie stops the sift.
    /// </summary>
    public Routing.Core.PricedItem Dequeue() {
        Routing.Core.PricedItem item = items[0];

        int count = items.Count - 1;

        items[0] = items[count];
        items.RemoveAt(count);

        int i = 0;
        while (true) {
            int x = i * 2; if (x >= count) break;

            if (x + 1 < count && comparer.Compare(items[x + 1], items[x]) < 0) {
                x++;
            }

            if (comparer.Compare(items[i], items[x]) <= 0)
                break;

            (items[i], items[x]) = (items[x], items[i]);

            i = x;
        }

        return item;
    }

    /// <summary>
    /// Visits items in heap storage order, not priority order.
    /// </summary>
    public void ForEach(Action<Routing.Core.PricedItem> action)
        => items.ForEach(action);
}
