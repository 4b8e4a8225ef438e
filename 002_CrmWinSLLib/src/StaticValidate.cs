/*
 * Static string checks for form input: a signed decimal pattern, an int parse, and a maximum
 * length.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser; 
using System.Text.RegularExpressions;

namespace CrmWinSLLib
{
    public  class StaticValidate
    {
        public static bool isDecimal(string input)
        {
            // Optional sign, then digits, then an optional dot with digits: "-3.5" and "+7" match,
            // but ".5" and "3." do not.
            string pattern = @"^(-|\+)?\d+(\.\d+)?$";

            Regex r = new Regex(pattern);

            return r.IsMatch(input);
        }

        public static bool isInt(string input) {
            int val=1;
            // TryParse returns false for null, empty or out-of-range text such as "3000000000".
            if (int.TryParse(input, out val)) { 
                return true; 
            }
            else
            {
                return false;
            }
        }

        public static bool regLength(string input, int len) {
            // True when the length is at most len: "abc" passes with 3 and fails with 2.
            if (!(len < input.Length)) { 
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
