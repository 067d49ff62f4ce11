/*
 * Reads appSettings on every property access. Each required key is returned trimmed and throws
 * ConfigurationErrorsException when missing or blank; the origin host is optional and is returned
 * untrimmed, or empty when absent.
 */
using System;
using System.Configuration;

public static class RalteniaSecurityConfig
{
    public static string BaseUrl => Required("RalteniaSecurityBaseUrl");
    public static string ClientId => Required("RalteniaSecurityClientId");
    public static string ClientSecret => Required("RalteniaSecurityClientSecret");
    public static string CompanyId => Required("RalteniaSecurityCompanyId");
    public static string OriginHost => ConfigurationManager.AppSettings["RalteniaSecurityOriginHost"] ?? "";
    public static string ApiCode => Required("RalteniaSecurityApiCode");

    private static string Required(string key)
    {
        string value = ConfigurationManager.AppSettings[key];
        if (string.IsNullOrWhiteSpace(value))
            throw new ConfigurationErrorsException("Falta la configuración '" + key + "' en web.config.");
        return value.Trim();
    }
}
