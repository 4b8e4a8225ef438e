/*
 * Reads an Image's source as it was originally written by casting Source to BitmapImage and
 * returning UriSource.OriginalString, so relative paths come back relative. Any other image source
 * type makes the cast throw.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace CrmWinSLLib.Utils
{
    /// <summary>
    /// 图像处理的方法类
    /// </summary>
    public class ImgUtils
    {
        /// <summary>
        /// 获取图像的源文件
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetImageSourceFile(Image img)
        {
            BitmapImage btm = (BitmapImage)img.Source;
            Uri iImage = btm.UriSource;

            return iImage.OriginalString;
        }
    }
}
