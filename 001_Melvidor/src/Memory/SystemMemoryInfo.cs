/*
 * Carries two settable double values, the total visible and free physical memory sizes, with no
 * logic.
 */
namespace Memory
{
    public class SystemMemoryInfo
    {
        public double TotalVisibleMemorySize
        {
            get;
            set;
        }

        public double FreePhysicalMemory
        {
            get;
            set;
        }
    }
}
