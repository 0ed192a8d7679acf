/*
 * Tests whether a scope name appears in a '+'-separated scope list, ignoring case and surrounding
 * spaces. ExecutePrivate splits the list, walks the pieces in order and stops at the first match.
 * executeUdp returns the flag directly, while execute hands it back through out.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;

namespace GeneXus.Security.API {
	public class gamsearchscope : GXProcedure {
		public gamsearchscope() {
			/* Constructor for GX objects called from other programs. */
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamsearchscope( IGxContext context )
			{
				this.context = context;
				IsMain = false;
			}

		public void execute(SdtCacheRepository aP0_CacheRepository,
							string aP1_ScopeList,
							string aP2_ScopeSearch,
							out bool aP3_Exist )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV11ScopeList = aP1_ScopeList;
			this.AV9ScopeSearch = aP2_ScopeSearch;
			this.AV10Exist = false ;
			initialize();
			ExecutePrivate();
			aP3_Exist=this.AV10Exist;
		}

		public bool executeUdp( SdtCacheRepository aP0_CacheRepository,
								  string aP1_ScopeList ,
								  string aP2_ScopeSearch )
		{
			execute(aP0_CacheRepository, aP1_ScopeList, aP2_ScopeSearch, out aP3_Exist);
			return AV10Exist ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository,
								   string aP1_ScopeList,
								   string aP2_ScopeSearch,
								   out bool aP3_Exist )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV11ScopeList = aP1_ScopeList;
			this.AV9ScopeSearch = aP2_ScopeSearch;
			this.AV10Exist = false ;
			SubmitImpl();
			aP3_Exist=this.AV10Exist;
		}

		protected override void ExecutePrivate()
		{
			AV10Exist = false;
			// The backslash makes '+' a literal separator instead of a regex quantifier. Example:
			// "openid+Profile+email" splits into three scopes.
			AV12aEnableScopes = GxRegex.Split(AV11ScopeList,"\\+");
			AV14GXV1 = 1;
			// The collection is 1-based, so the counter runs from 1 through Count inclusive.
			while ( AV14GXV1 <= AV12aEnableScopes.Count )
			{
				AV13Scope = AV12aEnableScopes.Item(AV14GXV1);
				// Both sides are lowercased and trimmed before StrCmp. Searching " PROFILE "
				// therefore matches the entry "Profile", and StrCmp returns 0.
				if ( StringUtil.StrCmp(StringUtil.Trim( StringUtil.Lower( AV9ScopeSearch)), StringUtil.Trim( StringUtil.Lower( AV13Scope))) == 0 )
				{
					AV10Exist = true;
					// Stops at the first match because one hit decides the result; with no match,
					// Exist keeps the false set above.
					if (true) break;
				}
				AV14GXV1 = AV14GXV1+1;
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
			AV12aEnableScopes = new GxSimpleCollection<string>();
			AV13Scope = "" ;
		}

		private int AV14GXV1 ;
		private bool AV10Exist ;
		private string AV11ScopeList ;
		private string AV9ScopeSearch ;
		private string AV13Scope ;
		private SdtCacheRepository AV8CacheRepository ;
		private GxSimpleCollection<string> AV12aEnableScopes ;
		private bool aP3_Exist ;
	}
}
