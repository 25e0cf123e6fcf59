using WelmeBex;
using WelmeBex.Controls.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Layout
{
    /// <summary>
    /// List box user control
    /// </summary>
    public partial class ListPicker : UserControl, IHasDisplayOptions
    {
        private IContainer components;
        private ListBox listBox;

        /// <summary>
        /// Item double clicked event handler
        /// </summary>
        public event EventHandler<ListBoxItemEventArgs> ItemDoubleClicked;

        /// <summary>
        /// List box user control initializer
        /// </summary>
        /// <param name="items">List items</param>
        /// <param name="title">Panel title</param>
        public ListPicker( string[] items, string title, string itemToSelect = null )
        {
            this.InitializeComponent();
            this.TitleText = title;
            // Binding replaces the Items collection, so SelectedItem must be set after this line
            // or it has nothing to match.
            listBox.DataSource = items;
            // When itemToSelect is null or not in the array, the ListBox keeps its own default
            // selection rather than clearing it.
            listBox.SelectedItem = itemToSelect;
            // Subscribed after preselection, so setting the initial item cannot raise a
            // double-click report.
            listBox.MouseDoubleClick += ListBox_MouseDoubleClick;
        }

        /// <summary>
        /// Handler for the mouse double click event
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void ListBox_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            // A double click below the last item hits no item rectangle, so no event is raised for
            // empty space.
            for( int i = 0; i < listBox.Items.Count; i++ )
            {
                int x = e.X;
                int y = e.Y;
                // Each rectangle is in client coordinates, the same space as e.X and e.Y, so they
                // compare directly.
                Rectangle rec = listBox.GetItemRectangle( i );
                if( rec.Contains( x, y ) )
                {
                    // Reports the current selection, not item i; a null string is passed when the
                    // selected item is not a string.
                    ItemDoubleClicked?.Invoke( this, new ListBoxItemEventArgs( listBox.SelectedItem as string, listBox.SelectedIndex ) );
                    // Item rectangles do not overlap, so at most one match is reported per double
                    // click.
                    break;
                }
            }
        }

        /// <summary>
        /// Get the title bar text
        /// </summary>
        public string TitleText { get; private set; }

        /// <summary>
        /// Get the title bar icon, null in this case
        /// </summary>
        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
