using System;
using Melvidor.Data;

namespace Melvidor.Algorithms.AutoArrange;

/// <summary>
/// Result for one model: its id and the position that was also written to the model's Move.
/// </summary>
public class AutoArrangedModel
{
    /// <summary>
    /// Id of model
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// New position of model
    /// </summary>
    public Point3 Position { get; set; }
}
