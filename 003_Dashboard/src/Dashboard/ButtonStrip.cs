/*
 * Builds a vertical strip of radio-style buttons inside a gradient panel, maps each button to a
 * tag string, and raises ItemSelected with that tag when a button is clicked. AddButton creates
 * and styles each button, and ResetButtons stacks it below the panel's last control.
 * OnPanelResized rebuilds the stack whenever the selected button or the spacing requires it.
 * _panel is created by the constructor's InitializeComponent call and must exist before AddButton,
 * because each button takes the panel's width. Configure recolours the panel and the buttons
 * already in it from the skin's three colours.
 */
using App;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard
{
    /// <summary>
    /// Switches between view panels using radio buttons
    /// </summary>
    public class ButtonStrip : UserControl, IConfigurable
    {
        /// <summary>
        /// Holds every visible button. Its Controls order is the vertical order, because
        /// ResetButtons places each new control under the one added before it.
        /// </summary>
        private GradientPanel _panel;

        /// <summary>
        /// Keys are the button instances, so they never repeat, but tags can. SetButtonText changes
        /// every button with a matching tag, while SelectButton stops at the first one.
        /// </summary>
        private Dictionary<ToolbarButton, string> _buttonMap = new Dictionary<ToolbarButton, string>();
        /// <summary>
        /// Gap in pixels between buttons. With 62-pixel buttons, the first sits at Top 0 and the
        /// second at 62 + 15 = 77.
        /// </summary>
        private int _spacing = 15;               // distance between buttons

        /// <summary>
        /// Backing delegate for ItemSelected. It is replaced as a whole through compare-and-swap
        /// rather than changed in place.
        /// </summary>
        private EventHandler<TextEventArgs> _tabEvent;

        private IContainer components = null;

        /// <summary>
        /// Set only when AddButton is called with defaultSelected. Clicking a button does not
        /// change it. OnPanelResized re-adds this button after all the others.
        /// </summary>
        ToolbarButton _selectedButton = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ButtonStrip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a button to the list of selectable buttons
        /// </summary>
        internal void AddButton(string text, string tag, Image image)
        {
            AddButton(text, tag, image, false);
        }

        /// <summary>
        /// Changes the button text
        /// </summary>
        internal void SetButtonText(string buttonText, string tag)
        {
            // Scans every entry, so duplicate tags all get the new text. An unknown tag changes
            // nothing.
            foreach (var kvPair in _buttonMap)
            {
                if (kvPair.Value == tag)
                {
                    kvPair.Key.Text = buttonText;
                }
            }
        }

        /// <summary>
        /// Adds a button to the list of selectable buttons
        /// </summary>
        internal void AddButton(string text, string tag, Image image, bool defaultSelected)
        {
            ToolbarButton button = new ToolbarButton();
            button.Appearance = Appearance.Button;
            button.TextAlign = ContentAlignment.BottomCenter;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.Padding = new Padding(0);
            button.Text = text;
            button.Image = image;
            button.ImageAlign = ContentAlignment.TopCenter;
            button.Left = 0;
            // The width copies the panel's current width. The left/right anchor below then keeps
            // the button stretched as the panel resizes.
            button.Size = new Size(_panel.Width, 62);
            button.Click += OnTabSelected;

            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            // Mouse-down and border colours take the button's own back colour before it turns
            // transparent, so the flat button shows no visible border or press colour.
            button.FlatAppearance.MouseDownBackColor = button.BackColor;
            button.FlatAppearance.BorderColor = button.BackColor;
            button.BackColor = Color.Transparent;
            // Whenever BackColor changes later, the mouse-down colour follows it. The border
            // colour follows only non-transparent colours. Any exception in this handler is
            // swallowed.
            button.BackColorChanged += delegate(object sender, EventArgs e)
            {
                try
                {
                    var c = (ToolbarButton)sender;
                    c.FlatAppearance.MouseDownBackColor = c.BackColor;
                    if (button.BackColor != Color.Transparent)
                    {
                        button.FlatAppearance.BorderColor = button.BackColor;
                    }
                }
                catch
                {
                }
            };
            button.Anchor = AnchorStyles.Top
                           | AnchorStyles.Left
                           | AnchorStyles.Right;

            _buttonMap.Add(button, tag);
            // A default-selected button is recorded and appended at the next slot. If an earlier
            // button is already selected, the whole panel is relaid out so that button stays last.
            // Otherwise the new button is just appended.
            if (defaultSelected)
            {
                _selectedButton = button;
                ResetButtons(button);
            }
            else if (_selectedButton != null)
            {
                OnPanelResized();
            }
            else
            {
                ResetButtons(button);
            }
        }

        /// <summary>
        /// Sets Checked on the first button whose tag matches. Only Click is wired to
        /// OnTabSelected, so this does not raise ItemSelected. An unmatched tag does nothing.
        /// </summary>
        internal void SelectButton(string tag)
        {
            foreach (var kvPair in _buttonMap)
            {
                if (kvPair.Value.Equals(tag))
                {
                    kvPair.Key.Checked = true;
                    break;
                }
            }
        }

        private void OnPanelResized()
        {
            try
            {
                _panel.SuspendLayout();
                // Clearing first restarts the control count, so ResetButtons puts the first
                // re-added button at Top 0 and does not stack onto the old layout.
                _panel.Controls.Clear();
                foreach (ToolbarButton button in _buttonMap.Keys)
                {
                    if (button != _selectedButton)
                    {
                        ResetButtons(button);
                    }
                }
                if (_selectedButton != null)
                {
                    ResetButtons(_selectedButton);
                }
            }
            finally
            {
                // In finally, so layout resumes even if re-adding a button throws.
                _panel.ResumeLayout();
            }
        }

        private void ResetButtons(Control button)
        {
            ControlCollection cntrls = _panel.Controls;
            cntrls.Add(button);
            // Top is the previous control's Bottom plus the spacing. For example, with 62-pixel
            // buttons and spacing 15, three buttons land at 0, 77 and 154.
            button.Top = cntrls.Count == 1 ? 0 : cntrls[cntrls.Count - 2].Bottom + _spacing;
        }

        /// <summary>
        /// The spacing between buttons
        /// </summary>
        public Layout Spacing
        {
            // The int spacing is exposed as a Layout value by casting. Setting an equal value
            // skips the relayout.
            get { return (Layout)_spacing; }
            set
            {
                if (_spacing != (int)value)
                {
                    _spacing = (int)value;
                    OnPanelResized();
                }
            }
        }

        /// <summary>
        /// Gets the number of buttons
        /// </summary>
        public int ButtonCount
        {
            get { return _buttonMap.Count; }
        }

        private void OnTabSelected(object sender, EventArgs e)
        {
            // The sender is always one of this strip's buttons, because only AddButton wires this
            // handler, so the dictionary lookup finds its tag.
            ToolbarButton button = (ToolbarButton)sender;
            string tag = _buttonMap[button];
            OnItemSelected(new TextEventArgs(tag));
        }

        /// <summary>
        /// fires when the tab is selected
        /// </summary>
        public event EventHandler<TextEventArgs> ItemSelected
        {
            add
            {
                EventHandler<TextEventArgs> handler = _tabEvent;
                EventHandler<TextEventArgs> test;
                // Lock-free add: if another thread replaced _tabEvent between the read and the
                // swap, CompareExchange returns the newer value and the loop retries on it.
                do
                {
                    test = handler;
                    EventHandler<TextEventArgs> newevent = (EventHandler<TextEventArgs>)Delegate.Combine(test, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _tabEvent, newevent, test);
                } while (handler != test);
            }
            remove
            {
                EventHandler<TextEventArgs> handler = _tabEvent;
                EventHandler<TextEventArgs> test;
                // Same retry loop as add, using Delegate.Remove. Removing a handler that was never
                // added leaves the list unchanged.
                do
                {
                    test = handler;
                    EventHandler<TextEventArgs> newevent = (EventHandler<TextEventArgs>)Delegate.Remove(test, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _tabEvent, newevent, test);
                } while (handler != test);
            }
        }

        /// <summary>
        /// Raises the tab event
        /// </summary>
        protected void OnItemSelected(TextEventArgs e)
        {
            // Copying to a local means a concurrent remove between the null check and the call
            // cannot leave a null delegate to invoke.
            var handler = _tabEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Applies the user interface options
        /// </summary>
        public void Configure(Skin options)
        {
            // The cast throws InvalidCastException if the skin is not a ColorTableBase. BeginColor
            // becomes the text colour, MiddleColor the background, and EndColor the gradient's
            // second colour and the buttons' checked, hover and pressed colours.
            this.ForeColor = ((ColorTableBase)options).BeginColor;
            _panel.ForeColor = ((ColorTableBase)options).BeginColor;
            // Only buttons already in the panel are recoloured. Buttons added afterwards keep
            // their defaults until Configure runs again.
            foreach (var control in _panel.Controls)
            {
                ((Control)control).ForeColor = ((ColorTableBase)options).BeginColor;
            }
            this.BackColor = ((ColorTableBase)options).MiddleColor;
            _panel.BackColor = ((ColorTableBase)options).MiddleColor;
            _panel.SecondaryColor = ((ColorTableBase)options).EndColor;
            foreach (var control in _panel.Controls)
            {
                ToolbarButton rdobtn = control as ToolbarButton;
                if (rdobtn != null)
                {
                    rdobtn.FlatAppearance.CheckedBackColor = ((ColorTableBase)options).EndColor;
                    // A later BackColor change on the button will overwrite this, because the
                    // BackColorChanged handler copies BackColor into MouseDownBackColor.
                    rdobtn.FlatAppearance.MouseDownBackColor = ((ColorTableBase)options).EndColor;
                    rdobtn.FlatAppearance.MouseOverBackColor = ((ColorTableBase)options).EndColor;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._panel = new GradientPanel();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.Dock = DockStyle.Fill;
            this._panel.Location = new Point(0, 0);
            this._panel.Name = PayloadLoader.ReadText58388Len10();
            this._panel.Size = new Size(150, 415);
            this._panel.TabIndex = 0;
            // 
            // ButtonStrip
            // 
            this.Controls.Add(this._panel);
            this.Margin = new Padding(0);
            this.Name = PayloadLoader.ReadText58190Len28();
            this.Size = new Size(150, 415);
            this.ResumeLayout(false);
        }
        #endregion

        #region RadioButton supersedes
        /// <summary>
        /// Private subclass, so the casts in OnTabSelected and Configure match only buttons that
        /// AddButton created.
        /// </summary>
        private class ToolbarButton : RadioButton
        {
            // Do nothing; just inherit
        }
        #endregion
    }
}
