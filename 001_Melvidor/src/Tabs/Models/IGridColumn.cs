/*
 * Grid column contract with settable header, content, byte visibility and sizes; ActualWidth is
 * read-only and separate from the settable Width, and Focus reports success as a bool.
 */
namespace Tabs.Models
{
    public interface IGridColumn
    {
		string Name { get; set; }
		object Header { get; set; }
		string HederTranslationKey { get; set; }
		object Content { get; set; }
		byte Visibility { get; set; }
		double ActualWidth { get; }
		double Width { get; set; }
		double Height { get; set; }
		bool IsEdited { get; set; }
		bool Focus();
		void SetTooltip(string tooltip);
	}
}
