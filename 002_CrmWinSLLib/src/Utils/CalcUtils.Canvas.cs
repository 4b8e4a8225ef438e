using System.Windows.Controls;

namespace CrmWinSLLib.Utils
{
    public partial class CalcUtils
    {
        /// <summary>
        /// ExeCalc für ein Formular: die Werte der "[name]"-Felder kommen von den Controls auf ca.
        /// (Der Rechner selbst steht in CalcUtils.cs, den auch 004 über CalcExp benutzt.)
        /// </summary>
        /// <param name="exp">Noramle Text ohne "{" und "[".</param>
        /// <param name="ca">Canvas, wo alle Control platziert wird.</param>
        public static string ExeCalc(string exp, Canvas ca)
        {
            return ExeCalc(exp, delegate(string name) { return ControlUtils.FindControl(ca, name).getDefaultValue(); });
        }
    }
}
