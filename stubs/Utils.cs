// Stand-in for the GeneXus runtime's utilities (GeneXus.Utils, GeneXus.Resources, GeneXus.Procedure):
// only what the web panels call, formatting and parsing as their pictures and separators say.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      static readonly CultureInfo inv = CultureInfo.InvariantCulture;

      public static string Str( decimal value, int length, int decimals )
      {
         return Math.Round(value, decimals).ToString("F" + decimals, inv).PadLeft(length);
      }

      public static string NToC( decimal value, int length, int decimals, string decimalSeparator, string thousandSeparator )
      {
         return Str(value, length, decimals).Replace(".", decimalSeparator);
      }

      public static string LTrimStr( decimal value, int length, int decimals ) { return LTrim(Str(value, length, decimals)); }
      public static string LTrim( string s ) { return (s ?? "").TrimStart(); }
      public static string RTrim( string s ) { return (s ?? "").TrimEnd(); }
      public static string Trim( string s ) { return (s ?? "").Trim(); }
      public static int Len( string s ) { return (s ?? "").Length; }

      // Texts compare as equal when they differ only in trailing blanks.
      public static int StrCmp( string a, string b ) { return string.CompareOrdinal(RTrim(a), RTrim(b)); }

      public static string Left( string s, int length ) { return Substring(s, 1, length); }
      public static string Right( string s, int length ) { return Substring(s, Len(s) - length + 1, length); }

      // 1-based; the part of [start, start+length) that lies inside the text.
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         int from = Math.Max(start, 1), to = Math.Min(start + length - 1, s.Length);
         return to < from ? "" : s.Substring(from - 1, to - from + 1);
      }

      public static string PadL( string s, int length, string fill ) { return (s ?? "").PadLeft(length, fill[0]); }
   }

   public static class NumberUtil
   {
      // The number at the start of the text, blanks ignored; 0 where there is none.
      public static decimal Val( string text, string decimalSeparator )
      {
         Match m = Regex.Match((text ?? "").Trim().Replace(decimalSeparator, "."), @"^[-+]?(\d+(\.\d*)?|\.\d+)");
         return m.Success ? decimal.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
      }
   }

   public static class GXDbFile
   {
      public static string PathToUrl( string path ) { return path.Replace('\\', '/'); }
   }

   // Dates are day/month/2-digit year; numbers have a decimal comma and a thousands point.
   public class LocalUtil
   {
      const string DecimalSeparator = ",";

      public decimal CToN( string text, string decimalSeparator, string thousandSeparator )
      {
         return NumberUtil.Val((text ?? "").Replace(thousandSeparator, ""), decimalSeparator);
      }

      public DateTime CToD( string text, int dateFormat )
      {
         DateTime d;
         return TryDate(text, out d) ? d : DateTime.MinValue;
      }

      // 1 where the text is a date or blank (the empty date), else 0.
      public int VCDate( string text, int dateFormat )
      {
         DateTime d;
         return TryDate(text, out d) ? 1 : 0;
      }

      static bool TryDate( string text, out DateTime date )
      {
         date = DateTime.MinValue;
         text = (text ?? "").Trim();
         if ( text == "" ) return true;
         Match m = Regex.Match(text, @"^(\d{1,2})/(\d{1,2})/(\d{2}|\d{4})$");
         if ( ! m.Success ) return false;
         int day = int.Parse(m.Groups[1].Value), month = int.Parse(m.Groups[2].Value), year = int.Parse(m.Groups[3].Value);
         if ( m.Groups[3].Value.Length == 2 ) year += year < 50 ? 2000 : 1900;
         if ( month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) ) return false;
         date = new DateTime(year, month, day);
         return true;
      }

      public string DToC( DateTime date, int dateFormat, string separator )
      {
         return date == DateTime.MinValue ? "" : date.ToString("dd'" + separator + "'MM'" + separator + "'yy", CultureInfo.InvariantCulture);
      }

      public string Format( DateTime date, string picture ) { return DToC(date, 2, "/"); }

      // Pictures such as "ZZZZZZ9" or "ZZZZZZZZZZZZZZ9.99": as many decimals as the picture has after its point.
      public string Format( decimal value, string picture )
      {
         int point = picture.IndexOf('.');
         int decimals = point < 0 ? 0 : picture.Length - point - 1;
         return StringUtil.NToC(value, picture.Length, decimals, DecimalSeparator, "");
      }

      public string Format( string text, string picture ) { return text; }
   }

   public class msglist
   {
      readonly List<string> texts = new List<string>();
      public short DisplayMode { get; set; }
      public void addItem( string text, int type, string attribute ) { texts.Add(text); }
      public List<string> Texts( ) { return texts; }
   }
}

namespace GeneXus.Procedure
{
   public static class DateTimeUtil
   {
      public static DateTime DAdd( DateTime date, int days ) { return date.AddDays(days); }

      // The data store's own date.
      public static DateTime ServerDate( IGxContext context, string dataStore )
      {
         return context.GetDataStore(dataStore).ServerDate();
      }
   }
}

namespace GeneXus.Resources
{
   // The texts of the messages that the panels ask for, in Spanish.
   public static class Messages
   {
      static readonly Dictionary<string, string> texts = new Dictionary<string, string> {
         { "GXM_badnum", "Número no válido" },
         { "GXM_faildate", "Fecha no válida en {0}" },
      };

      public static string Get( string id ) { string t; return texts.TryGetValue(id, out t) ? t : id; }
   }
}
