/*
 * Builds the HTML bodies for result mails from a list of WebPage items. The order is a header
 * table with the keywords and date range, then the body template, one entry per page numbered from
 * 1, then the foot template. The templates come from the templet folder under
 * CommonData.filePathName. The two public methods differ in their templates and row markup: the
 * mail form wraps each page in its own table, while the Excel form writes bare tr rows between the
 * Excel templates. Page link, title and source pass through Html before they are inserted.
 */
using System.Text;
using System.Collections;
using System.Web;
using NortaZa;

public class Messages
{


    #region GetEamilMessage 获得Email信息
    public string  GetEamilMessage(ArrayList webPages, string keyWords, string beginDate, string endDate)
    {
        StringBuilder html = null ;
        string filePath = null;
        string listBody = null;
        ReadWriteTxt readWriteTxt = null;
        
       

        WebPage wp = null;
        int i;
        filePath = "";
        listBody = "";
        string listFoot = null;
        listFoot = null;
        html = null;
        readWriteTxt = null;
        wp = null;

        filePath = "";
        listBody = "";
        listFoot = "";
        html =new StringBuilder();
        readWriteTxt = new ReadWriteTxt();
        filePath = CommonData.filePathName;
        // Template paths are joined to filePathName with a Windows backslash; the file text is
        // inserted as read, without any change.
        listBody = readWriteTxt.ReadTxt(filePath + "\\templet\\listBody.html");
        listFoot = readWriteTxt.ReadTxt(filePath + "\\templet\\listFoot.html");
        wp = new WebPage();

        // keyWords and the two dates are inserted as given; only the per-page href, name and
        // source go through Html.
        html.Append("<table style=\"font-weight:bold;font-size:14px;width:640px;line-height:24px;\"><tr >" +
            "<td colspan=4 align=center>" + keyWords  + "  " +beginDate +"至"+ endDate +"</td></tr>");
        html.Append("<tr style=\"font-weight:bold;font-size:12px;width:640px;line-height:24px;text-align:center\" >" +
            "<td colspan=4 align=center>"+"来源:汇智一键通"+"</td></tr>");
        html.Append("</table>");

        html.Append(listBody);
        // An empty list still gives the header and both templates, with no entries between them;
        // each element is cast to WebPage.
        for (i = 0; i < webPages.Count; i++)
        {
            wp =(WebPage) webPages[i];


            html.Append("<table style=\"width:640px;height:24px;line-height:24px;font-weight:bold;font-size:14px;\">\r\n" +
                "\t<tr style=\"width:640px;height:24px;margin: 0; padding: 0; border: 0;height:24px;\">\r\n");

            // Numbering shows the position plus one, so the first page reads 1 and the fifth reads
            // 5.
            html.Append("<td style=\"width:50px;color:#000;font-size:12px;height:24px;line-height:24px;text-align:center\">" + (i + 1) + "</td>\r\n");
            html.Append("<td style=\"width:250px;height:24px;line-height:24px;color:#000;font-size:12px;text-align:left\"><a "+
                       "href=\"" + Html(wp.href) + "\" style=\"color:#000;\" target=\"_blank\">"+Html(wp.name)+"</a></td>\r\n");
            html.Append("<td style=\"width:150px;height:24px;line-height:24px;color:#000;font-size:12px;text-align:center\">" + Html(wp.source) + "</td>\r\n");
            // pubDate is written as it stands, already formatted by the download code, without
            // passing through Html.
            html.Append("<td style=\"width:140px;height:24px;line-height:24px;color:#000;font-size:12px;text-align:left\">" + wp.pubDate + "</td>\r\n");
            html.Append("</tr></table>\r\n");

        }
        html.Append(listFoot);

        return html.ToString();

        
    }
    #endregion

    #region GetEamilExcelMessage 获得文本转Excel的信息
    public string GetEamilExcelMessage(ArrayList webPages, string keyWords, string beginDate, string endDate)
    {
        StringBuilder html = null;
        string filePath  = null;
        string listBody = null;
        ReadWriteTxt readWriteTxt = null;
        WebPage wp = null;
        int i;
        listBody = null;
        filePath = "";
        listBody = "";
        html = null;
        readWriteTxt = null;
        wp = null;

        filePath = "";
        listBody = "";
        html = new StringBuilder();
        readWriteTxt = new ReadWriteTxt();
        filePath = CommonData.filePathName;
        listBody = readWriteTxt.ReadTxt(filePath + "\\templet\\listBodyExcel.html");
        string listFoot = "";
        listFoot = readWriteTxt.ReadTxt(filePath + "\\templet\\listFootExcel.html");

        wp = new WebPage();

        html.Append("<table style=\"font-weight:bold;font-size:14px;width:640px;line-height:24px;\"><tr >" +
            "<td colspan=4 align=center>" + keyWords + "  " + beginDate + "至" + endDate + "</td></tr>");
        html.Append("<tr style=\"font-weight:bold;font-size:12px;width:640px;line-height:24px;text-align:center\" >" +
            "<td colspan=4 align=center>" + "来源:汇智一键通" + "</td></tr>");
        html.Append("</table>");

        html.Append(listBody);
        // Each entry here is a single tr row with four cells, so the Excel templates around them
        // must supply the enclosing table markup.
        for (i = 0; i < webPages.Count; i++)
        {
            wp = (WebPage)webPages[i];

            html.Append("<tr>");
            html.Append("\t   <td style=\"width:50px;text-align:center;\">" + (i + 1) + "</td>");
            html.Append("<td style=\"width:300px;text-align:left;\"><a href=\"" + Html(wp.href) + "\">"+Html(wp.name)+"</a></td>");
            html.Append("<td style=\"width:150px;text-align:center;\">" + Html(wp.source) + "</td>");
            html.Append("<td style=\"width:140px;text-align:center;\">" + wp.pubDate + "</td>");
            html.Append("</tr>");
        }
        html.Append(listFoot);


        return html.ToString();

    }
    #endregion

    /// <summary>
    /// 网页上取来的文字：先读出其中的实体，再转义其中的标记，使之只作文字显示在邮件中
    /// </summary>
    private static string Html(string s)
    {
        // Decoding before encoding keeps text that a page already escaped from being escaped
        // twice. For example, A&amp;B decodes to A&B and encodes back to A&amp;B rather than
        // A&amp;amp;B. A raw <b> becomes &lt;b&gt; and shows as text in the mail.
        return HttpUtility.HtmlEncode(HttpUtility.HtmlDecode(s));
    }
}
