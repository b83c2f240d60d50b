// One test for each thing a user or an embedding page does, through the program as the host runs it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Script.Serialization;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Xunit;

public class JobTests
{
   [Fact]
   public void OpeningThePageShowsTheCompanyThePeriodAndTheUrlFilters( )
   {
      // Company 901 gets RUT 210000000901, and its logo path is built from the id, so the page
      // should show Resources/logo901.png.
      Db.Company(901, 210000000901);
      // The query string passes the company and then, in order, type 111, series B, number 77,
      // amount 150.5 and code cod123. The test checks that each of these lands in its filter
      // field.
      Browser b = new Browser().Open("consultarcfe.aspx?901,0,111,B,77,150.5,cod123");
      Dictionary<string, string> f = b.Fields();
      Assert.Equal("210000000901", f["vFEEMIRUCEMISOR"]);
      Assert.Contains("src=\"Resources/logo901.png\"", b.Html);
      // With no period in the URL, the page fills in the last 180 days up to today. Today comes
      // from the database, as Db.Date computes it.
      Assert.Equal(new[] {Db.Date(-180), Db.Date(0)}, new[] {f["vFI"], f["vFF"]});
      // The amount given as 150.5 comes back as "150,50", with a comma and two decimals.
      Assert.Equal(new[] {"111", "B", "77", "150,50", "cod123"}, new[] {f["vFEIDDOCTIPOCFE"], f["vFEIDDOCSERIE"], f["vFEIDDOCNRO"], f["vFETOTMNTTOTAL"], f["vFEHASH"]});
   }

   [Fact]
   public void QueryListsTheMatchingCfes( )
   {
      Db.Company(902, 210000000902);
      // CFE 1 was emitted three days ago and carries type 111 and hash "abcdef0123".
      Db.Cfe(902, 1, -3, 111, "A", 123, 210000000902, Db.Receptor, 1500.5m, "abcdef0123");
      Browser b = new Browser().Open("consultarcfe.aspx?902");
      // The code "abcdef" is only the start of the stored hash "abcdef0123", and the row is still
      // listed.
      b.Post("EENTER.", "vFERECDOCRECEP=" + Db.Receptor, "vFEHASH=abcdef");
      List<Dictionary<string, object>> row = b.Rows().Single();
      // Type 111 is shown as "Factura" and 1500.5 as "1500,50". Cells are trimmed because the grid
      // may pad them.
      Assert.Equal(new[] {Db.Date(-3), "Factura", "A", "123", "Cliente S.A.", Db.Receptor, "UYU", "1500,50"},
         new[] {"FEIDDOCFCHEMIS", "FEIDDOCTIPOCFE", "FEIDDOCSERIE", "FEIDDOCNRO", "FERECRZNSOCRECEP", "FERECDOCRECEP", "FETOTTPOMONEDA", "FETOTMNTPAGAR"}.Select(c => Browser.Cell(row, c).Trim()));
      // Each row's bitmap cell holds the click event named by its four-digit row number, here
      // 0001.
      Assert.Equal("EVDISPLAY.CLICK.0001", row.Single(c => c["type"].Equals("bitmap"))["event"]);
   }

   [Fact]
   public void ClickingARowOpensThatCfe( )
   {
      Db.Company(903, 210000000903);
      Db.Cfe(903, 1, -1, 101, "B", 5, 210000000903, Db.Receptor, 10m, "abcdef");
      Db.Cfe(903, 2, -2, 111, "C", 6, 210000000903, Db.Receptor, 20m, "abcdef");
      Browser b = new Browser().Open("consultarcfe.aspx?903");
      b.Post("EENTER.", "vFERECDOCRECEP=" + Db.Receptor, "vFEHASH=abcdef");
      // CFE 1 was emitted a day ago and CFE 2 two days ago. This second row is CFE 2, which is
      // what the view is later checked against.
      List<Dictionary<string, object>> second = b.Rows()[1];
      // Like the client, the post sends the row's own cells as name=value fields along with that
      // row's click event.
      HttpResponseMessage r = b.Post("EVDISPLAY.CLICK.0002", second.Select(c => c["name"] + "=" + c["value"]).ToArray());
      // Browser does not follow redirects, so the 302 and its Location header stay visible.
      Assert.Equal(HttpStatusCode.Found, r.StatusCode);
      Assert.EndsWith("/consultacomprobante.aspx", r.Headers.Location.ToString());
      // The same browser keeps its session cookie, so the view finds the CFE chosen by the click.
      // A new session finds none.
      b.Open("consultacomprobante.aspx");
      foreach ( string shown in new[] {Db.Date(-2), "<option value=\"111\" selected>Factura</option>", ">C<", ">6<", ">Cliente S.A.<", ">" + Db.Receptor + "<", ">UYU<", ">20,00<"} )
         Assert.Contains(shown, b.Html);
   }

   [Fact]
   public void TheAjaxGridRefreshAnswersJsonOnlyToThePagesSession( )
   {
      // The company, 904, is the last of the comma-separated arguments.
      string call = "consultarcfe.aspx?gxajaxGridRefresh_Grid1,,,,,0,,0,904";
      // Opening the page first gives this browser the session that the refresh call needs.
      Browser b = new Browser().Open("consultarcfe.aspx?904");
      HttpResponseMessage r = b.Send(call);
      // Html is replaced only on a 200 answer, so the JSON parsed here is the refresh's own.
      Dictionary<string, object> answer = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(b.Html);
      Assert.Equal("Grid1", ((Dictionary<string, object>)((Dictionary<string, object>)answer["gxGrids"])["Grid1"])["GridName"]);
      // A new Browser has no cookies, and the same call is refused.
      Assert.Equal(HttpStatusCode.Forbidden, new Browser().Send(call).StatusCode);
   }

   [Fact]
   public void AnEmbeddingPageGetsTheGridAsHtmlRows( )
   {
      Db.Company(905, 210000000905);
      Db.Cfe(905, 7, -1, 111, "A", 42, 210000000905, Db.Receptor, 99m, "abcdef");
      // The form holds what the client would post for Enter. The period is ten days back to today,
      // so CFE 7 (emitted a day ago) is in range.
      Host http = new Host(new NameValueCollection {
         {"_EventName", "EENTER."}, {"vEMPRESAID", "905"}, {"vFEEMIRUCEMISOR", "210000000905"}, {"vFEIDDOCTIPOCFE", "0"},
         {"vFERECDOCRECEP", Db.Receptor}, {"vFI", Db.Date(-10)}, {"vFF", Db.Date(0)}, {"vFEHASH", "abcdef"} });
      GxContext context = new GxContext(http);
      // The data stores are loaded into the context before the panel is built on it.
      DataStoreUtil.LoadDataStores(context);
      consultarcfe panel = new consultarcfe(context);
      // There are seven parameters, in the same order as the URL arguments in the first test:
      // company, then zeros and empties that leave those filters open.
      panel.setparameters(new Object[] {905L, 0L, (short)0, "", 0, 0m, ""});
      panel.getresponse("");
      // The connections are closed only after the whole response has been written.
      context.CloseConnections();
      string html = http.response.Output.ToString();
      Assert.Contains(">Nombre o Razon Social</th>", html);
      Assert.Contains("gxrow=\"0001\">", html);
      // Row 0001 carries CFE 7's id as a hidden field, and no row 0002 follows.
      Assert.Contains("<input type=\"hidden\" name=\"FECABID_0001\" value=\"7\"/>", html);
      Assert.Contains("onclick=\"gx.evt.execEvt('EVDISPLAY.CLICK.0001');\"", html);
      Assert.DoesNotContain("gxrow=\"0002\"", html);
   }

   // The page that embeds the panel: its request (a POST with these fields) and its response.
   class Host : HttpContextBase
   {
      /// <summary>
      /// Host only exposes the request and response, both built here.
      /// </summary>
      readonly Request request;
      public readonly Response response = new Response();
      public Host( NameValueCollection form ) { request = new Request(form); }
      public override HttpRequestBase Request { get { return request; } }
      public override HttpResponseBase Response { get { return response; } }
   }

   class Request : HttpRequestBase
   {
      readonly NameValueCollection form;
      public Request( NameValueCollection form ) { this.form = form; }
      /// <summary>
      /// Every request looks like a POST, so the panel reads Form as a submitted page.
      /// </summary>
      public override string HttpMethod { get { return "POST"; } }
      public override NameValueCollection Form { get { return form; } }
      public override HttpCookieCollection Cookies { get; } = new HttpCookieCollection();
      /// <summary>
      /// The application path is the web root that the site itself runs from.
      /// </summary>
      public override string PhysicalApplicationPath { get { return Db.WebRoot; } }
   }

   public class Response : HttpResponseBase
   {
      public override TextWriter Output { get; set; } = new StringWriter();
      public override HttpCookieCollection Cookies { get; } = new HttpCookieCollection();
      /// <summary>
      /// Writes go to the StringWriter, where the test reads back the HTML.
      /// </summary>
      public override void Write( string s ) { Output.Write(s); }
   }
}
