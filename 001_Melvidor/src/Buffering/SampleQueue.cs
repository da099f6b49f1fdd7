/*
 * Keeps a fixed ring of 16 preallocated NestingParameters slots, tracked by WriteIndex and
 * ReadIndex. Equal indices mean empty, and one slot stays unused, so IsFull holds when the next
 * write index would meet ReadIndex. Acquire returns the current read slot and sets its UseCache
 * flag without moving the index. Advance then steps ReadIndex, wrapping from 15 to 0.
 */
namespace Buffering;

internal class SampleQueue
{
	public App.Nesting.Settings.NestingParameters[] Segments;

	public byte WriteIndex;

	public byte ReadIndex;

	public SampleQueue()
	{
		Segments = new App.Nesting.Settings.NestingParameters[16];
		for (int i = 0; i < 16; i++)
		{
			Segments[i] = new App.Nesting.Settings.NestingParameters();
		}
	}

	public void Advance()
	{
		if (WriteIndex != ReadIndex)
		{
			ReadIndex = (byte)((uint)(ReadIndex + 1) & 0xFu);
		}
	}

	public App.Nesting.Settings.NestingParameters Acquire()
	{
		if (WriteIndex == ReadIndex)
		{
			return null;
		}
		App.Nesting.Settings.NestingParameters item = Segments[ReadIndex];
		item.UseCache = true;
		return item;
	}

	public bool HasItems()
	{
		if (WriteIndex == ReadIndex)
		{
			return false;
		}
		return true;
	}

	public bool IsFull()
	{
		return ReadIndex == NextIndex(WriteIndex);
	}

	public byte NextIndex(byte index)
	{
		index = (byte)(index + 1);
		if (index == 16)
		{
			index = 0;
		}
		return index;
	}

	public byte PreviousIndex(byte index)
	{
		if (index == 0)
		{
			index = 16;
		}
		index = (byte)(index - 1);
		return index;
	}
}
