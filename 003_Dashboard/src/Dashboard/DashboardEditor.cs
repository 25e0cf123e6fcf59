/*
 * Hosts the editor for a DashboardLayout inside a non-modal DialogHost, opened through OpenEditor
 * against a page's current layout. Attach, and later ApplyPlugin on New or Open, hold the layout
 * in dashboardLayout and subscribe to its ControlSelected and LayoutChanged events. The tree view
 * is rebuilt from the layout whenever it changes, and canvas selection is mirrored into the tree
 * and the property grid. Toolbar, context-menu and button handlers forward edits to the layout.
 * Each handler routes failures to the error banner, so errorBanner must be set by Attach before
 * any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using App;
using Forms2;
using HostEvents;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Resources.General;
using WelmeBex.Resources;

namespace Dashboard {
  public partial class DashboardEditor : UserControl, IHasDisplayOptions, IApplyResources {
    IErrorBanner errorBanner;
    DashboardPageControl pageControl;
    DashboardLayout dashboardLayout;

    public DashboardEditor() {
      InitializeComponent();
      ApplyResourceStrings();
      // Each null entry in availableControls becomes a separator in both Add menus. Every other
      // entry adds its Heading to both menus and maps that heading to its panel's runtime type,
      // which OnAddClicked later instantiates. A repeated heading would make Dictionary.Add throw
      // here.
      foreach (IDataView item in availableControls) {
        if (item == null) {
          ctxmAdd.DropDownItems.Add(new ToolStripSeparator());
          tsbAdd.DropDownItems.Add(new ToolStripSeparator());
        } else {
          ctxmAdd.DropDownItems.Add(item.Heading, null, OnAddClicked);
          tsbAdd.DropDownItems.Add(item.Heading, null, OnAddClicked);
          controlTypes.Add(item.Heading, item.Panel.GetType());
        }
      }
      pgProperties.PropertyValueChanged += propertyGrid1_PropertyValueChanged;
      tvControls.AfterSelect += new TreeViewEventHandler(tvControls_AfterSelect);
    }

    /// <summary>
    /// The extension is inserted into a stored format string, giving the filter used by both file
    /// dialogs.
    /// </summary>
    public static string Filter {
      get { return string.Format(PayloadLoader.ReadText29182Len58(), DefaultExtension); }
    }

    public static string DataDirectory {
      get {
        // Every read of this property makes sure the folder under the documents directory exists,
        // so callers can use the path directly.
        string path = Path.Combine(MainForm.DocumentsDirectory, PayloadLoader.ReadText59640Len20());
        DirectoryHelper.EnsureDirectoryExists(path);
        return path;
      }
    }

    internal static void OpenEditor(IAppContext context, DashboardPageControl page) {
      // DesignTime serves as a single-editor guard. It is set after the dialog is shown and
      // cleared when the dialog closes, so a second call while an editor is open does nothing.
      if (!EditableControl.DesignTime) {
        DashboardEditor editor = new DashboardEditor();
        editor.Attach(context, page.CurrentItem, page);
        DialogHost host = new DialogHost(false);
        host.SetContent(editor);
        host.Show(context.Windows.TopLevelForm);
        // Closing the window clears DesignTime before anything else, so the flag is reset even if
        // saving throws. save(false) offers only Yes or No, which means closing cannot be
        // cancelled. The canvas is then refreshed.
        host.FormClosed += (sender, e) => {
          try {
            EditableControl.DesignTime = false;
            if (editor.dashboardLayout != null) {
              editor.save(false);
              editor.dashboardLayout.RefreshCanvas();
            }
          } catch (Exception ex) {
            editor.exception(ex);
          }
        };
        EditableControl.DesignTime = true;
      }
    }

    /// <summary>
    /// A null layout is allowed. In that case no events are hooked and the tree is left empty.
    /// </summary>
    void Attach(IAppContext context, DashboardLayout dashboard, DashboardPageControl page) {
      errorBanner = context.ErrorBanner;
      pageControl = page;
      dashboardLayout = dashboard;
      if (dashboardLayout != null) {
        dashboardLayout.ControlSelected += new EventHandler<WidgetEventArgs>(Dashboard_DBSelect);
        dashboardLayout.LayoutChanged += new EventHandler(dashboard_DBChanged);
        // dashboardLayout is already assigned at this point. Setting Checked raises
        // CheckedChanged, and the ctxmAutoScale_Click handler writes the same value back into this
        // layout.
        ctxmAutoScale.Checked = dashboardLayout.IsScaling;
        ctxmMaintainAspectRatio.Checked = dashboardLayout.MaintainAspectRatio;
      }
      populateTvControls();
    }

    void exception(Exception ex) {
      errorBanner.DisplayError(ex);
    }

    void tvControls_AfterSelect(object sender, TreeViewEventArgs e) {
      try {
        // Only nodes built for IDataView items carry a Tag, so clicking a plain list node moves no
        // focus.
        IDataView ctrl = e.Node.Tag as IDataView;
        if (ctrl != null) {
          ctrl.Panel.Focus();
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    /// <summary>
    /// Reads dashboardLayout.FilePath without a null check, so a layout must be attached. An
    /// unsaved layout starts in DataDirectory with a stored default name.
    /// </summary>
    void saveDashboard() {
      using (SaveFileDialog f = new SaveFileDialog()) {
        if (!string.IsNullOrEmpty(dashboardLayout.FilePath)) {
          f.InitialDirectory = Path.GetDirectoryName(dashboardLayout.FilePath);
          f.FileName = Path.GetFileName(dashboardLayout.FilePath);
        } else {
          f.InitialDirectory = DataDirectory;
          f.FileName = PayloadLoader.ReadText28166Len18();
        }
        f.DefaultExt = DefaultExtension;
        f.Filter = Filter;
        if (f.ShowDialog() == DialogResult.OK) {
          // When the chosen file already exists, its contents are first copied to a hidden backup
          // whose name is built from the target path. Any earlier backup is deleted before the
          // copy.
          if (File.Exists(f.FileName)) {
            string tempFile = string.Format(PayloadLoader.ReadText27884Len14(), f.FileName);
            if (File.Exists(tempFile)) {
              File.Delete(tempFile);
            }
            File.Copy(f.FileName, tempFile, true);
            FileInfo fi = new FileInfo(tempFile);
            fi.Attributes |= FileAttributes.Hidden;
          }
          dashboardLayout.SaveToFile(f.FileName);
        }
      }
    }

    void ApplyPlugin(DashboardLayout dashboard) {
      // The page is switched to the new layout first, so the canvas shows it even if a later step
      // throws.
      pageControl.SetCurrentItem(dashboard);
      // Handlers are detached from the old layout before dashboardLayout is replaced. Otherwise the old layout
      // would keep raising events into this editor and hold it alive. Delegates compare by target
      // and method, so a new EventHandler here removes the one added earlier.
      if (dashboardLayout != null) {
        dashboardLayout.ControlSelected -= new EventHandler<WidgetEventArgs>(Dashboard_DBSelect);
        dashboardLayout.LayoutChanged -= new EventHandler(dashboard_DBChanged);
      }
      dashboardLayout = dashboard;
      dashboardLayout.ControlSelected += new EventHandler<WidgetEventArgs>(Dashboard_DBSelect);
      dashboardLayout.LayoutChanged += new EventHandler(dashboard_DBChanged);
      // The grid is cleared because its selected object belongs to the layout being replaced.
      pgProperties.SelectedObject = null;
      ctxmAutoScale.Checked = dashboardLayout.IsScaling;
      ctxmMaintainAspectRatio.Checked = dashboardLayout.MaintainAspectRatio;
      populateTvControls();
    }

    /// <summary>
    /// Returns true only when the user picks Cancel, and Cancel is offered only when cancel is
    /// true. If there is no layout or it is unmodified, this returns false without asking.
    /// </summary>
    bool save(bool cancel) {
      bool cancelled = false;
      if (dashboardLayout != null && dashboardLayout.IsModified) {
        MessageBoxButtons dlgButtons;
        if (cancel) {
          dlgButtons = MessageBoxButtons.YesNoCancel;
        } else {
          dlgButtons = MessageBoxButtons.YesNo;
        }
        DialogResult dr = MessageBox.Show(this, Strings.SaveDashboardMessage, Strings.SaveDashboardCaption, dlgButtons);
        if (dr == DialogResult.Yes) {
          saveDashboard();
        } else if (dr == DialogResult.Cancel) {
          cancelled = true;
        }
      }
      return cancelled;
    }

    void populateTvControls() {
      tvControls.SuspendLayout();
      try {
        try {
          // An ObjectDisposedException from clearing the nodes is ignored, and the tree is still
          // rebuilt below.
          tvControls.Nodes.Clear();
        } catch (ObjectDisposedException) { }
        if (dashboardLayout != null) {
          addTreeNode(null, dashboardLayout);
          tvControls.ExpandAll();
        }
      } finally {
        tvControls.ResumeLayout();
      }
    }

    /// <summary>
    /// Recursively mirrors the layout. An IEntryList becomes a node titled with its Title, and its
    /// children come from each entry's Widget. A plain IDataView becomes a leaf labelled with its
    /// Caption. Other types are skipped. A leaf needs a non-null parent, so the top-level item must
    /// be an IEntryList.
    /// </summary>
    void addTreeNode(TreeNode parent, object item) {
      if (item is IEntryList) {
        IEntryList ctrls = (IEntryList)item;
        TreeNode newNode = new TreeNode(ctrls.Title);
        if (parent == null) {
          tvControls.Nodes.Add(newNode);
        } else {
          parent.Nodes.Add(newNode);
        }
        // A list that is also a widget gets a Tag, which lets it be selected and receive the
        // widget context menu.
        if (item is IDataView) {
          newNode.Tag = item;
        }
        foreach (WidgetLayout subCol in ctrls.Entries) {
          addTreeNode(newNode, subCol.Widget);
        }
      } else if (item is IDataView) {
        IDataView ctrl = (IDataView)item;
        TreeNode newNode = new TreeNode(ctrl.Caption);
        newNode.Tag = ctrl;
        parent.Nodes.Add(newNode);
      }
    }

    public static readonly string DefaultExtension = PayloadLoader.ReadText28166Len8();
    /// <summary>
    /// These instances serve only to supply a menu Heading and a panel type. Each null entry
    /// produces a menu separator.
    /// </summary>
    static IDataView[] availableControls = new IDataView[] {
      new AnalogGauge(true),
      new DigitalDisplayWidget(),
      new PowerBarItem(),
      new BoundLinearGauge(),
      new PidLabel(),
      null,
      new AlignedLabel(),
      new DashboardItemHost(),
      null,
      new TripDisplay(),
      new FuelEfficiencyDisplay()
    };

    public static FileNameInfo[] LoadDashboards() {
      List<FileNameInfo> dashboards = new List<FileNameInfo>();
      // Lists files in DataDirectory that match a stored pattern built around DefaultExtension.
      // When none match, a single entry pointing at DashboardPageControl.DatabasePath is returned
      // instead, so the result always has at least one item.
      string[] files = Directory.GetFiles(DataDirectory, string.Format(PayloadLoader.ReadText2954Len10(), DefaultExtension));
      if (files != null && files.Length > 0) {
        foreach (string file in files) {
          dashboards.Add(new FileNameInfo(file));
        }
      } else {
        dashboards.Add(new FileNameInfo(DashboardPageControl.DatabasePath));
      }
      return dashboards.ToArray();
    }

    #region Event Handlers
    private void dashboard_DBChanged(object sender, EventArgs e) {
      try {
        populateTvControls();
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void Dashboard_DBSelect(object sender, WidgetEventArgs e) {
      try {
        // Only direct children of the first root node are compared against the widget. A widget
        // nested deeper leaves the tree selection unchanged.
        if (tvControls.Nodes.Count > 0) {
          foreach (TreeNode node in tvControls.Nodes[0].Nodes) {
            if (node.Tag == (object)e.Widget) {
              tvControls.SelectedNode = node;
              break;
            }
          }
        }
        // A NullReferenceException raised while the grid takes the new item is ignored. Other
        // failures reach the outer handler.
        try {
          pgProperties.SelectedObject = e.Item;
        } catch (NullReferenceException) { }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void tsbNew_Click(object sender, EventArgs e) {
      try {
        errorBanner.ClearError();
        // A true result means the user cancelled the save prompt, so the current layout is kept.
        if (save(true)) {
          return;
        }
        ApplyPlugin(new DashboardLayout());
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void tsbSave_Click(object sender, EventArgs e) {
      try {
        errorBanner.ClearError();
        saveDashboard();
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void tsbOpen_Click(object sender, EventArgs e) {
      try {
        errorBanner.ClearError();
        if (save(true)) {
          return;
        }
        // The tree is rebuilt after the dialog whether or not a file was chosen.
        using (OpenFileDialog f = new OpenFileDialog()) {
          f.InitialDirectory = DataDirectory;
          f.FileName = PayloadLoader.ReadText28166Len18();
          f.DefaultExt = DefaultExtension;
          f.Filter = Filter;
          if (f.ShowDialog() == DialogResult.OK) {
            ApplyPlugin(DashboardLayout.LoadFromFile(f.FileName));
          }
        }
        populateTvControls();
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void propertyGrid1_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e) {
      try {
        // Marks the layout modified so that a later save(...) prompts. The tree is rebuilt because
        // edited titles or captions change the node text.
        dashboardLayout.IsModified = true;
        populateTvControls();
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void tvControls_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
      try {
        // A right-click does not select a node on its own. The node is selected before the menu
        // opens because the menu handlers act on tvControls.SelectedNode. Widget nodes get
        // ctxDelete, and the root is recognised by its text matching Strings.DashboardText and
        // gets ctxBackground.
        if (e.Button == MouseButtons.Right) {
          Point screenPt = tvControls.PointToScreen(new Point(e.X, e.Y));
          if (e.Node.Tag is IDataView) {
            tvControls.SelectedNode = e.Node;
            ctxDelete.Show(screenPt);
          } else if (e.Node.Text.Equals(Strings.DashboardText)) {
            tvControls.SelectedNode = e.Node;
            ctxBackground.Show(screenPt);
          }
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void deleteToolStripMenuItem_Click(object sender, EventArgs e) {
      try {
        if (tvControls.SelectedNode != null) {
          // A selected node without an IDataView Tag passes null to the layout. The same holds for
          // the three handlers below.
          dashboardLayout.RemoveControl(tvControls.SelectedNode.Tag as IDataView);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void ctxmBringtoFront_Click(object sender, EventArgs e) {
      try {
        if (tvControls.SelectedNode != null) {
          dashboardLayout.BringControlToFront(tvControls.SelectedNode.Tag as IDataView);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void ctxmSendtoBack_Click(object sender, EventArgs e) {
      try {
        if (tvControls.SelectedNode != null) {
          dashboardLayout.SendControlToBack(tvControls.SelectedNode.Tag as IDataView);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void ctxmClone_Click(object sender, EventArgs e) {
      try {
        if (tvControls.SelectedNode != null) {
          dashboardLayout.CloneControl(tvControls.SelectedNode.Tag as IDataView);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void ctxmBkgndImg_Click(object sender, EventArgs e) {
      try {
        using (DialogHost dlg = new DialogHost()) {
          ImageSetupControl cpd = new ImageSetupControl();
          cpd.Layout = dashboardLayout.LayoutImageLayout;
          cpd.ImagePath = dashboardLayout.LayoutName;
          cpd.SourceMode = dashboardLayout.LayoutMode;
          dlg.SetContent(cpd);
          // The dialog is preloaded with the layout's current image settings, and these are copied
          // back only when the user confirms with OK.
          if (dlg.ShowDialog(this) == DialogResult.OK) {
            dashboardLayout.LayoutImageLayout = cpd.Layout;
            dashboardLayout.LayoutName = cpd.ImagePath;
            dashboardLayout.LayoutMode = cpd.SourceMode;
          }
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    /// <summary>
    /// Shared by both Add menus. The clicked item's Text is the Heading it was created with, and
    /// that key selects the type in controlTypes. The panel type is created with its parameterless
    /// constructor, and a type that is not an IDataView passes null to AddControl.
    /// </summary>
    private void OnAddClicked(object sender, EventArgs e) {
      try {
        ToolStripItem tsi = sender as ToolStripItem;
        if (tsi != null && controlTypes.ContainsKey(tsi.Text)) {
          dashboardLayout.AddControl(Activator.CreateInstance(controlTypes[tsi.Text]) as IDataView);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    /// <summary>
    /// This is wired to CheckedChanged rather than Click, so it also runs when Attach or
    /// ApplyPlugin set Checked in code.
    /// </summary>
    private void ctxmAutoScale_Click(object sender, EventArgs e) {
      try {
        dashboardLayout.IsScaling = ctxmAutoScale.Checked;
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void ctxmMaintainAspectRatio_Click(object sender, EventArgs e) {
      try {
        dashboardLayout.MaintainAspectRatio = ctxmMaintainAspectRatio.Checked;
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void ctxmBackColor_Click(object sender, EventArgs e) {
      try {
        using (ColorDialog dlg = new ColorDialog()) {
          if (dlg.ShowDialog() == DialogResult.OK) {
            dashboardLayout.BackgroundColor = dlg.Color;
          }
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }
    #endregion // Event Handlers
    #region Buttons
    /// <summary>
    /// Scope to either all controls or the focused control
    /// </summary>
    private bool scope = true;
    
    /// <summary>
    /// Each click flips scope and the caption together. true shows AllText and false shows
    /// FocusedText, and the move buttons pass this flag on.
    /// </summary>
    private void btnScope_Click(object sender, EventArgs e) {
      try {
        scope = !scope;
        btnAll.Text = scope ? Strings.AllText : Strings.FocusedText;
      } catch (Exception ex) {
        exception(ex);
      }
    }


    /// <summary>
    /// Each move handler passes a different Severity value as the direction to MoveControls,
    /// together with the current scope. The three handlers below follow the same pattern.
    /// </summary>
    private void btnLeft_Click(object sender, EventArgs e) {
      try {
        if (dashboardLayout != null) {
          dashboardLayout.MoveControls(Severity.High, scope);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void btnRight_Click(object sender, EventArgs e) {
      try {
        if (dashboardLayout != null) {
          dashboardLayout.MoveControls(Severity.Critical, scope);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void btnUp_Click(object sender, EventArgs e) {
      try {
        if (dashboardLayout != null) {
          dashboardLayout.MoveControls(Severity.Low, scope);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void btnDown_Click(object sender, EventArgs e) {
      try {
        if (dashboardLayout != null) {
          dashboardLayout.MoveControls(Severity.Medium, scope);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void btnScaleUp_Click(object sender, EventArgs e) {
      try {
        if (dashboardLayout != null) {
          // A step of +1 grows and -1 shrinks the controls. Unlike the move handlers, scope is not
          // passed here.
          dashboardLayout.ResizeControls(1);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    }

    private void btnScaleDown_Click(object sender, EventArgs e) {
      try {
        if (dashboardLayout != null) {
          dashboardLayout.ResizeControls(-1);
        }
      } catch (Exception ex) {
        exception(ex);
      }
    } 
    #endregion // Buttons
  }
}
