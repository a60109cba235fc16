/*
 * Tests the membership rules of UserApproveProcess (submitting, accepting, rejecting,
 * blacklisting, revoking, saving and loading) and the UserManagement window built on them. Every
 * test starts from the four static collections emptied by the constructor. The window tests open
 * UserManagement on its own thread through Window<T> and reach its private controls and handlers
 * by name. A handler that opens a modal dialog is started with BeginInvoke, so the test thread can
 * find and press the dialog's buttons while the window's thread waits inside it; EndInvoke then
 * waits for the handler to finish before anything is asserted.
 */
using System.Drawing;
using System.Windows.Forms;
using GlobalAndAppSettings;
using RALVAVAN.iQuipment_PC;
using Xunit;

namespace iQuipment.Tests
{
    /// <summary>
    /// The membership rules that SelfHost and the accounts window rely on, and the window itself.
    /// </summary>
    [Collection("iQuipment")]
    public class AccountTests
    {
        public AccountTests(Programs programs)
        {
            // xUnit builds a new instance for every test, so clearing here hands each test empty
            // static lists; without it a request or approval left by an earlier test would turn a
            // success into duplicateRequest or alreadyRegistered.
            UserApproveProcess.openRequests.Clear();
            UserApproveProcess.approvedUsers.Clear();
            UserApproveProcess.approvedDevices.Clear();
            UserApproveProcess.blackListDevices.Clear();
        }

        /// <summary>
        /// Sets only the name and the device; every other field of the request and of its account
        /// stays as the aMembershipRequest constructor leaves it.
        /// </summary>
        static UserApproveProcess.aMembershipRequest newRequest(string accountName, string deviceID)
        {
            UserApproveProcess.aMembershipRequest request = new UserApproveProcess.aMembershipRequest();
            request.account.accountName = accountName;
            request.deviceID = deviceID;
            return request;
        }

        [Fact]
        public void onlyAnApprovedUserOnAnApprovedDeviceIsAuthorized()
        {
            UserApproveProcess.aMembershipRequest request = newRequest("ann", "phone-1");
            Assert.Equal(global.registrationResponse.success, UserApproveProcess.SubmitMemberShipRequest(request));
            // A new object with the same name and device counts as a duplicate, so duplicates are
            // judged by content and not by reference.
            Assert.Equal(global.registrationResponse.duplicateRequest, UserApproveProcess.SubmitMemberShipRequest(newRequest("ann", "phone-1")));
            Assert.False(UserApproveProcess.isAuthorized("phone-1", "ann"));

            // Accepting moves the request out of openRequests and authorizes exactly that pair:
            // the same device with another name, or the same name on another device, is still
            // refused.
            Assert.True(UserApproveProcess.AcceptAMembershipRequest(request));
            Assert.Empty(UserApproveProcess.openRequests);
            Assert.True(UserApproveProcess.isAuthorized("phone-1", "ann"));
            Assert.False(UserApproveProcess.isAuthorized("phone-1", "bob"));
            Assert.False(UserApproveProcess.isAuthorized("phone-2", "ann"));
            // With the open list now empty, a repeat submission is answered alreadyRegistered
            // rather than duplicateRequest.
            Assert.Equal(global.registrationResponse.alreadyRegistered, UserApproveProcess.SubmitMemberShipRequest(newRequest("ann", "phone-1")));

            UserApproveProcess.addDeviceToBlackList("phone-1");
            Assert.False(UserApproveProcess.isAuthorized("phone-1", "ann"));
            UserApproveProcess.removeDeviceFromBlackList("phone-1");
            // The device is off the blacklist again at this point, so the refusal that follows
            // comes from revoking the account alone.
            UserApproveProcess.revokeAnAccount("ann");
            Assert.False(UserApproveProcess.isAuthorized("phone-1", "ann"));
        }

        [Fact]
        public void blockedOrNamelessRequestsCannotBeAccepted()
        {
            UserApproveProcess.aMembershipRequest blocked = newRequest("eve", "phone-3");
            UserApproveProcess.SubmitMemberShipRequest(blocked);
            // The device is blacklisted only after the request was submitted, so the blacklist is
            // checked when the request is accepted, not only when it is submitted.
            UserApproveProcess.addDeviceToBlackList("phone-3");
            Assert.False(UserApproveProcess.AcceptAMembershipRequest(blocked));
            // A request with an empty account name is refused even though it was never submitted.
            Assert.False(UserApproveProcess.AcceptAMembershipRequest(newRequest("", "phone-4")));
            Assert.Empty(UserApproveProcess.approvedUsers);

            // Rejecting removes the blocked request, which acceptance left in the open list.
            UserApproveProcess.rejectARequest(blocked);
            Assert.Empty(UserApproveProcess.openRequests);
        }

        [Fact]
        public void accountsSurviveARestart()
        {
            UserApproveProcess.aMembershipRequest request = newRequest("ann", "phone-1");
            request.account.email = "ann@example.com";
            UserApproveProcess.SubmitMemberShipRequest(request);
            UserApproveProcess.AcceptAMembershipRequest(request);
            UserApproveProcess.SubmitMemberShipRequest(newRequest("bob", "phone-2"));
            UserApproveProcess.addDeviceToBlackList("phone-3");
            // The saved state holds one approved user with an email, one open request and one
            // blacklisted device.
            UserApproveProcess.saveSettings();

            // Loading over the same in-memory state must leave exactly one of each, so the asserts
            // also show that loading does not append to the lists already held.
            UserApproveProcess.loadSettings();
            Assert.Equal("ann@example.com", UserApproveProcess.approvedUsers["ann"].email);
            Assert.Equal(new[] { "phone-1" }, UserApproveProcess.approvedDevices);
            Assert.Equal(new[] { "phone-3" }, UserApproveProcess.blackListDevices);
            // Only bob is still open, because ann's request was accepted before the save.
            Assert.Equal("bob", Assert.Single(UserApproveProcess.openRequests).account.accountName);
        }

        /// <summary>
        /// Security > Manage Accounts, Users tab: Edit on two rows changes only the row whose
        /// dialog is confirmed, and a new name that another account has is refused.
        /// </summary>
        [Fact]
        public void accountsWindowEditsTheConfirmedAccountOnly()
        {
            // Accounts are put straight into approvedUsers, keyed by name, with no request behind
            // them.
            UserApproveProcess.approvedUsers["ann"] = new UserApproveProcess.aUserAccount { accountName = "ann" };
            UserApproveProcess.approvedUsers["bob"] = new UserApproveProcess.aUserAccount { accountName = "bob" };
            Window<UserManagement> window = new Window<UserManagement>(() => new UserManagement());
            ListView users = (ListView)window.field("listView_users");
            // Selects the named rows on the Users tab on the window's thread, then starts the Edit
            // handler with BeginInvoke, because it opens one modal dialog after another; the
            // returned IAsyncResult is ended once every dialog has been answered.
            System.IAsyncResult edit(params string[] rows)
            {
                window.form.Invoke(new MethodInvoker(() =>
                {
                    ((TabControl)window.field("tabControl1")).SelectedTab = (TabPage)window.field("tabPage_users");
                    foreach (ListViewItem item in users.Items)
                    {
                        // Each item is set, not only the wanted ones, so a selection left from an
                        // earlier edit is cleared.
                        item.Selected = System.Array.IndexOf(rows, item.Text) >= 0;
                    }
                }));
                ToolStripItem editItem = (ToolStripItem)window.field("ToolStripMenuItem_users_Edit");
                return window.form.BeginInvoke(new MethodInvoker(() => window.call("contextMenuStrip_users_ItemClicked", null, new ToolStripItemClickedEventArgs(editItem))));
            }
            // Waits for a dialog that shows the button, writes the text into the named private
            // TextBox of Form_EditUserInfo (read by reflection, written on the window's thread),
            // then presses the button; a null box only presses.
            void answer(string box, string text, string button)
            {
                Form dialog = window.dialog(button);
                if (box != null)
                {
                    TextBox entry = (TextBox)typeof(Form_EditUserInfo).GetField(box, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                    window.form.Invoke(new MethodInvoker(() => entry.Text = text));
                }
                window.press(button);
            }

            // The asserts below show the dialogs come in list order: ann's, cancelled, leaves her
            // email empty, and bob's, confirmed, takes the new email.
            System.IAsyncResult editing = edit("ann", "bob");
            answer(null, null, "Cancel");
            answer("textBox_email", "bob@example.com", "OK");
            // Waits for the Edit handler to return, so the asserts do not race the dialogs.
            window.form.EndInvoke(editing);
            Assert.Equal("", UserApproveProcess.approvedUsers["ann"].email);
            Assert.Equal("bob@example.com", UserApproveProcess.approvedUsers["bob"].email);

            editing = edit("bob");
            // Renaming bob to ann, a name another account already has; the second OK answers a
            // further window with an OK button that the refusal shows.
            answer("textBox_accountName", "ann", "OK");
            window.press("OK");
            window.form.EndInvoke(editing);
            // Still two accounts, and bob keeps his email, so the refused rename neither replaced
            // ann nor changed bob.
            Assert.Equal(2, UserApproveProcess.approvedUsers.Count);
            Assert.Equal("bob@example.com", UserApproveProcess.approvedUsers["bob"].email);
            // Closes the form on its thread and joins that thread.
            window.Dispose();
        }

        /// <summary>
        /// Security > Manage Accounts: requests listed with their colour, a new one appearing
        /// while the window is open, one accepted, and all of it saved when the window closes.
        /// </summary>
        [Fact]
        public void accountsWindowListsAcceptsAndSaves()
        {
            UserApproveProcess.SubmitMemberShipRequest(newRequest("eve", "phone-3"));
            UserApproveProcess.addDeviceToBlackList("phone-3");
            UserApproveProcess.SubmitMemberShipRequest(newRequest("bob", "phone-2"));

            // Eve's device is already blacklisted and bob's is not when the window opens.
            Window<UserManagement> window = new Window<UserManagement>(() => new UserManagement());
            ListView requests = (ListView)window.field("listView_openRequest");
            // Ann's request is submitted after the window is open, so finding her row shows the
            // list refreshes while it is shown.
            UserApproveProcess.SubmitMemberShipRequest(newRequest("ann", "phone-1"));
            // Finds a request row by its second column on the window's thread, and returns null
            // when no row matches.
            System.Func<string, ListViewItem> row = name => (ListViewItem)window.form.Invoke(new System.Func<ListViewItem>(() =>
            {
                foreach (ListViewItem item in requests.Items)
                {
                    if (item.SubItems[1].Text == name)
                    {
                        return item;
                    }
                }
                return null;
            }));
            // A blacklisted device's request is shaded DarkGray; the others stay White.
            Assert.Equal(Color.DarkGray, row("eve").BackColor);
            Assert.Equal(Color.White, row("bob").BackColor);
            ListViewItem ann = row("ann");
            Assert.Equal(Color.White, ann.BackColor);

            window.form.Invoke(new MethodInvoker(() => ann.Selected = true));
            // call runs the accept handler synchronously through Invoke, so the row is already
            // gone when the next line looks for it.
            window.call("contextMenuStrip_requestMembership_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)window.field("ToolStripMenuItem_accept")));
            Assert.Null(row("ann"));
            // Closing the window saves the state, which the load below reads back.
            window.Dispose();

            UserApproveProcess.loadSettings();
            Assert.True(UserApproveProcess.isAuthorized("phone-1", "ann"));
            // Ann is authorized, and eve and bob are still open: a blacklisted request stays in
            // the list until it is dealt with.
            Assert.Equal(2, UserApproveProcess.openRequests.Count);
        }
    }
}
