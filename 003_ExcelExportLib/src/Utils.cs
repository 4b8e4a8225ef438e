/*
 * Extension helpers turn dates and booleans into spreadsheet text and write optional attributes in
 * the "ss" namespace to an XmlWriter. Each WriteExcelAttribute overload writes nothing when its
 * value is null, so callers can pass unset style settings straight through. The backgroundPattern
 * and borderStyle overloads also skip their None default. Enum values are written by member name
 * and numbers in invariant-looking text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;

namespace ExcelExportLib {
  public static class Utils {

    /// <summary>
    /// Builds an ISO-style "yyyy-MM-ddThh:mm:ss" string for spreadsheet cells. For example,
    /// 2024-03-05 9:07:02 becomes "2024-03-05T09:07:02", and 21:07:02 stays "21:07:02" whatever the
    /// current culture's clock.
    /// </summary>
    public static string GetExcelDate(this DateTime date) {
      var sb = new StringBuilder();
      sb.Append(date.Year);
      sb.Append("-");
      // Month and day are padded to two digits, so March becomes "03"; the year is appended as it
      // stands.
      sb.Append(date.Month.ToString("00"));
      sb.Append("-");
      sb.Append(date.Day.ToString("00"));
      sb.Append("T");
      var times = date.ToString("H:mm:ss", CultureInfo.InvariantCulture);
      // A colon at position 1 means a one-digit hour, so a zero is prepended to keep two hour
      // digits.
      if(times.IndexOf(':') == 1)
        sb.Append('0');
      sb.Append(times);
      return sb.ToString();
    }
    /// <summary>
    /// Converts a boolean to a "0" or "1" format.
    /// </summary>
    public static string ToIntString(this bool value) {
      return value ? "1" : "0";
    }
    /// <summary>
    /// Converts a boolean to a "0" or "1" format.
    /// </summary>
    public static string ToIntString(this bool? value) {
      // Reading Value on a null argument throws InvalidOperationException; the bool? overload of
      // WriteExcelAttribute checks for null before calling this.
      return value.Value ? "1" : "0";
    }

    public static void WriteExcelAttribute(this XmlWriter writer, string name, Color? color) {
      // The colour is written in the HTML form that ColorTranslator.ToHtml gives.
      if(color != null)
        writer.WriteAttributeString("ss", name, null, ColorTranslator.ToHtml(color.Value));
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, int? number) {
      if(number != null)
        writer.WriteAttributeString("ss", name, null, number.Value.ToString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, double? number) {
      // ToString uses the current culture, so a comma decimal separator is swapped for a dot: 1.5
      // printed as "1,5" is written as "1.5".
      if(number != null)
        writer.WriteAttributeString("ss", name, null, number.Value.ToString().Replace(',', '.'));
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, bool? val) {
      if(val != null)
        writer.WriteAttributeString("ss", name, null, val.ToIntString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, string val) {
      if(val != null)
        writer.WriteAttributeString("ss", name, null, val);
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, eFontUnderline? val) {
      // The nullable enum's ToString gives the member name, for example "Single" or
      // "DoubleAccounting".
      if(val != null)
        writer.WriteAttributeString("ss", name, null, val.ToString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, eVerticalAlignment? val) {
      if(val != null)
        writer.WriteAttributeString("ss", name, null, val.ToString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, eHorizontalAlignment? val) {
      if(val != null)
        writer.WriteAttributeString("ss", name, null, val.ToString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, eBorderPosition? val) {
      if(val != null)
        writer.WriteAttributeString("ss", name, null, val.ToString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, eBackgroundPattern? val) {
      // Comparing against the default skips None as well as null, so a cell with no pattern gets
      // no Pattern-style attribute.
      if(val != null && val != default(eBackgroundPattern))
        writer.WriteAttributeString("ss", name, null, val.ToString());
    }
    public static void WriteExcelAttribute(this XmlWriter writer, string name, eBorderStyle? val) {
      if(val != null && val != default(eBorderStyle))
        writer.WriteAttributeString("ss", name, null, val.ToString());
    }
  }
}
