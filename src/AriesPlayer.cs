/*
 * Plays a media file chosen by path or from a file dialog in an embedded ActiveX player control
 * and drives it from bottom-bar buttons. The constructor stores a path, and Load hands a non-empty
 * one to the one-argument OpenFile, while the toolbar button runs the dialog-based OpenFile. Both
 * overloads set the control's URL first and then call Movie.Play, so later Movie calls act on
 * whatever file was opened last. Each transport handler makes a single Movie call inside an empty
 * catch, so a click that fails leaves the window unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CloudToolkitN6;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Speech.Synthesis;
using System.Media;
using System.Xml.Serialization;
using System.Resources;
using System.Drawing.Printing;
using System.Linq.Expressions;
using FreeImageAPI;

namespace CloudDocumentReader
{
    public partial class AriesPlayer : Form
    {
        /// <summary>
        /// Startup path from the constructor; an empty string means no file was supplied.
        /// </summary>
        String file;
        public AriesPlayer(String file)
        {
            this.file = file;
            // The file is not opened here; Load opens it once InitializeComponent has built
            // axQTControl1.
            InitializeComponent();
        }

        private void AriesPlayer_Load(object sender, EventArgs e)
        {
            // With no startup path the form opens idle and waits for the toolbar button.
            if (file.Length != 0)
            {
                OpenFile(file);
            }
        }

        #region Methods
        /// <summary>
        /// Lets the user pick a file and starts it, reporting unsupported files.
        /// </summary>
        void OpenFile()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                // "All files" comes first, so it is the filter shown when the dialog opens.
                ofd.Filter = "All files (*.*)|*.*|Microsoft Video (*.vfw)|*.vfw|AU Audio (*.ulw)|*.ulw|MPEG Layer-3 Audio (*.swa)|*.swa|SMIL (*.sml)|*.sml|SMIL (*.smil)|*.smil|SMIL (*.smi)|*.smi|Sound Designer 2 (*.sd2)|*.sd2|Quick Time Movie (*.qt)|*.qt|QCP Audio (*.qcp)|*.qcp|Quick Time Movie (*.mqv)|*.mqv|MPEG video/audio atream (*.mpv)|*.mpv|MPEG video/audio atream (*.mpm)|*.mpm|Quick Time Movie (*.mov)|*.mov|MPEG video/audio atream (*.m75)|*.m75|M4P File (*.m4p)|*.m4p|M4B File (*.m4b)|*.m4b|SMIL (*.m3url)|*.m3url|MPEG video/audio atream (*.m1s)|*.m1s|MPEG video/audio atream (*.m1a)|*.m1a|MPEG video/audio atream (*.m15)|*.m15|MIDI (*.kar)|*.kar|GSM Audio (*.gsm)|*.gsm|FLC Animation (*.fli)|*.fli|FLC Animation (*.flc)|*.flc|DV Movie (*.dv)|*.dv|DV Movie (*.dif)|*.dif|FLC Animation (*.cel)|*.cel|AIFF Audio (*.cdda)|*.cdda|CAF Audio (*.caf)|*.caf|WAV Audio (*.bwf)|*.bwf|AMR Audio (*.amr)|*.amr|AMC Movie (*.amc)|*.amc|AC3 Audio (*.ac3)|*.ac3|Movie Clip (*.mpg)|*.mpg|AVI File (*.avi)|*.avi|Wave Sound (*.wav)|*.wav|AU Format Sound (*.snd)|*.snd|Movie Clip (*.mpeg)|*.mpeg|Movie Clip (*.mpa)|*.mpa|MP4 Video (*.mp4)|*.mp4|Movie Clip (*.mp2)|*.mp2|MIDI Sequence (*.midi)|*.midi|MIDI Sequence (*.mid)|*.mid|MP4 Video (*.m4v)|*.m4v|MPEG-4 Audio (*.m4a)|*.m4a|M3U File (*.m3u)|*.m3u|Movie Clip (*.m1v)|*.m1v|AU Format Sound (*.au)|*.au|AIFF Format Sound (*.aiff)|*.aiff|AIFF Format Sound (*.aifc)|*.aifc|AIFF Format Sound (*.aif)|*.aif|ADTS Audio (*.adts)|*.adts|ADTS Audio (*.aac)|*.aac|3GPP Audio/Video (*.3gpp)|*.3gpp|3GPP2 Audio/Video  (*.3cp2)|*.3cp2|3GPP2 Audio/Video  (*.3g2)|*.3g2|SDV File (*.sdv)|*.sdv|RGB File (*.rgb)|*.rgb|MP3 Audio (*.mp3)|*.mp3|3GP Video (*.3gp)|*.3gp|MacPaint Image (*.mac)|*.mac|MacPaint Image (*.pnt)|*.pnt|MacPaint Image (*.pntg)|*.pntg|PICT Image (*.pct)|*.pct|PICT Image (*.pic)|*.pic|PICT Image (*.pict)|*.pict|QuickTime Image (*.qti)|*.qti|QuickTime Image (*.qtif)|*.qtif|SMF File (*.smf)|*.smf";
                DialogResult result = ofd.ShowDialog();
                ofd.Dispose();
                // Cancelling the dialog returns early and leaves any movie already loaded in
                // place.
                if (result != DialogResult.OK)
                {
                    return;
                }
                string path = ofd.FileName;
                // This inner catch turns a failure to load or play into a message. The outer catch
                // silently drops anything else, such as a failure while showing the dialog.
                try
                {
                    axQTControl1.URL = path;
                    // Playback starts right away, so the file runs without a click on the play
                    // button.
                    axQTControl1.Movie.Play(1);
                }
                catch
                {
                    MessageBox.Show("The selected file is not supported by Aries Player", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch { return; }
        }

        /// <summary>
        /// Opens a known path, used for the startup file. Unlike the dialog overload, a failure
        /// here shows no message.
        /// </summary>
        void OpenFile(String filepath)
        {
            try
            {
                axQTControl1.URL = filepath;
                axQTControl1.Movie.Play(1);
            }
            catch { return; }
        }
        #endregion

        /// <summary>
        /// The toolbar's only button runs the dialog-based open.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        /// <summary>
        /// Same Stop call as cloudFormCaptionButton5_ButtonClicked.
        /// </summary>
        private void w7Button3_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Stop();
            }
            catch
            { }
        }

        /// <summary>
        /// Same Pause call as cloudFormCaptionButton2_ButtonClicked.
        /// </summary>
        private void w7Button4_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Pause();
            }
            catch
            { }
        }

        /// <summary>
        /// Same Play call as cloudFormCaptionButton3_ButtonClicked.
        /// </summary>
        private void w7Button5_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Play(1);
            }
            catch
            { }
        }

        /// <summary>
        /// Same Rewind call as cloudFormCaptionButton4_ButtonClicked.
        /// </summary>
        private void w7Button2_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Rewind();
            }
            catch
            { }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Same GotoEnd call as cloudFormCaptionButton1_ButtonClicked.
        /// </summary>
        private void w7Button1_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.GotoEnd();
            }
            catch
            { }
        }

        /// <summary>
        /// The pause button. Any exception from the control is ignored, so the click then has no
        /// visible effect.
        /// </summary>
        private void cloudFormCaptionButton2_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Pause();
            }
            catch
            { }
        }

        /// <summary>
        /// The stop button; errors are ignored in the same way.
        /// </summary>
        private void cloudFormCaptionButton5_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Stop();
            }
            catch
            { }
        }

        /// <summary>
        /// The rewind button, which sits at the left end of the bar.
        /// </summary>
        private void cloudFormCaptionButton4_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Rewind();
            }
            catch
            { }
        }

        /// <summary>
        /// The play button, which uses the same Play(1) call that OpenFile uses.
        /// </summary>
        private void cloudFormCaptionButton3_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.Play(1);
            }
            catch
            { }
        }

        /// <summary>
        /// The forward button, placed rightmost in the bar, jumps to the end of the movie.
        /// </summary>
        private void cloudFormCaptionButton1_ButtonClicked(object sender, EventArgs e)
        {
            try
            {
                axQTControl1.Movie.GotoEnd();
            }
            catch
            { }
        }
    }
}
