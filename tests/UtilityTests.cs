using GeneXus.Application;
using GeneXus.Security.API;
using GeneXus.Utils;
using Xunit;

namespace Security.Tests
{
   public class UtilityTests
   {
      private readonly IGxContext context = new GxContext();

      [Fact]
      public void HashIsSha512InBase64()
      {
         string hash;
         new gamhash(context).execute("sh5", "secret", out hash);
         Assert.Equal("vSsar3708Jvp9Szi2NWZZ02Bqp1qRCFpbcTZPdBhnWgs5WtNZKnvCXdhztmeD2cmW192CF5bDufKRpayrW/isg==", hash);
      }
   }
}
