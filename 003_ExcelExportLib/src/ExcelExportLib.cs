/*
 * Builds a spreadsheet in memory and saves it as one SpreadsheetML XML workbook. An ExcelDocument
 * holds named ExcelTable worksheets, each table holds ExcelRow and ExcelColumn objects, and each
 * row holds ExcelCell values. Rows, columns and cells get indexes from per-container counters that
 * start at 0, so the first sequential add gets 1; an add at an explicit index pushes the counter
 * forward, so later sequential adds continue after the highest index used. Cell formatting lives
 * in one static table of ExcelCellStyle objects shared by every document in the process, and cells
 * refer to those styles by name while keeping a usage count on each. Save writes the header,
 * prunes unused styles from the shared table, then walks the styles and the tables, and each class
 * writes its own XML through WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Drawing;
using System.Xml.Schema;
using System.Globalization;

namespace ExcelExportLib
{
    /// <summary>
    /// One named cell style, written as a Style element. Its name is the ID that cells reference
    /// through ExcelCell.cellStyle, and TimesUsed counts how many cells currently point at it.
    /// </summary>
    [XmlRoot("Style")]
    public class ExcelCellStyle : IXmlSerializable
    {
        #region Constructors
        public ExcelCellStyle() {}

        /// <summary>
        /// Runs once per process, after the static field initializers have created styles and
        /// styleAssociation, and seeds the shared table with Default plus the Date, DateTime and
        /// Time styles mapped to their cell types. Default gets TimesUsed 1 here, so CleanUpStyles
        /// keeps it even when no cell names it. The three date styles survive instead through their
        /// styleAssociation entries.
        /// </summary>
        static ExcelCellStyle()
        {
            ExcelCellStyle ecs;

            //Create default style
            ecs = AddCellStyle("Default");
            ecs.excelStyleName = "Normal";
            ecs.vertical = eVerticalAlignment.Bottom;            
            ecs.horizontal = eHorizontalAlignment.Justify;
            ecs.wrapText = false;
            //Set default font
            ecs.Font.Name = "Arial";
            ecs.Font.Charset = 204;
            ecs.TimesUsed++;

            //Create date style
            AddCellStyle("Date").numberFormat = "dd/mm/yy;@";

            //Create cell type-> cell style mapping
            styleAssociation[eCellType.Date] = "Date";

            //Create datetime style
            AddCellStyle("DateTime").numberFormat = "dd/mm/yy\\ h:mm;@";

            //Create cell type-> cell style mapping
            styleAssociation[eCellType.DateTime] = "DateTime";

            //Create time style
            AddCellStyle("Time").numberFormat = "h:mm;@";

            //Create cell type-> cell style mapping
            styleAssociation[eCellType.Time] = "Time";
        }

        public ExcelCellStyle(string name) 
        {
            this.name = name;
        }

        /// <summary>
        /// parent_style is written as the Parent attribute, and the name is not checked against the
        /// styles table.
        /// </summary>
        public ExcelCellStyle(string name, string parent_style_name)
        {
            this.name = name;
            this.parent_style = parent_style_name;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Written as the ID attribute and used as the key in styles. It is readonly, so renaming
        /// means creating a new style.
        /// </summary>
        public readonly string name;

        /// <summary>
        /// Written as the Name attribute, separate from the ID in name; the static constructor sets
        /// it to Normal for Default.
        /// </summary>
        public string excelStyleName;

        /// <summary>
        /// Null means not set. The Alignment element is written only when at least one of these
        /// three has a value.
        /// </summary>
        public Nullable<eVerticalAlignment> vertical;
        public Nullable<eHorizontalAlignment> horizontal;
        public Nullable<bool> wrapText;

        /// <summary>
        /// Written as a Font element unless this field is replaced with null.
        /// </summary>
        public ExcelCellStyleFont Font = new ExcelCellStyleFont();

        public string numberFormat;

        /// <summary>
        /// When this has a value, the Interior element is written with the pattern and pattern
        /// colour. When it is null, BackgroundPattern and BackgroundPatternColor are not written at
        /// all.
        /// </summary>
        public Nullable<System.Drawing.Color> BacgroundColor;
        public eBackgroundPattern BackgroundPattern;
        public Nullable<System.Drawing.Color> BackgroundPatternColor;

        public string parent_style;

        public Dictionary<eBorderPosition, ExcelCellStyleBorder> borders = new Dictionary<eBorderPosition, ExcelCellStyleBorder>();
        #endregion

        #region Static fields
        /// <summary>
        /// Process-wide style table keyed by style name. Every ExcelDocument saves all entries
        /// found here at save time, including styles created for other documents, unless cleanup
        /// removes them first.
        /// </summary>
        public static Dictionary<string, ExcelCellStyle> styles = new Dictionary<string, ExcelCellStyle>();

        /// <summary>
        /// Maps a cell type to the style name that a cell of that type uses when it has no explicit
        /// style. The static constructor fills it for Date, DateTime and Time.
        /// </summary>
        public static Dictionary<eCellType, string> styleAssociation = new Dictionary<eCellType, string>();

        /// <summary>
        /// Creates the style and stores it under style_name, replacing any existing entry with that
        /// name. The replaced style's TimesUsed count goes with it, so the new one starts at 0.
        /// </summary>
        public static ExcelCellStyle AddCellStyle(string style_name)
        {
            ExcelCellStyle ecs = new ExcelCellStyle(style_name);
            styles[style_name] = ecs;
            return ecs;
        }


        public static ExcelCellStyle AddCellStyle(string style_name, string parent_style_name)
        {
            ExcelCellStyle ecs = new ExcelCellStyle(style_name, parent_style_name);
            styles[style_name] = ecs; //overwrites previous style with same name if exists
            return ecs;
        }

        /// <summary>
        /// Returns null for any type that has no entry, such as String or Number unless they are
        /// mapped later; cellStyle then yields null for such cells.
        /// </summary>
        public static string GetStyleForCellType(eCellType ect)
        {
            string ecs_name = "";
            if(styleAssociation.TryGetValue(ect, out ecs_name))
                return ecs_name;

            return null;
        }

        /// <summary>
        /// Drops every style whose TimesUsed is below 1 from the static styles table. The table is
        /// shared by every document in the process; the styles mapped to a cell type (Date,
        /// DateTime, Time) stay, since later documents' date cells look them up.
        /// </summary>
        public static void CleanUpStyles(ExcelDocument WorkSheet)
        {
            // j is the size the array will have after the next append, so the first match resizes
            // it to 1 and stores the name at slot 0.
            int j = 1;
            string[] lightWeightStyles = new string[0]; 

            // Names are gathered first and removed in a second loop, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException.
            foreach (KeyValuePair<string,ExcelCellStyle> kvp in styles)
            {
                // Example: a style added with AddCellStyle but never assigned keeps TimesUsed 0
                // and is removed. Date at 0 stays, because styleAssociation maps a type to it.
                if (kvp.Value.TimesUsed < 1 && !styleAssociation.ContainsValue(kvp.Key))
                {
                    System.Array.Resize<string>(ref lightWeightStyles, j);
                    lightWeightStyles.SetValue(kvp.Key, j - 1);
                    j++;
                }
            }

            foreach(string lightWeightStyle in lightWeightStyles)
            {
                styles.Remove(lightWeightStyle);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds or replaces the border for bPosition, so a style holds at most one border per
        /// position. The new border is returned so the caller can edit it further.
        /// </summary>
        public ExcelCellStyleBorder AddBorder(eBorderPosition bPosition, eBorderStyle bStyle, eBorderWeight bWeight, System.Drawing.Color bColor)
        {
            ExcelCellStyleBorder new_border = new ExcelCellStyleBorder(bPosition, bStyle, bWeight, bColor);
            this.borders[bPosition] = new_border; //will overwrite border with same bPosition id already existing
            return new_border;
        }
        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes attributes on the Style element the caller has already opened, then child
        /// elements in the order Alignment, Borders, Interior, NumberFormat, Font. The caller
        /// closes the element.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "ID", name);
            Utils.WriteExcelAttribute(writer, "Parent", parent_style);
            Utils.WriteExcelAttribute(writer, "Name", excelStyleName);

            if (vertical != null || horizontal != null || wrapText != null)
            {
                writer.WriteStartElement("Alignment");
                Utils.WriteExcelAttribute(writer, "Vertical", vertical);
                Utils.WriteExcelAttribute(writer, "Horizontal", horizontal);
                Utils.WriteExcelAttribute(writer, "WrapText", wrapText);
                writer.WriteEndElement();
            }


            

            if (borders.Count > 0)
            {
                writer.WriteStartElement("Borders");
                // Borders are written in dictionary enumeration order, not sorted by position.
                foreach (ExcelCellStyleBorder border in borders.Values)
                {
                    writer.WriteStartElement("Border");
                    border.WriteXml(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            if (BacgroundColor != null)
            {
                writer.WriteStartElement("Interior");
                Utils.WriteExcelAttribute(writer, "Color", BacgroundColor);
                Utils.WriteExcelAttribute(writer, "Pattern", BackgroundPattern);
                Utils.WriteExcelAttribute(writer, "PatternColor", BackgroundPatternColor);
                writer.WriteEndElement();
            }

            // A null numberFormat writes no element. The date styles get theirs in the static
            // constructor.
            if(numberFormat != null)
            {
                writer.WriteStartElement("NumberFormat");
                Utils.WriteExcelAttribute(writer, "Format", numberFormat);
                writer.WriteEndElement();
            }

            if (Font != null)
            {
                writer.WriteStartElement("Font");
                Font.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
        #endregion


        //Track how many cells use this style
        public int TimesUsed = 0;
    }

    /// <summary>
    /// One worksheet: its name, its rows and columns, and running counters that hand out the next
    /// row and column index.
    /// </summary>
    [XmlRoot("Worksheet")]
    public class ExcelTable : IXmlSerializable
    {
        #region Fields
        /// <summary>
        /// Written as the worksheet Name attribute. ExcelDocument.AddTable keeps these unique per
        /// document, and hyperlinks to a cell build their target from it.
        /// </summary>
        public readonly string tableName;

        public List<ExcelRow> rows = new List<ExcelRow>();
        public List<ExcelColumn> columns = new List<ExcelColumn>();

        /// <summary>
        /// Highest row index handed out or used so far. It starts at 0, so the first sequential row
        /// gets index 1.
        /// </summary>
        private int lastRowIndex;

        public int LastRowIndex
        {
            get { return lastRowIndex; }            
        }

        /// <summary>
        /// Highest column index used so far; only the column adders and SkipCol move it.
        /// </summary>
        private int lastColIndex;
 
        #endregion

        #region Constructors

        public ExcelTable(string name)
        {
            this.tableName = name;
        }

        public ExcelTable()
        {
            this.tableName = "Table 1";
        }
        #endregion

        #region Methods, functions

        /// <summary>
        /// Add row to current table
        /// </summary>
        /// <param name="erow">ExcelRow to be added</param>
        /// <returns>void</returns>
        public void AddRow(ExcelRow erow)
        {
            // Takes the next index after the highest so far and overwrites any index erow already
            // had. Example: after rows 1 and 2 and then AddRow(5), this call gives index 6.
            this.lastRowIndex++;
            erow.index = this.lastRowIndex;
            rows.Add(erow);
        }
        public ExcelRow AddRow()
        {
            ExcelRow er = new ExcelRow();
            this.AddRow(er);
            return er;
        }        

        /// <summary>
        /// Adds a row at a fixed index and throws if any row already has it. An index above the
        /// counter raises the counter, so later sequential rows follow it. A lower index leaves the
        /// counter alone: with last at 6, AddRow(3) gives row 3 and the next AddRow() still gives
        /// 7.
        /// </summary>
        public ExcelRow AddRow(int index)
        {
            if (CheckRowIndex(index))
                throw new SystemException("Row with index " + index + " already exists!");

            if(this.lastRowIndex < index)
                this.lastRowIndex = index;

            ExcelRow er = new ExcelRow();
            er.index = index;
            rows.Add(er);
            return er;
        }

        /// <summary>
        /// Places cell at position, reusing the row with that index or creating one. The cell lands
        /// at position.column through ExcelRow.AddCell(int, ExcelCell), which throws if that column
        /// is taken. The row used is returned through row.
        /// </summary>
        public ExcelCell AddRow(ExcelCellPosition position, ExcelCell cell, out ExcelRow row)
        {
            row = this.GetRowAtIndex(position.row);

            if (row == null)
                row = this.AddRow(position.row);

            ExcelCell added = row.AddCell(position.column, cell);
            return added;
        }

        /// <summary>
        /// Same duplicate check and counter update as AddRow(int), but for a row the caller built,
        /// whose existing cells are kept.
        /// </summary>
        public void AddRow(int index, ExcelRow erow)
        {
            if (CheckRowIndex(index))
                throw new SystemException("Row with index " + index + " already exists!");

            if (this.lastRowIndex < index)
                this.lastRowIndex = index;

            erow.index = index;
            rows.Add(erow);
        }

        /// <summary>
        /// Linear scan over rows. CheckColIndex and GetRowAtIndex scan the same way, so each lookup
        /// costs time in proportion to the list length.
        /// </summary>
        public bool CheckRowIndex(int index)
        {
            foreach (ExcelRow er in rows)
            {
                if (er.index == index) return true;
            }
            return false;
        }

        public bool CheckColIndex(int index)
        {
            foreach (ExcelColumn ec in columns)
            {
                if (ec.index == index) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first row with this index, or null when no row has it.
        /// </summary>
        public ExcelRow GetRowAtIndex(int index)
        {
            foreach (ExcelRow er in rows)
            {
                if (er.index == index)
                    return er;
            }
            return null;
        }

        /// <summary>
        /// Advances the counter without adding a row, which leaves a gap: after row 2, SkipRow()
        /// makes the next AddRow() give 4.
        /// </summary>
        public void SkipRow()
        {
            lastRowIndex++;
        }
        public void SkipRow(int n)
        {
            lastRowIndex += n;
        }

        /// <summary>
        /// The column methods move only the column counter. Cell indexes within rows have their own
        /// counter in ExcelRow.
        /// </summary>
        public void SkipCol(int n)
        {
            this.lastColIndex += n;
        }

        public void SkipCol()
        {
            this.lastColIndex++;
        }

        /// <summary>
        /// Appends a column at the next sequential column index.
        /// </summary>
        public void AddColumn(bool autofit, int width)
        {
            this.lastColIndex++;
            columns.Add(new ExcelColumn(this.lastColIndex, autofit, width));
        }

        /// <summary>
        /// Explicit-index version: it throws on a taken index and raises the counter the same way
        /// AddRow(int) does.
        /// </summary>
        public void AddColumn(int index, bool autofit, int width)
        {          
            if (CheckColIndex(index))
                throw new SystemException("Column with index " + index + " already exists!");

            if (this.lastColIndex < index)
                this.lastColIndex = index;

            columns.Add(new ExcelColumn(index, autofit, width));
        }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the Name attribute on the Worksheet element the caller opened, then a Table
        /// element holding every column followed by every row.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "Name", this.tableName);            
            writer.WriteStartElement("Table");

            ColumnComparer ccomp = new ColumnComparer();
            // Sort reorders the public columns list itself, so callers see the sorted order
            // afterwards.
            this.columns.Sort(ccomp);
            


            foreach (ExcelColumn column in this.columns)
            {
                writer.WriteStartElement("Column");
                column.WriteXml(writer);
                writer.WriteEndElement();
            }

            RowComparer rcomp = new RowComparer();
            // Rows are also reordered in place, with RowComparer, before they are written.
            this.rows.Sort(rcomp);


            foreach (ExcelRow row in this.rows)
            {
                writer.WriteStartElement("Row");
                row.WriteXml(writer);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        #endregion

        private static System.Text.StringBuilder sb = new System.Text.StringBuilder();
    }

    /// <summary>
    /// One row: its index in the table, its cells, and a counter for the next cell index.
    /// </summary>
    [XmlRoot("Row")]
    public class ExcelRow : IXmlSerializable
    {
        #region Fields
        /// <summary>
        /// Stays at 1 until a table's AddRow assigns the real index; the constructor sets the same
        /// value.
        /// </summary>
        public int index = 1;
        public List<ExcelCell> cells = new List<ExcelCell>();

        /// <summary>
        /// Highest cell index used so far; 0 means the first sequential cell gets index 1.
        /// </summary>
        private int lastCellIndex = 0;
        #endregion

        #region Constructors
        public ExcelRow()
        {
            this.index = 1;
        }
        #endregion

        #region Cell adders

        /// <summary>
        /// Appends ec at the next sequential cell index and links it back to this row. A cell
        /// already linked to a row is rejected, so this method cannot put one ExcelCell object into
        /// two rows.
        /// </summary>
        public ExcelCell AddCell(ExcelCell ec)
        {
            if (ec.parent_row != null)
                throw new System.ArgumentException(
                    "Same cell object already added in some row. Create new cell object!");

            
            this.lastCellIndex++;

            ec.index = lastCellIndex;
            ec.parent_row = this;
            cells.Add(ec);

            return ec;
        }

        /// <summary>
        /// Each typed helper builds an ExcelCell of the matching type and appends it through
        /// AddCell(ExcelCell), so it takes the next sequential index.
        /// </summary>
        public ExcelCell AddCell(eDateType edt, DateTime date)
        {
            ExcelCell ec = new ExcelCell(edt, date);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        public ExcelCell AddCell(long num)
        {
            ExcelCell ec = new ExcelCell(num);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        public ExcelCell AddCell(double num)
        {
            ExcelCell ec = new ExcelCell(num);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        public ExcelCell AddCell(decimal num)
        {
            ExcelCell ec = new ExcelCell(num);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        public ExcelCell AddCell(string s)
        {
            ExcelCell ec = new ExcelCell(s);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        /// <summary>
        /// percent true makes a Percent cell, written with a trailing % sign; false gives a plain
        /// Number cell.
        /// </summary>
        public ExcelCell AddCell(double v, bool percent)
        {
            ExcelCell ec = new ExcelCell(v, percent);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        /// <summary>
        /// Places ec at column cindex and throws if a cell in this row already has that index. A
        /// cindex above the counter raises it: with cells 1 and 2, AddCell(5, ec) followed by
        /// AddCell("x") puts x at 6.
        /// </summary>
        public ExcelCell AddCell(int cindex, ExcelCell ec)
        {
            if (CheckCellIndex(cindex))
                throw new SystemException("Cell with index " + cindex + " already exists!");

            if (this.lastCellIndex < cindex)
                this.lastCellIndex = cindex;

            ec.index = cindex;
            cells.Add(ec);
            ec.parent_row = this;

            return ec;
        }

        /// <summary>
        /// Hyperlink cell: caption is the visible text, and hRef is the link target written as the
        /// HRef attribute.
        /// </summary>
        public ExcelCell AddCell(string caption, string hRef)
        {
            ExcelCell ec = new ExcelCell(caption, hRef);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        /// <summary>
        /// Builds a link target inside the workbook from the table name and the target cell's R/C
        /// position. Example: table Data and a cell at row 3, column 2 give #'Data'!R3C2. hRefCell
        /// must already be in a row, or GetPosition throws.
        /// </summary>
        public ExcelCell AddCell(string caption, ExcelTable hRefTable, ExcelCell hRefCell)
        {
            string href = String.Format("#'{0}'!{1}", hRefTable.tableName, hRefCell.GetPosition());
            ExcelCell ec = new ExcelCell(caption, href);
            this.AddCell(ec);
            ec.parent_row = this;
            return ec;
        }

        #endregion

        /// <summary>
        /// True when any cell in this row already uses index.
        /// </summary>
        public bool CheckCellIndex(int index)
        {
            foreach (ExcelCell ec in cells)
            {
                if (ec.index == index) return true;
            }
            return false;
        }

        /// <summary>
        /// Leaves an empty column slot: after cell 1, SkipCell() makes the next appended cell index
        /// 3.
        /// </summary>
        public void SkipCell()
        {
            this.lastCellIndex++;
        }

        public void SkipCell(int n)
        {
            this.lastCellIndex += n;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes the row's Index attribute, then one Cell element per cell, after sorting the
        /// cells in place with CellComparer.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "Index", this.index);

            CellComparer ccomp = new CellComparer();
            this.cells.Sort(ccomp);

            foreach (ExcelCell cell in cells)
            {
                writer.WriteStartElement("Cell");
                cell.WriteXml(writer);
                writer.WriteEndElement();
            }
        }

        #endregion
    }


    /// <summary>
    /// Row and column pair of a cell; the parameterless constructor leaves both at 0.
    /// </summary>
    public class ExcelCellPosition
    {
        public readonly int row;
        public readonly int column;

        public ExcelCellPosition() { }

        public ExcelCellPosition(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        /// <summary>
        /// Formats as R, then the row, then C, then the column; row 3, column 2 gives R3C2, the
        /// form used in the hyperlink targets ExcelRow.AddCell builds.
        /// </summary>
        public override string ToString()
        {
            return "R" + row + "C" + column;
        }
    }

    /// <summary>
    /// One border of a style, stored in ExcelCellStyle.borders under its position.
    /// </summary>
    [XmlRoot("Border")]
    public class ExcelCellStyleBorder : IXmlSerializable
    {
        private Nullable<eBorderPosition> _BorderPosition;
        private Nullable<eBorderStyle> _BorderStyle;
        private Nullable<eBorderWeight> _BorderWeight;
        private Nullable<System.Drawing.Color> _BorderColor;

        public Nullable<eBorderPosition> BorderPosition
        {
            get { return _BorderPosition; }
            set { _BorderPosition = value; }
        }

        public Nullable<eBorderStyle> BorderStyle
        {
            get { return _BorderStyle; }
            set { _BorderStyle = value; }
        }

        public Nullable<eBorderWeight> BorderWeight
        {
            get { return _BorderWeight; }
            set { _BorderWeight = value; }
        }

        public Nullable<System.Drawing.Color> BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }


        public ExcelCellStyleBorder() { }

        public ExcelCellStyleBorder(eBorderPosition bPosition, eBorderStyle bStyle, eBorderWeight bWeight, System.Drawing.Color bColor)
        {
            this._BorderPosition = bPosition;
            this._BorderStyle = bStyle;
            this._BorderWeight = bWeight;
            this._BorderColor = bColor;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called inside a Border element. Weight goes through Convert.ToByte, so the enum's
        /// numeric value is written directly as the ss:Weight attribute. An unset weight boxes to
        /// null, which Convert.ToByte turns into 0.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "Position", BorderPosition);
            Utils.WriteExcelAttribute(writer, "LineStyle", BorderStyle);

            writer.WriteAttributeString("ss", "Weight", null, Convert.ToByte(BorderWeight).ToString());

            Utils.WriteExcelAttribute(writer, "Color", BorderColor);
        }

        #endregion
    }

    /// <summary>
    /// Column width settings, written as a Column element under the worksheet's Table.
    /// </summary>
    [XmlRoot("Column")]
    public class ExcelColumn : IXmlSerializable
    {
        public int index;
        /// <summary>
        /// With the parameterless constructor, auto-fit is on and the width is 20.
        /// </summary>
        public bool autoFit = true;
        public int width = 20;

        public ExcelColumn() { }

        public ExcelColumn(int index, bool autofit, int width)
        {
            this.index = index;
            this.autoFit = autofit;
            this.width = width;
        }

        /// <summary>
        /// Leaves index at 0. ExcelTable.AddColumn builds its columns with the three-argument
        /// constructor instead.
        /// </summary>
        public ExcelColumn(bool autofit, int width)
        {            
            this.autoFit = autofit;
            this.width = width;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "Index", index);
            Utils.WriteExcelAttribute(writer, "AutoFitWidth", autoFit);
            Utils.WriteExcelAttribute(writer, "Width", width);
        }

        #endregion
    }

    /// <summary>
    /// One cell value: its text, its type, an optional style name and, for hyperlinks, a link
    /// target. parent_row ties it to the row that placed it.
    /// </summary>
    [XmlRoot("Cell")]
    public class ExcelCell : IXmlSerializable
    {
        #region Variables
        /// <summary>
        /// Holds the value in the form the constructor produced: current-culture ToString text for
        /// numbers and Utils.GetExcelDate output for dates.
        /// </summary>
        public string text;

        public eCellType type;

        private string _hRef;

        /// <summary>
        /// Reading falls back to the style mapped to the cell's type when none was set, so a Date
        /// cell with no explicit style reports Date. Setting keeps TimesUsed in step: the old
        /// style's count drops by one and the new one's rises by one. Only names present in styles
        /// at that moment are counted, and assigning null just releases the old style.
        /// </summary>
        public string cellStyle
        {
            get {
                if (_cellStyle == null)
                    return ExcelCellStyle.GetStyleForCellType(this.type);                
                else        
                    return _cellStyle;                
            }
            set
            {
                //Decrement usage
                if (_cellStyle != null)
                {
                    if (ExcelCellStyle.styles.ContainsKey(_cellStyle))
                    {
                        ExcelCellStyle.styles[_cellStyle].TimesUsed--;
                    }
                }
                _cellStyle = value;
                //Increment usage
                if (_cellStyle != null && ExcelCellStyle.styles.ContainsKey(_cellStyle))
                {
                    ExcelCellStyle.styles[_cellStyle].TimesUsed++;
                }
            }
        }
        /// <summary>
        /// Explicit style name; null means the type's default from styleAssociation is used.
        /// </summary>
        private string _cellStyle = null;

        public int index = 1;

        /// <summary>
        /// Set by ExcelRow when the cell is added; GetPosition and ToString depend on it.
        /// </summary>
        internal ExcelRow parent_row = null;

        /// <summary>
        /// Separators of the culture that is current when the cell is created, the same culture the
        /// numeric constructors used for ToString. WriteXml uses them to turn number text back into
        /// a dot-decimal form.
        /// </summary>
        private string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        private string GroupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
        #endregion

        #region Constructors
        public ExcelCell() { }

        /// <summary>
        /// Converts the date with Utils.GetExcelDate and counts one use of the matching shared
        /// style, because such cells take their style from styleAssociation rather than through the
        /// cellStyle setter. An eDateType outside the three cases leaves type at the enum's default
        /// value.
        /// </summary>
        public ExcelCell(eDateType edt, DateTime date)
        {
            this.text = Utils.GetExcelDate(date);


            switch (edt)
            {
                case eDateType.Date:
                    this.type = eCellType.Date;
                    ExcelCellStyle.styles["Date"].TimesUsed++;
                    break;
                case eDateType.DateTime:
                    this.type = eCellType.DateTime;
                    ExcelCellStyle.styles["DateTime"].TimesUsed++;
                    break;
                case eDateType.Time:
                    this.type = eCellType.Time;
                    ExcelCellStyle.styles["Time"].TimesUsed++;
                    break;
            }
        }

        /// <summary>
        /// The number text comes from current-culture ToString. WriteXml later strips group
        /// separators and turns the decimal separator into a dot.
        /// </summary>
        public ExcelCell(long num)
        {
            this.text = num.ToString();
            this.type = eCellType.Number;
        }

        public ExcelCell(double num)
        {
            this.text = num.ToString();
            this.type = eCellType.Number;
        }

        public ExcelCell(decimal num)
        {
            this.text = num.ToString();
            this.type = eCellType.Number;
        }

        public ExcelCell(double num, bool percent)
        {
            if (percent)
            {
                this.text = num.ToString();
                this.type = eCellType.Percent;
            }
            else
            {
                this.text = num.ToString();
                this.type = eCellType.Number;
            }
        }

        public ExcelCell(string caption, string hRef)
        {
            this.text = caption;
            this._hRef = hRef;
            this.type = eCellType.HyperLink;
        }

        public ExcelCell(string s)
        {
            this.text = s;
            this.type = eCellType.String;
        }
        #endregion

        /// <summary>
        /// Combines the parent row's index with this cell's index; throws for a cell not yet added
        /// to a row.
        /// </summary>
        public ExcelCellPosition GetPosition()
        {
            if (this.parent_row == null)
                throw new Exception("This cell is not addded to row therefore no cell position exists!");

            ExcelCellPosition cp = new ExcelCellPosition(this.parent_row.index, this.index);
            return cp;
        }


        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes Index and StyleID on the Cell element the caller opened, then the value in a
        /// nested Data element. Its Type attribute is the cell type's name, except that Percent and
        /// HyperLink cells are typed String and all three date types are typed DateTime.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "Index", index);
            Utils.WriteExcelAttribute(writer, "StyleID", cellStyle);

            // HRef uses the ss prefix that Save binds to the spreadsheet namespace on the Workbook
            // element.
            if (type == eCellType.HyperLink)
                writer.WriteAttributeString("ss", "HRef", null, _hRef);

            string typeToWrite = this.type.ToString();

            if (this.type == eCellType.Percent || this.type == eCellType.HyperLink)
                typeToWrite = "String";
            else if(this.type == eCellType.Date || this.type == eCellType.DateTime || this.type == eCellType.Time)
                typeToWrite = "DateTime";

            writer.WriteStartElement("Data");

            Utils.WriteExcelAttribute(writer, "Type", typeToWrite);
            
            switch (this.type)
            {
                case eCellType.Percent:
                    // Written as text with a % sign appended, and the separators are not
                    // normalized here. Example: 12.5 becomes 12.5% in a culture whose decimal
                    // separator is a dot.
                    writer.WriteString(text + "%");
                    break;

                case eCellType.Number:
                    // Group separators are removed before the decimal separator becomes a dot. In
                    // the reverse order, a culture that uses the dot as its group separator would
                    // delete the new decimal point. Example: German text 1234,5 has no dots to
                    // remove, then its comma becomes a dot, giving 1234.5.
                    writer.WriteString(text.Replace(GroupSeparator, string.Empty).Replace(DecimalSeparator, "."));
                    break;

                default:

                    // Multi-line text is split on Environment.NewLine and joined with a raw &#10;
                    // character reference, because WriteString would escape the ampersand. With
                    // CRLF newlines, a and b on two lines become a&#10;b.
                    if(text.Contains(Environment.NewLine))
                    {
                        string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        for (int i = 0; i < lines.Length; i++)
                        {
                            if (i > 0)
                                writer.WriteRaw("&#10;");
                            writer.WriteString(lines[i]);
                        }
                    }
                    else
                        writer.WriteString(text);
                    break;
            }
        
            writer.WriteEndElement();
        }

        /// <summary>
        /// Calls GetPosition, so it throws on a cell not yet in a row. It reports only the explicit
        /// style, not the type's default.
        /// </summary>
        public override string ToString()
        {
            return "Position= " + this.GetPosition() + ", CellStyle= " + this._cellStyle;
        }

        #endregion
    }


    /// <summary>
    /// Font settings of a style. Null fields mean unset, and each field is passed to
    /// Utils.WriteExcelAttribute as an attribute of the Font element.
    /// </summary>
    [XmlRoot("Font")]
    public class ExcelCellStyleFont : IXmlSerializable
    {
        public Nullable<System.Drawing.Color> Color;
        public Nullable<bool> Bold;
        public Nullable<eFontUnderline> Underline;
        public Nullable<bool> Italic;
        public Nullable<eFontFamily> FontFamily;
        public string Name;
        public Nullable<int> Charset;

        private Nullable<Double> _size = null;

        /// <summary>
        /// Null clears the size. Zero or a negative size first resets the size to null and then
        /// throws ArgumentException, so a failed set never keeps the old value.
        /// </summary>
        public Nullable<Double> Size
        {
            get { return _size; }
            set
            {
                if (value <= 0 && value != null)
                {
                    _size = null;
                    throw new ArgumentException("Font size must be greater than 0", "Size"); ;
                }
                _size = value;
            }
        }


        public ExcelCellStyleFont()
        {

        }

        /// <summary>
        /// Copies name and size from a System.Drawing.Font. It sets Bold, Italic and Underline only
        /// when the font has them, leaving the rest null, and any underline maps to
        /// SingleAccounting. A null font throws NullReferenceException.
        /// </summary>
        public ExcelCellStyleFont(Font font)
        {
            if (font == null)
                throw new NullReferenceException("Font must be not null!");

            this.Name = font.Name;
            if (font.Bold) 
                this.Bold = true;
            if(font.Underline) 
                this.Underline = eFontUnderline.SingleAccounting;
            if(font.Italic)
                this.Italic = true;
            this.Size = font.Size;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Attributes go on the Font element that ExcelCellStyle.WriteXml opened.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Utils.WriteExcelAttribute(writer, "FontName", Name);
            Utils.WriteExcelAttribute(writer, "Charset", Charset);
            Utils.WriteExcelAttribute(writer, "Bold", Bold);
            Utils.WriteExcelAttribute(writer, "Italic", Italic);
            Utils.WriteExcelAttribute(writer, "Underline", Underline);
            Utils.WriteExcelAttribute(writer, "Color", Color);
            Utils.WriteExcelAttribute(writer, "Size", Size);
        }

        #endregion
    }

    /// <summary>
    /// Workbook root: document properties, the list of worksheets and the options Save uses.
    /// </summary>
    public class ExcelDocument
    {
        #region Variables
        /// <summary>
        /// Encoding of the saved file; null makes Save use the system default code page.
        /// </summary>
        public System.Text.Encoding xml_encoding = null;

        public string Author = "ExcelExportLib";
        public string LastAuthor = "ExcelExportLib";
        public string DocumentFont = "Arial";
        /// <summary>
        /// Set when the document object is created, not when it is saved.
        /// </summary>
        public DateTime CreationDate = DateTime.Now;
        public string Company = "ExcelExportLib";
        public string Version = "11.9999";

        public List<ExcelTable> tables = new List<ExcelTable>();

        /// <summary>
        /// Written as-is as ActiveSheet, with no check against the number of tables.
        /// </summary>
        public int ActiveTable = 0;

        /// <summary>
        /// When true, Save first removes unused styles from the shared static table, which also
        /// affects every other document in the process.
        /// </summary>
        public bool CheckStylesBeforeSaving = true;
        #endregion

        #region Constructors
        public ExcelDocument()
        {
        }
        #endregion

        /// <summary>
        /// Creates a worksheet after rejecting an empty name or one already used in this document.
        /// A null name fails on name.Length with NullReferenceException. Tables are saved in the
        /// order they were added.
        /// </summary>
        public ExcelTable AddTable(string name)
        {
            if (name.Length == 0) throw new ArgumentException("Table name can't be empty!");

            foreach (ExcelTable et in this.tables)
            {
                if (et.tableName == name) throw new ArgumentException("Table with this name already exists! MS Excel didn't allow duplicate tables names.");
            }

            ExcelTable t = new ExcelTable(name);
            tables.Add(t);
            return t;
        }

        /// <summary>
        /// Writes the whole workbook to fn in one pass: the XML declaration, the mso-application
        /// processing instruction, the Workbook element with its namespaces, DocumentProperties,
        /// ExcelWorkbook, Styles, and then one Worksheet per table. The styles section comes from
        /// the static table, so styles created for other documents are written too unless cleanup
        /// removes them.
        /// </summary>
        public void Save(string fn)
        {
            System.Text.Encoding enc;

            if (xml_encoding != null)
                enc = xml_encoding;
            else
                enc = Encoding.GetEncoding(Encoding.Default.CodePage);

            // XmlTextWriter creates the file or overwrites an existing one. The finally block
            // disposes it even if writing throws, which can leave a partial file.
            XmlTextWriter writer = new XmlTextWriter(fn, enc);
            
            try
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook");
                writer.WriteAttributeString("xmlns", null, null,
                    "urn:schemas-microsoft-com:office:spreadsheet");
                writer.WriteAttributeString("xmlns", "o", null,
                    "urn:schemas-microsoft-com:office:office");
                writer.WriteAttributeString("xmlns", "x", null,
                    "urn:schemas-microsoft-com:office:excel");
                // Binds the ss prefix used where attributes are written with WriteAttributeString
                // and the ss prefix, as for HRef and border Weight.
                writer.WriteAttributeString("xmlns", "ss", null,
                    "urn:schemas-microsoft-com:office:spreadsheet");
                writer.WriteAttributeString("xmlns", "html", null,
                    "http://www.w3.org/TR/REC-html40");

                #region DocumentProperties
                writer.WriteStartElement("DocumentProperties");
                writer.WriteAttributeString("xmlns", null, null,
                    "urn:schemas-microsoft-com:office:office");


                writer.WriteElementString("Author", Author);
                writer.WriteElementString("LastAuthor", LastAuthor);
                writer.WriteElementString("Created", Utils.GetExcelDate(CreationDate));
                writer.WriteElementString("Company", Company);
                writer.WriteElementString("Version", "11.9999");

                writer.WriteEndElement();
                #endregion

                #region ExcelWorkbook
                writer.WriteStartElement("ExcelWorkbook");
                writer.WriteAttributeString("xmlns", null, null, "urn:schemas-microsoft-com:office:excel");


                writer.WriteElementString("ActiveSheet", ActiveTable.ToString());

                writer.WriteEndElement();
                #endregion

                writer.WriteStartElement("Styles");

                // Cleanup runs before the styles are enumerated, because removing entries during
                // that foreach would throw.
                if (CheckStylesBeforeSaving)
                {
                    ExcelCellStyle.CleanUpStyles(this);
                }

                foreach (ExcelCellStyle ecs in ExcelCellStyle.styles.Values)
                {
                    writer.WriteStartElement("Style");
                    ecs.WriteXml(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();


                foreach (ExcelTable et in this.tables)
                {
                    writer.WriteStartElement("Worksheet");
                    et.WriteXml(writer);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
            finally
            {
                if (writer != null) ((IDisposable)writer).Dispose();
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Declares the attribute C# uses to mark extension methods, for targets whose framework
	/// libraries lack it; it applies only to methods, once each.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public class ExtensionAttribute : Attribute
	{
        public ExtensionAttribute() { }
	}
}
