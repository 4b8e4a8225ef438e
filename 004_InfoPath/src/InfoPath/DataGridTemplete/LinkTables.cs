/*
 * Holds one link between a main table and a detail table: each table's name and field, plus a
 * label. Each value sits in its own get/set property with no checks.
 */
namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// All five values start as null and stay null until set. Nothing here checks that the names
    /// match real tables or columns.
    /// </summary>
    public class LinkTables
    {
        /// <summary>
        /// 主表名字
        /// </summary>
        private string mt;
        /// <summary>
        /// 主表字段
        /// </summary>
        private string mf;
        /// <summary>
        /// 从表名字
        /// </summary>
        private string dt;
        /// <summary>
        /// 从表字段
        /// </summary>
        private string df;
        /// <summary>
        /// 标签
        /// </summary>
        private string title;

        public string Mt
        {
            get { return mt; }
            set { mt = value; }
        }

        public string Mf
        {
            get { return mf; }
            set { mf = value; }
        }

        public string Dt
        {
            get { return dt; }
            set { dt = value; }
        }


        public string Df
        {
            get { return df; }
            set { df = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

       
    }
}
