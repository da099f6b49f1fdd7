/*
 * Turns a sequence of DataRecord items into paths on a ModelTarget. A record with code 0 starts a
 * new path builder chosen by its value, the records that follow are fed to the current builder,
 * and each finished builder's points are flushed into the target. The first flushed path is added
 * directly, and later ones are combined with the existing paths through the vertex merger.
 */
using System.Collections.Generic;
using GiZNJxKfE1YCyJdU0qO;
using I8mRMSqy2DUWfOyEa1n;
using QfMVfmqwCiGtCrPggjV;
using RJ9BqsKl1yoLXQIh4ll;
using TfgYexq8sVLZD8d2yB3;
using WagYVwqlAWZ66rx0w1a;
using qes8pAKCkV0JfMknMT9;
using vE0ConqChieit1k043F;
using vpvxhfK9G7sNUjOfhEN;

namespace Conversion
{
	public class ModelConverter : DefinitionResult
	{
		private readonly GeometryBuilder geometryBuilder;

		private readonly VertexMerger vertexMerger;

		public ModelConverter()
		{
			geometryBuilder = new StandardGeometryBuilder();
			vertexMerger = new StandardVertexMerger();
		}

		public ModelTarget BuildModel(List<DataRecord> commands, ModelTarget c)
		{
			geometryBuilder.Scale = GetUnitScale(c);
			PathBuilder pathBuilder = new EmptyPathBuilder();
			foreach (DataRecord record in commands)
			{
				pathBuilder = SelectPathBuilder(record, c, pathBuilder);
				pathBuilder.AddRecord(record);
			}
			FlushPath(c, pathBuilder);
			return c;
		}

		private PathBuilder SelectPathBuilder(DataRecord command, ModelTarget printSetup, PathBuilder parser)
		{
			string text;
			// A code-0 record whose value is "EOF" does not open a new builder, so the current
			// builder stays active until the final flush in BuildModel.
			if (TryGetEntityName(command, out text) && text != "EOF")
			{
				FlushPath(printSetup, parser);
				return geometryBuilder.CreatePathBuilder(text);
			}
			return parser;
		}

		private void FlushPath(ModelTarget printSetup, PathBuilder parser)
		{
			// Paths with zero or one point are dropped.
			if (parser != null && parser.Points.Count > 1 && printSetup.GetPaths().Count > 0)
			{
				printSetup.SetPaths(vertexMerger.Merge(printSetup.GetPaths(), parser.Points));
				return;
			}
			if (parser != null && parser.Points.Count > 1)
			{
				printSetup.GetPaths().Add(parser.Points);
			}
		}

		private static bool TryGetEntityName(DataRecord command, out string value)
		{
			value = command.Value;
			return command.GetCode() == 0;
		}

		private static double GetUnitScale(ModelTarget printSetup)
		{
			// Code 1 gives 25.4, code 5 gives 10, and code 4 or any other code gives 1.
			switch (printSetup.GetUnitCode())
			{
			case 1:
				return 25.4;
			case 4:
				return 1.0;
			case 5:
				return 10.0;
			default:
				return 1.0;
			}
		}
	}
}
