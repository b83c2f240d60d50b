// Stand-in for the GeneXus runtime's web controls (GeneXus.WebControls): plain HTML with the control's name as id
// and name. The argument positions that are read follow the panels' calls; the rest are taken and left alone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using GeneXus.Application;

namespace GeneXus.WebControls
{
   public static class GxWebStd
   {
      // The page's JSON: a grid of thousands of rows goes past the serializer's default 2 MB.
      internal static string Json( object value ) { return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(value); }

      static string Enc( object text ) { return HttpUtility.HtmlAttributeEncode(Convert.ToString(text)); }

      public static void gx_html_headers( IGxContext context, int status, string a, string b, GxItemList meta, GxItemList metaequiv )
      {
         context.WriteHtmlTextNl("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\"/>");
         foreach ( string[] m in meta ) context.WriteHtmlTextNl("<meta name=\"" + Enc(m[0]) + "\" content=\"" + Enc(m[1]) + "\"/>");
         foreach ( string[] m in metaequiv ) context.WriteHtmlTextNl("<meta http-equiv=\"" + Enc(m[0]) + "\" content=\"" + Enc(m[1]) + "\"/>");
      }

      // The headers of an AJAX answer, which is JSON.
      public static void set_html_headers( IGxContext context, int status, string a, string b )
      {
         ((GxContext)context).http.Response.ContentType = "application/json; charset=utf-8";
      }

      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.WriteHtmlTextNl("<input type=\"hidden\" name=\"" + name + "\" id=\"" + name + "\" value=\"" + Enc(value) + "\"/>");
      }

      public static void gx_table_start( IGxContext context, string id, string name, string a, string cls, int border, string align, string b, int cellpadding, int cellspacing, string style, string c, int d )
      {
         context.WriteHtmlText("<table id=\"" + id + "\" class=\"" + cls + "\"" + (align == "" ? "" : " align=\"" + align + "\"") + " cellpadding=\"" + cellpadding + "\" cellspacing=\"" + cellspacing + "\" style=\"" + style + "\">");
      }

      public static void gx_label_ctrl( IGxContext context, string name, string caption, string a, string b, string jsonclick, string c, string style, string cls, params object[] rest )
      {
         context.WriteHtmlText("<span id=\"" + name + "\" class=\"" + cls + "\" style=\"" + Enc(style) + "\">" + HttpUtility.HtmlEncode(caption) + "</span>");
      }

      // rest: 5 jsonclick, 7 class, 8 style, 15 size, 19 maxlength.
      public static void gx_single_line_edit( IGxContext context, string name, string value, string formattedValue, string events, params object[] rest )
      {
         context.WriteHtmlText("<input type=\"text\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Enc(formattedValue.Trim()) + "\" size=\"" + rest[15] + "\" maxlength=\"" + rest[19] + "\" class=\"" + rest[7] + "\" style=\"" + Enc(rest[8]) + "\"" + events + "/>");
      }

      // rest: 7 enabled, 14 style, 15 class, 16 events.
      public static void gx_combobox_ctrl1( IGxContext context, GXCombobox cmb, string name, string value, params object[] rest )
      {
         context.WriteHtmlText("<select id=\"" + name + "\" name=\"" + name + "\" class=\"" + rest[15] + "\" style=\"" + Enc(rest[14]) + "\"" + rest[16] + (Convert.ToInt32(rest[7]) == 0 ? " disabled" : "") + ">");
         foreach ( string[] item in cmb.items )
            context.WriteHtmlText("<option value=\"" + Enc(item[0]) + "\"" + (item[0] == value ? " selected" : "") + ">" + HttpUtility.HtmlEncode(item[1]) + "</option>");
         context.WriteHtmlText("</select>");
      }

      // rest: 6 alt, 7 title, 10 width, 11 its unit, 12 height, 13 its unit, 19 style, 20 class.
      public static void gx_bitmap( IGxContext context, string name, string url, params object[] rest )
      {
         string size = (Convert.ToInt32(rest[10]) > 0 ? "width:" + rest[10] + rest[11] + ";" : "") + (Convert.ToInt32(rest[12]) > 0 ? "height:" + rest[12] + rest[13] + ";" : "");
         context.WriteHtmlText("<img id=\"" + name + "\" src=\"" + Enc(url) + "\" alt=\"" + Enc(rest[6]) + "\" title=\"" + Enc(rest[7]) + "\" class=\"" + rest[20] + "\" style=\"" + Enc(size + rest[19]) + "\"/>");
      }

      // The button posts its event through the client's gx.evt.execEvt.
      public static void gx_button_ctrl( IGxContext context, string name, string onclick, string caption, string jsonclick, int a, string tooltip, string b, string style, string cls, int c, int d, string shape, string evt, string tags, string e, string type, string help )
      {
         context.WriteHtmlText("<input type=\"" + type + "\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Enc(caption) + "\" title=\"" + Enc(tooltip) + "\" class=\"" + cls + "\" style=\"" + Enc(style) + "\"" + tags + " onclick=\"" + onclick + "gx.evt.execEvt('" + evt + "');\"/>");
      }

      public static void gx_msg_list( IGxContext context, string cmpContext, short displayMode, string style, string cls, string a, string b )
      {
         context.WriteHtmlText("<div id=\"gxErrorViewer\" class=\"" + cls + "\" style=\"" + Enc(style) + "\">");
         foreach ( string text in context.GX_msglist.Texts() ) context.WriteHtmlText("<span>" + HttpUtility.HtmlEncode(text) + "</span><br/>");
         context.WriteHtmlText("</div>");
      }

      // Sends the browser to wjLoc where an event set it.
      public static bool gx_redirect( IGxContext context )
      {
         if ( string.IsNullOrEmpty(context.wjLoc) ) return false;
         context.Redirect(context.wjLoc);
         return true;
      }
   }

   // Name/value pairs (meta tags, scripts) in the order they were added; Item is 1-based.
   public class GxItemList : List<string[]>
   {
      public void addItem( string name, string value, int order ) { Add(new string[] {name, value}); }
      public object Item( int index ) { return this[index - 1][0]; }
   }

   public class GXWebForm
   {
      public GxItemList Meta = new GxItemList(), Metaequiv = new GxItemList(), Jscriptsrc = new GxItemList();
      public string Internalname = "";
   }

   public class GXCombobox
   {
      public string Name = "", WebTags = "", CurrentValue = "";
      internal readonly List<string[]> items = new List<string[]>();

      public int ItemCount { get { return items.Count; } }

      public void addItem( string value, string description, int order )
      {
         int i = items.FindIndex(item => item[0] == value);
         if ( i >= 0 ) items[i][1] = description; else items.Add(new string[] {value, description});
      }

      // The value where the list has it, else the list's first.
      public string getValidValue( string value )
      {
         return items.Any(item => item[0] == value) || items.Count == 0 ? value : items[0][0];
      }

      internal string Description( string value )
      {
         string[] item = items.FirstOrDefault(i => i[0] == value);
         return item == null ? value : item[1];
      }

      public string ToJavascriptSource( )
      {
         return GxWebStd.Json(new { items = items, value = CurrentValue });
      }
   }

   public class GXWebColumn
   {
      internal readonly Dictionary<string, object> props = new Dictionary<string, object>();
      public static GXWebColumn GetNew( bool ajax ) { return new GXWebColumn(); }
      public void AddObjectProperty( string name, object value ) { props[name] = value; }
   }

   // Each cell is its control's name, value, shown text and visibility, and for an image the event it posts.
   public class GXWebRow
   {
      IGxContext context;
      GXWebGrid grid;
      internal readonly List<Dictionary<string, object>> cells = new List<Dictionary<string, object>>();

      public static GXWebRow GetNew( IGxContext context, GXWebGrid grid ) { return new GXWebRow { context = context, grid = grid }; }

      // props as the panels give them: an edit's visibility is at 14; a combobox starts with itself
      // and has its visibility at 9; an image has its visibility at 6 and its event at 20.
      public void AddColumnProperties( string type, int n, bool ajax, Object[] props )
      {
         int first = type == "combobox" ? 1 : 0;
         string name = (string)props[first], value = Convert.ToString(props[first + 1]);
         string text = type == "combobox" ? ((GXCombobox)props[0]).Description(value) : type == "bitmap" ? "" : (string)props[2];
         int visible = Convert.ToInt32(props[type == "combobox" ? 9 : type == "bitmap" ? 6 : 14]);
         Dictionary<string, object> cell = new Dictionary<string, object> {
            { "type", type }, { "name", name }, { "value", value }, { "text", text == "" ? value : text }, { "visible", visible != 0 } };
         if ( type == "bitmap" ) cell["event"] = props[20];
         cells.Add(cell);
         if ( grid.GetWrapped() == 1 ) WriteCell(cell);
      }

      // Wrapped: the panel has written the cell's <td>; the row writes the content and closes it.
      void WriteCell( Dictionary<string, object> cell )
      {
         string html = "<input type=\"hidden\" name=\"" + cell["name"] + "\" value=\"" + HttpUtility.HtmlAttributeEncode((string)cell["value"]) + "\"/>";
         if ( (bool)cell["visible"] )
            html += cell.ContainsKey("event")
               ? "<img src=\"" + HttpUtility.HtmlAttributeEncode((string)cell["value"]) + "\" onclick=\"gx.evt.execEvt('" + cell["event"] + "');\"/>"
               : HttpUtility.HtmlEncode(((string)cell["text"]).Trim());
         context.WriteHtmlTextNl(html + "</td>");
      }
   }

   // Unwrapped, the rows go to the client as data; wrapped, the panel and its rows write them as HTML.
   public class GXWebGrid
   {
      readonly IGxContext context;
      readonly Dictionary<string, object> props = new Dictionary<string, object>();
      readonly List<Dictionary<string, object>> columns = new List<Dictionary<string, object>>();
      readonly List<GXWebRow> rows = new List<GXWebRow>();
      int wrapped;

      public GXWebGrid( IGxContext context ) { this.context = context; }

      public int PageSize { get; set; }
      public void SetWrapped( int wrapped ) { this.wrapped = wrapped; }
      public int GetWrapped( ) { return wrapped; }
      public void AddObjectProperty( string name, object value ) { props[name] = value; }
      public void AddColumnProperties( GXWebColumn column ) { columns.Add(column.props); }

      public void AddRow( GXWebRow row )
      {
         rows.Add(row);
         if ( wrapped == 1 ) context.WriteHtmlTextNl("</tr>");
      }

      public void Clear( )
      {
         props.Clear();
         columns.Clear();
         rows.Clear();
      }

      internal Dictionary<string, object> ToData( )
      {
         Dictionary<string, object> data = new Dictionary<string, object>(props);
         data["Columns"] = columns;
         data["Rows"] = rows.Select(r => r.cells).ToList();
         return data;
      }

      public string ToJavascriptSource( ) { return GxWebStd.Json(ToData()); }

      // The rows' values alone.
      public string GridValuesHidden( )
      {
         return GxWebStd.Json(rows.Select(r => r.cells.Select(c => c["value"]).ToList()).ToList());
      }
   }
}
