/*
 * Event arguments carrying a MethodsFromTabsController value and a list of untyped items, read and
 * written through get/set method pairs.
 */
namespace TabEvents
{
    public partial class TabMethodEventArgs : System.EventArgs
    {
        private Melvidor.Notifications.Enums.MethodsFromTabsController method;
        private System.Collections.Generic.List<object> items;
        public Melvidor.Notifications.Enums.MethodsFromTabsController GetMethod()
        {
            return method;
        }
        public void SetMethod(Melvidor.Notifications.Enums.MethodsFromTabsController value)
        {
            method = value;
        }
        public System.Collections.Generic.List<object> GetItems()
        {
            return items;
        }
        /// <summary>
        /// Stores the caller's list itself, so later changes to it show through GetItems.
        /// </summary>
        public void SetItems(System.Collections.Generic.List<object> value)
        {
            items = value;
        }
    }
}
