/*
 * Holds gradient colours for Windows Forms tool strips and for generic three-stop colour sets, and
 * moves them to and from XML. ToolStripColorTable hands its begin, middle and end colours to the
 * professional renderer through ProfessionalColorTable overrides, and keeps a separate base
 * colour. Both classes write each colour as a child element carrying a colour attribute and text
 * from FormatColor. They read it back by element name through ParseColor, so the names used for
 * writing and reading must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using App;

namespace Dashboard
{
	/// <summary>
	/// The four colours are set only by the constructor and never change afterwards.
	/// </summary>
	public class ToolStripColorTable : ProfessionalColorTable
	{
		/// <summary>
		/// A shared instance: ReadXml returns this object itself for a null node, not a new table.
		/// </summary>
		public static readonly ToolStripColorTable SystemTable;

		public static readonly ToolStripColorTable LightTable;

		private Color baseColor;

		private Color gradientBegin;

		private Color gradientMiddle;

		private Color gradientEnd;

		public Color BaseColor
		{
			get
			{
				return this.baseColor;
			}
		}

		public override Color ToolStripGradientBegin
		{
			get
			{
				return this.gradientBegin;
			}
		}

		public override Color ToolStripGradientMiddle
		{
			get
			{
				return this.gradientMiddle;
			}
		}

		public override Color ToolStripGradientEnd
		{
			get
			{
				return this.gradientEnd;
			}
		}

		/// <summary>
		/// SystemTable takes its gradient from system colours and uses black as its base colour.
		/// LightTable uses fixed named colours with a white base.
		/// </summary>
		static ToolStripColorTable()
		{
			ToolStripColorTable.SystemTable = new ToolStripColorTable(Color.Black, SystemColors.ControlLightLight, SystemColors.Control, SystemColors.ControlDark);
			ToolStripColorTable.LightTable = new ToolStripColorTable(Color.White, Color.Gainsboro, Color.DarkGray, Color.DimGray);
		}

		public ToolStripColorTable(Color baseColor, Color gradientBegin, Color gradientMiddle, Color gradientEnd)
		{
			this.baseColor = baseColor;
			this.gradientBegin = gradientBegin;
			this.gradientMiddle = gradientMiddle;
			this.gradientEnd = gradientEnd;
		}

		/// <summary>
		/// Writes four sibling elements, base colour first and then gradient begin, middle and end,
		/// into whatever element the writer currently has open. ReadXml looks up these same four
		/// names.
		/// </summary>
		public void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			writer.WriteStartElement(PayloadLoader.dxm());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.baseColor));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.dxt());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.gradientBegin));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.dxu());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.gradientMiddle));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.dxv());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.gradientEnd));
			writer.WriteEndElement();
		}

		/// <summary>
		/// A null node yields the shared SystemTable. Otherwise all four children must exist: a
		/// missing one makes the indexer return null, and reading its InnerText throws
		/// NullReferenceException.
		/// </summary>
		public static ToolStripColorTable ReadXml(XmlNode node, CultureInfo culture)
		{
			if (node == null)
			{
				return ToolStripColorTable.SystemTable;
			}
			return new ToolStripColorTable(ColorTableBase.ParseColor(node[PayloadLoader.dxm()].InnerText), ColorTableBase.ParseColor(node[PayloadLoader.dxt()].InnerText), ColorTableBase.ParseColor(node[PayloadLoader.dxu()].InnerText), ColorTableBase.ParseColor(node[PayloadLoader.dxv()].InnerText));
		}
	}

	/// <summary>
	/// A three-stop colour set whose fields subclasses can set directly. The parameterless
	/// constructor leaves all three colours at their default value until ReadXml fills them.
	/// </summary>
	public abstract class ColorTableBase
	{
		protected Color beginColor;

		protected Color middleColor;

		protected Color endColor;

		public Color BeginColor
		{
			get
			{
				return this.beginColor;
			}
		}

		public Color MiddleColor
		{
			get
			{
				return this.middleColor;
			}
		}

		public Color EndColor
		{
			get
			{
				return this.endColor;
			}
		}

		public ColorTableBase(Color beginColor, Color middleColor, Color endColor)
		{
			this.beginColor = beginColor;
			this.middleColor = middleColor;
			this.endColor = endColor;
		}

		public ColorTableBase()
		{
		}

		/// <summary>
		/// Text with exactly four comma-separated parts is read as alpha, red, green and blue. Each
		/// part is trimmed and its first two characters dropped, so "A=255, R=0, G=128, B=255"
		/// gives FromArgb(255, 0, 128, 255). Any other text goes to Color.FromName.
		/// </summary>
		public static Color ParseColor(string value)
		{
			Color color = Color.Blue;
			string[] parts = value.Split(new char[] { ',' });
			if (parts == null || parts.Length != 4)
			{
				color = Color.FromName(value);
			}
			else
			{
				for (int i = 0; i < 4; i++)
				{
					parts[i] = parts[i].Trim();
					// Remove throws if a trimmed part has fewer than two characters.
					// Convert.ToInt32 throws on a non-numeric remainder, and FromArgb throws on
					// values outside 0 to 255.
					parts[i] = parts[i].Remove(0, 2);
				}
				int alpha = Convert.ToInt32(parts[0]);
				int red = Convert.ToInt32(parts[1]);
				int green = Convert.ToInt32(parts[2]);
				int blue = Convert.ToInt32(parts[3]);
				color = Color.FromArgb(alpha, red, green, blue);
			}
			return color;
		}

		public static string FormatColor(Color color)
		{
			// Strips three fixed substrings from Color.ToString and trims the rest. The result
			// must keep a shape ParseColor accepts for the colour to survive a round trip.
			return color.ToString().Replace(PayloadLoader.dxq(), null).Replace(PayloadLoader.dxr(), null).Replace(PayloadLoader.dxs(), null).Trim();
		}

		/// <summary>
		/// Uses the same three element names, in begin, middle, end order, that ReadXml looks up.
		/// An override that adds elements needs a matching ReadXml override.
		/// </summary>
		public virtual void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			writer.WriteStartElement(PayloadLoader.dxm());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.beginColor));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.dxn());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.middleColor));
			writer.WriteEndElement();
			writer.WriteStartElement(PayloadLoader.dxo());
			writer.WriteAttributeString(PayloadLoader.dxp(), ThemeScope.Color.ToString());
			writer.WriteString(ColorTableBase.FormatColor(this.endColor));
			writer.WriteEndElement();
		}

		/// <summary>
		/// Overwrites the three colours in place. A missing child element throws, just as in the
		/// static reader above.
		/// </summary>
		public virtual void ReadXml(XmlNode node, CultureInfo culture)
		{
			this.beginColor = ColorTableBase.ParseColor(node[PayloadLoader.dxm()].InnerText);
			this.middleColor = ColorTableBase.ParseColor(node[PayloadLoader.dxn()].InnerText);
			this.endColor = ColorTableBase.ParseColor(node[PayloadLoader.dxo()].InnerText);
		}
	}
}
