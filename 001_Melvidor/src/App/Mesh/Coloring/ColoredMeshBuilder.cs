/*
 * Builds a point layer for a slice from its writer's rectangle corners and triangle indices,
 * giving every corner the pause color.
 */
namespace App.Mesh.Coloring;

using System.Linq;
using PathVisualization;
using LayerGeometry;
using LayerToolpath;

public static class ColoredMeshBuilder
{
	public static PointLayer BuildColoredMesh(LayerSlice slice)
	{
		var color = PathColorPalette.PauseColor;
		var reference = new PointLayer(slice.GetLayerIndex(), StringResources.StringTable.GetMessage(33126));
		reference.SetPoints(slice.GetWriter().GetCorners());
		reference.SetIndices(slice.GetWriter().GetFaceIndices());
		// Producing one color per corner keeps the color and point lists the same length.
		reference.SetColors(slice.GetWriter().GetCorners().Select((Melvidor.Data.Point3 _) => color)
			.ToList());
		return reference;
	}
}
