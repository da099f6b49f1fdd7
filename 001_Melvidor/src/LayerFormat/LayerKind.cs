namespace LayerFormat
{
    /// <summary>
    /// What a rendered resin layer holds, which also names its operation: a model-only layer is a
    /// ByteOperation (one image), a layer with model and support a PairOperation (the whole layer,
    /// then the supports alone), a support-only layer a BufferOperation.
    /// </summary>
    public enum LayerKind
    {
        Model,
        ModelAndSupport,
        Support,
    }
}
