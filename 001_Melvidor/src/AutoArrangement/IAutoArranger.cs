/*
 * Places one model among others, or all models at once, on a printer, and reports success through
 * a bool and an out result.
 */
using System.Collections.Generic;
using Printing.Models;
using Melvidor.Algorithms.AutoArrange;
using Melvidor.Data;

namespace AutoArrangement
{
    public interface IAutoArranger
    {
        bool TryArrange(Model3 model, IList<Model3> models, PrinterBase printer, out AutoArrangedModel autoArrangedModel);
        bool TryArrangeAll(IList<Model3> models, PrinterBase printer, out List<AutoArrangedModel> autoArrangedModels);
    }
}
