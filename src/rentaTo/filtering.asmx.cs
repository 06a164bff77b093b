/*
 * Script-callable web service that returns the values offered for a filter field as a string of
 * the form {rs:["a","b"]}. getSelection asks a stored procedure for values matching a keyword, and
 * getAllSelection asks for all values. Both take the first column of each result row, HTML-encode
 * it and join the values in row order.
 */
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace rentaTo
{
    /// <summary>
    /// ScriptService lets client script call the web methods below.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]
    public class filtering : System.Web.Services.WebService
    {
        private string urlString(string str)
        {
            // HTML-encodes the value, so A&B is emitted as A&amp;B and quotes become &quot;, which
            // keeps them from ending the quoted string.
            return HttpUtility.HtmlEncode(str);
        }
        private string generateString(string table, string field, string keyword)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{rs:[");
            using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
            {
                SqlCommand mCmd = new SqlCommand();
                mCmd.CommandText = "sp_AIS_getSelectItems"; //指定该SQLCommand对象是一个存储过程
                mCmd.CommandType = CommandType.StoredProcedure;
                mCmd.Parameters.AddWithValue("@typeOfMaterial", table);
                mCmd.Parameters.AddWithValue("@objectField", field);
                mCmd.Parameters.AddWithValue("@keyword", keyword);
                DataTable dt = sdb.getDataTableWithCmd(ref mCmd);
                mCmd.Dispose();
                // No rows leaves the list empty, giving {rs:[]}. Otherwise the first value is
                // written bare and each later one is preceded by a comma.
                if (dt.Rows.Count > 0)
                {
                    sb.Append("\"" + urlString(dt.Rows[0][0].ToString()) + "\"");
                    for (int i = 1; i < dt.Rows.Count; i++)
                        sb.Append(",\"" + urlString(dt.Rows[i][0].ToString()) + "\"");
                }
                dt.Dispose();
            }
            sb.Append("]}");
            return sb.ToString();
        }
        /// <summary>
        /// Same output format as generateString, but the procedure receives no keyword.
        /// </summary>
        private string geterateAllString(string table, string field)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{rs:[");
            using (SqlDB sdb = new SqlDB(ConfigurationManager.ConnectionStrings["AISConn"].ToString()))
            {
                SqlCommand mCmd = new SqlCommand();
                mCmd.CommandText = "sp_AIS_getAllSelect"; //指定该SQLCommand对象是一个存储过程
                mCmd.CommandType = CommandType.StoredProcedure;
                mCmd.Parameters.AddWithValue("@typeOfMaterial", table);
                mCmd.Parameters.AddWithValue("@objectField", field);
                DataTable dt = sdb.getDataTableWithCmd(ref mCmd);
                mCmd.Dispose();
                if (dt.Rows.Count > 0)
                {
                    sb.Append("\"" + urlString(dt.Rows[0][0].ToString()) + "\"");
                    for (int i = 1; i < dt.Rows.Count; i++)
                        sb.Append(",\"" + urlString(dt.Rows[i][0].ToString()) + "\"");
                }
                dt.Dispose();
            }
            sb.Append("]}");
            return sb.ToString();
        }
        [WebMethod]
        public string getSelection(string t, string f, string k)
        {
            // t, f and k pass through unchanged as material type, field and keyword.
            return generateString(t, f, k);
        }
        [WebMethod]
        public string getAllSelection(string t, string f)
        {
            return geterateAllString(t, f);
        }
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }
    }
}
