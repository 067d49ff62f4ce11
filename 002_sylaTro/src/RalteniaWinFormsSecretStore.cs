/*
 * Stores one client secret per application and client id in a file under the current user's local
 * application data, encrypted with Windows DPAPI in CurrentUser scope. The constructor fixes the
 * file path and an entropy value derived from the client id, and Save and Load both use them. A
 * file can only be read back by the same Windows user through an instance built with the same
 * client id.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public sealed class RalteniaWinFormsSecretStore
{
    private readonly string _filePath;
    private readonly byte[] _entropy;

    public RalteniaWinFormsSecretStore(string applicationName, string clientId)
    {
        // Characters other than letters, digits, '-' and '_' become '_' so the names are usable as
        // folder and file names; "a.b" and "a/b" both map to a_b.cred.
        string safeApplication = SafeName(applicationName);
        string safeClient = SafeName(clientId);

        string folder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "Melsaro",
            "AppSecurity",
            safeApplication);

        Directory.CreateDirectory(folder);
        _filePath = Path.Combine(folder, safeClient + ".cred");

        // The entropy uses the raw client id, trimmed and lower-cased, not the sanitized name, so
        // another id that shares the same file name cannot decrypt the secret.
        using (SHA256 sha = SHA256.Create())
        {
            _entropy = sha.ComputeHash(
                Encoding.UTF8.GetBytes("RALTENIA-APPSEC|" + (clientId ?? "").Trim().ToLowerInvariant()));
        }
    }

    public void Save(string clientSecretBase64)
    {
        if (string.IsNullOrWhiteSpace(clientSecretBase64))
            throw new ArgumentException("Client Secret requerido.", nameof(clientSecretBase64));

        byte[] bytes = Encoding.UTF8.GetBytes(clientSecretBase64.Trim());
        byte[] protectedBytes = null;

        try
        {
            protectedBytes = ProtectedData.Protect(bytes, _entropy, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(_filePath, protectedBytes);
        }
        finally
        {
            // The plaintext and ciphertext buffers are zeroed even when protection or the file
            // write throws.
            Array.Clear(bytes, 0, bytes.Length);
            if (protectedBytes != null) Array.Clear(protectedBytes, 0, protectedBytes.Length);
        }
    }

    public string Load()
    {
        if (!File.Exists(_filePath))
            throw new FileNotFoundException(
                "No existe una credencial RALTENIA provisionada para esta instalación.",
                _filePath);

        byte[] protectedBytes = File.ReadAllBytes(_filePath);
        byte[] bytes = null;

        try
        {
            bytes = ProtectedData.Unprotect(protectedBytes, _entropy, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(bytes);
        }
        finally
        {
            Array.Clear(protectedBytes, 0, protectedBytes.Length);
            if (bytes != null) Array.Clear(bytes, 0, bytes.Length);
        }
    }

    public bool Exists => File.Exists(_filePath);

    private static string SafeName(string value)
    {
        StringBuilder sb = new StringBuilder();
        string raw = value ?? "";

        for (int i = 0; i < raw.Length; i++)
        {
            char c = raw[i];
            sb.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_');
        }

        return sb.Length == 0 ? "default" : sb.ToString();
    }
}
