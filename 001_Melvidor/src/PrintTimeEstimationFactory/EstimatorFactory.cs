/*
 * Chooses a time estimator by printer model: resin models get one that always reports zero, the
 * dual model gets the dual geometry, and every other model gets the base estimator with a
 * model-specific default feedrate, 9600 when the model is not listed.
 */
using PrintTimeEstimation;
using DualTimeEstimation;
using ZeroTimeEstimation;
using Pipelines.Chains;

namespace PrintTimeEstimationFactory;

public static class EstimatorFactory
{
	public static IChain Create(Melvidor.Printers.Enums.PrinterModel model)
	{
		switch (model)
		{
		case Melvidor.Printers.Enums.PrinterModel.M200Plus:
			return new PrintTimeEstimator(9600u);
		case Melvidor.Printers.Enums.PrinterModel.M300Plus:
			return new PrintTimeEstimator(8400u);
		case Melvidor.Printers.Enums.PrinterModel.M300Dual:
			return new DualPrintTimeEstimator(9400u);
		case Melvidor.Printers.Enums.PrinterModel.Inkspire2:
		case Melvidor.Printers.Enums.PrinterModel.Inkspire2Clinical:
		case Melvidor.Printers.Enums.PrinterModel.ActiveceraM:
		case Melvidor.Printers.Enums.PrinterModel.CustomResin:
			return new NullTimeEstimator();
		default:
			return new PrintTimeEstimator(9600u);
		}
	}
}
