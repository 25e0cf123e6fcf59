/*
 * ImageBackground holds a background image for a control, together with its layout mode and how it
 * is stored, and pushes every change onto the target control when one is attached. In XML it is
 * one element with layout, storage and path attributes. In Binary mode the image bytes also go
 * into the element as base64 CDATA, and in FilePath mode only the path is kept and the file is
 * loaded from disk on read. The object owns the Image and disposes it; the control reference is
 * only dropped.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Resources.General;
using App;

namespace Dashboard
{
    public class ImageBackground : IDisposable
    {
        private Image BackImg;
        /// <summary>
        /// Kept in both storage modes, so the file name is still written when the image is
        /// embedded.
        /// </summary>
        private String backImgPath { get; set; }
        private ExportMode mImgStorage;
        private Control mParent = null;
        /// <summary>
        /// When true, the control's back colour is white with no image and transparent with one.
        /// </summary>
        private bool bHasAlpha = false;
        private System.Windows.Forms.ImageLayout m_backImageLayout = ImageLayout.Stretch;

        /// <summary>
        /// No target control; FromXml uses this, and a control can be attached later through
        /// TargetControl.
        /// </summary>
        public ImageBackground() { }

        public ImageBackground(Control ctrl) : this(ctrl, false) { }

        public ImageBackground(Control ctrl, bool has_alpha)
        {
            mParent = ctrl;
            this.bHasAlpha = has_alpha;
            if (this.bHasAlpha)
            {
                // Sets the control's white back colour from the start.
                BackgroundImage = null;
            }
        }

        public static ImageBackground FromXml(System.Xml.XmlNode N)
        {
            ImageBackground config = new ImageBackground();
            config.LoadXml(N);
            return config;
        }

        public void LoadXml(XmlNode node)
        {
            // Uses the first child with this name; if there is none, nothing changes.
            System.Xml.XmlNode N = node[PayloadLoader.ReadText1606Len10()];
            if (N != null)
            {
                XmlAttribute XA = N.Attributes[PayloadLoader.ReadText53852Len12()];
                // The layout name is parsed case-insensitively, and an unknown name throws
                // ArgumentException.
                if (XA != null) this.BackgroundLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), XA.Value, true);

                XmlAttribute XB = N.Attributes[PayloadLoader.ReadText53338Len16()];
                if (XB != null)
                {
                    backImgPath = XB.Value;
                }
                XmlAttribute XStorage = N.Attributes[PayloadLoader.ReadText132Len12()];
                // A missing storage attribute means FilePath; both checks compare lower-cased
                // text, so "binary" and "Binary" are treated the same. Any other value throws.
                if (XStorage == null || (XStorage.Value.ToLower().Equals(ExportMode.FilePath.ToString().ToLower())))
                {
                    // With no path attribute the path is null, File.Exists returns false, and the
                    // image and path are cleared.
                    setBackImgByFilePath(backImgPath);
                }
                else if (XStorage.Value.ToLower().Equals(ExportMode.Binary.ToString().ToLower()))
                {
                    setBackImgByBinary(N.InnerText);
                }
                else
                {
                    throw new Exception(WelmeBex.Resources.General.Strings.InvalidImageStorageFormatText);
                }
            }
        }

        public void WriteXml(System.Xml.XmlWriter wr, System.Globalization.CultureInfo C)
        {
            wr.WriteStartElement(PayloadLoader.ReadText1606Len10());

            wr.WriteAttributeString(PayloadLoader.ReadText53852Len12(), m_backImageLayout.ToString());
            wr.WriteAttributeString(PayloadLoader.ReadText132Len12(), mImgStorage.ToString());
            wr.WriteAttributeString(PayloadLoader.ReadText53338Len16(), backImgPath);

            // Bytes are embedded only in Binary mode and only when an image exists; RawFormat
            // keeps the image's own encoding.
            if (mImgStorage == ExportMode.Binary && BackImg != null)
            {
                using (System.IO.MemoryStream memS = new System.IO.MemoryStream())
                {
                    BackImg.Save(memS, BackImg.RawFormat);
                    String strInnerText = Convert.ToBase64String(memS.ToArray());
                    // LoadXml reads this back through InnerText, which returns the CDATA content.
                    wr.WriteCData(strInnerText);
                }
            }

            wr.WriteEndElement();
        }

        /// <summary>
        /// Always switches to FilePath mode. A missing file clears both the image and the path.
        /// Image.FromFile keeps the file locked while the image is alive.
        /// </summary>
        private void setBackImgByFilePath(String filePath)
        {
            mImgStorage = ExportMode.FilePath;

            if (System.IO.File.Exists(filePath))
            {
                BackgroundImage = Image.FromFile(filePath);
                backImgPath = filePath;
            }
            else
            {
                BackgroundImage = null;
                backImgPath = null;
            }
        }

        private void setBackImgByBinary(String binaryBase64)
        {
            // Cleared first, so if the base64 or the image data is invalid and throws, the control
            // is left with no image.
            BackgroundImage = null;
            mImgStorage = ExportMode.Binary;

            // The stream stays open because Image.FromStream needs it for as long as the image is
            // used.
            System.IO.MemoryStream memS = new System.IO.MemoryStream();
            byte[] binaryImg = Convert.FromBase64String(binaryBase64);
            memS.Write(binaryImg, 0, binaryImg.Length);
            memS.Seek(0, System.IO.SeekOrigin.Begin);
            BackgroundImage = Image.FromStream(memS);
        }

        public String ImagePath
        {
            get { return backImgPath; }
            // Assigning a path also switches the storage mode to FilePath.
            set { backImgPath = value; setBackImgByFilePath(value); }
        }

        public System.Windows.Forms.ImageLayout BackgroundLayout
        {
            get { return m_backImageLayout; }
            set
            {
                m_backImageLayout = value;
                if (mParent != null) mParent.BackgroundImageLayout = m_backImageLayout;
            }
        }

        public Image BackgroundImage
        {
            get { return BackImg; }
            set
            {
                BackImg = value;
                if (mParent != null)
                {
                    mParent.BackgroundImage = BackImg;
                    if (this.bHasAlpha)
                    {
                        if (BackImg == null) mParent.BackColor = Color.White;
                        else mParent.BackColor = Color.Transparent;
                    }
                }
            }
        }

        /// <summary>
        /// Only affects WriteXml; switching to Binary makes the next save embed the current image.
        /// </summary>
        public ExportMode StorageMode
        {
            get { return mImgStorage; }
            set { mImgStorage = value; }
        }

        public System.Windows.Forms.Control TargetControl
        {
            get { return mParent; }
            // Reapplies the layout and the image so a newly attached control shows the current
            // state at once.
            set { mParent = value; BackgroundLayout = m_backImageLayout; BackgroundImage = BackImg; }
        }

        /// <summary>
        /// Frees the image and detaches from the control; a later Dispose call does nothing more.
        /// </summary>
        public void Dispose()
        {
            if (BackImg != null)
            {
                BackImg.Dispose();
                BackImg = null;
            }

            mParent = null;
        }
    }
}
