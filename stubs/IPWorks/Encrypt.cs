// Stand-in for nsoftware IPWorks Encrypt: Aes as Main calls it, with AES-256 from the BCL and the
// key derived from KeyPassword, and Hash as Portable's designer creates it.
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace nsoftware.IPWorksEncrypt
{
    public class Aes : Component
    {
        private const int SaltSize = 16;

        public Aes()
        {
        }

        public Aes(IContainer container)
        {
            container.Add(this);
        }

        public string About { get; set; }
        public string InputMessage { get; set; }
        public string KeyPassword { get; set; }
        public string OutputMessage { get; private set; }

        /// <summary>
        /// OutputMessage becomes the Base64 text of salt, IV and ciphertext, so it survives being
        /// written and read back as text.
        /// </summary>
        public void Encrypt()
        {
            var salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            using (var aes = Create(salt))
            using (var output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var plain = Encoding.UTF8.GetBytes(InputMessage ?? "");
                    crypto.Write(plain, 0, plain.Length);
                }

                OutputMessage = Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// Reverses Encrypt; a wrong KeyPassword or damaged text throws CryptographicException.
        /// </summary>
        public void Decrypt()
        {
            var data = Convert.FromBase64String(InputMessage.Trim());
            var salt = new byte[SaltSize];
            Array.Copy(data, salt, SaltSize);
            using (var aes = Create(salt))
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                var offset = SaltSize + iv.Length;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, offset, data.Length - offset);
                    OutputMessage = Encoding.UTF8.GetString(plain);
                }
            }
        }

        private System.Security.Cryptography.Aes Create(byte[] salt)
        {
            var aes = System.Security.Cryptography.Aes.Create();
            using (var key = new Rfc2898DeriveBytes(KeyPassword ?? "", salt, 10000))
            {
                aes.Key = key.GetBytes(32);
            }

            return aes;
        }
    }

    public class Hash : Component
    {
        public Hash(IContainer container)
        {
            container.Add(this);
        }

        public string About { get; set; }
    }
}
