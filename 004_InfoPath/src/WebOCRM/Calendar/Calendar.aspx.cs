/*
 * Builds the date picker when it is first requested, using the query values "selected", "id",
 * "formname" and "postBack". It starts weeks on Monday, selects the given date or today, fills the
 * month and year lists, and connects OK to the opener's SetDate function. Selecting a day or
 * changing the month or year sets the selected date, then calls SelectCorrectValues or
 * SelectCorrectLongValues depending on CheckBox1. Both keep lblDate, the hidden datechosen field
 * and the two dropdowns in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebOCRM.Calendar
{
    /// <summary>
    /// A pop-up calendar for picking a date.
    /// </summary>
    public partial class Calendar : System.Web.UI.Page
    {

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!(this.Page.IsPostBack))
            {
                string spSelected = Request.QueryString["selected"];
                string spID = Request.QueryString["id"];
                string spFormname = Request.QueryString["formname"];
                string postBack = Request.QueryString["postBack"];

                // The integer 1 cast to the WebControls FirstDayOfWeek enum is Monday.
                this.Cal.FirstDayOfWeek = (FirstDayOfWeek)Convert.ToInt32(1);
                try
                {
                    // DateTime.Parse throws for a missing or unparsable "selected" value, and the
                    // catch falls back to today. Both the visible and the selected date are set so
                    // the shown month contains the selection.
                    this.Cal.VisibleDate = this.Cal.SelectedDate = DateTime.Parse(spSelected);
                }
                catch
                {
                    this.Cal.VisibleDate = this.Cal.SelectedDate = System.DateTime.Today;
                }
                // The lists must be filled before the Select methods run, because those methods
                // look up items by value.
                FillCalendarChoices();

                if (CheckBox1.Checked)
                {
                    SelectCorrectLongValues();
                }
                else
                {
                    SelectCorrectValues();
                }

                // Form name and id are JavaScript-encoded inside single quotes, and postBack is
                // turned into a literal by ToScriptValue. The datechosen value is read in the
                // browser when OK is clicked, not when the page is rendered.
                OKButton.Attributes.Add("onClick",
                    "window.opener.SetDate('" + HttpUtility.JavaScriptStringEncode(spFormname) + "','" + HttpUtility.JavaScriptStringEncode(spID) + "'"
                    + ", document.Calendar.datechosen.value," + ToScriptValue(postBack) + ");");

                Button1.Attributes.Add("onClick", "CloseWindow()");

            }
        }
        /// <summary>
        /// Turns a query value into a script literal. Null or empty is returned unchanged. "True"
        /// in any letter case gives true, "5" gives 5, and "abc" gives 'abc', encoded and quoted.
        /// </summary>
        private static string ToScriptValue(string value)
        {
            bool b;
            int n;
            if (string.IsNullOrEmpty(value)) return value;
            if (bool.TryParse(value, out b)) return b ? "true" : "false";
            if (int.TryParse(value, out n)) return n.ToString(CultureInfo.InvariantCulture);
            return "'" + HttpUtility.JavaScriptStringEncode(value) + "'";
        }
        private void FillCalendarChoices()
        {
            // Starts on January 1 of the current year so that "MMMM" gives the twelve month names
            // in the current culture, with values "1" to "12".
            DateTime dt = new DateTime(DateTime.Today.Year, 1, 1);
            for (int i = 0; i < 12; i++)
            {
                ListItem li = new ListItem(dt.ToString("MMMM"), dt.Month.ToString());
                this.MonthSelect.Items.Add(li);
                dt = dt.AddMonths(1);
            }
            // Offers years from 1900 through ten years after the current year.
            for (int j = 1900; j <= DateTime.Today.Year + 10; j++)
            {
                this.YearSelect.Items.Add(j.ToString());
            }

        }
        private void SelectCorrectValues()
        {
            this.lblDate.Text = this.Cal.SelectedDate.ToShortDateString();
            this.datechosen.Value = this.lblDate.Text;

            // If the month or year is not in a list, FindByValue returns null, IndexOf gives -1,
            // and the dropdown selection is cleared.
            this.MonthSelect.SelectedIndex = this.MonthSelect.Items.IndexOf(
                this.MonthSelect.Items.FindByValue(this.Cal.SelectedDate.Month.ToString()));

            this.YearSelect.SelectedIndex = this.YearSelect.Items.IndexOf(
                this.YearSelect.Items.FindByValue(this.Cal.SelectedDate.Year.ToString()));
        }
        private void SelectCorrectLongValues()
        {
            // The time appended is the current server time, not a time taken from the selected
            // date.
            this.lblDate.Text = this.Cal.SelectedDate.ToShortDateString()
                + ' ' + DateTime.Now.ToLongTimeString();
            this.datechosen.Value = this.lblDate.Text;

            this.MonthSelect.SelectedIndex = this.MonthSelect.Items.IndexOf(
                this.MonthSelect.Items.FindByValue(this.Cal.SelectedDate.Month.ToString()));

            this.YearSelect.SelectedIndex = this.YearSelect.Items.IndexOf(
                this.YearSelect.Items.FindByValue(this.Cal.SelectedDate.Year.ToString()));
        }
        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit so the handlers, including Page_Load,
            // are attached before the page raises those events.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MonthSelect.SelectedIndexChanged += new System.EventHandler(this.MonthSelect_SelectedIndexChanged);
            this.YearSelect.SelectedIndexChanged += new System.EventHandler(this.YearSelect_SelectedIndexChanged);
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            this.Cal.SelectionChanged += new System.EventHandler(this.Cal_SelectionChanged);
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.ID = "Calendar";
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        private void Cal_SelectionChanged(object sender, System.EventArgs e)
        {
            // Moving the visible month to the selection keeps the calendar on the month of the
            // clicked date.
            this.Cal.VisibleDate = this.Cal.SelectedDate;
            if (CheckBox1.Checked)
            {
                SelectCorrectLongValues();
            }
            else
            {
                SelectCorrectValues();
            }
        }

        private void MonthSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rebuilds the date from the two dropdowns with the day set to 1. For example,
            // choosing March while the 15th is selected gives March 1.
            this.Cal.SelectedDate = this.Cal.VisibleDate =
                new DateTime(Convert.ToInt32(this.YearSelect.SelectedItem.Value),
                Convert.ToInt32(this.MonthSelect.SelectedItem.Value), 1);

            if (CheckBox1.Checked)
            {
                SelectCorrectLongValues();
            }
            else
            {
                SelectCorrectValues();
            }
        }

        private void YearSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Builds the date the same way as the month handler, so changing the year also resets
            // the day to the first of the month.
            this.Cal.SelectedDate = this.Cal.VisibleDate =
                new DateTime(Convert.ToInt32(this.YearSelect.SelectedItem.Value),
                Convert.ToInt32(this.MonthSelect.SelectedItem.Value), 1);

            if (CheckBox1.Checked)
            {
                SelectCorrectLongValues();
            }
            else
            {
                SelectCorrectValues();
            }
        }

        private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // The strikeout is toggled on every change, so it tracks CheckBox1.Checked only if
            // both start in matching states.
            CheckBox1.Font.Strikeout = !CheckBox1.Font.Strikeout;
            if (CheckBox1.Checked)
            {
                CheckBox1.Text = "含带时间";
                SelectCorrectLongValues();
            }
            else
            {
                CheckBox1.Text = "不含带时间";
                SelectCorrectValues();
            }
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
        }

    }
}
