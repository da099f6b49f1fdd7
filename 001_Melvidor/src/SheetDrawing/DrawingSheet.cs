/*
 * Sheet with a title, integer width and height, and a list of items typed as object, so it can
 * hold any type.
 */
using System.Collections.Generic;

namespace SheetDrawing
{
    public class DrawingSheet
    {
        private string title;
        /// <summary>
        /// Stays null until SetItems is called, since no constructor creates it.
        /// </summary>
        private List<object> items;
        private int width;
        private int height;

        public string GetTitle() { 
            return title;
        }

        public void SetTitle(string a) { 
            title = a;
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by callers show up in this sheet.
        /// </summary>
        public List<object> GetItems() { 
            return items;
        }

        public void SetItems(List<object> a) { 
            items = a;
        }
        public int Width { get => width; set => width = value; }
        public int Height { get => height; set => height = value; }
    }
}
