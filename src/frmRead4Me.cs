/*
 * A Windows Forms window that reads text aloud through one shared SpeechSynthesizer, taking that
 * text from files, Word documents, the clipboard, the current selection or Outlook mail. Every
 * source first puts its text into rtText and then speaks it. The SpeakProgress handler shows
 * progress in one of two ways, chosen by the static isClear flag: it either highlights each word
 * inside the existing text, or it rebuilds the text word by word after the box has been cleared.
 * Clipboard reading works by joining the Win32 clipboard viewer chain in Load, leaving it in
 * FormClosed and handling chain messages in WndProc. Mail reading runs a DoEvents loop that hands
 * the next message to Pop whenever the synthesizer stops speaking, until isComplete is set.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Speech.Synthesis;
using System.IO;
using Microsoft.Office.Interop.Word;
using System.Text.RegularExpressions;
using Speech.Win32;
using Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;

namespace Speech
{
    /// <summary>
    /// A readme4me project
    /// read from clipboard
    /// read emails
    /// read from selected area
    /// Read Word doc files
    /// </summary>
    [SK("ixlenex.K", version = 1d)]
    public partial class frmRead4Me : Form
    {
        public frmRead4Me()
        {
            InitializeComponent();
            
            // Volume takes values from 0 to 100, so this sets it to the maximum.
            speaker.Volume = 100;

            // Double-click on a word in rtText speaks the current selection (see rtText_WClick);
            // the three synthesizer events are wired once here for the shared static speaker.
            this.rtText.WClick += new RTF.dblclick(rtText_WClick);
            speaker.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(speaker_SpeakProgress);
            speaker.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(speaker_SpeakCompleted);
            speaker.StateChanged += new EventHandler<StateChangedEventArgs>(speaker_StateChanged);
        }
        /// <summary>
        /// Holds each distinct link, path or mail address found on the clipboard. Contains checks
        /// keep out duplicates, and nothing in this class removes entries.
        /// </summary>
        private Queue _hyperlink = new Queue();
        /// <summary>
        /// Mirrors the Checked state of the Settings menu item, which also starts as checked;
        /// GetClipboardData returns at once when this is false.
        /// </summary>
        private bool isClipBoardRead = true;
        /// <summary>
        /// Static, so every frmRead4Me instance shares one synthesizer and its rate, output target
        /// and queued prompts.
        /// </summary>
        static SpeechSynthesizer speaker = new SpeechSynthesizer();
        private string spokenText = string.Empty;
        static string fn = string.Empty;
        /// <summary>
        /// When true, speaker_SpeakProgress appends spoken words to an emptied box instead of
        /// selecting them in place. btnReadWithMe_Click and Pop set it to true, and the other
        /// reading paths reset it to false.
        /// </summary>
        static bool isClear = false;
        private Dictionary<int, MailItem> emails = new Dictionary<int, MailItem>();
        /// <summary>
        /// Ends the mail loops in ReadEmails and btnNextMail_Click. It is set true by
        /// SpeakCompleted or by Pop when no mail is left, and it is volatile because an event
        /// handler changes it while a loop polls it.
        /// </summary>
        volatile bool isComplete = false;
        void speaker_StateChanged(object sender, StateChangedEventArgs e)
        {
            switch (e.State)
            {
                case SynthesizerState.Speaking:
                    
                    break;
            }
        }

        void speaker_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
        {
            isComplete = true;
        }

        /// <summary>
        /// CharacterPosition is an offset into the prompt, which matches rtText only when the whole
        /// box text was passed to SpeakAsync. In append mode each word goes in with a trailing
        /// space, so "Hello world" comes back as "Hello world ".
        /// </summary>
        void speaker_SpeakProgress(object sender, SpeakProgressEventArgs e)
        {
            if (isClear)
                rtText.SelectedText = e.Text + " ";
            else
                rtText.Select(e.CharacterPosition, e.Text.Length);

        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            isClear = false;
            // The slider runs from -10 to the TrackBar default maximum of 10, the same range as
            // Rate, and starts at 3; the value is read again here because a rate set earlier may
            // have been changed.
            speaker.Rate = slider.Value;
            speaker.SpeakAsync(rtText.Text);
            rtText.Focus();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            
            // Cancelling drops all queued prompts, and clearing emails makes the next "Read Next
            // Email" click fetch a new set through ReadEmails.
            speaker.SpeakAsyncCancelAll();
            isClear = false;
            emails.Clear();
           
        }

        private void slider_Scroll(object sender, EventArgs e)
        {
                     
            speaker.Rate = slider.Value;
        }

        private void btnPause_Click(object sender, EventArgs e)
        {           
            speaker.Pause();
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            speaker.Resume();
        }

        private void frmRead4Me_Load(object sender, EventArgs e)
        {
            // Win32 sends WM_DRAWCLIPBOARD to a window as soon as it joins the chain, so any text
            // already on the clipboard is read at startup when clipboard reading is enabled.
            this.RegisterClipboardViewer();

            
        }

        private void frmRead4Me_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Takes this window out of the chain and passes on its saved successor, so later
            // viewers still receive notifications.
            this.UnregisterClipboardViewer();
        }

        private void btnSound_Click(object sender, EventArgs e)
        {
            MixerForm m = new MixerForm();
            m.ShowDialog();
        }

        private void LoadFile(string fileName)
        {
            isClear = false;

            // First try to load it as a rich text file. If this fails, then
            // just try to load it as a simple text file.
            try
            {
                rtText.Clear();
                // The message shown below is this first error, and it appears only when the
                // plain-text fallback also fails.
                rtText.LoadFile(fileName);
            }
            catch (System.Exception e)
            {
                if(!LoadFileStream(fileName))
                    MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Loading as a Stream, keeping printable ASCII characters and line breaks
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool LoadFileStream(string fileName)
        {
            isClear = false;
            
            try
            {
                using (StreamReader sr = File.OpenText(fileName))
                {
                    rtText.Clear();
                    StringBuilder sB = new StringBuilder();
                    while (sr.EndOfStream == false)
                    {
                       int i = sr.Read();

                       // Keeps codes 32 through 126 plus LF (10) and CR (13). A tab (9) or an
                       // accented letter such as 'é' (233) is dropped, so "a\tb" loads as "ab".
                       if(i > 31 && i < 127 || i == 10 || i == 13)
                       {
                           sB.Append((char)i);
                       }
                    }

                    rtText.Text = sB.ToString();
                    sr.Close();

                }
            }
            catch 
            {
                // Any open or read error reports false so that LoadFile can show the original
                // rich-text error instead.
                return false;
            }


            return true;
        }

        private void menuOpenToRead_Click(object sender, EventArgs e)
        {
            isClear = false;
            OpenFileDialog of = new OpenFileDialog();
            of.ShowDialog();

            // FileName stays empty when the dialog is cancelled, which the check below treats as
            // no selection.
            fn = of.FileName;

            if (string.IsNullOrEmpty(fn))
                return;

            LoadFile(fn);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtText.Clear();
        }

        private void readSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isClear = false;
            speaker.SpeakAsyncCancelAll();
            speaker.SpeakAsync(rtText.SelectedText);
        }

        /// <summary>
        /// Raised by the RTF control; the point argument is not used, and only the current
        /// selection is spoken.
        /// </summary>
        void rtText_WClick(Point p)
        {
            speaker.SpeakAsyncCancelAll();
            speaker.SpeakAsync(rtText.SelectedText);
        }

        private void btnReadWithMe_Click(object sender, EventArgs e)
        {
            // Append mode: the text is saved, the box is emptied, and speaker_SpeakProgress then
            // writes each word back in as it is spoken.
            isClear = true;
            speaker.SpeakAsyncCancelAll();
            speaker.Rate = slider.Value;
            
            string toSpeak = rtText.Text;
            rtText.Clear();
            speaker.SpeakAsync(toSpeak); 
        }

        private void openWordDocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "*.doc|*.doc";
            of.ShowDialog();

            fn = of.FileName;

            if (string.IsNullOrEmpty(fn))
                return;

            object missingValue = System.Reflection.Missing.Value;
            // Start Word and open the document.
            object paramFileName = fn;
            
            // Starts Word through COM interop and opens the chosen file with all sixteen optional
            // Documents.Open arguments passed as Missing. Word is then made visible, and the
            // document's whole content range is copied as plain text into rtText.
            ApplicationClass wordApp =new ApplicationClass();
            wordApp.Documents.Open(ref paramFileName, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, 
                ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue,ref missingValue,
                ref missingValue, ref missingValue);
            wordApp.Visible = true;

            wordApp.ActiveWindow.Document.Content.WholeStory();
            wordApp.ActiveWindow.Document.Content.SetRange(wordApp.ActiveWindow.Document.Content.Start, wordApp.ActiveWindow.Document.Content.End);
            rtText.Text = wordApp.ActiveWindow.Document.Content.Text;
            
        }

        #region Clipboard notifier
        private void RegisterClipboardViewer()
        {
            // The return value is the next window in the chain; WndProc forwards messages to it
            // and updates it when the chain changes.
            _ClipboardViewerNext = User32.SetClipboardViewer(this.Handle);
        }
        private void UnregisterClipboardViewer()
        {
            User32.ChangeClipboardChain(this.Handle, _ClipboardViewerNext);
        }
        /// <summary>
        /// Scans clipboard text for four kinds of reference: URLs with http, https, ftp or file
        /// schemes up to whitespace, drive-letter paths up to a space, UNC names starting with two
        /// backslashes (with and without a trailing backslash), and mail addresses, which are
        /// stored with a "mailto:" prefix. It returns true only if at least one new entry was
        /// queued.
        /// </summary>
        private bool ClipboardSearch(IDataObject iData)
        {
            bool b = false;
            if (!iData.GetDataPresent(DataFormats.Text))
                return false;

            string data;

            try
            {
                data = (string)iData.GetData(DataFormats.Text);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }


            string sregexp = @"(\b(?:http|https|ftp|file)://[^\s]+)";
            Regex regexp = new Regex(sregexp, RegexOptions.IgnoreCase);
            regexp.Match(data);

            MatchCollection mc = regexp.Matches(data);

            foreach (Match matchWeb in mc)
            {
               if (!_hyperlink.Contains(matchWeb.ToString()))
               {
                   _hyperlink.Enqueue(matchWeb.ToString());
                   b = true;
               }            
            }


            string sregexph = @"(\b\w:\\[^ ]*)";
            Regex regexph = new Regex(sregexph, RegexOptions.IgnoreCase);
            regexph.Match(data);

            MatchCollection mcc = regexph.Matches(data);

            foreach (Match matchWeb in mcc)
            {
                if (!_hyperlink.Contains(matchWeb.ToString()))
                {
                    _hyperlink.Enqueue(matchWeb.ToString());
                    b = true;
                }
            }

            
            string sregexpf = @"(\\\\[^\s/:\*\?\""\<\>\|]+)";
            Regex regexpf = new Regex(sregexpf, RegexOptions.IgnoreCase);
            regexpf.Match(data);

            MatchCollection mcf = regexpf.Matches(data);

            foreach (Match matchWeb in mcf)
            {
                if (!_hyperlink.Contains(matchWeb.ToString()))
                {
                    _hyperlink.Enqueue(matchWeb.ToString());
                    b = true;
                }
            }
                        
            string sregexpff = @"(\\\\[^\s/:\*\?\""\<\>\|]+\\)";
            Regex regexpff = new Regex(sregexpff, RegexOptions.IgnoreCase);
            regexpff.Match(data);

            MatchCollection mcff = regexpff.Matches(data);

            foreach (Match matchWeb in mcff)
            {
                if (!_hyperlink.Contains(matchWeb.ToString()))
                {
                    _hyperlink.Enqueue(matchWeb.ToString());
                    b = true;
                }
            }

            string sregexpE = @"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" + @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" + "." + @")+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)";
            Regex regexpE = new Regex(sregexpE, RegexOptions.IgnoreCase);
            regexpE.Match(data);

            MatchCollection mcE = regexpE.Matches(data);

            foreach (Match matchWeb in mcE)
            {
                if (!_hyperlink.Contains("mailto:" + matchWeb.ToString()))
                {
                    _hyperlink.Enqueue("mailto:" + matchWeb.ToString());
                    b = true;
                }
            }

            return b;
        }
        private void GetClipboardData()
        {
            if (!isClipBoardRead)
                return;

            // Speech in progress is cancelled and the box emptied before new clipboard content is
            // loaded, so each clipboard change starts a fresh reading.
            speaker.SpeakAsyncCancelAll();
            rtText.Clear();

            IDataObject iData = new DataObject();

            try
            {
                iData = Clipboard.GetDataObject();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // Clipboard.GetDataObject throws ExternalException when the clipboard cannot be
                // opened, for example while another process holds it; the change is then skipped
                // silently.
                return;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
                return;
            }

            // RTF is preferred so formatting is kept; plain text comes next, and any other format
            // puts a placeholder sentence in the box, which is then spoken.
            if (iData.GetDataPresent(DataFormats.Rtf))
            {
                rtText.Rtf = (string)iData.GetData(DataFormats.Rtf);
            }
            else if (iData.GetDataPresent(DataFormats.Text))
            {
                rtText.Text = (string)iData.GetData(DataFormats.Text);
            }
            else
            {
                rtText.Text = "(cannot display this format)";
            }

            if (ClipboardSearch(iData))
            {
                StringBuilder sB = new StringBuilder(100);
                foreach (string v in _hyperlink)
                    sB.Append(v + "\n");
            }

            

            speaker.SpeakAsync(rtText.Text);
            
        }

        protected override void WndProc(ref Message m)
        {
            switch ((Msgs)m.Msg)
            {
                case Msgs.WM_DRAWCLIPBOARD:
                    // The clipboard changed: read it, then pass the message down the chain so the
                    // next viewer is notified too.
                    GetClipboardData();

                    User32.SendMessage(_ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
                    break;
                case Msgs.WM_CHANGECBCHAIN:
                    // WParam is the window leaving the chain and LParam is its successor. If the
                    // window leaving is our direct successor we link to its successor; otherwise
                    // the message is forwarded.
                    if (m.WParam == _ClipboardViewerNext)
                    {
                        _ClipboardViewerNext = m.LParam;
                    }
                    else
                    {
                        User32.SendMessage(_ClipboardViewerNext, m.Msg, m.WParam, m.LParam);

                    }

                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        IntPtr _ClipboardViewerNext;

        #endregion

        private void readFromClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readFromClipboardToolStripMenuItem.Checked = !readFromClipboardToolStripMenuItem.Checked;
            if (readFromClipboardToolStripMenuItem.Checked)
                isClipBoardRead = true;
            else
                isClipBoardRead = false;
        }

        private void readEmailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadEmails();
        }

        /// <summary>
        /// Blocks inside this handler and keeps the UI responsive through DoEvents. Each time the
        /// synthesizer is not speaking, Pop queues one more message, and the loop ends once
        /// isComplete becomes true.
        /// </summary>
        private void ReadEmails()
        {
                      
            OutLook lo = new OutLook();
            emails = lo.GetEmailText();
            isComplete = false;
            while (!isComplete)
            {
                if (speaker.State != SynthesizerState.Speaking)
                {
                    Pop(emails);
                }
                   
                System.Windows.Forms.Application.DoEvents();
            }

            
        }

        /// <summary>
        /// Looks up the entry whose key equals the dictionary's current count and removes it after
        /// queuing it. With three entries keyed 1–3, key 3 is read first, then 2, then 1.
        /// </summary>
        private void Pop(Dictionary<int,MailItem> dic)
        {
            rtText.Clear();
            isClear = true;
            int idx = dic.Count;

            if (idx > 0)
            {
                MailItem m = dic[idx];

                // The header and the body are queued as two separate prompts on the same
                // synthesizer, so the body follows the sender and subject.
                speaker.SpeakAsync("From:\n" + m.SenderName + "\nSubject:\n" + m.Subject.ToString());
                speaker.SpeakAsync("\n\n" + m.Body.ToString());
                // Marks the Outlook item as read, so a later fetch by OutLook.GetEmailText may not
                // return it again.
                m.UnRead = false;
                dic.Remove(idx);
                isComplete = false;
            }

            else
            {
                MessageBox.Show("There is no more INBOX UnReaded emails");
                isComplete = true;
            }

        }

        private void btnNextMail_Click(object sender, EventArgs e)
        {
            speaker.SpeakAsyncCancelAll();
            isComplete = false;
            // With nothing left over from a previous fetch, mail is fetched and read through
            // ReadEmails; otherwise the remaining dictionary is read with the same polling loop.
            if (emails == null || emails.Count == 0)
            {
                ReadEmails();
                return;                
            }

            while (!isComplete)
            {
                if (speaker.State != SynthesizerState.Speaking)
                {
                    Pop(emails);
                }

                System.Windows.Forms.Application.DoEvents();
            }
            isComplete = true;
        }

        private void btnReadEmails_Click(object sender, EventArgs e)
        {
            ReadEmails();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutMe a = new AboutMe();
            a.ShowDialog();
        }

        private void changeVoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("To change person's voice change it in your windows settings.\nControl panel->Speech->Text to Speech settings.");
        }

        private void convertToWaiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog(); 
            s.Filter = "*.wav|*.wav";
            s.ShowDialog();

            string name = s.FileName;

            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("Missing wav file name");
                return;
            }

            if (rtText.Text.Length > 0)
            {
                speaker.SpeakAsyncCancelAll();
                // Output is sent to the chosen file, and the synchronous Speak call returns only
                // after the whole text is written. Audio then goes back to the speakers so later
                // reading is heard again.
                speaker.SetOutputToWaveFile(name);
                speaker.Speak(rtText.Text);
                speaker.SetOutputToDefaultAudioDevice();
            }
            else
                MessageBox.Show("Enter a text to convert into a *.wav file");

            MessageBox.Show("Done");
        }

       
    }
}
