/*
 * A Windows Forms user control that arranges wheel, mass and size inputs in nested table panels
 * and group boxes, and fills their captions with localized text. The constructor builds the
 * controls first and then applies the strings. The same string method can be called again later
 * through the resource interface to refresh the captions.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Strings = WelmeBex.Resources.General.Strings;

namespace Contacts
{
	public partial class WheelSizeControl : UserControl, WelmeBex.Resources.IApplyResources
	{
		private WelmeBex.Interfaces.IErrorDisplay errorDisplay;

		private double storedValue1;

		private double storedValue2;

		private double storedValue3;

		private double storedValue4;

		private double storedValue5;

		private double storedValue6;

		private double storedValue7;

		private IContainer components;

		private TableLayoutPanel mainTableLayoutPanel;

		private Label massLabel;

		private TextBox textBox1;

		private GroupBox wheelsGroupBox;

		private TextBox textBox2;

		private Label totalDiameterLabel;

		private GroupBox sizeGroupBox;

		private TextBox textBox3;

		private Label heightLabel;

		private TextBox textBox4;

		private Label widthLabel;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private TableLayoutPanel tableLayoutPanel3;

		private Label widthMMLabel;

		private Label ratioPercentLabel;

		private Label rimDiameterLabel;

		private TextBox textBox5;

		private TextBox textBox6;

		private TextBox textBox7;

		private TableLayoutPanel tableLayoutPanel4;

		private TableLayoutPanel tableLayoutPanel5;

		private TableLayoutPanel tableLayoutPanel6;

		private TableLayoutPanel tableLayoutPanel7;

		private TableLayoutPanel tableLayoutPanel8;

		private Shell.WheelModel wheelModel = new Shell.WheelModel();

		public WheelSizeControl()
		{
			// This must run before ApplyResourceStrings, because the labels and group boxes that
			// method sets are created here.
			this.InitializeComponent();
			this.ApplyResourceStrings();
		}

		/// <summary>
		/// Only label and group box captions are replaced, so repeated calls leave text typed into
		/// the boxes untouched.
		/// </summary>
		public void ApplyResourceStrings()
		{
			this.totalDiameterLabel.Text = Strings.TotalDiameterInchesText;
			this.widthMMLabel.Text = Strings.WidthMMText;
			this.ratioPercentLabel.Text = Strings.RatioPercentText;
			this.rimDiameterLabel.Text = Strings.RimDiameterInchesText;
			this.wheelsGroupBox.Text = Strings.WheelsText;
			this.massLabel.Text = Strings.MassText;
			this.heightLabel.Text = Strings.HeightText;
			this.widthLabel.Text = Strings.WidthText;
			this.sizeGroupBox.Text = Strings.SizeText;
		}

		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose, not from a
			// finalizer, and only if it exists.
			if( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			// The base call runs in every case, so the control's own resources are still released.
			base.Dispose(disposing);
		}
	}
}
