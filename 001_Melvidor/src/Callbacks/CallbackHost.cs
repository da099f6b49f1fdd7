/*
 * Holds one static, settable delegate that returns SystemMemoryInfo; it stays null until assigned.
 */
using Memory;

namespace Callbacks
{
    public static class CallbackHost
    {
        public static HandlerDelegate Handler;

        public delegate SystemMemoryInfo HandlerDelegate();
    }
}
