/*
 * Abstract base for counters: subclasses supply Process and Result, and only they can change
 * Count, which callers read.
 */
namespace App.Processing
{
    public abstract class CounterBase
    {
        private int count;
        public abstract ProcessResult Result { get; }
        public abstract int Process(int p0);
        public int Count
        {
            get
            {
                return count;
            }
            protected set
            {
                count = value;
            }
        }
    }
}
