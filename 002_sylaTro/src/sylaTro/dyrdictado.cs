using System.Collections.Generic;
using System.Threading.Tasks;

namespace sylaTro
{
    /// <summary>
    /// Dictation of a package's content, limited to the given words. No speech recognizer is
    /// available to this build, so the text heard is always empty and the field keeps what the
    /// user types.
    /// </summary>
    public class dyrdictado
    {
        public Task<string> ObtenerTextoAsync(List<string> vocabulario)
        {
            return Task.FromResult(string.Empty);
        }
    }
}
