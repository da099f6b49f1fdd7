/*
 * Builds points from parsed G-code sections. Each section fills the pending point's X or Y by its
 * handle, and the point is added once both are set. Z is never set here.
 */
using System.Collections.Generic;
using GCodeParsing;
using GCodeReading;

namespace PointReading
{

    public sealed class PointReader : GCodeReaderBase
    {
        public PointReader()
        {
            this.GCodeKeyWord = "MyCode";
        }

        public override List<Melvidor.Data.Point3> Points
        {
            get { return PointVector; }
        }

        public override void ReadElement(GCodeLineAnalyzerSection section)
        {
            switch (section.Handle)
            {
                case 0x0A:
                    LastToolpath.X = (float)this.Convert(section.Value);
                    xVTrigger = true;
                    break;
                case 0x14:
                    LastToolpath.Y = (float)this.Convert(section.Value);
                    yVTrigger = true;
                    break;
            }
            // X and Y may arrive in either order. A second X before any Y simply overwrites the
            // first.
            if (xVTrigger && yVTrigger)
            {
                Points.Add(LastToolpath);

                LastToolpath = new Melvidor.Data.Point3();
                xVTrigger = yVTrigger = false;
            }
        }
    }
}
