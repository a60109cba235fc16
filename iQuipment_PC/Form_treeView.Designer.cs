namespace RALVAVAN.iQuipment_PC
{
    public partial class Form_treeView : System.Windows.Forms.Form
    {
        private const int panelY_Offset = 20;
        private const int splitDistance = 450;
        private const string help_tutorial = "http://product.example/help/1.0/iQuipment_Tutorial.html";
        private const string help_issues = "http://product.example/help/1.0/iQuipment_Troubleshooting.html";
        private const string faqUrl = "http://product.example/help/1.0/iQuipment_FAQ.html";
        private const string iquipmentPC_tips = "help\\iQuipment_PC.exe_Tips.html";
        private const string contactUrl = "http://www.vendor.example/entry/contact.html";
        private const string sdkUrl = "http://www.product.example/SDK.html";
        private const string buy_licenseUrl = "http://product.example/";
        private const string ralvavanUrl = "http://www.vendor.example/";
        private const string productUrl = "http://www.product.example/product.html";
        private const string help_nodeTipsFolder = "help\\lessons\\";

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

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView xmlTreeView;
        private System.Windows.Forms.Panel panel_userEntry;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_userTextEntry;
        private System.Windows.Forms.Panel panel_userEnterPortNumber;
        private System.Windows.Forms.Button button_Cancel2;
        private System.Windows.Forms.Button button_PortNumber_Connect;
        private System.Windows.Forms.Panel panel_View;
        private System.Windows.Forms.ComboBox comboBox_View;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Cancel3;
        private System.Windows.Forms.Button button_OK3;
        private System.Windows.Forms.Panel panel_dataName;
        private System.Windows.Forms.ComboBox comboBox_dataName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_Cancel4;
        private System.Windows.Forms.Button button_OK4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem servicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem addSettingToServicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeServicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editDataPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editServerPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeGroupsToolStripMenuItem;
        private System.Windows.Forms.Panel panel_Config_PortNumber_Add;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button_OK_PortNumber_Add;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_Config_PortNumber_Add;
        private System.Windows.Forms.Panel panel_Config_PortNumber_Remove;
        private System.Windows.Forms.ComboBox comboBox_Config_PortNumber_Remove;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button_OK_Config_PortNumber_Remove;
        private System.Windows.Forms.Panel panel_Config_GroupName_Add;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button_OK_Config_GroupName_Add;
        private System.Windows.Forms.TextBox textBox_Config_GroupName_Add;
        private System.Windows.Forms.Panel panel_Config_Services_Remove;
        private System.Windows.Forms.ComboBox comboBox_Config_Services_Remove;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button_OK_Config_Services_Remove;
        private System.Windows.Forms.Panel panel_Config_GroupName_Remove;
        private System.Windows.Forms.ComboBox comboBox_Config_GroupName_Remove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button_OK_Config_GroupName_Remove;
        private System.Windows.Forms.ComboBox comboBox_selectPort;
        private System.Windows.Forms.Panel panel_selectServiceGroup;
        private System.Windows.Forms.ComboBox comboBox_ServiceGroup;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button_OK_Select_ServiceGroup;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_EnterPort;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem selectServerNameToolStripMenuItem;
        private System.Windows.Forms.Panel panel_UserEntry_Number;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_UserEntry_Number;
        private System.Windows.Forms.Button button_Cancel_UserEntryNumber;
        private System.Windows.Forms.Button button_OK_UserEntry_Number;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapsSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllNodesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapsAllNodesToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.Panel panel_Select_keyboardType;
        private System.Windows.Forms.ComboBox comboBox_Select_keyboardType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button_OK_Select_keyboardType;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripMenuItem licenseToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem troubleShootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem securityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableHttpsSSLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem requiredLoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editSecureServerPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem_Ports_sep2;
        private System.Windows.Forms.ToolStripMenuItem disableHTTPnoneSecureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageAccountsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_rightMenu;
        private System.Windows.Forms.ToolStripMenuItem passwordTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_password_numbers;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_password_alphabets;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem installCertificateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sDKToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem testHTTPConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testHTTPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_fileServer;
        private System.Windows.Forms.ToolStripMenuItem setupTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_baseUrl;
        private System.Windows.Forms.Panel panel_fontSize;
        private System.Windows.Forms.ComboBox comboBox_fontSize;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_Cancel_FontSize;
        private System.Windows.Forms.Button button_OK_FontSize;
        private System.Windows.Forms.ToolStripMenuItem getFileURLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getImageLibraryURLToolStripMenuItem;
        private System.Windows.Forms.Panel panel_model;
        private System.Windows.Forms.ComboBox comboBox_model;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button_model_cancel;
        private System.Windows.Forms.Button button_model_OK;
        private System.Windows.Forms.ToolStripMenuItem aboutRALVAVANIncToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fAQToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
    }
}
