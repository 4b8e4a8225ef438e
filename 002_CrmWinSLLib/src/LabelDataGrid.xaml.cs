/*
 * Code-behind for a user control that only loads its markup through InitializeComponent and adds
 * no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace CrmWinSLLib
{
    /// <summary>
    /// 本类用于此项目生成订单明细Grid
    /// </summary>
    public partial class LabelDataGrid : UserControl
    {
       
        /// <summary>
        /// 新建对象
        /// </summary>
        public   LabelDataGrid()
        {
            InitializeComponent();
        }
        
       }
}
