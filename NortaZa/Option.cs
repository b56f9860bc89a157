/*
 * Loads database connection settings from the current user's registry into ServerConn holders.
 * ServerConn is a plain set of fields with get and set methods and no checks. Option fills one
 * holder from the save subkey and one from the source subkey under a common root.
 */
using NortaZa;

/// <summary>
///取得服务器参数
/// </summary>
public class ServerConn
{
    private string server;

    private string databaseName;

    private string userName;

    private string password;

    /// <summary>
    /// Option fills neither filePath nor callPath, so both stay null unless a caller sets them.
    /// </summary>
    private string filePath;

    private string callPath;

    private string dbUrl;

    public void setServer(string server)
    {
        this.server = server;
    }
    public void setDatabaseName(string databaseName)
    {
        this.databaseName = databaseName;
    }

    public void setUserName(string userName)
    {
        this.userName = userName;
    }
    public void setPassword(string password)
    {
        this.password = password;
    }
    public void setFilePath(string filePath)
    {
        this.filePath = filePath;
    }
    public void setCallPath(string callPath)
    {
        this.callPath = callPath;
    }
    public void setDbUrl(string dbUrl)
    {
        this.dbUrl = dbUrl;
    }
    public string getServer()
    {
        return server;
    }
    public string getDatabaseName()
    {
        return databaseName;
    }

    public string getUserName()
    {
        return userName;
    }

    public string getPassword()
    {
        return password;
    }
    public string getFilePath()
    {
        return filePath;
    }
    public string getCallPath()
    {
        return callPath;
    }
    public string getDbUrl()
    {
        return dbUrl;
    }


}

/// <summary>
/// 设置参数
/// </summary>
public class Option
{
    private string strReg;//注册表

    public Option()
    {
        // Root key; the save and source subkeys are appended to it, each with a trailing
        // backslash.
        strReg = "software\\fenreza\\NRC\\";
    }

    public ServerConn getServerSave()
    {
        ServerConn server;

        server = null;
        server = new ServerConn();

        // Each value is read by name from the save subkey; both subkeys use the same names:
        // server, user, pwd and db.
        server.setServer(StrUtils.getPropertiesReg(strReg + @"save\", "server"));//获得服务器名称;
        server.setUserName(StrUtils.getPropertiesReg(strReg + @"save\", "user"));
        server.setPassword(StrUtils.getPropertiesReg(strReg + @"save\", "pwd"));
        server.setDatabaseName(StrUtils.getPropertiesReg(strReg + @"save\", "db"));
        // Only the save settings include dbUrl, and getServerSource leaves it null.
        server.setDbUrl(StrUtils.getPropertiesReg(strReg + @"save\", "dbUrl"));
        return server;
    }

    public ServerConn getServerSource()
    {
        ServerConn server;

        server = null;
        server = new ServerConn();

        server.setServer(StrUtils.getPropertiesReg(strReg + @"source\", "server"));//获得服务器名称;
        server.setUserName(StrUtils.getPropertiesReg(strReg + @"source\", "user"));
        server.setPassword(StrUtils.getPropertiesReg(strReg + @"source\", "pwd"));
        server.setDatabaseName(StrUtils.getPropertiesReg(strReg + @"source\", "db"));
        return server;
    }
}
