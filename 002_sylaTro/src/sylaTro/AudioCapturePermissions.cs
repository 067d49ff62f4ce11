/*
 * Declares an empty public class with only a parameterless constructor.
 */
using System.Data.SqlClient;

namespace sylaTro
{
    public class AudioCapturePermissions
    {
        public AudioCapturePermissions()
        {
        }
    }
}
