using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class SessionTests
   {
      private static SdtCacheRepository Repository()
      {
         SdtCacheRepository repository = new SdtCacheRepository();
         repository.gxTpr_Id = 1;
         repository.gxTpr_Guid = "r0000000000000000000000000000001";
         repository.gxTpr_Anonymoususerguid = "anonymous";
         repository.gxTpr_Userremembermetype = "None";
         repository.gxTpr_Allowoauthaccess = true;
         return repository;
      }

      private static void CreateDatabase()
      {
         TestDatabase.Create(
            "INSERT INTO \"User\"(UserGUID, UserName, UserAutTypeName, UserNameSpace, UserIsAct, UserIsBlk, UserIsDlt, UserIsDevice) VALUES('u1', 'alice', 'local', '', 1, 0, 0, 0)",
            "INSERT INTO SecurityPolicy(RepId, SecPolId, SecPolWebSesTimeout, SecPolAllowMultConcurrentWebSes) VALUES(1, 1, 30, 1)");
      }

      private static GXBaseCollection<SdtErrorSDT> Run(IGxContext context, SdtCacheRepository repository, string mode, ref SdtSessionSDT session, string accessToken = "")
      {
         SdtAPISessionParSDT par = new SdtAPISessionParSDT();
         par.gxTpr_Mode = mode;
         par.gxTpr_Type = 1;
         par.gxTpr_Accesstoken = accessToken;
         par.gxTpr_User.gxTpr_Guid = "u1";
         par.gxTpr_User.gxTpr_Name = "alice";
         par.gxTpr_User.gxTpr_Login = "alice";
         par.gxTpr_User.gxTpr_Authenticationtypename = "local";
         new gamsessionapi(context).execute(repository, ref par, ref session, out GXBaseCollection<SdtErrorSDT> errors);
         return errors;
      }

      [Fact]
      public void LoginGetCheckFinish()
      {
         CreateDatabase();
         IGxContext context = new GxContext();
         SdtCacheRepository repository = Repository();
         SdtSessionSDT session = new SdtSessionSDT();
         Assert.Empty(Run(context, repository, "LOGIN", ref session));
         string token = session.gxTpr_Token;
         Assert.Equal("r0000000000000000000000000000001", new gamgetrepositoryguidgiventoken(context).executeUdp(token));
         context.CloseConnections();
         Assert.Equal("A", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = '" + token + "' AND UserGUID = 'u1'"));

         session = new SdtSessionSDT();
         Assert.Empty(Run(context, repository, "GET", ref session));
         Assert.Equal(token, session.gxTpr_Token);
         Assert.Equal("u1", session.gxTpr_User.gxTpr_Guid);

         session = new SdtSessionSDT();
         Assert.Empty(Run(context, repository, "CHKGIVTOKEN", ref session, token));
         Assert.Equal(token, session.gxTpr_Token);

         Assert.Empty(Run(context, repository, "FINISH", ref session));
         context.CloseConnections();
         Assert.Equal("F", TestDatabase.Scalar("SELECT SesSts FROM \"Session\" WHERE SesToken = '" + token + "'"));
      }
   }
}
