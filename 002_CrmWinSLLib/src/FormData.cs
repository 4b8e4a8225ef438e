/*
 * Declares an empty public class with only a parameterless constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace CrmWinSLLib
{
    public class FormData
    {
        public FormData()
        {

        }
    }
}
