using WelmeBex.Resources.General;
using WelmeBex.Resources.OBDLink;
using System.Windows.Forms;

namespace App.Search
{
    public partial class ModuleTreePanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TreeView treeViewNetwork;
        private ImageList imageListNetworkView;

        public ModuleTreePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Nested Classes

        /// <summary>
        /// Named slots for the tree's node images, so nodes refer to a constant instead of a bare
        /// index.
        /// </summary>
        private static class SlotIndex
        {
            // These need to match up with indexes in the imagelist.
            internal const int FirstSlot = 0;
            internal const int SecondSlot = 1;
            internal const int ThirdSlot = 2;
            internal const int FourthSlot = 3;
            internal const int FifthSlot = 4;
        }
        #endregion
    }
}
