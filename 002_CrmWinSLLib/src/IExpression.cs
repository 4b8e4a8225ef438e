/*
 * Declares reading and saving a control's stored expression string.
 */
namespace CrmWinSLLib
{
    public interface IExpression
    {
        //获取控件的表达式
        string getExpression();
        //编辑模式下保存表达式
        void setExpression(string exp);

    }
}
