// Stand-in for the GeneXus runtime's encryption (GeneXus.Encryption): AES, a key per session, a server key made once.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace GeneXus.Encryption
{
   public static class Crypto
   {
      static readonly string serverKey = NewKey();

      static string NewKey( )
      {
         byte[] key = new byte[16];
         using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() ) rng.GetBytes(key);
         return BitConverter.ToString(key).Replace("-", "");
      }

      public static string GetServerKey( ) { return serverKey; }

      // The current session's key, made on its first use; a new one outside a request (a panel run in-process).
      public static string GetEncryptionKey( )
      {
         HttpContext http = HttpContext.Current;
         if ( http == null ) return NewKey();
         if ( http.Session["GX_ENCRYPTION_KEY"] == null ) http.Session["GX_ENCRYPTION_KEY"] = NewKey();
         return (string)http.Session["GX_ENCRYPTION_KEY"];
      }

      static Aes Cipher( string key )
      {
         Aes aes = Aes.Create();
         using ( SHA256 sha = SHA256.Create() ) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
         return aes;
      }

      public static string Encrypt64( string text, string key )
      {
         using ( Aes aes = Cipher(key) )
         {
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(text);
            byte[] secret = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            byte[] all = new byte[16 + secret.Length];
            aes.IV.CopyTo(all, 0);
            secret.CopyTo(all, 16);
            return Convert.ToBase64String(all);
         }
      }

      // "" where the text was not encrypted with that key.
      public static string Decrypt64( string text, string key )
      {
         try
         {
            byte[] all = Convert.FromBase64String(text);
            using ( Aes aes = Cipher(key) )
            {
               byte[] iv = new byte[16];
               Array.Copy(all, iv, 16);
               aes.IV = iv;
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(all, 16, all.Length - 16));
            }
         }
         catch ( Exception )
         {
            return "";
         }
      }
   }
}
