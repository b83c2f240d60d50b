/*
 * Renders an HTML page showing one document row from FECab, chosen by three keys read from the web
 * session. webExecute runs createObjects and initialize when initialized is zero, then runs PA6U2
 * to fill the type combo, WS6U2 to run the start event E116U2 that queries the row, WE6U2 to write
 * the page, and cleanup. AV9Found and the A-prefixed fields carry the query result from E116U2 to
 * WE6U2. When no row matches, a message is queued and the page shows only the message list.
 * consultacomprobante__default supplies the SQL and copies each column into the one-element arrays
 * that initialize hands to pr_default.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Http;
using GeneXus.WebControls;
namespace GeneXus.Programs {
public class consultacomprobante : GXHttpHandler, System.Web.SessionState.IRequiresSessionState
{
   /// <summary>
   /// Loads the data stores and picks "Default"; IsMain set to true makes cleanup close the
   /// context's connections.
   /// </summary>
   public consultacomprobante( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("Classic");
   }

   protected override void createObjects( )
   {
      cmbFEIDDocTipoCFE = new GXCombobox();
   }

   public override void webExecute( )
   {
      // createObjects must run before PA6U2 fills the combo, and initialize must run before
      // E116U2, because it creates pr_default, the session and the result buffers.
      if ( initialized == 0 )
      {
         createObjects();
         initialize();
      }
      // The order matters: the combo needs its items and E116U2 must set AV9Found and the row
      // fields before WE6U2 renders them.
      PA6U2( ) ;
      WS6U2( ) ;
      WE6U2( ) ;
      cleanup();
   }

   protected void PA6U2( )
   {
      // Each item pairs a three-digit value with its caption. WE6U2 selects an item by matching
      // the trimmed three-digit text of A4FEIDDocTipoCFE against these values, so 111 becomes
      // "111" and shows as "Factura".
      cmbFEIDDocTipoCFE.Name = "FEIDDOCTIPOCFE";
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
   }

   /// <summary>
   /// Only the start event runs here; the page has no other events.
   /// </summary>
   protected void WS6U2( )
   {
      /* Execute user event: START */
      E116U2 ();
   }

   /// <summary>
   /// Session values are text. NumberUtil.Val keeps only a leading number and gives 0 when there is
   /// none, so a missing EMPRESAID or FECABID becomes 0. CToD gives DateTime.MinValue for a blank
   /// or invalid FEFECHAALTA, and reads "5/3/24" as 5 March 2024, since two-digit years below 50
   /// fall in the 2000s.
   /// </summary>
   protected void E116U2( )
   {
      /* Start Routine */
      AV6EmpresaId = (long)(NumberUtil.Val( AV5websession.Get("EMPRESAID"), "."));
      AV7FEFechaAlta = context.localUtil.CToD( AV5websession.Get("FEFECHAALTA"), 2);
      AV8FECabId = (long)(NumberUtil.Val( AV5websession.Get("FECABID"), "."));
      // Starts false so that a query returning no rows leaves the page in its no-document state.
      AV9Found = false;
      /* Using cursor H006U2 */
      pr_default.execute(0, new Object[] {AV6EmpresaId, AV7FEFechaAlta, AV8FECabId});
      // Status 101 marks the end of the cursor. The body copies the single-slot buffers and
      // breaks, so only the first matching row is read even if several match.
      while ( (pr_default.getStatus(0) != 101) )
      {
         A7FEIDDocFchEmis = H006U2_A7FEIDDocFchEmis[0];
         A4FEIDDocTipoCFE = H006U2_A4FEIDDocTipoCFE[0];
         A5FEIDDocSerie = H006U2_A5FEIDDocSerie[0];
         A6FEIDDocNro = H006U2_A6FEIDDocNro[0];
         A28FERECRznSocRecep = H006U2_A28FERECRznSocRecep[0];
         A27FERECDocRecep = H006U2_A27FERECDocRecep[0];
         A34FETOTTpoMoneda = H006U2_A34FETOTTpoMoneda[0];
         A55FETOTMntPagar = H006U2_A55FETOTMntPagar[0];
         AV9Found = true;
         /* Exiting from a For First loop. */
         break;
      }
      // Releases the cursor right after the first row; cleanup closes cursor 0 again.
      pr_default.close(0);
      // The message goes to GX_msglist, which WE6U2 renders through gx_msg_list in the table's
      // last row.
      if ( ! AV9Found )
      {
         GX_msglist.addItem("No hay comprobante para mostrar", 1, "");
      }
   }

   protected void WE6U2( )
   {
      GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv);
      context.WriteHtmlText( "<title>") ;
      context.SendWebValue( "ConsultaComprobante") ;
      context.WriteHtmlTextNl( "</title>") ;
      context.CloseHtmlHeader();
      context.WriteHtmlTextNl( "<body class=\"Form\">") ;
      GxWebStd.gx_table_start( context, "TABLE1", "TABLE1", "", "Table", 0, "center", "", 1, 2, "", "", 0);
      context.WriteHtmlText( "<tbody>") ;
      if ( AV9Found )
      {
         // LocalUtil.Format for dates ignores the picture and yields dd/MM/yy, or an empty string
         // for DateTime.MinValue.
         wb_row( "Fecha", context.localUtil.Format( A7FEIDDocFchEmis, "99/99/99")) ;
         context.WriteHtmlText( "<tr><td>") ;
         GxWebStd.gx_label_ctrl( context, "TEXTBLOCK_FEIDDOCTIPOCFE", "Tipo CFE", "", "", "", "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_ConsultaComprobante.htm");
         context.WriteHtmlText( "</td><td>") ;
         // Str with length 3 and no decimals, then Trim, turns 111 into "111", the value form the
         // combo items use.
         GxWebStd.gx_combobox_ctrl1( context, cmbFEIDDocTipoCFE, "FEIDDOCTIPOCFE", StringUtil.Trim( StringUtil.Str( (decimal)(A4FEIDDocTipoCFE), 3, 0)), 1, "", 0, "", "int", "", 1, 0, 0, 0, 3, "chr", 0, "", "", "Attribute", "", "", true, "HLP_ConsultaComprobante.htm");
         context.WriteHtmlText( "</td></tr>") ;
         wb_row( "Serie", StringUtil.RTrim( A5FEIDDocSerie)) ;
         // "ZZZZZZ9" has no point, so zero decimals apply: 42 is padded to "     42", and LTrim
         // leaves "42".
         wb_row( "Nro.Doc", StringUtil.LTrim( context.localUtil.Format( (decimal)(A6FEIDDocNro), "ZZZZZZ9"))) ;
         wb_row( "Nombre o Razon Social", StringUtil.RTrim( A28FERECRznSocRecep)) ;
         wb_row( "Doc.Receptor", StringUtil.RTrim( A27FERECDocRecep)) ;
         wb_row( "Moneda", StringUtil.RTrim( A34FETOTTpoMoneda)) ;
         // Two digits follow the picture's point, so 1234.5 becomes "1234,50", with a comma as
         // decimal separator and no thousands separator.
         wb_row( "Monto ", StringUtil.LTrim( context.localUtil.Format( A55FETOTMntPagar, "ZZZZZZZZZZZZZZ9.99"))) ;
      }
      // This row is written whether or not a row was found, so the not-found message always has a
      // place to appear.
      context.WriteHtmlText( "<tr><td colspan=\"2\">") ;
      GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, "", "ErrorViewer", "", "false");
      context.WriteHtmlText( "</td></tr>") ;
      context.WriteHtmlText( "</tbody>") ;
      context.WriteHtmlTextNl( "</table>") ;
      context.WriteHtmlTextNl( "</body>") ;
      context.WriteHtmlTextNl( "</html>") ;
   }

   /// <summary>
   /// Writes one two-cell table row with a caption label on the left and the value on the right,
   /// the value going through SendWebValue.
   /// </summary>
   protected void wb_row( string sCaption ,
                          string sValue )
   {
      context.WriteHtmlText( "<tr><td>") ;
      GxWebStd.gx_label_ctrl( context, "", sCaption, "", "", "", "", "", "TextBlock", 0, "", 1, 1, 0, "HLP_ConsultaComprobante.htm");
      context.WriteHtmlText( "</td><td>") ;
      context.SendWebValue( sValue) ;
      context.WriteHtmlText( "</td></tr>") ;
   }

   /// <summary>
   /// Flushes buffered output and closes cursor 0, then closes the context's connections only when
   /// IsMain is set.
   /// </summary>
   public void cleanup( )
   {
      flushBuffer();
      pr_default.close(0);
      if (IsMain) context.CloseConnections();
   }

   /// <summary>
   /// Sets fields to empty values and builds the one-element result arrays. These arrays must exist
   /// before DataStoreProvider is constructed, since they are passed to it as cursor 0's buffers,
   /// and E116U2 reads them back at index 0.
   /// </summary>
   public override void initialize( )
   {
      Form = new GXWebForm();
      AV5websession = context.GetSession();
      AV7FEFechaAlta = DateTime.MinValue;
      A7FEIDDocFchEmis = DateTime.MinValue;
      A5FEIDDocSerie = "";
      A28FERECRznSocRecep = "";
      A27FERECDocRecep = "";
      A34FETOTTpoMoneda = "";
      H006U2_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
      H006U2_A4FEIDDocTipoCFE = new short[1] ;
      H006U2_A5FEIDDocSerie = new string[] {""} ;
      H006U2_A6FEIDDocNro = new int[1] ;
      H006U2_A28FERECRznSocRecep = new string[] {""} ;
      H006U2_A27FERECDocRecep = new string[] {""} ;
      H006U2_A34FETOTTpoMoneda = new string[] {""} ;
      H006U2_A55FETOTMntPagar = new decimal[1] ;
      pr_default = new DataStoreProvider(context, new consultacomprobante__default(),
         new Object[][] {
             new Object[] {
            H006U2_A7FEIDDocFchEmis, H006U2_A4FEIDDocTipoCFE, H006U2_A5FEIDDocSerie, H006U2_A6FEIDDocNro, H006U2_A28FERECRznSocRecep, H006U2_A27FERECDocRecep, H006U2_A34FETOTTpoMoneda, H006U2_A55FETOTMntPagar
            }
         }
      );
      context.Gx_err = 0;
   }

   /// <summary>
   /// Zero makes webExecute run createObjects and initialize.
   /// </summary>
   private short initialized ;
   /// <summary>
   /// The A-prefixed fields hold the columns of the row found; the AV-prefixed fields hold the
   /// session keys and the found flag.
   /// </summary>
   private short A4FEIDDocTipoCFE ;
   private int A6FEIDDocNro ;
   private long AV6EmpresaId ;
   private long AV8FECabId ;
   private decimal A55FETOTMntPagar ;
   private string A5FEIDDocSerie ;
   private string A28FERECRznSocRecep ;
   private string A27FERECDocRecep ;
   private string A34FETOTTpoMoneda ;
   private DateTime AV7FEFechaAlta ;
   private DateTime A7FEIDDocFchEmis ;
   private bool AV9Found ;
   private GXWebForm Form ;
   private GXCombobox cmbFEIDDocTipoCFE ;
   private IGxDataStore dsDefault ;
   private IDataStoreProvider pr_default ;
   /// <summary>
   /// The H006U2 arrays are shared with pr_default, and getResults writes each fetched row into
   /// their first element.
   /// </summary>
   private DateTime[] H006U2_A7FEIDDocFchEmis ;
   private short[] H006U2_A4FEIDDocTipoCFE ;
   private string[] H006U2_A5FEIDDocSerie ;
   private int[] H006U2_A6FEIDDocNro ;
   private string[] H006U2_A28FERECRznSocRecep ;
   private string[] H006U2_A27FERECDocRecep ;
   private string[] H006U2_A34FETOTTpoMoneda ;
   private decimal[] H006U2_A55FETOTMntPagar ;
   private IGxSession AV5websession ;
}

/// <summary>
/// Defines the SQL for cursor 0 and maps its result columns into the caller's buffers.
/// </summary>
public class consultacomprobante__default : DataStoreHelperBase
{
   public override Cursor[] getCursors( )
   {
      // The parameters are bound in the order of the Object array E116U2 passes: company id,
      // FEFechaAlta, then FECabId.
      return new Cursor[] {
          new Cursor("SELECT FEIDDocFchEmis, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FERECRznSocRecep, FERECDocRecep, FETOTTpoMoneda, FETOTMntPagar FROM FECab WHERE EmpresaId = @AV6EmpresaId and FEFechaAlta = @AV7FEFechaAlta and FECabId = @AV8FECabId", new string[] {"@AV6EmpresaId","@AV7FEFechaAlta","@AV8FECabId"})
      };
   }

   public override void getResults( int cursor ,
                                    IFieldGetter rslt ,
                                    Object[] buf )
   {
      switch ( cursor )
      {
            // The buf positions follow the array order given in initialize, and the column numbers
            // follow the SELECT list, so reordering either one requires the same change here.
            case 0 :
               ((DateTime[]) buf[0])[0] = rslt.getGXDate(1) ;
               ((short[]) buf[1])[0] = rslt.getShort(2) ;
               ((string[]) buf[2])[0] = rslt.getString(3, 2) ;
               ((int[]) buf[3])[0] = rslt.getInt(4) ;
               ((string[]) buf[4])[0] = rslt.getString(5, 150) ;
               ((string[]) buf[5])[0] = rslt.getString(6, 20) ;
               ((string[]) buf[6])[0] = rslt.getString(7, 3) ;
               ((decimal[]) buf[7])[0] = rslt.getDecimal(8) ;
               return;
      }
   }

}

}
