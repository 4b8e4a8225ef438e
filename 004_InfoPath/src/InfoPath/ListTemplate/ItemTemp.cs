/*
 * Builds a two-cell table row for each item of a templated data control and fills the cells when
 * the item is data-bound. InstantiateIn places the row inside a PlaceHolder and subscribes to its
 * DataBinding event. The handler then reads the item's fields a and b and writes them into the
 * cells with the matching IDs.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace InfoPath.ListTemplate
{
    public class ItemTemp : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            PlaceHolder ph = new PlaceHolder();
            TableRow tRow = new TableRow();

            tRow.Cells.Add(new TableCell { ID = "a" });
            tRow.Cells.Add(new TableCell { ID = "b" });

            ph.Controls.Add(tRow);

            ph.DataBinding += ph_DataBinding;

            container.Controls.Add(ph);
        }

        private void ph_DataBinding(object sender, EventArgs e)
        {
            PlaceHolder ph = (PlaceHolder)sender;//获取容器控件对象
            // The cast needs the placeholder's naming container to be a data item container; any
            // other container throws InvalidCastException.
            IDataItemContainer idic = (IDataItemContainer)ph.NamingContainer;//获取数据容器
            //通过Eval函数获取数据集中的指定项并赋予给对应的单元格。
            object tbTitle = DataBinder.Eval(idic.DataItem, "a");
            ((TableCell)ph.FindControl("a")).Text = tbTitle.ToString();

            object tbClass = DataBinder.Eval(idic.DataItem, "b");
            ((TableCell)ph.FindControl("b")).Text = tbClass.ToString();

        }
    }
}
