/*
 * Holds the per-layer geometry: one layer index fixed at construction, six polygon sets for the
 * outer, inner, support, infill, skin and travel regions, a list of islands and a dictionary of
 * settings keyed by polygon. The constructor gives each of the six extents a fresh set, while the
 * island list and the dictionary stay null until their setters run. Accept hands the layer to a
 * drawable in a fixed call sequence.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PolygonPaths;
using LongGeometry;
using Drawing;
using App.Slicing.Session;

namespace Layering
{
	public class Layer
	{
		private readonly int layerIndex;

		/// <summary>
		/// Null until SetSegments is called, so GetSegments can return null on a new layer.
		/// </summary>
		private List<PrintMaterialEstimation.Island> segments;

		private PolygonSets.PolygonSet outerExtent;

		private PolygonSets.PolygonSet innerExtent;

		private PolygonSets.PolygonSet supportExtent;

		private PolygonSets.PolygonSet infillExtent;

		private PolygonSets.PolygonSet skinExtent;

		/// <summary>
		/// Also null after construction; callers must call SetSettingsByKind before reading it
		/// through GetSettingsByKind.
		/// </summary>
		private Dictionary<Polygon2, LongPair> settingsByKind;

		private PolygonSets.PolygonSet travelExtent;

		[CompilerGenerated]
		public int GetLayerIndex()
		{
			return this.layerIndex;
		}

		/// <summary>
		/// Each of the six extents gets its own new set, so their getters return a non-null value
		/// from the start and no two layers share an instance.
		/// </summary>
		public Layer(int a)
		{
			this.layerIndex = a;
			this.SetOuterExtent(new PolygonSets.PolygonSet(0));
			this.SetSupportExtent(new PolygonSets.PolygonSet(0));
			this.SetInfillExtent(new PolygonSets.PolygonSet(0));
			this.SetTravelExtent(new PolygonSets.PolygonSet(0));
			this.SetInnerExtent(new PolygonSets.PolygonSet(0));
			this.SetSkinExtent(new PolygonSets.PolygonSet(0));
		}

		[CompilerGenerated]
		public List<PrintMaterialEstimation.Island> GetSegments()
		{
			return this.segments;
		}

		[CompilerGenerated]
		public void SetSegments(List<PrintMaterialEstimation.Island> a)
		{
			this.segments = a;
		}

		[CompilerGenerated]
		public PolygonSets.PolygonSet GetOuterExtent()
		{
			return this.outerExtent;
		}

		[CompilerGenerated]
		public void SetOuterExtent(PolygonSets.PolygonSet a)
		{
			this.outerExtent = a;
		}

		[CompilerGenerated]
		public PolygonSets.PolygonSet GetInnerExtent()
		{
			return this.innerExtent;
		}

		[CompilerGenerated]
		public void SetInnerExtent(PolygonSets.PolygonSet a)
		{
			this.innerExtent = a;
		}

		[CompilerGenerated]
		public PolygonSets.PolygonSet GetSupportExtent()
		{
			return this.supportExtent;
		}

		[CompilerGenerated]
		public void SetSupportExtent(PolygonSets.PolygonSet a)
		{
			this.supportExtent = a;
		}

		[CompilerGenerated]
		public PolygonSets.PolygonSet GetInfillExtent()
		{
			return this.infillExtent;
		}

		[CompilerGenerated]
		public void SetInfillExtent(PolygonSets.PolygonSet a)
		{
			this.infillExtent = a;
		}

		[CompilerGenerated]
		public PolygonSets.PolygonSet GetSkinExtent()
		{
			return this.skinExtent;
		}

		[CompilerGenerated]
		public void SetSkinExtent(PolygonSets.PolygonSet a)
		{
			this.skinExtent = a;
		}

		[CompilerGenerated]
		public Dictionary<Polygon2, LongPair> GetSettingsByKind()
		{
			return this.settingsByKind;
		}

		[CompilerGenerated]
		public void SetSettingsByKind(Dictionary<Polygon2, LongPair> a)
		{
			this.settingsByKind = a;
		}

		[CompilerGenerated]
		public PolygonSets.PolygonSet GetTravelExtent()
		{
			return this.travelExtent;
		}

		[CompilerGenerated]
		public void SetTravelExtent(PolygonSets.PolygonSet a)
		{
			this.travelExtent = a;
		}

		/// <summary>
		/// Calls Select, then Deselect, then Draw on the same drawable, in that order. The flag
		/// passed to Draw is true only when a is 0; for example, a = 3 draws with false.
		/// </summary>
		public void Accept(int a, IDrawable b, ISlicingSession c)
		{
			b.Select(this);
			b.Deselect(this);
			b.Draw(this, a == 0, c);
		}
	}
}
