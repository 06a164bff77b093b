/*
 * Static helpers shared by the grid pages. setColumn turns a comma-separated field spec into
 * BoundField columns, and downloadExcel reuses it to render a DataView as an HTML table sent as an
 * Excel download. correctString, codgb2312, codutf8 and CorrectTable reinterpret text between code
 * pages 1252 and 936.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using System.Data;

public class code
{
    public static void downloadExcel(string filename, string field, DataView dv)
    {
        System.Web.HttpResponse response = System.Web.HttpContext.Current.Response;
        // mso-number-format:\@ asks Excel to treat every cell as text rather than converting
        // values to numbers.
        string htmlStr = @"<style>td { mso-number-format:\@;}</style>";
        response.Clear();
        response.Charset = "";
        response.Buffer = true;
        response.Write(htmlStr);
        response.ContentType = "application/vnd.ms-excel";
        response.ContentEncoding = System.Text.Encoding.GetEncoding("utf-8");
        response.AddHeader("Content-Disposition", "attachment;filename=\"" + filename + "\"");
        response.Write("<meta http-equiv=Content-Type content=application/vnd.ms-excel;charset=utf-8>");
        // A fresh GridView without paging renders every row of dv.
        GridView dg = new GridView();
        dg.AutoGenerateColumns = false;
        setColumn(field,ref dg);
        using (System.IO.StringWriter sw = new System.IO.StringWriter())
        using (System.Web.UI.HtmlTextWriter hw = new System.Web.UI.HtmlTextWriter(sw))
        {
            dg.DataSource = dv;
            dg.DataBind();
            dg.RenderControl(hw);
            response.Write(sw.ToString());
        }
        dv.Dispose();
        dg.Dispose();
        // Response.End stops the request after the buffered table, so no page markup follows it.
        response.End();
    }
    public static BoundField setField(string par)
    {
        BoundField retBF = new BoundField();
        // Each spec is "field:Header" or "field.x:Header", and only the dotted form, splitting
        // into exactly two parts, is sortable. "vendor.s:Vendor" gives DataField and
        // SortExpression vendor. "rc:RC" gives DataField rc with no sort. A spec without exactly
        // one colon yields an empty column.
        string[] tmp = par.Split(':');
        if (tmp.Length == 2)
        {
                string[] tmp2 = tmp[0].Split('.');
                retBF.HeaderText = tmp[1];
                retBF.HeaderStyle.ForeColor = System.Drawing.Color.Black;
                if (tmp2.Length == 2)
                {
                    retBF.SortExpression = tmp2[0];
                    retBF.DataField = tmp2[0];
                }
                else
                {
                    retBF.DataField = tmp[0];
                }
        }
        return retBF;
    }
    public static void setColumn(string fields, ref GridView gv)
    {
        string[] fs = fields.Split(',');
        for (int i = 0; i < fs.Length; i++)
            gv.Columns.Add(setField(fs[i]));
    }
    public static string correctString(string ori)
    {
        System.Text.Encoding utf8 = System.Text.Encoding.GetEncoding(1252);
        System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding(936);
        // Encodes ori as code page 1252 bytes and decodes those bytes as code page 936. codutf8
        // does the reverse.
        return gb2312.GetString(utf8.GetBytes(ori));
    }
    public static string dbString(string inputString)
    {
        return "";
    }
    public static void CorrectTable(ref DataTable dt)
    {
        int colC = dt.Columns.Count;
        foreach (DataRow dr in dt.Rows)
        {
            for (int i = 0; i < colC; i++)
                dr[i] = correctString(dr[i].ToString());
        }
        // Every cell has been replaced by its converted string, and AcceptChanges then marks the
        // rows unchanged.
        dt.AcceptChanges();
    }
    public static string codutf8(string ori)
    {
        System.Text.Encoding utf8 = System.Text.Encoding.GetEncoding(1252);
        System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding(936);
        return utf8.GetString(gb2312.GetBytes(ori));
    }
    public static string codgb2312(string ori)
    {
        System.Text.Encoding utf8 = System.Text.Encoding.GetEncoding(1252);
        System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding(936);
        return gb2312.GetString(utf8.GetBytes(ori));
    }
}
