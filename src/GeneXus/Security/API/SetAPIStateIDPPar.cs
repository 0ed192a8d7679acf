/*
 * Copies the fields of an external authentication input into a new API state parameter object and
 * returns it. Most target properties come from the input's parm fields, the application id and
 * client local login URL come from its nested application object, and OAuthType is fixed. Initial
 * properties are parsed from JSON only when that input string is not blank. execute sets the
 * input, calls initialize and ExecutePrivate, then hands the built object back through the out
 * parameter.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
    public class setapistateidppar : GXProcedure
    {
        public setapistateidppar()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores( context);
            IsMain = true;
            context.SetDefaultTheme("Modern", false);
        }

        public setapistateidppar(IGxContext context)
        {
            this.context = context;
            IsMain = false;
        }

        /// <summary>
        /// The object created here is replaced by initialize before ExecutePrivate fills it, so the
        /// returned instance is the one initialize made.
        /// </summary>
        public void execute(  SdtGAMExternalAuthenticatinInputSDT aP0_GAMExternalAuthenticatinInputSDT ,
                              out SdtAPIStateIDPParSDT aP1_APIStateIDPParSDT )
        {
            this.AV9GAMExternalAuthenticatinInputSDT = aP0_GAMExternalAuthenticatinInputSDT;
            this.AV8APIStateIDPParSDT = new SdtAPIStateIDPParSDT(context) ;
            initialize();
            ExecutePrivate();
            aP1_APIStateIDPParSDT=this.AV8APIStateIDPParSDT;
        }

        public SdtAPIStateIDPParSDT executeUdp(  SdtGAMExternalAuthenticatinInputSDT aP0_GAMExternalAuthenticatinInputSDT )
        {
            execute(aP0_GAMExternalAuthenticatinInputSDT, out aP1_APIStateIDPParSDT);
            return AV8APIStateIDPParSDT ;
        }

        public void executeSubmit( SdtGAMExternalAuthenticatinInputSDT aP0_GAMExternalAuthenticatinInputSDT ,
                                   out SdtAPIStateIDPParSDT aP1_APIStateIDPParSDT )
        {
            this.AV9GAMExternalAuthenticatinInputSDT = aP0_GAMExternalAuthenticatinInputSDT;
            this.AV8APIStateIDPParSDT = new SdtAPIStateIDPParSDT(context) ;
            SubmitImpl();
            aP1_APIStateIDPParSDT=this.AV8APIStateIDPParSDT;
        }

        protected override void ExecutePrivate()
        {
            AV8APIStateIDPParSDT.gxTpr_State = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_state;
            AV8APIStateIDPParSDT.gxTpr_Type = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Origintypevalue;
            // If the input's Application property returns null, this dereference and the next one
            // throw a NullReferenceException.
            AV8APIStateIDPParSDT.gxTpr_Applicationid = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Id;
            AV8APIStateIDPParSDT.gxTpr_Localloginurl = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Application.gxTpr_Clientlocalloginurl;
            AV8APIStateIDPParSDT.gxTpr_Clientid = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_clientid;
            AV8APIStateIDPParSDT.gxTpr_Clienturl = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_redirecturi;
            AV8APIStateIDPParSDT.gxTpr_Repositoryssorest = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_repositoryssorest;
            // OAuthType is not taken from the input; it is always the literal "web".
            AV8APIStateIDPParSDT.gxTpr_Oauthtype = "web";
            AV8APIStateIDPParSDT.gxTpr_Pkce_method = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_pkce_method;
            AV8APIStateIDPParSDT.gxTpr_Pkce_challange = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_pkce_challenge;
            AV8APIStateIDPParSDT.gxTpr_Nonce = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_nonce;
            AV8APIStateIDPParSDT.gxTpr_Custom = AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_custom;
            // RTrim makes a string of only spaces count as empty, so "   " skips parsing and
            // InitialProperties keeps its default; otherwise FromJSonString fills it and its
            // boolean result is stored in AV10isGAmRemoteRecivedIniProp.
            if ( ! string.IsNullOrEmpty(StringUtil.RTrim( AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_initialproperties)) )
            {
               AV10isGAmRemoteRecivedIniProp = AV8APIStateIDPParSDT.gxTpr_Initialproperties.FromJSonString(AV9GAMExternalAuthenticatinInputSDT.gxTpr_Parm_initialproperties, null);
            }
            cleanup();
         }

         public override void cleanup( )
         {
            CloseCursors();
            // Connections are closed only by an instance from the parameterless constructor, whose
            // context it created itself.
            if ( IsMain )
            {
               context.CloseConnections() ;
            }
            ExitApp();
         }

         public override void initialize( )
         {
            AV8APIStateIDPParSDT = new SdtAPIStateIDPParSDT(context);
         }

      private bool AV10isGAmRemoteRecivedIniProp ;
      private SdtGAMExternalAuthenticatinInputSDT AV9GAMExternalAuthenticatinInputSDT ;
      private SdtAPIStateIDPParSDT AV8APIStateIDPParSDT ;
      private SdtAPIStateIDPParSDT aP1_APIStateIDPParSDT ;
   }

}
