using System;

namespace SliceData
{
    /// <summary>
    /// Thrown by SliceJob.PrepareModels when a scaled model leaves the platform; the preview
    /// service catches it to tell the page.
    /// </summary>
    public class ModelBoundsException : Exception
    {
    }
}
