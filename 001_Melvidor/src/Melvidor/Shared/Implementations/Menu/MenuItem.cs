namespace Melvidor.Shared.Implementations.Menu
{
    using System.Collections.Generic;
    using System.Linq;
    using Controls;

    /// <summary>
    /// Represents a menu item that is displayed in the toolbar or menu bar.
    /// </summary>
    /// <seealso cref="Control2" />
    [System.Reflection.DefaultMember("Item")]
    public class MenuItem : Control2
    {
        /// <summary>
        /// The child items
        /// </summary>
        private List<Control2> children;

        /// <summary>
        /// Get the menu item matching the given name.
        /// <returns>
        /// The menu item matching the given name.
        /// </returns>
        /// </summary>
        public Control2 FindSubItemByName(string name) => this.GetSubItems().FirstOrDefault(x => x.Name == name);

        /// <summary>
        /// Gets the child items of the current menu.
        /// </summary>
        /// <returns>
        /// The child items of the menu.
        /// </returns>
        public List<Control2> GetSubItems()
        {
            // Returns the stored list itself, so changes a caller makes to it change this menu's
            // children.
            return this.children;
        }

        /// <summary>
        /// Sets the child items of the current menu.
        /// </summary>
        /// <param name="value">The child items of the menu.</param>
        public void SetSubItems(List<Control2> value)
        {
            // Keeps the given reference as is. A null value is accepted here, but
            // FindSubItemByName would then throw, because LINQ's FirstOrDefault rejects a null
            // source.
            this.children = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuItem" /> class.
        /// </summary>
        /// <param name="name">The unique identifier for the menu item.</param>
        /// <param name="header">The display text for the menu item.</param>
        /// <param name="icon">The icon to display next to the menu item.</param>
        /// <param name="children">The child items under the menu item.</param>
        public MenuItem(string name, string header, string icon = null, List<Control2> children = null)
        {
            this.Name = name;
            this.Header = header;
            this.Tooltip = icon ?? string.Empty;
            // A missing list becomes an empty one, so the name lookup returns null instead of
            // throwing.
            this.SetSubItems(children ?? new List<Control2>());
            this.IsEnabled = true;
            this.Width = double.NaN;
            ((ItemDescriptors.IItemDescriptor)this).IsEnabled = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuItem" /> class.
        /// This constructor is used for design-time behavior.
        /// </summary>
        public MenuItem() : base()
        {
            // Starts with an empty list, as the named constructor does.
            this.SetSubItems(new List<Control2>());
            this.IsEnabled = true;
            this.Width = double.NaN;
            ((ItemDescriptors.IItemDescriptor)this).IsEnabled = true;
        }

        /// <summary>
        /// Refreshes the menu item by raising its click handling.
        /// </summary>
        protected void Refresh()
        {
            // Refreshing goes through the click path, so any click handling also runs on refresh.
            this.OnClicked();
        }
    }
}
