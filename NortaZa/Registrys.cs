/*
 * Wraps Option's registry reads so that any exception becomes a null ServerConn, and writes a
 * ServerConn's settings back under a subkey of HKEY_CURRENT_USER.
 */
using Microsoft.Win32;
using System;

/// <summary>
/// 取得处理服务器注册表
/// </summary>
public class Registrys
{
    /// <summary>
    /// Holds the last ServerConn loaded by either getter.
    /// </summary>
    private ServerConn server;

    public ServerConn getSaveServer(string strReg)
    {
        Option option = null;
        try
        {
            server = new ServerConn();
            option = new Option();
            server = option.getServerSave();
            return server;
        }
        catch (Exception)
        {
            // Callers must handle a null result when reading fails.
        }
        return null;
    }

    public ServerConn getSourceServer(string strReg)
    {
        Option option = null;
        try
        {
            server = new ServerConn();
            option = new Option();
            server = option.getServerSource();
            return server;
        }
        catch (Exception)
        {
        }
        return null;
    }

    public void setParameter(string strReg, ServerConn server)
    {
        RegistryKey regKey = null;
        try
        {
            // CreateSubKey opens the key or creates it if absent. The values are stored as server,
            // db, user and pwd, the names Option reads, any failure is ignored, and the key is
            // closed in finally.
            regKey = Registry.CurrentUser.CreateSubKey(strReg);
            regKey.SetValue("server", server.getServer());//服务器
            regKey.SetValue("db", server.getDatabaseName());//数据库
            regKey.SetValue("user", server.getUserName());//用户名
            regKey.SetValue("pwd", server.getPassword());//密码
        }
        catch (Exception)
        { }
        finally
        {
            if (regKey != null)
                regKey.Close();
        }
    }
}
