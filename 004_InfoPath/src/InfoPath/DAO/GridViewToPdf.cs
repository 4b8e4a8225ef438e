/*
 * Turns the data rows of a DataGrid or GridView into a PDF table on disk, then sends that file to
 * the browser as a download. Each overload rebinds the grid without paging and copies header and
 * cell text into an iTextSharp PdfPTable written to a file under the site root. After closing the
 * document, it clears the current HTTP response, streams the file and ends the request. Both
 * overloads rely on HttpContext.Current, so they work only inside an ASP.NET request. When the
 * grid has no columns or no rows, no file is made and a script alert is written instead.
 */
using System;
using System.Text;
using System.Web;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using iTextSharp.text;
using iTextSharp.text.xml;
using iTextSharp.text.pdf;

namespace InfoPath.DAO
{
    /// <summary>
    /// GridView内容导出到PDF文档
    /// </summary>
   public  class GridViewToPdf
    {
        public GridViewToPdf()
        { }
        #region 这是自已改动的一个函数专门导出 DataGrid的
        /// <summary>
        ///扩展GridView功能,打印时导出PDF文档
        ///DataGrid导出PDF
        /// </summary>
        /// <param name="pobjGrdv">gridview控件</param>
        /// <param name="PDFFileName">导出文件名[含路径]</param>
        /// <param name="FontSize">字体大小</param>
        /// <param name="FontPath">字体类型[含路径]</param>
        public static void ConvertGrdiViewToPdf(DataGrid pobjGrdv, string PDFFileName, string FontPath, float FontSize)
        {
            // The caller passes the name without its extension: for example, "Reports/list"
            // becomes "Reports/list.pdf", which MapPath below resolves against the site.
            string fn = PDFFileName + ".pdf";
            // Paging is turned off and the grid rebound so that Items holds every record, not only
            // the current page; the grid stays unpaged afterwards.
            pobjGrdv.AllowPaging = false;
            pobjGrdv.DataBind();
            int icols = pobjGrdv.Columns.Count;
            int irows = pobjGrdv.Items.Count;
            if (icols != 0 && irows != 0)
            {
                // A4 page with all four margins set to zero.
                Document doc = new Document(PageSize.A4, 0f, 0f, 0f, 0f);
                // FileMode.Create overwrites any earlier export with the same name.
                PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(HttpContext.Current.Server.MapPath(fn), FileMode.Create));
                try
                {
                    //设定字体
                    BaseFont bfont = BaseFont.CreateFont(FontPath, BaseFont.IDENTITY_H, false);

                    // The base font is loaded from the file at FontPath with Identity-H encoding,
                    // which lets Unicode text such as Chinese headers map to glyphs; the font is
                    // not embedded.
                    Font font = new Font(bfont, FontSize);
                    // With a phrase before and after, iTextSharp puts the page number between
                    // them, giving footers like "-- 3 --"; it is assigned before Open so that it
                    // also applies to the first page.
                    HeaderFooter footer = new HeaderFooter(new Phrase("-- ", font), new Phrase(" --", font));
                    footer.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    footer.Alignment = 1;
                    doc.Footer = footer;

                    doc.Open();
                    // The table has one column per grid column, and cells fill left to right,
                    // wrapping after icols cells, so each grid row becomes one table row.
                    PdfPTable table = new PdfPTable(icols);
                    // AddCell copies the default cell settings at the time of the call, so the
                    // header cells come out gray and the body cells added after the switch below
                    // come out white.
                    table.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    int j = 0;
                    //gridview表头内容
                    for (; j < icols; j++)
                        table.AddCell(new Phrase(pobjGrdv.Columns[j].HeaderText, font));
                    // The first row is marked as the header so that it repeats at the top of each
                    // page the table spans.
                    table.HeaderRows = 1;
                    table.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    //gridview表体内容
                    for (int i = 0; i < irows; i++)
                    {
                        j = 0;
                        for (; j < icols; j++)
                        {
                            // The text is copied exactly as the DataGrid holds it, without HTML
                            // decoding.
                            table.AddCell(new Phrase(pobjGrdv.Items[i].Cells[j].Text, font));
                        }
                    }
                    doc.Add(table);
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    // Closing the document finishes the PDF so that the file is complete before it
                    // is read back for the download.
                    doc.Close();
                    writer.Close();
                }
                try
                {
                    // The path is mapped again so the file's length can go into Content-Length.
                    string filename = HttpContext.Current.Server.MapPath(fn);
                    FileInfo fileInfo = new FileInfo(filename);
                    // Clearing the content and headers drops any page output already buffered, so
                    // the response carries only the PDF.
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ClearHeaders();
                    // With buffering off, WriteFile sends the file as it is read.
                    HttpContext.Current.Response.Buffer = false;
                    HttpContext.Current.Response.ContentType = "application/octet-stream";
                    // Only the file name part is sent, URL-encoded in UTF-8 so that non-ASCII
                    // names survive the header.
                    HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + System.Web.HttpUtility.UrlEncode(fileInfo.Name, System.Text.Encoding.UTF8));
                    HttpContext.Current.Response.AppendHeader("Content-Length", fileInfo.Length.ToString());
                    HttpContext.Current.Response.WriteFile(fileInfo.FullName);
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    HttpContext.Current.Response.Flush();
                    // End stops the page so its own markup is not appended after the PDF bytes; in
                    // ASP.NET this raises a ThreadAbortException that the runtime handles.
                    HttpContext.Current.Response.End();
                }
            }
            else
            {
                // This runs within the normal page output, so the page renders as usual with the
                // alert script inside it.
                HttpContext.Current.Response.Write("<script type='text/javascript'>alert('数据为空，不值得导出pdf！');</script>");
            }
        }
        #endregion
        /// <summary>
        /// GridView内容导出到PDF文档
        /// </summary>
        /// <param name="pobjGrdv">gridview控件</param>
        /// <param name="PDFFileName">导出文件名[含路径]</param>
        /// <param name="FontSize">字体大小</param>
        /// <param name="FontPath">字体类型[含路径]</param>
        /// <returns></returns>
        public static void ConvertGrdiViewToPdf(GridView pobjGrdv, string PDFFileName, string FontPath, float FontSize)
        {
           // Works like the DataGrid overload. The differences are where the header text comes
           // from, the HTML decoding of cells, and the explicit closing of the file stream.
           string fn = PDFFileName + ".pdf";
            pobjGrdv.AllowPaging = false;
            pobjGrdv.DataBind();
            int icols = pobjGrdv.Columns.Count;
            // Rows holds only data rows; the header and footer rows are not counted.
            int irows = pobjGrdv.Rows.Count;
            if (icols != 0 && irows != 0)
            {
                Document doc = new Document(PageSize.A4, 0f, 0f, 0f, 0f);
                FileStream fs = new FileStream(HttpContext.Current.Server.MapPath(fn), FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(doc, fs);
                try
                {
                    //设定字体
                    BaseFont bfont = BaseFont.CreateFont(FontPath, BaseFont.IDENTITY_H, false);                
                    
                    Font font = new Font(bfont, FontSize);                
                    HeaderFooter footer = new HeaderFooter(new Phrase("-- ", font), new Phrase(" --", font));
                    footer.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    footer.Alignment = 1;
                    doc.Footer = footer;
                    
                    doc.Open();
                    PdfPTable table = new PdfPTable(icols);
                    table.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                    int j = 0;
                    //gridview表头内容
                    for (; j < icols; j++)
                        table.AddCell(new Phrase(pobjGrdv.HeaderRow.Cells[j].Text, font));
                    table.HeaderRows = 1;
                    table.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.White;
                    //gridview表体内容
                    for (int i = 0; i < irows; i++)
                    {
                        j = 0;
                        for (; j < icols; j++)
                        {
                            // GridView cell text is HTML-encoded, so decoding turns entities such
                            // as &amp; back into characters; an empty cell usually holds &nbsp;
                            // and becomes a non-breaking space.
                            table.AddCell(new Phrase(System.Web.HttpUtility.HtmlDecode(pobjGrdv.Rows[i].Cells[j].Text), font));
                        }
                    }                   
                    doc.Add(table);
                }
                catch (System.Exception)
                {
                    throw;
                } 
                finally
                {
                    doc.Close();
                    writer.Close();
                    // The stream is closed after the writer so that the file handle is released
                    // before the file is reopened below for the download.
                    fs.Close();
                }
                try
                {
                    string filename = HttpContext.Current.Server.MapPath(fn);
                    FileInfo fileInfo = new FileInfo(filename);
                    HttpContext.Current.Response.Clear();
                    HttpContext.Current.Response.ClearHeaders();
                    HttpContext.Current.Response.Buffer = false;
                    HttpContext.Current.Response.ContentType = "application/octet-stream";
                    HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + System.Web.HttpUtility.UrlEncode(fileInfo.Name, System.Text.Encoding.UTF8));
                    HttpContext.Current.Response.AppendHeader("Content-Length", fileInfo.Length.ToString());
                    HttpContext.Current.Response.WriteFile(fileInfo.FullName);
                }
                catch (System.Exception)
                {
                    throw;
                } 
                finally
                {
                    HttpContext.Current.Response.Flush();
                    HttpContext.Current.Response.End();
                }
            }
            else
            {
                HttpContext.Current.Response.Write("<script type='text/javascript'>alert('数据为空，不值得导出pdf！');</script>");
            }
        }


    }
}
