using System.Text;
using System.Collections;
using System.Web;
using NortaZa;

public class Messages
{


    #region GetEamilMessage 获得Email信息
    public string  GetEamilMessage(ArrayList ary, string keyWords, string time1, string time2)
    {
        StringBuilder str = null ;
        string filePath = null;
        string neirong2 = null;
        ReadWriteTxt obtc = null;
        
       

        WebPage wp = null;
        int i;
        filePath = "";
        neirong2 = "";
        string ary1 = null;
        ary1 = null;
        str = null;
        obtc = null;
        wp = null;

        filePath = "";
        neirong2 = "";
        ary1 = "";
        str =new StringBuilder();
        obtc = new ReadWriteTxt();
        filePath = CommonData.filePathName;
        neirong2 = obtc.ReadTxt(filePath + "\\templet\\listBody.html");
        ary1 = obtc.ReadTxt(filePath + "\\templet\\listFoot.html");
        wp = new WebPage();

        str.Append("<table style=\"font-weight:bold;font-size:14px;width:640px;line-height:24px;\"><tr >" +
            "<td colspan=4 align=center>" + keyWords  + "  " +time1 +"至"+ time2 +"</td></tr>");
        str.Append("<tr style=\"font-weight:bold;font-size:12px;width:640px;line-height:24px;text-align:center\" >" +
            "<td colspan=4 align=center>"+"来源:汇智一键通"+"</td></tr>");
        str.Append("</table>");

        str.Append(neirong2);
        for (i = 0; i < ary.Count; i++)
        {
            wp =(WebPage) ary[i];


            str.Append("<table style=\"width:640px;height:24px;line-height:24px;font-weight:bold;font-size:14px;\">\r\n" +
                "\t<tr style=\"width:640px;height:24px;margin: 0; padding: 0; border: 0;height:24px;\">\r\n");

            str.Append("<td style=\"width:50px;color:#000;font-size:12px;height:24px;line-height:24px;text-align:center\">" + (i + 1) + "</td>\r\n");
            str.Append("<td style=\"width:250px;height:24px;line-height:24px;color:#000;font-size:12px;text-align:left\"><a "+
                       "href=\"" + Html(wp.href) + "\" style=\"color:#000;\" target=\"_blank\">"+Html(wp.name)+"</a></td>\r\n");
            str.Append("<td style=\"width:150px;height:24px;line-height:24px;color:#000;font-size:12px;text-align:center\">" + Html(wp.source) + "</td>\r\n");
            str.Append("<td style=\"width:140px;height:24px;line-height:24px;color:#000;font-size:12px;text-align:left\">" + wp.pubDate + "</td>\r\n");
            str.Append("</tr></table>\r\n");

        }
        str.Append(ary1);

        string strEmail = str.ToString();
        return strEmail;

        
    }
    #endregion

    #region GetEamilExcelMessage 获得文本转Excel的信息
    public string GetEamilExcelMessage(ArrayList ary, string keyWords, string time1, string time2)
    {
        StringBuilder str = null;
        string filePath  = null;
        string neirong2 = null;
        ReadWriteTxt obtc = null;
        WebPage wp = null;
        int i;
        neirong2 = null;
        filePath = "";
        neirong2 = "";
        str = null;
        obtc = null;
        wp = null;

        filePath = "";
        neirong2 = "";
        str = new StringBuilder();
        obtc = new ReadWriteTxt();
        filePath = CommonData.filePathName;
        neirong2 = obtc.ReadTxt(filePath + "\\templet\\listBodyExcel.html");
        string ary1 = "";
        ary1 = obtc.ReadTxt(filePath + "\\templet\\listFootExcel.html");

        wp = new WebPage();

        str.Append("<table style=\"font-weight:bold;font-size:14px;width:640px;line-height:24px;\"><tr >" +
            "<td colspan=4 align=center>" + keyWords + "  " + time1 + "至" + time2 + "</td></tr>");
        str.Append("<tr style=\"font-weight:bold;font-size:12px;width:640px;line-height:24px;text-align:center\" >" +
            "<td colspan=4 align=center>" + "来源:汇智一键通" + "</td></tr>");
        str.Append("</table>");

        str.Append(neirong2);
        for (i = 0; i < ary.Count; i++)
        {
            wp = (WebPage)ary[i];

            str.Append("<tr>");
            str.Append("\t   <td style=\"width:50px;text-align:center;\">" + (i + 1) + "</td>");
            str.Append("<td style=\"width:300px;text-align:left;\"><a href=\"" + Html(wp.href) + "\">"+Html(wp.name)+"</a></td>");
            str.Append("<td style=\"width:150px;text-align:center;\">" + Html(wp.source) + "</td>");
            str.Append("<td style=\"width:140px;text-align:center;\">" + wp.pubDate + "</td>");
            str.Append("</tr>");
        }
        str.Append(ary1);


        string strEmail = str.ToString();
        return strEmail;

    }
    #endregion

    /// <summary>
    /// 网页上取来的文字：先读出其中的实体，再转义其中的标记，使之只作文字显示在邮件中
    /// </summary>
    private static string Html(string s)
    {
        return HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(s));
    }
}
