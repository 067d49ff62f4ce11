using System.Collections.Generic;
using System.Linq;
using System.Speech.Synthesis;

namespace VozNoti
{
    /// <summary>
    /// Spoken notices. VoiceInstall lists the installed voices as " Name:          {name}"
    /// lines; voice and Rate apply to the next Notificar.
    /// </summary>
    public static class Voz
    {
        public static string voice { get; set; }
        public static int Rate { get; set; }

        public static List<string> VoiceInstall()
        {
            using (var s = new SpeechSynthesizer())
                return s.GetInstalledVoices().Select(v => " Name:          " + v.VoiceInfo.Name).ToList();
        }

        /// <summary>
        /// Speaks the text and returns when it has been said.
        /// </summary>
        public static void Notificar(string texto)
        {
            using (var s = new SpeechSynthesizer())
            {
                if (!string.IsNullOrEmpty(voice)) s.SelectVoice(voice);
                s.Rate = Rate;
                s.Speak(texto);
            }
        }
    }
}
