/*
 * Keeps calibration values: steps and both bounds can change only through Configure, while the
 * other values are fixed by the constructor or left at their defaults.
 */
using xCGO00KW2IPHQPB0Hjg;

namespace Calibration
{
	public class CalibrationSettings
	{
		private int steps;

		private double lowerBound;

		private double upperBound;

		private readonly Easing easing;

		private readonly double margin;

		private readonly double scaleValue;

		private readonly double limit;

		private readonly bool enabled;

		private readonly int iterations;

		private readonly int minIterations;

		private readonly bool snap;

		private readonly double tolerance;

		private readonly bool smooth;

		private readonly bool closed;

		private readonly bool antialias;
		/// <summary>
		/// Stores a as the lower bound, b as the upper bound and c as the step count exactly as
		/// given, with no order or range check, so Configure(10, 2, 0) is accepted.
		/// </summary>
		public void Configure(double a, double b, int c) {
SetLowerBound(a);
SetUpperBound(b);
SetSteps(c);
}
public int GetSteps() {
return steps;
}
private void SetSteps(int a) {
steps = a;
}
public double GetLowerBound() {
return lowerBound;
}
private void SetLowerBound(double a) {
lowerBound = a;
}
public double GetUpperBound() {
return upperBound;
}
private void SetUpperBound(double a) {
upperBound = a;
}
public Easing GetEasing() {
return easing;
}
public double GetMargin() {
return margin;
}
	public double scale => scaleValue;
public double GetLimit() {
return limit;
}
public bool GetEnabled() {
return enabled;
}
public int GetIterations() {
return iterations;
}
public int GetMinIterations() {
return minIterations;
}
public bool GetSnap() {
return snap;
}
public double GetTolerance() {
return tolerance;
}
public bool GetSmooth() {
return smooth;
}
public bool GetClosed() {
return closed;
}
public bool GetAntialias() {
return antialias;
}
		/// <summary>
		/// Defaults are 8 steps and both bounds at 5.0; easing, enabled, snap, smooth and closed
		/// are never set here, so they stay null or false.
		/// </summary>
		public CalibrationSettings()
		{
steps = 8;
lowerBound = 5.0;
upperBound = 5.0;
margin = 0.25;
scaleValue = 2.83;
limit = 10000000.0;
iterations = 10;
minIterations = 10;
tolerance = 0.5;
antialias = true;
		}
	}
}
