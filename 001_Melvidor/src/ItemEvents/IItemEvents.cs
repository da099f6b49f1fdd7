/*
 * Contract with one callback for a PrintFile being added and one for its removal.
 */
using Validation.Models;

namespace ItemEvents
{
    public interface IItemEvents
    {
        void OnItemAdded(PrintFile file);

        void OnItemRemoved(PrintFile file);
    }
}
