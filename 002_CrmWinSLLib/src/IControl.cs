using CrmWinSLLib.SLService;
using lt = CrmWinSLLib;
using System.Windows; 
using System.Windows.Media;
namespace CrmWinSLLib 
{
    /// <summary>
    /// Property contract for placed form controls. Setters are called at design time and getters
    /// when the form loads.
    /// </summary>
    public interface IControl
    {
        //获取控件的控件名
        string getControlName();           //设计时调用
        //控件类型
        void setControlType(string value); //设计时调用
        string getControlType();          //加载时调用

        //控件的默认消息
        void setMessage(string value);     //设计时调用
        string getMessage();              //加载时调用

        //控件默认值
        void setDefaultValue(string value); //设计时调用
        string getDefaultValue();              //加载时调用


        //控件的位置
        void setTop(double value);          //设计时调用
        double getTop();                  //加载时调用

        //控件左侧定位距离
        void setLeft(double value);        //设计时调用
        double getLeft();                  //加载时调用


        //控件显示的字体大小
        void setFontSize(double value);      //设计时调用
        double getFontSize();                //加载时调用

        //控件显示的字体颜色
        void setColor(Color value);      //设计时调用
        /// <summary>
        /// The setter takes a Color but the getter returns a string, so implementations convert
        /// between the two.
        /// </summary>
        string getColor();                //加载时调用


        //获取显示消息的textBlock的高度
        double getMsgHeight();              //加载时调用

        //控件高度
        double getHeight();

        //控件宽度
        double getWidth();

        //控件透明度
        double getOpacity();             //加载时调用  

        //列类型
        void setColumnType(string value);

        //列宽度
        void setColumnSize(string value);

        //字段可不可为空
        void setIsNull(bool value);

        //获取列类型
        string getColumnType();

        //获取字段宽度
        string getColumnSize();

        //是否为空
        bool getIsNull();

    }

}
