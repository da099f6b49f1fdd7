/*
 * Event data for one movement: a PolygonSet move type, a feed rate and an optional layer number.
 * The constructor sets all three through their accessors, and each stays replaceable afterwards. A
 * layer of null means none was given.
 */
using System;
using PolygonSets;

namespace Slicer.Movement;

public class MoveEventArgs : EventArgs
{
    private PolygonSet moveType;
    private float feedRate;
    private int? layer;

    public PolygonSet GetMoveType()
    {
        return this.moveType;
    }

    public void SetMoveType(PolygonSet value)
    {
        this.moveType = value;
    }

    public float FeedRate
    {
        get
        {
            return this.feedRate;
        }
        set
        {
            this.feedRate = value;
        }
    }

    public int? GetLayer()
    {
        return this.layer;
    }

    public void SetLayer(int? value)
    {
        this.layer = value;
    }

    public MoveEventArgs(float feedRate, PolygonSet moveType, int? layer = null)
    {
        this.FeedRate = feedRate;
        this.SetMoveType(moveType);
        this.SetLayer(layer);
    }
}
