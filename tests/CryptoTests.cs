/*
 * checks Crypto with xUnit facts; xUnit builds a fresh instance per fact, so each gets its own
 * Crypto and 16-byte key. The facts cover a fixed answer for one full block, round trips where 20
 * bytes and a full block ending in 255 both grow to 32, and ArgumentNullException for empty data
 * or a 15-byte key.
 */
using System;
using Xunit;

namespace AES {

    public class CryptoTests {
        Crypto crypto = new Crypto();
        byte[] key = Convert.FromHexString("2b7e151628aed2a6abf7158809cf4f3c");

        [Fact]
        public void EncryptGivesKnownAnswer() {
            byte[] data = Convert.FromHexString("6bc1bee22e409f96e93d7e117393172a");
            // a full 16-byte block gives exactly 16 output bytes here, so no extra block is added
            // for this input.
            Assert.Equal("3AD77BB40D7A3660A89ECAF32466EF97", Convert.ToHexString(crypto.Encrypt(data, key)));
        }

        [Fact]
        public void DecryptGivesBackPartialBlock() {
            byte[] data = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
            byte[] encrypted = crypto.Encrypt(data, key);
            // 20 bytes spill past one block, so the output rounds up to two 16-byte blocks.
            Assert.Equal(32, encrypted.Length);
            Assert.Equal(data, crypto.Decrypt(encrypted, key));
        }

        [Fact]
        public void TrailingFfBlockGetsExtraPaddingBlock() {
            byte[] data = new byte[16];
            // unlike the known-answer block, a full block whose last byte is 255 grows to 32
            // bytes.
            data[15] = 255;
            byte[] encrypted = crypto.Encrypt(data, key);
            Assert.Equal(32, encrypted.Length);
            Assert.Equal(data, crypto.Decrypt(encrypted, key));
        }

        [Fact]
        public void EmptyDataAndShortKeyAreRefused() {
            // one byte short of the 16-byte key.
            byte[] shortKey = new byte[15];
            Assert.Throws<ArgumentNullException>(() => crypto.Encrypt(new byte[0], key));
            Assert.Throws<ArgumentNullException>(() => crypto.Encrypt(new byte[1], shortKey));
            Assert.Throws<ArgumentNullException>(() => crypto.Decrypt(new byte[0], key));
            Assert.Throws<ArgumentNullException>(() => crypto.Decrypt(new byte[16], shortKey));
        }
    } // class
} // ns
