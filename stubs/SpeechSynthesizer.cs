// Stand-in for Windows' speech engine (System.Speech.Synthesis), with just the members that Read 4 Me uses.
// It hands the synthesis on to Debian's espeak-ng, one word at a time, so that each word is reported as it is spoken.
// Speaking takes as long as the audio lasts: espeak-ng plays it where there is a sound device, and it is waited for where there is none.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState
    {
        Ready,
        Speaking,
        Paused
    }

    public class SpeakProgressEventArgs : EventArgs
    {
        internal SpeakProgressEventArgs(string text, int characterPosition)
        {
            Text = text;
            CharacterPosition = characterPosition;
        }

        public string Text { get; private set; }

        public int CharacterPosition { get; private set; }
    }

    /// <summary>
    /// This stub carries nothing, so handlers get no Cancelled flag, Error or Prompt.
    /// System.Speech's SpeakCompletedEventArgs derives from AsyncCompletedEventArgs and carries
    /// them.
    /// </summary>
    public class SpeakCompletedEventArgs : EventArgs
    {
    }

    public class StateChangedEventArgs : EventArgs
    {
        internal StateChangedEventArgs(SynthesizerState state)
        {
            State = state;
        }

        public SynthesizerState State { get; private set; }
    }

    public class SpeechSynthesizer
    {
        private readonly object sync = new object();
        private readonly Queue<string> prompts = new Queue<string>();
        private SynchronizationContext context;
        private Thread worker;
        private int generation;
        private int pending;
        private bool paused;
        private string waveFile;

        public event EventHandler<SpeakProgressEventArgs> SpeakProgress;

        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public event EventHandler<StateChangedEventArgs> StateChanged;

        /// <summary>
        /// This stub keeps any value. System.Speech throws ArgumentOutOfRangeException outside 0 to
        /// 100.
        /// </summary>
        public int Volume { get; set; } = 100;

        /// <summary>
        /// This stub keeps any value, and the espeak-ng speed derived from it is only clamped to 80
        /// to 450. System.Speech throws ArgumentOutOfRangeException outside -10 to 10.
        /// </summary>
        public int Rate { get; set; }

        public SynthesizerState State { get; private set; }

        public void SpeakAsync(string textToSpeak)
        {
            lock (sync)
            {
                context = SynchronizationContext.Current;
                prompts.Enqueue(textToSpeak);
                pending++;
                paused = false;
                if (worker == null)
                {
                    worker = new Thread(Run);
                    worker.IsBackground = true;
                    worker.Start();
                }

                Update();
            }
        }

        public void SpeakAsyncCancelAll()
        {
            lock (sync)
            {
                foreach (string dropped in prompts)
                {
                    Raise(SpeakCompleted, new SpeakCompletedEventArgs());
                }

                prompts.Clear();
                generation++;
                pending = 0;
                paused = false;
                Update();
            }
        }

        public void Pause()
        {
            lock (sync)
            {
                paused = true;
                Update();
            }
        }

        public void Resume()
        {
            lock (sync)
            {
                paused = false;
                Update();
            }
        }

        public void Speak(string textToSpeak)
        {
            if (waveFile != null)
            {
                Espeak(textToSpeak, "-w \"" + waveFile + "\"");
                return;
            }

            SpeakAsync(textToSpeak);
            lock (sync)
            {
                while (pending > 0)
                {
                    Monitor.Wait(sync);
                }
            }
        }

        public void SetOutputToWaveFile(string path)
        {
            waveFile = path;
        }

        public void SetOutputToDefaultAudioDevice()
        {
            waveFile = null;
        }

        private void Run()
        {
            while (true)
            {
                string text;
                int prompt;
                lock (sync)
                {
                    while (prompts.Count == 0)
                    {
                        Monitor.Wait(sync);
                    }

                    text = prompts.Dequeue();
                    prompt = generation;
                }

                foreach (Match word in Regex.Matches(text, @"\S+"))
                {
                    if (!Wait(prompt, 0))
                    {
                        break;
                    }

                    Raise(SpeakProgress, new SpeakProgressEventArgs(word.Value, word.Index));
                    Stopwatch played = Stopwatch.StartNew();
                    byte[] wav = Espeak(word.Value, Directory.Exists("/dev/snd") ? string.Empty : "--stdout");

                    // Where espeak-ng could not play it, the audio's length is waited for: its bytes past the 44-byte header at its byte rate.
                    long length = wav.Length > 44 ? (wav.Length - 44) * 1000L / BitConverter.ToInt32(wav, 28) : 0;
                    if (!Wait(prompt, length - played.ElapsedMilliseconds))
                    {
                        break;
                    }
                }

                lock (sync)
                {
                    Raise(SpeakCompleted, new SpeakCompletedEventArgs());
                    if (prompt == generation)
                    {
                        pending--;
                    }

                    Update();
                }
            }
        }

        // Lets the time pass while the speech is not paused; false when the prompt was cancelled meanwhile.
        private bool Wait(int prompt, long milliseconds)
        {
            lock (sync)
            {
                DateTime end = DateTime.UtcNow.AddMilliseconds(Math.Max(0, milliseconds));
                while (prompt == generation)
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (paused)
                    {
                        Monitor.Wait(sync);
                        end = DateTime.UtcNow + left;
                    }
                    else if (left <= TimeSpan.Zero)
                    {
                        return true;
                    }
                    else
                    {
                        Monitor.Wait(sync, left);
                    }
                }

                return false;
            }
        }

        // Called under the lock: sets the State that the prompts and Pause give, and wakes whoever waits on them.
        private void Update()
        {
            SynthesizerState state = paused ? SynthesizerState.Paused : pending > 0 ? SynthesizerState.Speaking : SynthesizerState.Ready;
            if (state != State)
            {
                State = state;
                Raise(StateChanged, new StateChangedEventArgs(state));
            }

            Monitor.PulseAll(sync);
        }

        // The events reach the caller of SpeakAsync on its own thread.
        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            SynchronizationContext target = context;
            if (handler == null)
            {
                return;
            }

            if (target == null)
            {
                handler(this, e);
            }
            else
            {
                target.Post(delegate { handler(this, e); }, null);
            }
        }

        private byte[] Espeak(string text, string output)
        {
            // Rate -10 to 10 spans a third to three times espeak-ng's 175 words a minute, within its 80 to 450.
            int speed = Math.Max(80, Math.Min(450, (int)(175 * Math.Pow(3, Rate / 10.0))));
            ProcessStartInfo start = new ProcessStartInfo("espeak-ng", "-s " + speed + " -a " + Volume + " " + output);
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            using (Process espeak = Process.Start(start))
            {
                byte[] input = Encoding.UTF8.GetBytes(text);
                espeak.StandardInput.BaseStream.Write(input, 0, input.Length);
                espeak.StandardInput.Close();
                MemoryStream wav = new MemoryStream();
                espeak.StandardOutput.BaseStream.CopyTo(wav);
                espeak.WaitForExit();
                return wav.ToArray();
            }
        }
    }
}
