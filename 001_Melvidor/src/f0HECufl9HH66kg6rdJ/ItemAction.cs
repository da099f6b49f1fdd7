namespace f0HECufl9HH66kg6rdJ;

public enum ItemAction
{
	/// <summary>
	/// The explicit value 2 keeps this number fixed whatever the member order.
	/// </summary>
	Delete = 2
}
