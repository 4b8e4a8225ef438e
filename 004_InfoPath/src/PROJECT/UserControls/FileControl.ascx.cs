/*
 * Lets a user upload one file into a configured folder and records the upload in a database table.
 * Its settings (folder, prefix, file name, size limit, type) live in Label controls, so they are
 * kept across postbacks through view state. Page_Load seeds them on the first request, and the
 * properties read and write those labels. Upload builds the stored name from the posted name,
 * Prefix and FileName, and saves the file under Folder. It then inserts a row whose values come
 * from TextBox1, the query string and the session, and reports the outcome in txtMessage.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;

namespace PROJECT.UserControls
{
	/// <summary>
	///		FileControl 的摘要说明。
	/// </summary>
	public abstract class FileControl : System.Web.UI.UserControl
	{
       
        protected System.Web.UI.HtmlControls.HtmlInputFile txtFile;
        protected System.Web.UI.WebControls.Label txtMessage;
        protected System.Web.UI.WebControls.Button FileButton;
 
        /// <summary>
        /// 文件上传前缀
        /// </summary>
        protected System.Web.UI.WebControls.Label _Prefix;
 
        /// <summary>
        /// 文件上传目录
        /// </summary>
        protected System.Web.UI.WebControls.Label _Folder;
 
        /// <summary>
        /// 上传文件的长度
        /// </summary>
        protected System.Web.UI.WebControls.Label _MaxLength;

        /// <summary>
        /// 上传文件的格式
        /// </summary>
        protected System.Web.UI.WebControls.Label _Type;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.Button Button1;

        /// <summary>
        /// 要保存的文件名
        /// </summary>
        protected System.Web.UI.WebControls.Label _FileName;


	    private void Page_Load(object sender, System.EventArgs e)
	    {
			if(!this.Page.IsPostBack)
			{
				// Assigning Folder to itself runs its setter, which creates the mapped directory
				// if it does not exist yet.
				Folder = Folder;
                Prefix = "";
                MaxLength = 1000000;
                Type = "text";
                FileName = "";
			}
			// The message is cleared on every request, so text from an upload shows only on the
			// postback that produced it.
			this.txtMessage.Text = "";
	    }

        /// <summary>
	    /// 上传文件的前缀
	    /// </summary>
	    public string Prefix
	    {
		    get{return this._Prefix.Text;}
            set { this._Prefix.Text = value; }
	    }
		
	    /// <summary>
	    /// 上传目录
	    /// </summary>
	    public string Folder//上传目录
	    {
		    get{return this._Folder.Text;}
		    set
		    {
			    // The directory is created before the label is set, so a value whose mapping or
			    // creation throws leaves the previous folder in place.
			    if(!System.IO.Directory.Exists(Server.MapPath(value)))System.IO.Directory.CreateDirectory(Server.MapPath(value));
			    this._Folder.Text=value;
		    }
	    }
        
	    /// <summary>
	    /// 文件名
	    /// </summary>
	    public string FileName//上传文件名
	    {
		    get{return this._FileName.Text;}
		    set{ this._FileName.Text = value;}
	    }

        /// <summary>
        /// 上传文件的最大长度
        /// </summary>
	    public int MaxLength
	    {
		    get
		    {
                // An empty label reads as 0; any other text that is not an integer makes int.Parse
                // throw FormatException.
                if (this._MaxLength.Text != "") return int.Parse(this._MaxLength.Text);
                else return 0;

		    }
		    set{ this._MaxLength.Text = value.ToString(); }
	    }

        /// <summary>
        /// 上传文件的格式
        /// </summary>
        public string Type
        {
            get{ return this._Type.Text;}
            set{ this._Type.Text = value;}
        }

        private static string Quote(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null
            // stays null and then concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 上传操作
        /// </summary>
        /// <param name="o">触发对象</param>
        /// <param name="e">动作</param>
        protected void Upload(Object o, EventArgs e) 
	    {
		    try//文件不存在时
		    {
                string folder = Folder;
                // Keeps everything from the first dot of the posted name, so "C:\my.docs\a.pdf"
                // gives ".docs\a.pdf". A name with no dot gives IndexOf -1, Substring throws, and
                // the outer catch reports an invalid file name.
                string fileName = txtFile.PostedFile.FileName.Substring(txtFile.PostedFile.FileName.IndexOf('.'), txtFile.PostedFile.FileName.Length-txtFile.PostedFile.FileName.IndexOf('.'));
                // Drops anything up to the last backslash, so ".docs\a.pdf" becomes "a.pdf". With
                // no backslash, LastIndexOf gives -1 and the whole text is kept.
                fileName = Prefix + fileName.Substring(fileName.LastIndexOf("\\") + 1);
                // When FileName is set, only the last extension is kept: FileName "plan" with no
                // prefix and ".b.pdf" gives "plan.pdf".
                if (FileName != "") fileName = Prefix + FileName + fileName.Substring(fileName.LastIndexOf("."));
                string fileContent = txtFile.PostedFile.ContentType;
                int fileLength = txtFile.PostedFile.ContentLength;
                try 
                {

			        // The hash of the current time is prepended so repeated uploads of one name
			        // get different stored names, except when the timestamps are equal, which
			        // gives equal hashes.
			        string extFile=System.DateTime.Now.GetHashCode()+fileName;
                    txtFile.PostedFile.SaveAs(Server.MapPath(folder + "/" + extFile));
                    txtMessage.Text="文件上传成功: " + txtFile.PostedFile.FileName + "<br>";

                  string url = Request.QueryString["url"];
                  string Status=Request.QueryString["Status"];
                  string filetype=Request.QueryString["filetype"];
			      string thisid=Request.QueryString["thisid"];

                    // Values are passed through Quote and joined into the SQL text. The URL column
                    // gets the fixed ../UploadFile/ prefix plus the stored name, the department
                    // column is an empty string, and DeleteFlag starts as N.
                    string sql="insert into Melvovex_TalbeTra_Url(Melvovex_TalbeTra_Name,Melvovex_TalbeTra_URL,Melvovex_TalbeTra_Type,Melvovex_TalbeTra_ObjectId,Melvovex_TalbeTra_Employee,Melvovex_TalbeTra_Department,Melvovex_TalbeTra_Time,Melvovex_TalbeTra_Status,DeleteFlag)"+
                               " values ('"+Quote(TextBox1.Text)+"'"+
														    ",'../UploadFile/"+Quote(extFile)+"'"+
															",'"+Quote(filetype)+"'"+
															",'"+Quote(Request.QueryString["thisid"])+"'"+
															",'"+Quote(Convert.ToString(Session["Name"]))+"'"+
															",'"+""+"'"+
															",'"+System.DateTime.Now.ToString()+"'"+
															",'"+Quote(Status)+"'"+
															",'N')";
                  // The file is already saved here, so if the insert throws, the file stays on
                  // disk and the inner catch replaces the earlier success text with the error.
                  OleDbHelper.ExecuteNonQuery(Db.Conn,sql);
                    txtMessage.Text="文件上传成功！";

                }
                catch (Exception error) {
                    txtMessage.Text = "<font color=red>Error Uploading " + txtFile.PostedFile.FileName + "<br> " + error.Message + "<br>If problems persist, ensure file is saved and not in use or open.</font>";
                }
		    } catch {
			    // Failures while building the name, such as a posted name without a dot, land here
			    // instead of in the inner handler.
			    txtMessage.Text="<font color=red>File name invalid.</font>";
		    }
	    }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.FileButton.Click += new System.EventHandler(this.FileButton_Click);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

        }
		#endregion

        private void FileButton_Click(object sender, System.EventArgs e)
        {
           
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // A missing AbsoluteUrl session entry makes ToString throw NullReferenceException.
            Response.Redirect(Session["AbsoluteUrl"].ToString());
        }
    }
}
