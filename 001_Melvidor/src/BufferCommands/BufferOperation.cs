/*
 * Wraps a jagged byte array as a support-layer operation; Advance records the given position and
 * returns the next one, taking one slot.
 */
using LayerFormat;
using Operations;

namespace BufferCommands
{
    public class BufferOperation : Operation
    {
        private readonly byte[][] _payload;

        public override LayerKind Kind() => LayerKind.Support;

        public byte[][] Payload() => _payload;

        public BufferOperation(byte[][] payload)
        {
            _payload = payload;
        }

        public override int Advance(int position)
        {
            SetPosition(position);
            return position + 1;
        }
    }
}
