/*
 * User control that hands the hosting page its hyperlink target and the stream of the uploaded
 * file. Its load and button handlers are empty, so reading and processing the upload is left to
 * whatever code uses the ExcleUploadInputStream property.
 */
namespace InfoPath.Include
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ExcelImportLib;
    using System.IO;
    using System.Web.Security;
    using System.Data.OleDb;

    public class ExcelImport : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.FileUpload ExcleUpload;
        protected System.Web.UI.WebControls.Label Label4;

        public string HyperLinkUrl
        {
            get { return this.HyperLink1.NavigateUrl; }
            set { this.HyperLink1.NavigateUrl = value; }
        }
        /// <summary>
        /// Goes straight to PostedFile.InputStream, so callers should confirm a file was actually
        /// posted before reading this property.
        /// </summary>
        public Stream ExcleUploadInputStream
        {
            get { return this.ExcleUpload.PostedFile.InputStream; }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected void Button1_Click(object sender, System.EventArgs e)
        {

        }


        public class EntityClass
        {
            public EntityClass() { }
        }
    }
}
