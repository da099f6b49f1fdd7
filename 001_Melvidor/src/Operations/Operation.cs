/*
 * Base for layer operations that report a kind; subclasses store a position through SetPosition
 * during Advance.
 */
using LayerFormat;

namespace Operations
{
    public abstract class Operation
    {
        private int _position;

        public abstract LayerKind Kind();

        public abstract int Advance(int position);

        public int Position() => _position;

        protected void SetPosition(int position) => _position = position;
    }
}
