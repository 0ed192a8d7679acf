/*
 * Finds which of an application's registered client callback URLs forms the start of a session
 * URL, for use during remote logout. ExecutePrivate splits the application's semicolon-separated
 * callback list and compares each trimmed entry, ignoring case, with the prefix of the session URL
 * that has the same length. It returns the first entry that matches, or an empty string if none
 * does. When the cache repository enables tracing, the inputs and the result are written as status
 * messages around the search.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Storage;
using GeneXus.WebControls;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
	public class gamremotlogoutdetectappcallbackurl : GXProcedure
	{
		public gamremotlogoutdetectappcallbackurl( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamremotlogoutdetectappcallbackurl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                        SdtApplicationSDT aP1_Application ,
                        string aP2_SesURL ,
                        out string aP3_AppCliCallbackURL )
                {
                        this.AV10CacheRepository = aP0_CacheRepository;
                        this.AV19Application = aP1_Application;
                        this.AV15SesURL = aP2_SesURL;
                        this.AV9AppCliCallbackURL = "" ;
                        initialize();
                        ExecutePrivate();
                        aP3_AppCliCallbackURL=this.AV9AppCliCallbackURL;
   }

   public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                        SdtApplicationSDT aP1_Application ,
                        string aP2_SesURL )
   {
                        execute(aP0_CacheRepository, aP1_Application, aP2_SesURL, out aP3_AppCliCallbackURL);
                        return AV9AppCliCallbackURL ;
                }

                public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                        SdtApplicationSDT aP1_Application ,
                        string aP2_SesURL ,
                        out string aP3_AppCliCallbackURL )
                {
                        this.AV10CacheRepository = aP0_CacheRepository;
                        this.AV19Application = aP1_Application;
                        this.AV15SesURL = aP2_SesURL;
                        this.AV9AppCliCallbackURL = "" ;
                        SubmitImpl();
                        aP3_AppCliCallbackURL=this.AV9AppCliCallbackURL;
        }

		protected override void ExecutePrivate( )
		{
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMRemotLogoutDetectAppCallbackURL ====== START ---");
				context.StatusMessage( "GAMTrace-Parm1:"+StringUtil.Str( AV10CacheRepository.gxTpr_Id, 9, 0));
				context.StatusMessage( "GAMTrace-Parm2:"+StringUtil.Trim( AV19Application.gxTpr_Clientcallbackurl));
				context.StatusMessage( "GAMTrace-Parm3:"+StringUtil.Trim( AV15SesURL));
			}
			// The session URL is lowercased once here; each candidate is lowercased inside the
			// loop, so the comparison ignores case on both sides.
			AV14SessionURL = StringUtil.Lower( AV15SesURL);
			// Each piece between semicolons is one candidate callback URL; the loop below runs
			// only when the split yields at least one piece.
			AV17aCallbackURL = GeneXus.Utils.GxRegex.Split(AV19Application.gxTpr_Clientcallbackurl,";");
			if ( AV17aCallbackURL.Count > 0 )
			{
				// The index is a short and starts at 1 because the collection's indices start at
				// 1.
				AV20i = 1;
				while ( (AV20i<=AV17aCallbackURL.Count) )
				{
					AV18AppCallbackURL = StringUtil.Trim( AV17aCallbackURL.Item(AV20i));
					// The length is that of the trimmed candidate, so spaces around an entry in
					// the stored list do not lengthen the prefix being compared.
					AV12len = (short)(StringUtil.Len( AV18AppCallbackURL));
					// Prefix test: candidate "App/Cb" has length 6, and session "app/cb/page" has
					// "app/cb" as its first 6 characters, so they match after lowercasing.
					if ( StringUtil.StrCmp(StringUtil.Lower( AV18AppCallbackURL), StringUtil.Substring( AV14SessionURL, 1, AV12len)) == 0 )
					{
						// The entry is returned untrimmed and in its original case, not in the
						// trimmed, lowercased form used for the comparison.
						AV9AppCliCallbackURL = AV17aCallbackURL.Item(AV20i);
						// The first match wins, so when entries overlap, the order of the list
						// decides the result.
						if (true) break;
					}
					AV20i = (short)(AV20i+1);
				}
			}
			// The trace logs the result, which is empty when no candidate matched.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&AppCliCallbackURL:"+AV9AppCliCallbackURL);
				context.StatusMessage( "GAMTrace-==-GAMRemotLogoutDetectAppCallbackURL ====== END !!!");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV9AppCliCallbackURL = "";
			AV14SessionURL = "";
			AV17aCallbackURL = new GxSimpleCollection<string>();
			AV18AppCallbackURL = "";
		}

		private short AV20i ;
		private short AV12len ;
		private string AV15SesURL ;
		private string AV9AppCliCallbackURL ;
		private string AV14SessionURL ;
		private string AV18AppCallbackURL ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtApplicationSDT AV19Application ;
		private GeneXus.Utils.GxSimpleCollection<string> AV17aCallbackURL ;
		private string aP3_AppCliCallbackURL ;
	}

}
