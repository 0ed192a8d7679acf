/*
 * Takes a token that has already been split into a collection and splits its second item on "!".
 * It reports, through a flag and an output collection, whether that item is an SSORT special
 * token. Both outputs are reset at each entry point, so they stay empty and false unless every
 * check in ExecutePrivate passes.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
/// <summary>
/// Checks whether a split token carries a single sign-on REST special token. The special token is
/// expected to look like three "!"-separated parts with SSORT first (SSORT!repository!clientid).
/// </summary>
public class gamspecialtokenidentifyssorest : GXProcedure
{
	/// <summary>
	/// Creates its own context and marks itself main, so cleanup also closes that context's
	/// connections.
	/// </summary>
	public gamspecialtokenidentifyssorest( )
	{
		context = new GxContext( );
		DataStoreUtil.LoadDataStores( context);
		IsMain = true;
		context.SetDefaultTheme("Modern", false);
	}

	/// <summary>
	/// Uses the caller's context and is not main, so cleanup leaves the caller's connections open.
	/// </summary>
	public gamspecialtokenidentifyssorest( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void execute( GxSimpleCollection<string> aP0_aTokenSplit ,
                         out GxSimpleCollection<string> aP1_GAMArraySpecialToken ,
                         out bool aP2_isOK )
	{
		this.AV10aTokenSplit = aP0_aTokenSplit;
		this.AV15GAMArraySpecialToken = new GxSimpleCollection<string>() ;
		this.AV11isOK = false ;
		initialize();
		ExecutePrivate();
		aP1_GAMArraySpecialToken=this.AV15GAMArraySpecialToken;
		aP2_isOK=this.AV11isOK;
	}

	public bool executeUdp( GxSimpleCollection<string> aP0_aTokenSplit ,
                            out GxSimpleCollection<string> aP1_GAMArraySpecialToken )
	{
		// Fills the private aP2_isOK field as the out target and returns AV11isOK, which holds the
		// same value.
		execute(aP0_aTokenSplit, out aP1_GAMArraySpecialToken, out aP2_isOK);
		return AV11isOK ;
	}

	/// <summary>
	/// Runs through SubmitImpl rather than calling initialize and ExecutePrivate directly.
	/// </summary>
	public void executeSubmit( GxSimpleCollection<string> aP0_aTokenSplit ,
                               out GxSimpleCollection<string> aP1_GAMArraySpecialToken ,
                               out bool aP2_isOK )
	{
		this.AV10aTokenSplit = aP0_aTokenSplit;
		this.AV15GAMArraySpecialToken = new GxSimpleCollection<string>() ;
		this.AV11isOK = false ;
		SubmitImpl();
		aP1_GAMArraySpecialToken=this.AV15GAMArraySpecialToken;
		aP2_isOK=this.AV11isOK;
	}

	protected override void ExecutePrivate( )
	{
		// Collections here are 1-based, so Item(2) is the second part of the split input, just as
		// Item(1) below is the first part.
		AV12SpecialToken = AV10aTokenSplit.Item(2);
		// The backslash escapes "!" for the regex split. Trim leaves the pattern "\\!" unchanged.
		AV13SplitString = "\\!";
		AV9aSpecialTokenSplit = GxRegex.Split(AV12SpecialToken,StringUtil.Trim( AV13SplitString));
		// Exactly three parts are required. For example, "SSORT!a!b" passes, while "SSORT!a!b!c"
		// or "SSORT" fails.
		if ( AV9aSpecialTokenSplit.Count == 3 )
		{
			AV14TokenType = AV9aSpecialTokenSplit.Item(1);
			// Surrounding spaces in the first part are ignored, but the comparison is
			// case-sensitive, so "ssort" is rejected.
			if ( StringUtil.StrCmp(StringUtil.Trim( AV14TokenType), "SSORT") == 0 )
			{
				AV11isOK = true;
				// The output receives all three split parts, including the "SSORT" marker.
				AV15GAMArraySpecialToken = AV9aSpecialTokenSplit;
			}
		}
		cleanup();
	}

	/// <summary>
	/// Connections close only when this instance owns its context, which happens only through the
	/// parameterless constructor.
	/// </summary>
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
		AV15GAMArraySpecialToken = new GxSimpleCollection<string>();
		AV12SpecialToken = "";
		AV13SplitString = "";
		AV9aSpecialTokenSplit = new GxSimpleCollection<string>();
		AV14TokenType = "";
	}

	private string AV12SpecialToken ;
	private string AV13SplitString ;
	private string AV14TokenType ;
	private bool AV11isOK ;
	private bool aP2_isOK ;
	private GxSimpleCollection<string> AV10aTokenSplit ;
	private GxSimpleCollection<string> AV15GAMArraySpecialToken ;
	private GxSimpleCollection<string> AV9aSpecialTokenSplit ;
	private GxSimpleCollection<string> aP1_GAMArraySpecialToken ;
}

}
