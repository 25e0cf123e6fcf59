namespace Charts
{
    public partial class SparklineControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            //
            // SparklineControl
            //
            this.DoubleBuffered = true;
            this.Name = "SparklineControl";
            this.ResizeRedraw = true;
            this.Size = new System.Drawing.Size(200, 60);
            this.ResumeLayout(false);
        }
    }
}
