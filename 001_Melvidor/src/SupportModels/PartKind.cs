namespace SupportModels
{
    /// <summary>
    /// The role of one node of a resin support, from the tip touching the model down to the foot on
    /// the platform; SupportPart stores it as its first key. The support kinds name the same roles
    /// differently (a pillar's Contact and Collar are a tree's Tip and BranchEnd), so those names
    /// share one value.
    /// </summary>
    public enum PartKind
    {
        Tip,
        Head = Tip,
        Contact = Tip,
        BranchEnd,
        Collar = BranchEnd,
        Pillar = BranchEnd,
        Junction,
        Joint = Junction,
        PillarBase,
        Foot
    }
}
