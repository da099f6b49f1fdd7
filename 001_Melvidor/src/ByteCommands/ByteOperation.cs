/*
 * Holds a jagged byte array as a model-layer operation; Advance stores the incoming position and
 * returns the next one, taking one slot.
 */
using LayerFormat;
using Operations;

namespace ByteCommands
{
    public class ByteOperation : Operation
    {
        private readonly byte[][] _data;

        public override LayerKind Kind() => LayerKind.Model;

        public byte[][] Data() => _data;

        public ByteOperation(byte[][] data)
        {
            _data = data;
        }

        public override int Advance(int position)
        {
            SetPosition(position);
            return position + 1;
        }
    }
}
