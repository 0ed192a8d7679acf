/*
 * Finds every value stored under a given label in a JSON text using regular expressions rather
 * than a parser, and returns the values as strings along with a found flag. A label matches at any
 * nesting depth, and each occurrence adds one entry, so repeated labels give repeated values in
 * the order they appear. Quoted values lose their surrounding quotes; numbers, true, false and
 * null come back as their literal text. When the repository enables tracing and debug logging is
 * on, the start and end of the search are logged.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Data.NTier;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Security.API
{
	public class gamsearchjsonlabelcollection : GXProcedure
	{
		public gamsearchjsonlabelcollection( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamsearchjsonlabelcollection( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_TraceLabel ,
                           string aP2_jsonIn ,
                           string aP3_SearchLabel ,
                           out GxSimpleCollection<string> aP4_Values ,
                           out bool aP5_isFounded )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV19TraceLabel = aP1_TraceLabel;
			this.AV10jsonIn = aP2_jsonIn;
			this.AV17SearchLabel = aP3_SearchLabel;
			this.AV21Values = new GxSimpleCollection<string>() ;
			this.AV9isFounded = false ;
			initialize();
			ExecutePrivate();
			aP4_Values=this.AV21Values;
			aP5_isFounded=this.AV9isFounded;
		}

		/// <summary>
		/// Returns the found flag; the values come back through the out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                string aP1_TraceLabel ,
                                string aP2_jsonIn ,
                                string aP3_SearchLabel ,
                                out GxSimpleCollection<string> aP4_Values )
		{
			execute(aP0_CacheRepository, aP1_TraceLabel, aP2_jsonIn, aP3_SearchLabel, out aP4_Values, out aP5_isFounded);
			return AV9isFounded ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   string aP1_TraceLabel ,
                                   string aP2_jsonIn ,
                                   string aP3_SearchLabel ,
                                   out GxSimpleCollection<string> aP4_Values ,
                                   out bool aP5_isFounded )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV19TraceLabel = aP1_TraceLabel;
			this.AV10jsonIn = aP2_jsonIn;
			this.AV17SearchLabel = aP3_SearchLabel;
			this.AV21Values = new GxSimpleCollection<string>() ;
			this.AV9isFounded = false ;
			SubmitImpl();
			aP4_Values=this.AV21Values;
			aP5_isFounded=this.AV9isFounded;
		}

		protected override void ExecutePrivate( )
		{
			// The start entry records the JSON input as Parm1 and the search label as Parm2.
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
				{
					AV22GAMDictionary = new SdtGAMDictionary(context);
					AV22GAMDictionary.set("Parm1", AV10jsonIn);
					AV22GAMDictionary.set("Parm2", AV17SearchLabel);
					new GeneXus.Core.genexus.common.SdtLog(context).write("Start_Method", "$genexus.security.api." + AV23Pgmname, 5, AV22GAMDictionary.tojsonstring());
				}
			}
			// A blank trace label falls back to GAMSearchJsonLabel.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19TraceLabel)) )
			{
				AV20TraceTXT = "GAMSearchJsonLabel";
			}
			else
			{
				AV20TraceTXT = AV19TraceLabel;
			}
			// Group 1 is the quoted label, the colon and any whitespace around it. Group 2 is the
			// value: a double-quoted string ending at its next double quote, an optional minus
			// sign followed by digits and an optional fraction, or true, false or null. Object and
			// array values do not match.
			AV16RegexPattern = "(\"" + AV17SearchLabel + "\"\\s*:\\s*)(\"[^\"]*\"|-?\\d+(\\.\\d+)?|true|false|null)";
			// Captures the text between a pair of double quotes and is used to strip the quotes
			// from string values.
			AV15RegexMatchString = "\"([^\"]+)\"";
			AV13RegexMatchCollection = GxRegex.Matches(AV10jsonIn, AV16RegexPattern) ;
			// With no match, Values stays empty and the flag is false.
			if ( AV13RegexMatchCollection.Count > 0 )
			{
				AV9isFounded = true;
				AV24GXV1 = 1;
				while ( AV24GXV1 <= AV13RegexMatchCollection.Count )
				{
					// Match items are 1-based and stored untyped, so each is cast back to
					// GxRegexMatch.
					AV14RegexMatchItem = ((GxRegexMatch)AV13RegexMatchCollection.Item(AV24GXV1));
					// Running the pattern again on the single match and replacing it with group 2
					// keeps only the value. For {"a": "x", "b": -1.5}, label a turns the match
					// "a": "x" into "x", and label b gives -1.5.
					AV18Temp = GxRegex.Replace( AV14RegexMatchItem.Value, AV16RegexPattern, "$2") ;
					if ( GxRegex.IsMatch(AV18Temp, AV15RegexMatchString) )
					{
						// Only string values pass the check above, so "x" becomes x while -1.5 or
						// true stay unchanged.
						AV18Temp = GxRegex.Replace( AV18Temp, AV15RegexMatchString, "$1") ;
					}
					// Every occurrence is appended, duplicates included.
					AV21Values.Add(AV18Temp, 0);
					AV24GXV1 = AV24GXV1+1;
				}
			}
			else
			{
				AV12jsonValueResponse = "Not_Found";
				AV9isFounded = false;
			}
			if ( AV8CacheRepository.gxTpr_Enabletracing > 0 )
			{
				if ( new GeneXus.Core.genexus.common.SdtLog(context).isdebugenabled() )
				{
					// The end entry records the collected Values next to jsonLabelName.
					AV22GAMDictionary = new SdtGAMDictionary(context);
					AV22GAMDictionary.set("jsonLabelName", AV11jsonLabelName);
					AV22GAMDictionary.set("Values", AV21Values);
					new GeneXus.Core.genexus.common.SdtLog(context).write("End_Method", "$genexus.security.api." + AV23Pgmname, 5, AV22GAMDictionary.tojsonstring());
				}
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
			AV21Values = new GxSimpleCollection<string>();
			AV22GAMDictionary = new SdtGAMDictionary(context);
			AV23Pgmname = "";
			AV20TraceTXT = "";
			AV16RegexPattern = "";
			AV15RegexMatchString = "";
			AV13RegexMatchCollection = new GxUnknownObjectCollection();
			AV14RegexMatchItem = new GxRegexMatch();
			AV18Temp = "";
			AV12jsonValueResponse = "";
			AV11jsonLabelName = "";
			// Names this procedure in trace topics, giving
			// $genexus.security.api.GAMSearchJsonLabelCollection.
			AV23Pgmname = "GAMSearchJsonLabelCollection";
			AV23Pgmname = "GAMSearchJsonLabelCollection";
		}

		private int AV24GXV1 ;
		private string AV17SearchLabel ;
		private string AV23Pgmname ;
		private string AV15RegexMatchString ;
		private string AV11jsonLabelName ;
		private bool AV9isFounded ;
		private string AV10jsonIn ;
		private string AV12jsonValueResponse ;
		private string AV19TraceLabel ;
		private string AV20TraceTXT ;
		private string AV16RegexPattern ;
		private string AV18Temp ;
		private GxRegexMatch AV14RegexMatchItem ;
		private GxUnknownObjectCollection AV13RegexMatchCollection ;
		private SdtCacheRepository AV8CacheRepository ;
		private GxSimpleCollection<string> AV21Values ;
		private SdtGAMDictionary AV22GAMDictionary ;
		private GxSimpleCollection<string> aP4_Values ;
		private bool aP5_isFounded ;
	}

}
