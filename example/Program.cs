using System;
using System.Text;

namespace AES {

    // encrypts the text (args[1]) with the key (args[0]), prints it in hex, then decrypts it back
    class Program {
        static void Main(string[] args) {
            Crypto crypto = new Crypto();
            byte[] key = Encoding.UTF8.GetBytes(args[0]);
            byte[] encrypted = crypto.Encrypt(Encoding.UTF8.GetBytes(args[1]), key);
            Console.WriteLine(Convert.ToHexString(encrypted));
            Console.WriteLine(Encoding.UTF8.GetString(crypto.Decrypt(encrypted, key)));
        }
    } // class
} // ns
