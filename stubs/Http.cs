// Stand-in for the GeneXus runtime's web panel base (GeneXus.Http): an ASP.NET handler that runs the panel.
using System;
using System.Reflection;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Http
{
   public abstract class GXHttpHandler : IHttpHandler
   {
      protected IGxContext context;
      protected bool IsMain;
      protected bool isStatic;
      bool ajaxCallMode;
      string[] parms;
      int nextPar;

      public bool IsReusable { get { return false; } }

      public void ProcessRequest( HttpContext httpContext ) { webExecute(); }

      public virtual void webExecute( ) { }
      protected virtual void createObjects( ) { }
      public virtual void initialize( ) { }
      public virtual void setparameters( Object[] obj ) { }
      public virtual String getresponse( String sGXDynURL ) { return ""; }

      protected msglist GX_msglist { get { return context.GX_msglist; } }
      GxContext Gx { get { return (GxContext)context; } }

      // The URL's parameters are its query, separated by commas.
      protected string GetNextPar( )
      {
         if ( parms == null ) parms = Gx.http.Request.Url.Query.TrimStart('?').Split(',');
         return nextPar < parms.Length ? HttpUtility.UrlDecode(parms[nextPar++]) : "";
      }

      // The stand-in's client does not encrypt the parameters of its calls.
      protected string DecryptAjaxCall( string parm ) { return parm; }

      // A page request is always valid; an AJAX one carries the GX_SESSION_ID cookie made for this session.
      protected bool IsValidAjaxCall( bool ajax )
      {
         if ( ! ajax ) return true;
         string cookie = context.GetCookie("GX_SESSION_ID");
         bool valid = cookie != "" && Crypto.Decrypt64(cookie, Crypto.GetServerKey()) == Crypto.GetEncryptionKey();
         if ( ! valid ) Gx.http.Response.StatusCode = 403;
         return valid;
      }

      protected void dyncall( string method )
      {
         GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase).Invoke(this, null);
      }

      protected void setAjaxCallMode( ) { ajaxCallMode = true; Gx.ajaxMode = true; }
      protected void setAjaxEventMode( ) { Gx.ajaxMode = true; }
      protected bool isAjaxCallMode( ) { return ajaxCallMode; }
      protected void enableOutput( ) { Gx.outputEnabled = true; }
      protected void disableOutput( ) { Gx.outputEnabled = false; }
      protected string cgiGet( string name ) { return Gx.http.Request.Form[name] ?? ""; }
      protected string formatLink( string link ) { return link; }
      protected string UrlEncode( string text ) { return HttpUtility.UrlEncode(text); }

      // Nothing more to send with the page: the stand-in's client neither encrypts its calls nor keeps a
      // client-side state, and these panels have no web components; the hidden fields carry their state.
      protected void SendAjaxEncryptionKey( ) { }
      protected void SendComponentObjects( ) { }
      protected void SendServerCommands( ) { }
      protected void SendState( ) { }

      protected void AddStyleSheetFile( string file, string query ) { Gx.AddStyleSheet(file, query); }
      protected void AddThemeStyleSheetFile( string folder, string file, string query ) { Gx.AddStyleSheet(folder + file, query); }
      protected void flushBuffer( ) { Gx.Flush(); }
      protected Object getParm( Object[] obj, int index ) { return obj[index]; }
   }
}
