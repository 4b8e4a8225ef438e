using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Services;
using System.Xml.Serialization;
using CrmWinWebLib.DAO;
using InfoPath.Entity;

namespace InfoPath.SLService
{
    /// <summary>
    /// Silverlight 表单设计器 (002 的 FormBuilder、FormEdit) 调用的服务：读写表单模板 FormTemplete、
    /// 其控件 FormTemplete_Controls 和表单的数据表 (表名即 FormName，列名即 ControlName)。
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Service1 : WebService
    {
        // 数据表除控件列外的固定列
        private const string BaseColumns = "ID nvarchar(50) NOT NULL PRIMARY KEY, AppID nvarchar(50), CorpID nvarchar(50), BranchID nvarchar(50), DeptID nvarchar(50), UserID nvarchar(50), CreateDate datetime";

        /// <summary>
        /// 读取表单模板；没有该表单时返回只有 FormID、各集合为空的模板。
        /// </summary>
        [WebMethod]
        public FormTempleteSL GetFormTemplete(string formID)
        {
            FormTempleteSL ft = new FormTempleteSL();
            ft.FormID = formID;
            ft.Images = new ImageSL[0];
            ft.Lines = new LineSL[0];
            DataTable dt = ParamSql.Query("select FormName,BgColor,ImagesXml,LinesXml from [FormTemplete] where FormID=?", formID);
            if (dt.Rows.Count > 0)
            {
                ft.FormName = dt.Rows[0]["FormName"].ToString();
                ft.BgColor = dt.Rows[0]["BgColor"].ToString();
                ft.Images = FromXml<ImageSL[]>(dt.Rows[0]["ImagesXml"]) ?? ft.Images;
                ft.Lines = FromXml<LineSL[]>(dt.Rows[0]["LinesXml"]) ?? ft.Lines;
            }
            List<Controls> list = new List<Controls>();
            foreach (DataRow dr in ControlsOf(formID).Rows)
            {
                Controls c = new Controls();
                c.ControlName = dr["ControlName"].ToString();
                c.ControlType = dr["ControlType"].ToString();
                c.LableMessage = dr["LableMessage"].ToString();
                c.ColumnType = dr["ColumnType"].ToString();
                c.ColumnSize = dr["ColumnSize"].ToString();
                c.IsNull = dr["IsNull"].ToString() == "Y";
                c.Color = dr["Color"].ToString();
                c.DefaultValue = dr["DefaultValue"].ToString();
                c.Expression = dr["Expression"].ToString();
                c.Validate1 = dr["Validate1"].ToString();
                c.Validate2 = dr["Validate2"].ToString();
                c.Validate3 = dr["Validate3"].ToString();
                c.Validate4 = dr["Validate4"].ToString();
                c.ControlOpacity = ToDouble(dr["ControlOpacity"]);
                c.CanvasTop = ToDouble(dr["CanvasTop"]);
                c.CanvasLeft = ToDouble(dr["CanvasLeft"]);
                c.Width = ToDouble(dr["Width"]);
                c.Height = ToDouble(dr["Height"]);
                c.MsgHeight = ToDouble(dr["MsgHeight"]);
                c.FontSize = ToDouble(dr["FontSize"]);
                list.Add(c);
            }
            ft.Controls = list.ToArray();
            return ft;
        }

        /// <summary>
        /// 保存表单模板，并按控件的列类型重建表单的数据表 (原有数据丢失，设计器保存前已提示)。
        /// 控件列都可为空：必填由设计器的校验负责，标签等控件不填值。
        /// </summary>
        [WebMethod]
        public string SaveFormTemplete(FormTempleteSL ft)
        {
            if (ft == null || string.IsNullOrEmpty(ft.FormID) || string.IsNullOrEmpty(ft.FormName))
            {
                return "保存失败：表单编号或表单名为空。";
            }
            try
            {
                Controls[] controls = ft.Controls ?? new Controls[0];
                string columns = BaseColumns;
                foreach (Controls c in controls)
                {
                    columns += ", [" + Identifier(c.ControlName) + "] " + ColumnDef(c.ColumnType, c.ColumnSize);
                }
                if (ParamSql.Execute("update [FormTemplete] set FormName=?,BgColor=?,ImagesXml=?,LinesXml=? where FormID=?", ft.FormName, ft.BgColor, ToXml(ft.Images), ToXml(ft.Lines), ft.FormID) == 0)
                {
                    ParamSql.Execute("insert into [FormTemplete] (FormID,FormName,BgColor,ImagesXml,LinesXml) values (?,?,?,?,?)", ft.FormID, ft.FormName, ft.BgColor, ToXml(ft.Images), ToXml(ft.Lines));
                }
                ParamSql.Execute("delete from [FormTemplete_Controls] where FormID=?", ft.FormID);
                foreach (Controls c in controls)
                {
                    ParamSql.Execute("insert into [FormTemplete_Controls] (FormID,Tname,ControlName,LableMessage,ColumnSize,ColumnType,ControlType,IsNull,Color,DefaultValue,Expression,ControlOpacity,CanvasTop,CanvasLeft,Width,Height,MsgHeight,FontSize,Validate1,Validate2,Validate3,Validate4) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        ft.FormID, ft.FormName, c.ControlName, c.LableMessage, c.ColumnSize, c.ColumnType, c.ControlType, c.IsNull ? "Y" : "N", c.Color, c.DefaultValue, c.Expression,
                        c.ControlOpacity, c.CanvasTop, c.CanvasLeft, c.Width, c.Height, c.MsgHeight, c.FontSize, c.Validate1, c.Validate2, c.Validate3, c.Validate4);
                }
                CreateTable(ft.FormName, columns);
                return "保存成功";
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", GetType().ToString(), "");
                return "保存失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 一条记录的值：第一个是 ID，其后按模板的控件顺序各一个 (FormEdit 从下标 1 起逐控件取用)；
        /// contentID 为空 (新记录) 或记录不存在时返回空数组。
        /// </summary>
        [WebMethod]
        public string[] GetFormContent(string contentID, string formID)
        {
            List<string> values = new List<string>();
            object formName = ParamSql.Scalar("select FormName from [FormTemplete] where FormID=?", formID);
            if (string.IsNullOrEmpty(contentID) || formName == null)
            {
                return values.ToArray();
            }
            DataTable dt = ParamSql.Query("select * from [" + Identifier(formName.ToString()) + "] where ID=?", contentID);
            if (dt.Rows.Count > 0)
            {
                values.Add(dt.Rows[0]["ID"].ToString());
                foreach (DataRow dr in ControlsOf(formID).Rows)
                {
                    string name = dr["ControlName"].ToString();
                    values.Add(dt.Columns.Contains(name) ? dt.Rows[0][name].ToString() : "");
                }
            }
            return values.ToArray();
        }

        /// <summary>
        /// 新增一条记录：表单 formName 的每个控件列取所传同名控件的 DefaultValue。
        /// </summary>
        [WebMethod]
        public string SaveFormContent(string formName, Controls[] controls, string appId, string CorpId, string bID, string DID, string userID)
        {
            try
            {
                List<string> names = ColumnsOf(formName);
                if (names == null)
                {
                    return "保存失败：表单 [" + formName + "] 不存在。";
                }
                List<object> values = new List<object>(new object[] { Guid.NewGuid().ToString(), appId, CorpId, bID, DID, userID, DateTime.Now });
                string sql = "insert into [" + Identifier(formName) + "] (ID,AppID,CorpID,BranchID,DeptID,UserID,CreateDate";
                string marks = "?,?,?,?,?,?,?";
                foreach (string name in names)
                {
                    sql += ",[" + Identifier(name) + "]";
                    marks += ",?";
                    values.Add(ValueOf(controls, name));
                }
                ParamSql.Execute(sql + ") values (" + marks + ")", values.ToArray());
                return "保存成功";
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", GetType().ToString(), userID);
                return "保存失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 修改记录 id：表单的每个控件列取所传同名控件的 DefaultValue。
        /// </summary>
        [WebMethod]
        public string UpdateFormContent(string formName, string id, Controls[] controls)
        {
            try
            {
                List<string> names = ColumnsOf(formName);
                if (names == null || names.Count == 0)
                {
                    return "修改失败：表单 [" + formName + "] 不存在。";
                }
                List<object> values = new List<object>();
                string sets = "";
                foreach (string name in names)
                {
                    sets += (sets == "" ? "" : ",") + "[" + Identifier(name) + "]=?";
                    values.Add(ValueOf(controls, name));
                }
                values.Add(id);
                if (ParamSql.Execute("update [" + Identifier(formName) + "] set " + sets + " where ID=?", values.ToArray()) == 0)
                {
                    return "修改失败：记录不存在。";
                }
                return "修改成功";
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", GetType().ToString(), "");
                return "修改失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 按 tg 建表 (同表单数据表的固定列，再加 tg 的各列)。
        /// </summary>
        [WebMethod]
        public void AddTable(TableForGen tg)
        {
            string columns = BaseColumns;
            foreach (ColumnInfo c in tg.Columns ?? new ColumnInfo[0])
            {
                columns += ", [" + Identifier(c.ColumnName) + "] " + ColumnDef(c.ColumnType, c.ColumnSize) + (c.IsNull ? " NULL" : " NOT NULL");
            }
            CreateTable(tg.TableName, columns);
        }

        /// <summary>
        /// 表单 formName 的记录 ContentID 中控件 controlID 的值；没有时返回空串。
        /// </summary>
        [WebMethod]
        public string GetValueByID(string formName, string ContentID, string controlID)
        {
            List<string> names = ColumnsOf(formName);
            if (names == null || !names.Contains(controlID))
            {
                return "";
            }
            object value = ParamSql.Scalar("select [" + Identifier(controlID) + "] from [" + Identifier(formName) + "] where ID=?", ContentID);
            return value == null ? "" : value.ToString();
        }

        private static DataTable ControlsOf(string formID)
        {
            return ParamSql.Query("select * from [FormTemplete_Controls] where FormID=?", formID);
        }

        /// <summary>
        /// 表单 formName 的控件列名 (模板顺序)；没有这个表单时返回 null。
        /// </summary>
        private static List<string> ColumnsOf(string formName)
        {
            object formID = ParamSql.Scalar("select FormID from [FormTemplete] where FormName=?", formName);
            if (formID == null)
            {
                return null;
            }
            List<string> names = new List<string>();
            foreach (DataRow dr in ControlsOf(formID.ToString()).Rows)
            {
                names.Add(dr["ControlName"].ToString());
            }
            return names;
        }

        private static object ValueOf(Controls[] controls, string name)
        {
            foreach (Controls c in controls ?? new Controls[0])
            {
                if (c.ControlName == name)
                {
                    return c.DefaultValue;
                }
            }
            return null;
        }

        private static void CreateTable(string table, string columns)
        {
            try
            {
                ParamSql.Execute("drop table [" + Identifier(table) + "]");
            }
            catch (Exception)
            {
                // 表还不存在
            }
            ParamSql.Execute("create table [" + Identifier(table) + "] (" + columns + ")");
        }

        /// <summary>
        /// 列定义：类型为空时为 nvarchar；ntext、int、datetime、float 不带长度，其余带 size (为空时 50)。
        /// 类型和长度只能含字母、数字、下划线、逗号和空格，否则抛出 ArgumentException。
        /// </summary>
        private static string ColumnDef(string type, string size)
        {
            type = string.IsNullOrEmpty(type) ? "nvarchar" : type;
            if (!Regex.IsMatch(type + (size ?? ""), "^[A-Za-z0-9_, ]*$"))
            {
                throw new ArgumentException("Invalid column type or size: " + type + " " + size);
            }
            if (type == "ntext" || type == "int" || type == "datetime" || type == "float")
            {
                return type;
            }
            return type + "(" + (string.IsNullOrEmpty(size) ? "50" : size) + ")";
        }

        private static string Identifier(string value)
        {
            return value == null ? "" : value.Replace("]", "]]");
        }

        private static double ToDouble(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }

        private static string ToXml<T>(T value)
        {
            StringWriter sw = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(sw, value);
            return sw.ToString();
        }

        private static T FromXml<T>(object value) where T : class
        {
            if (value == DBNull.Value || value.ToString() == "")
            {
                return null;
            }
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(value.ToString()));
        }
    }
}
