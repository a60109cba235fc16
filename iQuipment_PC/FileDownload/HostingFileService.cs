using System;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Windows.Forms;
using GlobalAndAppSettings;

namespace RALVAVAN.iQuipment_PC.FileDownload
{
    /// <summary>
    /// The program's own file server: hosts FileDownloadService at http://IPAddress:portNumber/, so a
    /// file of the served folder is at baseUri_getFile() + its name. IP and port are read from the
    /// settings each time, as the settings load after this object is made.
    /// </summary>
    public class HostingFileService
    {
        WebServiceHost host;

        public int portNumber
        {
            get
            {
                int port;
                return int.TryParse(appSettings.fileServerPort, out port) ? port : 0;
            }
        }

        public string IPAddress
        {
            get { return appSettings.fileServerIPAddress; }
        }

        public bool serviceRunning
        {
            get { return host != null && host.State == CommunicationState.Opened; }
        }

        /// <summary>
        /// (Re)starts the server at the current IP and port; throws when it cannot open.
        /// </summary>
        public void startServer()
        {
            if (host != null)
            {
                host.Abort();
                host = null;
            }
            WebServiceHost newHost = new WebServiceHost(typeof(FileDownloadService), new Uri("http://" + IPAddress + ":" + portNumber + "/"));
            newHost.AddServiceEndpoint(typeof(iFileDownloadService), new WebHttpBinding(), "");
            try
            {
                newHost.Open();
            }
            catch
            {
                newHost.Abort();
                throw;
            }
            host = newHost;
        }

        public string baseUri_getFile()
        {
            return "http://" + IPAddress + ":" + portNumber + "/getFile/";
        }

        /// <summary>
        /// The image's URL on the server; only the name when the server is not running.
        /// </summary>
        public string getImageLibUrl(string imageName)
        {
            if (!serviceRunning)
            {
                return imageName;
            }
            return baseUri_getFile() + Uri.EscapeDataString(imageName);
        }

        /// <summary>
        /// Lets the user pick a file, copies it into the served folder when it is not there, and
        /// returns its URL on the server; null when cancelled.
        /// </summary>
        public string getFileUrl()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            string folder = FileDownloadService.getBaseFolder();
            string fileName = Path.GetFileName(dialog.FileName);
            if (Path.GetFullPath(Path.GetDirectoryName(dialog.FileName)).TrimEnd(Path.DirectorySeparatorChar) != Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar))
            {
                File.Copy(dialog.FileName, Path.Combine(folder, fileName), true);
            }
            return baseUri_getFile() + Uri.EscapeDataString(fileName);
        }

        /// <summary>
        /// Asks for the IP address and port; OK saves them and (re)starts the server.
        /// </summary>
        public void showConfigurationForm()
        {
            Form form = new Form();
            form.Text = "File Server";
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(260, 110);

            Label label_ip = new Label();
            label_ip.Text = "IP address:";
            label_ip.SetBounds(10, 13, 70, 20);
            TextBox textBox_ip = new TextBox();
            textBox_ip.Text = IPAddress;
            textBox_ip.SetBounds(85, 10, 165, 20);
            Label label_port = new Label();
            label_port.Text = "Port:";
            label_port.SetBounds(10, 43, 70, 20);
            NumericUpDown numericUpDown_port = new NumericUpDown();
            numericUpDown_port.Minimum = 1;
            numericUpDown_port.Maximum = 65535;
            numericUpDown_port.Value = portNumber > 0 && portNumber <= 65535 ? portNumber : 8080;
            numericUpDown_port.SetBounds(85, 40, 80, 20);
            Button button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.DialogResult = DialogResult.OK;
            button_OK.SetBounds(90, 75, 75, 25);
            Button button_cancel = new Button();
            button_cancel.Text = "Cancel";
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.SetBounds(175, 75, 75, 25);
            form.Controls.AddRange(new Control[] { label_ip, textBox_ip, label_port, numericUpDown_port, button_OK, button_cancel });
            form.AcceptButton = button_OK;
            form.CancelButton = button_cancel;

            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            appSettings.fileServerIPAddress = textBox_ip.Text.Trim();
            appSettings.fileServerPort = ((int)numericUpDown_port.Value).ToString();
            appSettings.saveSettings();
            try
            {
                startServer();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Encountered an issue while trying to launch the file service at " + baseUri_getFile() + ". Exception: " + ex.Message);
            }
        }
    }
}
