using System.Collections.Generic;
using App.M200Plus;
using MotionTiming;
using Printing.Enums;
using Validation.Models;
using Xunit;
using Command = Naming.Models.GCodeCommand;

namespace Melvidor.Tests.Slicing
{
    public class MotionTimingTests
    {
        [Fact]
        public void A_move_takes_its_length_over_the_feedrate_in_the_header_steps()
        {
            // 30 mm in X and 40 mm in Y is a 50 mm path; at 3000 mm/min that is one second.
            var file = new PrintFile(new List<Command>
            {
                new Command(false, 1, 0, 0, 0.2, 3000, null, ContourType.Jump),
                new Command(false, 1, 30, 40, 0.2, 3000, 1.0, ContourType.ModelContour),
            }, new M200PlusPrinter().PrinterKind());
            var estimator = new LayerTimeEstimator();
            estimator.Reset();

            estimator.Start(file.Header);
            double seconds = estimator.EstimateTotalTime(file);

            Assert.InRange(seconds, 0.99, 1.01);
        }
    }
}
