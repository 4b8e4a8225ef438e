using System;
using System.Data;
using CrmWinLib.DataBases;
using CrmWinLib;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using InfoPath.Entity;
using InfoPath.DAO;
using CrmWinWebLib.DAO;

namespace VelsaTor.Infopath
{
    /// <summary>
    /// Each numbered control matches the same-named column of the target table: c1–c13 are free
    /// text, c14–c21 and c31–c34 are numeric, c22–c25 are date-like text that defaults to the
    /// current time, c26–c30 and c35–c40 are dropdowns, cb1–cb5 are checkbox lists, and lu1–lu10
    /// and str1–str4 are extra text fields. The l, ls, lcb and clu labels hold the captions that
    /// showlabel reads from TalbeTra_Tabname.
    /// </summary>
    public class pathedit : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the ID read by ReadData. Notes, files and images are stored against this value as
        /// their object id, so it must be filled before the BindDbGrid methods run.
        /// </summary>
        protected TextBox Id;
        protected Button Button5;
        /// <summary>
        /// Shows either the HtmTemp template from TalbeTra_Tabname or the saved 备注 column of the
        /// record. Its Value is written back into 备注 on every add, copy and edit.
        /// </summary>
        protected FredCK.FCKeditorV2.FCKeditor Melvovex_TalbeTra_Info;
        protected Panel Panel3;
        protected Button BtSubmit;
        protected Button Btcopy;
        protected Button BtFile;
        protected Button BtPrint;
        protected Label Label38;
        protected TextBox TextBox1;
        protected DataGrid DataGridNote;
        protected Label Label6;
        /// <summary>
        /// Table name taken from the pid query value. It is wrapped by SqlName whenever it is used
        /// as the insert, update or select target, and it also serves as the type key for notes,
        /// files and images.
        /// </summary>
        protected Label pid;
        protected Button BtNote;
        protected DropDownList DropDownList1;
        protected DataGrid DataGridFile;
        public int infoId;
        protected Label Label1;
        protected HyperLink Hyperlink2;
        protected DropDownList Dropdownlist2;
        protected Button BtPrint1;
        protected Button BtFile1;
        protected Button Btcopy1;
        protected Button BtSubmit1;
        protected Label Msg;
        protected Button Button2;
        protected Button Button3;
        protected Button Creport1;
        protected Button Creport;
        protected Button Btword;
        protected Button Btword2;
        protected Button Btimg;
        protected Label Label15;
        protected DataGrid DataGridIMG;
        protected Button Btimg2;
        protected Panel Panel1;
        protected Label Label2;
        protected Button Button1;
        protected DataGrid DGValidate;
        protected Label l1;
        protected TextBox c1;
        protected Label l2;
        protected TextBox c2;
        protected Label l3;
        protected TextBox c3;
        protected Label l4;
        protected TextBox c4;
        protected Label l5;
        protected TextBox c5;
        protected Label l6;
        protected TextBox c6;
        protected Label l7;
        protected TextBox c7;
        protected Label l8;
        protected TextBox c8;
        protected Label l9;
        protected TextBox c9;
        protected Label l10;
        protected TextBox c10;
        protected Label l11;
        protected TextBox c11;
        protected Label l12;
        protected TextBox c12;
        protected Label l13;
        protected TextBox c13;
        protected Label ls1;
        protected TextBox str1;
        protected Label ls2;
        protected TextBox str2;
        protected Label ls3;
        protected TextBox str3;
        protected Label ls4;
        protected TextBox str4;
        protected Label Label14;
        /// <summary>
        /// Owner name read from the record. The role 3, 4 and 5–8 checks in Page_Load compare it
        /// with Session["Name"].
        /// </summary>
        protected Label UserName;
        protected Label Label16;
        /// <summary>
        /// Last-save date read from the record. doLimitTime converts it with Convert.ToDateTime, so
        /// it must already be filled when that method runs.
        /// </summary>
        protected Label Lastdate;
        protected Label Label4;
        protected Label l14;
        protected TextBox c14;
        protected Label l15;
        protected TextBox c15;
        protected Label l16;
        protected TextBox c16;
        protected Label l17;
        protected TextBox c17;
        protected Label l18;
        protected TextBox c18;
        protected Label l19;
        protected TextBox c19;
        protected Label l20;
        protected TextBox c20;
        protected Label l21;
        protected TextBox c21;
        protected Label Label5;
        protected Label l22;
        protected TextBox c22;
        protected Label l23;
        protected TextBox c23;
        protected Label l24;
        protected TextBox c24;
        protected Label l25;
        protected TextBox c25;
        protected Label Label7;
        protected Label clu1;
        protected TextBox lu1;
        protected Label clu2;
        protected TextBox lu2;
        protected Label clu3;
        protected TextBox lu3;
        protected Label clu4;
        protected TextBox lu4;
        protected Label clu5;
        protected TextBox lu5;
        protected Label clu6;
        protected TextBox lu6;
        protected Label clu7;
        protected TextBox lu7;
        protected Label clu8;
        protected TextBox lu8;
        protected Label clu9;
        protected TextBox lu9;
        protected Label clu10;
        protected TextBox lu10;
        protected Label Label3;
        protected Label l26;
        protected DropDownList c26;
        protected Label l27;
        protected DropDownList c27;
        protected Label l28;
        protected DropDownList c28;
        protected Label l29;
        protected DropDownList c29;
        protected Label l30;
        protected DropDownList c30;
        protected Label l35;
        protected DropDownList c35;
        protected Label l36;
        protected DropDownList c36;
        protected Label l37;
        protected DropDownList c37;
        protected Label l38;
        protected DropDownList c38;
        protected Label l39;
        protected DropDownList c39;
        protected Label l40;
        protected DropDownList c40;
        protected Label Label8;
        protected Label Getcal1;
        protected Label l31;
        protected TextBox c31;
        protected Button btcal1;
        protected Label l32;
        protected TextBox c32;
        protected Button btcal2;
        protected Label Imageurl1;
        protected Label Imageurl2;
        protected Label l33;
        protected TextBox c33;
        protected Button btcal3;
        protected Label l34;
        protected TextBox c34;
        protected Button btcal4;
        protected Label Imageurl3;
        protected Label Imageurl4;
        protected Label Label12;
        protected Label Label13;
        protected Label LabelCHK;
        protected HtmlImage IMG1;
        protected HtmlImage IMG2;
        protected HtmlImage IMG3;
        protected HtmlImage IMG4;
        protected HtmlImage IMG5;
        protected HtmlImage IMG6;
        protected HtmlImage IMG7;
        protected HtmlImage IMG8;
        protected HtmlImage Img9;
        protected HtmlImage Img10;
        protected HtmlImage Img11;
        protected HtmlImage Img12;
        protected HtmlImage Img13;
        protected HtmlImage Img14;
        protected Label lcb1;
        protected CheckBoxList cb1;
        protected Label lcb2;
        protected CheckBoxList cb2;
        protected Label lcb3;
        /// <summary>
        /// Department read from the record. Role 4 compares it with Session["DeptID"].
        /// </summary>
        protected Label DepName;
        protected CheckBoxList cb3;
        protected Label lcb4;
        protected CheckBoxList cb4;
        protected Label lcb5;
        /// <summary>
        /// Key of the record being edited. In add mode it is set to a new Guid on the first load
        /// and survives the postback in view state, so AddData inserts under that same value. In
        /// edit mode it comes from the id query value and is then overwritten by ReadData with the
        /// stored ID.
        /// </summary>
        protected Label GUID;
        protected CheckBoxList cb5;
        protected HyperLink HyperLink1;
        protected InfoPath.WorkFlow.WFApproveList WFApproveList1;
        /// <summary>
        /// Shown only when a wfinsid query value is present, and hidden in add mode and when
        /// view=Y.
        /// </summary>
        protected InfoPath.WorkFlow.Approve Approve1;
        protected Button ButtonC6;
        protected Button btnHistory;
        protected Button btnHistory1;

        /// <summary>
        /// A new page object is created for every request, so this field starts empty on every
        /// postback. It is set from the id query value during the edit-mode first load (before
        /// WfFinish reads it) and from GUID.Text after an add.
        /// </summary>
        string ContentID = "";

        /// <summary>
        /// Wires every control event before the base class raises Init, so the Load handler is
        /// already attached when the page reaches Load.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            // Called after InitializeComponent so that the handlers hooked above, including
            // Page_Load, are in place before the rest of the page lifecycle runs.
            base.OnInit(e);
        }
        
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    

            this.BtSubmit1.Click += new System.EventHandler(this.BtSubmit_Click);
            this.Btcopy1.Click += new System.EventHandler(this.Btcopy_Click);
            this.BtFile1.Click += new System.EventHandler(this.BtFile_Click);
            this.Btimg.Click += new System.EventHandler(this.Btimg_Click);
            this.BtPrint1.Click += new System.EventHandler(this.Creport_Click);
            this.Creport1.Click += new System.EventHandler(this.Creport_Click);
            this.Btword.Click += new System.EventHandler(this.Btword_Click);
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.btcal1.Click += new System.EventHandler(this.btcal1_Click);
            this.btcal2.Click += new System.EventHandler(this.btcal2_Click);
            this.btcal3.Click += new System.EventHandler(this.btcal3_Click);
            this.btcal4.Click += new System.EventHandler(this.btcal4_Click);
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            this.BtSubmit.Click += new System.EventHandler(this.BtSubmit_Click);
            this.Btcopy.Click += new System.EventHandler(this.Btcopy_Click);
            this.BtFile.Click += new System.EventHandler(this.BtFile_Click);
            this.Btimg2.Click += new System.EventHandler(this.Btimg_Click);
            this.BtPrint.Click += new System.EventHandler(this.Creport_Click);
            this.Creport.Click += new System.EventHandler(this.Creport_Click);
            this.Btword2.Click += new System.EventHandler(this.Btword_Click);
            this.Button3.Click += new System.EventHandler(this.Button2_Click);
            this.ButtonC6.Click += new System.EventHandler(this.ButtonC6_Click);
            this.BtNote.Click += new System.EventHandler(this.Button6_Click);
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            this.btnHistory1.Click += new System.EventHandler(this.btnHistory_Click);
            this.DataGridFile.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridFile_DeleteCommand);
            this.DataGridIMG.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridIMG_DeleteCommand);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// All setup happens only on the first GET. On postbacks the control values, option lists
        /// and visibility set here come back from view state, and only the clicked button's handler
        /// does any work.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            // The steps inside must stay in order: session and role first, then captions and
            // options (showlabel), then the mode-specific loading, and finally the caption-driven
            // visibility pass and the per-employee limits.
            if(!IsPostBack)
            {
                string code = "";
                // When a pid is given, or no table is stored yet, Session["id"] is replaced by
                // pid. Otherwise the table from the earlier request is kept. Both branches then
                // look up the same ename.
                if (Session["id"] == null || Request.QueryString["pid"] != null)
                {
                    Session["id"] = Request.QueryString["pid"];
                    // code is the ename column of the AD_TreeItem row whose id equals
                    // Session["id"]. It is passed to Role.GetRole together with the user name.
                    code = PageDBUtil.GetNameByID(Session["id"].ToString(), "ename", "id", "AD_TreeItem") .ToString();
                }
                else {
                    code = PageDBUtil.GetNameByID(Session["id"].ToString(), "ename", "id", "AD_TreeItem").ToString();
                }                

                // rold is the permission level for this user and item. 0 is sent away, 1 becomes
                // read-only, 2 may add but not edit, 3 may edit only their own records, 4 may edit
                // their own or their department's records, and 5–8 may resubmit only their own
                // records.
                int rold = Role.GetRole(Session["Name"].ToString(), code);
                if (rold == 0)
                {
                    // Response.Redirect(url) ends the response by default, so nothing below runs
                    // for level 0.
                    Response.Redirect("../Inside/Home.aspx");
                }
                // Level 1 loses every submit, copy, file and image button, top and bottom pair
                // alike.
                if (rold == 1)
                {
                    BtSubmit1.Visible = false;
                    BtSubmit.Visible = false;
                    Btcopy1.Visible = false;
                    Btcopy.Visible = false;
                    BtFile1.Visible = false;
                    BtFile.Visible = false;
                    Btimg.Visible = false;
                    Btimg2.Visible = false;
                }
                // Level 2 sees Submit here, but the edit branch hides it again at 361, so for this
                // level Submit only stays visible in add mode.
                if (rold == 2) { BtSubmit1.Visible = true;  BtSubmit.Visible = true; }
                // A workflow link resets the session table and reloads its ctype and display name
                // from AD_TreeItem. These feed the cty checks below and the list-page redirects.
                if (Request.QueryString["wfid"] != null)
                {
                    Session["id"] = Request.QueryString["pid"];
                    Session["cty"] = PageDBUtil.GetNameByID(Request.QueryString["pid"], "ename", "ctype", "AD_TreeItem");
                    Session["dsc"] = PageDBUtil.GetNameByID(Request.QueryString["pid"], "ename", "name", "AD_TreeItem");
                }
                // pid must be set before showlabel and ReadData, because both use it as the table
                // name.
                pid.Text = Request.QueryString["pid"];    
                // Fills captions, the editor template and the dropdown and checkbox options.
                // ReadData needs these lists to exist before it can select the saved items.
                showlabel(Request.QueryString["pid"]);
                // view mode hides the action buttons. In the edit branch the level 3, 4 and 5–8
                // owner checks run later and can make some of them visible again.
                if (Request.QueryString["mode"] == "view") ReadView();
                // cty values drive the layout: 2 drops the image and note areas, 3 drops the file
                // and note areas, 7 only renames the note caption, and 8 hides Panel3.
                if (Session["cty"].ToString() =="2")
                {
                    Label15.Visible = false;
                    Panel3.Visible = false;    
                    Btimg.Visible = false;
                    Btimg2.Visible = false;
                    Label38.Visible = false;
                    this.TextBox1.Visible = false;
                    BtNote.Visible = false;
                    DataGridNote.Visible = false;
                    DataGridIMG.Visible = false;
                }
                if (Session["cty"].ToString() == "3")
                {
                    Label6.Visible = false;
                    Panel3.Visible = false;                    
                    BtFile1.Visible = false;
                    BtFile.Visible = false;
                    Label38.Visible = false;
                    this.TextBox1.Visible = false;
                    BtNote.Visible = false;
                    DataGridNote.Visible = false;
                    DataGridFile.Visible = false;
                }
                if (Session["cty"].ToString() == "7")
                {
                    Label38.Text = "回复：";
                }
                if (Session["cty"].ToString() == "8")
                {
                    Panel3.Visible = false;     
                }
                // Add mode relabels Submit and disables the actions that need a saved record, such
                // as print, copy, notes, files, images and Word, because no ID exists yet.
                if (Request.QueryString["mode"]=="add")
                {
                    BtSubmit.Text = "添加记录";
                    BtPrint.Enabled = false;
                    Btcopy.Enabled = false;
                    BtNote.Enabled = false;
                    BtFile.Enabled = false;
                    Btimg.Enabled = false;
                    Btimg2.Enabled = false;

                    BtSubmit1.Text = "添加记录";
                    BtPrint1.Enabled = false;
                    Btcopy1.Enabled = false;
                    BtFile1.Enabled = false;
                    Btword.Enabled = false;
                    Btword2.Enabled = false;
                    // doDefault runs right after this, so any TalbeTra_default value for c2–c25,
                    // c31 or c32 is written last.
                    FormADV.RunCode(Session["id"].ToString(), this.Page);
                    doDefault();
                    Approve1.Visible = false;
                    // The new key is created once, on the first load. BtSubmit_Click later inserts
                    // with this same value and redirects to edit mode with it.
                    GUID.Text = System.Guid.NewGuid().ToString();                
                }
                else
                {
                    // Every non-add first load writes a view entry to the log, keyed by the id and
                    // pid query values and the session user.
                    LogDB.SqlLog(Request.QueryString["id"], "查看", "查看", Request.QueryString["pid"],Session["Name"].ToString());//增加日志
                    if (rold == 2)
                    { BtSubmit1.Visible = false;  BtSubmit.Visible = false; }
                    // Both the label and the field take the query id. ContentID is only needed for
                    // the WfFinish check during this request.
                    GUID.Text = this.Page.Request.QueryString["id"];
                    ContentID = this.Page.Request.QueryString["id"];
                    // A workflow instance id shows the approval control and removes Submit and
                    // Copy, so the record is acted on through approval instead of direct edits.
                    if (this.Page.Request.QueryString["wfinsid"] != null)
                    {
                        Approve1.Visible = true;
                        BtSubmit1.Visible = false;
                        BtSubmit.Visible = false;
                        Btcopy1.Visible = false;
                        Btcopy.Visible = false;
                    }
                    else
                    { Approve1.Visible = false; }
                    // view=Y overrides the workflow case above. Approval is hidden as well, which
                    // leaves a read-only page.
                    if (this.Page.Request.QueryString["view"] == "Y")
                    {
                        Approve1.Visible = false;
                        BtSubmit1.Visible = false;
                        BtSubmit.Visible = false;
                        Btcopy1.Visible = false;
                        Btcopy.Visible = false;
                    }
                    // Runs after ContentID is set. If the record's workflow has reached the fixed
                    // archive state, Submit and Copy are hidden.
                    WfFinish();
                    BtSubmit.Text = "修改记录";
                    BtSubmit1.Text = "修改记录";
                    // Request.QueryString returns null for a missing key, and null is not equal to
                    // "", so ReadData also runs when id is absent. Only an explicitly empty id
                    // skips it.
                    if (Request.QueryString["id"] != "")
                    {
                        ReadData();
                    }
                    // The three grids filter on pid.Text and Id.Text, so they must run after
                    // ReadData has filled Id.
                    BindDbGridNote();
                    BindDbGridFile();
                    BindDbGridIMG();
                    // Appends the table name and ".doc" to whatever NavigateUrl the markup already
                    // gives the link. For example, a base of "../doc/" with pid "T1" gives
                    // "../doc/T1.doc".
                    HyperLink1.NavigateUrl = HyperLink1.NavigateUrl + pid.Text + ".doc";   
                    // Must follow ReadData, because it parses Lastdate.Text from the loaded row.
                    doLimitTime();
                    // Level 3 sets all eight action buttons visible or hidden depending only on
                    // whether the logged-in user wrote the record. This can undo both the ReadView
                    // hiding and the hiding done by doLimitTime and WfFinish above.
                    if (rold == 3)
                    {
                        if (UserName.Text == Session["Name"].ToString())
                        {
                            BtSubmit1.Visible = true;
                            BtSubmit.Visible = true;
                            Btcopy1.Visible = true;
                            Btcopy.Visible = true;
                            BtFile1.Visible = true;
                            BtFile.Visible = true;
                            Btimg.Visible = true;
                            Btimg2.Visible = true;
                        }
                        else
                        {
                            BtSubmit1.Visible = false;
                            BtSubmit.Visible = false;
                            Btcopy1.Visible = false;
                            Btcopy.Visible = false;
                            BtFile1.Visible = false;
                            BtFile.Visible = false;
                            Btimg.Visible = false;
                            Btimg2.Visible = false;
                        }
                    }
                    // Level 4 also grants the buttons when the record's DepName equals the session
                    // department id, not only to the author.
                    if (rold == 4)
                    {
                        if (DepName.Text == Session["DeptID"].ToString() || UserName.Text == Session["Name"].ToString())
                        {
                            BtSubmit1.Visible = true;
                            BtSubmit.Visible = true;
                            Btcopy1.Visible = true;
                            Btcopy.Visible = true;
                            BtFile1.Visible = true;
                            BtFile.Visible = true;
                            Btimg.Visible = true;
                            Btimg2.Visible = true;
                        }
                        else
                        {
                            BtSubmit1.Visible = false;
                            BtSubmit.Visible = false;
                            Btcopy1.Visible = false;
                            Btcopy.Visible = false;
                            BtFile1.Visible = false;
                            BtFile.Visible = false;
                            Btimg.Visible = false;
                            Btimg2.Visible = false;
                        }
                    }
                    // Levels 5 to 8 only ever re-show Submit, and only for the author. Every other
                    // button keeps its earlier state.
                    if (rold >=5 && rold <=8 )
                    {
                        if (UserName.Text == Session["Name"].ToString())
                        {
                            BtSubmit1.Visible = true;
                            BtSubmit.Visible = true ;
                        }
                    }
                }
                PassBy();
                // Each field is shown only when showlabel gave its caption some text. A blank
                // caption in TalbeTra_Tabname therefore hides both the caption and its input.
                ls1.Visible = ls1.Text == "" ? false : true;
                str1.Visible = ls1.Text == "" ? false : true;
                ls2.Visible = ls2.Text == "" ? false : true;
                str2.Visible = ls2.Text == "" ? false : true;
                ls3.Visible = ls3.Text == "" ? false : true;
                str3.Visible = ls3.Text == "" ? false : true;
                ls4.Visible = ls4.Text == "" ? false : true;
                str4.Visible = ls4.Text == "" ? false : true;
                l2.Visible = l2.Text == "" ? false : true;
                c2.Visible = l2.Text == "" ? false : true;
                l3.Visible = l3.Text == "" ? false : true;
                c3.Visible = l3.Text == "" ? false : true;
                l4.Visible = l4.Text == "" ? false : true;
                c4.Visible = l4.Text == "" ? false : true;
                l5.Visible = l5.Text == "" ? false : true;
                c5.Visible = l5.Text == "" ? false : true;
                l6.Visible = l6.Text == "" ? false : true;
                c6.Visible = l6.Text == "" ? false : true;
                l7.Visible = l7.Text == "" ? false : true;
                c7.Visible = l7.Text == "" ? false : true;
                l8.Visible = l8.Text == "" ? false : true;
                c8.Visible = l8.Text == "" ? false : true;
                l9.Visible = l9.Text == "" ? false : true;
                c9.Visible = l9.Text == "" ? false : true;
                l10.Visible = l10.Text == "" ? false : true;
                c10.Visible = l10.Text == "" ? false : true;
                l11.Visible = l11.Text == "" ? false : true;
                c11.Visible = l11.Text == "" ? false : true;
                l12.Visible = l12.Text == "" ? false : true;
                c12.Visible = l12.Text == "" ? false : true;
                l13.Visible = l13.Text == "" ? false : true;
                c13.Visible = l13.Text == "" ? false : true;
                l14.Visible = l14.Text == "" ? false : true;
                c14.Visible = l14.Text == "" ? false : true;
                l15.Visible = l15.Text == "" ? false : true;
                c15.Visible = l15.Text == "" ? false : true;
                l16.Visible = l16.Text == "" ? false : true;
                c16.Visible = l16.Text == "" ? false : true;
                l17.Visible = l17.Text == "" ? false : true;
                c17.Visible = l17.Text == "" ? false : true;
                l18.Visible = l18.Text == "" ? false : true;
                c18.Visible = l18.Text == "" ? false : true;
                l19.Visible = l19.Text == "" ? false : true;
                c19.Visible = l19.Text == "" ? false : true;
                l20.Visible = l20.Text == "" ? false : true;
                c20.Visible = l20.Text == "" ? false : true;
                l21.Visible = l21.Text == "" ? false : true;
                c21.Visible = l21.Text == "" ? false : true;
                l22.Visible = l22.Text == "" ? false : true;
                c22.Visible = l22.Text == "" ? false : true;
                l23.Visible = l23.Text == "" ? false : true;
                c23.Visible = l23.Text == "" ? false : true;
                l24.Visible = l24.Text == "" ? false : true;
                c24.Visible = l24.Text == "" ? false : true;
                l25.Visible = l25.Text == "" ? false : true;
                c25.Visible = l25.Text == "" ? false : true;
                l26.Visible = l26.Text == "" ? false : true;
                c26.Visible = l26.Text == "" ? false : true;
                l27.Visible = l27.Text == "" ? false : true;
                c27.Visible = l27.Text == "" ? false : true;
                l28.Visible = l28.Text == "" ? false : true;
                c28.Visible = l28.Text == "" ? false : true;
                l29.Visible = l29.Text == "" ? false : true;
                c29.Visible = l29.Text == "" ? false : true;
                l30.Visible = l30.Text == "" ? false : true;
                c30.Visible = l30.Text == "" ? false : true;
                l35.Visible = l35.Text == "" ? false : true;
                c35.Visible = l35.Text == "" ? false : true;
                l36.Visible = l36.Text == "" ? false : true;
                c36.Visible = l36.Text == "" ? false : true;
                l37.Visible = l37.Text == "" ? false : true;
                c37.Visible = l37.Text == "" ? false : true;
                l38.Visible = l38.Text == "" ? false : true;
                c38.Visible = l38.Text == "" ? false : true;
                l39.Visible = l39.Text == "" ? false : true;
                c39.Visible = l39.Text == "" ? false : true;
                l40.Visible = l40.Text == "" ? false : true;
                c40.Visible = l40.Text == "" ? false : true;
                lcb1.Visible = lcb1.Text == "" ? false : true;
                cb1.Visible = lcb1.Text == "" ? false : true;
                lcb2.Visible = lcb2.Text == "" ? false : true;
                cb2.Visible = lcb2.Text == "" ? false : true;
                lcb3.Visible = lcb3.Text == "" ? false : true;
                cb3.Visible = lcb3.Text == "" ? false : true;
                lcb4.Visible = lcb4.Text == "" ? false : true;
                cb4.Visible = lcb4.Text == "" ? false : true;
                lcb5.Visible = lcb5.Text == "" ? false : true;
                cb5.Visible = lcb5.Text == "" ? false : true;
                // The calculated fields c31–c34 also hide their formula button when the caption is
                // blank.
                l31.Visible = l31.Text == "" ? false : true;
                c31.Visible = l31.Text == "" ? false : true;
                btcal1.Visible = l31.Text == "" ? false : true;
                l32.Visible = l32.Text == "" ? false : true;
                c32.Visible = l32.Text == "" ? false : true;
                btcal2.Visible = l32.Text == "" ? false : true;
                l33.Visible = l33.Text == "" ? false : true;
                c33.Visible = l33.Text == "" ? false : true;
                btcal3.Visible = l33.Text == "" ? false : true;
                l34.Visible = l34.Text == "" ? false : true;
                c34.Visible = l34.Text == "" ? false : true;
                btcal4.Visible = l34.Text == "" ? false : true;
                // The lookup fields lu1–lu10 hide their matching image (IMG5 to Img14) together
                // with the caption and the text box.
                clu1.Visible = clu1.Text == "" ? false : true;
                lu1.Visible = clu1.Text == "" ? false : true;
                IMG5.Visible = clu1.Text == "" ? false : true ;
                clu2.Visible = clu2.Text == "" ? false : true;
                lu2.Visible = clu2.Text == "" ? false : true;
                IMG6.Visible = clu2.Text == "" ? false : true ;
                clu3.Visible = clu3.Text == "" ? false : true;
                lu3.Visible = clu3.Text == "" ? false : true;
                IMG7.Visible = clu3.Text == "" ? false : true ;
                clu4.Visible = clu4.Text == "" ? false : true;
                lu4.Visible = clu4.Text == "" ? false : true;
                IMG8.Visible = clu4.Text == "" ? false : true ;
                clu5.Visible = clu5.Text == "" ? false : true;
                lu5.Visible = clu5.Text == "" ? false : true;
                Img9.Visible = clu5.Text == "" ? false : true ;
                clu6.Visible = clu6.Text == "" ? false : true;
                lu6.Visible = clu6.Text == "" ? false : true;
                Img10.Visible = clu6.Text == "" ? false : true ;
                clu7.Visible = clu7.Text == "" ? false : true;
                lu7.Visible = clu7.Text == "" ? false : true;
                Img11.Visible = clu7.Text == "" ? false : true ;
                clu8.Visible = clu8.Text == "" ? false : true;
                lu8.Visible = clu8.Text == "" ? false : true;
                Img12.Visible = clu8.Text == "" ? false : true ;
                clu9.Visible = clu9.Text == "" ? false : true;
                lu9.Visible = clu9.Text == "" ? false : true;
                Img13.Visible = clu9.Text == "" ? false : true ;
                clu10.Visible = clu10.Text == "" ? false : true;
                lu10.Visible = clu10.Text == "" ? false : true;
                Img14.Visible = clu10.Text == "" ? false : true ;
                // These run last so that per-employee limits override everything above. voidLimit
                // shrinks listed fields to zero width, and voidLimitEdit disables them.
                voidLimit();
                voidLimitEdit();
            }
        }
        /// <summary>
        /// Hides both the top and bottom copies of submit, copy, file, image and print. The bottom
        /// Print button (BtPrint) is not included.
        /// </summary>
        private void ReadView()
        {
            BtSubmit1.Visible = false;
            Btcopy1.Visible = false;
            BtFile1.Visible = false;
            Btimg.Visible = false;
            BtPrint1.Visible = false;
            BtSubmit.Visible = false;
            Btcopy.Visible = false;
            BtFile.Visible = false;
            Btimg2.Visible = false;
        }
        private void PassBy()
        {
        }
        /// <summary>
        /// Locks records older than a per-table number of days. Each TalbeTra_LimitTime row for the
        /// current table is checked separately, and any single match hides Submit and Copy.
        /// </summary>
        private void doLimitTime()
        {
            string strSql = "select * from TalbeTra_LimitTime where tname='" + SqlText(Session["id"]) + "'";
            System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
            while (dr.Read())
            {
                DateTime dtNow = System.DateTime.Now;
                // CompareTo returns 1 when now is later than Lastdate plus days. For example, a
                // Lastdate of 2024-03-01 with days 10 gives 2024-03-11, so the lock applies from
                // 2024-03-12. It also requires Employee.getinclude for this table and the session
                // EmployeeCode to return 3 or less.
                if (dtNow.CompareTo(Convert.ToDateTime(Lastdate.Text).AddDays(Convert.ToInt32(dr["days"].ToString()))) == 1  && Employee.getinclude("Tabname", Session["id"].ToString(), Convert.ToInt32(Session["EmployeeCode"])) <= 3)
                {            
                    Btcopy.Visible = false;
                    BtSubmit1.Visible = false;
                    Btcopy1.Visible = false;
                    BtSubmit.Visible = false;
                }
            }
            dr.Close();
        }
        /// <summary>
        /// Toggles Panel1 on each click. The new visibility survives postbacks through view state.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
                Panel1.Visible = !Panel1.Visible ; 
        }
        private bool ValidateCustom()
        {                                   
            return true;                      
        }
        /// <summary>
        /// Same toggle pattern for Panel3, the note entry area.
        /// </summary>
        private void Button5_Click(object sender, System.EventArgs e)
        {
            Panel3.Visible = !Panel3.Visible;
        }
        /// <summary>
        /// Duplicate check used by Copy. TalbeTra_RepCHK names one column (tc) of the current table
        /// that must be unique, and the method returns true when any existing row already has the
        /// current input value in that column.
        /// </summary>
        private bool NotOnly()
        {
            string strSql = "";
            strSql = "select * from  [TalbeTra_RepCHK] where  tname='" + SqlText(Session["id"]) + "'";
            System.Data.OleDb.OleDbDataReader dr2 = OleDbHelper.ExecuteReader(Db.Conn, strSql);
            System.Data.OleDb.OleDbDataReader dr = null;
            try
            {
                if (dr2.Read()==true)
                {
                    // The column name from tc is inserted directly into the query. Only the values
                    // c1–c13 get a quoted, escaped input value appended after the "=".
                    string Sqlstr = "select * from  " + SqlName(Session["id"]) + " where  " + dr2["tc"].ToString() + "=";
                    if ( dr2["tc"].ToString() == "c1")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c1.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c2")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c2.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c3")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c3.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c4")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c4.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c5")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c5.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c6")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c6.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c7")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c7.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c8")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c8.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c9")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c9.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c10")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c10.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c11")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c11.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c12")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c12.Text) + "'";
                    }
                    if (dr2["tc"].ToString() == "c13")
                    {
                        Sqlstr = Sqlstr + "'" + SqlText(c13.Text) + "'";
                    }
                    // A second reader is opened on the same Db.Conn while dr2 is still open. Both
                    // are closed in the finally block.
                    dr = OleDbHelper.ExecuteReader(Db.Conn, Sqlstr);
                    if (dr.Read())
                    {
                        // One matching row is enough to count as a duplicate. For example, tc="c1"
                        // with c1 set to "A01" matches any row where c1='A01'.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ee)
            {
                // On any failure the error text is shown in Msg and the method falls through to
                // return false, so the copy goes ahead.
                Msg.Text  = ee.Message.ToString();
            }
            finally
            {
                if (!dr2.IsClosed) dr2.Close();
                if (dr != null && !dr.IsClosed) dr.Close();
            }
            return false;
        }
        /// <summary>
        /// Shared by BtSubmit and BtSubmit1. In add mode it inserts a new row, checks for
        /// duplicates and redirects to edit mode. Otherwise it updates the row keyed by GUID.Text.
        /// </summary>
        private void BtSubmit_Click(object sender, System.EventArgs e)
        {           
            if (!ValidateCustom()) return;
            if (Request.QueryString["mode"] == "add")
            {
                // This duplicate check comes from FormADV, not from NotOnly, so add and copy may
                // apply different uniqueness rules.
                if (FormADV.NotOnlyTextBox(Session["id"].ToString(), this.Page))
                {
                    Msg.Text = "您输入了重复的数据，请您检查后再录入。";
                }
                else
                {
                    // Empty numeric boxes become 0 and empty c22–c25 become
                    // DateTime.Now.ToString(). Dropdowns whose SelectedValue is null become
                    // "----". Otherwise the selected item's text, not its value, is stored,
                    // because ReadData later matches by text. Non-numeric text in c14–c21 or
                    // c31–c34 makes Convert.ToDecimal throw here.
                    AddData(c1.Text, c2.Text, c3.Text, c4.Text, c5.Text, c6.Text, c7.Text, c8.Text, c9.Text, c10.Text, c11.Text, c12.Text, c13.Text
             , c14.Text =="" ? 0:Convert.ToDecimal(c14.Text), c15.Text =="" ? 0:Convert.ToDecimal(c15.Text), c16.Text =="" ? 0:Convert.ToDecimal(c16.Text), c17.Text =="" ? 0:Convert.ToDecimal(c17.Text), c18.Text == "" ? 0 : Convert.ToDecimal(c18.Text), c19.Text =="" ? 0:Convert.ToDecimal(c19.Text), c20.Text =="" ? 0:Convert.ToDecimal(c20.Text),  c21.Text=="" ? 0:Convert.ToDecimal(c21.Text)
                , c22.Text =="" ? System.DateTime.Now.ToString():c22.Text, c23.Text=="" ? System.DateTime.Now.ToString():c23.Text, c24.Text=="" ? System.DateTime.Now.ToString():c24.Text, c25.Text=="" ? System.DateTime.Now.ToString():c25.Text, c26.SelectedValue == null ? "----" : c26.SelectedItem.Text, c27.SelectedValue == null ? "----" : c27.SelectedItem.Text, c28.SelectedValue == null ? "----" : c28.SelectedItem.Text, c29.SelectedValue == null ? "----" : c29.SelectedItem.Text, c30.SelectedValue == null ? "----" : c30.SelectedItem.Text
                , lu1.Text, lu2.Text, lu3.Text, lu4.Text, c31.Text =="" ? 0:Convert.ToDecimal(c31.Text), c32.Text =="" ? 0:Convert.ToDecimal(c32.Text), c33.Text =="" ? 0:Convert.ToDecimal(c33.Text), c34.Text =="" ? 0:Convert.ToDecimal(c34.Text), str1.Text, str2.Text, str3.Text, str4.Text, c35.SelectedValue == null ? "----" : c35.SelectedItem.Text, c36.SelectedValue == null ? "----" : c36.SelectedItem.Text, c37.SelectedValue == null ? "----" : c37.SelectedItem.Text, c38.SelectedValue == null ? "----" : c38.SelectedItem.Text, c39.SelectedValue == null ? "----" : c39.SelectedItem.Text, c40.SelectedValue == null ? "----" : c40.SelectedItem.Text, lu5.Text, lu6.Text, lu7.Text, lu8.Text, lu9.Text, lu10.Text, cbstr("cb1"), cbstr("cb2"), cbstr("cb3"), cbstr("cb4"), cbstr("cb5")
                 , Melvovex_TalbeTra_Info.Value);
                    // After the insert, ContentID takes the new key so the workflow instance and
                    // the redirect both point at the record just created.
                    ContentID = GUID.Text;
                    //更新工作流状态
                    if (this.Page.Request.QueryString["wfid"] != null)
                    {
                        // Starts a workflow instance for the new record only when the page was
                        // opened from a workflow (wfid present).
                        InfoPath.Entity.WF ww = new InfoPath.Entity.WF();
                        ww.NewWFInstance(Request.QueryString["wfid"], ContentID, Session["Name"].ToString());
                    }
                    // Reloads the saved record in edit mode. Because of the redirect, the success
                    // message set by AddData is never shown.
                    this.Page.Response.Redirect("../Include/pathEdit.aspx?mode=edit&pid=" + Session["id"].ToString() + "&id=" + ContentID);
                }
            }
            else
            {
                // The edit path passes doubles rather than decimals. It reads SelectedItem.Text
                // directly with no "----" fallback, so an empty dropdown with no items would give
                // null here.
                EditData(GUID.Text, c1.Text, c2.Text, c3.Text, c4.Text, c5.Text, c6.Text, c7.Text, c8.Text, c9.Text, c10.Text, c11.Text, c12.Text, c13.Text
                , c14.Text=="" ? 0d:Convert.ToDouble(c14.Text), c15.Text=="" ? 0d:Convert.ToDouble(c15.Text), c16.Text=="" ? 0d:Convert.ToDouble(c16.Text), c17.Text=="" ? 0d:Convert.ToDouble(c17.Text), c18.Text=="" ? 0d:Convert.ToDouble(c18.Text), c19.Text=="" ? 0d:Convert.ToDouble(c19.Text), c20.Text=="" ? 0d:Convert.ToDouble(c20.Text), c21.Text=="" ? 0d:Convert.ToDouble(c21.Text)
                , c22.Text=="" ? System.DateTime.Now.ToString():c22.Text, c23.Text=="" ? System.DateTime.Now.ToString():c23.Text, c24.Text=="" ? System.DateTime.Now.ToString():c24.Text, c25.Text=="" ? System.DateTime.Now.ToString():c25.Text, c26.SelectedItem.Text, c27.SelectedItem.Text, c28.SelectedItem.Text, c29.SelectedItem.Text, c30.SelectedItem.Text
                , lu1.Text, lu2.Text, lu3.Text, lu4.Text, c31.Text=="" ? 0d:Convert.ToDouble(c31.Text), c32.Text=="" ? 0d:Convert.ToDouble(c32.Text), c33.Text=="" ? 0d:Convert.ToDouble(c33.Text), c34.Text=="" ? 0d:Convert.ToDouble(c34.Text), str1.Text, str2.Text, str3.Text, str4.Text, c35.SelectedItem.Text, c36.SelectedItem.Text, c37.SelectedItem.Text, c38.SelectedItem.Text, c39.SelectedItem.Text, c40.SelectedItem.Text, lu5.Text, lu6.Text, lu7.Text, lu8.Text, lu9.Text, lu10.Text, cbstr("cb1"), cbstr("cb2"), cbstr("cb3"), cbstr("cb4"), cbstr("cb5")
                 , Melvovex_TalbeTra_Info.Value);
            }
        }

        /// <summary>
        /// Hides Submit and Copy when a WorkFlowInstance row for ContentID is in the fixed archive
        /// state and has a non-empty WorkFlowID. It depends on ContentID being set earlier in the
        /// same request.
        /// </summary>
        private void WfFinish()
        {
            string sql1 = "select WorkFlowID from WorkFlowInstance where State='存档' and ContentID='" + SqlText(ContentID) + "'";
            if (OleDbHelper.ExecuteScalar(Db.Conn, sql1) != null)
            {
                if (OleDbHelper.ExecuteScalar(Db.Conn, sql1).ToString() != "")
                {
                    BtSubmit1.Visible = false;
                    BtSubmit.Visible = false;
                    Btcopy1.Visible = false;
                    Btcopy.Visible = false;
                }
            }

        }
        /// <summary>
        /// Copy saves the current form values as a new record. It checks NotOnly, assigns a fresh
        /// GUID so the source row is left untouched, then records return links in Session and shows
        /// the confirmation page.
        /// </summary>
        private void Btcopy_Click(object sender, System.EventArgs e)
        {   
            if (! ValidateCustom()) return;            
            if (NotOnly())
            {
                Msg.Text = "您已经输入了重复的数据，请您检查后再录入。";
            }
            else
            {
                // The new key replaces the one in the label, so the copy never overwrites the row
                // it was made from.
                GUID.Text = System.Guid.NewGuid().ToString();
                AddData(c1.Text, c2.Text, c3.Text, c4.Text, c5.Text, c6.Text, c7.Text, c8.Text, c9.Text, c10.Text, c11.Text, c12.Text, c13.Text
                , c14.Text == "" ? 0 : Convert.ToDecimal(c14.Text), c15.Text == "" ? 0 : Convert.ToDecimal(c15.Text), c16.Text == "" ? 0 : Convert.ToDecimal(c16.Text), c17.Text == "" ? 0 : Convert.ToDecimal(c17.Text), c18.Text == "" ? 0 : Convert.ToDecimal(c18.Text), c19.Text == "" ? 0 : Convert.ToDecimal(c19.Text), c20.Text == "" ? 0 : Convert.ToDecimal(c20.Text), c21.Text == "" ? 0 : Convert.ToDecimal(c21.Text)
                , c22.Text == "" ? System.DateTime.Now.ToString() : c22.Text, c23.Text == "" ? System.DateTime.Now.ToString() : c23.Text, c24.Text == "" ? System.DateTime.Now.ToString() : c24.Text, c25.Text == "" ? System.DateTime.Now.ToString() : c25.Text, c26.SelectedValue == null ? "----" : c26.SelectedItem.Text, c27.SelectedValue == null ? "----" : c27.SelectedItem.Text, c28.SelectedValue == null ? "----" : c28.SelectedItem.Text, c29.SelectedValue == null ? "----" : c29.SelectedItem.Text, c30.SelectedValue == null ? "----" : c30.SelectedItem.Text
                , lu1.Text, lu2.Text, lu3.Text, lu4.Text, c31.Text == "" ? 0 : Convert.ToDecimal(c31.Text), c32.Text == "" ? 0 : Convert.ToDecimal(c32.Text), c33.Text == "" ? 0 : Convert.ToDecimal(c33.Text), c34.Text == "" ? 0 : Convert.ToDecimal(c34.Text), str1.Text, str2.Text, str3.Text, str4.Text, c35.SelectedValue == null ? "----" : c35.SelectedItem.Text, c36.SelectedValue == null ? "----" : c36.SelectedItem.Text, c37.SelectedValue == null ? "----" : c37.SelectedItem.Text, c38.SelectedValue == null ? "----" : c38.SelectedItem.Text, c39.SelectedValue == null ? "----" : c39.SelectedItem.Text, c40.SelectedValue == null ? "----" : c40.SelectedItem.Text, lu5.Text, lu6.Text, lu7.Text, lu8.Text, lu9.Text, lu10.Text, cbstr("cb1"), cbstr("cb2"), cbstr("cb3"), cbstr("cb4"), cbstr("cb5")
                    , Melvovex_TalbeTra_Info.Value); 
                // Isok.aspx reads these Session keys. posttype "a" marks an add, and the two URLs
                // give a new blank form for this table and the table's list page.
                Session["posttype"] = "a";
                Session["postnew"] = "../Include/pathEdit.aspx?mode=add&pid=" + Session["id"].ToString();
                Session["postlist"] = "../Include/WelRedi.aspx?Tname=" + pid.Text + "&ctype=" + Session["cty"].ToString() + "&name=" + Session["dsc"].ToString();    
                this.Page.Response.Redirect("../Include/Isok.aspx");
            }
        }
        /// <summary>
        /// Shared by Button2 and Button3. It returns to the table list, using the session table,
        /// ctype and display name.
        /// </summary>
        private void Button2_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("WelRedi.aspx?Tname=" + Session["id"].ToString() + "&ctype=" + Session["cty"].ToString() + "&name=" +Session["dsc"].ToString() + "");                   
        }

        /// <summary>
        /// Loads the table definition from TalbeTra_Tabname. It sets every caption, swaps in the
        /// editor template when one exists, and rebuilds each dropdown and checkbox list from the
        /// option type codes i26–i40 and icb1–icb5.
        /// </summary>
        private void showlabel(string tabname)
        {
            string strSql = "select * from TalbeTra_Tabname where tname='" + SqlText(tabname) + "'";
            try
            {
                System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                while (dr.Read())
                {
                    l1.Text = dr["c1"].ToString();
                    l2.Text = dr["c2"].ToString();
                    l3.Text = dr["c3"].ToString();
                    l4.Text = dr["c4"].ToString();
                    l5.Text = dr["c5"].ToString();
                    l6.Text = dr["c6"].ToString();
                    l7.Text = dr["c7"].ToString();
                    l8.Text = dr["c8"].ToString();
                    l9.Text = dr["c9"].ToString();
                    l10.Text = dr["c10"].ToString();
                    l11.Text = dr["c11"].ToString();
                    l12.Text = dr["c12"].ToString();
                    l13.Text = dr["c13"].ToString();
                    l14.Text = dr["c14"].ToString();
                    l15.Text = dr["c15"].ToString();
                    l16.Text = dr["c16"].ToString();
                    l17.Text = dr["c17"].ToString();
                    l18.Text = dr["c18"].ToString();
                    l19.Text = dr["c19"].ToString();
                    l20.Text = dr["c20"].ToString();
                    l21.Text = dr["c21"].ToString();
                    l22.Text = dr["c22"].ToString();
                    l23.Text = dr["c23"].ToString();
                    l24.Text = dr["c24"].ToString();
                    l25.Text = dr["c25"].ToString();
                    l26.Text = dr["c26"].ToString();
                    l27.Text = dr["c27"].ToString();
                    l28.Text = dr["c28"].ToString();
                    l29.Text = dr["c29"].ToString();
                    l30.Text = dr["c30"].ToString();
                    l31.Text = dr["c31"].ToString();
                    l32.Text = dr["c32"].ToString();
                    l33.Text = dr["c33"].ToString();
                    l34.Text = dr["c34"].ToString();
                    l35.Text = dr["c35"].ToString();
                    l36.Text = dr["c36"].ToString();
                    l37.Text = dr["c37"].ToString();
                    l38.Text = dr["c38"].ToString();
                    l39.Text = dr["c39"].ToString();
                    l40.Text = dr["c40"].ToString();
                    lcb1.Text = dr["cb1"].ToString();
                    lcb2.Text = dr["cb2"].ToString();
                    lcb3.Text = dr["cb3"].ToString();
                    lcb4.Text = dr["cb4"].ToString();
                    lcb5.Text = dr["cb5"].ToString();
                    clu1.Text = dr["clu1"].ToString();
                    clu2.Text = dr["clu2"].ToString();
                    clu3.Text = dr["clu3"].ToString();
                    clu4.Text = dr["clu4"].ToString();
                    clu5.Text = dr["clu5"].ToString();
                    clu6.Text = dr["clu6"].ToString();
                    clu7.Text = dr["clu7"].ToString();
                    clu8.Text = dr["clu8"].ToString();
                    clu9.Text = dr["clu9"].ToString();
                    clu10.Text = dr["clu10"].ToString();
                    ls1.Text = dr["str1"].ToString();
                    ls2.Text = dr["str2"].ToString();
                    ls3.Text = dr["str3"].ToString();
                    ls4.Text = dr["str4"].ToString();
                    // An empty HtmTemp leaves the editor's height and value as the markup defines
                    // them. ReadData may later replace the value with the saved 备注 column.
                    if (dr["HtmTemp"].ToString() != "")
                    {
                        Melvovex_TalbeTra_Info.Height = 600; 
                        Melvovex_TalbeTra_Info.Value = dr["HtmTemp"].ToString();
                    }
                    //初始化下拉菜单项
                    c26.Items.Clear(); c26.Items.Add(new ListItem("", "0"));
                    // Each dropdown is cleared and restarted with one blank item whose value is
                    // "0". A record saved with that item selected stores the empty text.
                    c27.Items.Clear(); c27.Items.Add(new ListItem("", "0"));
                    c28.Items.Clear(); c28.Items.Add(new ListItem("", "0"));
                    c29.Items.Clear(); c29.Items.Add(new ListItem("", "0"));
                    c30.Items.Clear(); c30.Items.Add(new ListItem("", "0"));
                    c35.Items.Clear(); c35.Items.Add(new ListItem("", "0"));
                    c36.Items.Clear(); c36.Items.Add(new ListItem("", "0"));
                    c37.Items.Clear(); c37.Items.Add(new ListItem("", "0"));
                    c38.Items.Clear(); c38.Items.Add(new ListItem("", "0"));
                    c39.Items.Clear(); c39.Items.Add(new ListItem("", "0"));
                    c40.Items.Clear(); c40.Items.Add(new ListItem("", "0"));
                    // Checkbox lists get no blank entry. An unticked list saves as an empty string
                    // through cbstr.
                    cb1.Items.Clear();
                    cb2.Items.Clear();
                    cb3.Items.Clear();
                    cb4.Items.Clear();
                    cb5.Items.Clear();
                    //26-30,35-40
                    if (Convert.ToInt32(dr["i26"].ToString()) > 0)
                    {
                        // A positive option type code loads items from Melvovex_TalbeTra_Config.
                        // Codes of 0 or less leave only the blank item, and showlist itself also
                        // ignores codes below 2. Non-numeric text in any i column makes
                        // Convert.ToInt32 throw, which jumps to the catch and skips the remaining
                        // lists.
                        showlist(dr["i26"].ToString(),26);
                    }
                    if (Convert.ToInt32(dr["i27"].ToString()) > 0)
                    {
                        showlist(dr["i27"].ToString(),27);
                    }
                    if (Convert.ToInt32(dr["i28"].ToString()) > 0)
                    {
                        showlist(dr["i28"].ToString(),28);
                    }
                    if (Convert.ToInt32(dr["i29"].ToString()) > 0)
                    {
                        showlist(dr["i29"].ToString(),29);
                    }
                    if (Convert.ToInt32(dr["i30"].ToString()) > 0)
                    {
                        showlist(dr["i30"].ToString(),30);
                    }
                    if (Convert.ToInt32(dr["i35"].ToString()) > 0)
                    {
                        showlist(dr["i35"].ToString(),35);
                    }
                    if (Convert.ToInt32(dr["i36"].ToString()) > 0)
                    {
                        showlist(dr["i36"].ToString(),36);
                    }
                    if (Convert.ToInt32(dr["i37"].ToString()) > 0)
                    {
                        showlist(dr["i37"].ToString(),37);
                    }
                    if (Convert.ToInt32(dr["i38"].ToString()) > 0)
                    {
                        showlist(dr["i38"].ToString(),38);
                    }
                    if (Convert.ToInt32(dr["i39"].ToString()) > 0)
                    {
                        showlist(dr["i39"].ToString(),39);
                    }
                    if (Convert.ToInt32(dr["i40"].ToString()) > 0)
                    {
                        showlist(dr["i40"].ToString(),40);
                    }
                    if (Convert.ToInt32(dr["icb1"].ToString()) > 0)
                    {
                        showCBlist(dr["icb1"].ToString(),"cb1");
                    }
                    if (Convert.ToInt32(dr["icb2"].ToString()) > 0)
                    {
                        showCBlist(dr["icb2"].ToString(), "cb2");
                    }
                    if (Convert.ToInt32(dr["icb3"].ToString()) > 0)
                    {
                        showCBlist(dr["icb3"].ToString(), "cb3");
                    }
                    if (Convert.ToInt32(dr["icb4"].ToString()) > 0)
                    {
                        showCBlist(dr["icb4"].ToString(), "cb4");
                    }
                    if (Convert.ToInt32(dr["icb5"].ToString()) > 0)
                    {
                        showCBlist(dr["icb5"].ToString(), "cb5");
                    }
                }
                // If TalbeTra_Tabname has several rows for one table, each row overwrites the
                // captions and rebuilds the lists, so the last row wins.
                dr.Close();
            }
            catch (Exception e)
            {
                // Any failure is only reported in Msg. Captions set before the failure stay, and
                // the rest stay empty, which the visibility pass then treats as hidden fields.
                Msg.Text = e.Message.ToString();
            }
        }

        /// <summary>
        /// Loads one record by ID from the table named by pid and copies every column into its
        /// control. Dropdowns are matched by stored text and checkbox lists by stored value list,
        /// so showlabel must have filled the options first.
        /// </summary>
        private void ReadData()
        {
            string strSql = "";
            // SqlName brackets the table name and SqlText escapes the id. For example, pid "T1"
            // and id "ab" give select * from [T1] where ID='ab'.
            strSql = "select * from  " + SqlName(pid.Text) + " where ID='" + SqlText(Request.QueryString["id"]) + "'";
            try
            {
                System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                while (dr.Read())
                {
                    Id.Text = dr["ID"].ToString();
                    GUID.Text = dr["ID"].ToString();
                    c1.Text = dr["c1"].ToString();
                    c2.Text = dr["c2"].ToString();
                    // Only rows whose passinfo equals the fixed marker that AddData writes get
                    // their remaining fields loaded. Any other row shows just ID, c1 and c2, and
                    // also leaves UserName, DepName and Lastdate empty.
                    if (dr["passinfo"].ToString() == "昕友软件")
                    {
                        c3.Text = dr["c3"].ToString();
                        c4.Text = dr["c4"].ToString();
                        c5.Text = dr["c5"].ToString();
                        c6.Text = dr["c6"].ToString();
                        c7.Text = dr["c7"].ToString();
                        c8.Text = dr["c8"].ToString();
                        c9.Text = dr["c9"].ToString();
                        c10.Text = dr["c10"].ToString();
                        c11.Text = dr["c11"].ToString();
                        c12.Text = dr["c12"].ToString();
                        c13.Text = dr["c13"].ToString();
                        c14.Text = dr["c14"].ToString();
                        c15.Text = dr["c15"].ToString();
                        c16.Text = dr["c16"].ToString();
                        c17.Text = dr["c17"].ToString();
                        c18.Text = dr["c18"].ToString();
                        c19.Text = dr["c19"].ToString();
                        c20.Text = dr["c20"].ToString();
                        c21.Text = dr["c21"].ToString();
                        c22.Text = dr["c22"].ToString();
                        c23.Text = dr["c23"].ToString();
                        c24.Text = dr["c24"].ToString();
                        c25.Text = dr["c25"].ToString();
                        UserName.Text = dr["UserName"].ToString();
                        DepName.Text = dr["DepName"].ToString();
                        Lastdate.Text = dr["Lastdate"].ToString();
                        str1.Text = dr["str1"].ToString();
                        str2.Text = dr["str2"].ToString();
                        str3.Text = dr["str3"].ToString();
                        str4.Text = dr["str4"].ToString();
                        // A stored "", "----" or text with no matching item leaves the blank first
                        // item selected. Otherwise the first item whose text equals the stored
                        // value is selected.
                        if (dr["c26"].ToString() != "" && dr["c26"].ToString() != "----" && c26.Items.FindByText(dr["c26"].ToString()) != null)
                        {
                            c26.Items.FindByText(dr["c26"].ToString()).Selected = true;
                        }
                        if (dr["c27"].ToString() != "" && dr["c27"].ToString() != "----" && c27.Items.FindByText(dr["c27"].ToString()) != null)
                        {
                            c27.Items.FindByText(dr["c27"].ToString()).Selected = true;
                        }
                        if (dr["c28"].ToString() != "" && dr["c28"].ToString() != "----" && c28.Items.FindByText(dr["c28"].ToString()) != null)
                        {
                            c28.Items.FindByText(dr["c28"].ToString()).Selected = true;
                        }
                        if (dr["c29"].ToString() != "" && dr["c29"].ToString() != "----" && c29.Items.FindByText(dr["c29"].ToString()) != null)
                        {
                            c29.Items.FindByText(dr["c29"].ToString()).Selected = true;
                        }
                        if (dr["c30"].ToString() != "" && dr["c30"].ToString() != "----" && c30.Items.FindByText(dr["c30"].ToString()) != null)
                        {
                            c30.Items.FindByText(dr["c30"].ToString()).Selected = true;
                        }
                        if (dr["c35"].ToString() != "" && dr["c35"].ToString() != "----" && c35.Items.FindByText(dr["c35"].ToString()) != null)
                        {
                            c35.Items.FindByText(dr["c35"].ToString()).Selected = true;
                        }
                        if (dr["c36"].ToString() != "" && dr["c36"].ToString() != "----" && c36.Items.FindByText(dr["c36"].ToString()) != null)
                        {
                            c36.Items.FindByText(dr["c36"].ToString()).Selected = true;
                        }
                        if (dr["c37"].ToString() != "" && dr["c37"].ToString() != "----" && c37.Items.FindByText(dr["c37"].ToString()) != null)
                        {
                            c37.Items.FindByText(dr["c37"].ToString()).Selected = true;
                        }
                        if (dr["c38"].ToString() != "" && dr["c38"].ToString() != "----" && c38.Items.FindByText(dr["c38"].ToString()) != null)
                        {
                            c38.Items.FindByText(dr["c38"].ToString()).Selected = true;
                        }
                        if (dr["c39"].ToString() != "" && dr["c39"].ToString() != "----" && c39.Items.FindByText(dr["c39"].ToString()) != null)
                        {
                            c39.Items.FindByText(dr["c39"].ToString()).Selected = true;
                        }
                        if (dr["c40"].ToString() != "" && dr["c40"].ToString() != "----" && c40.Items.FindByText(dr["c40"].ToString()) != null)
                        {
                            c40.Items.FindByText(dr["c40"].ToString()).Selected = true;
                        }
                        // Each checkbox list column holds comma-separated option ids written by
                        // cbstr. SetCBstr ticks every item whose value appears in that list.
                        SetCBstr("cb1",dr["cb1"].ToString());
                        SetCBstr("cb2", dr["cb2"].ToString());
                        SetCBstr("cb3", dr["cb3"].ToString());
                        SetCBstr("cb4", dr["cb4"].ToString());
                        SetCBstr("cb5", dr["cb5"].ToString());
                        c31.Text = dr["c31"].ToString();
                        c32.Text = dr["c32"].ToString();
                        c33.Text = dr["c33"].ToString();
                        c34.Text = dr["c34"].ToString();
                        lu1.Text = dr["lu1"].ToString();
                        lu2.Text = dr["lu2"].ToString();
                        lu3.Text = dr["lu3"].ToString();
                        lu4.Text = dr["lu4"].ToString();
                        lu5.Text = dr["lu5"].ToString();
                        lu6.Text = dr["lu6"].ToString();
                        lu7.Text = dr["lu7"].ToString();
                        lu8.Text = dr["lu8"].ToString();
                        lu9.Text = dr["lu9"].ToString();
                        lu10.Text = dr["lu10"].ToString();
                        // The editor receives the saved 备注 text, replacing any template that
                        // showlabel put there.
                        Melvovex_TalbeTra_Info.Value = dr["备注"].ToString();
                    }
                }
                dr.Close();
            }
            catch (Exception e)
            {
                Msg.Text = e.Message.ToString();
            }
        }

        /// <summary>
        /// Adds active (deleteflag 'N') options of type ctype to the named CheckBoxList, using
        /// Melvovex_TalbeTra_Name as the text and Melvovex_TalbeTra_id as the value. Codes below 2
        /// add nothing.
        /// </summary>
        private void showCBlist(string ctype,string cb)
        {
            if (Convert.ToInt32(ctype) < 2)
            {
            }
            else
            {
                string strsql = "select * from Melvovex_TalbeTra_Config where Melvovex_TalbeTra_Ctype=" + Convert.ToInt32(ctype) + " and deleteflag='N'";
                try
                {
                    System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strsql);
                    // FindControl looks up the list by its ID on the page, so the cb argument must
                    // exactly match a control ID such as "cb1". The cast throws if that control is
                    // not a CheckBoxList.
                    CheckBoxList objCnt = (CheckBoxList)this.FindControl(cb);
                    while (dr.Read())
                    {
                        objCnt.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                    }
                    dr.Close();
                }
                catch (Exception e)
                {
                    Msg.Text = e.Message.ToString();
                }
            }
        }
        /// <summary>
        /// Same option loading as showCBlist but for a dropdown chosen by number. Values other than
        /// 26–30 and 35–40 read the options but add them to no control.
        /// </summary>
        private void showlist(string ctype,int clabel)
        {            
            if (Convert.ToInt32(ctype)< 2)
            {
            }
            else
            {
                // ctype is concatenated as given, but it has already passed Convert.ToInt32 above,
                // so only integer text reaches this query.
                string strsql = "select * from Melvovex_TalbeTra_Config where Melvovex_TalbeTra_Ctype=" + ctype + " and deleteflag='N'";
                try
                {
                    System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strsql);
                    while (dr.Read())
                    {
                        if (clabel == 26)
                        {
                            c26.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 27)
                        {
                            c27.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 28)
                        {
                            c28.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 29)
                        {
                            c29.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 30)
                        {
                            c30.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 35)
                        {
                            c35.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 36)
                        {
                            c36.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 37)
                        {
                            c37.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 38)
                        {
                            c38.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 39)
                        {
                            c39.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                        if (clabel == 40)
                        {
                            c40.Items.Add(new ListItem(dr["Melvovex_TalbeTra_Name"].ToString(), dr["Melvovex_TalbeTra_id"].ToString()));
                        }
                    }
                    dr.Close();
                }
                catch (Exception e)
                {
                    Msg.Text = e.Message.ToString();
                }
            }
        }

        /// <summary>
        /// Inserts a row into the table named by pid. The key is GUID.Text, and the row also gets
        /// the session user, department, application, corporation and branch ids, today's short
        /// date, and the fixed passinfo marker that ReadData checks for. It then logs the full SQL
        /// text.
        /// </summary>
        private void AddData(string c1,string c2, string c3, string c4, string c5, string c6, string c7, string c8, string c9, string c10, string c11, string c12, string c13
        ,decimal c14,decimal c15, decimal c16, decimal c17, decimal c18, decimal c19, decimal c20, decimal c21
        , string c22, string c23, string c24, string c25, string c26, string c27, string c28, string c29, string c30
        , string lu1, string lu2, string lu3, string lu4, decimal c31, decimal c32, decimal c33, decimal c34, string str1, string str2, string str3, string str4, string c35, string c36, string c37, string c38, string c39, string c40, string lu5, string lu6, string lu7, string lu8, string lu9, string lu10, string cb1, string cb2, string cb3, string cb4, string cb5
        , string Melvovex_TalbeTra_Info)
        {
            // AppID is the part of Session["App"] before the first '$'. For example, "A7$main"
            // gives "A7". A value with no '$' makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            string AppID = Session["App"].ToString().Substring(0, Session["App"].ToString().IndexOf('$'));
            string CopyID = Session["CorpID"].ToString();
            string BranID = Session["BranchID"].ToString();
            // Text values go through SqlText and the table name through SqlName. The numeric
            // c14–c21 and c31–c34 are concatenated without quotes using the decimal's ToString.
            string SqlStr = "insert into " + SqlName(pid.Text) + "(ID,c1,c2,c3,c4,c5,c6,c7,c8,c9,c10,c11,c12,c13,c14,c15,c16,c17,c18,c19,c20,c21,c22,c23,c24,c25,c26,c27,c28,c29,c30,lu1,lu2,lu3,lu4,c31,c32,c33,c34,UserName,DepName,ApplicationID,CorporationID,BranchID,lastdate,str1,str2,str3,str4,c35,c36,c37,c38,c39,c40,lu5,lu6,lu7,lu8,lu9,lu10,cb1,cb2,cb3,cb4,cb5,passinfo,备注) values ('" + SqlText(GUID.Text) + "','" + SqlText(c1) + "','" + SqlText(c2) + "','" + SqlText(c3) + "','" + SqlText(c4) + "','" + SqlText(c5) + "','" + SqlText(c6) + "','" + SqlText(c7) + "','" + SqlText(c8) + "','" + SqlText(c9) + "','" + SqlText(c10) + "','" + SqlText(c11) + "','" + SqlText(c12) + "','" + SqlText(c13) + "'," + c14 + "," + c15 + "," + c16 + "," + c17 + "," + c18 + "," + c19 + "," + c20 + "," + c21 + ",'" + SqlText(c22) + "','" + SqlText(c23) + "','" + SqlText(c24) + "','" + SqlText(c25) + "','" + SqlText(c26) + "','" + SqlText(c27) + "','" + SqlText(c28) + "','" + SqlText(c29) + "','" + SqlText(c30) + "','" + SqlText(lu1) + "','" + SqlText(lu2) + "','" + SqlText(lu3) + "','" + SqlText(lu4) + "'," + c31 + "," + c32 + "," + c33 + "," + c34 + ",'" + SqlText(Session["Name"]) + "','" + SqlText(Session["DeptID"]) + "','" + SqlText(AppID) + "','" + SqlText(CopyID) + "','" + SqlText(BranID) + "','" + System.DateTime.Now.ToShortDateString() + "','" + SqlText(str1) + "','" + SqlText(str2) + "','" + SqlText(str3) + "','" + SqlText(str4) + "','" + SqlText(c35) + "','" + SqlText(c36) + "','" + SqlText(c37) + "','" + SqlText(c38) + "','" + SqlText(c39) + "','" + SqlText(c40) + "','" + SqlText(lu5) + "','" + SqlText(lu6) + "','" + SqlText(lu7) + "','" + SqlText(lu8) + "','" + SqlText(lu9) + "','" + SqlText(lu10) + "','" + SqlText(cb1) + "','" + SqlText(cb2) + "','" + SqlText(cb3) + "','" + SqlText(cb4) + "','" + SqlText(cb5) + "','昕友软件','" + SqlText(Melvovex_TalbeTra_Info) + "')";
            OleDbHelper.ExecuteNonQuery(Db.Conn, SqlStr);
            Msg.Text = "已成功添加记录";
            // The log entry is keyed by the new GUID and stores the whole insert statement under
            // the add action.
            LogDB.SqlLog(GUID.Text, SqlStr, "添加", Request.QueryString["pid"], Session["Name"].ToString());//增加日志
        }

        /// <summary>
        /// Updates every editable column of the row whose ID equals the id argument (GUID.Text from
        /// the caller). UserName, DepName, lastdate, passinfo and the organisation ids are not
        /// touched, so ownership and the doLimitTime date stay as they were at insert.
        /// </summary>
        private void EditData(string id, string c1, string c2, string c3, string c4, string c5, string c6, string c7, string c8, string c9, string c10, string c11, string c12, string c13
        ,double c14,double c15, double c16, double c17, double c18, double c19, double c20, double c21
        , string c22, string c23, string c24, string c25, string c26, string c27, string c28, string c29, string c30
        , string lu1, string lu2, string lu3, string lu4, double c31, double c32, double c33, double c34, string str1, string str2, string str3, string str4, string c35, string c36, string c37, string c38, string c39, string c40, string lu5, string lu6, string lu7, string lu8, string lu9, string lu10, string cb1, string cb2, string cb3, string cb4, string cb5
        , string Melvovex_TalbeTra_Info)
        {
            // Numeric columns are written unquoted using the double's ToString. All text columns
            // and the key are escaped with SqlText.
            string SqlStr = "update " + SqlName(pid.Text) + " set c1='" + SqlText(c1) + "',c2='" + SqlText(c2) + "',c3='" + SqlText(c3) + "',c4='" + SqlText(c4) + "',c5='" + SqlText(c5) + "',c6='" + SqlText(c6) + "',c7='" + SqlText(c7) + "',c8='" + SqlText(c8) + "',c9='" + SqlText(c9) + "',c10='" + SqlText(c10) + "',c11='" + SqlText(c11) + "',c12='" + SqlText(c12) + "',c13='" + SqlText(c13) + "',c14=" + c14 + ",c15=" + c15 + ",c16=" + c16 + ",c17=" + c17 + ",c18=" + c18 + ",c19=" + c19 + ",c20=" + c20 + ",c21=" + c21 + ",c22='" + SqlText(c22) + "',c23='" + SqlText(c23) + "',c24='" + SqlText(c24) + "',c25='" + SqlText(c25) + "',c26='" + SqlText(c26) + "',c27='" + SqlText(c27) + "',c28='" + SqlText(c28) + "',c29='" + SqlText(c29) + "',c30='" + SqlText(c30) + "',lu1='" + SqlText(lu1) + "',lu2='" + SqlText(lu2) + "',lu3='" + SqlText(lu3) + "',lu4='" + SqlText(lu4) + "',c31=" + c31 + ",c32=" + c32 + ",c33=" + c33 + ",c34=" + c34 + ",str1='" + SqlText(str1) + "',str2='" + SqlText(str2) + "',str3='" + SqlText(str3) + "',str4='" + SqlText(str4) + "',c35='" + SqlText(c35) + "',c36='" + SqlText(c36) + "',c37='" + SqlText(c37) + "',c38='" + SqlText(c38) + "',c39='" + SqlText(c39) + "',c40='" + SqlText(c40) + "',lu5='" + SqlText(lu5) + "',lu6='" + SqlText(lu6) + "',lu7='" + SqlText(lu7) + "',lu8='" + SqlText(lu8) + "',lu9='" + SqlText(lu9) + "',lu10='" + SqlText(lu10) + "',cb1='" + SqlText(cb1) + "',cb2='" + SqlText(cb2) + "',cb3='" + SqlText(cb3) + "',cb4='" + SqlText(cb4) + "',cb5='" + SqlText(cb5) + "',备注='" + SqlText(Melvovex_TalbeTra_Info) + "'" + " where ID='" + SqlText(id) + "'";            
            OleDbHelper.ExecuteNonQuery(Db.Conn, SqlStr);
            Msg.Text = "已成功修改记录";
            // Logged against the id query value rather than the id argument. On this page both
            // normally carry the same key.
            LogDB.SqlLog(Request.QueryString["id"], SqlStr, "修改", Request.QueryString["pid"], Session["Name"].ToString());//增加日志
        }
        /// <summary>
        /// Wired to BtNote. It saves TextBox1 as a note against this table (pid) and record (Id),
        /// with the session user, the current time, an empty department and the fixed status, then
        /// rebinds the note grid.
        /// </summary>
        private void Button6_Click(object sender, System.EventArgs e)
        {
            string SqlStr = "insert into Melvovex_TalbeTra_Note(Melvovex_TalbeTra_Name,Melvovex_TalbeTra_Type,Melvovex_TalbeTra_ObjectId,Melvovex_TalbeTra_Employee,Melvovex_TalbeTra_Department,Melvovex_TalbeTra_Time,Melvovex_TalbeTra_Status,DeleteFlag) values ('" + SqlText(TextBox1.Text) + "','" + SqlText(pid.Text) + "','" + SqlText(Id.Text) + "','" + SqlText(Session["Name"]) + "','','" + System.DateTime.Now.ToString() + "','评论','N')";
            OleDbHelper.ExecuteNonQuery(Db.Conn, SqlStr);
            Msg.Text = "已成功发表备忘！";
            BindDbGridNote();
        }

        /// <summary>
        /// Stores the current full URL so the upload page can return here, then opens it for this
        /// record. The Status value must equal the one BindDbGridFile filters on, or the uploaded
        /// file will not be listed.
        /// </summary>
        private void BtFile_Click(object sender, System.EventArgs e)
        {
            Session["AbsoluteUrl"] = Request.Url.AbsoluteUri ;
            Response.Redirect("../include/fileup.aspx?thisid="+Id.Text+"&filetype="+pid.Text+"&Status=相关文件");
        }

        /// <summary>
        /// Lists non-deleted notes for this table and record, newest first by
        /// Melvovex_TalbeTra_Time.
        /// </summary>
        private void BindDbGridNote()
        {
            string strSql = "";
            strSql = "select * from Melvovex_TalbeTra_Note where DeleteFlag='N' and Melvovex_TalbeTra_Type='" + SqlText(pid.Text) + "' and Melvovex_TalbeTra_ObjectId='" + SqlText(Id.Text) + "'";
            strSql = strSql + " order by Melvovex_TalbeTra_Time desc";
            DataSet objSet = new DataSet();
            objSet = OleDbHelper.ExecuteDataset(Db.Conn, strSql);
            // Integer division halves the session page size. For example, a PageSize of 15 gives 7
            // rows per grid page. A missing PageSize session value throws here.
            DataGridNote.PageSize = Convert.ToInt32(Session["PageSize"].ToString())/2;
            DataGridNote.DataSource = objSet.Tables[0].DefaultView;
            DataGridNote.DataBind();
        }
        /// <summary>
        /// Same query pattern as the note grid, but reads uploads in Melvovex_TalbeTra_Url whose
        /// status is the file value.
        /// </summary>
        private void BindDbGridFile()
        {
            string strSql = "";
            strSql = "select * from Melvovex_TalbeTra_Url where DeleteFlag='N' and Melvovex_TalbeTra_Status='相关文件' and  Melvovex_TalbeTra_Type='" + SqlText(pid.Text) + "' and Melvovex_TalbeTra_ObjectId='" + SqlText(Id.Text) + "'";
            strSql = strSql + " order by Melvovex_TalbeTra_Time desc";
            DataSet objSet = new DataSet();
            objSet = OleDbHelper.ExecuteDataset(Db.Conn, strSql);
            DataGridFile.PageSize = Convert.ToInt32(Session["PageSize"].ToString()) / 2;
            DataGridFile.DataSource = objSet.Tables[0].DefaultView;
            DataGridFile.DataBind();
        }
        /// <summary>
        /// Same pattern for the image status. File and image uploads share one table and differ
        /// only by that status.
        /// </summary>
        private void BindDbGridIMG()
        {
            string strSql = "";
            strSql = "select * from Melvovex_TalbeTra_Url where DeleteFlag='N' and Melvovex_TalbeTra_Status='相关图片' and Melvovex_TalbeTra_Type='" + SqlText(pid.Text) + "' and Melvovex_TalbeTra_ObjectId='" + SqlText(Id.Text) + "'";
            strSql = strSql + " order by Melvovex_TalbeTra_Time desc";
            DataSet objSet = new DataSet();
            objSet = OleDbHelper.ExecuteDataset(Db.Conn, strSql);
            DataGridIMG.PageSize = Convert.ToInt32(Session["PageSize"].ToString()) / 2;
            DataGridIMG.DataSource = objSet.Tables[0].DefaultView;
            DataGridIMG.DataBind();
        }
        /// <summary>
        /// Deletes an uploaded file row only when the session Employee exists and has fileDel set.
        /// Otherwise the click is ignored without a message.
        /// </summary>
        private void DataGridFile_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            Employee emp = Session["Employee"] as Employee;
            if (emp == null || !emp.fileDel)
                return;
            // The row id is taken from the text of the grid's first cell, so the grid's first
            // column must be Melvovex_TalbeTra_Id.
            string SqlDel = "delete  from Melvovex_TalbeTra_Url where  Melvovex_TalbeTra_Id=" + e.Item.Cells[0].Text;
            OleDbHelper.ExecuteNonQuery(Db.Conn, SqlDel);
            BindDbGridFile();
        }
        private void doDefault()
        {
            //取默认值
            string strSql = "select * from TalbeTra_default where tname='" + SqlText(Session["id"]) + "'";
            // Applies add-mode defaults from TalbeTra_default. Each row names one column in tc and
            // its defaultValue.
            System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
            while (dr.Read())
            {
                    // Only c2–c25, c31 and c32 are recognised. Rows for any other column name are
                    // ignored, and a later row for the same column overwrites an earlier one.
                    if (dr["tc"].ToString() == "c2")
                    {
                        c2.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c3")
                    {
                        c3.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c4")
                    {
                        c4.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c5")
                    {
                        c5.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c6")
                    {
                        c6.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c7")
                    {
                        c7.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c8")
                    {
                        c8.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c9")
                    {
                        c9.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c10")
                    {
                        c10.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c11")
                    {
                        c11.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c12")
                    {
                        c12.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c13")
                    {
                        c13.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c14")
                    {
                        c14.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c15")
                    {
                        c15.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c16")
                    {
                        c16.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c17")
                    {
                        c17.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c18")
                    {
                        c18.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c19")
                    {
                        c19.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c20")
                    {
                        c20.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c21")
                    {
                        c21.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c22")
                    {
                        c22.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c23")
                    {
                        c23.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c24")
                    {
                        c24.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c25")
                    {
                        c25.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c31")
                    {
                        c31.Text = dr["defaultValue"].ToString();
                    }
                    if (dr["tc"].ToString() == "c32")
                    {
                        c32.Text = dr["defaultValue"].ToString();
                    }
                }
            dr.Close(); 
        }
        /// <summary>
        /// Shared by all four print and report buttons. It opens the report page for the current
        /// record key.
        /// </summary>
        private void Creport_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("../Report/ReportRedi.aspx?id=" + GUID.Text );
        }

        private void Btword_Click(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// Reports whether TalbeTra_TreeItem has any row with ctype 5 whose ename equals the
        /// session table. It uses its own connection from GetConnString, and the finally block
        /// closes both the reader and the connection.
        /// </summary>
        private bool havedetail(string tablename)
        {
            System.Data.OleDb.OleDbConnection objConn = null;
            System.Data.OleDb.OleDbDataReader objData = null;
            try
            {
                objConn = new System.Data.OleDb.OleDbConnection(GetConnString());
                objConn.Open();
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand("select * from  TalbeTra_TreeItem where ename='" + SqlText(Session["id"]) + "' and ctype=5 ", objConn);
                objData = objCommand.ExecuteReader();
                if (objData.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (objData != null) objData.Close();
                if (objConn != null) objConn.Close();
            }
        }
        /// <summary>
        /// Fills a DataTable named tableName from commandText on a new connection. DataAdapter.Fill
        /// opens and closes a closed connection by itself, and the finally block closes it again.
        /// </summary>
        private DataTable ExecuteDataTable(string tableName, string commandText)
        {
            System.Data.OleDb.OleDbConnection objConn = null;
            try
            {
                objConn = new System.Data.OleDb.OleDbConnection(GetConnString());
                System.Data.OleDb.OleDbCommand objCommand = new System.Data.OleDb.OleDbCommand(commandText, objConn);
                System.Data.OleDb.OleDbDataAdapter objAdapter = new System.Data.OleDb.OleDbDataAdapter(objCommand);
                DataTable table = new DataTable(tableName);
                objAdapter.Fill(table);
                return table;
            }
            finally
            {
                if (objConn != null) objConn.Close();
            }
        }
        /// <summary>
        /// Reads ConnectionString from appSettings. This differs from the Db.Conn value used by the
        /// OleDbHelper calls elsewhere in the page.
        /// </summary>
        private string GetConnString()
        {
            return System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"];
        }

        /// <summary>
        /// Shared by Btimg and Btimg2. It works like BtFile_Click but sends the image status, which
        /// BindDbGridIMG filters on.
        /// </summary>
        private void Btimg_Click(object sender, System.EventArgs e)
        {
            Session["AbsoluteUrl"] = Request.Url.AbsoluteUri;
            Response.Redirect("../include/fileup.aspx?thisid=" + Id.Text + "&filetype=" + pid.Text + "&Status=相关图片");
        }

        /// <summary>
        /// Same permission-gated delete as the file grid, but checks the picDel flag and rebinds
        /// the image grid.
        /// </summary>
        private void DataGridIMG_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            Employee emp = Session["Employee"] as Employee;
            if (emp == null || !emp.picDel)
                return;
            string SqlDel = "delete  from Melvovex_TalbeTra_Url where  Melvovex_TalbeTra_Id=" + e.Item.Cells[0].Text;
            OleDbHelper.ExecuteNonQuery(Db.Conn, SqlDel);
            BindDbGridIMG();
        }
        /// <summary>
        /// For each TalbeTra_code row of this table whose Tc names c1–c6, fills that box with a
        /// newly generated code from Makeid.
        /// </summary>
        private void voidCode()
        {
            System.Data.OleDb.OleDbDataReader dr = null;
            try
            {
                string strSql = "select * from TalbeTra_code where Tname='" + SqlText(Session["id"]) + "'";
                dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                while (dr.Read())
                {
                    if (dr["Tc"].ToString() == "c1")
                    {
                        c1.Text = Makeid();
                    }
                    if (dr["Tc"].ToString() == "c2")
                    {
                        c2.Text = Makeid();
                    }
                    if (dr["Tc"].ToString() == "c3")
                    {
                        c3.Text = Makeid();
                    }
                    if (dr["Tc"].ToString() == "c4")
                    {
                        c4.Text = Makeid();
                    }
                    if (dr["Tc"].ToString() == "c5")
                    {
                        c5.Text = Makeid();
                    }
                    if (dr["Tc"].ToString() == "c6")
                    {
                        c6.Text = Makeid();
                    }
                }
            }
            finally
            {
                dr.Close();
            }
        }
        /// <summary>
        /// Returns the StartWith prefix from the first TalbeTra_code row for this table, or "" when
        /// there is none. Makeid puts it in front of every generated code.
        /// </summary>
        private string CheckCode()
        {
            System.Data.OleDb.OleDbDataReader dr = null;
            try
            {
                string strSql = "select * from TalbeTra_code where Tname='" + SqlText(Session["id"]) + "'";
                dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                if (dr.Read())
                {
                    return dr["StartWith"].ToString();
                }
                else
                {
                    return "";
                }
            }
            finally
            {
                dr.Close();
            }
        }
        /// <summary>
        /// Returns the tc column of that same first TalbeTra_code row. Makeid reads the latest
        /// existing code from this column.
        /// </summary>
        private string CheckCodeCol()
        {
            System.Data.OleDb.OleDbDataReader dr = null;
            try
            {
                string strSql = "select * from TalbeTra_code where Tname='" + SqlText(Session["id"]) + "'";
                dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                if (dr.Read())
                {
                    return dr["tc"].ToString();
                }
                else
                {
                    return "";
                }
            }
            finally
            {
                dr.Close();
            }
        }
        /// <summary>
        /// Builds the next code as prefix + yyyy + MM + dd + a three-digit sequence. The sequence
        /// continues from the newest row when that row's date is today, and restarts at 001
        /// otherwise.
        /// </summary>
        private string Makeid()
        {
            // Ordering by 自动编号 descending with top 1 reads the most recently inserted row's value
            // in the code column.
            string strSql = "select top 1 " + CheckCodeCol() + " from  " + SqlName(Session["id"]) + " order by 自动编号 desc ";
            System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
            string nowYear = DateTime.Now.Year.ToString();
            string nowMonth = "";
            // Pads the month and day to two digits. For example, March gives "03" and day 7 gives
            // "07".
            if (DateTime.Now.Month > 9)
            {
                nowMonth = DateTime.Now.Month.ToString();
            }
            else
            {
                nowMonth = "0"+DateTime.Now.Month.ToString();
            }
            string nowDay = "";
            if (DateTime.Now.Day > 9 )
            {
                nowDay = DateTime.Now.Day.ToString();
            }
            else
            {
                nowDay = "0" + DateTime.Now.Day.ToString();
            }   


            
            if (dr.Read())
            {
                string oldCode = dr[0].ToString();
                // A stored code without "20" anywhere yields "", so the field stays blank instead
                // of being parsed.
                if (!oldCode.Contains("20"))
                {
                    return "";
                }
                // The date is read at fixed offsets, so the stored code must start with exactly
                // four characters before the year. For example, "HTBH20240315007" gives year 2024,
                // month 03, day 15 and sequence 7.
                string oldYear = oldCode.Substring(4, 4);
                string oldMonth = oldCode.Substring(8, 2);
                string oldDay = oldCode.Substring(10, 2);
                int oldNO = Convert.ToInt32(oldCode.Substring(12, 3));
                if (Convert.ToInt32(DateTime.Now.Year) == Convert.ToInt32(oldYear) && Convert.ToInt32(DateTime.Now.Month) == Convert.ToInt32(oldMonth) && Convert.ToInt32(DateTime.Now.Day) == Convert.ToInt32(oldDay))
                {
                    oldNO = oldNO + 1;
                    string newNO = "";
                    // Pads the sequence to three digits. 8 becomes "008", 42 becomes "042" and 120
                    // stays "120". Values of 1000 or more also fall to the last branch and get
                    // "00" in front.
                    if (oldNO > 9 && oldNO < 100)
                    {
                        newNO = "0" + oldNO.ToString();
                    }
                    else if (oldNO > 99 && oldNO<1000)
                    {
                        newNO =  oldNO.ToString();
                    }
                    else{
                        newNO = "00" + oldNO.ToString();}
                    return CheckCode() + oldYear + oldMonth + oldDay + newNO;
                }
                else
                {
                    // Any date other than today restarts the daily sequence. For example, a newest
                    // code dated 20240314 gives prefix + today's date + "001".
                    return CheckCode() + nowYear + nowMonth + nowDay + "001"; 
                }
            }
            else
            {
                return CheckCode() + nowYear + nowMonth + nowDay + "001";
            }
        }
        /// <summary>
        /// Hides selected fields from the current employee by setting their width to 0, driven by
        /// TalbeTra_limit rows matching this table and Session["Name"]. The controls stay visible
        /// and keep posting their values, so saving still writes them.
        /// </summary>
        private void voidLimit()
        {
            System.Data.OleDb.OleDbDataReader dr = null;
            try
            {
                string strSql = "select * from TalbeTra_limit where Tname='" + SqlText(Session["id"]) + "' and employee='" + SqlText(Session["Name"]) + "'";
                dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                while (dr.Read())
                {
                    if (dr["Tc"].ToString() == "c1")
                    {
                        c1.Width =0;
                    }
                    if (dr["Tc"].ToString() == "c2")
                    {
                        c2.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c3")
                    {
                        c3.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c4")
                    {
                        c4.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c5")
                    {
                        c5.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c6")
                    {
                        c6.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c7")
                    {
                        c7.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c8")
                    {
                        c8.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c9")
                    {
                        c9.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c10")
                    {
                        c10.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c11")
                    {
                        c11.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c12")
                    {
                        c12.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c13")
                    {
                        c13.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c14")
                    {
                        c14.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c15")
                    {
                        c15.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c16")
                    {
                        c16.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c17")
                    {
                        c17.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c18")
                    {
                        c18.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c19")
                    {
                        c19.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c20")
                    {
                        c20.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c21")
                    {
                        c21.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c22")
                    {
                        c22.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c23")
                    {
                        c23.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c24")
                    {
                        c24.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c25")
                    {
                        c25.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c26")
                    {
                        c26.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c27")
                    {
                        c27.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c28")
                    {
                        c28.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c29")
                    {
                        c29.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c30")
                    {
                        c30.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c31")
                    {
                        c31.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c32")
                    {
                        c32.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c33")
                    {
                        c33.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c34")
                    {
                        c34.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c35")
                    {
                        c35.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c36")
                    {
                        c36.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c37")
                    {
                        c37.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c38")
                    {
                        c38.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c39")
                    {
                        c39.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "c40")
                    {
                        c40.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu1")
                    {
                        lu1.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu2")
                    {
                        lu2.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu3")
                    {
                        lu3.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu4")
                    {
                        lu4.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu5")
                    {
                        lu5.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu6")
                    {
                        lu6.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu7")
                    {
                        lu7.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu8")
                    {
                        lu8.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu9")
                    {
                        lu9.Width = 0;
                    }
                    if (dr["Tc"].ToString() == "lu10")
                    {
                        lu10.Width = 0;
                    }
                }
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>
        /// Makes selected fields read-only for the current employee by disabling them, driven by
        /// TalbeTra_limitEdit rows with the same table and employee match. It covers c1–c40 and
        /// lu1–lu10, but not str1–str4 or the checkbox lists.
        /// </summary>
        private void voidLimitEdit()
        {
            System.Data.OleDb.OleDbDataReader dr = null;
            try
            {
                string strSql = "select * from TalbeTra_limitEdit where Tname='" + SqlText(Session["id"]) + "' and employee='" + SqlText(Session["Name"]) + "'";
                dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
                while (dr.Read())
                {
                    if (dr["Tc"].ToString() == "c1")
                    {
                        c1.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c2")
                    {
                        c2.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c3")
                    {
                        c3.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c4")
                    {
                        c4.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c5")
                    {
                        c5.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c6")
                    {
                        c6.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c7")
                    {
                        c7.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c8")
                    {
                        c8.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c9")
                    {
                        c9.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c10")
                    {
                        c10.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c11")
                    {
                        c11.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c12")
                    {
                        c12.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c13")
                    {
                        c13.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c14")
                    {
                        c14.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c15")
                    {
                        c15.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c16")
                    {
                        c16.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c17")
                    {
                        c17.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c18")
                    {
                        c18.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c19")
                    {
                        c19.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c20")
                    {
                        c20.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c21")
                    {
                        c21.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c22")
                    {
                        c22.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c23")
                    {
                        c23.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c24")
                    {
                        c24.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c25")
                    {
                        c25.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c26")
                    {
                        c26.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c27")
                    {
                        c27.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c28")
                    {
                        c28.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c29")
                    {
                        c29.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c30")
                    {
                        c30.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c31")
                    {
                        c31.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c32")
                    {
                        c32.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c33")
                    {
                        c33.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c34")
                    {
                        c34.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c35")
                    {
                        c35.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c36")
                    {
                        c36.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c37")
                    {
                        c37.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c38")
                    {
                        c38.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c39")
                    {
                        c39.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "c40")
                    {
                        c40.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu1")
                    {
                        lu1.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu2")
                    {
                        lu2.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu3")
                    {
                        lu3.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu4")
                    {
                        lu4.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu5")
                    {
                        lu5.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu6")
                    {
                        lu6.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu7")
                    {
                        lu7.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu8")
                    {
                        lu8.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu9")
                    {
                        lu9.Enabled = false;
                    }
                    if (dr["Tc"].ToString() == "lu10")
                    {
                        lu10.Enabled = false;
                    }
                }
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>
        /// Joins the values of ticked items, each followed by a comma. For example, ticking items
        /// with values 3 and 7 gives "3,7,", and ticking none gives "".
        /// </summary>
        protected string cbstr(string cb)
        {
            string strcb = "";
            CheckBoxList objCnt = (CheckBoxList)this.FindControl(cb);
            for (int i = 0; i < objCnt.Items.Count; i++)
            {
                if (objCnt.Items[i].Selected == true)
                {
                    strcb = strcb + objCnt.Items[i].Value + ",";
                }
            }
            return strcb;
        }

        /// <summary>
        /// Splits the stored list on commas and ticks every item whose value appears in it. For
        /// example, "3,7," splits into "3", "7" and "", which ticks items 3 and 7. Items already
        /// ticked are never unticked.
        /// </summary>
        protected void SetCBstr(string cb, string str)
        {
            CheckBoxList objCnt = (CheckBoxList)this.FindControl(cb);

            string[] cbstr = str.Split(',');
            for (int i = 0; i < objCnt.Items.Count; i++)
            {
                for (int j = 0; j < cbstr.Length; j++)
                {
                    if (objCnt.Items[i].Value == cbstr[j])
                    {
                        objCnt.Items[i].Selected = true;
                    }
                }
            }
        }

        protected void BtSubmit_Click1(object sender, EventArgs e)
        {

        }

        protected void Btcopy1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Emits client script that evaluates a TalbeTra_calc formula for the field cname and
        /// writes the result into that field on the form named Form1.
        /// </summary>
        private void docalc(string cname)
        {
            string strSql = "";
            strSql = "select * from TalbeTra_calc where  tname='" + SqlText(Session["id"]) + "' and cname='" + SqlText(cname) + "'";
            System.Data.OleDb.OleDbDataReader dr = OleDbHelper.ExecuteReader(Db.Conn, strSql);
            while (dr.Read())
            {
                string myJS = "<script>";
                // Each [name] in seval becomes eval(window.document.Form1.name.value). For
                // example, "[c14]*[c15]" becomes
                // eval(window.document.Form1.c14.value)*eval(window.document.Form1.c15.value), and
                // the product is assigned to the cname field.
                myJS = myJS + " window.document.Form1." + dr["cname"].ToString() + ".value = eval("
                    + dr["seval"].ToString().Replace("[", "eval(window.document.Form1.").Replace("]", ".value)") + ");";
                myJS = myJS + "</script>";
                // Every row registers under the same type and key. ClientScript keeps only the
                // first registration for a given key, so only the first matching formula row runs.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "clientScript", myJS, false); 
            }
            dr.Close();  
        }

        /// <summary>
        /// Each of the four formula buttons recalculates its own field, c31 to c34 in order.
        /// </summary>
        private void btcal1_Click(object sender, EventArgs e)
        { 
            docalc("c31");
        }

        private void btcal2_Click(object sender, EventArgs e)
        { 
            docalc("c32");
        }

        private void btcal3_Click(object sender, EventArgs e)
        {  
            docalc("c33");
        }

        private void btcal4_Click(object sender, EventArgs e)
        {  
            docalc("c34");
        }

        /// <summary>
        /// Calls CrmWinWebLib.JS.Script.Show with "trace", then recalculates c31 the same way as
        /// btcal1.
        /// </summary>
        protected void ButtonC6_Click(object sender, EventArgs e)
        {
            CrmWinWebLib.JS.Script.Show("trace");
            docalc("c31");
        }

        /// <summary>
        /// Opens the change-log page for this module and record. Without an id query value, for
        /// example in add mode, the click does nothing.
        /// </summary>
        protected void btnHistory_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["id"] != null)
                Response.Redirect("../TalbeTra/UserLog.aspx?Module=" + Request.QueryString["pid"] + "&id="+Request.QueryString["id"]);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote. For
        /// example, O'Neil becomes O''Neil, and null becomes "".
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Wraps an identifier in square brackets and doubles any closing bracket inside it. For
        /// example, a]b becomes [a]]b], and null becomes [].
        /// </summary>
        private static string SqlName(object value)
        {
            return "[" + (value == null ? "" : value.ToString()).Replace("]", "]]") + "]";
        }
    }
}
