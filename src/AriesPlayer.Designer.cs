namespace CloudDocumentReader
{
    partial class AriesPlayer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AriesPlayer));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.cloudStartMenu1 = new CloudToolkitN6.Windows.Vista.CloudStartMenu();
            this.cloudFormCaptionButton5 = new CloudToolkitN6.CloudFormCaptionButton();
            this.cloudFormCaptionButton4 = new CloudToolkitN6.CloudFormCaptionButton();
            this.cloudFormCaptionButton3 = new CloudToolkitN6.CloudFormCaptionButton();
            this.cloudFormCaptionButton2 = new CloudToolkitN6.CloudFormCaptionButton();
            this.cloudFormCaptionButton1 = new CloudToolkitN6.CloudFormCaptionButton();
            this.axQTControl1 = new AxQTOControlLib.AxQTControl();
            this.toolStrip1.SuspendLayout();
            this.cloudStartMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axQTControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(996, 40);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(38, 38);
            this.toolStripButton2.Text = "toolStripButton1";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // cloudStartMenu1
            // 
            this.cloudStartMenu1.BackColor = System.Drawing.Color.Transparent;
            this.cloudStartMenu1.ButtonsStartPosition = 30;
            this.cloudStartMenu1.ControlOpacity = ((byte)(255));
            this.cloudStartMenu1.Controls.Add(this.cloudFormCaptionButton5);
            this.cloudStartMenu1.Controls.Add(this.cloudFormCaptionButton4);
            this.cloudStartMenu1.Controls.Add(this.cloudFormCaptionButton3);
            this.cloudStartMenu1.Controls.Add(this.cloudFormCaptionButton2);
            this.cloudStartMenu1.Controls.Add(this.cloudFormCaptionButton1);
            this.cloudStartMenu1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cloudStartMenu1.FillColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.cloudStartMenu1.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.cloudStartMenu1.FillColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(29)))), ((int)(((byte)(31)))));
            this.cloudStartMenu1.FillColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(20)))), ((int)(((byte)(21)))));
            this.cloudStartMenu1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cloudStartMenu1.ForeColor = System.Drawing.Color.White;
            this.cloudStartMenu1.HorizontalButtonSpacing = 5;
            this.cloudStartMenu1.LineColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.cloudStartMenu1.LineColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.cloudStartMenu1.Location = new System.Drawing.Point(0, 654);
            this.cloudStartMenu1.Name = "cloudStartMenu1";
            this.cloudStartMenu1.Orientation = CloudToolkitN6.Windows.Vista.CloudStartMenu.ControlOrientation.Horizontal;
            this.cloudStartMenu1.Size = new System.Drawing.Size(996, 51);
            this.cloudStartMenu1.TabIndex = 6;
            this.cloudStartMenu1.TaskbarText = null;
            this.cloudStartMenu1.VerticalButtonSpacing = 3;
            // 
            // cloudFormCaptionButton5
            // 
            this.cloudFormCaptionButton5.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton5.BorderColor = System.Drawing.Color.Gray;
            this.cloudFormCaptionButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton5.FillColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton5.Icon = global::CloudDocumentReader.Properties.Resources.player_stop;
            this.cloudFormCaptionButton5.Location = new System.Drawing.Point(69, 6);
            this.cloudFormCaptionButton5.Name = "cloudFormCaptionButton5";
            this.cloudFormCaptionButton5.Size = new System.Drawing.Size(35, 35);
            this.cloudFormCaptionButton5.TabIndex = 4;
            this.cloudFormCaptionButton5.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton5_ButtonClicked);
            // 
            // cloudFormCaptionButton4
            // 
            this.cloudFormCaptionButton4.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton4.BorderColor = System.Drawing.Color.Gray;
            this.cloudFormCaptionButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton4.FillColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton4.Icon = global::CloudDocumentReader.Properties.Resources.player_rew;
            this.cloudFormCaptionButton4.Location = new System.Drawing.Point(28, 6);
            this.cloudFormCaptionButton4.Name = "cloudFormCaptionButton4";
            this.cloudFormCaptionButton4.Size = new System.Drawing.Size(35, 35);
            this.cloudFormCaptionButton4.TabIndex = 3;
            this.cloudFormCaptionButton4.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton4_ButtonClicked);
            // 
            // cloudFormCaptionButton3
            // 
            this.cloudFormCaptionButton3.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton3.BorderColor = System.Drawing.Color.Gray;
            this.cloudFormCaptionButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton3.FillColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton3.Icon = global::CloudDocumentReader.Properties.Resources.player_play;
            this.cloudFormCaptionButton3.Location = new System.Drawing.Point(151, 6);
            this.cloudFormCaptionButton3.Name = "cloudFormCaptionButton3";
            this.cloudFormCaptionButton3.Size = new System.Drawing.Size(35, 35);
            this.cloudFormCaptionButton3.TabIndex = 2;
            this.cloudFormCaptionButton3.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton3_ButtonClicked);
            // 
            // cloudFormCaptionButton2
            // 
            this.cloudFormCaptionButton2.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton2.BorderColor = System.Drawing.Color.Gray;
            this.cloudFormCaptionButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton2.FillColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton2.Icon = global::CloudDocumentReader.Properties.Resources.player_pause;
            this.cloudFormCaptionButton2.Location = new System.Drawing.Point(110, 6);
            this.cloudFormCaptionButton2.Name = "cloudFormCaptionButton2";
            this.cloudFormCaptionButton2.Size = new System.Drawing.Size(35, 35);
            this.cloudFormCaptionButton2.TabIndex = 1;
            this.cloudFormCaptionButton2.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton2_ButtonClicked);
            // 
            // cloudFormCaptionButton1
            // 
            this.cloudFormCaptionButton1.BackColor = System.Drawing.Color.Transparent;
            this.cloudFormCaptionButton1.BorderColor = System.Drawing.Color.Gray;
            this.cloudFormCaptionButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cloudFormCaptionButton1.FillColor = System.Drawing.Color.White;
            this.cloudFormCaptionButton1.Icon = global::CloudDocumentReader.Properties.Resources.player_fwd;
            this.cloudFormCaptionButton1.Location = new System.Drawing.Point(192, 6);
            this.cloudFormCaptionButton1.Name = "cloudFormCaptionButton1";
            this.cloudFormCaptionButton1.Size = new System.Drawing.Size(35, 35);
            this.cloudFormCaptionButton1.TabIndex = 0;
            this.cloudFormCaptionButton1.ButtonClicked += new System.EventHandler(this.cloudFormCaptionButton1_ButtonClicked);
            // 
            // axQTControl1
            // 
            this.axQTControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axQTControl1.Enabled = true;
            this.axQTControl1.Location = new System.Drawing.Point(0, 40);
            this.axQTControl1.Name = "axQTControl1";
            this.axQTControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axQTControl1.OcxState")));
            this.axQTControl1.Size = new System.Drawing.Size(996, 614);
            this.axQTControl1.TabIndex = 7;
            // 
            // AriesPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 705);
            this.Controls.Add(this.axQTControl1);
            this.Controls.Add(this.cloudStartMenu1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AriesPlayer";
            this.Text = "Aries Player Alpha";
            this.Load += new System.EventHandler(this.AriesPlayer_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cloudStartMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axQTControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private CloudToolkitN6.Windows.Vista.CloudStartMenu cloudStartMenu1;
        private AxQTOControlLib.AxQTControl axQTControl1;
        private CloudToolkitN6.CloudFormCaptionButton cloudFormCaptionButton5;
        private CloudToolkitN6.CloudFormCaptionButton cloudFormCaptionButton4;
        private CloudToolkitN6.CloudFormCaptionButton cloudFormCaptionButton3;
        private CloudToolkitN6.CloudFormCaptionButton cloudFormCaptionButton2;
        private CloudToolkitN6.CloudFormCaptionButton cloudFormCaptionButton1;
    }
}
