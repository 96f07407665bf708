/*
 * Drives the real frmRead4Me through its jobs. Everything runs on one STA thread that creates the
 * form, records every word the shared synthesizer reports together with the box's selection at
 * that moment, and then runs test bodies one at a time. Run hands each body to that thread through
 * a blocking queue and waits for it. A WinForms timer on the same thread keeps firing inside modal
 * dialogs, so a dialog opened by a click is handled while the click is still running. Private
 * fields and methods of the form are reached by reflection. Until pumps messages while it polls,
 * so posted speech events and timer ticks keep arriving.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using Speech;
using Xunit;

namespace Read4Me.Tests
{
    /// <summary>
    /// The jobs of Read 4 Me, run on one form on a thread of its own that pumps its messages, as the program's
    /// message loop would. Message boxes are closed as they open, their texts kept; other dialogs take the answers queued.
    /// </summary>
    public class Read4MeTests
    {
        /// <summary>
        /// Test bodies added by Run and taken, one at a time and in order, by Pump on the form's
        /// thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly List<string> messages = new List<string>();
        /// <summary>
        /// One handler per dialog that is not a message box, dequeued by dialogs_Tick. A body must
        /// enqueue its answers before the click that opens the dialog, because the click does not
        /// return until the dialog closes.
        /// </summary>
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Dialogs already given an answer, so a dialog still open at a later tick does not take a
        /// second one.
        /// </summary>
        private static readonly List<Form> answered = new List<Form>();
        /// <summary>
        /// Filled by the SpeakProgress handler. Entry i of selected is the box's selected text when
        /// word i of spoken was reported.
        /// </summary>
        private static readonly List<string> spoken = new List<string>();
        private static readonly List<string> selected = new List<string>();
        /// <summary>
        /// Set in Pump before any work is taken, so every body sees the form.
        /// </summary>
        private static frmRead4Me form;

        /// <summary>
        /// The thread is STA because WinForms dialogs and the clipboard need it. It is a background
        /// thread so it does not keep the test process alive.
        /// </summary>
        static Read4MeTests()
        {
            Thread ui = new Thread(Pump);
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>
        /// The synthesizer sits in a static private field of frmRead4Me named speaker.
        /// </summary>
        private static SpeechSynthesizer Speaker
        {
            get { return (SpeechSynthesizer)typeof(frmRead4Me).GetField("speaker", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        private static RichTextBox Box
        {
            get { return Get<RichTextBox>("rtText"); }
        }

        [Fact]
        public void TheWindowOpensWithItsTitleIconAndMenus()
        {
            Run(delegate
            {
                Assert.Equal("Read 4 Me", form.Text);
                Assert.Equal(16, form.Icon.Width);
                Assert.Equal(new[] { "&File", "&Content", "Settings", "About" }, Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.True(Get<Button>("btnRead").Visible);
            });
        }

        [Fact]
        public void ReadSpeaksTheTextAtTheSlidersSpeedSelectingEachWord()
        {
            Run(delegate
            {
                Box.Text = "alpha beta gamma";
                Get<TrackBar>("slider").Value = 5;
                Click("btnRead");
                Assert.Equal(5, Speaker.Rate);
                // Speech runs on the synthesizer's own thread, so the test pumps messages until
                // the state returns to Ready, for at most 30 seconds.
                Assert.True(Until(() => Speaker.State == SynthesizerState.Ready));
                Assert.Equal(new[] { "alpha", "beta", "gamma" }, spoken);
                // Progress events are posted to this thread and run while Until pumps, so each
                // word is already selected when it is reported.
                Assert.Equal(spoken, selected);
            });
        }

        [Fact]
        public void ReadWithMeWritesEachWordBackAsItIsSpoken()
        {
            Run(delegate
            {
                Box.Text = "one two three";
                Click("btnReadWithMe");
                // Read With Me empties the box first. Each spoken word is then written back
                // followed by a space, hence the trailing space below.
                Assert.Equal(string.Empty, Box.Text);
                Assert.True(Until(() => Speaker.State == SynthesizerState.Ready));
                Assert.Equal("one two three ", Box.Text);
            });
        }

        [Fact]
        public void PauseHoldsResumeGoesOnTheSliderSetsTheSpeedAndStopEnds()
        {
            Run(delegate
            {
                Box.Text = "one two three four five six seven eight";
                Click("btnRead");
                Assert.True(Until(() => spoken.Count >= 1));
                Click("btnPause");
                Assert.Equal(SynthesizerState.Paused, Speaker.State);
                // The 0.3 s lets a word reported just before the pause arrive. After that, nothing
                // may be reported for 1.5 s.
                Until(() => false, 0.3);
                int heard = spoken.Count;
                Until(() => false, 1.5);
                Assert.Equal(heard, spoken.Count);

                Click("btnResume");
                Get<TrackBar>("slider").Value = -4;
                // Setting Value does not raise Scroll, so the handler is called directly to pass
                // the new speed on.
                Call("slider_Scroll", null, EventArgs.Empty);
                Assert.Equal(-4, Speaker.Rate);
                Assert.True(Until(() => spoken.Count > heard));

                Click("btnStop");
                Assert.Equal(SynthesizerState.Ready, Speaker.State);
                Until(() => false, 0.3);
                heard = spoken.Count;
                Until(() => false, 1.5);
                Assert.Equal(heard, spoken.Count);
                // Fewer than all eight words shows that Stop cut the speech short.
                Assert.True(heard < 8);
            });
        }

        [Fact]
        public void ReadSelectedAndADoubleClickSpeakJustThatWord()
        {
            Run(delegate
            {
                Box.Text = "alpha beta gamma";
                // Characters 6 to 9 are beta.
                Box.Select(6, 4);
                Click("readSelectedToolStripMenuItem");
                Assert.True(Until(() => Speaker.State == SynthesizerState.Ready));
                Assert.Equal(new[] { "beta" }, spoken);

                spoken.Clear();
                // Index 12 falls inside gamma, which spans 11 to 15. The pixel offsets move the
                // pointer onto the glyph so that a real X double-click reaches the box.
                Point word = Box.PointToScreen(Box.GetPositionFromCharIndex(12));
                Process.Start("xdotool", "mousemove " + (word.X + 8) + " " + (word.Y + 6) + " click --repeat 2 --delay 80 1").WaitForExit();
                Assert.True(Until(() => spoken.Count > 0 && Speaker.State == SynthesizerState.Ready));
                Assert.Equal(new[] { "gamma" }, spoken);
            });
        }

        [Fact]
        public void OpenToReadLoadsRtfWithItsFormattingAndPlainText()
        {
            Run(delegate
            {
                string rtf = Temp(".rtf");
                // An RTF file in which Bold is bold and plain is not.
                File.WriteAllText(rtf, @"{\rtf1\ansi {\b Bold} plain\par}");
                // The file dialog opens modally inside Click, where dialogs_Tick types this path
                // and accepts it.
                answers.Enqueue(d => Choose(d, rtf));
                Click("menuOpenToRead");
                // Trim drops the line break that the closing paragraph adds.
                Assert.Equal("Bold plain", Box.Text.Trim());
                Box.Select(0, 4);
                Assert.True(Box.SelectionFont.Bold);

                string text = Temp(".txt");
                File.WriteAllText(text, "first line\nsecond line");
                answers.Enqueue(d => Choose(d, text));
                Click("menuOpenToRead");
                Assert.Contains("second line", Box.Text);
            });
        }

        [Fact]
        public void LoadingAsAStreamKeepsPrintableAsciiAndLineBreaksAndAMissingFileIsReported()
        {
            Run(delegate
            {
                string text = Temp(".txt");
                // Tab and é are dropped, the tilde is kept, and CRLF becomes a line break, which
                // gives the lines ab~c and d.
                File.WriteAllText(text, "a\tb~c\u00e9\r\nd");
                Assert.True((bool)Call("LoadFileStream", text));
                Assert.Equal(new[] { "ab~c", "d" }, Box.Lines);

                string missing = Temp(".rtf");
                // Temp names a file that does not exist. LoadFile must show exactly one message
                // box naming it.
                Assert.False((bool)Call("LoadFileStream", missing));
                Call("LoadFile", missing);
                Assert.Contains(Path.GetFileName(missing), messages.Single());
            });
        }

        [Fact]
        public void ClearEmptiesTheBox()
        {
            Run(delegate
            {
                Box.Text = "some text";
                Click("clearToolStripMenuItem");
                Assert.Equal(string.Empty, Box.Text);
            });
        }

        [Fact]
        public void ConvertToWaiveWritesTheSpeechIntoTheWavNamedOrSaysWhatIsMissing()
        {
            Run(delegate
            {
                string wav = Temp(".wav");
                Box.Text = "hello wave";
                answers.Enqueue(d => Choose(d, wav));
                Click("convertToWaiveToolStripMenuItem");
                Assert.Equal(new[] { "Done" }, messages);
                byte[] bytes = File.ReadAllBytes(wav);
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
                // The output must begin with a RIFF header and be larger than 10000 bytes.
                Assert.True(bytes.Length > 10000);

                messages.Clear();
                // Cancelling the save dialog leaves no file name.
                answers.Enqueue(d => Choose(d, null));
                Click("convertToWaiveToolStripMenuItem");
                Assert.Equal(new[] { "Missing wav file name" }, messages);

                messages.Clear();
                Box.Clear();
                string unwritten = Temp(".wav");
                answers.Enqueue(d => Choose(d, unwritten));
                Click("convertToWaiveToolStripMenuItem");
                Assert.Equal("Enter a text to convert into a *.wav file", messages.First());
                // With an empty box, the message comes first and nothing is written.
                Assert.False(File.Exists(unwritten));
            });
        }

        [Fact]
        public void ChangeVoiceAboutAndConfigSoundOpenTheirDialogs()
        {
            Run(delegate
            {
                Click("changeVoiceToolStripMenuItem");
                Assert.StartsWith("To change person's voice", messages.Single());

                string about = null;
                // Records the About dialog's type name and every control's text, then closes it
                // with its only button.
                answers.Enqueue(delegate(Form d)
                {
                    about = d.GetType().Name + ": " + string.Join(" ", All(d).Select(c => c.Text));
                    All(d).OfType<Button>().Single().PerformClick();
                });
                Click("aboutToolStripMenuItem");
                Assert.Contains("AboutMe: Read 4 Me Version " + typeof(AboutMe).Assembly.GetName().Version, about);

                List<int> levels = new List<int>();
                Action<Form> mixer = delegate(Form d)
                {
                    TrackBar volume = All(d).OfType<TrackBar>().Single();
                    levels.Add(volume.Value);
                    volume.Value = 40;
                    // Raises Scroll the way a user's drag would, which makes the mixer write the
                    // device volume. Setting DialogResult then closes the modal dialog.
                    typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(volume, new object[] { EventArgs.Empty });
                    d.DialogResult = DialogResult.OK;
                };
                // Each opening takes its own answer. The first opening must find the device at
                // 100, and the second reads back the 40 written by the first.
                answers.Enqueue(d => mixer(d));
                Click("btnSound");
                answers.Enqueue(d => mixer(d));
                Click("btnSound");
                Assert.Equal(new[] { 100, 40 }, levels);
            });
        }

        [Fact]
        public void ReadFromClipboardReadsEachCopyWhileChecked()
        {
            Run(delegate
            {
                ToolStripMenuItem setting = Get<ToolStripMenuItem>("readFromClipboardToolStripMenuItem");
                // xclip puts the text on the X CLIPBOARD selection, where the form's clipboard
                // setting picks it up.
                Copy("copied once");
                Assert.True(Until(() => Box.Text == "copied once" && spoken.Contains("once")));
                Copy("copied twice");
                Assert.True(Until(() => Box.Text == "copied twice" && spoken.Contains("twice")));

                setting.PerformClick();
                Assert.False(setting.Checked);
                Copy("not read");
                // A two-second pumped pause in which the unchecked setting must leave the box
                // alone.
                Until(() => false, 2);
                Assert.Equal("copied twice", Box.Text);

                setting.PerformClick();
                Copy("read again");
                Assert.True(Until(() => Box.Text == "read again" && spoken.Contains("again")));
            });
        }

        [Fact]
        public void OutlookEmailsAreReadOneByOneMarkedReadAndStopForgetsThem()
        {
            Run(delegate
            {
                // A unique temporary path used as a maildir. Its new folder holds the unread
                // messages, and the path is given to the program through MAILDIR.
                string maildir = Temp(string.Empty);
                Directory.CreateDirectory(Path.Combine(maildir, "new"));
                File.WriteAllText(Path.Combine(maildir, "new", "1"), "From: \"Ann Lee\" <ann@example.org>\nSubject: First\n\nfirst body\n");
                File.WriteAllText(Path.Combine(maildir, "new", "2"), "From: bob@example.org\nSubject: Second\n\nsecond body\n");
                Environment.SetEnvironmentVariable("MAILDIR", maildir);

                Click("btnReadEmails");
                Assert.True(Until(() => Speaker.State == SynthesizerState.Ready));
                // Message 2 is read first. The text is From, Subject and body joined by spaces,
                // and a message counts as read once it has moved to cur.
                Assert.Equal("From: bob@example.org Subject: Second second body ", Box.Text);
                Assert.True(File.Exists(Path.Combine(maildir, "cur", "2")));

                Click("btnNextMail");
                Assert.True(Until(() => Speaker.State == SynthesizerState.Ready));
                // Where From has a quoted display name, only the name is read.
                Assert.Equal("From: Ann Lee Subject: First first body ", Box.Text);

                Click("btnNextMail");
                Assert.Equal(new[] { "There is no more INBOX UnReaded emails" }, messages);

                File.WriteAllText(Path.Combine(maildir, "new", "3"), "From: cy@example.org\nSubject: Third\n\nthird body\n");
                File.WriteAllText(Path.Combine(maildir, "new", "4"), "From: di@example.org\nSubject: Fourth\n\nfourth body\n");
                Click("readEmailsToolStripMenuItem");
                // With two new messages, the form's private emails field holds exactly one entry
                // after this click, and Stop must empty it.
                Assert.Single(Get<ICollection>("emails"));
                Click("btnStop");
                Assert.Empty(Get<ICollection>("emails"));
                Assert.Equal(SynthesizerState.Ready, Speaker.State);
            });
        }

        [Fact]
        public void OpenWordDocPutsTheDocumentsTextInTheBoxToBeRead()
        {
            Run(delegate
            {
                // sample.doc is expected next to the test assembly.
                string doc = Path.Combine(Path.GetDirectoryName(typeof(Read4MeTests).Assembly.Location), "sample.doc");
                answers.Enqueue(d => Choose(d, doc));
                Click("openWordDocToolStripMenuItem");
                // After Trim, splitting on line feeds gives the two paragraphs with an empty line
                // between them.
                Assert.Equal(new[] { "Hello from Word.", string.Empty, "Second paragraph here." }, Box.Text.Trim().Split('\n'));
                Click("btnRead");
                Assert.True(Until(() => Speaker.State == SynthesizerState.Ready));
                Assert.Equal(new[] { "Hello", "from", "Word.", "Second", "paragraph", "here." }, spoken);

                // Cancelling the open dialog leaves the box as it was.
                answers.Enqueue(d => Choose(d, null));
                Click("openWordDocToolStripMenuItem");
                Assert.StartsWith("Hello from Word.", Box.Text);
            });
        }

        private static void Pump()
        {
            // Set before the form exists, so SpeakAsync called on this thread captures it and the
            // synthesizer's events are posted back here.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form = new frmRead4Me();
            form.Show();
            Speaker.SpeakProgress += delegate(object sender, SpeakProgressEventArgs e)
            {
                spoken.Add(e.Text);
                selected.Add(Box.SelectedText);
            };
            // This timer ticks on this thread every 200 ms, including inside modal dialog loops
            // and Application.DoEvents.
            System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer();
            dialogs.Interval = 200;
            dialogs.Tick += dialogs_Tick;
            dialogs.Start();
            // Blocks until Run adds a body, then runs it. Bodies therefore never overlap.
            foreach (Action test in work.GetConsumingEnumerable())
            {
                test();
            }
        }

        private static void dialogs_Tick(object sender, EventArgs e)
        {
            // The list is copied because closing a dialog changes Application.OpenForms. The main
            // form and forms not yet shown are skipped.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible && f.IsHandleCreated).ToList())
            {
                // A form whose type has a private msgbox_text field is taken to be a message box:
                // its text is kept and the box is closed.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(dialog));
                    dialog.Close();
                }
                else if (!answered.Contains(dialog) && answers.Count > 0)
                {
                    answered.Add(dialog);
                    answers.Dequeue()(dialog);
                }
            }
        }

        // Runs a test on the form's thread, after Stop and with the box, the dialogs and what was spoken all cleared.
        private static void Run(Action test)
        {
            // The exception is captured on the form's thread and rethrown on the test's thread
            // with its stack trace kept, so xUnit reports it.
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(delegate
                {
                    try
                    {
                        // Stops any earlier speech. The pumped 0.3 s then lets that speech's last
                        // posted events land before the lists are cleared.
                        Click("btnStop");
                        Until(() => false, 0.3);
                        Box.Clear();
                        messages.Clear();
                        answers.Clear();
                        spoken.Clear();
                        selected.Clear();
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }

                    done.Set();
                });
                done.Wait();
            }

            if (failure != null)
            {
                failure.Throw();
            }
        }

        /// <summary>
        /// Polls every 10 ms while pumping messages, for up to the given number of seconds, and
        /// returns a final check. With a condition that is always false, it serves as a pause that
        /// keeps the form responsive.
        /// </summary>
        private static bool Until(Func<bool> done, double seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            return done();
        }

        /// <summary>
        /// Reads a private instance field of the form. A name that is not such a field gives a
        /// NullReferenceException.
        /// </summary>
        private static T Get<T>(string name)
        {
            return (T)typeof(frmRead4Me).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance method of the form. An exception it throws arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(string name, params object[] arguments)
        {
            return typeof(frmRead4Me).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        /// <summary>
        /// Buttons and menu items are both clicked with PerformClick. Any other control type gives
        /// an InvalidCastException.
        /// </summary>
        private static void Click(string name)
        {
            object control = Get<object>(name);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripMenuItem)control).PerformClick();
        }

        // Answers a file dialog as a user would: types the file's name and accepts, or cancels where there is none.
        private static void Choose(Form dialog, string fileName)
        {
            if (fileName == null)
            {
                ((Button)dialog.CancelButton).PerformClick();
                return;
            }

            // The file dialog's editable combo box is its file name entry, and the first one found
            // is used.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first order, with each control listed before its children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static void Copy(string text)
        {
            ProcessStartInfo start = new ProcessStartInfo("xclip", "-selection clipboard");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            using (Process xclip = Process.Start(start))
            {
                xclip.StandardInput.Write(text);
                xclip.StandardInput.Close();
                xclip.WaitForExit();
            }
        }

        private static string Temp(string extension)
        {
            // A path in the temp folder made unique by 32 hex digits of a new GUID. No file is
            // created.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }
    }
}
