/*
 * Options panel that keeps a PID monitor and a preference store in step with a set of check boxes
 * and radio buttons. The constructor builds the controls and applies localized text. BindSession
 * must then be called: it caches services from the context, and assigning a non-null Preferences
 * runs LoadSettings, which pushes stored values into the monitor and onto the controls. After
 * that, each control's CheckedChanged handler sends the user's choice to the monitor and records a
 * value in the preference editor. Failures are reported through the error banner when one is
 * bound.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using Dashboard;

namespace PollingOptions
{
    /// <summary>
    /// Options panel for the monitor tab where you can specify various options
    /// for monitoring.
    /// </summary>
    /// <remarks>
    /// This panel contains controls that require internationalization support so it implements
    /// the IApplyResources interface.
    /// </remarks>
    public partial class PollingSettingsPanel : UserControl, IApplyResources
    {
        /// <summary>
        /// True only while LoadSettings runs. Only the fast-polling handler reads it, to skip its
        /// confirmation dialog when the box is set from stored preferences; the other handlers
        /// still run during loading.
        /// </summary>
        private bool mLoading;

        /// <summary>
        /// Taken from the context in BindSession and null until then, so DisplayError and
        /// ClearError test it first.
        /// </summary>
        private IErrorBanner mErrorBanner;

        private IAppContext mContext;

        private PreferenceStore mPreferences;

        private HostEvents.IPidMonitor mPidMonitor;

        /// <summary>
        /// The fast-polling and unsupported-PID handlers reach their monitor through GetMonitor()
        /// on this object, not through mPidMonitor.
        /// </summary>
        private Core.EcuSelectionModel mObd;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox mMonitorGroupBox;
        private FlowLayoutPanel mMonitorFlowLayoutPanel;
        private CheckBox mPollModeCheckBox;
        private CheckBox mFastPollingCheckBox;
        private Label mFastPollingLabel;
        private GroupBox mDwellTimeGroupBox;
        private FlowLayoutPanel mDwellTimeFlowLayoutPanel;
        /// <summary>
        /// Each dwell-time button stands for one millisecond value, used both by its handler and by
        /// the switch in LoadSettings.
        /// </summary>
        private RadioButton mDwellTime0MsecRadioButton;
        private RadioButton mDwellTime5MsecRadioButton;
        private RadioButton mDwellTime10MsecRadioButton;
        private RadioButton mDwellTime25MsecRadioButton;
        private RadioButton mDwellTime50MsecRadioButton;
        private RadioButton mDwellTime100MsecRadioButton;
        private RadioButton mDwellTime250MsecRadioButton;
        private Label mLowerDwellTimeLabel;
        private GroupBox mModeGroupBox;
        private RadioButton mPidsPerSecondRadioButton;
        private RadioButton mTickBasedTimeRadioButton;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox mKeepAliveModeCheckBox;
        private CheckBox mAttemptUnsupportedPidsCheckBox;

        /// <summary>
        /// Instantiate a new PollingSettingsPanel.
        /// </summary>
        public PollingSettingsPanel()
        {
            // Must run first, because ApplyResourceStrings writes the Text of controls created
            // here and replaces the designer text.
            InitializeComponent();
            ApplyResourceStrings();
        }
        /// <summary>
        /// Setup the inner working of the panel. This method must be called before
        /// usage.
        /// </summary>
        public void BindSession(IAppContext factory)
        {
            
            mContext = factory;
            mErrorBanner = factory.ErrorBanner;
            mPidMonitor = factory.PidMonitor;
            mObd = factory.Obd;
            // Assigning Preferences runs LoadSettings, which calls into mPidMonitor, so mPidMonitor must be
            // assigned first.
            Preferences = factory.Toolbar;
            // Setting these boxes raises their CheckedChanged handlers, which write the value back
            // to mPidMonitor and the preferences.
            mPollModeCheckBox.Checked = mPidMonitor.IsPollingEnabled();
            mKeepAliveModeCheckBox.Checked = mPidMonitor.IsKeepAliveEnabled();
            // The designer already checks the Update Time button. When the mode is TimeBased, this
            // assignment changes nothing and raises no CheckedChanged; the other branch raises
            // handlers that write the mode back to preferences.
            if (mPreferences.Editor.UpdateMode == HostEvents.UpdateMode.TimeBased)
            {
                mTickBasedTimeRadioButton.Checked = true;
            }
            else
            {
                mPidsPerSecondRadioButton.Checked = true;
            }
        }
        /// <summary>
        /// Apply any resource strings contained on the panel.
        /// </summary>
        public void ApplyResourceStrings()
        {
            // Only the controls listed here get resource text; the dwell-time radio buttons keep
            // their designer text.
            mPollModeCheckBox.Text = Strings.PollingEnabledText;

            mKeepAliveModeCheckBox.Text = Strings.KeepaliveEnabledText;
			
			mAttemptUnsupportedPidsCheckBox.Text = Strings.AttemptReadingUnsupportedPidsText;

			mFastPollingCheckBox.Text = Strings.FastPollingText;

            mFastPollingLabel.Text = Strings.FastPollingNotAlwaysSupportedText;

            mMonitorGroupBox.Text = Strings.MonitorText;

            mLowerDwellTimeLabel.Text = Strings.LowerDwellTimeDescriptionText;
        
            mDwellTimeGroupBox.Text = Strings.DwellTimeText;
            mTickBasedTimeRadioButton.Text = Strings.UpdateTimeText;
            mPidsPerSecondRadioButton.Text = Strings.PidsPerSecondsText;
            
            mModeGroupBox.Text = Strings.TimingModeText;
		}

        private void LoadSettings()
        {
            
            // Set before any control changes. The finally resets it even if a monitor call throws,
            // and that exception then leaves through the Preferences setter and BindSession.
            mLoading = true;
            try
            {
                // Only the values 0, 5, 10, 25, 50, 100 and 250 select a button. For example, a
                // stored 25 checks the 25 ms button, whose handler calls SetDwellTime(25) and
                // stores GetDwellTime() back. Any other value, such as 20, leaves the current
                // selection as it is, while the next line still sends 20 to the monitor.
                switch (mPreferences.Editor.DwellTime)
                {
                        case 0:
                            mDwellTime0MsecRadioButton.Checked = true;
                            break;
                        case 5:
                            mDwellTime5MsecRadioButton.Checked = true;
                            break;
                        case 10:
                            mDwellTime10MsecRadioButton.Checked = true;
                            break;
                        case 25:
                            mDwellTime25MsecRadioButton.Checked = true;
                            break;
                        case 50:
                            mDwellTime50MsecRadioButton.Checked = true;
                            break;
                        case 100:
                            mDwellTime100MsecRadioButton.Checked = true;
                            break;
                        case 250:
                            mDwellTime250MsecRadioButton.Checked = true;
                            break;
                }
                // Called through the HostEvents.IPidMonitor type itself, not the mPidMonitor
                // instance, as in every dwell-time handler.
                HostEvents.IPidMonitor.SetDwellTime(mPreferences.Editor.DwellTime);
                // The monitor is set before the box. If the box then changes, its handler repeats
                // the same call and stores the monitor's read-back; if it doesn't change, no event
                // fires.
                mPidMonitor.SetPollingEnabled(mPreferences.Editor.PollingEnabled);
                mPollModeCheckBox.Checked = mPreferences.Editor.PollingEnabled;
                mPidMonitor.SetKeepAliveEnabled(mPreferences.Editor.KeepAliveEnabled);
                mKeepAliveModeCheckBox.Checked = mPreferences.Editor.KeepAliveEnabled;
                // These two boxes only reach the monitor through their handlers, which fire only
                // when the stored value differs from the box's current state. Fast polling then
                // skips the dialog because mLoading is set, but it still queues SetFastPolling.
                mAttemptUnsupportedPidsCheckBox.Checked = mPreferences.Editor.AttemptUnsupportedPids;
                mFastPollingCheckBox.Checked = mPreferences.Editor.FastPolling;

            }
            finally
            {
                mLoading = false;
            }


        }
        /// <summary>
        /// Before BindSession there is no banner, and the exception is dropped.
        /// </summary>
        private void DisplayError(Exception ex)
        {
            
            if (mErrorBanner != null)
            {
                mErrorBanner.DisplayError(ex);
            }
        }
        /// <summary>
        /// Same null guard as DisplayError.
        /// </summary>
        private void ClearError()
        {
            
            if (mErrorBanner != null)
            {
                mErrorBanner.ClearError();
            }
        }
        /// <summary>
        /// A non-null value triggers LoadSettings at once. A null value is stored without touching
        /// the controls.
        /// </summary>
        private PreferenceStore Preferences
        {
            get
            {
                return mPreferences;
            }
            set
            {
                mPreferences = value;
                if (mPreferences != null)
                {
                    LoadSettings();
                }
            }
        }
        /// <summary>
        /// A radio button raises CheckedChanged both when it is checked and when it is unchecked,
        /// so the Checked test makes only the newly selected button act. The preference takes
        /// GetDwellTime(), so it follows any value the monitor settles on.
        /// </summary>
        private void OnDwellTime0CheckedChanged(object sender, EventArgs e)
        {
            
            if (mDwellTime0MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(0);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }

        /// <summary>
        /// Same pattern as the 0 ms handler, with 5 ms.
        /// </summary>
        private void OnDwellTime5CheckedChanged(object sender, EventArgs e)
        {
            
            if (mDwellTime5MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(5);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }

        private void OnDwellTime10CheckedChanged(object sender, EventArgs e)
        {
            
            if (mDwellTime10MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(10);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }

        /// <summary>
        /// Same pattern, with 25 ms.
        /// </summary>
        private void OnDwellTime25CheckedChanged(object sender, EventArgs e)
        {
            if (mDwellTime25MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(25);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }

        private void OnDwellTime50CheckedChanged(object sender, EventArgs e)
        {
            
            if (mDwellTime50MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(50);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }

        private void OnDwellTime100CheckedChanged(object sender, EventArgs e)
        {
            
            if (mDwellTime100MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(100);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }
        
        /// <summary>
        /// Same pattern, with 250 ms.
        /// </summary>
        private void OnDwellTime250CheckedChanged(object sender, EventArgs e)
        {
            
            if (mDwellTime250MsecRadioButton.Checked)
            {
                HostEvents.IPidMonitor.SetDwellTime(250);
                mPreferences.Editor.DwellTime = HostEvents.IPidMonitor.GetDwellTime();
            }
        }

        private void OnPollModeCheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                mPidMonitor.SetPollingEnabled(mPollModeCheckBox.Checked);
                // The preference takes the value read back from mPidMonitor. If the call throws, the
                // preference is not updated while the box keeps the user's choice.
                mPreferences.Editor.PollingEnabled = mPidMonitor.IsPollingEnabled();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnKeepAliveCheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                // As with polling, the preference stores the state read back from the monitor, not
                // the box value.
                mPidMonitor.SetKeepAliveEnabled(mKeepAliveModeCheckBox.Checked);
                mPreferences.Editor.KeepAliveEnabled = mPidMonitor.IsKeepAliveEnabled();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnFastPollingCheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                bool proceed = true;
                // The dialog appears only when the box becomes checked outside LoadSettings;
                // unchecking never asks.
                if (mFastPollingCheckBox.Checked && !mLoading)
                {
                    DialogResult result = MessageBox.Show(this,
                         Strings.FastPollingWarningMessage,
                         Strings.AreYouSureToContinueCaption,
                         MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        proceed = false;
                    }
                }

                if (proceed)
                {
                    // The value is captured in a local before it is queued, so the delegate uses
                    // the choice made now, not the box's later state. The preference is written at
                    // once, before the monitor applies it. If the queued call fails, the error is
                    // shown but the preference keeps the new value.
                    bool enabled = mFastPollingCheckBox.Checked;
                    mPreferences.Editor.FastPolling = enabled;
                    Dispatch.UiDispatcher.RunInBackground(new MethodInvoker(delegate () {
                    try
                    {
                        mObd.GetMonitor().SetFastPolling(enabled);
                    }
                    catch (Exception ex)
                    {
                        DisplayError(ex);
                    }
                    }));
                }
                else
                {
                    // Unchecking here raises this handler again with Checked false. That pass
                    // shows no dialog, so it stores false and queues SetFastPolling(false).
                    mFastPollingCheckBox.Checked = !mFastPollingCheckBox.Checked;
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// There is no Checked test here, so this also runs when the button is being unchecked and
        /// writes TimeBased in that case too. The same holds for the pids-per-second handler.
        /// </summary>
        private void OnTimeBasedCheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                mPreferences.Editor.UpdateMode = HostEvents.UpdateMode.TimeBased;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnPidsPerSecondCheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                mPreferences.Editor.UpdateMode = HostEvents.UpdateMode.RatePerSecond;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }
        private void OnAttemptUnsupportedPidsCheckedChanged(object sender, EventArgs e)
        {
            
            try
            {
                // The preference is written before the monitor call, so if GetMonitor or
                // SetAttemptUnsupportedPids throws, the stored value keeps the box's state. Unlike
                // polling and keepalive, what is stored is the box value, not a read-back.
                mPreferences.Editor.AttemptUnsupportedPids = mAttemptUnsupportedPidsCheckBox.Checked;
                mObd.GetMonitor().SetAttemptUnsupportedPids(mPreferences.Editor.AttemptUnsupportedPids);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// disposing is false on a finalizer call, so the components container is released only on
        /// explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Layout is suspended on every container before the children are set up and resumed at the
        /// end, so layout is worked out once. Both default checks (0 ms dwell and Update Time) are
        /// assigned before their handlers are attached, so construction never reaches the handlers
        /// while mPreferences is still null.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            mMonitorGroupBox = new System.Windows.Forms.GroupBox();
            mMonitorFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            mPollModeCheckBox = new System.Windows.Forms.CheckBox();
            mKeepAliveModeCheckBox = new System.Windows.Forms.CheckBox();
            mAttemptUnsupportedPidsCheckBox = new System.Windows.Forms.CheckBox();
            mFastPollingCheckBox = new System.Windows.Forms.CheckBox();
            mFastPollingLabel = new System.Windows.Forms.Label();
            mDwellTimeGroupBox = new System.Windows.Forms.GroupBox();
            mDwellTimeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            mDwellTime0MsecRadioButton = new System.Windows.Forms.RadioButton();
            mDwellTime5MsecRadioButton = new System.Windows.Forms.RadioButton();
            mDwellTime10MsecRadioButton = new System.Windows.Forms.RadioButton();
            mDwellTime25MsecRadioButton = new System.Windows.Forms.RadioButton();
            mDwellTime50MsecRadioButton = new System.Windows.Forms.RadioButton();
            mDwellTime100MsecRadioButton = new System.Windows.Forms.RadioButton();
            mDwellTime250MsecRadioButton = new System.Windows.Forms.RadioButton();
            mLowerDwellTimeLabel = new System.Windows.Forms.Label();
            mModeGroupBox = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            mTickBasedTimeRadioButton = new System.Windows.Forms.RadioButton();
            mPidsPerSecondRadioButton = new System.Windows.Forms.RadioButton();
            tableLayoutPanel1.SuspendLayout();
            mMonitorGroupBox.SuspendLayout();
            mMonitorFlowLayoutPanel.SuspendLayout();
            mDwellTimeGroupBox.SuspendLayout();
            mDwellTimeFlowLayoutPanel.SuspendLayout();
            mModeGroupBox.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(mMonitorGroupBox, 0, 0);
            tableLayoutPanel1.Controls.Add(mDwellTimeGroupBox, 1, 0);
            tableLayoutPanel1.Controls.Add(mModeGroupBox, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(624, 367);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // mMonitorGroupBox
            // 
            mMonitorGroupBox.Controls.Add(mMonitorFlowLayoutPanel);
            mMonitorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            mMonitorGroupBox.Location = new System.Drawing.Point(2, 2);
            mMonitorGroupBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mMonitorGroupBox.Name = "mMonitorGroupBox";
            mMonitorGroupBox.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mMonitorGroupBox.Size = new System.Drawing.Size(276, 219);
            mMonitorGroupBox.TabIndex = 4;
            mMonitorGroupBox.TabStop = false;
            mMonitorGroupBox.Text = "Monitor";
            // 
            // mMonitorFlowLayoutPanel
            // 
            mMonitorFlowLayoutPanel.Controls.Add(mPollModeCheckBox);
            mMonitorFlowLayoutPanel.Controls.Add(mKeepAliveModeCheckBox);
            mMonitorFlowLayoutPanel.Controls.Add(mAttemptUnsupportedPidsCheckBox);
            mMonitorFlowLayoutPanel.Controls.Add(mFastPollingCheckBox);
            mMonitorFlowLayoutPanel.Controls.Add(mFastPollingLabel);
            mMonitorFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mMonitorFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            mMonitorFlowLayoutPanel.Location = new System.Drawing.Point(2, 16);
            mMonitorFlowLayoutPanel.Name = "mMonitorFlowLayoutPanel";
            mMonitorFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(9, 9, 0, 0);
            mMonitorFlowLayoutPanel.Size = new System.Drawing.Size(272, 201);
            mMonitorFlowLayoutPanel.TabIndex = 1;
            // 
            // mPollModeCheckBox
            // 
            mPollModeCheckBox.AutoSize = true;
            mPollModeCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mPollModeCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mPollModeCheckBox.Location = new System.Drawing.Point(11, 11);
            mPollModeCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mPollModeCheckBox.Name = "mPollModeCheckBox";
            mPollModeCheckBox.Size = new System.Drawing.Size(128, 22);
            mPollModeCheckBox.TabIndex = 0;
            mPollModeCheckBox.Text = "Polling Enabled";
            mPollModeCheckBox.UseVisualStyleBackColor = true;
            mPollModeCheckBox.CheckedChanged += new System.EventHandler(OnPollModeCheckedChanged);
            // 
            // mKeepAliveModeCheckBox
            // 
            mKeepAliveModeCheckBox.AutoSize = true;
            mKeepAliveModeCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mKeepAliveModeCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mKeepAliveModeCheckBox.Location = new System.Drawing.Point(11, 37);
            mKeepAliveModeCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mKeepAliveModeCheckBox.Name = "mKeepAliveModeCheckBox";
            mKeepAliveModeCheckBox.Size = new System.Drawing.Size(147, 22);
            mKeepAliveModeCheckBox.TabIndex = 1;
            mKeepAliveModeCheckBox.Text = "Keepalive Enabled";
            mKeepAliveModeCheckBox.UseVisualStyleBackColor = true;
            mKeepAliveModeCheckBox.CheckedChanged += new System.EventHandler(OnKeepAliveCheckedChanged);
			// 
            // mAttemptUnsupportedPidsCheckBox
            // 
            mAttemptUnsupportedPidsCheckBox.AutoSize = true;
            mAttemptUnsupportedPidsCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mAttemptUnsupportedPidsCheckBox.Location = new System.Drawing.Point(11, 63);
            mAttemptUnsupportedPidsCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mAttemptUnsupportedPidsCheckBox.Name = "mAttemptUnsupportedPidsCheckBox";
            mAttemptUnsupportedPidsCheckBox.Size = new System.Drawing.Size(260, 22);
            mAttemptUnsupportedPidsCheckBox.TabIndex = 2;
            mAttemptUnsupportedPidsCheckBox.Text = "Attempt Reading Unsupported Pids";
            mAttemptUnsupportedPidsCheckBox.UseVisualStyleBackColor = true;
            mAttemptUnsupportedPidsCheckBox.CheckedChanged += new System.EventHandler(OnAttemptUnsupportedPidsCheckedChanged);
            // 
            // mFastPollingCheckBox
            // 
            mFastPollingCheckBox.AutoSize = true;
            mFastPollingCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mFastPollingCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mFastPollingCheckBox.Location = new System.Drawing.Point(11, 89);
            mFastPollingCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mFastPollingCheckBox.Name = "mFastPollingCheckBox";
            mFastPollingCheckBox.Size = new System.Drawing.Size(104, 22);
            mFastPollingCheckBox.TabIndex = 3;
            mFastPollingCheckBox.Text = "Fast Polling";
            mFastPollingCheckBox.UseVisualStyleBackColor = true;
            mFastPollingCheckBox.CheckedChanged += new System.EventHandler(OnFastPollingCheckedChanged);
            // 
            // mFastPollingLabel
            // 
            mFastPollingLabel.AutoSize = true;
            mFastPollingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            mFastPollingLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mFastPollingLabel.Location = new System.Drawing.Point(12, 113);
            mFastPollingLabel.Name = "bgt";
            mFastPollingLabel.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            mFastPollingLabel.Size = new System.Drawing.Size(248, 50);
            mFastPollingLabel.TabIndex = 6;
            mFastPollingLabel.Text = "Some serial devices do not support the speed required.";
            // 
            // mDwellTimeGroupBox
            // 
            mDwellTimeGroupBox.Controls.Add(mDwellTimeFlowLayoutPanel);
            mDwellTimeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            mDwellTimeGroupBox.Location = new System.Drawing.Point(283, 3);
            mDwellTimeGroupBox.Name = "mDwellTimeGroupBox";
            tableLayoutPanel1.SetRowSpan(mDwellTimeGroupBox, 2);
            mDwellTimeGroupBox.Size = new System.Drawing.Size(338, 287);
            mDwellTimeGroupBox.TabIndex = 5;
            mDwellTimeGroupBox.TabStop = false;
            mDwellTimeGroupBox.Text = "Dwell Time";
            // 
            // mDwellTimeFlowLayoutPanel
            // 
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime0MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime5MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime10MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime25MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime50MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime100MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mDwellTime250MsecRadioButton);
            mDwellTimeFlowLayoutPanel.Controls.Add(mLowerDwellTimeLabel);
            mDwellTimeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mDwellTimeFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            mDwellTimeFlowLayoutPanel.Location = new System.Drawing.Point(3, 17);
            mDwellTimeFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTimeFlowLayoutPanel.Name = "mDwellTimeFlowLayoutPanel";
            mDwellTimeFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(10, 8, 0, 0);
            mDwellTimeFlowLayoutPanel.Size = new System.Drawing.Size(332, 267);
            mDwellTimeFlowLayoutPanel.TabIndex = 0;
            // 
            // mDwellTime0MsecRadioButton
            // 
            mDwellTime0MsecRadioButton.AutoSize = true;
            mDwellTime0MsecRadioButton.Checked = true;
            mDwellTime0MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime0MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime0MsecRadioButton.Location = new System.Drawing.Point(12, 10);
            mDwellTime0MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime0MsecRadioButton.Name = "mDwellTime0MsecRadioButton";
            mDwellTime0MsecRadioButton.Size = new System.Drawing.Size(120, 22);
            mDwellTime0MsecRadioButton.TabIndex = 6;
            mDwellTime0MsecRadioButton.TabStop = true;
            mDwellTime0MsecRadioButton.Text = "No Dwell Time";
            mDwellTime0MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime0MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime0CheckedChanged);
            // 
            // mDwellTime5MsecRadioButton
            // 
            mDwellTime5MsecRadioButton.AutoSize = true;
            mDwellTime5MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime5MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime5MsecRadioButton.Location = new System.Drawing.Point(12, 36);
            mDwellTime5MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime5MsecRadioButton.Name = "mDwellTime5MsecRadioButton";
            mDwellTime5MsecRadioButton.Size = new System.Drawing.Size(120, 22);
            mDwellTime5MsecRadioButton.TabIndex = 7;
            mDwellTime5MsecRadioButton.Text = "5 Msec Dwell";
            mDwellTime5MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime5MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime5CheckedChanged);
            // 
            // mDwellTime10MsecRadioButton
            // 
            mDwellTime10MsecRadioButton.AutoSize = true;
            mDwellTime10MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime10MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime10MsecRadioButton.Location = new System.Drawing.Point(12, 62);
            mDwellTime10MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime10MsecRadioButton.Name = "mDwellTime10MsecRadioButton";
            mDwellTime10MsecRadioButton.Size = new System.Drawing.Size(128, 22);
            mDwellTime10MsecRadioButton.TabIndex = 8;
            mDwellTime10MsecRadioButton.Text = "10 Msec Dwell";
            mDwellTime10MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime10MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime10CheckedChanged);
            // 
            // mDwellTime25MsecRadioButton
            // 
            mDwellTime25MsecRadioButton.AutoSize = true;
            mDwellTime25MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime25MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime25MsecRadioButton.Location = new System.Drawing.Point(12, 88);
            mDwellTime25MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime25MsecRadioButton.Name = "mDwellTime25MsecRadioButton";
            mDwellTime25MsecRadioButton.Size = new System.Drawing.Size(128, 22);
            mDwellTime25MsecRadioButton.TabIndex = 9;
            mDwellTime25MsecRadioButton.Text = "25 Msec Dwell";
            mDwellTime25MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime25MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime25CheckedChanged);
            // 
            // mDwellTime50MsecRadioButton
            // 
            mDwellTime50MsecRadioButton.AutoSize = true;
            mDwellTime50MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime50MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime50MsecRadioButton.Location = new System.Drawing.Point(12, 114);
            mDwellTime50MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime50MsecRadioButton.Name = "mDwellTime50MsecRadioButton";
            mDwellTime50MsecRadioButton.Size = new System.Drawing.Size(128, 22);
            mDwellTime50MsecRadioButton.TabIndex = 10;
            mDwellTime50MsecRadioButton.Text = "50 Msec Dwell";
            mDwellTime50MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime50MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime50CheckedChanged);
            // 
            // mDwellTime100MsecRadioButton
            // 
            mDwellTime100MsecRadioButton.AutoSize = true;
            mDwellTime100MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime100MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime100MsecRadioButton.Location = new System.Drawing.Point(12, 140);
            mDwellTime100MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime100MsecRadioButton.Name = "mDwellTime100MsecRadioButton";
            mDwellTime100MsecRadioButton.Size = new System.Drawing.Size(136, 22);
            mDwellTime100MsecRadioButton.TabIndex = 11;
            mDwellTime100MsecRadioButton.Text = "100 Msec Dwell";
            mDwellTime100MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime100MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime100CheckedChanged);

            mDwellTime250MsecRadioButton.AutoSize = true;
            mDwellTime250MsecRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mDwellTime250MsecRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mDwellTime250MsecRadioButton.Location = new System.Drawing.Point(12, 166);
            mDwellTime250MsecRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            mDwellTime250MsecRadioButton.Name = "mDwellTime200MsecRadioButton";
            mDwellTime250MsecRadioButton.Size = new System.Drawing.Size(136, 22);
            mDwellTime250MsecRadioButton.TabIndex = 12;
            mDwellTime250MsecRadioButton.Text = "250 Msec Dwell";
            mDwellTime250MsecRadioButton.UseVisualStyleBackColor = true;
            mDwellTime250MsecRadioButton.CheckedChanged += new System.EventHandler(OnDwellTime250CheckedChanged);

            mLowerDwellTimeLabel.AutoSize = true;
            mLowerDwellTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            mLowerDwellTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mLowerDwellTimeLabel.Location = new System.Drawing.Point(13, 190);
            mLowerDwellTimeLabel.Name = "mLowerDwellTimeNotAlwaysSupportedLabel";
            mLowerDwellTimeLabel.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            mLowerDwellTimeLabel.Size = new System.Drawing.Size(262, 34);
            mLowerDwellTimeLabel.TabIndex = 5;
            mLowerDwellTimeLabel.Text = "Lowering dwell time introduces more noise.";
            // 
            // mModeGroupBox
            // 
            mModeGroupBox.Controls.Add(tableLayoutPanel2);
            mModeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            mModeGroupBox.Location = new System.Drawing.Point(3, 226);
            mModeGroupBox.Name = "mModeGroupBox";
            mModeGroupBox.Size = new System.Drawing.Size(274, 64);
            mModeGroupBox.TabIndex = 5;
            mModeGroupBox.TabStop = false;
            mModeGroupBox.Text = "Timing Mode";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(mTickBasedTimeRadioButton, 0, 0);
            tableLayoutPanel2.Controls.Add(mPidsPerSecondRadioButton, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(268, 44);
            tableLayoutPanel2.TabIndex = 12;
            // 
            // mTickBasedTimeRadioButton
            // 
            mTickBasedTimeRadioButton.AutoSize = true;
            mTickBasedTimeRadioButton.Checked = true;
            mTickBasedTimeRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            mTickBasedTimeRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mTickBasedTimeRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mTickBasedTimeRadioButton.Location = new System.Drawing.Point(3, 3);
            mTickBasedTimeRadioButton.Name = "mTickBasedTimeRadioButton";
            mTickBasedTimeRadioButton.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            mTickBasedTimeRadioButton.Size = new System.Drawing.Size(115, 38);
            mTickBasedTimeRadioButton.TabIndex = 4;
            mTickBasedTimeRadioButton.TabStop = true;
            mTickBasedTimeRadioButton.Text = "Update Time";
            mTickBasedTimeRadioButton.UseVisualStyleBackColor = true;
            mTickBasedTimeRadioButton.CheckedChanged += new System.EventHandler(OnTimeBasedCheckedChanged);
            // 
            // mPidsPerSecondRadioButton
            // 
            mPidsPerSecondRadioButton.AutoSize = true;
            mPidsPerSecondRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            mPidsPerSecondRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            mPidsPerSecondRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mPidsPerSecondRadioButton.Location = new System.Drawing.Point(124, 3);
            mPidsPerSecondRadioButton.Name = "mPidsPerSecondRadioButton";
            mPidsPerSecondRadioButton.Size = new System.Drawing.Size(141, 38);
            mPidsPerSecondRadioButton.TabIndex = 5;
            mPidsPerSecondRadioButton.Text = "Pids per Second";
            mPidsPerSecondRadioButton.UseVisualStyleBackColor = true;
            mPidsPerSecondRadioButton.CheckedChanged += new System.EventHandler(OnPidsPerSecondCheckedChanged);
            // 
            // PIDChartOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(600, 320);
            this.AutoSize = true;
            this.Controls.Add(tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "PIDChartOptionsPanel";
            this.Size = new System.Drawing.Size(624, 367);
            tableLayoutPanel1.ResumeLayout(false);
            mMonitorGroupBox.ResumeLayout(false);
            mMonitorFlowLayoutPanel.ResumeLayout(false);
            mMonitorFlowLayoutPanel.PerformLayout();
            mDwellTimeGroupBox.ResumeLayout(false);
            mDwellTimeFlowLayoutPanel.ResumeLayout(false);
            mDwellTimeFlowLayoutPanel.PerformLayout();
            mModeGroupBox.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
