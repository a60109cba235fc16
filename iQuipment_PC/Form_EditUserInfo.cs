using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVAVAN.iQuipment_PC
{
    /// <summary>
    /// Edits the five fields of an approved account; OK gives the edited account back through
    /// retrieveForm.
    /// </summary>
    public class Form_EditUserInfo : Form
    {
        private TextBox textBox_accountName = new TextBox();
        private TextBox textBox_phoneNumber = new TextBox();
        private TextBox textBox_email = new TextBox();
        private TextBox textBox_firstName = new TextBox();
        private TextBox textBox_lastName = new TextBox();

        /// <summary>
        /// The dialog has a fixed size. Rows sit 30 px apart, so the last text box (row 4) ends at
        /// y = 150, above the buttons at y = 165. Each button carries a DialogResult, so either one
        /// closes ShowDialog with that result, and Enter and Esc map to them.
        /// </summary>
        public Form_EditUserInfo()
        {
            Text = "Edit User Info";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(320, 200);
            addField("Account Name", textBox_accountName, 0);
            addField("Phone Number", textBox_phoneNumber, 1);
            addField("Email", textBox_email, 2);
            addField("First Name", textBox_firstName, 3);
            addField("Last Name", textBox_lastName, 4);

            Button button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.DialogResult = DialogResult.OK;
            button_OK.Location = new Point(150, 165);
            Button button_Cancel = new Button();
            button_Cancel.Text = "Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Location = new Point(235, 165);
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        /// <summary>
        /// The label sits 3 px lower than its text box on the same row. For example, on row 2 the
        /// box is at y = 70 and the label at y = 73.
        /// </summary>
        private void addField(string labelText, TextBox textBox, int row)
        {
            Label label = new Label();
            label.Text = labelText;
            label.Location = new Point(10, 13 + row * 30);
            label.Size = new Size(100, 20);
            textBox.Location = new Point(110, 10 + row * 30);
            textBox.Size = new Size(200, 20);
            Controls.Add(label);
            Controls.Add(textBox);
        }

        /// <summary>
        /// account must not be null. Its five fields are copied into the boxes as they are.
        /// </summary>
        public void fillForm(UserApproveProcess.aUserAccount account)
        {
            textBox_accountName.Text = account.accountName;
            textBox_phoneNumber.Text = account.phoneNumber;
            textBox_email.Text = account.email;
            textBox_firstName.Text = account.firstName;
            textBox_lastName.Text = account.lastName;
        }

        /// <summary>
        /// Each call builds a new account holding only the five trimmed texts. Other members come
        /// from a fresh aUserAccount, not from the account given to fillForm.
        /// </summary>
        public UserApproveProcess.aUserAccount retrieveForm()
        {
            UserApproveProcess.aUserAccount account = new UserApproveProcess.aUserAccount();
            account.accountName = textBox_accountName.Text.Trim();
            account.phoneNumber = textBox_phoneNumber.Text.Trim();
            account.email = textBox_email.Text.Trim();
            account.firstName = textBox_firstName.Text.Trim();
            account.lastName = textBox_lastName.Text.Trim();
            return account;
        }
    }
}
