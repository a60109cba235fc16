namespace RALVAVAN.iQuipment_PC
{
    partial class UserManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_openRequests = new System.Windows.Forms.TabPage();
            this.listView_openRequest = new System.Windows.Forms.ListView();
            this.columnHeader_date = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_request_accountName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_phoneNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_deviceID = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_requestMembership = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_accept = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_rejectRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_addDeviceToBlacklist = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_clearAllRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage_BlackList = new System.Windows.Forms.TabPage();
            this.listView_blackList = new System.Windows.Forms.ListView();
            this.columnHeader_blackList_DeviceID = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_deviceIDs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage_approvedDevices = new System.Windows.Forms.TabPage();
            this.listView_approvedDevices = new System.Windows.Forms.ListView();
            this.columnHeader_approved_deviceID = new System.Windows.Forms.ColumnHeader();
            this.tabPage_users = new System.Windows.Forms.TabPage();
            this.listView_users = new System.Windows.Forms.ListView();
            this.columnHeader_users_accountName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_users_phoneNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_users_email = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_firstName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_lastName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_users = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_users_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_users_revoke = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage_openRequests.SuspendLayout();
            this.contextMenuStrip_requestMembership.SuspendLayout();
            this.tabPage_BlackList.SuspendLayout();
            this.contextMenuStrip_deviceIDs.SuspendLayout();
            this.tabPage_approvedDevices.SuspendLayout();
            this.tabPage_users.SuspendLayout();
            this.contextMenuStrip_users.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_openRequests);
            this.tabControl1.Controls.Add(this.tabPage_BlackList);
            this.tabControl1.Controls.Add(this.tabPage_approvedDevices);
            this.tabControl1.Controls.Add(this.tabPage_users);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(603, 407);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_openRequests
            // 
            this.tabPage_openRequests.Controls.Add(this.listView_openRequest);
            this.tabPage_openRequests.Location = new System.Drawing.Point(4, 22);
            this.tabPage_openRequests.Name = "tabPage_openRequests";
            this.tabPage_openRequests.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_openRequests.Size = new System.Drawing.Size(595, 381);
            this.tabPage_openRequests.TabIndex = 0;
            this.tabPage_openRequests.Text = "Open Requests";
            this.tabPage_openRequests.UseVisualStyleBackColor = true;
            // 
            // listView_openRequest
            // 
            this.listView_openRequest.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_date,
            this.columnHeader_request_accountName,
            this.columnHeader_phoneNumber,
            this.columnHeader_deviceID});
            this.listView_openRequest.ContextMenuStrip = this.contextMenuStrip_requestMembership;
            this.listView_openRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_openRequest.FullRowSelect = true;
            this.listView_openRequest.GridLines = true;
            this.listView_openRequest.Location = new System.Drawing.Point(3, 3);
            this.listView_openRequest.Name = "listView_openRequest";
            this.listView_openRequest.Size = new System.Drawing.Size(589, 375);
            this.listView_openRequest.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.listView_openRequest.TabIndex = 0;
            this.listView_openRequest.UseCompatibleStateImageBehavior = false;
            this.listView_openRequest.View = System.Windows.Forms.View.Details;
            this.listView_openRequest.SelectedIndexChanged += new System.EventHandler(this.listView_openRequest_SelectedIndexChanged);
            // 
            // columnHeader_date
            // 
            this.columnHeader_date.Text = "Date";
            this.columnHeader_date.Width = 112;
            // 
            // columnHeader_request_accountName
            // 
            this.columnHeader_request_accountName.Text = "Account Name";
            this.columnHeader_request_accountName.Width = 150;
            // 
            // columnHeader_phoneNumber
            // 
            this.columnHeader_phoneNumber.Text = "Phone Number";
            this.columnHeader_phoneNumber.Width = 100;
            // 
            // columnHeader_deviceID
            // 
            this.columnHeader_deviceID.Text = "Device ID";
            this.columnHeader_deviceID.Width = 220;
            // 
            // contextMenuStrip_requestMembership
            // 
            this.contextMenuStrip_requestMembership.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_accept,
            this.ToolStripMenuItem_rejectRequest,
            this.ToolStripMenuItem_addDeviceToBlacklist,
            this.ToolStripMenuItem_clearAllRequest});
            this.contextMenuStrip_requestMembership.Name = "contextMenuStrip_requestMembership";
            this.contextMenuStrip_requestMembership.Size = new System.Drawing.Size(163, 92);
            // 
            // ToolStripMenuItem_accept
            // 
            this.ToolStripMenuItem_accept.Name = "ToolStripMenuItem_accept";
            this.ToolStripMenuItem_accept.Size = new System.Drawing.Size(162, 22);
            this.ToolStripMenuItem_accept.Text = "Accept";
            // 
            // ToolStripMenuItem_rejectRequest
            // 
            this.ToolStripMenuItem_rejectRequest.Name = "ToolStripMenuItem_rejectRequest";
            this.ToolStripMenuItem_rejectRequest.Size = new System.Drawing.Size(162, 22);
            this.ToolStripMenuItem_rejectRequest.Text = "Reject";
            // 
            // ToolStripMenuItem_addDeviceToBlacklist
            // 
            this.ToolStripMenuItem_addDeviceToBlacklist.Name = "ToolStripMenuItem_addDeviceToBlacklist";
            this.ToolStripMenuItem_addDeviceToBlacklist.Size = new System.Drawing.Size(162, 22);
            this.ToolStripMenuItem_addDeviceToBlacklist.Text = "Block this device";
            // 
            // ToolStripMenuItem_clearAllRequest
            // 
            this.ToolStripMenuItem_clearAllRequest.Name = "ToolStripMenuItem_clearAllRequest";
            this.ToolStripMenuItem_clearAllRequest.Size = new System.Drawing.Size(162, 22);
            this.ToolStripMenuItem_clearAllRequest.Text = "Clear all request";
            // 
            // tabPage_BlackList
            // 
            this.tabPage_BlackList.Controls.Add(this.listView_blackList);
            this.tabPage_BlackList.Location = new System.Drawing.Point(4, 22);
            this.tabPage_BlackList.Name = "tabPage_BlackList";
            this.tabPage_BlackList.Size = new System.Drawing.Size(595, 381);
            this.tabPage_BlackList.TabIndex = 2;
            this.tabPage_BlackList.Text = "BlackList Devices";
            this.tabPage_BlackList.UseVisualStyleBackColor = true;
            // 
            // listView_blackList
            // 
            this.listView_blackList.BackColor = System.Drawing.Color.LightGray;
            this.listView_blackList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_blackList_DeviceID});
            this.listView_blackList.ContextMenuStrip = this.contextMenuStrip_deviceIDs;
            this.listView_blackList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_blackList.Location = new System.Drawing.Point(0, 0);
            this.listView_blackList.Name = "listView_blackList";
            this.listView_blackList.Size = new System.Drawing.Size(595, 381);
            this.listView_blackList.TabIndex = 0;
            this.listView_blackList.UseCompatibleStateImageBehavior = false;
            this.listView_blackList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_blackList_DeviceID
            // 
            this.columnHeader_blackList_DeviceID.Text = "Device ID";
            this.columnHeader_blackList_DeviceID.Width = 588;
            // 
            // contextMenuStrip_deviceIDs
            // 
            this.contextMenuStrip_deviceIDs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_remove});
            this.contextMenuStrip_deviceIDs.Name = "contextMenuStrip_deviceIDs";
            this.contextMenuStrip_deviceIDs.Size = new System.Drawing.Size(118, 26);
            // 
            // ToolStripMenuItem_remove
            // 
            this.ToolStripMenuItem_remove.Name = "ToolStripMenuItem_remove";
            this.ToolStripMenuItem_remove.Size = new System.Drawing.Size(117, 22);
            this.ToolStripMenuItem_remove.Text = "Remove";
            // 
            // tabPage_approvedDevices
            // 
            this.tabPage_approvedDevices.Controls.Add(this.listView_approvedDevices);
            this.tabPage_approvedDevices.Location = new System.Drawing.Point(4, 22);
            this.tabPage_approvedDevices.Name = "tabPage_approvedDevices";
            this.tabPage_approvedDevices.Size = new System.Drawing.Size(595, 381);
            this.tabPage_approvedDevices.TabIndex = 3;
            this.tabPage_approvedDevices.Text = "Approved Devices";
            this.tabPage_approvedDevices.UseVisualStyleBackColor = true;
            // 
            // listView_approvedDevices
            // 
            this.listView_approvedDevices.BackColor = System.Drawing.SystemColors.Info;
            this.listView_approvedDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_approved_deviceID});
            this.listView_approvedDevices.ContextMenuStrip = this.contextMenuStrip_deviceIDs;
            this.listView_approvedDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_approvedDevices.Location = new System.Drawing.Point(0, 0);
            this.listView_approvedDevices.Name = "listView_approvedDevices";
            this.listView_approvedDevices.Size = new System.Drawing.Size(595, 381);
            this.listView_approvedDevices.TabIndex = 0;
            this.listView_approvedDevices.UseCompatibleStateImageBehavior = false;
            this.listView_approvedDevices.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_approved_deviceID
            // 
            this.columnHeader_approved_deviceID.Text = "Device ID";
            this.columnHeader_approved_deviceID.Width = 588;
            // 
            // tabPage_users
            // 
            this.tabPage_users.Controls.Add(this.listView_users);
            this.tabPage_users.Location = new System.Drawing.Point(4, 22);
            this.tabPage_users.Name = "tabPage_users";
            this.tabPage_users.Size = new System.Drawing.Size(595, 381);
            this.tabPage_users.TabIndex = 4;
            this.tabPage_users.Text = "Approve Users";
            this.tabPage_users.UseVisualStyleBackColor = true;
            // 
            // listView_users
            // 
            this.listView_users.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_users_accountName,
            this.columnHeader_users_phoneNumber,
            this.columnHeader_users_email,
            this.columnHeader_firstName,
            this.columnHeader_lastName});
            this.listView_users.ContextMenuStrip = this.contextMenuStrip_users;
            this.listView_users.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_users.FullRowSelect = true;
            this.listView_users.Location = new System.Drawing.Point(0, 0);
            this.listView_users.Name = "listView_users";
            this.listView_users.Size = new System.Drawing.Size(595, 381);
            this.listView_users.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView_users.TabIndex = 0;
            this.listView_users.UseCompatibleStateImageBehavior = false;
            this.listView_users.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_users_accountName
            // 
            this.columnHeader_users_accountName.Text = "Account Name";
            this.columnHeader_users_accountName.Width = 100;
            // 
            // columnHeader_users_phoneNumber
            // 
            this.columnHeader_users_phoneNumber.Text = "Phone Number";
            this.columnHeader_users_phoneNumber.Width = 100;
            // 
            // columnHeader_users_email
            // 
            this.columnHeader_users_email.Text = "Email";
            this.columnHeader_users_email.Width = 188;
            // 
            // columnHeader_firstName
            // 
            this.columnHeader_firstName.Text = "First Name";
            this.columnHeader_firstName.Width = 100;
            // 
            // columnHeader_lastName
            // 
            this.columnHeader_lastName.Text = "Last Name";
            this.columnHeader_lastName.Width = 100;
            // 
            // contextMenuStrip_users
            // 
            this.contextMenuStrip_users.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_users_Edit,
            this.ToolStripMenuItem_users_revoke});
            this.contextMenuStrip_users.Name = "contextMenuStrip_users";
            this.contextMenuStrip_users.Size = new System.Drawing.Size(113, 48);
            // 
            // ToolStripMenuItem_users_Edit
            // 
            this.ToolStripMenuItem_users_Edit.Name = "ToolStripMenuItem_users_Edit";
            this.ToolStripMenuItem_users_Edit.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItem_users_Edit.Text = "Edit";
            // 
            // ToolStripMenuItem_users_revoke
            // 
            this.ToolStripMenuItem_users_revoke.Name = "ToolStripMenuItem_users_revoke";
            this.ToolStripMenuItem_users_revoke.Size = new System.Drawing.Size(112, 22);
            this.ToolStripMenuItem_users_revoke.Text = "Revoke";
            // 
            // UserManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 431);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "UserManagement";
            this.Text = "Approved Users";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_openRequests.ResumeLayout(false);
            this.contextMenuStrip_requestMembership.ResumeLayout(false);
            this.tabPage_BlackList.ResumeLayout(false);
            this.contextMenuStrip_deviceIDs.ResumeLayout(false);
            this.tabPage_approvedDevices.ResumeLayout(false);
            this.tabPage_users.ResumeLayout(false);
            this.contextMenuStrip_users.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_openRequests;
        private System.Windows.Forms.TabPage tabPage_BlackList;
        private System.Windows.Forms.ListView listView_openRequest;
        private System.Windows.Forms.ColumnHeader columnHeader_date;
        private System.Windows.Forms.ColumnHeader columnHeader_request_accountName;
        private System.Windows.Forms.ColumnHeader columnHeader_phoneNumber;
        private System.Windows.Forms.ColumnHeader columnHeader_deviceID;
        private System.Windows.Forms.ListView listView_blackList;
        private System.Windows.Forms.ColumnHeader columnHeader_blackList_DeviceID;
        private System.Windows.Forms.TabPage tabPage_approvedDevices;
        private System.Windows.Forms.ListView listView_approvedDevices;
        private System.Windows.Forms.ColumnHeader columnHeader_approved_deviceID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_requestMembership;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_accept;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_rejectRequest;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_addDeviceToBlacklist;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_clearAllRequest;
        private System.Windows.Forms.TabPage tabPage_users;
        private System.Windows.Forms.ListView listView_users;
        private System.Windows.Forms.ColumnHeader columnHeader_users_accountName;
        private System.Windows.Forms.ColumnHeader columnHeader_users_phoneNumber;
        private System.Windows.Forms.ColumnHeader columnHeader_users_email;
        private System.Windows.Forms.ColumnHeader columnHeader_firstName;
        private System.Windows.Forms.ColumnHeader columnHeader_lastName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_users;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_users_Edit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_users_revoke;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_deviceIDs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_remove;
    }
}
