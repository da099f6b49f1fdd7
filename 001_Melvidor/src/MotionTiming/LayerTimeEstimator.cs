/*
 * Replays a sequence of packed blocks, tracking each axis position in steps, and adds an estimated
 * time for each block to a running total. Start loads per-axis divisors from the header and clears
 * the total, index and notification schedule. It is called by EstimateTotalTime and
 * GenerateLayerTimes; Reset clears positions, modes and the head drop factor. ProcessCodeBlock
 * dispatches on block.Version: move blocks add time, while other blocks set the head drop factor,
 * move the base offsets, switch axes between relative and absolute mode, or add a flat second.
 * Positions survive Start, so Reset is needed before replaying a new file.
 */
using SliceData;
using System;
using System.Collections.Generic;
using BinaryPacking;
using Messages.Numeric;
using Messages.RelativeOff;
using Messaging.Integers;
using Messaging.Optional;
using Validation.Models;

namespace MotionTiming
{
    /// <summary>
    /// Samples printing time from a print file.
    /// </summary>
	public class LayerTimeEstimator
	{
        /// <summary>
        /// Values of block.Version handled by ProcessCodeBlock; any other version changes no state
        /// but still goes through the notification check.
        /// </summary>
        internal const int MoveBlockType = 1;
        internal const int HeadDropFactorBlockType = 2;
        internal const int RelativeBaseBlockType = 3;
        internal const int SetPositionBlockType = 4;
        internal const int PassageStartedBlockType = 7;
        internal const int RelativeOffBlockType = 9;
        internal const int RelativeOnBlockType = 10;

		/// <summary>
		/// When an axis flag is true, a move value is added to the current position; when false, it
		/// is added to that axis base in _prev*.
		/// </summary>
		bool _relXAxes;
		bool _relYAxes;
		bool _relZAxes;
        bool _relEAxes;
        /// <summary>
        /// Base positions that absolute move values are measured from; changed only by the
        /// RelativeBase and SetPosition blocks.
        /// </summary>
        long _prevX;
        long _prevY;
        long _prevZ;
        long _prevE;
        /// <summary>
        /// Position after the last move, in steps.
        /// </summary>
        long _curX;
        long _curY;
        long _curZ;
        long _curE;
        /// <summary>
        /// Step counts of the previous move on X and Y, compared with the next move to detect a
        /// reversal; a move without that axis stores 0.
        /// </summary>
        long _deltaX;
        long _deltaY;
        /// <summary>
        /// Divisor in the move time formula, set by head drop factor blocks. Move times are finite
        /// only once it is nonzero.
        /// </summary>
        int _hdf;
        /// <summary>
        /// Per-axis steps-per-millimetre divisors loaded by Start; they must be nonzero for move
        /// times to be finite.
        /// </summary>
        int _stepsInMMX;
        int _stepsInMMY;
        int _stepsInMMZ;
        int _stepsInMME;
        /// <summary>
        /// Total that _result must exceed before ProcessCodeBlock returns a progress tuple; it
        /// advances by _handlerPeriodInSeconds at each report.
        /// </summary>
        int _nextNotificationPointInSeconds;
        int _handlerPeriodInSeconds;
        /// <summary>
        /// Zero-based block counter, advanced only by GenerateLayerTimes.
        /// </summary>
        int _index;
        
        double _result;

        /// <summary>
        /// Initializes component.
        /// </summary>
        public void Reset()
        {
            // Leaves the steps-per-mm divisors and the notification fields untouched, so Start is
            // still needed before processing blocks.
            _relXAxes = false;
            _relYAxes = false;
            _relZAxes = false;
            _relEAxes = false;
            _prevX = 0;
            _prevY = 0;
            _prevZ = 0;
            _prevE = 0;
            _curX = 0;
            _curY = 0;
            _curZ = 0;
            _curE = 0;
            _deltaX = 0;
            _deltaY = 0;
            _hdf = 0;
            _index = 0;
            _result = 0.0;
        }

        /// <summary>
        /// Resets computation.
        /// </summary>
        /// <param name="header">Header providing steps per millimeter of each axis.</param>
        /// <param name="resolutionInSeconds">Interval between notifications about computation progress.</param>
        public void Start(DocumentHeader header, int resolutionInSeconds = int.MaxValue)
        {
            // With the default period of int.MaxValue, ProcessCodeBlock returns null until the
            // total exceeds 2147483647.
            _handlerPeriodInSeconds = resolutionInSeconds;
            _nextNotificationPointInSeconds = resolutionInSeconds;
            // X, Y, Z and E divisors come from the bed width, depth, height and travel speed
            // getters, in that order.
            _stepsInMMX = header.GetBedWidth();
            _stepsInMMY = header.GetBedDepth();
            _stepsInMMZ = header.GetBedHeight();
            _stepsInMME = header.GetTravelSpeed();
            _index = 0;
            _result = 0.0;
        }

        /// <summary>
        /// Computes time of printing of file.
        /// </summary>
        /// <param name="file">File to compute.</param>
        public double EstimateTotalTime(PrintFile file)
        {
            Start(file.Header, int.MaxValue);
            // Return values of ProcessCodeBlock are discarded here, and _index stays at 0.
            foreach (var block in file.GetLayers())
            {
                ProcessCodeBlock(block);
            }
            return _result;
        }

        /// <summary>
        /// Gets current printing time.
        /// </summary>
        public double GetTotalTime()
        {
            return _result;
        }

        /// <summary>
        /// Computes time of printing of file step by step.
        /// </summary>
        /// <param name="resolutionInSeconds">Interval between notifications about computation progress.</param>
        /// <param name="file">File to compute.</param>
        public IEnumerable<Tuple<int, double>> GenerateLayerTimes(int resolutionInSeconds, PrintFile file)
        {
            // As an iterator body, this Start call runs only when enumeration begins, not when the
            // method is called.
            Start(file.Header, resolutionInSeconds);
            foreach (var block in file.GetLayers())
            {
                // A non-null tuple carries the index of the block that crossed the threshold,
                // before the increment below.
                var result = ProcessCodeBlock(block);
                if (null != result)
                {
                    yield return result;
                }
                ++_index;
            }
            // Always yielded last, with _index equal to the number of blocks. Example with period
            // 10 and totals 4, 9, 12 over three blocks: the third block yields (2, 12), then this
            // yields (3, 12).
            yield return new Tuple<int, double>(_index, _result);
        }

        /// <summary>
        /// Process step of printing.
        /// </summary>
        /// <param name="block">CodeBlock.</param>
        public Tuple<int, double> ProcessCodeBlock(IBinaryPacked block)
        {
            // Each cast below uses as, so a block's runtime type must match its Version or the
            // cast gives null.
            switch (block.Version)
            {
                case MoveBlockType:
                    var moveCodeBlock = block as OptionalFieldsMessage;

                    long stepsX = 0;
                    long stepsY = 0;
                    long stepsZ = 0;
                    long stepsE = 0;

                    // Example: with _prevX 100, _curX 250 and Primary 300, absolute mode gives 400
                    // and 150 steps, while relative mode gives 550 and 300 steps. A missing value
                    // leaves 0 steps and the position unchanged.
                    if (moveCodeBlock.Primary.HasValue)
                    {
                        long value = _relXAxes ? _curX + moveCodeBlock.Primary.Value : _prevX + moveCodeBlock.Primary.Value;
                        stepsX = value - _curX;
                        _curX = value;
                    }
                    if (moveCodeBlock.Secondary.HasValue)
                    {
                        long value = _relYAxes ? _curY + moveCodeBlock.Secondary.Value : _prevY + moveCodeBlock.Secondary.Value;
                        stepsY = value - _curY;
                        _curY = value;
                    }
                    if (moveCodeBlock.Tertiary.HasValue)
                    {
                        long value = _relZAxes ? _curZ + moveCodeBlock.Tertiary.Value : _prevZ + moveCodeBlock.Tertiary.Value;
                        stepsZ = value - _curZ;
                        _curZ = value;
                    }
                    if (moveCodeBlock.Quaternary.HasValue)
                    {
                        long value = _relEAxes ? _curE + moveCodeBlock.Quaternary.Value : _prevE + moveCodeBlock.Quaternary.Value;
                        stepsE = value - _curE;
                        _curE = value;
                    }

                    // A reversal counts only when both the previous and current step counts are
                    // nonzero with opposite signs.
                    bool xChangedDirection = (_deltaX > 0 && stepsX < 0 || _deltaX < 0 && stepsX > 0);
                    bool yChangedDirection = (_deltaY > 0 && stepsY < 0 || _deltaY < 0 && stepsY > 0);
                    // Distance in millimetres across X, Y and Z. Example: 300 and 400 steps on X
                    // and Y at 100 steps per mm give 3 and 4, so the distance is 5.
                    double moveInMillisecondsX = Math.Sqrt((double)stepsX / _stepsInMMX * stepsX / _stepsInMMX + (double)stepsY / _stepsInMMY * stepsY / _stepsInMMY + (double)stepsZ / _stepsInMMZ * stepsZ / _stepsInMMZ);
                    double magnitudeToCheck = (double)stepsE / _stepsInMME;
                    // The larger of the XYZ distance and the absolute E distance is scaled by 60 /
                    // _hdf. Example: distance 5 and E 200 steps at 100 per mm (2) give 5 * 60 /
                    // 3000 = 0.1 when _hdf is 3000.
                    double moveInMillisecondsE = Math.Max(moveInMillisecondsX, Math.Abs(magnitudeToCheck)) * 60.0 / _hdf;
                    _result += moveInMillisecondsE;

                    if (xChangedDirection || yChangedDirection)
                    {
                        // Fixed extra cost per move that reverses X or Y, added once even if both
                        // reverse.
                        _result += 0.017;
                    }

                    _deltaX = stepsX;
                    _deltaY = stepsY;
                    break;
                case HeadDropFactorBlockType:
                    var headDropFactorCodeBlock = block as IntegerMessage;
                    _hdf = headDropFactorCodeBlock.Value;
                    break;
                // Each set flag makes the current position the new base, so later absolute values
                // are measured from where the head is now.
                case RelativeBaseBlockType:
                    var setRelativeModeCodeBlock = block as Messaging.Flags.FlagsMessage;
                    if (setRelativeModeCodeBlock.GetFlags2().ResetX)
                    {
                        _prevX = _curX;
                    }
                    if (setRelativeModeCodeBlock.GetFlags2().ResetY)
                    {
                        _prevY = _curY;
                    }
                    if (setRelativeModeCodeBlock.GetFlags2().ResetZ)
                    {
                        _prevZ = _curZ;
                    }
                    if (setRelativeModeCodeBlock.GetFlags2().ResetE)
                    {
                        _prevE = _curE;
                    }
                    break;
                // Setting the base to current minus value makes the current position read as that
                // value. Example: _curX 500 and value 200 give _prevX 300, so a later absolute
                // target of 250 moves to 550, which is 50 steps.
                case SetPositionBlockType:
                    var SetPositionCodeBlock = block as OptionalIntsMessage;
                    if (SetPositionCodeBlock.FirstValue.HasValue)
                    {
                        _prevX = _curX - SetPositionCodeBlock.FirstValue.Value;
                    }
                    if (SetPositionCodeBlock.SecondValue.HasValue)
                    {
                        _prevY = _curY - SetPositionCodeBlock.SecondValue.Value;
                    }
                    if (SetPositionCodeBlock.ThirdValue.HasValue)
                    {
                        _prevZ = _curZ - SetPositionCodeBlock.ThirdValue.Value;
                    }
                    if (SetPositionCodeBlock.FourthValue.HasValue)
                    {
                        _prevE = _curE - SetPositionCodeBlock.FourthValue.Value;
                    }
                    break;
                // Each passage block adds a flat 1.0 to the total.
                case PassageStartedBlockType:
                    _result += 1.0;
                    break;
                // Set flags switch that axis to absolute mode; axes whose flag is clear keep their
                // mode.
                case RelativeOffBlockType:
                    var filamentTypeCodeBlock = block as StatusMessage;
                    if (filamentTypeCodeBlock.GetStatus().ResetX)
                    {
                        _relXAxes = false;
                    }
                    if (filamentTypeCodeBlock.GetStatus().ResetY)
                    {
                        _relYAxes = false;
                    }
                    if (filamentTypeCodeBlock.GetStatus().ResetZ)
                    {
                        _relZAxes = false;
                    }
                    if (filamentTypeCodeBlock.GetStatus().ResetE)
                    {
                        _relEAxes = false;
                    }
                    break;
                // Set flags switch that axis to relative mode; axes whose flag is clear keep their
                // mode.
                case RelativeOnBlockType:
                    var filamentTypeOutCodeBlock = block as Messages.RelativeOn.FlagsMessage;
                    if (filamentTypeOutCodeBlock.GetFlags3().ResetX)
                    {
                        _relXAxes = true;
                    }
                    if (filamentTypeOutCodeBlock.GetFlags3().ResetY)
                    {
                        _relYAxes = true;
                    }
                    if (filamentTypeOutCodeBlock.GetFlags3().ResetZ)
                    {
                        _relZAxes = true;
                    }
                    if (filamentTypeOutCodeBlock.GetFlags3().ResetE)
                    {
                        _relEAxes = true;
                    }
                    break;
            }
            // The threshold advances one period per report even if the total jumped several.
            // Example: period 10, threshold 10 and a total of 35 report and move the threshold to
            // 20. The next block, still at 35, reports again.
            if (_result> _nextNotificationPointInSeconds)
            {
                _nextNotificationPointInSeconds += _handlerPeriodInSeconds;
                return new Tuple<int, double>(_index, _result);
            }
            return null;
        }
    }
}
