/*
 * Holds plain data types for pictures, point pairs and rectangles, plus PartNester, which places
 * path items on a sheet. The constructor creates empty placed and pending lists. Reset then
 * rebuilds the placement state and the shared layout state before calling Step(0).
 */
using System.Collections.Generic;
using System.Linq;

namespace App.Drawing {
    public class PictureItem {
        private string title;

        private SkiaSharp.SKBitmap bitmap;
        public string Title {
            get {
                return title;
            }
            set {
                title = value;
            }
        }

        public SkiaSharp.SKBitmap Bitmap {
            get {
                return bitmap;
            }
            set {
                bitmap = value;
            }
        }
    }
}

namespace App.Geometry {
    public class PointPair {
        public SkiaSharp.SKPoint Start;
        public SkiaSharp.SKPoint End;
    }
}

namespace App.Layout {
    public partial class PartNester : NestingEngine<PathItem> {
        private Placement current;
        private PlacementState state;

        public override List<PathItem> Placed {
            get {
                return placedItems;
            }
        }
        public override List<PathItem> Pending {
            get {
                return pendingItems;
            }
        }

        /// <summary>
        /// State and Current stay null here, so Reset has to run before State is used.
        /// </summary>
        public PartNester(Sheet sheet) {
            placedItems = new List<PathItem>();
            pendingItems = new List<PathItem>();
            this.sheet = sheet;
            progress = new ProgressTracker();
        }

        public Placement Current => current;

        public PlacementState State {
            get {
                return state;
            }
            private set {
                state = value;
            }
        }

        /// <summary>
        /// Current is cleared and all layout state is replaced before Step(0), so that step starts
        /// with no earlier solutions, cost or iteration count.
        /// </summary>
        public override void Reset() {
            current = null;

            State = new PlacementState(sheet);

            LayoutState.Solutions = new Dictionary<string, PathItem[]>();
            LayoutState.Cost = new CostModel();
            LayoutState.Iteration = 0;

            Step(0);
        }
        private void AddGroup(IGrouping<int?, IPart> group) {
            // Only the group's first part is placed, with half the sheet gap as margin; First
            // throws on an empty group.
            State.AddPart(group.First(), 0.5 * sheet.GetGap(), sheet, null);

            foreach (var part in group) {
                // ToArray gives each part, the first one included, its own copy of the first
                // outline, so editing one part's array leaves the others unchanged.
                part.Outline = group.First().Outline.ToArray();
            }
        }
    }
}

namespace App.Shapes {
    public class RectangleShape : PathItem {
        public double Width;
        public double Height;
    }
}
