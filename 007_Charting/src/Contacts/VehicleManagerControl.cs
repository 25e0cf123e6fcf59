/*
 * A user control that lists vehicles in a grid under a toolbar, with localized column headers and
 * button captions. The constructor builds the designer layout and then fills in the resource
 * texts. On load, the grid gets a new list of row objects through the binding source. Any error
 * during load goes to the error display and leaves the host window open. Grid columns read values
 * from the inner row class by property name.
 */
using Annotations;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.Windows.Forms;

namespace Contacts
{
    public partial class VehicleManagerControl : UserControl, IHasDisplayOptions, IApplyResources
    {
        //Data Members
        #region Private
        private bool ContinueRead = true;
        /// <summary>
        /// Evaluated once, when the class is first used, and shared by every instance.
        /// </summary>
        private readonly static string ResourceFolder = (string)StringTable.GetText6978Len6();
        private IErrorDisplay ErrorDisplay;
        private Action<Action> UiInvoker;
        private string CurrentFolder;

        #endregion

        #region Public
        public event EventHandler<ActiveVehicleChangedEventArgs> ActiveVehicleChanged;
        #endregion

        //Constructors
        public VehicleManagerControl()
        {
            // Must come first: ApplyResourceStrings writes to the columns and buttons that
            // InitializeComponent creates, and they are null before it runs.
            InitializeComponent();

            ApplyResourceStrings();
        }


        //Functions
        #region Private

        /// <summary>
        /// Binds the grid to a fresh list of rows, one per stored vehicle. No store of vehicles
        /// stands in the build, so the list starts empty.
        /// </summary>
        private void PopulateVehicleList()
        {
            // Swapping the binding source's data source rebinds the grid. Because
            // AutoGenerateColumns is false, only the designer's columns appear, and each one takes
            // its value from the row property named in its DataPropertyName.
            this.VehicleBindingSource.DataSource = new System.Collections.Generic.List<VehicleMakeViewModel>();
        }

        /// <summary>
        /// Shows the error on the error display; with closeHost the hosting window closes as well.
        /// </summary>
        private void ShowError(Exception ex, bool closeHost)
        {
            if (this.ErrorDisplay != null)
            {
                this.ErrorDisplay.DisplayError(ex);
            }

            if (closeHost)
            {
                // FindForm gives null when the control is not on a form, and the null-conditional
                // then skips the close.
                this.FindForm()?.Close();
            }
        }
        #endregion

        #region Protected
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Inside the try, so exceptions thrown by Load event handlers are also caught and
                // shown, without closing the host.
                base.OnLoad(e);

                this.PopulateVehicleList();
            }
            catch (Exception ex)
            {
                this.ShowError(ex, false);
            }
        }
        #endregion

        #region Public
        public string TitleText
        {
            get { return Strings.VehicleManagerCaption; }
        }

        public System.Drawing.Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// The VIN and Option headers are fixed in the designer, so they are not set here. Calling
        /// this again only overwrites texts.
        /// </summary>
        public void ApplyResourceStrings()
        {
            this.IsActiveColumn.HeaderText = Strings.ActiveText;
            this.YearColumn.HeaderText = Strings.YearText;
            this.MakeColumn.HeaderText = Strings.MakeText;
            this.ModelColumn.HeaderText = Strings.ModelText;
            this.LastScanColumn.HeaderText = Strings.LastScanText;
            this.EditColumn.HeaderText = Strings.EditText;

            this.AddLinkButton.Text = Strings.AddText;
            this.RemoveButton.Text = Strings.DeleteText;
            this.ExportLinkButton.Text = Strings.ExportDatabaseText;
            this.ImportLinkButton.Text = Strings.ImportDatabaseText;
        }

        #endregion
        #region Private

        protected override void Dispose(bool disposing)
        {
            // The container holds the binding source, so this releases it together with the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion Private

        #region InnerClasses
        /// <summary>
        /// Property names must match the grid columns' DataPropertyName strings exactly. Year and
        /// LastScanTime are strings and are shown as given. IsActive feeds the checkbox column.
        /// </summary>
        private class VehicleMakeViewModel
        {
            public string VIN
            {
                get;
                set;
            }

            public string Year
            {
                get;
                set;
            }

            public string Make
            {
                get;
                set;
            }

            public string Model
            {
                get;
                set;
            }

            public string Option
            {
                get;
                set;
            }

            public string LastScanTime
            {
                get;
                set;
            }

            public bool IsActive
            {
                get;
                set;
            }
        }
        #endregion
    }
}
