/*
 * Reorders the print message list so that each message carrying a fan setting is shifted past up
 * to fifteen messages that set Primary, Secondary, Tertiary or Quaternary. OnItemAdded moves fan
 * messages later, walking from the end. OnItemRemoved moves them earlier, walking from the start.
 * Both copy the list into a LinkedList, relink the nodes there and write a new list back with
 * SetLayers.
 */
using System.Collections.Generic;
using BinaryPacking;
using ItemEvents;
using Validation.Models;
using Messaging.Optional;
namespace App.LayerOrdering {
    public class LayerOrderAdjuster : IItemEvents {
        /// <summary>
        /// Walking backward means a moved node lands in the part already visited, so it is not
        /// moved twice. The node is placed just after the fifteenth counting message, or after the
        /// last item if fewer follow. A fan message that is already last stays where it is.
        /// Resuming from nxt makes the loop's next step the moved node's old predecessor.
        /// </summary>
        public void OnItemAdded(PrintFile document) {
            LinkedList<IBinaryPacked> codes = new LinkedList<IBinaryPacked>(document.GetLayers());
            for (LinkedListNode<IBinaryPacked> node = codes.Last; node != null; node = node.Previous) {
                if (node.Value is OptionalFieldsMessage && HasFanSetting(node.Value as OptionalFieldsMessage)) {
                    int speedSetCounter = 0;
                    LinkedListNode<IBinaryPacked> prev = node;
                    while (speedSetCounter < 15 && prev.Next != null) {
                        prev = prev.Next;
                        if (prev.Value is OptionalFieldsMessage && ((prev.Value as OptionalFieldsMessage).Primary.HasValue
                            || (prev.Value as OptionalFieldsMessage).Secondary.HasValue
                            || (prev.Value as OptionalFieldsMessage).Tertiary.HasValue
                            || (prev.Value as OptionalFieldsMessage).Quaternary.HasValue))
                            speedSetCounter++;
                    }

                    LinkedListNode<IBinaryPacked> nxt = node.Next;
                    if (nxt != null) {
                        codes.Remove(node);
                        codes.AddAfter(prev, node);
                        node = nxt;
                    }
                }
            }
            document.SetLayers(new List<IBinaryPacked>(codes));
        }

        /// <summary>
        /// Overridable test for which messages get moved; here it is any message with FanOne or
        /// FanTwo set.
        /// </summary>
        protected virtual bool HasFanSetting(OptionalFieldsMessage code) {
            return code.FanOne.HasValue || code.FanTwo.HasValue;
        }

        /// <summary>
        /// Mirror of OnItemAdded. Walking from the start, it puts each fan message just before the
        /// fifteenth counting message that precedes it, or at the front if fewer precede it.
        /// </summary>
        public void OnItemRemoved(PrintFile document) {
            LinkedList<IBinaryPacked> codes = new LinkedList<IBinaryPacked>(document.GetLayers());
            for (LinkedListNode<IBinaryPacked> node = codes.First; node != null; node = node.Next) {
                if (node.Value is OptionalFieldsMessage && HasFanSetting(node.Value as OptionalFieldsMessage)) {
                    int speedSetCounter = 0;
                    LinkedListNode<IBinaryPacked> prev = node;
                    while (speedSetCounter < 15 && prev.Previous != null) {
                        prev = prev.Previous;
                        if (prev.Value is OptionalFieldsMessage && ((prev.Value as OptionalFieldsMessage).Primary.HasValue
                            || (prev.Value as OptionalFieldsMessage).Secondary.HasValue
                            || (prev.Value as OptionalFieldsMessage).Tertiary.HasValue
                            || (prev.Value as OptionalFieldsMessage).Quaternary.HasValue))
                            speedSetCounter++;
                    }

                    LinkedListNode<IBinaryPacked> nxt = node.Previous;
                    if (nxt != null) {
                        codes.Remove(node);
                        codes.AddBefore(prev, node);
                        node = nxt;
                    }
                }
            }
            document.SetLayers(new List<IBinaryPacked>(codes));
        }
    }
}
