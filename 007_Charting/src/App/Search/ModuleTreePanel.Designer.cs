using System.Windows.Forms;

namespace App.Search
{
    public partial class ModuleTreePanel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeViewNetwork = new TreeView();
            this.imageListNetworkView = new ImageList(this.components);
            this.SuspendLayout();
            //
            // imageListNetworkView
            //
            this.imageListNetworkView.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListNetworkView.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListNetworkView.TransparentColor = System.Drawing.Color.Transparent;
            //
            // treeViewNetwork
            //
            this.treeViewNetwork.Dock = DockStyle.Fill;
            this.treeViewNetwork.HideSelection = false;
            this.treeViewNetwork.ImageIndex = SlotIndex.FirstSlot;
            this.treeViewNetwork.ImageList = this.imageListNetworkView;
            this.treeViewNetwork.Name = "treeViewNetwork";
            this.treeViewNetwork.SelectedImageIndex = SlotIndex.FirstSlot;
            //
            // ModuleTreePanel
            //
            this.Controls.Add(this.treeViewNetwork);
            this.Name = "ModuleTreePanel";
            this.Size = new System.Drawing.Size(250, 300);
            this.ResumeLayout(false);
        }
    }
}
