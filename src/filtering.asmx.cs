/*
 * Web service whose methods fill drop-down selection lists, and the ScriptService attribute lets
 * client script call them. Each list method runs one stored procedure and takes the first column
 * of every returned row. It HTML-encodes those values and writes them as quoted, comma-separated
 * strings inside text of the form {rs:[...]}. getSelection and getAllSelection go through private
 * helpers against the AISConn database, while the two CoA methods build the same text inline
 * against DBConnectionString. An empty result gives {rs:[]}.
 */
using System.Data;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.Script.Serialization;

    /// <summary>
    /// Summary description for filtering
    /// </summary>
[WebService(Namespace = "http://rentaTo/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.ComponentModel.ToolboxItem(false)]
[System.Web.Script.Services.ScriptService]
public class filtering : System.Web.Services.WebService
{

    /// <summary>
    /// HtmlEncode turns characters such as &amp;, &lt; and the double quote into entities, so a
    /// value like a"b is written as a&amp;quot;b and cannot close the quoted string it is placed
    /// in.
    /// </summary>
    private string urlString(string str)
    {
        return HttpUtility.HtmlEncode(str);
    }

    /// <summary>
    /// Filtered list: the material type, field name and keyword go to sp_AIS_getSelectItems, and
    /// only column 0 of each result row is used.
    /// </summary>
    private string generateString(string table, string field,string keyword)
    {
        StringBuilder sb = new StringBuilder();        
        
        sb.Append("{rs:[");
        //select items refer as dropdownlist
        using (SqlDB myAPP = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {            
            //get DataTable filterTable            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "sp_AIS_getSelectItems";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@typeOfMaterial", table);
            cmd.Parameters.AddWithValue("@objectField", field);
            cmd.Parameters.AddWithValue("@keyword", keyword);
            DataTable filterTable = myAPP.getDataTableWithCmd(ref cmd);
            cmd.Dispose();

            // The first row is written without a leading comma and each later row with one, so
            // rows "A&B" and "C" give {rs:["A&amp;B","C"]} with no trailing comma.
            if (filterTable.Rows.Count > 0)
            {
                sb.Append("\"" + urlString(filterTable.Rows[0][0].ToString()) + "\"");
                for (int i = 1; i < filterTable.Rows.Count; i++)
                {
                    sb.Append(",\"" + urlString(filterTable.Rows[i][0].ToString()) + "\"");
                }
            }
            filterTable.Dispose();
        }
        //select items refer as dropdownlist end
        sb.Append("]}");
        return sb.ToString();
    }

    /// <summary>
    /// Same output as generateString but with no keyword, calling sp_AIS_getAllSelect with only the
    /// material type and field.
    /// </summary>
    private string geterateAllString(string table, string field)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("{rs:[");
        //select items refer as dropdownlist
        using (SqlDB myAPP = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
        {           
            //get DataTable filterTable            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "sp_AIS_getAllSelect";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@typeOfMaterial", table);
            cmd.Parameters.AddWithValue("@objectField", field);
            DataTable filterTable = myAPP.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
            
            if (filterTable.Rows.Count > 0)
            {
                sb.Append("\"" + urlString(filterTable.Rows[0][0].ToString()) + "\"");
                for (int i = 1; i < filterTable.Rows.Count; i++)
                {
                    sb.Append(",\"" + urlString(filterTable.Rows[i][0].ToString()) + "\"");
                }
            }
            filterTable.Dispose();
        }
        //select items refer as dropdownlist end
        sb.Append("]}");
        return sb.ToString();
    }

    /// <summary>
    /// The short parameter names are passed through unchanged: t as the material type, f as the
    /// field and k as the keyword.
    /// </summary>
    [WebMethod]
    public string getSelection(string t, string f, string k)
    {
        return this.generateString(t, f, k);
    }

    [WebMethod]
    public string getAllSelection(string t, string f)
    {
        return this.geterateAllString(t, f);
    }



    /// <summary>
    /// Returns fixed text without touching any database.
    /// </summary>
    [WebMethod]
    public string HelloWorld()
    {
        return "Hello World";
    }
    [WebMethod]
    public string getCoAAllSelection(string table, string field)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("{rs:[");
        //select items refer as dropdownlist
        using (SqlDB myAPP = new SqlDB(ConfigurationManager.ConnectionStrings["DBConnectionString"].ToString()))
        {            
            //get DataTable filterTable            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SQM_sp_Query_CoA_laminate";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@item", field);
            DataTable filterTable = myAPP.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
            
            if (filterTable.Rows.Count > 0)
            {
                sb.Append("\"" + urlString(filterTable.Rows[0][0].ToString()) + "\"");
                for (int i = 1; i < filterTable.Rows.Count; i++)
                {
                    sb.Append(",\"" + urlString(filterTable.Rows[i][0].ToString()) + "\"");
                }
            }
            filterTable.Dispose();
        }
        //select items refer as dropdownlist end
        sb.Append("]}");
        return sb.ToString();
    }
    /// <summary>
    /// Same list format built from SQM_sp_Query_CoA_Item, with type, field and keyword as the
    /// procedure's parameters.
    /// </summary>
    [WebMethod]
    public string getCoASelection(string table,string type,string field, string keyword)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("{rs:[");
        //select items refer as dropdownlist
        using (SqlDB myAPP = new SqlDB(ConfigurationManager.ConnectionStrings["DBConnectionString"].ToString()))
        {            
            //get DataTable filterTable            
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SQM_sp_Query_CoA_Item";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@type", type);
            cmd.Parameters.AddWithValue("@field", field);
            cmd.Parameters.AddWithValue("@keyword", keyword);
            DataTable filterTable = myAPP.getDataTableWithCmd(ref cmd);
            cmd.Dispose();
            
            if (filterTable.Rows.Count > 0)
            {
                sb.Append("\"" + urlString(filterTable.Rows[0][0].ToString()) + "\"");
                for (int i = 1; i < filterTable.Rows.Count; i++)
                {
                    sb.Append(",\"" + urlString(filterTable.Rows[i][0].ToString()) + "\"");
                }
            }
            filterTable.Dispose();
        }
        //select items refer as dropdownlist end
        sb.Append("]}");
        return sb.ToString();
    }
    
}
