/*
 * Sorts a SortableItem array in place into ascending SortKey order by recursive quicksort over
 * inclusive index ranges, with Partition placing each range's first element and SortRange
 * recursing on both sides of it.
 */
namespace SortingUtilities
{
    public class QuickSorter
    {
        public void SortRange(SortableItem[] items, int low, int high)
        {
            // A one-element range is already sorted; the guards below keep every recursive call to
            // at least one element.
            if (high != low)
            {
                int pivotIndex = Partition(items, low, high);
                if (pivotIndex > low)
                {
                    SortRange(items, low, pivotIndex - 1);
                }
                if (pivotIndex < high)
                {
                    SortRange(items, pivotIndex + 1, high);
                }
            }
        }
        private int Partition(SortableItem[] items, int low, int high)
        {
            // Example: keys [3,1,4,2] over 0..3; left stops at 4 and right at 2, they swap to
            // [3,1,2,4], the scans cross at left 3 and right 2, and the pivot swaps with index 2,
            // giving [2,1,3,4] and returning 2.
            int pivot = low;
            int left = low + 1;
            int right = high;
            while (left < high && items[pivot].SortKey >= items[left].SortKey)
            {
                ++left;
            }
            // Right never drops below low, so the returned index stays inside the range.
            while (right > low && items[pivot].SortKey <= items[right].SortKey)
            {
                --right;
            }
            while (left < right)
            {
                SortableItem temp = items[left];
                items[left] = items[right];
                items[right] = temp;
                while (left < high && items[pivot].SortKey >= items[left].SortKey)
                {
                    ++left;
                }
                while (right > low && items[pivot].SortKey <= items[right].SortKey)
                {
                    --right;
                }
            }
            if (pivot != right)
            {
                SortableItem swap = items[right];
                items[right] = items[pivot];
                items[pivot] = swap;
            }
            return right;
        }
    }
}
