/*
 * Shows one prepreg CoA record as read-only labels. On the first request Page_Load takes Item,
 * Vers, UPRN and Vendor from the query string and keeps them in view state. It calls SetView only
 * when Vers is non-empty. SetView runs several queries in turn over one database connection,
 * filling the header fields, the lot numbers and total quantity, the visual inspection values and
 * three columns of testing results. Several sections swallow their exceptions, so a failing query
 * or missing column leaves those labels unset while the later sections still run.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class CoA_prepreg_Form : Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected Label lblSupplier;
    protected Label lblManufacturer;
    protected Label lblMaterialPartNumber;
    protected Label lblReportNumber;
    protected Label lblMaterialsDescription;
    protected Label lblDeliveryDate;
    protected Label lblManufacturingLocation;
    protected Label lblPurchaseOrderNo;
    protected Label lblManufactureDate;
    protected Label lblGlassFabricSupplier;
    protected Label lblLotNo;
    protected Label lblQuantity;
    protected Label lblSI_VALU;
    protected Label lblSI_value1;
    protected Label lblSI_value2;
    protected Label lblDI_VALU;
    protected Label lblDI_value1;
    protected Label lblDI_value2;
    protected Label lblDI_value3;
    protected Label lblRC_value3;
    protected Label lblRC_value1;
    protected Label lblRC_value2;
    protected Label lblRF_value3;
    protected Label lblRF_value1;
    protected Label lblRF_value2;
    protected Label lblGT_value3;
    protected Label lblGT_value1;
    protected Label lblGT_value2;
    protected Label lblVC_value3;
    protected Label lblVC_value1;
    protected Label lblVC_value2;
    protected Label lblMC_value3;
    protected Label lblMC_value1;
    protected Label lblMC_value2;
    protected Label lblTV_value3;
    protected Label lblTV_value1;
    protected Label lblTV_value2;
    protected Label lblFC_value3;
    protected Label lblFC_value1;
    protected Label lblFC_value2;

    #region"变量定义"
    /// <summary>
    /// These properties keep the query-string keys in view state so that they survive postbacks;
    /// Convert.ToString turns a missing or null entry into an empty string, so the getters never
    /// return null.
    /// </summary>
    protected string Item
    {
        get
        {
            return Convert.ToString(ViewState["Item"]);
        }
        set
        {
            ViewState["Item"] = value;
        }
    }
    protected string Vers
    {
        get
        {
            return Convert.ToString(ViewState["Vers"]);
        }
        set
        {
            ViewState["Vers"] = value;
        }
    }
    protected string UPRN
    {
        get
        {
            return Convert.ToString(ViewState["UPRN"]);
        }
        set
        {
            ViewState["UPRN"] = value;
        }
    }
    protected string Vendor
    {
        get
        {
            return Convert.ToString(ViewState["Vendor"]);
        }
        set
        {
            ViewState["Vendor"] = value;
        }
    }

    #endregion

    #region"页面初始化刷新数据"
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Item = Request.QueryString["Item"];
            Vers = Request.QueryString["Vers"];
            UPRN = Request.QueryString["UPRN"];
            Vendor = Request.QueryString["Vendor"];
            // A request without a Vers parameter stores null, which the getter reads back as an
            // empty string, so SetView is skipped and no label is filled.
            if (Vers != string.Empty)
            {
                SetView();
            }
        }
    }
    //加载显示数据
    private void SetView()
    {
        // One SqlDB serves every query below. On the normal path each reader is closed before the
        // next command runs on it.
        using (SqlDB sqlDB = new SqlDB(ConfigurationManager.ConnectionStrings["DBConnectionString"].ToString()))
        {
            #region"Supplier Certification of Conformance - Product Identification……of B prepreg"
            // Errors in the header query are caught and discarded, so a failure leaves the header
            // labels unset without stopping the lot and test-result sections.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SQM_sp_Query_CoA_Info";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ITEM", Item);
                cmd.Parameters.AddWithValue("@Vers", Vers);
                cmd.Parameters.AddWithValue("@UPRN", UPRN);
                SqlDataReader sdr = sqlDB.ExecuteReader(ref cmd);
                // Only the first returned row is used.
                if (sdr.Read())
                {
                    // The supplier name comes from the query string, the other header labels from
                    // the database; all are HTML-encoded.
                    lblSupplier.Text = HttpUtility.HtmlEncode(Vendor);
                    lblManufacturer.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STVD"]));
                    lblReportNumber.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STSO"]));
                    lblMaterialPartNumber.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STDN"]));
                    lblDeliveryDate.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STDT"]));
                    lblMaterialsDescription.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STDS"]));
                    lblPurchaseOrderNo.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STPO"]));
                    lblManufacturingLocation.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STLO"]));
                    lblManufactureDate.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#STPD"]));
                    lblGlassFabricSupplier.Text = HttpUtility.HtmlEncode(Convert.ToString(sdr["#VG"]));
                }
                sdr.Close();
            }
            catch (Exception ex)
            {
            }

            string lot = string.Empty;
            int Quantity = 0;
            SqlCommand cmd1 = new SqlCommand();

            // Groups this item's and UPRN's rows by T$CAD1, the value shown as the lot, and sums
            // T$CAD3 converted to int for each group; Item and UPRN are passed as parameters
            // rather than concatenated into the text.
            cmd1.CommandText = "select T$CAD1,sum(convert(int,T$CAD3)) as Qty from tfspur019180 where T$ITEM=@ITEM AND T$UPRN=@UPRN AND T$TYPE='2' AND T$CAID='#STLT!' group by T$CAD1 ";
            cmd1.CommandType = CommandType.Text;
            cmd1.Parameters.AddWithValue("@ITEM", (object)Item ?? DBNull.Value);
            cmd1.Parameters.AddWithValue("@UPRN", (object)UPRN ?? DBNull.Value);
            SqlDataReader sdr1 = sqlDB.ExecuteReader(ref cmd1);
            // Example: rows (A, 10) and (B, 5) give the lot text "A, B" and the quantity 15. Each
            // lot is HTML-encoded before it is joined, and with no rows the lot label is empty and
            // the quantity reads "0".
            while (sdr1.Read())
            {
                if (lot != string.Empty)
                {
                    lot += ", ";
                }
                lot += HttpUtility.HtmlEncode(sdr1["T$CAD1"].ToString());
                Quantity += Convert.ToInt32(sdr1["Qty"]);
            }
            sdr1.Close();
            lblLotNo.Text = lot;
            lblQuantity.Text = Convert.ToString(Quantity);
            #endregion
            #region"Visual Inspection - Physical Attributes"
            // This query uses only Vers, and any error is caught and discarded.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SQM_sp_Query_CoA_VALU";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Vers", Vers);
                SqlDataReader sdr = sqlDB.ExecuteReader(ref cmd);
                if (sdr.Read())
                {
                    lblSI_VALU.Text = code.codgb2312(Convert.ToString(sdr["#SI"]));
                    lblDI_VALU.Text = code.codgb2312(Convert.ToString(sdr["#DI"]));
                }
                sdr.Close();
            }
            catch (Exception ex)
            {
            }
            #endregion
            #region"Visual Inspection - Physical Attributes"
            // This block is not wrapped in a try, so an error from the procedure propagates out of
            // SetView; only some column reads inside it are guarded.
            SqlCommand cmd5 = new SqlCommand();
            cmd5.CommandText = "SQM_sp_Query_CoA_Testing_result_value1";
            cmd5.CommandType = CommandType.StoredProcedure;
            cmd5.Parameters.AddWithValue("@ITEM", Item);
            cmd5.Parameters.AddWithValue("@UPRN", UPRN);
            cmd5.Parameters.AddWithValue("@Vers", Vers);
            SqlDataReader sdr5 = sqlDB.ExecuteReader(ref cmd5);
            if (sdr5.Read())
            {
                lblSI_value1.Text = code.codgb2312(Convert.ToString(sdr5["#SI"]));
                // Reading a column the reader does not return throws IndexOutOfRangeException, so
                // #DI is read in its own try and its label stays unset when the column is absent.
                try
                {
                    lblDI_value1.Text = code.codgb2312(Convert.ToString(sdr5["#DI"]));
                }
                catch
                {

                }
                lblRC_value1.Text = code.codgb2312(Convert.ToString(sdr5["#RC"]));
                lblRF_value1.Text = code.codgb2312(Convert.ToString(sdr5["#RF"]));
                lblGT_value1.Text = code.codgb2312(Convert.ToString(sdr5["#GT"]));
                lblVC_value1.Text = code.codgb2312(Convert.ToString(sdr5["#VC"]));
                // The three reads share one try: if #MV is missing, #TV and #FC are not read
                // either.
                try
                {
                    lblMC_value1.Text = code.codgb2312(Convert.ToString(sdr5["#MV"]));
                    lblTV_value1.Text = code.codgb2312(Convert.ToString(sdr5["#TV"]));
                    lblFC_value1.Text = code.codgb2312(Convert.ToString(sdr5["#FC"]));
                }
                catch
                {
                }
            }
            sdr5.Close();
            #endregion
            #region"Batch Number 2 - Testing Results"
            // Uses the same column layout and the same guards as the first batch, but reads from
            // the second-batch procedure.
            SqlCommand cmd6 = new SqlCommand();
            cmd6.CommandText = "SQM_sp_Query_CoA_Testing_result_value2";
            cmd6.CommandType = CommandType.StoredProcedure;
            cmd6.Parameters.AddWithValue("@ITEM", Item);
            cmd6.Parameters.AddWithValue("@UPRN", UPRN);
            cmd6.Parameters.AddWithValue("@Vers", Vers);
            SqlDataReader sdr6 = sqlDB.ExecuteReader(ref cmd6);
            if (sdr6.Read())
            {
                lblSI_value2.Text = code.codgb2312(Convert.ToString(sdr6["#SI"]));
                try
                {
                    lblDI_value2.Text = code.codgb2312(Convert.ToString(sdr6["#DI"]));
                }
                catch
                {

                }
                lblRC_value2.Text = code.codgb2312(Convert.ToString(sdr6["#RC"]));
                lblRF_value2.Text = code.codgb2312(Convert.ToString(sdr6["#RF"]));
                lblGT_value2.Text = code.codgb2312(Convert.ToString(sdr6["#GT"]));
                lblVC_value2.Text = code.codgb2312(Convert.ToString(sdr6["#VC"]));
                try
                {
                    lblMC_value2.Text = code.codgb2312(Convert.ToString(sdr6["#MV"]));
                    lblTV_value2.Text = code.codgb2312(Convert.ToString(sdr6["#TV"]));
                    lblFC_value2.Text = code.codgb2312(Convert.ToString(sdr6["#FC"]));
                }
                catch
                {
                }
            }
            sdr6.Close();

            // Unlike the first two columns, the third is queried without Vers and has no #SI
            // value. Its values are shown as returned, without code.codgb2312, and any error in
            // the block is discarded.
            try
            {
                SqlCommand cmd2 = new SqlCommand();
                cmd2.CommandText = "SQM_sp_Query_CoA_Testing_result_value3";
                cmd2.CommandType = CommandType.StoredProcedure;
                cmd2.Parameters.AddWithValue("@ITEM", Item);
                cmd2.Parameters.AddWithValue("@UPRN", UPRN);
                SqlDataReader sdr2 = sqlDB.ExecuteReader(ref cmd2);
                if (sdr2.Read())
                {
                    lblDI_value3.Text = Convert.ToString(sdr2["#DI"]);
                    lblRC_value3.Text = Convert.ToString(sdr2["#RC"]);
                    lblRF_value3.Text = Convert.ToString(sdr2["#RF"]);
                    lblGT_value3.Text = Convert.ToString(sdr2["#GT"]);
                    lblVC_value3.Text = Convert.ToString(sdr2["#VC"]);
                    try
                    {
                        lblMC_value3.Text = Convert.ToString(sdr2["#MV"]);
                        lblTV_value3.Text = Convert.ToString(sdr2["#TV"]);
                        lblFC_value3.Text = Convert.ToString(sdr2["#FC"]);
                    }
                    catch
                    {

                    }
                }
                sdr2.Close();
            }
            catch (Exception ex)
            {
            }
            #endregion
        }
    }
    #endregion
    #region"函数"
    /// <summary>
    /// Formats comma-separated entries of the form prefix^suffix and wraps the digits of each
    /// suffix in sup tags. For example, "cm^3,m^2" becomes "cm&lt;sup&gt;3&lt;/sup&gt;,
    /// m&lt;sup&gt;2&lt;/sup&gt;". A null, empty or "NA" input gives "NA", and any other input
    /// first goes through code.codgb2312.
    /// </summary>
    private string ConvertValue(string str)
    {
        string result = string.Empty;
        string showStr = string.Empty;
        if (!string.IsNullOrEmpty(str) && str != "NA")
        {
            string[] splitStrArr = code.codgb2312(str).Split(',');
            for (int i = 0; i < splitStrArr.Length; i++)
            {
                string[] temp = splitStrArr[i].Split('^');
                result = IsNumeric(temp[1]);
                if (showStr != string.Empty)
                {
                    showStr += ", ";
                }
                // The Replace matches only when the digits are contiguous in the suffix. For
                // "1a2", IsNumeric returns "12", which is not found, so that suffix is shown
                // unchanged.
                showStr += temp[0] + temp[1].Replace(result, "<sup>" + result + "</sup>");
            }
        }
        else
        {
            showStr = "NA";
        }
        return showStr;
    }
    /// <summary>
    /// Returns the characters for which char.IsNumber is true, in order, rather than a yes/no
    /// answer: "-12a" gives "12", and null or empty input gives an empty string. char.IsNumber also
    /// accepts other Unicode numeric characters such as superscript digits.
    /// </summary>
    private string IsNumeric(string str)
    {
        string result = string.Empty;
        if (!string.IsNullOrEmpty(str))
        {
            foreach (char c in str)
            {
                if (char.IsNumber(c))
                {
                    result += c;
                }
            }
        }
        return result;
    }
    #endregion
}
