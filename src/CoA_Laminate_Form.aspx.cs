/*
 * Fills a read-only certificate-of-analysis view for one laminate record picked by the Item, Vers
 * and UPRN query-string values, with Vendor shown as given. Page_Load copies those values into
 * ViewState on the first request and runs SetView only when Vers is non-empty. SetView opens one
 * SqlDB and runs, in order, a header stored procedure, an inline lot and quantity query, a VALU
 * procedure and three testing-result procedures. The first row of each fills the matching header,
 * _VALU, _value1, _value2 and _value3 labels. ConvertValue and IsNumeric turn caret notation in
 * comma-separated values into superscript HTML before it reaches a label.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class CoA_Laminate_Form : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected Label lblSupplier;
    protected Label lblManufacturer;
    protected Label lblReportNumber;
    protected Label lblMaterialPartNumber;
    protected Label lblDeliveryDate;
    protected Label lblMaterialsDescription;
    protected Label lblPurchaseOrderNo;
    protected Label lblManufacturingLocation;
    protected Label lblCopperFoilSupplier;
    protected Label lblManufactureDate;
    protected Label lblGlassFabricSupplier;
    protected Label lblLotNo;
    protected Label lblQuantity;
    /// <summary>
    /// Each test code has a _VALU label filled from the VALU query and _value1 and _value2 labels
    /// filled from the first two testing-result queries; DI, TC, DS and FS also have a _value3
    /// label. VR1 and SR1 each have a second VALU label, filled from the same column.
    /// </summary>
    protected Label lblAC_VALU;
    protected Label lblAC_value1;
    protected Label lblAC_value2;
    protected Label lblAB_VALU;
    protected Label lblAB_value1;
    protected Label lblAB_value2;
    protected Label lblDI_VALU;
    protected Label lblDI_value1;
    protected Label lblDI_value2;
    protected Label lblDI_value3;
    protected Label lblTC_VALU;
    protected Label lblTC_value1;
    protected Label lblTC_value2;
    protected Label lblTC_value3;
    protected Label lblTG_VALU;
    protected Label lblTG_value1;
    protected Label lblTG_value2;
    protected Label lblTS_VALU;
    protected Label lblTS_value1;
    protected Label lblTS_value2;
    protected Label lblAR_VALU;
    protected Label lblAR_value1;
    protected Label lblAR_value2;
    protected Label lblFB_VALU;
    protected Label lblFB_value1;
    protected Label lblFB_value2;
    protected Label lblDS_VALU;
    protected Label lblDS_value1;
    protected Label lblDS_value2;
    protected Label lblDS_value3;
    protected Label lblPS_VALU;
    protected Label lblPS_value1;
    protected Label lblPS_value2;
    protected Label lblMA_VALU;
    protected Label lblMA_value1;
    protected Label lblMA_value2;
    protected Label lblTE_VALU;
    protected Label lblTE_value1;
    protected Label lblTE_value2;
    protected Label lblFS_VALU;
    protected Label lblFS_value1;
    protected Label lblFS_value2;
    protected Label lblFS_value3;
    protected Label lblWT_VALU;
    protected Label lblWT_value1;
    protected Label lblWT_value2;
    protected Label lblVR1_VALU;
    protected Label lblVR1_VALU2;
    protected Label lblVR1_Value1;
    protected Label lblVR1_value2;
    protected Label lblVR2_VALU;
    protected Label lblVR2_Value1;
    protected Label lblSR1_VALU;
    protected Label lblSR1_VALU2;
    protected Label lblSR1_value1;
    protected Label lblSR1_value2;
    protected Label lblSR2_VALU;
    protected Label lblSR2_value1;
    protected Label lblPM_VALU;
    protected Label lblPM_value1;
    protected Label lblPM_value2;
    protected Label lblLT_VALU;
    protected Label lblLT_value1;
    protected Label lblLT_value2;

     /// <summary>
     /// Query-string values are kept in ViewState so they survive postbacks. Each getter goes
     /// through Convert.ToString, so a missing entry reads back as an empty string rather than
     /// null.
     /// </summary>
     protected string Item
    {
        set { this.ViewState["Item"] = value; }
        get { return Convert.ToString(this.ViewState["Item"]); }
    }
    protected string Vers
    {
        set { this.ViewState["Vers"] = value; }
        get { return Convert.ToString(this.ViewState["Vers"]); }
    }
    protected string UPRN
    {
        set { this.ViewState["UPRN"] = value; }
        get { return Convert.ToString(this.ViewState["UPRN"]); }
    }

    protected string Vendor
    {
        set { this.ViewState["Vendor"] = value; }
        get { return Convert.ToString(this.ViewState["Vendor"]); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Data loads only on the first request; on postbacks the labels keep their text through
        // view state.
        if (!IsPostBack)
        {
            Item = Request.QueryString["Item"];
            Vers = Request.QueryString["Vers"];
            UPRN = Request.QueryString["UPRN"];
            Vendor = Request.QueryString["Vendor"];
            // A missing Vers query value reads back as empty, so no query runs and the labels keep
            // their markup defaults.
            if(Vers!=string.Empty){
                SetView();
            }
        }
    }
    private void SetView()
    {
        // One SqlDB serves every query below and is disposed when the block ends, including when
        // an exception escapes SetView.
        using (SqlDB db = new SqlDB(System.Configuration.ConfigurationManager.ConnectionStrings["DBConnectionString"].ToString()))
        {
            // A failure in the header query is swallowed, so the page still goes on to the lot and
            // test sections with these labels left unset.
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "SQM_sp_Query_CoA_Info";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ITEM", Item);
                cmd.Parameters.AddWithValue("@Vers", Vers);
                cmd.Parameters.AddWithValue("@UPRN", UPRN);
                SqlDataReader drBC = db.ExecuteReader(ref cmd);
                // Only the first row is read; any further rows are ignored.
                if (drBC.Read())
                {
                    // Header text is HTML-encoded because a Label writes its Text into the page
                    // unescaped. Vendor comes from the query string, not from the result.
                    this.lblSupplier.Text = Server.HtmlEncode(Vendor);
                    this.lblManufacturer.Text = Server.HtmlEncode(Convert.ToString(drBC["#STVD"]));
                    this.lblReportNumber.Text = Server.HtmlEncode(Convert.ToString(drBC["#STSO"])); 
                    this.lblMaterialPartNumber.Text = Server.HtmlEncode(Convert.ToString(drBC["#STDN"]));
                    this.lblDeliveryDate.Text = Server.HtmlEncode(Convert.ToString(drBC["#STDT"]));
                    this.lblMaterialsDescription.Text = Server.HtmlEncode(Convert.ToString(drBC["#STDS"])); 
                    this.lblPurchaseOrderNo.Text = Server.HtmlEncode(Convert.ToString(drBC["#STPO"])); 
                    this.lblManufacturingLocation.Text = Server.HtmlEncode(Convert.ToString(drBC["#STLO"]));
                    this.lblCopperFoilSupplier.Text = Server.HtmlEncode(Convert.ToString(drBC["#VC"]));
                    this.lblManufactureDate.Text = Server.HtmlEncode(Convert.ToString(drBC["#STPD"])); 
                    this.lblGlassFabricSupplier.Text = Server.HtmlEncode(Convert.ToString(drBC["#VG"]));
                }
                drBC.Close();
            }
            catch (Exception ex)
            {
            }
            // The lot query returns one row per distinct T$CAD1, with its T$CAD3 values summed as
            // integers. The loop joins the lot values with ", " and adds every lot's sum into one
            // total. For example, rows (L1, 5) and (L2, 3) give lblLotNo "L1, L2" and lblQuantity
            // "8", and no rows give an empty lot text and "0".
            string LotNo = string.Empty;
            int Qty = 0;
            SqlCommand cmd4 = new SqlCommand();
            cmd4.CommandText = "select T$CAD1,sum(convert(int,T$CAD3)) as Qty from tfspur019180 where T$ITEM=@ITEM AND T$UPRN=@UPRN AND T$TYPE='2' AND T$CAID='#STLT!' group by T$CAD1 ";
            cmd4.CommandType = CommandType.Text;
            cmd4.Parameters.AddWithValue("@ITEM", Item);
            cmd4.Parameters.AddWithValue("@UPRN", UPRN);
            SqlDataReader dr = db.ExecuteReader(ref cmd4);
            while (dr.Read())
            {
                if (LotNo != string.Empty)
                {
                    LotNo += ", ";
                }
                LotNo += Server.HtmlEncode(dr["T$CAD1"].ToString());
                Qty += Convert.ToInt32(dr["Qty"]);
            }
            dr.Close();
            lblLotNo.Text = LotNo;
            lblQuantity.Text = Convert.ToString(Qty);
            #region VALU
            // The VALU row is looked up by Vers alone. An exception anywhere in this block is
            // swallowed and leaves the remaining _VALU labels unset.
            try
            {
                SqlCommand cmd1 = new SqlCommand();
                cmd1.CommandText = "SQM_sp_Query_CoA_VALU";
                cmd1.CommandType = CommandType.StoredProcedure;  
                cmd1.Parameters.AddWithValue("@Vers", Vers);
                SqlDataReader Valu = db.ExecuteReader(ref cmd1);
                if (Valu.Read())
                {
                    // Unlike the header labels, these are not HTML-encoded, so the </br> breaks
                    // and the <sup> tags added by ConvertValue render as markup.
                    this.lblAC_VALU.Text = code.codgb2312(Convert.ToString(Valu["#AC"]));
                    this.lblAB_VALU.Text = code.codgb2312(Convert.ToString(Valu["#AB"]));
                    // Commas in DI become line breaks, so each comma-separated entry sits on its
                    // own line. FB below is handled the same way.
                    this.lblDI_VALU.Text = code.codgb2312(Convert.ToString(Valu["#DI"])).Replace(",", "</br>");
                    this.lblTC_VALU.Text = code.codgb2312(Convert.ToString(Valu["#TC"]));
                    this.lblTG_VALU.Text = code.codgb2312(Convert.ToString(Valu["#TG"]));
                    this.lblTS_VALU.Text = code.codgb2312(Convert.ToString(Valu["#TS"]));
                    this.lblAR_VALU.Text = code.codgb2312(Convert.ToString(Valu["#AR"]));
                    this.lblFB_VALU.Text = code.codgb2312(Convert.ToString(Valu["#FB"])).Replace(",", "</br>");
                    this.lblDS_VALU.Text = code.codgb2312(Convert.ToString(Valu["#DS"]));
                    this.lblPS_VALU.Text = code.codgb2312(Convert.ToString(Valu["#PS"]));
                    this.lblMA_VALU.Text = code.codgb2312(Convert.ToString(Valu["#MA"]));
                    // The text ".C" in the TE value is shown as the ℃ sign.
                    this.lblTE_VALU.Text = code.codgb2312(Convert.ToString(Valu["#TE"])).Replace(".C","℃");
                    this.lblFS_VALU.Text =code.codgb2312( ConvertValue(Convert.ToString(Valu["#FS"])));
                    this.lblWT_VALU.Text = code.codgb2312(Convert.ToString(Valu["#WT"]));
                    // The VR and SR values go through ConvertValue without the outer codgb2312
                    // call used for the other labels.
                    this.lblVR1_VALU.Text = ConvertValue(Convert.ToString(Valu["#VR1"]));
                    this.lblVR1_VALU2.Text = ConvertValue(Convert.ToString(Valu["#VR1"]));
                    this.lblVR2_VALU.Text = ConvertValue(Convert.ToString(Valu["#VR2"]));
                    this.lblSR1_VALU.Text = ConvertValue(Convert.ToString(Valu["#SR1"]));
                    this.lblSR1_VALU2.Text = ConvertValue(Convert.ToString(Valu["#SR1"]));
                    this.lblSR2_VALU.Text = ConvertValue(Convert.ToString(Valu["#SR2"]));
                    this.lblPM_VALU.Text = code.codgb2312(Convert.ToString(Valu["#PM"]));
                    this.lblLT_VALU.Text = code.codgb2312(Convert.ToString(Valu["#LT"]));
                }
                Valu.Close();
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Value is 1
            // Testing-result set 1 is keyed by item, UPRN and Vers. Unlike the header and VALU
            // sections, this reader is not inside a try, so a failure here leaves SetView by
            // exception.
            SqlCommand cmd2 = new SqlCommand();
            cmd2.CommandText = "SQM_sp_Query_CoA_Testing_result_value1";
            cmd2.CommandType = CommandType.StoredProcedure;
            cmd2.Parameters.AddWithValue("@ITEM", Item);
            cmd2.Parameters.AddWithValue("@UPRN", UPRN);
            cmd2.Parameters.AddWithValue("@Vers", Vers);
            SqlDataReader drValue1 = db.ExecuteReader(ref cmd2);
            if (drValue1.Read())
            {
                this.lblAC_value1.Text = code.codgb2312(Convert.ToString(drValue1["#AC"]));
                this.lblAB_value1.Text = code.codgb2312(Convert.ToString(drValue1["#AB"]));
                this.lblDI_value1.Text = code.codgb2312(Convert.ToString(drValue1["#DI"]));
                this.lblTC_value1.Text = code.codgb2312(Convert.ToString(drValue1["#TC"]));
                this.lblTG_value1.Text = code.codgb2312(Convert.ToString(drValue1["#TG"]));
                this.lblTS_value1.Text = code.codgb2312(Convert.ToString(drValue1["#TS"]));
                this.lblAR_value1.Text = code.codgb2312(Convert.ToString(drValue1["#AR"]));
                this.lblFB_value1.Text = code.codgb2312(Convert.ToString(drValue1["#FB"]));
                this.lblDS_value1.Text = code.codgb2312(Convert.ToString(drValue1["#DS"]));
                this.lblPS_value1.Text = code.codgb2312(Convert.ToString(drValue1["#PS"]));
                this.lblMA_value1.Text = code.codgb2312(Convert.ToString(drValue1["#MA"]));
                this.lblTE_value1.Text = code.codgb2312(Convert.ToString(drValue1["#TE"]));
                // An error in the FS value is swallowed and leaves lblFS_value1 unset, while the
                // VR and SR blocks below show "NA" instead. A column missing from the result makes
                // the reader indexer throw IndexOutOfRangeException, which these blocks catch.
                try
                {
                    this.lblFS_value1.Text = code.codgb2312(ConvertValue(Convert.ToString(drValue1["#FS"])));
                }
                catch (Exception ex)
                {
                }
                this.lblWT_value1.Text = code.codgb2312(Convert.ToString(drValue1["#WT"]));
                #region 
                try
                {
                    this.lblVR1_Value1.Text = ConvertValue(Convert.ToString(drValue1["#VR1"]));
                }
                catch (Exception ex)
                {
                    this.lblVR1_Value1.Text = "NA";
                }
                #endregion

                #region
                try
                {
                    this.lblSR1_value1.Text = ConvertValue(Convert.ToString(drValue1["#SR1"]));
                }
                catch (Exception ex)
                {
                    this.lblSR1_value1.Text = "NA";
                }
                #endregion
                #region
                try
                {
                    this.lblVR2_Value1.Text = ConvertValue(Convert.ToString(drValue1["#VR2"]));
                }
                catch (Exception ex)
                {
                    this.lblVR2_Value1.Text = "NA";
                }
                #endregion
                #region
                try
                {
                    this.lblSR2_value1.Text = ConvertValue(Convert.ToString(drValue1["#SR2"]));
                }
                catch (Exception ex)
                {
                    this.lblSR2_value1.Text = "NA";
                }
                #endregion
                // PM and LT are copied as plain text, without codgb2312.
                this.lblPM_value1.Text = Convert.ToString(drValue1["#PM"]);
                this.lblLT_value1.Text = Convert.ToString(drValue1["#LT"]);
            }
            drValue1.Close();
            #endregion 
            #region
            // Testing-result set 2 has no VR2 or SR2 labels. Its VR1 and SR1 are shown raw,
            // without ConvertValue, so caret notation is not turned into superscript here.
            SqlCommand cmd3 = new SqlCommand();
            cmd3.CommandText = "SQM_sp_Query_CoA_Testing_result_value2";
            cmd3.CommandType = CommandType.StoredProcedure;
            cmd3.Parameters.AddWithValue("@ITEM", Item);
            cmd3.Parameters.AddWithValue("@UPRN", UPRN);
            cmd3.Parameters.AddWithValue("@Vers", Vers);
            SqlDataReader drValue2 = db.ExecuteReader(ref cmd3);
            if (drValue2.Read())
            {
                this.lblDI_value2.Text = code.codgb2312(Convert.ToString(drValue2["#DI"]));
                this.lblTC_value2.Text = code.codgb2312(Convert.ToString(drValue2["#TC"]));
                this.lblDS_value2.Text = code.codgb2312(Convert.ToString(drValue2["#DS"]));
                this.lblFS_value2.Text = code.codgb2312(ConvertValue(Convert.ToString(drValue2["#FS"])));
                this.lblAC_value2.Text = code.codgb2312(Convert.ToString(drValue2["#AC"]));
                this.lblAB_value2.Text = code.codgb2312(Convert.ToString(drValue2["#AB"]));
                this.lblTG_value2.Text = code.codgb2312(Convert.ToString(drValue2["#TG"]));
                this.lblTS_value2.Text = code.codgb2312(Convert.ToString(drValue2["#TS"]));
                this.lblAR_value2.Text = code.codgb2312(Convert.ToString(drValue2["#AR"]));
                this.lblFB_value2.Text = code.codgb2312(Convert.ToString(drValue2["#FB"]));
                this.lblPS_value2.Text = code.codgb2312(Convert.ToString(drValue2["#PS"]));
                this.lblMA_value2.Text = code.codgb2312(Convert.ToString(drValue2["#MA"]));
                this.lblTE_value2.Text = code.codgb2312(Convert.ToString(drValue2["#TE"]));
                this.lblWT_value2.Text = code.codgb2312(Convert.ToString(drValue2["#WT"]));
                #region
                try
                {
                    this.lblVR1_value2.Text = Convert.ToString(drValue2["#VR1"]);
                }
                catch (Exception ex)
                {
                    this.lblVR1_value2.Text = "NA";
                }
                #endregion
                #region
                try
                {
                    this.lblSR1_value2.Text = Convert.ToString(drValue2["#SR1"]);
                }
                catch (Exception ex)
                {
                    this.lblSR1_value2.Text = "NA";
                }
                #endregion
                this.lblPM_value2.Text = code.codgb2312(Convert.ToString(drValue2["#PM"]));
                this.lblLT_value2.Text = code.codgb2312(Convert.ToString(drValue2["#LT"]));
            }
            drValue2.Close();
            #endregion
            #region value is 3
            // Set 3 is keyed by item and UPRN only, not Vers, and fills the third value of DI, TC,
            // DS and FS. Its errors are swallowed.
            try
            {
                SqlCommand cmd5 = new SqlCommand();
                cmd5.CommandText = "SQM_sp_Query_CoA_Testing_result_value3";
                cmd5.CommandType = CommandType.StoredProcedure;   
                cmd5.Parameters.AddWithValue("@ITEM", Item);
                cmd5.Parameters.AddWithValue("@UPRN", UPRN);
                SqlDataReader drraw3 = db.ExecuteReader(ref cmd5);
                if (drraw3.Read())
                {
                    this.lblDI_value3.Text = Convert.ToString(drraw3["#DI"]);
                    this.lblTC_value3.Text = Convert.ToString(drraw3["#TC"]);
                    this.lblDS_value3.Text = Convert.ToString(drraw3["#DS"]);
                    this.lblFS_value3.Text = Convert.ToString(drraw3["#FS"]);
                }
                drraw3.Close();
            }
            catch (Exception ex)
            {
            }
            #endregion
        }
    }    

    /// <summary>
    /// Turns a comma-separated list in caret notation into HTML with superscripts, and returns "NA"
    /// for null, empty or "NA" input. The input goes through codgb2312 first, then each element is
    /// split on '^' and the pieces are joined again with ", ". For example, "10^6" gives
    /// "10&lt;sup&gt;6&lt;/sup&gt;", and "5^8 ohm,1.2" gives "5&lt;sup&gt;8&lt;/sup&gt; ohm, 1.2".
    /// </summary>
    private string ConvertValue(string str)
    {
        string ss = string.Empty;
        string cc = string.Empty;
        if (!string.IsNullOrEmpty(str) && str!="NA")
        { 
        string[] imdar = code.codgb2312(str).Split(',');
        for (int i = 0; i < imdar.Length; i++)
        {
            string[] bb = imdar[i].Split('^');
            // IsNumeric collects every digit after the first caret, so the <sup> wrap only happens
            // when those digits stand together. "10^12" gives "10<sup>12</sup>", but "2^1x3"
            // yields digits "13", which Replace cannot find, so the result is "21x3". When digits
            // are found, any text after a second caret is dropped.
            ss = bb.Length > 1 ? IsNumeric(bb[1]) : string.Empty;
            if (cc != string.Empty)
            {
                cc += ", ";
            }
            // An element with no ^, or no digits after it, is shown as it is.
            cc += ss == string.Empty ? imdar[i] : bb[0] + bb[1].Replace(ss, "<sup>" + ss + "</sup>");
        }
        }
        else
        {
            cc = "NA";
        }
        return cc;
    }
    /// <summary>
    /// Returns the digit characters of str joined in order, or an empty string for null or empty
    /// input or when none are present. For example, "6 cm" gives "6" and "1e-12" gives "112".
    /// Char.IsNumber also accepts non-ASCII numeric characters such as superscript digits.
    /// </summary>
    private string IsNumeric(string str)
    {
        string ss = string.Empty;
        if (!string.IsNullOrEmpty(str))
        {
            char[] ary = str.ToCharArray();
            foreach (char i in ary)
            {
                if (Char.IsNumber(i))
                {
                    ss += i;
                }
            }
        }
        return ss;
    }
}
