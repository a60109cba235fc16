/*
 * Mirrors three string values between this window and a data exchange service, all kept under one
 * view name. The constructor posts empty values for the row array, selected item and bar code
 * names, then subscribes to the service's client events. When a client sets one of these values,
 * the handler writes it into the matching control on the GUI thread. Each control's TextChanged
 * handler then posts its text back under the same name. A bar code is also reshaped into a table
 * string that fills the table box, so the table is rebuilt whenever a bar code arrives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Demo_4
{
    public class Form1 : Form
    {

        const string myViewName = "my dynamic section";
        const string dataName_rowArray = "row array";
        const string dataName_selectedItem = "selected item";
        const string dataName_barcode = "bar code";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_table;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_selectedItem;
        private System.Windows.Forms.RichTextBox richTextBox_barCode;
        private System.Windows.Forms.RichTextBox richTextBox2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox_table = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_selectedItem = new System.Windows.Forms.TextBox();
            this.richTextBox_barCode = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // textBox_table
            // 
            this.textBox_table.Location = new System.Drawing.Point(17, 184);
            this.textBox_table.Name = "textBox_table";
            this.textBox_table.Size = new System.Drawing.Size(364, 20);
            this.textBox_table.TabIndex = 0;
            this.textBox_table.TextChanged += new System.EventHandler(this.textBox_table_TextChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(377, 58);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "Scan the QR code in the instruction (http://docs.example/help/1.0/lessons/Demo_4_Project__View_Auto_Refresh_.html). ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 218);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Tapped item on the iOS device:";
            // 
            // textBox_selectedItem
            // 
            this.textBox_selectedItem.Location = new System.Drawing.Point(12, 246);
            this.textBox_selectedItem.Name = "textBox_selectedItem";
            this.textBox_selectedItem.Size = new System.Drawing.Size(260, 20);
            this.textBox_selectedItem.TabIndex = 4;
            this.textBox_selectedItem.TextChanged += new System.EventHandler(this.textBox_selectedItem_TextChanged);
            // 
            // richTextBox_barCode
            // 
            this.richTextBox_barCode.Location = new System.Drawing.Point(17, 67);
            this.richTextBox_barCode.Name = "richTextBox_barCode";
            this.richTextBox_barCode.Size = new System.Drawing.Size(364, 56);
            this.richTextBox_barCode.TabIndex = 7;
            this.richTextBox_barCode.Text = "";
            this.richTextBox_barCode.TextChanged += new System.EventHandler(this.richTextBox_barCode_TextChanged);
            // 
            // richTextBox2
            // 
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Location = new System.Drawing.Point(17, 139);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(364, 39);
            this.richTextBox2.TabIndex = 8;
            this.richTextBox2.Text = "See the data being processed and filled into the 2nd textbox below without manually refreshing. The 2nd textbox is responsible for the table on your iPhone.";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(393, 275);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox_barCode);
            this.Controls.Add(this.textBox_selectedItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.textBox_table);
            this.Name = "Form1";
            this.Text = "Demo 4 (Refresh)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Construct the UIs.
        public Form1()
        {
            InitializeComponent();

            //setting up event-driven proecssing
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_rowArray, "");
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_selectedItem, "");
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_barcode, "");
            RALVAVAN.WCF.DataExchangeService.clientSetData_ID_Event += DataExchangeService_clientSetData_ID_Event;
            RALVAVAN.WCF.DataExchangeService.clientGetData_ID_Event += DataExchangeService_clientGetData_ID_Event;


            // These assignments fire the TextChanged handlers, so the empty row array and bar code
            // values posted above are replaced by "[Empty]", while the selected item stays empty.
            textBox_table.Text = "[Empty]";
            richTextBox_barCode.Text = "[Empty]";
        }

        private void DataExchangeService_clientGetData_ID_Event(string clientIP, string viewName, string dataName, long processID)
        {
        }

        private void DataExchangeService_clientSetData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
            // Only events for this form's view name are handled, and data names other than the
            // three constants fall through the switch untouched.
            if (viewName == myViewName)
            {
                switch (dataName)
                {
                    // The (string) casts in this switch throw InvalidCastException if a client
                    // sends a non-string value.
                    case dataName_barcode:
                        // Showing the bar code fires richTextBox_barCode_TextChanged, which posts the
                        // same text back under the bar code name.
                        UpdateTextGUIObject(richTextBox_barCode, (string)dataValue);

                        //prepare data for table data
                        processBarCodeData((string)dataValue);
                        break;

                    case dataName_selectedItem:
                        UpdateTextGUIObject(textBox_selectedItem, (string)dataValue);
                        break;

                    case dataName_rowArray:
                        // Writing the table box fires textBox_table_TextChanged, which posts the value
                        // back under the row array name.
                        UpdateTextGUIObject(textBox_table, (string)dataValue);
                        break;
                }

               
            }
        }
        /// <summary>
        /// Update the text field.
        /// Make sure it's called on the GUI thread.
        /// </summary>
        /// <param name="guiObject"></param>
        /// <param name="stringValue"></param>
        void UpdateTextGUIObject(object guiObject, string stringValue)
        {

            // Service events may arrive off the GUI thread. Invoke runs this same method on the
            // GUI thread and blocks the caller until the control is updated, and the re-entered
            // call then passes this check.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => UpdateTextGUIObject(guiObject, stringValue)));
                return;
            }

            // Only TextBox and RichTextBox are handled; any other object is ignored without error.
            if (guiObject is System.Windows.Forms.TextBox)
            {
                ((System.Windows.Forms.TextBox)guiObject).Text= stringValue;
            } else if (guiObject is System.Windows.Forms.RichTextBox)
            {
                ((System.Windows.Forms.RichTextBox)guiObject).Text = stringValue;
            }
        }

        #region TextBoxes
        /// <summary>
        /// Runs for user edits and for programmatic writes from UpdateTextGUIObject, so every
        /// change to the box is posted.
        /// </summary>
        private void textBox_table_TextChanged(object sender, EventArgs e)
        {
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_rowArray, textBox_table.Text);
        }

        private void textBox_selectedItem_TextChanged(object sender, EventArgs e)
        {
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_selectedItem, textBox_selectedItem.Text);

        }

        private void richTextBox_barCode_TextChanged(object sender, EventArgs e)
        {
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_barcode, richTextBox_barCode.Text);

        }

        private void processBarCodeData(string barCodeData)
        {


            // An empty or null bar code posts empty strings for all three names directly, without
            // touching the table or selected item controls, which keep their current text.
            if (barCodeData == null || barCodeData.Length == 0)
            {
                RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_selectedItem, "");
                RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_rowArray, "");
                RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, dataName_barcode, "");
                return;
            }
            // split the barCodeData by ;
            string[] dataRows = barCodeData.Split(';');

            string tableString = "";
            foreach (string dataRow in dataRows)
            {
                // Each part gets "(+);" appended: "a;b" becomes "a(+);b(+);" and the TrimEnd below
                // leaves "a(+);b(+)". An empty part still yields "(+)", so "a;" ends as
                // "a(+);(+)".
                tableString = tableString + dataRow + "(+);";
            }

            //get rid of the last ;
            tableString = tableString.TrimEnd(';');

            // The built table reaches the service only through the table box's TextChanged
            // handler.
            UpdateTextGUIObject(textBox_table, tableString);


        }
        #endregion
    }

    /// <summary>
    /// Groups the three values as strings, each starting empty.
    /// </summary>
    public class ClientData
    {
        public string rowArray = "";
        public string selectedItem = "";
        public string barCode = "";
    }

}
