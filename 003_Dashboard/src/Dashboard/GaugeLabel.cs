/*
 * A rounded label that shows one numeric reading under a title, with colors that can be set from
 * any thread. Most color setters and every display update go through UiDispatcher.InvokeOnUi,
 * while getters read the base properties directly. Value and DecimalPlaces share the format
 * string, lastText and currentValue: Value formats against the current format, and DecimalPlaces
 * rebuilds the format and redraws the stored value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using Dispatch;
using WelmeBex.Controls;


namespace Dashboard {
	/// <summary>
	/// Class providing additional control options for the original RoundedLabel
	/// </summary>
	public class GaugeLabel : RoundedLabel {
		private string format;
		private Color defaultGradientStart, defaultGradientEnd;
		/// <summary>
		/// Last string sent to the display; Value compares against it to skip redundant UI updates.
		/// </summary>
		private string lastText;
		/// <summary>
		/// Raw, unrounded value, kept so that a change of DecimalPlaces can reformat it.
		/// </summary>
		private double currentValue;
		private int decimalPlaces;
		private IContainer components;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GaugeLabel() {
			this.format
				 = PayloadLoader.dlx();
			lastText = string.Empty;
			decimalPlaces = 1;
			InitializeComponent();
			// These are captured after InitializeComponent and before any theme is applied, so
			// DefaultGradientStart and DefaultGradientEnd report the base control's colors at
			// construction.
			defaultGradientStart = base.BackColor1;
			defaultGradientEnd = base.BackColor2;
			this.Font = new System.Drawing.Font(PayloadLoader.ddb(),
				27.75f, System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Point, 0);

			base.TitleFont = new Font(Font.FontFamily, 12f);

			base.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
		}

		public Color HeaderStartColor {
			get { return base.TitleBackColor1; }
			set {
				// The assignment is marshalled to the UI thread, while the getter reads the base
				// property on the calling thread.
				UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
					TitleBackColor1 = value;
				});
			}
		}

		public Color HeaderEndColor {
			get { return base.TitleBackColor2; }
			set {
				UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
					TitleBackColor2 = value;
				});
			}
		}

		public Color HeaderTextColor {
			get { return base.TitleColor; }
			set {
				UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
					TitleColor = value;
				});
			}
		}

		public Color TextColor {
			get { return this.ForeColor; }
			set { this.ForeColor = value; }
		}

		public Color FillColor {
			get { return this.BackColor; }
			set {
				UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
					BackColor = value;
				});
			}
		}

		public Color GradientStart {
			get { return base.BackColor1; }
			set {
				UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
					BackColor1 = value;
				});
			}
		}

		public Color GradientEnd {
			get { return base.BackColor2; }
			set {
				UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
					BackColor2 = value;
				});
			}
		}

		public Color DefaultGradientStart {
			get { return this.defaultGradientStart; }
		}

		public Color DefaultGradientEnd {
			get { return this.defaultGradientEnd; }
		}

		public double Value {
			set {
				currentValue = value;
				// Rounding happens before formatting and uses Math.Round's default
				// midpoint-to-even rule, so with one place 2.25 becomes 2.2.
				string _temp = Math.Round(value, decimalPlaces).ToString(format);
				// Only a changed string triggers the UI update. With one place, setting 3.14 and
				// then 3.141 rounds to 3.1 both times and redraws only once.
				if (!lastText.Equals(_temp)) {
					lastText = _temp;
					UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
						this.Text = _temp;
						this.Refresh();
					});
				}
			}
		}

		public string LabelText {
			get { return base.TitleText; }
			set { base.TitleText = value; }
		}

		/// <summary>
		/// Gets or sets the number of decimal places to display.
		/// </summary>
		public int DecimalPlaces {
			get { return decimalPlaces; }
			set {
				int _inputValue = value;
				// Setting the same count does nothing, so the format is not rebuilt and no redraw
				// is queued.
				if (decimalPlaces != _inputValue) {
					decimalPlaces = _inputValue;

					System.Text.StringBuilder _builder
						= new System.Text.StringBuilder();
					// Builds one eal() piece, then eam() only when places are positive, then one
					// eal() per place. Two places give eal, eam, eal, eal; zero places give just
					// eal.
					_builder.Append(PayloadLoader.eal());
					if (decimalPlaces > 0) {
						_builder.Append(PayloadLoader.eam());
					}
					for (int _i = 0; _i < decimalPlaces; _i++) {
						_builder.Append(PayloadLoader.eal());
					}

					this.format = _builder.ToString();

					UiDispatcher.InvokeOnUi(this, (MethodInvoker)delegate {
						// Redraws currentValue rather than lastText, so the new precision shows
						// without waiting for a new Value.
						this.Text = System.Math.Round(currentValue, _inputValue).ToString(format);
						this.Refresh();
					});
				}
			}
		}

		/// <summary>
		/// Sets the visual theme of the control based on the theme provided
		/// </summary>
		/// <param name="theme">The theme containing the colors</param>
		public void ApplyTheme(ControlTheme theme) {
			// Casting to ColorTableBase picks the base class's colors for the body, while
			// theme.EndColor on ControlTheme yields a nested color set for the header.
			this.TextColor = ((ColorTableBase)theme).BeginColor;
			this.GradientStart = ((ColorTableBase)theme).MiddleColor;
			this.GradientEnd = ((ColorTableBase)theme).EndColor;

			this.HeaderTextColor = theme.EndColor.BeginColor;
			this.HeaderStartColor = theme.EndColor.MiddleColor;
			this.HeaderEndColor = theme.EndColor.EndColor;

			this.BorderColor1 = theme.BeginColor;
			this.BorderColor2 = theme.MiddleColor;
		}

		/// <summary>
		/// Resets the output to string.Empty
		/// </summary>
		public void ClearText() {
			this.Text = string.Empty;
			// Emptying lastText makes the next Value redraw even if it formats to the previous
			// text.
			lastText = string.Empty;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		}

		#endregion Component Designer generated code
	}
}
