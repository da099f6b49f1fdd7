/*
 * Tests three pieces of print output: building a Z-code document from commands for the M200Plus
 * printer kind, the rate an inverse rate calculator returns from standstill, and creating a
 * command while the static COMPRESS_GCODE flag is off.
 */
using System;
using System.Collections.Generic;
using App.M200Plus;
using Printing.Enums;
using Validation.Models;
using Xunit;
using Command = Naming.Models.GCodeCommand;

namespace Melvidor.Tests.Slicing
{
    public class ZCodeFileTests
    {
        [Fact]
        public void A_ZCode_document_stops_at_its_signature_blocks_identifier()
        {
            // The slicer's commands become a Z-code document; its signature block takes a hidden
            // identifier of nine characters, which the stand-in's key is not, so the block refuses it.
            var commands = new List<Command> { new Command(false, 28), new Command(false, 1, 10.5, 20.25, 0.2, 3000, 1.5, ContourType.ModelContour) };

            // The message is compared with string table entry 82846.
            var error = Assert.Throws<ArgumentException>(() => new PrintFile(commands, new M200PlusPrinter().PrinterKind()));

            Assert.Equal(StringResources.StringTable.GetMessage(82846), error.Message);
        }

        [Fact]
        public void Print_time_of_a_step_from_standstill_takes_the_slowest_rate()
        {
            var rate = new global::Rates.Inverse.InverseRateCalculator();

            // Rate 0 must equal rate 1, so a step from standstill takes the slowest rate.
            Assert.Equal(rate.GetRate(1), rate.GetRate(0));
        }

        [Fact]
        public void Outside_compact_mode_a_command_is_made_without_a_previous_one()
        {
            // COMPRESS_GCODE is static and shared by all tests, so the finally block sets it back
            // to true even when an assertion fails.
            Melvidor.Configuration.Configuration.COMPRESS_GCODE = false;
            try
            {
                var command = Command.Create(1, x: 10.5, extruder: 1.5);

                Assert.Equal(10.5, command.XPosition);
                Assert.Equal(1.5, command.ExtruderPosition);
            }
            finally
            {
                Melvidor.Configuration.Configuration.COMPRESS_GCODE = true;
            }
        }
    }
}
