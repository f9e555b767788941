// Stand-in for the QuickTime ActiveX control (a media host that is not rebuilt here). It opens the
// file it is given, refusing one that is empty or cannot be read, and shows the file's name and
// what the last command did to the movie (playing, paused, stopped, at the start, at the end).
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxQTOControlLib
{
    /// <summary>
    /// Plain control in place of the QuickTime player; Movie is null until a file is loaded.
    /// </summary>
    public class AxQTControl : Control, ISupportInitialize
    {
        private string url;

        public AxQTControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public AxHost.State OcxState { get; set; }

        public QTMovie Movie { get; private set; }

        /// <summary>
        /// Loads the file at the start of the movie; throws when it is empty or cannot be read.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                using (FileStream stream = File.OpenRead(value))
                {
                    if (stream.Length == 0)
                    {
                        throw new InvalidDataException("The file holds no movie: " + value);
                    }
                }
                url = value;
                Movie = new QTMovie(this);
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Movie != null)
            {
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(url) + " - " + Movie.State, Font, ClientRectangle, ForeColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// The loaded movie; each command sets the state that the control shows.
    /// </summary>
    public class QTMovie
    {
        private Control owner;

        public QTMovie(Control owner)
        {
            this.owner = owner;
            State = "at the start";
        }

        public string State { get; private set; }

        public void Play(object mode)
        {
            setState("playing");
        }

        public void Pause()
        {
            setState("paused");
        }

        public void Stop()
        {
            setState("stopped");
        }

        public void Rewind()
        {
            setState("at the start");
        }

        public void GotoEnd()
        {
            setState("at the end");
        }

        private void setState(string state)
        {
            State = state;
            owner.Invalidate();
        }
    }
}
