/*
 * Lets the user edit color themes stored as XML skin files. The constructor fills a combo box with
 * one entry for each skin file in ThemeManager.SkinFolder that can be read, and keeps the matching
 * file paths in _allThemeFiles. Choosing an entry loads that file into _dataDocument and builds a
 * tree of the elements whose TypeName is Control. Selecting a tree node shows one color picker for
 * each child element whose TypeName is Color. A picker change writes the color straight into that
 * XML node and enables Save, which writes the whole document back to _filePath and raises Saved.
 */
using App.Localization;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Dashboard
{
    public class ColorThemeEditor : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Tree nodes and color pickers keep references to this document's nodes in their Tag, so
        /// every edit lands here until Save writes the file.
        /// </summary>
        private XmlDocument _dataDocument = null;
        private string _filePath = null;
        /// <summary>
        /// Changed only through _SaveAllowed; Close reads it to decide whether to ask about saving.
        /// </summary>
        private bool _changesSinceLastSave = false;
        private EventHandler _eh_Saved;
        /// <summary>
        /// Runs parallel to the combo box items: entry i is the path for item i, because both get
        /// an entry together only after ReadSkin succeeds.
        /// </summary>
        private List<string> _allThemeFiles = new List<string>();

        /// <summary>
        /// Write-only, so the dirty flag and the Save button's Enabled state always change
        /// together.
        /// </summary>
        private bool _SaveAllowed
        {
            set
            {
                _changesSinceLastSave = value;
                m_saveButton.Enabled = value;
            }
        }

        public ColorThemeEditor()
        {
            InitializeComponent();
            ApplyResourceStrings();
            PopulateThemes();
        }

        public void ApplyResourceStrings()
        {
            m_closeButton.Text = Strings.CloseText;
            m_setToDefaultButton.Text = Strings.SetToDefaultText;
            m_saveButton.Text = Strings.SaveText;
            m_propertyGroupBox.Text = Strings.EditorText;
        }

        private void PopulateThemes()
        {
            m_colorThemeComboBox.Items.Clear();

            // The pattern is "*" followed by DefaultSkinName, so only file names ending in that
            // name are considered.
            foreach (string file in System.IO.Directory.GetFiles(ThemeManager.SkinFolder, string.Format("*{0}", ThemeManager.DefaultSkinName)))
            {
                try
                {
                    // If ReadSkin throws, the catch skips the file before either list gets an
                    // entry, which keeps the indexes aligned.
                    Skin themeFile = ThemeManager.ReadSkin(file);
                    _allThemeFiles.Add(file);
                    m_colorThemeComboBox.Items.Add(themeFile.BeginColor);
                }
                catch
                {
                }
            }

            if (_allThemeFiles.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which loads the first theme; with
                // no files the tree stays empty.
                m_colorThemeComboBox.SelectedIndex = 0;
            }
        }

        private void PopulateAttributes(string filePath)
        {
            m_colorTreeView.Nodes.Clear();

            _dataDocument = new XmlDocument();
            _dataDocument.Load(filePath);
            _filePath = filePath;
            m_saveButton.Enabled = false;

            // Starts at the document's top-level nodes with no parent tree node, so matches found
            // there become tree roots.
            PopulateNodes(_dataDocument.ChildNodes, null);

            m_colorTreeView.ExpandAll();

            if (m_colorTreeView.Nodes.Count > 0)
            {
                m_colorTreeView.SelectedNode = m_colorTreeView.Nodes[0];
            }

            // The document was just reloaded from disk, so it has nothing to save yet.
            _SaveAllowed = false;
        }

        /// <summary>
        /// Recursion goes only through Control-typed elements, so a Control element nested under
        /// any other element is never reached.
        /// </summary>
        private void PopulateNodes(XmlNodeList nodes, TreeNode node)
        {
            foreach (XmlNode xmlNode in nodes)
            {
                if (GetAttributeType(xmlNode) == ThemeScope.Control)
                {
                    TreeNode newNode = new TreeNode(xmlNode.Name);
                    newNode.Tag = xmlNode;

                    if (node == null)
                    {
                        m_colorTreeView.Nodes.Add(newNode);
                    }
                    else
                    {
                        node.Nodes.Add(newNode);
                    }

                    PopulateNodes(xmlNode.ChildNodes, newNode);
                }
            }
        }

        /// <summary>
        /// Returns None for nodes with no attribute collection, such as text nodes, or with no
        /// TypeName attribute. Otherwise Enum.Parse throws on an unknown name, and the calling
        /// event handler reports that through ShowError.
        /// </summary>
        private static ThemeScope GetAttributeType(XmlNode xmlNode)
        {
            if (xmlNode.Attributes == null)
            {
                return ThemeScope.None;
            }

            XmlAttribute xmlAttribute = xmlNode.Attributes["TypeName"];

            if (xmlAttribute == null)
            {
                return ThemeScope.None;
            }

            return (ThemeScope)Enum.Parse(typeof(ThemeScope), xmlAttribute.InnerText);
        }

        private void ShowError(Exception x)
        {
            MessageBox.Show(this, x.Message, Strings.ErrorCaption);
        }

        private void Save()
        {
            _dataDocument.Save(_filePath);
            _SaveAllowed = false;
            OnSaved(EventArgs.Empty);
        }

        /// <summary>
        /// Asks only when there are unsaved edits. Answering No leaves them in _dataDocument, and
        /// both callers then reload or close, so those edits are dropped.
        /// </summary>
        private void Close()
        {
            if (_changesSinceLastSave && MessageBox.Show(this, Strings.SaveColorThemeMessage, Strings.SaveColorThemeCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Save();
            }
        }

        /// <summary>
        /// Walks up Parent until it reaches a Form and closes it.
        /// </summary>
        private void CloseParentForm(Control control)
        {
            if (control is Form)
            {
                ((Form)control).Close();
                return;
            }

            CloseParentForm(control.Parent);
        }

        public event EventHandler Saved
        {
            // Combines the handler with a snapshot and stores the result only if _eh_Saved still
            // equals that snapshot; otherwise it retries with the newer value, so concurrent
            // subscriptions are not lost.
            add
            {
                EventHandler tempHandler = _eh_Saved;
                EventHandler previousHandler;

                do
                {
                    previousHandler = tempHandler;

                    EventHandler newHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    tempHandler = System.Threading.Interlocked.CompareExchange(ref _eh_Saved, newHandler, previousHandler);
                }

                while (tempHandler != previousHandler);
            }

            remove
            {
                EventHandler tempHandler = _eh_Saved;
                EventHandler previousHandler;

                do
                {
                    previousHandler = tempHandler;

                    EventHandler newHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    tempHandler = System.Threading.Interlocked.CompareExchange(ref _eh_Saved, newHandler, previousHandler);
                }

                while (tempHandler != previousHandler);
            }
        }

        protected void OnSaved(EventArgs e)
        {
            // The null check and the call use the same local copy, even if a handler is removed in
            // between.
            EventHandler savedHandler = _eh_Saved;

            if (savedHandler != null)
            {
                savedHandler(this, e);
            }
        }

        public string TitleText
        {
            get
            {
                return Strings.ColorThemeEditorTitle;
            }
        }

        public Icon Icon
        {
            get
            {
                return Images.IconImage156;
            }
        }

        #region InitializeComponents

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_colorThemeComboBox = new System.Windows.Forms.ComboBox();
            this.m_colorTreeView = new System.Windows.Forms.TreeView();
            this.m_tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_setToDefaultButton = new System.Windows.Forms.Button();
            this.m_saveButton = new System.Windows.Forms.Button();
            this.m_propertyGroupBox = new System.Windows.Forms.GroupBox();
            this.m_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_tableLayoutPanel.SuspendLayout();
            this.m_tableLayoutPanel3.SuspendLayout();
            this.m_panel.SuspendLayout();
            this.m_propertyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.m_tableLayoutPanel.Controls.Add(this.m_colorThemeComboBox, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_colorTreeView, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_tableLayoutPanel3, 1, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_panel, 1, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_propertyGroupBox, 1, 1);
            this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.RowCount = 3;
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.m_tableLayoutPanel.Size = new System.Drawing.Size(555, 389);
            this.m_tableLayoutPanel.TabIndex = 1;
            // 
            // m_colorThemeComboBox
            // 
            this.m_colorThemeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_colorThemeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_colorThemeComboBox.FormattingEnabled = true;
            this.m_colorThemeComboBox.Location = new System.Drawing.Point(4, 4);
            this.m_colorThemeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.m_colorThemeComboBox.Name = "m_colorThemeComboBox";
            this.m_colorThemeComboBox.Size = new System.Drawing.Size(187, 24);
            this.m_colorThemeComboBox.TabIndex = 1;
            this.m_colorThemeComboBox.SelectedIndexChanged += new System.EventHandler(this.ColorThemeSelectedIndexChanged);
            // 
            // m_colorTreeView
            // 
            this.m_colorTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_colorTreeView.Location = new System.Drawing.Point(4, 41);
            this.m_colorTreeView.Margin = new System.Windows.Forms.Padding(4);
            this.m_colorTreeView.Name = "m_colorTreeView";
            this.m_colorTreeView.Size = new System.Drawing.Size(187, 307);
            this.m_colorTreeView.TabIndex = 2;
            this.m_colorTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ColorTreeViewAfterSelect);
            // 
            // m_tableLayoutPanel3
            // 
            this.m_tableLayoutPanel3.ColumnCount = 3;
            this.m_tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.m_tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.m_tableLayoutPanel3.Controls.Add(this.m_closeButton, 2, 0);
            this.m_tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableLayoutPanel3.Location = new System.Drawing.Point(195, 352);
            this.m_tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.m_tableLayoutPanel3.Name = "m_tableLayoutPanel3";
            this.m_tableLayoutPanel3.RowCount = 1;
            this.m_tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.m_tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.m_tableLayoutPanel3.Size = new System.Drawing.Size(360, 37);
            this.m_tableLayoutPanel3.TabIndex = 5;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_closeButton.Location = new System.Drawing.Point(273, 3);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(84, 31);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.Text = "XYZ";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.CloseButtonClick);
            // 
            // m_panel
            // 
            this.m_panel.Controls.Add(this.m_setToDefaultButton);
            this.m_panel.Controls.Add(this.m_saveButton);
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(195, 0);
            this.m_panel.Margin = new System.Windows.Forms.Padding(0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(360, 37);
            this.m_panel.TabIndex = 6;
            // 
            // m_setToDefaultButton
            // 
            this.m_setToDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_setToDefaultButton.Location = new System.Drawing.Point(226, 6);
            this.m_setToDefaultButton.Name = "m_setToDefaultButton";
            this.m_setToDefaultButton.Size = new System.Drawing.Size(130, 31);
            this.m_setToDefaultButton.TabIndex = 5;
            this.m_setToDefaultButton.Text = "XYZ";
            this.m_setToDefaultButton.UseVisualStyleBackColor = true;
            this.m_setToDefaultButton.Click += new System.EventHandler(this.SetToDefaultEventHandler);
            // 
            // m_saveButton
            // 
            this.m_saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_saveButton.AutoSize = true;
            this.m_saveButton.Location = new System.Drawing.Point(4, 4);
            this.m_saveButton.Name = "m_saveButton";
            this.m_saveButton.Size = new System.Drawing.Size(75, 31);
            this.m_saveButton.TabIndex = 4;
            this.m_saveButton.Text = "XYZ";
            this.m_saveButton.UseVisualStyleBackColor = true;
            this.m_saveButton.Click += new System.EventHandler(this.SaveButtonClick);
            // 
            // m_propertyGroupBox
            // 
            this.m_propertyGroupBox.Controls.Add(this.m_flowLayoutPanel);
            this.m_propertyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_propertyGroupBox.Location = new System.Drawing.Point(198, 40);
            this.m_propertyGroupBox.Name = "m_propertyGroupBox";
            this.m_propertyGroupBox.Size = new System.Drawing.Size(354, 309);
            this.m_propertyGroupBox.TabIndex = 7;
            this.m_propertyGroupBox.TabStop = false;
            this.m_propertyGroupBox.Text = "XYZ";
            // 
            // m_flowLayoutPanel
            // 
            this.m_flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flowLayoutPanel.Location = new System.Drawing.Point(3, 18);
            this.m_flowLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.m_flowLayoutPanel.Name = "m_flowLayoutPanel";
            this.m_flowLayoutPanel.Size = new System.Drawing.Size(348, 288);
            this.m_flowLayoutPanel.TabIndex = 3;
            // 
            // ColorThemeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ColorThemeEditor";
            this.Size = new System.Drawing.Size(555, 389);
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel3.ResumeLayout(false);
            this.m_panel.ResumeLayout(false);
            this.m_panel.PerformLayout();
            this.m_propertyGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TableLayoutPanel m_tableLayoutPanel;
        private ComboBox m_colorThemeComboBox;
        private TreeView m_colorTreeView;
        private FlowLayoutPanel m_flowLayoutPanel;
        private Button m_saveButton;
        private TableLayoutPanel m_tableLayoutPanel3;
        private Button m_closeButton;
        private Panel m_panel;
        private Button m_setToDefaultButton;
        private GroupBox m_propertyGroupBox;
        private IContainer _components;

        #endregion

        #region EventHandlers

        /// <summary>
        /// Runs when PopulateThemes sets index 0 and on each user choice; Close first offers to
        /// save the theme being left.
        /// </summary>
        private void ColorThemeSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Close();
                PopulateAttributes(_allThemeFiles[m_colorThemeComboBox.SelectedIndex]);
            }
            catch (Exception x)
            {
                ShowError(x);
            }
        }

        private void ColorTreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Rebuilds the editor rows for every selection, removing the previous node's
                // pickers.
                m_flowLayoutPanel.Controls.Clear();

                if (m_colorTreeView.SelectedNode != null)
                {
                    XmlNode node = m_colorTreeView.SelectedNode.Tag as XmlNode;

                    if (node != null)
                    {
                        foreach (XmlNode xmlNode in node.ChildNodes)
                        {
                            // Only Color children get a row; nested Control children appear in the
                            // tree instead.
                            if (GetAttributeType(xmlNode) == ThemeScope.Color)
                            {
                                Label label = new Label();
                                label.Text = xmlNode.Name;
                                label.Font = new Font(Font.FontFamily, 10.0f, FontStyle.Bold);
                                label.TextAlign = ContentAlignment.MiddleRight;

                                ColorPickerComboBox colorPicker = new ColorPickerComboBox();
                                colorPicker.ColorChanged += new EventHandler(ColorPickerColorChanged);
                                colorPicker.Color = ColorTableBase.ParseColor(xmlNode.InnerText);
                                // Tag is assigned after Color, so if setting Color raises
                                // ColorChanged, the handler finds no XmlNode and leaves the
                                // document and dirty flag untouched.
                                colorPicker.Tag = xmlNode;

                                // Each row is a one-row table with two fixed 150-pixel columns:
                                // width 150 + 150 + 5 = 305, height is the label height plus 10.
                                // The flow break puts each row on its own line.
                                TableLayoutPanel tp = new TableLayoutPanel();

                                float width0 = 150.0f;
                                float width1 = 150.0f;

                                tp.RowCount = 1;
                                tp.ColumnCount = 2;
                                tp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width0));
                                tp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width1));

                                tp.Height = label.Height + 10;
                                tp.Width = (int)(width0 + width1) + 5;

                                tp.Controls.Add(label, 0, 0);
                                label.Dock = DockStyle.Fill;
                                tp.Controls.Add(colorPicker, 1, 0);
                                colorPicker.Dock = DockStyle.Fill;

                                m_flowLayoutPanel.Controls.Add(tp);
                                m_flowLayoutPanel.SetFlowBreak(tp, true);
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                ShowError(x);
            }
        }

        private void ColorPickerColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The Tag is the XML element the picker was built from; its text becomes the
                // formatted color.
                XmlNode node = ((Control)sender).Tag as XmlNode;

                if (node != null)
                {
                    node.InnerText = ColorTableBase.FormatColor(((ColorPickerComboBox)sender).Color);
                    _SaveAllowed = true;
                }
            }
            catch (Exception x)
            {
                ShowError(x);
            }
        }

        private void SaveButtonClick(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception x)
            {
                ShowError(x);
            }
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            try
            {
                Close();
                CloseParentForm(this);
            }
            catch (Exception x)
            {
                ShowError(x);
            }
        }

        /// <summary>
        /// On Yes, the default skin is restored and the current file is reloaded from disk, so the
        /// tree shows the restored values. Saved is raised because the file has changed. Unsaved
        /// edits are dropped without the save prompt, since PopulateAttributes replaces the
        /// document.
        /// </summary>
        private void SetToDefaultEventHandler(object sender, EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, Strings.ResetColorThemeMessage, Strings.ResetColorThemeCaption
                    , MessageBoxButtons.YesNo))
                {
                    // The combo items are each skin's BeginColor, and their text is parsed as a
                    // ThemeMode name; Enum.Parse throws if the text is not one.
                    ThemeManager.RestoreDefaultSkin((ThemeMode)Enum.Parse(typeof(ThemeMode), m_colorThemeComboBox.SelectedItem.ToString()));
                    PopulateAttributes(_filePath);
                    OnSaved(EventArgs.Empty);
                }
            }
            catch (Exception x)
            {
                ShowError(x);
            }
        }

        #endregion
    }
}
