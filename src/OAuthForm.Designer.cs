namespace Posttweetr
{
    partial class OAuthForm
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
            this.SubmitButton = new System.Windows.Forms.Button();
            this.TwitterWebBrowser = new System.Windows.Forms.WebBrowser();
            this.PinTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SubmitButton
            // 
            this.SubmitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SubmitButton.Location = new System.Drawing.Point(308, 396);
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Size = new System.Drawing.Size(75, 23);
            this.SubmitButton.TabIndex = 0;
            this.SubmitButton.Text = "Submit";
            this.SubmitButton.UseVisualStyleBackColor = true;
            this.SubmitButton.Click += new System.EventHandler(this.SubmitButton_Click);
            // 
            // TwitterWebBrowser
            // 
            this.TwitterWebBrowser.Location = new System.Drawing.Point(5, 4);
            this.TwitterWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.TwitterWebBrowser.Name = "TwitterWebBrowser";
            this.TwitterWebBrowser.Size = new System.Drawing.Size(534, 375);
            this.TwitterWebBrowser.TabIndex = 1;
            // 
            // PinTextBox
            // 
            this.PinTextBox.Location = new System.Drawing.Point(202, 398);
            this.PinTextBox.Name = "PinTextBox";
            this.PinTextBox.Size = new System.Drawing.Size(100, 20);
            this.PinTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 401);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Enter PIN and click submit:";
            // 
            // OAuthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 431);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PinTextBox);
            this.Controls.Add(this.TwitterWebBrowser);
            this.Controls.Add(this.SubmitButton);
            this.Name = "OAuthForm";
            this.Text = "Authorize";
            this.Load += new System.EventHandler(this.OAuthForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button SubmitButton;
        private System.Windows.Forms.WebBrowser TwitterWebBrowser;
        private System.Windows.Forms.TextBox PinTextBox;
        private System.Windows.Forms.Label label1;
    }
}
