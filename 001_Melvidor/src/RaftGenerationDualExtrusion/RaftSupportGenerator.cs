/*
 * Writes the raft under a print as G-code, layer by layer: one base layer, the bottom layers, the
 * small bottom layers, then the interface layers. GenerateRaft first fits the configured group
 * counts to the raft layer count in the print settings. It then emits the groups in that order
 * through the base Generate calls, and sets the fan before the interface layers. When the raft and
 * surface extruders differ and there is more than one interface layer, the first interface layer's
 * fill lines are split into alternating rows shared between the two extruders. The later interface
 * layers use only the surface extruder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Flattening;
using Melvidor.Classic.Configuration;
using Melvidor.Data;
using Edge = PlanarSegment;

namespace RaftGenerationDualExtrusion;

public class RaftSupportGenerator : RaftRunner
{
	public RaftSupportGenerator(List<PrintLayer> layers, PrinterController raft, Configuration config, PrintSettings printSettings)
		: base(layers, raft, config, printSettings)
	{
	}

	public override void GenerateRaft()
	{
		int r_QUANTITY = Config.R2_Quantity;
		int rG_QUANTITY = Config.RG_Quantity;
		int rS_QUANTITY = Config.RS_Quantity;
		// If the configured total (one base layer plus the three groups) falls short, the
		// interface group takes the surplus. For example, RaftLayers 8 with counts 2, 1, 2 gives a
		// total of 6, so rS becomes 8 - (1 + 2 + 1) = 4.
		if (1 + r_QUANTITY + rG_QUANTITY + rS_QUANTITY < printSettings.RaftLayers)
		{
			rS_QUANTITY = printSettings.RaftLayers - (1 + r_QUANTITY + rG_QUANTITY);
		}
		// Trims the interface count first, then the small bottom count, then the bottom count,
		// never taking any below 1. For example, RaftLayers 5 with counts 2, 2, 2 starts at a
		// total of 7; rS drops to 1 (total 6), then rG drops to 1 (total 5). If all three counts
		// reach 1, the loop exits even if the total of 4 is still too high.
		while (1 + r_QUANTITY + rG_QUANTITY + rS_QUANTITY > printSettings.RaftLayers)
		{
			if (rS_QUANTITY > 1)
			{
				rS_QUANTITY--;
			}
			else if (rG_QUANTITY > 1)
			{
				rG_QUANTITY--;
			}
			else
			{
				if (r_QUANTITY <= 1)
				{
					break;
				}
				r_QUANTITY--;
			}
		}
		int r_QUANTITY_TOTAL = 1 + r_QUANTITY + rG_QUANTITY + rS_QUANTITY;
		// The starting layer number is negative, so raft layers are numbered below the part's
		// layers. Interface layers later set LayerIndex - R_QUANTITY_TOTAL.
		GCodeWriter.SetLayer(-r_QUANTITY_TOTAL - 1);
		GCodeWriter.SelectExtruder(Config.ExtruderNrRaft);
		GCodeWriter.WSNnvuFZlW();
		GrjrrOtWpUb(Config.RB_CleaningLineLenght);
		Generate(FeedType.Raft, 1, r_QUANTITY_TOTAL);
		Generate(FeedType.RaftBottom, r_QUANTITY, r_QUANTITY_TOTAL);
		Generate(FeedType.RaftBottomSmall, rG_QUANTITY, r_QUANTITY_TOTAL);
		SetFanSpeedForRaftInterface();
		GenerateInterfaceLayers(rS_QUANTITY, r_QUANTITY_TOTAL);
	}

	protected virtual void GenerateInterfaceLayers(int RS_QUANTITY, int R_QUANTITY_TOTAL)
	{
		int printedLayers = 0;
		// Only the first interface layer is split between the two extruders. printedLayers starts at 1 so
		// the loop prints only the remaining layers.
		if (RS_QUANTITY > 1 && Config.ExtruderNrRaft != Config.ExtruderNrRaftSurface)
		{
			LayerIndex++;
			CurrentZ += Config.RB_RaftDefaultHeight;
			GCodeWriter.SendRawCommand(FeedType.RaftInterface.ToString() + StringLookup.StringTable.gjoazyZf1pX(28568) + LayerIndex);
			GCodeWriter.SetLayer(LayerIndex - R_QUANTITY_TOTAL);
			List<Edge> firstHalf = new List<Edge>();
			List<Edge> secondHalf = new List<Edge>();
			SplitAlternatingRows(raftLayers[2].GetClosedPolylines(), firstHalf, secondHalf);
			PrintPaths(firstHalf, FeedType.RaftInterface, withInfill: false);
			GCodeWriter.SelectExtruder(Config.ExtruderNrRaftSurface);
			PrintPaths(secondHalf, FeedType.RaftInterface, withInfill: false);
			printedLayers++;
		}
		else
		{
			GCodeWriter.SelectExtruder(Config.ExtruderNrRaftSurface);
		}
		while (printedLayers < RS_QUANTITY)
		{
			LayerIndex++;
			CurrentZ += Config.RB_RaftDefaultHeight;
			GCodeWriter.SendRawCommand(FeedType.RaftInterface.ToString() + StringLookup.StringTable.gjoazyZf1pX(28568) + LayerIndex);
			GCodeWriter.SetLayer(LayerIndex - R_QUANTITY_TOTAL);
			// Interface layers with no closed polylines still advance LayerIndex and Z but print
			// nothing.
			if (raftLayers[2] != null && raftLayers[2].GetClosedPolylines() != null)
			{
				raftLayers[2].GetClosedPolylines().ForEach(PrintInterfaceFill);
			}
			printedLayers++;
		}
	}

	private void SplitAlternatingRows(List<NestedListFlattener> ClosedPolylines, List<Edge> listLines0, List<Edge> listLines1)
	{
		// Fill edges are sorted by the rotated X of their start point. A new row begins when a
		// value is more than 0.001 past the previous row's start, and each new row flips the flag.
		// For example, starts at 0, 0.0005 and 1.2 put the first two edges in listLines0 and the
		// third in listLines1.
		double angleRad = Config.RS_InfillRotate * Math.PI / 180.0;
		double num = double.MinValue;
		bool flag = false;
		IOrderedEnumerable<Tuple<double, Edge>> obj = ((IEnumerable<NestedListFlattener>)ClosedPolylines).SelectMany((NestedListFlattener p) => p.Fill).Select((Edge s) => new Tuple<double, Edge>(s.StartPoint.RotatedX(angleRad), s)).OrderBy((Tuple<double, Edge> tup) => tup.Item1);
		foreach (Tuple<double, Edge> item in obj)
		{
			if (item.Item1 > num)
			{
				num = item.Item1 + 0.0010000000474974513;
				flag = !flag;
			}
			if (flag)
			{
				listLines0.Add(item.Item2);
			}
			else
			{
				listLines1.Add(item.Item2);
			}
		}
	}

	/// <summary>
	/// Prefers a line whose start or end matches startPoint exactly in X and Y. If only its end
	/// matches, the line is reversed in place. Otherwise the line with the nearest endpoint by
	/// squared distance is taken, and it is reversed if its end is the nearer one. Both reversals
	/// change the Edge held in the caller's list.
	/// </summary>
	protected override Edge FindClosestPath(List<Edge> lastLayerInterfaceLines, Point3 startPoint)
	{
		if (startPoint == null || lastLayerInterfaceLines == null || !lastLayerInterfaceLines.Any())
		{
			return null;
		}
		Edge closest = null;
		foreach (Edge lastLayerInterfaceLine in lastLayerInterfaceLines)
		{
			if (lastLayerInterfaceLine.StartPoint.X == startPoint.X && lastLayerInterfaceLine.StartPoint.Y == startPoint.Y)
			{
				closest = lastLayerInterfaceLine;
				break;
			}
			if (lastLayerInterfaceLine.EndPoint.X == startPoint.X && lastLayerInterfaceLine.EndPoint.Y == startPoint.Y)
			{
				closest = lastLayerInterfaceLine;
				closest.Reverse();
				break;
			}
		}
		if (closest == null)
		{
			double nearestDistance = double.MaxValue;
			Edge nearest = null;
			foreach (Edge candidate in lastLayerInterfaceLines)
			{
				double distance = candidate.StartPoint.Distance2Squared(startPoint);
				if (distance < nearestDistance)
				{
					nearest = candidate;
					nearestDistance = distance;
				}
				distance = candidate.EndPoint.Distance2Squared(startPoint);
				if (distance < nearestDistance)
				{
					nearest = candidate;
					nearestDistance = distance;
				}
			}
			if (nearest.StartPoint.Distance2Squared(startPoint) > nearest.EndPoint.Distance2Squared(startPoint))
			{
				nearest.Reverse();
			}
			closest = nearest;
		}
		return closest;
	}

	private void PrintInterfaceFill(NestedListFlattener pathPly)
	{
		PrintPaths(pathPly.Fill, FeedType.RaftInterface, withInfill: false);
	}
}
