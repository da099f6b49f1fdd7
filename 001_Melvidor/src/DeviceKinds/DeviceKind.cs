namespace DeviceKinds
{
    /// <summary>
    /// What a device definition describes: a printer of the current architecture or a
    /// post-processing device.
    /// </summary>
    public enum DeviceKind
    {
        NEW_ARCH,
        PostProcessing
    }
}
