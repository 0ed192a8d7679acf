/*
 * Gathers a repository's settings into one serializable object: scalar settings, a nested e-mail
 * object, and collections of properties, authentication types and connections. Each property maps
 * to a fixed JSON key through JsonProperty, so the JSON text depends on those key strings and not
 * on the C# property names. Strings start empty, numbers at zero, booleans false, the load time at
 * DateTime.MinValue, and every nested object and collection as a fresh instance. A new object can
 * therefore be serialized or filled in without null checks at any level.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Newtonsoft.Json;
namespace GeneXus.Security.API
{
   /// <summary>
   /// A repository as it is kept in the cache: its row, its properties, e-mail settings, authentication types and connections.
   /// </summary>
   [Serializable]
   public class SdtCacheRepository : GxUserType
   {
      public SdtCacheRepository( )
      {
      }

      /// <summary>
      /// The context is not kept or passed on; this yields the same defaults as the parameterless
      /// constructor.
      /// </summary>
      public SdtCacheRepository( IGxContext context )
      {
      }

      [JsonProperty("Id")]
      public int gxTpr_Id { get; set; }

      [JsonProperty("Guid")]
      public string gxTpr_Guid { get; set; } = "";

      [JsonProperty("Key")]
      public string gxTpr_Key { get; set; } = "";

      [JsonProperty("Namespace")]
      public string gxTpr_Namespace { get; set; } = "";

      [JsonProperty("Name")]
      public string gxTpr_Name { get; set; } = "";

      [JsonProperty("Description")]
      public string gxTpr_Description { get; set; } = "";

      [JsonProperty("Defaultauthenticationtypename")]
      public string gxTpr_Defaultauthenticationtypename { get; set; } = "";

      [JsonProperty("Useridentification")]
      public string gxTpr_Useridentification { get; set; } = "";

      /// <summary>
      /// Like the other timeout fields, an int whose unit is not fixed here; zero is also what an
      /// unset value reads as, so it cannot be told apart from an explicit zero.
      /// </summary>
      [JsonProperty("Gamunblockusertimeout")]
      public int gxTpr_Gamunblockusertimeout { get; set; }

      /// <summary>
      /// Booleans default to false, so a JSON document that lacks this key leaves the flag off
      /// after deserialization.
      /// </summary>
      [JsonProperty("Useremailisunique")]
      public bool gxTpr_Useremailisunique { get; set; }

      [JsonProperty("Allowoauthaccess")]
      public bool gxTpr_Allowoauthaccess { get; set; }

      /// <summary>
      /// Kept as text rather than a boolean, like the session statistics setting below it; the
      /// values it may take are not fixed by this type.
      /// </summary>
      [JsonProperty("Generateauditory")]
      public string gxTpr_Generateauditory { get; set; } = "";

      [JsonProperty("Generatesessionstatistics")]
      public string gxTpr_Generatesessionstatistics { get; set; } = "";

      [JsonProperty("Useractivationmethod")]
      public string gxTpr_Useractivationmethod { get; set; } = "";

      [JsonProperty("Userautomaticactivationtimeout")]
      public int gxTpr_Userautomaticactivationtimeout { get; set; }

      [JsonProperty("Userremembermetype")]
      public string gxTpr_Userremembermetype { get; set; } = "";

      [JsonProperty("Userremembermetimeout")]
      public int gxTpr_Userremembermetimeout { get; set; }

      [JsonProperty("Userrecoverypasswordkeytimeout")]
      public int gxTpr_Userrecoverypasswordkeytimeout { get; set; }

      /// <summary>
      /// The three short fields from here hold values up to 32767; a larger count cannot be stored
      /// in them.
      /// </summary>
      [JsonProperty("Minimumamountcharactersinlogin")]
      public short gxTpr_Minimumamountcharactersinlogin { get; set; }

      [JsonProperty("Loginattemptstolockuser")]
      public short gxTpr_Loginattemptstolockuser { get; set; }

      [JsonProperty("Loginattemptstolocksession")]
      public short gxTpr_Loginattemptstolocksession { get; set; }

      [JsonProperty("Usersessioncachetimeout")]
      public int gxTpr_Usersessioncachetimeout { get; set; }

      [JsonProperty("Securityadministratoremail")]
      public string gxTpr_Securityadministratoremail { get; set; } = "";

      [JsonProperty("Canregisterusers")]
      public bool gxTpr_Canregisterusers { get; set; }

      [JsonProperty("Giveanonymoussession")]
      public bool gxTpr_Giveanonymoussession { get; set; }

      [JsonProperty("Sessionexpiresonipchange")]
      public bool gxTpr_Sessionexpiresonipchange { get; set; }

      [JsonProperty("Anonymoususerguid")]
      public string gxTpr_Anonymoususerguid { get; set; } = "";

      /// <summary>
      /// A long, unlike the int ids around it, so role ids beyond the int range still fit.
      /// </summary>
      [JsonProperty("Defaultroleid")]
      public long gxTpr_Defaultroleid { get; set; }

      [JsonProperty("Defaultsecuritypolicyid")]
      public int gxTpr_Defaultsecuritypolicyid { get; set; }

      /// <summary>
      /// The Required flags that follow are independent booleans, one per user field, all off in a
      /// new instance.
      /// </summary>
      [JsonProperty("Requiredpassword")]
      public bool gxTpr_Requiredpassword { get; set; }

      [JsonProperty("Requiredemail")]
      public bool gxTpr_Requiredemail { get; set; }

      [JsonProperty("Requiredfirstname")]
      public bool gxTpr_Requiredfirstname { get; set; }

      [JsonProperty("Requiredlastname")]
      public bool gxTpr_Requiredlastname { get; set; }

      [JsonProperty("Requiredbirthday")]
      public bool gxTpr_Requiredbirthday { get; set; }

      [JsonProperty("Requiredgender")]
      public bool gxTpr_Requiredgender { get; set; }

      [JsonProperty("Requiredphone")]
      public bool gxTpr_Requiredphone { get; set; }

      [JsonProperty("Requiredaddress")]
      public bool gxTpr_Requiredaddress { get; set; }

      [JsonProperty("Requiredcity")]
      public bool gxTpr_Requiredcity { get; set; }

      [JsonProperty("Requiredstate")]
      public bool gxTpr_Requiredstate { get; set; }

      [JsonProperty("Requiredcountry")]
      public bool gxTpr_Requiredcountry { get; set; }

      [JsonProperty("Requiredpostcode")]
      public bool gxTpr_Requiredpostcode { get; set; }

      [JsonProperty("Requiredlanguage")]
      public bool gxTpr_Requiredlanguage { get; set; }

      [JsonProperty("Requiredtimezone")]
      public bool gxTpr_Requiredtimezone { get; set; }

      [JsonProperty("Requiredphoto")]
      public bool gxTpr_Requiredphoto { get; set; }

      [JsonProperty("Integratedsecuritybydomainenable")]
      public bool gxTpr_Integratedsecuritybydomainenable { get; set; }

      [JsonProperty("Integratedsecuritybydomainmode")]
      public string gxTpr_Integratedsecuritybydomainmode { get; set; } = "";

      [JsonProperty("Integratedsecuritybydomainname")]
      public string gxTpr_Integratedsecuritybydomainname { get; set; } = "";

      /// <summary>
      /// The JWT secret and encryption key are ordinary string properties, serialized under their
      /// JSON keys like every other setting, so any JSON produced from this object carries them in
      /// its text.
      /// </summary>
      [JsonProperty("Integratedsecuritybydomainjwtsecret")]
      public string gxTpr_Integratedsecuritybydomainjwtsecret { get; set; } = "";

      [JsonProperty("Integratedsecuritybydomainencryptionkey")]
      public string gxTpr_Integratedsecuritybydomainencryptionkey { get; set; } = "";

      /// <summary>
      /// A short code rather than an enum; the groupings its values stand for are not defined in
      /// this code.
      /// </summary>
      [JsonProperty("Applicationslistgroupby")]
      public short gxTpr_Applicationslistgroupby { get; set; }

      [JsonProperty("Gamremotelogoutbehavior")]
      public string gxTpr_Gamremotelogoutbehavior { get; set; } = "";

      [JsonProperty("Cachetimeout")]
      public int gxTpr_Cachetimeout { get; set; }

      [JsonProperty("Timeouttoresetcountfailedoauthlogins")]
      public int gxTpr_Timeouttoresetcountfailedoauthlogins { get; set; }

      [JsonProperty("Timeouttocompleterequireduserdataafterlogin")]
      public int gxTpr_Timeouttocompleterequireduserdataafterlogin { get; set; }

      [JsonProperty("Timeoutforuserchangepasswordafterlogin")]
      public int gxTpr_Timeoutforuserchangepasswordafterlogin { get; set; }

      [JsonProperty("Timeouttofinishoauthauthenticationusingidp")]
      public int gxTpr_Timeouttofinishoauthauthenticationusingidp { get; set; }

      [JsonProperty("Enablessorestaccessforundefinedclientids")]
      public bool gxTpr_Enablessorestaccessforundefinedclientids { get; set; }

      /// <summary>
      /// A short, not a boolean, so it can hold more than two levels; which values have meaning is
      /// not fixed here.
      /// </summary>
      [JsonProperty("Enabletracing")]
      public short gxTpr_Enabletracing { get; set; }

      [JsonProperty("Canbedeletedbyanyuser")]
      public bool gxTpr_Canbedeletedbyanyuser { get; set; }

      [JsonProperty("Enableworkingasgammanagerrepository")]
      public bool gxTpr_Enableworkingasgammanagerrepository { get; set; }

      /// <summary>
      /// Both repository ids read 0 until set, the same as an explicit zero.
      /// </summary>
      [JsonProperty("Authenticationmasterrepositoryid")]
      public int gxTpr_Authenticationmasterrepositoryid { get; set; }

      [JsonProperty("Templaterepositoryid")]
      public int gxTpr_Templaterepositoryid { get; set; }

      [JsonProperty("Useexternaltokeninmobileapps")]
      public bool gxTpr_Useexternaltokeninmobileapps { get; set; }

      [JsonProperty("Enablereusingactiveusertokens")]
      public bool gxTpr_Enablereusingactiveusertokens { get; set; }

      /// <summary>
      /// A long, wider than the short and int counts elsewhere in this type.
      /// </summary>
      [JsonProperty("Totpsecretkeylength")]
      public long gxTpr_Totpsecretkeylength { get; set; }

      /// <summary>
      /// The daily and monthly maximums are separate shorts; nothing here checks that one is not
      /// above the other.
      /// </summary>
      [JsonProperty("Userrecoverypasswordkeydailymaximum")]
      public short gxTpr_Userrecoverypasswordkeydailymaximum { get; set; }

      [JsonProperty("Userrecoverypasswordkeymonthlymaximum")]
      public short gxTpr_Userrecoverypasswordkeymonthlymaximum { get; set; }

      /// <summary>
      /// Stays DateTime.MinValue until assigned, which marks an object whose load time was never
      /// stamped.
      /// </summary>
      [JsonProperty("Cacheloaddatetime")]
      public DateTime gxTpr_Cacheloaddatetime { get; set; } = DateTime.MinValue;

      /// <summary>
      /// Created with the object, so its fields can be set through this property right away.
      /// </summary>
      [JsonProperty("Email")]
      public SdtCacheRepository_Email gxTpr_Email { get; set; } = new SdtCacheRepository_Email();

      /// <summary>
      /// Starts as an empty collection rather than null, as do the two below.
      /// </summary>
      [JsonProperty("Properties")]
      public GXBaseCollection<SdtPropertySDT> gxTpr_Properties { get; set; } = new GXBaseCollection<SdtPropertySDT>();

      /// <summary>
      /// Each element nests the OAuth 2.0, GAM remote, SAML and one-time-password settings of one
      /// authentication type.
      /// </summary>
      [JsonProperty("Authentications")]
      public GXBaseCollection<SdtCacheRepository_Authentication> gxTpr_Authentications { get; set; } = new GXBaseCollection<SdtCacheRepository_Authentication>();

      /// <summary>
      /// Each element carries a connection name, user name and password.
      /// </summary>
      [JsonProperty("Connections")]
      public GXBaseCollection<SdtCacheConnectionSrv> gxTpr_Connections { get; set; } = new GXBaseCollection<SdtCacheConnectionSrv>();

   }

}
