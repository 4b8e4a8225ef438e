/*
 * Converts a colour string in the #AARRGGBB form, as Color.ToString produces, into a Color with
 * full alpha.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace CrmWinSLLib.Utils
{
    public class RGButils
    {
        public static Color FormString(String ColorString)
        {
            Color c = new Color();
            // The alpha digits are skipped, so "#80112233" gives R 17, G 34, B 51 at alpha 255.
            // Strings without "#" return a default Color.
            if (ColorString.StartsWith("#"))
            {
                c.A = Convert.ToByte(255); //0x"FF"
                c.R = Convert.ToByte("0x" + ColorString.Substring(3, 2), 16);
                c.G = Convert.ToByte("0x" + ColorString.Substring(5, 2), 16);
                c.B = Convert.ToByte("0x" + ColorString.Substring(7, 2), 16);
            }
            return c;
        }
    }
}
