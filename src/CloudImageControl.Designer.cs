namespace CloudDocumentReader
{
    partial class CloudImageControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageHolder1 = new CloudDocumentReader.ImageHolder();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // imageHolder1
            // 
            this.imageHolder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageHolder1.Location = new System.Drawing.Point(0, 0);
            this.imageHolder1.Name = "imageHolder1";
            this.imageHolder1.Size = new System.Drawing.Size(875, 554);
            this.imageHolder1.TabIndex = 7;
            this.imageHolder1.Paint += new System.Windows.Forms.PaintEventHandler(this.CloudImageControl_Paint);
            this.imageHolder1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloudImageControl_MouseMove);
            this.imageHolder1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudImageControl_MouseDown);
            this.imageHolder1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloudImageControl_MouseUp);
            this.imageHolder1.SizeChanged += new System.EventHandler(this.CloudImageControl_SizeChanged);
            // 
            // CloudImageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.imageHolder1);
            this.Name = "CloudImageControl";
            this.Size = new System.Drawing.Size(875, 554);
            this.Load += new System.EventHandler(this.CloudImageControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CloudImageControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloudImageControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloudImageControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloudImageControl_MouseUp);
            this.SizeChanged += new System.EventHandler(this.CloudImageControl_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private ImageHolder imageHolder1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
