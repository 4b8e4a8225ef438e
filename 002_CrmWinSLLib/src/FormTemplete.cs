using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Collections.Generic;
using CrmWinSLLib;




namespace CrmWinSLLib
{
    /// <summary>
    /// 表单类将继承此类
    /// </summary>
    public class FormTemplete
    {
        //////////////////////////////////
        ////表单的描述信息。
        ////
        /// <summary>
        /// 表单的编号
        /// </summary>
        public string FormID { get; set; }        
        /// <summary>
        /// 指定表单背景颜色
        /// </summary>
        public string BgColor { get; set; }
        /// <summary>
        /// 指定表单包含的所有相关控件(控件队列)
        /// </summary>
        public System.Collections.Generic.List<IControl> FormFields { get; set; }
        /// <summary>
        /// 指定表单包含的连结线(控件队列)
        /// </summary>
        public System.Collections.Generic.List<Line> Lines { get; set; }
        /// <summary>
        /// 指定表单包含的静态图片(控件队列)
        /// </summary>
        public System.Collections.Generic.List<LabelIMG> Images { get; set; }


        /// <summary>
        /// 新建表单模板
        /// </summary>
        public FormTemplete()
        {

        }
      

    }
}
