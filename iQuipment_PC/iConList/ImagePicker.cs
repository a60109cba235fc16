/*
 * Lets the user name an icon source and reports the choice through DialogResult. The caller reads
 * urlString after OK and returnType after Ignore. Calling setUrl before the dialog is shown fills
 * the box with the current URL, so OK can return it unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVAVAN.iQuipment_PC.iConList
{
    /// <summary>
    /// Asks where an icon comes from: OK with a typed URL, or the image library, or a local file
    /// (returnType, with a result other than OK). Cancel chooses nothing.
    /// </summary>
    public class ImagePicker : Form
    {
        // Explicit values: the default 0 is neither source.
        public enum ReturnType
        {
            libFile = 1,
            localFile = 2
        }

        /// <summary>
        /// Stays "" unless OK was accepted with text.
        /// </summary>
        public string urlString = "";
        /// <summary>
        /// Holds its default 0 until one of the two source buttons is pressed, so it only means
        /// something when the result is Ignore.
        /// </summary>
        public ReturnType returnType;

        TextBox textBox_url = new TextBox();

        public ImagePicker()
        {
            Text = "Icon";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 75);

            Label label_url = new Label();
            label_url.Text = "URL:";
            label_url.SetBounds(10, 13, 40, 20);
            textBox_url.SetBounds(55, 10, 335, 20);
            Button button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.SetBounds(55, 40, 75, 25);
            button_OK.Click += new EventHandler(button_OK_Click);
            Button button_imageLibrary = new Button();
            button_imageLibrary.Text = "Image library";
            button_imageLibrary.SetBounds(135, 40, 90, 25);
            button_imageLibrary.Click += new EventHandler(button_imageLibrary_Click);
            Button button_localFile = new Button();
            button_localFile.Text = "Local file";
            button_localFile.SetBounds(230, 40, 75, 25);
            button_localFile.Click += new EventHandler(button_localFile_Click);
            Button button_cancel = new Button();
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.SetBounds(315, 40, 75, 25);
            Controls.AddRange(new Control[] { label_url, textBox_url, button_OK, button_imageLibrary, button_localFile, button_cancel });
            // Enter presses OK. Escape presses Cancel, which closes with DialogResult.Cancel and
            // leaves both fields untouched.
            AcceptButton = button_OK;
            CancelButton = button_cancel;
        }

        public void setUrl(string url)
        {
            textBox_url.Text = url;
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only text is refused: the dialog stays open and urlString keeps
            // its value.
            if (textBox_url.Text.Trim().Length > 0)
            {
                urlString = textBox_url.Text.Trim();
                DialogResult = DialogResult.OK;
            }
        }

        void button_imageLibrary_Click(object sender, EventArgs e)
        {
            returnType = ReturnType.libFile;
            // Ignore is the one result that sends the caller to returnType. Setting it closes the
            // modal dialog.
            DialogResult = DialogResult.Ignore;
        }

        void button_localFile_Click(object sender, EventArgs e)
        {
            returnType = ReturnType.localFile;
            DialogResult = DialogResult.Ignore;
        }
    }
}
