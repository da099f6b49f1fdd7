/*
 * Accepts any file without reading it and always reports a Capacity of 0.
 */
using Pipelines.Chains;
using Validation.Models;

namespace ZeroTimeEstimation;

public class NullTimeEstimator : IChain
{
	private uint? capacity;

	public IChain Append(PrintFile file)
	{
		return this;
	}

	public uint Capacity
	{
		get
		{
			if (!capacity.HasValue)
			{
				capacity = ComputeCapacity();
			}
			return capacity.Value;
		}
	}

	private uint ComputeCapacity()
	{
		return 0u;
	}
}
