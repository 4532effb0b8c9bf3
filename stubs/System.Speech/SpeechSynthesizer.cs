/*
 * Stand-in for System.Speech.Synthesis, which Mono lacks: only the members that Form1 calls.
 * It hands the speaking on to Debian's espeak-ng. The voices are those that `espeak-ng --voices`
 * lists; SpeakAsync queues a text that a worker thread passes to espeak-ng on standard input,
 * one after the other; Speak waits until everything queued is spoken.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace System.Speech.Synthesis
{
    /// <summary>
    /// Holds only a name and a culture, unlike System.Speech's VoiceInfo, which also has gender,
    /// age, id and description.
    /// </summary>
    public class VoiceInfo
    {
        internal VoiceInfo(string name, CultureInfo culture)
        {
            Name = name;
            Culture = culture;
        }

        public string Name { get; private set; }
        public CultureInfo Culture { get; private set; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo voiceInfo)
        {
            VoiceInfo = voiceInfo;
        }

        public VoiceInfo VoiceInfo { get; private set; }
    }

    /// <summary>
    /// Unlike System.Speech's SpeechSynthesizer, this class does not implement IDisposable, so it
    /// has no Dispose to call.
    /// </summary>
    public class SpeechSynthesizer
    {
        private readonly Queue<string> queue = new Queue<string>();
        private string voice;
        private Process speaking;
        private Thread worker;

        // Throws when espeak-ng is missing.
        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            var voices = new List<InstalledVoice>();
            var info = new ProcessStartInfo("espeak-ng", "--voices")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(info))
            {
                p.StandardOutput.ReadLine(); // header
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    // Pty, Language, Age/Gender, VoiceName, File, Other Languages
                    string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length < 4)
                        continue;
                    CultureInfo culture;
                    try
                    {
                        culture = CultureInfo.CreateSpecificCulture(fields[1]);
                    }
                    catch (Exception)
                    {
                        continue; // a language this runtime cannot map to a culture
                    }
                    voices.Add(new InstalledVoice(new VoiceInfo(fields[3], culture)));
                }
                p.WaitForExit();
            }
            return voices.AsReadOnly();
        }

        public void SelectVoice(string name)
        {
            foreach (InstalledVoice v in GetInstalledVoices())
            {
                if (v.VoiceInfo.Name == name)
                {
                    voice = name;
                    return;
                }
            }
            throw new ArgumentException("Voice not installed: " + name);
        }

        // espeak-ng speaks on the default audio device already.
        public void SetOutputToDefaultAudioDevice()
        {
        }

        /// <summary>
        /// Returns nothing in this stub, unlike System.Speech, whose SpeakAsync returns the queued
        /// Prompt.
        /// </summary>
        public void SpeakAsync(string textToSpeak)
        {
            lock (queue)
            {
                queue.Enqueue(textToSpeak);
                if (worker == null)
                {
                    worker = new Thread(Work) { IsBackground = true };
                    worker.Start();
                }
            }
        }

        public void Speak(string textToSpeak)
        {
            SpeakAsync(textToSpeak);
            lock (queue)
            {
                while (worker != null)
                    Monitor.Wait(queue);
            }
        }

        public void SpeakAsyncCancelAll()
        {
            lock (queue)
            {
                queue.Clear();
                if (speaking != null && !speaking.HasExited)
                    speaking.Kill();
            }
        }

        private void Work()
        {
            while (true)
            {
                string text;
                lock (queue)
                {
                    if (queue.Count == 0)
                    {
                        worker = null;
                        Monitor.PulseAll(queue);
                        return;
                    }
                    text = queue.Dequeue();
                    var info = new ProcessStartInfo("espeak-ng", voice == null ? "--stdin" : "--stdin -v " + voice)
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true
                    };
                    speaking = Process.Start(info);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                try
                {
                    speaking.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    speaking.StandardInput.Close();
                }
                catch (IOException)
                {
                    // cancelled while the text was being handed on
                }
                speaking.WaitForExit();
                lock (queue)
                {
                    speaking.Dispose();
                    speaking = null;
                }
            }
        }
    }
}
