/*
 * Builds a refresh token by putting a three-digit renewal number in front of the first 36
 * characters of a newly generated token. ExecutePrivate gets the token from gamgeneratetoken, then
 * formats the number and joins the two parts.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class gamgeneraterefreshtoken : GXProcedure
	{
		/// <summary>
		/// Standalone entry point with its own context; IsMain set to true makes cleanup close the
		/// connections.
		/// </summary>
		public gamgeneraterefreshtoken( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		/// <summary>
		/// Shares the caller's context; cleanup leaves its connections open.
		/// </summary>
		public gamgeneraterefreshtoken(IGxContext context)
		{
			this.context = context;	
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             short aP1_RefreshNro ,
                             out string aP2_RefreshToken )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV8RefreshNro = aP1_RefreshNro;
			// The result stays empty until ExecutePrivate sets it, and execute then copies it to
			// the out parameter.
			this.AV9RefreshToken = "" ;
			initialize();
			ExecutePrivate();
			aP2_RefreshToken=this.AV9RefreshToken;
		}

		public string executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                  short aP1_RefreshNro )
		{
			execute(aP0_CacheRepository, aP1_RefreshNro, out aP2_RefreshToken);
			return AV9RefreshToken ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   short aP1_RefreshNro ,
                                   out string aP2_RefreshToken )
		{
			this.AV11CacheRepository = aP0_CacheRepository;
			this.AV8RefreshNro = aP1_RefreshNro;
			this.AV9RefreshToken = "" ;
			SubmitImpl();
			aP2_RefreshToken=this.AV9RefreshToken;
		}

		protected override void ExecutePrivate( )
		{
			// gamgeneratetoken receives the repository, the value 40 and the Now field by
			// reference. Only the token it returns is used in this procedure.
			new gamgeneratetoken(context ).execute(  AV11CacheRepository, 40, ref  AV12Now, out  AV10Token) ;
			// The renewal number is trimmed and padded to the 3 digits the reader takes back: for 7
			// the prefix is "007" and the token part follows. A token shorter than 36 characters
			// gives a shorter result.
			AV9RefreshToken = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( AV8RefreshNro, 4, 0)), 3, "0")+StringUtil.Substring( AV10Token, 1, 36);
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
			// Resets the result, the token and Now so that a reused instance starts from empty
			// values.
			AV9RefreshToken = "";
			AV10Token = "";
			AV12Now = DateTime.MinValue;
		}

		private short AV8RefreshNro ;
		private string AV9RefreshToken ;
		private string AV10Token ;
		private DateTime AV12Now ;
		private SdtCacheRepository AV11CacheRepository ;
		private string aP2_RefreshToken ;
	}

}
