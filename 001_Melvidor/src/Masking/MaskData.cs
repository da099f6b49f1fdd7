/*
 * Holds a named two-dimensional grid of boolean cells, exposed through paired get and set methods.
 */
namespace Masking
{
    public class MaskData
    {
        private string name;
        private bool[,] cells;

        public string GetName()
        {
            return name;
        }

        public void SetName(string a)
        {
            name = a;
        }

        public bool[,] GetCells()
        {
            return cells;
        }

        /// <summary>
        /// Stores the caller's array reference, not a copy, so later edits to that array show
        /// through GetCells.
        /// </summary>
        public void SetCells(bool[,] a)
        {
            cells = a;
        }
    }
}
