// Stand-in for the outside modules GeneXus.Programs.securityapicommons (public key, certificate)
// and GeneXus.Programs.genexusjwt (JWT reading and RS256 verification), on the RSA and X.509
// classes of .NET Framework. A public key in Base64 is its DER SubjectPublicKeyInfo.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using GeneXus.Application;
using Newtonsoft.Json.Linq;

namespace GeneXus.Programs.securityapicommons
{
   /// <summary>Error state shared by the objects of the module: a code and a description.</summary>
   public abstract class SecurityObject
   {
      private string code = "";
      private string description = "";

      public bool haserror() => code.Length > 0;
      public string geterrorcode() => code;
      public string geterrordescription() => description;

      protected void SetError(string errorCode, string errorDescription)
      {
         code = errorCode ?? "";
         description = errorDescription ?? "";
      }
   }

   /// <summary>An RSA public key, read from the Base64 of its DER SubjectPublicKeyInfo.</summary>
   public class SdtPublicKey : SecurityObject
   {
      public SdtPublicKey(IGxContext context) { }

      public RSAParameters? Parameters { get; private set; }

      public bool frombase64(string b64)
      {
         SetError("", "");
         Parameters = null;
         try
         {
            Parameters = Der.ReadPublicKey(Convert.FromBase64String((b64 ?? "").Trim()));
         }
         catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
         {
            SetError("PK001", "The public key is not a valid Base64 RSA SubjectPublicKeyInfo: " + e.Message);
         }
         return Parameters != null;
      }
   }

   /// <summary>An X.509 certificate read from a file (DER or PEM).</summary>
   public class SdtCertificate : SecurityObject
   {
      private X509Certificate2 certificate;

      public SdtCertificate(IGxContext context) { }

      public DateTime gxTpr_Notafter => certificate?.NotAfter ?? DateTime.MinValue;

      public RSAParameters? Parameters => certificate == null ? null : certificate.GetRSAPublicKey()?.ExportParameters(false);

      public bool load(string path)
      {
         SetError("", "");
         certificate = null;
         try
         {
            certificate = new X509Certificate2(path);
            if (Parameters == null)
            {
               certificate = null;
               SetError("CE002", "The certificate has no RSA public key.");
            }
         }
         catch (Exception e) when (e is CryptographicException || e is System.IO.IOException || e is ArgumentException || e is UnauthorizedAccessException)
         {
            SetError("CE001", "The certificate could not be loaded: " + e.Message);
         }
         return certificate != null;
      }

      public string tobase64() => certificate == null ? "" : Convert.ToBase64String(certificate.RawData);
   }

   /// <summary>DER of an RSA SubjectPublicKeyInfo (RFC 5280 and RFC 8017).</summary>
   public static class Der
   {
      private static readonly byte[] RsaAlgorithm = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };

      public static byte[] WritePublicKey(byte[] modulus, byte[] exponent)
      {
         byte[] rsaKey = Tlv(0x30, Concat(Integer(modulus), Integer(exponent)));
         return Tlv(0x30, Concat(RsaAlgorithm, Tlv(0x03, Concat(new byte[] { 0 }, rsaKey))));
      }

      public static RSAParameters ReadPublicKey(byte[] der)
      {
         int pos = 0;
         Enter(der, ref pos, 0x30);
         int algorithmStart = pos;
         int algorithmLength = Enter(der, ref pos, 0x30);
         for (int i = 0; i < RsaAlgorithm.Length; i++)
            if (der[algorithmStart + i] != RsaAlgorithm[i])
               throw new ArgumentException("not an RSA key");
         pos += algorithmLength;
         Enter(der, ref pos, 0x03);
         if (der[pos++] != 0)
            throw new ArgumentException("unused bits in the key");
         Enter(der, ref pos, 0x30);
         byte[] modulus = ReadInteger(der, ref pos);
         byte[] exponent = ReadInteger(der, ref pos);
         return new RSAParameters { Modulus = modulus, Exponent = exponent };
      }

      private static int Enter(byte[] der, ref int pos, byte tag)
      {
         if (der[pos++] != tag)
            throw new ArgumentException("unexpected DER tag");
         int length = der[pos++];
         if (length > 0x80)
         {
            int count = length - 0x80;
            length = 0;
            for (int i = 0; i < count; i++)
               length = (length << 8) | der[pos++];
         }
         return length;
      }

      private static byte[] ReadInteger(byte[] der, ref int pos)
      {
         int length = Enter(der, ref pos, 0x02);
         int start = pos;
         pos += length;
         while (length > 1 && der[start] == 0)
         {
            start++;
            length--;
         }
         byte[] value = new byte[length];
         Array.Copy(der, start, value, 0, length);
         return value;
      }

      private static byte[] Integer(byte[] value) => Tlv(0x02, value.Length > 0 && value[0] >= 0x80 ? Concat(new byte[] { 0 }, value) : value);

      private static byte[] Tlv(byte tag, byte[] content)
      {
         List<byte> result = new List<byte> { tag };
         if (content.Length < 0x80)
            result.Add((byte)content.Length);
         else
         {
            List<byte> length = new List<byte>();
            for (int n = content.Length; n > 0; n >>= 8)
               length.Insert(0, (byte)(n & 0xFF));
            result.Add((byte)(0x80 + length.Count));
            result.AddRange(length);
         }
         result.AddRange(content);
         return result.ToArray();
      }

      private static byte[] Concat(byte[] a, byte[] b)
      {
         byte[] result = new byte[a.Length + b.Length];
         a.CopyTo(result, 0);
         b.CopyTo(result, a.Length);
         return result;
      }
   }
}

namespace GeneXus.Programs.genexusjwt
{
   using GeneXus.Programs.securityapicommons;

   /// <summary>What a token is verified against: a public key or a certificate, and registered
   /// claims whose values must match.</summary>
   public class SdtJWTOptions
   {
      public SdtJWTOptions(IGxContext context) { }

      internal RSAParameters? Key { get; private set; }
      internal Dictionary<string, string> RegisteredClaims { get; } = new Dictionary<string, string>();

      public void setpublickey(SdtPublicKey key) => Key = key.Parameters;
      public void setcertificate(SdtCertificate certificate) => Key = certificate.Parameters;
      public void addregisteredclaim(string name, string value) => RegisteredClaims[name ?? ""] = value ?? "";
   }

   /// <summary>Reads the parts of a JWT and verifies an RS256 signature, its registered claims
   /// and its validity period (exp, nbf).</summary>
   public class SdtJWTCreator : SecurityObject
   {
      public SdtJWTCreator(IGxContext context) { }

      public string getheader(string token) => Part(token, 0);
      public string getpayload(string token) => Part(token, 1);

      public bool doverifysignature(string token, string algorithm, SdtJWTOptions options)
      {
         SetError("", "");
         string[] parts = (token ?? "").Split('.');
         // Only RS256 is accepted in this stub, while the GeneXus JWT module also verifies tokens
         // signed with other algorithms, such as HS256 and ES256.
         if (algorithm != "RS256")
         {
            SetError("JW001", "Unsupported algorithm: " + algorithm);
            return false;
         }
         if (options.Key == null)
         {
            SetError("JW002", "No public key or certificate to verify with.");
            return false;
         }
         JObject payload;
         byte[] signature;
         try
         {
            if (parts.Length != 3)
               throw new FormatException("a JWT has three parts");
            payload = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(parts[1])));
            signature = FromBase64Url(parts[2]);
         }
         catch (Exception e) when (e is FormatException || e is Newtonsoft.Json.JsonException)
         {
            SetError("JW003", "The token is malformed: " + e.Message);
            return false;
         }
         using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
         {
            rsa.ImportParameters(options.Key.Value);
            byte[] signed = Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]);
            if (!rsa.VerifyData(signed, CryptoConfig.MapNameToOID("SHA256"), signature))
               return false;
         }
         foreach (KeyValuePair<string, string> claim in options.RegisteredClaims)
         {
            JToken value = payload[claim.Key];
            bool matches = value is JArray list ? list.Values<string>().Contains(claim.Value) : value != null && (string)value == claim.Value;
            if (!matches)
               return false;
         }
         long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
         try
         {
            if (payload["exp"] != null && now >= (long)payload["exp"])
               return false;
            if (payload["nbf"] != null && now < (long)payload["nbf"])
               return false;
         }
         catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException)
         {
            SetError("JW004", "The token's validity period is not a number of seconds: " + e.Message);
            return false;
         }
         return true;
      }

      private static string Part(string token, int index)
      {
         string[] parts = (token ?? "").Split('.');
         try
         {
            return parts.Length > index ? Encoding.UTF8.GetString(FromBase64Url(parts[index])) : "";
         }
         catch (FormatException)
         {
            return "";
         }
      }

      public static byte[] FromBase64Url(string s)
      {
         string b64 = s.Replace('-', '+').Replace('_', '/');
         return Convert.FromBase64String(b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '='));
      }
   }
}
