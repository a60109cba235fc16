/*
 * A Windows Forms window that registers one named variable under a view name with a data exchange
 * service and subscribes to the service's get, set and delete events. Each handler matches the
 * incoming view name, then the data name, against the two constants. UpdateTextGUIObject lets code
 * on any thread write a string into a TextBox or RichTextBox owned by this form.
 */
using System;
using System.Windows.Forms;

namespace Demo_bareBone
{    
    public class Form1 : Form
    {
        /// <summary>
        /// Both names are const because C# switch case labels need compile-time constants. The same
        /// values are posted to the service and compared in every handler.
        /// </summary>
        const string myViewName = "my View Name";
        const string exposedVariable_1 = "1st Exposed variable";

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose. It can be null when the
        /// designer adds no components.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "Form1";
            this.Text = "Demo";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
            // Registers the variable under the view name with an empty initial value. The handlers
            // below react only to this exact view and data name pair.
            RALVAVAN.WCF.DataExchangeService.servicePostData(myViewName, exposedVariable_1, "");
            // These are static events, so the stored delegates keep this form referenced while
            // they stay subscribed.
            RALVAVAN.WCF.DataExchangeService.clientSetData_ID_Event += new RALVAVAN.WCF.DataExchangeService.ClientSetData_ID_Delegate(DataExchangeService_clientSetData_ID_Event);
            RALVAVAN.WCF.DataExchangeService.clientGetData_ID_Event += new RALVAVAN.WCF.DataExchangeService.ClientGetData_ID_Delegate(DataExchangeService_clientGetData_ID_Event);
            RALVAVAN.WCF.DataExchangeService.clientDeleteData_ID_Event += new RALVAVAN.WCF.DataExchangeService.ClientDeleteData_ID_Delegate(DataExchangeService_clientDeleteData_ID_Event);
        }

        private void DataExchangeService_clientGetData_ID_Event(string clientIP, string viewName, string dataName, long processID)
        {
            // A request for any other view falls to default and is ignored.
            switch (viewName)
            {
                case myViewName:
                    {
                        if (dataName == exposedVariable_1)
                        {
                        }
                        break;
                    }
                default:
                    break;
            }        
        }

        private void DataExchangeService_clientSetData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
            switch (viewName)
            {
                case myViewName:
                    {
                        if (dataName == exposedVariable_1)
                        {
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        private void DataExchangeService_clientDeleteData_ID_Event(string clientIP, string viewName, string dataName, object dataValue, long processID)
        {
            switch (viewName)
            {
                case myViewName:
                    {
                        if (dataName == exposedVariable_1)
                        {
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        /// <summary>
        /// Text is set only when the object is a TextBox or RichTextBox; any other object is left
        /// unchanged.
        /// </summary>
        private void UpdateTextGUIObject(Object guiObject, string stringValue)
        {
            // this is to avoid calling Controls from a wrong Thread, hence crashing
            if (this.InvokeRequired)
            {
                // The delegate calls this method again on the UI thread. There InvokeRequired is
                // false, so the call goes to the else branch.
                MethodInvoker del = delegate
                {
                    UpdateTextGUIObject(guiObject, stringValue);
                };
                // Invoke blocks the calling thread until the UI thread has run the update.
                this.Invoke(del);
            }
            else
            {
                // RichTextBox does not derive from TextBox, so the order of these two checks does
                // not change which branch runs.
                if (guiObject is TextBox)
                {
                    ((TextBox)guiObject).Text = stringValue;
                }
                else if (guiObject is RichTextBox)
                {
                    ((RichTextBox)guiObject).Text = stringValue;
                }
            }
        }
    }
}
