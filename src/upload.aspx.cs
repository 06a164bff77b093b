/*
 * Lets a user pick a database table, paste tab-separated rows copied from a spreadsheet and append
 * them to that table. Picking a table triggers table_SelectedIndexChanged, which shows a header
 * row built from the table's "_field" setting and reveals the text box and buttons. Both buttons
 * go through uploadClicked. That method checks the pasted column count against the table's column
 * count from getColNum, then hands the lines to make2, which inserts them one row at a time. The
 * delete button first empties the table with TRUNCATE when the same checks pass.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public class upload : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected ScriptManager ScriptManager1;
    protected menu menu1;
    protected UpdatePanel updatePanel;
    protected DropDownList table;
    protected Button bnt_delete;
    protected Button bnt_upload;
    protected HtmlTable tblTil;
    protected TextBox tableContent;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            menu1.setMenu("upload");
        }
    }

    /// <summary>
    /// Makes the selected value usable as a SQL identifier, because table names cannot be sent as
    /// parameters. Every "]" is doubled before wrapping, so "a]b" becomes "[a]]b]" and cannot close
    /// the bracket early.
    /// </summary>
    private string quoteName(string tableName)
    {
        return "[" + tableName.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Learns the table's width by selecting one row and counting the columns of the result. Only
    /// the schema is used; the row's data is ignored. Each call opens a separate connection.
    /// </summary>
    private int getColNum()
    {
        int colNum = 0;
        string tableName = table.SelectedValue;
        DataTable dt = new DataTable();
        using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "select top 1 * from " + quoteName(tableName);
            cmd.CommandType = CommandType.Text;
            dt = sqldb.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
        }
        colNum = dt.Columns.Count;
        dt.Dispose();
        return colNum;
    }
    /// <summary>
    /// Truncates the whole selected table and then runs the normal upload, so the pasted rows
    /// replace the old contents. The table is kept when the rows fail the upload's checks.
    /// </summary>
    protected void bnt_delete_Click(object sender, EventArgs e)
    {
        string tableName = table.SelectedValue;
        string[] lines = tableContent.Text.Trim().Split('\n');
        // This repeats uploadClicked's tests, at least two lines and enough tab fields on the
        // first line, before anything is deleted. Because the lines are split on '\n' only, a
        // trailing "\r" can sit only in the last field and does not change the count.
        if (lines.Length > 1 && lines[0].Split('\t').Length >= getColNum())
        {
            using (SqlDB sqldb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "truncate table " + quoteName(tableName);
                cmd.CommandType = CommandType.Text;
                sqldb.execSqlWithCmd(ref cmd);
                cmd.Dispose();
            }
        }
        // This runs even when the truncate was skipped. The pasted rows are then appended, or
        // rejected with the column message, without the table being emptied.
        uploadClicked();
    }
    protected void bnt_upload_Click(object sender, EventArgs e)
    {
        uploadClicked();
    }

    private void uploadClicked()
    {
        // Blank or whitespace-only input is ignored, and the text box keeps its content.
        if (tableContent.Text.Trim() != "")
        {
            // CRLF line endings are turned into "\n" first, so no field ends with a stray "\r".
            string[] lines = tableContent.Text.Trim().Replace("\r\n", "\n").Split('\n');
            // The box is cleared before processing, so afterwards it shows only the result or
            // error message. With a single line neither branch runs, and the box is simply left
            // empty.
            tableContent.Text = "";
            // make sure the number of columns is matched
            if (lines.Length > 1)
            {
                string[] cols = lines[0].Split('\t');
                int dbColNum = getColNum();
                // if column not matched, output a message
                if (cols.Length >= dbColNum)
                {
                    // Every line, the first included, becomes a data row. The first line serves
                    // only as the column-count sample.
                    make2(lines);
                }
                else
                {
                    tableContent.Text = "Columns number not matched.";
                }
            }
        }
    }

    private void make2(string[] lines)
    {
        // db setting
        SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["AISConn"].ToString());
        conn.Open();
        string tableName = table.SelectedValue;
        // One existing row is fetched only so the adapter knows the table's schema.
        // SqlCommandBuilder then derives the INSERT command from that SELECT. The fetched row
        // stays Unchanged and is never written back.
        SqlDataAdapter da = new SqlDataAdapter("SELECT top 1 * FROM " + quoteName(tableName), conn);
        System.Data.SqlClient.SqlCommandBuilder cb = new System.Data.SqlClient.SqlCommandBuilder(da);
        DataSet ds = new DataSet("MISTable");
        da.Fill(ds, "temp");

        //建立一個data table結構要跟db裏面那一個table一模一樣

        DataTable dt1 = ds.Tables["temp"];
        int rowCount = 0;
        // Each row is sent with its own Update call, with no transaction around the loop. If a
        // later line fails, for example text that will not convert to a numeric column, the lines
        // before it are already stored and the exception propagates.
        foreach (string s in lines)
        {
            DataRow dr = dt1.NewRow();
            string[] cols = s.Split('\t');
            int colLength = cols.Length - 1;
            for (int i = 0; i < dt1.Columns.Count; i++)
            {
                // Columns missing from a short line are filled with empty strings. Example: 3 tab
                // fields for a 5-column table gives colLength 2, so columns 3 and 4 get "". An
                // empty value in a column that isn't text is stored as null.
                string colVal = (i > colLength) ? "" : cols[i];
                // Values longer than 100 characters are cut, so a 120-character field keeps only
                // its first 100 characters.
                if (colVal.Length > 100) colVal = colVal.Substring(0, 100);
                dr[dt1.Columns[i].ColumnName] = (colVal == "" && dt1.Columns[i].DataType != typeof(string)) ? (object)DBNull.Value : colVal;
            }
            dt1.Rows.Add(dr);
            // Update inserts only rows in the Added state and then marks them Unchanged, so
            // earlier lines are not inserted again on later passes.
            da.Update(ds, "temp");
            rowCount++;
        }
        da.Dispose();
        cb.Dispose();
        ds.Dispose();
        dt1.Dispose();
        conn.Close();
        conn.Dispose();
        // The count is the number of lines sent, which includes the first line.
        tableContent.Text = rowCount + " records uploaded";
    }

    protected void table_SelectedIndexChanged(object sender, EventArgs e)
    { 
        // Old header cells are removed first, so switching tables never mixes labels from two
        // tables.
        tblTil.Rows.Clear();
        if (table.SelectedValue != "")
        {
            tblTil.Visible = tableContent.Visible = bnt_upload.Visible = bnt_delete.Visible = true;
            // The setting is a comma-separated list of "key:label" pairs. For example
            // "vdor:Vendor" shows "Vendor". An entry without ':' makes colPair[1] throw an
            // IndexOutOfRangeException, and a missing setting makes ToString throw.
            string[] cols = (ConfigurationSettings.AppSettings[table.SelectedValue.ToString() + "_field"].ToString()).Split(',');
            HtmlTableRow tr = new HtmlTableRow();
            tblTil.Rows.Add(tr);
            foreach (string col in cols)
            {
                // hida that for the index char displayed in the text
                string[] colPair = col.Split(':');
                HtmlTableCell cell = new HtmlTableCell("td");
                // The label is set as InnerHtml, so any markup in the setting is rendered, not
                // shown as text.
                cell.InnerHtml = colPair[1];
                tr.Cells.Add(cell);
            }
        }
        else
        {
            // An empty selection hides the header, the text box and both buttons, so nothing can
            // be uploaded until a table is chosen.
            tblTil.Visible = tableContent.Visible = bnt_upload.Visible = bnt_delete.Visible = false;
        }
    }
}
