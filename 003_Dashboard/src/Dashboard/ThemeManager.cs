using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using App;
using PidSelection;

namespace Dashboard
{
    /// <summary>
    /// Loads, stores and applies the "day" and "night" skins.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// Name of the built-in skin, read once in the static constructor; nothing in this class
        /// uses it.
        /// </summary>
        public static readonly string DefaultSkinName;

        /// <summary>
        /// File names of the night and day skins, relative to SkinFolder. They are set in the
        /// static constructor before any member runs.
        /// </summary>
        private static readonly string nightSkinFile;
        private static readonly string daySkinFile;
        /// <summary>
        /// Version written as an attribute on the root element of every saved skin file; ReadSkin
        /// never reads it back.
        /// </summary>
        private static readonly string skinVersion;

        // the built-in day/night skins
        public static readonly Skin DayTheme;
        /// <summary>
        /// Built-in skins. RestoreDefaultSkin writes these instances, and SkinFolder writes them
        /// when it creates the folder, so saved files always start from these values.
        /// </summary>
        public static readonly Skin NightTheme;

        // the current night skin
        private static Skin nightSkin;

        /// <summary>
        /// The current "day" skin
        /// </summary>
        private static Skin daySkin;

        /// <summary>
        /// Retrieves the "day" or "night" skin from the skin folder, falling back to the current skin
        /// </summary>
        /// <param name="tt">The day/night theme</param>
        /// <returns>The skin</returns>
        /// <exception cref="ArgumentException"/>
        public static Skin LoadSkin(ThemeMode tt)
        {
            // Throws ArgumentException for any value other than Day or Night. When no skin file
            // can be read, the cached skin is returned and written to disk so the file exists next
            // time.
            Skin res = null;
            switch (tt)
            {
                case ThemeMode.Day:
                    res = LoadSkinFile(daySkinFile);
                    if (res == null)
                    {
                        res = daySkin;
                        // save it so we don't have to create it next time
                        try
                        {
                            // A failed write is ignored; the skin still comes back from memory,
                            // and the next call tries the write again.
                            WriteSkin(Path.Combine(SkinFolder, daySkinFile), res);
                        }
                        catch
                        {
                            // don't care if this fails...just move on
                        }
                    }
                    break;
                case ThemeMode.Night:
                    // Same order as the day case: the file wins, then the skin set by CacheSkin or
                    // RestoreDefaultSkin, then the built-in one.
                    res = LoadSkinFile(nightSkinFile);
                    if (res == null)
                    {
                        res = nightSkin;
                        // save it so we don't have to create it next time
                        try
                        {
                            WriteSkin(Path.Combine(SkinFolder, nightSkinFile), res);
                        }
                        catch
                        {
                            // don't care if this fails...just move on
                        }
                    }
                    break;
                default:
                    throw new ArgumentException(PayloadLoader.dyu());
            }

            return res;
        }

        /// <summary>
        /// Loads the specified skin from file
        /// </summary>
        /// <param name="fileName">The name of the skin file</param>
        /// <returns>The Skin instance</returns>
        private static Skin LoadSkinFile(string fileName)
        {
            // Returns null both when the file is missing and when it cannot be parsed. The parse
            // error is shown to the user, and the caller then overwrites the bad file with the
            // cached skin.
            try
            {
                string path = Path.Combine(SkinFolder, fileName);
                // Reading SkinFolder can create the folder and the default files, so this check
                // can succeed on the very first call.
                if (File.Exists(path))
                {
                    return ReadSkin(path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Strings.ErrorLoadingSkinMessage, fileName, ex.Message), Strings.ErrorCaption);
            }

            return null;
        }

        /// <summary>
        /// Themes the specified control.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="theme">The theme.</param>
        public static void ApplyTheme(System.Windows.Forms.Control control, Skin theme)
        {
            // Only the children are themed; the control passed in keeps its own colours.
            ApplyToChildren(control, theme);
        }

        /// <summary>
        /// Themes the controls of the specified control. Does not theme the control itself.
        /// </summary>
        /// <param name="container">The control</param>
        /// <param name="theme">The theme</param>
        public static void ApplyToChildren(System.Windows.Forms.Control container, Skin theme)
        {
            // Each child is wrapped in its own try block, so one failing control is logged and
            // does not stop its siblings from being themed.
            foreach (System.Windows.Forms.Control ctrl in container.Controls)
            {
                try
                {
                    ApplyToControl(ctrl, theme);
                }
                catch (Exception ex)
                {
                    MainForm.Host.Status.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Themes the specified control. By default this method will apply theme to all controls in a container
        /// </summary>
        /// <param name="control">The control</param>
        /// <param name="theme">The theme</param>
        /// <param name="suppressContainerThemeing">if set to <c>true</c> defer any container control themeing to the handling method. If not specified or false all controls
        /// and child controls will be themed by the base handling method.</param>
        public static void ApplyToControl(System.Windows.Forms.Control control, Skin theme, bool suppressContainerThemeing = false)
        {
            // Reading through the base type gives the three base colours. The Skin properties of
            // the same names return the name, the control theme and the gauge theme instead.
            ColorTableBase colors = theme;

            # region Use interface to apply basic colors
            // These controls get only the base fore and back colours. Their children are not
            // visited.
            if (control is IForceBasicColorTheme)
            {
                control.ForeColor = colors.BeginColor;
                control.BackColor = colors.MiddleColor;

                return;
            }
            # endregion
            # region apply collected theme
            // An IConfigurable control themes itself and its children. Recursive calls never pass
            // suppressContainerThemeing, so nested configurable controls always configure
            // themselves.
            if (control is IConfigurable && !suppressContainerThemeing)
            {
                ((IConfigurable)control).Configure(theme);
                return;
            }
            # endregion

            if (control is Button || (control is CheckBox && ((CheckBox)control).Appearance == Appearance.Button))
            {
                // A button or button-style check box with an image keeps its background and gets
                // black text.
                if ((control is Button && ((Button)control).Image == null) ||
                    (control is CheckBox && ((CheckBox)control).Image == null))
                {
                    // When the skin background is Transparent, only the text colour is changed.
                    if (colors.MiddleColor != System.Drawing.Color.Transparent)
                    {
                        control.BackColor = theme.Button.Background;
                    }
                    control.ForeColor = theme.Button.Foreground;
                }
                else
                {
                    control.ForeColor = System.Drawing.Color.Black;
                }
            }
            else if (control is RadioButton && ((RadioButton)control).Appearance == Appearance.Button)
            {
                if (colors.MiddleColor != System.Drawing.Color.Transparent)
                {
                    control.BackColor = colors.MiddleColor;
                }
                RadioButton radioButton = (RadioButton)control;
                // The flat style is needed for the FlatAppearance colours to take effect, so
                // checked and hover states show the button background.
                radioButton.FlatStyle = FlatStyle.Flat;
                radioButton.FlatAppearance.CheckedBackColor = theme.Button.Background;
                radioButton.FlatAppearance.MouseOverBackColor = theme.Button.Background;
                radioButton.ForeColor = theme.Button.Foreground;
            }
            else if (control is DataGridView)
            {
                ApplyToGrid((DataGridView)control, theme.Grid);
            }
            else if (control is ComboBox)
            {
                // don't do anything
            }
            else if (control is PowerBar)
            {
                ApplyToPowerBar((PowerBar)control, theme.PowerBar);
            }
            else if (control is GaugeLabel)
            {
                ((GaugeLabel)control).ApplyTheme(theme.MiddleColor);
            }
            else if (control is RoundedLabel)
            {
                RoundedLabel roundedLabel = (RoundedLabel)control;
                // Skin.MiddleColor is the ControlTheme, and its EndColor is the general
                // SimpleTheme; the base colours of that theme are used here.
                roundedLabel.BackColor1 = theme.MiddleColor.EndColor.MiddleColor;
                roundedLabel.BackColor2 = theme.MiddleColor.EndColor.EndColor;
                roundedLabel.ForeColor = theme.MiddleColor.EndColor.BeginColor;
            }
            else if (control is ToolStrip)
            {
                ToolStrip toolStrip = (ToolStrip)control;
                // A new renderer is created on every apply, so switching skins replaces the tool
                // strip colour table.
                toolStrip.Renderer = new ToolStripProfessionalRenderer(theme.ToolStrip);
                toolStrip.ForeColor = theme.ToolStrip.BaseColor;
            }
            else if (control is Gauge)
            {
                // Skin.EndColor is the GaugeTheme, used here for both round and linear gauges.
                ApplyToGauge((Gauge)control, theme.EndColor);
            }
            else if (control is LinearGauge)
            {
                ApplyToLinearGauge((LinearGauge)control, theme.EndColor);
            }
            else if (control is CustomListView)
            {
                ApplyToPanel((CustomListView)control, theme.Panel);
            }
            else if (control is TextBox && !((TextBox)control).ReadOnly)
            {
                // don't do anything
            }
            else if (control is NumericUpDown)
            {
                // don't do anything
            }
            else if (control is PidSelectorDialog)
            {
                // don't change it or its children
                return;
            }
            else
            {
                try
                {
                    // This is the fallback for all other controls. Some controls throw when their
                    // colours are set, which is why the whole block is guarded.
                    control.ForeColor = colors.BeginColor;
                    // A Transparent background is skipped on controls that cannot show one,
                    // because assigning it would throw.
                    if (!(colors.MiddleColor == System.Drawing.Color.Transparent && IsOpaqueControl(control)))
                    {
                        control.BackColor = colors.MiddleColor;
                    }

                    if (control is TabControl)
                    {
                        ((TabControl)control).Appearance = TabAppearance.Normal;
                    }
                }
                catch
                {
                    /* can fail with read only controls in some cases */
                }
            }

            // Only branches that reach here recurse into children. IForceBasicColorTheme,
            // IConfigurable and PidSelectorDialog controls return before this loop.
            foreach (System.Windows.Forms.Control childControl in control.Controls)
            {
                ApplyToControl(childControl, theme);
            }
        }

        /// <summary>
        /// Determines whether the specified control does not support a transparent background
        /// </summary>
        /// <param name="control">The control</param>
        /// <returns><code>true</code> if the specified control does not support a transparent background; otherwise, <code>false</code></returns>
        private static bool IsOpaqueControl(System.Windows.Forms.Control control)
        {
            // These controls reject a Transparent BackColor.
            return control is TextBox || control is ListBox || control is HScrollBar || control is VScrollBar ||
                control is DateTimePicker || control is WebBrowser || control is ListView ||
                control is TrackBar || control is RichTextBox;
        }

        /// <summary>
        /// Skins the specified data grid.
        /// </summary>
        /// <param name="vsdgrid">The data grid.</param>
        /// <param name="theme">The theme.</param>
        public static void ApplyToGrid(DataGridView vsdgrid, GridTheme theme)
        {
            // Base colours give the text and the grid lines. GridTheme.BeginColor, the fill
            // colour, is hidden behind the same name.
            ColorTableBase colors = theme;
            vsdgrid.ForeColor = colors.BeginColor;
            // Transparent is skipped because DataGridView does not accept it for GridColor.
            if (colors.BeginColor != System.Drawing.Color.Transparent)
            {
                vsdgrid.GridColor = colors.BeginColor; 
            }

            // MiddleColor and EndColor are not redefined by GridTheme, so they are the base back
            // and third colours, used for rows and alternating rows.
            vsdgrid.RowsDefaultCellStyle.BackColor = theme.MiddleColor;
            vsdgrid.AlternatingRowsDefaultCellStyle.BackColor = theme.EndColor;
            // This is the fill colour from GridTheme.BeginColor. The check before it tested the
            // base BeginColor.
            if (theme.BeginColor != System.Drawing.Color.Transparent)
            {
                vsdgrid.BackgroundColor = theme.BeginColor;
            }
        }

        /// <summary>
        /// Themes the specified gauge.
        /// </summary>
        /// <param name="gauge">The gauge.</param>
        /// <param name="theme">The theme.</param>
        public static void ApplyToGauge(WelmeBex.Controls.Gauge gauge, GaugeTheme theme)
        {
            // The base colours give the text and background gradient. The GaugeTheme properties
            // that hide them give the needle and border colours.
            ColorTableBase colors = theme;
            gauge.TextColor = colors.BeginColor;
            gauge.BackColor1 = colors.MiddleColor;
            gauge.BackColor2 = colors.EndColor;
            // Needle, then border: BeginColor and MiddleColor are the two needle colours, EndColor
            // and Shadow the two border colours.
            gauge.NeedleColor1 = theme.BeginColor;
            gauge.NeedleColor2 = theme.MiddleColor;
            gauge.BorderColor1 = theme.EndColor;
            gauge.BorderColor2 = theme.Shadow;
        }

        /// <summary>
        /// Themes the specified linear gauge.
        /// </summary>
        /// <param name="linearGauge">The linear gauge.</param>
        /// <param name="theme">The theme.</param>
        public static void ApplyToLinearGauge(WelmeBex.Controls.LinearGauge linearGauge, GaugeTheme theme)
        {
            // Uses the same mapping as ApplyToGauge, except that text goes to ForeColor.
            ColorTableBase colors = theme;
            linearGauge.ForeColor = colors.BeginColor;
            linearGauge.BackColor1 = colors.MiddleColor;
            linearGauge.BackColor2 = colors.EndColor;
            linearGauge.NeedleColor1 = theme.BeginColor;
            linearGauge.NeedleColor2 = theme.MiddleColor;
            linearGauge.BorderColor1 = theme.EndColor;
            linearGauge.BorderColor2 = theme.Shadow;
        }

        /// <summary>
        /// Skins the specified power bar.
        /// </summary>
        /// <param name="powerBar">The power bar to be themed.</param>
        /// <param name="theme">The theme settings to apply.</param>
        public static void ApplyToPowerBar(WelmeBex.Controls.PowerBar powerBar, PowerBarTheme theme)
        {
            // ForeColor1 uses the base colour and ForeColor2 uses the hiding one. The
            // DefaultForeColor pair below repeats the same two colours.
            ColorTableBase colors = theme;
            powerBar.ForeColor1 = colors.BeginColor;
            powerBar.ForeColor2 = theme.BeginColor;
            powerBar.BackColor1 = colors.MiddleColor;
            powerBar.BackColor2 = colors.EndColor;
            powerBar.TextColor1 = theme.MiddleColor;
            powerBar.TextColor2 = theme.EndColor;
            // The label colours come from the nested general theme, Extra.
            powerBar.LabelBackColor1 = theme.Extra.MiddleColor;
            powerBar.LabelBackColor2 = theme.Extra.EndColor;
            powerBar.LabelForeColor = theme.Extra.BeginColor;
            powerBar.DefaultForeColor1 = colors.BeginColor;
            powerBar.DefaultForeColor2 = theme.BeginColor;
        }

        /// <summary>
        /// Themes the specified list view.
        /// </summary>
        /// <param name="valueBar">The list view.</param>
        /// <param name="theme">The theme.</param>
        public static void ApplyToPanel(CustomListView valueBar, PanelTheme theme)
        {
            valueBar.ForeColor = theme.BeginColor;
            // A Transparent background is not applied; the list view keeps its current back
            // colour.
            if (theme.MiddleColor != System.Drawing.Color.Transparent)
            {
                valueBar.BackColor = theme.MiddleColor;
            }
        }

        /// <summary>
        /// Assigns the specified day or night skin
        /// </summary>
        /// <param name="theme">The day or night skin</param>
        /// <param name="tt">The day/night theme</param>
        public static void CacheSkin(Skin theme, ThemeMode tt)
        {
            // Only changes the in-memory fallback used when a skin file cannot be read. Nothing is
            // written, and any other mode value is ignored.
            switch (tt)
            {
            case ThemeMode.Day:
                daySkin = theme;
                break;
            case ThemeMode.Night:
                nightSkin = theme;
                break;
            }
        }

        /// <summary>
        /// Loads a skin from the specified file
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <returns>The Skin instance</returns>
        /// <exception cref="XmlException"/>
        /// <exception cref="IOException"/>
        /// <exception cref="FileNotFoundException"/>
        /// <exception cref="UnauthorizedAccessException"/>
        /// <exception cref="PathTooLongException"/>
        /// <exception cref="DirectoryNotFoundException"/>
        public static Skin ReadSkin(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs are not fetched while the file is
            // loaded.
            doc.XmlResolver = null;
            doc.Load(fileName);

            // Throws NullReferenceException when the root element or its culture attribute is
            // absent; callers such as LoadSkinFile catch it.
            XmlElement rootNode = doc[PayloadLoader.dyt()];
            // The culture comes from the file. WriteSkin always stores the invariant culture name.
            var ci = System.Globalization.CultureInfo.GetCultureInfo(rootNode.Attributes[PayloadLoader.dhd()].Value);

            return Skin.FromXml(rootNode, ci);
        }

        /// <summary>
        /// Saves a skin to the specified file
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <param name="theme">The skin</param>
        public static void WriteSkin(string fileName, Skin theme)
        {
            // FileMode.Create truncates any existing file, so a write that fails partway leaves an
            // incomplete skin file.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                var w = new XmlTextWriter(fs, Encoding.UTF8)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 4,
                    Namespaces = false
                };

                w.WriteStartDocument();

                // The invariant culture keeps saved files readable on any locale.
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;

                w.WriteStartElement(PayloadLoader.dyt());
                w.WriteAttributeString(PayloadLoader.dhd(), ci.Name);
                w.WriteAttributeString(PayloadLoader.dhe(), skinVersion);
                w.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Control.ToString());

                theme.WriteXml(w, ci);

                w.WriteEndElement();
                // Close also flushes the writer before the stream is disposed.
                w.Close();
            }
        }

        /// <summary>
        /// Resets the cached skin to the built-in one and overwrites the file. Unlike LoadSkin, a
        /// write error is passed on to the caller; other mode values are ignored.
        /// </summary>
        public static void RestoreDefaultSkin(ThemeMode theme)
        {
            switch (theme)
            {
                case ThemeMode.Day:
                    daySkin = DayTheme;
                    WriteSkin(System.IO.Path.Combine(SkinFolder, daySkinFile), DayTheme);
                    break;
                case ThemeMode.Night:
                    nightSkin = NightTheme;
                    WriteSkin(System.IO.Path.Combine(SkinFolder, nightSkinFile), NightTheme);
                    break;
            }
        }

        /// <summary>
        /// Retrieves the skin directory. When it does not exist yet, it is created and the
        /// default skins are stored in it.
        /// </summary>
        public static string SkinFolder
        {
            get
            {
                // The folder is worked out again on every access.
                string result = Path.Combine(MainForm.DocumentsDirectory, PayloadLoader.dys());
                if (!Directory.Exists(result))
                {
                    HostEvents.DirectoryHelper.EnsureDirectoryExists(result);
                    try
                    {
                        // This getter is called again from inside itself; it does not loop because
                        // the directory now exists. Errors are ignored, and LoadSkin writes the
                        // files again later if they are missing.
                        WriteSkin(Path.Combine(SkinFolder, daySkinFile), DayTheme);
                        WriteSkin(Path.Combine(SkinFolder, nightSkinFile), NightTheme);
                    }
                    catch
                    {
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// The file names must be set before anything reads SkinFolder or LoadSkin.
        /// </summary>
        static ThemeManager()
        {
            DefaultSkinName = PayloadLoader.dyp();
            nightSkinFile = PayloadLoader.dyq();
            daySkinFile = PayloadLoader.dyr();
            skinVersion = PayloadLoader.dfy();

            // These are the base colours (fore, back, border) followed by the component themes in
            // constructor order.
            DayTheme = new Skin(PayloadLoader.dfm(), System.Drawing.Color.Black, System.Drawing.SystemColors.Control,
                    System.Drawing.Color.Silver, ControlTheme.Light, GaugeTheme.Light, FrameTheme.Light, PowerBarTheme.Light, GridTheme.Light, ButtonColorTheme.Light, ToolStripColorTable.SystemTable, PanelTheme.Light);

            NightTheme = new Skin(PayloadLoader.dfk(), System.Drawing.Color.WhiteSmoke, System.Drawing.Color.DimGray,
                    System.Drawing.Color.Gray, ControlTheme.Dark, GaugeTheme.Dark, FrameTheme.Dark, PowerBarTheme.Dark, GridTheme.Dark, ButtonColorTheme.Dark, ToolStripColorTable.LightTable, PanelTheme.Dark);

            // The caches start as the built-in skins, so LoadSkin always has something to fall
            // back on.
            nightSkin = NightTheme;
            daySkin = DayTheme;
        }
    }
}
