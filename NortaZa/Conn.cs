/*
 * Builds an unopened SqlConnection from a ServerConn's server, database, user and password with a
 * ten-second connect timeout; the caller opens and closes it.
 */
using System.Data.SqlClient;

/// <summary>
/// 连接数据库
/// </summary>
public class Conn
{
    public SqlConnection getConn(ServerConn server)
    {
        string szconn;

        szconn = null;
        szconn = "server=" + server.getServer() + ";database=" + server.getDatabaseName() + ";uid=" + server.getUserName() + ";pwd=" + server.getPassword() + ";Connect Timeout=10";
        return new SqlConnection(szconn);
    }
}
