/*
 * Fills an HTML template with values and saves the result as a new page. Each MakeTemplate
 * overload reads a file from the Template folder under FileLocation.GetLocation() as GB2312 text
 * and replaces every $key$ marker with the value at the same index. It then writes the text to a
 * new .htm file named after the current time in that same folder and returns an HTML link to it.
 * The two overloads differ only in taking arrays or lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using CrmWinLib.Resources;

namespace CrmWinWebLib.IOs
{
    public class Template
    {
        /// <summary>
        /// 网页转换
        /// </summary>
        /// <param name="template">模板名</param>
        /// <param name="target">模板中要转换的内容</param>
        /// <param name="values">实际的值</param>
        /// <returns>转换后的模板名</returns>
        public  static  string MakeTemplate(string template,string[] target,string[] values)
        {
            string fileName;
            fileName = FileLocation.GetLocation() + "\\Template\\" + template;
            // The same GB2312 encoding is used for reading and writing, so any character that
            // encoding covers comes out the same as it went in.
            Encoding code = Encoding.GetEncoding("gb2312");
            StreamReader sr = null;
            StreamWriter sw = null;
            string strFile =null;
            try
            {
                sr = new StreamReader(fileName, code);
                strFile = sr.ReadToEnd();//替换模板文件中的特殊字符

            }
            catch (Exception e) { throw e; }
            finally
            {
                if (sr != null) sr.Close();
            }
            string newfile;
            // The name only changes once per second. Two calls in the same second get the same
            // name, and because the writer is opened with append set to false, the later call
            // overwrites the earlier page.
            newfile = DateTime.Now.ToString("yyyyMMddHHmmss") + ".htm";
            // Each key is wrapped in dollar signs before replacing, so target {"Name"} with values
            // {"Li"} turns "$Name$" into "Li". values needs at least as many entries as target, or
            // indexing throws. Replacements run in order, so text inserted by an earlier value can
            // be matched by a later key.
            for (int i = 0; i < target.Length; i++)
            {
                strFile = strFile.Replace("$" + target[i] + "$", values[i]);
            }
            try
            {
                sw = new StreamWriter(FileLocation.GetLocation() + "\\Template\\" + newfile, false, code);
                sw.Write(strFile);
                sw.Flush();
                // The returned markup links to Template/ plus the new name, resolved relative to
                // the current page.
                return "<a href=Template/" + newfile + " target=_blank>" + newfile + "</a>已经生成！";
            }
            catch (Exception e) { throw e; }
            finally 
            {
                if (sw != null) sw.Close();
            }
        }

        /// <summary>
        /// 网页转换
        /// </summary>
        /// <param name="template">模板名</param>
        /// <param name="target">模板中要转换的内容</param>
        /// <param name="values">实际的值</param>
        /// <returns>转换后的模板名</returns>
        public static string MakeTemplate(string template, List<string> target, List<string> values)
        {
            string fileName;
            fileName = FileLocation.GetLocation() + "\\Template\\" + template;
            Encoding code = Encoding.GetEncoding("gb2312");
            StreamReader sr = null;
            StreamWriter sw = null;
            string strFile = null;
            try
            {
                sr = new StreamReader(fileName, code);
                strFile = sr.ReadToEnd();//替换模板文件中的特殊字符

            }
            catch (Exception e) { throw e; }
            finally
            {
                if (sr != null) sr.Close();
            }
            string newfile;
            newfile = DateTime.Now.ToString("yyyyMMddHHmmss") + ".htm";
            // Same substitution as the array overload; values must have at least target.Count
            // entries.
            for (int i = 0; i < target.Count; i++)
            {
                strFile = strFile.Replace("$" + target[i] + "$", values[i]);
            }
            try
            {
                sw = new StreamWriter(FileLocation.GetLocation() + "\\Template\\" + newfile, false, code);
                sw.Write(strFile);
                sw.Flush();
                return "<a href=Template/" + newfile + " target=_blank>" + newfile + "</a>已经生成！";
            }
            catch (Exception e) { throw e; }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
    }
}
