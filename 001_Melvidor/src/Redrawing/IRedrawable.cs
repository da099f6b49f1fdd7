/*
 * Contract for anything that can be told to redraw itself.
 */
namespace Redrawing;

public interface IRedrawable
{
    void Redraw();
}
