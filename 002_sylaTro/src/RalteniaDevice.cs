/*
 * Keeps two kinds of per-user data on disk under a folder in LocalApplicationData. One is a device
 * GUID: it is read back when the file holds a valid, non-empty value, and otherwise a new one is
 * written. The other is one credential per company and api code pair. Save serializes it to JSON,
 * encrypts it with Windows DPAPI in current-user scope with fixed extra entropy, and names the
 * file by a SHA-256 of the normalized pair. Load reverses those steps and rejects a record that is
 * incomplete or belongs to another pair.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

/// <summary>
/// Every property has a public setter so JavaScriptSerializer can fill it on Load.
/// </summary>
public sealed class RalteniaStoredDeviceCredential
{
    public string DeviceId { get; set; }
    public string CompanyId { get; set; }
    public string ApiCode { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public int CredentialVersion { get; set; }
}

public static class RalteniaDeviceIdentity
{
    private static string SecurityDirectory
    {
        get
        {
            string dir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Melsaro", "Security");
            // CreateDirectory does nothing when the folder already exists, so every path lookup
            // makes sure the folder is there first.
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    private static string DeviceIdPath => Path.Combine(SecurityDirectory, "device.id");

    public static Guid GetOrCreate()
    {
        if (File.Exists(DeviceIdPath))
        {
            Guid parsed;
            // Content that is unreadable, or is an all-zero GUID, falls through, and that file is
            // overwritten with a new identity.
            if (Guid.TryParse(File.ReadAllText(DeviceIdPath).Trim(), out parsed) && parsed != Guid.Empty)
                return parsed;
        }

        Guid value = Guid.NewGuid();
        File.WriteAllText(DeviceIdPath, value.ToString("D"), Encoding.ASCII);
        return value;
    }
}

public static class RalteniaDeviceCredentialStore
{
    /// <summary>
    /// Load needs the same entropy bytes that Save used, so changing this value makes existing
    /// credential files impossible to decrypt.
    /// </summary>
    private static readonly byte[] Entropy =
        Encoding.UTF8.GetBytes("RALTENIA-WINFORMS-DEVICE-CREDENTIALS-V1");
    private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();

    private static string SecurityDirectory
    {
        get
        {
            string dir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Melsaro", "Security");
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    private static string CredentialPath(string companyId, string apiCode)
    {
        // The company id is upper-cased and the api code lower-cased, both after trimming. For
        // example, company " x1 " with api "Api" becomes "X1|api", so either spelling finds the
        // same file.
        string safeKey = (companyId ?? "").Trim().ToUpperInvariant() + "|" + (apiCode ?? "").Trim().ToLowerInvariant();
        byte[] bytes = Encoding.UTF8.GetBytes(safeKey);
        byte[] hashBytes;
        string hash;
        using (SHA256 sha = SHA256.Create())
        {
            hashBytes = sha.ComputeHash(bytes);
        }

        Array.Clear(bytes, 0, bytes.Length);
        // 32 hash bytes become 64 lowercase hex characters, followed by the ".dyrcred" extension.
        hash = BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant() + ".dyrcred";
        Array.Clear(hashBytes, 0, hashBytes.Length);
        return Path.Combine(SecurityDirectory, hash);
    }

    public static RalteniaStoredDeviceCredential Load(string companyId, string apiCode)
    {
        string path = CredentialPath(companyId, apiCode);
        if (!File.Exists(path)) return null;

        byte[] protectedBytes = File.ReadAllBytes(path);
        // Unprotect throws if the file was encrypted by another Windows user or with other
        // entropy. The call sits outside the try, so that exception goes straight to the caller.
        byte[] bytes = ProtectedData.Unprotect(protectedBytes, Entropy, DataProtectionScope.CurrentUser);
        try
        {
            string json = Encoding.UTF8.GetString(bytes);
            var credential = Serializer.Deserialize<RalteniaStoredDeviceCredential>(json);
            if (credential == null || string.IsNullOrWhiteSpace(credential.ClientId) ||
                string.IsNullOrWhiteSpace(credential.ClientSecret))
                throw new InvalidOperationException("La credencial RALTENIA local es inválida.");
            // The check ignores case and whitespace, which matches how the file name was derived.
            if (!string.Equals((credential.CompanyId ?? "").Trim(), (companyId ?? "").Trim(), StringComparison.OrdinalIgnoreCase) ||
                !string.Equals((credential.ApiCode ?? "").Trim(), (apiCode ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("La credencial RALTENIA local no corresponde a CompanyId/ApiCode.");
            return credential;
        }
        finally
        {
            // Both buffers are cleared whether validation passes or throws; the returned object
            // still holds the secret as strings.
            Array.Clear(bytes, 0, bytes.Length);
            Array.Clear(protectedBytes, 0, protectedBytes.Length);
        }
    }

    public static void Save(RalteniaStoredDeviceCredential credential)
    {
        // Only these four fields are required; DeviceId and CredentialVersion are stored as given.
        if (credential == null) throw new ArgumentNullException(nameof(credential));
        if (string.IsNullOrWhiteSpace(credential.CompanyId)) throw new ArgumentException("CompanyId requerido.");
        if (string.IsNullOrWhiteSpace(credential.ApiCode)) throw new ArgumentException("ApiCode requerido.");
        if (string.IsNullOrWhiteSpace(credential.ClientId)) throw new ArgumentException("ClientId requerido.");
        if (string.IsNullOrWhiteSpace(credential.ClientSecret)) throw new ArgumentException("ClientSecret requerido.");

        string path = CredentialPath(credential.CompanyId, credential.ApiCode);
        string tempPath = path + ".tmp";
        string json = Serializer.Serialize(credential);
        byte[] bytes = Encoding.UTF8.GetBytes(json);

        try
        {
            byte[] protectedBytes = ProtectedData.Protect(bytes, Entropy, DataProtectionScope.CurrentUser);
            try
            {
                // The encrypted bytes go to a temporary file first, and only after that write
                // succeeds is the old file replaced.
                File.WriteAllBytes(tempPath, protectedBytes);
                if (File.Exists(path)) File.Delete(path);
                File.Move(tempPath, path);
            }
            finally
            {
                Array.Clear(protectedBytes, 0, protectedBytes.Length);
                // After a successful Move the temporary file is gone; if a step failed, any
                // leftover temporary file is deleted here.
                if (File.Exists(tempPath)) File.Delete(tempPath);
            }
        }
        finally
        {
            Array.Clear(bytes, 0, bytes.Length);
        }
    }
}
