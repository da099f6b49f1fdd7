/*
 * Carries one value of type T, fixed at construction, as event arguments that GetData returns.
 */
using System;

namespace EventPayloads
{
    
    public class DataEventArgs<T> : EventArgs
    {
        private readonly T data;
        
        public DataEventArgs(T data) => this.data = data;
        
        public T GetData() => data;
    }
}
