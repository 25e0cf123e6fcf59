using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Core;
using Dashboard;

namespace FileSelection
{
    /// <summary>
    /// Lists the files stored for a vehicle and lets the user pick one.
    /// </summary>
    public class StoredFileSelector : UserControl
    {
        private readonly ListBox fileList = new ListBox();

        public StoredFileSelector()
        {
            fileList.Dock = DockStyle.Fill;
            Controls.Add(fileList);
        }

        public void Initialize(IErrorBanner errorBanner, VehicleProfile vehicle, List<StoredFile> files, Image icon)
        {
            fileList.Items.Clear();
            foreach (StoredFile file in files)
            {
                fileList.Items.Add(file);
            }
            if (fileList.Items.Count > 0)
            {
                fileList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The file the user picked, or null.
        /// </summary>
        public StoredFile SelectedFile
        {
            get { return fileList.SelectedItem as StoredFile; }
        }
    }
}
