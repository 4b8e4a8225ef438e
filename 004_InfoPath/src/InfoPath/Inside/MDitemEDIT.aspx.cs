/*
 * Loads, edits and saves the field layout of one record type, chosen by the ename query value. On
 * the first request Page_Load fills the sixteen config-type lists from
 * Melvovex_TalbeTra_Configtype. It then reads the newest TalbeTra_Tabname row for that name into
 * the controls, also reads the TalbeTra_TabnameDetail row when AD_TreeItem gives the type "5", and
 * binds the TalbeTra_Calc grid. Either save button posts back to Button1_Click, which writes the
 * controls back with one UPDATE, or two for type "5". The lists must be filled before the row is
 * read, because reading selects list items by their stored values. Text from controls and the
 * query string passes through SqlText before it is placed between quotes in SQL.
 */
#region

using System;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using FredCK.FCKeditorV2;

#endregion

namespace InfoPath.Inside
{
    /// <summary>
    /// Edits the layout of one record type, named by the ename query value. The main fields are
    /// stored in TalbeTra_Tabname and the detail-line fields in TalbeTra_TabnameDetail. The page also
    /// lists and deletes that type's TalbeTra_Calc rules.
    /// </summary>
    public class MDitemEDIT : Page
    {
        protected HtmlForm form1;
        protected Include.Css Css1;
        /// <summary>
        /// Shows the name being edited. Page_Load fills it with the HTML-encoded ename on the first
        /// request.
        /// </summary>
        protected Label Label40;
        /// <summary>
        /// Save button. InitializeComponent attaches Button1_Click to its Click event, which builds
        /// and runs the UPDATE for the current ename.
        /// </summary>
        protected Button Button1;
        /// <summary>
        /// btnHtmTemp_Click sends the browser to HtmTemp.aspx with the same ename value in its
        /// query string.
        /// </summary>
        protected Button btnHtmTemp;
        /// <summary>
        /// Button3_Click leaves the editor for the tree page without saving anything.
        /// </summary>
        protected Button Button3;
        /// <summary>
        /// Status line. showlist, ReadData and ReadDataDetail write an exception message here when
        /// their query or control filling fails, and Button1_Click writes its success text here. A
        /// later write replaces an earlier one, so on the first request only the last error stays
        /// visible.
        /// </summary>
        protected Label Msg;
        protected Label Label14;
        /// <summary>
        /// c1 to c25 each come with a checkbox i and a list w of the same number. ReadData loads
        /// them from the columns of the same names in TalbeTra_Tabname, and Button1_Click writes
        /// them back: text and list values as quoted strings, the checkbox as an unquoted 1 or 0.
        /// </summary>
        protected TextBox c1;
        protected Label Label1;
        protected CheckBox i1;
        protected DropDownList w1;
        protected TextBox c2;
        protected Label Label32;
        protected CheckBox i2;
        protected DropDownList w2;
        /// <summary>
        /// Labelc2 is shown only when whattype returns "4". Page_Load hides it first and then
        /// decides.
        /// </summary>
        protected Label Labelc2;
        protected TextBox c3;
        protected Label Label33;
        protected CheckBox i3;
        protected DropDownList w3;
        protected TextBox c4;
        protected Label Label34;
        protected CheckBox i4;
        protected DropDownList w4;
        protected TextBox c5;
        protected Label Label35;
        protected CheckBox i5;
        protected DropDownList w5;
        protected TextBox c6;
        protected Label Label36;
        protected CheckBox i6;
        protected DropDownList w6;
        protected TextBox c7;
        protected Label Label37;
        protected CheckBox i7;
        protected DropDownList w7;
        protected TextBox c8;
        protected Label Label38;
        protected CheckBox i8;
        protected DropDownList w8;
        protected TextBox c9;
        protected Label Label39;
        protected CheckBox i9;
        protected DropDownList w9;
        protected TextBox c10;
        protected Label Label2;
        protected CheckBox i10;
        protected DropDownList w10;
        protected TextBox c11;
        protected Label Label3;
        protected CheckBox i11;
        protected DropDownList w11;
        protected TextBox c12;
        protected Label Label4;
        protected CheckBox i12;
        protected DropDownList w12;
        protected TextBox c13;
        protected Label Label5;
        protected CheckBox i13;
        protected DropDownList w13;
        protected TextBox c14;
        protected Label Label6;
        protected CheckBox i14;
        protected DropDownList w14;
        /// <summary>
        /// Labelc14 starts visible and is hidden by Page_Load for types "4" and "6". It therefore
        /// shows for every other type, including "5" and the "1" that whattype returns for an
        /// unknown name.
        /// </summary>
        protected Label Labelc14;
        protected TextBox c15;
        protected Label Label7;
        protected CheckBox i15;
        protected DropDownList w15;
        protected TextBox c16;
        protected Label Label8;
        protected CheckBox i16;
        protected DropDownList w16;
        protected TextBox c17;
        protected Label Label9;
        protected CheckBox i17;
        protected DropDownList w17;
        protected TextBox c18;
        protected Label Label10;
        protected CheckBox i18;
        protected DropDownList w18;
        protected TextBox c19;
        protected Label Label11;
        protected CheckBox i19;
        protected DropDownList w19;
        protected TextBox c20;
        protected Label Label12;
        protected CheckBox i20;
        protected DropDownList w20;
        protected TextBox c21;
        protected Label Label13;
        protected CheckBox i21;
        protected DropDownList w21;
        /// <summary>
        /// str1 to str4 follow the same text, checkbox and list pattern as c1, with si checkboxes
        /// and sw lists. They are stored in the str, si and sw columns of the same TalbeTra_Tabname
        /// row.
        /// </summary>
        protected TextBox str1;
        protected Label Label58;
        protected CheckBox si1;
        protected DropDownList sw1;
        protected TextBox str2;
        protected Label Label59;
        protected CheckBox si2;
        protected DropDownList sw2;
        protected TextBox str3;
        protected Label Label60;
        protected CheckBox si3;
        protected DropDownList sw3;
        protected TextBox str4;
        protected Label Label61;
        protected CheckBox si4;
        protected DropDownList sw4;
        protected TextBox c22;
        protected Label Label15;
        protected CheckBox i22;
        protected DropDownList w22;
        protected TextBox c23;
        protected Label Label16;
        protected CheckBox i23;
        protected DropDownList w23;
        protected TextBox c24;
        protected Label Label17;
        protected CheckBox i24;
        protected DropDownList w24;
        protected TextBox c25;
        protected Label Label18;
        protected CheckBox i25;
        protected DropDownList w25;
        /// <summary>
        /// From c26 to c30 the i control is a list, not a checkbox. showlist fills it with config
        /// types, ReadData selects the stored type id in it, and Button1_Click saves its selected
        /// value as quoted text. The w26 to w30 lists are read and saved as for c1.
        /// </summary>
        protected TextBox c26;
        protected Label Label19;
        protected DropDownList w26;
        protected DropDownList i26;
        protected TextBox c27;
        protected Label Label20;
        protected DropDownList w27;
        protected DropDownList i27;
        protected TextBox c28;
        protected Label Label21;
        protected DropDownList w28;
        protected DropDownList i28;
        protected TextBox c29;
        protected Label Label22;
        protected DropDownList w29;
        protected DropDownList i29;
        protected TextBox c30;
        protected Label Label31;
        protected DropDownList w30;
        protected DropDownList i30;
        /// <summary>
        /// c35 to c40 use the same text, w list and config-type i list arrangement as c26 to c30.
        /// </summary>
        protected TextBox c35;
        protected Label Label62;
        protected DropDownList w35;
        protected DropDownList i35;
        protected TextBox c36;
        protected Label Label63;
        protected DropDownList w36;
        protected DropDownList i36;
        protected TextBox c37;
        protected Label Label64;
        protected DropDownList w37;
        protected DropDownList i37;
        protected TextBox c38;
        protected Label Label65;
        protected DropDownList w38;
        protected DropDownList i38;
        protected TextBox c39;
        protected Label Label66;
        protected DropDownList w39;
        protected DropDownList i39;
        protected TextBox c40;
        protected Label Label67;
        protected DropDownList w40;
        protected DropDownList i40;
        /// <summary>
        /// cb1 to cb5 have no w list. Each pairs a text box with an icb list of config types,
        /// filled by showlist and saved from its selected value.
        /// </summary>
        protected TextBox cb1;
        protected Label Label90;
        protected DropDownList icb1;
        protected TextBox cb2;
        protected Label Label91;
        protected DropDownList icb2;
        protected TextBox cb3;
        protected Label Label92;
        protected DropDownList icb3;
        protected TextBox cb4;
        protected Label Label93;
        protected DropDownList icb4;
        protected TextBox cb5;
        protected Label Label94;
        protected DropDownList icb5;
        /// <summary>
        /// c31 to c34 follow the c1 pattern and add a further text box, c31i to c34i, which is read
        /// and saved as plain text in the column of the same name.
        /// </summary>
        protected TextBox c31;
        protected Label Label23;
        protected CheckBox i31;
        protected DropDownList w31;
        protected HyperLink HyperLink1;
        /// <summary>
        /// Its TextChanged event is wired to c31i_TextChanged, whose body is empty. The value
        /// matters only when Button1_Click saves it.
        /// </summary>
        protected TextBox c31i;
        protected TextBox c32;
        protected Label Label24;
        protected CheckBox i32;
        protected DropDownList w32;
        protected TextBox c32i;
        protected TextBox c33;
        protected Label Label25;
        protected CheckBox i33;
        protected DropDownList w33;
        protected TextBox c33i;
        protected TextBox c34;
        protected Label Label26;
        protected CheckBox i34;
        protected DropDownList w34;
        protected TextBox c34i;
        /// <summary>
        /// Shows the TalbeTra_Calc rows whose tname starts with the ename. Its DeleteCommand runs
        /// DataGridFile_DeleteCommand, which reads the row Id from the first cell.
        /// </summary>
        protected DataGrid DataGridFile;
        /// <summary>
        /// clu1 to clu10 follow the c1 pattern with ilu checkboxes and wlu lists. ReadData loads
        /// the first four and the last six in two separate places, and Button1_Click saves them in
        /// the same two groups.
        /// </summary>
        protected TextBox clu1;
        protected Label Label27;
        protected CheckBox ilu1;
        protected DropDownList wlu1;
        protected TextBox clu2;
        protected Label Label28;
        protected CheckBox ilu2;
        protected DropDownList wlu2;
        protected TextBox clu3;
        protected Label Label29;
        protected CheckBox ilu3;
        protected DropDownList wlu3;
        protected TextBox clu4;
        protected Label Label30;
        protected CheckBox ilu4;
        protected DropDownList wlu4;
        protected TextBox clu5;
        protected Label Label68;
        protected CheckBox ilu5;
        protected DropDownList wlu5;
        protected TextBox clu6;
        protected Label Label69;
        protected CheckBox ilu6;
        protected DropDownList wlu6;
        protected TextBox clu7;
        protected Label Label70;
        protected CheckBox ilu7;
        protected DropDownList wlu7;
        protected TextBox clu8;
        protected Label Label71;
        protected CheckBox ilu8;
        protected DropDownList wlu8;
        protected TextBox clu9;
        protected Label Label72;
        protected CheckBox ilu9;
        protected DropDownList wlu9;
        protected TextBox clu10;
        protected Label Label73;
        protected CheckBox ilu10;
        protected DropDownList wlu10;
        /// <summary>
        /// Holds the detail-line controls D1 to D32. Page_Load hides it and shows it again only for
        /// type "5", the same type for which the detail row is read and saved.
        /// </summary>
        protected Panel Panel1;
        protected Label Label41;
        /// <summary>
        /// D1 to D32, with their Di checkboxes and Dw lists, map to the D, Di and Dw columns of the
        /// TalbeTra_TabnameDetail row whose tname is the ename followed by "Detail".
        /// </summary>
        protected TextBox D1;
        protected Label Label42;
        protected CheckBox Di1;
        protected DropDownList Dw1;
        protected HyperLink HyperLink2;
        protected TextBox D2;
        protected Label Label43;
        protected CheckBox Di2;
        protected DropDownList Dw2;
        protected TextBox D3;
        protected Label Label44;
        protected CheckBox Di3;
        protected DropDownList Dw3;
        protected TextBox D4;
        protected Label Label45;
        protected CheckBox Di4;
        protected DropDownList Dw4;
        protected TextBox D5;
        protected Label Label46;
        protected CheckBox Di5;
        protected DropDownList Dw5;
        protected TextBox D6;
        protected Label Label47;
        protected CheckBox Di6;
        protected DropDownList Dw6;
        protected TextBox D7;
        protected Label Label48;
        protected CheckBox Di7;
        protected DropDownList Dw7;
        protected TextBox D8;
        protected Label Label49;
        protected CheckBox Di8;
        protected DropDownList Dw8;
        protected TextBox D9;
        protected Label Label50;
        protected CheckBox Di9;
        protected DropDownList Dw9;
        protected TextBox D10;
        protected Label Label51;
        protected CheckBox Di10;
        protected DropDownList Dw10;
        protected TextBox D11;
        protected Label Label52;
        protected CheckBox Di11;
        protected DropDownList Dw11;
        protected TextBox D12;
        protected Label Label53;
        protected CheckBox Di12;
        protected DropDownList Dw12;
        protected TextBox D13;
        protected Label Label54;
        protected CheckBox Di13;
        protected DropDownList Dw13;
        protected TextBox D14;
        protected Label Label55;
        protected CheckBox Di14;
        protected DropDownList Dw14;
        protected TextBox D15;
        protected Label Label56;
        protected CheckBox Di15;
        protected DropDownList Dw15;
        protected TextBox D16;
        protected Label Label57;
        protected CheckBox Di16;
        protected DropDownList Dw16;
        protected TextBox D17;
        protected Label Label74;
        protected CheckBox Di17;
        protected DropDownList Dw17;
        protected TextBox D18;
        protected Label Label75;
        protected CheckBox Di18;
        protected DropDownList Dw18;
        protected TextBox D19;
        protected Label Label76;
        protected CheckBox Di19;
        protected DropDownList Dw19;
        protected TextBox D20;
        protected Label Label77;
        protected CheckBox Di20;
        protected DropDownList Dw20;
        protected TextBox D21;
        protected Label Label78;
        protected CheckBox Di21;
        protected DropDownList Dw21;
        protected TextBox D22;
        protected Label Label79;
        protected CheckBox Di22;
        protected DropDownList Dw22;
        protected TextBox D23;
        protected Label Label80;
        protected CheckBox Di23;
        protected DropDownList Dw23;
        protected TextBox D24;
        protected Label Label81;
        protected CheckBox Di24;
        protected DropDownList Dw24;
        protected TextBox D25;
        protected Label Label82;
        protected CheckBox Di25;
        protected DropDownList Dw25;
        protected TextBox D26;
        protected Label Label83;
        protected CheckBox Di26;
        protected DropDownList Dw26;
        protected TextBox D27;
        protected Label Label84;
        protected CheckBox Di27;
        protected DropDownList Dw27;
        protected TextBox D28;
        protected Label Label85;
        protected CheckBox Di28;
        protected DropDownList Dw28;
        protected TextBox D29;
        protected Label Label86;
        protected CheckBox Di29;
        protected DropDownList Dw29;
        protected TextBox D30;
        protected Label Label87;
        protected CheckBox Di30;
        protected DropDownList Dw30;
        protected TextBox D31;
        protected Label Label88;
        protected CheckBox Di31;
        protected DropDownList Dw31;
        protected TextBox D32;
        protected Label Label89;
        protected CheckBox Di32;
        protected DropDownList Dw32;
        /// <summary>
        /// InitializeComponent wires this button to Button1_Click as well, so it saves exactly as
        /// Button1 does. The empty Button2_Click further down is not the handler attached there.
        /// </summary>
        protected Button Button2;

        /// <summary>
        /// Runs on every request but does its work only on the first one. Page_Load runs before
        /// button click handlers. Reloading on a postback would overwrite the posted edits with
        /// database values before Button1_Click could save them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // IsPostBack is false only when the page is first requested; clicks on the save, back
            // and grid delete buttons come back as postbacks and skip this block.
            if (!IsPostBack)
            {
                // A missing or empty ename sends the browser back to the tree page, because every
                // query below is keyed on that value.
                if (!string.IsNullOrEmpty(Request.QueryString["ename"]))
                {
                    // HtmlEncode turns characters such as < and & in the query value into
                    // entities, so the name shows as text in the label instead of being parsed as
                    // markup.
                    Label40.Text = "当前编辑：" + HttpUtility.HtmlEncode(Request.QueryString["ename"]);
                    // showlist must run before ReadData. ReadData picks the stored ids in the i26
                    // to i30, i35 to i40 and icb lists with FindByValue. Against empty lists that
                    // returns null, the following .Selected access throws, and the catch in
                    // ReadData stops filling the remaining controls.
                    showlist();
                    ReadData(Request.QueryString["ename"]);
                    // These three settings are the defaults for types other than "4", "5" and "6":
                    // detail panel hidden, Labelc2 hidden, Labelc14 shown. Each check below
                    // changes only what its type needs.
                    Panel1.Visible = false;
                    Labelc2.Visible = false;
                    Labelc14.Visible = true;
                    // whattype runs a fresh query on each of these three calls. For type "5" the
                    // detail row is loaded and the panel shown, while the labels keep their
                    // defaults. For ctype "4" the panel stays hidden and the two labels swap; for
                    // "6" both labels are hidden.
                    if (whattype(Request.QueryString["ename"]) == "5")
                    {
                        // Called only for type "5". The D controls of other types keep whatever
                        // the markup gives them, and Button1_Click does not save them either.
                        ReadDataDetail(Request.QueryString["ename"]);
                        Panel1.Visible = true;
                    }
                    if (whattype(Request.QueryString["ename"]) == "4")
                    {
                        Labelc2.Visible = true;
                        Labelc14.Visible = false;
                    }
                    if (whattype(Request.QueryString["ename"]) == "6")
                    {
                        Labelc2.Visible = false;
                        Labelc14.Visible = false;
                    }
                    // Binds the calc rules on the first request. After a delete,
                    // DataGridFile_DeleteCommand binds again itself.
                    BindDbGridCalc();
                }
                else
                {
                    // Response.Redirect with one argument ends the current response, so nothing
                    // after it runs for this request.
                    Response.Redirect("TreeItem.aspx");
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so a value can sit between quotes in a SQL literal. For
        /// example, O'Neil becomes O''Neil and the literal reads 'O''Neil'.
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value stays null. When C# concatenates it into a statement string it becomes
            // empty, so a missing value compares the column with ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Called from Page_Load on the first request, before ReadData. ReadData and Button1_Click
        /// both rely on its option values: the stored i26 to i30, i35 to i40 and icb values are
        /// values added here.
        /// </summary>
        private void showlist()
        {
            // Every config type row becomes one option, with Melvovex_TalbeTra_Ctype as the text
            // and Melvovex_TalbeTra_id as the value. The same options go into all sixteen type
            // lists.
            string selectstr = "select * from Melvovex_TalbeTra_Configtype";
            // Clears the lists first so a repeated call does not append a second copy of every
            // option.
            i26.Items.Clear();
            i27.Items.Clear();
            i28.Items.Clear();
            i29.Items.Clear();
            i30.Items.Clear();

            i35.Items.Clear();
            i36.Items.Clear();
            i37.Items.Clear();
            i38.Items.Clear();
            i39.Items.Clear();
            i40.Items.Clear();
            icb1.Items.Clear();
            icb2.Items.Clear();
            icb3.Items.Clear();
            icb4.Items.Clear();
            icb5.Items.Clear();
            try
            {
                // If this query throws, the catch is reached before any "----" entry is added. All
                // sixteen lists then stay empty, and the later ReadData selections on them fail as
                // well when a row is found.
                OleDbDataReader objReader = OleDbHelper.ExecuteReader(Db.Conn, selectstr);

                // The "----" entry with value "0" comes first in each list. It is the default
                // selection, and a stored "0" selects it again on reading.
                i26.Items.Add(new ListItem("----", "0"));
                i27.Items.Add(new ListItem("----", "0"));
                i28.Items.Add(new ListItem("----", "0"));
                i29.Items.Add(new ListItem("----", "0"));
                i30.Items.Add(new ListItem("----", "0"));

                i35.Items.Add(new ListItem("----", "0"));
                i36.Items.Add(new ListItem("----", "0"));
                i37.Items.Add(new ListItem("----", "0"));
                i38.Items.Add(new ListItem("----", "0"));
                i39.Items.Add(new ListItem("----", "0"));
                i40.Items.Add(new ListItem("----", "0"));
                icb1.Items.Add(new ListItem("----", "0"));
                icb2.Items.Add(new ListItem("----", "0"));
                icb3.Items.Add(new ListItem("----", "0"));
                icb4.Items.Add(new ListItem("----", "0"));
                icb5.Items.Add(new ListItem("----", "0"));

                // Options keep the order in which the reader returns rows. No ORDER BY is given,
                // so that order is whatever the database produces.
                while (objReader.Read())
                {
                    // Both columns go through ToString, so a NULL Ctype gives an option with empty
                    // text whose id value can still be selected and saved.
                    i26.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i27.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i28.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i29.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i30.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));

                    i35.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i36.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i37.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i38.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i39.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    i40.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                               objReader["Melvovex_TalbeTra_id"].ToString()));
                    icb1.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                                objReader["Melvovex_TalbeTra_id"].ToString()));
                    icb2.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                                objReader["Melvovex_TalbeTra_id"].ToString()));
                    icb3.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                                objReader["Melvovex_TalbeTra_id"].ToString()));
                    icb4.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                                objReader["Melvovex_TalbeTra_id"].ToString()));
                    icb5.Items.Add(new ListItem(objReader["Melvovex_TalbeTra_Ctype"].ToString(),
                                                objReader["Melvovex_TalbeTra_id"].ToString()));
                }
                // Closed after the last row, before the lists are used by ReadData.
                objReader.Close();
            }
            catch (Exception err)
            {
                // The message from the caught exception becomes the status text. Page_Load goes on
                // with ReadData regardless.
                Msg.Text = err.Message.ToString();
            }
        }

        /// <summary>
        /// Returns the ctype of the AD_TreeItem row whose ename matches, as text, or "1" when no
        /// row matches. Page_Load compares the result with "4", "5" and "6", and Button1_Click
        /// checks it for "5" again at save time.
        /// </summary>
        private string whattype(string ename)
        {
            string selectstr = "";
            string tstr = "";
            selectstr = "select ctype from  [AD_TreeItem] where  ename='" + SqlText(ename) + "'";
            // The reader is opened outside any try block. An exception from the query leaves this
            // method and reaches the caller, and neither Page_Load nor Button1_Click has a catch
            // around the call.
            OleDbDataReader objReader = OleDbHelper.ExecuteReader(Db.Conn, selectstr);
            // If several rows share the ename, the first one the reader returns decides the type.
            if (objReader.Read())
            {
                // A NULL ctype gives "" from ToString, which matches none of the type checks and
                // so behaves like a plain type.
                tstr = objReader["ctype"].ToString();
                objReader.Close();
                // The reader is closed before returning in both branches, so no connection work is
                // left open by a normal call.
                return tstr;
            }
            else
            {
                objReader.Close();
                // "1" matches none of the checks in Page_Load or Button1_Click, so an unknown name
                // behaves like a plain type with no detail lines.
                return "1";
            }
        }

        /// <summary>
        /// Fills the main controls from one TalbeTra_Tabname row. With TOP 1 and ORDER BY id DESC,
        /// the row with the highest id for the tname is used, so the loop body runs at most once.
        /// When no row matches, the controls keep the values the markup gives them.
        /// </summary>
        private void ReadData(string ename)
        {
            string selectstr = "";
            // The ename passes through SqlText before being quoted, so an apostrophe in the name
            // stays inside the literal.
            selectstr = "select  top 1 * from  [TalbeTra_Tabname] where  tname='" + SqlText(ename) + "' order by id desc";
            try
            {
                // Opened inside the try, so a failed query is reported in Msg instead of ending
                // the request.
                OleDbDataReader objReader = OleDbHelper.ExecuteReader(Db.Conn, selectstr);
                while (objReader.Read())
                {
                    c1.Text = objReader["c1"].ToString();
                    // Any stored value other than the text "0" ticks the box. A stored 1 ticks it,
                    // 0 clears it, and a NULL gives "" and ticks it too. Button1_Click writes 1 or
                    // 0 back, so a save followed by a reload keeps the state.
                    if (objReader["i1"].ToString() != "0")
                    {
                        i1.Checked = true;
                    }
                    else
                    {
                        i1.Checked = false;
                    }
                    // FindByValue returns null when no option has the stored value. The .Selected
                    // access then throws, the catch shows the message in Msg, and every control
                    // after this point keeps its earlier value. The same holds for each list
                    // selection below.
                    w1.Items.FindByValue(objReader["w1"].ToString()).Selected = true;
                    c2.Text = objReader["c2"].ToString();
                    if (objReader["i2"].ToString() != "0")
                    {
                        i2.Checked = true;
                    }
                    else
                    {
                        i2.Checked = false;
                    }
                    w2.Items.FindByValue(objReader["w2"].ToString()).Selected = true;
                    c3.Text = objReader["c3"].ToString();
                    if (objReader["i3"].ToString() != "0")
                    {
                        i3.Checked = true;
                    }
                    else
                    {
                        i3.Checked = false;
                    }
                    w3.Items.FindByValue(objReader["w3"].ToString()).Selected = true;
                    c4.Text = objReader["c4"].ToString();
                    if (objReader["i4"].ToString() != "0")
                    {
                        i4.Checked = true;
                    }
                    else
                    {
                        i4.Checked = false;
                    }
                    w4.Items.FindByValue(objReader["w4"].ToString()).Selected = true;
                    c5.Text = objReader["c5"].ToString();
                    if (objReader["i5"].ToString() != "0")
                    {
                        i5.Checked = true;
                    }
                    else
                    {
                        i5.Checked = false;
                    }
                    w5.Items.FindByValue(objReader["w5"].ToString()).Selected = true;
                    c6.Text = objReader["c6"].ToString();
                    if (objReader["i6"].ToString() != "0")
                    {
                        i6.Checked = true;
                    }
                    else
                    {
                        i6.Checked = false;
                    }
                    w6.Items.FindByValue(objReader["w6"].ToString()).Selected = true;
                    c7.Text = objReader["c7"].ToString();
                    if (objReader["i7"].ToString() != "0")
                    {
                        i7.Checked = true;
                    }
                    else
                    {
                        i7.Checked = false;
                    }
                    w7.Items.FindByValue(objReader["w7"].ToString()).Selected = true;
                    c8.Text = objReader["c8"].ToString();
                    if (objReader["i8"].ToString() != "0")
                    {
                        i8.Checked = true;
                    }
                    else
                    {
                        i8.Checked = false;
                    }
                    w8.Items.FindByValue(objReader["w8"].ToString()).Selected = true;
                    c9.Text = objReader["c9"].ToString();
                    if (objReader["i9"].ToString() != "0")
                    {
                        i9.Checked = true;
                    }
                    else
                    {
                        i9.Checked = false;
                    }
                    w9.Items.FindByValue(objReader["w9"].ToString()).Selected = true;
                    c10.Text = objReader["c10"].ToString();
                    if (objReader["i10"].ToString() != "0")
                    {
                        i10.Checked = true;
                    }
                    else
                    {
                        i10.Checked = false;
                    }
                    w10.Items.FindByValue(objReader["w10"].ToString()).Selected = true;
                    c11.Text = objReader["c11"].ToString();
                    if (objReader["i11"].ToString() != "0")
                    {
                        i11.Checked = true;
                    }
                    else
                    {
                        i11.Checked = false;
                    }
                    w11.Items.FindByValue(objReader["w11"].ToString()).Selected = true;
                    c12.Text = objReader["c12"].ToString();
                    if (objReader["i12"].ToString() != "0")
                    {
                        i12.Checked = true;
                    }
                    else
                    {
                        i12.Checked = false;
                    }
                    w12.Items.FindByValue(objReader["w12"].ToString()).Selected = true;
                    c13.Text = objReader["c13"].ToString();
                    if (objReader["i13"].ToString() != "0")
                    {
                        i13.Checked = true;
                    }
                    else
                    {
                        i13.Checked = false;
                    }
                    w13.Items.FindByValue(objReader["w13"].ToString()).Selected = true;
                    c14.Text = objReader["c14"].ToString();
                    if (objReader["i14"].ToString() != "0")
                    {
                        i14.Checked = true;
                    }
                    else
                    {
                        i14.Checked = false;
                    }
                    w14.Items.FindByValue(objReader["w14"].ToString()).Selected = true;
                    c15.Text = objReader["c15"].ToString();
                    if (objReader["i15"].ToString() != "0")
                    {
                        i15.Checked = true;
                    }
                    else
                    {
                        i15.Checked = false;
                    }
                    w15.Items.FindByValue(objReader["w15"].ToString()).Selected = true;
                    c16.Text = objReader["c16"].ToString();
                    if (objReader["i16"].ToString() != "0")
                    {
                        i16.Checked = true;
                    }
                    else
                    {
                        i16.Checked = false;
                    }
                    w16.Items.FindByValue(objReader["w16"].ToString()).Selected = true;
                    c17.Text = objReader["c17"].ToString();
                    if (objReader["i17"].ToString() != "0")
                    {
                        i17.Checked = true;
                    }
                    else
                    {
                        i17.Checked = false;
                    }
                    w17.Items.FindByValue(objReader["w17"].ToString()).Selected = true;
                    c18.Text = objReader["c18"].ToString();
                    if (objReader["i18"].ToString() != "0")
                    {
                        i18.Checked = true;
                    }
                    else
                    {
                        i18.Checked = false;
                    }
                    w18.Items.FindByValue(objReader["w18"].ToString()).Selected = true;
                    c19.Text = objReader["c19"].ToString();
                    if (objReader["i19"].ToString() != "0")
                    {
                        i19.Checked = true;
                    }
                    else
                    {
                        i19.Checked = false;
                    }
                    w19.Items.FindByValue(objReader["w19"].ToString()).Selected = true;
                    c20.Text = objReader["c20"].ToString();
                    if (objReader["i20"].ToString() != "0")
                    {
                        i20.Checked = true;
                    }
                    else
                    {
                        i20.Checked = false;
                    }
                    w20.Items.FindByValue(objReader["w20"].ToString()).Selected = true;
                    c21.Text = objReader["c21"].ToString();
                    if (objReader["i21"].ToString() != "0")
                    {
                        i21.Checked = true;
                    }
                    else
                    {
                        i21.Checked = false;
                    }
                    w21.Items.FindByValue(objReader["w21"].ToString()).Selected = true;
                    c22.Text = objReader["c22"].ToString();
                    if (objReader["i22"].ToString() != "0")
                    {
                        i22.Checked = true;
                    }
                    else
                    {
                        i22.Checked = false;
                    }
                    w22.Items.FindByValue(objReader["w22"].ToString()).Selected = true;
                    c23.Text = objReader["c23"].ToString();
                    if (objReader["i23"].ToString() != "0")
                    {
                        i23.Checked = true;
                    }
                    else
                    {
                        i23.Checked = false;
                    }
                    w23.Items.FindByValue(objReader["w23"].ToString()).Selected = true;
                    c24.Text = objReader["c24"].ToString();
                    if (objReader["i24"].ToString() != "0")
                    {
                        i24.Checked = true;
                    }
                    else
                    {
                        i24.Checked = false;
                    }
                    w24.Items.FindByValue(objReader["w24"].ToString()).Selected = true;
                    c25.Text = objReader["c25"].ToString();
                    if (objReader["i25"].ToString() != "0")
                    {
                        i25.Checked = true;
                    }
                    else
                    {
                        i25.Checked = false;
                    }
                    w25.Items.FindByValue(objReader["w25"].ToString()).Selected = true;
                    // c26 to c30 have no checkbox. Their i lists are set further down, after the
                    // first four clu groups.
                    c26.Text = objReader["c26"].ToString();
                    w26.Items.FindByValue(objReader["w26"].ToString()).Selected = true;
                    c27.Text = objReader["c27"].ToString();
                    w27.Items.FindByValue(objReader["w27"].ToString()).Selected = true;
                    c28.Text = objReader["c28"].ToString();
                    w28.Items.FindByValue(objReader["w28"].ToString()).Selected = true;
                    c29.Text = objReader["c29"].ToString();
                    w29.Items.FindByValue(objReader["w29"].ToString()).Selected = true;
                    c30.Text = objReader["c30"].ToString();
                    w30.Items.FindByValue(objReader["w30"].ToString()).Selected = true;

                    // c31 to c34 use the checkbox pattern again. Their extra c31i to c34i text is
                    // read later in the loop.
                    c31.Text = objReader["c31"].ToString();
                    if (objReader["i31"].ToString() != "0")
                    {
                        i31.Checked = true;
                    }
                    else
                    {
                        i31.Checked = false;
                    }
                    w31.Items.FindByValue(objReader["w31"].ToString()).Selected = true;
                    c32.Text = objReader["c32"].ToString();
                    if (objReader["i32"].ToString() != "0")
                    {
                        i32.Checked = true;
                    }
                    else
                    {
                        i32.Checked = false;
                    }
                    w32.Items.FindByValue(objReader["w32"].ToString()).Selected = true;
                    c33.Text = objReader["c33"].ToString();
                    if (objReader["i33"].ToString() != "0")
                    {
                        i33.Checked = true;
                    }
                    else
                    {
                        i33.Checked = false;
                    }
                    w33.Items.FindByValue(objReader["w33"].ToString()).Selected = true;
                    c34.Text = objReader["c34"].ToString();
                    if (objReader["i34"].ToString() != "0")
                    {
                        i34.Checked = true;
                    }
                    else
                    {
                        i34.Checked = false;
                    }
                    w34.Items.FindByValue(objReader["w34"].ToString()).Selected = true;


                    // The first four clu groups are read here; clu5 to clu10 follow after the cb
                    // groups. The split has no effect on the result unless a selection throws,
                    // because the catch then cuts off everything after it.
                    clu1.Text = objReader["clu1"].ToString();
                    if (objReader["ilu1"].ToString() != "0")
                    {
                        ilu1.Checked = true;
                    }
                    else
                    {
                        ilu1.Checked = false;
                    }
                    wlu1.Items.FindByValue(objReader["wlu1"].ToString()).Selected = true;
                    clu2.Text = objReader["clu2"].ToString();
                    if (objReader["ilu2"].ToString() != "0")
                    {
                        ilu2.Checked = true;
                    }
                    else
                    {
                        ilu2.Checked = false;
                    }
                    wlu2.Items.FindByValue(objReader["wlu2"].ToString()).Selected = true;
                    clu3.Text = objReader["clu3"].ToString();
                    if (objReader["ilu3"].ToString() != "0")
                    {
                        ilu3.Checked = true;
                    }
                    else
                    {
                        ilu3.Checked = false;
                    }
                    wlu3.Items.FindByValue(objReader["wlu3"].ToString()).Selected = true;
                    clu4.Text = objReader["clu4"].ToString();
                    if (objReader["ilu4"].ToString() != "0")
                    {
                        ilu4.Checked = true;
                    }
                    else
                    {
                        ilu4.Checked = false;
                    }
                    wlu4.Items.FindByValue(objReader["wlu4"].ToString()).Selected = true;



                    // The stored values are Melvovex_TalbeTra_id values from showlist. "0" selects
                    // the "----" entry that showlist adds first.
                    i26.Items.FindByValue(objReader["i26"].ToString()).Selected = true;
                    i27.Items.FindByValue(objReader["i27"].ToString()).Selected = true;
                    i28.Items.FindByValue(objReader["i28"].ToString()).Selected = true;
                    i29.Items.FindByValue(objReader["i29"].ToString()).Selected = true;
                    i30.Items.FindByValue(objReader["i30"].ToString()).Selected = true;

                    // Plain text with no list or checkbox. NULL columns come back as "".
                    c31i.Text = objReader["c31i"].ToString();
                    c32i.Text = objReader["c32i"].ToString();
                    c33i.Text = objReader["c33i"].ToString();
                    c34i.Text = objReader["c34i"].ToString();

                    // The str groups store their checkbox in si and their list value in sw, with
                    // the same rules as c1.
                    str1.Text = objReader["str1"].ToString();
                    if (objReader["si1"].ToString() != "0")
                    {
                        si1.Checked = true;
                    }
                    else
                    {
                        si1.Checked = false;
                    }
                    sw1.Items.FindByValue(objReader["sw1"].ToString()).Selected = true;
                    str2.Text = objReader["str2"].ToString();
                    if (objReader["si2"].ToString() != "0")
                    {
                        si2.Checked = true;
                    }
                    else
                    {
                        si2.Checked = false;
                    }
                    sw2.Items.FindByValue(objReader["sw2"].ToString()).Selected = true;
                    str3.Text = objReader["str3"].ToString();
                    if (objReader["si3"].ToString() != "0")
                    {
                        si3.Checked = true;
                    }
                    else
                    {
                        si3.Checked = false;
                    }
                    sw3.Items.FindByValue(objReader["sw3"].ToString()).Selected = true;
                    str4.Text = objReader["str4"].ToString();
                    if (objReader["si4"].ToString() != "0")
                    {
                        si4.Checked = true;
                    }
                    else
                    {
                        si4.Checked = false;
                    }
                    sw4.Items.FindByValue(objReader["sw4"].ToString()).Selected = true;
                    // For c35 to c40 the w list is selected before the i list, and both need the
                    // stored value among their options.
                    c35.Text = objReader["c35"].ToString();
                    w35.Items.FindByValue(objReader["w35"].ToString()).Selected = true;
                    i35.Items.FindByValue(objReader["i35"].ToString()).Selected = true;
                    c36.Text = objReader["c36"].ToString();
                    w36.Items.FindByValue(objReader["w36"].ToString()).Selected = true;
                    i36.Items.FindByValue(objReader["i36"].ToString()).Selected = true;
                    c37.Text = objReader["c37"].ToString();
                    w37.Items.FindByValue(objReader["w37"].ToString()).Selected = true;
                    i37.Items.FindByValue(objReader["i37"].ToString()).Selected = true;
                    c38.Text = objReader["c38"].ToString();
                    w38.Items.FindByValue(objReader["w38"].ToString()).Selected = true;
                    i38.Items.FindByValue(objReader["i38"].ToString()).Selected = true;
                    c39.Text = objReader["c39"].ToString();
                    w39.Items.FindByValue(objReader["w39"].ToString()).Selected = true;
                    i39.Items.FindByValue(objReader["i39"].ToString()).Selected = true;
                    c40.Text = objReader["c40"].ToString();
                    w40.Items.FindByValue(objReader["w40"].ToString()).Selected = true;
                    i40.Items.FindByValue(objReader["i40"].ToString()).Selected = true;
                    // The icb lists hold showlist's config types, so a stored icb value must be
                    // one of the Melvovex_TalbeTra_id values or "0" to be found.
                    cb1.Text = objReader["cb1"].ToString();
                    icb1.Items.FindByValue(objReader["icb1"].ToString()).Selected = true;
                    cb2.Text = objReader["cb2"].ToString();
                    icb2.Items.FindByValue(objReader["icb2"].ToString()).Selected = true;
                    cb3.Text = objReader["cb3"].ToString();
                    icb3.Items.FindByValue(objReader["icb3"].ToString()).Selected = true;
                    cb4.Text = objReader["cb4"].ToString();
                    icb4.Items.FindByValue(objReader["icb4"].ToString()).Selected = true;
                    cb5.Text = objReader["cb5"].ToString();
                    icb5.Items.FindByValue(objReader["icb5"].ToString()).Selected = true;



                    // The remaining clu groups, read with the same checkbox and list rules as
                    // clu1.
                    clu5.Text = objReader["clu5"].ToString();
                    if (objReader["ilu5"].ToString() != "0")
                    {
                        ilu5.Checked = true;
                    }
                    else
                    {
                        ilu5.Checked = false;
                    }
                    wlu5.Items.FindByValue(objReader["wlu5"].ToString()).Selected = true;
                    clu6.Text = objReader["clu6"].ToString();
                    if (objReader["ilu6"].ToString() != "0")
                    {
                        ilu6.Checked = true;
                    }
                    else
                    {
                        ilu6.Checked = false;
                    }
                    wlu6.Items.FindByValue(objReader["wlu6"].ToString()).Selected = true;
                    clu7.Text = objReader["clu7"].ToString();
                    if (objReader["ilu7"].ToString() != "0")
                    {
                        ilu7.Checked = true;
                    }
                    else
                    {
                        ilu7.Checked = false;
                    }
                    wlu7.Items.FindByValue(objReader["wlu7"].ToString()).Selected = true;
                    clu8.Text = objReader["clu8"].ToString();
                    if (objReader["ilu8"].ToString() != "0")
                    {
                        ilu8.Checked = true;
                    }
                    else
                    {
                        ilu8.Checked = false;
                    }
                    wlu8.Items.FindByValue(objReader["wlu8"].ToString()).Selected = true;
                    clu9.Text = objReader["clu9"].ToString();
                    if (objReader["ilu9"].ToString() != "0")
                    {
                        ilu9.Checked = true;
                    }
                    else
                    {
                        ilu9.Checked = false;
                    }
                    wlu9.Items.FindByValue(objReader["wlu9"].ToString()).Selected = true;
                    clu10.Text = objReader["clu10"].ToString();
                    if (objReader["ilu10"].ToString() != "0")
                    {
                        ilu10.Checked = true;
                    }
                    else
                    {
                        ilu10.Checked = false;
                    }
                    wlu10.Items.FindByValue(objReader["wlu10"].ToString()).Selected = true;
                }
                // Reached only when the row loop finished without an exception.
                objReader.Close();
            }
            catch (Exception err)
            {
                // Any failure during reading, including a missing list option, ends up here.
                // Page_Load still goes on to the type checks and the grid.
                Msg.Text = err.Message.ToString();
            }
        }

        /// <summary>
        /// Fills D1 to D32 from TalbeTra_TabnameDetail, whose tname is the ename with "Detail"
        /// appended. For ename "Order" it looks for tname 'OrderDetail'. Page_Load calls it only
        /// for type "5".
        /// </summary>
        private void ReadDataDetail(string ename)
        {
            string selectstr = "";
            // There is no TOP or ORDER BY here. If several rows match, the loop assigns each in
            // turn, and the last row the reader returns is what the controls show.
            selectstr = "select * from  [TalbeTra_TabnameDetail] where  tname='" + SqlText(ename) + "Detail'";
            try
            {
                // Opened inside the try, so a missing table or column shows its message in Msg.
                OleDbDataReader objReader = OleDbHelper.ExecuteReader(Db.Conn, selectstr);
                while (objReader.Read())
                {
                    // Each of the 32 groups uses the same rules as the main row: text copied,
                    // checkbox ticked for any value but "0", and the Dw list selected by value,
                    // which throws when the value is not an option.
                    D1.Text = objReader["D1"].ToString();
                    if (objReader["Di1"].ToString() != "0")
                    {
                        Di1.Checked = true;
                    }
                    else
                    {
                        Di1.Checked = false;
                    }
                    Dw1.Items.FindByValue(objReader["Dw1"].ToString()).Selected = true;
                    D2.Text = objReader["D2"].ToString();
                    if (objReader["Di2"].ToString() != "0")
                    {
                        Di2.Checked = true;
                    }
                    else
                    {
                        Di2.Checked = false;
                    }
                    Dw2.Items.FindByValue(objReader["Dw2"].ToString()).Selected = true;
                    D3.Text = objReader["D3"].ToString();
                    if (objReader["Di3"].ToString() != "0")
                    {
                        Di3.Checked = true;
                    }
                    else
                    {
                        Di3.Checked = false;
                    }
                    Dw3.Items.FindByValue(objReader["Dw3"].ToString()).Selected = true;
                    D4.Text = objReader["D4"].ToString();
                    if (objReader["Di4"].ToString() != "0")
                    {
                        Di4.Checked = true;
                    }
                    else
                    {
                        Di4.Checked = false;
                    }
                    Dw4.Items.FindByValue(objReader["Dw4"].ToString()).Selected = true;
                    D5.Text = objReader["D5"].ToString();
                    if (objReader["Di5"].ToString() != "0")
                    {
                        Di5.Checked = true;
                    }
                    else
                    {
                        Di5.Checked = false;
                    }
                    Dw5.Items.FindByValue(objReader["Dw5"].ToString()).Selected = true;
                    D6.Text = objReader["D6"].ToString();
                    if (objReader["Di6"].ToString() != "0")
                    {
                        Di6.Checked = true;
                    }
                    else
                    {
                        Di6.Checked = false;
                    }
                    Dw6.Items.FindByValue(objReader["Dw6"].ToString()).Selected = true;
                    D7.Text = objReader["D7"].ToString();
                    if (objReader["Di7"].ToString() != "0")
                    {
                        Di7.Checked = true;
                    }
                    else
                    {
                        Di7.Checked = false;
                    }
                    Dw7.Items.FindByValue(objReader["Dw7"].ToString()).Selected = true;
                    D8.Text = objReader["D8"].ToString();
                    if (objReader["Di8"].ToString() != "0")
                    {
                        Di8.Checked = true;
                    }
                    else
                    {
                        Di8.Checked = false;
                    }
                    Dw8.Items.FindByValue(objReader["Dw8"].ToString()).Selected = true;
                    D9.Text = objReader["D9"].ToString();
                    if (objReader["Di9"].ToString() != "0")
                    {
                        Di9.Checked = true;
                    }
                    else
                    {
                        Di9.Checked = false;
                    }
                    Dw9.Items.FindByValue(objReader["Dw9"].ToString()).Selected = true;
                    D10.Text = objReader["D10"].ToString();
                    if (objReader["Di10"].ToString() != "0")
                    {
                        Di10.Checked = true;
                    }
                    else
                    {
                        Di10.Checked = false;
                    }
                    Dw10.Items.FindByValue(objReader["Dw10"].ToString()).Selected = true;
                    D11.Text = objReader["D11"].ToString();
                    if (objReader["Di11"].ToString() != "0")
                    {
                        Di11.Checked = true;
                    }
                    else
                    {
                        Di11.Checked = false;
                    }
                    Dw11.Items.FindByValue(objReader["Dw11"].ToString()).Selected = true;
                    D12.Text = objReader["D12"].ToString();
                    if (objReader["Di12"].ToString() != "0")
                    {
                        Di12.Checked = true;
                    }
                    else
                    {
                        Di12.Checked = false;
                    }
                    Dw12.Items.FindByValue(objReader["Dw12"].ToString()).Selected = true;
                    D13.Text = objReader["D13"].ToString();
                    if (objReader["Di13"].ToString() != "0")
                    {
                        Di13.Checked = true;
                    }
                    else
                    {
                        Di13.Checked = false;
                    }
                    Dw13.Items.FindByValue(objReader["Dw13"].ToString()).Selected = true;
                    D14.Text = objReader["D14"].ToString();
                    if (objReader["Di14"].ToString() != "0")
                    {
                        Di14.Checked = true;
                    }
                    else
                    {
                        Di14.Checked = false;
                    }
                    Dw14.Items.FindByValue(objReader["Dw14"].ToString()).Selected = true;
                    D15.Text = objReader["D15"].ToString();
                    if (objReader["Di15"].ToString() != "0")
                    {
                        Di15.Checked = true;
                    }
                    else
                    {
                        Di15.Checked = false;
                    }
                    Dw15.Items.FindByValue(objReader["Dw15"].ToString()).Selected = true;
                    D16.Text = objReader["D16"].ToString();
                    if (objReader["Di16"].ToString() != "0")
                    {
                        Di16.Checked = true;
                    }
                    else
                    {
                        Di16.Checked = false;
                    }
                    Dw16.Items.FindByValue(objReader["Dw16"].ToString()).Selected = true;
                    D17.Text = objReader["D17"].ToString();
                    if (objReader["Di17"].ToString() != "0")
                    {
                        Di17.Checked = true;
                    }
                    else
                    {
                        Di17.Checked = false;
                    }
                    Dw17.Items.FindByValue(objReader["Dw17"].ToString()).Selected = true;
                    D18.Text = objReader["D18"].ToString();
                    if (objReader["Di18"].ToString() != "0")
                    {
                        Di18.Checked = true;
                    }
                    else
                    {
                        Di18.Checked = false;
                    }
                    Dw18.Items.FindByValue(objReader["Dw18"].ToString()).Selected = true;
                    D19.Text = objReader["D19"].ToString();
                    if (objReader["Di19"].ToString() != "0")
                    {
                        Di19.Checked = true;
                    }
                    else
                    {
                        Di19.Checked = false;
                    }
                    Dw19.Items.FindByValue(objReader["Dw19"].ToString()).Selected = true;
                    D20.Text = objReader["D20"].ToString();
                    if (objReader["Di20"].ToString() != "0")
                    {
                        Di20.Checked = true;
                    }
                    else
                    {
                        Di20.Checked = false;
                    }
                    Dw20.Items.FindByValue(objReader["Dw20"].ToString()).Selected = true;
                    D21.Text = objReader["D21"].ToString();
                    if (objReader["Di21"].ToString() != "0")
                    {
                        Di21.Checked = true;
                    }
                    else
                    {
                        Di21.Checked = false;
                    }
                    Dw21.Items.FindByValue(objReader["Dw21"].ToString()).Selected = true;
                    D22.Text = objReader["D22"].ToString();
                    if (objReader["Di22"].ToString() != "0")
                    {
                        Di22.Checked = true;
                    }
                    else
                    {
                        Di22.Checked = false;
                    }
                    Dw22.Items.FindByValue(objReader["Dw22"].ToString()).Selected = true;
                    D23.Text = objReader["D23"].ToString();
                    if (objReader["Di23"].ToString() != "0")
                    {
                        Di23.Checked = true;
                    }
                    else
                    {
                        Di23.Checked = false;
                    }
                    Dw23.Items.FindByValue(objReader["Dw23"].ToString()).Selected = true;
                    D24.Text = objReader["D24"].ToString();
                    if (objReader["Di24"].ToString() != "0")
                    {
                        Di24.Checked = true;
                    }
                    else
                    {
                        Di24.Checked = false;
                    }
                    Dw24.Items.FindByValue(objReader["Dw24"].ToString()).Selected = true;
                    D25.Text = objReader["D25"].ToString();
                    if (objReader["Di25"].ToString() != "0")
                    {
                        Di25.Checked = true;
                    }
                    else
                    {
                        Di25.Checked = false;
                    }
                    Dw25.Items.FindByValue(objReader["Dw25"].ToString()).Selected = true;
                    D26.Text = objReader["D26"].ToString();
                    if (objReader["Di26"].ToString() != "0")
                    {
                        Di26.Checked = true;
                    }
                    else
                    {
                        Di26.Checked = false;
                    }
                    Dw26.Items.FindByValue(objReader["Dw26"].ToString()).Selected = true;
                    D27.Text = objReader["D27"].ToString();
                    if (objReader["Di27"].ToString() != "0")
                    {
                        Di27.Checked = true;
                    }
                    else
                    {
                        Di27.Checked = false;
                    }
                    Dw27.Items.FindByValue(objReader["Dw27"].ToString()).Selected = true;
                    D28.Text = objReader["D28"].ToString();
                    if (objReader["Di28"].ToString() != "0")
                    {
                        Di28.Checked = true;
                    }
                    else
                    {
                        Di28.Checked = false;
                    }
                    Dw28.Items.FindByValue(objReader["Dw28"].ToString()).Selected = true;
                    D29.Text = objReader["D29"].ToString();
                    if (objReader["Di29"].ToString() != "0")
                    {
                        Di29.Checked = true;
                    }
                    else
                    {
                        Di29.Checked = false;
                    }
                    Dw29.Items.FindByValue(objReader["Dw29"].ToString()).Selected = true;
                    D30.Text = objReader["D30"].ToString();
                    if (objReader["Di30"].ToString() != "0")
                    {
                        Di30.Checked = true;
                    }
                    else
                    {
                        Di30.Checked = false;
                    }
                    Dw30.Items.FindByValue(objReader["Dw30"].ToString()).Selected = true;
                    D31.Text = objReader["D31"].ToString();
                    if (objReader["Di31"].ToString() != "0")
                    {
                        Di31.Checked = true;
                    }
                    else
                    {
                        Di31.Checked = false;
                    }
                    Dw31.Items.FindByValue(objReader["Dw31"].ToString()).Selected = true;
                    D32.Text = objReader["D32"].ToString();
                    if (objReader["Di32"].ToString() != "0")
                    {
                        Di32.Checked = true;
                    }
                    else
                    {
                        Di32.Checked = false;
                    }
                    Dw32.Items.FindByValue(objReader["Dw32"].ToString()).Selected = true;
                }
                // Reached after the loop. When no detail row exists, nothing has changed and the
                // controls keep their markup values.
                objReader.Close();
            }
            catch (Exception err)
            {
                // A failure here writes over any earlier message that showlist or ReadData left in
                // Msg.
                Msg.Text = err.Message.ToString();
            }
        }

        /// <summary>
        /// InitializeComponent attaches the click, delete and Load handlers before base.OnInit
        /// runs, so they are in place before the Load event is raised.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The base call raises the page's Init event after the handlers above are attached.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Button1.Click += new EventHandler(Button1_Click);
            Button3.Click += new EventHandler(Button3_Click);
            c31i.TextChanged += new EventHandler(c31i_TextChanged);
            DataGridFile.DeleteCommand += new DataGridCommandEventHandler(this.DataGridFile_DeleteCommand);
            Button2.Click += new EventHandler(Button1_Click);
            Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// Goes back to the tree page. Nothing is saved and no statement runs.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            Response.Redirect("Treeitem.aspx");
        }

        /// <summary>
        /// Builds one UPDATE for the TalbeTra_Tabname rows of this ename from the posted control
        /// values. It appends a second UPDATE for the detail row when the type is "5" and sends
        /// both in one ExecuteNonQuery call. Both Button1 and Button2 land here.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            string updatestr = "";
            // Every text and list value passes through SqlText and sits between single quotes.
            // Each fragment ends with a comma so the next can follow; the last SET item before
            // WHERE has none.
            updatestr = "UPDATE TalbeTra_Tabname SET c1 = '" + SqlText(c1.Text) + "',w1 = '" + SqlText(w1.SelectedValue) + "', ";
            updatestr = updatestr + "c2 ='" + SqlText(c2.Text) + "',c3 ='" + SqlText(c3.Text) + "',c4 ='" +
                        SqlText(c4.Text) + "',c5 ='" + SqlText(c5.Text) +
                        "',c6 ='" + SqlText(c6.Text) + "',";
            // The database does not care about the order of SET items, so the groups here follow a
            // different order from ReadData. Every column named here must exist in
            // TalbeTra_Tabname, or the whole statement fails.
            updatestr = updatestr + "str1 ='" + SqlText(str1.Text) + "',str2 ='" + SqlText(str2.Text) + "',str3 ='" +
                        SqlText(str3.Text) +
                        "',str4 ='" + SqlText(str4.Text) + "',";
            updatestr = updatestr + "c7 ='" + SqlText(c7.Text) + "',c8 ='" + SqlText(c8.Text) + "',c9 ='" +
                        SqlText(c9.Text) + "',c10 ='" + SqlText(c10.Text) +
                        "',c11 ='" + SqlText(c11.Text) + "',";
            updatestr = updatestr + "c12 ='" + SqlText(c12.Text) + "',c13 ='" + SqlText(c13.Text) + "',c14 ='" +
                        SqlText(c14.Text) + "',c15 ='" +
                        SqlText(c15.Text) + "',c16 ='" + SqlText(c16.Text) + "',";
            updatestr = updatestr + "c17 ='" + SqlText(c17.Text) + "',c18 ='" + SqlText(c18.Text) + "',c19 ='" +
                        SqlText(c19.Text) + "',c20 ='" +
                        SqlText(c20.Text) + "',c21 ='" + SqlText(c21.Text) + "',";
            updatestr = updatestr + "c22 ='" + SqlText(c22.Text) + "',c23 ='" + SqlText(c23.Text) + "',c24 ='" +
                        SqlText(c24.Text) + "',c25 ='" +
                        SqlText(c25.Text) + "',c26 ='" + SqlText(c26.Text) + "',";
            updatestr = updatestr + "c27 ='" + SqlText(c27.Text) + "',c28 ='" + SqlText(c28.Text) + "',c29 ='" +
                        SqlText(c29.Text) + "',c30 ='" +
                        SqlText(c30.Text) + "',c31 ='" + SqlText(c31.Text) + "',";
            updatestr = updatestr + "c32 ='" + SqlText(c32.Text) + "',c33 ='" + SqlText(c33.Text) + "',c34 ='" +
                        SqlText(c34.Text) + "',";
            // c35 to c40 have no checkbox. Their i lists are written further down with the other
            // list-based i columns.
            updatestr = updatestr + "c35 ='" + SqlText(c35.Text) + "',c36 ='" + SqlText(c36.Text) + "',c37 ='" +
                        SqlText(c37.Text) + "',c38 ='" +
                        SqlText(c38.Text) + "',c39 ='" + SqlText(c39.Text) + "',c40 ='" + SqlText(c40.Text) + "',";

            // cb text and icb list values. The icb value is a Melvovex_TalbeTra_id or "0" from
            // showlist.
            updatestr = updatestr + "cb1 ='" + SqlText(cb1.Text) + "',cb2 ='" + SqlText(cb2.Text) + "',cb3 ='" +
                        SqlText(cb3.Text) + "',cb4 ='" +
                        SqlText(cb4.Text) + "',cb5 ='" + SqlText(cb5.Text) + "',";
            updatestr = updatestr + "icb1 ='" + SqlText(icb1.SelectedValue) + "',icb2 ='" + SqlText(icb2.SelectedValue) + "',icb3 ='" +
                        SqlText(icb3.SelectedValue) + "',icb4 ='" + SqlText(icb4.SelectedValue) + "',icb5 ='" + SqlText(icb5.SelectedValue) + "',";

            // The w, sw and wlu values are the selected values of lists that this class does not
            // fill. They are saved as quoted text and matched again by FindByValue on the next
            // load.
            updatestr = updatestr + "w2 ='" + SqlText(w2.SelectedValue) + "',w3 ='" + SqlText(w3.SelectedValue) + "',w4 ='" +
                        SqlText(w4.SelectedValue) + "',w5 ='" + SqlText(w5.SelectedValue) + "',w6 ='" + SqlText(w6.SelectedValue) + "',";
            updatestr = updatestr + "sw1 ='" + SqlText(sw1.SelectedValue) + "',sw2 ='" + SqlText(sw2.SelectedValue) + "',sw3 ='" +
                        SqlText(sw3.SelectedValue) + "',sw4 ='" + SqlText(sw4.SelectedValue) + "',";
            updatestr = updatestr + "w7 ='" + SqlText(w7.SelectedValue) + "',w8 ='" + SqlText(w8.SelectedValue) + "',w9 ='" +
                        SqlText(w9.SelectedValue) + "',w10 ='" + SqlText(w10.SelectedValue) + "',w11 ='" + SqlText(w11.SelectedValue) + "',";
            updatestr = updatestr + "w12 ='" + SqlText(w12.SelectedValue) + "',w13 ='" + SqlText(w13.SelectedValue) + "',w14 ='" +
                        SqlText(w14.SelectedValue) + "',w15 ='" + SqlText(w15.SelectedValue) + "',w16 ='" + SqlText(w16.SelectedValue) + "',";
            updatestr = updatestr + "w17 ='" + SqlText(w17.SelectedValue) + "',w18 ='" + SqlText(w18.SelectedValue) + "',w19 ='" +
                        SqlText(w19.SelectedValue) + "',w20 ='" + SqlText(w20.SelectedValue) + "',w21 ='" + SqlText(w21.SelectedValue) + "',";
            updatestr = updatestr + "w22 ='" + SqlText(w22.SelectedValue) + "',w23 ='" + SqlText(w23.SelectedValue) + "',w24 ='" +
                        SqlText(w24.SelectedValue) + "',w25 ='" + SqlText(w25.SelectedValue) + "',w26 ='" + SqlText(w26.SelectedValue) + "',";
            updatestr = updatestr + "w27 ='" + SqlText(w27.SelectedValue) + "',w28 ='" + SqlText(w28.SelectedValue) + "',w29 ='" +
                        SqlText(w29.SelectedValue) + "',w30 ='" + SqlText(w30.SelectedValue) + "',w31 ='" + SqlText(w31.SelectedValue) + "',";
            updatestr = updatestr + "w32 ='" + SqlText(w32.SelectedValue) + "',w33 ='" + SqlText(w33.SelectedValue) + "',w34 ='" +
                        SqlText(w34.SelectedValue) + "',w35 ='" + SqlText(w35.SelectedValue) + "',w36 ='" + SqlText(w36.SelectedValue) + "',";
            updatestr = updatestr + "w37 ='" + SqlText(w37.SelectedValue) + "',w38 ='" + SqlText(w38.SelectedValue) + "',w39 ='" +
                        SqlText(w39.SelectedValue) + "',w40 ='" + SqlText(w40.SelectedValue) + "',";

            // Checkboxes are stored as unquoted numbers. A ticked i1 gives "i1 =1", which reads
            // back as "1", not "0", and ticks the box again. An unticked one gives 0 and clears
            // it.
            updatestr = updatestr + "i1 =" + (i1.Checked ? "1" : "0") + ",i2 =" + (i2.Checked ? "1" : "0") + ",i3 =" +
                        (i3.Checked ? "1" : "0") + ",i4 =" + (i4.Checked ? "1" : "0") + ",i5 =" +
                        (i5.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "si1 =" + (si1.Checked ? "1" : "0") + ",si2 =" + (si2.Checked ? "1" : "0") +
                        ",si3 =" + (si3.Checked ? "1" : "0") + ",si4 =" + (si4.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "i6 =" + (i6.Checked ? "1" : "0") + ",i7 =" + (i7.Checked ? "1" : "0") + ",i8 =" +
                        (i8.Checked ? "1" : "0") + ",i9 =" + (i9.Checked ? "1" : "0") + ",i10 =" +
                        (i10.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "i11 =" + (i11.Checked ? "1" : "0") + ",i12 =" + (i12.Checked ? "1" : "0") +
                        ",i13 =" + (i13.Checked ? "1" : "0") + ",i14 =" + (i14.Checked ? "1" : "0") + ",i15 =" +
                        (i15.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "i16 =" + (i16.Checked ? "1" : "0") + ",i17 =" + (i17.Checked ? "1" : "0") +
                        ",i18 =" + (i18.Checked ? "1" : "0") + ",i19 =" + (i19.Checked ? "1" : "0") + ",i20 =" +
                        (i20.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "i21 =" + (i21.Checked ? "1" : "0") + ",i22 =" + (i22.Checked ? "1" : "0") +
                        ",i23 =" + (i23.Checked ? "1" : "0") + ",i24 =" + (i24.Checked ? "1" : "0") + ",i25 =" +
                        (i25.Checked ? "1" : "0") + ",";

            // Unlike i1 to i25, the i26 to i30 and i35 to i40 values come from lists and are
            // quoted. "0" stores the "----" choice.
            updatestr = updatestr + "i26 ='" + SqlText(i26.SelectedValue) + "',i27 ='" + SqlText(i27.SelectedValue) + "',i28 ='" +
                        SqlText(i28.SelectedValue) + "',i29 ='" + SqlText(i29.SelectedValue) + "',i30 ='" + SqlText(i30.SelectedValue) + "',";
            updatestr = updatestr + "i35 ='" + SqlText(i35.SelectedValue) + "',i36 ='" + SqlText(i36.SelectedValue) + "',i37 ='" +
                        SqlText(i37.SelectedValue) + "',i38 ='" + SqlText(i38.SelectedValue) + "',i39 ='" + SqlText(i39.SelectedValue) + "',i40 ='" +
                        SqlText(i40.SelectedValue) + "',";
            // i31 to i34 are checkboxes, so they are written as unquoted 1 or 0 like i1.
            updatestr = updatestr + "i31 =" + (i31.Checked ? "1" : "0") + ",i32 =" + (i32.Checked ? "1" : "0") +
                        ",i33 =" + (i33.Checked ? "1" : "0") + ",i34 =" + (i34.Checked ? "1" : "0") + ",";

            // The first four clu groups are written here and the last six below, matching the two
            // blocks in ReadData.
            updatestr = updatestr + "ilu1 =" + (ilu1.Checked ? "1" : "0") + ",ilu2 =" + (ilu2.Checked ? "1" : "0") +
                        ",ilu3 =" + (ilu3.Checked ? "1" : "0") + ",ilu4 =" + (ilu4.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "clu1 ='" + SqlText(clu1.Text) + "',clu2 ='" + SqlText(clu2.Text) + "',clu3 ='" +
                        SqlText(clu3.Text) +
                        "',clu4 ='" + SqlText(clu4.Text) + "',";
            updatestr = updatestr + "wlu1 ='" + SqlText(wlu1.SelectedValue) + "',wlu2 ='" + SqlText(wlu2.SelectedValue) + "',wlu3 ='" +
                        SqlText(wlu3.SelectedValue) + "',wlu4 ='" + SqlText(wlu4.SelectedValue) + "',";

            updatestr = updatestr + "ilu5 =" + (ilu5.Checked ? "1" : "0") + ",ilu6 =" + (ilu6.Checked ? "1" : "0") +
                        ",ilu7 =" + (ilu7.Checked ? "1" : "0") + ",ilu8 =" + (ilu8.Checked ? "1" : "0") + ",ilu9 =" +
                        (ilu9.Checked ? "1" : "0") + ",ilu10 =" + (ilu10.Checked ? "1" : "0") + ",";
            updatestr = updatestr + "clu5 ='" + SqlText(clu5.Text) + "',clu6 ='" + SqlText(clu6.Text) + "',clu7 ='" +
                        SqlText(clu7.Text) +
                        "',clu8 ='" + SqlText(clu8.Text) + "',clu9 ='" + SqlText(clu9.Text) + "',clu10 ='" +
                        SqlText(clu10.Text) + "',";
            updatestr = updatestr + "wlu5 ='" + SqlText(wlu5.SelectedValue) + "',wlu6 ='" + SqlText(wlu6.SelectedValue) + "',wlu7 ='" +
                        SqlText(wlu7.SelectedValue) + "',wlu8 ='" + SqlText(wlu8.SelectedValue) + "',wlu9 ='" + SqlText(wlu9.SelectedValue) +
                        "',wlu10 ='" + SqlText(wlu10.SelectedValue) + "',";

            // The c31i group closes the SET list with no trailing comma, so the WHERE text can be
            // appended directly.
            updatestr = updatestr + "c31i ='" + SqlText(c31i.Text) + "',c32i ='" + SqlText(c32i.Text) + "',c33i ='" +
                        SqlText(c33i.Text) +
                        "',c34i ='" + SqlText(c34i.Text) + "'";

            // Matches every TalbeTra_Tabname row with this tname, while ReadData shows only the
            // one with the highest id, so all such rows receive the same values. The semicolon
            // lets the detail statement follow in the same command text.
            updatestr = updatestr + "where tname = '" + SqlText(Request.QueryString["ename"]) + "';";

            // whattype is queried again here. The type at save time therefore decides whether the
            // detail row is written, even if it changed after the page was loaded.
            if (whattype(Request.QueryString["ename"]) == "5")
            {
                // Each D group writes its text quoted, its Di checkbox as 1 or 0 and its Dw list
                // value quoted, mirroring what ReadDataDetail reads.
                updatestr = updatestr + "UPDATE TalbeTra_TabnameDetail SET D1 = '" + SqlText(D1.Text) + "',Di1 =" +
                            (Di1.Checked ? "1" : "0") + ",Dw1 = '" + SqlText(Dw1.SelectedValue) + "', ";
                updatestr = updatestr + "D2 = '" + SqlText(D2.Text) + "',Di2 =" + (Di2.Checked ? "1" : "0") + ",Dw2 = '" +
                            SqlText(Dw2.SelectedValue) + "',";
                updatestr = updatestr + "D3 = '" + SqlText(D3.Text) + "',Di3 =" + (Di3.Checked ? "1" : "0") + ",Dw3 = '" +
                            SqlText(Dw3.SelectedValue) + "',";
                updatestr = updatestr + "D4 = '" + SqlText(D4.Text) + "',Di4 =" + (Di4.Checked ? "1" : "0") + ",Dw4 = '" +
                            SqlText(Dw4.SelectedValue) + "',";
                updatestr = updatestr + "D5 = '" + SqlText(D5.Text) + "',Di5 =" + (Di5.Checked ? "1" : "0") + ",Dw5 = '" +
                            SqlText(Dw5.SelectedValue) + "',";
                updatestr = updatestr + "D6 = '" + SqlText(D6.Text) + "',Di6 =" + (Di6.Checked ? "1" : "0") + ",Dw6 = '" +
                            SqlText(Dw6.SelectedValue) + "',";
                updatestr = updatestr + "D7 = '" + SqlText(D7.Text) + "',Di7 =" + (Di7.Checked ? "1" : "0") + ",Dw7 = '" +
                            SqlText(Dw7.SelectedValue) + "',";
                updatestr = updatestr + "D8 = '" + SqlText(D8.Text) + "',Di8 =" + (Di8.Checked ? "1" : "0") + ",Dw8 = '" +
                            SqlText(Dw8.SelectedValue) + "',";
                updatestr = updatestr + "D9 = '" + SqlText(D9.Text) + "',Di9 =" + (Di9.Checked ? "1" : "0") + ",Dw9 = '" +
                            SqlText(Dw9.SelectedValue) + "',";
                updatestr = updatestr + "D10 = '" + SqlText(D10.Text) + "',Di10 =" + (Di10.Checked ? "1" : "0") + ",Dw10 = '" +
                            SqlText(Dw10.SelectedValue) + "',";
                updatestr = updatestr + "D11 = '" + SqlText(D11.Text) + "',Di11 =" + (Di11.Checked ? "1" : "0") + ",Dw11 = '" +
                            SqlText(Dw11.SelectedValue) + "',";
                updatestr = updatestr + "D12 = '" + SqlText(D12.Text) + "',Di12 =" + (Di12.Checked ? "1" : "0") + ",Dw12 = '" +
                            SqlText(Dw12.SelectedValue) + "',";
                updatestr = updatestr + "D13 = '" + SqlText(D13.Text) + "',Di13 =" + (Di13.Checked ? "1" : "0") + ",Dw13 = '" +
                            SqlText(Dw13.SelectedValue) + "',";
                updatestr = updatestr + "D14 = '" + SqlText(D14.Text) + "',Di14 =" + (Di14.Checked ? "1" : "0") + ",Dw14 = '" +
                            SqlText(Dw14.SelectedValue) + "',";
                updatestr = updatestr + "D15 = '" + SqlText(D15.Text) + "',Di15 =" + (Di15.Checked ? "1" : "0") + ",Dw15 = '" +
                            SqlText(Dw15.SelectedValue) + "',";
                updatestr = updatestr + "D16 = '" + SqlText(D16.Text) + "',Di16 =" + (Di16.Checked ? "1" : "0") + ",Dw16 = '" +
                            SqlText(Dw16.SelectedValue) + "',";
                updatestr = updatestr + "D17 = '" + SqlText(D17.Text) + "',Di17 =" + (Di17.Checked ? "1" : "0") + ",Dw17 = '" +
                            SqlText(Dw17.SelectedValue) + "',";
                updatestr = updatestr + "D18 = '" + SqlText(D18.Text) + "',Di18 =" + (Di18.Checked ? "1" : "0") + ",Dw18 = '" +
                            SqlText(Dw18.SelectedValue) + "',";
                updatestr = updatestr + "D19 = '" + SqlText(D19.Text) + "',Di19 =" + (Di19.Checked ? "1" : "0") + ",Dw19 = '" +
                            SqlText(Dw19.SelectedValue) + "',";
                updatestr = updatestr + "D20 = '" + SqlText(D20.Text) + "',Di20 =" + (Di20.Checked ? "1" : "0") + ",Dw20 = '" +
                            SqlText(Dw20.SelectedValue) + "',";
                updatestr = updatestr + "D21 = '" + SqlText(D21.Text) + "',Di21 =" + (Di21.Checked ? "1" : "0") + ",Dw21 = '" +
                            SqlText(Dw21.SelectedValue) + "',";
                updatestr = updatestr + "D22 = '" + SqlText(D22.Text) + "',Di22 =" + (Di22.Checked ? "1" : "0") + ",Dw22 = '" +
                            SqlText(Dw22.SelectedValue) + "',";
                updatestr = updatestr + "D23 = '" + SqlText(D23.Text) + "',Di23 =" + (Di23.Checked ? "1" : "0") + ",Dw23 = '" +
                            SqlText(Dw23.SelectedValue) + "',";
                updatestr = updatestr + "D24 = '" + SqlText(D24.Text) + "',Di24 =" + (Di24.Checked ? "1" : "0") + ",Dw24 = '" +
                            SqlText(Dw24.SelectedValue) + "',";
                updatestr = updatestr + "D25 = '" + SqlText(D25.Text) + "',Di25 =" + (Di25.Checked ? "1" : "0") + ",Dw25 = '" +
                            SqlText(Dw25.SelectedValue) + "',";
                updatestr = updatestr + "D26 = '" + SqlText(D26.Text) + "',Di26 =" + (Di26.Checked ? "1" : "0") + ",Dw26 = '" +
                            SqlText(Dw26.SelectedValue) + "',";
                updatestr = updatestr + "D27 = '" + SqlText(D27.Text) + "',Di27 =" + (Di27.Checked ? "1" : "0") + ",Dw27 = '" +
                            SqlText(Dw27.SelectedValue) + "',";
                updatestr = updatestr + "D28 = '" + SqlText(D28.Text) + "',Di28 =" + (Di28.Checked ? "1" : "0") + ",Dw28 = '" +
                            SqlText(Dw28.SelectedValue) + "',";
                updatestr = updatestr + "D29 = '" + SqlText(D29.Text) + "',Di29 =" + (Di29.Checked ? "1" : "0") + ",Dw29 = '" +
                            SqlText(Dw29.SelectedValue) + "',";
                updatestr = updatestr + "D30 = '" + SqlText(D30.Text) + "',Di30 =" + (Di30.Checked ? "1" : "0") + ",Dw30 = '" +
                            SqlText(Dw30.SelectedValue) + "',";
                updatestr = updatestr + "D31 = '" + SqlText(D31.Text) + "',Di31 =" + (Di31.Checked ? "1" : "0") + ",Dw31 = '" +
                            SqlText(Dw31.SelectedValue) + "',";
                updatestr = updatestr + "D32 = '" + SqlText(D32.Text) + "',Di32 =" + (Di32.Checked ? "1" : "0") + ",Dw32 = '" +
                            SqlText(Dw32.SelectedValue) + "'";
                // Uses the same ename plus "Detail" key as ReadDataDetail, so the row read on load
                // is the row updated here.
                updatestr = updatestr + "where tname = '" + SqlText(Request.QueryString["ename"]) + "Detail';";
            }
            // The success text appears only when the helper returns a count above zero. Otherwise
            // Msg keeps whatever it held, and the user sees no new message.
            if (OleDbHelper.ExecuteNonQuery(Db.Conn, updatestr) > 0) Msg.Text = "已成功保存记录。";
        }

        /// <summary>
        /// Wired to c31i.TextChanged in InitializeComponent. The empty body means a change to c31i
        /// has no effect until a save.
        /// </summary>
        private void c31i_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The first cell of the clicked row must hold the numeric Id of the TalbeTra_Calc row.
        /// long.Parse throws on empty or non-numeric text. Parsing into a long also means only a
        /// number is placed in the statement.
        /// </summary>
        private void DataGridFile_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            string deletestr;
            deletestr = "delete  from TalbeTra_Calc where  Id=" + long.Parse(e.Item.Cells[0].Text);
            // The count of deleted rows is ignored, so an Id that no longer exists deletes nothing
            // and shows no message.
            OleDbHelper.ExecuteNonQuery(Db.Conn, deletestr);
            // Rebinding after the delete makes the grid drop the removed row. Page_Load binds only
            // on the first request, so this is the one place a postback refreshes the grid.
            BindDbGridCalc();
        }

        /// <summary>
        /// Lists the TalbeTra_Calc rules for the current type in DataGridFile. Page_Load calls it
        /// on the first request and DataGridFile_DeleteCommand after each delete.
        /// </summary>
        private void BindDbGridCalc()
        {
            string selectstr;
            // LIKE with a trailing % matches every tname that starts with the ename: for "Order"
            // it returns rules for "Order", "OrderDetail" and "Orders" alike. SqlText doubles
            // quotes but leaves % and _ as they are, so those keep their wildcard meaning in the
            // pattern.
            selectstr = "select * from TalbeTra_Calc where tname like '" + SqlText(Request.QueryString["ename"]) + "%'";
            // PageDBUtil.ShowDBGrid receives the grid and the query text and does the binding.
            PageDBUtil.ShowDBGrid(DataGridFile, selectstr);
        }

        /// <summary>
        /// Empty body. Button2's click is wired to Button1_Click in InitializeComponent, not to
        /// this method.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty body. The save logic is in Button1_Click.
        /// </summary>
        protected void Button1_Click1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the HTML template page for the same type by passing the current ename on in the
        /// query string.
        /// </summary>
        protected void btnHtmTemp_Click(object sender, EventArgs e)
        {
            // Response.Redirect ends this response, so the editor is not rendered again and
            // unsaved edits are not written.
            Response.Redirect("HtmTemp.aspx?ename=" + Request.QueryString["ename"]);
        }
    }
}
