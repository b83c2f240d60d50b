// Stand-in for the GeneXus runtime's request context (GeneXus.Application): written from the calls of the web panels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using GeneXus.Data;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Application
{
   public interface IGxSession
   {
      void Set( string key, string value );
      string Get( string key );
   }

   public interface IGxContext
   {
      short Gx_err { get; set; }
      string wjLoc { get; set; }
      short wjLocDisableFrm { get; set; }
      short nUserReturn { get; set; }
      short wbHandled { get; set; }
      short wbGlbDoneStart { get; set; }
      msglist GX_msglist { get; set; }
      GxWebResponse GX_webresponse { get; }
      HttpAjaxContext httpAjaxContext { get; }
      LocalUtil localUtil { get; }
      void WriteHtmlText( string text );
      void WriteHtmlTextNl( string text );
      void SendWebValue( string text );
      void AddJavascriptSource( string file, string query );
      void CloseHtmlHeader( );
      void skipLines( int count );
      string GetBuildNumber( int build );
      void SetDefaultTheme( string theme );
      string GetTheme( );
      string GetImagePath( string id, string name, string theme );
      string PathToRelativeUrl( string path );
      string convertURL( string url );
      bool isSmartDevice( );
      bool isAjaxRequest( );
      string GetRequestMethod( );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure );
      IGxSession GetSession( );
      string GetMessage( string id, string language );
      string GetMessage( string id, object[] args );
      string GetButtonType( );
      void Redirect( string url );
      void DispatchAjaxCommands( );
      string getJSONResponse( );
      void SetWrapped( bool wrapped );
      IGxDataStore GetDataStore( string name );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      internal readonly HttpContextBase http;
      internal readonly StringBuilder buffer = new StringBuilder();
      internal bool outputEnabled = true;
      internal bool ajaxMode;
      internal readonly Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>(StringComparer.OrdinalIgnoreCase);
      readonly Dictionary<string, string> cookiesSet = new Dictionary<string, string>();
      string theme = "";

      public GxContext( ) : this( new HttpContextWrapper( HttpContext.Current) ) { }

      public GxContext( HttpContextBase http )
      {
         this.http = http;
         GX_msglist = new msglist();
         GX_webresponse = new GxWebResponse(this);
         httpAjaxContext = new HttpAjaxContext();
         localUtil = new LocalUtil();
      }

      public short Gx_err { get; set; }
      public string wjLoc { get; set; } = "";
      public short wjLocDisableFrm { get; set; }
      public short nUserReturn { get; set; }
      public short wbHandled { get; set; }
      public short wbGlbDoneStart { get; set; }
      public msglist GX_msglist { get; set; }
      public GxWebResponse GX_webresponse { get; }
      public HttpAjaxContext httpAjaxContext { get; }
      public LocalUtil localUtil { get; }

      public void WriteHtmlText( string text ) { if ( outputEnabled ) buffer.Append(text); }
      public void WriteHtmlTextNl( string text ) { WriteHtmlText(text + "\n"); }
      public void SendWebValue( string text ) { WriteHtmlText(HttpUtility.HtmlEncode(text)); }
      public void skipLines( int count ) { for ( int i = 0; i < count; i++ ) WriteHtmlText("\n"); }
      public void CloseHtmlHeader( ) { WriteHtmlTextNl("</head>"); }

      // Only the scripts and style sheets that the application holds are linked; GeneXus's own are not served here.
      public void AddJavascriptSource( string file, string query )
      {
         if ( AppFileExists(file) ) WriteHtmlTextNl("<script type=\"text/javascript\" src=\"" + file + query + "\"></script>");
      }

      internal void AddStyleSheet( string file, string query )
      {
         if ( AppFileExists(file) ) WriteHtmlTextNl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + file + query + "\"/>");
      }

      bool AppFileExists( string file ) { return File.Exists(Path.Combine(http.Request.PhysicalApplicationPath, file)); }

      public string GetBuildNumber( int build ) { return build.ToString(); }
      public void SetDefaultTheme( string theme ) { this.theme = theme; }
      public string GetTheme( ) { return theme; }
      /// <summary>
      /// The name and theme arguments are ignored, and the path is always Resources/ plus the id
      /// plus .png; in the GeneXus runtime, the theme passed in decides which image path is
      /// returned.
      /// </summary>
      public string GetImagePath( string id, string name, string theme ) { return "Resources/" + id + ".png"; }

      public string PathToRelativeUrl( string path )
      {
         string root = http.Request.PhysicalApplicationPath;
         if ( path.StartsWith(root) ) path = path.Substring(root.Length);
         return path.Replace('\\', '/');
      }

      public string convertURL( string url ) { return url.Replace('\\', '/'); }
      /// <summary>
      /// This stub always returns false, whereas the GeneXus runtime works out from the incoming
      /// request whether the client is a smart device.
      /// </summary>
      public bool isSmartDevice( ) { return false; }
      public bool isAjaxRequest( ) { return ajaxMode; }
      public string GetRequestMethod( ) { return http.Request.HttpMethod; }

      public string GetCookie( string name )
      {
         if ( cookiesSet.ContainsKey(name) ) return cookiesSet[name];
         HttpCookie cookie = http.Request.Cookies[name];
         return cookie == null ? "" : cookie.Value;
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure )
      {
         HttpCookie cookie = new HttpCookie(name, value) { Path = path == "" ? "/" : path, HttpOnly = true };
         if ( expires != DateTime.MinValue ) cookie.Expires = expires;
         if ( domain != "" ) cookie.Domain = domain;
         cookie.Secure = secure != 0;
         http.Response.Cookies.Add(cookie);
         cookiesSet[name] = value;
         return 0;
      }

      public IGxSession GetSession( ) { return new GxWebSession(http); }
      /// <summary>
      /// The language argument is ignored here, and every text comes from the one Spanish table in
      /// Messages; the GeneXus runtime chooses the message text by language.
      /// </summary>
      public string GetMessage( string id, string language ) { return Messages.Get(id); }
      public string GetMessage( string id, object[] args ) { return string.Format(Messages.Get(id), args); }
      public string GetButtonType( ) { return "button"; }

      public void Redirect( string url )
      {
         if ( ajaxMode )
         {
            httpAjaxContext.commands["redirect"] = url;
            return;
         }
         buffer.Clear();
         outputEnabled = false;
         http.Response.Redirect(url, false);
      }

      public void DispatchAjaxCommands( ) { buffer.Append(getJSONResponse()); }

      public string getJSONResponse( )
      {
         Dictionary<string, object> grids = new Dictionary<string, object>();
         foreach ( KeyValuePair<string, GXWebGrid> g in httpAjaxContext.grids ) grids[g.Key] = g.Value.ToData();
         return GxWebStd.Json(new Dictionary<string, object> {
            { "gxValues", httpAjaxContext.values }, { "gxProps", httpAjaxContext.props }, { "gxGrids", grids },
            { "gxMessages", GX_msglist.Texts() }, { "gxCommands", httpAjaxContext.commands } });
      }

      // An embedding page takes the panel's output as it is: the panel wraps its grid itself.
      public void SetWrapped( bool wrapped ) { }

      public IGxDataStore GetDataStore( string name )
      {
         IGxDataStore ds;
         return dataStores.TryGetValue(name, out ds) ? ds : null;
      }

      public void CloseConnections( ) { foreach ( IGxDataStore ds in dataStores.Values ) ds.Close(); }

      internal void Flush( )
      {
         http.Response.Write(buffer.ToString());
         buffer.Clear();
      }
   }

   public class GxWebSession : IGxSession
   {
      readonly HttpContextBase http;
      public GxWebSession( HttpContextBase http ) { this.http = http; }
      public void Set( string key, string value ) { http.Session[key] = value; }
      public string Get( string key ) { return http.Session[key] as string ?? ""; }
   }

   // What the response holds besides the page's HTML: text that is sent even while the HTML output is off, and headers.
   public class GxWebResponse
   {
      readonly GxContext context;
      public GxWebResponse( GxContext context ) { this.context = context; }
      public void AddString( string text ) { context.buffer.Append(text); }
      public void AppendHeader( string name, string value ) { context.http.Response.AppendHeader(name, value); }
   }

   // The values, properties and grids that an AJAX answer hands back to the client.
   public class HttpAjaxContext
   {
      internal readonly Dictionary<string, string> values = new Dictionary<string, string>();
      internal readonly Dictionary<string, Dictionary<string, string>> props = new Dictionary<string, Dictionary<string, string>>();
      internal readonly Dictionary<string, GXWebGrid> grids = new Dictionary<string, GXWebGrid>();
      internal readonly Dictionary<string, string> commands = new Dictionary<string, string>();

      public void ajax_rsp_assign_attri( string cmpContext, bool isMasterPage, string name, string value ) { values[name] = value; }

      public void ajax_rsp_assign_prop( string cmpContext, bool isMasterPage, string control, string property, string value )
      {
         if ( ! props.ContainsKey(control) ) props[control] = new Dictionary<string, string>();
         props[control][property] = value;
      }

      public void ajax_rsp_assign_grid( string name, GXWebGrid grid ) { grids[name.TrimStart('_')] = grid; }
   }
}
