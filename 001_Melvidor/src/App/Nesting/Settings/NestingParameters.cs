/*
 * Plain data holder of public fields with no logic of its own; all values are set from outside.
 */
namespace App.Nesting.Settings;

public class NestingParameters
{
	public uint TotalSize;

	public uint Offset;

	public uint Flags;

	public uint Checksum;

	public uint Timestamp;

	public int MinX;

	public int MinY;

	public int MinZ;

	public byte Format;

	public byte Mode;

	public int[] Indices;

	public int[] Counts;

	public float Tolerance;

	public float Spacing;

	public float Rotation;

	public float Margin;

	public float Clearance;

	public bool IsEnabled;

	public bool IsMirrored;

	public int Grid;

	public int Threads;

	public int Iterations;

	public int Quality;

	public bool UseCache;

	public int Seed;

	public NestingParameters()
	{
		// Both arrays start with length 4 and all zeros; every other field keeps its default of 0
		// or false.
		Indices = new int[4];
		Counts = new int[4];
	}
}
