namespace Posttweetr
{
    partial class Tweet_form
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tweet_form));
            this.Tweet_text = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Tray_Icon = new System.Windows.Forms.NotifyIcon(this.components);
            this.Main_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Counter = new System.Windows.Forms.Label();
            this.friendlistbox = new System.Windows.Forms.ListBox();
            this.aaa = new System.Windows.Forms.RichTextBox();
            this.ratelimit = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Main_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tweet_text
            // 
            this.Tweet_text.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.Tweet_text.Location = new System.Drawing.Point(89, 25);
            this.Tweet_text.MaxLength = 140;
            this.Tweet_text.Multiline = true;
            this.Tweet_text.Name = "Tweet_text";
            this.Tweet_text.Size = new System.Drawing.Size(239, 75);
            this.Tweet_text.TabIndex = 0;
            this.Tweet_text.Text = "What's happening?";
            this.Tweet_text.TextChanged += new System.EventHandler(this.Tweet_text_TextChanged);
            this.Tweet_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tweet_text_KeyDown);
            this.Tweet_text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Tweet_text_KeyPress);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Lime;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 127);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // Tray_Icon
            // 
            this.Tray_Icon.ContextMenuStrip = this.Main_Menu;
            this.Tray_Icon.Icon = ((System.Drawing.Icon)(resources.GetObject("Tray_Icon.Icon")));
            this.Tray_Icon.Text = "Postweetr";
            this.Tray_Icon.Visible = true;
            // 
            // Main_Menu
            // 
            this.Main_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.exitMenuItem});
            this.Main_Menu.Name = "Main_Menu";
            this.Main_Menu.Size = new System.Drawing.Size(108, 48);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutMenuItem.Text = "About";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(107, 22);
            this.exitMenuItem.Text = "Exit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // Counter
            // 
            this.Counter.AutoSize = true;
            this.Counter.BackColor = System.Drawing.Color.Transparent;
            this.Counter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Counter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Counter.Location = new System.Drawing.Point(36, 102);
            this.Counter.Name = "Counter";
            this.Counter.Size = new System.Drawing.Size(27, 15);
            this.Counter.TabIndex = 3;
            this.Counter.Text = "140";
            this.Counter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // friendlistbox
            // 
            this.friendlistbox.Location = new System.Drawing.Point(334, 25);
            this.friendlistbox.Name = "friendlistbox";
            this.friendlistbox.Size = new System.Drawing.Size(109, 134);
            this.friendlistbox.TabIndex = 5;
            this.friendlistbox.TabStop = false;
            this.friendlistbox.Visible = false;
            // 
            // aaa
            // 
            this.aaa.Location = new System.Drawing.Point(40, 120);
            this.aaa.Name = "aaa";
            this.aaa.Size = new System.Drawing.Size(27, 27);
            this.aaa.TabIndex = 6;
            this.aaa.Text = "";
            this.aaa.Visible = false;
            // 
            // ratelimit
            // 
            this.ratelimit.AutoSize = true;
            this.ratelimit.BackColor = System.Drawing.Color.Transparent;
            this.ratelimit.Location = new System.Drawing.Point(37, 9);
            this.ratelimit.Name = "ratelimit";
            this.ratelimit.Size = new System.Drawing.Size(19, 13);
            this.ratelimit.TabIndex = 7;
            this.ratelimit.Text = "15";
            this.ratelimit.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(161, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Dev button!";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Tweet_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightCyan;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(449, 167);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ratelimit);
            this.Controls.Add(this.aaa);
            this.Controls.Add(this.friendlistbox);
            this.Controls.Add(this.Counter);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Tweet_text);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Tweet_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main";
            this.TransparencyKey = System.Drawing.Color.LightCyan;
            this.Deactivate += new System.EventHandler(this.Tweet_form_Deactivate);
            this.Load += new System.EventHandler(this.Tweet_form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Main_Menu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox Tweet_text;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NotifyIcon Tray_Icon;
        private System.Windows.Forms.ContextMenuStrip Main_Menu;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.Label Counter;
        private System.Windows.Forms.ListBox friendlistbox;
        private System.Windows.Forms.RichTextBox aaa;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.Label ratelimit;
        private System.Windows.Forms.Button button1;
    }
}
