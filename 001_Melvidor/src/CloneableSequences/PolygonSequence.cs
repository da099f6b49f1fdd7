/*
 * Enumerates a polygon as its outer ring followed by each hole ring, using a state machine that
 * serves as both the enumerable and its enumerator. State 0 yields the outer ring, and state 1
 * fetches the hole list. States -3 and 2 walk the hole list's enumerator. Dispose releases that
 * enumerator if enumeration stops midway.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LongGeometry;

namespace CloneableSequences
{
    public partial class PolygonSequence : ICloneable
    {
        private sealed class PolygonIterator : IEnumerable<List<LongPair>>, IEnumerator<List<LongPair>>
        {
            public int state;
            public List<LongPair> current;
            public int threadId;
            public PolygonSequence source;
            public List<List<LongPair>>.Enumerator enumerator;

            public PolygonIterator(int state)
            {
                this.state = state;
                threadId = Environment.CurrentManagedThreadId;
            }

            void IDisposable.Dispose()
            {
                // Only states -3 and 2 hold a live hole enumerator, so only they need it disposed.
                if (state == -3 || state == 2)
                    FinishEnumeration();
            }

            bool IEnumerator.MoveNext()
            {
                // Any exception disposes the hole enumerator before it is rethrown.
                try
                {
                    switch (state)
                    {
                        case 0:
                            state = -1;
                            current = source.GetOuter();
                            state = 1;
                            return true;
                        case 1:
                            state = -1;
                            // A null hole list ends the sequence after the outer ring, so a
                            // polygon without holes yields exactly one ring.
                            if (source.GetHoles() == null)
                                return false;
                            enumerator = source.GetHoles().GetEnumerator();
                            state = -3;
                            break;
                        case 2:
                            state = -3;
                            break;
                        default:
                            return false;
                    }

                    if (enumerator.MoveNext())
                    {
                        current = enumerator.Current;
                        state = 2;
                        return true;
                    }

                    // Once the holes run out, state -1 makes every later MoveNext return false; an
                    // outer ring with two holes yields three rings, then false.
                    FinishEnumeration();
                    enumerator = default;
                    return false;
                }
                catch
                {
                    ((IDisposable)this).Dispose();
                    throw;
                }
            }

            private void FinishEnumeration()
            {
                state = -1;
                enumerator.Dispose();
            }

            List<LongPair> IEnumerator<List<LongPair>>.Current
            {
                get { return current; }
            }

            void IEnumerator.Reset()
            {
                // A second pass needs a new enumerator from GetEnumerator.
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                get { return current; }
            }

            IEnumerator<List<LongPair>> IEnumerable<List<LongPair>>.GetEnumerator()
            {
                PolygonIterator iterator;
                // This instance is reused only if it is still in state -2 and is asked from the
                // thread that built it; otherwise a fresh iterator starting at state 0 shares the
                // same source.
                if (state == -2 && threadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    iterator = this;
                }
                else
                {
                    iterator = new PolygonIterator(0);
                    iterator.source = source;
                }
                return iterator;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<List<LongPair>>)this).GetEnumerator();
            }
        }
    }
}
