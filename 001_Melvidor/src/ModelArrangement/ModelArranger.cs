/*
 * Places 3D models on a printer build platform, keeping a 4-unit margin inside the platform and a
 * 4-unit gap between models. TryArrange first puts the added model at the platform centre. If its
 * transformed box collides with another model, it scans candidate positions from the low X, low Y
 * corner, stepping right past each blocking model and then up to a new row. TryArrangeAll packs
 * each model's XY footprint, rounded up to whole units, into rectangles and then centres the
 * packed block within the usable area. Both methods write each chosen position into a Move
 * property as well as into the returned result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoArrangement;
using PackingGeometry;
using Printing.Models;
using RectanglePacking;
using Melvidor.Algorithms.AutoArrange;
using Melvidor.Data;

namespace ModelArrangement;

public class ModelArranger : IAutoArranger
{
    /// <summary>
    /// Margin kept inside the platform: it is subtracted from the platform size to get the usable
    /// bounds and added as the starting X/Y offset.
    /// </summary>
    private readonly double exclusionZoneRadius;
    /// <summary>
    /// Gap added beyond a blocking model's max edge in TryArrange, and added to each footprint in
    /// TryArrangeAll.
    /// </summary>
    private readonly double spacingBetweenModels;

    public ModelArranger()
    {
        this.exclusionZoneRadius = 4d;
        this.spacingBetweenModels = 4d;
    }

    public bool TryArrange(Model3 addedModel, IList<Model3> models, PrinterBase printer, out AutoArrangedModel result)
    {
        // The platform centre is the default, and addedModel.Move keeps it even when the method
        // later returns false.
        result = new AutoArrangedModel
        {
            Id = addedModel.Id,
            Position = addedModel.Move = new Point3(printer.BuildPlatform().X / 2, printer.BuildPlatform().Y / 2, 0d)
        };

        // Collision checks use transformed copies; the added model itself is left out of the other
        // models by Id.
        Model3 addedModelTransformed = addedModel.GetTransformedModel(true, true, true);
        List<Model3> otherModels = [];
        foreach (Model3 model in models)
        {
            if (model.Id != addedModel.Id)
            {
                otherModels.Add(model.GetTransformedModel(true, true, true));
            }
        }

        bool isOutOfBeltBounds;
        // A box that dips below Z = 0 is shifted up with its height kept, so it rests on the
        // platform; for example, Z from -2 to 8 becomes 0 to 10.
        if (addedModelTransformed.MeshMinPoint.Z < 0)
        {
            addedModelTransformed.MeshMaxPoint.Z -= addedModelTransformed.MeshMinPoint.Z;
            addedModelTransformed.MeshMinPoint.Z = 0;
        }

        // If nothing overlaps at the centre, the centre position stands and the search is skipped.
        isOutOfBeltBounds = otherModels.Any(x => x.IntersectsWith(addedModelTransformed));

        if (!isOutOfBeltBounds)
        {
            return true;
        }

        double xTableBounds = printer.BuildPlatform().X - this.exclusionZoneRadius;
        double yTableBounds = printer.BuildPlatform().Y - this.exclusionZoneRadius;
        // sizes holds half-extents, so a box centred at (x, y, sizes.Z) spans the whole model.
        Point3 sizes = new(
            (addedModelTransformed.MeshMaxPoint.X - addedModelTransformed.MeshMinPoint.X) / 2,
            (addedModelTransformed.MeshMaxPoint.Y - addedModelTransformed.MeshMinPoint.Y) / 2,
            (addedModelTransformed.MeshMaxPoint.Z - addedModelTransformed.MeshMinPoint.Z) / 2);
        // Start at the low corner just inside the margin, or centre the model if it is wider than
        // the usable width; for example, platform X 200 gives usable 196, and a model 50 wide
        // starts at 4 + 25 = 29.
        double xWithAddModel = sizes.X * 2 > xTableBounds ? printer.BuildPlatform().X / 2 : this.exclusionZoneRadius + sizes.X;
        double yWithAddModel = sizes.Y * 2 > yTableBounds ? printer.BuildPlatform().Y / 2 : this.exclusionZoneRadius + sizes.Y;
        // lastY tracks the lowest top edge plus spacing among models that block the current row,
        // starting at the usable Y limit.
        double lastY = yTableBounds;

        // Each pass tests one candidate; the loop ends when a candidate hits no model or when no
        // row fits.
        while (true)
        {
            isOutOfBeltBounds = false;

            foreach (Model3 model in otherModels)
            {
                if (model.Id == addedModel.Id) continue;

                if (!model.IntersectsWith(new Point3(xWithAddModel, yWithAddModel, sizes.Z), sizes.X * 2, sizes.Y * 2, sizes.Z * 2)) continue;

                isOutOfBeltBounds = true;

                // Keeps the smaller of lastY and this model's top edge plus spacing.
                lastY = model.MeshMaxPoint.Y + this.spacingBetweenModels < lastY ? model.MeshMaxPoint.Y + this.spacingBetweenModels : lastY;

                double xMax = model.MeshMaxPoint.X + this.spacingBetweenModels;
                // If the model still fits right of the blocker, move there and retest; for
                // example, max X 60 plus 4 gives 64, and 64 + 50 = 114 < 196, so the new centre X
                // is 89.
                if (xMax + sizes.X * 2 < xTableBounds)
                {
                    xWithAddModel = xMax + sizes.X;
                    break;
                }

                // Otherwise start a new row above the lowest recorded blocker top, return to the
                // starting X and reset lastY.
                yWithAddModel = lastY + sizes.Y;
                xWithAddModel = sizes.X * 2 > xTableBounds ? printer.BuildPlatform().X / 2 : this.exclusionZoneRadius + sizes.X;
                lastY = yTableBounds;

                // Fails when the new row's top edge passes the usable Y limit.
                if (yWithAddModel + sizes.Y > yTableBounds)
                {
                    return false;
                }
                // Only the first blocking model in a pass is handled before the candidate is
                // retested.
                break;
            }

            // A clear pass commits the candidate with Z set to 0.
            if (!isOutOfBeltBounds)
            {
                result.Position = addedModel.Move = new Point3(xWithAddModel, yWithAddModel, 0d);
            }
            else
                continue;

            break;
        }

        return true;
    }

    /// <summary>
    ///     <para>Places the models using rectangle packing</para>
    ///     <para>Sorts the models in decreasing order based on their XY area</para>
    /// </summary>
    public bool TryArrangeAll(IList<Model3> models, PrinterBase printer, out List<AutoArrangedModel> result)
    {
        result = [];

        // With zero models, neither case matches and the method returns true with an empty result.
        switch (models.Count)
        {
            // A single model is centred and keeps its current Z.
            case 1:
                result.Add(new AutoArrangedModel
                {
                    Id = models[0].Id,
                    Position = models[0].Move = new Point3(printer.BuildPlatform().X / 2, printer.BuildPlatform().Y / 2, models[0].Move.Z)
                });
                break;
            case > 1:
            {
                var defaultRectBin = new RectanglePacker(1, 1);
                double xTableBounds = printer.BuildPlatform().X - this.exclusionZoneRadius;
                double yTableBounds = printer.BuildPlatform().Y - this.exclusionZoneRadius;
                List<Model3> sortedModels = [];

                foreach (Model3 item in models)
                {
                    // Transformed copies supply the bounding boxes and become the rectangles'
                    // Tags.
                    Model3 transformedItem = item.GetTransformedModel(false, true, true);
                    sortedModels.Add(transformedItem);
                }

                // Sort descending by XY surface area
                sortedModels = sortedModels.OrderByDescending(m => (m.MeshMaxPoint.X - m.MeshMinPoint.X) * (m.MeshMaxPoint.Y - m.MeshMinPoint.Y)).ToList();

                foreach (Model3 m in sortedModels)
                {
                    // Footprint is size plus spacing, rounded to 2 decimals and then taken up to
                    // the next whole unit, so 20.001 + 4 gives 24 while 20.3 + 4 gives 25.
                    int x = (int)Math.Ceiling(Math.Round(this.spacingBetweenModels + m.MeshMaxPoint.X - m.MeshMinPoint.X, 2));
                    int y = (int)Math.Ceiling(Math.Round(this.spacingBetweenModels + m.MeshMaxPoint.Y - m.MeshMinPoint.Y, 2));

                    // If any model fails to fit, the whole arrangement returns false with an empty
                    // result; the usable bounds are passed as ints, dropping any fraction.
                    if (!defaultRectBin.TryFitWithin(new PlacedRect(0, 0, x, y, m), (int)xTableBounds, (int)yTableBounds))
                    {
                        return false;
                    }
                }

                int actualX = 0;
                int actualY = 0;

                // actualX and actualY become the packed block's overall extent.
                foreach (PlacedRect r in defaultRectBin.PlacedRects)
                {
                    actualX = Math.Max(actualX, r.X + r.Width);
                    actualY = Math.Max(actualY, r.Y + r.Height);
                }

                // Half of the unused usable space on each axis, used to centre the block; for
                // example, usable 196 and block 150 give 23.
                double xOverflowDivided = (xTableBounds - actualX) / 2;
                double yOverflowDivided = (yTableBounds - actualY) / 2;
                // Extra shift of half the spacing plus the margin, here (4 + 4) / 2 = 4.
                double minimumOffset = (this.spacingBetweenModels + this.exclusionZoneRadius) / 2d;

                foreach (PlacedRect r in defaultRectBin.PlacedRects)
                {
                    Model3 m = (Model3)r.Tag;
                    // Subtracting the copy's min X lines up its box corner with the rectangle's X
                    // plus both offsets.
                    double moveX = minimumOffset + xOverflowDivided + r.X - m.MeshMinPoint.X;
                    double moveY = minimumOffset + yOverflowDivided + r.Y - m.MeshMinPoint.Y;

                    result.Add(new AutoArrangedModel
                    {
                        Id = m.Id,
                        Position = m.Move = new Point3(moveX, moveY, m.Move.Z)
                    });
                }

                break;
            }
        }

        return true;
    }
}
