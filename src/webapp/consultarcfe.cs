/*
 * Serves a web page where a visitor enters lookup criteria for an electronic receipt (emitter RUT,
 * document type, receptor document, series and number, total, emission date range and security
 * code) and gets back a grid of matching FECab rows. Each row carries an image link to the receipt
 * detail page. A request enters through webExecute: INITWEB reads positional URL parameters or
 * routes one of several Ajax modes, PA6T2 fills the combo boxes, WS6T2 runs the start routine,
 * reads the posted fields and dispatches the posted event, and WE6T2 reloads the grid and closes
 * the form. RF6T2 fills the grid by scanning every FECab row through cursor 0 of
 * consultarcfe__default, and E126T2 keeps only the rows that pass the filter. Filter values, row
 * attributes and grid row counters are instance fields shared by these steps, so the order
 * matters: STRUP6T0 must read the posted values before E116T2 and E126T2 use them.
 */
using System;
using System.Data.SqlClient;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Http;
using GeneXus.WebControls;
using GeneXus.Encryption;
namespace GeneXus.Programs {
/// <summary>
/// Page handler for the receipt lookup. Implementing IRequiresSessionState gives the handler the
/// ASP.NET session, which E136T2 uses to pass the chosen row's keys to consultacomprobante.aspx.
/// </summary>
public class consultarcfe : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
{
   /// <summary>
   /// Standalone entry point. It builds its own context and loads the data stores, so IsMain is set
   /// and cleanup later closes the connections this instance opened.
   /// </summary>
   public consultarcfe( )
   {
      context = new GxContext( );
      // The data stores must be loaded before GetDataStore can return the Default store on the
      // next line.
      DataStoreUtil.LoadDataStores( context);
		dsDefault = context.GetDataStore("Default");
		IsMain = true;
      context.SetDefaultTheme("Classic");
   }

   /// <summary>
   /// Embedded entry point. It reuses the caller's context, and IsMain stays false so cleanup
   /// leaves the caller's connections open.
   /// </summary>
   public consultarcfe( IGxContext context )
   {
      this.context = context;
      IsMain = false;
	  dsDefault = context.GetDataStore("Default");
   }

   public void release( )
   {
   }

   /// <summary>
   /// Runs the page with the seven positional values a URL would carry, in the order INITWEB and
   /// setparameters use. The values are copied into fields, the page runs, and the fields are
   /// copied back, so the caller sees any change made during the run. For example, E146T2, when it
   /// runs, replaces an EmpresaID of 0 with 1 and sets the emitter RUT parameter from the company
   /// row.
   /// </summary>
   public void execute( ref long aP0_EmpresaID ,
                        ref long aP1_FEEmiRucEmisorPar ,
                        ref short aP2_FEIDDocTipoCFEPar ,
                        ref string aP3_FEIDDocSeriePar ,
                        ref int aP4_FEIDDocNroPar ,
                        ref decimal aP5_FETotMntTotalPar ,
                        ref string aP6_FEHashPar )
   {
      this.AV9EmpresaID = aP0_EmpresaID;
      this.AV12FEEmiRucEmisorPar = aP1_FEEmiRucEmisorPar;
      this.AV21FEIDDocTipoCFEPar = aP2_FEIDDocTipoCFEPar;
      this.AV19FEIDDocSeriePar = aP3_FEIDDocSeriePar;
      this.AV17FEIDDocNroPar = aP4_FEIDDocNroPar;
      this.AV24FETotMntTotalPar = aP5_FETotMntTotalPar;
      this.AV15FEHashPar = aP6_FEHashPar;
      executePrivate();
      aP0_EmpresaID=this.AV9EmpresaID;
      aP1_FEEmiRucEmisorPar=this.AV12FEEmiRucEmisorPar;
      aP2_FEIDDocTipoCFEPar=this.AV21FEIDDocTipoCFEPar;
      aP3_FEIDDocSeriePar=this.AV19FEIDDocSeriePar;
      aP4_FEIDDocNroPar=this.AV17FEIDDocNroPar;
      aP5_FETotMntTotalPar=this.AV24FETotMntTotalPar;
      aP6_FEHashPar=this.AV15FEHashPar;
   }

   private void executePrivate( )
   {
      isStatic = false;
      webExecute();
   }

   /// <summary>
   /// Creates the two combo boxes. PA6T2, the grid-refresh branch of INITWEB and sendrow_582 all
   /// add items to them, so this must run before any of those; webExecute and setparameters call it
   /// first.
   /// </summary>
   protected override void createObjects( )
   {
      cmbavFeiddoctipocfe = new GXCombobox();
      cmbFEIDDocTipoCFE = new GXCombobox();
   }

   /// <summary>
   /// Chooses how to handle the request from its first URL parameter, after decrypting it. The
   /// dyncall, gxajaxNewRow_Grid1 and gxajaxGridRefresh_Grid1 modes are answered here and return
   /// early. gxajaxEvt switches to event mode and moves on to the next parameter; anything else is
   /// a normal page request. In both of those last cases the remaining parameters are parsed as the
   /// seven page inputs. The whole block is skipped when nGotPars is non-zero, which getresponse
   /// sets because embedded calls receive their values through setparameters.
   /// </summary>
   protected void INITWEB( )
   {
      context.SetDefaultTheme("Classic");
      initialize_properties();
      if ( nGotPars == 0 )
      {
         entryPointCalled = false;
         gxfirstwebparm = GetNextPar();
         // The raw value is kept because the decrypted one is only used to detect the mode. A
         // normal request restores the raw value in the final else branch and parses it as
         // EmpresaID.
         gxfirstwebparm_bkp = gxfirstwebparm;
         gxfirstwebparm = DecryptAjaxCall( gxfirstwebparm);
         // dyncall runs the dynamic call named by the next parameter and ends the request.
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            setAjaxCallMode();
            // A call that fails IsValidAjaxCall sets GxWebError and returns without running the
            // requested action; each Ajax branch below does the same.
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            dyncall( GetNextPar( )) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
         {
            setAjaxEventMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            // In event mode the token after gxajaxEvt takes the place of the first parameter, so
            // the positional parsing further down starts from it.
            gxfirstwebparm = GetNextPar( );
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewRow_Grid1") == 0 )
         {
            // New-row mode reads, in order, the current row count, the index of the first row to
            // send, the same index as a zero-padded string and the display image value. It then
            // sends the rows and ends the request.
            nRC_Grid1 = (short)(NumberUtil.Val( GetNextPar( ), "."));
            nGXsfl_58_idx = (short)(NumberUtil.Val( GetNextPar( ), "."));
            sGXsfl_58_idx = GetNextPar( );
            AV8Display = GetNextPar( );
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            gxnrGrid1_newrow( nRC_Grid1, nGXsfl_58_idx, sGXsfl_58_idx, AV8Display) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_Grid1") == 0 )
         {
            context.Gx_err = 0;
            cmbavFeiddoctipocfe.Name = "vFEIDDOCTIPOCFE";
            cmbavFeiddoctipocfe.WebTags = "";
            cmbavFeiddoctipocfe.addItem("101", "Ticket", 0);
            cmbavFeiddoctipocfe.addItem("102", "NC Ticket", 0);
            cmbavFeiddoctipocfe.addItem("103", "ND Ticket", 0);
            cmbavFeiddoctipocfe.addItem("111", "Factura", 0);
            cmbavFeiddoctipocfe.addItem("112", "NC Factura", 0);
            cmbavFeiddoctipocfe.addItem("113", "ND Factura", 0);
            cmbavFeiddoctipocfe.addItem("181", "Remito", 0);
            cmbavFeiddoctipocfe.addItem("182", "Resguardo", 0);
            cmbavFeiddoctipocfe.addItem("201", "Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("202", "NC Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("203", "ND Ticket (cont)", 0);
            cmbavFeiddoctipocfe.addItem("211", "Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("212", "NC Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("213", "ND Factura (cont)", 0);
            cmbavFeiddoctipocfe.addItem("281", "Remito (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("282", "Resguardo (Cont)", 0);
            cmbavFeiddoctipocfe.addItem("121", "Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("122", "NC Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("123", "ND Factura Exportación", 0);
            cmbavFeiddoctipocfe.addItem("124", "Remito Exportación", 0);
            cmbavFeiddoctipocfe.addItem("221", "Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("222", "NC Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("223", "ND Factura Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("224", "Remito Exportación (cont)", 0);
            cmbavFeiddoctipocfe.addItem("131", "Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("132", "NC Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("133", "ND Ticket CA", 0);
            cmbavFeiddoctipocfe.addItem("141", "Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("142", "NC Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("143", "ND Factura CA", 0);
            cmbavFeiddoctipocfe.addItem("0", "* Todos", 0);
            if ( cmbavFeiddoctipocfe.ItemCount > 0 )
            {
               // Passes the current filter type, formatted as a number of up to three digits,
               // through the combo's getValidValue, and echoes the result to the client state.
               AV20FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbavFeiddoctipocfe.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0))), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV20FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0)));
            }
            // The row combo's name carries the zero-padded row suffix; for example, it is
            // FEIDDOCTIPOCFE_0001 when sGXsfl_58_idx is '0001'.
            GXCCtl = "FEIDDOCTIPOCFE_" + sGXsfl_58_idx;
            cmbFEIDDocTipoCFE.Name = GXCCtl;
            cmbFEIDDocTipoCFE.WebTags = "";
            cmbFEIDDocTipoCFE.addItem("101", "Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("102", "NC Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("103", "ND Ticket", 0);
            cmbFEIDDocTipoCFE.addItem("111", "Factura", 0);
            cmbFEIDDocTipoCFE.addItem("112", "NC Factura", 0);
            cmbFEIDDocTipoCFE.addItem("113", "ND Factura", 0);
            cmbFEIDDocTipoCFE.addItem("121", "Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("122", "NC Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("123", "ND Factura Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("124", "Remito Exportación", 0);
            cmbFEIDDocTipoCFE.addItem("131", "Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("132", "NC Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("133", "ND Ticket CA", 0);
            cmbFEIDDocTipoCFE.addItem("141", "E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("142", "NC E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("143", "ND E-Factura CA", 0);
            cmbFEIDDocTipoCFE.addItem("151", "E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("152", "NC E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("153", "ND E-Boleta", 0);
            cmbFEIDDocTipoCFE.addItem("181", "Remito", 0);
            cmbFEIDDocTipoCFE.addItem("182", "Resguardo", 0);
            cmbFEIDDocTipoCFE.addItem("201", "Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("202", "NC Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("203", "ND Ticket (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("211", "Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("212", "NC Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("213", "ND Factura (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("221", "Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("222", "NC Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("223", "ND Factura Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("224", "Remito Exportación (cont)", 0);
            cmbFEIDDocTipoCFE.addItem("231", "Ticke CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("232", "NC eTicket CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("233", "ND eTicket CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("241", "E-Factura CA (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("251", "E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("252", "NC E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("253", "ND E-Boleta (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("281", "Remito (Cont)", 0);
            cmbFEIDDocTipoCFE.addItem("282", "Resguardo (Cont)", 0);
            if ( cmbFEIDDocTipoCFE.ItemCount > 0 )
            {
               A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbFEIDDocTipoCFE.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0))), "."));
               n4FEIDDocTipoCFE = false;
            }
            // The rest of the refresh request is read by position: display image, computed hash,
            // entered hash, row hash, number, series, type and company id. The client must send
            // them in exactly this order.
            AV8Display = GetNextPar( );
            AV14FEHash_Calc = GetNextPar( );
            AV13FEHash = GetNextPar( );
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13FEHash", AV13FEHash);
            A231FEHash = GetNextPar( );
            n231FEHash = false;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
            A6FEIDDocNro = (int)(NumberUtil.Val( GetNextPar( ), "."));
            n6FEIDDocNro = false;
            A5FEIDDocSerie = GetNextPar( );
            n5FEIDDocSerie = false;
            A4FEIDDocTipoCFE = (short)(NumberUtil.Val( GetNextPar( ), "."));
            n4FEIDDocTipoCFE = false;
            A1EmpresaId = (long)(NumberUtil.Val( GetNextPar( ), "."));
            setAjaxCallMode();
            if ( ! IsValidAjaxCall( true) )
            {
               GxWebError = 1;
               return  ;
            }
            // The arguments mirror fields that were just assigned above, and RF6T2 works from
            // those fields.
            gxgrGrid1_refresh( AV8Display, AV14FEHash_Calc, AV13FEHash, A231FEHash, A6FEIDDocNro, A5FEIDDocSerie, A4FEIDDocTipoCFE, A1EmpresaId) ;
            return  ;
         }
         else
         {
            // Plain page request. It is validated with IsValidAjaxCall(false), and the undecrypted
            // first parameter is then restored so it can be parsed as EmpresaID.
            if ( ! IsValidAjaxCall( false) )
            {
               GxWebError = 1;
               return  ;
            }
            gxfirstwebparm = gxfirstwebparm_bkp;
         }
         // Parses the page inputs from the URL in a fixed order: EmpresaID, emitter RUT, document
         // type, series, number, total and hash. For '?5,210000000012,111,A,1234,150.00,xyz' the
         // fields become 5, 210000000012, 111, 'A', 1234, 150.00 and 'xyz'. Each value is also
         // echoed to the client state. RenderHtmlOpenForm rebuilds the form action in this same
         // order, so the two must change together.
         if ( ! ( entryPointCalled ) )
         {
            AV9EmpresaID = (long)(NumberUtil.Val( gxfirstwebparm, "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV9EmpresaID", StringUtil.LTrim( StringUtil.Str( (decimal)(AV9EmpresaID), 18, 0)));
            // When the first parameter is the literal 'viewer', only it is consumed and the other
            // six fields keep their current values.
            if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
            {
               AV12FEEmiRucEmisorPar = (long)(NumberUtil.Val( GetNextPar( ), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV12FEEmiRucEmisorPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV12FEEmiRucEmisorPar), 12, 0)));
               AV21FEIDDocTipoCFEPar = (short)(NumberUtil.Val( GetNextPar( ), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV21FEIDDocTipoCFEPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV21FEIDDocTipoCFEPar), 3, 0)));
               AV19FEIDDocSeriePar = GetNextPar( );
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV19FEIDDocSeriePar", AV19FEIDDocSeriePar);
               AV17FEIDDocNroPar = (int)(NumberUtil.Val( GetNextPar( ), "."));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocNroPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV17FEIDDocNroPar), 7, 0)));
               AV24FETotMntTotalPar = NumberUtil.Val( GetNextPar( ), ".");
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24FETotMntTotalPar", StringUtil.LTrim( StringUtil.Str( AV24FETotMntTotalPar, 18, 2)));
               AV15FEHashPar = GetNextPar( );
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FEHashPar", AV15FEHashPar);
            }
         }
      }
   }

   /// <summary>
   /// Runs one request. Objects are created and initialized while initialized is 0, and INITWEB
   /// routes the call. A non-Ajax call then goes through PA6T2, WS6T2 and WE6T2, and WE6T2 is
   /// skipped if event handling switched the call into Ajax mode. For an Ajax request that gets
   /// this far, the answer is either the JSON state or, when a handler set context.wjLoc (E136T2
   /// does), a redirect. cleanup runs last on every path.
   /// </summary>
   public override void webExecute( )
   {
      if ( initialized == 0 )
      {
         createObjects();
         initialize();
      }
      INITWEB( ) ;
      if ( ! isAjaxCallMode( ) )
      {
         PA6T2( ) ;
         if ( ( GxWebError == 0 ) && ! isAjaxCallMode( ) )
         {
            context.Gx_err = 0;
            WS6T2( ) ;
            if ( ! isAjaxCallMode( ) )
            {
               WE6T2( ) ;
            }
         }
         if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
         {
            enableOutput();
            if ( ! context.isAjaxRequest( ) )
            {
               context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
            }
            // An empty wjLoc means no handler asked to navigate, so the accumulated JSON state is
            // sent. Otherwise output is suppressed and the client is redirected to wjLoc.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
            {
               context.GX_webresponse.AddString(context.getJSONResponse( ));
            }
            else
            {
               if ( context.isAjaxRequest( ) )
               {
                  disableOutput();
               }
               RenderHtmlHeaders( ) ;
               // Redirects to the page the handler chose, then dispatches any queued Ajax
               // commands.
               context.Redirect( context.wjLoc );
               context.DispatchAjaxCommands();
            }
         }
      }
      cleanup();
   }

   /// <summary>
   /// Writes the standard HTML headers with the form's meta items, including the ones START6T2
   /// adds.
   /// </summary>
   protected void RenderHtmlHeaders( )
   {
      GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv);
   }

   /// <summary>
   /// Writes the document head and opens the main form. The form action is consultarcfe.aspx
   /// followed by the seven *Par values, URL-encoded and comma-separated in the order INITWEB
   /// parses them, so a postback arrives with the same page inputs. The total is formatted with
   /// StringUtil.Str to 18 positions and two decimals.
   /// </summary>
   protected void RenderHtmlOpenForm( )
   {
      context.WriteHtmlText( "<title>") ;
      context.SendWebValue( "ConsultarCFE") ;
      context.WriteHtmlTextNl( "</title>") ;
      // A non-empty sDynURL, which getresponse sets, becomes the document's base URL.
      if ( StringUtil.Len( sDynURL) > 0 )
      {
         context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
      }
      define_styles( ) ;
      // Smart devices get their own set of client scripts; both branches add gxtimezone.js and
      // gxcfg.js.
      if ( ! context.isSmartDevice( ) )
      {
         context.AddJavascriptSource("gxtimezone.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxgral.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxcfg.js", "?" + "202162820132155");
      }
      else
      {
         context.AddJavascriptSource("gxtimezone.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxapiSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxfxSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxhtmlSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxtypesSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxpopupSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxfrmutlSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxgridSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("JavaScripTableSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("rijndaelSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxgralSD.js", "?" + context.GetBuildNumber( 80183));
         context.AddJavascriptSource("gxcfg.js", "?" + context.GetBuildNumber( 80183));
      }
      context.AddJavascriptSource("calendar.js", "?" + context.GetBuildNumber( 80183));
      context.AddJavascriptSource("calendar-setup.js", "?" + context.GetBuildNumber( 80183));
      context.AddJavascriptSource("calendar-es.js", "?" + context.GetBuildNumber( 80183));
      context.CloseHtmlHeader();
      // Key handlers on the body pass keyboard events to the client event engine.
      FormProcess = " onkeyup=\"gx.evt.onkeyup(event)\" onkeypress=\"gx.evt.onkeypress(event,true,false)\" onkeydown=\"gx.evt.onkeypress(null,true,false)\"" ;
      context.WriteHtmlText( "<body") ;
      context.WriteHtmlText( " class=\"Form\""+"  style=\"-moz-opacity:0;opacity:0;") ;
      context.WriteHtmlText( "\""+FormProcess+">") ;
      context.skipLines(1);
      context.WriteHtmlTextNl( "<form id=\"MAINFORM\" onsubmit=\"try{return gx.csv.validForm()}catch(e){return true;}\" name=\"MAINFORM\" method=\"post\" class=\"Form\" novalidate action=\""+formatLink("consultarcfe.aspx") + "?" + UrlEncode(""+AV9EmpresaID) + "," + UrlEncode(""+AV12FEEmiRucEmisorPar) + "," + UrlEncode(""+AV21FEIDDocTipoCFEPar) + "," + UrlEncode(StringUtil.RTrim(AV19FEIDDocSeriePar)) + "," + UrlEncode(""+AV17FEIDDocNroPar) + "," + UrlEncode(StringUtil.Str(AV24FETotMntTotalPar, 18, 2)) + "," + UrlEncode(StringUtil.RTrim(AV15FEHashPar)) +"\">") ;
      // Empty hidden fields that the client fills before posting; EVT6T2 reads _EventName,
      // _EventGridId and _EventRowId from them.
      GxWebStd.gx_hidden_field( context, "_EventName", "");
      GxWebStd.gx_hidden_field( context, "_EventGridId", "");
      GxWebStd.gx_hidden_field( context, "_EventRowId", "");
   }

   /// <summary>
   /// Writes the hidden fields that carry state across a postback, then the client state and the
   /// closing tags. STRUP6T0 reads back nRC_Grid1 and the seven page inputs under these exact
   /// names. It parses them with CToN using the same separator arguments given to NToC here, so a
   /// name or format changed on one side must also change on the other.
   /// </summary>
   protected void RenderHtmlCloseForm6T2( )
   {
      GxWebStd.gx_hidden_field( context, "nRC_Grid1", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_Grid1), 4, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vEMPRESAID", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV9EmpresaID), 18, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vFEEMIRUCEMISORPAR", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV12FEEmiRucEmisorPar), 12, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vFEIDDOCTIPOCFEPAR", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV21FEIDDocTipoCFEPar), 3, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vFEIDDOCSERIEPAR", StringUtil.RTrim( AV19FEIDDocSeriePar));
      GxWebStd.gx_hidden_field( context, "vFEIDDOCNROPAR", StringUtil.LTrim( StringUtil.NToC( (decimal)(AV17FEIDDocNroPar), 7, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "vFETOTMNTTOTALPAR", StringUtil.LTrim( StringUtil.NToC( AV24FETotMntTotalPar, 18, 2, ",", "")));
      GxWebStd.gx_hidden_field( context, "vFEHASHPAR", StringUtil.RTrim( AV15FEHashPar));
      GxWebStd.gx_hidden_field( context, "vFEHASH_CALC", StringUtil.RTrim( AV14FEHash_Calc));
      GxWebStd.gx_hidden_field( context, "FEHASH", StringUtil.RTrim( A231FEHash));
      GxWebStd.gx_hidden_field( context, "FEEMIRUCEMISOR", StringUtil.LTrim( StringUtil.NToC( (decimal)(A14FEEMIRUCEmisor), 12, 0, ",", "")));
      GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
      SendAjaxEncryptionKey();
      SendComponentObjects();
      SendServerCommands();
      SendState();
      context.WriteHtmlTextNl( "</form>") ;
      include_jscripts( ) ;
      context.WriteHtmlTextNl( "</body>") ;
      context.WriteHtmlTextNl( "</html>") ;
   }

   /// <summary>
   /// Writes the page body in two passes. The first call, while wbLoad is false, writes the
   /// headers, opens the form and renders the layout down to the start of the grid; reaching
   /// wb_table2_80_6T2e then sets wbLoad. Later calls pass false down the table chain, which skips
   /// the markup already written. Once RF6T2 has set wbEnd to 58, a later call closes the grid and
   /// writes the rest of the layout. sendrow_582 calls this before each row, so the first row
   /// triggers the first pass. If no row matches, RF6T2's own call does both passes at once.
   /// </summary>
   protected void WB6T0( )
   {
      // Ajax responses carry JSON instead of markup, so HTML output is disabled.
      if ( context.isAjaxRequest( ) )
      {
         disableOutput();
      }
      if ( ! wbLoad )
      {
         RenderHtmlHeaders( ) ;
         RenderHtmlOpenForm( ) ;
         /* Table start */
         wb_table1_2_6T2( true) ;
      }
      else
      {
         wb_table1_2_6T2( false) ;
      }
   }

   /// <summary>
   /// Second half of the outer table. It passes wbgen on to table 2, so markup is written only when
   /// the caller is writing.
   /// </summary>
   protected void wb_table1_2_6T2e( bool wbgen )
   {
      if ( wbgen )
      {
         /* Table start */
         wb_table2_80_6T2( true) ;
      }
      else
      {
         wb_table2_80_6T2( false) ;
      }
   }

   /// <summary>
   /// End of the layout chain. Setting wbLoad here makes later WB6T0 calls skip the header and form
   /// that are already written.
   /// </summary>
   protected void wb_table2_80_6T2e( bool wbgen )
   {
      if ( wbgen )
      {
      }
      wbLoad = true;
   }

   /// <summary>
   /// Prepares a pass through the page. It resets the layout flags so the layout is written again,
   /// and clears wjLoc and nUserReturn so a previous navigation does not block EVT6T2 or RF6T2. It
   /// also clears wbErr and adds the generator and description meta items. STRUP6T0 then runs the
   /// start routine and reads the posted form.
   /// </summary>
   protected void START6T2( )
   {
      wbLoad = false;
      wbEnd = 0;
      wbStart = 0;
      Form.Meta.addItem("generator", "GeneXus C# 10_2_5-80183", 0) ;
      Form.Meta.addItem("description", "ConsultarCFE", 0) ;
      context.wjLoc = "";
      context.nUserReturn = 0;
      context.wbHandled = 0;
      if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
      {
      }
      wbErr = false;
      STRUP6T0( ) ;
   }

   /// <summary>
   /// START6T2 must come before EVT6T2, because the event handlers read filter values that STRUP6T0
   /// loads from the post.
   /// </summary>
   protected void WS6T2( )
   {
      START6T2( ) ;
      EVT6T2( ) ;
   }

   /// <summary>
   /// Dispatches the event named in the posted _EventName field. This happens only for POST
   /// requests with no pending redirect and no input error from STRUP6T0. The first character is
   /// the event type, and only type 'E' is dispatched. A name ending in '.' is a form event:
   /// 'EENTER.' becomes ENTER and runs E116T2. Otherwise the last four characters are a grid row
   /// suffix: 'EVDISPLAY.CLICK.0003' gives row '0003' and name 'VDISPLAY.CLICK.'. That row's posted
   /// cells are read, and VDISPLAY.CLICK runs E136T2.
   /// </summary>
   protected void EVT6T2( )
   {
      if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
      {
         if ( ( StringUtil.Len( StringUtil.RTrim( context.wjLoc)) == 0 ) && ( context.nUserReturn != 1 ) )
         {
            if ( ! wbErr )
            {
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  // Splits off the type letter; sEvt keeps the rest of the name.
                  sEvtType = StringUtil.Left( sEvt, 1);
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                  {
                     sEvtType = StringUtil.Right( sEvt, 1);
                     if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                     {
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                        // RFR, ENTER and LSCR are form events. Only ENTER runs user code, E116T2,
                        // which computes the alternative security code before WE6T2 filters the
                        // grid.
                        if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                        }
                        else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                        {
                           context.wbHandled = 1;
                           if ( ! wbErr )
                           {
                              Rfr0gs = false;
                              if ( ! ( Rfr0gs ) )
                              {
                                 E116T2 ();
                              }
                              dynload_actions( ) ;
                           }
                        }
                        else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                        {
                           context.wbHandled = 1;
                           dynload_actions( ) ;
                           dynload_actions( ) ;
                        }
                     }
                     else
                     {
                        // Grid events: the row suffix is taken from the last four characters
                        // before the remaining name is tested against the known grid event
                        // prefixes.
                        sEvtType = StringUtil.Right( sEvt, 4);
                        sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-4));
                        if ( ( StringUtil.StrCmp(StringUtil.Left( sEvt, 10), "GRID1.LOAD") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 14), "VDISPLAY.CLICK") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 5), "START") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 6), "CANCEL") == 0 ) || ( StringUtil.StrCmp(StringUtil.Left( sEvt, 14), "VDISPLAY.CLICK") == 0 ) )
                        {
                           // The row suffix is turned back into an index and re-padded, and every
                           // row control name is rebuilt with it, so the cgiGet calls below read
                           // the cells of the clicked row.
                           nGXsfl_58_idx = (short)(NumberUtil.Val( sEvtType, "."));
                           sGXsfl_58_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_58_idx), 4, 0), 4, "0");
                           edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_58_idx;
                           edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_58_idx;
                           edtFECabId_Internalname = "FECABID_"+sGXsfl_58_idx;
                           edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_58_idx;
                           cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_58_idx;
                           edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_58_idx;
                           edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_58_idx;
                           edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_58_idx;
                           edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_58_idx;
                           edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_58_idx;
                           edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_58_idx;
                           edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_58_idx;
                           // The row's cells are parsed from the post: numbers with CToN and dates
                           // with CToD in date format 2. EmpresaId, FEFechaAlta and FECabId come
                           // from the hidden columns, and they are the values E136T2 stores in the
                           // session.
                           A1EmpresaId = (long)(context.localUtil.CToN( cgiGet( edtEmpresaId_Internalname), ",", "."));
                           A2FEFechaAlta = context.localUtil.CToD( cgiGet( edtFEFechaAlta_Internalname), 2);
                           A3FECabId = (long)(context.localUtil.CToN( cgiGet( edtFECabId_Internalname), ",", "."));
                           A7FEIDDocFchEmis = context.localUtil.CToD( cgiGet( edtFEIDDocFchEmis_Internalname), 2);
                           n7FEIDDocFchEmis = false;
                           // The posted combo value also becomes the combo's current value, so the
                           // row keeps its selection.
                           cmbFEIDDocTipoCFE.Name = cmbFEIDDocTipoCFE_Internalname;
                           cmbFEIDDocTipoCFE.CurrentValue = cgiGet( cmbFEIDDocTipoCFE_Internalname);
                           A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbFEIDDocTipoCFE_Internalname), "."));
                           n4FEIDDocTipoCFE = false;
                           A5FEIDDocSerie = cgiGet( edtFEIDDocSerie_Internalname);
                           n5FEIDDocSerie = false;
                           AV8Display = cgiGet( edtavDisplay_Internalname);
                           A6FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtFEIDDocNro_Internalname), ",", "."));
                           n6FEIDDocNro = false;
                           A28FERECRznSocRecep = cgiGet( edtFERECRznSocRecep_Internalname);
                           n28FERECRznSocRecep = false;
                           A27FERECDocRecep = cgiGet( edtFERECDocRecep_Internalname);
                           n27FERECDocRecep = false;
                           A34FETOTTpoMoneda = cgiGet( edtFETOTTpoMoneda_Internalname);
                           n34FETOTTpoMoneda = false;
                           A55FETOTMntPagar = context.localUtil.CToN( cgiGet( edtFETOTMntPagar_Internalname), ",", ".");
                           n55FETOTMntPagar = false;
                           sEvtType = StringUtil.Right( sEvt, 1);
                           if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                           {
                              sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                              if ( StringUtil.StrCmp(sEvt, "GRID1.LOAD") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 E126T2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "VDISPLAY.CLICK") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 E136T2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 // START runs the start routine again, which resets the filters
                                 // from the *Par values.
                                 E146T2 ();
                              }
                              else if ( StringUtil.StrCmp(sEvt, "CANCEL") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* No code required for Cancel button. It is implemented as the Reset button. */
                              }
                              else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                              {
                                 context.wbHandled = 1;
                                 dynload_actions( ) ;
                                 /* No code required for Load Key event. */
                              }
                           }
                           else
                           {
                           }
                        }
                     }
                  }
                  // Any non-empty event name marks the request as handled, whether or not a branch
                  // matched.
                  context.wbHandled = 1;
               }
            }
         }
      }
   }

   /// <summary>
   /// Finishes a non-Ajax request. Unless a handler already redirected, the grid is rebuilt through
   /// Refresh. If that did not redirect either, the hidden state fields and closing tags are
   /// written.
   /// </summary>
   protected void WE6T2( )
   {
      if ( ! GxWebStd.gx_redirect( context) )
      {
         Rfr0gs = true;
         // Refresh runs RF6T2 again, so every full-page request rescans FECab.
         Refresh( ) ;
         if ( ! GxWebStd.gx_redirect( context) )
         {
            RenderHtmlCloseForm6T2( ) ;
         }
      }
   }

   /// <summary>
   /// Per-request setup, guarded by nDonePA so it runs once. It makes sure a GX_SESSION_ID cookie
   /// exists, derives GXKey from it and fills both type combo boxes. On full-page requests it also
   /// puts focus on the emitter RUT field.
   /// </summary>
   protected void PA6T2( )
   {
      if ( nDonePA == 0 )
      {
         // With no cookie yet, one is created from the encryption key, encrypted with the server
         // key.
         if ( StringUtil.StrCmp(context.GetCookie( "GX_SESSION_ID"), "") == 0 )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (short)(0));
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         cmbavFeiddoctipocfe.Name = "vFEIDDOCTIPOCFE";
         cmbavFeiddoctipocfe.WebTags = "";
         cmbavFeiddoctipocfe.addItem("101", "Ticket", 0);
         cmbavFeiddoctipocfe.addItem("102", "NC Ticket", 0);
         cmbavFeiddoctipocfe.addItem("103", "ND Ticket", 0);
         cmbavFeiddoctipocfe.addItem("111", "Factura", 0);
         cmbavFeiddoctipocfe.addItem("112", "NC Factura", 0);
         cmbavFeiddoctipocfe.addItem("113", "ND Factura", 0);
         cmbavFeiddoctipocfe.addItem("181", "Remito", 0);
         cmbavFeiddoctipocfe.addItem("182", "Resguardo", 0);
         cmbavFeiddoctipocfe.addItem("201", "Ticket (cont)", 0);
         cmbavFeiddoctipocfe.addItem("202", "NC Ticket (cont)", 0);
         cmbavFeiddoctipocfe.addItem("203", "ND Ticket (cont)", 0);
         cmbavFeiddoctipocfe.addItem("211", "Factura (cont)", 0);
         cmbavFeiddoctipocfe.addItem("212", "NC Factura (cont)", 0);
         cmbavFeiddoctipocfe.addItem("213", "ND Factura (cont)", 0);
         cmbavFeiddoctipocfe.addItem("281", "Remito (Cont)", 0);
         cmbavFeiddoctipocfe.addItem("282", "Resguardo (Cont)", 0);
         cmbavFeiddoctipocfe.addItem("121", "Factura Exportación", 0);
         cmbavFeiddoctipocfe.addItem("122", "NC Factura Exportación", 0);
         cmbavFeiddoctipocfe.addItem("123", "ND Factura Exportación", 0);
         cmbavFeiddoctipocfe.addItem("124", "Remito Exportación", 0);
         cmbavFeiddoctipocfe.addItem("221", "Factura Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("222", "NC Factura Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("223", "ND Factura Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("224", "Remito Exportación (cont)", 0);
         cmbavFeiddoctipocfe.addItem("131", "Ticket CA", 0);
         cmbavFeiddoctipocfe.addItem("132", "NC Ticket CA", 0);
         cmbavFeiddoctipocfe.addItem("133", "ND Ticket CA", 0);
         cmbavFeiddoctipocfe.addItem("141", "Factura CA", 0);
         cmbavFeiddoctipocfe.addItem("142", "NC Factura CA", 0);
         cmbavFeiddoctipocfe.addItem("143", "ND Factura CA", 0);
         cmbavFeiddoctipocfe.addItem("0", "* Todos", 0);
         if ( cmbavFeiddoctipocfe.ItemCount > 0 )
         {
            AV20FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbavFeiddoctipocfe.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0))), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV20FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0)));
         }
         // Named with the current row suffix, which is '0001' until a grid row has been sent.
         GXCCtl = "FEIDDOCTIPOCFE_" + sGXsfl_58_idx;
         cmbFEIDDocTipoCFE.Name = GXCCtl;
         cmbFEIDDocTipoCFE.WebTags = "";
         cmbFEIDDocTipoCFE.addItem("101", "Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("102", "NC Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("103", "ND Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("111", "Factura", 0);
         cmbFEIDDocTipoCFE.addItem("112", "NC Factura", 0);
         cmbFEIDDocTipoCFE.addItem("113", "ND Factura", 0);
         cmbFEIDDocTipoCFE.addItem("121", "Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("122", "NC Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("123", "ND Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("124", "Remito Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("131", "Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("132", "NC Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("133", "ND Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("141", "E-Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("142", "NC E-Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("143", "ND E-Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("151", "E-Boleta", 0);
         cmbFEIDDocTipoCFE.addItem("152", "NC E-Boleta", 0);
         cmbFEIDDocTipoCFE.addItem("153", "ND E-Boleta", 0);
         cmbFEIDDocTipoCFE.addItem("181", "Remito", 0);
         cmbFEIDDocTipoCFE.addItem("182", "Resguardo", 0);
         cmbFEIDDocTipoCFE.addItem("201", "Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("202", "NC Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("203", "ND Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("211", "Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("212", "NC Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("213", "ND Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("221", "Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("222", "NC Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("223", "ND Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("224", "Remito Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("231", "Ticke CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("232", "NC eTicket CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("233", "ND eTicket CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("241", "E-Factura CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("251", "E-Boleta (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("252", "NC E-Boleta (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("253", "ND E-Boleta (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("281", "Remito (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("282", "Resguardo (Cont)", 0);
         if ( cmbFEIDDocTipoCFE.ItemCount > 0 )
         {
            A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbFEIDDocTipoCFE.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0))), "."));
            n4FEIDDocTipoCFE = false;
         }
         // Focus moves to the emitter RUT field only on full-page loads, not on Ajax requests.
         if ( ! context.isAjaxRequest( ) )
         {
            GX_FocusControl = edtavFeemirucemisor_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
         }
         nDonePA = 1;
      }
   }

   protected void dynload_actions( )
   {
   }

   /// <summary>
   /// Answers a request for more grid rows. It sends rows from the given index up to nRC_Grid1 and
   /// returns the grid as script source. The parameters shadow the fields of the same names, so the
   /// loop advances its own copies while sendrow_582 advances the fields. No cursor is read here,
   /// so the rows carry whatever row attributes are currently in the fields.
   /// </summary>
   protected void gxnrGrid1_newrow( short nRC_Grid1 ,
                                    short nGXsfl_58_idx ,
                                    string sGXsfl_58_idx ,
                                    string AV8Display )
   {
      GxWebStd.set_html_headers( context, 0, "", "");
      edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_58_idx;
      edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_58_idx;
      edtFECabId_Internalname = "FECABID_"+sGXsfl_58_idx;
      edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_58_idx;
      cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_58_idx;
      edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_58_idx;
      edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_58_idx;
      edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_58_idx;
      edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_58_idx;
      edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_58_idx;
      edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_58_idx;
      edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_58_idx;
      while ( nGXsfl_58_idx <= nRC_Grid1 )
      {
         sendrow_582( ) ;
         // With subGrid1_Islastpage at its default 0, the index just increments and the padded
         // suffix follows it: 1, 2, 3 give '0001', '0002', '0003'.
         nGXsfl_58_idx = (short)(((subGrid1_Islastpage==1)&&(nGXsfl_58_idx+1>subGrid1_Recordsperpage( )) ? 1 : nGXsfl_58_idx+1));
         sGXsfl_58_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_58_idx), 4, 0), 4, "0");
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_58_idx;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_58_idx;
         edtFECabId_Internalname = "FECABID_"+sGXsfl_58_idx;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_58_idx;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_58_idx;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_58_idx;
         edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_58_idx;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_58_idx;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_58_idx;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_58_idx;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_58_idx;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_58_idx;
      }
      // The rows go back as the grid's script source, not as HTML.
      context.GX_webresponse.AddString(Grid1Container.ToJavascriptSource());
   }

   /// <summary>
   /// Ajax grid refresh. While RF6T2 runs, a local message list is swapped in so its messages stay
   /// out of the page's list; the original list is then restored and the JSON state is returned.
   /// INITWEB has already stored these values in the fields that RF6T2 reads.
   /// </summary>
   protected void gxgrGrid1_refresh( string AV8Display ,
                                     string AV14FEHash_Calc ,
                                     string AV13FEHash ,
                                     string A231FEHash ,
                                     int A6FEIDDocNro ,
                                     string A5FEIDDocSerie ,
                                     short A4FEIDDocTipoCFE ,
                                     long A1EmpresaId )
   {
      GxWebStd.set_html_headers( context, 0, "", "");
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      RF6T2( ) ;
      context.GX_msglist = BackMsgLst;
      context.GX_webresponse.AddString(context.getJSONResponse());
   }

   protected void Refresh( )
   {
      RF6T2( ) ;
   }

   /// <summary>
   /// Rebuilds the grid: the container is reset and the row index set to 1. If no redirect is
   /// pending, cursor 0 is opened; it returns every FECab row ordered by EmpresaId, document type,
   /// series and number, so all filtering happens in E126T2 rather than in SQL. Each outer
   /// iteration copies the current row into the row fields and calls E126T2, which consumes every
   /// following row with the same four-part key. For keys (1,111,'A',10), (1,111,'A',10),
   /// (1,111,'A',11), the first call handles both rows numbered 10 and the next outer iteration
   /// handles 11.
   /// </summary>
   protected void RF6T2( )
   {
      Grid1Container.AddObjectProperty("GridName", "Grid1");
      Grid1Container.AddObjectProperty("CmpContext", "");
      Grid1Container.AddObjectProperty("InMasterPage", "false");
      // PageSize takes the value of subGrid1_Recordsperpage, which returns -1.
      Grid1Container.PageSize = subGrid1_Recordsperpage( );
      wbStart = 58;
      nGXsfl_58_idx = 1;
      sGXsfl_58_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_58_idx), 4, 0), 4, "0");
      edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_58_idx;
      edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_58_idx;
      edtFECabId_Internalname = "FECABID_"+sGXsfl_58_idx;
      edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_58_idx;
      cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_58_idx;
      edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_58_idx;
      edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_58_idx;
      edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_58_idx;
      edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_58_idx;
      edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_58_idx;
      edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_58_idx;
      edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_58_idx;
      if ( ( StringUtil.Len( StringUtil.RTrim( context.wjLoc)) == 0 ) && ( context.nUserReturn != 1 ) )
      {
         edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_58_idx;
         edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_58_idx;
         edtFECabId_Internalname = "FECABID_"+sGXsfl_58_idx;
         edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_58_idx;
         cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_58_idx;
         edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_58_idx;
         edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_58_idx;
         edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_58_idx;
         edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_58_idx;
         edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_58_idx;
         edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_58_idx;
         edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_58_idx;
         /* Using cursor H006T2 */
         pr_default.execute(0);
         while ( (pr_default.getStatus(0) != 101) )
         {
            BRK6T2 = false;
            A7FEIDDocFchEmis = H006T2_A7FEIDDocFchEmis[0];
            n7FEIDDocFchEmis = H006T2_n7FEIDDocFchEmis[0];
            A27FERECDocRecep = H006T2_A27FERECDocRecep[0];
            n27FERECDocRecep = H006T2_n27FERECDocRecep[0];
            A55FETOTMntPagar = H006T2_A55FETOTMntPagar[0];
            n55FETOTMntPagar = H006T2_n55FETOTMntPagar[0];
            A6FEIDDocNro = H006T2_A6FEIDDocNro[0];
            n6FEIDDocNro = H006T2_n6FEIDDocNro[0];
            A5FEIDDocSerie = H006T2_A5FEIDDocSerie[0];
            n5FEIDDocSerie = H006T2_n5FEIDDocSerie[0];
            A4FEIDDocTipoCFE = H006T2_A4FEIDDocTipoCFE[0];
            n4FEIDDocTipoCFE = H006T2_n4FEIDDocTipoCFE[0];
            A14FEEMIRUCEmisor = H006T2_A14FEEMIRUCEmisor[0];
            // The row's emitter RUT and hash are also echoed to the client state.
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A14FEEMIRUCEmisor", StringUtil.LTrim( StringUtil.Str( (decimal)(A14FEEMIRUCEmisor), 12, 0)));
            n14FEEMIRUCEmisor = H006T2_n14FEEMIRUCEmisor[0];
            A1EmpresaId = H006T2_A1EmpresaId[0];
            A231FEHash = H006T2_A231FEHash[0];
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
            n231FEHash = H006T2_n231FEHash[0];
            A34FETOTTpoMoneda = H006T2_A34FETOTTpoMoneda[0];
            n34FETOTTpoMoneda = H006T2_n34FETOTTpoMoneda[0];
            A28FERECRznSocRecep = H006T2_A28FERECRznSocRecep[0];
            n28FERECRznSocRecep = H006T2_n28FERECRznSocRecep[0];
            A3FECabId = H006T2_A3FECabId[0];
            A2FEFechaAlta = H006T2_A2FEFechaAlta[0];
            /* Execute user event: GRID1.LOAD */
            E126T2 ();
            // E126T2 sets BRK6T2 after reading ahead, so this readNext fires only if E126T2
            // consumed nothing. That keeps the loop from processing the same row again.
            if ( ! ( BRK6T2 ) )
            {
               BRK6T2 = true;
               pr_default.readNext(0);
            }
         }
         // Setting wbEnd to 58 tells the table chain in WB6T0 to close grid 58 and write the rest
         // of the page; nRC_Grid1 is computed there from the row index.
         wbEnd = 58;
         WB6T0( ) ;
      }
   }

   /// <summary>
   /// The grid 1 paging helpers all return -1. subGrid1_Recordsperpage feeds
   /// Grid1Container.PageSize and the index wrap test in sendrow_582 and gxnrGrid1_newrow.
   /// </summary>
   protected int subGrid1_Pagecount( )
   {
      return -1 ;
   }

   protected int subGrid1_Recordcount( )
   {
      return -1 ;
   }

   protected int subGrid1_Recordsperpage( )
   {
      return -1 ;
   }

   protected int subGrid1_Currentpage( )
   {
      return -1 ;
   }

   /// <summary>
   /// Runs the start routine, then on POST reads every filter field back from the form, overriding
   /// what E146T2 just set; a GET keeps E146T2's defaults. A numeric input outside its range adds
   /// GXM_badnum, moves focus to the field, sets wbErr (so EVT6T2 handles no event) and becomes 0.
   /// The ranges are 0 to 999999999999 for RUT, 0 to 9999999 for number and 0 to 999999999999999.99
   /// for total. For example, entering 10000000 as the number exceeds 9999999, so an error is shown
   /// and the number filter becomes 0.
   /// </summary>
   protected void STRUP6T0( )
   {
      /* Before Start, stand alone formulas. */
      context.Gx_err = 0;
      // wbGlbDoneStart is 0 while the start routine runs and 1 afterwards.
      context.wbGlbDoneStart = 0;
      /* Execute user event: START */
      E146T2 ();
      context.wbGlbDoneStart = 1;
      if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
      {
         // The logo path comes back from the hidden field that wb_table1_2_6T2 writes.
         AV10EmpresaLogo = cgiGet( imgavEmpresalogo_Internalname);
         if ( ( context.localUtil.CToN( cgiGet( edtavFeemirucemisor_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavFeemirucemisor_Internalname), ",", ".") > Convert.ToDecimal( 999999999999L )) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFEEMIRUCEMISOR");
            GX_FocusControl = edtavFeemirucemisor_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV11FEEmiRucEmisor = 0;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV11FEEmiRucEmisor", StringUtil.LTrim( StringUtil.Str( (decimal)(AV11FEEmiRucEmisor), 12, 0)));
         }
         else
         {
            AV11FEEmiRucEmisor = (long)(context.localUtil.CToN( cgiGet( edtavFeemirucemisor_Internalname), ",", "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV11FEEmiRucEmisor", StringUtil.LTrim( StringUtil.Str( (decimal)(AV11FEEmiRucEmisor), 12, 0)));
         }
         // The type, receptor document and series filters are taken as posted, without a range
         // check.
         cmbavFeiddoctipocfe.Name = cmbavFeiddoctipocfe_Internalname;
         cmbavFeiddoctipocfe.CurrentValue = cgiGet( cmbavFeiddoctipocfe_Internalname);
         AV20FEIDDocTipoCFE = (short)(NumberUtil.Val( cgiGet( cmbavFeiddoctipocfe_Internalname), "."));
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV20FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0)));
         AV22FERECDocRecep = cgiGet( edtavFerecdocrecep_Internalname);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV22FERECDocRecep", AV22FERECDocRecep);
         AV18FEIDDocSerie = cgiGet( edtavFeiddocserie_Internalname);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FEIDDocSerie", AV18FEIDDocSerie);
         if ( ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", ".") > Convert.ToDecimal( 9999999 )) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFEIDDOCNRO");
            GX_FocusControl = edtavFeiddocnro_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV16FEIDDocNro = 0;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
         }
         else
         {
            AV16FEIDDocNro = (int)(context.localUtil.CToN( cgiGet( edtavFeiddocnro_Internalname), ",", "."));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
         }
         if ( ( context.localUtil.CToN( cgiGet( edtavFetotmnttotal_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavFetotmnttotal_Internalname), ",", ".") > 999999999999999.99m ) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vFETOTMNTTOTAL");
            GX_FocusControl = edtavFetotmnttotal_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV23FETotMntTotal = 0;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23FETotMntTotal", StringUtil.LTrim( StringUtil.Str( AV23FETotMntTotal, 18, 2)));
         }
         else
         {
            AV23FETotMntTotal = context.localUtil.CToN( cgiGet( edtavFetotmnttotal_Internalname), ",", ".");
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23FETotMntTotal", StringUtil.LTrim( StringUtil.Str( AV23FETotMntTotal, 18, 2)));
         }
         // Dates are checked with VCDate in date format 2. An invalid date gives GXM_faildate,
         // sets wbErr and becomes DateTime.MinValue. As bounds in E126T2, a MinValue FI excludes
         // nothing, while a MinValue FF excludes every row dated after it.
         if ( context.localUtil.VCDate( cgiGet( edtavFi_Internalname), 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FI"}), 1, "vFI");
            GX_FocusControl = edtavFi_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV28FI = DateTime.MinValue;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV28FI", context.localUtil.Format(AV28FI, "99/99/99"));
         }
         else
         {
            AV28FI = context.localUtil.CToD( cgiGet( edtavFi_Internalname), 2);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV28FI", context.localUtil.Format(AV28FI, "99/99/99"));
         }
         if ( context.localUtil.VCDate( cgiGet( edtavFf_Internalname), 2) == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"FF"}), 1, "vFF");
            GX_FocusControl = edtavFf_Internalname;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            wbErr = true;
            AV29FF = DateTime.MinValue;
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV29FF", context.localUtil.Format(AV29FF, "99/99/99"));
         }
         else
         {
            AV29FF = context.localUtil.CToD( cgiGet( edtavFf_Internalname), 2);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV29FF", context.localUtil.Format(AV29FF, "99/99/99"));
         }
         // The entered code is read as typed; E126T2 trims it only when comparing it with the
         // computed code.
         AV13FEHash = cgiGet( edtavFehash_Internalname);
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13FEHash", AV13FEHash);
         /* Read saved values. */
         nRC_Grid1 = (short)(context.localUtil.CToN( cgiGet( "nRC_Grid1"), ",", "."));
         AV9EmpresaID = (long)(context.localUtil.CToN( cgiGet( "vEMPRESAID"), ",", "."));
         AV12FEEmiRucEmisorPar = (long)(context.localUtil.CToN( cgiGet( "vFEEMIRUCEMISORPAR"), ",", "."));
         AV21FEIDDocTipoCFEPar = (short)(context.localUtil.CToN( cgiGet( "vFEIDDOCTIPOCFEPAR"), ",", "."));
         AV19FEIDDocSeriePar = cgiGet( "vFEIDDOCSERIEPAR");
         AV17FEIDDocNroPar = (int)(context.localUtil.CToN( cgiGet( "vFEIDDOCNROPAR"), ",", "."));
         AV24FETotMntTotalPar = context.localUtil.CToN( cgiGet( "vFETOTMNTTOTALPAR"), ",", ".");
         AV15FEHashPar = cgiGet( "vFEHASHPAR");
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
      }
      else
      {
         dynload_actions( ) ;
      }
   }

   public void GXEnter( )
   {
      E116T2 ();
      if ( returnInSub )
      {
         pr_default.close(0);
         returnInSub = true;
      }
   }

   /// <summary>
   /// Computes AV14FEHash_Calc, a six-character value derived from the receptor document, which
   /// E126T2 accepts as an alternative to the row's hash prefix. It takes the last six characters
   /// of the trimmed document. Each digit d picks the character at 1-based position d+1 of the key
   /// string assigned on the first line, so digits 0 to 9 map to positions 1 to 10. For
   /// '210012345678' the start is 12-6+1 = 7 and the slice is '345678'. The result is key
   /// characters 4, 5, 6, 7, 8 and 9, in that order.
   /// </summary>
   protected void E116T2( )
   {
      /* Enter Routine */
      AV6clave = "CLAVE_AQUI";
      AV26straux = StringUtil.Trim( AV22FERECDocRecep);
      // Start position of the last six characters. A document shorter than six characters gives 0
      // or less; for example, length 4 gives 4-6+1 = -1.
      AV25inicial = (short)(StringUtil.Len( AV26straux)-6+1);
      AV26straux = StringUtil.Substring( AV26straux, AV25inicial, 6);
      AV14FEHash_Calc = "";
      AV25inicial = 1;
      while ( AV25inicial <= 6 )
      {
         AV27valor = (short)(NumberUtil.Val( StringUtil.Substring( AV26straux, AV25inicial, 1), ".")+1);
         AV14FEHash_Calc = AV14FEHash_Calc + StringUtil.Substring( AV6clave, AV27valor, 1);
         AV25inicial = (short)(AV25inicial+1);
      }
   }

   /// <summary>
   /// Filters the current key group of cursor 0 and sends each passing row to the grid. The loop
   /// runs while the cursor has rows and the buffered key still equals A1EmpresaId,
   /// A4FEIDDocTipoCFE, A5FEIDDocSerie and A6FEIDDocNro. RF6T2 set those from the group's first
   /// row, and they are not reassigned here. Every row read, passing or not, is followed by
   /// readNext and BRK6T2 = true, so RF6T2 knows the cursor has already moved.
   /// </summary>
   private void E126T2( )
   {
      /* Grid1_Load Routine */
      while ( (pr_default.getStatus(0) != 101) && ( H006T2_A1EmpresaId[0] == A1EmpresaId ) && ( H006T2_A4FEIDDocTipoCFE[0] == A4FEIDDocTipoCFE ) && ( StringUtil.StrCmp(H006T2_A5FEIDDocSerie[0], A5FEIDDocSerie) == 0 ) && ( H006T2_A6FEIDDocNro[0] == A6FEIDDocNro ) )
      {
         BRK6T2 = false;
         A7FEIDDocFchEmis = H006T2_A7FEIDDocFchEmis[0];
         n7FEIDDocFchEmis = H006T2_n7FEIDDocFchEmis[0];
         A27FERECDocRecep = H006T2_A27FERECDocRecep[0];
         n27FERECDocRecep = H006T2_n27FERECDocRecep[0];
         A55FETOTMntPagar = H006T2_A55FETOTMntPagar[0];
         n55FETOTMntPagar = H006T2_n55FETOTMntPagar[0];
         A14FEEMIRUCEmisor = H006T2_A14FEEMIRUCEmisor[0];
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A14FEEMIRUCEmisor", StringUtil.LTrim( StringUtil.Str( (decimal)(A14FEEMIRUCEmisor), 12, 0)));
         n14FEEMIRUCEmisor = H006T2_n14FEEMIRUCEmisor[0];
         A231FEHash = H006T2_A231FEHash[0];
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A231FEHash", A231FEHash);
         n231FEHash = H006T2_n231FEHash[0];
         A34FETOTTpoMoneda = H006T2_A34FETOTTpoMoneda[0];
         n34FETOTTpoMoneda = H006T2_n34FETOTTpoMoneda[0];
         A28FERECRznSocRecep = H006T2_A28FERECRznSocRecep[0];
         n28FERECRznSocRecep = H006T2_n28FERECRznSocRecep[0];
         A3FECabId = H006T2_A3FECabId[0];
         A2FEFechaAlta = H006T2_A2FEFechaAlta[0];
         // A row passes only if all of these hold: type equal or filter 0; series equal or filter
         // blank; number equal or filter 0; company equal to AV9EmpresaID; amount to pay equal or
         // filter 0; receptor filter and hash filter both non-empty; emission date from FI to FF
         // inclusive; emitter RUT equal, with 0 not acting as a wildcard; receptor document equal.
         // Finally, either the first six characters of the stored and entered hashes match, or the
         // trimmed entry equals AV14FEHash_Calc. For example, an entry 'ABC123XYZ' matches a
         // stored hash starting with 'ABC123'.
         if ( ( (A4FEIDDocTipoCFE==AV20FEIDDocTipoCFE) || (AV20FEIDDocTipoCFE==0) ) && ( (StringUtil.StrCmp(A5FEIDDocSerie, AV18FEIDDocSerie)==0) || (StringUtil.StrCmp(StringUtil.Trim( AV18FEIDDocSerie), "")==0) ) && ( (A6FEIDDocNro==AV16FEIDDocNro) || (AV16FEIDDocNro==0) ) && ( A1EmpresaId == AV9EmpresaID ) && ( (A55FETOTMntPagar==AV23FETotMntTotal) || (AV23FETotMntTotal==Convert.ToDecimal(0)) ) && ( StringUtil.StrCmp(AV22FERECDocRecep, "") != 0 ) && ( StringUtil.StrCmp(AV13FEHash, "") != 0 ) && ( (A7FEIDDocFchEmis >= AV28FI) && (A7FEIDDocFchEmis <= AV29FF) ) && ( A14FEEMIRUCEmisor == AV11FEEmiRucEmisor ) && ( StringUtil.StrCmp(A27FERECDocRecep, AV22FERECDocRecep) == 0 ) && ( StringUtil.StrCmp(StringUtil.Substring( A231FEHash, 1, 6), StringUtil.Substring( AV13FEHash, 1, 6)) == 0 || StringUtil.StrCmp(StringUtil.Trim( AV13FEHash), AV14FEHash_Calc) == 0 ) )
         {
            if ( wbStart != -1 )
            {
               wbStart = 58;
            }
            // sendrow_582 writes the row from the fields just copied.
            sendrow_582( ) ;
         }
         BRK6T2 = true;
         pr_default.readNext(0);
      }
   }

   /// <summary>
   /// Handles a click on a row's display image. It stores the row's EmpresaId, FEFechaAlta (date
   /// format 2 with '/') and FECabId in the session under EMPRESAID, FEFECHAALTA and FECABID, then
   /// sets wjLoc to consultacomprobante.aspx. The values are the row cells EVT6T2 read from the
   /// post. When webExecute sees a non-empty wjLoc on an Ajax request, it redirects there instead
   /// of returning JSON.
   /// </summary>
   protected void E136T2( )
   {
      /* Vdisplay_Click Routine */
      AV5websession.Set("EMPRESAID", StringUtil.Str( (decimal)(A1EmpresaId), 18, 0));
      AV5websession.Set("FEFECHAALTA", context.localUtil.DToC( A2FEFechaAlta, 2, "/"));
      AV5websession.Set("FECABID", StringUtil.Str( (decimal)(A3FECabId), 15, 0));
      context.wjLoc = formatLink("consultacomprobante.aspx") ;
      context.wjLocDisableFrm = 1;
   }

   protected void GXStart( )
   {
      /* Start Routine */
      E146T2 ();
      if ( returnInSub )
      {
         pr_default.close(0);
         returnInSub = true;
      }
   }

   /// <summary>
   /// Start routine, run by STRUP6T0 on every full-page pass. An EmpresaID of 0 becomes 1. The
   /// company row is read through cursor 1, taking only the first row. It supplies the logo and
   /// sets both the emitter RUT parameter and the RUT filter to the company RUC; if no row exists,
   /// those fields keep their earlier values. The date range becomes the 180 days ending on the
   /// server date. Every other filter is copied from its *Par counterpart, so URL values prefill
   /// the form.
   /// </summary>
   protected void E146T2( )
   {
      /* Start Routine */
      if ( 0L == AV9EmpresaID )
      {
         AV9EmpresaID = 1;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV9EmpresaID", StringUtil.LTrim( StringUtil.Str( (decimal)(AV9EmpresaID), 18, 0)));
      }
      // The display image for the row link comes from the theme. AV33Display_GXI holds its URL
      // form, which sendrow_582 uses when AV8Display is blank.
      AV8Display = context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( ));
      AV33Display_GXI = GXDbFile.PathToUrl( context.GetImagePath( "f11923b6-6acd-4a79-bfc0-0cfc6f3bced5", "", context.GetTheme( )));
      /* Using cursor H006T3 */
      pr_default.execute(1, new Object[] {AV9EmpresaID});
      while ( (pr_default.getStatus(1) != 101) )
      {
         A1EmpresaId = H006T3_A1EmpresaId[0];
         A40000EmpresaLogo_GXI = H006T3_A40000EmpresaLogo_GXI[0];
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A40000EmpresaLogo_GXI", A40000EmpresaLogo_GXI);
         n40000EmpresaLogo_GXI = H006T3_n40000EmpresaLogo_GXI[0];
         A169EmpresaRUC = H006T3_A169EmpresaRUC[0];
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A169EmpresaRUC", StringUtil.LTrim( StringUtil.Str( (decimal)(A169EmpresaRUC), 12, 0)));
         A333EmpresaLogo = H006T3_A333EmpresaLogo[0];
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "A333EmpresaLogo", A333EmpresaLogo);
         n333EmpresaLogo = H006T3_n333EmpresaLogo[0];
         AV10EmpresaLogo = A333EmpresaLogo;
         // The logo bitmap uses the local path, converted to a relative URL, when AV10EmpresaLogo
         // is non-blank; otherwise it uses the stored _GXI URL.
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, imgavEmpresalogo_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV10EmpresaLogo)) ? AV35Empresalogo_GXI : context.convertURL( context.PathToRelativeUrl( AV10EmpresaLogo))));
         AV35Empresalogo_GXI = A40000EmpresaLogo_GXI;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, imgavEmpresalogo_Internalname, "Bitmap", (String.IsNullOrEmpty(StringUtil.RTrim( AV10EmpresaLogo)) ? AV35Empresalogo_GXI : context.convertURL( context.PathToRelativeUrl( AV10EmpresaLogo))));
         // Both RUT fields take the company RUC. On POST, STRUP6T0 then replaces the filter value
         // with the posted one.
         AV12FEEmiRucEmisorPar = A169EmpresaRUC;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV12FEEmiRucEmisorPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV12FEEmiRucEmisorPar), 12, 0)));
         AV11FEEmiRucEmisor = A169EmpresaRUC;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV11FEEmiRucEmisor", StringUtil.LTrim( StringUtil.Str( (decimal)(AV11FEEmiRucEmisor), 12, 0)));
         /* Exiting from a For First loop. */
         break;
      }
      // Closed here because cleanup closes only cursor 0.
      pr_default.close(1);
      // FI is the server date minus 180 days and FF is the server date; E126T2 treats both bounds
      // as inclusive.
      AV28FI = DateTimeUtil.DAdd( DateTimeUtil.ServerDate( context, "DEFAULT"), -(180));
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV28FI", context.localUtil.Format(AV28FI, "99/99/99"));
      AV29FF = DateTimeUtil.ServerDate( context, "DEFAULT");
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV29FF", context.localUtil.Format(AV29FF, "99/99/99"));
      // The filters are prefilled from the page inputs; on POST, the posted form values replace
      // them afterwards.
      AV13FEHash = AV15FEHashPar;
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV13FEHash", AV13FEHash);
      AV16FEIDDocNro = AV17FEIDDocNroPar;
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV16FEIDDocNro", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16FEIDDocNro), 7, 0)));
      AV18FEIDDocSerie = AV19FEIDDocSeriePar;
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18FEIDDocSerie", AV18FEIDDocSerie);
      AV20FEIDDocTipoCFE = AV21FEIDDocTipoCFEPar;
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV20FEIDDocTipoCFE", StringUtil.LTrim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0)));
      AV23FETotMntTotal = AV24FETotMntTotalPar;
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV23FETotMntTotal", StringUtil.LTrim( StringUtil.Str( AV23FETotMntTotal, 18, 2)));
   }

   /// <summary>
   /// Table 2 is an empty table with one row of two cells that closes the layout. It writes only
   /// when wbgen is true, and both branches pass on to wb_table2_80_6T2e.
   /// </summary>
   protected void wb_table2_80_6T2( bool wbgen )
   {
      if ( wbgen )
      {
         /* Table start */
         sStyleString = "";
         GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
         context.WriteHtmlText( "<tbody>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "</tbody>") ;
         context.WriteHtmlText( "</table>") ;
         wb_table2_80_6T2e( true) ;
      }
      else
      {
         wb_table2_80_6T2e( false) ;
      }
   }

   /// <summary>
   /// Outer layout table, 350 px wide and centred. It holds the company logo at 349 by 185 px, the
   /// heading text, and a cell containing the filter table built by wb_table3_11_6T2. With wbgen
   /// false nothing is written and control passes straight down the chain.
   /// </summary>
   protected void wb_table1_2_6T2( bool wbgen )
   {
      if ( wbgen )
      {
         /* Table start */
         sStyleString = "";
         sStyleString = sStyleString + " width: " + StringUtil.LTrim( StringUtil.Str( (decimal)(350), 10, 0)) + "px;";
         GxWebStd.gx_table_start( context, tblTable3_Internalname, tblTable3_Internalname, "", "Table", 0, "center", "", 1, 2, sStyleString, "", 0);
         context.WriteHtmlText( "<tbody>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " data-align=") ;
         context.WriteHtmlText( "\"center\" ") ;
         context.WriteHtmlText( " style=\"") ;
         context.WriteHtmlText( "text-align:-khtml-center;text-align:-moz-center;text-align:-webkit-center;") ;
         context.WriteHtmlText( "height:100px") ;
         context.WriteHtmlText( "\"") ;
         context.WriteHtmlText( ">") ;
         context.WriteHtmlText( "<p>") ;
         // The logo path is also kept in a hidden field so STRUP6T0 can read it back on POST.
         GxWebStd.gx_hidden_field( context, imgavEmpresalogo_Internalname, AV10EmpresaLogo);
         ClassString = "ImageAttribute";
         StyleString = "";
         // IsBlob is true when a local logo path is set, or when both the path and the URL are
         // blank. It is false only when the path is blank and a URL is present.
         AV10EmpresaLogo_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV10EmpresaLogo))&&String.IsNullOrEmpty(StringUtil.RTrim( AV35Empresalogo_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV10EmpresaLogo)));
         GxWebStd.gx_bitmap( context, imgavEmpresalogo_Internalname, (String.IsNullOrEmpty(StringUtil.RTrim( AV10EmpresaLogo)) ? AV35Empresalogo_GXI : context.PathToRelativeUrl( AV10EmpresaLogo)), "", "", "", context.GetTheme( ), 1, 0, "", "", 1, 1, 349, "px", 185, "px", 0, 0, 0, "", "", StyleString, ClassString, "", "", "", "''", "", 1, AV10EmpresaLogo_IsBlob, false, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</p>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         /* Text block */
         ClassString = "TextBlock";
         StyleString = "font-family:'Microsoft Sans Serif'; font-size:9.0pt; font-weight:bold; font-style:normal;";
         GxWebStd.gx_label_ctrl( context, lblTextblock1_Internalname, "Consulte aquí su comprobante", "", "", lblTextblock1_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " data-align=") ;
         context.WriteHtmlText( "\"center\" ") ;
         context.WriteHtmlText( " style=\"") ;
         context.WriteHtmlText( "text-align:-khtml-center;text-align:-moz-center;text-align:-webkit-center;") ;
         context.WriteHtmlText( "height:100px") ;
         context.WriteHtmlText( "\"") ;
         context.WriteHtmlText( ">") ;
         wb_table3_11_6T2( true) ;
      }
      else
      {
         wb_table3_11_6T2( false) ;
      }
   }

   /// <summary>
   /// Closes the outer cell of the filter table and writes the remaining rows of the outer table,
   /// then continues to its closing half.
   /// </summary>
   protected void wb_table3_11_6T2e( bool wbgen )
   {
      if ( wbgen )
      {
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " data-align=") ;
         context.WriteHtmlText( "\"right\" ") ;
         context.WriteHtmlText( " style=\"") ;
         context.WriteHtmlText( "text-align:-khtml-right;text-align:-moz-right;text-align:-webkit-right") ;
         context.WriteHtmlText( "\"") ;
         context.WriteHtmlText( ">") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "</tbody>") ;
         context.WriteHtmlText( "</table>") ;
         wb_table1_2_6T2e( true) ;
      }
      else
      {
         wb_table1_2_6T2e( false) ;
      }
   }

   /// <summary>
   /// Filter table. It holds labelled inputs for emitter RUT, document type, receptor document,
   /// series and number, total, date range and security code, plus the Consultar button, the
   /// message list and grid 1. Field widths follow the server checks in STRUP6T0: 12 digits for
   /// RUT, 7 for number and 18 with two decimals for total. The grid part is written only on the
   /// first pass. When wbEnd is 58, the grid is closed and the row count recorded, whatever the
   /// value of wbgen.
   /// </summary>
   protected void wb_table3_11_6T2( bool wbgen )
   {
      if ( wbgen )
      {
         /* Table start */
         sStyleString = "";
         GxWebStd.gx_table_start( context, tblTable1_Internalname, tblTable1_Internalname, "", "Table", 0, "left", "", 1, 2, sStyleString, "", 0);
         context.WriteHtmlText( "<tbody>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " colspan=\"2\" ") ;
         context.WriteHtmlText( ">") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         /* Text block */
         ClassString = "TextBlock";
         StyleString = "";
         GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, "RUT:", "", "", lblTextblock2_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 18,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         // The client validates the value as an integer on blur; the server still range-checks it
         // in STRUP6T0.
         GxWebStd.gx_single_line_edit( context, edtavFeemirucemisor_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV11FEEmiRucEmisor), 12, 0, ",", "")), StringUtil.LTrim( context.localUtil.Format( (decimal)(AV11FEEmiRucEmisor), "ZZZZZZZZZZZ9")), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\"gx.num.valid_integer( this,'.');;gx.evt.onblur(18);\"", "", "", "", "", "", edtavFeemirucemisor_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 12, "chr", 1, "row", 12, 0, 0, 0, 1, -1, 0, true, "", "right", "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "&nbsp;*") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         /* Text block */
         ClassString = "TextBlock";
         StyleString = "";
         GxWebStd.gx_label_ctrl( context, lblTextblock3_Internalname, "Tipo de Documento:", "", "", lblTextblock3_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         /* ComboBox */
         ClassString = "Attribute";
         StyleString = "";
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 23,'',false,'"+sGXsfl_58_idx+"',0)\"";
         // Type combo built from the list PA6T2 loaded, with the current filter selected. Its
         // items are also sent as Values in the Ajax state.
         GxWebStd.gx_combobox_ctrl1( context, cmbavFeiddoctipocfe, cmbavFeiddoctipocfe_Internalname, StringUtil.Trim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0)), 1, cmbavFeiddoctipocfe_Jsonclick, 0, "", "int", "", 1, 1, 0, 0, 3, "chr", 0, "", StyleString, ClassString, TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\";gx.evt.onblur(23);\"", "", true, "HLP_ConsultarCFE.htm");
         cmbavFeiddoctipocfe.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(AV20FEIDDocTipoCFE), 3, 0));
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbavFeiddoctipocfe_Internalname, "Values", cmbavFeiddoctipocfe.ToJavascriptSource());
         context.WriteHtmlText( "&nbsp;*") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "RUT Receptor:") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 28,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         // Receptor document, up to 20 characters. E126T2 requires it to be non-empty and equal to
         // the row's value, and E116T2 derives the computed code from its last six characters.
         GxWebStd.gx_single_line_edit( context, edtavFerecdocrecep_Internalname, StringUtil.RTrim( AV22FERECDocRecep), StringUtil.RTrim( context.localUtil.Format( AV22FERECDocRecep, "")), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\";gx.evt.onblur(28);\"", "", "", "", "", "", edtavFerecdocrecep_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 20, "chr", 1, "row", 20, 0, 0, 0, 1, -1, -1, true, "", "left", "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "&nbsp; *") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "Serie/Numero:") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 32,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         // Series, up to 2 characters; E126T2 treats a blank series as any series.
         GxWebStd.gx_single_line_edit( context, edtavFeiddocserie_Internalname, StringUtil.RTrim( AV18FEIDDocSerie), StringUtil.RTrim( context.localUtil.Format( AV18FEIDDocSerie, "")), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\";gx.evt.onblur(32);\"", "", "", "", "", "", edtavFeiddocserie_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 2, "chr", 1, "row", 2, 0, 0, 0, 1, -1, -1, true, "", "left", "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "&nbsp; ") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 33,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         // Number, up to 7 digits; E126T2 treats 0 as any number.
         GxWebStd.gx_single_line_edit( context, edtavFeiddocnro_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV16FEIDDocNro), 7, 0, ",", "")), StringUtil.LTrim( context.localUtil.Format( (decimal)(AV16FEIDDocNro), "ZZZZZZ9")), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\"gx.num.valid_integer( this,'.');;gx.evt.onblur(33);\"", "", "", "", "", "", edtavFeiddocnro_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 7, "chr", 1, "row", 7, 0, 0, 0, 1, -1, 0, true, "", "right", "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         /* Text block */
         ClassString = "TextBlock";
         StyleString = "";
         GxWebStd.gx_label_ctrl( context, lblTextblock6_Internalname, "Monto Total:", "", "", lblTextblock6_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 38,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         // Total with two decimals, validated on the client with '.' as the decimal separator;
         // E126T2 treats 0 as any amount.
         GxWebStd.gx_single_line_edit( context, edtavFetotmnttotal_Internalname, StringUtil.LTrim( StringUtil.NToC( AV23FETotMntTotal, 18, 2, ",", "")), StringUtil.LTrim( context.localUtil.Format( AV23FETotMntTotal, "ZZZZZZZZZZZZZZ9.99")), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\"gx.num.valid_decimal( this, '.',',','2');;gx.evt.onblur(38);\"", "", "", "", "", "", edtavFetotmnttotal_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 18, "chr", 1, "row", 18, 0, 0, 0, 1, -1, 0, true, "", "right", "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "Periodo de comprobantes:") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 42,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         context.WriteHtmlText( "<div id=\""+edtavFi_Internalname+"_dp_container"+"\" class=\"dp_container\" style=\"white-space:nowrap;display:inline;\">") ;
         // Dates are shown and validated as 99/99/99 in day-month-year order, each with a
         // date-picker trigger image next to it.
         GxWebStd.gx_single_line_edit( context, edtavFi_Internalname, context.localUtil.Format(AV28FI, "99/99/99"), context.localUtil.Format( AV28FI, "99/99/99"), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);;gx.evt.onblur(42);\"", "", "", "", "", "", edtavFi_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 8, "chr", 1, "row", 8, 0, 0, 0, 1, -1, 0, true, "", "right", "HLP_ConsultarCFE.htm");
         GxWebStd.gx_bitmap( context, edtavFi_Internalname+"_dp_trigger", context.GetImagePath( "61b9b5d3-dff6-4d59-9b00-da61bc2cbe93", "", context.GetTheme( )), "", "", "", "", 1, 0, "Date selector", "Date selector", 0, 1, 0, "", 0, "", 0, 0, 0, "", "", "cursor: pointer;vertical-align:text-bottom", "", "", "", "", "", "", 1, false, false, "HLP_ConsultarCFE.htm");
         context.WriteHtmlTextNl( "</div>") ;
         context.WriteHtmlText( "&nbsp; -&nbsp;&nbsp; ") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 43,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         context.WriteHtmlText( "<div id=\""+edtavFf_Internalname+"_dp_container"+"\" class=\"dp_container\" style=\"white-space:nowrap;display:inline;\">") ;
         GxWebStd.gx_single_line_edit( context, edtavFf_Internalname, context.localUtil.Format(AV29FF, "99/99/99"), context.localUtil.Format( AV29FF, "99/99/99"), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\"gx.date.valid_date(this, 8,'DMY',0,24,'spa',false,0);;gx.evt.onblur(43);\"", "", "", "", "", "", edtavFf_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 8, "chr", 1, "row", 8, 0, 0, 0, 1, -1, 0, true, "", "right", "HLP_ConsultarCFE.htm");
         GxWebStd.gx_bitmap( context, edtavFf_Internalname+"_dp_trigger", context.GetImagePath( "61b9b5d3-dff6-4d59-9b00-da61bc2cbe93", "", context.GetTheme( )), "", "", "", "", 1, 0, "Date selector", "Date selector", 0, 1, 0, "", 0, "", 0, 0, 0, "", "", "cursor: pointer;vertical-align:text-bottom", "", "", "", "", "", "", 1, false, false, "HLP_ConsultarCFE.htm");
         context.WriteHtmlTextNl( "</div>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         /* Text block */
         ClassString = "TextBlock";
         StyleString = "";
         GxWebStd.gx_label_ctrl( context, lblTextblock7_Internalname, "Cod. de Seguridad:", "", "", lblTextblock7_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td>") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 48,'',false,'"+sGXsfl_58_idx+"',0)\"";
         ClassString = "Attribute";
         StyleString = "";
         // Security code, up to 10 characters. E126T2 compares only its first six characters with
         // the stored hash, or compares the whole trimmed entry with the computed code.
         GxWebStd.gx_single_line_edit( context, edtavFehash_Internalname, StringUtil.RTrim( AV13FEHash), StringUtil.RTrim( context.localUtil.Format( AV13FEHash, "")), TempTags+" onchange=\"gx.evt.onchange(this)\" "+" onblur=\";gx.evt.onblur(48);\"", "", "", "", "", "", edtavFehash_Jsonclick, 0, ClassString, StyleString, "", 1, 1, 0, "text", "", 10, "chr", 1, "row", 10, 0, 0, 0, 1, -1, -1, true, "", "left", "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "&nbsp; *&nbsp;&nbsp;&nbsp;&nbsp; ") ;
         /* Text block */
         ClassString = "TextBlock";
         StyleString = "font-family:'Microsoft Sans Serif'; font-size:9.0pt; font-weight:bold; font-style:normal;";
         GxWebStd.gx_label_ctrl( context, lblTextblock8_Internalname, "Cod.Seguridad de la factura o Clave", "", "", lblTextblock8_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; ") ;
         TempTags = "  onfocus=\"gx.evt.onfocus(this, 50,'',false,'',0)\"";
         ClassString = "BtnAction";
         StyleString = "";
         // The button posts event 'EENTER.', which EVT6T2 turns into ENTER and E116T2. Grid id 58
         // is passed to the client event call.
         GxWebStd.gx_button_ctrl( context, bttButton1_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(58), 2, 0)+",null);", "Consultar", bttButton1_Jsonclick, 5, "Consultar", "", StyleString, ClassString, 1, 1, "rounded", "EENTER.", TempTags, "", context.GetButtonType( ), "HLP_ConsultarCFE.htm");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " colspan=\"2\" ") ;
         context.WriteHtmlText( ">") ;
         ClassString = "ErrorViewer";
         StyleString = "";
         // Shows the messages added by the input checks in STRUP6T0.
         GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, StyleString, ClassString, "", "false");
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " colspan=\"2\" ") ;
         context.WriteHtmlText( ">") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " colspan=\"2\" ") ;
         context.WriteHtmlText( ">") ;
         /*  Grid Control  */
         Grid1Container.SetWrapped(nGXWrapped);
         if ( Grid1Container.GetWrapped() == 1 )
         {
            context.WriteHtmlText( "<div id=\""+"Grid1Container"+"DivS\" gxgridid=\"58\">") ;
            sStyleString = "";
            GxWebStd.gx_table_start( context, subGrid1_Internalname, subGrid1_Internalname, "", "Grid", 0, "", "", 1, 2, sStyleString, "", 0);
            /* Subfile titles */
            context.WriteHtmlText( "<tr") ;
            context.WriteHtmlTextNl( ">") ;
            // Title row class. With the configured Backcolorstyle 3 and class 'Grid', this gives
            // Titlebackstyle 1 and class 'GridTitle'.
            if ( subGrid1_Backcolorstyle == 0 )
            {
               /* Title style cell */
               subGrid1_Titlebackstyle = 0;
               if ( StringUtil.Len( subGrid1_Class) > 0 )
               {
                  subGrid1_Linesclass = subGrid1_Class+"Title";
               }
            }
            else
            {
               subGrid1_Titlebackstyle = 1;
               if ( subGrid1_Backcolorstyle == 1 )
               {
                  subGrid1_Titlebackcolor = subGrid1_Allbackcolor;
                  if ( StringUtil.Len( subGrid1_Class) > 0 )
                  {
                     subGrid1_Linesclass = subGrid1_Class+"UniformTitle";
                  }
               }
               else
               {
                  if ( StringUtil.Len( subGrid1_Class) > 0 )
                  {
                     subGrid1_Linesclass = subGrid1_Class+"Title";
                  }
               }
            }
            // The first three columns, company id, registration date and header id, are hidden
            // with display:none. Their cells still post back, so EVT6T2 can read them for E136T2.
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+"display:none;"+"\" "+">") ;
            context.SendWebValue( "Empresa") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+"display:none;"+"\" "+">") ;
            context.SendWebValue( "Fecha de Alta") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+"display:none;"+"\" "+">") ;
            context.SendWebValue( "E/I-IdInstalacion-NroInterno") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Fecha") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Tipo CFE") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"left"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Serie") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+""+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Consultar") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Nro.Doc") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"left"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Nombre o Razon Social") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"left"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Doc.Receptor") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"left"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Moneda") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlText( "<th align=\""+"right"+"\" "+" nowrap=\"nowrap\" "+" class=\""+subGrid1_Linesclass+"\" "+" style=\""+""+"\" "+">") ;
            context.SendWebValue( "Monto ") ;
            context.WriteHtmlTextNl( "</th>") ;
            context.WriteHtmlTextNl( "</tr>") ;
            Grid1Container.AddObjectProperty("GridName", "Grid1");
         }
         else
         {
            // Ajax requests get a new grid object; full pages clear the existing one.
            if ( isAjaxCallMode( ) )
            {
               Grid1Container = new GXWebGrid( context);
            }
            else
            {
               Grid1Container.Clear();
            }
            Grid1Container.SetWrapped(nGXWrapped);
            Grid1Container.AddObjectProperty("GridName", "Grid1");
            Grid1Container.AddObjectProperty("Class", "Grid");
            Grid1Container.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
            Grid1Container.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
            Grid1Container.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Backcolorstyle), 1, 0, ".", "")));
            Grid1Container.AddObjectProperty("CmpContext", "");
            Grid1Container.AddObjectProperty("InMasterPage", "false");
            // Twelve columns are registered in the same order as the titles above and the cells
            // added in sendrow_582. All three lists must stay aligned.
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A1EmpresaId), 18, 0, ".", "")));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", context.localUtil.Format(A2FEFechaAlta, "99/99/99"));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A3FECabId), 15, 0, ".", "")));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A4FEIDDocTipoCFE), 3, 0, ".", "")));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.RTrim( A5FEIDDocSerie));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", context.convertURL( AV8Display));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( (decimal)(A6FEIDDocNro), 7, 0, ".", "")));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.RTrim( A28FERECRznSocRecep));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.RTrim( A27FERECDocRecep));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.RTrim( A34FETOTTpoMoneda));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Column = GXWebColumn.GetNew(isAjaxCallMode( ));
            Grid1Column.AddObjectProperty("Value", StringUtil.LTrim( StringUtil.NToC( A55FETOTMntPagar, 18, 2, ".", "")));
            Grid1Container.AddColumnProperties(Grid1Column);
            Grid1Container.AddObjectProperty("Allowselection", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Allowselection), 1, 0, ".", "")));
            Grid1Container.AddObjectProperty("Selectioncolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Selectioncolor), 9, 0, ".", "")));
            Grid1Container.AddObjectProperty("Allowhover", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Allowhovering), 1, 0, ".", "")));
            Grid1Container.AddObjectProperty("Hovercolor", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Hoveringcolor), 9, 0, ".", "")));
            Grid1Container.AddObjectProperty("Allowcollapsing", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Allowcollapsing), 1, 0, ".", "")));
            Grid1Container.AddObjectProperty("Collapsed", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid1_Collapsed), 1, 0, ".", "")));
         }
      }
      // RF6T2 sets wbEnd to 58 after its last row. The row index has already moved past the last
      // row, so three rows sent leave the index at 4 and nRC_Grid1 at 3.
      if ( wbEnd == 58 )
      {
         wbEnd = 0;
         nRC_Grid1 = (short)(nGXsfl_58_idx-1);
         if ( Grid1Container.GetWrapped() == 1 )
         {
            context.WriteHtmlText( "</table>") ;
            context.WriteHtmlText( "</div>") ;
         }
         else
         {
            sStyleString = " style=\"display:none;\"";
            sStyleString = "";
            // Unwrapped grid: an empty placeholder div, the grid assigned to the Ajax state, and
            // hidden fields holding the grid model. Grid1ContainerData is written only for full
            // pages; Grid1ContainerDataV is written in both cases.
            context.WriteHtmlText( "<div id=\""+"Grid1ContainerDiv"+"\" "+sStyleString+">"+"</div>") ;
            context.httpAjaxContext.ajax_rsp_assign_grid("_"+"Grid1", Grid1Container);
            if ( ! context.isAjaxRequest( ) )
            {
               GxWebStd.gx_hidden_field( context, "Grid1ContainerData", Grid1Container.ToJavascriptSource());
            }
            if ( context.isAjaxRequest( ) )
            {
               GxWebStd.gx_hidden_field( context, "Grid1ContainerDataV", Grid1Container.GridValuesHidden());
            }
            else
            {
               context.WriteHtmlText( "<input type=\"hidden\" "+"name=\""+"Grid1ContainerDataV"+"\" value='"+Grid1Container.GridValuesHidden()+"'"+"/>") ;
            }
         }
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "<td") ;
         context.WriteHtmlText( " data-align=") ;
         context.WriteHtmlText( "\"right\" ") ;
         context.WriteHtmlText( " style=\"") ;
         context.WriteHtmlText( "text-align:-khtml-right;text-align:-moz-right;text-align:-webkit-right") ;
         context.WriteHtmlText( "\"") ;
         context.WriteHtmlText( ">") ;
         context.WriteHtmlText( "</td>") ;
         context.WriteHtmlText( "</tr>") ;
         context.WriteHtmlText( "</tbody>") ;
         context.WriteHtmlText( "</table>") ;
         wb_table3_11_6T2e( true) ;
      }
      else
      {
         wb_table3_11_6T2e( false) ;
      }
   }

   /// <summary>
   /// Embedded entry point. It creates and initializes the objects, then fills the seven page
   /// inputs from obj positions 0 to 6, in the order execute and the URL use, echoing each to the
   /// client state. Values are converted with Convert, so a value of the wrong type fails there.
   /// </summary>
   public override void setparameters( Object[] obj )
   {
      createObjects();
      initialize();
      AV9EmpresaID = Convert.ToInt64(getParm(obj,0));
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV9EmpresaID", StringUtil.LTrim( StringUtil.Str( (decimal)(AV9EmpresaID), 18, 0)));
      AV12FEEmiRucEmisorPar = Convert.ToInt64(getParm(obj,1));
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV12FEEmiRucEmisorPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV12FEEmiRucEmisorPar), 12, 0)));
      AV21FEIDDocTipoCFEPar = Convert.ToInt16(getParm(obj,2));
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV21FEIDDocTipoCFEPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV21FEIDDocTipoCFEPar), 3, 0)));
      AV19FEIDDocSeriePar = (string)getParm(obj,3);
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV19FEIDDocSeriePar", AV19FEIDDocSeriePar);
      AV17FEIDDocNroPar = Convert.ToInt32(getParm(obj,4));
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV17FEIDDocNroPar", StringUtil.LTrim( StringUtil.Str( (decimal)(AV17FEIDDocNroPar), 7, 0)));
      AV24FETotMntTotalPar = (decimal)(Convert.ToDecimal(getParm(obj,5)));
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24FETotMntTotalPar", StringUtil.LTrim( StringUtil.Str( AV24FETotMntTotalPar, 18, 2)));
      AV15FEHashPar = (string)getParm(obj,6);
      context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV15FEHashPar", AV15FEHashPar);
   }

   /// <summary>
   /// Renders the page inside another response. Wrapped mode is turned on so grid 1 is written as
   /// an HTML table, and the message list is swapped for a local one and restored at the end.
   /// PA6T2, WS6T2 and WE6T2 then run in sequence without INITWEB. Output goes to the context, so
   /// the returned string is empty.
   /// </summary>
   public override String getresponse( String sGXDynURL )
   {
      context.SetDefaultTheme("Classic");
      initialize_properties( ) ;
      BackMsgLst = context.GX_msglist;
      context.GX_msglist = LclMsgLst;
      sDynURL = sGXDynURL;
      // Marks the parameters as supplied; INITWEB parses the URL only when nGotPars is 0.
      nGotPars = 1;
      nGXWrapped = 1;
      // Wrapped mode stays on only for this render and is switched off after cleanup.
      context.SetWrapped(true);
      PA6T2( ) ;
      WS6T2( ) ;
      WE6T2( ) ;
      cleanup();
      context.SetWrapped(false);
      context.GX_msglist = BackMsgLst;
      return "" ;
   }

   public  void responsestatic( string sGXDynURL )
   {
   }


   /// <summary>
   /// Adds the calendar and theme style sheets, then registers each script in Form.Jscriptsrc,
   /// whose items are indexed from 1.
   /// </summary>
   protected void define_styles( )
   {
      AddStyleSheetFile("calendar-system.css", "?1346380");
      AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?19362921");
      idxLst = 1;
      while ( idxLst <= Form.Jscriptsrc.Count )
      {
         context.AddJavascriptSource(StringUtil.RTrim( ((string)Form.Jscriptsrc.Item(idxLst))), "?202162820132347");
         idxLst = (int)(idxLst+1);
      }
   }

   /// <summary>
   /// Adds the scripts loaded after the form: messages, decimal handling and this page's own client
   /// script.
   /// </summary>
   protected void include_jscripts( )
   {
      context.AddJavascriptSource("messages.spa.js", "?" + context.GetBuildNumber( 80183));
      context.AddJavascriptSource("gxdec.js", "?" + context.GetBuildNumber( 80183));
      context.AddJavascriptSource("consultarcfe.js", "?202162820132347");
   }

   /// <summary>
   /// Writes one grid row from the current row fields. WB6T0 runs first, so the first row sent
   /// triggers the page's first layout pass. The row class and colour depend on Backcolorstyle.
   /// With the configured 3, odd indexes get 0xFFFFFF and class 'GridOdd', and even indexes get
   /// 0xDBECFC and 'GridEven', so rows 1, 2 and 3 get 0xFFFFFF, 0xDBECFC and 0xFFFFFF. After the
   /// twelve cells are added, the index and every row control name move to the next suffix.
   /// </summary>
   protected void sendrow_582( )
   {
      WB6T0( ) ;
      /* Grid Control  */
      Grid1Row = GXWebRow.GetNew(context, Grid1Container);
      if ( subGrid1_Backcolorstyle == 0 )
      {
         /* None style subfile background logic. */
         subGrid1_Backstyle = 0;
         if ( StringUtil.StrCmp(subGrid1_Class, "") != 0 )
         {
            subGrid1_Linesclass = subGrid1_Class+"Odd";
         }
      }
      else if ( subGrid1_Backcolorstyle == 1 )
      {
         /* Uniform style subfile background logic. */
         subGrid1_Backstyle = 0;
         subGrid1_Backcolor = subGrid1_Allbackcolor;
         if ( StringUtil.StrCmp(subGrid1_Class, "") != 0 )
         {
            subGrid1_Linesclass = subGrid1_Class+"Uniform";
         }
      }
      else if ( subGrid1_Backcolorstyle == 2 )
      {
         /* Header style subfile background logic. */
         subGrid1_Backstyle = 1;
         if ( StringUtil.StrCmp(subGrid1_Class, "") != 0 )
         {
            subGrid1_Linesclass = subGrid1_Class+"Odd";
         }
         subGrid1_Backcolor = (int)(0xFFFFFF) ;
      }
      else if ( subGrid1_Backcolorstyle == 3 )
      {
         /* Report style subfile background logic. */
         subGrid1_Backstyle = 1;
         if ( (nGXsfl_58_idx % 2) == 0 )
         {
            subGrid1_Backcolor = (int)(0xDBECFC) ;
            if ( StringUtil.StrCmp(subGrid1_Class, "") != 0 )
            {
               subGrid1_Linesclass = subGrid1_Class+"Even";
            }
         }
         else
         {
            subGrid1_Backcolor = (int)(0xFFFFFF) ;
            if ( StringUtil.StrCmp(subGrid1_Class, "") != 0 )
            {
               subGrid1_Linesclass = subGrid1_Class+"Odd";
            }
         }
      }
      // In wrapped mode the row and cell tags are written as HTML as well as added to Grid1Row.
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<tr ") ;
         context.WriteHtmlText( " class=\""+subGrid1_Linesclass+"\" style=\""+""+"\"") ;
         context.WriteHtmlText( " gxrow=\""+sGXsfl_58_idx+"\">") ;
      }
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"display:none;"+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtEmpresaId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A1EmpresaId), 18, 0, ",", "")),context.localUtil.Format( (decimal)(A1EmpresaId), "ZZZZZZZZZZZZZZZZZ9"),"","","","","","",edtEmpresaId_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)0,(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)18,(short)0,(short)0,(short)58,(short)1,(short)1,(short)0,true,"","right"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"display:none;"+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFEFechaAlta_Internalname,context.localUtil.Format(A2FEFechaAlta, "99/99/99"),context.localUtil.Format( A2FEFechaAlta, "99/99/99"),"","","","","","",edtFEFechaAlta_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)0,(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)8,(short)0,(short)0,(short)58,(short)1,(short)1,(short)0,true,"","right"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"display:none;"+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFECabId_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A3FECabId), 15, 0, ",", "")),context.localUtil.Format( (decimal)(A3FECabId), "ZZZZZZZZZZZZZZ9"),"","","","","","",edtFECabId_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)0,(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)15,(short)0,(short)0,(short)58,(short)1,(short)1,(short)0,true,"","right"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFEIDDocFchEmis_Internalname,context.localUtil.Format(A7FEIDDocFchEmis, "99/99/99"),context.localUtil.Format( A7FEIDDocFchEmis, "99/99/99"),"","","","","","",edtFEIDDocFchEmis_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)8,(short)0,(short)0,(short)58,(short)1,(short)1,(short)0,true,"","right"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      // The row combo's item list is rebuilt only for the first row of an Ajax call; later rows
      // reuse the loaded list.
      if ( ( nGXsfl_58_idx == 1 ) && isAjaxCallMode( ) )
      {
         GXCCtl = "FEIDDOCTIPOCFE_" + sGXsfl_58_idx;
         cmbFEIDDocTipoCFE.Name = GXCCtl;
         cmbFEIDDocTipoCFE.WebTags = "";
         cmbFEIDDocTipoCFE.addItem("101", "Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("102", "NC Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("103", "ND Ticket", 0);
         cmbFEIDDocTipoCFE.addItem("111", "Factura", 0);
         cmbFEIDDocTipoCFE.addItem("112", "NC Factura", 0);
         cmbFEIDDocTipoCFE.addItem("113", "ND Factura", 0);
         cmbFEIDDocTipoCFE.addItem("121", "Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("122", "NC Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("123", "ND Factura Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("124", "Remito Exportación", 0);
         cmbFEIDDocTipoCFE.addItem("131", "Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("132", "NC Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("133", "ND Ticket CA", 0);
         cmbFEIDDocTipoCFE.addItem("141", "E-Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("142", "NC E-Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("143", "ND E-Factura CA", 0);
         cmbFEIDDocTipoCFE.addItem("151", "E-Boleta", 0);
         cmbFEIDDocTipoCFE.addItem("152", "NC E-Boleta", 0);
         cmbFEIDDocTipoCFE.addItem("153", "ND E-Boleta", 0);
         cmbFEIDDocTipoCFE.addItem("181", "Remito", 0);
         cmbFEIDDocTipoCFE.addItem("182", "Resguardo", 0);
         cmbFEIDDocTipoCFE.addItem("201", "Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("202", "NC Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("203", "ND Ticket (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("211", "Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("212", "NC Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("213", "ND Factura (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("221", "Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("222", "NC Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("223", "ND Factura Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("224", "Remito Exportación (cont)", 0);
         cmbFEIDDocTipoCFE.addItem("231", "Ticke CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("232", "NC eTicket CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("233", "ND eTicket CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("241", "E-Factura CA (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("251", "E-Boleta (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("252", "NC E-Boleta (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("253", "ND E-Boleta (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("281", "Remito (Cont)", 0);
         cmbFEIDDocTipoCFE.addItem("282", "Resguardo (Cont)", 0);
         if ( cmbFEIDDocTipoCFE.ItemCount > 0 )
         {
            A4FEIDDocTipoCFE = (short)(NumberUtil.Val( cmbFEIDDocTipoCFE.getValidValue(StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0))), "."));
            n4FEIDDocTipoCFE = false;
         }
      }
      /* ComboBox */
      Grid1Row.AddColumnProperties("combobox", 2, isAjaxCallMode( ), new Object[] {(GXCombobox)cmbFEIDDocTipoCFE,(String)cmbFEIDDocTipoCFE_Internalname,StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0)),(short)1,cmbFEIDDocTipoCFE_Jsonclick,(short)0,"","int","",(short)(-1),(short)0,(short)0,(short)0,(short)0,"px",(short)0,"px",StyleString,ClassString,"","",true});
      cmbFEIDDocTipoCFE.CurrentValue = StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0));
      context.httpAjaxContext.ajax_rsp_assign_prop("", false, cmbFEIDDocTipoCFE_Internalname, "Values", cmbFEIDDocTipoCFE.ToJavascriptSource());
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"left"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFEIDDocSerie_Internalname,StringUtil.RTrim( A5FEIDDocSerie),"","","","","","","",edtFEIDDocSerie_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)2,(short)0,(short)0,(short)58,(short)1,(short)1,(short)(-1),true,"","left"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+""+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      TempTags = " " + ((edtavDisplay_Enabled!=0)&&(edtavDisplay_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 65,'',false,'',58)\"" : " ");
      ClassString = "Image";
      StyleString = "";
      AV8Display_IsBlob = (bool)((String.IsNullOrEmpty(StringUtil.RTrim( AV8Display))&&String.IsNullOrEmpty(StringUtil.RTrim( AV33Display_GXI)))||!String.IsNullOrEmpty(StringUtil.RTrim( AV8Display)));
      // The image posts 'EVDISPLAY.CLICK.' followed by the row suffix; for row 2 that is
      // 'EVDISPLAY.CLICK.0002', which EVT6T2 routes to E136T2 for that row.
      Grid1Row.AddColumnProperties("bitmap", 1, isAjaxCallMode( ), new Object[] {(String)edtavDisplay_Internalname,(String.IsNullOrEmpty(StringUtil.RTrim( AV8Display)) ? AV33Display_GXI : context.PathToRelativeUrl( AV8Display)),"","","",context.GetTheme( ),(short)(-1),(short)1,"","",(short)0,(short)(-1),(short)0,"px",(short)0,"px",(short)0,(short)0,(short)5,edtavDisplay_Jsonclick,"EVDISPLAY.CLICK."+sGXsfl_58_idx,StyleString,ClassString,"","",TempTags+"","''","",(short)1,AV8Display_IsBlob,false});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFEIDDocNro_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(A6FEIDDocNro), 7, 0, ",", "")),context.localUtil.Format( (decimal)(A6FEIDDocNro), "ZZZZZZ9"),"","","","","","",edtFEIDDocNro_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)7,(short)0,(short)0,(short)58,(short)1,(short)1,(short)0,true,"","right"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"left"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFERECRznSocRecep_Internalname,StringUtil.RTrim( A28FERECRznSocRecep),"","","","","","","",edtFERECRznSocRecep_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)150,(short)0,(short)0,(short)58,(short)1,(short)1,(short)(-1),true,"","left"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"left"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFERECDocRecep_Internalname,StringUtil.RTrim( A27FERECDocRecep),"","","","","","","",edtFERECDocRecep_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)20,(short)0,(short)0,(short)58,(short)1,(short)1,(short)(-1),true,"","left"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"left"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFETOTTpoMoneda_Internalname,StringUtil.RTrim( A34FETOTTpoMoneda),"","","","","","","",edtFETOTTpoMoneda_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)3,(short)0,(short)0,(short)58,(short)1,(short)1,(short)(-1),true,"","left"});
      if ( Grid1Container.GetWrapped() == 1 )
      {
         context.WriteHtmlText( "<td valign=\""+"middle"+"\" align=\""+"right"+"\""+" style=\""+"\">") ;
      }
      /* Subfile cell */
      ClassString = "Attribute";
      StyleString = "";
      ROClassString = ClassString;
      Grid1Row.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(String)edtFETOTMntPagar_Internalname,StringUtil.LTrim( StringUtil.NToC( A55FETOTMntPagar, 18, 2, ",", "")),context.localUtil.Format( A55FETOTMntPagar, "ZZZZZZZZZZZZZZ9.99"),"","","","","","",edtFETOTMntPagar_Jsonclick,(short)0,ClassString,StyleString,ROClassString,(short)(-1),(short)0,(short)0,"text","",(short)0,"px",(short)17,"px",(short)18,(short)0,(short)0,(short)58,(short)1,(short)1,(short)0,true,"","right"});
      Grid1Container.AddRow(Grid1Row);
      // Advances to the next row. The closing step in WB6T0 and gxnrGrid1_newrow rely on the index
      // pointing one past the last row sent.
      nGXsfl_58_idx = (short)(((subGrid1_Islastpage==1)&&(nGXsfl_58_idx+1>subGrid1_Recordsperpage( )) ? 1 : nGXsfl_58_idx+1));
      sGXsfl_58_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_58_idx), 4, 0), 4, "0");
      edtEmpresaId_Internalname = "EMPRESAID_"+sGXsfl_58_idx;
      edtFEFechaAlta_Internalname = "FEFECHAALTA_"+sGXsfl_58_idx;
      edtFECabId_Internalname = "FECABID_"+sGXsfl_58_idx;
      edtFEIDDocFchEmis_Internalname = "FEIDDOCFCHEMIS_"+sGXsfl_58_idx;
      cmbFEIDDocTipoCFE_Internalname = "FEIDDOCTIPOCFE_"+sGXsfl_58_idx;
      edtFEIDDocSerie_Internalname = "FEIDDOCSERIE_"+sGXsfl_58_idx;
      edtavDisplay_Internalname = "vDISPLAY_"+sGXsfl_58_idx;
      edtFEIDDocNro_Internalname = "FEIDDOCNRO_"+sGXsfl_58_idx;
      edtFERECRznSocRecep_Internalname = "FERECRZNSOCRECEP_"+sGXsfl_58_idx;
      edtFERECDocRecep_Internalname = "FERECDOCRECEP_"+sGXsfl_58_idx;
      edtFETOTTpoMoneda_Internalname = "FETOTTPOMONEDA_"+sGXsfl_58_idx;
      edtFETOTMntPagar_Internalname = "FETOTMNTPAGAR_"+sGXsfl_58_idx;
      /* End function sendrow_582 */
   }

   /// <summary>
   /// Fixed control names. STRUP6T0 reads posted values by these names, and the hidden fields and
   /// client script refer to them, so renaming one breaks the round trip.
   /// </summary>
   protected void init_default_properties( )
   {
      imgavEmpresalogo_Internalname = "vEMPRESALOGO";
      lblTextblock1_Internalname = "TEXTBLOCK1";
      lblTextblock2_Internalname = "TEXTBLOCK2";
      edtavFeemirucemisor_Internalname = "vFEEMIRUCEMISOR";
      lblTextblock3_Internalname = "TEXTBLOCK3";
      cmbavFeiddoctipocfe_Internalname = "vFEIDDOCTIPOCFE";
      edtavFerecdocrecep_Internalname = "vFERECDOCRECEP";
      edtavFeiddocserie_Internalname = "vFEIDDOCSERIE";
      edtavFeiddocnro_Internalname = "vFEIDDOCNRO";
      lblTextblock6_Internalname = "TEXTBLOCK6";
      edtavFetotmnttotal_Internalname = "vFETOTMNTTOTAL";
      edtavFi_Internalname = "vFI";
      edtavFf_Internalname = "vFF";
      lblTextblock7_Internalname = "TEXTBLOCK7";
      edtavFehash_Internalname = "vFEHASH";
      lblTextblock8_Internalname = "TEXTBLOCK8";
      bttButton1_Internalname = "BUTTON1";
      tblTable1_Internalname = "TABLE1";
      tblTable3_Internalname = "TABLE3";
      tblTable2_Internalname = "TABLE2";
      Form.Internalname = "FORM";
      subGrid1_Internalname = "GRID1";
   }

   /// <summary>
   /// Resets display properties on each request. Backcolorstyle 3 selects the alternating row
   /// colours in sendrow_582, class 'Grid' prefixes the row and title classes, and the message list
   /// uses display mode 1.
   /// </summary>
   protected void initialize_properties( )
   {
      init_default_properties( ) ;
      edtFETOTMntPagar_Jsonclick = "";
      edtFETOTTpoMoneda_Jsonclick = "";
      edtFERECDocRecep_Jsonclick = "";
      edtFERECRznSocRecep_Jsonclick = "";
      edtFEIDDocNro_Jsonclick = "";
      edtavDisplay_Jsonclick = "";
      edtavDisplay_Visible = -1;
      edtavDisplay_Enabled = 1;
      edtFEIDDocSerie_Jsonclick = "";
      cmbFEIDDocTipoCFE_Jsonclick = "";
      edtFEIDDocFchEmis_Jsonclick = "";
      edtFECabId_Jsonclick = "";
      edtFEFechaAlta_Jsonclick = "";
      edtEmpresaId_Jsonclick = "";
      subGrid1_Allowcollapsing = 0;
      subGrid1_Allowselection = 0;
      subGrid1_Class = "Grid";
      subGrid1_Backcolorstyle = 3;
      edtavFehash_Jsonclick = "";
      edtavFf_Jsonclick = "";
      edtavFi_Jsonclick = "";
      edtavFetotmnttotal_Jsonclick = "";
      edtavFeiddocnro_Jsonclick = "";
      edtavFeiddocserie_Jsonclick = "";
      edtavFerecdocrecep_Jsonclick = "";
      cmbavFeiddoctipocfe_Jsonclick = "";
      edtavFeemirucemisor_Jsonclick = "";
      context.GX_msglist.DisplayMode = 1;
   }

   /// <summary>
   /// Ends the request: it flushes output, closes cursor 0, and closes connections only when this
   /// instance created its own context.
   /// </summary>
   public void cleanup( )
   {
      flushBuffer();
      CloseOpenCursors();
	  if (IsMain) context.CloseConnections();
   }

   /// <summary>
   /// Cursor 1 is not closed here because E146T2 closes it right after reading.
   /// </summary>
   protected void CloseOpenCursors( )
   {
      pr_default.close(0);
   }

   /// <summary>
   /// Gives every string an empty default and every date DateTime.MinValue, then builds the data
   /// provider. Each cursor result buffer is a one-element array. The provider's inner arrays list
   /// the buffers in the exact order getResults writes buf[0], buf[1] and so on: 23 for cursor 0
   /// and 6 for cursor 1. Adding a column therefore means changing both places together.
   /// </summary>
   public override void initialize( )
   {
      wcpOAV19FEIDDocSeriePar = "";
      wcpOAV15FEHashPar = "";
      gxfirstwebparm = "";
      gxfirstwebparm_bkp = "";
      AV8Display = "";
      GXCCtl = "";
      AV14FEHash_Calc = "";
      AV13FEHash = "";
      A231FEHash = "";
      A5FEIDDocSerie = "";
      sDynURL = "";
      FormProcess = "";
      GX_FocusControl = "";
      sPrefix = "";
      Form = new GXWebForm();
      sEvt = "";
      EvtGridId = "";
      EvtRowId = "";
      sEvtType = "";
      edtEmpresaId_Internalname = "";
      edtFEFechaAlta_Internalname = "";
      edtFECabId_Internalname = "";
      edtFEIDDocFchEmis_Internalname = "";
      cmbFEIDDocTipoCFE_Internalname = "";
      edtFEIDDocSerie_Internalname = "";
      edtavDisplay_Internalname = "";
      edtFEIDDocNro_Internalname = "";
      edtFERECRznSocRecep_Internalname = "";
      edtFERECDocRecep_Internalname = "";
      edtFETOTTpoMoneda_Internalname = "";
      edtFETOTMntPagar_Internalname = "";
      A2FEFechaAlta = DateTime.MinValue;
      A7FEIDDocFchEmis = DateTime.MinValue;
      A28FERECRznSocRecep = "";
      A27FERECDocRecep = "";
      A34FETOTTpoMoneda = "";
      GXKey = "";
      // The grid container is created here and then reused; the table chain either clears it or,
      // for Ajax calls, replaces it.
      Grid1Container = new GXWebGrid( context);
      BackMsgLst = new msglist();
      LclMsgLst = new msglist();
      scmdbuf = "";
      H006T2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
      H006T2_n7FEIDDocFchEmis = new bool[] {false} ;
      H006T2_A27FERECDocRecep = new string[] {""} ;
      H006T2_n27FERECDocRecep = new bool[] {false} ;
      H006T2_A55FETOTMntPagar = new decimal[1] ;
      H006T2_n55FETOTMntPagar = new bool[] {false} ;
      H006T2_A6FEIDDocNro = new int[1] ;
      H006T2_n6FEIDDocNro = new bool[] {false} ;
      H006T2_A5FEIDDocSerie = new string[] {""} ;
      H006T2_n5FEIDDocSerie = new bool[] {false} ;
      H006T2_A4FEIDDocTipoCFE = new short[1] ;
      H006T2_n4FEIDDocTipoCFE = new bool[] {false} ;
      H006T2_A14FEEMIRUCEmisor = new long[1] ;
      H006T2_n14FEEMIRUCEmisor = new bool[] {false} ;
      H006T2_A1EmpresaId = new long[1] ;
      H006T2_A231FEHash = new string[] {""} ;
      H006T2_n231FEHash = new bool[] {false} ;
      H006T2_A34FETOTTpoMoneda = new string[] {""} ;
      H006T2_n34FETOTTpoMoneda = new bool[] {false} ;
      H006T2_A28FERECRznSocRecep = new string[] {""} ;
      H006T2_n28FERECRznSocRecep = new bool[] {false} ;
      H006T2_A3FECabId = new long[1] ;
      H006T2_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
      AV10EmpresaLogo = "";
      AV22FERECDocRecep = "";
      AV18FEIDDocSerie = "";
      AV28FI = DateTime.MinValue;
      AV29FF = DateTime.MinValue;
      AV6clave = "";
      AV26straux = "";
      // The session object that E136T2 writes the chosen row's keys into.
      AV5websession = context.GetSession();
      AV33Display_GXI = "";
      H006T3_A1EmpresaId = new long[1] ;
      H006T3_A40000EmpresaLogo_GXI = new string[] {""} ;
      H006T3_n40000EmpresaLogo_GXI = new bool[] {false} ;
      H006T3_A169EmpresaRUC = new long[1] ;
      H006T3_A333EmpresaLogo = new string[] {""} ;
      H006T3_n333EmpresaLogo = new bool[] {false} ;
      A40000EmpresaLogo_GXI = "";
      A333EmpresaLogo = "";
      AV35Empresalogo_GXI = "";
      sStyleString = "";
      ClassString = "";
      StyleString = "";
      lblTextblock1_Jsonclick = "";
      lblTextblock2_Jsonclick = "";
      TempTags = "";
      lblTextblock3_Jsonclick = "";
      lblTextblock6_Jsonclick = "";
      lblTextblock7_Jsonclick = "";
      lblTextblock8_Jsonclick = "";
      bttButton1_Jsonclick = "";
      subGrid1_Linesclass = "";
      Grid1Column = new GXWebColumn();
      Grid1Row = new GXWebRow();
      ROClassString = "";
      pr_default = new DataStoreProvider(context, new consultarcfe__default(),
         new Object[][] {
             new Object[] {
            H006T2_A7FEIDDocFchEmis, H006T2_n7FEIDDocFchEmis, H006T2_A27FERECDocRecep, H006T2_n27FERECDocRecep, H006T2_A55FETOTMntPagar, H006T2_n55FETOTMntPagar, H006T2_A6FEIDDocNro, H006T2_n6FEIDDocNro, H006T2_A5FEIDDocSerie, H006T2_n5FEIDDocSerie,
            H006T2_A4FEIDDocTipoCFE, H006T2_n4FEIDDocTipoCFE, H006T2_A14FEEMIRUCEmisor, H006T2_n14FEEMIRUCEmisor, H006T2_A1EmpresaId, H006T2_A231FEHash, H006T2_n231FEHash, H006T2_A34FETOTTpoMoneda, H006T2_n34FETOTTpoMoneda, H006T2_A28FERECRznSocRecep,
            H006T2_n28FERECRznSocRecep, H006T2_A3FECabId, H006T2_A2FEFechaAlta
            }
            , new Object[] {
            H006T3_A1EmpresaId, H006T3_A40000EmpresaLogo_GXI, H006T3_n40000EmpresaLogo_GXI, H006T3_A169EmpresaRUC, H006T3_A333EmpresaLogo, H006T3_n333EmpresaLogo
            }
         }
      );
      /* GeneXus formulas. */
      context.Gx_err = 0;
   }

   /// <summary>
   /// Each *Par field holds a page input from the URL, execute or setparameters. E146T2 copies it
   /// into the matching filter field that the form edits; this one goes into AV20FEIDDocTipoCFE.
   /// The *Par values travel in the form action and in hidden fields, so they survive postbacks.
   /// </summary>
   private short AV21FEIDDocTipoCFEPar ;
   private short wcpOAV21FEIDDocTipoCFEPar ;
   /// <summary>
   /// Non-zero when parameters came through setparameters, which makes INITWEB skip URL parsing.
   /// </summary>
   private short nGotPars ;
   /// <summary>
   /// Set to 1 when an Ajax call fails validation; webExecute skips the page and the Ajax answer
   /// while it is non-zero.
   /// </summary>
   private short GxWebError ;
   /// <summary>
   /// Number of rows in the last rendered grid. It is written to a hidden field, read back on POST,
   /// and used as the upper bound in gxnrGrid1_newrow.
   /// </summary>
   private short nRC_Grid1 ;
   private short AV20FEIDDocTipoCFE ;
   private short A4FEIDDocTipoCFE ;
   private short initialized ;
   private short wbEnd ;
   private short wbStart ;
   /// <summary>
   /// Guards PA6T2 so the combo lists are filled once; it is not reset in this class.
   /// </summary>
   private short nDonePA ;
   private short gxcookieaux ;
   /// <summary>
   /// Scratch values for E116T2: AV25inicial is first the start position and then the loop counter
   /// from 1 to 6, and AV27valor is the 1-based key position picked by each digit.
   /// </summary>
   private short AV25inicial ;
   private short AV27valor ;
   /// <summary>
   /// Row colouring mode; initialize_properties sets it to 3.
   /// </summary>
   private short subGrid1_Backcolorstyle ;
   private short subGrid1_Titlebackstyle ;
   private short subGrid1_Allowselection ;
   private short subGrid1_Allowhovering ;
   private short subGrid1_Allowcollapsing ;
   private short subGrid1_Collapsed ;
   /// <summary>
   /// 1 in getresponse, where the grid is written as HTML, and 0 otherwise.
   /// </summary>
   private short nGXWrapped ;
   private short subGrid1_Backstyle ;
   private int AV17FEIDDocNroPar ;
   private int wcpOAV17FEIDDocNroPar ;
   private int A6FEIDDocNro ;
   private int subGrid1_Islastpage ;
   private int GRID1_nFirstRecordOnPage ;
   private int GRID1_nCurrentRecord ;
   private int AV16FEIDDocNro ;
   private int subGrid1_Titlebackcolor ;
   private int subGrid1_Allbackcolor ;
   private int subGrid1_Selectioncolor ;
   private int subGrid1_Hoveringcolor ;
   private int idxLst ;
   private int subGrid1_Backcolor ;
   private int edtavDisplay_Enabled ;
   private int edtavDisplay_Visible ;
   /// <summary>
   /// Company whose receipts are listed; E126T2 requires A1EmpresaId to equal it. E146T2 turns a
   /// value of 0 into 1.
   /// </summary>
   private long AV9EmpresaID ;
   private long AV12FEEmiRucEmisorPar ;
   private long wcpOAV9EmpresaID ;
   private long wcpOAV12FEEmiRucEmisorPar ;
   private long A1EmpresaId ;
   private long A14FEEMIRUCEmisor ;
   private long A3FECabId ;
   /// <summary>
   /// Emitter RUT filter. E146T2 sets it from the company RUC, and on POST the posted value
   /// overrides it. It is compared exactly, so 0 matches only rows with RUT 0.
   /// </summary>
   private long AV11FEEmiRucEmisor ;
   private long A169EmpresaRUC ;
   private decimal AV24FETotMntTotalPar ;
   private decimal wcpOAV24FETotMntTotalPar ;
   private decimal A55FETOTMntPagar ;
   /// <summary>
   /// Total filter, where 0 means any amount.
   /// </summary>
   private decimal AV23FETotMntTotal ;
   /// <summary>
   /// The first URL parameter, decrypted for mode detection; the backup holds the raw text.
   /// </summary>
   private string gxfirstwebparm ;
   private string gxfirstwebparm_bkp ;
   private string GXCCtl ;
   private string sDynURL ;
   private string FormProcess ;
   private string GX_FocusControl ;
   private string sPrefix ;
   private string sEvt ;
   private string EvtGridId ;
   private string EvtRowId ;
   private string sEvtType ;
   private string edtEmpresaId_Internalname ;
   private string edtFEFechaAlta_Internalname ;
   private string edtFECabId_Internalname ;
   private string edtFEIDDocFchEmis_Internalname ;
   private string cmbFEIDDocTipoCFE_Internalname ;
   private string edtFEIDDocSerie_Internalname ;
   private string edtavDisplay_Internalname ;
   private string edtFEIDDocNro_Internalname ;
   private string edtFERECRznSocRecep_Internalname ;
   private string edtFERECDocRecep_Internalname ;
   private string edtFETOTTpoMoneda_Internalname ;
   private string edtFETOTMntPagar_Internalname ;
   private string GXKey ;
   private string edtavFeemirucemisor_Internalname ;
   private string scmdbuf ;
   private string imgavEmpresalogo_Internalname ;
   private string cmbavFeiddoctipocfe_Internalname ;
   private string edtavFerecdocrecep_Internalname ;
   private string edtavFeiddocserie_Internalname ;
   private string edtavFeiddocnro_Internalname ;
   private string edtavFetotmnttotal_Internalname ;
   private string edtavFi_Internalname ;
   private string edtavFf_Internalname ;
   private string edtavFehash_Internalname ;
   /// <summary>
   /// Key string E116T2 uses to map digits to characters.
   /// </summary>
   private string AV6clave ;
   private string AV26straux ;
   private string sStyleString ;
   private string tblTable2_Internalname ;
   private string tblTable3_Internalname ;
   private string ClassString ;
   private string StyleString ;
   private string lblTextblock1_Internalname ;
   private string lblTextblock1_Jsonclick ;
   private string tblTable1_Internalname ;
   private string lblTextblock2_Internalname ;
   private string lblTextblock2_Jsonclick ;
   private string TempTags ;
   private string edtavFeemirucemisor_Jsonclick ;
   private string lblTextblock3_Internalname ;
   private string lblTextblock3_Jsonclick ;
   private string cmbavFeiddoctipocfe_Jsonclick ;
   private string edtavFerecdocrecep_Jsonclick ;
   private string edtavFeiddocserie_Jsonclick ;
   private string edtavFeiddocnro_Jsonclick ;
   private string lblTextblock6_Internalname ;
   private string lblTextblock6_Jsonclick ;
   private string edtavFetotmnttotal_Jsonclick ;
   private string edtavFi_Jsonclick ;
   private string edtavFf_Jsonclick ;
   private string lblTextblock7_Internalname ;
   private string lblTextblock7_Jsonclick ;
   private string edtavFehash_Jsonclick ;
   private string lblTextblock8_Internalname ;
   private string lblTextblock8_Jsonclick ;
   private string bttButton1_Internalname ;
   private string bttButton1_Jsonclick ;
   private string subGrid1_Internalname ;
   private string subGrid1_Class ;
   private string subGrid1_Linesclass ;
   private string ROClassString ;
   private string edtEmpresaId_Jsonclick ;
   private string edtFEFechaAlta_Jsonclick ;
   private string edtFECabId_Jsonclick ;
   private string edtFEIDDocFchEmis_Jsonclick ;
   private string cmbFEIDDocTipoCFE_Jsonclick ;
   private string edtFEIDDocSerie_Jsonclick ;
   private string edtavDisplay_Jsonclick ;
   private string edtFEIDDocNro_Jsonclick ;
   private string edtFERECRznSocRecep_Jsonclick ;
   private string edtFERECDocRecep_Jsonclick ;
   private string edtFETOTTpoMoneda_Jsonclick ;
   private string edtFETOTMntPagar_Jsonclick ;
   private DateTime A2FEFechaAlta ;
   private DateTime A7FEIDDocFchEmis ;
   private DateTime AV28FI ;
   private DateTime AV29FF ;
   private bool entryPointCalled ;
   private bool n4FEIDDocTipoCFE ;
   private bool n231FEHash ;
   private bool n6FEIDDocNro ;
   private bool n5FEIDDocSerie ;
   /// <summary>
   /// True once the layout before the grid has been written; WB6T0 then passes false down the table
   /// chain.
   /// </summary>
   private bool wbLoad ;
   private bool Rfr0gs ;
   /// <summary>
   /// Set by failed input checks in STRUP6T0; EVT6T2 handles no event while it is true.
   /// </summary>
   private bool wbErr ;
   private bool n7FEIDDocFchEmis ;
   private bool n28FERECRznSocRecep ;
   private bool n27FERECDocRecep ;
   private bool n34FETOTTpoMoneda ;
   private bool n55FETOTMntPagar ;
   /// <summary>
   /// Set after E126T2 has read ahead, so RF6T2 does not advance the cursor again.
   /// </summary>
   private bool BRK6T2 ;
   private bool n14FEEMIRUCEmisor ;
   private bool returnInSub ;
   private bool n40000EmpresaLogo_GXI ;
   private bool n333EmpresaLogo ;
   private bool AV10EmpresaLogo_IsBlob ;
   private bool AV8Display_IsBlob ;
   private string AV19FEIDDocSeriePar ;
   private string AV15FEHashPar ;
   private string wcpOAV19FEIDDocSeriePar ;
   private string wcpOAV15FEHashPar ;
   /// <summary>
   /// AV14FEHash_Calc is computed by E116T2, AV13FEHash is the code typed in the form, and
   /// A231FEHash is the stored hash of the current row.
   /// </summary>
   private string AV14FEHash_Calc ;
   private string AV13FEHash ;
   private string A231FEHash ;
   private string A5FEIDDocSerie ;
   private string A28FERECRznSocRecep ;
   private string A27FERECDocRecep ;
   private string A34FETOTTpoMoneda ;
   private string AV22FERECDocRecep ;
   private string AV18FEIDDocSerie ;
   private string AV33Display_GXI ;
   private string A40000EmpresaLogo_GXI ;
   private string AV35Empresalogo_GXI ;
   private string AV8Display ;
   private string AV10EmpresaLogo ;
   private string A333EmpresaLogo ;
   private GXWebGrid Grid1Container ;
   private GXWebRow Grid1Row ;
   private GXWebColumn Grid1Column ;
   private GXWebForm Form ;
   private IGxDataStore dsDefault ;
   private long aP0_EmpresaID ;
   private long aP1_FEEmiRucEmisorPar ;
   private short aP2_FEIDDocTipoCFEPar ;
   private string aP3_FEIDDocSeriePar ;
   private int aP4_FEIDDocNroPar ;
   private decimal aP5_FETotMntTotalPar ;
   private string aP6_FEHashPar ;
   private GXCombobox cmbavFeiddoctipocfe ;
   private GXCombobox cmbFEIDDocTipoCFE ;
   private msglist BackMsgLst ;
   private msglist LclMsgLst ;
   /// <summary>
   /// Runs the two cursors of consultarcfe__default: cursor 0 scans FECab and cursor 1 reads one
   /// Empresa row.
   /// </summary>
   private IDataStoreProvider pr_default ;
   /// <summary>
   /// One-element buffers that cursor 0 fills on each fetch. Each n-prefixed array holds the null
   /// flag of the column declared just before it.
   /// </summary>
   private DateTime[] H006T2_A7FEIDDocFchEmis ;
   private bool[] H006T2_n7FEIDDocFchEmis ;
   private string[] H006T2_A27FERECDocRecep ;
   private bool[] H006T2_n27FERECDocRecep ;
   private decimal[] H006T2_A55FETOTMntPagar ;
   private bool[] H006T2_n55FETOTMntPagar ;
   private int[] H006T2_A6FEIDDocNro ;
   private bool[] H006T2_n6FEIDDocNro ;
   private string[] H006T2_A5FEIDDocSerie ;
   private bool[] H006T2_n5FEIDDocSerie ;
   private short[] H006T2_A4FEIDDocTipoCFE ;
   private bool[] H006T2_n4FEIDDocTipoCFE ;
   private long[] H006T2_A14FEEMIRUCEmisor ;
   private bool[] H006T2_n14FEEMIRUCEmisor ;
   private long[] H006T2_A1EmpresaId ;
   private string[] H006T2_A231FEHash ;
   private bool[] H006T2_n231FEHash ;
   private string[] H006T2_A34FETOTTpoMoneda ;
   private bool[] H006T2_n34FETOTTpoMoneda ;
   private string[] H006T2_A28FERECRznSocRecep ;
   private bool[] H006T2_n28FERECRznSocRecep ;
   private long[] H006T2_A3FECabId ;
   private DateTime[] H006T2_A2FEFechaAlta ;
   /// <summary>
   /// Buffers for cursor 1, the company row that E146T2 reads.
   /// </summary>
   private long[] H006T3_A1EmpresaId ;
   private string[] H006T3_A40000EmpresaLogo_GXI ;
   private bool[] H006T3_n40000EmpresaLogo_GXI ;
   private long[] H006T3_A169EmpresaRUC ;
   private string[] H006T3_A333EmpresaLogo ;
   private bool[] H006T3_n333EmpresaLogo ;
   private IGxSession AV5websession ;
   /// <summary>
   /// The 1-based index of the row being written to grid 58, and the same index as a four-digit
   /// string used as the control-name suffix.
   /// </summary>
   private short nGXsfl_58_idx=1 ;
   private string sGXsfl_58_idx="0001" ;
}


/// <summary>
/// SQL text and result mapping for the page's two cursors.
/// </summary>
public class consultarcfe__default : DataStoreHelperBase
{
   public override Cursor[] getCursors( )
   {
      return new Cursor[] {
          new Cursor("SELECT FEIDDocFchEmis, FERECDocRecep, FETOTMntPagar, FEIDDocNro, FEIDDocSerie, FEIDDocTipoCFE, FEEMIRUCEmisor, EmpresaId, FEHash, FETOTTpoMoneda, FERECRznSocRecep, FECabId, FEFechaAlta FROM FECab ORDER BY EmpresaId, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro", new string[] {})
         ,new Cursor("SELECT EmpresaId, EmpresaLogo_GXI, EmpresaRUC, EmpresaLogo FROM Empresa WHERE EmpresaId = @AV9EmpresaID ORDER BY EmpresaId", new string[] {"@AV9EmpresaID"})
      };
   }

   /// <summary>
   /// Copies the current record into the buffers registered for the cursor. Column numbers are
   /// 1-based positions in the SELECT list, and the buf indexes follow the buffer order given in
   /// initialize.
   /// </summary>
   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      switch ( cursor )
      {
            // The string widths 20, 2, 3 and 150 are the fixed lengths read for receptor document,
            // series, currency and receptor name. No null flag is read for EmpresaId, FECabId or
            // FEFechaAlta.
            case 0 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDate(1) ;
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((string[]) buf[2])[0] = rslt.getString(2, 20) ;
               ((bool[]) buf[3])[0] = rslt.wasNull(2);
               ((decimal[]) buf[4])[0] = rslt.getDecimal(3) ;
               ((bool[]) buf[5])[0] = rslt.wasNull(3);
               ((int[]) buf[6])[0] = rslt.getInt(4) ;
               ((bool[]) buf[7])[0] = rslt.wasNull(4);
               ((string[]) buf[8])[0] = rslt.getString(5, 2) ;
               ((bool[]) buf[9])[0] = rslt.wasNull(5);
               ((short[]) buf[10])[0] = rslt.getShort(6) ;
               ((bool[]) buf[11])[0] = rslt.wasNull(6);
               ((long[]) buf[12])[0] = rslt.getLong(7) ;
               ((bool[]) buf[13])[0] = rslt.wasNull(7);
               ((long[]) buf[14])[0] = rslt.getLong(8) ;
               ((string[]) buf[15])[0] = rslt.getVarchar(9) ;
               ((bool[]) buf[16])[0] = rslt.wasNull(9);
               ((string[]) buf[17])[0] = rslt.getString(10, 3) ;
               ((bool[]) buf[18])[0] = rslt.wasNull(10);
               ((string[]) buf[19])[0] = rslt.getString(11, 150) ;
               ((bool[]) buf[20])[0] = rslt.wasNull(11);
               ((long[]) buf[21])[0] = rslt.getLong(12) ;
               ((DateTime[]) buf[22])[0] = rslt.getGXDate(13) ;
               return;
            // The logo URL and the logo path each get a null flag; the company id and RUC do not.
            case 1 :
               ((long[]) buf[0])[0] = rslt.getLong(1) ;
               ((string[]) buf[1])[0] = rslt.getVarchar(2) ;
               ((bool[]) buf[2])[0] = rslt.wasNull(2);
               ((long[]) buf[3])[0] = rslt.getLong(3) ;
               ((string[]) buf[4])[0] = rslt.getVarchar(4) ;
               ((bool[]) buf[5])[0] = rslt.wasNull(4);
               return;
      }
   }

}

}
