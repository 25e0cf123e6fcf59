/*
 * Shows a combo box of every protocol from EcuSelectionModel and a checkbox, and keeps them in
 * step with the application context. The constructor fills the combo and a protocol list in the
 * same order, so a combo index is also a list index. Until Bind supplies the context, a selection
 * only changes the combo. After Bind, each protocol change writes Toolbar.General.Status and each
 * checkbox change writes Toolbar.General.Enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
	/// <summary>
	/// UI control for selecting OBD protocols
	/// </summary>
	public class ProtocolSelectorControl : UserControl, IApplyResources
	{
		#region Data members

		private IAppContext m_tabControler;
		/// <summary>
		/// Holds the protocols in the same order as the combo items, so the selected combo index
		/// picks the matching protocol here.
		/// </summary>
		private List<Core.Protocol> m_protocols;
		System.ComponentModel.IContainer components;
		GroupBox m_groupProtocol;
		ComboBox m_cbProtocols;
		CheckBox m_chKeepLastConnectedProtocol;

		#endregion

		#region C'tor

		/// <summary>
		/// Constructor - create control with the available protocol(s) list
		/// </summary>
		public ProtocolSelectorControl ()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the resource strings replace the designer's
			// default captions.
			ApplyResourceStrings();

			m_protocols = new List<Core.Protocol> (EcuSelectionModel.AllAvailableProtocols());

			foreach (Core.Protocol pr in m_protocols)
			{
				m_cbProtocols.Items.Add (ValueFormatter.Format(pr));
			}

			// Moving from no selection to index 0 raises SelectedIndexChanged while the context is
			// still null, so only the checkbox state is updated; with an empty protocol list this
			// assignment throws.
			m_cbProtocols.SelectedIndex = 0;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get / set the currently selected protocol
		/// </summary>
		public Core.Protocol SelectedProtocol
		{
			set
			{
				// A protocol not in the list gives index -1, which clears the selection. If the
				// index changes, OnProtocolChanged sets the same value again, and since the index
				// then stays put no further event fires.
				m_cbProtocols.SelectedIndex = m_protocols.IndexOf (value);

				if (m_tabControler != null)
				{
					m_tabControler.Toolbar.General.Status = value;
				}
			}

			get
			{
				// Indexes the list with the combo index; with no selection that index is -1 and
				// the lookup throws.
				return m_protocols[m_cbProtocols.SelectedIndex];
			}
		}

		#endregion

		#region Public services

		/// <summary>
		/// Attach this control to the application context and load its protocol settings
		/// </summary>
		/// <param name="controler">the application context holding the protocol settings</param>
		public void Bind (IAppContext controler)
		{
			// Stored first so the SelectedProtocol setter below also writes the status back to the
			// context.
			m_tabControler = controler;
			SelectedProtocol = m_tabControler.Toolbar.General.Status;
			// When this differs from the current state it raises CheckedChanged, which writes the
			// same value back to Toolbar.General.Enabled.
			m_chKeepLastConnectedProtocol.Checked = m_tabControler.Toolbar.General.Enabled;
			m_chKeepLastConnectedProtocol.Enabled = SelectedProtocol == Core.Protocol.Auto;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Set the application resource strings in this control
		/// </summary>
		public void ApplyResourceStrings()
		{
			m_groupProtocol.Text = Strings.OBD2ProtocolText;
			m_chKeepLastConnectedProtocol.Text = Strings.StartWithLastConnectedProtocolText;
		}

		private void ShowErrorMessage (Exception err)
		{
			m_tabControler.ErrorBanner.DisplayError (err);
		}

		void OnProtocolChanged (object sender, EventArgs e)
		{
			try
			{
				// Reassigning the current selection pushes it to the context's status without
				// moving the combo, because the index is unchanged.
				SelectedProtocol = SelectedProtocol;
				m_chKeepLastConnectedProtocol.Enabled = SelectedProtocol == Core.Protocol.Auto;
			}
			catch (Exception err)
			{
				ShowErrorMessage (err);
			}
		}

		void OnStartWithLastConnectedProtocol(object sender, EventArgs e)
		{
			try
			{
				// Before Bind there is no context, so a change to the checkbox is not stored
				// anywhere.
				if (m_tabControler != null)
				{
					m_tabControler.Toolbar.General.Enabled = m_chKeepLastConnectedProtocol.Checked;
				}
			}
			catch (Exception err)
			{
				ShowErrorMessage(err);
			}


		}
		#endregion
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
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
		private void InitializeComponent ()
		{
			this.m_groupProtocol = new System.Windows.Forms.GroupBox();
			this.m_cbProtocols = new System.Windows.Forms.ComboBox();
            this.m_chKeepLastConnectedProtocol = new System.Windows.Forms.CheckBox();
            this.m_groupProtocol.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupProtocol
			// 
            this.m_groupProtocol.Controls.Add(this.m_chKeepLastConnectedProtocol);
			this.m_groupProtocol.Controls.Add(this.m_cbProtocols);
			this.m_groupProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_groupProtocol.Location = new System.Drawing.Point(0, 0);
			this.m_groupProtocol.Margin = new System.Windows.Forms.Padding (3, 3, 3, 0);
			this.m_groupProtocol.Name = "groupProtocol";
            this.m_groupProtocol.Size = new System.Drawing.Size(277, 97);
			this.m_groupProtocol.TabIndex = 0;
			this.m_groupProtocol.TabStop = false;
			this.m_groupProtocol.Text = "OBD II &Protocol";
			// 
			// m_cbProtocols
			// 
			this.m_cbProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbProtocols.FormattingEnabled = true;
			this.m_cbProtocols.Location = new System.Drawing.Point(6, 31);
			this.m_cbProtocols.Name = "comboProtocols";
			this.m_cbProtocols.Size = new System.Drawing.Size(220, 21);
			this.m_cbProtocols.TabIndex = 0;
			// Because the handler is wired here, changes to SelectedIndex made in code also run
			// it, not just user picks.
			this.m_cbProtocols.SelectedIndexChanged += new EventHandler (OnProtocolChanged);
			// 
            // m_chKeepLastConnectedProtocol
            // 
            this.m_chKeepLastConnectedProtocol.AutoSize = true;
			this.m_chKeepLastConnectedProtocol.Location = new System.Drawing.Point(6, 64);
            this.m_chKeepLastConnectedProtocol.Name = "chkKeepLastConnectedProtocol";
            this.m_chKeepLastConnectedProtocol.Size = new System.Drawing.Size(184, 17);
            this.m_chKeepLastConnectedProtocol.TabIndex = 1;
            this.m_chKeepLastConnectedProtocol.Text = "Choose last connected protocol on &startup";
            this.m_chKeepLastConnectedProtocol.UseVisualStyleBackColor = true;
            this.m_chKeepLastConnectedProtocol.CheckedChanged += new System.EventHandler(OnStartWithLastConnectedProtocol);
            // 
            // ProtocolSelectorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupProtocol);
			this.Name = "ProtocolTab";
            this.Size = new System.Drawing.Size(277, 97);
            this.m_groupProtocol.ResumeLayout(false);
            this.m_groupProtocol.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
