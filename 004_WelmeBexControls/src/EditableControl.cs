/*
 * Base user control for elements that the user can move, resize, delete, reorder and clone while a
 * global design-time switch is on. The static DesignTime property raises a static event that every
 * instance joins in its constructor, so changing it updates the context menus and cursors of all
 * instances at once. The mouse handlers pick a size mode from where the pointer sits near an edge
 * or corner, then drag-move or resize the control. Other edits are reported through EditMe,
 * DeleteMe, BringToFront, SendToBack and CloneMe for a host to act on. ScaleControl resizes
 * relative to a remembered reference size and location, with optional uniform scaling.
 */
namespace WelmeBex.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using WelmeBex.Resources.General;

    public class EditableControl : UserControl
    {
        /// <summary>
        /// Shared by every instance, so it is one switch for all of them.
        /// </summary>
        private static bool m_designTime;
        /// <summary>
        /// Static, so at most one instance counts as focused; that instance draws the yellow frame
        /// in OnPaint.
        /// </summary>
        private static EditableControl m_focusedControl;
        private int m_xOldMousePosition;
        private int m_yOldMousePosition;
        /// <summary>
        /// 0 means the pointer is inside, away from the edges; 1 to 8 are the corner and edge zones
        /// set by UpdateSizeMode.
        /// </summary>
        private int m_nSizeMode;
        private bool m_bIsMouseDown;
        /// <summary>
        /// Location, size and cumulative scale together form the reference that ScaleControl
        /// multiplies from; moves and resizes made outside ScaleControl reset them.
        /// </summary>
        private PointF originalLocation;

        private SizeF originalSize;

        private bool scaling;

        /// <summary>
        /// Set by the first ScaleControl call and never cleared, so later calls skip the initial
        /// capture.
        /// </summary>
        private bool scalingIsComplete;

        private IContainer components;

        private SizeF cummulativeScale = new SizeF(1, 1);

        /// <summary>
        /// The static event keeps every subscribed instance reachable until UnSubscribeEvents is
        /// called or the instance is disposed.
        /// </summary>
        public static event EventHandler<DesignTimeEventArgs> DesignTimeChanged;

        protected static void OnStaticDesignTimeChanged(DesignTimeEventArgs e)
        {
            EventHandler<DesignTimeEventArgs> designTimeChanged = DesignTimeChanged;

            if (designTimeChanged != null)
            {
                // Raised with a null sender, since the switch belongs to the class and not to an
                // instance.
                designTimeChanged(null, e);
            }
        }

        public static bool DesignTime
        {
            get
            {
                return m_designTime;
            }

            set
            {
                m_designTime = value;
                // Raised even when the value does not change.
                OnStaticDesignTimeChanged(new DesignTimeEventArgs(m_designTime));
            }
        }

        /// <summary>
        /// Protected flag for subclasses; ForceRedraw, OnEditIsComplete and OnGotFocus set it to
        /// true.
        /// </summary>
        protected bool m_isDirty = true;

        private bool allowDesignTime = true;

        private bool maintainAspectRatio = true;

        public EditableControl()
        {
            this.InitializeComponent();
            // The static DesignTime setter reaches this instance only through this subscription;
            // Dispose removes it.
            DesignTimeChanged += OnDesignTimeChanged;
            if (DesignTime)
            {
                InitContextMenu();
            }
        }

        /// <summary>
        /// Marks the cached drawing stale and repaints.
        /// </summary>
        protected void ForceRedraw()
        {
            m_isDirty = true;
            Invalidate();
        }

        protected void RenderRectangleRounded(System.Drawing.Drawing2D.GraphicsPath path, RectangleF rect, float scale)
        {
            this.RenderRectangleRounded(path, rect, rect, scale, 1.0f);
        }
        protected void RenderRectangleRounded(System.Drawing.Drawing2D.GraphicsPath path, RectangleF rect, RectangleF scaleOnRect, float scale, float placementAdjustment)
        {
            // Both rectangles shrink by one pixel per side. scaleOnRect is shrunk too unless it
            // already equals the shrunk rect; with the three-argument overload both start out
            // equal, so both are shrunk.
            rect.Inflate(-1, -1);
            if (scaleOnRect != rect) scaleOnRect.Inflate(-1, -1);

            float minorSize = Math.Min(scaleOnRect.Height, scaleOnRect.Width);

            // Corner size is a third of the shorter side: a 62 x 32 rect, shrunk to 60 x 30, gets
            // 10 x 10 corners at scale 1.
            float desiredDimension = minorSize / 3;
            float desiredSubDimension = desiredDimension;

            float adjustedDimension = scale * desiredDimension;
            float adjustedSubDimension = scale * desiredSubDimension;

            // Top corners use scale and bottom corners use placementAdjustment, so the two pairs
            // can differ in size. The arcs are added clockwise starting at the top left.
            var rectTopLeft = new RectangleF(rect.Left, rect.Top, adjustedDimension, adjustedSubDimension);
            path.AddArc(rectTopLeft, 180.0f, 90.0f);

            var rectTopRight = new RectangleF(rect.Right - adjustedDimension, rect.Top, adjustedDimension, adjustedSubDimension);
            path.AddArc(rectTopRight, -90.0f, 90.0f);

            var adjustedDimension2 = placementAdjustment * desiredDimension;
            var adjustedSubDimension2 = placementAdjustment * desiredSubDimension;

            var rectBottomRight = new RectangleF(rect.Right - adjustedDimension2, rect.Bottom - adjustedSubDimension2, adjustedDimension2, adjustedSubDimension2);
            path.AddArc(rectBottomRight, 0.0f, 90.0f);

            var rectBottomLeft = new RectangleF(rect.Left, rect.Bottom - adjustedSubDimension2, adjustedDimension2, adjustedSubDimension2);
            path.AddArc(rectBottomLeft, 90.0f, 90.0f);
            // Closes the left side by joining the bottom-left corner back up to the top-left
            // corner.
            path.AddLine(rectBottomLeft.Left, rectBottomLeft.Top + desiredDimension / 2, rectTopLeft.Left, rectTopLeft.Bottom - adjustedSubDimension / 2);
        }

        private void InitContextMenu()
        {
            // Only allowDesignTime decides here. While it is true an existing menu is kept, even
            // after the global switch goes off, because the mouse and key handlers check
            // DesignTime themselves. When it is false, the menu is removed.
            if (allowDesignTime)
            {
                if (ContextMenuStrip == null)
                {
                    ContextMenuStrip = new ContextMenuStrip();
                    ContextMenuStrip.Items.Add(Strings.DeleteText, null, new EventHandler(OnContextDelete));
                    ContextMenuStrip.Items.Add(Strings.BringtoFrontText, null, new EventHandler(OnContextBringToFront));
                    ContextMenuStrip.Items.Add(Strings.SendtoBackText, null, new EventHandler(OnContextSendToBack));
                    ContextMenuStrip.Items.Add(Strings.CloneText, null, new EventHandler(OnContextClone));
                }
            }
            else
            {
                ContextMenuStrip = null;
            }
        }

        protected void OnEditIsComplete()
        {
            m_isDirty = true;
            Invalidate();
        }

        /// <summary>
        /// Must be called, directly or through Dispose, for the static event to release this
        /// instance.
        /// </summary>
        public void UnSubscribeEvents()
        {
            DesignTimeChanged -= OnDesignTimeChanged;
        }

        private static bool IsWithinTolerance(int one, int two)
        {
            // The check is inclusive: distances of 0 to 10 pixels count as near.
            return Math.Abs(two - one) <= 10;
        }

        public int SizeMode => this.m_nSizeMode;

        private void UpdateSizeMode(MouseEventArgs e)
        {
            // Corners are tested before edges, so a point near two edges takes the corner mode.
            // For a 100 x 50 control, (95, 48) gives mode 2 with the diagonal cursor, (50, 3)
            // gives mode 7 and (50, 25) gives mode 0.
            if (IsWithinTolerance(0, e.X) && IsWithinTolerance(0, e.Y))
            {
                // Only modes 2, 6 and 8 get a resize cursor and resize in OnContextMouseMove; the
                // other modes show SizeAll and move the control there.
                Cursor = Cursors.SizeAll;
                this.m_nSizeMode = 1;
            }
            else if (IsWithinTolerance(Size.Width, e.X) && IsWithinTolerance(Size.Height, e.Y))
            {
                Cursor = Cursors.SizeNWSE;
                this.m_nSizeMode = 2;
            }
            else if (IsWithinTolerance(0, e.X) && IsWithinTolerance(Size.Height, e.Y))
            {
                Cursor = Cursors.SizeAll;
                this.m_nSizeMode = 3;
            }
            else if (IsWithinTolerance(Size.Width, e.X) && IsWithinTolerance(0, e.Y))
            {
                Cursor = Cursors.SizeAll;
                this.m_nSizeMode = 4;
            }
            else if (IsWithinTolerance(0, e.X))
            {
                Cursor = Cursors.SizeAll;
                this.m_nSizeMode = 5;
            }
            else if (IsWithinTolerance(Size.Width, e.X))
            {
                Cursor = Cursors.SizeWE;
                this.m_nSizeMode = 6;
            }
            else if (IsWithinTolerance(0, e.Y))
            {
                Cursor = Cursors.SizeAll;
                this.m_nSizeMode = 7;
            }
            else if (IsWithinTolerance(Size.Height, e.Y))
            {
                Cursor = Cursors.SizeNS;
                this.m_nSizeMode = 8;
            }
            else
            {
                Cursor = Cursors.SizeAll;
                this.m_nSizeMode = 0;
            }
        }

        protected void OnContextMouseDown(MouseEventArgs e)
        {
            if (!DesignTime || !this.allowDesignTime)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Records the press point in control coordinates. Moves are measured from this
                // point, and it is not updated while dragging.
                this.m_xOldMousePosition = e.X;
                this.m_yOldMousePosition = e.Y;
                this.m_bIsMouseDown = true;
            }
        }

        protected void OnContextMouseUp(MouseEventArgs e)
        {
            if (!DesignTime || !this.allowDesignTime)
            {
                return;
            }

            if (this.m_bIsMouseDown)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // In mode 0 the release adds the offset from the press point to the position;
                    // any other mode raises EditMe instead.
                    if (this.m_nSizeMode == 0)
                    {
                        Left += e.X - this.m_xOldMousePosition;
                        Top += e.Y - this.m_yOldMousePosition;
                    }
                    else
                    {
                        OnEditMe(EventArgs.Empty);
                    }

                    this.m_bIsMouseDown = false;
                }
                else if (e.Button == MouseButtons.Right && this.ContextMenuStrip != null)
                {
                    this.ContextMenuStrip.Show(e.Location);
                }
            }
        }

        protected void OnContextMouseMove(MouseEventArgs e)
        {
            if (!DesignTime || !this.allowDesignTime)
            {
                return;
            }

            if (e.Button == MouseButtons.Left && this.m_bIsMouseDown)
            {
                // Resizes follow the pointer position relative to the control's top-left corner,
                // with a 20-pixel minimum per axis; a smaller value leaves that side unchanged.
                if (this.m_nSizeMode == 6)
                {
                    if (e.X >= 20)
                    {
                        Width = e.X;
                    }
                }
                else if (this.m_nSizeMode == 8)
                {
                    if (e.Y >= 20)
                    {
                        Height = e.Y;
                    }
                }
                else if (this.m_nSizeMode == 2)
                {
                    if (e.X >= 20)
                    {
                        Width = e.X;
                    }

                    if (e.Y >= 20)
                    {
                        Height = e.Y;
                    }
                }
                else
                {
                    // Modes other than 2, 6 and 8 move the control by the pointer's offset from
                    // the press point.
                    Left += e.X - this.m_xOldMousePosition;
                    Top += e.Y - this.m_yOldMousePosition;
                }

                // Repaints at once so the drag shows while the mouse is still moving.
                Update();
            }
            else
            {
                // Without a left drag only the size mode and cursor are updated, ready for the
                // next press.
                this.UpdateSizeMode(e);
            }
        }

        #region OnContextMenu handlers

        private void OnContextDelete(object sender, EventArgs e)
        {
            this.OnDeleteMe(EventArgs.Empty);
        }

        private void OnContextSendToBack(object sender, EventArgs e)
        {
            this.OnSendToBack(EventArgs.Empty);
        }

        private void OnContextBringToFront(object sender, EventArgs e)
        {
            this.OnBringToFront(EventArgs.Empty);
        }

        private void OnContextClone(object sender, EventArgs e)
        {
            this.OnCloneMe(EventArgs.Empty);
        }

        #endregion OnContextMenu handlers

        private void OnDesignTimeChanged(object sender, DesignTimeEventArgs e)
        {
            // Resets the cursor left by UpdateSizeMode and adds or removes the context menu for
            // the new state.
            Cursor = Cursors.Default;
            InitContextMenu();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (!DesignTime || !this.allowDesignTime)
            {
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                this.OnDeleteMe(EventArgs.Empty);
            }
        }

        public event EventHandler EditMe;

        protected void OnEditMe(EventArgs e)
        {
            EventHandler editMe = EditMe;
            if (editMe != null)
            {
                editMe(this, e);
            }
        }

        public event EventHandler DeleteMe;

        protected void OnDeleteMe(EventArgs e)
        {
            EventHandler deleteMe = DeleteMe;
            if (deleteMe != null)
            {
                deleteMe(this, e);
            }
        }

        public event EventHandler BringToFront;

        protected void OnBringToFront(EventArgs e)
        {
            EventHandler bringToFront = BringToFront;
            if (bringToFront != null)
            {
                bringToFront(this, e);
            }
        }

        public event EventHandler SendToBack;

        protected void OnSendToBack(EventArgs e)
        {
            EventHandler sendToBack = SendToBack;
            if (sendToBack != null)
            {
                sendToBack(this, e);
            }
        }

        public event EventHandler CloneMe;

        protected void OnCloneMe(EventArgs e)
        {
            EventHandler cloneMe = CloneMe;
            if (cloneMe != null)
            {
                cloneMe(this, e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.OnContextMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.OnContextMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.OnContextMouseMove(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (DesignTime && this.allowDesignTime)
            {
                Rectangle rctContainer = ClientRectangle;
                // Offsetting by Left and Top turns the client area into parent coordinates, so the
                // parent repaints the area under the control.
                rctContainer.Offset(Left, Top);
                Invalidate();
                Control parent = Parent;
                if (parent != null)
                {
                    parent.Invalidate(rctContainer, false);
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (DesignTime && this.allowDesignTime)
            {
                // Takes the shared focus slot from whichever instance held it, then repaints at
                // once.
                m_focusedControl = this;
                this.m_isDirty = true;
                this.Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Only the instance in the shared focus slot draws the 2-pixel yellow frame, inset by
            // one pixel.
            if (DesignTime && this.allowDesignTime && (m_focusedControl == this))
            {
                using (Pen blackPen = new Pen(Color.Yellow, 2))
                {
                    Rectangle rctBorders = DisplayRectangle;
                    rctBorders.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(blackPen, rctBorders);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Size and location changes made by ScaleControl itself are ignored here. Any other
            // change makes the current bounds the new reference and resets the cumulative scale to
            // 1.
            if (!this.scaling)
            {
                CaptureOriginalSizeAndLocation();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (!this.scaling)
            {
                CaptureOriginalSizeAndLocation();
            }
        }

        private void CaptureOriginalSizeAndLocation()
        {
            this.originalLocation = this.Location;
            this.originalSize = this.Size;
            this.cummulativeScale = new SizeF(1, 1);
        }

        public void ScaleControl(SizeF scaleFactor)
        {
            try
            {
                this.scaling = true;
                if (!this.scalingIsComplete)
                {
                    this.CaptureOriginalSizeAndLocation();
                    this.scalingIsComplete = true;
                }

                // Scale factors accumulate: two calls with 0.5 give 0.25 of the reference. Each
                // axis is held at 0.01 or more.
                this.cummulativeScale = new SizeF(this.cummulativeScale.Width * scaleFactor.Width,
                    this.cummulativeScale.Height * scaleFactor.Height);
                if (this.cummulativeScale.Width < 0.01)
                {
                    this.cummulativeScale.Width = 0.01f;
                }

                if (this.cummulativeScale.Height < 0.01)
                {
                    this.cummulativeScale.Height = 0.01f;
                }

                var x = cummulativeScale.Width;
                var y = cummulativeScale.Height;

                // Uniform scaling uses the smaller factor on both axes. Example: reference
                // location (100, 40), size 200 x 100 and cumulative scale (0.5, 0.8) give location
                // (50, 20) and size 100 x 50.
                if (this.maintainAspectRatio)
                {
                    if (x > y)
                    {
                        x = y;
                    }
                    else
                    {
                        y = x;
                    }
                }

                this.Location = new Point((int)Math.Round(this.originalLocation.X * x),
                    (int)Math.Round(this.originalLocation.Y * y));
                this.Size = new Size((int)Math.Round(this.originalSize.Width * (x)),
                    (int)Math.Round(this.originalSize.Height * (y)));
            }
            finally
            {
                this.scaling = false;
            }
        }

        public bool IsFocused => m_focusedControl == this;

        public bool AllowDesignTime
        {
            get { return allowDesignTime; }
            set
            {
                this.allowDesignTime = value;
                if (DesignTime)
                {
                    InitContextMenu();
                }
            }
        }

        public bool MaintainAspectRatio
        {
            get { return this.maintainAspectRatio; }
            set
            {
                if (this.maintainAspectRatio != value)
                {
                    this.maintainAspectRatio = value;
                    // Scaling by 1 reapplies the current cumulative scale under the new aspect
                    // rule without changing that scale.
                    this.ScaleControl(new SizeF(1, 1));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Drops the static event subscription so the instance is no longer held by it.
                this.UnSubscribeEvents();
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }

    /// <summary>
    /// Carries the new value of the static DesignTime switch to DesignTimeChanged handlers.
    /// </summary>
    public class DesignTimeEventArgs : EventArgs
    {
        private bool m_designTime;

        public DesignTimeEventArgs(bool designTime)
        {
            m_designTime = designTime;
        }

        public bool DesignTime
        {
            get
            {
                return m_designTime;
            }
        }
    }
}
