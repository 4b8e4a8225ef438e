/*
 * Exports a GridView or DataGrid from a page as a download in one of several formats. Each public
 * method first makes sure the file name carries the right extension. For Excel, Word, HTML and
 * XML, it renders the grid's HTML markup into the response under a matching content type. For PDF,
 * it hands the work to GridViewToPdf, with the font path read from the "PdfFont" app setting and a
 * size of 9. The page given to the constructor supplies the response for the markup exports, and a
 * markup export or a PDF export with data ends the request, so at most one runs per request.
 */
using System;
using System.Text;
using System.Web;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace InfoPath.DAO
{
    public class HtmlDataToDoc
    {
        /// <summary>
        /// Source of the Response object used by Export; the PDF path uses HttpContext.Current
        /// instead.
        /// </summary>
        private System.Web.UI.Page _InvokePage;

        /// <summary>
        /// 网页处理的类
        /// </summary>
        public Page InvokePage
        {
            get { return _InvokePage; }
            set { _InvokePage = value; }
        }
      
        //这个是有相关的构造函数
        #region 相关构造函数
        public HtmlDataToDoc(System.Web.UI.Page invoke_page)
        {
            _InvokePage = invoke_page;
        }
        #endregion


        #region 导出网格的Excel文件

       
        public void GridViewDataToExcel(System.Web.UI.WebControls.GridView gdv, string fileName)
        {
            // The check ignores case and looks anywhere in the name: "a.XLS" and "a.xlsx" are kept
            // as they are, while "report" becomes "report.xls".
            if (fileName.ToLower().IndexOf(".xls") == -1)
                fileName += ".xls";
            // The file holds the grid's HTML table markup, labelled with an Excel content type.
            Export(gdv, fileName, "application/ms-excel");
        }

        #endregion

        #region 导出网格的Word文件
        /// <summary>
        /// 导出网格数据到Word
        /// </summary>
        /// <param name="gdv">页面上的服务器端的GridView控件</param>
        /// <param name="fileName">要保存的文件的名称</param>
        public void GridViewDataToWord(System.Web.UI.WebControls.GridView gdv, string fileName)
        {
            // Same rule as for Excel: "notes.docx" is kept, and "notes" becomes "notes.doc".
            if (fileName.ToLower().IndexOf(".doc") == -1)
                fileName += ".doc";
            Export(gdv, fileName, "application/ms-word");
        }
        #endregion

        #region 导出网格的HTML文件
        /// <summary>
        /// 导出网页成html文件
        /// </summary>
        /// <param name="gdv">页面上的服务器端的GridView控件</param>
        /// <param name="fileName">要保存的文件的名称</param>
        public void GridViewDataToHTML(System.Web.UI.WebControls.GridView gdv, string fileName)
        {
            // "page.htm" does not contain ".html", so it becomes "page.htm.html".
            if (fileName.ToLower().IndexOf(".html") == -1)
                fileName += ".html";
            Export(gdv, fileName, "text/html");
        }
        #endregion

        #region 导出网格的Pdf文件
        /// <summary>
        /// 导出Pdf
        /// </summary>
        /// <param name="fileName"></param>
        public void GridViewDataToPDF(System.Web.UI.WebControls.GridView gdv, string fileName)
        {
            if (fileName.ToLower().IndexOf(".pdf") == -1)
                fileName += ".pdf";
            // ChangeExtension with null strips the extension again because ConvertGrdiViewToPdf
            // appends ".pdf" itself, so "report" goes to "report.pdf" and back to "report". That
            // name is then mapped to a server path, which is also where the PDF file is written.
            GridViewToPdf.ConvertGrdiViewToPdf(gdv, Path.ChangeExtension(fileName, null), System.Configuration.ConfigurationManager.AppSettings["PdfFont"], 9);

        }
        #endregion

        #region 导出网格的XML文件
        /// <summary>
        /// 导出XML
        /// </summary>
        /// <param name="fileName"></param>
        public void GridViewDataToXML(System.Web.UI.WebControls.GridView gdv, string fileName)
        {
            if (fileName.ToLower().IndexOf(".xml") == -1)
                fileName += ".xml";
            // The XML export is the grid's HTML markup sent as text/xml, not a separate XML
            // serialization.
            Export(gdv, fileName, "text/xml");
        }
        #endregion


        #region 导出数据网格的Excel文件
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="fileName"></param>
        public void GridViewDataToExcel(System.Web.UI.WebControls.DataGrid gdv, string fileName)
        {
            if (fileName.ToLower().IndexOf(".xls") == -1)
                fileName += ".xls";
            Export(gdv, fileName, "application/ms-excel");
        }
        #endregion

        #region 导出数据网格的Word文件
        /// <summary>
        /// 导出Word
        /// </summary>
        /// <param name="gdv"></param>
        /// <param name="fileName"></param>
        public void GridViewDataToWord(System.Web.UI.WebControls.DataGrid gdv, string fileName)
        {
            if (fileName.ToLower().IndexOf(".doc") == -1)
                fileName += ".doc";
            Export(gdv, fileName, "application/ms-word");
        }
        #endregion

        #region 导出数据网格的Html文件
        /// <summary>
        /// 导出Html
        /// </summary>
        /// <param name="gdv"></param>
        /// <param name="fileName"></param>
        public void GridViewDataToHTML(System.Web.UI.WebControls.DataGrid gdv, string fileName)
        {
            if (fileName.ToLower().IndexOf(".html") == -1)
                fileName += ".html";
            Export(gdv, fileName, "text/html");
        }
        #endregion

        #region 导出数据网格的Pdf文件
        /// <summary>
        /// 导出Pdf
        /// </summary>
        /// <param name="gdv"></param>
        /// <param name="fileName"></param>
        public void GridViewDataToPDF(System.Web.UI.WebControls.DataGrid gdv, string fileName)
        {
            if (fileName.ToLower().IndexOf(".pdf") == -1)
                fileName += ".pdf";
            // The extension is stripped the same way as in the GridView overload before the
            // converter adds ".pdf".
            GridViewToPdf.ConvertGrdiViewToPdf(gdv, Path.ChangeExtension(fileName, null), System.Configuration.ConfigurationManager.AppSettings["PdfFont"], 9);
        }

        #endregion

        #region 相关的一些函数

        /// <summary>
        /// Writes the control's rendered HTML as the response body; the RenderControl output is
        /// captured in a StringWriter first so it can be sent in one write.
        /// </summary>
        private void Export(System.Web.UI.WebControls.GridView gdv, string fileName, string typeName)
        {
            HttpResponse Response = _InvokePage.Response;
            // The file name is URL-encoded in UTF-8 so that non-ASCII names reach the browser's
            // save dialog.
            Response.AppendHeader("Content-Disposition", "attachment;filename=" + System.Web.HttpUtility.UrlEncode(fileName, System.Text.Encoding.UTF8));
            // The body text is encoded as GB2312, so the downloaded file uses that code page
            // whatever the site's default encoding is.
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
            Response.ContentType = typeName;
            StringWriter Sw = new System.IO.StringWriter();
            HtmlTextWriter Htw = new System.Web.UI.HtmlTextWriter(Sw);
            gdv.RenderControl(Htw);
            Response.Write(Sw.ToString());
            // Ending the response keeps the rest of the page's markup out of the downloaded file
            // and stops the page from running further.
            Response.End();
        }
        /// <summary>
        /// Takes the same steps as the GridView overload, for a DataGrid.
        /// </summary>
        private void Export(System.Web.UI.WebControls.DataGrid gdv, string fileName, string typeName)
        {
            HttpResponse Response = _InvokePage.Response;
            Response.AppendHeader("Content-Disposition", "attachment;filename=" + System.Web.HttpUtility.UrlEncode(fileName, System.Text.Encoding.UTF8));
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
            Response.ContentType = typeName;
            StringWriter Sw = new System.IO.StringWriter();
            HtmlTextWriter Htw = new System.Web.UI.HtmlTextWriter(Sw);
            gdv.RenderControl(Htw);
            Response.Write(Sw.ToString());
            Response.End();
        }


        #endregion
    }
}
