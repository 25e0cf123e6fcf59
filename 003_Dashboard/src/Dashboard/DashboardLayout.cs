using Forms2;
using Core;
using HostEvents;
using App;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Dashboard
{
    /// <summary>
    /// Dashboard.
    /// </summary>
    internal class DashboardLayout : IThemable, IDisposable, IEntryList, IPlotHost
    {
        private static readonly string formatText;

        private List<WidgetLayout> widgets;

        private ScalingPanel canvas;

        private string filePath;

        private bool isModified;

        private ImageBackground background;

        private bool isScaling;

        private Color backgroundColor;

        private bool themeApplied;

        private Skin skin;

        private IAppContext appContext;

        static DashboardLayout()
        {
            formatText = PayloadLoader.ReadFormatValue();
        }

        /// <summary>
        /// Instantiates a Dashboard.
        /// </summary>
        public DashboardLayout()
            : base()
        {
            widgets = new List<WidgetLayout>();

            canvas = new ScalingPanel();
            
            backgroundColor = Color.Transparent;

            background = new ImageBackground(canvas);
        }

        /// <summary>
        /// String that identifies this type.
        /// </summary>
        public string Title
        {
            get
            {
                return Strings.DashboardText;
            }
        }

        /// <summary>
        /// Controls on this Dashboard.
        /// </summary>
        public List<WidgetLayout> Entries
        {
            get
            {
                return widgets;
            }
        }

        /// <summary>
        /// Control used to display and edit this Dashboard.
        /// </summary>
        public Control Canvas
        {
            get
            {
                return canvas;
            }
        }

        /// <summary>
        /// Width of this Dashboard.
        /// </summary>
        public int CanvasWidth
        {
            get
            {
                return canvas.Width;
            }

            set
            {
                canvas.Width = value;
            }
        }

        /// <summary>
        /// Height of this Dashboard.
        /// </summary>
        public int CanvasHeight
        {
            get
            {
                return canvas.Height;
            }

            set
            {
                canvas.Height = value;
            }
        }

        /// <summary>
        /// Source file path of this Dashboard.
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePath;
            }
        }
     
        /// <summary>
        /// Flag that indicates whether this Dashboard has changed.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return isModified;
            }

            set
            {
                isModified = value;
            }
        }

        /// <summary>
        /// Background of this Dashboard.
        /// </summary>
        public ImageBackground Background
        {
            get
            {
                return background;
            }
        }

        /// <summary>
        /// Maintain the Aspect Ration of this Dashboard.
        /// </summary>
        public bool MaintainAspectRatio
        {
            get
            {
                return canvas.ScalingEnabled;
            }

            set
            {
                // The modified flag is raised only on an actual change.
                if (canvas.ScalingEnabled != value)
                {
                    isModified = true;
                    canvas.ScalingEnabled = value;
                }
            }
        }

        /// <summary>
        /// Maintain the aspect ration of controls that are added to this Dashboard.
        /// </summary>
        public bool IsScaling
        {
            get
            {
                return isScaling;
            }

            set
            {
                if (isScaling != value)
                {
                    isScaling = value;

                    // Only existing widgets are updated here; widgets added later take the value
                    // in AddControl and LoadFromFile.
                    foreach (WidgetLayout ls in widgets)
                    {
                        ((EditableControl)ls.Widget.Panel).MaintainAspectRatio = isScaling;
                    }
                }
            }
        }         

        /// <summary>
        /// Background color of the container of this Dashboard.
        /// </summary>
        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }

            set
            {
                backgroundColor = value;

                // Transparent is stored but not pushed to the canvas, so setting it keeps whatever
                // BackColor the canvas already has.
                if (BackgroundColor != Color.Transparent)
                {
                    canvas.BackColor = backgroundColor;
                }
            }
        }

        /// <summary>
        /// Scale all of the controls in this Dashboard.
        /// </summary>
        /// <param name="ratio">Scale ration to use to scale controls</param>
        /// <param name="ignoreFocusedEditcontrol">Whether or not to ignore the focused edit control</param>
        /// <param name="scaleOption">Which dimension to force as equal proportions</param>
        public void ScaleControls(float ratio, bool ignoreFocusedEditcontrol, Stage scaleOption)
        {
            float widthRatio = ratio;
            float heightRatio = ratio;

            switch (scaleOption)
            {
                // Any Stage other than Testing and Release scales both dimensions by ratio.
                case Stage.Testing:     // force height to be equal proportions
                    heightRatio = 1.0f;
                    break;

                case Stage.Release:     // force width to be equal proportions
                    widthRatio = 1.0f;
                    break;
            }

            // E.g. ratio 1.1 with Stage.Testing gives (1.1, 1.0): only width grows.
            SizeF Scale = new SizeF(widthRatio, heightRatio);

            foreach (WidgetLayout ls in widgets)
            {
                EditableControl editControl = ls.Widget.Panel as EditableControl;

                // With ignoreFocusedEditcontrol true every widget is scaled; otherwise only the
                // focused EditableControl is. Non-editable panels are scaled only in the first
                // case.
                if (ignoreFocusedEditcontrol || (editControl != null && editControl.IsFocused))     // only scale focused edit control - or ingore the focused edit control
                {
                    ls.Widget.Panel.Scale(Scale);
                }
            }

            // Marked modified even when no widget matched the filter.
            isModified = true;
        }

        /// <summary>
        /// Scale all of the controls in this Dashboard.
        /// </summary>
        /// <param name="addpixels">Number of pixels to add</param>
        public void ResizeControls(int addpixels)
        {
            // Stage.Development falls through the switch, so both dimensions grow; only the
            // focused control is changed.
            ResizeControls(addpixels, false, Stage.Development);
        }

        /// <summary>
        /// Scale all of the controls in this Dashboard.
        /// </summary>
        /// <param name="addpixels">Number of pixels to add</param>
        /// <param name="ignoreFocusedEditcontrol">Whether or not to ignore the focused edit control</param>
        /// <param name="scaleOption">Which dimension to force as equal proportions</param>
        public void ResizeControls(int addpixels, bool ignoreFocusedEditcontrol, Stage scaleOption)
        {
            int widthAdd = addpixels;
            int heightAdd = addpixels;

            switch (scaleOption)
            {
                case Stage.Testing:     // force height to be equal proportions
                    heightAdd = 0;
                    break;

                case Stage.Release:     // force width to be equal proportions
                    widthAdd = 0;
                    break;
            }

            foreach (WidgetLayout ls in widgets)
            {
                EditableControl editControl = ls.Widget.Panel as EditableControl;

                if (ignoreFocusedEditcontrol || (editControl != null && editControl.IsFocused))     // only scale focused edit control - or ingore the focused edit control
                {
                    // Growing by twice the amount and shifting left/top by the amount keeps the
                    // centre fixed, e.g. addpixels 5 turns a 100-wide panel at Left 50 into 110
                    // wide at Left 45. A negative value shrinks the same way.
                    ls.Widget.Panel.Width += (2 * widthAdd);
                    ls.Widget.Panel.Height += (2 * heightAdd);
                    ls.Widget.Panel.Left -= widthAdd;
                    ls.Widget.Panel.Top -= heightAdd;
                }
            }

            isModified = true;
        }

        /// <summary>
        /// Move all of the controls in this Dashboard.
        /// </summary>
        /// <param name="direction">Direction to move controls</param>
        /// <param name="ignoreFocusedEditcontrol">Whether or not to ignore the focused edit control</param>
        public void MoveControls(Severity direction, bool ignoreFocusedEditcontrol)
        {
            int xAdd = 0;
            int yAdd = 0;

            // An unlisted Severity leaves both offsets zero, so nothing moves but the layout is
            // still marked modified.
            switch (direction)
            {
                case Severity.Low:     // Up
                    yAdd = -1;
                    break;

                case Severity.Medium:     // Down
                    yAdd = 1;
                    break;

                case Severity.High:     // Left
                    xAdd = -1;
                    break;

                case Severity.Critical:     // Right
                    xAdd = 1;
                    break;
            }

            foreach (WidgetLayout ls in widgets)
            {
                EditableControl editControl = ls.Widget.Panel as EditableControl;

                if (ignoreFocusedEditcontrol || (editControl != null && editControl.IsFocused))     // only scale focused edit control - or ingore the focused edit control
                {
                    ls.Widget.Panel.Left += xAdd;
                    ls.Widget.Panel.Top += yAdd;
                }
            }

            isModified = true;
        }

        /// <summary>
        /// Add a control to this Dashboard.
        /// </summary>
        /// <param name="myControl">Control to add</param>
        public void AddControl(IDataView myControl)
        {
            // The panel must be an EditableControl; the casts below throw otherwise, after the
            // widget is already in the list and on the canvas.
            widgets.Add(new WidgetLayout(myControl));

            canvas.Controls.Add(myControl.Panel);

            myControl.Panel.Tag = myControl;

            myControl.Panel.GotFocus += new EventHandler(OnControlGotFocus);

            ((EditableControl)myControl.Panel).DeleteMe += new EventHandler(OnControlDeleteMe);
            ((EditableControl)myControl.Panel).BringToFront += new EventHandler(OnControlBringToFront);
            ((EditableControl)myControl.Panel).SendToBack += new EventHandler(OnControlSendToBack);
            ((EditableControl)myControl.Panel).CloneMe += new EventHandler(OnControlCloneMe);

            ((EditableControl)myControl.Panel).MaintainAspectRatio = IsScaling;

            myControl.Panel.Click += new EventHandler(OnControlClick);

            myControl.Panel.LocationChanged += new EventHandler(OnControlMovedOrResized);
            myControl.Panel.SizeChanged += new EventHandler(OnControlMovedOrResized);

            // A theme set earlier through SetColorTheme is applied to new controls too, so clones
            // and additions match the rest.
            if (skin != null)
            {
                ThemeManager.ApplyToControl(myControl.Panel, skin, false);
            }

            if (appContext != null)
            {
                myControl.ApplyTheme(appContext);
            }

            // New controls go to the front of both the list and the z-order, then take focus,
            // which selects them in design mode.
            BringControlToFront(myControl);
            myControl.Panel.Focus();

            isModified = true;

            RaiseLayoutChanged(EventArgs.Empty);

            RaiseControlsModified(EventArgs.Empty);
        }

        /// <summary>
        /// Delete a control from this Dashboard.
        /// </summary>
        /// <param name="myControl">Control to delete</param>
        public void RemoveControl(IDataView myControl)
        {
            if (myControl != null)
            {
                DeleteControl(myControl.Panel);
            }
        }

        /// <summary>
        /// Delete a control from this Dashboard.
        /// </summary>
        /// <param name="control">Control to delete</param>
        private void DeleteControl(Control control)
        {
            // Nothing is removed unless the user confirms; a No answer leaves the layout and
            // isModified unchanged.
            if (MessageBox.Show(Strings.DeleteDashboardControlMessage, Strings.DeleteDashboardControlCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Handlers are detached with new delegate instances; this works because removal
                // matches by target and method, not by delegate identity.
                control.GotFocus -= new EventHandler(OnControlGotFocus);

                ((EditableControl)control).DeleteMe -= new EventHandler(OnControlDeleteMe);
                ((EditableControl)control).BringToFront -= new EventHandler(OnControlBringToFront);
                ((EditableControl)control).SendToBack -= new EventHandler(OnControlSendToBack);
                ((EditableControl)control).CloneMe -= new EventHandler(OnControlCloneMe);

                control.Click -= new EventHandler(OnControlClick);

                control.LocationChanged -= new EventHandler(OnControlMovedOrResized);
                control.SizeChanged -= new EventHandler(OnControlMovedOrResized);

                canvas.Controls.Remove(control);

                // Breaking right after Remove keeps the foreach from continuing over a changed
                // list.
                foreach (WidgetLayout ls in widgets)
                {
                    if (ls.Widget.Panel == control)
                    {
                        widgets.Remove(ls);
                        break;
                    }
                }

                IDataView myControl = control.Tag as IDataView;

                if (myControl != null)
                {
                    // The owner is disposed after its panel leaves the canvas, so the canvas never
                    // holds a disposed control.
                    myControl.Dispose();
                }

                isModified = true;

                RaiseLayoutChanged(EventArgs.Empty);

                RaiseControlsModified(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Make this dash react to a change in its container size.
        /// </summary>
        public void StretchControlsToFill()
        {
            // Anchoring all four sides makes each control stretch with the canvas instead of
            // keeping a fixed size.
            foreach (Control control in canvas.Controls)
            {
                control.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            }
        }

        /// <summary>
        /// Save this Dashboard to file in the specified path.
        /// </summary>
        /// <param name="path">Path of file to save to</param>
        public void SaveToFile(string path)
        {
            // The document is written to a temporary file first and copied over the target only
            // after writing completes, so a failure while writing leaves the existing file at path
            // untouched.
            string savePath = Path.GetTempFileName();

            // filePath is updated before writing, so it already names the new path even if the
            // save then throws.
            filePath = path;

            using (FileStream fileStream = new FileStream(savePath, FileMode.Create))
            {
                XmlTextWriter xtw = new XmlTextWriter(fileStream, Encoding.UTF8);

                xtw.Formatting = Formatting.Indented;
                xtw.Indentation = 2;
                xtw.Namespaces = false;

                xtw.WriteStartDocument();

                // Invariant culture name is stored in the root so loading can parse values with
                // the culture they were written in.
                CultureInfo myCulture = CultureInfo.InvariantCulture;

                xtw.WriteStartElement(PayloadLoader.ReadText1482Len18());  // write the root element

                xtw.WriteAttributeString(PayloadLoader.ReadCultureAttribute(), myCulture.Name);
                xtw.WriteAttributeString(PayloadLoader.ReadFormatAttribute(), formatText);
                xtw.WriteAttributeString(PayloadLoader.ReadText57236Len10(), CanvasWidth.ToString());
                xtw.WriteAttributeString(PayloadLoader.ReadText57040Len12(), CanvasHeight.ToString());
                xtw.WriteAttributeString(PayloadLoader.ReadText56880Len18(), MaintainAspectRatio.ToString());

                xtw.WriteAttributeString(PayloadLoader.ReadText56438Len38(), IsScaling.ToString());

                // Transparent is the unset state and is not written; loading then leaves the
                // constructor default of Transparent.
                if (BackgroundColor != Color.Transparent)
                {
                    xtw.WriteAttributeString(PayloadLoader.ReadText77064Len30(), Styling.ColorText.ToText(BackgroundColor));
                }

                WriteContent(xtw, myCulture);

                xtw.WriteEndElement();
                xtw.Close();

                fileStream.Close();
            }

            // isModified is cleared before the copy, so a failing File.Copy leaves the layout
            // marked unmodified although path was not replaced.
            isModified = false;

            // Overwrites any existing file at path; the temporary file is not removed here.
            File.Copy(savePath, path, true);
        }

        /// <summary>
        /// Save to xml.
        /// </summary>
        /// <param name="xtw">Stream to save to</param>
        /// <param name="myCulture">Culture to use</param>
        private void WriteContent(XmlWriter xtw, CultureInfo myCulture)
        {
            xtw.WriteStartElement(PayloadLoader.ReadText1584Len20());

            background.WriteXml(xtw, myCulture);

            xtw.WriteEndElement();

            xtw.WriteStartElement(PayloadLoader.ReadText50692Len20());

            foreach (WidgetLayout ls in widgets)
            {
                xtw.WriteStartElement(PayloadLoader.ReadText54216Len32());

                ls.WriteXml(xtw, myCulture);

                xtw.WriteEndElement();
            }

            xtw.WriteEndElement();
        }

        /// <summary>
        /// Restore a Dashboard from file with the specified path.
        /// </summary>
        /// <param name="path">Path of file to load from</param>
        /// <returns>Dashboard object</returns>
        public static DashboardLayout LoadFromFile(string path)
        {
            DashboardLayout dashboard = new DashboardLayout();

            dashboard.filePath = path;

            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileStream);

                XmlNode rootNode = Support.XmlNodeLocator.FindNode(PayloadLoader.ReadText1482Len18(), xmlDocument.ChildNodes);

                if (rootNode != null)
                {
                    // The culture attribute is required: a missing one throws on the null
                    // attribute, and an unknown name throws from GetCultureInfo.
                    CultureInfo savedCulture = CultureInfo.GetCultureInfo(rootNode.Attributes[PayloadLoader.ReadCultureAttribute()].Value);

                    // Width and height are required and parsed with the current culture, not
                    // savedCulture; a missing attribute throws.
                    dashboard.CanvasWidth = int.Parse(rootNode.Attributes[PayloadLoader.ReadText57236Len10()].Value);
                    dashboard.CanvasHeight = int.Parse(rootNode.Attributes[PayloadLoader.ReadText57040Len12()].Value);

                    // The aspect-ratio and scaling attributes are optional so older files without
                    // them still load, keeping the defaults of false.
                    XmlAttribute preserveAspectRatioNode = rootNode.Attributes[PayloadLoader.ReadText56880Len18()];

                    if (preserveAspectRatioNode != null)
                    {
                        dashboard.MaintainAspectRatio = bool.Parse(preserveAspectRatioNode.Value);
                    }

                    if (rootNode.Attributes[PayloadLoader.ReadText56438Len38()] != null)
                    {
                        // Set before the widgets are read, so each loaded widget below picks up
                        // this value for MaintainAspectRatio.
                        dashboard.IsScaling = bool.Parse(rootNode.Attributes[PayloadLoader.ReadText56438Len38()].Value);
                    }

                    if (rootNode.Attributes[PayloadLoader.ReadText77064Len30()] != null)
                    {
                        dashboard.BackgroundColor = Styling.ColorText.FromText(rootNode.Attributes[PayloadLoader.ReadText77064Len30()].Value);
                    }

                    XmlNode backgroundNode = Support.XmlNodeLocator.FindNode(PayloadLoader.ReadText1584Len20(), rootNode.ChildNodes);

                    if (backgroundNode != null)
                    {
                        dashboard.LoadBackground(backgroundNode);
                    }

                    XmlNode controlsNode = Support.XmlNodeLocator.FindNode(PayloadLoader.ReadText50692Len20(), rootNode.ChildNodes);

                    if (controlsNode != null)
                    {
                        // Child nodes with other names are skipped. Widgets are added in file
                        // order, which is the same order WriteContent used.
                        foreach (XmlNode node in controlsNode.ChildNodes)
                        {
                            if (node.Name == PayloadLoader.ReadText54216Len32())
                            {
                                WidgetLayout control = WidgetLayout.LoadXml(node, savedCulture);   // control is owner of the EditableControl returned by 'load'                             

                                dashboard.widgets.Add(control);

                                // The panel is parented before ApplyLayout so the layout is
                                // applied against the canvas it will live in.
                                dashboard.canvas.Controls.Add(control.Widget.Panel);

                                control.ApplyLayout();

                                // The Tag holds the widget's IDataView so Bring/Send handlers can
                                // map a panel back to its owner.
                                control.Widget.Panel.Tag = control.Widget;

                                control.Widget.Panel.GotFocus += new EventHandler(dashboard.OnControlGotFocus);

                                ((EditableControl)control.Widget.Panel).DeleteMe += new EventHandler(dashboard.OnControlDeleteMe);
                                ((EditableControl)control.Widget.Panel).BringToFront += new EventHandler(dashboard.OnControlBringToFront);
                                ((EditableControl)control.Widget.Panel).SendToBack += new EventHandler(dashboard.OnControlSendToBack);
                                ((EditableControl)control.Widget.Panel).CloneMe += new EventHandler(dashboard.OnControlCloneMe);

                                control.Widget.Panel.Click += new EventHandler(dashboard.OnControlClick);

                                control.Widget.Panel.LocationChanged += new EventHandler(dashboard.OnControlMovedOrResized);
                                control.Widget.Panel.SizeChanged += new EventHandler(dashboard.OnControlMovedOrResized);

                                ((EditableControl)control.Widget.Panel).MaintainAspectRatio = dashboard.IsScaling;
                            }
                        }
                    }
                }
            }

            // dashboard is never null here; this only clears the modified flag that the property
            // setters above raised during loading.
            if (dashboard != null)
            {
                // Setting width, height and flags through properties during loading marks the
                // layout modified; it is reset so a freshly loaded file is clean.
                dashboard.isModified = false;
            }

            return dashboard;
        }

        /// <summary>
        /// Load from xml.
        /// </summary>
        /// <param name="node">Xml node</param>
        private void LoadBackground(XmlNode node)
        {
            // The background is loaded only when its expected child element exists, so an empty
            // background element keeps the default background.
            if (node[PayloadLoader.ReadText1606Len10()] != null)
            {
                background.LoadXml(node);
            }
        }

        /// <summary>
        /// Set Colordisplay object.
        /// </summary>
        /// <param name="display">ColorDisplay object</param>
        public void SetColorTheme(Skin display)
        {
            skin = display;

            ThemeManager.ApplyToChildren(canvas, display);

            // Reapplied after the theme so an explicit dashboard colour wins over the theme's
            // colour for the canvas.
            if (BackgroundColor != Color.Transparent)
            {
                canvas.BackColor = BackgroundColor;
            }
        }

        /// <summary>
        /// Display an error that has been generated by this object on the UI.
        /// </summary>
        /// <param name="ex">Exception of the error</param>
        private void ShowError(Exception ex)
        {
            // Errors are dropped silently until ApplyTheme supplies a context.
            if (appContext != null)
            {
                appContext.ErrorBanner.DisplayError(ex);
            }
        }

        /// <summary>
        /// Bring the control to the front.
        /// </summary>
        /// <param name="myControl">Owner of control to bring to the front</param>
        public void BringControlToFront(IDataView myControl)
        {
            MoveControlInOrder(myControl, true);
        }

        /// <summary>
        /// Send the control to the back.
        /// </summary>
        /// <param name="myControl">Owner of control to send to the back</param>
        public void SendControlToBack(IDataView myControl)
        {
            MoveControlInOrder(myControl, false);
        }
        
        /// <summary>
        /// Bring the control to the browsable list and the front.
        /// </summary>
        /// <param name="myControl">Owner of control to bring to the front</param>
        /// <param name="frontBack">True if control is coming to the front, false if control is going to the back</param>
        private void MoveControlInOrder(IDataView myControl, bool frontBack)
        {
            if (myControl != null)
            {
                WidgetLayout control = null;

                foreach (WidgetLayout ls in widgets)
                {
                    if (ls.Widget == myControl)
                    {
                        control = ls;
                        break;
                    }
                }

                if (control != null)
                {
                    widgets.Remove(control);

                    // Index 0 is both the list front and the top of the Windows Forms z-order, so
                    // the two orders stay in step; the back is the last index in each.
                    if (frontBack == true)
                    {
                        widgets.Insert(0, control);
                        canvas.Controls.SetChildIndex(myControl.Panel, 0);
                    }
                    else
                    {
                        widgets.Add(control);
                        canvas.Controls.SetChildIndex(myControl.Panel, canvas.Controls.Count - 1);
                    }
                }

                // Raised even when myControl is not on this dashboard.
                isModified = true;                

                RaiseLayoutChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clone the specified control.
        /// </summary>
        /// <param name="myControl">Owner of control to clone</param>
        public void CloneControl(IDataView myControl)
        {
            if (myControl != null)
            {
                // The clone is detached from any parent before AddControl places it on this
                // canvas.
                myControl = myControl.Clone();

                myControl.Panel.Parent = null;

                AddControl(myControl);
            }
        }

        /// <summary>
        /// Refresh the display.
        /// </summary>
        public void RefreshCanvas()
        {
            canvas.Refresh();
        }

        /// <summary>
        /// Background text of the container of this Dashboard.
        /// </summary>
        public string LayoutName
        {
            get
            {
                return background.ImagePath;
            }

            set
            {
                isModified = true;
                
                background.ImagePath = value;
            }
        }

        /// <summary>
        /// Background image layout of the container of this Dashboard.
        /// </summary>
        public ImageLayout LayoutImageLayout
        {
            get
            {
                return background.BackgroundLayout;
            }

            set
            {
                isModified = true;

                background.BackgroundLayout = value;
            }
        }

        /// <summary>
        /// Background image of the container of this Dashboard.
        /// </summary>
        public ExportMode LayoutMode
        {
            get
            {
                return background.StorageMode;
            }

            set
            {
                isModified = true;
                
                background.StorageMode = value;
            }
        }

        /// <summary>
        /// Pass main preferences to a restored object that requires it.
        /// </summary>
        /// <param name="iprefs">Reference to Main object</param>
        public void ApplyTheme(IAppContext iprefs)
        {
            // Only the first call takes effect; later calls with another context are ignored.
            if (!themeApplied)
            {
                appContext = iprefs;
                // An item added or deleted changes the PIDs the monitor reads for this dashboard.
                ControlsModified += (sender, e) => appContext.PidMonitor.UpdateSubscriptions();

                foreach (WidgetLayout ls in widgets)
                {
                    ls.ApplyTheme(iprefs);
                }

                themeApplied = true;
            }
        }

        private void OnControlGotFocus(object sender, EventArgs e)
        {
            try
            {
                // Selection is reported only in design mode, so focus changes at run time raise no
                // event.
                if (EditableControl.DesignTime)
                {
                    IDataView control = sender as IDataView;

                    // Assumes the sender is the IDataView itself; a panel that is not one throws
                    // here and the error goes to ShowError.
                    RaiseControlSelected(new WidgetEventArgs(control.Layout, control));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnControlBringToFront(object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)sender;

                BringControlToFront(control.Tag as IDataView);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnControlSendToBack(object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)sender;

                SendControlToBack(control.Tag as IDataView);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnControlDeleteMe(object sender, EventArgs e)
        {
            try
            {
                DeleteControl((Control)sender);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnControlCloneMe(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not an IDataView makes CloneControl do nothing.
                CloneControl(sender as IDataView);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnControlClick(object sender, EventArgs e)
        {
            try
            {
                RaiseControlClicked(sender, e);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Fires for every move and resize, including the ones made by canvas scaling, so scaling
        /// marks the layout modified.
        /// </summary>
        private void OnControlMovedOrResized(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// A control on this Dashboard received the focus in design mode.
        /// </summary>
        public event EventHandler<WidgetEventArgs> ControlSelected;

        /// <summary>
        /// Notify that a 'ControlSelected' event has occurred.
        /// </summary>
        /// <param name="e">WidgetEventArgs object</param>
        protected void RaiseControlSelected(WidgetEventArgs e)
        {
            EventHandler<WidgetEventArgs> handler = ControlSelected;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Control was added to, deleted from or reordered on this Dashboard.
        /// </summary>
        public event EventHandler LayoutChanged;

        /// <summary>
        /// Notify that a 'LayoutChanged' event has occurred.
        /// </summary>
        /// <param name="e">EventArgs object</param>
        protected void RaiseLayoutChanged(EventArgs e)
        {
            EventHandler handler = LayoutChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Mouse was clicked on this Dashboard.
        /// </summary>
        public event EventHandler ControlClicked;

        /// <summary>
        /// Notify that a 'DashboardClicked' event has occurred.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">EventArgs object</param>
        protected void RaiseControlClicked(object sender, EventArgs e)
        {
            EventHandler handler = ControlClicked;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Release resources.
        /// </summary>
        public void Dispose()
        {
            // Each widget is unhooked before disposal so no handler can call back into this
            // disposed layout.
            foreach (WidgetLayout ls in widgets)
            {
                ls.Widget.Panel.Tag = null;
                
                ls.Widget.Panel.GotFocus -= new EventHandler(OnControlGotFocus);

                ((EditableControl)ls.Widget.Panel).DeleteMe -= new EventHandler(OnControlDeleteMe);
                ((EditableControl)ls.Widget.Panel).BringToFront -= new EventHandler(OnControlBringToFront);
                ((EditableControl)ls.Widget.Panel).SendToBack -= new EventHandler(OnControlSendToBack);
                ((EditableControl)ls.Widget.Panel).CloneMe -= new EventHandler(OnControlCloneMe);

                ls.Widget.Panel.Click -= new EventHandler(OnControlClick);

                ls.Widget.Panel.LocationChanged -= new EventHandler(OnControlMovedOrResized);
                ls.Widget.Panel.SizeChanged -= new EventHandler(OnControlMovedOrResized);

                ((EditableControl)ls.Widget.Panel).UnSubscribeEvents();

                ls.Widget.Dispose();
            }

            // The list is cleared only after the loop so it is not changed during enumeration.
            widgets.Clear();
            canvas.Controls.Clear();
            canvas.Dispose();

            background.Dispose();

            // Unregisters only if a context was received through ApplyTheme.
            if (appContext != null)
            {
                appContext.PidMonitor.Unregister(this);
            }
        }

        /// <summary>
        /// PIDs used on this Dashboard.
        /// </summary>
        public PidCodepoint[] Assets
        {
            get
            {
                List<PidCodepoint> uiPIDs = new List<PidCodepoint>();

                foreach (WidgetLayout ls in widgets)
                {
                    if (ls.Widget.ValueSource != null)
                    {
                        PidCodepoint[] controlPIDs = ls.Widget.ValueSource.GetChildren();
                        
                        // Widgets without a PID source or returning null contribute nothing.
                        if (controlPIDs != null)
                        {
                            foreach (PidCodepoint pid in controlPIDs)
                            {
                                // Duplicates across widgets are dropped using PID equality,
                                // keeping first-seen order.
                                if (!uiPIDs.Contains(pid))
                                {
                                    uiPIDs.Add(pid);
                                }
                            }
                        }
                    }
                }

                return uiPIDs.ToArray();
            }
        }

        /// <summary>
        /// Control was added to or deleted from this Dashboard.
        /// </summary>
        public event EventHandler ControlsModified;

        /// <summary>
        /// Notify that a 'DashboardPIDDependenciesChanged' event has occurred.
        /// </summary>
        /// <param name="e">EventArgs object</param>
        protected void RaiseControlsModified(EventArgs e)
        {
            EventHandler handler = ControlsModified;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Container to hold controls in the 'dash'.
        /// </summary>
        private class ScalingPanel : Panel
        {
            private int oldHeight;

            private int oldWidth;

            private bool scalingEnabled;

            /// <summary>
            /// Instantiates a new 'Display'.
            /// </summary>
            public ScalingPanel()
            {
                // Double buffering reduces flicker while many child gauges repaint during scaling.
                DoubleBuffered = true;

                oldHeight = Height;
                oldWidth = Width;
            }

            /// <summary>
            /// Flag indicating if aspect ratio of this 'Display' should be maintained.
            /// </summary>
            public bool ScalingEnabled
            {
                get
                {
                    return scalingEnabled;
                }

                set
                {
                    scalingEnabled = value;
                }
            }

            /// <summary>
            /// Override onSizeChanged event to canscale child objects if needed.
            /// </summary>
            /// <param name="e">EventArgs object</param>
            protected override void OnSizeChanged(EventArgs e)
            {
                // The base call runs first so size handlers and layout see the new size before the
                // children are scaled.
                base.OnSizeChanged(e);

                // since we're always keeping track of the old height and width the onSizeChanged event
                // will always fire twice when the form is maximized
                // the first time throws the aspect ratio off, the second time fixes it
                // this next 'if condition' solves the problem
                Form form = ErrorReporter.FindOwnerForm(this);
                // With no owning form found, the resize is treated as a real one.
                bool good = true;

                if (form != null)
                {
                    good = (form.WindowState != FormWindowState.Minimized);
                }

                if (scalingEnabled && good)
                {
                    // Each factor is new size over the size last recorded, e.g. 400x300 to 800x300
                    // gives (2.0, 1.0). A zero old dimension yields infinity or NaN, which the
                    // check below filters out so children are never scaled by it.
                    SizeF scale = new SizeF(((float)Width) / ((float)oldWidth), ((float)Height) / ((float)oldHeight));

                    // Skips a resize to or from zero, which would collapse children or blow them
                    // up; NaN also fails the greater-than-zero tests.
                    if ((scale.Width > 0) && (scale.Height > 0) && (!float.IsInfinity(scale.Width)) && (!float.IsInfinity(scale.Height)))
                    {
                        foreach (Control control in Controls)
                        {
                            if (control is EditableControl)
                            {
                                ((EditableControl)control).ScaleControl(scale);
                            }
                            else
                            {
                                control.Scale(scale);
                            }
                        }
                    }
                }

                // The old size is kept while the owning form is minimized, so restoring scales
                // children relative to the last real size and not to the minimized size.
                if (good)
                {
                    oldWidth = Width;
                    oldHeight = Height;
                }
            }
        }

        System.Collections.IEnumerable HostEvents.IPlotHost.GetRequestedPids()
        {
            return Assets;
        }
    }

    /// <summary>
    /// Adapter object that provides an IPluginContext to plugins.
    /// </summary>
    internal class PluginContext : IPluginContext
    {
        /// <summary>
        /// Instantiates an IPluginContext object.
        /// </summary>
        /// <param name="preferences">ToolPreferences object</param>
        /// <param name="errorDisplay">ErrorDisplay object</param>
        /// <param name="scanTool">Scan tool object</param>
        /// <param name="pidMonitor">Pid monitor</param>
        /// <param name="myDocumentsPath">My Documents path</param>
        /// <param name="applicationDataDirectory">Application Data Directory path</param>
        /// <param name="deviceChangeWindow">Device change window</param>
        /// <param name="colorTheme">Color theme</param>
        /// <param name="windowManager">Window manager</param>
        /// <param name="vehicleManagement">Vehicle management object</param>
        internal PluginContext(WelmeBex.Interfaces.IPreferences preferences, WelmeBex.Interfaces.IErrorDisplay errorDisplay, Core.EcuSelectionModel scanTool, HostEvents.IPidMonitor pidMonitor, string myDocumentsPath, string applicationDataDirectory, DeviceChangeWindow deviceChangeWindow, WelmeBex.Interfaces.IColorTheme colorTheme, WelmeBex.Interfaces.IWindowManager windowManager, WelmeBex.Interfaces.IVehicleManagement vehicleManagement)
        {
            IPreferences = preferences;
            ErrorDisplay = errorDisplay;
            ScanTool = scanTool;
            PidMonitor = pidMonitor;
            MyDocumentsPath = myDocumentsPath;
            ColorTheme = colorTheme;
            ApplicationDataDirectory = applicationDataDirectory;
            WindowManager = windowManager;
            IVehicleManagement = vehicleManagement;
        }

        /// <summary>Gets the application data directory.</summary>
        public string ApplicationDataDirectory { get; private set; }
        
        /// <summary>Gets the color theme.</summary>
        public WelmeBex.Interfaces.IColorTheme ColorTheme { get; private set; }

        /// <summary>Gets the error display.</summary>
        public WelmeBex.Interfaces.IErrorDisplay ErrorDisplay { get; private set; }
        
        /// <summary>Gets the preferences.</summary>
        public WelmeBex.Interfaces.IPreferences IPreferences { get; private set; }

        /// <summary>Gets the IVehicleManagement interface.</summary>
        public WelmeBex.Interfaces.IVehicleManagement IVehicleManagement { get; private set; }
        
        /// <summary>Gets My Document path.</summary>
        public string MyDocumentsPath { get; private set; }
        
        /// <summary>Gets the PID monitor interface.</summary>
        public HostEvents.IPidMonitor PidMonitor { get; private set; }

        /// <summary>Gets the interface to the scanning device.</summary>
        public Core.EcuSelectionModel ScanTool { get; private set; }
        
        /// <summary>Gets the window manager.</summary>
        public WelmeBex.Interfaces.IWindowManager WindowManager { get; private set; }
    }
}
