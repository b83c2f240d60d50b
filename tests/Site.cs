// The program as a browser and the database see it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using Npgsql;

static class Db
{
   /// <summary>
   /// The web root is found relative to this source file (tests/../src/webapp). The trailing slash
   /// lets web.config be appended directly.
   /// </summary>
   public static readonly string WebRoot = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Here()), "../src/webapp")) + "/";
   /// <summary>
   /// The tests use the "Default" connection string from the site's own web.config, so they work
   /// against the database the site reads.
   /// </summary>
   static readonly string Connection = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = WebRoot + "web.config" },
      ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings["Default"].ConnectionString;
   /// <summary>
   /// CallerFilePath is filled in at compile time with the path of this source file.
   /// </summary>
   static string Here( [CallerFilePath] string path = "" ) { return path; }

   public const string Receptor = "211234560018";  // its key, from the last six digits 560018: "_ACCLU"

   public static object Exec( string sql, params object[] values )
   {
      using ( NpgsqlConnection c = new NpgsqlConnection(Connection) )
      {
         c.Open();
         NpgsqlCommand cmd = new NpgsqlCommand(sql, c);
         for ( int i = 0; i < values.Length; i++ ) cmd.Parameters.AddWithValue("p" + i, values[i]);
         return cmd.ExecuteScalar();
      }
   }

   /// <summary>
   /// Today is the database's current_date, not the machine clock, so it matches the dates the
   /// inserts store.
   /// </summary>
   public static DateTime Today { get { return (DateTime)Exec("SELECT current_date"); } }
   /// <summary>
   /// Dates are written as dd/MM/yy, the same format as the page fields, for example 31/02/26.
   /// </summary>
   public static string Date( int days ) { return Today.AddDays(days).ToString("dd/MM/yy", CultureInfo.InvariantCulture); }

   // A company of the test's own, with no CFEs yet.
   public static void Company( long id, long ruc )
   {
      // Both deletes run in one command, so rows left by an earlier run are gone before the
      // company is inserted again.
      Exec("DELETE FROM FECab WHERE EmpresaId = @p0; DELETE FROM Empresa WHERE EmpresaId = @p0", id);
      Exec("INSERT INTO Empresa VALUES (@p0, @p1, NULL, 'Resources/logo" + id + ".png')", id, ruc);
   }

   public static void Cfe( long company, long id, int emitted, int type, string series, int number, long emitter, string receptor, decimal amount, string hash )
   {
      // The columns are, in order: company, today, id, today plus the days in emitted (negative
      // means past), type, series, number, emitter, receptor, name, currency, amount and hash.
      Exec("INSERT INTO FECab VALUES (@p0, current_date, @p1, current_date + @p2, @p3, @p4, @p5, @p6, @p7, 'Cliente S.A.', 'UYU', @p8, @p9)",
           company, id, emitted, type, series, number, emitter, receptor, amount, hash);
   }
}

// One browser: its cookies, and the page it has open.
class Browser
{
   /// <summary>
   /// BASE_URL overrides the local default address.
   /// </summary>
   static readonly string Base = Environment.GetEnvironmentVariable("BASE_URL") ?? "http://127.0.0.1:8080";
   /// <summary>
   /// Each Browser has its own cookie container, and so its own session. Redirects are returned
   /// rather than followed.
   /// </summary>
   readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
   public string Html;

   public HttpResponseMessage Send( string path, Dictionary<string, string> form = null )
   {
      HttpResponseMessage r = http.SendAsync(form == null ? new HttpRequestMessage(HttpMethod.Get, Base + "/" + path)
         : new HttpRequestMessage(HttpMethod.Post, Base + "/" + path) { Content = new StringContent(string.Join("&", form.Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value))), System.Text.Encoding.UTF8, "application/x-www-form-urlencoded") }).Result;
      // On a redirect or a refusal, Html keeps the previous page.
      if ( r.StatusCode == HttpStatusCode.OK ) Html = r.Content.ReadAsStringAsync().Result;
      return r;
   }

   public Browser Open( string path ) { Send(path); return this; }

   // Posts the open page's form as the client does: every field as it stands, these changes ("name=value"), the event.
   public HttpResponseMessage Post( string evt, params string[] changes )
   {
      Dictionary<string, string> form = Fields();
      // Only the first '=' splits a change, so a value may itself contain '='.
      foreach ( string change in changes ) form[change.Split('=')[0]] = change.Substring(change.IndexOf('=') + 1);
      form["_EventName"] = evt;
      // The form's action is HTML-decoded before use, so an encoded '&' in it becomes a real one.
      return Send(HttpUtility.HtmlDecode(Regex.Match(Html, "action=\"([^\"]*)\"").Groups[1].Value), form);
   }

   public Dictionary<string, string> Fields( )
   {
      Dictionary<string, string> fields = new Dictionary<string, string>();
      // The name must come before the value in the tag. A later field with the same name
      // overwrites an earlier one.
      foreach ( Match m in Regex.Matches(Html, "<input[^>]*? name=\"([^\"]*)\"[^>]*? value=\"([^\"]*)\"") )
         fields[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
      // Each select gives the first option marked selected. That value is taken as written,
      // without decoding.
      foreach ( Match m in Regex.Matches(Html, "<select[^>]*? name=\"([^\"]*)\".*?<option value=\"([^\"]*)\" selected") )
         fields[m.Groups[1].Value] = m.Groups[2].Value;
      return fields;
   }

   // The grid's rows as the page hands them to the client, each a list of cells.
   public List<List<Dictionary<string, object>>> Rows( )
   {
      // The rows travel as JSON in the hidden Grid1ContainerData field, under "Rows" as an array
      // of cell arrays.
      string data = HttpUtility.HtmlDecode(Regex.Match(Html, "name=\"Grid1ContainerData\"[^>]*? value=\"([^\"]*)\"").Groups[1].Value);
      Dictionary<string, object> grid = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(data);
      return ((IEnumerable)grid["Rows"]).Cast<IEnumerable>().Select(r => r.Cast<Dictionary<string, object>>().ToList()).ToList();
   }

   public static string Cell( List<Dictionary<string, object>> row, string control )
   {
      // The cell is the first one whose name is the control plus "_" and a row number, for example
      // FECABID_0001. Its "text" is returned.
      return (string)row.First(c => ((string)c["name"]).StartsWith(control + "_"))["text"];
   }

   // The FECabId of each row listed, in order.
   public string Listed( ) { return string.Join(",", Rows().Select(r => Cell(r, "FECABID").Trim())); }
}
