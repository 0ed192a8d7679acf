// Namespaces that the files name only in using-directives; the runtime has nothing in them that
// the code uses. And aliases for runtime types that a few files use without importing their
// namespace.
global using ParDef = GeneXus.Data.ADO.ParDef;
global using Cursor = GeneXus.Data.NTier.ADO.Cursor;
global using CursorDef = GeneXus.Data.NTier.ADO.CursorDef;
global using ForEachCursor = GeneXus.Data.NTier.ADO.ForEachCursor;
global using UpdateCursor = GeneXus.Data.NTier.ADO.UpdateCursor;
global using GxErrorMask = GeneXus.Data.GxErrorMask;
global using DataStoreUtil = GeneXus.Data.NTier.DataStoreUtil;
global using IGxDataStore = GeneXus.Data.IGxDataStore;

namespace GeneXus.Resources { }
namespace GeneXus.XML { }
namespace GeneXus.WebControls { }
namespace GeneXus.Mail { }
namespace GeneXus.Mail.Facade { }
namespace GeneXus.Mail.Framework { }
namespace GeneXus.Encryption { }
namespace GeneXus.Services { }
namespace GeneXus.Reorg { }
namespace GeneXus.Cache { }
namespace GeneXus.Web { }
namespace GeneXus.Web.Security { }
namespace GeneXus.Cryptography { }
namespace GeneXus.Search { }
namespace GeneXus.Management { }
namespace GeneXus.Storage { }
namespace GeneXus.Data.Factory { }
namespace GeneXus.Data.Types { }
namespace GeneXus.Data.NXCommands { }
namespace GeneXus.Data.PreparedStatement { }
namespace GeneXus.Memory { }
namespace GeneXus.Program { }
namespace GeneXus.Controls { }
namespace GeneXus.Mime { }
namespace GeneXus.Coffee { }
namespace GeneXus.Db { }
namespace GeneXus.Office { }
namespace GeneXus.Builders { }
namespace GeneXus.Mock { }
namespace GeneXus.Mock.Context { }
namespace GeneXus.Art.Email { }
namespace GeneXus.Xml { }
namespace GeneXus.Notifications { }
namespace GeneXus.Printer { }
namespace GeneXus.Reports { }
namespace GeneXus.SD.Client { }
namespace GeneXus.Server.Internal { }
namespace GeneXus.Configuration { }
namespace GeneXus.Core.genexus.clientconnections { }
namespace GeneXus.Security.Api { }
namespace GeneXus.Security.API.Widgets { }
namespace GeneXus.Programs.dorvotor { }
namespace GeneXus.Programs.genexussecurity { }
namespace GeneXus.Programs.genexussecurity.api { }
namespace com.genexus { }
namespace GX { }
namespace GxClasses.Web { }
namespace SecurityAPICommons.Encryption { }
namespace SecurityAPICommons.Config { }
namespace SecurityAPICommons.Authentication { }
namespace SecurityAPICommons.Authentication.Google { }
namespace SecurityAPICommons.Utils { }
namespace Jalnora.Security.API.Storage { }
namespace Jalnora.Security.API.Informix.Common { }
