/*
 * Holds SMTP connection settings, with the port kept as a string and SSL as a bool.
 */
namespace sylaTro
{
    public class MailSetting
    {
        public string smtp { get; set; }
        public string Port { get; set; }
        public string From { get; set; }
        public string USer { get; set; }
        public string Tema { get; set; }
        public bool ssl { get; set; }
        public string Pass { get; set; }
    }
}
