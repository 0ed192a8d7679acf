/*
 * Adds every error from a second collection to a first one. The execute method prepares the work
 * variables, walks the source collection, releases resources, and then hands Errors back through
 * its ref parameter.
 */
namespace GeneXus.Security.API
{
	using System;
        using System.Drawing.Imaging;
        using System.Xml.Serialization;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Procedure;
	using GeneXus.Utils;
	using GeneXus.Web;
	using GeneXus.Application;
   	using System.EnterpriseServices;

	public class gamconcaterrors : GXProcedure
	{
		public gamconcaterrors( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern", false);
		}

		public gamconcaterrors( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		/// <summary>
		/// AV9Errors is the caller's own collection, so the additions made in ExecutePrivate land
		/// in it directly. The final assignment returns that same reference.
		/// </summary>
		public void execute( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                           GXBaseCollection<SdtErrorSDT> aP1_ErrorsConcat )
		{
			this . AV9Errors = aP0_Errors;
			this . AV11ErrorsConcat = aP1_ErrorsConcat;
			initialize();
			ExecutePrivate();
			aP0_Errors=this.AV9Errors;
		}

		public void executeSubmit( ref GXBaseCollection<SdtErrorSDT> aP0_Errors ,
                                 GXBaseCollection<SdtErrorSDT> aP1_ErrorsConcat )
		{
			this . AV9Errors = aP0_Errors;
			this . AV11ErrorsConcat = aP1_ErrorsConcat;
			SubmitImpl();
			aP0_Errors=this.AV9Errors;
		}

		protected override void ExecutePrivate( )
		{
			AV12GXV1 = 1 ;
			// Items are numbered from 1, so the index runs from 1 to Count inclusive. For three
			// source errors, Item is read at 1, 2 and 3. An empty source adds nothing.
			while ( AV12GXV1 <= AV11ErrorsConcat.Count )
			{
				AV10Error = AV11ErrorsConcat.Item(AV12GXV1);
				AV9Errors.Add(AV10Error, 0);
				AV12GXV1 = AV12GXV1+1 ;
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseCursors();
			// Only an instance built by the parameterless constructor, which creates its own
			// context, closes connections. An instance that shares a caller's context leaves them
			// open.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		public override void initialize( )
		{
			AV10Error = new SdtErrorSDT(context);
		}

		private int AV12GXV1 ;
		private GXBaseCollection<SdtErrorSDT> AV9Errors ;
		private GXBaseCollection<SdtErrorSDT> aP0_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV11ErrorsConcat ;
		private SdtErrorSDT AV10Error ;
}

}
