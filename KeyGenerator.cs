using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 密钥生成: derives the key and the init vector from the password and a new random salt.
/// </summary>
internal static class KeyGenerator
{
    internal static void Generate(EncryptionOptions options)
    {
        byte[] salt = new byte[options.GetSaltSize()];
        new RNGCryptoServiceProvider().GetBytes(salt);
        using (HMACSHA256 hmac = new HMACSHA256(salt))
        {
            byte[] key = hmac.ComputeHash(Encoding.UTF8.GetBytes(options.GetPassword()));
            byte[] initVector = new byte[16];
            Array.Copy(hmac.ComputeHash(key), initVector, initVector.Length);
            options.SetKey(key);
            options.SetInitVector(initVector);
        }
    }
}
