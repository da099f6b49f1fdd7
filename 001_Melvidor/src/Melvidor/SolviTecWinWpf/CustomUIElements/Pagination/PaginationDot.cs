/*
 * Border used as one dot of a pagination row, with two bindable dependency properties: whether it
 * marks the current page and which page number it stands for. They default to false and 0.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.Pagination
 {
    public class PaginationDot : Border
    {
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(PaginationDot), new PropertyMetadata(false));
        public static readonly DependencyProperty PageIdProperty = DependencyProperty.Register("PageId", typeof(int), typeof(PaginationDot), new PropertyMetadata(0));

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public int PageId
        {
            get => (int)GetValue(PageIdProperty);
            set => SetValue(PageIdProperty, value);
        }
    }
}
