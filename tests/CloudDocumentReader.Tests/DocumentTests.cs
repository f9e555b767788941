using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CloudDocumentReader.Tests
{
    public class DocumentTests
    {
        private const string Sentence = "The quick brown fox jumps over the lazy dog and keeps on running far away.";

        [Fact]
        public void StartOpensDocumentWithRulerAboveTypedText()
        {
            Ui.RunProgram(new string[0], main =>
            {
                DocumentRichTextBox document = main.Controls.OfType<DocumentRichTextBox>().Single();
                MarginControl ruler = Ui.Find<MarginControl>(document);
                Assert.Same(document, ruler.Parent);

                Ui.Type(document, "Hello");
                Assert.Equal("Hello", document.Text);
                Assert.True(document.GetPositionFromCharIndex(0).Y >= ruler.Bottom);
            });
        }

        [Fact]
        public void RulerClickAndDragRewrapTheText()
        {
            using (Aries aries = new Aries())
            {
                aries.Show();
                DocumentRichTextBox document = Ui.Find<DocumentRichTextBox>(aries);
                MarginControl ruler = Ui.Find<MarginControl>(document);
                Ui.Type(document, Sentence);
                Assert.Equal(150, document.RichTextBoxMargin);
                Assert.All(Enumerable.Range(0, Sentence.Length), i => Assert.True(document.GetPositionFromCharIndex(i).X < 150));
                int linesAt150 = document.GetLineFromCharIndex(Sentence.Length - 1);

                Ui.Mouse(ruler, "OnMouseDown", 300, 5);
                Ui.Mouse(ruler, "OnMouseUp", 300, 5);
                Assert.Equal(300, document.RichTextBoxMargin);
                Assert.True(document.GetLineFromCharIndex(Sentence.Length - 1) < linesAt150);

                Ui.Mouse(ruler, "OnMouseDown", 300, 5);
                Ui.Mouse(ruler, "OnMouseMove", 200, 5);
                Ui.Mouse(ruler, "OnMouseMove", 90, 5);
                Ui.Mouse(ruler, "OnMouseUp", 90, 5);
                Assert.Equal(90, document.RichTextBoxMargin);
                Assert.True(document.GetLineFromCharIndex(Sentence.Length - 1) > linesAt150);
            }
        }

        [Fact]
        public void MarginAndUpdateMarginKeepRulerAndTextInStep()
        {
            using (Aries aries = new Aries())
            {
                aries.Show();
                DocumentRichTextBox document = Ui.Find<DocumentRichTextBox>(aries);
                MarginControl ruler = Ui.Find<MarginControl>(document);
                Ui.Type(document, Sentence);

                ruler.Margin = 400;
                Assert.Equal(400, document.RichTextBoxMargin);

                document.SetMargin(220);
                ruler.UpdateMargin();
                Assert.Equal(220, ruler.Margin);

                ruler.Margin = int.MaxValue;
                Assert.False(document.WordWrap);
                Assert.Equal(0, document.GetLineFromCharIndex(Sentence.Length - 1));
                // With no wrapping the ruler paints its notice instead of the margin marks.
                Assert.NotEqual(Color.Red.ToArgb(), Paint(ruler).GetPixel(831, 7).ToArgb());
                ruler.Margin = 150;
                Assert.Equal(Color.Red.ToArgb(), Paint(ruler).GetPixel(831, 7).ToArgb());
            }
        }

        private static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                Ui.Raise(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            }
            return bitmap;
        }

        [Fact]
        public void SearchFindsEveryStartIncludingOverlaps()
        {
            SearchHelper helper = new SearchHelper("aaa baa", "aa");
            Assert.Equal(new[] { 0, 1, 5 }, helper.Search());
            Assert.Equal(new[] { 0, 1, 5 }, helper.Search());
            Assert.Empty(new SearchHelper("abc", "x").Search());
            // An empty search string is found at every index, the text's end included.
            Assert.Equal(new[] { 0, 1, 2, 3 }, new SearchHelper("abc", "").Search());
        }
    }
}
