namespace pqXrgwRCPC6wSn9iOCK;

/// <summary>
/// Callers only request a redraw; no result is returned.
/// </summary>
public interface IRedrawable
{
    void Redraw();
}
