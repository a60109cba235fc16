/*
 * Shows four tabbed lists built from static collections in UserApproveProcess: open membership
 * requests, blacklisted devices, approved devices and approved users. Each list is cleared and
 * rebuilt from its collection when its tab is selected, and the open-request list is also rebuilt
 * on construction and whenever UserApproveProcess raises newRequestEvent. Context-menu handlers
 * read the request, account or device ID stored in each selected row's Tag, call
 * UserApproveProcess to accept, reject, block, remove, edit or revoke, and then update the view.
 * Closing the form saves settings and unsubscribes from the static event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RALVAVAN.iQuipment_PC
{
    public partial class UserManagement : Form
    {
        

        /// <summary>
        /// The first tab is shown on opening, and SelectedIndexChanged is only subscribed further
        /// down, so the open-request list is filled here directly rather than by the tab handler.
        /// </summary>
        public UserManagement()
        {
            InitializeComponent();
            refresh_openRequest_Data();

            contextMenuStrip_requestMembership.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip_requestMembership_ItemClicked);
            contextMenuStrip_users.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip_users_ItemClicked);
            contextMenuStrip_deviceIDs.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip_deviceIDs_ItemClicked);
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            // The static event keeps a reference to this form until the matching unsubscribe in
            // UserManagement_FormClosing; removing with a new delegate works because delegates
            // compare equal by target and method.
            UserApproveProcess.newRequestEvent += new UserApproveProcess.openRequestAdded(UserApproveProcess_newRequestEvent);
            FormClosing += new FormClosingEventHandler(UserManagement_FormClosing);
        }

        /// <summary>
        /// Settings are saved before the form goes away, and the unsubscribe stops the static event
        /// from calling into a closed form.
        /// </summary>
        void UserManagement_FormClosing(object sender, FormClosingEventArgs e)
        {
            UserApproveProcess.saveSettings();
            UserApproveProcess.newRequestEvent -= new UserApproveProcess.openRequestAdded(UserApproveProcess_newRequestEvent);
        }

        /// <summary>
        /// The event can be raised off the UI thread, so the call is marshalled with Invoke, which
        /// re-enters this method on the UI thread and blocks the raiser until the refresh has run.
        /// </summary>
        void UserApproveProcess_newRequestEvent()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    { UserApproveProcess_newRequestEvent(); }));

                return;
            }

            refresh_openRequest_Data();
        }

        /// <summary>
        /// One menu is shared by the blacklist and approved-devices lists, so the selected tab
        /// decides which list and which UserApproveProcess removal is used. A row whose Tag is not
        /// a string is only dropped from the view.
        /// </summary>
        void contextMenuStrip_deviceIDs_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (tabControl1.SelectedTab == this.tabPage_BlackList)
            {
                if (e.ClickedItem == ToolStripMenuItem_remove)
                {
                    foreach (ListViewItem item in listView_blackList.SelectedItems)
                    {
                        if(item.Tag is String)
                        {
                            UserApproveProcess.removeDeviceFromBlackList((String)item.Tag);
                        }
                        listView_blackList.Items.Remove(item);
                    }
                }
            }
            else if (tabControl1.SelectedTab == this.tabPage_approvedDevices)
            {
                if (e.ClickedItem == ToolStripMenuItem_remove)
                {
                    foreach (ListViewItem item in listView_approvedDevices.SelectedItems)
                    {
                        if (item.Tag is String)
                        {
                            UserApproveProcess.removeDeviceFromWhiteList((String)item.Tag);
                        }
                        listView_approvedDevices.Items.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// For each selected user row, Edit opens a modal dialog filled from the row's account and
        /// passes the edited copy to updateUserAccountInfo only on OK; Revoke revokes by account
        /// name and drops the row.
        /// </summary>
        void contextMenuStrip_users_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach(ListViewItem item in listView_users.SelectedItems)
            { 
                if(item.Tag != null && item.Tag is UserApproveProcess.aUserAccount)
                {
                    UserApproveProcess.aUserAccount anAccount = (UserApproveProcess.aUserAccount)item.Tag;

                    if (e.ClickedItem == ToolStripMenuItem_users_Edit)
                    {
                        Form_EditUserInfo window = new Form_EditUserInfo();
                        if (anAccount != null)
                        { 
                            window.fillForm(anAccount); 
                        }
                        DialogResult result = window.ShowDialog();
                        if (result == DialogResult.OK)
                        { 
                            updateUserAccountInfo(item, window.retrieveForm()); 
                        }
                    }
                    else if (e.ClickedItem == ToolStripMenuItem_users_revoke)
                    {
                        UserApproveProcess.revokeAnAccount(anAccount.accountName);
                        listView_users.Items.Remove(item);
                    }
                }
            }


        }


        /// <summary>
        /// Replaces the account in approvedUsers and the row in listView_users; nothing happens
        /// unless at least one row is selected. Renaming "bob" to "rob" removes key "bob" and adds
        /// key "rob", so the dictionary stays keyed by the current name.
        /// </summary>
        void updateUserAccountInfo(ListViewItem item, UserApproveProcess.aUserAccount accountUpdateInfo)
        {
            if(listView_users.SelectedItems.Count > 0)
            {
                if(item.Tag is UserApproveProcess.aUserAccount)
                {
                    UserApproveProcess.aUserAccount theAccount = (UserApproveProcess.aUserAccount)item.Tag;
                    // A new name that another account already has is refused, so neither account
                    // is lost.
                    if (accountUpdateInfo.accountName != theAccount.accountName && UserApproveProcess.approvedUsers.ContainsKey(accountUpdateInfo.accountName))
                    {
                        MessageBox.Show("An account named " + accountUpdateInfo.accountName + " already exists.");
                        return;
                    }
                    // Removing the old key first lets an edit that keeps the same name be added
                    // back without a duplicate-key failure.
                    UserApproveProcess.approvedUsers.Remove(theAccount.accountName);
                    UserApproveProcess.approvedUsers.Add(accountUpdateInfo.accountName, accountUpdateInfo);

                    // The replacement row is inserted at the edited row's place before that row is
                    // removed.
                    ListViewItem newItem = listView_users.Items.Insert(item.Index, accountUpdateInfo.accountName );
                    // Sub-items are added in column order: phone, email, first name, last name.
                    newItem.SubItems.Add(accountUpdateInfo.phoneNumber);
                    newItem.SubItems.Add(accountUpdateInfo.email);
                    newItem.SubItems.Add(accountUpdateInfo.firstName);
                    newItem.SubItems.Add(accountUpdateInfo.lastName);
                    newItem.Tag = accountUpdateInfo;

                    listView_users.Items.Remove(item);

                }
            }
        }

        /// <summary>
        /// Every tab rebuilds its list from the static collections when selected, so changes made
        /// on another tab show up on switching.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == this.tabPage_openRequests)
            {
                refresh_openRequest_Data();
            }
            else if (tabControl1.SelectedTab == this.tabPage_users)
            {
                refresh_approvedUsers_Data();
            }
            else if (tabControl1.SelectedTab == this.tabPage_BlackList)
            {
                refresh_blackList_Data();
            }
            else if (tabControl1.SelectedTab == this.tabPage_approvedDevices)
            {
                refresh_whiteList_Data();
            }
        }

        /// <summary>
        /// Acts on each selected request in turn. A failed accept returns at once, leaving that row
        /// and any later selected rows in place. Blocking is refused for an already approved
        /// device, again before the row is removed. Clear all empties both the collection and the
        /// list.
        /// </summary>
        void contextMenuStrip_requestMembership_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {            
            foreach (ListViewItem item in listView_openRequest.SelectedItems)
            {
                if (item.Tag != null && item.Tag is UserApproveProcess.aMembershipRequest)
                {
                    UserApproveProcess.aMembershipRequest request = (UserApproveProcess.aMembershipRequest)item.Tag;

                    if (e.ClickedItem == ToolStripMenuItem_accept)
                    {
                        if (UserApproveProcess.AcceptAMembershipRequest(request) == false)
                        {
                            return;
                        }
                    }
                    else if (e.ClickedItem == ToolStripMenuItem_rejectRequest)
                    {
                        UserApproveProcess.rejectARequest(request);
                    }
                    else if (e.ClickedItem == ToolStripMenuItem_addDeviceToBlacklist)
                    {
                        if (UserApproveProcess.isDeviceInApprovedList(request.deviceID))
                        {
                            MessageBox.Show("This device has been previously approved. For extra precaution, you need to remove it from the approved list before you can add this device to the black (banned) list.");
                            return;
                        }
                        UserApproveProcess.addDeviceToBlackList(request.deviceID);
                    }
                    else if (e.ClickedItem == ToolStripMenuItem_clearAllRequest)
                    {
                        UserApproveProcess.openRequests.Clear();
                        this.listView_openRequest.Items.Clear();
                    }

                    // Reached for accept, reject, block and clear, so a handled request leaves the
                    // view without a full refresh.
                    this.listView_openRequest.Items.Remove(item);
                }
            }

        }


        /// <summary>
        /// Rows come from openRequests in collection order; the list view then sorts them
        /// descending by the first column's text. The date uses a two-digit month and day, a
        /// four-digit year and 24-hour time.
        /// </summary>
        public void refresh_openRequest_Data()
        {
            listView_openRequest.Items.Clear();

            foreach (UserApproveProcess.aMembershipRequest request in UserApproveProcess.openRequests)
            {
                String dateAndTime = String.Format("{0:MM/dd/yyyy HH:mm:ss}", request.applicationDate);
                ListViewItem item = new ListViewItem(dateAndTime);
                item.SubItems.Add(request.account.accountName);
                item.SubItems.Add(request.account.phoneNumber);
                item.SubItems.Add(request.deviceID);
                item.BackColor = getListViewItemBackGroundColor(request);
                item.Tag = request;
                this.listView_openRequest.Items.Add(item);
            }
        }

        /// <summary>
        /// Null entries in approvedUsers are skipped; the list view sorts rows ascending by account
        /// name, the first column's text.
        /// </summary>
        public void refresh_approvedUsers_Data()
        {
            listView_users.Items.Clear();

            foreach (String key in UserApproveProcess.approvedUsers.Keys)
            {
                UserApproveProcess.aUserAccount account = UserApproveProcess.approvedUsers[key];
                if (account != null)
                {
                    ListViewItem item = new ListViewItem(account.accountName);
                    item.SubItems.Add(account.phoneNumber);
                    item.SubItems.Add(account.email);
                    item.SubItems.Add(account.firstName);
                    item.SubItems.Add(account.lastName);
                    item.Tag = account;
                    listView_users.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Each row's Tag holds its device ID so the remove handler can pass it back to
        /// UserApproveProcess.
        /// </summary>
        void refresh_blackList_Data()
        {
            listView_blackList.Items.Clear();
            foreach (String deviceID in UserApproveProcess.blackListDevices)
            {
                var item = listView_blackList.Items.Add(deviceID);
                item.Tag = deviceID;
            }
        }

        /// <summary>
        /// Same as the blacklist refresh, but from approvedDevices, feeding the whitelist removal.
        /// </summary>
        void refresh_whiteList_Data()
        {
            listView_approvedDevices.Items.Clear();
            foreach (String deviceID in UserApproveProcess.approvedDevices)
            {
                var item = listView_approvedDevices.Items.Add(deviceID);
                item.Tag = deviceID;
            }
        }


        /// <summary>
        /// The blacklist is checked first, so a device in both lists shows dark gray; approved-only
        /// devices show light green and all others white.
        /// </summary>
        Color getListViewItemBackGroundColor(UserApproveProcess.aMembershipRequest request)
        {
            if(UserApproveProcess.isDeviceInBlackList(request.deviceID))
                return Color.DarkGray;
            else if(UserApproveProcess.isDeviceInApprovedList(request.deviceID))
                return Color.LightGreen;

            return Color.White;
        }

        private void listView_openRequest_SelectedIndexChanged(object sender, EventArgs e)
        {
        }



    }
}
