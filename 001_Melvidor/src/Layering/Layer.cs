using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PolygonPaths;
using LongGeometry;
using Drawing;
using App.Slicing.Session;

namespace Layering
{
	/// <summary>
	/// One print layer: its index, its islands, one polygon set per region kind, and drawing hooks.
	/// </summary>
	public class Layer
	{
		/// <summary>
		/// Fixed at construction; there is no setter.
		/// </summary>
		private readonly int layerIndex;

		private List<PrintMaterialEstimation.Island> segments;

		private q2Y498olAMdW7c1wITg.PolygonSet outerExtent;

		private q2Y498olAMdW7c1wITg.PolygonSet innerExtent;

		private q2Y498olAMdW7c1wITg.PolygonSet supportExtent;

		private q2Y498olAMdW7c1wITg.PolygonSet infillExtent;

		private q2Y498olAMdW7c1wITg.PolygonSet skinExtent;

		private Dictionary<Polygon2, LongPair> settingsByKind;

		private q2Y498olAMdW7c1wITg.PolygonSet travelExtent;

		[CompilerGenerated]
		public int GetLayerIndex()
		{
			return this.layerIndex;
		}

		public Layer(int a)
		{
			this.layerIndex = a;
			// Every extent starts as an empty set so its getter does not return null. Segments and
			// settings by kind stay null until their setters run.
			this.SetOuterExtent(new q2Y498olAMdW7c1wITg.PolygonSet(0));
			this.SetSupportExtent(new q2Y498olAMdW7c1wITg.PolygonSet(0));
			this.SetInfillExtent(new q2Y498olAMdW7c1wITg.PolygonSet(0));
			this.SetTravelExtent(new q2Y498olAMdW7c1wITg.PolygonSet(0));
			this.SetInnerExtent(new q2Y498olAMdW7c1wITg.PolygonSet(0));
			this.SetSkinExtent(new q2Y498olAMdW7c1wITg.PolygonSet(0));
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
		public q2Y498olAMdW7c1wITg.PolygonSet GetOuterExtent()
		{
			return this.outerExtent;
		}

		[CompilerGenerated]
		public void SetOuterExtent(q2Y498olAMdW7c1wITg.PolygonSet a)
		{
			this.outerExtent = a;
		}

		[CompilerGenerated]
		public q2Y498olAMdW7c1wITg.PolygonSet GetInnerExtent()
		{
			return this.innerExtent;
		}

		[CompilerGenerated]
		public void SetInnerExtent(q2Y498olAMdW7c1wITg.PolygonSet a)
		{
			this.innerExtent = a;
		}

		[CompilerGenerated]
		public q2Y498olAMdW7c1wITg.PolygonSet GetSupportExtent()
		{
			return this.supportExtent;
		}

		[CompilerGenerated]
		public void SetSupportExtent(q2Y498olAMdW7c1wITg.PolygonSet a)
		{
			this.supportExtent = a;
		}

		[CompilerGenerated]
		public q2Y498olAMdW7c1wITg.PolygonSet GetInfillExtent()
		{
			return this.infillExtent;
		}

		[CompilerGenerated]
		public void SetInfillExtent(q2Y498olAMdW7c1wITg.PolygonSet a)
		{
			this.infillExtent = a;
		}

		[CompilerGenerated]
		public q2Y498olAMdW7c1wITg.PolygonSet GetSkinExtent()
		{
			return this.skinExtent;
		}

		[CompilerGenerated]
		public void SetSkinExtent(q2Y498olAMdW7c1wITg.PolygonSet a)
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
		public q2Y498olAMdW7c1wITg.PolygonSet GetTravelExtent()
		{
			return this.travelExtent;
		}

		[CompilerGenerated]
		public void SetTravelExtent(q2Y498olAMdW7c1wITg.PolygonSet a)
		{
			this.travelExtent = a;
		}

		/// <summary>
		/// Calls Select, then Deselect, then Draw, in that order. Draw's flag is true only when a
		/// is 0.
		/// </summary>
		public void Accept(int a, IDrawable b, ISlicingSession c)
		{
			b.Select(this);
			b.Deselect(this);
			b.Draw(this, a == 0, c);
		}
	}
}
