/*
 * Makes the handler's own context readable and writable through the IGxSilentTrn interface.
 */
using GeneXus.Data;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
	public partial class repository_bc : GXHttpHandler, IGxSilentTrn
	{
		/// <summary>
		/// Explicit implementation, so it is reachable only through an IGxSilentTrn reference.
		/// </summary>
		IGxContext IGxSilentTrn.context
		{
			get
			{
				return this.context;
			}
			set
			{
				this.context = value;
			}
		}
	}
}
