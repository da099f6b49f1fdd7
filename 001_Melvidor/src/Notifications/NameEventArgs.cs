/*
 * Event data carrying one string, readable and writable by both raiser and handlers.
 */
using System;

namespace Notifications
{
    public class NameEventArgs : EventArgs
    {
        /// <summary>
        /// Stays null until Name is set; any value, null included, is stored unchecked.
        /// </summary>
        private string name;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
    }
}
