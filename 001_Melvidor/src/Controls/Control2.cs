/*
 * Base for controls that also act as item descriptors: setting either enabled flag stores it and
 * raises an event with the new value, and a click raises its own event.
 */
using System;
using ItemDescriptors;

namespace Controls
{
    public abstract class Control2 : IItemDescriptor
    {
        private bool _descriptorEnabled;
        private bool _isEnabled;

        public event EventHandler Clicked;
        public event EventHandler<bool> Toggled;
        public event EventHandler<bool> Changed;

        public string Name { get; set; }
        public string Header { get; set; }
        public string Tooltip { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        /// <summary>
        /// Reached only through an IItemDescriptor reference and kept apart from the public
        /// IsEnabled; each set raises Changed through the virtual hook, even when the value is
        /// unchanged.
        /// </summary>
        bool IItemDescriptor.IsEnabled
        {
            get { return _descriptorEnabled; }
            set
            {
                _descriptorEnabled = value;
                OnVisibilityChanged(value);
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                OnEnabledChanged(value);
            }
        }

        public virtual void OnEnabledChanged(bool value)
        {
            Toggled?.Invoke(this, value);
        }

        public virtual void OnVisibilityChanged(bool value)
        {
            Changed?.Invoke(this, value);
        }

        public virtual void OnClicked()
        {
            // Passes null as the event args, so handlers must not read them.
            Clicked?.Invoke(this, null);
        }
    }
}
