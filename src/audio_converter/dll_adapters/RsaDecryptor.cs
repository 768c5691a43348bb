/*
 * Recovers a UTF-8 string from a Base64 RSA block using a PEM public key read from the string
 * table, returning a fixed table string when any step fails.
 */
namespace Media
{
    class RsaDecryptor
    {
        static string strPublicKey = App.Strings.StringTable.GetString6();

        public static string DecryptBase64Rsa(string inputData)
        {
            try
            {
                byte[] bEncrypt = System.Convert.FromBase64String(inputData);

                Org.BouncyCastle.Crypto.AsymmetricKeyParameter publickey = (Org.BouncyCastle.Crypto.AsymmetricKeyParameter)new Org.BouncyCastle.OpenSsl.PemReader(new System.IO.StringReader(strPublicKey)).ReadObject();

                var decryptEngine = new Org.BouncyCastle.Crypto.Encodings.Pkcs1Encoding(new Org.BouncyCastle.Crypto.Engines.RsaEngine());
                // Initialising for decryption with the public key undoes an operation made with
                // the matching private key. Bad Base64, an unreadable key or wrong PKCS#1 padding
                // throws, and the catch below turns that into GetString4.
                decryptEngine.Init(false, publickey);
                byte[] bDecrypt = decryptEngine.ProcessBlock(bEncrypt, 0, bEncrypt.Length);

                string decString = System.Text.Encoding.UTF8.GetString(bDecrypt);
                return decString;
            }
            catch (System.Exception)
            {
            }
            return App.Strings.StringTable.GetString4();
        }
    }
}
