/*
 * Abstract base whose subclasses map an unsigned input to a rate.
 */
namespace Sampling {
    public abstract class IRateFunction {
        public abstract uint GetRate(uint value);
    }
}
