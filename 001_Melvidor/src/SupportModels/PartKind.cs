namespace SupportModels
{
    /// <summary>
    /// The role of one node of a resin support, from the tip touching the model down to the foot on
    /// the platform; SupportPart stores it as its first key.
    /// </summary>
    public enum PartKind
    {
        Tip,
        Head,
        Contact,
        Collar,
        Junction,
        Joint,
        BranchEnd,
        Pillar,
        PillarBase,
        Foot
    }
}
