/*
 * Pairs two jagged byte arrays as a model-and-support operation that takes two consecutive slots.
 */
using LayerFormat;
using Operations;

namespace PairCommands
{
    public class PairOperation : Operation
    {
        private readonly byte[][] _firstData;
        /// <summary>
        /// Set only by Advance, so it stays zero until the first call.
        /// </summary>
        private int _cursor;
        private readonly byte[][] _secondData;

        public override LayerKind Kind() => LayerKind.ModelAndSupport;

        public byte[][] FirstData() => _firstData;

        public int Cursor() => _cursor;

        private void SetCursor(int cursor) => _cursor = cursor;

        public byte[][] SecondData() => _secondData;

        public PairOperation(byte[][] firstData, byte[][] secondData)
        {
            _firstData = firstData;
            _secondData = secondData;
        }

        /// <summary>
        /// Starting at 5, Position becomes 5 and Cursor 6, and 7 is returned for the next
        /// operation.
        /// </summary>
        public override int Advance(int position)
        {
            SetPosition(position);
            SetCursor(position + 1);
            return position + 2;
        }
    }
}
