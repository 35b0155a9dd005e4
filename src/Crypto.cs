using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

namespace AES {

    // mode is ECB, padding is 0xff bytes, block size is 128
    public class Crypto{
        const int msize = 128;
        public byte[] Encrypt(byte[] data, byte[] key) {
            byte[] result;
            if (data == null || data.Length == 0)
                throw new ArgumentNullException("No data to encrypt");
            if (key == null || key.Length < (msize / 8))
                throw new ArgumentNullException("Key too short");

            // as long as length is not multiple of 16 bytes, add 0xff bytes to data.
            // if last byte is 0xff, there must be at least one more byte added.
            int padsize = ((msize / 8) - (data.Length % (msize / 8)));
            // Already aligned input gets no padding unless its last byte is 0xff; then a full
            // block of 0xff is added so that Decrypt's stripping of up to 16 bytes removes only
            // padding. For example, 20 bytes get 12, 32 bytes get none, and 32 bytes ending in
            // 0xff become 48.
            if ((padsize < (msize / 8)) || data[data.Length - 1] == 255) {
                // Resize allocates a new array, so the caller's array stays unchanged.
                Array.Resize(ref data, data.Length + padsize);
                for (int i = 0; i < padsize; ++i)
                    data[data.Length - i - 1] = 255;
            }
            using(AesManaged aes = new AesManaged() ) {
                InitECB(key, aes);
                ICryptoTransform crypt = aes.CreateEncryptor();            
                using(MemoryStream encrypted = new MemoryStream() ) {
                    using(CryptoStream cs = new CryptoStream(encrypted, crypt, CryptoStreamMode.Write) ) {
                        cs.Write(data, 0, data.Length);
                        result = encrypted.ToArray();
                    } // cs
                } // encr.

            } // aes
            return result;
        }

        public byte[] Decrypt(byte[] data, byte[] key) {
            byte[] decrypt = new byte[0];
            int toRemove = 0;
            if (data == null || data.Length == 0)
                throw new ArgumentNullException("No data to encrypt");
            if (key == null || key.Length <  (msize / 8))
                throw new ArgumentNullException("Key too short");

            using(AesManaged aes = new AesManaged() ) {
                InitECB(key, aes);
                ICryptoTransform decryptor = aes.CreateDecryptor();
           
                using(MemoryStream Data = new MemoryStream(data) ) {
                        using(CryptoStream cs = new CryptoStream(Data, decryptor, CryptoStreamMode.Read) ) {
                            decrypt = new byte[data.Length];
                            // With no padding mode the plaintext is as long as the ciphertext.
                            cs.ReadExactly(decrypt, 0, data.Length);
                        } // cs
                } // memstream
            } // aes
            // remove padding bytes 0xff at the end of data decrypted.
            for (int i = 0; i < (msize/8); ++i) {
                if (decrypt[decrypt.Length - 1 - i] != 255)
                    break;
                ++toRemove;
            }
            Array.Resize(ref decrypt, decrypt.Length - toRemove);
            return decrypt;

        }

        void InitECB(byte[] key, AesManaged aes) {
            aes.BlockSize = msize;
            // AES accepts only 16, 24 or 32 byte keys.
            aes.KeySize = key.Length * 8; // bits
            aes.Mode = CipherMode.ECB; // code as simple as possible
            aes.Padding = PaddingMode.None;
            aes.Key = key;

        }
    } // class
} // ns
