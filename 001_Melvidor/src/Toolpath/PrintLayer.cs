/*
 * Holds one layer of packed print instructions behind a header message and can replicate that
 * layer for several positional offsets. On construction, any start position, extrusion or feed
 * rate that is not supplied is inferred from the instructions. GenerateMoves rebuilds the list so
 * that each offset gets a lift, a travel move, restored feed and extrusion, and then a shifted
 * copy of the original items. The last X, Y, extrusion and feed are passed through ref parameters,
 * so each copy starts where the previous one ended.
 */
using System.Collections.Generic;
using Melvidor.Data;
using BinaryPacking;
using Messages.Index;
using Messages.Numeric;
using Messaging.Integers;
using Messaging.Optional;
using NullableMessages;
using Printing.Enums;
using Printing.Models;

namespace Toolpath;

class PrintLayer
{
    public IndexMessage Head;
    public int? StartX;
    public int? StartY;
    public int? StartExtrusion;
    public int? FeedRate;
    public int? StartZ;
    public List<IBinaryPacked> Items;

    public PrintLayer(IndexMessage head, List<IBinaryPacked> items, int? startZ = null, int? startX = null,
        int? startY = null, int? startExtrusion = null, int? feedRate = null)
    {
        Head = head;
        this.Items = items;
        this.StartExtrusion = startExtrusion;
        this.FeedRate = feedRate;
        this.StartZ = startZ;
        this.StartX = startX;
        this.StartY = startY;

        if (!this.StartExtrusion.HasValue || !this.FeedRate.HasValue || !this.StartX.HasValue || !this.StartY.HasValue || !this.StartZ.HasValue)
        {
            FindStartValues();
        }
    }

    public static PrintLayer CreateEmptyCopy(PrintLayer layer)
    {
        return new PrintLayer(new IndexMessage(), new List<IBinaryPacked>(), layer.StartZ, layer.StartX,
            layer.StartY, layer.StartExtrusion, layer.FeedRate);
    }

    private void FindStartValues()
    {
        // Z comes from the first move that carries it, scanning forward. When StartZ was supplied,
        // the loop stops after the first item, though a Z on that item still replaces it.
        foreach (IBinaryPacked item in Items)
        {
            if (item is OptionalFieldsMessage move && move.Tertiary.HasValue)
            {
                StartZ = move.Tertiary;
            }
            if (StartZ.HasValue)
            {
                break;
            }
        }

        // The scan runs backwards, so X, Y, extrusion and feed take the layer's last values.
        // Values that were supplied are kept, and the scan stops once all four are set.
        for (int i = Items.Count - 1; i >= 0; i--)
        {
            IBinaryPacked temp = Items[i];
            if (temp is IntegerMessage feed)
            {
                if (!FeedRate.HasValue)
                {
                    FeedRate = feed.Value;
                }
            }
            if (temp is OptionalFieldsMessage move)
            {
                if (move.Primary.HasValue && !StartX.HasValue)
                {
                    StartX = move.Primary;
                }
                if (move.Secondary.HasValue && !StartY.HasValue)
                {
                    StartY = move.Secondary;
                }
                if (move.Quaternary.HasValue && !StartExtrusion.HasValue)
                {
                    StartExtrusion = move.Quaternary;
                }
            }
            if (StartX.HasValue && StartY.HasValue && StartExtrusion.HasValue && FeedRate.HasValue)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Zwraca wszystkie instrukcje
    /// </summary>
    public List<IBinaryPacked> BuildItemList()
    {
        List<IBinaryPacked> temp = new() { Head };
        temp.AddRange(Items);
        return temp;
    }

    /// <summary>
    /// Usuwa znaleziony ruch cofania ze zwróceniem usuniętego fragmentu
    /// </summary>
    public List<IBinaryPacked> TakeRetractionBlock()
    {
        List<IBinaryPacked> slowLayer = new List<IBinaryPacked>();
        // Only the items before the first OptionalFieldsMessage that is not a retraction and has a
        // Quaternary value are searched; reaching such a message returns an empty list.
        for (int i = 0; i < Items.Count; i++)
        {
            if (Items[i] is OptionalFieldsMessage retraction && retraction.GetMessageType() == ContourType.RetractionBack)
            {
                // A feed message directly before the retraction belongs to it and is returned
                // first, which keeps the original order.
                if (i > 0 && Items[i - 1] is IntegerMessage)
                {
                    slowLayer.Add(Items[i - 1]);
                }

                slowLayer.Add(Items[i]);
                Items.RemoveAt(i);
                // After index i is removed, the feed message is still at i - 1, so it is removed
                // here.
                if (i > 0 && Items[i - 1] is IntegerMessage)
                {
                    Items.RemoveAt(i - 1);
                }

                return slowLayer;
            }
            else
            {
                if ((Items[i] as OptionalFieldsMessage)?.Quaternary is not null)
                {
                    return slowLayer;
                }
            }
        }

        return slowLayer;
    }

    /// <summary>
    /// Nadpisanie ruchów dla każdego przesunięcia
    /// Dopisanie szybkości
    /// </summary>
    public void GenerateMoves(PrinterBase machines, List<Point3> movePattern, List<IBinaryPacked> genericMoves, ref int? lastX, ref int? lastY, ref int? lastExtrusion, ref int? feedRate, float offset)
    {
        // Travel targets use these entry values for every offset, while the ref values are
        // overwritten by OffsetItems after each copy.
        int? LastMoveX = lastX;
        int? LastMoveY = lastY;
        var temp = new List<IBinaryPacked>();

        foreach (var m in movePattern)
        {
            List<IBinaryPacked> list1 = temp;
            IBinaryPacked liftMove;
            if (!machines.HasSupportMode())
            {
                // The lift height is StartZ plus the offset scaled by the printer kind's Right
                // value; if StartZ is null, the lift carries no Z.
                liftMove = new OptionalFieldsMessage(ContourType.RetractionBack, null, null, StartZ + (int)(offset * machines.PrinterKind().Right), null, null, null, null, null);
            }
            else
            {
                liftMove = new NullableMessage(ContourType.RetractionBack, null, null, StartZ + (int)(offset * machines.PrinterKind().Right));
            }
            list1.Add(liftMove);
            if (!machines.HasSupportMode())
            {
                temp.Add(new IntegerMessage(8000));
            }
            List<IBinaryPacked> list2 = temp;
            IBinaryPacked travelMove;
            if (!machines.HasSupportMode())
            {
                // The travel move subtracts the offset the same way OffsetItems does: with lastX
                // 1000 and m.X 200, the target X is 800.
                travelMove = new OptionalFieldsMessage(ContourType.RetractionBack, LastMoveX - (int)m.X, LastMoveY - (int)m.Y, null, null, null, null, null, null);
            }
            else
            {
                travelMove = new NullableMessage(ContourType.RetractionBack, LastMoveX - (int)m.X, LastMoveY - (int)m.Y, null);
            }
            list2.Add(travelMove);
            // Feed and extrusion restore the values the previous copy ended with. For the first
            // offset these are the values passed in; after that, OffsetItems supplies them.
            if (feedRate.HasValue)
            {
                temp.Add(new IntegerMessage(feedRate.Value));
            }
            if (lastExtrusion.HasValue)
            {
                temp.Add(new OptionalIntsMessage(null, null, null, lastExtrusion, null, null, null, null));
            }
            // OffsetItems reads Items, which is replaced only after the loop, so every offset
            // copies the original layer.
            temp.AddRange(OffsetItems(m, ref lastX, ref lastY, ref lastExtrusion, ref feedRate));
            temp.AddRange(genericMoves);
        }
        Items = temp;
    }

    /// <summary>
    /// Returns a copy of Items shifted by -m in X and Y. Through the ref parameters it reports the
    /// last X, Y, extrusion and feed it saw, each null if the layer has none.
    /// </summary>
    public List<IBinaryPacked> OffsetItems(Point3 m, ref int? lastX, ref int? lastY, ref int? lastExtrusion, ref int? feedRate)
    {
        lastX = null;
        lastY = null;
        lastExtrusion = null;
        feedRate = null;
        List<IBinaryPacked> ret = new();
        foreach (IBinaryPacked move in Items)
        {
            if (move is IntegerMessage feed)
            {
                feedRate = feed.Value;
            }

            if (move is OptionalFieldsMessage fieldsMove)
            {
                if (fieldsMove.Primary.HasValue)
                {
                    lastX = fieldsMove.Primary;
                }
                if (fieldsMove.Secondary.HasValue)
                {
                    lastY = fieldsMove.Secondary;
                }
                if (fieldsMove.Quaternary.HasValue)
                {
                    lastExtrusion = fieldsMove.Quaternary;
                }

                // Moves are copied field by field so the shift leaves the original message
                // untouched; for example, Primary 5000 with m.X 300 becomes 4700.
                OptionalFieldsMessage copy = new OptionalFieldsMessage();
                copy.SetMessageType(fieldsMove.GetMessageType());
                copy.Primary = fieldsMove.Primary;
                copy.Secondary = fieldsMove.Secondary;
                copy.Tertiary = fieldsMove.Tertiary;
                copy.Tmp4 = fieldsMove.Tmp4;
                copy.FanOne = fieldsMove.FanOne;
                copy.FanTwo = fieldsMove.FanTwo;
                copy.SecondZ = fieldsMove.SecondZ;
                copy.Quaternary = fieldsMove.Quaternary;
                if (copy.Primary.HasValue)
                {
                    copy.Primary -= (int)m.X;
                }

                if (copy.Secondary.HasValue)
                {
                    copy.Secondary -= (int)m.Y;
                }
                ret.Add(copy);
            }
            else
            {
                if (move is NullableMessage nullableMove)
                {
                    if (nullableMove.FirstValue.HasValue)
                    {
                        lastX = nullableMove.FirstValue;
                    }
                    if (nullableMove.SecondValue.HasValue)
                    {
                        lastY = nullableMove.SecondValue;
                    }

                    // Nullable moves are shifted on their first two values only. The third value
                    // is copied unchanged, and these moves never update the extrusion value.
                    NullableMessage temp = new NullableMessage();
                    temp.SetKind(nullableMove.GetKind());
                    temp.FirstValue = nullableMove.FirstValue;
                    temp.SecondValue = nullableMove.SecondValue;
                    temp.ThirdValue = nullableMove.ThirdValue;

                    if (temp.FirstValue.HasValue)
                    {
                        temp.FirstValue -= (int)m.X;
                    }

                    if (temp.SecondValue.HasValue)
                    {
                        temp.SecondValue -= (int)m.Y;
                    }
                    ret.Add(temp);
                }
                else
                {
                    // Any other message is added as the same instance, shared with Items.
                    ret.Add(move);
                }
            }
        }

        return ret;
    }
}
