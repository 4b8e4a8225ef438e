// Stand-in for Doddle.Importing: reads the first sheet of a workbook and fills a List<T> by header-to-property names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ExcelDataReader;

namespace Doddle.Importing
{
    public interface IImportSource
    {
        /// <summary>表头（第一个非空行）</summary>
        IList<string> Fields { get; }
        /// <summary>数据行：表头名 → 单元格值</summary>
        IEnumerable<IDictionary<string, object>> Rows { get; }
    }

    public interface IImportDestination
    {
        void ImportRow(IDictionary<string, object> row);
    }

    /// <summary>
    /// 工作簿的第一个工作表，第一个非空行为表头（ExcelExp 的可导入文件第一行空着）。读 .xls/.xlsx（ExcelDataReader），
    /// 也读本系统 ExcelExp 导出的 SpreadsheetML（XML）文件。
    /// 有 "used" 列时，该列为 N 的行（导出时的中文标题行）不导入。
    /// </summary>
    public class Spreadsheet : IImportSource
    {
        private readonly List<string> fields = new List<string>();
        private readonly List<IDictionary<string, object>> rows = new List<IDictionary<string, object>>();

        public Spreadsheet(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            List<object[]> table = IsXml(ms) ? ReadSpreadsheetML(ms) : ReadWorkbook(ms);
            int header = table.FindIndex(cells => !Blank(cells));
            if (header < 0) return;
            foreach (object o in table[header]) fields.Add(Convert.ToString(o, CultureInfo.InvariantCulture).Trim());
            int used = fields.FindIndex(f => string.Equals(f, "used", StringComparison.OrdinalIgnoreCase));
            for (int r = header + 1; r < table.Count; r++)
            {
                object[] cells = table[r];
                if (Blank(cells)) continue;
                if (used >= 0 && used < cells.Length && string.Equals(Convert.ToString(cells[used]).Trim(), "N", StringComparison.OrdinalIgnoreCase)) continue;
                Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int c = 0; c < fields.Count; c++)
                    if (fields[c] != "" && !row.ContainsKey(fields[c])) row[fields[c]] = c < cells.Length ? cells[c] : null;
                rows.Add(row);
            }
        }

        public IList<string> Fields { get { return fields; } }
        public IEnumerable<IDictionary<string, object>> Rows { get { return rows; } }

        private static bool Blank(object[] cells)
        {
            return cells.All(c => c == null || Convert.ToString(c).Trim() == "");
        }

        private static bool IsXml(MemoryStream ms)
        {
            byte[] b = ms.GetBuffer();
            int i = 0, n = (int)ms.Length;
            if (n >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) i = 3;
            while (i < n && char.IsWhiteSpace((char)b[i])) i++;
            return i < n && b[i] == (byte)'<';
        }

        private static List<object[]> ReadWorkbook(Stream ms)
        {
            List<object[]> table = new List<object[]>();
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(ms))
            {
                while (reader.Read())
                {
                    object[] cells = new object[reader.FieldCount];
                    for (int i = 0; i < cells.Length; i++) cells[i] = reader.GetValue(i);
                    table.Add(cells);
                }
            }
            return table;
        }

        private static List<object[]> ReadSpreadsheetML(Stream ms)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            List<object[]> table = new List<object[]>();
            XElement sheet = XDocument.Load(ms).Root.Elements(ss + "Worksheet").FirstOrDefault();
            if (sheet == null) return table;
            foreach (XElement row in sheet.Elements(ss + "Table").Elements(ss + "Row"))
            {
                List<object> cells = new List<object>();
                foreach (XElement cell in row.Elements(ss + "Cell"))
                {
                    XAttribute index = cell.Attribute(ss + "Index");
                    if (index != null) while (cells.Count < int.Parse(index.Value) - 1) cells.Add(null);
                    XElement data = cell.Element(ss + "Data");
                    cells.Add(data == null ? null : data.Value);
                }
                table.Add(cells.ToArray());
            }
            return table;
        }
    }

    /// <summary>每一数据行新建一个 T，按表头名（不分大小写）给同名的可写属性赋值，并加入列表。</summary>
    public class ImportableCollection<T> : IImportDestination
    {
        private readonly List<T> list;

        public ImportableCollection(List<T> list)
        {
            this.list = list;
        }

        public void ImportRow(IDictionary<string, object> row)
        {
            T item = (T)Activator.CreateInstance(typeof(T));
            foreach (KeyValuePair<string, object> cell in row)
            {
                PropertyInfo p = typeof(T).GetProperty(cell.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p == null || !p.CanWrite || cell.Value == null || cell.Value == DBNull.Value) continue;
                p.SetValue(item, ConvertTo(cell.Value, p.PropertyType), null);
            }
            list.Add(item);
        }

        private static object ConvertTo(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (t == typeof(string)) return text;
            if (text == "") return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t.IsEnum) return Enum.Parse(t, text, true);
            if (t == typeof(Guid)) return new Guid(text);
            if (t == typeof(bool) && (text == "1" || text == "0" || text == "Y" || text == "N")) return text == "1" || text == "Y";
            if (t == typeof(DateTime) && value is double) return DateTime.FromOADate((double)value);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }

    public class Importer
    {
        public void Import(IImportSource source, IImportDestination destination)
        {
            foreach (IDictionary<string, object> row in source.Rows)
                destination.ImportRow(row);
        }
    }
}
