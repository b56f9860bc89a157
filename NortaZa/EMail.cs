/*
 * Sends HTML mail over SMTP in two ways. One method uses a fixed server and sender and attaches a
 * spreadsheet built from a string; the other takes the server, credentials and addresses as
 * arguments. Both put the recipient in CC rather than To and encode the body as GBK.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Mail;
using System.Text;
using System.Net;

/// <summary>
/// Summary description for EMail
/// </summary>
public class EMail
{
    /// <summary>
    /// 发送邮件
    /// </summary>
    /// <param name="sendEmail"></param>
    /// <param name="sendContent"></param>
    /// <param name="attachmentStr"></param>
    /// <returns></returns>
    public bool SendMail(string keyWord, string beginDate, string endDate, string sendEmail, string sendContent, string attachmentStr)
    {
        MailMessage msg = null;

        SmtpClient sc = null;

        msg = null;
        ReadWriteTxt rw = null;
        Attachment attach = null;
        attach = null;
        try
        {
            //实例化smtp服务器  网易邮箱服务器地址：smtp.ym.163.com
            // The host name is a setting (NortaZa.exe.config) naming the server and its port.
            sc = new SmtpClient(CommonData.appSettings["smtp.ym.163.com"], int.Parse(CommonData.appSettings["smtpPort"]));
            //设定对smtp服务器的连接验证方式 
            sc.Credentials = new NetworkCredential("sender@mailer.example", "SMTP_PASSWORD_PLACEHOLDER");

            sc.DeliveryMethod = SmtpDeliveryMethod.Network; // 指定发送方式  

            msg = new MailMessage();//实例化一个邮件
            // The attachment text is turned into a UTF-8 stream and named keyword--beginDate至endDate.xls
            // with the Excel MIME type, the same keyword and time range the subject uses.
            rw = new ReadWriteTxt();

            //以文本流的形式生成附件
            attach = new Attachment(rw.GetFileStream(attachmentStr), keyWord + "--" + beginDate + "至" + endDate + ".xls", "application/vnd.ms-excel");

            msg.From = new MailAddress("sender@mailer.example"); //邮件发送者

            // The sendEmail address goes only into CC, so the To list stays empty.
            msg.CC.Add(sendEmail);
            msg.Subject = keyWord + "--" + beginDate + "至" + endDate + "(来源：示例一键通)";//设定邮件标题 
            msg.BodyEncoding = System.Text.Encoding.GetEncoding("GBK"); //邮件内容编码方式  
            msg.Body = sendContent;//邮件内容


            msg.Attachments.Add(attach);
            //附件
            msg.IsBodyHtml = true; //是否其html格式

            //发送  
            sc.Send(msg);

            return true;
        }
        catch (Exception e)
        {
            // Any failure, from a malformed address to a refused connection, is reported only as
            // false, and the exception is dropped.
            return false;
        }
        finally
        {
            // Sent or not, the attachment's stream, the message and the SMTP connection are freed.
            if (attach != null) attach.Dispose();
            if (msg != null) msg.Dispose();
            if (sc != null) sc.Dispose();
        }
    }


    public static void SendEMail(string subject,string content, string smtp, string sendMail, string email, string userName,string pwd)
	{
		MailMessage msg = null;

		SmtpClient sc = null;

		msg = null;
		ReadWriteTxt rw = null;


		try
		{
			//实例化smtp服务器
			sc = new SmtpClient(CommonData.appSettings[smtp], int.Parse(CommonData.appSettings["smtpPort"]));
			// Here sendMail is the CC address and email is the sender. Errors are swallowed, so the
			// caller cannot tell whether the mail was sent.
			//设定对smtp服务器的连接验证方式 
			sc.Credentials = new NetworkCredential(userName, pwd);

			sc.DeliveryMethod = SmtpDeliveryMethod.Network; // 指定发送方式  

			msg = new MailMessage();//实例化一个邮件
			rw = new ReadWriteTxt();

			msg.From = new MailAddress(email); //邮件发送者

			msg.CC.Add(sendMail);
			msg.Subject =subject;//设定邮件标题 
			msg.BodyEncoding = System.Text.Encoding.GetEncoding("GBK"); //邮件内容编码方式  
			msg.Body = content;//邮件内容

			msg.IsBodyHtml = true; //是否其html格式

			//发送  
			sc.Send(msg);
		}
		catch (Exception ex)
		{
		}
		finally
		{
			if (msg != null) msg.Dispose();
			if (sc != null) sc.Dispose();
		}
	}

}
