/*
 * Pairs a Model3 with the position, rotation and scale it is placed with, and builds a
 * VectorBounds.BoundingBox from those three vectors once at construction. All fields are readonly,
 * so a placement never changes after it is made.
 */
using System.Numerics;
using Melvidor.Data;

namespace Melvidor.Scene;

internal class ModelPlacement
{
	private readonly Vector3 _position;

	private readonly Vector3 _rotation;

	private readonly Vector3 _scale;

	private readonly Model3 _model;

	private readonly VectorBounds.BoundingBox _transform;

	internal Vector3 GetPosition()
	{
		return _position;
	}

	internal Vector3 GetRotation()
	{
		return _rotation;
	}

	internal Vector3 GetScale()
	{
		return _scale;
	}

	internal Model3 Model => _model;

	internal VectorBounds.BoundingBox GetTransform()
	{
		return _transform;
	}

	internal ModelPlacement(Vector3 position, Vector3 rotation, Vector3 scale, Model3 model)
	{
		_position = position;
		_rotation = rotation;
		_scale = scale;
		_model = model;
		// Built from the same arguments as the fields, so GetTransform stays in step with the
		// three vector getters.
		_transform = new VectorBounds.BoundingBox(position, rotation, scale);
	}

	public override string ToString()
	{
		return StringResources.StringTable.GetMessage(21352) + GetPosition() + StringResources.StringTable.GetMessage(21364) + GetRotation() + StringResources.StringTable.GetMessage(21650) + GetScale();
	}
}
