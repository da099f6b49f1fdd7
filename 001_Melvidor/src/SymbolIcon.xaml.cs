/*
 * Fills a vertical panel with a grid of divider cells: the constructor loads the XAML, then adds
 * four horizontal rows of twenty styled borders each, giving 80 cells.
 */
using System.Windows;
using System.Windows.Controls;

/// <summary>
/// Panel of divider cells.
/// </summary>
public partial class CellGridPanel : StackPanel
{
    public CellGridPanel()
    {
        InitializeComponent();

        AddBorderDividersToIcon();
    }

    /// <summary>
    /// Add border dividers to icon.
    /// </summary>
    private void AddBorderDividersToIcon()
    {
        // If the divider style cannot be found, no rows are added and the panel stays empty.
        if (TryFindResource("SolviTecStylesCustomUIElementsSymbolsDividerName") is Style)
        {
            for (int partsCounter = 0; partsCounter < 4; partsCounter++)
            {
                StackPanel partOfIcon = new()
                {
                    Orientation = Orientation.Horizontal
                };
                for (int counter = 0; counter < 20; counter++)
                {
                    // Each cell looks up the same style resource again.
                    partOfIcon.Children.Add(new Border { Style = (Style)TryFindResource("SolviTecStylesCustomUIElementsSymbolsDividerName") });
                }
                Children.Add(partOfIcon);
            }
        }
    }
}
