/*
 * A vehicle-entry control that checks in the background whether the vehicle typed so far is
 * supported, and shows an enhanced-diagnostics link when it is. Each edit to the year, make, model
 * or option box queues a ValidationWorker on the thread pool. The worker copies the box texts on
 * the UI thread and parses the year. It then consults the known-vehicle list (save mode only) or
 * the vehicle database, and hands a ValidationState to ShowResult for the UI update. Exceptions in
 * either step go to the error display, if one is set.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Controls.Common;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Contacts
{
    /// <summary>
    /// A user control for entering the details of a vehicle.
    /// </summary>
    public partial class VehicleDetailsControl : UserControl, IApplyResources
    {
        #region Fields 

        /// <summary>
        /// The error display.
        /// </summary>
        private IErrorDisplay m_ErrorDisplay;

        /// <summary>
        /// The format of the tag placed on the link label, filled in with the model text.
        /// </summary>
        private static readonly string m_LinkTagFormat = (string)Annotations.StringTable.GetText10474Len108();

        private bool m_HasValidSession;

        /// <summary>
        /// The vehicles already stored, which saving the same vehicle again would duplicate.
        /// </summary>
        private KnownVehicleList m_KnownVehicles = new KnownVehicleList();

        /// <summary>
        /// The database that says which vehicles have enhanced diagnostics; null when there is none.
        /// </summary>
        private IVehicleDatabase VehicleDatabase { get; set; }


        #endregion Fields 

        #region Constructors 

        /// <summary>
        /// A user control for entering the details of a vehicle.
        /// </summary>
        public VehicleDetailsControl()
        {
            // InitializeComponent must run first because it creates the labels that
            // ApplyResourceStrings writes to; reversing the order would throw
            // NullReferenceException.
            InitializeComponent();
            ApplyResourceStrings();
        }


        #endregion Constructors 

        #region Methods 

        // Public Methods 

        /// <summary>
        /// Applies resource strings to controls in this user control.
        /// </summary>
        public void ApplyResourceStrings()
        {
            // Only each label's Text is overwritten, so repeated calls just reassign the captions.
            m_ModelLabel.Text = Strings.ModelText;
            m_VINLabel.Text = Strings.VINText;
            m_YearLabel.Text = Strings.YearText;
            m_TypeLabel.Text = Strings.TypeText;
            m_MakeLabel.Text = Strings.MakeText;
            m_NotesLabel.Text = Strings.NotesText;
        }

        /// <summary>
        /// While the user types the vehicle, checks in the background whether it is supported;
        /// the check only updates the link.
        /// </summary>
        private void OnVehicleTextChanged(object sender, EventArgs e)
        {
            // ValidateOnSave is false here, so the duplicate check is skipped and no message box
            // appears; only the link changes. A worker is queued per keystroke, and results apply
            // in the order workers finish.
            var worker = new ValidationWorker { Owner = this, ValidateOnSave = false };
            // Running on a pool thread keeps the database lookup from blocking typing.
            System.Threading.ThreadPool.QueueUserWorkItem(state => worker.RunValidation());
        }

        /// <summary>
        /// Shows the error on the error display, when there is one.
        /// </summary>
        private void DisplayError(Exception ex)
        {
            // When no error display is assigned, the exception is dropped.
            if (m_ErrorDisplay != null)
                m_ErrorDisplay.DisplayError(ex);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods 

        #region Nested Types 

        /// <summary>
        /// Describe returns ResourceUtilities.GetDescription for a VehicleType, and SelectValue
        /// returns its argument unchanged.
        /// </summary>
        private sealed class DescriptionCache
        {
            public static Func<int, int> intSelector;
            public static Func<int, string> descriptionSelector;
            public static readonly DescriptionCache Instance = new DescriptionCache();

            internal string Describe(VehicleType value)
            {
                return ResourceUtilities.GetDescription(value);
            }

            internal int SelectValue(int value)
            {
                return value;
            }
        }

        private sealed class ValidationWorker
        {
            public VehicleDetailsControl Owner;
            public bool ValidateOnSave;

            internal void RunValidation()
            {
                try
                {
                    // The state starts as not valid and not duplicate, so an unparsable year or a
                    // missing database reports the vehicle as unsupported.
                    var state = new ValidationState();
                    state.Parent = this;
                    state.IsValid = false;
                    state.IsDuplicate = false;
                    string yearText = null, make = null, option = null;
                    // Invoke blocks this pool thread until the UI thread has copied the four
                    // texts, because WinForms controls must be read on the thread that created
                    // them.
                    Owner.Invoke(new MethodInvoker(() =>
                    {
                        state.ModelText = Owner.m_ModelTextBox.Text;
                        yearText = Owner.m_YearTextBox.Text;
                        make = Owner.m_MakeTextBox.Text;
                        option = Owner.m_OptionTextBox.Text;
                    }));

                    int year;
                    // For example, "2014" parses and the check continues, while "" or "20x4" fail
                    // and leave IsValid false.
                    if (int.TryParse(yearText, out year))
                    {
                        // A known vehicle is marked valid and duplicate, so ShowResult hides the
                        // link and shows the duplicate message instead of consulting the database.
                        if (ValidateOnSave && Owner.m_KnownVehicles.Contains(year, state.ModelText, make, option))
                        {
                            state.IsValid = true;
                            state.IsDuplicate = true;
                        }
                        else
                        {
                            var database = Owner.VehicleDatabase;
                            if (database != null)
                                state.IsValid = database.IsSupported(year, state.ModelText, make, option, null);
                        }
                    }

                    // ShowResult changes controls owned by Owner, so it is passed to the helper
                    // together with Owner instead of being called on this pool thread.
                    global::Events.UiThreadHelper.InvokeIfRequired(Owner, new MethodInvoker(state.ShowResult));
                }
                catch (Exception ex)
                {
                    // Without this catch, an exception on a thread-pool thread would end the
                    // process.
                    Owner.DisplayError(ex);
                }
            }
        }

        /// <summary>
        /// Carries one check's outcome from the pool thread to ShowResult, which reads the owner
        /// and the mode through Parent.
        /// </summary>
        private sealed class ValidationState
        {
            public bool IsValid;
            public bool IsDuplicate;
            public string ModelText;
            public ValidationWorker Parent;

            internal void ShowResult()
            {
                try
                {
                    var owner = Parent.Owner;
                    // Valid and not duplicate shows the link. Valid and duplicate hides it and, in
                    // save mode, reports the duplicate. Not valid hides it and, in save mode,
                    // reports not found.
                    bool showLink = IsValid && !IsDuplicate;
                    owner.m_LinkLabel.Visible = showLink;
                    if (showLink)
                    {
                        owner.m_LinkLabel.Text = Strings.EnhancedDiagnosticsAvailableText;
                        // ModelText was captured together with the other texts in RunValidation,
                        // so the tag names the model that was checked, even if the box has changed
                        // since.
                        owner.m_LinkLabel.Tag = string.Format(m_LinkTagFormat, ModelText);
                    }
                    else
                    {
                        // Clearing Tag keeps a hidden link from carrying an earlier model's tag.
                        owner.m_LinkLabel.Tag = null;
                        // Message boxes appear only for save-mode checks, so checks driven by
                        // typing stay silent.
                        if (Parent.ValidateOnSave)
                        {
                            if (!IsValid)
                            {
                                MessageBox.Show(owner, (string)Annotations.StringTable.GetNotFoundText(),
                                    (string)Annotations.StringTable.GetText556Len40(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else if (IsDuplicate)
                            {
                                MessageBox.Show(owner, (string)Annotations.StringTable.GetText5236Len146(),
                                    (string)Annotations.StringTable.GetText556Len40(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while updating the link is reported the same way as a failure
                    // during validation.
                    Parent.Owner.DisplayError(ex);
                }
            }
        }

        /// <summary>
        /// Sets the dialog's DialogResult to OK when a list item is double-clicked; the three
        /// classes below are identical, each holding its own Dialog reference.
        /// </summary>
        private sealed class DoubleClickCloseOne
        {
            public Dialogs.OkCancelDialog Dialog;

            internal void OnItemDoubleClick(object sender, ListBoxItemEventArgs e)
            {
                Dialog.DialogResult = DialogResult.OK;
            }
        }

        private sealed class DoubleClickCloseTwo
        {
            public Dialogs.OkCancelDialog Dialog;

            internal void OnItemDoubleClick(object sender, ListBoxItemEventArgs e)
            {
                Dialog.DialogResult = DialogResult.OK;
            }
        }

        private sealed class DoubleClickCloseThree
        {
            public Dialogs.OkCancelDialog Dialog;

            internal void OnItemDoubleClick(object sender, ListBoxItemEventArgs e)
            {
                Dialog.DialogResult = DialogResult.OK;
            }
        }

        private sealed class DoubleClickCloseFour
        {
            public Dialogs.OkCancelDialog Dialog;

            internal void OnItemDoubleClick(object sender, ListBoxItemEventArgs e)
            {
                Dialog.DialogResult = DialogResult.OK;
            }
        }

        #endregion Nested Types 
    }
}
