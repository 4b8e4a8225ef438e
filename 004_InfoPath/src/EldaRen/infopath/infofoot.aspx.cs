/*
 * Builds a tabbed view of the records linked to one master record. Page_Load reads up to nine link
 * rows for the table named in Session["id"]. For each row, BindDbGrid looks up the master's key
 * value, loads the matching rows from the linked table and binds them to the grid with the same
 * number. Before binding, showlabel sets that grid's headers, widths and visibility. The matching
 * voidLimit method then hides the columns restricted for the employee in Session["Name"]. The tab
 * number ties Button n, DataGrid n and Panel n together, and all querying happens on the first
 * request; postbacks only switch which panel is visible.
 */
namespace EldaRen.infopath
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// This page shows, for the record named by the id query parameter, up to nine related-record
	/// lists on switchable tabs. TalbeTra_Link decides which lists appear and in what order.
	/// TalbeTra_Tabname supplies each list's column titles, widths and visibility. TalbeTra_limit
	/// names columns hidden for the signed-in employee.
	/// </summary>
	public class infofoot : System.Web.UI.Page
	{
		/// <summary>
		/// Page_Load does not hide Panel1, so Panel1 keeps whatever visibility the markup gives it,
		/// while Panel2 to Panel9 start hidden. Button1_Click makes it the only visible panel
		/// again.
		/// </summary>
		protected System.Web.UI.WebControls.Panel Panel1;
		/// <summary>
		/// DataGrid2 is filled from the second TalbeTra_Link row, when there is one. Like every
		/// grid here, it must declare at least 42 columns in the markup, because showlabel sets
		/// Columns[0] to Columns[41] by index.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid DataGrid2;
		/// <summary>
		/// Panel2 is shown by Button2_Click and hidden by every other tab handler and by the
		/// first-request setup in Page_Load.
		/// </summary>
		protected System.Web.UI.WebControls.Panel Panel2;
		protected System.Web.UI.WebControls.Panel Panel3;
		protected System.Web.UI.WebControls.Panel Panel4;
		protected System.Web.UI.WebControls.Panel Panel5;
		protected System.Web.UI.WebControls.DataGrid DataGrid3;
		protected System.Web.UI.WebControls.DataGrid DataGrid5;
		/// <summary>
		/// Button1 to Button9 act as tab headers. Page_Load gives Button n the dtitle of link row
		/// n, and its click handler makes Panel n the only visible panel.
		/// </summary>
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Button Button5;
		/// <summary>
		/// Msg shows the exception message when showlabel fails to read or apply the column
		/// settings. Nothing else in this class writes to it.
		/// </summary>
		protected System.Web.UI.WebControls.Label Msg;
		protected System.Web.UI.WebControls.DataGrid DataGrid4;
		/// <summary>
		/// Label1 gets the no-related-records message at the end of the first load when Button1
		/// still has an empty caption.
		/// </summary>
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button6;
		protected System.Web.UI.WebControls.Button Button7;
		protected System.Web.UI.WebControls.Button Button8;
		protected System.Web.UI.WebControls.Button Button9;
		protected System.Web.UI.WebControls.Panel Panel6;
		protected System.Web.UI.WebControls.Panel Panel7;
		protected System.Web.UI.WebControls.Panel Panel8;
		protected System.Web.UI.WebControls.Panel Panel9;
		/// <summary>
		/// Panel10 is not changed by any method in this class, so its visibility comes only from
		/// the markup.
		/// </summary>
		protected System.Web.UI.WebControls.Panel Panel10;
		protected System.Web.UI.WebControls.DataGrid DataGrid6;
		protected System.Web.UI.WebControls.DataGrid DataGrid7;
		protected System.Web.UI.WebControls.DataGrid DataGrid8;
		protected System.Web.UI.WebControls.DataGrid DataGrid9;
		/// <summary>
		/// DataGrid1 holds the first linked list. Only this grid has a SelectedIndexChanged handler
		/// wired in InitializeComponent.
		/// </summary>
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		/// <summary>
		/// Does all data work on the first request only: reads the link rows, then binds and
		/// restricts one grid per row. On postbacks the method does nothing, so a tab click changes
		/// panel visibility without re-running any query.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Grid contents and captions set here must carry over to later postbacks, because
			// nothing rebinds them when IsPostBack is true.
			if (!IsPostBack)
			{
				// Hides every tab panel except the first, so the first linked list is what the
				// user sees before clicking any tab.
				Panel2.Visible = false;
				Panel3.Visible = false;
				Panel4.Visible = false;
				Panel5.Visible = false;
				Panel6.Visible = false;
				Panel7.Visible = false;
				Panel8.Visible = false;
				Panel9.Visible = false;

				// Without an id parameter no query runs, all grids stay empty, and the Button1
				// caption check below decides whether the no-links message appears.
				if (Request.QueryString["id"] != null)
				{
					// The link query picks rows by master table name (mt) and sorts them by ord.
					// That sort order decides which row lands on which numbered tab.
					string sql="";
					// The t parameter only needs to be present; its value is never read. When
					// present, the master table name gets "Detail" appended, so with Session["id"]
					// = "Acct" the query matches mt='AcctDetail' instead of mt='Acct'.
					if (Request.QueryString["t"]==null)
					{
						// Session["id"] must hold the master table name; if it is missing,
						// ToString throws a NullReferenceException before any query runs. Single
						// quotes are doubled, so a name with a quote still compares literally.
						sql = "select dtitle,mt,dt,mf,df from TalbeTra_Link where mt='" + Session["id"].ToString().Replace("'","''") + "' order by ord";
					}
					else
					{
						sql = "select dtitle,mt,dt,mf,df from TalbeTra_Link where mt='" + Session["id"].ToString().Replace("'","''") + "Detail' order by ord";
					}
					// Number of link rows returned; it sizes the four parallel arrays below.
					int iRowSum=0;
					DataSet dsLnk=new DataSet();

					// A single query fetches every link row at once. Only the first result table
					// is used, and its row count is the number of candidate tabs.
					dsLnk=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn, sql);
					iRowSum=dsLnk.Tables[0].Rows.Count;
					
					// The four arrays are parallel: index k holds the title, linked table, master
					// column and detail column for tab k+1.
					string[] strtitle=new string[iRowSum];
					string[] strdt=new string[iRowSum];
					string[] strmf=new string[iRowSum];
					string[] strdf=new string[iRowSum];
			
					// i is declared outside the loop because its final value, the number of link
					// rows, drives the chain of tab checks below.
					int i=0;
					// Copies every link row, even past the ninth, although only indices 0 to 8 are
					// ever used.
					for(i=0;i<dsLnk.Tables[0].Rows.Count;i++)
					{
						strtitle[i]=dsLnk.Tables[0].Rows[i]["dtitle"].ToString();
						// dt is used in three places: as the table to query, as tname in
						// TalbeTra_Tabname, and as Tname in TalbeTra_limit. All three must use the
						// same spelling.
						strdt[i]=dsLnk.Tables[0].Rows[i]["dt"].ToString();
						// mf names the column in the master table whose value is the key. df names
						// the column in the linked table that must equal that value.
						strmf[i]=dsLnk.Tables[0].Rows[i]["mf"].ToString();
						strdf[i]=dsLnk.Tables[0].Rows[i]["df"].ToString();
					}
					// Each step binds tab k+1 only when at least k+1 link rows exist. For example,
					// with i = 3, Buttons 1 to 3 get titles and grids 1 to 3 are bound, while 4 to
					// 9 keep their markup defaults.
					if (i>0)
					{
						Button1.Text=strtitle[0];
						BindDbGrid(1,strdt[0],strmf[0],strdf[0]);
						// The limits are applied after BindDbGrid on purpose. showlabel sets every
						// column's Visible from TalbeTra_Tabname, and voidLimit1 can only set
						// Visible to false, so running it last lets the employee's restrictions
						// win over the table settings. In the other order, showlabel would turn a
						// restricted column back on.
						voidLimit1(strdt[0]);
					}
					// Second tab, same bind-then-restrict order as the first, with the second link
					// row's values.
					if (i>1)
					{
						Button2.Text=strtitle[1];
						BindDbGrid(2,strdt[1],strmf[1],strdf[1]);
						// Runs after BindDbGrid for the same reason as voidLimit1: the employee
						// limits must hide columns after showlabel has set visibility from
						// TalbeTra_Tabname.
						voidLimit2(strdt[1]);
					}
					// Third tab; reached only when the link query returned three or more rows.
					if (i>2)
					{
						Button3.Text=strtitle[2];
						BindDbGrid(3,strdt[2],strmf[2],strdf[2]);
						voidLimit3(strdt[2]);
					}
					// Fourth tab; skipped when fewer than four link rows exist, leaving Button4
					// and DataGrid4 as the markup defines them.
					if (i>3)
					{
						Button4.Text=strtitle[3];
						BindDbGrid(4,strdt[3],strmf[3],strdf[3]);
						voidLimit4(strdt[3]);
					}
					// Fifth tab; uses index 4 of the parallel arrays, which is the fifth row in
					// ord order.
					if (i>4)
					{
						Button5.Text=strtitle[4];
						BindDbGrid(5,strdt[4],strmf[4],strdf[4]);
						voidLimit5(strdt[4]);
					}
					// Sixth tab; same pattern of title, bind, then hide restricted columns.
					if (i>5)
					{
						Button6.Text=strtitle[5];
						BindDbGrid(6,strdt[5],strmf[5],strdf[5]);
						voidLimit6(strdt[5]);
					}
					// Seventh tab; Panel7 holding it stays hidden until Button7 is clicked.
					if (i>6)
					{
						Button7.Text=strtitle[6];
						BindDbGrid(7,strdt[6],strmf[6],strdf[6]);
						voidLimit7(strdt[6]);
					}
					// Eighth tab, bound only when at least eight link rows were returned.
					if (i>7)
					{
						Button8.Text=strtitle[7];
						BindDbGrid(8,strdt[7],strmf[7],strdf[7]);
						voidLimit8(strdt[7]);
					}
					// Ninth and last tab. A tenth or later link row is copied into the arrays but
					// never shown, because there is no tenth button, grid or panel.
					if (i>8)
					{
						Button9.Text=strtitle[8];
						BindDbGrid(9,strdt[8],strmf[8],strdf[8]);
						voidLimit9(strdt[8]);
					}
				}
				// An empty Button1 caption after the steps above means no caption was written:
				// either there was no id parameter, the link query returned no rows, or the first
				// row's dtitle was empty. This relies on Button1 starting with an empty caption in
				// the markup.
				if (Button1.Text=="")
				{
					// Shows a fixed message saying there is no related information to display.
					Label1.Text="无关联信息显示";
				}
			}
		}

		#region 初始化Web 窗体设计器

		/// <summary>
		/// Fills one numbered grid in two queries. The first reads the key value (column mf) from
		/// the current master record. The second selects every row of table dt whose column df
		/// equals that value. The grid argument chooses DataGrid1 to DataGrid9; showlabel is
		/// applied to that grid before it binds.
		/// </summary>
		private void BindDbGrid(int grid, string dt,string mf,string df)
		{
			// sqlLu is reused for both queries: first the master key lookup, then the linked-rows
			// select.
			string sqlLu="";
			// strPop carries the master key value between the two queries. It stays empty when the
			// master lookup finds no row.
			string strPop="";
			System.Data.OleDb.OleDbDataReader read;
			DataSet ds;
			int recId;
			// TryParse leaves recId at 0 when id is missing or not a whole number. For example,
			// "12a" becomes 0, so the master lookup searches for record 0 instead of throwing.
			int.TryParse(Request.QueryString["id"], out recId);

			// Uses the same t switch as Page_Load, so the master table read here matches the one
			// whose link rows were loaded. The plain table is keyed by 自动编号 and the Detail table
			// by id.
			if (Request.QueryString["t"]==null)
			{
				// mf and the table name are inserted without quotes, so both must be plain column
				// and table names. recId is an int, so it is written as a number.
				sqlLu="select "+mf+" from  "+Session["id"].ToString()+" where  自动编号="+recId+" ";
			}
			else
			{
				sqlLu="select "+mf+" from  "+Session["id"].ToString()+"Detail where  id="+recId+" ";
			}
			// The reader comes back open and must be closed before the next query on the same
			// connection helper.
			read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlLu);
			// Keeps only the last row's value. If several master rows share the key, the last one
			// read wins. With no row, strPop stays empty, so the next query looks for df=''.
			while(read.Read())
			{
				strPop=read[0].ToString();
			}
			// Closed here because the reader is not wrapped in try/finally; an exception while
			// reading would skip this line.
			read.Close();
			// The key value is always sent as a quoted string: a master value of 42 produces
			// "where df='42'". dt and df are inserted unquoted, so they must be plain table and
			// column names exactly as stored in TalbeTra_Link.
			sqlLu="select * from "+dt+" where "+df+"='"+strPop.Replace("'","''")+"'";
			// Writes the final query to the ASP.NET trace output, which appears only when tracing
			// is enabled for the page.
			Trace.Write(sqlLu);
			ds=new DataSet();
			// Loads the whole result into memory; Tables[0] holds the rows that the chosen grid
			// will show.
			ds=CrmWinLib.DataBases.OleDbHelper.ExecuteDataset(CrmWinWebLib.DAO.Db.Conn, sqlLu);
			// Only the branch equal to grid runs. A grid value outside 1 to 9 still runs both
			// queries but binds nothing.
			if (grid==1)
			{
				DataGrid1.DataSource=ds.Tables[0].DefaultView;
				// showlabel runs before DataBind, so the headers, widths and visibility are
				// already set on the column definitions when DataBind builds the grid's rows.
				showlabel(dt,1);
				DataGrid1.DataBind();
			}
			if (grid==2)
			{
				DataGrid2.DataSource=ds.Tables[0].DefaultView;
				// Same order for the second grid: assign the data, apply the TalbeTra_Tabname
				// settings, then bind.
				showlabel(dt,2);
				DataGrid2.DataBind();
			}
			if (grid==3)
			{
				DataGrid3.DataSource=ds.Tables[0].DefaultView;
				// Third grid; the showlabel settings come from the TalbeTra_Tabname row whose
				// tname equals dt.
				showlabel(dt,3);
				DataGrid3.DataBind();
			}
			if (grid==4)
			{
				DataGrid4.DataSource=ds.Tables[0].DefaultView;
				// Fourth grid, bound with every row of dt matching the master key.
				showlabel(dt,4);
				DataGrid4.DataBind();
			}
			if (grid==5)
			{
				DataGrid5.DataSource=ds.Tables[0].DefaultView;
				// Fifth grid; DefaultView gives the grid the table's unsorted, unfiltered view.
				showlabel(dt,5);
				DataGrid5.DataBind();
			}
			if (grid==6)
			{
				DataGrid6.DataSource=ds.Tables[0].DefaultView;
				// Sixth grid; a failure inside showlabel is reported in Msg and binding still goes
				// ahead.
				showlabel(dt,6);
				DataGrid6.DataBind();
			}
			if (grid==7)
			{
				DataGrid7.DataSource=ds.Tables[0].DefaultView;
				// Seventh grid, with the same data-then-settings-then-bind sequence.
				showlabel(dt,7);
				DataGrid7.DataBind();
			}
			if (grid==8)
			{
				DataGrid8.DataSource=ds.Tables[0].DefaultView;
				// Eighth grid; columns hidden later by voidLimit8 are still bound here, only not
				// shown.
				showlabel(dt,8);
				DataGrid8.DataBind();
			}
			if (grid==9)
			{
				DataGrid9.DataSource=ds.Tables[0].DefaultView;
				// Ninth grid, the last one the page can show.
				showlabel(dt,9);
				DataGrid9.DataBind();
			}

		}

		/// <summary>
		/// Copies one TalbeTra_Tabname row onto the chosen grid's columns. Columns 3 to 40 get
		/// header text from the c/clu fields, visibility from the i/ilu fields and header width
		/// from the w/wlu fields. Columns 0, 1 and 41 are always hidden. Column 2 is never touched,
		/// so its settings come from the markup.
		/// </summary>
		private void showlabel(string tabname,int grid)
		{
			string strsql;
			// tname must equal the linked table name exactly. This is the same dt value that
			// BindDbGrid queried and that voidLimit checks, with quotes doubled.
			strsql="select * from TalbeTra_Tabname where tname='"+tabname.Replace("'","''")+"'";
			// Starts as null so the catch block can tell whether the reader was ever opened.
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				// Opening the reader inside try means a bad query or a missing column is reported
				// in Msg instead of ending the request.
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, strsql);
				// Logged after the query runs, so a failing query never reaches the trace.
				Trace.Write(strsql);
				// Each matching row overwrites the previous one's settings, so the last row wins.
				// With no row, the grid keeps its markup headers, widths and visibility.
				while(read.Read())
				{
					// Only the branch for the requested grid runs. The nine branches are identical
					// apart from the grid they target.
					if (grid==1)
					{
						// Headers follow a fixed map: columns 3-6 take c1-c4, 7-11 take c26-c30,
						// 12-15 take clu1-clu4, 16-36 take c5-c25, and 37-40 take c31-c34. The
						// grid's column order in the markup must follow this map.
						DataGrid1.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid1.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid1.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid1.Columns[6].HeaderText=read["c4"].ToString();
						// Columns 7 to 11 take the c26 to c30 headers, placed between c4 and the
						// clu fields.
						DataGrid1.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid1.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid1.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid1.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid1.Columns[11].HeaderText=read["c30"].ToString();
						// Columns 12 to 15 take their headers from clu1 to clu4, but their
						// visibility and width come only from ilu1 and wlu1 below.
						DataGrid1.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid1.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid1.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid1.Columns[15].HeaderText=read["clu4"].ToString();
						// From column 16, c5 onward fill the run up to column 36, where c25 lands.
						DataGrid1.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid1.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid1.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid1.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid1.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid1.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid1.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid1.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid1.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid1.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid1.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid1.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid1.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid1.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid1.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid1.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid1.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid1.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid1.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid1.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid1.Columns[36].HeaderText=read["c25"].ToString();
						// The last four header columns, 37 to 40, take c31 to c34.
						DataGrid1.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid1.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid1.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid1.Columns[40].HeaderText=read["c34"].ToString();
						// For these flags, the text "0" means visible and any other text hides the
						// column. For example, i1 = "0" shows column 3, while "1" or an empty
						// value hides it.
						DataGrid1.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid1.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid1.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid1.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Columns 7 to 11 use the opposite sense and a numeric test: a value above
						// 0 shows the column. For example, i26 = "1" shows column 7 and "0" hides
						// it. An empty or non-numeric value makes Convert.ToInt32 throw, which
						// stops the rest of this row.
						DataGrid1.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid1.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid1.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid1.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid1.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// All four lookup columns, 12 to 15, share the single ilu1 flag, so they
						// are shown or hidden together.
						DataGrid1.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid1.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid1.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid1.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						// Columns 16 to 36 go back to the "0 means visible" rule, using i5 to i25.
						DataGrid1.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid1.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid1.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid1.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid1.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid1.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid1.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid1.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid1.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid1.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid1.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid1.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid1.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid1.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid1.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid1.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid1.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid1.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid1.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid1.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid1.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						// Columns 37 to 40 use i31 to i34 with the same "0 means visible" rule.
						DataGrid1.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid1.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid1.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid1.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Each w value is parsed to an int and converted to a pixel Unit, so w1 =
						// "80" makes column 3's header 80 pixels wide. An empty value throws
						// FormatException, and the catch below leaves the later columns as they
						// were.
						DataGrid1.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid1.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid1.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid1.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid1.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid1.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid1.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid1.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid1.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// wlu1 sets the same width on all four lookup columns, 12 to 15.
						DataGrid1.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid1.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid1.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid1.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						// Widths for columns 16 to 36 come from w5 to w25, in step with the header
						// map.
						DataGrid1.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid1.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid1.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid1.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid1.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid1.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid1.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid1.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid1.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid1.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid1.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid1.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid1.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid1.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid1.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid1.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid1.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid1.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid1.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid1.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid1.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						// Widths for the last four columns come from w31 to w34.
						DataGrid1.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid1.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid1.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid1.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Columns 0, 1 and 41 are hidden only when a settings row exists and every
						// earlier assignment in this branch succeeded. With no row, or an early
						// exception, they keep their markup visibility.
						DataGrid1.Columns[0].Visible=false;
						DataGrid1.Columns[1].Visible=false;
						DataGrid1.Columns[41].Visible=false;
					}
					// Grid 5's branch comes before grids 4, 3 and 2; the order does not matter,
					// because only one branch matches the grid argument.
					if (grid==5)
					{
						// Same header map as DataGrid1: the c1-c4, c26-c30, clu1-clu4, c5-c25 and
						// c31-c34 fields fill columns 3 to 40 in that order.
						DataGrid5.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid5.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid5.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid5.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid5.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid5.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid5.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid5.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid5.Columns[11].HeaderText=read["c30"].ToString();
						// Lookup column headers for grid 5; each lookup column gets its own clu
						// header even though they share visibility and width.
						DataGrid5.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid5.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid5.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid5.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid5.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid5.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid5.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid5.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid5.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid5.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid5.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid5.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid5.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid5.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid5.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid5.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid5.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid5.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid5.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid5.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid5.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid5.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid5.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid5.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid5.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid5.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid5.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid5.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid5.Columns[40].HeaderText=read["c34"].ToString();
						// For grid 5 the i1-i4 and i5-i25 flags show a column only when they read
						// exactly "0".
						DataGrid5.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid5.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid5.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid5.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Columns 7 to 11 of grid 5 need a number above zero to be shown. For
						// example, i30 = "2" shows column 11 and i30 = "0" hides it.
						DataGrid5.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid5.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid5.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid5.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid5.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// A single ilu1 value decides grid 5's columns 12 to 15 together.
						DataGrid5.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid5.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid5.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid5.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid5.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid5.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid5.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid5.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid5.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid5.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid5.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid5.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid5.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid5.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid5.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid5.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid5.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid5.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid5.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid5.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid5.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid5.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid5.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid5.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid5.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid5.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid5.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid5.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid5.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Widths for grid 5 are whole numbers of pixels. A width field holding
						// text such as "80px" fails Convert.ToInt32 and ends this row's updates.
						DataGrid5.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid5.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid5.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid5.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid5.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid5.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid5.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid5.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid5.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// wlu1 gives all four of grid 5's lookup columns the same width.
						DataGrid5.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid5.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid5.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid5.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid5.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid5.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid5.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid5.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid5.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid5.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid5.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid5.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid5.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid5.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid5.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid5.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid5.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid5.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid5.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid5.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid5.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid5.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid5.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid5.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid5.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid5.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid5.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid5.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid5.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Columns 0, 1 and 41 of grid 5 are forced hidden, whatever their flags
						// would say.
						DataGrid5.Columns[0].Visible=false;
						DataGrid5.Columns[1].Visible=false;
						DataGrid5.Columns[41].Visible=false;
					}
					// Branch for grid 4. It runs only when BindDbGrid was called with grid 4, that
					// is, for the fourth link row.
					if (grid==4)
					{
						// Grid 4 headers use the same fixed field-to-column map as the other
						// grids.
						DataGrid4.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid4.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid4.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid4.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid4.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid4.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid4.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid4.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid4.Columns[11].HeaderText=read["c30"].ToString();
						// clu1 to clu4 label grid 4's columns 12 to 15.
						DataGrid4.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid4.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid4.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid4.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid4.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid4.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid4.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid4.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid4.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid4.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid4.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid4.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid4.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid4.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid4.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid4.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid4.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid4.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid4.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid4.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid4.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid4.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid4.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid4.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid4.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid4.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid4.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid4.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid4.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 4 visibility: the text "0" shows a column, and any other text,
						// including an empty value, hides it.
						DataGrid4.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid4.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid4.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid4.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// For grid 4's columns 7 to 11 the test is numeric and reversed: i27 = "3"
						// shows column 8, while i27 = "0" hides it.
						DataGrid4.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid4.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid4.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid4.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid4.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// ilu1 alone decides whether grid 4's four lookup columns appear.
						DataGrid4.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid4.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid4.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid4.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid4.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid4.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid4.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid4.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid4.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid4.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid4.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid4.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid4.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid4.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid4.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid4.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid4.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid4.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid4.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid4.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid4.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid4.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid4.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid4.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid4.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid4.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid4.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid4.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid4.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 4 header widths in pixels, parsed from the w fields in the same
						// column order as the headers.
						DataGrid4.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid4.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid4.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid4.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid4.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid4.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid4.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid4.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid4.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// The four lookup columns of grid 4 all take the wlu1 width.
						DataGrid4.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid4.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid4.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid4.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid4.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid4.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid4.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid4.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid4.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid4.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid4.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid4.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid4.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid4.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid4.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid4.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid4.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid4.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid4.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid4.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid4.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid4.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid4.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid4.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid4.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid4.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid4.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid4.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid4.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Columns 0, 1 and 41 of grid 4 are hidden every time a settings row is
						// applied in full.
						DataGrid4.Columns[0].Visible=false;
						DataGrid4.Columns[1].Visible=false;
						DataGrid4.Columns[41].Visible=false;
					}
					// Branch for grid 3, filled from the third link row.
					if (grid==3)
					{
						// Grid 3 uses the standard field map; renaming or reordering columns in
						// the markup would mislabel them.
						DataGrid3.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid3.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid3.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid3.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid3.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid3.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid3.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid3.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid3.Columns[11].HeaderText=read["c30"].ToString();
						// Headers for grid 3's lookup columns 12 to 15.
						DataGrid3.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid3.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid3.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid3.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid3.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid3.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid3.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid3.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid3.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid3.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid3.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid3.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid3.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid3.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid3.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid3.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid3.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid3.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid3.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid3.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid3.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid3.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid3.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid3.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid3.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid3.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid3.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid3.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid3.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 3 flags i1-i4, i5-i25 and i31-i34 show a column only when they read
						// "0".
						DataGrid3.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid3.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid3.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid3.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Grid 3's columns 7 to 11 are shown only when their i26-i30 value parses
						// to a number above zero. For example, i28 = "1" shows column 9.
						DataGrid3.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid3.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid3.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid3.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid3.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// One ilu1 flag covers all four of grid 3's lookup columns.
						DataGrid3.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid3.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid3.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid3.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid3.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid3.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid3.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid3.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid3.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid3.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid3.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid3.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid3.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid3.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid3.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid3.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid3.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid3.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid3.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid3.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid3.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid3.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid3.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid3.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid3.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid3.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid3.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid3.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid3.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 3 widths. Any width that fails to parse stops the remaining width,
						// visibility and hide steps for this row.
						DataGrid3.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid3.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid3.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid3.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid3.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid3.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid3.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid3.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid3.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// wlu1 is repeated for grid 3's four lookup columns.
						DataGrid3.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid3.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid3.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid3.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid3.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid3.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid3.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid3.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid3.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid3.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid3.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid3.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid3.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid3.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid3.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid3.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid3.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid3.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid3.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid3.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid3.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid3.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid3.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid3.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid3.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid3.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid3.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid3.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid3.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// The fixed hidden columns for grid 3: 0, 1 and 41.
						DataGrid3.Columns[0].Visible=false;
						DataGrid3.Columns[1].Visible=false;
						DataGrid3.Columns[41].Visible=false;
					}
					// Branch for grid 2, filled from the second link row.
					if (grid==2)
					{
						// Grid 2 headers follow the same map from TalbeTra_Tabname fields to
						// column indices 3 to 40.
						DataGrid2.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid2.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid2.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid2.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid2.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid2.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid2.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid2.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid2.Columns[11].HeaderText=read["c30"].ToString();
						// Grid 2's lookup headers, one per column, from clu1 to clu4.
						DataGrid2.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid2.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid2.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid2.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid2.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid2.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid2.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid2.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid2.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid2.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid2.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid2.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid2.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid2.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid2.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid2.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid2.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid2.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid2.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid2.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid2.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid2.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid2.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid2.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid2.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid2.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid2.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid2.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid2.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 2 visibility: "0" shows a column, anything else hides it. A null
						// field reads as empty text and hides the column.
						DataGrid2.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid2.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid2.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid2.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// For grid 2's columns 7 to 11 a positive number shows the column. A null
						// i26-i30 field reads as empty text, fails to parse and throws into the
						// catch.
						DataGrid2.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid2.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid2.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid2.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid2.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// ilu1 shows or hides grid 2's columns 12 to 15 as one group.
						DataGrid2.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid2.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid2.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid2.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid2.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid2.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid2.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid2.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid2.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid2.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid2.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid2.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid2.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid2.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid2.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid2.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid2.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid2.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid2.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid2.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid2.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid2.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid2.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid2.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid2.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid2.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid2.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid2.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid2.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 2 widths in pixels from the w fields.
						DataGrid2.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid2.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid2.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid2.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid2.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid2.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid2.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid2.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid2.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// Grid 2's lookup columns share the wlu1 width.
						DataGrid2.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid2.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid2.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid2.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid2.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid2.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid2.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid2.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid2.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid2.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid2.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid2.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid2.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid2.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid2.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid2.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid2.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid2.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid2.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid2.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid2.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid2.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid2.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid2.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid2.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid2.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid2.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid2.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid2.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Grid 2's columns 0, 1 and 41 are always hidden once the row is applied.
						DataGrid2.Columns[0].Visible=false;
						DataGrid2.Columns[1].Visible=false;
						DataGrid2.Columns[41].Visible=false;
					}

					// Branch for grid 6, used only when at least six link rows exist.
					if (grid==6)
					{
						// Grid 6 headers use the same fixed map, so its markup must list its
						// columns in the same order as the other grids.
						DataGrid6.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid6.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid6.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid6.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid6.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid6.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid6.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid6.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid6.Columns[11].HeaderText=read["c30"].ToString();
						// Headers for grid 6's lookup columns.
						DataGrid6.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid6.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid6.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid6.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid6.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid6.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid6.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid6.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid6.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid6.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid6.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid6.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid6.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid6.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid6.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid6.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid6.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid6.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid6.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid6.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid6.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid6.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid6.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid6.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid6.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid6.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid6.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid6.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid6.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 6 visibility for the "0 means visible" flags.
						DataGrid6.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid6.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid6.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid6.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Grid 6's columns 7 to 11 show only when their flag parses above zero; a
						// negative number hides them just as zero does.
						DataGrid6.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid6.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid6.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid6.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid6.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// ilu1 decides grid 6's lookup columns together.
						DataGrid6.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid6.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid6.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid6.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid6.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid6.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid6.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid6.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid6.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid6.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid6.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid6.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid6.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid6.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid6.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid6.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid6.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid6.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid6.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid6.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid6.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid6.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid6.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid6.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid6.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid6.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid6.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid6.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid6.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 6 header widths, in pixels.
						DataGrid6.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid6.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid6.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid6.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid6.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid6.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid6.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid6.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid6.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// The same wlu1 width goes to all four of grid 6's lookup columns.
						DataGrid6.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid6.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid6.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid6.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid6.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid6.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid6.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid6.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid6.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid6.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid6.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid6.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid6.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid6.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid6.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid6.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid6.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid6.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid6.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid6.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid6.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid6.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid6.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid6.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid6.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid6.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid6.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid6.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid6.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Grid 6's columns 0, 1 and 41 are hidden.
						DataGrid6.Columns[0].Visible=false;
						DataGrid6.Columns[1].Visible=false;
						DataGrid6.Columns[41].Visible=false;
					}
					// Branch for grid 7, the seventh link row's grid.
					if (grid==7)
					{
						// Grid 7 headers from the same field map as every other grid.
						DataGrid7.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid7.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid7.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid7.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid7.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid7.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid7.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid7.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid7.Columns[11].HeaderText=read["c30"].ToString();
						// Lookup headers for grid 7.
						DataGrid7.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid7.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid7.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid7.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid7.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid7.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid7.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid7.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid7.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid7.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid7.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid7.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid7.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid7.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid7.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid7.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid7.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid7.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid7.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid7.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid7.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid7.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid7.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid7.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid7.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid7.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid7.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid7.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid7.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 7 visibility: the exact text "0" shows the column, so a value such
						// as " 0" with a space hides it.
						DataGrid7.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid7.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid7.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid7.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Grid 7's columns 7 to 11 use the numeric, reversed test: above zero
						// means shown.
						DataGrid7.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid7.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid7.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid7.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid7.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// Grid 7's four lookup columns follow ilu1 together.
						DataGrid7.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid7.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid7.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid7.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid7.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid7.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid7.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid7.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid7.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid7.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid7.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid7.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid7.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid7.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid7.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid7.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid7.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid7.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid7.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid7.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid7.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid7.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid7.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid7.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid7.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid7.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid7.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid7.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid7.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 7 header widths in pixels.
						DataGrid7.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid7.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid7.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid7.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid7.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid7.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid7.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid7.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid7.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// wlu1 gives grid 7's lookup columns one shared width.
						DataGrid7.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid7.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid7.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid7.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid7.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid7.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid7.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid7.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid7.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid7.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid7.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid7.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid7.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid7.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid7.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid7.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid7.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid7.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid7.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid7.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid7.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid7.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid7.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid7.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid7.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid7.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid7.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid7.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid7.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Grid 7's columns 0, 1 and 41 are hidden.
						DataGrid7.Columns[0].Visible=false;
						DataGrid7.Columns[1].Visible=false;
						DataGrid7.Columns[41].Visible=false;
					}
					// Branch for grid 8, the eighth link row's grid.
					if (grid==8)
					{
						// Grid 8 headers follow the shared field map.
						DataGrid8.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid8.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid8.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid8.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid8.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid8.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid8.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid8.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid8.Columns[11].HeaderText=read["c30"].ToString();
						// Grid 8's lookup headers from clu1 to clu4.
						DataGrid8.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid8.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid8.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid8.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid8.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid8.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid8.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid8.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid8.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid8.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid8.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid8.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid8.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid8.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid8.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid8.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid8.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid8.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid8.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid8.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid8.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid8.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid8.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid8.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid8.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid8.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid8.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid8.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid8.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 8 visibility, "0 means visible" for these flags.
						DataGrid8.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid8.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid8.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid8.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Grid 8's columns 7 to 11: a number above zero shows the column, and zero
						// or below hides it.
						DataGrid8.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid8.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid8.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid8.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid8.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// ilu1 covers grid 8's four lookup columns.
						DataGrid8.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid8.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid8.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid8.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid8.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid8.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid8.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid8.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid8.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid8.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid8.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid8.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid8.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid8.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid8.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid8.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid8.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid8.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid8.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid8.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid8.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid8.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid8.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid8.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid8.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid8.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid8.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid8.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid8.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 8 widths in pixels.
						DataGrid8.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid8.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid8.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid8.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid8.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid8.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid8.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid8.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid8.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// Shared wlu1 width for grid 8's lookup columns.
						DataGrid8.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid8.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid8.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid8.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid8.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid8.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid8.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid8.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid8.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid8.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid8.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid8.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid8.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid8.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid8.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid8.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid8.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid8.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid8.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid8.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid8.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid8.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid8.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid8.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid8.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid8.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid8.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid8.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid8.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Grid 8's columns 0, 1 and 41 are hidden.
						DataGrid8.Columns[0].Visible=false;
						DataGrid8.Columns[1].Visible=false;
						DataGrid8.Columns[41].Visible=false;
					}
					// Branch for grid 9, the last possible tab.
					if (grid==9)
					{
						// Grid 9 headers from the same map, ending with c31 to c34 on columns 37
						// to 40.
						DataGrid9.Columns[3].HeaderText=read["c1"].ToString();
						DataGrid9.Columns[4].HeaderText=read["c2"].ToString();
						DataGrid9.Columns[5].HeaderText=read["c3"].ToString();
						DataGrid9.Columns[6].HeaderText=read["c4"].ToString();
						DataGrid9.Columns[7].HeaderText=read["c26"].ToString();
						DataGrid9.Columns[8].HeaderText=read["c27"].ToString();
						DataGrid9.Columns[9].HeaderText=read["c28"].ToString();
						DataGrid9.Columns[10].HeaderText=read["c29"].ToString();
						DataGrid9.Columns[11].HeaderText=read["c30"].ToString();
						// Grid 9 lookup headers.
						DataGrid9.Columns[12].HeaderText=read["clu1"].ToString();
						DataGrid9.Columns[13].HeaderText=read["clu2"].ToString();
						DataGrid9.Columns[14].HeaderText=read["clu3"].ToString();
						DataGrid9.Columns[15].HeaderText=read["clu4"].ToString();
						DataGrid9.Columns[16].HeaderText=read["c5"].ToString();
						DataGrid9.Columns[17].HeaderText=read["c6"].ToString();
						DataGrid9.Columns[18].HeaderText=read["c7"].ToString();
						DataGrid9.Columns[19].HeaderText=read["c8"].ToString();
						DataGrid9.Columns[20].HeaderText=read["c9"].ToString();
						DataGrid9.Columns[21].HeaderText=read["c10"].ToString();
						DataGrid9.Columns[22].HeaderText=read["c11"].ToString();
						DataGrid9.Columns[23].HeaderText=read["c12"].ToString();
						DataGrid9.Columns[24].HeaderText=read["c13"].ToString();
						DataGrid9.Columns[25].HeaderText=read["c14"].ToString();
						DataGrid9.Columns[26].HeaderText=read["c15"].ToString();
						DataGrid9.Columns[27].HeaderText=read["c16"].ToString();
						DataGrid9.Columns[28].HeaderText=read["c17"].ToString();
						DataGrid9.Columns[29].HeaderText=read["c18"].ToString();
						DataGrid9.Columns[30].HeaderText=read["c19"].ToString();
						DataGrid9.Columns[31].HeaderText=read["c20"].ToString();
						DataGrid9.Columns[32].HeaderText=read["c21"].ToString();
						DataGrid9.Columns[33].HeaderText=read["c22"].ToString();
						DataGrid9.Columns[34].HeaderText=read["c23"].ToString();
						DataGrid9.Columns[35].HeaderText=read["c24"].ToString();
						DataGrid9.Columns[36].HeaderText=read["c25"].ToString();
						DataGrid9.Columns[37].HeaderText=read["c31"].ToString();
						DataGrid9.Columns[38].HeaderText=read["c32"].ToString();
						DataGrid9.Columns[39].HeaderText=read["c33"].ToString();
						DataGrid9.Columns[40].HeaderText=read["c34"].ToString();
						// Grid 9 visibility with the "0 means visible" rule.
						DataGrid9.Columns[3].Visible=(read["i1"].ToString()=="0"?true:false);
						DataGrid9.Columns[4].Visible=(read["i2"].ToString()=="0"?true:false);
						DataGrid9.Columns[5].Visible=(read["i3"].ToString()=="0"?true:false);
						DataGrid9.Columns[6].Visible=(read["i4"].ToString()=="0"?true:false);
						// Grid 9's columns 7 to 11 use the numeric, reversed rule: above zero
						// means visible.
						DataGrid9.Columns[7].Visible=(Convert.ToInt32(read["i26"].ToString())>0?true:false);
						DataGrid9.Columns[8].Visible=(Convert.ToInt32(read["i27"].ToString())>0?true:false);
						DataGrid9.Columns[9].Visible=(Convert.ToInt32(read["i28"].ToString())>0?true:false);
						DataGrid9.Columns[10].Visible=(Convert.ToInt32(read["i29"].ToString())>0?true:false);
						DataGrid9.Columns[11].Visible=(Convert.ToInt32(read["i30"].ToString())>0?true:false);
						// ilu1 covers grid 9's lookup columns 12 to 15.
						DataGrid9.Columns[12].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid9.Columns[13].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid9.Columns[14].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid9.Columns[15].Visible=(read["ilu1"].ToString()=="0"?true:false);
						DataGrid9.Columns[16].Visible=(read["i5"].ToString()=="0"?true:false);
						DataGrid9.Columns[17].Visible=(read["i6"].ToString()=="0"?true:false);
						DataGrid9.Columns[18].Visible=(read["i7"].ToString()=="0"?true:false);
						DataGrid9.Columns[19].Visible=(read["i8"].ToString()=="0"?true:false);
						DataGrid9.Columns[20].Visible=(read["i9"].ToString()=="0"?true:false);
						DataGrid9.Columns[21].Visible=(read["i10"].ToString()=="0"?true:false);
						DataGrid9.Columns[22].Visible=(read["i11"].ToString()=="0"?true:false);
						DataGrid9.Columns[23].Visible=(read["i12"].ToString()=="0"?true:false);
						DataGrid9.Columns[24].Visible=(read["i13"].ToString()=="0"?true:false);
						DataGrid9.Columns[25].Visible=(read["i14"].ToString()=="0"?true:false);
						DataGrid9.Columns[26].Visible=(read["i15"].ToString()=="0"?true:false);
						DataGrid9.Columns[27].Visible=(read["i16"].ToString()=="0"?true:false);
						DataGrid9.Columns[28].Visible=(read["i17"].ToString()=="0"?true:false);
						DataGrid9.Columns[29].Visible=(read["i18"].ToString()=="0"?true:false);
						DataGrid9.Columns[30].Visible=(read["i19"].ToString()=="0"?true:false);
						DataGrid9.Columns[31].Visible=(read["i20"].ToString()=="0"?true:false);
						DataGrid9.Columns[32].Visible=(read["i21"].ToString()=="0"?true:false);
						DataGrid9.Columns[33].Visible=(read["i22"].ToString()=="0"?true:false);
						DataGrid9.Columns[34].Visible=(read["i23"].ToString()=="0"?true:false);
						DataGrid9.Columns[35].Visible=(read["i24"].ToString()=="0"?true:false);
						DataGrid9.Columns[36].Visible=(read["i25"].ToString()=="0"?true:false);
						DataGrid9.Columns[37].Visible=(read["i31"].ToString()=="0"?true:false);
						DataGrid9.Columns[38].Visible=(read["i32"].ToString()=="0"?true:false);
						DataGrid9.Columns[39].Visible=(read["i33"].ToString()=="0"?true:false);
						DataGrid9.Columns[40].Visible=(read["i34"].ToString()=="0"?true:false);
						// Grid 9 widths in pixels.
						DataGrid9.Columns[3].HeaderStyle.Width=Convert.ToInt32(read["w1"].ToString());
						DataGrid9.Columns[4].HeaderStyle.Width=Convert.ToInt32(read["w2"].ToString());
						DataGrid9.Columns[5].HeaderStyle.Width=Convert.ToInt32(read["w3"].ToString());
						DataGrid9.Columns[6].HeaderStyle.Width=Convert.ToInt32(read["w4"].ToString());
						DataGrid9.Columns[7].HeaderStyle.Width=Convert.ToInt32(read["w26"].ToString());
						DataGrid9.Columns[8].HeaderStyle.Width=Convert.ToInt32(read["w27"].ToString());
						DataGrid9.Columns[9].HeaderStyle.Width=Convert.ToInt32(read["w28"].ToString());
						DataGrid9.Columns[10].HeaderStyle.Width=Convert.ToInt32(read["w29"].ToString());
						DataGrid9.Columns[11].HeaderStyle.Width=Convert.ToInt32(read["w30"].ToString());
						// Shared wlu1 width for grid 9's lookup columns.
						DataGrid9.Columns[12].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid9.Columns[13].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid9.Columns[14].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid9.Columns[15].HeaderStyle.Width=Convert.ToInt32(read["wlu1"].ToString());
						DataGrid9.Columns[16].HeaderStyle.Width=Convert.ToInt32(read["w5"].ToString());
						DataGrid9.Columns[17].HeaderStyle.Width=Convert.ToInt32(read["w6"].ToString());
						DataGrid9.Columns[18].HeaderStyle.Width=Convert.ToInt32(read["w7"].ToString());
						DataGrid9.Columns[19].HeaderStyle.Width=Convert.ToInt32(read["w8"].ToString());
						DataGrid9.Columns[20].HeaderStyle.Width=Convert.ToInt32(read["w9"].ToString());
						DataGrid9.Columns[21].HeaderStyle.Width=Convert.ToInt32(read["w10"].ToString());
						DataGrid9.Columns[22].HeaderStyle.Width=Convert.ToInt32(read["w11"].ToString());
						DataGrid9.Columns[23].HeaderStyle.Width=Convert.ToInt32(read["w12"].ToString());
						DataGrid9.Columns[24].HeaderStyle.Width=Convert.ToInt32(read["w13"].ToString());
						DataGrid9.Columns[25].HeaderStyle.Width=Convert.ToInt32(read["w14"].ToString());
						DataGrid9.Columns[26].HeaderStyle.Width=Convert.ToInt32(read["w15"].ToString());
						DataGrid9.Columns[27].HeaderStyle.Width=Convert.ToInt32(read["w16"].ToString());
						DataGrid9.Columns[28].HeaderStyle.Width=Convert.ToInt32(read["w17"].ToString());
						DataGrid9.Columns[29].HeaderStyle.Width=Convert.ToInt32(read["w18"].ToString());
						DataGrid9.Columns[30].HeaderStyle.Width=Convert.ToInt32(read["w19"].ToString());
						DataGrid9.Columns[31].HeaderStyle.Width=Convert.ToInt32(read["w20"].ToString());
						DataGrid9.Columns[32].HeaderStyle.Width=Convert.ToInt32(read["w21"].ToString());
						DataGrid9.Columns[33].HeaderStyle.Width=Convert.ToInt32(read["w22"].ToString());
						DataGrid9.Columns[34].HeaderStyle.Width=Convert.ToInt32(read["w23"].ToString());
						DataGrid9.Columns[35].HeaderStyle.Width=Convert.ToInt32(read["w24"].ToString());
						DataGrid9.Columns[36].HeaderStyle.Width=Convert.ToInt32(read["w25"].ToString());
						DataGrid9.Columns[37].HeaderStyle.Width=Convert.ToInt32(read["w31"].ToString());
						DataGrid9.Columns[38].HeaderStyle.Width=Convert.ToInt32(read["w32"].ToString());
						DataGrid9.Columns[39].HeaderStyle.Width=Convert.ToInt32(read["w33"].ToString());
						DataGrid9.Columns[40].HeaderStyle.Width=Convert.ToInt32(read["w34"].ToString());
						// Grid 9's columns 0, 1 and 41 are hidden.
						DataGrid9.Columns[0].Visible=false;
						DataGrid9.Columns[1].Visible=false;
						DataGrid9.Columns[41].Visible=false;
					}
				}
				// Reached only when every row applied without an exception; the catch below
				// handles the other path.
				read.Close();
			}
			catch(Exception err)
			{
				// read is still null when ExecuteReader itself threw, so the null check avoids a
				// second exception inside the catch.
				if (read!=null) read.Close();
				// Shows the error and lets the page carry on. Settings applied before the failure
				// stay, and BindDbGrid still binds the grid afterwards.
				Msg.Text=err.Message.ToString();
			}
			
		}

		
		/// <summary>
		/// InitializeComponent attaches the Click, SelectedIndexChanged and Load handlers before
		/// base.OnInit runs. They are therefore in place before the page raises Load and the
		/// postback events.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Runs the base Init processing after the handlers are attached.
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			this.Button5.Click += new System.EventHandler(this.Button5_Click);
			this.Button6.Click += new System.EventHandler(this.Button6_Click);
			this.Button7.Click += new System.EventHandler(this.Button7_Click);
			this.Button8.Click += new System.EventHandler(this.Button8_Click);
			this.Button9.Click += new System.EventHandler(this.Button9_Click);
			this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each tab handler shows its own panel and hides the other eight. The grids are not
		/// rebound, so the panel shows what was bound on the first request and carried over the
		/// postback.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Panel1 becomes visible; Panel10 is left as it is.
			Panel1.Visible=true;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Makes Panel2 the only visible tab panel among Panel1 to Panel9.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			// The clicked tab's panel is the only one set to true; every other panel from 1 to 9
			// is set to false explicitly.
			Panel2.Visible=true;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel3 and hides the rest of Panel1 to Panel9.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=true;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel4 and hides the other tab panels.
		/// </summary>
		private void Button4_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=true;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel5; the click only changes visibility and runs no query.
		/// </summary>
		private void Button5_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=true;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel6 and hides the other eight tab panels.
		/// </summary>
		private void Button6_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=true;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel7 and hides the others.
		/// </summary>
		private void Button7_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=true;
			Panel8.Visible=false;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel8 and hides the others.
		/// </summary>
		private void Button8_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=true;
			Panel9.Visible=false;
		}

		/// <summary>
		/// Shows Panel9 and hides Panel1 to Panel8.
		/// </summary>
		private void Button9_Click(object sender, System.EventArgs e)
		{
			Panel1.Visible=false;
			Panel2.Visible=false;
			Panel3.Visible=false;
			Panel4.Visible=false;
			Panel5.Visible=false;
			Panel6.Visible=false;
			Panel7.Visible=false;
			Panel8.Visible=false;
			Panel9.Visible=true;
		}

		/// <summary>
		/// This hides the DataGrid1 columns that TalbeTra_limit lists for table tbname and the
		/// signed-in employee. It only ever hides, so a column still visible after this call was
		/// not listed. It must run after showlabel for the same grid; see the call in Page_Load.
		/// </summary>
		private void voidLimit1(string tbname)
		{
			// Null until the query runs. The finally block below calls Close on it, so it must be
			// assigned before anything can throw.
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Selects every limit row for this table and the signed-in employee.
				// Session["Name"] must be set, and both values have their quotes doubled.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				// There is no catch in this method, so a query error propagates out of Page_Load.
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				// Each row names one restricted column in Tc. Several rows hide several columns,
				// and a repeated Tc is harmless.
				while(read.Read())
				{
					// Tc must match exactly and case-sensitively. A value outside the codes below,
					// such as "C1" or "c35", hides nothing.
					if (read["Tc"].ToString()=="c1")
					{
						// c1 maps to column 3, the same index showlabel gives the c1 header.
						DataGrid1.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid1.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid1.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid1.Columns[6].Visible=false;
					}
					// c26 to c30 map to columns 7 to 11, matching the header map in showlabel.
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid1.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid1.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid1.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid1.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid1.Columns[11].Visible=false;
					}
					// Lookup columns are named lu1 to lu4 here, not clu1 to clu4 as in
					// TalbeTra_Tabname. A limit row with Tc = "lu2" hides column 13.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid1.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid1.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid1.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid1.Columns[15].Visible=false;
					}
					// c5 to c25 map to columns 16 to 36. For example, c10 hides column 21.
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid1.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid1.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid1.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid1.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid1.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid1.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid1.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid1.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid1.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid1.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid1.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid1.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid1.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid1.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid1.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid1.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid1.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid1.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid1.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid1.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid1.Columns[36].Visible=false;
					}
					// c31 to c34 map to the last data columns, 37 to 40.
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid1.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid1.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid1.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid1.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				// Closes the reader whether or not a row matched.
				read.Close();
			}
			
		}

		/// <summary>
		/// Same as voidLimit1 but for DataGrid2: hides the columns that TalbeTra_limit lists for
		/// this table and employee. It must run after showlabel(dt, 2), so the table settings
		/// cannot turn a restricted column back on.
		/// </summary>
		private void voidLimit2(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Limit rows are matched on both Tname and employee; rows for other employees have
				// no effect.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// Codes map to DataGrid2 columns exactly as in voidLimit1: c1-c4 to 3-6,
					// c26-c30 to 7-11, lu1-lu4 to 12-15, c5-c25 to 16-36, c31-c34 to 37-40.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid2.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid2.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid2.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid2.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid2.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid2.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid2.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid2.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid2.Columns[11].Visible=false;
					}
					// lu1 hides DataGrid2 column 12 on its own, even though showlabel treats
					// columns 12 to 15 as one group.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid2.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid2.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid2.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid2.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid2.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid2.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid2.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid2.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid2.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid2.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid2.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid2.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid2.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid2.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid2.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid2.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid2.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid2.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid2.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid2.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid2.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid2.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid2.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid2.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid2.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid2.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid2.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid2.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid2.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				// The reader is closed in finally so the connection helper's reader is released on
				// both paths.
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid3 columns restricted for the employee; called right after BindDbGrid(3,
		/// ...).
		/// </summary>
		private void voidLimit3(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Uses the third tab's linked table name as Tname.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, a row with Tc = "c2" hides DataGrid3 column 4.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid3.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid3.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid3.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid3.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid3.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid3.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid3.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid3.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid3.Columns[11].Visible=false;
					}
					// lu1 to lu4 hide DataGrid3 columns 12 to 15 one at a time.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid3.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid3.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid3.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid3.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid3.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid3.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid3.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid3.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid3.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid3.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid3.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid3.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid3.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid3.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid3.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid3.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid3.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid3.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid3.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid3.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid3.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid3.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid3.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid3.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid3.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid3.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid3.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid3.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid3.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid4 columns restricted for the employee, using the fourth tab's table name.
		/// </summary>
		private void voidLimit4(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// The employee value comes from Session["Name"]; a missing entry throws before the
				// query is built.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, Tc = "c3" hides DataGrid4 column 5.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid4.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid4.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid4.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid4.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid4.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid4.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid4.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid4.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid4.Columns[11].Visible=false;
					}
					// Lookup codes for DataGrid4, mapped to columns 12 to 15.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid4.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid4.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid4.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid4.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid4.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid4.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid4.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid4.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid4.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid4.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid4.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid4.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid4.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid4.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid4.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid4.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid4.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid4.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid4.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid4.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid4.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid4.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid4.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid4.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid4.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid4.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid4.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid4.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid4.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid5 columns restricted for the employee. It only ever sets Visible to false,
		/// so columns the table settings hid stay hidden.
		/// </summary>
		private void voidLimit5(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Matches Tname to the fifth tab's linked table name.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, Tc = "c26" hides DataGrid5 column 7.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid5.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid5.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid5.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid5.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid5.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid5.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid5.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid5.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid5.Columns[11].Visible=false;
					}
					// Lookup codes for DataGrid5.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid5.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid5.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid5.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid5.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid5.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid5.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid5.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid5.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid5.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid5.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid5.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid5.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid5.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid5.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid5.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid5.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid5.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid5.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid5.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid5.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid5.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid5.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid5.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid5.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid5.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid5.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid5.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid5.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid5.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid6 columns restricted for the employee on the sixth tab.
		/// </summary>
		private void voidLimit6(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Limit rows for the sixth linked table and the current employee.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, Tc = "c4" hides DataGrid6 column 6.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid6.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid6.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid6.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid6.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid6.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid6.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid6.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid6.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid6.Columns[11].Visible=false;
					}
					// Lookup codes for DataGrid6.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid6.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid6.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid6.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid6.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid6.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid6.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid6.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid6.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid6.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid6.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid6.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid6.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid6.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid6.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid6.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid6.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid6.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid6.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid6.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid6.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid6.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid6.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid6.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid6.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid6.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid6.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid6.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid6.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid6.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid7 columns restricted for the employee on the seventh tab.
		/// </summary>
		private void voidLimit7(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Limit rows for the seventh linked table and the current employee.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, Tc = "c25" would hide DataGrid7 column 36.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid7.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid7.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid7.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid7.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid7.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid7.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid7.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid7.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid7.Columns[11].Visible=false;
					}
					// Lookup codes for DataGrid7.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid7.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid7.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid7.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid7.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid7.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid7.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid7.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid7.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid7.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid7.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid7.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid7.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid7.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid7.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid7.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid7.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid7.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid7.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid7.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid7.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid7.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid7.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid7.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid7.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid7.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid7.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid7.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid7.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid7.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid8 columns restricted for the employee on the eighth tab.
		/// </summary>
		private void voidLimit8(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Limit rows for the eighth linked table and the current employee.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, Tc = "c34" would hide DataGrid8 column 40.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid8.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid8.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid8.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid8.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid8.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid8.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid8.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid8.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid8.Columns[11].Visible=false;
					}
					// Lookup codes for DataGrid8.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid8.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid8.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid8.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid8.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid8.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid8.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid8.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid8.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid8.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid8.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid8.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid8.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid8.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid8.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid8.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid8.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid8.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid8.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid8.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid8.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid8.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid8.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid8.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid8.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid8.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid8.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid8.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid8.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid8.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// Hides DataGrid9 columns restricted for the employee on the ninth tab.
		/// </summary>
		private void voidLimit9(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string strsql;
				// Limit rows for the ninth linked table and the current employee.
				strsql="select * from TalbeTra_limit where Tname='"+tbname.Replace("'","''")+"' and employee='"+Session["Name"].ToString().Replace("'","''")+"'";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn,strsql);
				while(read.Read())
				{
					// For example, Tc = "c31" hides DataGrid9 column 37.
					if (read["Tc"].ToString()=="c1")
					{
						DataGrid9.Columns[3].Visible=false;
					}
					if (read["Tc"].ToString()=="c2")
					{
						DataGrid9.Columns[4].Visible=false;
					}
					if (read["Tc"].ToString()=="c3")
					{
						DataGrid9.Columns[5].Visible=false;
					}
					if (read["Tc"].ToString()=="c4")
					{
						DataGrid9.Columns[6].Visible=false;
					}
					if (read["Tc"].ToString()=="c26")
					{
						DataGrid9.Columns[7].Visible=false;
					}
					if (read["Tc"].ToString()=="c27")
					{
						DataGrid9.Columns[8].Visible=false;
					}
					if (read["Tc"].ToString()=="c28")
					{
						DataGrid9.Columns[9].Visible=false;
					}
					if (read["Tc"].ToString()=="c29")
					{
						DataGrid9.Columns[10].Visible=false;
					}
					if (read["Tc"].ToString()=="c30")
					{
						DataGrid9.Columns[11].Visible=false;
					}
					// Lookup codes for DataGrid9.
					if (read["Tc"].ToString()=="lu1")
					{
						DataGrid9.Columns[12].Visible=false;
					}
					if (read["Tc"].ToString()=="lu2")
					{
						DataGrid9.Columns[13].Visible=false;
					}
					if (read["Tc"].ToString()=="lu3")
					{
						DataGrid9.Columns[14].Visible=false;
					}
					if (read["Tc"].ToString()=="lu4")
					{
						DataGrid9.Columns[15].Visible=false;
					}
					if (read["Tc"].ToString()=="c5")
					{
						DataGrid9.Columns[16].Visible=false;
					}
					if (read["Tc"].ToString()=="c6")
					{
						DataGrid9.Columns[17].Visible=false;
					}
					if (read["Tc"].ToString()=="c7")
					{
						DataGrid9.Columns[18].Visible=false;
					}
					if (read["Tc"].ToString()=="c8")
					{
						DataGrid9.Columns[19].Visible=false;
					}
					if (read["Tc"].ToString()=="c9")
					{
						DataGrid9.Columns[20].Visible=false;
					}
					if (read["Tc"].ToString()=="c10")
					{
						DataGrid9.Columns[21].Visible=false;
					}
					if (read["Tc"].ToString()=="c11")
					{
						DataGrid9.Columns[22].Visible=false;
					}
					if (read["Tc"].ToString()=="c12")
					{
						DataGrid9.Columns[23].Visible=false;
					}
					if (read["Tc"].ToString()=="c13")
					{
						DataGrid9.Columns[24].Visible=false;
					}
					if (read["Tc"].ToString()=="c14")
					{
						DataGrid9.Columns[25].Visible=false;
					}
					if (read["Tc"].ToString()=="c15")
					{
						DataGrid9.Columns[26].Visible=false;
					}
					if (read["Tc"].ToString()=="c16")
					{
						DataGrid9.Columns[27].Visible=false;
					}
					if (read["Tc"].ToString()=="c17")
					{
						DataGrid9.Columns[28].Visible=false;
					}
					if (read["Tc"].ToString()=="c18")
					{
						DataGrid9.Columns[29].Visible=false;
					}
					if (read["Tc"].ToString()=="c19")
					{
						DataGrid9.Columns[30].Visible=false;
					}
					if (read["Tc"].ToString()=="c20")
					{
						DataGrid9.Columns[31].Visible=false;
					}
					if (read["Tc"].ToString()=="c21")
					{
						DataGrid9.Columns[32].Visible=false;
					}
					if (read["Tc"].ToString()=="c22")
					{
						DataGrid9.Columns[33].Visible=false;
					}
					if (read["Tc"].ToString()=="c23")
					{
						DataGrid9.Columns[34].Visible=false;
					}
					if (read["Tc"].ToString()=="c24")
					{
						DataGrid9.Columns[35].Visible=false;
					}
					if (read["Tc"].ToString()=="c25")
					{
						DataGrid9.Columns[36].Visible=false;
					}
					if (read["Tc"].ToString()=="c31")
					{
						DataGrid9.Columns[37].Visible=false;
					}
					if (read["Tc"].ToString()=="c32")
					{
						DataGrid9.Columns[38].Visible=false;
					}
					if (read["Tc"].ToString()=="c33")
					{
						DataGrid9.Columns[39].Visible=false;
					}
					if (read["Tc"].ToString()=="c34")
					{
						DataGrid9.Columns[40].Visible=false;
					}
				}
			}
			finally
			{
				read.Close();
			}
			
		}

		/// <summary>
		/// This hides DataGrid1 and Button1 when Melvovex_TalbeTra_Employee has no matching row for
		/// table tbname and the employee in Session["Name"]. It never makes them visible, so a tab
		/// hidden here stays hidden for the rest of the request.
		/// </summary>
		private void voidsee1(string tbname)
		{
			// Null until the query runs; the finally block closes it.
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				// Because of the OR, any row with Tabname='*' matches whoever the employee is.
				// Otherwise Tabname must contain tbname as a substring and the name must match.
				// For example, tbname "Acct" matches a Tabname of "Acct,Order". A % or _ inside
				// tbname acts as a LIKE wildcard.
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"') ";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				// Only the existence of a first row is checked; the content of the row is never
				// read.
				if (!read.Read())
				{
					DataGrid1.Visible=false;
					Button1.Visible=false;
				}
			}
			finally
			{
				// Closes the reader on both the visible and the hidden path.
				read.Close();
			}
		}

		/// <summary>
		/// Same access check as voidsee1, applied to DataGrid2 and Button2.
		/// </summary>
		private void voidsee2(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				// The same wildcard and substring rules as voidsee1 decide whether a row exists.
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				// With no matching row, the second tab's grid and button are hidden.
				if (!read.Read())
				{
					DataGrid2.Visible=false;
					Button2.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}

		/// <summary>
		/// Access check for the third tab: hides DataGrid3 and Button3 when no
		/// Melvovex_TalbeTra_Employee row matches.
		/// </summary>
		private void voidsee3(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				// No row found means the third tab disappears.
				if (!read.Read())
				{
					DataGrid3.Visible=false;
					Button3.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}

		/// <summary>
		/// Access check for the fourth tab, hiding DataGrid4 and Button4 when nothing matches.
		/// </summary>
		private void voidsee4(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				if (!read.Read())
				{
					DataGrid4.Visible=false;
					Button4.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}

		/// <summary>
		/// Access check for the fifth tab, hiding DataGrid5 and Button5 when nothing matches.
		/// </summary>
		private void voidsee5(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				if (!read.Read())
				{
					DataGrid5.Visible=false;
					Button5.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}
		/// <summary>
		/// Access check for the sixth tab, hiding DataGrid6 and Button6 when nothing matches.
		/// </summary>
		private void voidsee6(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				if (!read.Read())
				{
					DataGrid6.Visible=false;
					Button6.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}
		/// <summary>
		/// Access check for the seventh tab, hiding DataGrid7 and Button7 when nothing matches.
		/// </summary>
		private void voidsee7(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				if (!read.Read())
				{
					DataGrid7.Visible=false;
					Button7.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}
		/// <summary>
		/// Access check for the eighth tab, hiding DataGrid8 and Button8 when nothing matches.
		/// </summary>
		private void voidsee8(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				if (!read.Read())
				{
					DataGrid8.Visible=false;
					Button8.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}
		/// <summary>
		/// Access check for the ninth tab, hiding DataGrid9 and Button9 when nothing matches.
		/// </summary>
		private void voidsee9(string tbname)
		{
			System.Data.OleDb.OleDbDataReader read=null;
			try
			{
				string sqlsee;
				sqlsee="select * from Melvovex_TalbeTra_Employee where (Tabname='*') or ( Tabname like '%"+tbname.Replace("'","''")+"%' and Melvovex_TalbeTra_Name='"+Session["Name"].ToString().Replace("'","''")+"')";
				read=CrmWinLib.DataBases.OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sqlsee);
				// A single row anywhere in the table with Tabname='*' is enough to keep this tab
				// visible.
				if (!read.Read())
				{
					DataGrid9.Visible=false;
					Button9.Visible=false;
				}
			}
			finally
			{
				read.Close();
			}
		}

	
	}
}
