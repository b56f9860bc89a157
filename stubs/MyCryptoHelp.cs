// Stand-in for MyCryptoHelp, the outside library that decrypts the product's encrypted word list
// (wellOrBad.dat). That list is the product's own hidden data: this stand-in decodes nothing and
// always refuses, so the caller keeps its previous table.
using System;
using System.Collections;

namespace MyCryptoHelp
{
    public static class CryptoHelp
    {
        public static Hashtable DecryptFile(string encryptedFile, string decryptedFile, string password)
        {
            throw new NotSupportedException("CryptoHelp stand-in: decrypting " + encryptedFile + " is not available.");
        }
    }
}
