/*
 * Declares the validation contract for a control. Four stored rule strings are read and written
 * through paired get/set methods, AddValiDate registers a rule kind with its parameter and
 * message, and DoValiDate runs the checks.
 */
namespace CrmWinSLLib
{
    public interface IValidate
    {
        //获取第一个验证条件
        string getValidate1();
        //编辑模式下保存第一个验证条件
        void setValidate1(string exp);

        //获取第二个验证条件
        string getValidate2();
        //编辑模式下保存第二个验证条件
        void setValidate2(string exp);

        //获取第三个验证条件
        string getValidate3();
        //编辑模式下保存第三个验证条件
        void setValidate3(string exp);

        //获取第四个验证条件
        string getValidate4();
        //编辑模式下保存第四个验证条件
        void setValidate4(string exp);                       
        //添加验证规则
        void AddValiDate(ValiDateType vt, object param, string outPut);

        //执行验证规则
        bool DoValiDate();

    }
}
