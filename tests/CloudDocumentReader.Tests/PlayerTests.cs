/*
 * Tests the AriesPlayer window by driving it through the Ui helpers. Each test gets a fresh
 * temporary folder holding a three-byte movie.mov and a zero-byte empty.mov, and Dispose deletes
 * that folder. State reads the QuickTime control's loaded movie and returns null when no movie is
 * loaded, so every assertion compares either that state text or its absence. Press clicks the
 * numbered caption buttons through their private fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxQTOControlLib;
using CloudToolkitN6;
using Xunit;

namespace CloudDocumentReader.Tests
{
    public class PlayerTests : IDisposable
    {
        /// <summary>
        /// The random name gives each test instance its own folder, because xUnit builds a new
        /// instance for every test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string movie;
        private readonly string empty;

        public PlayerTests()
        {
            Directory.CreateDirectory(folder);
            movie = Path.Combine(folder, "movie.mov");
            File.WriteAllBytes(movie, new byte[] { 1, 2, 3 });
            empty = Path.Combine(folder, "empty.mov");
            File.WriteAllBytes(empty, new byte[0]);
        }

        public void Dispose()
        {
            // The recursive delete removes both files along with the folder.
            Directory.Delete(folder, true);
        }

        private static string State(Form player)
        {
            QTMovie loaded = Ui.Find<AxQTControl>(player).Movie;
            return loaded == null ? null : loaded.State;
        }

        private static void Press(Form player, int button)
        {
            Ui.Click(Ui.Field<CloudFormCaptionButton>(player, "cloudFormCaptionButton" + button));
        }

        [Fact]
        public void StartPlaysTheGivenFileWithTheCloudRenderer()
        {
            Ui.RunProgram(new[] { "player", movie }, main =>
            {
                Assert.IsType<AriesPlayer>(main);
                Assert.Equal("playing", State(main));
                Assert.IsType<CloudToolstripRenderer>(Ui.Find<ToolStrip>(main).Renderer);
            });
            // This path is never created, so a start with a missing file must leave no movie
            // loaded.
            Ui.RunProgram(new[] { "player", Path.Combine(folder, "missing.mov") }, main => Assert.Null(State(main)));
        }

        [Fact]
        public void OpenButtonLoadsAFileAndRefusesAnEmptyOne()
        {
            using (AriesPlayer player = new AriesPlayer(""))
            {
                player.Show();
                ToolStripItem open = Ui.Find<ToolStrip>(player).Items[0];

                string message = null;
                // Both answers are registered before the click, because the file dialog and the
                // error box are modal and block PerformClick until they close.
                Ui.AnswerFileDialog(empty);
                Ui.WhenShown(f => f.Text == "Error", f =>
                {
                    message = Ui.Field<string>(f, "msgbox_text");
                    f.Close();
                });
                open.PerformClick();
                Assert.Equal("The selected file is not supported by Aries Player", message);
                Assert.Null(State(player));

                Ui.AnswerFileDialog(movie);
                open.PerformClick();
                Assert.Equal("playing", State(player));
            }
        }

        [Fact]
        public void TransportButtonsActOnlyOnALoadedFile()
        {
            using (AriesPlayer player = new AriesPlayer(""))
            {
                player.Show();
                foreach (int button in new[] { 1, 2, 3, 4, 5 })
                    Press(player, button);
                // The private handler is called directly with a null sender; with nothing loaded
                // it must also leave no movie.
                typeof(AriesPlayer).GetMethod("w7Button1_ButtonClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(player, new object[] { null, EventArgs.Empty });
                Assert.Null(State(player));
            }
            using (AriesPlayer player = new AriesPlayer(movie))
            {
                player.Show();
                // Each press acts on the state the previous press left, so this order fixes the
                // states expected.
                Press(player, 2);
                Assert.Equal("paused", State(player));
                Press(player, 5);
                Assert.Equal("stopped", State(player));
                Press(player, 1);
                Assert.Equal("at the end", State(player));
                Press(player, 4);
                Assert.Equal("at the start", State(player));
                Press(player, 3);
                Assert.Equal("playing", State(player));
            }
        }
    }
}
