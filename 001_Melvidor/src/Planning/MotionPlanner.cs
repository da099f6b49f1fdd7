/*
 * Turns absolute step-space targets into motion blocks with trapezoidal speed profiles, kept in a
 * SampleQueue ring of NestingParameters slots. PlanStep measures each move from the stored end
 * position and fills the next free slot with step counts, direction bits, nominal speed and rate,
 * and acceleration. It then picks an entry speed from jerk limits, publishes the slot and runs
 * Recalculate. Recalculate's reverse and forward passes lower entry speeds so each block can slow
 * down or speed up within its length, and its last pass rebuilds profiles flagged through
 * IsEnabled. Position, speed history and reset state carry over between PlanStep calls.
 */
namespace Planning {
    using System;
    using System.Linq;
    using App.Nesting.Settings;
    using Buffering;
    using PlanningContracts;
    using Sampling;

    public class MotionPlanner {
        public int minTicks;
        public int maxTicks;
        public int tickOffset;
        public int tickPeriod;

        /// <summary>
        /// The commanded position, feedrate and tool that the print-time estimator carries from one
        /// record to the next and hands to PlanStep.
        /// </summary>
        public int X, Y, Z, E;
        public uint Feedrate;
        public byte Tool;

        public uint ReplanIntervalMs = 1500;
        public byte Priority;

        PlannerSettings config;

        /// <summary>
        /// Fallback jerk limits that the constructor replaces from settings; half of each bounds
        /// the entry speed of a move not joined to a previous one.
        /// </summary>
        float maxXyJerk = 5;
        float maxZJerk = 0.4f;
        float maxEJerk = 10;

        /// <summary>
        /// Each array is indexed 0 X, 1 Y, 2 Z, 3 E in the order the constructor reads settings.
        /// </summary>
        uint[] maxAcceleration;
        float[] stepsPerUnit;
        float[] maxFeedrate;

        /// <summary>
        /// End of the last queued block in steps, X Y Z E. PlanStep measures each move from here
        /// and copies the new end in only after publishing the block, so a dropped short move
        /// leaves it unchanged and the next move covers that distance too.
        /// </summary>
        int[] position = new int[4];

        int[] target = new int[4];

        /// <summary>
        /// Per-axis speed of the last queued block after speed-factor scaling, used for the
        /// junction jerk comparison.
        /// </summary>
        float[] previousSpeed = new float[4];

        /// <summary>
        /// Nominal speed of the last queued block; at 0.0001 or below the junction step is skipped
        /// and the next block keeps its conservative entry speed.
        /// </summary>
        float previousNominalSpeed;

        /// <summary>
        /// When set, the next planned block enters at 0.1 and the flag is cleared.
        /// </summary>
        bool resetPending;

        /// <summary>
        /// Per-axis acceleration caps in steps/s², filled in ResetState.
        /// </summary>
        uint[] maxAccelerationSteps = new uint[4];

        SampleQueue queue;

        /// <summary>
        /// Cap on E speed in PlanStep: 100 while retracting and for the move that ends a
        /// retraction, otherwise the E maximum feedrate.
        /// </summary>
        float maxRetractFeedrate = 100;

        /// <summary>
        /// Set by a move that lowers E, cleared by the next move that has E steps.
        /// </summary>
        bool retracting = false;
        uint minTravelFeedrate;
        uint minFeedrate;

        /// <summary>
        /// Used for moves with X, Y or Z steps and for E-only moves respectively; the constructor
        /// replaces both.
        /// </summary>
        float acceleration = 2000;
        float retractAcceleration = 4000;

        bool isCoreXY;
        /// <summary>
        /// When set, PlanStep reduces feedrate in proportion to queue depth while 2 to 7 blocks are
        /// queued.
        /// </summary>
        bool slowdown;

        public PlannerSettings Config() {
            return config;
        }

        /// <summary>
        /// Copies the limits out of settings once, so later changes to that object do not reach the
        /// planner; ResetState must run after the arrays are filled because it derives the
        /// step-based caps from them.
        /// </summary>
        public MotionPlanner(PlannerSettings settings) {
            config = settings;

            isCoreXY = settings.IsCoreXY();

            maxXyJerk = settings.MaxXyJerk();
            maxZJerk = settings.MaxZJerk();
            maxEJerk = settings.MaxEJerk();

            maxAcceleration = new uint[] {
                settings.MaxAccelerationX(),
                settings.MaxAccelerationY(),
                settings.MaxAccelerationZ(),
                settings.MaxAccelerationE()
            };

            stepsPerUnit = new float[] {
                settings.StepsPerUnitX(),
                settings.StepsPerUnitY(),
                settings.StepsPerUnitZ(),
                settings.StepsPerUnitE()
            };
            maxFeedrate = new float[] {
                settings.MaxFeedrateX(),
                settings.MaxFeedrateY(),
                settings.MaxFeedrateZ(),
                settings.MaxFeedrateE()
            };

            acceleration = settings.Acceleration();
            retractAcceleration = settings.RetractAcceleration();

            ResetState();
        }

        /// <summary>
        /// Only sets the flag; position, speed history and queued blocks are left as they are.
        /// </summary>
        public void RequestReset() {
            resetPending = true;
        }

        /// <summary>
        /// Declares the machine to be at these step coordinates without queuing motion: position
        /// and target both move there, and speed history is cleared so the next move starts as if
        /// from rest, entering at 0.1 because of resetPending.
        /// </summary>
        public void SetPose(int x, int y, int z, int e) {
            position[0] = x;
            position[1] = y;
            position[2] = z;
            position[3] = e;

            target[0] = x;
            target[1] = y;
            target[2] = z;
            target[3] = e;

            previousNominalSpeed = 0;
            previousSpeed[0] = 0;
            previousSpeed[1] = 0;
            previousSpeed[2] = 0;
            previousSpeed[3] = 0;

            resetPending = true;
        }

        public void SetTarget(int x, int y, int z, int e) {
            target[0] = x;
            target[1] = y;
            target[2] = z;
            target[3] = e;
        }

        /// <summary>
        /// Caps are mm/s² times steps/mm, e.g. 1000 × 80 = 80000 steps/s². A new queue discards any
        /// blocks not yet consumed; target is not cleared.
        /// </summary>
        void ResetState() {
            for (int i = 0; i < 4; i++) {
                maxAccelerationSteps[i] = (uint)(maxAcceleration[i] * stepsPerUnit[i]);
            }

            queue = new SampleQueue();

            Array.Clear(position, 0, position.Length);

            previousSpeed[0] = 0;
            previousSpeed[1] = 0;
            previousSpeed[2] = 0;
            previousSpeed[3] = 0;
            previousNominalSpeed = 0;
        }

        /// <summary>
        /// Highest speed from which a move can reach targetVelocity over distance: sqrt(v² − 2ad).
        /// Callers pass a negative accel, giving sqrt(v² + 2|a|d); e.g. v 0.05, |a| 1000, d 10
        /// gives about 141.4.
        /// </summary>
        float MaxAllowableSpeed(float accel, float targetVelocity, float distance) {
            return (float)Math.Sqrt(targetVelocity * targetVelocity - 2 * accel * distance);
        }

        /// <summary>
        /// Returns false with no changes when the ring has no free slot, so the caller retries
        /// after the consumer advances; returns true both when a block is queued and when a move of
        /// 5 steps or fewer is dropped.
        /// </summary>
        public bool PlanStep(int x, int y, int z, int e, uint feedrate, byte mode, int seed) {
            uint scaledFeedrate;
            if (target[3] > position[3]) {
                scaledFeedrate = feedrate * 100U;
            } else {
                scaledFeedrate = feedrate * 100U;
            }

            // Multiplying by 100 and dividing by 6000 divides by 60, e.g. 3000 becomes 50; the
            // fraction is truncated.
            feedrate = (uint)((float)scaledFeedrate / 6000);
            float[] deltaMm = new float[6];
            double maxEntrySpeed;
            float entrySpeed, jerkFactor, safeSpeed;
            int[] newPosition = new int[4];
            NestingParameters block;
            int movesQueued;
            float inverseMillimeters, inverseSeconds;
            float[] currentSpeed = new float[4];
            float speedFactor = 1f;

            byte axis;

            float stepsPerMm;

            // A slot counts as free only if advancing WriteIndex would not reach ReadIndex, so one
            // slot always stays empty.
            byte nextWriteIndex = queue.NextIndex(queue.WriteIndex);
            if (queue.ReadIndex == nextWriteIndex) {
                return false;
            }

            newPosition[0] = x;
            newPosition[1] = y;
            newPosition[2] = z;
            newPosition[3] = e;
            // The slot object is reused and filled in place; WriteIndex advances only at the end,
            // so until then it lies outside the published range.
            block = queue.Segments[queue.WriteIndex];
            block.UseCache = false;
            block.Seed = seed;
            block.Counts[0] = x;
            block.Counts[1] = y;
            block.Counts[3] = e;
            block.Counts[2] = z;
            // Indices keep the start position in steps.
            block.Indices[0] = position[0];
            block.Indices[1] = position[1];
            block.Indices[2] = position[2];
            block.Indices[3] = position[3];
            block.Mode = mode;
            // TotalSize and Offset are step counts for the first two motors: X and Y directly, or
            // on CoreXY A = dx + dy and B = dx − dy, e.g. dx 100, dy 40 gives 140 and 60.
            if (!isCoreXY) {
                block.TotalSize = (uint)Math.Abs(newPosition[0] - position[0]);
                block.Offset = (uint)Math.Abs(newPosition[1] - position[1]);
            } else {
                block.TotalSize = (uint)Math.Abs(newPosition[0] - position[0] + (newPosition[1] - position[1]));
                block.Offset = (uint)Math.Abs(newPosition[0] - position[0] - (newPosition[1] - position[1]));
            }

            // Flags holds the Z step count and Checksum the E step count.
            block.Flags = (uint)Math.Abs(newPosition[2] - position[2]);
            block.Checksum = (uint)Math.Abs(newPosition[3] - position[3]);
            block.Checksum *= 100;
            block.Checksum /= 100;
            // Timestamp is the largest axis step count, the number of step events in the block;
            // every other count is a fraction of it.
            block.Timestamp = Math.Max(block.TotalSize, Math.Max(block.Offset, Math.Max(block.Flags, block.Checksum)));
            // Returning here skips both publishing the slot and updating position.
            if (block.Timestamp <= 5) {
                return true;
            }

            // Direction bits: 1 first motor, 2 second motor, 4 Z, 8 E, each set when that axis
            // moves negative.
            block.Format = 0;
            if (!isCoreXY) {
                if (newPosition[0] < position[0]) {
                    block.Format |= 1;
                }

                if (newPosition[1] < position[1]) {
                    block.Format |= 2;
                }
            } else {
                if (newPosition[0] - position[0] + (newPosition[1] - position[1]) < 0) {
                    block.Format |= 1;
                }

                if (newPosition[0] - position[0] - (newPosition[1] - position[1]) < 0) {
                    block.Format |= 2;
                }
            }

            if (newPosition[2] < position[2]) {
                block.Format |= 4;
            }

            // The move that ends a retraction still gets the 100 cap, because maxRetractFeedrate
            // is restored only on a later move.
            if (newPosition[3] < position[3]) {
                block.Format |= 8;
                maxRetractFeedrate = 100;
                retracting = true;
            } else if (retracting) {
                if (block.Checksum > 0) {
                    retracting = false;
                }
            } else {
                maxRetractFeedrate = maxFeedrate[3];
            }

            // Moves with no E steps count as travel and get the travel minimum; others get the
            // extrusion minimum.
            if (block.Checksum == 0) {
                if (feedrate < minTravelFeedrate) {
                    feedrate = minTravelFeedrate;
                }
            } else {
                if (feedrate < minFeedrate) {
                    feedrate = minFeedrate;
                }
            }

            // Blocks already queued, not counting this one, on a 16-slot ring; e.g. WriteIndex 2,
            // ReadIndex 14 gives 4.
            movesQueued = (queue.WriteIndex - queue.ReadIndex + 16) & 15;
            // Feedrate is scaled by movesQueued / 8, e.g. 4 queued turns 50 into 25.
            if (slowdown && movesQueued < 8 && movesQueued > 1) {
                feedrate = (uint)(feedrate * movesQueued / 8);
            }

            // deltaMm[0..1] are motor-axis distances used for the speed limits; on CoreXY
            // deltaMm[4..5] hold the Cartesian X and Y distances used for the path length.
            if (!isCoreXY) {
                deltaMm[0] = (newPosition[0] - position[0]) / stepsPerUnit[0];
                deltaMm[1] = (newPosition[1] - position[1]) / stepsPerUnit[1];
            } else {
                deltaMm[4] = (newPosition[0] - position[0]) / stepsPerUnit[0];
                deltaMm[5] = (newPosition[1] - position[1]) / stepsPerUnit[1];
                deltaMm[0] = (newPosition[0] - position[0] + (newPosition[1] - position[1])) / stepsPerUnit[0];
                deltaMm[1] = (newPosition[0] - position[0] - (newPosition[1] - position[1])) / stepsPerUnit[1];
            }

            deltaMm[2] = (newPosition[2] - position[2]) / stepsPerUnit[2];
            deltaMm[3] = (newPosition[3] - position[3]) / stepsPerUnit[3] * 100 / 100;
            // With 5 or fewer steps on each of X, Y and Z the move is treated as E-only and its
            // length comes from E; otherwise E is left out of the length.
            if (block.TotalSize <= 5 && block.Offset <= 5 && block.Flags <= 5) {
                block.Margin = Math.Abs(deltaMm[3]);
            } else {
                float dx;
                float dy, dz;
                if (!isCoreXY) {
                    dx = deltaMm[0];
                    dy = deltaMm[1];
                    dz = deltaMm[2];
                } else {
                    dx = deltaMm[4];
                    dy = deltaMm[5];
                    dz = deltaMm[2];
                }

                block.Margin = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }

            // inverseSeconds is moves per second, Tolerance the nominal speed and Grid the nominal
            // step rate; e.g. 10 mm at 50 gives 5 per second, and 800 steps gives Grid 4000.
            inverseMillimeters = 1 / block.Margin;
            inverseSeconds = feedrate * inverseMillimeters;
            block.Tolerance = block.Margin * inverseSeconds;
            block.Grid = (int)Math.Ceiling(block.Timestamp * inverseSeconds);

            // Any axis over its maximum lowers speedFactor to the tightest ratio, e.g. 50 against
            // a limit of 40 gives 0.8; E is checked against maxRetractFeedrate.
            axis = 0;
            while (axis < 3) {
                currentSpeed[axis] = deltaMm[axis] * inverseSeconds;
                if (Math.Abs(currentSpeed[axis]) > maxFeedrate[axis]) {
                    speedFactor = Math.Min(speedFactor, maxFeedrate[axis] / Math.Abs(currentSpeed[axis]));
                }

                axis++;
            }

            currentSpeed[3] = deltaMm[3] * inverseSeconds;
            if (Math.Abs(currentSpeed[3]) > maxRetractFeedrate) {
                speedFactor = Math.Min(speedFactor, maxRetractFeedrate / Math.Abs(currentSpeed[3]));
            }

            // One factor for all axes, the nominal speed and the step rate keeps the direction of
            // motion unchanged.
            if (speedFactor < 1) {
                axis = 0;
                while (axis < 4) {
                    currentSpeed[axis] *= speedFactor;
                    axis++;
                }

                block.Tolerance *= speedFactor;
                block.Grid = (int)(block.Grid * speedFactor);
            }

            // stepsPerMm is dominant-axis steps per mm of path, so Quality is that axis's
            // acceleration in steps/s²; moves with no X, Y or Z steps use the retract acceleration
            // and skip the per-axis caps.
            stepsPerMm = block.Timestamp / block.Margin;
            if (block.TotalSize == 0 && block.Offset == 0 && block.Flags == 0) {
                block.Quality = (int)Math.Ceiling(retractAcceleration * stepsPerMm);
            } else {
                block.Quality = (int)Math.Ceiling(acceleration * stepsPerMm);
                // Each check compares the acceleration the axis would see, Quality times its share
                // of the steps, with its cap and on excess sets Quality to that cap; later checks
                // see the lowered value.
                if (block.Quality * (float)block.TotalSize / block.Timestamp > maxAccelerationSteps[0]) {
                    block.Quality = (int)maxAccelerationSteps[0];
                }

                if (block.Quality * (float)block.Offset / block.Timestamp > maxAccelerationSteps[1]) {
                    block.Quality = (int)maxAccelerationSteps[1];
                }

                if (block.Quality * (float)block.Checksum / block.Timestamp > maxAccelerationSteps[3]) {
                    block.Quality = (int)maxAccelerationSteps[3];
                }

                if (block.Quality * (float)block.Flags / block.Timestamp > maxAccelerationSteps[2]) {
                    block.Quality = (int)maxAccelerationSteps[2];
                }
            }

            // Clearance converts Quality back to per-mm acceleration for the speed formulas.
            block.Clearance = block.Quality / stepsPerMm;
            block.MinZ = (int)((float)block.Quality * 8.388608);

            // Unjoined entry speed: half the XY jerk, lowered to half the Z or E jerk when that
            // axis is faster, forced to 0.1 after a reset, capped at nominal; safeSpeed keeps it
            // as the exit of the first profile.
            entrySpeed = maxXyJerk / 2.0f;
            jerkFactor = 1f;
            if (Math.Abs(currentSpeed[2]) > maxZJerk / 2f) {
                entrySpeed = Math.Min(entrySpeed, maxZJerk / 2f);
            }

            if (Math.Abs(currentSpeed[3]) > maxEJerk / 2f) {
                entrySpeed = Math.Min(entrySpeed, maxEJerk / 2f);
            }

            if (resetPending) {
                entrySpeed = 0.1f;
                resetPending = false;
            }

            entrySpeed = Math.Min(entrySpeed, block.Tolerance);
            safeSpeed = entrySpeed;
            // With more than one block ahead and a moving previous block, the junction starts at
            // nominal speed, is scaled by the tightest of the XY, Z and E jerk ratios and capped
            // at the previous nominal; e.g. X 50 then Y 50 gives jerk about 70.7, so a limit of 10
            // gives about 0.14.
            if (movesQueued > 1 && previousNominalSpeed > 0.0001) {
                float deltaX = currentSpeed[0] - previousSpeed[0];
                float deltaY = currentSpeed[1] - previousSpeed[1];
                float jerk = (float)Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                entrySpeed = block.Tolerance;
                if (jerk > maxXyJerk) {
                    jerkFactor = maxXyJerk / jerk;
                }

                if (Math.Abs(currentSpeed[2] - previousSpeed[2]) > maxZJerk) {
                    jerkFactor = Math.Min(jerkFactor, maxZJerk / Math.Abs(currentSpeed[2] - previousSpeed[2]));
                }

                if (Math.Abs(currentSpeed[3] - previousSpeed[3]) > maxEJerk) {
                    jerkFactor = Math.Min(jerkFactor, maxEJerk / Math.Abs(currentSpeed[3] - previousSpeed[3]));
                }

                entrySpeed = Math.Min(previousNominalSpeed, entrySpeed * jerkFactor);
            }

            // Rotation keeps the highest allowed entry for the passes to restore; maxEntrySpeed is
            // the fastest start from which the block can still slow to 0.05 within its length.
            block.Rotation = entrySpeed;
            maxEntrySpeed = MaxAllowableSpeed(-block.Clearance, 0.05f, block.Margin);
            block.Spacing = (float)Math.Min(entrySpeed, maxEntrySpeed);
            // When full nominal speed can be shed within the block, ReverseKernel restores its
            // entry to Rotation and ForwardKernel does not limit the next block by it.
            if (block.Tolerance <= maxEntrySpeed) {
                block.IsMirrored = true;
            } else {
                block.IsMirrored = false;
            }

            // IsEnabled marks the profile for rebuilding; speed history is stored here so the next
            // call compares against this block.
            block.IsEnabled = true;
            Array.Copy(currentSpeed, previousSpeed, previousSpeed.Length);
            previousNominalSpeed = block.Tolerance;
            // This first profile ends at safeSpeed; RecalculateTrapezoids later replaces it with
            // one ending at the next block's entry or 0.05.
            CalculateTrapezoid(block, block.Spacing / block.Tolerance, safeSpeed / block.Tolerance);
            // Publishing before Recalculate includes this block in the passes, which run up to
            // WriteIndex.
            queue.WriteIndex = nextWriteIndex;
            Array.Copy(newPosition, position, newPosition.Length);
            Recalculate();
            return true;
        }

        /// <summary>
        /// Steps needed to change from initialRate to targetRate: (v² − u²) / 2a, or 0 when accel
        /// is 0.
        /// </summary>
        float EstimateAccelerationDistance(float initialRate, float targetRate, float accel) {
            if (accel != 0) {
                return (float)((float)(targetRate * targetRate - initialRate * initialRate) / (2 * accel));
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Step at which accelerating from initialRate and decelerating to finalRate meet within
        /// distance steps: (2ad − u² + v²) / 4a.
        /// </summary>
        float IntersectionDistance(float initialRate, float finalRate, float accel, float distance) {
            if (accel != 0) {
                return (float)(2 * accel * distance - initialRate * initialRate + finalRate * finalRate) / (4 * accel);
            } else {
                return 0;
            }
        }

        /// <summary>
        /// Rates are steps/s, accel steps/s². E.g. Grid 4000, entry and exit 1000, accel 40000, 800
        /// steps: accelerate through step 188, cruise 425 steps, decelerate from step 613.
        /// </summary>
        void CalculateTrapezoid(NestingParameters block, float entryFactor, float exitFactor) {
            int initialRate = (int)Math.Ceiling(block.Grid * entryFactor);
            int finalRate = (int)Math.Ceiling(block.Grid * exitFactor);
            int accel = block.Quality;
            int accelerateSteps = (int)Math.Ceiling(EstimateAccelerationDistance(initialRate, block.Grid, accel));
            int decelerateSteps = (int)Math.Floor(EstimateAccelerationDistance(block.Grid, finalRate, -accel));
            int plateauSteps = (int)block.Timestamp - accelerateSteps - decelerateSteps;
            // When accelerating and decelerating need more steps than the block has, there is no
            // cruise and deceleration starts where acceleration ends, clamped to the block.
            if (plateauSteps < 0) {
                accelerateSteps = (int)Math.Ceiling(IntersectionDistance(initialRate, finalRate, accel, block.Timestamp));
                accelerateSteps = Math.Max(accelerateSteps, 0);
                accelerateSteps = Math.Min(accelerateSteps, (int)block.Timestamp);
                plateauSteps = 0;
            }

            // Blocks with UseCache set keep their existing profile.
            if (!block.UseCache) {
                block.MinX = accelerateSteps;
                block.MinY = accelerateSteps + plateauSteps;
                block.Threads = initialRate;
                block.Iterations = finalRate;
            }
        }

        /// <summary>
        /// Skips blocks whose entry already equals Rotation or that have no successor; otherwise
        /// lowers the entry so the block can slow to the next entry within its length, or restores
        /// Rotation when IsMirrored is set or the next entry is no lower.
        /// </summary>
        void ReverseKernel(NestingParameters previous, NestingParameters current, NestingParameters next) {
            if (current == null) {
                return;
            }

            if (next != null) {
                if (current.Spacing != current.Rotation) {
                    if (!current.IsMirrored && current.Rotation > next.Spacing) {
                        current.Spacing = Math.Min(current.Rotation, MaxAllowableSpeed(-current.Clearance, next.Spacing, current.Margin));
                    } else {
                        current.Spacing = current.Rotation;
                    }

                    current.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Runs only with more than 3 blocks queued. Starting 3 slots behind WriteIndex it walks
        /// back to ReadIndex, shifting a window so blocks[1] is adjusted against blocks[2]; the
        /// first steps only fill the window.
        /// </summary>
        void ReversePass() {
            byte index = queue.WriteIndex;
            NestingParameters[] blocks = new NestingParameters[3];

            byte tail = queue.ReadIndex;
            if (((queue.WriteIndex - tail + 16) & 15) > 3) {
                index = (byte)((queue.WriteIndex - 3) & 15);

                while (index != tail) {
                    index = queue.PreviousIndex(index);
                    blocks[2] = blocks[1];
                    blocks[1] = blocks[0];
                    blocks[0] = queue.Segments[index];
                    ReverseKernel(blocks[0], blocks[1], blocks[2]);
                }
            }
        }

        /// <summary>
        /// Lowers an entry to what the previous block reaches by accelerating over its own length,
        /// unless that block has IsMirrored set or already enters at least as fast.
        /// </summary>
        void ForwardKernel(NestingParameters previous, NestingParameters current, NestingParameters next) {
            if (previous == null) {
                return;
            }

            if (!previous.IsMirrored && previous.Spacing < current.Spacing) {
                float entry = Math.Min(current.Spacing, MaxAllowableSpeed(-previous.Clearance, previous.Spacing, previous.Margin));
                if (current.Spacing != entry) {
                    current.Spacing = entry;
                    current.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds a block's profile, ending at its successor's entry, when either was changed;
        /// the newest block always gets a profile ending at 0.05.
        /// </summary>
        void RecalculateTrapezoids() {
            byte index = queue.ReadIndex;
            NestingParameters current = null;
            NestingParameters next = null;
            for (; index != queue.WriteIndex; index = queue.NextIndex(index)) {
                current = next;
                next = queue.Segments[index];
                if (current != null) {
                    if (current.IsEnabled || next.IsEnabled) {
                        CalculateTrapezoid(current, current.Spacing / current.Tolerance, next.Spacing / current.Tolerance);
                        current.IsEnabled = false;
                    }
                }
            }

            if (next != null) {
                CalculateTrapezoid(next, next.Spacing / next.Tolerance, 0.05f / next.Tolerance);
                next.IsEnabled = false;
            }
        }

        /// <summary>
        /// The window holds previous, current and next; the final call treats the newest block as
        /// current with no successor.
        /// </summary>
        void ForwardPass() {
            byte index = queue.ReadIndex;

            NestingParameters[] blocks = new NestingParameters[3];
            for (; index != queue.WriteIndex; index = queue.NextIndex(index)) {
                blocks[0] = blocks[1];
                blocks[1] = blocks[2];
                blocks[2] = queue.Segments[index];
                ForwardKernel(blocks[0], blocks[1], blocks[2]);
            }

            ForwardKernel(blocks[1], blocks[2], null);
        }

        /// <summary>
        /// The reverse pass sets entries from deceleration limits, the forward pass lowers any not
        /// reachable by acceleration, and profiles are rebuilt only from the final entries.
        /// </summary>
        void Recalculate() {
            ReversePass();
            ForwardPass();
            RecalculateTrapezoids();
        }

        public NestingParameters DequeueNode() {
            return queue.Acquire();
        }

        public void AdvanceRing() {
            queue.Advance();
        }

        public bool HasPending() {
            return queue.IsFull();
        }
   }
}
