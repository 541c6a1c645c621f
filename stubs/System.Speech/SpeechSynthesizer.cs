// Stand-in for Windows' speech engine (System.Speech), which Mono does not have. It walks the
// text word by word and raises the engine's events; speech to a WAV file is made by Debian's
// espeak-ng, and the default audio device plays nothing.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Speech.Synthesis
{
    public class SpeakStartedEventArgs : EventArgs
    {
    }

    public class SpeakCompletedEventArgs : EventArgs
    {
    }

    public class SpeakProgressEventArgs : EventArgs
    {
        public SpeakProgressEventArgs(int characterPosition)
        {
            CharacterPosition = characterPosition;
        }

        public int CharacterPosition { get; private set; }
    }

    public class SpeechSynthesizer
    {
        // A word is one Chinese character, or a run of other letters or digits.
        private static readonly Regex word = new Regex(
            @"\p{IsCJKUnifiedIdeographs}|[\p{L}\p{N}-[\p{IsCJKUnifiedIdeographs}]]+");
        private const int wordPause = 60;
        private readonly object gate = new object();
        // Texts of SpeakAsync waiting their turn, each with the context its events go to.
        private readonly Queue<KeyValuePair<string, SynchronizationContext>> queue =
            new Queue<KeyValuePair<string, SynchronizationContext>>();
        private bool speakingAsync;
        private bool paused;
        private bool cancelled;
        private string waveFile;

        public event EventHandler<SpeakStartedEventArgs> SpeakStarted;
        public event EventHandler<SpeakProgressEventArgs> SpeakProgress;
        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public void Speak(string textToSpeak)
        {
            if (waveFile != null)
            {
                WriteWave(textToSpeak, waveFile);
            }
            Walk(textToSpeak, null, false);
        }

        public void SpeakAsync(string textToSpeak)
        {
            lock (gate)
            {
                queue.Enqueue(new KeyValuePair<string, SynchronizationContext>(
                    textToSpeak, SynchronizationContext.Current));
                if (speakingAsync)
                {
                    return;
                }
                speakingAsync = true;
            }
            Thread worker = new Thread(SpeakQueue);
            worker.IsBackground = true;
            worker.Start();
        }

        public void Pause()
        {
            lock (gate)
            {
                paused = true;
            }
        }

        public void Resume()
        {
            lock (gate)
            {
                paused = false;
                Monitor.PulseAll(gate);
            }
        }

        public void SpeakAsyncCancelAll()
        {
            lock (gate)
            {
                queue.Clear();
                cancelled = speakingAsync;
                Monitor.PulseAll(gate);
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

        private void SpeakQueue()
        {
            while (true)
            {
                KeyValuePair<string, SynchronizationContext> next;
                lock (gate)
                {
                    if (queue.Count == 0)
                    {
                        speakingAsync = false;
                        return;
                    }
                    next = queue.Dequeue();
                    cancelled = false;
                }
                Walk(next.Key, next.Value, true);
            }
        }

        // Raises SpeakStarted, SpeakProgress at each word's offset, then SpeakCompleted. Only
        // asynchronous speech can be paused or cancelled.
        private void Walk(string text, SynchronizationContext context, bool async)
        {
            Raise(context, () => SpeakStarted?.Invoke(this, new SpeakStartedEventArgs()));
            foreach (Match m in word.Matches(text))
            {
                lock (gate)
                {
                    while (async && paused && !cancelled)
                    {
                        Monitor.Wait(gate);
                    }
                    if (async && cancelled)
                    {
                        break;
                    }
                }
                int position = m.Index;
                Raise(context, () => SpeakProgress?.Invoke(this, new SpeakProgressEventArgs(position)));
                Thread.Sleep(wordPause);
            }
            Raise(context, () => SpeakCompleted?.Invoke(this, new SpeakCompletedEventArgs()));
        }

        private static void Raise(SynchronizationContext context, Action raise)
        {
            if (context == null)
            {
                raise();
            }
            else
            {
                context.Post(delegate { raise(); }, null);
            }
        }

        private static void WriteWave(string text, string path)
        {
            string textFile = Path.GetTempFileName();
            File.WriteAllText(textFile, text, new UTF8Encoding(false));
            ProcessStartInfo psi = new ProcessStartInfo("espeak-ng",
                "-v cmn -b 1 -f \"" + textFile + "\" -w \"" + path + "\"");
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
            }
            File.Delete(textFile);
        }
    }
}
