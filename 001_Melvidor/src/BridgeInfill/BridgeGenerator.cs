/*
 * Plans bridge infill for one slice layer. GenerateBridges derives anchor regions and separate
 * bridge areas from the layer contour, then hands each area, less any area already used, to
 * CreateBridges. CreateBridges asks FindBestAngle for a direction: the candidate angles are the
 * area's edge headings and their perpendiculars, and ComputeBridgeCandidates rotates the geometry
 * so each angle is horizontal, cuts scan lines through it and pairs their anchor crossings into
 * runs. The chosen runs are clipped to the area and stored as ViewportInfo islands in
 * BridgePolygons. Configuration lengths are scaled by 10000000 into integer coordinates.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry.OffsetExtensions;
using LegacyClipping;
using LongGeometry.Segments;
using LayerVertices;
using LongGeometry;
using PolygonBridging;
using Polygons;
using PolygonSets;
using Printing.Plates;
using Rendering.Viewports;
using Slicer.Toolpath;
using Clipping;
namespace BridgeInfill{
	public class BridgeGenerator{
		/// <summary>
		/// Output of the last GenerateBridges call, which replaces the list. Each entry holds one
		/// island in Colour, the bridge angle in Zoom and the candidate's IsSupport flag in
		/// IsVisible.
		/// </summary>
		public List<ViewportInfo> BridgePolygons;
		public static readonly float BridgeSpacingFactor=0.2f;
		/// <summary>
		/// Distance in integer units (0.15 after the 10000000 scale). It is used to grow areas
		/// before anchors are clipped, as the step of the scan-line prescan, and halved for angle
		/// sampling and for smoothing bridge areas.
		/// </summary>
		private static readonly long AnchorOffset=1500000;
		private readonly Melvidor.Configuration.Configuration configuration;
		private readonly long maxBridgeLength;
		/// <summary>
		/// Set to true once any area gets a usable angle. CreateBridges ORs each result into it,
		/// and GenerateBridges clears it at the start.
		/// </summary>
		private bool anyBridgeFound;
		public bool GetAnyBridgeFound(){
			return anyBridgeFound;
		}
		private void SetAnyBridgeFound(bool value){
			anyBridgeFound=value;
		}
		public BridgeGenerator(Melvidor.Configuration.Configuration configuration){
			this.configuration=configuration;
			// Longest span that the length-limited builder accepts. For example, BR_MaxLength 10
			// and BR_Enlarge 1 give (10 + 1*2*0.2) * 10000000 = 104000000.
			maxBridgeLength=(long)((this.configuration.BR_MaxLength+this.configuration.BR_Enlarge*2*BridgeSpacingFactor)*10000000);
		}
		public void GenerateBridges(SliceLayer layer,PolygonSet anchorRegions,PolygonSet bridgeRegions,float lineWidth){
			BridgePolygons=new List<ViewportInfo>();
			SetAnyBridgeFound(false);
			// Anchors are the given anchor regions plus the layer contour shrunk inward by
			// BR_Offset and SL_ContourOffset.
			PolygonSet anchors=Geometry.Polygons.PolygonExtensions.Union(anchorRegions,Geometry.Polygons.PolygonExtensions.Buffer(layer.GetAllContourPoints(),-(configuration.BR_Offset+configuration.SL_ContourOffset)*10000000,PlateShape.Miter),Clipper2Lib.FillRule.NonZero);
			// Bridge regions not already anchored are shrunk by the contour offset and split into
			// separate polygons, so each one is planned on its own.
			List<PolygonSet> bridgeAreas=PolygonGeometry.PolygonExtensions.SplitIntoPolygons(Geometry.Polygons.PolygonExtensions.Buffer(Geometry.Polygons.PolygonExtensions.Difference(bridgeRegions,anchorRegions,Clipper2Lib.FillRule.NonZero),-configuration.SL_ContourOffset*10000000,PlateShape.Miter));
			PolygonSet usedArea;
			for(int index=0;index<bridgeAreas.Count;index++){
				// Each area is grown back by line width plus contour offset, joined with the
				// shrunk contour, then simplified by OffsetBy.
				bridgeAreas[index]=GeometryExtensions.OffsetBy(Geometry.Polygons.PolygonExtensions.Union(Geometry.Polygons.PolygonExtensions.Buffer(bridgeAreas[index],(lineWidth+configuration.SL_ContourOffset)*10000000,PlateShape.Miter),Geometry.Polygons.PolygonExtensions.Buffer(layer.GetAllContourPoints(),-(configuration.BR_Offset+configuration.SL_ContourOffset)*10000000,PlateShape.Miter),Clipper2Lib.FillRule.NonZero),configuration.SimplifyPolygonModel*10000000,configuration.SL_ContourOffset,false);
			}
			// usedArea is subtracted from each later area before it is bridged.
			usedArea=new PolygonSet(0);
			foreach(PolygonSet area in bridgeAreas){
				// Corners are smoothed with twice SB_HorizontalSpace. An area left empty by the
				// subtraction is skipped.
				PolygonSet freeArea=Geometry.Polygons.PolygonExtensions.SmoothCorners(Geometry.Polygons.PolygonExtensions.Difference(area,usedArea,Clipper2Lib.FillRule.NonZero),(double)configuration.SB_HorizontalSpace*2);
				if(freeArea.Count>0){
					List<ViewportInfo> bridges=CreateBridges(freeArea,anchors,lineWidth);
					BridgePolygons.AddRange(bridges);
					foreach(ViewportInfo bridge in bridges){
						usedArea=Geometry.Polygons.PolygonExtensions.Intersect(usedArea,Geometry.Polygons.PolygonExtensions.Buffer(bridge.Colour,configuration.BR_Enlarge*10000000,PlateShape.Miter),Clipper2Lib.FillRule.NonZero);
					}
				}
			}
		}
		/// <summary>
		/// Returns nothing when the area is empty or no angle qualifies. Otherwise it returns one
		/// entry per separate island of the bridged area.
		/// </summary>
		private List<ViewportInfo> CreateBridges(PolygonSet area,PolygonSet anchorRegions,float lineWidth){
			var holder=new BridgeGenerator.BridgeAngleHolder();
			List<ViewportInfo> result=new List<ViewportInfo>();
			if(area.Count==0){
				return result;
			}
			// Anchors are limited to those within AnchorOffset of this area.
			PolygonSet anchors=ClipEngine.Clip(Geometry.Polygons.PolygonExtensions.Buffer(area,AnchorOffset,PlateShape.Miter),anchorRegions,Clipper2Lib.FillRule.NonZero);
			// The area is shrunk by 100 units (0.00001 * 10000000) before the angle search.
			PolygonSet shrunkArea=Geometry.Polygons.PolygonExtensions.Buffer(area,-0.00001*10000000,PlateShape.Miter);
			bool found=FindBestAngle(shrunkArea,anchors,out holder.angle,lineWidth);
			SetAnyBridgeFound(GetAnyBridgeFound()|found);
			if(!found){
				return result;
			}
			// The candidate's rebuilt polygons are clipped against the original area to get the
			// bridged region.
			PolygonSet bridgeArea=ClipEngine.Clip(area,holder.angle.Position,Clipper2Lib.FillRule.EvenOdd);
			List<PolygonSet> islands;
			// Runs from several segments are smoothed; a single-segment result (IsVisible) is left
			// as it is.
			if(!holder.angle.IsVisible&&bridgeArea!=null&&bridgeArea.Any()){
				long halfOffset=AnchorOffset/2;
				bridgeArea=Geometry.Polygons.PolygonExtensions.Buffer(bridgeArea,halfOffset+50000,PlateShape.Miter);
				// The offsets are +800000, -1500000 and +750000, a net growth of 50000 units.
				// Parts narrower than the shrink step disappear in this sequence.
				bridgeArea=Geometry.Polygons.PolygonExtensions.Buffer(Geometry.Polygons.PolygonExtensions.Buffer(bridgeArea,-halfOffset*2,PlateShape.Miter),halfOffset,PlateShape.Miter);
			}
			islands=PolygonGeometry.PolygonExtensions.SplitIntoPolygons(bridgeArea);
			result.AddRange(islands.Select(holder.ToBridgePolygon));
			return result;
		}
		/// <summary>
		/// Returns false when there are no anchors, no candidates, or (in single-line mode) only
		/// short ones. On success the out value carries polygons rotated back into layer
		/// coordinates.
		/// </summary>
		public bool FindBestAngle(PolygonSet area,PolygonSet anchors,out LayerVertex bestCandidate,float lineWidth){
			var context=new BridgeGenerator.BridgeSearchContext();
			context.Owner=this;
			context.expolygons=area;
			context.anchors=anchors;
			bestCandidate=default(LayerVertex);
			if(!context.anchors.Any()){
				return false;
			}
			// Candidate directions are the heading of every edge of the area, grown by
			// AnchorOffset/2.
			List<double> angles=Geometry.Polygons.PolygonExtensions.Buffer(context.expolygons,AnchorOffset/2,PlateShape.Miter).SelectMany(polygon=>PolygonGeometry.PolygonExtensions.ToSegments3D(polygon,0).Select(line=>line.NormalizedHeading())).ToList();
			int count=angles.Count;
			for(int index=0;index<count;index++){
				// Each heading is also tried turned by 90 degrees, wrapped into the range below
				// PI.
				angles.Add((angles[index]+Math.PI/2)%Math.PI);
			}
			angles.Sort();
			for(int index=1;index<angles.Count;index++){
				// After sorting, any angle within one degree of the last kept angle is dropped.
				// For example, 0.000, 0.010 and 0.030 leave 0.000 and 0.030.
				if(Math.Abs(angles[index]-angles[index-1])<Math.PI/180){
					angles.RemoveAt(index);
					index--;
				}
			}
			List<LayerVertex> candidates=angles.SelectMany(context.EvaluateAngle).ToList();
			if(candidates.Count==0){
				return false;
			}
			// hasPrimary is true when some candidate comes from a length-limited (kind 0) builder.
			bool hasPrimary=candidates.Any(vertex=>!vertex.IsSupport);
			var singleLinesOnly=candidates.All(vertex=>vertex.IsVisible);
			var best=candidates[0];
			if(!singleLinesOnly){
				for(int index=1;index<candidates.Count;index++){
					// The search starts from the first candidate, whatever its kind. It takes a
					// later candidate only if that one has more segments (Index) and is of the
					// preferred kind: primary when one exists, otherwise support. Ties keep the
					// earlier candidate.
					if(candidates[index].Index>best.Index&&candidates[index].IsSupport!=hasPrimary){
						best=candidates[index];
					}
				}
			}else{
				var filter=new BridgeGenerator.ShortBridgeFilter();
				// Example: line width 0.4 and shrinkage compensation 0.1 give (0.4+0.1)*2*10000000
				// = 10000000 as the minimum total length.
				filter.minSingleLineBridgeLength=(lineWidth+configuration.ShrinkageCompensation)*2*10000000;
				candidates.RemoveAll(filter.IsShortSegment);
				if(candidates.Count==0){
					return false;
				}
				best=candidates[0];
				var longest=best.Material.TotalLength();
				// The candidate with the longest total length wins, and the first one wins a tie.
				for(int index=1;index<candidates.Count;index++){
					if(candidates[index].Material.TotalLength()>longest){
						longest=candidates[index].Material.TotalLength();
						best=candidates[index];
					}
				}
			}
			long spacing=(long)(configuration.BR_InfillIncrement*10000000);
			// Polygons are built from the candidate's runs against its anchors, which are still in
			// the rotated frame. They are then rotated back by the negated angle.
			best.Position=best.Material.BuildPolygons(best.Normal,spacing);
			best.Position=PolygonGeometry.PolygonExtensions.Rotate(best.Position,best.Elevation*-1);
			best.IsVisible=best.Material.SegmentCount()==1;
			bestCandidate=best;
			return true;
		}
		/// <summary>
		/// Rotates area and anchors by the angle so that bridge lines run horizontally. It returns
		/// candidates for groups of consecutive scan segments whose runs reach 40% of the scanned
		/// length.
		/// </summary>
		public List<LayerVertex> ComputeBridgeCandidates(PolygonSet area,PolygonSet anchors,float angle){
			long margin=1000;
			area=PolygonGeometry.PolygonExtensions.Rotate(area,angle);
			anchors=PolygonGeometry.PolygonExtensions.Rotate(anchors,angle);
			var bounds=new BoundingBox();
			foreach(var anchor in anchors)
				bounds.IncludeAll(anchor);
			foreach(var polygon in area)
				bounds.IncludeAll(polygon);
			long spacing=(long)(configuration.BR_InfillIncrement*10000000);
			var lines=new PolygonSet(0);
			var startY=bounds.Min.Second;
			List<Segment> anchorSegments=PolygonGeometry.PolygonExtensions.AllSegments(anchors,true).ToList();
			var y=startY;
			long skippedLines=0;
			// The prescan steps by AnchorOffset from the bottom of the box to the first full-width
			// line that crosses more than two anchor edges. If none is found, scanning starts at
			// the bottom and skippedLines stays 0.
			while(y<=bounds.Max.Second){
				int hits=0;
				var scanLine=new Segment(new LongPair(bounds.Min.First,y),new LongPair(bounds.Max.First,y));
				foreach(Segment anchorSegment in anchorSegments){
					if(anchorSegment.Intersect(scanLine,10000).HasValue){
						hits++;
					}
				}
				if(hits>2){
					// Example: spacing 4000000 and a hit 4500000 above the bottom give
					// skippedLines = 1 (integer division).
					skippedLines=(y-startY)/spacing;
					startY=y;
					break;
				}
				y+=AnchorOffset;
			}
			// Scan lines start 1000 units above startY, and a final line sits 1000 units below the
			// top, so the first and last lines lie inside the box, not on its edges.
			long lineY=startY+margin;
			while(lineY<=bounds.Max.Second){
				var line=new Polygon2(0){new LongPair(bounds.Min.First,lineY),new LongPair(bounds.Max.First,lineY)};
				lines.Add(line);
				lineY+=spacing;
			}
			var lastLine=new Polygon2(0){new LongPair(bounds.Min.First,bounds.Max.Second-margin),new LongPair(bounds.Max.First,bounds.Max.Second-margin)};
			lines.Add(lastLine);
			var builder=new PathBuilder();
			builder.AddOpenPaths(lines);
			builder.AddClipPaths(area);
			var clippedLines=new PolygonSet(0);
			builder.Execute(Clipper2Lib.ClipType.Intersection,new PolygonSet(0),clippedLines,Clipper2Lib.FillRule.NonZero);
			// Each clipped piece becomes a segment between its end points, ordered from bottom to
			// top.
			var segments=(from clipped in clippedLines select new Segment(clipped.First(),clipped.Last()) into segment orderby segment.StartPoint.Second select segment).ToList();
			var builders=new List<BridgeBuilder[]>();
			// Each group holds two builders. Index 0 keeps only spans up to maxBridgeLength, and
			// index 1 keeps every span.
			builders.Add(new BridgeBuilder[]{new BridgeBuilder(),new BridgeBuilder()});
			int current=0;
			for(int index=0;index<segments.Count;index++){
				List<LongPair> crossings=new List<LongPair>();
				foreach(Segment anchorSegment in anchorSegments){
					LongPair? crossing=anchorSegment.Intersect(segments[index],10000);
					if(crossing.HasValue){
						crossings.Add(crossing.Value);
					}
				}
				if(crossings.Count==0){
					// A scan segment that crosses no anchor edge ends the current group, but only
					// if that group already holds spans.
					if(builders[current][1].SegmentCount()!=0){
						builders.Add(new BridgeBuilder[]{new BridgeBuilder(),new BridgeBuilder()});
						current++;
					}
				}else{
					crossings.Sort((left,right)=>left.First.CompareTo(right.First));
					// Crossings are paired from the right in steps of two. With x = 10, 20, 30, 40
					// and the end point inside the anchors, the pairs are (40,30) and (20,10).
					// With the end point outside, only (30,20) is paired.
					for(int crossingIndex=PolygonGeometry.PolygonExtensions.IsPointInsidePaths(anchors,segments[index].EndPoint)?crossings.Count-1:crossings.Count-2;crossingIndex>0;crossingIndex-=2){
						if(PolygonGeometry.PolygonExtensions.DistanceTo(crossings[crossingIndex],crossings[crossingIndex-1])<=maxBridgeLength){
							builders[current][0].AddSegment(crossings[crossingIndex],crossings[crossingIndex-1]);
						}
						builders[current][1].AddSegment(crossings[crossingIndex],crossings[crossingIndex-1]);
					}
				}
			}
			double totalLength=segments.Sum(segment=>segment.Length());
			// Lines skipped by the prescan are counted at the average scanned segment length.
			totalLength+=skippedLines*(totalLength/segments.Count);
			var candidates=new List<LayerVertex>();
			for(int groupIndex=0;groupIndex<builders.Count;groupIndex++){
				for(int kind=0;kind<builders[groupIndex].Length;kind++){
					// Example: with a total of 100, a builder of length 45 becomes a candidate and
					// one of 35 does not. Index is the segment count, and IsSupport marks the
					// unlimited builder.
					if(builders[groupIndex][kind].TotalLength()>=totalLength*0.4){
						LayerVertex candidate=new LayerVertex{Elevation=angle,Index=builders[groupIndex][kind].SegmentCount(),Normal=anchors,Material=builders[groupIndex][kind],IsSupport=kind==1};
						candidates.Add(candidate);
					}
				}
			}
			return candidates;
		}
		private sealed class BridgeAngleHolder{
			public LayerVertex angle;
			/// <summary>
			/// Wraps one island with the chosen angle, for use as a Select projection.
			/// </summary>
			public ViewportInfo ToBridgePolygon(PolygonSet bridgePolygons){
				return new ViewportInfo{Colour=bridgePolygons,Zoom=angle.Elevation,IsVisible=angle.IsSupport};
			}
		}
		private sealed class BridgeSearchContext{
			public BridgeGenerator Owner;
			public PolygonSet expolygons;
			public PolygonSet anchors;
			/// <summary>
			/// Binds area and anchors, so each sampled angle can be mapped to its candidate list in
			/// SelectMany.
			/// </summary>
			public List<LayerVertex> EvaluateAngle(double currentAngle){
				return Owner.ComputeBridgeCandidates(expolygons,anchors,(float)currentAngle);
			}
		}
		private sealed class ShortBridgeFilter{
			public float minSingleLineBridgeLength;
			/// <summary>
			/// Predicate for RemoveAll: true when the candidate's runs total less than the minimum
			/// single-line length.
			/// </summary>
			public bool IsShortSegment(LayerVertex vertex){
				return vertex.Material.TotalLength()<minSingleLineBridgeLength;
			}
		}
	}
}
