/*
 * Finds a label in a JSON text by plain string search rather than by parsing. It returns the
 * trimmed text of the label's value together with a found flag. The label is searched for as
 * "label":, and the character right after the colon decides how the value is cut out: as an object
 * block, a quoted string or an unquoted token. When tracing is enabled in the cache repository, it
 * writes start, result and end lines to the status messages, tagged with the caller's trace label.
 */
using GeneXus.Application;
using GeneXus.Data.Factory;
using GeneXus.Data.NTier;
using GeneXus.Memory;
using GeneXus.Program;
using GeneXus.Metadata;
using GeneXus.Services;
using GeneXus.Configuration;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API
{
   public class gamsearchjsonlabel : GXProcedure
   {
      public gamsearchjsonlabel( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern", false);
      }

      public gamsearchjsonlabel( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_TraceLabel ,
                           string aP2_jsonIn ,
                           string aP3_SearchLabel ,
                           out string aP4_Value ,
                           out bool aP5_isFounded )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV28TraceLabel = aP1_TraceLabel;
         this.AV12jsonIn = aP2_jsonIn;
         this.AV17SearchLabel = aP3_SearchLabel;
         this.AV20Value = "" ;
         this.AV11isFounded = false ;
         initialize();
         ExecutePrivate();
         aP4_Value=this.AV20Value;
         aP5_isFounded=this.AV11isFounded;
      }

      /// <summary>
      /// Returns the found flag and hands the value back through the out parameter.
      /// </summary>
      public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                              string aP1_TraceLabel ,
                              string aP2_jsonIn ,
                              string aP3_SearchLabel ,
                              out string aP4_Value )
      {
         this.execute(aP0_CacheRepository, aP1_TraceLabel, aP2_jsonIn, aP3_SearchLabel, out aP4_Value, out aP5_isFounded);
         return AV11isFounded ;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_TraceLabel ,
                                 string aP2_jsonIn ,
                                 string aP3_SearchLabel ,
                                 out string aP4_Value ,
                                 out bool aP5_isFounded )
      {
         this.AV9CacheRepository = aP0_CacheRepository;
         this.AV28TraceLabel = aP1_TraceLabel;
         this.AV12jsonIn = aP2_jsonIn;
         this.AV17SearchLabel = aP3_SearchLabel;
         this.AV20Value = "" ;
         this.AV11isFounded = false ;
         SubmitImpl();
         aP4_Value=this.AV20Value;
         aP5_isFounded=this.AV11isFounded;
      }

      protected override void ExecutePrivate( )
      {
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==+GAMSearchJsonLabel ====== START ---");
            context.StatusMessage( "GAMTrace-Parm1:"+AV12jsonIn);
            context.StatusMessage( "GAMTrace-Parm2:"+AV17SearchLabel);
         }
         // A blank trace label, including one of only spaces, falls back to the procedure name in
         // the trace line.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV28TraceLabel)) )
         {
            AV29TraceTXT = "GAMSearchJsonLabel";
         }
         else
         {
            AV29TraceTXT = AV28TraceLabel;
         }
         AV13jsonLabelName = AV17SearchLabel;
         // The quotes and colon make the search match a key rather than the same word inside a
         // value. For the label id, the pattern is "id": with a length of 5.
         AV13jsonLabelName = "\"" + AV13jsonLabelName + "\":";
         AV14jsonLabelNameLen = (short)(StringUtil.Len( AV13jsonLabelName));
         // StringSearch is 1-based and returns 0 when there is no match. Only the first occurrence
         // of the pattern is used.
         AV30StartLevel = StringUtil.StringSearch( AV12jsonIn, AV13jsonLabelName, 1);
         if ( AV30StartLevel > 0 )
         {
            // EndLevel points at the first character after the colon, so the value must start
            // there. In {"a":12,"b":3} with the label a, the pattern starts at 2 and EndLevel is
            // 2+4=6.
            AV31EndLevel = AV30StartLevel+AV14jsonLabelNameLen;
            if ( StringUtil.StrCmp(StringUtil.Substring( AV12jsonIn, AV31EndLevel, 1), "{") == 0 )
            {
               AV22subJsonIN = StringUtil.Substring( AV12jsonIn, AV31EndLevel, -1);
               // The first match runs from a { to the next } with no brace in between, and
               // backslash-escaped characters count as content. The braces stay in the value.
               AV21jsonValueResponseColl = GxRegex.Matches(AV22subJsonIN,"{(?:[^{}\\\\]|\\\\.)*}");
               if ( AV21jsonValueResponseColl.Count > 0 )
               {
                  AV15jsonValueResponse = ((GxRegexMatch)(AV21jsonValueResponseColl.Item(1))).Value;
               }
            }
            else if ( StringUtil.StrCmp(StringUtil.Substring( AV12jsonIn, AV31EndLevel, 1), "\"") != 0 )
            {
               // Unquoted values such as numbers or true run up to the next comma or the next
               // closing brace, whichever comes first. The length is kept in a short.
               AV10EndJson = (short)(StringUtil.StringSearch( AV12jsonIn, ",", AV31EndLevel)-AV31EndLevel);
               int braceAt = StringUtil.StringSearch( AV12jsonIn, "}", AV31EndLevel);
               if ( ! ( AV10EndJson > 0 ) || ( ( braceAt > 0 ) && ( braceAt-AV31EndLevel < AV10EndJson ) ) )
               {
                  // For {"a":12,"b":3}, the comma at 8 gives a length of 2 and the brace at 14
                  // gives 8, which is not shorter, so the value is 12. For {"a":12} there is no
                  // comma and the length would be negative, so the brace at 8 gives 2.
                  AV10EndJson = (short)(braceAt-AV31EndLevel);
               }
               AV15jsonValueResponse = StringUtil.Substring( AV12jsonIn, AV31EndLevel, AV10EndJson);
            }
            else
            {
               AV22subJsonIN = StringUtil.Substring( AV12jsonIn, AV31EndLevel, -1);
               // The first match starts at the value's opening quote, and a quote preceded by a
               // backslash can continue the string.
               AV21jsonValueResponseColl = GxRegex.Matches(AV22subJsonIN,"\"[^\"]*(?:(?<=\\\\)\"[^\"])*\"");
               if ( AV21jsonValueResponseColl.Count > 0 )
               {
                  AV15jsonValueResponse = ((GxRegexMatch)(AV21jsonValueResponseColl.Item(1))).Value;
                  // This drops the outer quotes: "abc" has 5 characters, and taking 3 of them from
                  // position 2 gives abc.
                  AV15jsonValueResponse = StringUtil.Substring( AV15jsonValueResponse, 2, StringUtil.Len( AV15jsonValueResponse)-2);
               }
            }
            // Value is set only when the key was found. Otherwise it keeps the empty string set by
            // execute and initialize.
            AV20Value = StringUtil.Trim( AV15jsonValueResponse);
         }
         else
         {
            // Only this marker keeps isFounded false. A found key whose value could not be cut out
            // leaves the response empty and still counts as found.
            AV15jsonValueResponse = "Not_Found";
         }
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            // The trace line shows the quoted pattern, the position after its colon and the raw
            // response before trimming.
            context.StatusMessage( "GAMTrace-"+StringUtil.Trim( AV29TraceTXT)+" - Label:"+StringUtil.Trim( AV13jsonLabelName)+context.GetMessage( " From:", "")+StringUtil.Trim( StringUtil.Str( AV31EndLevel, 6, 0))+"  Value:"+AV15jsonValueResponse);
         }
         if ( StringUtil.StrCmp(AV15jsonValueResponse, "Not_Found") != 0 )
         {
            AV11isFounded = true;
         }
         if ( AV9CacheRepository.gxTpr_Enabletracing > 0 )
         {
            context.StatusMessage( "GAMTrace-==++-GAMSearchJsonLabel ====== END !!!");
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
         AV20Value = "";
         AV29TraceTXT = "";
         AV13jsonLabelName = "";
         AV22subJsonIN = "";
         AV21jsonValueResponseColl = new GeneXus.Utils.GxUnknownObjectCollection();
         AV15jsonValueResponse = "";
      }

      private short AV14jsonLabelNameLen ;
      private short AV10EndJson ;
      private int AV30StartLevel ;
      private int AV31EndLevel ;
      private string AV17SearchLabel ;
      private string AV13jsonLabelName ;
      private bool AV11isFounded ;
      private string AV12jsonIn ;
      private string AV20Value ;
      private string AV22subJsonIN ;
      private string AV15jsonValueResponse ;
      private string AV28TraceLabel ;
      private string AV29TraceTXT ;
      private GeneXus.Utils.GxUnknownObjectCollection AV21jsonValueResponseColl ;
      private SdtCacheRepository AV9CacheRepository ;
      private string aP4_Value ;
      private bool aP5_isFounded ;
   }

}
