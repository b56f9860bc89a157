/*
 * 登录后服务器返回的用户信息，装箱后放在 ValueType 字段 user 中，用时 ((sUser)user).x。
 * logstate: 0 登录成功，-1 不在有效期，其余为失败；mtype "0" 为免费会员；
 * surplustimes 剩余搜索次数，abalances 余额(元)，timesbeyondprice 超出次数后每次的价格(元)。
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
