/*
 * Runs one business-component round trip against a freshly created test database. An SdtCountry
 * with one inserted language line is saved, read back by key, renamed and saved again, then
 * deleted through its country_bc transaction. Each step is checked through the component's
 * properties and by querying the Country and CountryLng tables directly. The steps must run in
 * this order because they all work on the same row keyed UY.
 */
using GeneXus.Application;
using GeneXus.Security.API;
using Xunit;

namespace Security.Tests
{
   /// <summary>A business component (country_bc, through SdtCountry) inserting, loading, updating and deleting its row and child level.</summary>
   public class BusinessComponentTests
   {
      [Fact]
      public void CountryIsInsertedLoadedUpdatedAndDeletedWithItsLanguages()
      {
         TestDatabase.Create();
         IGxContext context = new GxContext();
         SdtCountry country = new SdtCountry(context);
         country.gxTpr_Countryid = "UY";
         country.gxTpr_Countryname = "Uruguay";
         // The child line is marked INS, so the parent's Save also writes it to CountryLng, as the
         // query below checks.
         country.gxTpr_Lng.Add(new SdtCountry_Language(context) { gxTpr_Mode = "INS", gxTpr_Countrylngid = "spa", gxTpr_Countrynamelng = "Uruguay (es)" }, 0);
         country.Save();
         Assert.Equal(0, country.getTransaction().Errors());
         Assert.Equal("Uruguay (es)", TestDatabase.Scalar("SELECT CountryNameLng FROM CountryLng WHERE CountryId='UY' AND CountryLngId='spa'"));

         SdtCountry loaded = new SdtCountry(context);
         loaded.Load("UY");
         // Load leaves the component in UPD mode, so the following Save updates the existing row
         // instead of inserting a second one.
         Assert.Equal("UPD", loaded.gxTpr_Mode);
         Assert.Equal("Uruguay", loaded.gxTpr_Countryname);
         Assert.Equal("spa", loaded.gxTpr_Lng.Item(1).gxTpr_Countrylngid);

         loaded.gxTpr_Countryname = "República Oriental";
         loaded.Save();
         Assert.Equal("República Oriental", TestDatabase.Scalar("SELECT CountryName FROM Country WHERE CountryId='UY'"));

         SdtCountry reloaded = new SdtCountry(context);
         reloaded.Load("XX");
         // A message put in the shared context list first lets the assertions check that the
         // transaction's own Load keeps its messages apart from the caller's list.
         context.GX_msglist.addItem("caller", "Caller", 0, "");
         reloaded.gxTpr_Countryid = "UY";
         ((country_bc)reloaded.getTransaction()).Load();
         Assert.Equal("Caller", context.GX_msglist.getItemValue(1));
         Assert.Equal("", reloaded.getTransaction().GetMessages().getItemValue(1));

         country_bc transaction = (country_bc)loaded.getTransaction();
         transaction.SetMode("DLT");
         transaction.Save();
         // Deleting the parent also leaves its language rows gone, so both tables end up empty.
         Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM Country"));
         Assert.Equal(0L, TestDatabase.Scalar("SELECT COUNT(*) FROM CountryLng"));
      }
   }
}
