/*
 * One model in the scene: its Guid and name, position, a list of transformation matrices, and
 * mirror and unrepaired flags.
 */
using System;
using System.Collections.Generic;
using Melvidor.Data;

namespace Melvidor.Shared.Models.Scene
{
    public class ThreeModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Point3 Position { get; set; }
        public List<Matrix4> TransformationMatrixes { get; set; }
        public bool MirrorFlip { get; set; }
        public bool Unrepaired { get; set; }
    }
}
