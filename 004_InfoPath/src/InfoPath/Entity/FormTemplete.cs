using System;
using System.Data;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 表单模板中的一个控件，FormTemplete_Controls 中以 ControlName 为键的一行。
    /// </summary>
    public class FormTemplete
    {
        private string _FormID;
        private string _Tname;
        private string _ControlName;
        private string _LableMessage;
        private string _ColumnSize;
        private string _ColumnType;
        private string _ControlType;
        private string _ItemConfigType;
        private string _IsNull;
        private string _IsHide;
        private string _Color;
        private string _DefaultValue;
        private string _Expression;
        private decimal _ControlOpacity;
        private decimal _CanvasTop;
        private decimal _CanvasLeft;
        private decimal _Width;
        private decimal _Height;
        private decimal _MsgHeight;
        private decimal _FontSize;

        /// <summary>
        /// 只设控件名、标签和表单名，不读数据库。
        /// </summary>
        public FormTemplete(string controlName, string label, string formName)
        {
            _ControlName = controlName;
            _LableMessage = label;
            _Tname = formName;
        }

        /// <summary>
        /// 读取表单 formName 的控件 controlName；没有这一行时各字段保持默认值。
        /// </summary>
        public FormTemplete(string controlName, string formName)
        {
            _ControlName = controlName;
            _Tname = formName;
            DataTable dt = ParamSql.Query("select * from [FormTemplete_Controls] where ControlName=?", controlName);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                _FormID = dr["FormID"].ToString();
                _LableMessage = dr["LableMessage"].ToString();
                _ColumnSize = dr["ColumnSize"].ToString();
                _ColumnType = dr["ColumnType"].ToString();
                _ControlType = dr["ControlType"].ToString();
                _ItemConfigType = dr["ItemConfigType"].ToString();
                _IsNull = dr["IsNull"].ToString();
                _IsHide = dr["IsHide"].ToString();
                _Color = dr["Color"].ToString();
                _DefaultValue = dr["DefaultValue"].ToString();
                _Expression = dr["Expression"].ToString();
                _ControlOpacity = dr["ControlOpacity"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["ControlOpacity"]);
                _CanvasTop = dr["CanvasTop"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CanvasTop"]);
                _CanvasLeft = dr["CanvasLeft"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CanvasLeft"]);
                _Width = dr["Width"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Width"]);
                _Height = dr["Height"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Height"]);
                _MsgHeight = dr["MsgHeight"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["MsgHeight"]);
                _FontSize = dr["FontSize"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["FontSize"]);
            }
        }

        /// <summary>
        /// 所属表单 FormTemplete.FormID。
        /// </summary>
        public string FormID
        {
            get { return _FormID; }
            set { _FormID = value; }
        }

        /// <summary>
        /// 表单的数据表名（FormTemplete.FormName），Add 在其中加列 ControlName。
        /// </summary>
        public string Tname
        {
            get { return _Tname; }
            set { _Tname = value; }
        }

        /// <summary>
        /// 控件名，也是表单数据表中的列名（新增时为 GUID）。
        /// </summary>
        public string ControlName
        {
            get { return _ControlName; }
            set { _ControlName = value; }
        }

        public string LableMessage
        {
            get { return _LableMessage; }
            set { _LableMessage = value; }
        }

        public string ColumnSize
        {
            get { return _ColumnSize; }
            set { _ColumnSize = value; }
        }

        public string ColumnType
        {
            get { return _ColumnType; }
            set { _ColumnType = value; }
        }

        public string ControlType
        {
            get { return _ControlType; }
            set { _ControlType = value; }
        }

        public string ItemConfigType
        {
            get { return _ItemConfigType; }
            set { _ItemConfigType = value; }
        }

        public string IsNull
        {
            get { return _IsNull; }
            set { _IsNull = value; }
        }

        /// <summary>
        /// "Y" 时不在内容列表中显示。
        /// </summary>
        public string IsHide
        {
            get { return _IsHide; }
            set { _IsHide = value; }
        }

        public string Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        public string DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        public string Expression
        {
            get { return _Expression; }
            set { _Expression = value; }
        }

        public decimal ControlOpacity
        {
            get { return _ControlOpacity; }
            set { _ControlOpacity = value; }
        }

        public decimal CanvasTop
        {
            get { return _CanvasTop; }
            set { _CanvasTop = value; }
        }

        public decimal CanvasLeft
        {
            get { return _CanvasLeft; }
            set { _CanvasLeft = value; }
        }

        public decimal Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public decimal Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        public decimal MsgHeight
        {
            get { return _MsgHeight; }
            set { _MsgHeight = value; }
        }

        public decimal FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        /// <summary>
        /// 新增控件行，再在表单数据表 Tname 中加列 ControlName（类型 ColumnType，除 ntext、int、datetime、
        /// float 外带长度 ColumnSize，与 GridTable.Add 相同）。返回新增的控件行数；ControlName 为空时返回 0，
        /// 出错（如数据表不存在）写日志并返回 0，已写入的控件行保留。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(ControlName))
                {
                    return 0;
                }
                // 类型和长度不能作参数，先检查再拼入；不合法时抛出异常，什么也不写。
                string type = GridTable.TypeToken(ColumnType);
                if (type != "ntext" && type != "int" && type != "datetime" && type != "float")
                {
                    type = type + "(" + GridTable.TypeToken(ColumnSize) + ")";
                }
                int result = ParamSql.Execute("insert into [FormTemplete_Controls] (FormID,Tname,ControlName,LableMessage,ColumnSize,ColumnType,ControlType,ItemConfigType,IsNull,IsHide,Color,DefaultValue,Expression,ControlOpacity,CanvasTop,CanvasLeft,Width,Height,MsgHeight,FontSize) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    FormID, Tname, ControlName, LableMessage, ColumnSize, ColumnType, ControlType, ItemConfigType, IsNull, IsHide, Color, DefaultValue, Expression, ControlOpacity, CanvasTop, CanvasLeft, Width, Height, MsgHeight, FontSize);
                ParamSql.Execute("Alter Table [" + GridTable.Identifier(Tname) + "] ADD [" + GridTable.Identifier(ControlName) + "] " + type);
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 按 ControlName 修改控件行（表单数据表的列不变），返回改动的行数；出错写日志并返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                return ParamSql.Execute("update [FormTemplete_Controls] set FormID=?,Tname=?,LableMessage=?,ColumnSize=?,ColumnType=?,ControlType=?,ItemConfigType=?,IsNull=?,IsHide=?,Color=?,DefaultValue=?,Expression=?,ControlOpacity=?,CanvasTop=?,CanvasLeft=?,Width=?,Height=?,MsgHeight=?,FontSize=? where ControlName=?",
                    FormID, Tname, LableMessage, ColumnSize, ColumnType, ControlType, ItemConfigType, IsNull, IsHide, Color, DefaultValue, Expression, ControlOpacity, CanvasTop, CanvasLeft, Width, Height, MsgHeight, FontSize, ControlName);
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }
    }
}
