using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;

namespace InfoPath
{
    /// <summary>
    /// 登录验证码图片：生成随机码存入 Session["CheckCode"]，并输出其图片。
    /// </summary>
    public class CheckCode : System.Web.UI.Page
    {
        private static readonly Random random = new Random();

        protected void Page_Load(object sender, EventArgs e)
        {
            string code;
            lock (random)
            {
                code = random.Next(1000, 10000).ToString();
            }
            Session["CheckCode"] = code;

            using (Bitmap image = new Bitmap(60, 22))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
                image.Save(ms, ImageFormat.Png);
                Response.ClearContent();
                Response.ContentType = "image/png";
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
