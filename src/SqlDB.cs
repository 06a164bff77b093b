using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// One open connection to a database; commands handed in run on it. Used in "using" blocks, so
/// Dispose closes the connection.
/// </summary>
public class SqlDB : IDisposable
{
    private SqlConnection conn;

    public SqlDB(string connectionString)
    {
        conn = new SqlConnection(connectionString);
        conn.Open();
    }

    public DataTable getDataTableWithCmd(ref SqlCommand cmd)
    {
        DataTable dt = new DataTable();
        cmd.Connection = conn;
        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            da.Fill(dt);
        return dt;
    }

    public int execSqlWithCmd(ref SqlCommand cmd)
    {
        cmd.Connection = conn;
        return cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// The reader stays open until the caller closes it; close it before the next command.
    /// </summary>
    public SqlDataReader ExecuteReader(ref SqlCommand cmd)
    {
        cmd.Connection = conn;
        return cmd.ExecuteReader();
    }

    public void Dispose()
    {
        conn.Close();
        conn.Dispose();
    }
}
