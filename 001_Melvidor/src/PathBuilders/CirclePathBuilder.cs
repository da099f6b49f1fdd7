/*
 * Builds a circle path from records that carry the center x (code 10), the center y (code 20) and
 * the radius (code 40).
 */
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
				return points;
			}
		}

		public override void AddRecord(DataRecord command)
		{
			switch (command.GetCode())
			{
			case 10:
				Center.X = (float)ParseValue(command.Value);
				hasX = true;
				break;
			case 20:
				Center.Y = (float)ParseValue(command.Value);
				HasY = true;
				break;
			case 40:
				radius = ParseValue(command.Value);
				break;
			}
			// Once all three values have been seen, points are generated on each record that
			// arrives.
			if (!hasX || !HasY || !radius.HasValue)
			{
				return;
			}
			BuildCircle();
		}

		private void BuildCircle()
		{
			// Angles run from 0 to 360 inclusive in 4-degree steps, giving 91 points, with the
			// last at the same angle as the first.
			for (double angle = 0.0; angle <= 360.0; angle += 4.0)
			{
				AddCirclePoint(angle, radius);
			}
		}
	}
}
