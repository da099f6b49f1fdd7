/*
 * Registers one throwing handler with both the StatusEvents and ProgressEvents singletons, either
 * as status or as progress handlers, and removes it the same way. CreateSubscription instead
 * subscribes it to just one of the two sources and wraps the result, together with the flag, in a
 * ClipContext.
 */
using System;

namespace EventBinding
{
    public class ErrorSubscriptions : EventBinderBase
    {
        public void HookStatusEvents()
        {
            StatusEvents.Instance.AddStatusHandler(new PairHandler(loaddanome));
            ProgressEvents.Instance.AddStatusHandler(new PairHandler(loaddanome));
        }

        public void UnhookStatusEvents()
        {
            StatusEvents.Instance.RemoveStatusHandler(new PairHandler(loaddanome));
            ProgressEvents.Instance.RemoveStatusHandler(new PairHandler(loaddanome));
        }

        public void HookProgressEvents()
        {
            StatusEvents.Instance.AddProgressHandler(new PairHandler(loaddanome));
            ProgressEvents.Instance.AddProgressHandler(new PairHandler(loaddanome));
        }

        public void UnhookProgressEvents()
        {
            StatusEvents.Instance.RemoveProgressHandler(new PairHandler(loaddanome));
            ProgressEvents.Instance.RemoveProgressHandler(new PairHandler(loaddanome));
        }

        /// <summary>
        /// True selects ProgressEvents; false or omitted selects StatusEvents.
        /// </summary>
        public ClipContext CreateSubscription(bool useProgress = false)
        {
            return new ClipContext(useProgress
                ? ProgressEvents.Instance.Subscribe(new PairHandler(loaddanome))
                : StatusEvents.Instance.Subscribe(new PairHandler(loaddanome)), useProgress);
        }

        /// <summary>
        /// Never returns normally: every event delivered here becomes a RangeException carrying
        /// both integer arguments.
        /// </summary>
        private void loaddanome(int a, int b)
        {
            throw new RangeException(a, b);
        }
    }
}
