// The rules the jobs rest on: which CFEs E126T2 lets through, the input checks of STRUP6T0, the CFE view's empty case.
using System.Linq;
using Xunit;

public class RuleTests
{
   const long Company = 910, Ruc = 210000000910;

   /// <summary>
   /// Built once for the whole class. CFE 2 differs from CFE 1 in type, series, number, amount and
   /// date, yet passes the defaults. CFEs 3 to 6 each fail one filter: emitter, receptor, period
   /// (emitted 200 days ago) and code.
   /// </summary>
   static RuleTests( )
   {
      Db.Company(Company, Ruc);
      Db.Cfe(Company, 1, -10, 111, "A", 10, Ruc, Db.Receptor, 100m, "abcdef-1");
      Db.Cfe(Company, 2, -20, 101, "B", 20, Ruc, Db.Receptor, 200m, "abcdef-2");
      Db.Cfe(Company, 3, -10, 111, "A", 30, 210000000911, Db.Receptor, 100m, "abcdef-3");
      Db.Cfe(Company, 4, -10, 111, "A", 40, Ruc, "219999990000", 100m, "abcdef-4");
      Db.Cfe(Company, 5, -200, 111, "A", 50, Ruc, Db.Receptor, 100m, "abcdef-5");
      Db.Cfe(Company, 6, -10, 111, "A", 60, Ruc, Db.Receptor, 100m, "zzzzzz-6");
   }

   // Each case changes the query's filters from: the company's RUT, every type, any series, number and amount,
   // the default period (180 days to today), the receptor of CFEs 1, 2, 3, 5, 6, and the code "abcdef".
   // An empty code opens nothing, also where a bad value keeps the key from being computed.
   [Theory]
   [InlineData("2,1")]
   [InlineData("1", "vFEIDDOCTIPOCFE=111")]
   [InlineData("2", "vFEIDDOCSERIE=B")]
   [InlineData("2", "vFEIDDOCNRO=20")]
   [InlineData("2", "vFETOTMNTTOTAL=200,00")]
   [InlineData("1", "vFI=-10", "vFF=-10")]
   [InlineData("5", "vFI=-200", "vFF=-200")]
   [InlineData("3", "vFEEMIRUCEMISOR=210000000911")]
   [InlineData("4", "vFERECDOCRECEP=219999990000")]
   [InlineData("", "vFERECDOCRECEP=")]
   [InlineData("2,1,6", "vFEHASH=_ACCLU")]
   [InlineData("", "vFEHASH=abcdeX")]
   [InlineData("", "vFI=31/02/26", "vFEHASH=")]
   public void QueryListsOnlyWhatEveryFilterLetsThrough( string listed, params string[] changes )
   {
      Assert.Equal(listed, Query(changes).Listed());
   }

   // A bad value is reported and replaced by 0 or the empty date: no emitter has RUT 0 and no CFE is older than
   // the empty date, while number 0 means any number.
   [Theory]
   [InlineData("vFEEMIRUCEMISOR=1234567890123", "Número no válido", "")]
   [InlineData("vFEIDDOCNRO=12345678", "Número no válido", "2,1")]
   [InlineData("vFF=31/02/26", "Fecha no válida en FF", "")]
   public void ABadValueIsReported( string change, string message, string listed )
   {
      Browser b = Query(change);
      // The page shows the message HTML-encoded.
      Assert.Contains("<span>" + System.Web.HttpUtility.HtmlEncode(message) + "</span>", b.Html);
      Assert.Equal(listed, b.Listed());
   }

   [Fact]
   public void ThousandsOfCfesAreListedAndARowOpens( )
   {
      Db.Company(912, 210000000912);
      // This inserts 2500 CFEs in one statement, with ids and numbers 1 to 2500, in the column
      // order of Db.Cfe.
      Db.Exec("INSERT INTO FECab SELECT 912, current_date, g, current_date, 111, 'A', g, 210000000912, @p0, 'Cliente S.A.', 'UYU', 10, 'abcdef' FROM generate_series(1, 2500) g", Db.Receptor);
      Browser b = new Browser().Open("consultarcfe.aspx?912");
      b.Post("EENTER.", "vFERECDOCRECEP=" + Db.Receptor, "vFEHASH=abcdef");
      Assert.Contains("EVDISPLAY.CLICK.2500", b.Html);
      // Only the row's key fields are posted: company, date of entry and id.
      Assert.Equal(System.Net.HttpStatusCode.Found, b.Post("EVDISPLAY.CLICK.2500", "EMPRESAID_2500=912", "FEFECHAALTA_2500=" + Db.Date(0), "FECABID_2500=2500").StatusCode);
   }

   // consultacomprobante, opened in a new session: no CFE was chosen.
   [Fact]
   public void TheCfeViewWithoutACfeInTheSessionSaysSo( )
   {
      Assert.Contains("No hay comprobante para mostrar", new Browser().Open("consultacomprobante.aspx").Html);
   }

   static Browser Query( params string[] changes )
   {
      for ( int i = 0; i < changes.Length; i++ )
         if ( changes[i].StartsWith("vF") && changes[i].Contains("=-") ) changes[i] = changes[i].Split('=')[0] + "=" + Db.Date(int.Parse(changes[i].Split('=')[1]));
      Browser b = new Browser().Open("consultarcfe.aspx?" + Company);
      // The changes come last, so they override the receptor and code defaults.
      b.Post("EENTER.", new[] {"vFERECDOCRECEP=" + Db.Receptor, "vFEHASH=abcdef"}.Concat(changes).ToArray());
      return b;
   }
}
