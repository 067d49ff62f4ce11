// Stand-in for the .NET Framework's System.Speech.Synthesis (System.Speech.dll, Windows SAPI; Mono has no such
// assembly, so any method touching the real one fails to JIT there). The installed voices are those of the
// espeak-ng (or espeak) program when it is on the PATH (Debian package espeak-ng); SpeakAsync hands the text to
// it with the selected voice, volume and rate. Without the program there are no voices and nothing is spoken.
// The app must not also reference the framework System.Speech (the types would clash).
namespace System.Speech.Synthesis
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public enum VoiceGender { NotSet = 0, Male = 1, Female = 2, Neutral = 3 }

    public enum VoiceAge { NotSet = 0, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class VoiceInfo
    {
        internal VoiceInfo(string name, CultureInfo culture, VoiceGender gender, string id)
        {
            Name = name; Culture = culture; Gender = gender; Id = id;
        }

        public string Name { get; }
        public CultureInfo Culture { get; }
        public VoiceGender Gender { get; }
        /// <summary>The espeak-ng voice identifier (its language code), passed with -v.</summary>
        internal string Id { get; }
    }

    public class InstalledVoice
    {
        internal InstalledVoice(VoiceInfo info) { VoiceInfo = info; }
        public VoiceInfo VoiceInfo { get; }
    }

    /// <summary>One queued utterance; completed when the speech program has finished (or could not run).</summary>
    public class Prompt
    {
        public bool IsCompleted { get; internal set; }
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        private static List<InstalledVoice> voices;
        private static readonly object Gate = new object();
        private readonly List<Process> running = new List<Process>();
        private VoiceInfo voice; // null: the program's default voice
        private int volume = 100, rate;

        /// <summary>Starts with the first voice of the user's language (else the speech program's default voice).</summary>
        public SpeechSynthesizer()
        {
            voice = OfUserLanguage(GetInstalledVoices().Select(v => v.VoiceInfo)).FirstOrDefault();
        }

        /// <summary>0 to 100.</summary>
        public int Volume
        {
            get => volume;
            set { if (value < 0 || value > 100) throw new ArgumentOutOfRangeException(nameof(value)); volume = value; }
        }

        /// <summary>-10 (slowest) to 10 (fastest); 0 is the normal speed.</summary>
        public int Rate
        {
            get => rate;
            set { if (value < -10 || value > 10) throw new ArgumentOutOfRangeException(nameof(value)); rate = value; }
        }

        public ReadOnlyCollection<InstalledVoice> GetInstalledVoices()
        {
            lock (Gate)
            {
                if (voices == null) voices = ReadVoices();
                return voices.AsReadOnly();
            }
        }

        public void SelectVoice(string name)
        {
            InstalledVoice v = GetInstalledVoices().FirstOrDefault(i => i.VoiceInfo.Name == name);
            voice = v?.VoiceInfo ?? throw new ArgumentException("Cannot set voice. No matching voice is installed or the voice was disabled.", nameof(name));
        }

        /// <summary>Picks a voice of the gender in the user's language (every espeak-ng voice is an adult one);
        /// keeps the current voice when none matches.</summary>
        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age)
        {
            VoiceInfo match = OfUserLanguage(GetInstalledVoices().Select(i => i.VoiceInfo)
                .Where(v => gender == VoiceGender.NotSet || v.Gender == gender)).FirstOrDefault();
            if (match != null) voice = match;
        }

        private static IEnumerable<VoiceInfo> OfUserLanguage(IEnumerable<VoiceInfo> voices)
        {
            CultureInfo ui = CultureInfo.CurrentUICulture;
            return voices.Where(v => v.Culture.TwoLetterISOLanguageName == ui.TwoLetterISOLanguageName)
                .OrderBy(v => v.Culture.Name == ui.Name ? 0 : 1);
        }

        /// <summary>Speaks the text and returns when it has been said.</summary>
        public void Speak(string textToSpeak)
        {
            Process p = Start(textToSpeak, out Prompt _);
            if (p == null) return;
            using (p) p.WaitForExit();
        }

        public Prompt SpeakAsync(string textToSpeak)
        {
            Process p = Start(textToSpeak, out Prompt prompt);
            if (p == null) return prompt;
            p.Exited += (s, e) => { prompt.IsCompleted = true; lock (running) running.Remove(p); p.Dispose(); };
            lock (running) running.Add(p);
            p.EnableRaisingEvents = true;
            return prompt;
        }

        /// <summary>Starts the speech program on the text; null (and a completed prompt) when there is nothing to run.</summary>
        private Process Start(string textToSpeak, out Prompt prompt)
        {
            if (textToSpeak == null) throw new ArgumentNullException(nameof(textToSpeak));
            prompt = new Prompt();
            string program = FindProgram();
            if (program == null || textToSpeak.Trim().Length == 0) { prompt.IsCompleted = true; return null; }
            // espeak-ng: -a amplitude 0..200 (100 is normal), -s words per minute (175 is normal).
            int wpm = (int)Math.Round(175 * Math.Pow(3, rate / 10.0));
            var psi = new ProcessStartInfo(program, (voice != null ? "-v " + voice.Id + " " : "") + "-a " + volume * 2 + " -s " + wpm + " --stdin")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true, CreateNoWindow = true
            };
            try
            {
                Process p = Process.Start(psi);
                p.ErrorDataReceived += (s, e) => { }; // audio-device complaints are not the app's output
                p.BeginErrorReadLine();
                p.StandardInput.Write(textToSpeak);
                p.StandardInput.Close();
                return p;
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is IOException)
            {
                prompt.IsCompleted = true;
                return null;
            }
        }

        public void Dispose()
        {
            lock (running)
            {
                foreach (Process p in running) { try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { } }
                running.Clear();
            }
        }

        private static string FindProgram()
        {
            string path = Environment.GetEnvironmentVariable("PATH") ?? "";
            foreach (string name in new[] { "espeak-ng", "espeak" })
                foreach (string dir in path.Split(Path.PathSeparator).Where(d => d.Length > 0))
                {
                    string full = Path.Combine(dir, name);
                    if (File.Exists(full)) return full;
                }
            return null;
        }

        /// <summary>Parses `espeak-ng --voices`: "Pty Language Age/Gender VoiceName File Other Languages".</summary>
        private static List<InstalledVoice> ReadVoices()
        {
            var list = new List<InstalledVoice>();
            string program = FindProgram();
            if (program == null) return list;
            string output;
            try
            {
                using (Process p = Process.Start(new ProcessStartInfo(program, "--voices") { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true }))
                {
                    output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                }
            }
            catch (System.ComponentModel.Win32Exception) { return list; }
            foreach (string line in output.Split('\n').Skip(1))
            {
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 4) continue;
                string lang = f[1], name = f[3].Replace('_', ' ');
                string[] ag = f[2].Split('/');
                VoiceGender gender = ag.Length > 1 && ag[1] == "F" ? VoiceGender.Female : ag.Length > 1 && ag[1] == "M" ? VoiceGender.Male : VoiceGender.NotSet;
                list.Add(new InstalledVoice(new VoiceInfo(name, Culture(lang), gender, lang)));
            }
            return list;
        }

        /// <summary>A bare language ("es") maps to its default specific culture ("es-ES"), as Windows voices report one.</summary>
        private static CultureInfo Culture(string lang)
        {
            try
            {
                var c = new CultureInfo(lang);
                return c.IsNeutralCulture ? CultureInfo.CreateSpecificCulture(lang) : c;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotImplementedException) // Mono lacks some mappings
            {
                return CultureInfo.InvariantCulture;
            }
        }
    }
}
