/*
 * Splits a stream of packed print commands into blocks and re-emits each block with retraction, a
 * lifted travel move and a coordinate offset. The constructor builds the blocks. It cuts the
 * stream at section markers into ordinary runs and wipe sections (extruder change or waste tower),
 * and records a PrintState snapshot at each block's start. BuildBlocks then trims each block's
 * leading and trailing setup commands and computes MinZ. Afterwards, callers pass one running
 * PrintState by ref through successive GetCommands calls. Each call emits the commands needed to
 * move from that state to the block's start and then advances the state, so consecutive blocks
 * chain.
 */
using Naming.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Messaging.Optional;
using NullableMessages;
using Messaging.Integers;
using Messages.Byte;
using Messages.Numeric;
using ByteEnumMessages;
using Printing.Sections;
using BinaryPacking;
using App.Slicing.Session;
using Melvidor.Data;
using Messages.Index;
using Printing.Enums;
using Melvidor.PrintFeatures;
using Telemetry.Readings;

namespace Printing.Retraction
{
    public class RetractionPlanner
    {
        /// <summary>
        /// Holds the constructor's vector, which also becomes every block's default Offset.
        /// </summary>
        public Point3 Position;

        public List<PlanBlock> Blocks;

        public bool RetractOnTravel;

        public IndexMessage Job;

        /// <summary>
        /// Lowest Z among moves in non-wipe blocks, or the running state's Z when there are none;
        /// it stays 0 when no blocks survive trimming.
        /// </summary>
        public int MinZ;

        /// <summary>
        /// When NozzleChange is true the whole segment list becomes a single block; finalPunya
        /// drops waste tower blocks after they are built.
        /// </summary>
        public RetractionPlanner(IndexMessage printer, List<IBinaryPacked> segments, PrintState initialState, Point3 vector, bool NozzleChange, bool finalPunya = false)
        {
            Position = vector;
            Job = printer;
            RetractOnTravel = NozzleChange;
            // BuildBlocks inserts marker commands into segments, so the caller's list is changed
            // in place.
            BuildBlocks(segments, initialState, NozzleChange);

            if (finalPunya)
            {
                Blocks.RemoveAll((PlanBlock dc) => dc.IsWasteTower);
            }

            // Every block gets the same Point3 instance, which GetCommands uses whenever the
            // caller passes no explicit offset.
            Blocks.ForEach(delegate(PlanBlock dc)
            {
                dc.Offset = vector;
            });
        }

        /// <summary>
        /// Section markers are ByteEnumMessage commands: a kind of 100 or less opens a section and
        /// kind+100 closes it.
        /// </summary>
        private void BuildBlocks(List<IBinaryPacked> segments, PrintState initialState, bool NozzleChange)
        {
            // state is the caller's initialState object itself, so ApplyCommand below advances
            // that object too.
            PrintState state = initialState;
            Blocks = new List<PlanBlock>();
            if (NozzleChange)
            {
                // The state is advanced over the whole stream before cloning, so this single
                // block's State describes the end of the stream rather than its start.
                segments.ForEach(state.ApplyCommand);
                Blocks.Add(new PlanBlock
                {
                    Extruder = state.ExtruderIndex,
                    Commands = segments,
                    State = state.Clone2()
                });
                return;
            }

            int lastSectionEnd = -1;
            int i = -1;
            // Each pass finds the next marker after i, whether it opens or closes a section; the
            // loop ends when FindIndex returns -1.
            while ((i = segments.FindIndex(i + 1, (IBinaryPacked c) => c is ByteEnumMessage)) != -1)
            {
                SectionKind kind = (SectionKind)((ByteEnumMessage)segments[i]).GetKind();
                int sectionEnd = segments.FindIndex(i + 1, (IBinaryPacked c) => c is ByteEnumMessage);
                // Closing markers (kinds above 100) and raft or brim starts are passed over, and
                // the search simply moves on to the next marker.
                if ((int)kind <= 100 && kind != SectionKind.RaftStart && kind != SectionKind.BrimStart)
                {
                    // A start marker before this section closes means a nested section. The
                    // current section is closed just before it and reopened after the nested
                    // section's end. Example: kind 5 with nested kind 7 at sectionEnd inserts 105
                    // at sectionEnd, finds 107 further on, and inserts 5 after it. sectionEnd then
                    // points at the new 105.
                    if (sectionEnd != -1 && ((ByteEnumMessage)segments[sectionEnd]).GetKind() < 100)
                    {
                        int endMetaData = ((ByteEnumMessage)segments[sectionEnd]).GetKind() + 100;
                        segments.Insert(sectionEnd, new ByteEnumMessage((byte)((byte)kind + 100)));
                        int index = segments.FindIndex(sectionEnd + 1, (IBinaryPacked c) => c is ByteEnumMessage marker && marker.GetKind() == endMetaData);
                        segments.Insert(index + 1, new ByteEnumMessage((byte)kind));
                    }
                    // With no later marker, the section runs to the last command.
                    if (sectionEnd == -1)
                    {
                        sectionEnd = segments.Count - 1;
                    }

                    // Only extruder-change and waste-tower sections become wipe blocks; other
                    // section kinds stay inside the surrounding ordinary run.
                    if (kind == SectionKind.ExtruderChangeStart || kind == SectionKind.WasteTowerStart)
                    {
                        // Applies the previous block's commands so the state reaches this
                        // section's start; each block's commands are applied exactly once this
                        // way.
                        Blocks.LastOrDefault()?.Commands.ForEach(state.ApplyCommand);
                        // i directly after lastSectionEnd means this wipe section follows the
                        // previous one with no ordinary commands between, so no gap block is made.
                        if (i == lastSectionEnd + 1 && (Blocks.LastOrDefault()?.IsWipeBlock ?? false))
                        {
                            List<IBinaryPacked> blockCommands = segments.GetRange(i, sectionEnd - i + 1);
                            // Picks the value of the last ByteMessage in the section, i.e. the
                            // extruder it selects; without one the current extruder is kept.
                            byte? lastExtruder = blockCommands.Select((IBinaryPacked c) => (c as ByteMessage)?.GetValue()).LastOrDefault((byte? e) => e.HasValue);
                            Blocks.Add(new PlanBlock
                            {
                                Extruder = (lastExtruder ?? state.ExtruderIndex),
                                Commands = blockCommands,
                                State = state.Clone2(),
                                IsWipeBlock = true,
                                IsWasteTower = (kind == SectionKind.WasteTowerStart)
                            });
                        }
                        else
                        {
                            // Ordinary commands between the previous section and this marker; e.g.
                            // lastSectionEnd 3 and i 9 give indices 4 to 8, five commands.
                            List<IBinaryPacked> blockCommands = segments.GetRange(lastSectionEnd + 1, i - lastSectionEnd - 1);
                            if (blockCommands.Any())
                            {
                                Blocks.Add(new PlanBlock
                                {
                                    Extruder = state.ExtruderIndex,
                                    Commands = blockCommands,
                                    State = state.Clone2()
                                });
                                // State was cloned first, so the gap block's State is the state at
                                // its start; the state then advances over the gap.
                                blockCommands.ForEach(state.ApplyCommand);
                            }

                            // Inclusive range from the start marker to sectionEnd; e.g. i 9 and
                            // sectionEnd 15 give seven commands.
                            blockCommands = segments.GetRange(i, sectionEnd - i + 1);
                            byte? lastExtruder = blockCommands.Select((IBinaryPacked c) => (c as ByteMessage)?.GetValue()).LastOrDefault((byte? e) => e.HasValue);
                            Blocks.Add(new PlanBlock
                            {
                                IsWipeBlock = true,
                                Extruder = (lastExtruder ?? state.ExtruderIndex),
                                Commands = blockCommands,
                                State = state.Clone2(),
                                IsWasteTower = (kind == SectionKind.WasteTowerStart)
                            });
                        }

                        // Moving i past the consumed end marker makes the next search start after
                        // it, and the next gap begins there too.
                        lastSectionEnd = (i = sectionEnd);
                    }
                }
            }

            // Everything after the last wipe section, or the whole list when none was found,
            // becomes the final ordinary block.
            Blocks.LastOrDefault()?.Commands.ForEach(state.ApplyCommand);
            Blocks.Add(new PlanBlock
            {
                Extruder = state.ExtruderIndex,
                Commands = segments.Skip(lastSectionEnd + 1).ToList(),
                State = state.Clone2()
            });
            // Extruder-change wipe blocks are left untouched because GetCommands returns them
            // verbatim.
            foreach (PlanBlock block in Blocks.Where((PlanBlock dc) => !dc.IsWipeBlock || dc.IsWasteTower))
            {
                // Commands that are not OptionalFieldsMessage are judged by IsStandard of
                // ContourType.Jump.
                int firstStandardMove = block.Commands.FindIndex(IsJumpCommand);
                if (firstStandardMove == -1)
                {
                    // A block with no qualifying move loses all its commands and is removed below.
                    block.Commands.Clear();
                    continue;
                }

                // Non-standard moves and feed, extrusion or nullable commands before the first
                // standard move are folded into State and removed, because GetCommands re-emits
                // the equivalent setup itself. The j-- and firstStandardMove-- keep the index and the bound
                // aligned after each removal.
                for (int j = 0; j < firstStandardMove; j++)
                {
                    IBinaryPacked command = block.Commands[j];
                    block.State.ApplyCommand(command);
                    if (ShouldRemoveCommand(command))
                    {
                        block.Commands.RemoveAt(j--);
                        firstStandardMove--;
                    }
                }

                // Trailing removable commands after the last qualifying move are dropped without
                // updating State. Walking backwards keeps the indices still to visit valid.
                int lastStandardMove = block.Commands.FindLastIndex(IsJumpCommand);
                int commandIndex = block.Commands.Count - 1;
                for (; commandIndex > lastStandardMove; commandIndex--)
                {
                    if (ShouldRemoveCommand(block.Commands[commandIndex]))
                    {
                        block.Commands.RemoveAt(commandIndex);
                    }
                }
            }

            // Drops blocks emptied above.
            Blocks.RemoveAll((PlanBlock dc) => !dc.Commands.Any());
            if (Blocks.Count > 0)
            {
                // DefaultIfEmpty supplies a placeholder at the state's Z so Min never sees an
                // empty sequence. Moves without a Z also count as the state's Z. Example: Z values
                // 200 and 150 with state Z 300 give 150.
                MinZ = (from c in Blocks.Where((PlanBlock dc) => !dc.IsWipeBlock).SelectMany((PlanBlock dc) => dc.Commands)
                    .Where((IBinaryPacked command) => command is OptionalFieldsMessage)
                    .DefaultIfEmpty(new OptionalFieldsMessage
                    {
                        Tertiary = state.PositionZ
                    })
                    select ((OptionalFieldsMessage)c).Tertiary ?? state.PositionZ).Min();
            }
        }

        /// <summary>
        /// Legacy printers get a NullableMessage jump, others an OptionalFieldsMessage jump; axes
        /// left null stay unchanged when ApplyCommand reads the move.
        /// </summary>
        private static IBinaryPacked CreateMove(bool useNullableMessage, int? x = null, int? y = null, int? z = null)
        {
            if (!useNullableMessage)
            {
                return new OptionalFieldsMessage(ContourType.Jump, x, y, z, null, null, null, null, null);
            }

            return new NullableMessage(ContourType.Jump, x, y, z);
        }

        /// <summary>
        /// Decides by IsStandard on the message's contour type, defaulting to Jump for
        /// non-OptionalFieldsMessage commands.
        /// </summary>
        internal static bool IsJumpCommand(IBinaryPacked a)
        {
            return PrintFeatureExtensions.IsStandard((a as OptionalFieldsMessage)?.GetMessageType() ?? ContourType.Jump);
        }

        /// <summary>
        /// True for non-standard OptionalFieldsMessage types and for every IntegerMessage,
        /// OptionalIntsMessage and NullableMessage; standard moves and all other command types are
        /// kept.
        /// </summary>
        internal static bool ShouldRemoveCommand(IBinaryPacked a)
        {
            ContourType? type = (a as OptionalFieldsMessage)?.GetMessageType();
            return (type.HasValue && !PrintFeatureExtensions.IsStandard(type.GetValueOrDefault())) || a is IntegerMessage || a is OptionalIntsMessage || a is NullableMessage;
        }

        public class PlanBlock
        {
            /// <summary>
            /// -1 means the extruder is unknown, which disables the extruder check in GetCommands.
            /// </summary>
            public int Extruder;

            public bool IsWipeBlock;

            public bool IsWasteTower;

            public List<IBinaryPacked> Commands;

            /// <summary>
            /// Snapshot at the block's start, with the folded leading setup commands applied.
            /// </summary>
            public PrintState State;

            public Point3 Offset;

            public PlanBlock()
            {
                Extruder = -1;
                Commands = new List<IBinaryPacked>();
            }

            /// <summary>
            /// state is the caller's running printer state. Every emitted command is applied to it,
            /// so after the call it describes the end of this block.
            /// </summary>
            public IEnumerable<IBinaryPacked> GetCommands(ISlicingSession session, ref PrintState state, Point3 towerOffset = null, Point3 offset = null)
            {
                // Extruder-change wipe blocks return their own Commands list, not a copy, after
                // advancing the state.
                if (IsWipeBlock && !IsWasteTower)
                {
                    Commands.ForEach(state.ApplyCommand);
                    return Commands;
                }

                List<IBinaryPacked> commands = new List<IBinaryPacked>();
                // Quality level 0 marks retract distance and level 1 marks retract speed, matching
                // how ApplyCommand reads SensorPacket.
                SensorPacket retractDistance = new SensorPacket
                {
                    Reading = State.RetractDistance
                };
                retractDistance.SetQualityLevel(0);
                commands.Add(retractDistance);
                SensorPacket retractSpeed = new SensorPacket
                {
                    Reading = State.RetractSpeed
                };
                retractSpeed.SetQualityLevel(1);
                commands.Add(retractSpeed);
                commands.Add(new OptionalFieldsMessage
                {
                    FanTwo = State.FanSpeed
                });
                List<IBinaryPacked> result = commands;
                Point3 appliedOffset;
                // With an explicit offset, ordinary blocks use it and waste tower blocks use
                // towerOffset; otherwise the block's own Offset applies.
                if (offset != null)
                {
                    appliedOffset = ((!IsWipeBlock) ? offset : (IsWasteTower ? towerOffset : null));
                }
                else
                {
                    appliedOffset = Offset;
                }

                // The block's start position in offset coordinates; without an offset this is
                // State itself.
                PrintState target = State.OffsetBy(appliedOffset);
                // The model extruder uses the R_ settings and any other extruder uses the support
                // variants.
                int backSpeed = ((target.ExtruderIndex == session.Configuration.ES_ExtruderNrModel) ? session.Configuration.R_BackSpeed : session.Configuration.R_BackSupportSpeed);
                float backDistance = ((target.ExtruderIndex == session.Configuration.ES_ExtruderNrModel) ? session.Configuration.R_Back : session.Configuration.R_BackSupport);
                int forwardSpeed = ((target.ExtruderIndex == session.Configuration.ES_ExtruderNrModel) ? session.Configuration.R_ForwardSpeed : session.Configuration.R_ForwardSupportSpeed);
                float forwardDistance = ((target.ExtruderIndex == session.Configuration.ES_ExtruderNrModel) ? session.Configuration.R_Forward : session.Configuration.R_ForwardSupport);
                // A travel sequence is emitted only when the running position differs from the
                // block's start in any axis.
                if (state.PositionX != target.PositionX || state.PositionY != target.PositionY || state.PositionZ != target.PositionZ)
                {
                    List<IBinaryPacked> list3 = result;
                    // The travel sequence runs in this order: zero extrusion, set back speed,
                    // retract, lift, move in XY, lower, zero extrusion again, set forward speed,
                    // and push the filament back. Example: Z 200 to 150 with lift height 0.4 and a
                    // Right factor of 100 lifts to 240 first.
                    List<IBinaryPacked> travelMoves = new List<IBinaryPacked>
                    {
                        new OptionalIntsMessage(null, null, null, 0, null, null, null, null),
                        new IntegerMessage(backSpeed),
                        new OptionalFieldsMessage(ContourType.RetractionBack, null, null, null, -(int)(backDistance * session.Printer.PrinterKind().Margin), null, null, null, null),
                        CreateMove(session.Printer.IsLegacy(), null, null, Math.Max(state.PositionZ, target.PositionZ) + (int)(session.Configuration.R_LiftZHeight * session.Printer.PrinterKind().Right)),
                        CreateMove(session.Printer.IsLegacy(), target.PositionX, target.PositionY),
                        CreateMove(session.Printer.IsLegacy(), null, null, target.PositionZ),
                        new OptionalIntsMessage(null, null, null, 0, null, null, null, null),
                        new IntegerMessage(forwardSpeed)
                    };
                    travelMoves.Add(new OptionalFieldsMessage(ContourType.RetractionForward, null, null, null, (int)(forwardDistance * session.Printer.PrinterKind().Margin), null, null, null, null));
                    list3.AddRange(travelMoves);
                }

                // Restores the block's own extrusion amount and feed rate after any travel.
                result.Add(new OptionalIntsMessage(null, null, null, State.ExtrusionAmount, null, null, null, null));
                result.Add(new IntegerMessage(State.FeedRate));
                // An ordinary block whose extruder differs from the current one, when both are
                // known, is rejected.
                if (!IsWipeBlock && state.ExtruderIndex != Extruder && state.ExtruderIndex != -1 && Extruder != -1)
                {
                    throw new ArgumentException();
                }

                // Platform size scaled by the printer kind; coordinates outside 0 to this limit
                // are not shifted by ApplyOffset.
                Point3 bedLimit = new Point3(session.Printer.BuildPlatform().X * session.Printer.PrinterKind().Left, session.Printer.BuildPlatform().Y * session.Printer.PrinterKind().Top, 0.0);
                result.AddRange(ApplyOffset(appliedOffset, bedLimit));
                // The state advances over the offset copies, so it ends in the same coordinates
                // that were emitted.
                result.ForEach(state.ApplyCommand);
                return result;
            }

            /// <summary>
            /// Returns shifted copies, so Commands itself stays unshifted; with a null offset it
            /// returns Commands directly. Z is never shifted here.
            /// </summary>
            private IEnumerable<IBinaryPacked> ApplyOffset(Point3 offset, Point3 limit)
            {
                if (offset == null)
                {
                    return Commands;
                }

                List<IBinaryPacked> list = new List<IBinaryPacked>();
                foreach (IBinaryPacked item in Commands)
                {
                    OptionalFieldsMessage move = item as OptionalFieldsMessage;
                    NullableMessage nullableMove = item as NullableMessage;
                    if (move != null)
                    {
                        OptionalFieldsMessage copy = new OptionalFieldsMessage();
                        copy.SetMessageType(move.GetMessageType());
                        copy.Primary = move.Primary;
                        copy.Secondary = move.Secondary;
                        copy.Tertiary = move.Tertiary;
                        copy.Tmp4 = move.Tmp4;
                        copy.FanOne = move.FanOne;
                        copy.FanTwo = move.FanTwo;
                        copy.SecondZ = move.SecondZ;
                        copy.Quaternary = move.Quaternary;
                        // OptionalFieldsMessage X values above the limit are still shifted when
                        // their type is in the special range. Example: X 5000 with offset X 1000
                        // becomes 4000.
                        if (copy.Primary.HasValue && copy.Primary.Value >= 0 && (copy.Primary.Value <= limit.X || PrintFeatureExtensions.IsSpecialRange(copy.GetMessageType())))
                        {
                            copy.Primary = copy.Primary.Value - (int)offset.X;
                        }

                        if (copy.Secondary.HasValue && copy.Secondary.Value >= 0 && (copy.Secondary.Value <= limit.Y || PrintFeatureExtensions.IsSpecialRange(copy.GetMessageType())))
                        {
                            copy.Secondary = copy.Secondary.Value - (int)offset.Y;
                        }

                        list.Add(copy);
                        continue;
                    }

                    if (nullableMove != null)
                    {
                        NullableMessage copy = new NullableMessage();
                        copy.SetKind(nullableMove.GetKind());
                        copy.FirstValue = nullableMove.FirstValue;
                        copy.SecondValue = nullableMove.SecondValue;
                        copy.ThirdValue = nullableMove.ThirdValue;
                        // NullableMessage has no special-range case, so only values within 0 to
                        // the limit are shifted.
                        if (copy.FirstValue.HasValue && copy.FirstValue.Value >= 0 && copy.FirstValue.Value <= limit.X)
                        {
                            copy.FirstValue = copy.FirstValue.Value - (int)offset.X;
                        }

                        if (copy.SecondValue.HasValue && copy.SecondValue.Value >= 0 && copy.SecondValue.Value <= limit.Y)
                        {
                            copy.SecondValue = copy.SecondValue.Value - (int)offset.Y;
                        }

                        list.Add(copy);
                    }
                    else
                    {
                        // Every other command is cloned so the returned list shares no command
                        // objects with Commands.
                        list.Add((IBinaryPacked)(item as GCodeCommand).Clone());
                    }
                }

                return list;
            }
        }

        public class PrintState
        {
            public int PositionX;

            public int PositionY;

            public int PositionZ;

            public int FeedRate;

            public int ExtrusionAmount;

            public int FanSpeed;

            public int ExtruderIndex;

            public float RetractDistance;

            public float RetractSpeed;

            public PrintState()
            {
                // -1 marks the extruder as unknown until a ByteMessage is applied.
                ExtruderIndex = -1;
            }

            /// <summary>
            /// Only fields present in the command change the state; command types not matched below
            /// leave it untouched.
            /// </summary>
            public void ApplyCommand(IBinaryPacked a)
            {
                switch (a)
                {
                    case OptionalFieldsMessage move:
                        if (move.Primary.HasValue)
                        {
                            PositionX = move.Primary.Value;
                        }

                        if (move.Secondary.HasValue)
                        {
                            PositionY = move.Secondary.Value;
                        }

                        if (move.Tertiary.HasValue)
                        {
                            PositionZ = move.Tertiary.Value;
                        }

                        if (move.FanTwo.HasValue)
                        {
                            FanSpeed = move.FanTwo.Value;
                        }

                        if (move.Quaternary.HasValue)
                        {
                            ExtrusionAmount = move.Quaternary.Value;
                        }

                        break;
                    case NullableMessage nullableMove:
                        if (nullableMove.FirstValue.HasValue)
                        {
                            PositionX = nullableMove.FirstValue.Value;
                        }

                        if (nullableMove.SecondValue.HasValue)
                        {
                            PositionY = nullableMove.SecondValue.Value;
                        }

                        if (nullableMove.ThirdValue.HasValue)
                        {
                            PositionZ = nullableMove.ThirdValue.Value;
                        }

                        break;
                    case IntegerMessage feed:
                        FeedRate = feed.Value;
                        break;
                    case ByteMessage extruder:
                        ExtruderIndex = extruder.GetValue();
                        break;
                    case OptionalIntsMessage ints:
                        if (ints.FourthValue.HasValue)
                        {
                            ExtrusionAmount = ints.FourthValue.Value;
                        }

                        break;
                    case SensorPacket packet:
                        // Level 0 sets the retract distance and any other level sets the retract
                        // speed.
                        if (packet.GetQualityLevel() == 0)
                        {
                            RetractDistance = packet.Reading;
                        }
                        else
                        {
                            RetractSpeed = packet.Reading;
                        }

                        break;
                }
            }

            /// <summary>
            /// All fields are value types, so the memberwise copy is fully independent of the
            /// original.
            /// </summary>
            public PrintState Clone2()
            {
                return (PrintState)MemberwiseClone();
            }

            /// <summary>
            /// Returns this same instance for a null offset. Otherwise it returns a copy with each
            /// axis reduced by the offset, truncated to int.
            /// </summary>
            public PrintState OffsetBy(Point3 offset)
            {
                if (offset == null)
                {
                    return this;
                }

                PrintState printState = Clone2();
                printState.PositionX = printState.PositionX - (int)offset.X;
                printState.PositionY = printState.PositionY - (int)offset.Y;
                printState.PositionZ = printState.PositionZ - (int)offset.Z;
                return printState;
            }
        }
    }
}
