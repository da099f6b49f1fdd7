/*
 * Turns the source meshes, the hollowing settings and the resin supports into per-layer 2D
 * contours, running on the worker events and progress reporting inherited from the base class.
 * PrepareSlicesAndGenerateGCode subscribes the handlers and starts the worker, and OnDoWork runs
 * Slice. Slice first builds the layer records. It then slices the models in parallel and
 * optionally hollows them with top and bottom skins, a square infill lattice and hole meshes.
 * After that it slices the supports together with cross braces chosen by MarkUsedPairs and built
 * by BuildCrossSupport, grows a raft, removes leading empty layers and adjusts the first layers.
 * Every phase shares one lock, counter and last-reported percent, and writes its results into
 * modelSource.ResinLayers.
 */
namespace ResinSlicing
{
	using LongGeometry;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using App.Slicing.Session;
	using App.CircleGeometry;
	using ItemKind;
	using Layers;
	using LayerSerialization;
	using Meshing;
	using ParallelLinqExtensions;
	using PolygonSlicing;
	using SupportGeneration;
	using SupportModels;
	using VectorMath;
	using Support2 = ResinSupportGeneration.SupportGeneratorBase;
	using StringLookup;
	using LegacyClipping;
	using SpatialListExtensions;
	using FillKind;
	using PolyKind;
	using ClipKind;
	using PolygonSets;
	using PolygonPaths;
	using Melvidor.Data;
	using Melvidor.Configuration;

	/// <summary>
	/// Works as a background worker. Callers start it through PrepareSlicesAndGenerateGCode and
	/// read the finished layers from the session afterwards.
	/// </summary>
	public class ResinSliceWorker
		:Slicer.Generation.GCodeWorkerBase
	{
		/// <summary>
		/// Wraps one support during brace selection. MarkUsedPairs counts in ConnectionCount how
		/// many chosen braces the support already belongs to.
		/// </summary>
		private class SupportNode
		{
			internal SupportNode(Support2 support)
			{
				Support=support;
				ConnectionCount=0;
			}

			internal Support2 Support;
			internal int ConnectionCount;
		}
		
		/// <summary>
		/// A candidate brace between two supports that both have a joint. Slice swaps the pair so
		/// that First is the support with the higher or equal tip. Used starts false and only
		/// MarkUsedPairs sets it.
		/// </summary>
		private class SupportPair
		{
			internal SupportPair(SupportNode first,SupportNode second,double distance,double startZ,double firstTopZ,double secondTopZ,System.Numerics.Vector3 firstPoint,System.Numerics.Vector3 secondPoint)
			{
				First=first;
				Second=second;
				Distance=distance;
				StartZ=startZ;
				FirstTopZ=firstTopZ;
				SecondTopZ=secondTopZ;
				FirstPoint=firstPoint;
				SecondPoint=secondPoint;
				Used=false;
			}

			internal SupportNode First;
			internal SupportNode Second;
			/// <summary>
			/// Distance between the two joint points in the XY plane only, as DistanceXY computes
			/// it. It is also the height step used in BuildCrossSupport.
			/// </summary>
			internal double Distance;
			/// <summary>
			/// Height where the brace may begin: the higher joint Z, raised to RaftHeight when the
			/// raft is enabled.
			/// </summary>
			internal double StartZ;
			internal double FirstTopZ;
			internal double SecondTopZ;
			/// <summary>
			/// FirstPoint and SecondPoint are the joint positions and are the two ends of the
			/// brace's zig-zag walk.
			/// </summary>
			internal System.Numerics.Vector3 FirstPoint;
			internal System.Numerics.Vector3 SecondPoint;
			internal bool Used;
		}

		/// <summary>
		/// The session both supplies the inputs (configuration, printer, supports, height areas)
		/// and receives every result (ResinLayers and the removed height).
		/// </summary>
		private readonly ISlicingSession modelSource;
		private readonly List<MeshTopology> sourceModels;
		
		public ResinSliceWorker(List<MeshTopology> sourceModels, ISlicingSession modelSource):base(modelSource)
		{
			this.modelSource=modelSource;
			this.sourceModels=sourceModels;
		}
			
		/// <summary>
		/// Returns as soon as the worker is started. The commands argument is not read here, and
		/// the layers appear in modelSource only when Slice completes.
		/// </summary>
		public override void PrepareSlicesAndGenerateGCode(Printing.Commands.IPrintCommands commands)
		{
			DoWork+=OnDoWork;
			RunWorkerCompleted+=OnRunWorkerCompleted;
			RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread. A cancellation, raised directly or wrapped by Parallel.For,
		/// ends the work quietly. Any other exception reaches OnRunWorkerCompleted through e.Error.
		/// </summary>
		private void OnDoWork(object sender,DoWorkEventArgs e)
		{
			try
			{
				modelSource.Slicing=true;
				Slice();
			}
			catch(AggregateException ex)
			{
				// An AggregateException is rethrown as soon as one inner exception is not exactly
				// OperationCanceledException. For example, if three parallel iterations cancel and
				// one throws ArgumentException, the whole aggregate is rethrown.
				if(ex.InnerExceptions.FirstOrDefault(exc=>exc.GetType()!=typeof(OperationCanceledException))!=null)
					throw;
			}
			catch(OperationCanceledException)
			{
			}
			finally
			{
				// The handler removes itself, so a later call to PrepareSlicesAndGenerateGCode
				// does not subscribe it twice.
				DoWork-=OnDoWork;
			}
		}

		/// <summary>
		/// Runs the slicing phases in a fixed order because each phase reads the results of the
		/// earlier ones. Each phase maps its own progress into a percent window, and cancellation
		/// is checked between phases and inside every parallel iteration.
		/// </summary>
		private void Slice()
		{
			// locker guards counterProgress, previousProgress and every shared collection touched
			// inside the parallel loops.
			var locker=new object();
			int counterProgress=0;
			// previousProgress is never reset between phases, so the reported percent only rises.
			int previousProgress=-1;
			float expiredPercent=0f;
			float targetPercent=0f;
			int maxLayerIndex=0;
			int raftLayerIndex=0;
			var parallelOptions=ParallelQueryExtensions.CreateParallelOptions(default(CancellationToken));
			ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=0,Total=100,Progress=0});
			List<LayerRecord>resinLayers=new List<LayerRecord>();
			// highestModelZ bounds the layer loop below. The loop keeps adding layers while a
			// layer's midpoint stays more than 0.001 below it.
			double highestModelZ=sourceModels.Max(m=>m.GetMinZ());
			double layerZ=0;
			double layerThickness=0;
			// The largest ResinLift among the session models is added to every height-area
			// threshold.
			double modelsMaxZLift=modelSource.Models.Max(m=>m.ResinLift);
			maxLayerIndex=0;
			raftLayerIndex=0;
			// The condition uses the thickness chosen in the previous pass, which is 0 on the
			// first pass. With a constant 0.05 and highestModelZ 1.0, the layer at 0.95 has
			// midpoint 0.975 and is added; layerZ then becomes 1.0, the next midpoint 1.025 ends
			// the loop, and 20 layers result.
			while(highestModelZ-(layerZ+layerThickness/2)>0.001)
			{
				if(modelSource.HeightAreas.Any())
				{
					// Areas are checked in their stored order and the first one whose threshold
					// plus lift is above the current midpoint sets the thickness. If no area
					// matches, the previous layer's thickness is kept.
					foreach(HeightArea area in modelSource.HeightAreas)
					{
						if(area.LayerZThreshold+modelsMaxZLift-(layerZ+layerThickness/2)>0.001)
						{
							layerThickness=area.LayerThickness;
							break;
						}
					}
				}
				else
					layerThickness=modelSource.ResinConfiguration.SliceThickness;
				int displayTime=modelSource.ResinConfiguration.LayerDisplayTime;
				// The display time stays at the configured default unless the table holds an entry
				// whose thickness matches within 0.001.
				foreach(LayerThicknessDisplayTime item in modelSource.Settings.ResinLayerThicknessesDisplayTime)
				{
					if(Math.Abs(item.LayerThickness-layerThickness)<0.001)
					{
						displayTime=item.LayerDisplayTime;
						break;
					}
				}
				resinLayers.Add(new LayerRecord(maxLayerIndex,(float)layerZ,new PolygonSet(0),new List<ContourLayer>(),(float)layerThickness,displayTime,0f));
				// Counts the layers that start more than 0.001 below RaftHeight. With RaftHeight
				// 0.5 and thickness 0.1, the layers at 0 to 0.4 are counted and the layer at 0.5
				// is not, which gives 5 raft layers.
				if(modelSource.ResinConfiguration.RaftHeight-layerZ>0.001)
					raftLayerIndex++;
				layerZ+=layerThickness;
				maxLayerIndex++;
			}
			// With the raft disabled the count drops to 0, so the raft phase later in Slice is
			// skipped.
			if(!modelSource.ResinConfiguration.EnableRaft)
				raftLayerIndex=0;
			// At least two layers are needed because layer 0 is later rebuilt from modelSlices[1].
			// The thrown exception carries a flag in its Data dictionary, keyed by a table string.
			if(maxLayerIndex<=1)
			{
				var exc=new Exception(StringTable.gjoazyZf1pX(18246));
				exc.Data.Add(StringTable.gjoazyZf1pX(18288),true);
				throw exc;
			}
			// After the loop, layerZ is the top of the last layer. A stack taller than the build
			// platform's Z size is rejected before any slicing work starts.
			if(layerZ-modelSource.Printer.BuildPlatform().Z>0.001)
			{
				var exc=new Exception(StringTable.gjoazyZf1pX(28144));
				exc.Data.Add(StringTable.gjoazyZf1pX(18288),true);
				throw exc;
			}
			int layerThicknessCorrectionLayerDistance=3;
			float neighborsWithDifferentThicknessMaxLayerThicknessDiff=0.05f/2f;
			// Smooths the step in Revision where neighbouring layers differ in thickness. The
			// value ramps linearly over 2n+2 layers, with n = round(|Δthickness| / 0.025 × 3). For
			// 0.05 → 0.1, n = 6: layers i−6..i get from + s·0/13..6/13 and i+1..i+7 get from +
			// s·7/13..13/13, using integer division. Skipping n layers avoids re-ramping the same
			// step.
			for(int i = 0;i<resinLayers.Count-1;i++)
			{
				int s=resinLayers[i+1].Revision-resinLayers[i].Revision;
				if(s!=0)
				{
					// If the thicknesses are equal but Revision differs, neighborsNumber is 0 and
					// the denominator is 1. Layer i then keeps from + 0 and layer i+1 keeps from +
					// s, so nothing changes. For negative s, C# integer division truncates toward
					// zero, which moves each ramp value toward slicingFrom.
					int neighborsNumber=(int)Math.Round((Math.Abs(resinLayers[i+1].LayerThickness-resinLayers[i].LayerThickness)/neighborsWithDifferentThicknessMaxLayerThicknessDiff*layerThicknessCorrectionLayerDistance));
					int slicingFrom=resinLayers[i].Revision;
					for(int k = 0;k<neighborsNumber+1;k++)
					{
						if(i-k>=0)
							resinLayers[i-k].SetRevision(slicingFrom+s*(neighborsNumber-k)/(neighborsNumber*2+1));
						if(i+k+1<resinLayers.Count)
							resinLayers[i+k+1].SetRevision(slicingFrom+s*(neighborsNumber+k+1)/(neighborsNumber*2+1));
					}
					i+=neighborsNumber;
				}
			}
			// Published before the parallel loops, which read Height and LayerThickness through
			// modelSource.ResinLayers.
			modelSource.ResinLayers=resinLayers.ToArray();
			expiredPercent=0;
			targetPercent=0.4f;
			// Every length passed to the polygon routines is multiplied by 10000000, the same
			// factor used for offsets, infill and platform area below.
			float modelSimplifyDistance=modelSource.ResinConfiguration.ModelSimplifyDistance()*10000000f;
			float otherSimplifyDistance=modelSource.ResinConfiguration.OtherSimplifyDistance*10000000f;
			var simplifyOffset=modelSource.ResinConfiguration.SimplifyOffset;
			var modelSlicers=sourceModels.Select(s=>new LayerSlicer(s,modelSource.Configuration)).ToArray();
			// Indexed by layer. Each Parallel.For iteration writes only its own index, so no lock
			// is needed.
			var modelSlices=new List<List<LongPair>>[maxLayerIndex];
			if(CancellationPending)
				throw new OperationCanceledException();
			// The model slicing phase fills the 0–40% window.
			Parallel.For(0,maxLayerIndex,parallelOptions,sliceNr=>
			{
				if(CancellationPending)
					throw new OperationCanceledException();
				// Each layer is sliced at its Height plus half its thickness.
				var layerSlices=modelSlicers.Select(s=>s.GetOutlinePaths(modelSource.ResinLayers[sliceNr].Height+modelSource.ResinLayers[sliceNr].LayerThickness/2f,false)).ToArray();
				var slices=new List<List<LongPair>>();
				var clipper=new PolygonClipper(0);
				foreach(var layerSlice in layerSlices)
					clipper.AddPaths(layerSlice,PolyType.Subject,true);
				// A NonZero union merges overlapping models into a single outline per layer.
				clipper.Execute(ClipOperation.Union,slices,ClipFillType.NonZero,ClipFillType.NonZero);
				if(slices.Any())
					slices=PolylineExtensions.TransformPolylines(slices,modelSimplifyDistance,simplifyOffset,false);
				modelSlices[sliceNr]=slices;
				lock(locker)
				{
					counterProgress++;
					float progress=(float)counterProgress/maxLayerIndex;
					// The phase fraction is mapped into the window. For example, 50 of 200 layers
					// with a 0–0.4 window gives 0.25 × 0.4 × 100 = 10%.
					int percent=(int)((progress*(targetPercent-expiredPercent)+expiredPercent)*100);
					// A report is sent only when the integer percent rises, which limits how many
					// events are raised.
					if(previousProgress<percent)
					{
						ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=percent,Total=100,Progress=percent});
						previousProgress=percent;
					}
				}
			});
			// Layer 0 is rebuilt from layers 0 and 1 by PolygonExtensions.Intersect, but only when layer 1 has
			// geometry.
			if(modelSlices[1].Any())
				modelSlices[0]=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Intersect(modelSlices[0],modelSlices[1],ClipFillType.NonZero,ClipFillType.NonZero),modelSimplifyDistance,simplifyOffset,false);
			if(CancellationPending)
				throw new OperationCanceledException();
			// Hollowing keeps a shell of HollowThickness, solid skins under up-facing and over
			// down-facing areas, optional infill, and cuts the hole meshes through the part.
			if(modelSource.ResinConfiguration.EnableHollow)
			{
				expiredPercent=0.4f;
				targetPercent=0.5f;
				counterProgress=0;
				float hollowThickness=modelSource.ResinConfiguration.HollowThickness*10000000f;
				float hollowSimplifyDistance=modelSource.ResinConfiguration.HollowSimplifyDistance*10000000f;
				// Layers are grouped HollowLayersSimplifyQuantity at a time. For example, 205
				// layers with a quantity of 10 give 21 groups, and the last group holds 5 layers.
				int topBottomLayersQuantity=(int)Math.Ceiling(maxLayerIndex/(double)modelSource.ResinConfiguration.HollowLayersSimplifyQuantity);
				var tops=new List<List<LongPair>>[topBottomLayersQuantity];
				var bottoms=new List<List<LongPair>>[topBottomLayersQuantity];
				// For each group, tops collects the parts of each layer not covered by the layer
				// above, and bottoms collects the parts not covered by the layer below. Both are
				// grown by hollowThickness. The last layer and layer 0 use their whole slice
				// because they have no neighbour on that side.
				Parallel.For(0,topBottomLayersQuantity,parallelOptions,i=>
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						var topClipper=new PolygonClipper(0);
						var bottomClipper=new PolygonClipper(0);
						var topUnion=new List<List<LongPair>>();
						var bottomUnion=new List<List<LongPair>>();

						for(int z=0; z<modelSource.ResinConfiguration.HollowLayersSimplifyQuantity; z++)
						{
							var sliceNr=i*modelSource.ResinConfiguration.HollowLayersSimplifyQuantity+z;
							if(sliceNr<maxLayerIndex)
							{
								topClipper.AddPaths(
									sliceNr<maxLayerIndex-1 
										? PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.Difference(modelSlices[sliceNr],modelSlices[sliceNr+1],ClipFillType.NonZero,ClipFillType.NonZero),hollowThickness,JoinKind.JoinKind.Miter),hollowSimplifyDistance,simplifyOffset,false)
										: PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(modelSlices[sliceNr],hollowThickness,JoinKind.JoinKind.Miter),hollowSimplifyDistance,simplifyOffset,false)
								,PolyType.Subject,true);
								bottomClipper.AddPaths(
									sliceNr>0
										? PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.Difference(modelSlices[sliceNr],modelSlices[sliceNr-1],ClipFillType.NonZero,ClipFillType.NonZero),hollowThickness,JoinKind.JoinKind.Miter),hollowSimplifyDistance,simplifyOffset,false)
										: PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(modelSlices[sliceNr],hollowThickness,JoinKind.JoinKind.Miter),hollowSimplifyDistance,simplifyOffset,false)
								,PolyType.Subject,true);
							}
						}
						topClipper.Execute(ClipOperation.Union,topUnion,ClipFillType.NonZero);
						tops[i]=PolylineExtensions.TransformPolylines(topUnion,hollowSimplifyDistance,simplifyOffset,false);
						bottomClipper.Execute(ClipOperation.Union,bottomUnion,ClipFillType.NonZero);
						bottoms[i]=PolylineExtensions.TransformPolylines(bottomUnion,hollowSimplifyDistance,simplifyOffset,false);
						lock(locker)
						{
							counterProgress++;
							float progress=(float)counterProgress/topBottomLayersQuantity;
							int percent=(int)((progress*(targetPercent-expiredPercent)+expiredPercent)*100);
							if(previousProgress<percent)
							{
								ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=percent,Total=100,Progress=percent});
								previousProgress=percent;
							}
						}
					});
				float lowestLayerThickness=modelSource.ResinLayers.Min(x=>x.LayerThickness);
				// Number of lattice phases. For example, InfillDensity 20, InfillThickness 1 and a
				// lowest layer thickness of 0.05 give ((100−20)/10 + 0.5)/0.05 = 170.
				int infillLayersQuantity=(int)Math.Round(((100-modelSource.ResinConfiguration.InfillDensity)/10d+modelSource.ResinConfiguration.InfillThickness/2f)/lowestLayerThickness);
				// Entries [0, q) hold the even grid and entries [q, 2q) hold the odd grid, where q
				// is infillLayersQuantity. The entries stay null when the density is not positive,
				// and then the hollow phase never reads them.
				var infills=new List<List<LongPair>>[2*infillLayersQuantity];
				if(modelSource.ResinConfiguration.InfillDensity>0)
				{
					// The gap between squares is (100−InfillDensity)/10 scaled and doubled. For
					// density 20 this is 8 × 10000000 × 2 = 160000000.
					int infillDensity=(int)((100-modelSource.ResinConfiguration.InfillDensity)/10d*10000000d)*2;
					int infillThickness=(int)(modelSource.ResinConfiguration.InfillThickness*10000000f);
					// Number of squares that fit across the platform with pitch gap + thickness.
					// The pattern is then centered using startXOffset and startYOffset.
					int infillXQuantity=(int)Math.Floor((modelSource.Printer.BuildPlatform().X*10000000d+infillThickness)/(infillDensity+infillThickness)+1d);
					int infillYQuantity=(int)Math.Floor((modelSource.Printer.BuildPlatform().Y*10000000d+infillThickness)/(infillDensity+infillThickness)+1d);
					var infillPartsPatternWidth=infillXQuantity*(infillDensity+infillThickness)-infillDensity;
					var infillPartsPatternHeight=infillYQuantity*(infillDensity+infillThickness)-infillDensity;
					int startXOffset=(int)((modelSource.Printer.BuildPlatform().X*10000000d-infillPartsPatternWidth)/2d);
					int startYOffset=(int)((modelSource.Printer.BuildPlatform().Y*10000000d-infillPartsPatternHeight)/2d);
					var platform=new List<List<LongPair>>();
					// The build area polygon. It clips the infill here and also the supports and
					// raft later.
					platform.Add(modelSource.Printer.CreateDualBuildArea(modelSource.Settings.PrintingProfile));
					if(CancellationPending)
						throw new OperationCanceledException();
					Parallel.For(0,infillLayersQuantity,parallelOptions,i=>
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						// The offset grows with i by pitch/(2q), so across the q phases each
						// square splits into four copies that move apart diagonally by up to
						// almost half a pitch.
						int layerOffset=i*((infillDensity+infillThickness)/(infillLayersQuantity*2));
						var evenClipper=new PolygonClipper(0);
						var oddClipper=new PolygonClipper(0);
						var infillEven=new List<List<LongPair>>();
						var infillOdd=new List<List<LongPair>>();
						for(int x=0;x<=infillXQuantity;x++)
						{
							var infillPositionWidth=x*(infillDensity+infillThickness);
							for(int y=0;y<=infillYQuantity;y++)
							{
								var infillPositionHeight=y*(infillDensity+infillThickness);
								for(int eo=0;eo<2;eo++)
								{
									// The odd grid is shifted back by half a pitch, so only the
									// odd grid also uses the extra column and row at index
									// XQuantity or YQuantity.
									if((x!=infillXQuantity && y!=infillYQuantity) || eo!=0)
									{
										var oddEvenClipper=(eo!=0 ? oddClipper : evenClipper);
										var shift=eo*(infillDensity+infillThickness)/2;
										int left=startXOffset+infillPositionWidth-shift;
										int bottom=startYOffset+infillPositionHeight-shift;
										oddEvenClipper.AddPath(new List<LongPair>
										{
											new LongPair(left-layerOffset,bottom-layerOffset),
											new LongPair(left-layerOffset+infillThickness,bottom-layerOffset),
											new LongPair(left-layerOffset+infillThickness,bottom-layerOffset+infillThickness),
											new LongPair(left-layerOffset,bottom-layerOffset+infillThickness)
										},PolyType.Subject,true);
										oddEvenClipper.AddPath(new List<LongPair>
										{
											new LongPair(left+layerOffset,bottom-layerOffset),
											new LongPair(left+layerOffset+infillThickness,bottom-layerOffset),
											new LongPair(left+layerOffset+infillThickness,bottom-layerOffset+infillThickness),
											new LongPair(left+layerOffset,bottom-layerOffset+infillThickness)
										},PolyType.Subject,true);
										oddEvenClipper.AddPath(new List<LongPair>
										{
											new LongPair(left+layerOffset,bottom+layerOffset),
											new LongPair(left+layerOffset+infillThickness,bottom+layerOffset),
											new LongPair(left+layerOffset+infillThickness,bottom+layerOffset+infillThickness),
											new LongPair(left+layerOffset,bottom+layerOffset+infillThickness)
										},PolyType.Subject,true);
										oddEvenClipper.AddPath(new List<LongPair>
										{
											new LongPair(left-layerOffset,bottom+layerOffset),
											new LongPair(left-layerOffset+infillThickness,bottom+layerOffset),
											new LongPair(left-layerOffset+infillThickness,bottom+layerOffset+infillThickness),
											new LongPair(left-layerOffset,bottom+layerOffset+infillThickness)
										},PolyType.Subject,true);
									}
								}
							}
						}
						evenClipper.Execute(ClipOperation.Union,infillEven,ClipFillType.NonZero);
						infills[i]=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Intersect(infillEven,platform,ClipFillType.NonZero,ClipFillType.NonZero),otherSimplifyDistance,simplifyOffset,false);
						oddClipper.Execute(ClipOperation.Union,infillOdd,ClipFillType.NonZero);
						infills[i+infillLayersQuantity]=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Intersect(infillOdd,platform,ClipFillType.NonZero,ClipFillType.NonZero),otherSimplifyDistance,simplifyOffset,false);
					});
				}
				// Copies the hole meshes with cloned vertices before slicing them. They are sliced
				// with true as the second GetOutlinePaths argument, whereas the models use false.
				var hollowHoles=modelSource.HollowHoles
					.Select(h=>new MeshTopology(h.Vertices.ConvertAll(p=>p.Clone()),h.Triangles))
					.ToList();
				var hollowHolesSlicers=hollowHoles.Select(s=>new LayerSlicer(s,modelSource.Configuration)).ToArray();
				var hollowHolesSlices=new List<List<LongPair>>[maxLayerIndex];
				if(CancellationPending)
					throw new OperationCanceledException();
				Parallel.For(0,maxLayerIndex,parallelOptions,sliceNr=>
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						var holeSlices=
						hollowHolesSlicers.Select(s=>s.GetOutlinePaths(modelSource.ResinLayers[sliceNr].Height+modelSource.ResinLayers[sliceNr].LayerThickness/2f,true))
							.ToArray();
						var slices=new List<List<LongPair>>();
						var clipper=new PolygonClipper(0);
						foreach(var holeSlice in holeSlices)
							clipper.AddPaths(holeSlice,PolyType.Subject,true);
						clipper.Execute(ClipOperation.Union,slices,ClipFillType.NonZero,ClipFillType.NonZero);
						if(slices.Any())
							slices=PolylineExtensions.TransformPolylines(slices,otherSimplifyDistance,simplifyOffset,false);
						hollowHolesSlices[sliceNr]=slices;
					});
				expiredPercent=0.5f;
				targetPercent=0.6f;
				counterProgress=0;
				if(CancellationPending)
					throw new OperationCanceledException();
				// The final hollow assembly fills the 50–60% window. Each iteration writes only
				// the Contours list of its own layer.
				Parallel.For(0,maxLayerIndex,parallelOptions,i=>
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						var modelSlice=modelSlices[i];
						var clipper=new PolygonClipper(0);
						var finalModel=new List<List<LongPair>>();
						// topsMinH is the index of the group that contains layer i.
						var topsMinH = (int)Math.Floor(i/(double)modelSource.ResinConfiguration.HollowLayersSimplifyQuantity);
						// The subject is the slice shrunk inward by hollowThickness, which is the
						// candidate cavity.
						clipper.AddPaths(
							PolylineExtensions.TransformPolylines(
								PolygonOperations.PolygonExtensions.OffsetPaths(modelSlice,-hollowThickness,JoinKind.JoinKind.Miter),
								hollowSimplifyDistance,simplifyOffset,false)
						,PolyType.Subject,true);
						// Subtracts the tops of layer i's own group and of every later group that
						// starts less than HollowThickness above layer i. This leaves solid
						// material under upward-facing surfaces.
						for(int z=0;
							(topsMinH+z)*modelSource.ResinConfiguration.HollowLayersSimplifyQuantity<maxLayerIndex && modelSource.ResinLayers[(topsMinH+z)*modelSource.ResinConfiguration.HollowLayersSimplifyQuantity].Height-modelSource.ResinConfiguration.HollowThickness-modelSource.ResinLayers[i].Height <-0.001;
							z++)
						{
							clipper.AddPaths(tops[topsMinH+z],PolyType.Clip,true);
						}
						// Subtracts the bottoms of the own group and of earlier groups that start
						// less than HollowThickness below layer i. This keeps solid material over
						// downward-facing surfaces.
						for(int z=0;
							topsMinH-z>=0 && modelSource.ResinLayers[(topsMinH-z)*modelSource.ResinConfiguration.HollowLayersSimplifyQuantity].Height+modelSource.ResinConfiguration.HollowThickness-modelSource.ResinLayers[i].Height >0.001;
							z++)
						{
							clipper.AddPaths(bottoms[topsMinH-z],PolyType.Clip,true);
						}
						clipper.Execute(ClipOperation.Difference,finalModel,ClipFillType.NonZero);
						finalModel=PolylineExtensions.TransformPolylines(finalModel,hollowSimplifyDistance,simplifyOffset,false);
						if(modelSource.ResinConfiguration.InfillDensity>0)
						{
							// The lattice phase follows the layer's height in lowest-thickness
							// steps. For example, Height 0.5 with a lowest thickness of 0.05
							// selects index 10 modulo 2q.
							int infillLayerNo=(int)Math.Round((double)(modelSource.ResinLayers[i].Height/lowestLayerThickness));
							// Removing the infill pattern from the cavity leaves the infill bars
							// as solid material.
							finalModel=PolygonOperations.PolygonExtensions.Difference(finalModel,infills[infillLayerNo%(2*infillLayersQuantity)],ClipFillType.NonZero,ClipFillType.NonZero);
						}
						// The solid part of the layer is the slice minus the cavity, which gives
						// the shell, skins and infill.
						finalModel=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Difference(modelSlice,finalModel,ClipFillType.NonZero,ClipFillType.NonZero),modelSimplifyDistance,simplifyOffset,false);
						finalModel=PolygonOperations.PolygonExtensions.Difference(finalModel,hollowHolesSlices[i],ClipFillType.NonZero,ClipFillType.NonZero);
						if(finalModel.Any())
							modelSource.ResinLayers[i].Contours.Add(ToContourLayer(ContourKind.Model,finalModel));
							
						lock(locker)
						{
							counterProgress++;
							float progress=(float)counterProgress/maxLayerIndex;
							int percent=(int)((progress*(targetPercent-expiredPercent)+expiredPercent)*100);
							if(previousProgress<percent)
							{
								ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=percent,Total=100,Progress=percent});
								previousProgress=percent;
							}
						}
					});
			}
			else
			{
				for(int i = 0;i<maxLayerIndex;i++)
				{
					var model=modelSlices[i];
					if(model.Any())
						modelSource.ResinLayers[i].Contours.Add(ToContourLayer(ContourKind.Model,model));
				}
			}
			if(CancellationPending)
				throw new OperationCanceledException();
			// Supports, cross braces and raft are handled only when the session has at least one
			// support.
			if(modelSource.ResinSupports.Supports.Any())
			{
				var supportPlatform=new List<List<LongPair>>();
				supportPlatform.Add(modelSource.Printer.CreateDualBuildArea(modelSource.Settings.PrintingProfile));
				expiredPercent=0.6f;
				targetPercent=0.7f;
				counterProgress=0;
				var supportCrosses=new List<List<LongPair>[]>();
				if(modelSource.ResinConfiguration.EnableCrossSupport)
				{
					var supportNodes=new List<SupportNode>(modelSource.ResinSupports.Supports.Count);
					foreach(Support2 support in modelSource.ResinSupports.Supports)
						supportNodes.Add(new SupportNode(support));
					var supportPairs=new List<SupportPair>();
					// Checks every unordered pair once. First() throws when a support has no Tip
					// node. A missing Joint only causes the pair to be skipped.
					for(int i=0;i<modelSource.ResinSupports.Supports.Count;i++)
					{
						for(int j=i+1;j<modelSource.ResinSupports.Supports.Count;j++)
						{
							var first=modelSource.ResinSupports.Supports[i];
							var last=modelSource.ResinSupports.Supports[j];
							var firstNode=supportNodes[i];
							var lastNode=supportNodes[j];
							var firstTop=first.Nodes.First(x=>x.SupportType==PartKind.Tip);
							var lastTop=last.Nodes.First(x=>x.SupportType==PartKind.Tip);
							var firstJoint=first.Nodes.FirstOrDefault(x=>x.SupportType==PartKind.Joint);
							var lastJoint=last.Nodes.FirstOrDefault(x=>x.SupportType==PartKind.Joint);
							if(firstJoint!=null && lastJoint!=null)
							{
								if(firstTop.Point.Z<lastTop.Point.Z)
								{
									last=modelSource.ResinSupports.Supports[i];
									first=modelSource.ResinSupports.Supports[j];
									lastNode=supportNodes[i];
									firstNode=supportNodes[j];
									firstTop=first.Nodes.First(x=>x.SupportType==PartKind.Tip);
									lastTop=last.Nodes.First(x=>x.SupportType==PartKind.Tip);
									firstJoint=first.Nodes.First(x=>x.SupportType==PartKind.Joint);
									lastJoint=last.Nodes.First(x=>x.SupportType==PartKind.Joint);
								}
								float startZ=Math.Max(firstJoint.Point.Z,lastJoint.Point.Z);
								if(modelSource.ResinConfiguration.EnableRaft)
									startZ=Math.Max(modelSource.ResinConfiguration.RaftHeight,startZ);
								// Both tips must lie above StartZ. The joint distance must be no
								// larger than CrossSupportMaxDistance and no smaller than the
								// larger TipDiameter.
								if(firstTop.Point.Z-startZ>0.001 && lastTop.Point.Z-startZ>0.001)
								{
									float distance=DistanceXY(firstJoint.Point,lastJoint.Point);
									if(!(distance>modelSource.ResinConfiguration.CrossSupportMaxDistance) && !(distance<Math.Max(first.TipDiameter,last.TipDiameter)))
									{
										supportPairs.Add(new SupportPair(firstNode,lastNode,distance,startZ,firstTop.Point.Z,lastTop.Point.Z,firstJoint.Point,lastJoint.Point));
									}
								}
							}
						}
					}
					// Sorting by distance makes each greedy pass prefer the shortest braces.
					supportPairs = supportPairs.OrderBy(x => x.Distance).ToList();
					// The passes first link supports that have no braces yet, then 0–1, then 0–2,
					// then 1–1. Counts change during each scan, so after A–B is used, B–C (1, 0)
					// is skipped in the first pass and taken in the second. A support can reach a
					// third brace only in the 0–2 pass.
					MarkUsedPairs(supportPairs, 0, 0);
					MarkUsedPairs(supportPairs, 0, 1);
					MarkUsedPairs(supportPairs, 0, 2);
					MarkUsedPairs(supportPairs, 1, 1);
					if(CancellationPending)
						throw new OperationCanceledException();
					supportPairs = supportPairs.Where(x => x.Used).ToList();
					int usedSupportPairsCount=supportPairs.Count;
					// supportCrosses and SecondarySupports are only changed under the lock. Their
					// order depends on scheduling, but the union that consumes them does not
					// depend on order.
					Parallel.ForEach(supportPairs,parallelOptions,supportPair =>
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						Slicing.Support.SupportSpec exclusionZone;
						var cross = BuildCrossSupport(supportPair, modelSource.ResinLayers, modelSlices,out exclusionZone);
						lock(locker)
						{
							supportCrosses.Add(cross);
							modelSource.ResinSupports.SecondarySupports.Add(exclusionZone);
							counterProgress++;
							float progress=(float)counterProgress/usedSupportPairsCount;
							int percent=(int)((progress*(targetPercent-expiredPercent)+expiredPercent)*100);
							if(previousProgress<percent)
							{
								ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=percent,Total=100,Progress=percent});
								previousProgress=percent;
							}
						}
					});
				}
				expiredPercent=0.7f;
				targetPercent=0.9f;
				counterProgress=0;
				if(CancellationPending)
					throw new OperationCanceledException();
				var supporterSlicers=modelSource.ResinSupports.Supports.Select(s=>new LayerSlicer(new MeshTopology(s.Points,s.TriangleIndices),modelSource.Configuration)).ToArray();
				var supportSlices=new List<List<LongPair>>[maxLayerIndex];
				// Layers are interleaved across one part per processor. With 4 processors, part 1
				// handles layers 1, 5, 9 and so on.
				int partsCount=Environment.ProcessorCount;
				Parallel.For(0,partsCount,parallelOptions,part=>
				{
					int sliceNr=part;
					while(sliceNr<maxLayerIndex)
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						var layerSlices=supporterSlicers.Select(s=>s.GetOutlinePaths(modelSource.ResinLayers[sliceNr].Height+modelSource.ResinLayers[sliceNr].LayerThickness/2f,true)).ToArray();
						var slices=new List<List<LongPair>>();
						var clipper=new PolygonClipper(0);
						foreach(var layerSlice in layerSlices)
							clipper.AddPaths(layerSlice,PolyType.Subject,true);
						foreach(var cross in supportCrosses)
						{
							// A brace array ends where its walk stopped, so layers beyond its
							// length get nothing from it.
							if(cross.Length>sliceNr)
								clipper.AddPath(cross[sliceNr],PolyType.Subject,true);
						}
						clipper.Execute(ClipOperation.Union,slices,ClipFillType.NonZero,ClipFillType.NonZero);
						clipper.Clear();
						if(slices.Any())
						{
							slices=PolylineExtensions.TransformPolylines(slices,otherSimplifyDistance,simplifyOffset,false);
							// The support outline has the model slice removed and is then clipped
							// to the platform, so supports never overlap the part.
							slices=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Difference(slices,modelSlices[sliceNr],ClipFillType.NonZero,ClipFillType.NonZero),otherSimplifyDistance,simplifyOffset,false);
							slices=PolygonOperations.PolygonExtensions.Intersect(slices,supportPlatform,ClipFillType.NonZero,ClipFillType.NonZero);
							if(slices.Any())
								modelSource.ResinLayers[sliceNr].Contours.Add(ToContourLayer(ContourKind.Support,slices));
						}
						// Kept for the raft phase even when empty. The raft phase reads layer 0
						// and may replace entries with trimmed support.
						supportSlices[sliceNr]=slices;
						
						lock(locker)
						{
							counterProgress++;
							float progress=(float)counterProgress/maxLayerIndex;
							int percent=(int)((progress*(targetPercent-expiredPercent)+expiredPercent)*100);
							if(previousProgress<percent)
							{
								ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=percent,Total=100,Progress=percent});
								previousProgress=percent;
							}
						}
						sliceNr=sliceNr+partsCount;
					}
				});
				expiredPercent=0.9f;
				targetPercent=1f;
				counterProgress=0;
				if(CancellationPending)
					throw new OperationCanceledException();
				if(raftLayerIndex>0 && supportSlices[0].Any())
				{
					var firstSupportSlices=supportSlices[0];
					// Grows by (1 + m) × RaftOffset and shrinks by m × RaftOffset, where m is
					// RaftCloseHolesMultiplier. The net growth is RaftOffset, and gaps between
					// supports close. For example, RaftOffset 1 and m 2 grow by 3, shrink by 2 and
					// leave a net growth of 1.
					var firstRaftPolygons=PolygonOperations.PolygonExtensions.OffsetPaths(
						PolygonOperations.PolygonExtensions.OffsetPaths(firstSupportSlices,(1f+modelSource.ResinConfiguration.RaftCloseHolesMultiplier)*modelSource.ResinConfiguration.RaftOffset*10000000f,JoinKind.JoinKind.Miter),
						-modelSource.ResinConfiguration.RaftCloseHolesMultiplier*modelSource.ResinConfiguration.RaftOffset*10000000f,JoinKind.JoinKind.Miter);
					// Removes holes, which Area reports as negative here, whose area is under
					// (2L)², with L = max(RaftOffset, 2 × RaftHeight) scaled. For L = 1 this is 4
					// × 10^14 in scaled units.
					long raftHoleMinArea=(long)(Math.Max(modelSource.ResinConfiguration.RaftOffset,2f*modelSource.ResinConfiguration.RaftHeight)*10000000f);
					raftHoleMinArea=-4L*raftHoleMinArea*raftHoleMinArea;
					firstRaftPolygons.RemoveAll(p=>{
						double area=PolygonClipper.Area(p);
						return area<0d && area>raftHoleMinArea;});
					var raftModelOffset=new List<List<LongPair>>();
					var raftClipper=new PolygonClipper(0);
					for(int i = 0;i<raftLayerIndex;i++)
					{
						raftClipper.AddPaths(modelSlices[i],PolyType.Subject,true);
					}
					raftClipper.Execute(ClipOperation.Union,raftModelOffset,ClipFillType.NonZero,ClipFillType.NonZero);
					raftModelOffset=PolylineExtensions.TransformPolylines(raftModelOffset,otherSimplifyDistance,simplifyOffset,false);
					// The union of the raft-layer model slices grows by 2 × RaftModelOffset and
					// shrinks by RaftModelOffset. This leaves a net clearance of one
					// RaftModelOffset, which is cut from the raft.
					raftModelOffset=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(raftModelOffset,2f*modelSource.ResinConfiguration.RaftModelOffset*10000000f,JoinKind.JoinKind.Miter),-modelSource.ResinConfiguration.RaftModelOffset*10000000f,JoinKind.JoinKind.Miter),otherSimplifyDistance,simplifyOffset,false);
					Parallel.For(0,raftLayerIndex,parallelOptions,sliceNr=>
					{
						if(CancellationPending)
							throw new OperationCanceledException();
						// The offset grows with the layer's Height, so upper raft layers
						// spread wider.
						var raftParts=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.OffsetPaths(firstRaftPolygons,modelSource.ResinLayers[sliceNr].Height*10000000f,JoinKind.JoinKind.Miter),otherSimplifyDistance,simplifyOffset,false);
						// The raft has the model clearance removed and is clipped to the platform,
						// in that order.
						raftParts=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Difference(raftParts,raftModelOffset,ClipFillType.NonZero,ClipFillType.NonZero),otherSimplifyDistance,simplifyOffset,false);
						raftParts=PolygonOperations.PolygonExtensions.Intersect(raftParts,supportPlatform,ClipFillType.NonZero,ClipFillType.NonZero);
						// Only tree parts for which Intersect with the first support layer is
						// non-empty are kept, each together with its holes.
						var raftTree=new PolyTree();
						var treeClipper=new PolygonClipper(0);
						treeClipper.AddPaths(raftParts,PolyType.Subject,true);
						treeClipper.Execute(ClipOperation.Union,raftTree,ClipFillType.NonZero);
						// Walks the tree from GetFirst through GetNext. Each outer contour is kept
						// with its direct children as holes, so the kept contour and its holes
						// stay together.
						var airyPartsCollection=raftTree.GetFirst();
						raftParts=new List<List<LongPair>>();
						while(airyPartsCollection!=null)
						{
							if(!airyPartsCollection.IsHole())
							{
								var raftPart=new List<List<LongPair>>()
								{
									airyPartsCollection.GetContour()
								};
								if(airyPartsCollection.ChildCount()>0)
								{
									foreach(var hole in airyPartsCollection.GetChildren())
									{
										raftPart.Add(hole.GetContour());
									}
								}
								if(PolygonOperations.PolygonExtensions.Intersect(raftPart,firstSupportSlices,ClipFillType.NonZero,ClipFillType.NonZero).Any())
									raftParts.AddRange(raftPart);
							}
							airyPartsCollection=airyPartsCollection.GetNext();
						}
						if(raftParts.Any())
						{
							modelSource.ResinLayers[sliceNr].Contours.Add(ToContourLayer(ContourKind.Raft,raftParts));
							// Any support already on this layer is replaced by the support minus
							// the raft, and supportSlices is updated to match.
							var supportLayerPartsInfo=modelSource.ResinLayers[sliceNr].Contours.FirstOrDefault(dp=>dp.Type()==ContourKind.Support);
							if(supportLayerPartsInfo!=null)
							{
								var trimmedSupport=PolylineExtensions.TransformPolylines(PolygonOperations.PolygonExtensions.Difference(new List<List<LongPair>>(supportLayerPartsInfo),raftParts,ClipFillType.NonZero,ClipFillType.NonZero),otherSimplifyDistance,simplifyOffset,false);
								modelSource.ResinLayers[sliceNr].Contours.Remove(supportLayerPartsInfo);
								if(trimmedSupport.Any())
									modelSource.ResinLayers[sliceNr].Contours.Add(ToContourLayer(ContourKind.Support,trimmedSupport));
								supportSlices[sliceNr]=trimmedSupport;
							}
						}
						
						lock(locker)
						{
							counterProgress++;
							float progress=(float)counterProgress/raftLayerIndex;
							int percent=(int)((progress*(targetPercent-expiredPercent)+expiredPercent)*100);
							if(previousProgress<percent)
							{
								ReportProgress(0,new ProgressTracking.ProgressEventArgs{State=StringTable.gjoazyZf1pX(28080),Current=percent,Total=100,Progress=percent});
								previousProgress=percent;
							}
						}
					});
				}
			}
			if(CancellationPending)
				throw new OperationCanceledException();
			double emptyLayersHeightSum=0;
			// Drops leading layers that have no contours, adding up their thickness.
			while(!modelSource.ResinLayers[0].Contours.Any())
			{
				emptyLayersHeightSum += modelSource.ResinLayers[0].LayerThickness;
				modelSource.ResinLayers=modelSource.ResinLayers.Skip(1).ToArray();
			}
			// Shifts the remaining layers down so the stack starts where the first kept layer was.
			// The Z values that BuildCrossSupport stored in the exclusion zones' Angles lists are
			// shifted by the same amount.
			if(emptyLayersHeightSum>0.001)
			{
				foreach(LayerRecord layer in modelSource.ResinLayers)
					layer.SetHeight(layer.Height-(float)emptyLayersHeightSum);
				foreach(Slicing.Support.SupportSpec zone in modelSource.ResinSupports.SecondarySupports)
				{
					for(int i=0;i<zone.Angles.Count;i++)
						zone.Angles[i]-=(float)emptyLayersHeightSum;
				}
			}
			modelSource.ResinRemovedEmptyLayersHeight=emptyLayersHeightSum;
			// The first NumberOfFirstLayers layers, capped at the layer count, get
			// FirstLayerDisplayTime as their Revision.
			int firstSlowLayersQuantity=Math.Min(modelSource.ResinConfiguration.NumberOfFirstLayers,modelSource.ResinLayers.Length);
			for(int i=0;i<firstSlowLayersQuantity;i++)
				modelSource.ResinLayers[i].SetRevision(modelSource.ResinConfiguration.FirstLayerDisplayTime);
			int bottomLinearTransitionQuantity=Math.Min(firstSlowLayersQuantity+modelSource.ResinConfiguration.BottomLinearTransitionNumber,modelSource.ResinLayers.Length)-firstSlowLayersQuantity;
			if(bottomLinearTransitionQuantity>0 && firstSlowLayersQuantity>0)
			{
				int firstDisplayTime=modelSource.ResinLayers[firstSlowLayersQuantity-1].Revision;
				// Linear ramp from the last first layer toward the last transition layer. For
				// example, first value 60, 3 first layers, 4 transition layers and layer 6 at 8
				// give a step of (60 − 8)/5 = 10, and layers 3 to 6 become 50, 40, 30, 20, which
				// overwrites layer 6 itself. A step of 0 after integer division leaves the layers
				// unchanged.
				int stepLength=(firstDisplayTime-modelSource.ResinLayers[firstSlowLayersQuantity+bottomLinearTransitionQuantity-1].Revision)/(bottomLinearTransitionQuantity+1);
				if(stepLength!=0)
				{
					for(int i=0;i<bottomLinearTransitionQuantity;i++)
						modelSource.ResinLayers[firstSlowLayersQuantity+i].SetRevision(firstDisplayTime-(i+1)*stepLength);
				}
			}
			// Platform area in the same squared scale as the contour coordinates, so
			// ComputeCoverage compares like units.
			double platformArea=modelSource.Printer.BuildPlatform().X*10000000d*modelSource.Printer.BuildPlatform().Y*10000000d;
			foreach(LayerRecord layer in modelSource.ResinLayers)
				layer.ComputeCoverage(platformArea);
			if(CancellationPending)
				throw new OperationCanceledException();
			// Stores the same array reference, not a copy.
			modelSource.OriginalResinLayers=modelSource.ResinLayers;
		}

		/// <summary>
		/// One greedy pass over the distance-sorted pairs. It uses each unused pair whose two
		/// connection counts match the given pair of counts in either order, and updates the counts
		/// immediately, so later pairs in the same pass see the new values.
		/// </summary>
		private void MarkUsedPairs(List<SupportPair> pairs, int firstCount,int secondCount)
		{
			foreach(var x in pairs)
			{
				if((x.First.ConnectionCount==firstCount && x.Second.ConnectionCount==secondCount)
				   ||(x.First.ConnectionCount==secondCount && x.Second.ConnectionCount==firstCount))
				{
					if(!x.Used)
					{
						x.First.ConnectionCount++;
						x.Second.ConnectionCount++;
						x.Used=true;
					}
				}
			}
		}

		/// <summary>
		/// Builds one path per layer for a zig-zag brace. A point walks in XY between the two
		/// joints, moving one LayerThickness per layer, and turns at each end. Layers below StartZ
		/// get empty entries so that indexes match layers, and the array ends when the walk stops.
		/// Each unblocked segment adds its start and end point with their Z values to
		/// exclusionZone.
		/// </summary>
		private List<LongPair>[] BuildCrossSupport(SupportPair pair, LayerRecord[] layers, List<List<LongPair>>[] modelSlices,out Slicing.Support.SupportSpec exclusionZone)
		{
			var firstSupport=pair.First.Support;
			var lastSupport=pair.Second.Support;
			// The brace radius is half the thinner tip diameter, scaled to path units.
			float radius=Math.Min(firstSupport.TipDiameter,lastSupport.TipDiameter)*10000000f/2f;
			// The walk starts at SecondPoint heading toward FirstPoint. Z is dropped, so only
			// horizontal direction counts.
			var direction=System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(pair.FirstPoint.X-pair.SecondPoint.X,pair.FirstPoint.Y-pair.SecondPoint.Y,0f));
			var current=pair.SecondPoint;
			var target=pair.FirstPoint;
			double firstNextZ=pair.StartZ;
			int firstSteps=0;
			double secondNextZ=pair.StartZ;
			int secondSteps=0;
			// Counts how many Distance-tall steps fit between StartZ and each tip: every layer
			// that reaches the next threshold below the tip moves the threshold up by Distance.
			// The final step is then discarded.
			foreach(var layer in layers)
			{
				if(layer.Height-firstNextZ>-0.001 && layer.Height-pair.FirstTopZ<-0.001)
				{
					firstNextZ=layer.Height+pair.Distance;
					firstSteps++;
				}
				if(layer.Height-secondNextZ>-0.001 && layer.Height-pair.SecondTopZ<-0.001)
				{
					secondNextZ=layer.Height+pair.Distance;
					secondSteps++;
				}
			}
			firstSteps = Math.Max(firstSteps-1,0);
			secondSteps = Math.Max(secondSteps-1,0);
			// Compares the number of turns available when starting from either end. For example,
			// firstSteps 3 and secondSteps 2 give forward min(3, 3) = 3 and backward min(3, 2) =
			// 2, so the walk keeps its forward start.
			int forwardTurns=Math.Min(firstSteps,secondSteps+((secondSteps % 2 != 0) ? 0 : 1));
			int backwardTurns=Math.Min(firstSteps,secondSteps+((firstSteps % 2 != 0) ? 0 : 1));
			int turns=0;
			bool reversed=false;
			double previousDistance=double.MaxValue;
			if(backwardTurns>forwardTurns)
			{
				direction=-direction;
				current=pair.FirstPoint;
				target=pair.SecondPoint;
				forwardTurns=backwardTurns;
				reversed=true;
			}
			exclusionZone=new Slicing.Support.SupportSpec(radius);
			var result=new List<List<LongPair>>();
			var segment=new List<List<LongPair>>();
			var segmentStart=default(LongPair);
			float segmentStartZ=0f;
			bool blocked=false;
			for(int i = 0;i<layers.Length;i++)
			{
				if(layers[i].Height-pair.StartZ<-0.001)
					result.Add(new List<LongPair>());
				else
				{
					// Stops the walk after the allowed number of turns, so the returned array can
					// be shorter than layers.
					if(turns>=forwardTurns)
						break;
					float distanceBetweenLastAndCurrentPoint=DistanceXY(current,target);
					// Turns when the distance to the target stops shrinking or falls within half a
					// layer thickness of it.
					if(distanceBetweenLastAndCurrentPoint>=previousDistance || distanceBetweenLastAndCurrentPoint<=layers[i].LayerThickness/2f)
					{
						direction=-direction;
						// Restarts exactly at the end just reached and heads back. A blocked
						// segment is replaced by the same number of empty paths, so later layer
						// indexes still line up.
						current=reversed ? pair.SecondPoint : pair.FirstPoint;
						target=reversed ? pair.FirstPoint : pair.SecondPoint;
						turns++;
						reversed=!reversed;
						distanceBetweenLastAndCurrentPoint=DistanceXY(current,target);
						result.AddRange(blocked ? Enumerable.Repeat(new List<LongPair>(),segment.Count) : segment);
						if(!blocked)
						{
							exclusionZone.Kind.Add(segmentStart);
							exclusionZone.Angles.Add(segmentStartZ);
							exclusionZone.Kind.Add(current.ToIntPoint());
							exclusionZone.Angles.Add(layers[i].Height);
						}
						segment=new List<List<LongPair>>();
						blocked=false;
					}
					if(!blocked)
					{
						// A 16-point circle at the current point. If it touches the model slice on
						// this layer, the circle and the rest of the segment become empty paths.
						var circle=new List<List<LongPair>>(CircleMath.BuildCirclePath(current.ToIntPoint(),radius,16));
						blocked=PolygonOperations.PolygonExtensions.Intersect(circle,modelSlices[i],ClipFillType.NonZero,ClipFillType.NonZero).Any();
						if(!segment.Any())
						{
							segmentStart=current.ToIntPoint();
							// A segment's recorded start Z is the top of its first layer.
							segmentStartZ=layers[i].Height+layers[i].LayerThickness;
						}
						segment.Add(!blocked ? circle[0] : new List<LongPair>());
					}
					else
					{
						segment.Add(new List<LongPair>());
					}
					// The horizontal step equals the layer thickness, so the brace rises about as
					// fast as it moves sideways.
					current=new System.Numerics.Vector3(current.X+direction.X*layers[i].LayerThickness,current.Y+direction.Y*layers[i].LayerThickness,0f);
					previousDistance=distanceBetweenLastAndCurrentPoint;
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Distance in the platform plane. The walk keeps its current point at Z 0 while the joints
		/// keep their heights, so only X and Y may count.
		/// </summary>
		private static float DistanceXY(System.Numerics.Vector3 a,System.Numerics.Vector3 b)
		{
			return System.Numerics.Vector2.Distance(new System.Numerics.Vector2(a.X,a.Y),new System.Numerics.Vector2(b.X,b.Y));
		}

		/// <summary>
		/// Wraps each path in a Polygon2 and tags the set with its kind: model, support or raft.
		/// </summary>
		private static ContourLayer ToContourLayer(ContourKind kind,List<List<LongPair>> paths)
		{
			return new ContourLayer(kind,new PolygonSet(paths.Select(p=>new Polygon2(p))));
		}

		/// <summary>
		/// This worker adds no Z increase.
		/// </summary>
		protected override float GetZIncrease()
		{
			return 0f;
		}

		/// <summary>
		/// Only real failures arrive here, because OnDoWork swallows cancellations and e.Error
		/// stays null for them.
		/// </summary>
		private void OnRunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
		{
			if(e.Error!=null)
				OnUnhandledError(new UnhandledExceptionEventArgs(e.Error,true));
		}
	}  
}
