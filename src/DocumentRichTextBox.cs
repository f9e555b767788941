using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CloudDocumentReader
{
    /// <summary>
    /// The document's text box, with the MarginControl ruler above its text. The ruler and the
    /// text wrap width are kept in step through SetMargin and RichTextBoxMargin; int.MaxValue
    /// stands for no wrapping.
    /// </summary>
    public class DocumentRichTextBox : RichTextBox_Base
    {
        private const BindingFlags MonoInternal = BindingFlags.Instance | BindingFlags.NonPublic;

        private MarginControl marginControl1;
        private int richTextBoxMargin;

        public DocumentRichTextBox()
        {
            InitializeComponent();
            // The text starts out wrapping where the ruler shows its margin.
            SetMargin(marginControl1.Margin);
        }

        /// <summary>
        /// The pixel width at which the text wraps, or int.MaxValue when it does not wrap.
        /// </summary>
        public int RichTextBoxMargin
        {
            get { return richTextBoxMargin; }
        }

        /// <summary>
        /// Sets the pixel width at which the text wraps; int.MaxValue turns wrapping off.
        /// </summary>
        public void SetMargin(int margin)
        {
            richTextBoxMargin = margin;
            WordWrap = margin != int.MaxValue;
            if (WordWrap)
            {
                RightMargin = margin;
            }
            applyMarginOnMono();
        }

        /// <summary>
        /// Mono's RichTextBox leaves RightMargin unused, wraps at its own width and lays its text
        /// out from the top edge, under the ruler. There the text is moved below the ruler and laid
        /// out again at the margin's width. Elsewhere it does nothing.
        /// </summary>
        private void applyMarginOnMono()
        {
            PropertyInfo topMargin = typeof(TextBoxBase).GetProperty("TopMargin", MonoInternal);
            if (topMargin == null || !IsHandleCreated)
            {
                return;
            }
            topMargin.SetValue(this, marginControl1.Height + 2, null);
            object document = typeof(TextBoxBase).GetField("document", MonoInternal).GetValue(this);
            if (WordWrap)
            {
                document.GetType().GetField("viewport_width", MonoInternal).SetValue(document, richTextBoxMargin);
            }
            using (Graphics graphics = CreateGraphics())
            {
                document.GetType().GetMethod("RecalculateDocument", MonoInternal, null, new Type[] { typeof(Graphics) }, null)
                        .Invoke(document, new object[] { graphics });
            }
            Invalidate();
        }

        /// <summary>
        /// Mono lays the text out at its own width again after a resize or an edit.
        /// </summary>
        private void DocumentRichTextBox_LayoutChanged(object sender, EventArgs e)
        {
            applyMarginOnMono();
        }

        private void InitializeComponent()
        {
            this.marginControl1 = new CloudDocumentReader.MarginControl();
            this.SuspendLayout();
            // 
            // marginControl1
            // 
            this.marginControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.marginControl1.Location = new System.Drawing.Point(0, 0);
            this.marginControl1.Name = "marginControl1";
            this.marginControl1.Size = new System.Drawing.Size(1221, 15);
            this.marginControl1.TabIndex = 0;
            // 
            // DocumentRichTextBox
            // 
            this.Controls.Add(this.marginControl1);
            this.SizeChanged += new System.EventHandler(this.DocumentRichTextBox_LayoutChanged);
            this.TextChanged += new System.EventHandler(this.DocumentRichTextBox_LayoutChanged);
            this.HandleCreated += new System.EventHandler(this.DocumentRichTextBox_LayoutChanged);
            this.ResumeLayout(false);

        }
    }
}
