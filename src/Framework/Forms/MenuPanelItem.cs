using System;
using System.Diagnostics;

namespace Norletec.Framework.Forms
{
    /// <summary>
    /// Represents one item in the menu panel.
    /// </summary>
    public class MenuPanelItem
    {
        #region Private Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string text;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets or sets the text associated with this item.
        /// </summary>
        public string Text
        {
            // No validation: a null text gives a button with empty text.
            get { return text; }
            set { text = value; }
        }

        #endregion Public Properties

        #region Public Events

        /// <summary>
        /// Occurs when this menu item is selected.
        /// </summary>
        public event EventHandler<EventArgs> Click;

        #endregion Public Events

        #region Internal Methods

        /// <summary>
        /// Fires the <see cref="Click"/> event.
        /// </summary>
        internal virtual void OnClick()
        {
            // A new EventArgs is passed on every click; with no subscribers nothing happens.
            Click?.Invoke(this, new EventArgs());
        }

        #endregion Internal Methods
    }
}
