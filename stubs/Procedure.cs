// Stand-in for the runtime's procedure base class (GeneXus.Procedure.GXProcedure).
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      public IGxContext context { get; set; }
      public bool IsMain { get; set; }
      public bool DisconnectAtCleanup { get; set; }

      /// <summary>The body of a procedure; procedures written in the older form run their own executePrivate instead.</summary>
      protected virtual void ExecutePrivate() { }
      public virtual void initialize() { }
      public virtual void cleanup() { }
      protected virtual void CloseCursors() { }
      protected virtual int ExecuteCmdLine(string[] args) => 0;

      /// <summary>Ends the program's run; there is no host to hand control back to.</summary>
      protected void ExitApp() { }
      protected void exitApplication() { }

      /// <summary>A submitted call runs here and now, in the caller's thread and context.</summary>
      protected void SubmitImpl()
      {
         initialize();
         ExecutePrivate();
      }

      protected WaitCallback PropagateCulture(WaitCallback callback)
      {
         System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         return state =>
         {
            Thread.CurrentThread.CurrentCulture = culture;
            callback(state);
         };
      }

      public int MainImplEx(string[] args)
      {
         try
         {
            return ExecuteCmdLine(args);
         }
         catch (Exception e)
         {
            GXUtil.SaveToEventLog("Error", e);
            Console.Error.WriteLine(e.ToString());
            return 1;
         }
      }

      /// <summary>Encrypts text with a 32-hex-digit key; the result is Base64.</summary>
      protected string Encrypt64(string value, string key) => Crypto.Encrypt64(value, key);
      protected string Decrypt64(string value, string key) => Crypto.Decrypt64(value, key);
   }
}

namespace GeneXus.Utils
{
   /// <summary>Symmetric encryption of stored values: AES-128 in CBC mode with a zero IV, key given as 32 hex digits.</summary>
   public static class Crypto
   {
      private static SymmetricAlgorithm Cipher(string key)
      {
         byte[] bytes = new byte[16];
         string hex = (key ?? "").Trim();
         for (int i = 0; i < 16 && 2 * i + 1 < hex.Length; i++)
            bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
         Aes aes = Aes.Create();
         aes.Key = bytes;
         aes.IV = new byte[16];
         return aes;
      }

      public static string Encrypt64(string value, string key)
      {
         using (SymmetricAlgorithm cipher = Cipher(key))
         using (ICryptoTransform transform = cipher.CreateEncryptor())
         {
            byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
            return Convert.ToBase64String(transform.TransformFinalBlock(plain, 0, plain.Length));
         }
      }

      public static string Decrypt64(string value, string key)
      {
         try
         {
            using (SymmetricAlgorithm cipher = Cipher(key))
            using (ICryptoTransform transform = cipher.CreateDecryptor())
            {
               byte[] data = Convert.FromBase64String((value ?? "").Trim());
               return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
         }
         catch (Exception e) when (e is FormatException || e is CryptographicException)
         {
            return "";
         }
      }
   }
}
