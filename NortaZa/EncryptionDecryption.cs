/*
 * Encrypts UTF-8 text with DES into a hyphen-separated hex string, and reverses it. Both methods
 * use the same key string as both key and IV, so Decrypt restores the text only with the key used
 * by Encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class EncryptionDecryption
{
    public EncryptionDecryption()
    {

    }

    public string Encrypt(string sInputString, string sKey)
    {
        DESCryptoServiceProvider DES = new DESCryptoServiceProvider();

        byte[] input = Encoding.UTF8.GetBytes(sInputString);
        string sOutputString;

        byte[] Result = null;

        // DES takes 8-byte keys and IVs, so sKey must be 8 ASCII characters or setting Key and IV
        // throws.
        DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
        DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

        ICryptoTransform des = DES.CreateEncryptor();

        // Default CBC mode with PKCS7 padding rounds up to whole 8-byte blocks: 5 input bytes give
        // 8 output bytes, and 8 give 16.
        Result = des.TransformFinalBlock(input, 0, input.Length);

        // Each byte becomes two hex digits joined by '-', for example "0A-FF-3C".
        sOutputString = BitConverter.ToString(Result);

        return sOutputString;
    }



    public string Decrypt(string sInputString, string sKey)
    {

        char[] split = "-".ToCharArray();
        string[] sInput;

        // Each '-' separated token is one byte; an empty string gives one empty token, which
        // Byte.Parse rejects with FormatException.
        sInput = sInputString.Split(split);

        Byte[] EncryptedData = new Byte[sInput.Length];

        for (int i = 0; i < sInput.Length; i++)
        {
            EncryptedData[i] = Byte.Parse(sInput[i], System.Globalization.NumberStyles.HexNumber);
        }

        DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
        DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
        DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

        byte[] Result = null;
        ICryptoTransform desDecrypto = DES.CreateDecryptor();

        Result = desDecrypto.TransformFinalBlock(EncryptedData, 0, EncryptedData.Length);

        string sOutputString = Encoding.UTF8.GetString(Result);

        return sOutputString;
    }
}
