/*
 * Holds a support mesh, as points and triangle indices, together with its support parts, tip, ball
 * and pillar sizes and one model id, in a form MessagePack can serialize. The ten keyed members
 * map to positions 0 to 9. Deserialization rebuilds the object through the constructor marked as
 * the serialization constructor. ToSupportStructure turns the stored values into a
 * SupportStructure.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using SupportModels;
using PillarSupports;
using SupportAccess;
using Melvidor.Data;
using Melvidor.Support;

namespace Support.MeshData
{
    /// <summary>
    /// Passing false uses integer keys rather than property names, so each Key number fixes a
    /// position in the serialized array; renumbering a key breaks data written before the change.
    /// </summary>
    [MessagePackObject(false)]
    public sealed class MeshSupportData : ISupportProvider
    {
        [Key(0)]
        public List<Point3> PointData;

        [Key(1)]
        public List<TriangleIndices> TriangleData;

        private readonly Guid _id;

        private readonly List<SupportPart> _supports;

        private readonly float _ballSize;

        private readonly float _tipDepth;

        private readonly float _tipSize;

        private readonly float _tipLength;

        private readonly float _pillarSize;

        private readonly Guid _modelId;

        /// <summary>
        /// Marked as ignored because it returns the same list as the Key 0 member, which would
        /// otherwise be written twice.
        /// </summary>
        [IgnoreMember]
        public List<Point3> Points
        {
            get
            {
                return PointData;
            }
        }

        [IgnoreMember]
        public List<TriangleIndices> Triangles
        {
            get
            {
                return TriangleData;
            }
        }

        /// <summary>
        /// Both view methods return the stored lists themselves, so a caller's edits change this
        /// object's mesh.
        /// </summary>
        public List<Point3> PointsView() => PointData;

        public List<TriangleIndices> TrianglesView() => TriangleData;

        [Key(2)]
        public Guid Id
        {
            get
            {
                return _id;
            }
        }

        [Key(3)]
        public List<SupportPart> Supports
        {
            get
            {
                return _supports;
            }
        }

        [Key(4)]
        public float BallSize
        {
            get
            {
                return _ballSize;
            }
        }

        [Key(5)]
        public float TipDepth
        {
            get
            {
                return _tipDepth;
            }
        }

        [Key(6)]
        public float TipSize
        {
            get
            {
                return _tipSize;
            }
        }

        [Key(7)]
        public float TipLength
        {
            get
            {
                return _tipLength;
            }
        }

        [Key(8)]
        public float PillarSize
        {
            get
            {
                return _pillarSize;
            }
        }

        [Key(9)]
        public Guid ModelId
        {
            get
            {
                return _modelId;
            }
        }

        public SupportModel GetSupportModel()
        {
            return null;
        }

        /// <summary>
        /// MessagePack calls this with the deserialized values, and the parameter order matches
        /// keys 0 to 9. The lists are stored as passed, with no copy.
        /// </summary>
        [SerializationConstructor]
        public MeshSupportData(List<Point3> pointData, List<TriangleIndices> triangleData, Guid id, List<SupportPart> supports, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, Guid modelId)
        {
            PointData = pointData;
            TriangleData = triangleData;
            _id = id;
            _supports = supports;
            _ballSize = ballSize;
            _tipDepth = tipDepth;
            _tipSize = tipSize;
            _tipLength = tipLength;
            _pillarSize = pillarSize;
            _modelId = modelId;
        }

        /// <summary>
        /// Passes the point, triangle and support lists on by reference and wraps ModelId in a
        /// one-element list. It fills the remaining arguments with -1f, 3, TipLength a second time,
        /// and false.
        /// </summary>
        public SupportStructure ToSupportStructure()
        {
            return new SupportStructure(PointData, TriangleData, Id, Supports, BallSize, TipDepth, TipSize, TipLength, PillarSize, new List<Guid> { ModelId }, -1f, 3, TipLength, false);
        }
    }
}
