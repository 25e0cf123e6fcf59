using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard
{
	public class StackedPanelControl : UserControl, IConfigurable
	{
		/// <summary>
		/// m_TopPlotRow is both the number of plots added and the next free row; rows below it are
		/// AutoSize and collapse to nothing.
		/// </summary>
		private int m_TopPlotRow = 0;
		private int m_PlotsToDisplay = 2;
		private Skin m_ColorPalette;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlpPlots;

		#region Constructor
		public StackedPanelControl(Skin palette)
		{
			InitializeComponent();

			m_ColorPalette = palette;
		}
		#endregion

		#region Public Properties
		public int RowCount
		{
			get
			{
				return m_PlotsToDisplay;
			}
			set
			{
                // Zero, negative or unchanged values are ignored. The plots are copied out and
                // put back on their rows once the row styles are rebuilt.
                if ((value > 0) && (value != m_PlotsToDisplay))
                {
                    m_PlotsToDisplay = value;
                    Control[] ctlArray = new Control[this.tlpPlots.Controls.Count];
                    for (int i = 0; i < this.tlpPlots.Controls.Count; i++)
                    {
                        ctlArray[i] = this.tlpPlots.Controls[i];
                    }
                    this.tlpPlots.Controls.Clear();
                    this.tlpPlots.RowStyles.Clear();
                    for (int j = 0; j < m_PlotsToDisplay; j++)
                    {
                        RowStyle item = new RowStyle();
                        // Rows up to and including m_TopPlotRow get 50 percent; the rest collapse.
                        // With m_TopPlotRow 1 and 3 rows, rows 0 and 1 share the height and row 2
                        // is hidden.
                        if (j <= this.m_TopPlotRow)
                        {
                            item.SizeType = SizeType.Percent;
                            item.Height = 50f;
                        }
                        else
                        {
                            item.SizeType = SizeType.AutoSize;
                        }
                        this.tlpPlots.RowStyles.Add(item);
                    }
                    for (int k = 0; k < ctlArray.Length; k++)
                    {
                        this.tlpPlots.Controls.Add(ctlArray[k], 0, k);
                    }
                }
			}
		}

		public bool IsFull
		{
			get
			{
				// Full once every row holds a plot; with RowCount 2 that is after two AddEntry
				// calls.
				return (RowCount - m_TopPlotRow) <= 0;
			}
		}

		public bool IsEmpty
		{
			get
			{
				return (m_TopPlotRow == 0);
			}
		}
		#endregion

		#region Private Properties
		private Color TopGraphColor
		{
			get
			{
				// Without a skin the fixed Maroon/Navy fallbacks are used.
				if (m_ColorPalette == null)
				{
					return Color.Maroon;
				}
				return m_ColorPalette.Frame.BeginColor;
			}
		}
		private Color BottomGraphColor
		{
			get
			{
				if (m_ColorPalette == null)
				{
					return Color.Navy;
				}
				return m_ColorPalette.Frame.MiddleColor;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Retrieve the list of Plots in the TableLayoutPanel.
		/// </summary>
		/// <returns></returns>
		public List<PlotControl> GetEntries()
		{
			List<PlotControl> list = new List<PlotControl>(tlpPlots.Controls.Count);

			for (int i = 0; i < tlpPlots.Controls.Count; i++)
			{
				Control control = tlpPlots.Controls[i];

				if (control is PlotControl)
				{
					list.Add((PlotControl) control);
				}
			}

			return list;
		}

		/// <summary>
		/// Find the control in the table layout panel.
		/// </summary>
		/// <param name="plot"></param>
		/// <returns></returns>
		public int IndexOfEntry(PlotControl plot)
		{
			int result = -1;

			// Find the control
			for (int i = 0; i < tlpPlots.Controls.Count; i++)
			{
				if (tlpPlots.Controls[i] == plot)
				{
					result = i;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Move the item up in the display list.
		/// </summary>
		/// <param name="plot"></param>
		public void MoveUp(PlotControl plot)
		{
			int position = IndexOfEntry(plot);

			// The plot swaps rows and list places with the plot above it; the other plots stay.
			if (position > 0)
			{
				PlotControl p = (PlotControl) tlpPlots.Controls[position - 1];

				tlpPlots.Controls.SetChildIndex(plot, position - 1);

				// Move Pid up one
				tlpPlots.SetRow(plot, position - 1);

				// Move Pid down one
				tlpPlots.SetRow(p, position);

				// Change the colors
				SetGraphColors(plot, position - 1);
				SetGraphColors(p, position);
			}
		}

		public void MoveDown(PlotControl plot)
		{
			int position = IndexOfEntry(plot);

			// Only the top plot moves down, swapping with the plot at index 1 when there is one;
			// the other plots stay.
			if ((position == 0) && (tlpPlots.Controls.Count > 1))
			{
				PlotControl p = (PlotControl) tlpPlots.Controls[position + 1];

				tlpPlots.Controls.SetChildIndex(p, position);

				// new position 0
				tlpPlots.SetRow(p, 0);

				// new position 1
				tlpPlots.SetRow(plot, 1);

				// Change the colors
				plot.SetBorderColor(BottomGraphColor);
				p.SetBorderColor(TopGraphColor);
			}
		}

		/// <summary>
		/// Add a plot to the end of the list.
		/// </summary>
		/// <param name="plt"></param>
		public void AddEntry(PlotControl plt)
		{
            if (!this.IsFull)
            {
                plt.Dock = DockStyle.Fill;
                this.tlpPlots.Controls.Add(plt, 0, this.m_TopPlotRow);
                // The first plot collapses all other rows; later plots open their own row to 50
                // percent so the filled rows share the height.
                if (this.m_TopPlotRow == 0)
                {
                    for (int i = 1; i < this.m_PlotsToDisplay; i++)
                    {
                        this.tlpPlots.RowStyles[i].SizeType = SizeType.AutoSize;
                    }
                }
                else
                {
                    this.tlpPlots.RowStyles[this.m_TopPlotRow].SizeType = SizeType.Percent;
                    this.tlpPlots.RowStyles[this.m_TopPlotRow].Height = 50f;
                }
                this.SetGraphColors(plt, this.m_TopPlotRow);
                this.m_TopPlotRow++;
            }
		}

		/// <summary>
		/// Retrieve and remove the plot at the end of the list.
		/// </summary>
		/// <returns></returns>
		public PlotControl RemoveLast()
		{
			PlotControl plt = null;
			if (tlpPlots.Controls.Count > 0)
			{
				plt = tlpPlots.Controls[tlpPlots.Controls.Count - 1] as PlotControl;

				// If the last control is not a PlotControl the cast gives null, Contains fails and
				// nothing is removed.
				if (!RemoveEntry(plt))
				{
					plt = null;
				}
			}

			return plt;
		}

		/// <summary>
		/// Remove a certain plot.
		/// </summary>
		/// <param name="plot"></param>
		/// <returns></returns>
		public bool RemoveEntry(PlotControl plot)
		{
            if (this.tlpPlots.Contains(plot))
            {
                int row = this.tlpPlots.GetRow(plot);
                this.tlpPlots.Controls.Remove(plot);
                // Removing the last plot needs no reshuffle; otherwise later plots shift up one
                // row and are recoloured for their new position.
                if ((row != this.m_TopPlotRow - 1) && (this.tlpPlots.Controls.Count > 0))
                {
                    for (int i = row; i < this.tlpPlots.Controls.Count; i++)
                    {
                        PlotControl plot2 = (PlotControl)this.tlpPlots.Controls[i];
                        this.tlpPlots.SetRow(plot2, i);
                        this.SetGraphColors(plot2, i);
                    }
                }
                // The highest filled row is collapsed and the count decremented, keeping
                // m_TopPlotRow equal to the number of plots.
                this.tlpPlots.RowStyles[this.m_TopPlotRow - 1].SizeType = SizeType.AutoSize;
                this.m_TopPlotRow--;
                return true;
            }
            return false;
		}
		#endregion

		#region Private Methods
		private void SetGraphColors(PlotControl c, int index)
		{
            if (Core.ValueFormatter.IsFirst(index))
            {
                c.SetBorderColor(this.TopGraphColor);
            }
            else
            {
                c.SetBorderColor(this.BottomGraphColor);
            }
		}
		#endregion

		#region IConfigurable
		public void Configure(Skin palette)
		{
			m_ColorPalette = palette;

			foreach (Control c in tlpPlots.Controls)
			{
				if (c is PlotControl)
				{
					PlotControl p = (PlotControl) c;

					// Row 0 takes the frame's begin colour and every other row its middle colour,
					// matching TopGraphColor and BottomGraphColor.
					if (tlpPlots.GetRow(p) == 0)
					{
						p.SetBorderColor(m_ColorPalette.Frame.BeginColor);
					}
					else
					{
						p.SetBorderColor(m_ColorPalette.Frame.MiddleColor);
					}
					p.ForeColor = ((ColorTableBase)m_ColorPalette.Frame).BeginColor;
					p.BackColor = ((ColorTableBase)m_ColorPalette.Frame).MiddleColor;
					p.SetPlotBackColor(m_ColorPalette.Frame.EndColor);
				}
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tlpPlots = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tlpPlots
            // 
            this.tlpPlots.ColumnCount = 1;
            this.tlpPlots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPlots.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPlots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPlots.Location = new System.Drawing.Point(0, 0);
            this.tlpPlots.Name = "tlpPlots";
            this.tlpPlots.RowCount = 2;
            this.tlpPlots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPlots.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPlots.Size = new System.Drawing.Size(528, 316);
            this.tlpPlots.TabIndex = 0;
            // 
            // StackedPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPlots);
            this.Name = "TableLayoutPlots";
            this.Size = new System.Drawing.Size(528, 316);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
