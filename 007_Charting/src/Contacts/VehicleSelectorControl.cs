/*
 * A user control for picking a stored item from a tree, with a read-only details pane below it.
 * The constructor builds the controls first, then sets the localized text, then registers the node
 * images. Selecting a node fills the pane. Double-clicking a stored-item node sets the hosting
 * form's DialogResult to OK. The tree takes 80% of the height and the details box takes the other
 * 20%.
 */
#region Using statements

using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Annotations;
using Dialogs;
using Resources = WelmeBex.Interfaces.Properties.Resources;

#endregion

namespace Contacts
{
	/// <summary>
	///   UI for selecting a stored vehicle or stored item from a tree, with a details pane for the selection.
	/// </summary>
	public partial class VehicleSelectorControl : UserControl, IHasDisplayOptions, IEnablesButton, IApplyResources
	{
		private IErrorDisplay m_ErrorDisplay;
		private bool m_Flag;
		private System.ComponentModel.IContainer m_Components;
		private TableLayoutPanel m_MainTableLayoutPanel;
		private TreeView m_StorageTreeView;
		private ImageList imgListMain;
		private GroupBox detailGroupBox;
		private RichTextBox m_DetailRTF;

		/// <summary>
		///   Initializes a new instance of the VehicleSelectorControl class.
		/// </summary>
		public VehicleSelectorControl()
		{
			InitializeComponent();
			ApplyResourceStrings();
			// This must come after InitializeComponent, which creates imgListMain. The image keys
			// come from ImageKeys, which resolves them once when that class is first used.
			imgListMain.Images.Add(ImageKeys.VehicleNodeImageKey, Resources.VehicleNode16x16);
			imgListMain.Images.Add(ImageKeys.CalendarImageKey, Resources.Calendar16x16);
		}

		/// <inheritdoc cref="IApplyResources" select="summary"/>
		public void ApplyResourceStrings()
		{
			detailGroupBox.Text = Strings.DetailsText;
		}

		/// <inheritdoc cref="IHasDisplayOptions.TitleText" select="summary"/>
		public string TitleText => Strings.SelectStoredItemCaption;

		/// <inheritdoc cref="IHasDisplayOptions.Icon"/>
		public Icon Icon => Resources.StoredVehicleSelector;

		/// <inheritdoc cref="IEnablesButton.ButtonEnabled" select="summary"/>
		public bool ButtonEnabled => false;

		/// <inheritdoc cref="IEnablesButton.SetButtonState" select="summary"/>
		public event EventHandler<FlagEventArgs> SetButtonState;

		/// <summary>
		///   Clean up the resources used
		/// </summary>
		/// <param name="disposing">
		///   Is this method being called manually?
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// imgListMain was created with m_Components as its container, so disposing the
			// container also disposes the image list.
			if ((disposing) && (m_Components != null)) {
				m_Components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Private Methods

		/// <summary>
		///   Shows the selected stored session's file and time in the details pane
		/// </summary>
		private void m_StorageTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try {
				var itemNode = e.Node as ItemTreeNode;
				// Stored-item nodes show the file name with the full timestamp, while their tree
				// labels show only the short time. Any other node just repeats its own text.
				m_DetailRTF.Text = itemNode != null
					? string.Format((string)StringTable.GetText9518Len18(), itemNode.Item.GetFileName(), itemNode.Item.GetTimeStamp())
					: e.Node.Text;
			}
			catch (Exception ex) {
				// If no error display is set, the exception is silently dropped.
				m_ErrorDisplay?.DisplayError(ex);
			}
		}

		/// <summary>
		///   A double click on a stored session picks it and closes the hosting window with OK
		/// </summary>
		private void m_StorageTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			Form host = FindForm();
			// FindForm returns null when the control is not on a form. Setting DialogResult on a
			// modal form closes it.
			if (e.Node is ItemTreeNode && host != null) {
				host.DialogResult = DialogResult.OK;
			}
		}

		private void InitializeComponent()
		{
			m_Components = new System.ComponentModel.Container();
			m_MainTableLayoutPanel = new TableLayoutPanel();
			m_StorageTreeView = new TreeView();
			imgListMain = new ImageList(m_Components);
			detailGroupBox = new GroupBox();
			m_DetailRTF = new RichTextBox();
			m_MainTableLayoutPanel.SuspendLayout();
			detailGroupBox.SuspendLayout();
			SuspendLayout();
			//
			//m_MainTableLayoutPanel
			//
			m_MainTableLayoutPanel.ColumnCount = 1;
			m_MainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			m_MainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			m_MainTableLayoutPanel.Controls.Add(m_StorageTreeView, 0, 0);
			m_MainTableLayoutPanel.Controls.Add(detailGroupBox, 0, 1);
			m_MainTableLayoutPanel.Dock = DockStyle.Fill;
			m_MainTableLayoutPanel.Location = new Point(0, 0);
			m_MainTableLayoutPanel.Name = "m_MainTableLayoutPanel";
			m_MainTableLayoutPanel.RowCount = 2;
			m_MainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 80f));
			m_MainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
			m_MainTableLayoutPanel.Size = new Size(227, 296);
			m_MainTableLayoutPanel.TabIndex = 0;
			//
			//m_StorageTreeView
			//
			m_StorageTreeView.Dock = DockStyle.Fill;
			m_StorageTreeView.HideSelection = false;
			m_StorageTreeView.ImageIndex = 0;
			m_StorageTreeView.ImageList = imgListMain;
			m_StorageTreeView.Location = new Point(3, 3);
			m_StorageTreeView.Name = "m_StorageTreeView";
			m_StorageTreeView.SelectedImageIndex = 0;
			m_StorageTreeView.Size = new Size(221, 231);
			m_StorageTreeView.TabIndex = 1;
			m_StorageTreeView.AfterSelect += m_StorageTreeView_AfterSelect;
			m_StorageTreeView.NodeMouseDoubleClick += m_StorageTreeView_NodeMouseDoubleClick;
			//
			//imgListMain
			//
			imgListMain.ColorDepth = ColorDepth.Depth32Bit;
			imgListMain.ImageSize = new Size(16, 16);
			imgListMain.TransparentColor = Color.Transparent;
			//
			//detailGroupBox
			//
			detailGroupBox.Controls.Add(m_DetailRTF);
			detailGroupBox.Dock = DockStyle.Fill;
			detailGroupBox.Location = new Point(3, 240);
			detailGroupBox.Name = "detailGroupBox";
			detailGroupBox.Padding = new Padding(5);
			detailGroupBox.Size = new Size(221, 53);
			detailGroupBox.TabIndex = 2;
			detailGroupBox.TabStop = false;
			detailGroupBox.Text = "Details";
			//
			//m_DetailRTF
			//
			m_DetailRTF.BorderStyle = BorderStyle.None;
			m_DetailRTF.Dock = DockStyle.Fill;
			m_DetailRTF.ForeColor = SystemColors.WindowText;
			m_DetailRTF.Location = new Point(5, 18);
			m_DetailRTF.Name = "m_DetailRTF";
			m_DetailRTF.ReadOnly = true;
			m_DetailRTF.Size = new Size(211, 30);
			m_DetailRTF.TabIndex = 1;
			m_DetailRTF.Text = "";
			//
			//VehicleSelectorControl
			//
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(m_MainTableLayoutPanel);
			Name = "StoredVehicleSelector";
			Size = new Size(227, 296);
			m_MainTableLayoutPanel.ResumeLayout(false);
			detailGroupBox.ResumeLayout(false);
			ResumeLayout(false);
		}

		private static class ImageKeys
		{
			public static readonly string VehicleNodeImageKey;
			public static readonly string CalendarImageKey;
			public static readonly string InfoImageKey;

			static ImageKeys()
			{
				VehicleNodeImageKey = (string)StringTable.GetText5710Len22();
				CalendarImageKey = (string)StringTable.GetText6022Len16();
				InfoImageKey = (string)StringTable.GetText6356Len16();
			}
		}

		#endregion
	}
}
