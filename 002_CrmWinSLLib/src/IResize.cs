using System.Windows.Controls;


namespace CrmWinSLLib
{
    /// <summary>
    /// 调整大小接口用于改变控件的大小，为控件设置大小
    /// </summary>
    public interface IResize
    {
        //编辑模式下保存名称
        void setControlName(string value);
        //获取控件的名字
        string getControlName();

        //设置控件的宽度
        void setWidth(double value);

        //叠加控件的宽度
        void addWidth(double value);

        //获取控件的宽度
        double getWidth();

        //设置控件的高度
        void setHeight(double value);

        //叠加控件的高度
        void addHeight(double value);

        //获取控件的高度
        double getHeight();

        //控件可见性
        void setVisiable(bool value);

        //控件透明度
        void setOpacity(bool value);

        //透明度叠加透明度
        void addOpacity(double value);

        //向上拖动叠加，左上角的Y则减少
        void addTop(double value);
        //向左拖动叠加，左上角的X减少
        void addLeft(double value);

    }
}
