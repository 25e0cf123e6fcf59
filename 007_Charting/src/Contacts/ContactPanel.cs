using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Interfaces;

namespace Contacts
{
    /// <summary>
    /// Represents a panel showing contact information.
    /// </summary>
    public partial class ContactPanel : UserControl, IApplyResources
    {

        private IErrorDisplay errorDisplay;

        private IContainer components;
        private GroupBox contactGroupBox;
        private TableLayoutPanel tableLayoutPanel;
        private Label lastNameLabel;
        private Label firstNameLabel;
        private TextBox lastNameTextBox;
        private TextBox firstNameTextBox;
        private Label homePhoneLabel;
        private TextBox homePhoneTextBox;
        private TextBox mobilePhoneTextBox;
        private Label addressLabel;
        private TextBox addressTextBox;
        private Label mobilePhoneLabel;

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the <see cref="ContactPanel"/>.
        /// </summary>
        public ContactPanel()
        {
            InitializeComponent();
            // Labels are assigned after InitializeComponent creates them; called here so a new
            // panel shows the current language without waiting for a language change.
            ApplyResourceStrings();
        }

        #endregion

        #region Methods

        #region Interfaces

        /// <summary>
        /// Sets the current language text.
        /// </summary>
        public void ApplyResourceStrings()
        {
            // Only the five labels are relabelled; the text boxes keep whatever the user entered,
            // so a language change never clears contact data.
            lastNameLabel.Text = Strings.LastNameText;
            firstNameLabel.Text = Strings.FirstNameText;
            mobilePhoneLabel.Text = Strings.MobilePhoneText;
            homePhoneLabel.Text = Strings.HomePhoneText;
            addressLabel.Text = Strings.AddressText;
        }

        #endregion

        #region Convenience Methods

        /// <summary>
        /// Releases the resources taken up by this instance.
        /// </summary>
        /// <param name="disposing">If <c>true</c>, other <see cref="IDisposable"/> instances are destroyed.</param>
        protected override void Dispose(bool disposing)
        {

            // components may be null when the designer created no container; only managed children
            // are released when disposing is true, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Always called last so the base control frees its own handle.
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
