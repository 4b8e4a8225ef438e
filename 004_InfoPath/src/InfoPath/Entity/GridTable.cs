/*
 * Maps one row of the GridTable metadata table to an object that can describe a grid column and
 * its data binding. The id-only constructor loads the row through BindEdit. Add inserts a new
 * metadata row and, in the same batch, adds a matching physical column to the table named by
 * Tname. Edit rewrites the stored row by ID. All SQL is built by string concatenation: values pass
 * through Sql, bracketed names through Identifier, and type and size text through TypeToken.
 */
using System;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
	/// <summary>
	/// Each property mirrors a GridTable column of the same name; the string flags are stored and
	/// compared as raw text, and Width and OrderNum are the only numeric fields.
	/// </summary>
	public class GridTable
	{
		private string _Tname;
		private string id;
		private string _ColumnName;
		private string _ColumnType;
		private string _labelMSG;
		private string _IsNull;
		private string _IsHide;
		private string _IsLookup;
		private string _ColumnSize;
		private string _ItemType;
		private string _ItemConfigType;
		private int _Width;
		private int _OrderNum;
		private string _BindTable;
		private string _TextColumn;
		private string _ValueColumn;
		private string _Validate;
		private string _valiValue;
		private string _expression;

		/// <summary>
		/// Builds an object in memory only, with no database read, so every field other than ID and
		/// ColumnName keeps its default (null or 0).
		/// </summary>
		public GridTable(string id,string name)
		{
			ID=id;			
			ColumnName=name;            			
        }
		public GridTable(string id)
		{
		   ID=id;
           
		  // The reader belongs to this constructor, and the finally block closes it even when a
		  // conversion below throws.
		  System.Data.OleDb.OleDbDataReader dr=this.BindEdit(id);
		  try
		  {
		  // If no row matches, the properties stay at their defaults; if several match, the last
		  // row read wins.
		  while(dr.Read())
		  {
			  Tname=dr["Tname"].ToString();
              ColumnName=dr["ColumnName"].ToString();
			  ColumnType=dr["ColumnType"].ToString();
			  LabelMSG=dr["LabelMSG"].ToString();
			  IsNull=dr["IsNull"].ToString();
			  IsHide=dr["IsHide"].ToString();
			  IsLookup=dr["IsLookup"].ToString();
			  ColumnSize=dr["ColumnSize"].ToString();
			  ItemType=dr["ItemType"].ToString();
			  ItemConfigType=dr["ItemConfigType"].ToString();
              BindTable=dr["BindTable"].ToString();
              TextColumn=dr["TextColumn"].ToString();
			  ValueColumn=dr["ValueColumn"].ToString();
			  Validate=dr["Validate"].ToString();
              ValiValue=dr["ValiValue"].ToString();
			  Expression=dr["Expression"].ToString();
			  // Width and OrderNum go through ToString and Convert.ToInt32, so the stored values
			  // must be integer text; anything else throws out of the constructor.
			  Width=System.Convert.ToInt32(dr["Width"].ToString());
			  OrderNum=System.Convert.ToInt32(dr["OrderNum"].ToString());
		  }
		  }
		  finally
		  {
			  dr.Close();
		  }
		
		}


		/// <summary>
		/// Returns an open reader on the shared Db.Conn connection; the caller must close it, as
		/// the id constructor does.
		/// </summary>
		public System.Data.OleDb.OleDbDataReader BindEdit(string id)
		{
			string sqlStr ="select * from GridTable where ID='"+Sql(id)+"'";

            System.Data.OleDb.OleDbDataReader objDataReader= OleDbHelper.ExecuteReader(Db.Conn, sqlStr);
			return objDataReader;
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted literal, so O'Brien becomes
		/// O''Brien; null becomes an empty string, which is stored as ''.
		/// </summary>
		private static string Sql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Doubles closing brackets so a name can sit inside [ ], so a]b becomes [a]]b].
		/// </summary>
		internal static string Identifier(string value)
		{
			return value == null ? "" : value.Replace("]", "]]");
		}

		/// <summary>
		/// Accepts only letters, digits, underscore, comma and space, so "decimal" and "18,2" pass
		/// but "int;" throws ArgumentException; null returns "".
		/// </summary>
		internal static string TypeToken(string value)
		{
			if (value == null) return "";
			foreach (char c in value)
			{
				if (!char.IsLetterOrDigit(c) && c != '_' && c != ',' && c != ' ')
				{
					throw new ArgumentException("Invalid column type or size: " + value);
				}
			}
			return value;
		}


		public string Tname
		{
			get { return _Tname; }
			set { _Tname = value; }
		}
		
		public string ID
		{
			get { return id; }
			set { id = value; }
		}
		
		public string ColumnName
		{
			get { return _ColumnName; }
			set { _ColumnName = value; }
		}
		
		public string ColumnType
		{
			get { return _ColumnType; }
			set { _ColumnType = value; }
		}
		
		public string LabelMSG
		{
			get { return _labelMSG; }
			set { _labelMSG = value; }
		}
		
		public string IsNull
		{
			get { return _IsNull; }
			set { _IsNull = value; }
		}
		
		public string IsHide
		{
			get { return _IsHide; }
			set { _IsHide = value; }
		}

		
		public string IsLookup
		{
			get { return _IsLookup; }
			set { _IsLookup = value; }
		}
		
		public string ColumnSize
		{
			get { return _ColumnSize; }
			set { _ColumnSize = value; }
		}
		
		public string ItemType
		{
			get { return _ItemType; }
			set { _ItemType = value; }
		}
		
		public string ItemConfigType
		{
			get { return _ItemConfigType; }
			set { _ItemConfigType = value; }
		}
		
		public int Width
		{
			get { return _Width; }
			set { _Width = value; }
		}
		
		public int OrderNum
		{
			get { return _OrderNum; }
			set { _OrderNum = value; }
		}

		
		public string BindTable
		{
			get { return _BindTable; }
			set { _BindTable = value; }
		}
		
		public string TextColumn
		{
			get { return _TextColumn; }
			set { _TextColumn = value; }
		}

		
		public string ValueColumn
		{
			get { return _ValueColumn; }
			set { _ValueColumn = value; }
		}
		
		public string Validate
		{
			get { return _Validate; }
			set { _Validate = value; }
		}
		
		public string ValiValue
		{
			get { return _valiValue; }
			set { _valiValue = value; }
		}
		
		public string Expression
		{
			get { return _expression; }
			set { _expression = value; }
		}


		public int Add()
		{
            try
            {
                // The row is written only when the label and column name are both non-empty;
                // otherwise Add returns 0 without touching the database.
                if (this.LabelMSG != ""
                    && this.LabelMSG != String.Empty
                    && this.ColumnName != "" && this.ColumnName != String.Empty
                    )
                {
                    string str = "INSERT INTO [GridTable] ";

                    str = str + " (";

                    str = str + "[Tname]";
                    str = str + ",[ColumnName]";
                    str = str + ",[ColumnType]";
                    str = str + ",[LabelMSG]";
                    str = str + ",[IsNull]";
                    str = str + ",[IsHide]";
                    str = str + ",[IsLookup]";
                    str = str + ",[ItemType]";
                    str = str + ",[ItemConfigType]";

                    str = str + ",[BindTable]";

                    str = str + ",[TextColumn]";
                    str = str + ",[ValueColumn]";

                    str = str + ",[Validate]";
                    str = str + ",[ValiValue]";
                    str = str + ",[Expression]";
                    str = str + ",[Width]";
                    str = str + ",[OrderNum]";
                    str = str + " ,[ColumnSize])";

                    str = str + "  VALUES ";

                    str = str + " ('" + Sql(this.Tname) + "'";
                    str = str + ",'" + Sql(this.ColumnName) + "'";
                    str = str + ",'" + Sql(this.ColumnType) + "'";
                    str = str + ",'" + Sql(this.LabelMSG) + "'";
                    str = str + ",'" + Sql(this.IsNull) + "'";
                    str = str + ",'" + Sql(this.IsHide) + "'";
                    str = str + ",'" + Sql(this.IsLookup) + "'";
                    str = str + ",'" + Sql(this.ItemType) + "'";
                    str = str + ",'" + Sql(this.ItemConfigType) + "'";

                    str = str + ",'" + Sql(this.BindTable) + "'";

                    str = str + ",'" + Sql(this.TextColumn) + "'";
                    str = str + ",'" + Sql(this.ValueColumn) + "'";

                    str = str + ",'" + Sql(this.Validate) + "'";
                    str = str + ",'" + Sql(this.ValiValue) + "'";
                    str = str + ",'" + Sql(this.Expression) + "'";
                    // Width and OrderNum are inserted unquoted because they are ints.
                    str = str + "," + this.Width;
                    str = str + "," + this.OrderNum;
                    str = str + ",'" + Sql(this.ColumnSize) + "');";

                    // These four types take no size, and the match is case-sensitive. Example:
                    // ColumnType "nvarchar" with ColumnSize "50" yields ALTER TABLE [T] ADD [Name]
                    // nvarchar(50), while "int" yields just int.
                    if (this.ColumnType == "ntext" || this.ColumnType == "int" || this.ColumnType == "datetime" || this.ColumnType == "float")
                    {
                        // The ALTER TABLE follows the INSERT after a semicolon, so one call both
                        // records the metadata and creates the column in Tname.
                        str = str + "Alter Table [" + Identifier(Tname) + "] ADD  [" + Identifier(this.ColumnName) + "]  " + TypeToken(this.ColumnType);
                    }
                    else
                    {
                        str = str + "Alter Table [" + Identifier(Tname) + "] ADD  [" + Identifier(this.ColumnName) + "]  " + TypeToken(this.ColumnType) + "(" + TypeToken(this.ColumnSize) + ")";
                    }
                    // TypeToken runs while the string is being built, so an invalid type or size
                    // throws before anything is sent to the database; the catch below then logs it
                    // and returns 0.
                    return OleDbHelper.ExecuteList(Db.Conn, str);

                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, whether thrown while the SQL is being built or while it runs,
                // ends up here. It is written to the database log, and the method returns 0, the
                // same value as the skipped case.
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().MemberType.ToString(), "");
                return 0;
            }
		}
		
		/// <summary>
		/// Changes only the metadata row. Tname is not written, and no ALTER TABLE is issued, so a
		/// changed type or size leaves the physical column as it was.
		/// </summary>
		public int Edit()
		{
            try
            {
                // ID identifies the row to update and ColumnName must be non-empty; if either is
                // empty, Edit returns 0 without running any SQL.
                if (this.ID != ""
                    && this.ID != String.Empty
                    && this.ColumnName != "" && this.ColumnName != String.Empty
                    )
                {
                    string str = "Update [GridTable] Set ";

                    str = str + " [ColumnName]='" + Sql(this.ColumnName) + "',";

                    str = str + " [ColumnType]='" + Sql(this.ColumnType) + "',";
                    str = str + " [LabelMSG]='" + Sql(this.LabelMSG) + "',";
                    str = str + " [IsNull]='" + Sql(this.IsNull) + "',";
                    str = str + " [IsHide]='" + Sql(this.IsHide) + "',";
                    str = str + " [IsLookup]='" + Sql(this.IsLookup) + "',";
                    str = str + " [ItemType]='" + Sql(this.ItemType) + "',";
                    str = str + " [ItemConfigType]='" + Sql(this.ItemConfigType) + "',";

                    str = str + " [BindTable]='" + Sql(this.BindTable) + "',";

                    str = str + " [TextColumn]='" + Sql(this.TextColumn) + "',";
                    str = str + " [ValueColumn]='" + Sql(this.ValueColumn) + "',";

                    str = str + " [Validate]='" + Sql(this.Validate) + "',";
                    str = str + " [ValiValue]='" + Sql(this.ValiValue) + "',";
                    str = str + " [Expression]='" + Sql(this.Expression) + "',";
                    str = str + " [Width]=" + this.Width + ",";
                    str = str + " [OrderNum]=" + this.OrderNum + ",";
                    str = str + " [ColumnSize]='" + Sql(this.ColumnSize) + "' where ID='" + Sql(this.ID) + "'";
                    // Returns the result of ExecuteNonQuery. Exceptions are logged and turned into
                    // 0, the same value as the skipped case.
                    return OleDbHelper.ExecuteNonQuery(Db.Conn, str);
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().MemberType.ToString(), "");
                return 0;
            }
		}

	}
}
