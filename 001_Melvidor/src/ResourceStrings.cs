/// <summary>
/// Looks up nine strings from StringResources.StringTable by numeric id once, when the class is
/// first initialized. It exposes them as static read-only fields, so later reads return the same
/// looked-up values and never query the table again.
/// </summary>
public static class ResourceStrings
{
    public static readonly string Text01 = StringResources.StringTable.GetMessage(78340);
    public static readonly string Text02 = StringResources.StringTable.GetMessage(78464);
    public static readonly string Text03 = StringResources.StringTable.GetMessage(78514);
    public static readonly string Text04 = StringResources.StringTable.GetMessage(78574);
    public static readonly string Text05 = StringResources.StringTable.GetMessage(78654);
    public static readonly string Text06 = StringResources.StringTable.GetMessage(78718);
    public static readonly string Text07 = StringResources.StringTable.GetMessage(78824);
    public static readonly string Text08 = StringResources.StringTable.GetMessage(78884);
    public static readonly string Text09 = StringResources.StringTable.GetMessage(78964);
}
