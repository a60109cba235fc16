// Stand-in for the CherryTomato_Server licensing library, which this machine cannot have. It
// always refuses a licence: isValidLicense() is false, no key can be entered and validLicenseEvent
// is never raised. Only the 30 days trial runs, counted from the first run that this stand-in
// records on the machine. Only the members that Form_treeView calls are here.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CherryTomato_Server
{
    public enum iQuipmentPackage
    {
        iQuipment
    }

    public class MainForm : Form
    {
        public delegate void ValidLicenseEventHandler(bool granted);

        // Never raised: this stand-in grants no licence.
        public event ValidLicenseEventHandler validLicenseEvent;

        public System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        const int evaluationDays = 30;
        Label label_trial = new Label();

        public MainForm(iQuipmentPackage package)
        {
            Text = package.ToString();
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            label_trial.Dock = DockStyle.Fill;
            label_trial.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label_trial);
            timer.Interval = 60000;
            timer.Tick += new EventHandler(timer_Tick);
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            checkLicense();
        }

        // During the trial the form is only hidden, so the Licence menu can show it again. After
        // the trial it closes, which ends the caller's Application.Run.
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && evaluationDaysLeft() >= 0)
            {
                e.Cancel = true;
                Hide();
            }
        }

        public void checkLicense()
        {
            int days = evaluationDaysLeft();
            label_trial.Text = days >= 0 ? "Trial: " + days + " days left of the " + evaluationDays + " days evaluation." : "The " + evaluationDays + " days evaluation period has expired.";
        }

        public void setFormTitle(string title)
        {
            Text = title;
        }

        public bool isValidLicense()
        {
            return false;
        }

        public string grantedTo()
        {
            return "Trial";
        }

        /// <summary>
        /// Days left of the trial, below 0 after it. The first run's date is written once to a file
        /// of this stand-in's own; an unreadable date counts as an expired trial.
        /// </summary>
        public int evaluationDaysLeft()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CherryTomato_Server");
            string file = Path.Combine(folder, "firstRun.txt");
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllText(file, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            DateTime firstRun;
            if (!DateTime.TryParseExact(File.ReadAllText(file).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstRun))
            {
                return -1;
            }
            return Math.Min(evaluationDays, evaluationDays - (DateTime.Today - firstRun).Days);
        }
    }
}
