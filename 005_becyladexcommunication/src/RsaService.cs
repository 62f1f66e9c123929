/*
 * Decrypts a byte array with an RSA key given as RSAParameters, using OAEP padding when
 * doOAEPPadding is true and PKCS#1 v1.5 otherwise. A CryptographicException is written to the
 * console and turned into a null result, so callers must check for null.
 */
using System;
using System.Security.Cryptography;

namespace be.cyladex.communication
{
    static public class RsaService
    {
        static public byte[] Decrypt(byte[] dataToDecrypt, RSAParameters rsaKeyInfo, bool doOAEPPadding)
        {
            try
            {
                byte[] plainBytes;

                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(rsaKeyInfo);
                    //Decrypt based on RSAParameters
                    plainBytes = rsa.Decrypt(dataToDecrypt, doOAEPPadding);
                }

                return plainBytes;
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }

    }
}
