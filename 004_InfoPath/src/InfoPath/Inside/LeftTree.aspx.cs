/*
 * Builds the left navigation TreeView from the tree items assigned to the current application.
 * BindTree loads every matching AD_TreeItem row in one query, ordered by odr, and TreeRecursive
 * then walks that table in memory. Each row with Fid 0 becomes a root node, and each node's
 * children are the rows whose Fid equals that node's id. Each node links to its own url when one
 * is given; otherwise the link is chosen from the row's ctype (and for ctype 301 also from
 * fvalue). A failure anywhere in loading is logged, and the tree is left as far as it was built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using CrmWinWebLib.Constants;
using CrmWinLib.DataBases;

namespace InfoPath.Inside
{
	/// <summary>
	/// 树列表
	/// </summary>
	public class LeftTree : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
	
		protected InfoPath.Include.Css Css1;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label lbldesktop;
		protected System.Web.UI.WebControls.Image Image2;
		protected System.Web.UI.WebControls.Label lblcontrolpanel;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TreeView TreeView1;

		
		#region 加载事件
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Both labels are localized from the session language table only on the first
				// request.
				lbldesktop.Text=Langs.GetLang("Desktop",(Dictionary<string,string>)Session["Langs"]);
				lblcontrolpanel.Text=Langs.GetLang("configUser",(Dictionary<string,string>)Session["Langs"]);
				CrmWinWebLib.Utils.StringFormat.IsDefault();
				BindTree();
			}
		}

		

		//绑定
		private void BindTree()
		{
			try
			{
				string sqltext="select * from [AD_TreeItem] as t,AD_TreeInApplication as a where t.id=a.TreeID";
				// The application id is the part of Session["App"] before the first '$', for
				// example "A1" from "A1$x". Without a '$', IndexOf returns -1 and Substring
				// throws, which the catch below logs.
				sqltext=sqltext+" and ApplicationID='"+Session["App"].ToString().Substring(0,Session["App"].ToString().IndexOf('$')).Replace("'","''")+"' order by odr";
				OleDbDataAdapter da=new OleDbDataAdapter(sqltext,Db.Conn);
				DataTable dt=new DataTable();
				da.Fill(dt);
				// Starts at parent id 0, so only rows with Fid 0 become roots; rows whose Fid
				// matches no loaded id never appear.
				TreeRecursive(TreeView1.Nodes,dt,0);
				// The tree starts fully collapsed.
				TreeView1.CollapseAll();
				
			}
			catch(Exception ex)
			{
				LogDB.WriteDBLog(ex.ToString(),"Exception","CrmWinWebLib.DAO.PageDBUtil.ShowGrid()","");
			}
		}

		//遍历
		private void TreeRecursive(TreeNodeCollection treeNodeCollection,DataTable dt,int pid)   
		{
			string expression=string.Format("Fid={0}",pid);;
			// The Fid filter picks this level's rows from the already loaded table, so the whole
			// tree needs no further query.
			DataRow[] rows=dt.Select(expression);
			foreach(DataRow r in rows)
			{
				TreeNode node=new TreeNode();
				node.Text=r["name"].ToString();
				node.Value=r["id"].ToString();
				node.ToolTip=r["name"].ToString();
				// Rows with an empty imgUrl keep the tree's default image.
				if(r["imgUrl"].ToString()!="")
				{
					node.ImageUrl=r["imgUrl"].ToString();
				}
				//节点链接
				if(r["url"].ToString().Length>5)
				{
					node.NavigateUrl=r["url"].ToString();
				}
				else
				{
					// The checks run in order, and the first match sets the link: ctype below 11
					// goes to WelRedi, 11 to 19 to ContentList, 21 to 29 to GridContent, then 31,
					// 200, 300, 41 and the 301 cases. For example, ctype 15 goes to ContentList. A
					// ctype of exactly 20 or 30, or a 301 with some other fvalue, leaves the node
					// without a link.
					if(Convert.ToInt32(r["ctype"].ToString())<11)
					{
						int  index=Convert.ToInt32(r["ctype"].ToString());
							node.NavigateUrl=string.Format("../Include/WelRedi.aspx?Tname={0}&ctype={1}&name={2}",r["ename"].ToString(),r["ctype"].ToString(),r["name"].ToString());

					}
					else if (Convert.ToInt32(r["ctype"].ToString())<20 && Convert.ToInt32(r["ctype"].ToString())>10)
					{
						// The FormID passed in the link is looked up from FormTemplete by the
						// row's ename.
						node.NavigateUrl=string.Format("../FormTemplete/ContentList.aspx?FormName={0}&FormID={1}",r["ename"].ToString(),PageDBUtil.GetNameByID(r["ename"].ToString(),"FormName","FormID","FormTemplete"));
					}
						//报表
					else if (Convert.ToInt32(r["ctype"].ToString())>20 && Convert.ToInt32(r["ctype"].ToString())<30)
					{
						node.NavigateUrl=string.Format("../DataGridTemplete/GridContent.aspx?Tname={0}",r["ename"].ToString());
					}
						//动态表单
					else if(Convert.ToInt32(r["ctype"].ToString())==31)
					{
						node.NavigateUrl=string.Format("../ExcelForm/ExForm.aspx?Tname={0}",r["ename"].ToString());
					}
						//sql联合查询
					else if(Convert.ToInt32(r["ctype"].ToString())==200)
					{
						node.NavigateUrl=string.Format("../Include/InfopathSQL.aspx?id={0}&script={1}",r["id"].ToString(),r["name"].ToString());
					}
						//饼图底部挂接sql联合查询
					else if(Convert.ToInt32(r["ctype"].ToString())==300)
					{
						// Only these chart links open in a new window.
						node.Target="_blank";
						node.NavigateUrl=string.Format("../Include/InfopathDChart.aspx?tname={0}&name={1}&fl={2}&fv={3}&ula={4}",r["tname"].ToString(),r["name"].ToString(),r["flabel"].ToString(),r["fvalue"].ToString(),r["ula"].ToString());
					}
						//预上报
					else if(Convert.ToInt32(r["ctype"].ToString())==41)
					{
						node.NavigateUrl=string.Format("../Include/InfoAj.aspx?FormName={0}&FormID={1}",r["name"].ToString(),PageDBUtil.GetNameByID(r["name"].ToString(),"FormName","FormID","Aj_Form"));
					}
					else if (Convert.ToInt32(r["ctype"].ToString())==301 && r["fvalue"].ToString()=="Single")
					{
						node.NavigateUrl=string.Format("../Chart/SingleChart.aspx?ID={0}",r["ename"].ToString());
					}
					else if(Convert.ToInt32(r["ctype"].ToString())==301 && r["fvalue"].ToString()=="CrossTable")
					{
						node.NavigateUrl=string.Format("../Chart/CrossTabChart.aspx?ID={0}",r["ename"].ToString());
					}
					else if(Convert.ToInt32(r["ctype"].ToString())==301 && r["fvalue"].ToString()=="MultiSeries")
					{
						node.NavigateUrl=string.Format("../Chart/MultiSeriesChart.aspx?ID={0}",r["ename"].ToString());
					}
					else if(Convert.ToInt32(r["ctype"].ToString())==301 && r["fvalue"].ToString()=="Click")
					{
						node.NavigateUrl=string.Format("../Chart/ClickChart.aspx?ID={0}",r["ename"].ToString());
					}

				}

				treeNodeCollection.Add(node);
				// The node's own id becomes the parent id for the next level, so the recursion
				// goes depth first.
				TreeRecursive(node.ChildNodes,dt,Convert.ToInt32(node.Value));
				
			}
			
		}
		#endregion

		protected void TreeView1_SelectedNodeChanged(object sender, System.EventArgs e)
		{
		}
	}
}
