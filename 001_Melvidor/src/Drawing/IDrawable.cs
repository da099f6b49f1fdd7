/*
 * Contract for an item drawn onto a Layer in a slicing session, which can be selected and
 * deselected and reports whether it is visible.
 */
using App.Slicing.Session;
using Layering;

namespace Drawing
{
    public interface IDrawable
    {
        void Draw(Layer layer, bool redraw, ISlicingSession session);
        bool IsVisible { get; }
        void Select(Layer layer);
        void Deselect(Layer layer);
    }
}
