/*
 * Estimates print time for a file of packed layer commands and writes a running elapsed time into
 * each layer's Length. Append binds the file and clears those lengths; the first read of Capacity
 * then runs the estimate and caches its total until a different file is appended. The layers are
 * split into contiguous chunks that are simulated in parallel, each with its own motion planner
 * and rate integrator chosen by hardware version, and a second pass shifts every chunk by the
 * summed totals of the chunks before it. Toolchange stages map to fixed coordinates that
 * subclasses can override.
 */
using Rates;
using BinaryPacking;
using Integration;
using ParallelLinqExtensions;
using App.Nesting.Settings;
using PlannerPresets.Wide;
using Hosting;
using NestingPresets.Draft;
using Messaging.Optional;
using Messaging.Integers;
using Messaging.Flags;
using Messages.Numeric;
using Messages.Byte;
using Messages.Sequence;
using NullableMessages;
using App.Nesting;
using Rates.Scaled;
using Rates.Legacy;
using Rates.Inverse;
using PlannerPresets.Fast;
using Printing.Toolchange;
using Messages.Mode;
using Planning;
using Validation.Models;
using MotionTiming;
using Pipelines.Chains;
using StringResources;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;

namespace PrintTimeEstimation;

public class PrintTimeEstimator : IChain
{
	private PrintFile printFile;

	/// <summary>
	/// Cached total; null means the estimate must be rerun on the next read of Capacity.
	/// </summary>
	private uint? capacity;

	private Melvidor.Printers.Enums.HardwareVersion hardwareVersion;

	/// <summary>
	/// Used only for command type 27, which ignores the planner's current feedrate.
	/// </summary>
	private readonly uint defaultFeedrate;

	/// <summary>
	/// Toolchange geometry in axis units; MoveToToolchangePosition multiplies each value by steps
	/// per unit and truncates it to int.
	/// </summary>
	protected virtual float GarbageCenterX => 67.5f;

	protected virtual float GarbageCenterY => 150f;

	protected virtual float ModelSideX => 149.5f;

	protected virtual float SupportSideX => -2.5f;

	protected virtual float SideY => 154.5f;

	protected virtual float GarbageOutOffset => 50f;

	protected virtual float GarbageSideOffset => 36f;

	protected virtual float FastOffset => 15f;

	protected virtual float HotendCleaningX => 67.5f;

	protected virtual float HotendY => 65.5f;

	protected virtual float HotendCleaningY => HotendY - 52.5f;

	/// <summary>
	/// When true, the move to the support side is planned between two planner resets.
	/// </summary>
	protected virtual bool NeedsSupportFlush => false;

	public PrintTimeEstimator(uint defaultFeedrate)
	{
		this.defaultFeedrate = defaultFeedrate;
	}

	public uint Capacity
	{
		get
		{
			if (!capacity.HasValue)
			{
				capacity = EstimateTotalTime();
			}
			return capacity.Value;
		}
	}

	public IChain Append(PrintFile file)
	{
		// Re-appending the same file keeps its lengths and cached total.
		if (printFile == file)
		{
			return this;
		}
		capacity = null;
		printFile = file;
		// Lengths are zeroed so the estimate can tell which layers it never timed.
		file.GetLayers().ForEach(delegate(IBinaryPacked layer)
		{
			layer.Length = 0u;
		});
		hardwareVersion = file.Header.GetHardwareVersion();
		return this;
	}

	private PlanningContracts.PlannerSettings CreateNestingConfig()
	{
		// Other hardware versions yield null, which is passed straight to the MotionPlanner
		// constructor.
		return hardwareVersion switch
		{
			Melvidor.Printers.Enums.HardwareVersion.M200Plus_V01 => new WideNestingConfig(), 
			Melvidor.Printers.Enums.HardwareVersion.M300Plus_V01 => new HostStartup(), 
			Melvidor.Printers.Enums.HardwareVersion.M300Dual_V01 => new DraftNestingConfig(), 
			Melvidor.Printers.Enums.HardwareVersion.Endureal_V01 => new FastNestingConfig(), 
			_ => null, 
		};
	}

	private Sampling.IRateFunction CreateRateFunction()
	{
		return hardwareVersion switch
		{
			Melvidor.Printers.Enums.HardwareVersion.M200Plus_V01 => new ScaledRateCalculator(), 
			Melvidor.Printers.Enums.HardwareVersion.M300Plus_V01 => new LegacyRateCalculator(), 
			Melvidor.Printers.Enums.HardwareVersion.M300Dual_V01 => new InverseRateCalculator(), 
			Melvidor.Printers.Enums.HardwareVersion.Endureal_V01 => new InverseRateCalculator(), 
			_ => null, 
		};
	}

	private uint EstimateTotalTime()
	{
		int processorCount = Environment.ProcessorCount;
		// Chunk size rounds up: 10 layers on 4 processors gives 3, so the chunks are 0–2, 3–5, 6–8
		// and 9; with fewer layers than processors, the trailing chunks are empty.
		int part = (int)Math.Ceiling(printFile.GetLayers().Count / (float)processorCount);
		MotionPlanner[] planners = new MotionPlanner[processorCount];
		RangeIntegrator[] blockCalcs = new RangeIntegrator[processorCount];
		uint[] times = new uint[processorCount];
		ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
		// Each chunk starts from a fresh planner, so position, feedrate and tool do not carry over
		// from the previous chunk.
		Parallel.For(0, processorCount, delegate(int i)
		{
			try
			{
				MotionPlanner planner = new MotionPlanner(CreateNestingConfig());
				planners[i] = planner;
				// Created per worker, so no integrator or planner is shared between threads.
				RangeIntegrator blockCalc = new RangeIntegrator(CreateRateFunction());
				blockCalcs[i] = blockCalc;
				int index = i * part;
				int end = Math.Min(index + part, printFile.GetLayers().Count);
				uint t = 0u;
				while (index < end)
				{
					// Draining one pending block per command keeps integration running alongside
					// planning instead of only at the end.
					if (planner.HasPending())
					{
						ProcessNextBlock(planner, blockCalc, ref t);
					}
					ProcessCommand(index, planner, blockCalc, ref t);
					index++;
				}
				// Remaining queued blocks are timed before the chunk total is taken.
				FlushBlocks(planner, blockCalc, ref t);
				// t is kept 1000 times finer than Length, so the chunk total is truncated the same
				// way as the per-layer values.
				times[i] = t / 1000u;
			}
			catch (Exception item)
			{
				// Failures are collected so every worker finishes before one AggregateException is
				// thrown.
				exceptions.Enqueue(item);
			}
		});
		if (exceptions.Any())
		{
			throw new AggregateException(exceptions);
		}
		ParallelQueryExtensions.AsParallelWithOptionalOrdering(Enumerable.Range(0, processorCount), false).ForAll(delegate(int pi)
		{
			int start = pi * part;
			int end = Math.Min(start + part, printFile.GetLayers().Count);
			// The offset is the sum of earlier chunk totals: with totals 40, 55 and 30, the third
			// chunk is shifted by 95.
			uint offset = (uint)times.Take(pi).Sum((uint t) => t);
			uint previous = 0u;
			for (int i = start; i < end; i++)
			{
				// A layer the simulation never timed takes the previous layer's chunk-local time,
				// or 0 at the chunk start.
				if (printFile.GetLayers()[i].Length == 0)
				{
					printFile.GetLayers()[i].Length = previous;
				}
				// Read before the offset is added, so a filled layer does not receive the offset
				// twice.
				previous = printFile.GetLayers()[i].Length;
				IBinaryPacked layer = printFile.GetLayers()[i];
				layer.Length = layer.Length + offset;
			}
		});
		// The last layer now holds the cumulative total; a file with no layers gives 0.
		return printFile.GetLayers().LastOrDefault()?.Length ?? 0;
	}

	private NestingParameters ProcessNextBlock(MotionPlanner planner, RangeIntegrator integrator, ref uint time)
	{
		NestingParameters result = planner.DequeueNode();
		// Null means the planner queue is empty, which ends FlushBlocks.
		if (null == result)
		{
			return null;
		}
		planner.AdvanceRing();
		time += integrator.Integrate(result);
		// The block's Seed picks the layer that receives the running time.
		printFile.GetLayers()[result.Seed].Length = time / 1000u;
		return result;
	}

	private void FlushBlocks(MotionPlanner planner, RangeIntegrator integrator, ref uint time)
	{
		NestingParameters block;
		do
		{
			block = ProcessNextBlock(planner, integrator, ref time);
		}
		while (block != null);
	}

	private bool MoveToToolchangePosition(MotionPlanner planner, ModeMessage message, int index)
	{
		// Coordinates become steps: GarbageCenterX 67.5 with 80 steps per unit gives 5400.
		float scaleX = planner.Config().StepsPerUnitX();
		float scaleY = planner.Config().StepsPerUnitY();
		bool flag = false;
		switch (message.GetMode())
		{
		case ToolchangeStage.GarbageCenter:
			planner.X = (int)(GarbageCenterX * scaleX);
			planner.Y = (int)(GarbageCenterY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToModelSlow:
			planner.X = (int)(ModelSideX * scaleX);
			planner.Y = (int)(SideY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToSupportSlow:
			planner.X = (int)(SupportSideX * scaleX);
			planner.Y = (int)(SideY * scaleY);
			if (NeedsSupportFlush)
			{
				flag = true;
			}
			break;
		case ToolchangeStage.ExtruderSwitchingToModelFast:
			planner.X = (int)((ModelSideX - FastOffset) * scaleX);
			planner.Y = (int)(SideY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToSupportFast:
			planner.X = (int)((SupportSideX + FastOffset) * scaleX);
			planner.Y = (int)(SideY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToModelBrushAvoid:
			planner.X = (int)((GarbageCenterX + 30f) * scaleX);
			planner.Y = (int)((GarbageCenterY - 10f) * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToSupportBrushAvoid:
			planner.X = (int)((GarbageCenterX - 30f) * scaleX);
			planner.Y = (int)((GarbageCenterY - 10f) * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToModelGarbageSide:
			planner.X = (int)((GarbageCenterX - GarbageSideOffset) * scaleX);
			planner.Y = (int)(GarbageCenterY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToSupportGarbageSide:
			planner.X = (int)((GarbageCenterX + GarbageSideOffset) * scaleX);
			planner.Y = (int)(GarbageCenterY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToModelGarbageOutSide:
			planner.X = (int)((GarbageCenterX - GarbageOutOffset) * scaleX);
			planner.Y = (int)(GarbageCenterY * scaleY);
			break;
		case ToolchangeStage.ExtruderSwitchingToSupportGarbageOutSide:
			planner.X = (int)((GarbageCenterX + GarbageOutOffset) * scaleX);
			planner.Y = (int)(GarbageCenterY * scaleY);
			break;
		case ToolchangeStage.HotendCleaningPosition:
			planner.X = (int)(HotendCleaningX * scaleX);
			planner.Y = (int)(HotendCleaningY * scaleY);
			break;
		case ToolchangeStage.LoadingModelMaterial:
			planner.X = (int)((HotendCleaningX + 50f) * scaleX);
			planner.Y = (int)((HotendY - 50f) * scaleY);
			break;
		case ToolchangeStage.LoadingSupportMaterial:
			planner.X = (int)((HotendCleaningX - 50f) * scaleX);
			planner.Y = (int)((HotendY - 50f) * scaleY);
			break;
		// Unknown stages plan nothing and return false; the caller ignores the result.
		default:
			return false;
		}
		// Only the support-slow stage with NeedsSupportFlush sets the flag, so only that step is
		// bracketed by resets.
		if (flag)
		{
			planner.RequestReset();
		}
		bool result = planner.PlanStep(planner.X, planner.Y, planner.Z, planner.E, planner.Feedrate, planner.Tool, index);
		if (flag)
		{
			planner.RequestReset();
		}
		return result;
	}

	private void ProcessCommand(int index, MotionPlanner planner, RangeIntegrator integrator, ref uint time)
	{
		IBinaryPacked layer = printFile.GetLayers()[index];
		// Version selects the command type, and each case's cast must match it or
		// InvalidCastException is thrown.
		switch (layer.Version)
		{
		case LayerTimeEstimator.MoveBlockType:
		{
			OptionalFieldsMessage move = (OptionalFieldsMessage)layer;
			// Absent fields keep the planner's current value, so a move may update any subset of
			// axes.
			planner.X = move.Primary ?? planner.X;
			planner.Y = move.Secondary ?? planner.Y;
			planner.Z = move.Tertiary ?? planner.Z;
			planner.E = move.Quaternary ?? planner.E;
			planner.PlanStep(planner.X, planner.Y, planner.Z, planner.E, planner.Feedrate, planner.Tool, index);
			break;
		}
		case LayerTimeEstimator.HeadDropFactorBlockType:
		{
			IntegerMessage feedrate = (IntegerMessage)layer;
			// Changing the feedrate also plans a step to the unchanged position.
			planner.Feedrate = (uint)feedrate.Value;
			planner.PlanStep(planner.X, planner.Y, planner.Z, planner.E, planner.Feedrate, planner.Tool, index);
			break;
		}
		case LayerTimeEstimator.RelativeBaseBlockType:
		{
			FlagsMessage reset = (FlagsMessage)layer;
			// Each flag zeroes one axis; unflagged axes stay as they were.
			planner.X = (reset.GetFlags2().ResetX ? 0 : planner.X);
			planner.Y = (reset.GetFlags2().ResetY ? 0 : planner.Y);
			planner.Z = (reset.GetFlags2().ResetZ ? 0 : planner.Z);
			planner.E = (reset.GetFlags2().ResetE ? 0 : planner.E);
			planner.PlanStep(planner.X, planner.Y, planner.Z, planner.E, planner.Feedrate, planner.Tool, index);
			break;
		}
		case LayerTimeEstimator.SetPositionBlockType:
		{
			OptionalIntsMessage move = (OptionalIntsMessage)layer;
			planner.X = move.FirstValue ?? planner.X;
			planner.Y = move.SecondValue ?? planner.Y;
			planner.Z = move.ThirdValue ?? planner.Z;
			planner.E = move.FourthValue ?? planner.E;
			planner.PlanStep(planner.X, planner.Y, planner.Z, planner.E, planner.Feedrate, planner.Tool, index);
			break;
		}
		case 5:
		{
			planner.RequestReset();
			break;
		}
		case LayerTimeEstimator.PassageStartedBlockType:
		{
			ByteMessage tool = (ByteMessage)layer;
			// Only the tool changes; no step is planned until the next motion command.
			planner.Tool = tool.GetValue();
			break;
		}
		case 12:
		{
			// The reset and drain make sure all earlier motion is timed before the dwell value is
			// added and stored for this layer.
			planner.RequestReset();
			FlushBlocks(planner, integrator, ref time);
			SequenceMessage dwell = (SequenceMessage)layer;
			time += dwell.GetSequence();
			printFile.GetLayers()[index].Length = time / 1000u;
			break;
		}
		case 17:
		{
			MoveToToolchangePosition(planner, (ModeMessage)layer, index);
			break;
		}
		case 27:
		{
			NullableMessage move = (NullableMessage)layer;
			planner.X = move.FirstValue ?? planner.X;
			planner.Y = move.SecondValue ?? planner.Y;
			planner.Z = move.ThirdValue ?? planner.Z;
			// Uses defaultFeedrate and leaves E and planner.Feedrate unchanged.
			planner.PlanStep(planner.X, planner.Y, planner.Z, planner.E, defaultFeedrate, planner.Tool, index);
			break;
		}
		// Unlisted types throw; the types listed after this are read and skipped without affecting
		// time.
		default:
			throw new ArgumentException(StringTable.GetMessage(94840));
		case 6:
		case 8:
		case LayerTimeEstimator.RelativeOffBlockType:
		case LayerTimeEstimator.RelativeOnBlockType:
		case 11:
		case 13:
		case 14:
		case 15:
		case 16:
		case 18:
		case 19:
		case 20:
		case 21:
		case 22:
		case 26:
		case 28:
		case 29:
		case 30:
			break;
		}
	}
}
