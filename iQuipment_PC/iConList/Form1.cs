/*
 * Lists the image files found directly in the file download service's base folder, chosen by
 * extension, and returns the picked file name in selectedImage.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RALVAVAN.iQuipment_PC.iConList
{
    /// <summary>
    /// The image library: lists the images that the file server holds. OK only when one was picked.
    /// </summary>
    public class Form1 : Form
    {
        public string selectedImage;

        ListBox listBox_images = new ListBox();

        public Form1()
        {
            Text = "Image Library";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 330);

            listBox_images.SetBounds(10, 10, 280, 275);
            // Double-clicking an item runs the OK handler, so it picks and closes in one step.
            listBox_images.DoubleClick += new EventHandler(button_OK_Click);
            foreach (string file in Directory.GetFiles(FileDownload.FileDownloadService.getBaseFolder()))
            {
                // Lower-casing lets ".PNG" or ".Jpg" match the list below.
                string extension = Path.GetExtension(file).ToLower();
                if (Array.IndexOf(new string[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".ico" }, extension) >= 0)
                {
                    // Only the file name is listed and returned, so the caller must join it with
                    // the base folder to reach the file.
                    listBox_images.Items.Add(Path.GetFileName(file));
                }
            }
            Button button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.SetBounds(135, 295, 75, 25);
            button_OK.Click += new EventHandler(button_OK_Click);
            Button button_cancel = new Button();
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.SetBounds(215, 295, 75, 25);
            Controls.AddRange(new Control[] { listBox_images, button_OK, button_cancel });
            AcceptButton = button_OK;
            CancelButton = button_cancel;
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            if (listBox_images.SelectedItem != null)
            {
                selectedImage = (string)listBox_images.SelectedItem;
                // Setting DialogResult closes the modal dialog. selectedImage stays null when the
                // dialog closes any other way.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
