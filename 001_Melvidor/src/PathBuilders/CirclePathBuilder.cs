using System.Collections.Generic;
using eNOW2fqeCjPMhLUfJUh;
using RJ9BqsKl1yoLXQIh4ll;
using Melvidor.Data;

namespace PathBuilders
{
	public sealed class CirclePathBuilder : PathBuilderBase
	{
		private double? radius;

		public CirclePathBuilder()
		{
			ujJ66MRN3hf = "RZA3RD03";
		}

		public override List<Point3> Points
		{
			get
			{
				return p4m66Vb72cR;
			}
		}

		/// <summary>
		/// Codes 10 and 20 set X and Y, and 40 sets the radius. No points are produced until all
		/// three are set.
		/// </summary>
		public override void AddRecord(DataRecord command)
		{
			switch (command.KfC6rw5KWPr())
			{
			case 10:
				DdP66tVWAIY.X = (float)Fbf66Bc9KZt(command.Value);
				TOi66j1M1R7 = true;
				break;
			case 20:
				DdP66tVWAIY.Y = (float)Fbf66Bc9KZt(command.Value);
				fAX66ZsVluC = true;
				break;
			case 40:
				radius = Fbf66Bc9KZt(command.Value);
				break;
			}
			if (!TOi66j1M1R7 || !fAX66ZsVluC || !radius.HasValue)
			{
				return;
			}
			BuildCircle();
		}

		private void BuildCircle()
		{
			// Steps of 4 degrees from 0 through 360 inclusive give 91 samples. The last repeats
			// the first, so the outline closes.
			for (double angle = 0.0; angle <= 360.0; angle += 4.0)
			{
				x1966XYK5qL(angle, radius);
			}
		}
	}
}
