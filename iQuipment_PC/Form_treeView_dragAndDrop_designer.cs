namespace RALVAVAN.iQuipment_PC
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This class is here because the auto-generated 
    /// non-editable code is hidden when editing the
    /// main code file. Essentially this shows the 
    /// designer generated code. Do not edit in here.
    /// </summary>
    public partial class Form_treeView : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_treeView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel_model = new System.Windows.Forms.Panel();
            this.comboBox_model = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.button_model_cancel = new System.Windows.Forms.Button();
            this.button_model_OK = new System.Windows.Forms.Button();
            this.panel_fontSize = new System.Windows.Forms.Panel();
            this.comboBox_fontSize = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button_Cancel_FontSize = new System.Windows.Forms.Button();
            this.button_OK_FontSize = new System.Windows.Forms.Button();
            this.panel_Select_keyboardType = new System.Windows.Forms.Panel();
            this.comboBox_Select_keyboardType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button_OK_Select_keyboardType = new System.Windows.Forms.Button();
            this.panel_UserEntry_Number = new System.Windows.Forms.Panel();
            this.maskedTextBox_UserEntry_Number = new System.Windows.Forms.MaskedTextBox();
            this.button_Cancel_UserEntryNumber = new System.Windows.Forms.Button();
            this.button_OK_UserEntry_Number = new System.Windows.Forms.Button();
            this.panel_selectServiceGroup = new System.Windows.Forms.Panel();
            this.comboBox_ServiceGroup = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.button_OK_Select_ServiceGroup = new System.Windows.Forms.Button();
            this.panel_Config_Services_Remove = new System.Windows.Forms.Panel();
            this.comboBox_Config_Services_Remove = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button_OK_Config_Services_Remove = new System.Windows.Forms.Button();
            this.panel_Config_GroupName_Remove = new System.Windows.Forms.Panel();
            this.comboBox_Config_GroupName_Remove = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button_OK_Config_GroupName_Remove = new System.Windows.Forms.Button();
            this.panel_Config_GroupName_Add = new System.Windows.Forms.Panel();
            this.textBox_Config_GroupName_Add = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button_OK_Config_GroupName_Add = new System.Windows.Forms.Button();
            this.panel_Config_PortNumber_Remove = new System.Windows.Forms.Panel();
            this.comboBox_Config_PortNumber_Remove = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button_OK_Config_PortNumber_Remove = new System.Windows.Forms.Button();
            this.panel_Config_PortNumber_Add = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button_OK_PortNumber_Add = new System.Windows.Forms.Button();
            this.maskedTextBox_Config_PortNumber_Add = new System.Windows.Forms.MaskedTextBox();
            this.panel_dataName = new System.Windows.Forms.Panel();
            this.comboBox_dataName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button_Cancel4 = new System.Windows.Forms.Button();
            this.button_OK4 = new System.Windows.Forms.Button();
            this.panel_View = new System.Windows.Forms.Panel();
            this.comboBox_View = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Cancel3 = new System.Windows.Forms.Button();
            this.button_OK3 = new System.Windows.Forms.Button();
            this.panel_userEnterPortNumber = new System.Windows.Forms.Panel();
            this.maskedTextBox_EnterPort = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_selectPort = new System.Windows.Forms.ComboBox();
            this.button_Cancel2 = new System.Windows.Forms.Button();
            this.button_PortNumber_Connect = new System.Windows.Forms.Button();
            this.panel_userEntry = new System.Windows.Forms.Panel();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.maskedTextBox_userTextEntry = new System.Windows.Forms.MaskedTextBox();
            this.xmlTreeView = new System.Windows.Forms.TreeView();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsAllNodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectServerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSettingToServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeServicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDataPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Ports_sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.editServerPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSecureServerPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.testHTTPConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testHTTPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requiredLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_password_numbers = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_password_alphabets = new System.Windows.Forms.ToolStripMenuItem();
            this.manageAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.enableHttpsSSLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableHTTPnoneSecureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_fileServer = new System.Windows.Forms.ToolStripMenuItem();
            this.setupTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_baseUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.getFileURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getImageLibraryURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sDKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleShootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.checkUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.contactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutRALVAVANIncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip_notifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_rightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_model.SuspendLayout();
            this.panel_fontSize.SuspendLayout();
            this.panel_Select_keyboardType.SuspendLayout();
            this.panel_UserEntry_Number.SuspendLayout();
            this.panel_selectServiceGroup.SuspendLayout();
            this.panel_Config_Services_Remove.SuspendLayout();
            this.panel_Config_GroupName_Remove.SuspendLayout();
            this.panel_Config_GroupName_Add.SuspendLayout();
            this.panel_Config_PortNumber_Remove.SuspendLayout();
            this.panel_Config_PortNumber_Add.SuspendLayout();
            this.panel_dataName.SuspendLayout();
            this.panel_View.SuspendLayout();
            this.panel_userEnterPortNumber.SuspendLayout();
            this.panel_userEntry.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip_notifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightBlue;
            this.splitContainer1.Panel1.Controls.Add(this.panel_model);
            this.splitContainer1.Panel1.Controls.Add(this.panel_fontSize);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Select_keyboardType);
            this.splitContainer1.Panel1.Controls.Add(this.panel_UserEntry_Number);
            this.splitContainer1.Panel1.Controls.Add(this.panel_selectServiceGroup);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Config_Services_Remove);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Config_GroupName_Remove);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Config_GroupName_Add);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Config_PortNumber_Remove);
            this.splitContainer1.Panel1.Controls.Add(this.panel_Config_PortNumber_Add);
            this.splitContainer1.Panel1.Controls.Add(this.panel_dataName);
            this.splitContainer1.Panel1.Controls.Add(this.panel_View);
            this.splitContainer1.Panel1.Controls.Add(this.panel_userEnterPortNumber);
            this.splitContainer1.Panel1.Controls.Add(this.panel_userEntry);
            this.splitContainer1.Panel1.Controls.Add(this.xmlTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 706);
            this.splitContainer1.SplitterDistance = 742;
            this.splitContainer1.SplitterWidth = 15;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel_model
            // 
            this.panel_model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_model.Controls.Add(this.comboBox_model);
            this.panel_model.Controls.Add(this.label13);
            this.panel_model.Controls.Add(this.button_model_cancel);
            this.panel_model.Controls.Add(this.button_model_OK);
            this.panel_model.Location = new System.Drawing.Point(281, 605);
            this.panel_model.Name = "panel_model";
            this.panel_model.Size = new System.Drawing.Size(231, 92);
            this.panel_model.TabIndex = 12;
            // 
            // comboBox_model
            // 
            this.comboBox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_model.FormattingEnabled = true;
            this.comboBox_model.Location = new System.Drawing.Point(30, 33);
            this.comboBox_model.Name = "comboBox_model";
            this.comboBox_model.Size = new System.Drawing.Size(170, 21);
            this.comboBox_model.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Select a model:";
            // 
            // button_model_cancel
            // 
            this.button_model_cancel.Location = new System.Drawing.Point(125, 63);
            this.button_model_cancel.Name = "button_model_cancel";
            this.button_model_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_model_cancel.TabIndex = 3;
            this.button_model_cancel.Text = "Cancel";
            this.button_model_cancel.UseVisualStyleBackColor = true;
            this.button_model_cancel.Click += new System.EventHandler(this.button_model_cancel_Click);
            // 
            // button_model_OK
            // 
            this.button_model_OK.Location = new System.Drawing.Point(30, 63);
            this.button_model_OK.Name = "button_model_OK";
            this.button_model_OK.Size = new System.Drawing.Size(75, 23);
            this.button_model_OK.TabIndex = 2;
            this.button_model_OK.Text = "OK";
            this.button_model_OK.UseVisualStyleBackColor = true;
            this.button_model_OK.Click += new System.EventHandler(this.button_model_OK_Click);
            // 
            // panel_fontSize
            // 
            this.panel_fontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_fontSize.Controls.Add(this.comboBox_fontSize);
            this.panel_fontSize.Controls.Add(this.label12);
            this.panel_fontSize.Controls.Add(this.button_Cancel_FontSize);
            this.panel_fontSize.Controls.Add(this.button_OK_FontSize);
            this.panel_fontSize.Location = new System.Drawing.Point(35, 584);
            this.panel_fontSize.Name = "panel_fontSize";
            this.panel_fontSize.Size = new System.Drawing.Size(231, 90);
            this.panel_fontSize.TabIndex = 7;
            // 
            // comboBox_fontSize
            // 
            this.comboBox_fontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fontSize.FormattingEnabled = true;
            this.comboBox_fontSize.Location = new System.Drawing.Point(30, 33);
            this.comboBox_fontSize.Name = "comboBox_fontSize";
            this.comboBox_fontSize.Size = new System.Drawing.Size(170, 21);
            this.comboBox_fontSize.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Select a font size:";
            // 
            // button_Cancel_FontSize
            // 
            this.button_Cancel_FontSize.Location = new System.Drawing.Point(125, 61);
            this.button_Cancel_FontSize.Name = "button_Cancel_FontSize";
            this.button_Cancel_FontSize.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel_FontSize.TabIndex = 3;
            this.button_Cancel_FontSize.Text = "Cancel";
            this.button_Cancel_FontSize.UseVisualStyleBackColor = true;
            this.button_Cancel_FontSize.Click += new System.EventHandler(this.button_Cancel_FontSize_Click);
            // 
            // button_OK_FontSize
            // 
            this.button_OK_FontSize.Location = new System.Drawing.Point(30, 61);
            this.button_OK_FontSize.Name = "button_OK_FontSize";
            this.button_OK_FontSize.Size = new System.Drawing.Size(75, 23);
            this.button_OK_FontSize.TabIndex = 2;
            this.button_OK_FontSize.Text = "OK";
            this.button_OK_FontSize.UseVisualStyleBackColor = true;
            this.button_OK_FontSize.Click += new System.EventHandler(this.button_OK_FontSize_Click);
            // 
            // panel_Select_keyboardType
            // 
            this.panel_Select_keyboardType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Select_keyboardType.Controls.Add(this.comboBox_Select_keyboardType);
            this.panel_Select_keyboardType.Controls.Add(this.label11);
            this.panel_Select_keyboardType.Controls.Add(this.button7);
            this.panel_Select_keyboardType.Controls.Add(this.button_OK_Select_keyboardType);
            this.panel_Select_keyboardType.Location = new System.Drawing.Point(281, 507);
            this.panel_Select_keyboardType.Name = "panel_Select_keyboardType";
            this.panel_Select_keyboardType.Size = new System.Drawing.Size(231, 92);
            this.panel_Select_keyboardType.TabIndex = 11;
            // 
            // comboBox_Select_keyboardType
            // 
            this.comboBox_Select_keyboardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Select_keyboardType.FormattingEnabled = true;
            this.comboBox_Select_keyboardType.Location = new System.Drawing.Point(30, 33);
            this.comboBox_Select_keyboardType.Name = "comboBox_Select_keyboardType";
            this.comboBox_Select_keyboardType.Size = new System.Drawing.Size(170, 21);
            this.comboBox_Select_keyboardType.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Select a keyboard type:";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(125, 63);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 3;
            this.button7.Text = "Cancel";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button_OK_Select_keyboardType
            // 
            this.button_OK_Select_keyboardType.Location = new System.Drawing.Point(30, 63);
            this.button_OK_Select_keyboardType.Name = "button_OK_Select_keyboardType";
            this.button_OK_Select_keyboardType.Size = new System.Drawing.Size(75, 23);
            this.button_OK_Select_keyboardType.TabIndex = 2;
            this.button_OK_Select_keyboardType.Text = "OK";
            this.button_OK_Select_keyboardType.UseVisualStyleBackColor = true;
            this.button_OK_Select_keyboardType.Click += new System.EventHandler(this.button_OK_Select_keyboardType_Click);
            // 
            // panel_UserEntry_Number
            // 
            this.panel_UserEntry_Number.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_UserEntry_Number.Controls.Add(this.maskedTextBox_UserEntry_Number);
            this.panel_UserEntry_Number.Controls.Add(this.button_Cancel_UserEntryNumber);
            this.panel_UserEntry_Number.Controls.Add(this.button_OK_UserEntry_Number);
            this.panel_UserEntry_Number.Location = new System.Drawing.Point(35, 109);
            this.panel_UserEntry_Number.Name = "panel_UserEntry_Number";
            this.panel_UserEntry_Number.Size = new System.Drawing.Size(231, 63);
            this.panel_UserEntry_Number.TabIndex = 8;
            // 
            // maskedTextBox_UserEntry_Number
            // 
            this.maskedTextBox_UserEntry_Number.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBox_UserEntry_Number.Location = new System.Drawing.Point(57, 3);
            this.maskedTextBox_UserEntry_Number.Mask = "0000000000";
            this.maskedTextBox_UserEntry_Number.Name = "maskedTextBox_UserEntry_Number";
            this.maskedTextBox_UserEntry_Number.Size = new System.Drawing.Size(95, 24);
            this.maskedTextBox_UserEntry_Number.TabIndex = 7;
            this.maskedTextBox_UserEntry_Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBox_UserEntry_Number.ValidatingType = typeof(int);
            // 
            // button_Cancel_UserEntryNumber
            // 
            this.button_Cancel_UserEntryNumber.Location = new System.Drawing.Point(125, 34);
            this.button_Cancel_UserEntryNumber.Name = "button_Cancel_UserEntryNumber";
            this.button_Cancel_UserEntryNumber.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel_UserEntryNumber.TabIndex = 3;
            this.button_Cancel_UserEntryNumber.Text = "Cancel";
            this.button_Cancel_UserEntryNumber.UseVisualStyleBackColor = true;
            this.button_Cancel_UserEntryNumber.Click += new System.EventHandler(this.button_Cancel_UserEntryNumber_Click);
            // 
            // button_OK_UserEntry_Number
            // 
            this.button_OK_UserEntry_Number.Location = new System.Drawing.Point(30, 34);
            this.button_OK_UserEntry_Number.Name = "button_OK_UserEntry_Number";
            this.button_OK_UserEntry_Number.Size = new System.Drawing.Size(75, 23);
            this.button_OK_UserEntry_Number.TabIndex = 2;
            this.button_OK_UserEntry_Number.Text = "OK";
            this.button_OK_UserEntry_Number.UseVisualStyleBackColor = true;
            this.button_OK_UserEntry_Number.Click += new System.EventHandler(this.button_OK_UserEntry_Number_Click);
            // 
            // panel_selectServiceGroup
            // 
            this.panel_selectServiceGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_selectServiceGroup.Controls.Add(this.comboBox_ServiceGroup);
            this.panel_selectServiceGroup.Controls.Add(this.label9);
            this.panel_selectServiceGroup.Controls.Add(this.button6);
            this.panel_selectServiceGroup.Controls.Add(this.button_OK_Select_ServiceGroup);
            this.panel_selectServiceGroup.Location = new System.Drawing.Point(35, 477);
            this.panel_selectServiceGroup.Name = "panel_selectServiceGroup";
            this.panel_selectServiceGroup.Size = new System.Drawing.Size(231, 92);
            this.panel_selectServiceGroup.TabIndex = 6;
            // 
            // comboBox_ServiceGroup
            // 
            this.comboBox_ServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ServiceGroup.FormattingEnabled = true;
            this.comboBox_ServiceGroup.Location = new System.Drawing.Point(30, 33);
            this.comboBox_ServiceGroup.Name = "comboBox_ServiceGroup";
            this.comboBox_ServiceGroup.Size = new System.Drawing.Size(170, 21);
            this.comboBox_ServiceGroup.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Select a group:";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(125, 63);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(75, 23);
            this.button6.TabIndex = 3;
            this.button6.Text = "Cancel";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button_OK_Select_ServiceGroup
            // 
            this.button_OK_Select_ServiceGroup.Location = new System.Drawing.Point(30, 63);
            this.button_OK_Select_ServiceGroup.Name = "button_OK_Select_ServiceGroup";
            this.button_OK_Select_ServiceGroup.Size = new System.Drawing.Size(75, 23);
            this.button_OK_Select_ServiceGroup.TabIndex = 2;
            this.button_OK_Select_ServiceGroup.Text = "OK";
            this.button_OK_Select_ServiceGroup.UseVisualStyleBackColor = true;
            this.button_OK_Select_ServiceGroup.Click += new System.EventHandler(this.button_OK_Select_ServiceGroup_Click);
            // 
            // panel_Config_Services_Remove
            // 
            this.panel_Config_Services_Remove.BackColor = System.Drawing.Color.Lavender;
            this.panel_Config_Services_Remove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Config_Services_Remove.Controls.Add(this.comboBox_Config_Services_Remove);
            this.panel_Config_Services_Remove.Controls.Add(this.label8);
            this.panel_Config_Services_Remove.Controls.Add(this.button5);
            this.panel_Config_Services_Remove.Controls.Add(this.button_OK_Config_Services_Remove);
            this.panel_Config_Services_Remove.Location = new System.Drawing.Point(281, 404);
            this.panel_Config_Services_Remove.Name = "panel_Config_Services_Remove";
            this.panel_Config_Services_Remove.Size = new System.Drawing.Size(231, 90);
            this.panel_Config_Services_Remove.TabIndex = 10;
            // 
            // comboBox_Config_Services_Remove
            // 
            this.comboBox_Config_Services_Remove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Config_Services_Remove.FormattingEnabled = true;
            this.comboBox_Config_Services_Remove.Location = new System.Drawing.Point(30, 33);
            this.comboBox_Config_Services_Remove.Name = "comboBox_Config_Services_Remove";
            this.comboBox_Config_Services_Remove.Size = new System.Drawing.Size(170, 21);
            this.comboBox_Config_Services_Remove.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Select a service to remove:";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(125, 61);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 3;
            this.button5.Text = "Cancel";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button_OK_Config_Services_Remove
            // 
            this.button_OK_Config_Services_Remove.Location = new System.Drawing.Point(30, 61);
            this.button_OK_Config_Services_Remove.Name = "button_OK_Config_Services_Remove";
            this.button_OK_Config_Services_Remove.Size = new System.Drawing.Size(75, 23);
            this.button_OK_Config_Services_Remove.TabIndex = 2;
            this.button_OK_Config_Services_Remove.Text = "Remove";
            this.button_OK_Config_Services_Remove.UseVisualStyleBackColor = true;
            this.button_OK_Config_Services_Remove.Click += new System.EventHandler(this.button_OK_Config_Services_Remove_Click);
            // 
            // panel_Config_GroupName_Remove
            // 
            this.panel_Config_GroupName_Remove.BackColor = System.Drawing.Color.Lavender;
            this.panel_Config_GroupName_Remove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Config_GroupName_Remove.Controls.Add(this.comboBox_Config_GroupName_Remove);
            this.panel_Config_GroupName_Remove.Controls.Add(this.label7);
            this.panel_Config_GroupName_Remove.Controls.Add(this.button4);
            this.panel_Config_GroupName_Remove.Controls.Add(this.button_OK_Config_GroupName_Remove);
            this.panel_Config_GroupName_Remove.Location = new System.Drawing.Point(281, 106);
            this.panel_Config_GroupName_Remove.Name = "panel_Config_GroupName_Remove";
            this.panel_Config_GroupName_Remove.Size = new System.Drawing.Size(231, 90);
            this.panel_Config_GroupName_Remove.TabIndex = 9;
            // 
            // comboBox_Config_GroupName_Remove
            // 
            this.comboBox_Config_GroupName_Remove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Config_GroupName_Remove.FormattingEnabled = true;
            this.comboBox_Config_GroupName_Remove.Location = new System.Drawing.Point(30, 33);
            this.comboBox_Config_GroupName_Remove.Name = "comboBox_Config_GroupName_Remove";
            this.comboBox_Config_GroupName_Remove.Size = new System.Drawing.Size(170, 21);
            this.comboBox_Config_GroupName_Remove.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Select a group to remove:";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(125, 61);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 3;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button_OK_Config_GroupName_Remove
            // 
            this.button_OK_Config_GroupName_Remove.Location = new System.Drawing.Point(30, 61);
            this.button_OK_Config_GroupName_Remove.Name = "button_OK_Config_GroupName_Remove";
            this.button_OK_Config_GroupName_Remove.Size = new System.Drawing.Size(75, 23);
            this.button_OK_Config_GroupName_Remove.TabIndex = 2;
            this.button_OK_Config_GroupName_Remove.Text = "Remove";
            this.button_OK_Config_GroupName_Remove.UseVisualStyleBackColor = true;
            this.button_OK_Config_GroupName_Remove.Click += new System.EventHandler(this.button_OK_Config_GroupName_Remove_Click);
            // 
            // panel_Config_GroupName_Add
            // 
            this.panel_Config_GroupName_Add.BackColor = System.Drawing.Color.Lavender;
            this.panel_Config_GroupName_Add.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Config_GroupName_Add.Controls.Add(this.textBox_Config_GroupName_Add);
            this.panel_Config_GroupName_Add.Controls.Add(this.label6);
            this.panel_Config_GroupName_Add.Controls.Add(this.button3);
            this.panel_Config_GroupName_Add.Controls.Add(this.button_OK_Config_GroupName_Add);
            this.panel_Config_GroupName_Add.Location = new System.Drawing.Point(281, 32);
            this.panel_Config_GroupName_Add.Name = "panel_Config_GroupName_Add";
            this.panel_Config_GroupName_Add.Size = new System.Drawing.Size(231, 68);
            this.panel_Config_GroupName_Add.TabIndex = 8;
            // 
            // textBox_Config_GroupName_Add
            // 
            this.textBox_Config_GroupName_Add.Location = new System.Drawing.Point(83, 12);
            this.textBox_Config_GroupName_Add.Name = "textBox_Config_GroupName_Add";
            this.textBox_Config_GroupName_Add.Size = new System.Drawing.Size(131, 20);
            this.textBox_Config_GroupName_Add.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Group name:";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(125, 38);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button_OK_Config_GroupName_Add
            // 
            this.button_OK_Config_GroupName_Add.Location = new System.Drawing.Point(30, 38);
            this.button_OK_Config_GroupName_Add.Name = "button_OK_Config_GroupName_Add";
            this.button_OK_Config_GroupName_Add.Size = new System.Drawing.Size(75, 23);
            this.button_OK_Config_GroupName_Add.TabIndex = 2;
            this.button_OK_Config_GroupName_Add.Text = "Add";
            this.button_OK_Config_GroupName_Add.UseVisualStyleBackColor = true;
            this.button_OK_Config_GroupName_Add.Click += new System.EventHandler(this.button_OK_Config_GroupName_Add_Click);
            // 
            // panel_Config_PortNumber_Remove
            // 
            this.panel_Config_PortNumber_Remove.BackColor = System.Drawing.Color.Lavender;
            this.panel_Config_PortNumber_Remove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Config_PortNumber_Remove.Controls.Add(this.comboBox_Config_PortNumber_Remove);
            this.panel_Config_PortNumber_Remove.Controls.Add(this.label5);
            this.panel_Config_PortNumber_Remove.Controls.Add(this.button2);
            this.panel_Config_PortNumber_Remove.Controls.Add(this.button_OK_Config_PortNumber_Remove);
            this.panel_Config_PortNumber_Remove.Location = new System.Drawing.Point(281, 308);
            this.panel_Config_PortNumber_Remove.Name = "panel_Config_PortNumber_Remove";
            this.panel_Config_PortNumber_Remove.Size = new System.Drawing.Size(231, 90);
            this.panel_Config_PortNumber_Remove.TabIndex = 8;
            // 
            // comboBox_Config_PortNumber_Remove
            // 
            this.comboBox_Config_PortNumber_Remove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Config_PortNumber_Remove.FormattingEnabled = true;
            this.comboBox_Config_PortNumber_Remove.Location = new System.Drawing.Point(30, 33);
            this.comboBox_Config_PortNumber_Remove.Name = "comboBox_Config_PortNumber_Remove";
            this.comboBox_Config_PortNumber_Remove.Size = new System.Drawing.Size(170, 21);
            this.comboBox_Config_PortNumber_Remove.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Select a port to remove:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(125, 61);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_OK_Config_PortNumber_Remove
            // 
            this.button_OK_Config_PortNumber_Remove.Location = new System.Drawing.Point(30, 61);
            this.button_OK_Config_PortNumber_Remove.Name = "button_OK_Config_PortNumber_Remove";
            this.button_OK_Config_PortNumber_Remove.Size = new System.Drawing.Size(75, 23);
            this.button_OK_Config_PortNumber_Remove.TabIndex = 2;
            this.button_OK_Config_PortNumber_Remove.Text = "Remove";
            this.button_OK_Config_PortNumber_Remove.UseVisualStyleBackColor = true;
            this.button_OK_Config_PortNumber_Remove.Click += new System.EventHandler(this.button_OK_portConfig_remove_Click);
            // 
            // panel_Config_PortNumber_Add
            // 
            this.panel_Config_PortNumber_Add.BackColor = System.Drawing.Color.Lavender;
            this.panel_Config_PortNumber_Add.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Config_PortNumber_Add.Controls.Add(this.label4);
            this.panel_Config_PortNumber_Add.Controls.Add(this.button1);
            this.panel_Config_PortNumber_Add.Controls.Add(this.button_OK_PortNumber_Add);
            this.panel_Config_PortNumber_Add.Controls.Add(this.maskedTextBox_Config_PortNumber_Add);
            this.panel_Config_PortNumber_Add.Location = new System.Drawing.Point(281, 204);
            this.panel_Config_PortNumber_Add.Name = "panel_Config_PortNumber_Add";
            this.panel_Config_PortNumber_Add.Size = new System.Drawing.Size(231, 91);
            this.panel_Config_PortNumber_Add.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Port Number(80, 8000-99999):";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(125, 59);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button_OK_PortNumber_Add
            // 
            this.button_OK_PortNumber_Add.Location = new System.Drawing.Point(30, 59);
            this.button_OK_PortNumber_Add.Name = "button_OK_PortNumber_Add";
            this.button_OK_PortNumber_Add.Size = new System.Drawing.Size(75, 23);
            this.button_OK_PortNumber_Add.TabIndex = 2;
            this.button_OK_PortNumber_Add.Text = "OK";
            this.button_OK_PortNumber_Add.UseVisualStyleBackColor = true;
            this.button_OK_PortNumber_Add.Click += new System.EventHandler(this.button_ok_portConfig_add_Click);
            // 
            // maskedTextBox_Config_PortNumber_Add
            // 
            this.maskedTextBox_Config_PortNumber_Add.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBox_Config_PortNumber_Add.Location = new System.Drawing.Point(72, 29);
            this.maskedTextBox_Config_PortNumber_Add.Mask = "99900";
            this.maskedTextBox_Config_PortNumber_Add.Name = "maskedTextBox_Config_PortNumber_Add";
            this.maskedTextBox_Config_PortNumber_Add.Size = new System.Drawing.Size(74, 24);
            this.maskedTextBox_Config_PortNumber_Add.TabIndex = 1;
            this.maskedTextBox_Config_PortNumber_Add.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBox_Config_PortNumber_Add.ValidatingType = typeof(int);
            // 
            // panel_dataName
            // 
            this.panel_dataName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_dataName.Controls.Add(this.comboBox_dataName);
            this.panel_dataName.Controls.Add(this.label3);
            this.panel_dataName.Controls.Add(this.button_Cancel4);
            this.panel_dataName.Controls.Add(this.button_OK4);
            this.panel_dataName.Location = new System.Drawing.Point(35, 374);
            this.panel_dataName.Name = "panel_dataName";
            this.panel_dataName.Size = new System.Drawing.Size(231, 90);
            this.panel_dataName.TabIndex = 6;
            // 
            // comboBox_dataName
            // 
            this.comboBox_dataName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dataName.FormattingEnabled = true;
            this.comboBox_dataName.Location = new System.Drawing.Point(30, 33);
            this.comboBox_dataName.Name = "comboBox_dataName";
            this.comboBox_dataName.Size = new System.Drawing.Size(170, 21);
            this.comboBox_dataName.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Select a data name:";
            // 
            // button_Cancel4
            // 
            this.button_Cancel4.Location = new System.Drawing.Point(125, 61);
            this.button_Cancel4.Name = "button_Cancel4";
            this.button_Cancel4.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel4.TabIndex = 3;
            this.button_Cancel4.Text = "Cancel";
            this.button_Cancel4.UseVisualStyleBackColor = true;
            this.button_Cancel4.Click += new System.EventHandler(this.button_Cancel4_Click);
            // 
            // button_OK4
            // 
            this.button_OK4.Location = new System.Drawing.Point(30, 61);
            this.button_OK4.Name = "button_OK4";
            this.button_OK4.Size = new System.Drawing.Size(75, 23);
            this.button_OK4.TabIndex = 2;
            this.button_OK4.Text = "OK";
            this.button_OK4.UseVisualStyleBackColor = true;
            this.button_OK4.Click += new System.EventHandler(this.button_OK4_Click);
            // 
            // panel_View
            // 
            this.panel_View.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_View.Controls.Add(this.comboBox_View);
            this.panel_View.Controls.Add(this.label2);
            this.panel_View.Controls.Add(this.button_Cancel3);
            this.panel_View.Controls.Add(this.button_OK3);
            this.panel_View.Location = new System.Drawing.Point(35, 271);
            this.panel_View.Name = "panel_View";
            this.panel_View.Size = new System.Drawing.Size(231, 92);
            this.panel_View.TabIndex = 5;
            // 
            // comboBox_View
            // 
            this.comboBox_View.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_View.FormattingEnabled = true;
            this.comboBox_View.Location = new System.Drawing.Point(30, 33);
            this.comboBox_View.Name = "comboBox_View";
            this.comboBox_View.Size = new System.Drawing.Size(170, 21);
            this.comboBox_View.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Select a Data View:";
            // 
            // button_Cancel3
            // 
            this.button_Cancel3.Location = new System.Drawing.Point(125, 63);
            this.button_Cancel3.Name = "button_Cancel3";
            this.button_Cancel3.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel3.TabIndex = 3;
            this.button_Cancel3.Text = "Cancel";
            this.button_Cancel3.UseVisualStyleBackColor = true;
            this.button_Cancel3.Click += new System.EventHandler(this.button_Cancel3_Click);
            // 
            // button_OK3
            // 
            this.button_OK3.Location = new System.Drawing.Point(30, 63);
            this.button_OK3.Name = "button_OK3";
            this.button_OK3.Size = new System.Drawing.Size(75, 23);
            this.button_OK3.TabIndex = 2;
            this.button_OK3.Text = "OK";
            this.button_OK3.UseVisualStyleBackColor = true;
            this.button_OK3.Click += new System.EventHandler(this.button_OK3_Click);
            // 
            // panel_userEnterPortNumber
            // 
            this.panel_userEnterPortNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_userEnterPortNumber.Controls.Add(this.maskedTextBox_EnterPort);
            this.panel_userEnterPortNumber.Controls.Add(this.label10);
            this.panel_userEnterPortNumber.Controls.Add(this.comboBox_selectPort);
            this.panel_userEnterPortNumber.Controls.Add(this.button_Cancel2);
            this.panel_userEnterPortNumber.Controls.Add(this.button_PortNumber_Connect);
            this.panel_userEnterPortNumber.Location = new System.Drawing.Point(35, 178);
            this.panel_userEnterPortNumber.Name = "panel_userEnterPortNumber";
            this.panel_userEnterPortNumber.Size = new System.Drawing.Size(231, 71);
            this.panel_userEnterPortNumber.TabIndex = 4;
            // 
            // maskedTextBox_EnterPort
            // 
            this.maskedTextBox_EnterPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maskedTextBox_EnterPort.Location = new System.Drawing.Point(148, 9);
            this.maskedTextBox_EnterPort.Mask = "99900";
            this.maskedTextBox_EnterPort.Name = "maskedTextBox_EnterPort";
            this.maskedTextBox_EnterPort.Size = new System.Drawing.Size(66, 24);
            this.maskedTextBox_EnterPort.TabIndex = 7;
            this.maskedTextBox_EnterPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.maskedTextBox_EnterPort.ValidatingType = typeof(int);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Port Number(8000-99999):";
            // 
            // comboBox_selectPort
            // 
            this.comboBox_selectPort.FormattingEnabled = true;
            this.comboBox_selectPort.Location = new System.Drawing.Point(3, 33);
            this.comboBox_selectPort.Name = "comboBox_selectPort";
            this.comboBox_selectPort.Size = new System.Drawing.Size(21, 21);
            this.comboBox_selectPort.TabIndex = 5;
            this.comboBox_selectPort.Visible = false;
            // 
            // button_Cancel2
            // 
            this.button_Cancel2.Location = new System.Drawing.Point(125, 39);
            this.button_Cancel2.Name = "button_Cancel2";
            this.button_Cancel2.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel2.TabIndex = 3;
            this.button_Cancel2.Text = "Skip";
            this.button_Cancel2.UseVisualStyleBackColor = true;
            this.button_Cancel2.Click += new System.EventHandler(this.button_Cancel2_Click);
            // 
            // button_PortNumber_Connect
            // 
            this.button_PortNumber_Connect.Location = new System.Drawing.Point(30, 39);
            this.button_PortNumber_Connect.Name = "button_PortNumber_Connect";
            this.button_PortNumber_Connect.Size = new System.Drawing.Size(75, 23);
            this.button_PortNumber_Connect.TabIndex = 2;
            this.button_PortNumber_Connect.Text = "Connect";
            this.button_PortNumber_Connect.UseVisualStyleBackColor = true;
            this.button_PortNumber_Connect.Click += new System.EventHandler(this.button_PortNumber_Connect_Click);
            // 
            // panel_userEntry
            // 
            this.panel_userEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_userEntry.Controls.Add(this.button_Cancel);
            this.panel_userEntry.Controls.Add(this.button_OK);
            this.panel_userEntry.Controls.Add(this.maskedTextBox_userTextEntry);
            this.panel_userEntry.Location = new System.Drawing.Point(35, 32);
            this.panel_userEntry.Name = "panel_userEntry";
            this.panel_userEntry.Size = new System.Drawing.Size(231, 68);
            this.panel_userEntry.TabIndex = 2;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(125, 38);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(30, 38);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // maskedTextBox_userTextEntry
            // 
            this.maskedTextBox_userTextEntry.Location = new System.Drawing.Point(13, 12);
            this.maskedTextBox_userTextEntry.Name = "maskedTextBox_userTextEntry";
            this.maskedTextBox_userTextEntry.Size = new System.Drawing.Size(205, 20);
            this.maskedTextBox_userTextEntry.TabIndex = 1;
            // 
            // xmlTreeView
            // 
            this.xmlTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xmlTreeView.Location = new System.Drawing.Point(0, 0);
            this.xmlTreeView.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.xmlTreeView.Name = "xmlTreeView";
            this.xmlTreeView.Size = new System.Drawing.Size(742, 706);
            this.xmlTreeView.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(300, 300);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(300, 706);
            this.webBrowser1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(120, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "[Manual (to do)]";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.servicesToolStripMenuItem,
            this.portsToolStripMenuItem,
            this.baseToolStripMenuItem,
            this.securityToolStripMenuItem,
            this.ToolStripMenuItem_fileServer,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "File";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllNodesToolStripMenuItem,
            this.collapsAllNodesToolStripMenuItem,
            this.collapsSectionToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // expandAllNodesToolStripMenuItem
            // 
            this.expandAllNodesToolStripMenuItem.Name = "expandAllNodesToolStripMenuItem";
            this.expandAllNodesToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.expandAllNodesToolStripMenuItem.Text = "Expand All Nodes";
            this.expandAllNodesToolStripMenuItem.Click += new System.EventHandler(this.expandAllNodesToolStripMenuItem_Click);
            // 
            // collapsAllNodesToolStripMenuItem
            // 
            this.collapsAllNodesToolStripMenuItem.Name = "collapsAllNodesToolStripMenuItem";
            this.collapsAllNodesToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.collapsAllNodesToolStripMenuItem.Text = "Collaps All Nodes";
            this.collapsAllNodesToolStripMenuItem.Click += new System.EventHandler(this.collapsAllNodesToolStripMenuItem_Click);
            // 
            // collapsSectionToolStripMenuItem
            // 
            this.collapsSectionToolStripMenuItem.Name = "collapsSectionToolStripMenuItem";
            this.collapsSectionToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.collapsSectionToolStripMenuItem.Text = "Collaps Alll Section Nodes";
            this.collapsSectionToolStripMenuItem.Click += new System.EventHandler(this.collapsSectionToolStripMenuItem_Click);
            // 
            // servicesToolStripMenuItem
            // 
            this.servicesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectServerNameToolStripMenuItem,
            this.addSettingToServicesToolStripMenuItem,
            this.removeServicesToolStripMenuItem});
            this.servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            this.servicesToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.servicesToolStripMenuItem.Text = "Services";
            // 
            // selectServerNameToolStripMenuItem
            // 
            this.selectServerNameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selectServerNameToolStripMenuItem.Image")));
            this.selectServerNameToolStripMenuItem.Name = "selectServerNameToolStripMenuItem";
            this.selectServerNameToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.selectServerNameToolStripMenuItem.Text = "Select Server Name";
            this.selectServerNameToolStripMenuItem.MouseHover += new System.EventHandler(this.selectServerNameToolStripMenuItem_MouseHover);
            this.selectServerNameToolStripMenuItem.Click += new System.EventHandler(this.selectServerNameToolStripMenuItem_Click);
            // 
            // addSettingToServicesToolStripMenuItem
            // 
            this.addSettingToServicesToolStripMenuItem.Name = "addSettingToServicesToolStripMenuItem";
            this.addSettingToServicesToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.addSettingToServicesToolStripMenuItem.Text = "Add current setting to Services";
            this.addSettingToServicesToolStripMenuItem.Click += new System.EventHandler(this.addSettingToServicesToolStripMenuItem_Click);
            // 
            // removeServicesToolStripMenuItem
            // 
            this.removeServicesToolStripMenuItem.Name = "removeServicesToolStripMenuItem";
            this.removeServicesToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.removeServicesToolStripMenuItem.Text = "Remove Services";
            this.removeServicesToolStripMenuItem.Visible = false;
            this.removeServicesToolStripMenuItem.Click += new System.EventHandler(this.removeServicesToolStripMenuItem_Click);
            // 
            // portsToolStripMenuItem
            // 
            this.portsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editDataPortToolStripMenuItem,
            this.toolStripMenuItem_Ports_sep2,
            this.editServerPortToolStripMenuItem,
            this.editSecureServerPortToolStripMenuItem,
            this.toolStripMenuItem3,
            this.testHTTPConnectionToolStripMenuItem,
            this.testHTTPSToolStripMenuItem});
            this.portsToolStripMenuItem.Name = "portsToolStripMenuItem";
            this.portsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.portsToolStripMenuItem.Text = "Ports";
            // 
            // editDataPortToolStripMenuItem
            // 
            this.editDataPortToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editDataPortToolStripMenuItem.Image")));
            this.editDataPortToolStripMenuItem.Name = "editDataPortToolStripMenuItem";
            this.editDataPortToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.editDataPortToolStripMenuItem.Text = "Edit Data Source Port";
            this.editDataPortToolStripMenuItem.Click += new System.EventHandler(this.editDataPortToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Ports_sep2
            // 
            this.toolStripMenuItem_Ports_sep2.Name = "toolStripMenuItem_Ports_sep2";
            this.toolStripMenuItem_Ports_sep2.Size = new System.Drawing.Size(228, 6);
            // 
            // editServerPortToolStripMenuItem
            // 
            this.editServerPortToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editServerPortToolStripMenuItem.Image")));
            this.editServerPortToolStripMenuItem.Name = "editServerPortToolStripMenuItem";
            this.editServerPortToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.editServerPortToolStripMenuItem.Text = "Edit HTTP Server Port";
            this.editServerPortToolStripMenuItem.Click += new System.EventHandler(this.editServerPortToolStripMenuItem_Click);
            // 
            // editSecureServerPortToolStripMenuItem
            // 
            this.editSecureServerPortToolStripMenuItem.Name = "editSecureServerPortToolStripMenuItem";
            this.editSecureServerPortToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.editSecureServerPortToolStripMenuItem.Text = "Edit Secure HTTPS Server Port";
            this.editSecureServerPortToolStripMenuItem.Click += new System.EventHandler(this.editSecureServerPortToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(228, 6);
            // 
            // testHTTPConnectionToolStripMenuItem
            // 
            this.testHTTPConnectionToolStripMenuItem.Name = "testHTTPConnectionToolStripMenuItem";
            this.testHTTPConnectionToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.testHTTPConnectionToolStripMenuItem.Text = "Test HTTP Port";
            this.testHTTPConnectionToolStripMenuItem.Click += new System.EventHandler(this.testHTTPConnectionToolStripMenuItem_Click);
            // 
            // testHTTPSToolStripMenuItem
            // 
            this.testHTTPSToolStripMenuItem.Name = "testHTTPSToolStripMenuItem";
            this.testHTTPSToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.testHTTPSToolStripMenuItem.Text = "Test HTTPS Port";
            this.testHTTPSToolStripMenuItem.Click += new System.EventHandler(this.testHTTPSToolStripMenuItem_Click);
            // 
            // baseToolStripMenuItem
            // 
            this.baseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupToolStripMenuItem,
            this.removeGroupsToolStripMenuItem});
            this.baseToolStripMenuItem.Name = "baseToolStripMenuItem";
            this.baseToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.baseToolStripMenuItem.Text = "Groups";
            // 
            // addGroupToolStripMenuItem
            // 
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.addGroupToolStripMenuItem.Text = "Add a Group";
            this.addGroupToolStripMenuItem.Click += new System.EventHandler(this.addGroupToolStripMenuItem_Click);
            // 
            // removeGroupsToolStripMenuItem
            // 
            this.removeGroupsToolStripMenuItem.Name = "removeGroupsToolStripMenuItem";
            this.removeGroupsToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.removeGroupsToolStripMenuItem.Text = "Remove a Group";
            this.removeGroupsToolStripMenuItem.Click += new System.EventHandler(this.removeGroupsToolStripMenuItem_Click);
            // 
            // securityToolStripMenuItem
            // 
            this.securityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.requiredLoginToolStripMenuItem,
            this.passwordTypeToolStripMenuItem,
            this.manageAccountsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.enableHttpsSSLToolStripMenuItem,
            this.installCertificateToolStripMenuItem,
            this.disableHTTPnoneSecureToolStripMenuItem});
            this.securityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("securityToolStripMenuItem.Image")));
            this.securityToolStripMenuItem.Name = "securityToolStripMenuItem";
            this.securityToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.securityToolStripMenuItem.Text = "Security";
            // 
            // requiredLoginToolStripMenuItem
            // 
            this.requiredLoginToolStripMenuItem.Name = "requiredLoginToolStripMenuItem";
            this.requiredLoginToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.requiredLoginToolStripMenuItem.Text = "Require Login";
            this.requiredLoginToolStripMenuItem.Click += new System.EventHandler(this.requiredLoginToolStripMenuItem_Click);
            // 
            // passwordTypeToolStripMenuItem
            // 
            this.passwordTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_password_numbers,
            this.ToolStripMenuItem_password_alphabets});
            this.passwordTypeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("passwordTypeToolStripMenuItem.Image")));
            this.passwordTypeToolStripMenuItem.Name = "passwordTypeToolStripMenuItem";
            this.passwordTypeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.passwordTypeToolStripMenuItem.Text = "PasswordType";
            // 
            // ToolStripMenuItem_password_numbers
            // 
            this.ToolStripMenuItem_password_numbers.Name = "ToolStripMenuItem_password_numbers";
            this.ToolStripMenuItem_password_numbers.Size = new System.Drawing.Size(127, 22);
            this.ToolStripMenuItem_password_numbers.Text = "Numbers";
            this.ToolStripMenuItem_password_numbers.Click += new System.EventHandler(this.ToolStripMenuItem_password_numbers_Click);
            // 
            // ToolStripMenuItem_password_alphabets
            // 
            this.ToolStripMenuItem_password_alphabets.Name = "ToolStripMenuItem_password_alphabets";
            this.ToolStripMenuItem_password_alphabets.Size = new System.Drawing.Size(127, 22);
            this.ToolStripMenuItem_password_alphabets.Text = "Alphabets";
            this.ToolStripMenuItem_password_alphabets.Click += new System.EventHandler(this.ToolStripMenuItem_password_alphabets_Click);
            // 
            // manageAccountsToolStripMenuItem
            // 
            this.manageAccountsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("manageAccountsToolStripMenuItem.Image")));
            this.manageAccountsToolStripMenuItem.Name = "manageAccountsToolStripMenuItem";
            this.manageAccountsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.manageAccountsToolStripMenuItem.Text = "Manage Accounts";
            this.manageAccountsToolStripMenuItem.Click += new System.EventHandler(this.manageAccountsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // enableHttpsSSLToolStripMenuItem
            // 
            this.enableHttpsSSLToolStripMenuItem.Name = "enableHttpsSSLToolStripMenuItem";
            this.enableHttpsSSLToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.enableHttpsSSLToolStripMenuItem.Text = "Enable HTTPS (SSL)";
            this.enableHttpsSSLToolStripMenuItem.Click += new System.EventHandler(this.enableHttpsSSLToolStripMenuItem_Click);
            // 
            // installCertificateToolStripMenuItem
            // 
            this.installCertificateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("installCertificateToolStripMenuItem.Image")));
            this.installCertificateToolStripMenuItem.Name = "installCertificateToolStripMenuItem";
            this.installCertificateToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.installCertificateToolStripMenuItem.Text = "Install SSL Certificate";
            this.installCertificateToolStripMenuItem.Click += new System.EventHandler(this.installCertificateToolStripMenuItem_Click);
            // 
            // disableHTTPnoneSecureToolStripMenuItem
            // 
            this.disableHTTPnoneSecureToolStripMenuItem.Name = "disableHTTPnoneSecureToolStripMenuItem";
            this.disableHTTPnoneSecureToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.disableHTTPnoneSecureToolStripMenuItem.Text = "Disable HTTP (none secure)";
            this.disableHTTPnoneSecureToolStripMenuItem.Click += new System.EventHandler(this.disableHTTPnoneSecureToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_fileServer
            // 
            this.ToolStripMenuItem_fileServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupTestToolStripMenuItem,
            this.loadFilesToolStripMenuItem,
            this.toolStripMenuItem4,
            this.ToolStripMenuItem_baseUrl,
            this.getFileURLToolStripMenuItem,
            this.getImageLibraryURLToolStripMenuItem});
            this.ToolStripMenuItem_fileServer.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_fileServer.Image")));
            this.ToolStripMenuItem_fileServer.Name = "ToolStripMenuItem_fileServer";
            this.ToolStripMenuItem_fileServer.Size = new System.Drawing.Size(88, 20);
            this.ToolStripMenuItem_fileServer.Text = "File Server";
            // 
            // setupTestToolStripMenuItem
            // 
            this.setupTestToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setupTestToolStripMenuItem.Image")));
            this.setupTestToolStripMenuItem.Name = "setupTestToolStripMenuItem";
            this.setupTestToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.setupTestToolStripMenuItem.Text = "Setup and Test";
            this.setupTestToolStripMenuItem.Click += new System.EventHandler(this.setupTestToolStripMenuItem_Click);
            // 
            // loadFilesToolStripMenuItem
            // 
            this.loadFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadFilesToolStripMenuItem.Image")));
            this.loadFilesToolStripMenuItem.Name = "loadFilesToolStripMenuItem";
            this.loadFilesToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.loadFilesToolStripMenuItem.Text = "Drop Files";
            this.loadFilesToolStripMenuItem.Click += new System.EventHandler(this.loadFilesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(182, 6);
            // 
            // ToolStripMenuItem_baseUrl
            // 
            this.ToolStripMenuItem_baseUrl.Name = "ToolStripMenuItem_baseUrl";
            this.ToolStripMenuItem_baseUrl.Size = new System.Drawing.Size(185, 22);
            this.ToolStripMenuItem_baseUrl.Text = "[Service not running]";
            // 
            // getFileURLToolStripMenuItem
            // 
            this.getFileURLToolStripMenuItem.Name = "getFileURLToolStripMenuItem";
            this.getFileURLToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.getFileURLToolStripMenuItem.Text = "Get File URL";
            this.getFileURLToolStripMenuItem.Click += new System.EventHandler(this.getFileURLToolStripMenuItem_Click);
            // 
            // getImageLibraryURLToolStripMenuItem
            // 
            this.getImageLibraryURLToolStripMenuItem.Name = "getImageLibraryURLToolStripMenuItem";
            this.getImageLibraryURLToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.getImageLibraryURLToolStripMenuItem.Text = "Get Icon Library URL";
            this.getImageLibraryURLToolStripMenuItem.Click += new System.EventHandler(this.getImageLibraryURLToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tutorialToolStripMenuItem,
            this.sDKToolStripMenuItem,
            this.troubleShootToolStripMenuItem,
            this.fAQToolStripMenuItem,
            this.summaryToolStripMenuItem,
            this.toolStripMenuItem5,
            this.checkUpdateToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.licenseToToolStripMenuItem,
            this.toolStripMenuItem6,
            this.contactUsToolStripMenuItem,
            this.aboutRALVAVANIncToolStripMenuItem});
            this.helpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripMenuItem.Image")));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // tutorialToolStripMenuItem
            // 
            this.tutorialToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tutorialToolStripMenuItem.Image")));
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.tutorialToolStripMenuItem.Text = "Quick Tutorial (System)";
            this.tutorialToolStripMenuItem.Click += new System.EventHandler(this.tutorialToolStripMenuItem_Click);
            // 
            // sDKToolStripMenuItem
            // 
            this.sDKToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sDKToolStripMenuItem.Image")));
            this.sDKToolStripMenuItem.Name = "sDKToolStripMenuItem";
            this.sDKToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sDKToolStripMenuItem.Text = "SDK Examples";
            this.sDKToolStripMenuItem.Click += new System.EventHandler(this.sDKToolStripMenuItem_Click);
            // 
            // troubleShootToolStripMenuItem
            // 
            this.troubleShootToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("troubleShootToolStripMenuItem.Image")));
            this.troubleShootToolStripMenuItem.Name = "troubleShootToolStripMenuItem";
            this.troubleShootToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.troubleShootToolStripMenuItem.Text = "Troubleshoot";
            this.troubleShootToolStripMenuItem.Click += new System.EventHandler(this.troubleShootToolStripMenuItem_Click);
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fAQToolStripMenuItem.Image")));
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.fAQToolStripMenuItem.Text = "FAQ";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            // 
            // summaryToolStripMenuItem
            // 
            this.summaryToolStripMenuItem.Name = "summaryToolStripMenuItem";
            this.summaryToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.summaryToolStripMenuItem.Text = "Tips for iQuipment PC";
            this.summaryToolStripMenuItem.Click += new System.EventHandler(this.summaryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(195, 6);
            // 
            // checkUpdateToolStripMenuItem
            // 
            this.checkUpdateToolStripMenuItem.Name = "checkUpdateToolStripMenuItem";
            this.checkUpdateToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.checkUpdateToolStripMenuItem.Text = "Check Update";
            this.checkUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkUpdateToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.versionToolStripMenuItem.Text = "Version";
            // 
            // licenseToToolStripMenuItem
            // 
            this.licenseToToolStripMenuItem.Name = "licenseToToolStripMenuItem";
            this.licenseToToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.licenseToToolStripMenuItem.Text = "Install License";
            this.licenseToToolStripMenuItem.Click += new System.EventHandler(this.licenseToToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(195, 6);
            // 
            // contactUsToolStripMenuItem
            // 
            this.contactUsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("contactUsToolStripMenuItem.Image")));
            this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
            this.contactUsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.contactUsToolStripMenuItem.Text = "Contact Us";
            this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);
            // 
            // aboutRALVAVANIncToolStripMenuItem
            // 
            this.aboutRALVAVANIncToolStripMenuItem.Name = "aboutRALVAVANIncToolStripMenuItem";
            this.aboutRALVAVANIncToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.aboutRALVAVANIncToolStripMenuItem.Text = "About RALVAVAN, Inc.";
            this.aboutRALVAVANIncToolStripMenuItem.Click += new System.EventHandler(this.aboutRALVAVANIncToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip_notifyIcon;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "iPhone Remote by RALVAVAN";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip_notifyIcon
            // 
            this.contextMenuStrip_notifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem1,
            this.showToolStripMenuItem,
            this.hideToolStripMenuItem});
            this.contextMenuStrip_notifyIcon.Name = "contextMenuStrip_notifyIcon";
            this.contextMenuStrip_notifyIcon.Size = new System.Drawing.Size(104, 70);
            this.contextMenuStrip_notifyIcon.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_notifyIcon_Opening);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem1.Text = "Quit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // contextMenuStrip_rightMenu
            // 
            this.contextMenuStrip_rightMenu.Name = "contextMenuStrip_rightMenu";
            this.contextMenuStrip_rightMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // Form_treeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_treeView";
            this.Text = "Build an iPhone View";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel_model.ResumeLayout(false);
            this.panel_model.PerformLayout();
            this.panel_fontSize.ResumeLayout(false);
            this.panel_fontSize.PerformLayout();
            this.panel_Select_keyboardType.ResumeLayout(false);
            this.panel_Select_keyboardType.PerformLayout();
            this.panel_UserEntry_Number.ResumeLayout(false);
            this.panel_UserEntry_Number.PerformLayout();
            this.panel_selectServiceGroup.ResumeLayout(false);
            this.panel_selectServiceGroup.PerformLayout();
            this.panel_Config_Services_Remove.ResumeLayout(false);
            this.panel_Config_Services_Remove.PerformLayout();
            this.panel_Config_GroupName_Remove.ResumeLayout(false);
            this.panel_Config_GroupName_Remove.PerformLayout();
            this.panel_Config_GroupName_Add.ResumeLayout(false);
            this.panel_Config_GroupName_Add.PerformLayout();
            this.panel_Config_PortNumber_Remove.ResumeLayout(false);
            this.panel_Config_PortNumber_Remove.PerformLayout();
            this.panel_Config_PortNumber_Add.ResumeLayout(false);
            this.panel_Config_PortNumber_Add.PerformLayout();
            this.panel_dataName.ResumeLayout(false);
            this.panel_dataName.PerformLayout();
            this.panel_View.ResumeLayout(false);
            this.panel_View.PerformLayout();
            this.panel_userEnterPortNumber.ResumeLayout(false);
            this.panel_userEnterPortNumber.PerformLayout();
            this.panel_userEntry.ResumeLayout(false);
            this.panel_userEntry.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip_notifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
