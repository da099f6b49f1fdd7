/*
 * Holds one CommandContext reference, which callers can read or replace through Node.
 */
using y20fCuERiqRrVLugOtI;

namespace Printing.Profiles
{
    public class NodeHolder
    {
        private CommandContext node;
        public CommandContext Node
        {
            get { return this.node; }
            set { this.node = value; }
        }
    }
}
