namespace Demo_1
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            this.textBox_rowArray = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_selectedItem = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_rowArray
            // 
            this.textBox_rowArray.Location = new System.Drawing.Point(12, 82);
            this.textBox_rowArray.Name = "textBox_rowArray";
            this.textBox_rowArray.Size = new System.Drawing.Size(393, 20);
            this.textBox_rowArray.TabIndex = 0;
            this.textBox_rowArray.TextChanged += new System.EventHandler(this.textBox_rowArray_TextChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(393, 53);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "Connect with Muliple Devices. On each device, swipe to delete an item. You will find each device ends up having a different set of data. ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Item that you tapped:";
            // 
            // textBox_selectedItem
            // 
            this.textBox_selectedItem.Location = new System.Drawing.Point(12, 145);
            this.textBox_selectedItem.Name = "textBox_selectedItem";
            this.textBox_selectedItem.Size = new System.Drawing.Size(191, 20);
            this.textBox_selectedItem.TabIndex = 4;
            this.textBox_selectedItem.TextChanged += new System.EventHandler(this.textBox_selectedItem_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(417, 196);
            this.Controls.Add(this.textBox_selectedItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.textBox_rowArray);
            this.Name = "Form1";
            this.Text = "Demo 6 (Multiple Devices)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_rowArray;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_selectedItem;
    }
}
