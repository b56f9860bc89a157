/*
 * The user information the server returns at login, kept boxed in a ValueType field named user and
 * read as ((sUser)user).x. logstate is 0 for a successful login, -1 outside the valid period and
 * anything else for a failure; mtype "0" is a free member; surplustimes is the number of searches
 * left, abalances the balance in yuan and timesbeyondprice the price in yuan of each search beyond
 * them.
 */

/// <summary>
/// 用户信息
/// </summary>
public struct sUser
{
    public string aid;//用户ID
    public string aname;//用户名
    public string accountstate;//账户状态
    public string endtime;//到期时间
    public string loginidstring;//登录字符
    public string logstate;//登录状态
    public string mtype;//会员类型
    public double abalances;//余额
    public double timesbeyondprice;//每次价格
    public int surplustimes;//剩余次数
}
