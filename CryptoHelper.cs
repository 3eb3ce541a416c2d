/*
 * Moves RSA keys and byte arrays in and out of XML as the text of named elements: keys go through
 * the provider's own XML form, byte arrays through Base64.
 */
using System;
using System.Security.Cryptography;
using System.Xml;

/// <summary>
/// 加密辅助: RSA keys and byte arrays stored as XML element text.
/// </summary>
internal static class CryptoHelper
{
    internal static RSACryptoServiceProvider CreateRsaProvider()
    {
        return new RSACryptoServiceProvider();
    }

    /// <summary>
    /// With includePrivateData false, only the public part of the key is written.
    /// </summary>
    internal static void WriteRsaKey(RSACryptoServiceProvider provider, XmlWriter writer, String name, Boolean includePrivateData)
    {
        writer.WriteElementString(name, provider.ToXmlString(includePrivateData));
    }

    internal static void ReadRsaKey(RSACryptoServiceProvider provider, XmlReader reader, String name)
    {
        provider.FromXmlString(reader.ReadElementString(name));
    }

    internal static byte[] ReadBytes(XmlReader reader, String name)
    {
        return Convert.FromBase64String(reader.ReadElementString(name));
    }
}
