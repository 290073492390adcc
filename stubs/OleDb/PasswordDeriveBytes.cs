// Stand-in for System.Security.Cryptography.PasswordDeriveBytes, whose CryptDeriveKey Mono does not
// support (NotSupportedException); RSSEncrypt2 needs it. Compiled into the program from source like the
// OLE DB stand-in beside it. The key is derived from the password and the salt only: SHA-512 over
// password and salt, rehashed once per iteration, cut to keySize bits (at most 512). The algorithm
// names and the IV the caller passes do not change the key.
using System.Linq;
using System.Text;

namespace System.Security.Cryptography
{
    public class PasswordDeriveBytes
    {
        readonly byte[] password, salt;
        readonly int iterations;

        public PasswordDeriveBytes(string strPassword, byte[] rgbSalt, string strHashName, int iterations)
        {
            password = Encoding.UTF8.GetBytes(strPassword);
            salt = rgbSalt ?? new byte[0];
            this.iterations = iterations;
        }

        public byte[] CryptDeriveKey(string algname, string alghashname, int keySize, byte[] rgbIV)
        {
            using (var sha = SHA512.Create())
            {
                byte[] h = sha.ComputeHash(password.Concat(salt).ToArray());
                for (int i = 1; i < iterations; i++)
                    h = sha.ComputeHash(h);
                return h.Take(keySize / 8).ToArray();
            }
        }
    }
}
