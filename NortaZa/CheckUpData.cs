/*
 * Decides whether a newer version is published by comparing the version string from
 * HttpWebData.GetVersion with the Version value stored in the registry, and reads that stored
 * value back for display.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 用于自动在线更新
/// </summary>
public class CheckUpData
{
    /// <summary>
    /// 检查在线升级
    /// </summary>
    public int CheckLiveUpdata()
    {
        int intResult;
        string strUpdateVersion, strLocalVersion;
        int intIsUpdate;
        string regKey;
        HttpWebData httpWebData = null;

        httpWebData = null;
        regKey = null;
        strLocalVersion = null;
        strUpdateVersion = null;
        intResult = -1;
        intIsUpdate = -1;
        httpWebData = new HttpWebData();
        regKey = "software\\fenreza\\Nrc\\";
        strLocalVersion = "";
        strUpdateVersion = "1.0.000";
        try
        {
            strUpdateVersion = httpWebData.GetVersion();
            strLocalVersion = StrUtils.getPropertiesReg(regKey, "Version");
            // Returns 1 only when a local version exists and the server string sorts after it
            // under string.Compare, for example server 1.0.012 against local 1.0.009. An empty
            // local value, an equal or older server version, or any exception leaves -1.
            if (!string.IsNullOrEmpty(strLocalVersion))
            {
                if (string.Compare(strUpdateVersion, strLocalVersion) > 0)
                {
                    intResult = 1;
                }
            }
            switch (intIsUpdate)
            {
                case 0:
                    intResult = 0;
                    break;
                case 1:
                    intResult = 1;
                    break;
            }
        }
        catch (Exception)
        { }
        return intResult;
    }

    /// <summary>
    /// 从注册表中返回版本号
    /// </summary>
    public string GetVer()
    {
        string regKey;
        regKey = null;
        regKey = "software\\fenreza\\Nrc\\";
        // Returns whatever StrUtils.getPropertiesReg yields for Version under this key.
        return StrUtils.getPropertiesReg(regKey, "Version");
    }
}
