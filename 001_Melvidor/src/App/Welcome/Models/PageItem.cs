/*
 * One carousel page: its position Id, translated title and description, and image.
 */
using System.Windows.Media.Imaging;

namespace App.Welcome.Models
{
    public class PageItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public BitmapImage Image { get; set; }
    }
}
