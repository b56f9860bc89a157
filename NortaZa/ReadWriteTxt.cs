/*
 * Small file and text helpers for key=value settings, appended lines, line lists and in-memory
 * streams. Every reader catches all exceptions and returns an empty string or an empty list, so a
 * missing or unreadable file looks the same as an empty one. Readers and writers close their
 * streams in finally blocks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Collections;

/// <summary>
/// Summary description for ReadWriteTxt
/// </summary>
public class ReadWriteTxt
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public string ReadTxtKey(string fileName, string key)
    {
        string line = null;
        StreamReader sr = null;
        string value = null;
        sr = null;
        Stream st = null;

        line = "";
        value = "";
        //读取txt文本，并解析txt中的内容
        try
        {
            // The file is read as GBK, and the first line whose trimmed key part equals key wins.
            // The value is everything after the first '=' with spaces kept, so "host = a=b" gives
            // " a=b" for key host. A line starting with '=' never matches, because IndexOf must be
            // above 0.
            sr = new StreamReader(fileName, System.Text.Encoding.GetEncoding("GBK"));
            while ((line = sr.ReadLine()) != null)
            {
                if (line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim().Equals(key))
                {
                    value = line.Substring(line.IndexOf('=') + 1);
                    break;
                }
            }
        }
        catch (Exception e)
        {
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
            if (st != null)
            {
                st.Close();
            }
        }
        return value;
    }

    /// <summary>
    /// 通过当前的内容读取当前行的指定key的内容
    /// </summary>
    /// <param name="content"></param>
    /// <param name="strKey"></param>
    /// <returns></returns>
	public string GetPropertiesText(string content, string strKey)
	{
		string strLine = null;
		StreamReader sr = null;
		Stream st = null;
		string value = null;
		value = "";
        strLine = "";
		
        try
		{
            st = new MemoryStream(System.Text.Encoding.GetEncoding("GBK").GetBytes(content));
            sr = new StreamReader(st, System.Text.Encoding.GetEncoding("GBK"));
			while ((strLine = sr.ReadLine()) != null)
			{
				// Applies the same matching rule as ReadTxtKey to a string in memory instead of a
				// file, and returns "" when the key is absent.
				if (strLine.IndexOf('=') > 0 && strLine.Substring(0, strLine.IndexOf('=')).Trim().Equals(strKey))
				{
					value = strLine.Substring(strLine.IndexOf('=') + 1);
					break;
				}
			}
		}
		catch (Exception e)
		{
		}
		finally
		{
			if (sr != null)
			{
				sr.Close();
			}
            if (st != null)
            {
                st.Close();
            }
        }
		return value;
	}


    /// <summary>
    /// 
    /// </summary>
    /// <param name="filePath"></param>
    /// <param name="value"></param>
    public void setPropertiesText(string filePath, string value)
    {

        StreamWriter sw = null;

        sw = null;
        try
        {
            // The true flag makes the writer append and creates the file when it is missing, so
            // each call adds one line and keeps earlier content.
            sw = new StreamWriter(filePath, true);
            sw.WriteLine(value);
        }
        catch (Exception e)
        {
        }
        finally
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
    }

    /// <summary>
    /// 取配置文件
    /// </summary>
    /// <returns></returns>
    public ArrayList GetMostHref(string filePath)
    {

        StreamReader sr = null;
        ArrayList lines = null;
        string strLine = null;
        lines = new ArrayList();
        sr = null;
        strLine = "";

        try
        {
            // Reads with the system default code page, unlike the GBK readers above. Each line is
            // trimmed and blank lines are dropped, so the list holds only non-empty entries, in
            // file order.
            sr = new StreamReader(filePath, System.Text.Encoding.Default);

            while ((strLine = sr.ReadLine()) != null)
            {
                strLine = strLine.Trim();
                if (strLine != null && !strLine.Equals(""))
                {
                    lines.Add(strLine);
                }
            }
        }
        catch (Exception e)
        {
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
        }
        return lines;
    }

    /// <summary>
    /// 读取txt文本内容
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public string ReadTxt(string fileName)
    {
        StreamReader sr = null;
        string content = null;
        sr = null;
        content = "";
        try
        {
            // No encoding is given, so the reader decodes with its default. The whole file comes
            // back as one string, or "" on any failure.
            sr = new StreamReader(fileName);
            content = sr.ReadToEnd();
        }
        catch (Exception e)
        {
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
            }
        }
        return content;
    }

    /// <summary>
    /// 取文本流
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    public Stream GetFileStream(string content)
    {
        // The text becomes UTF-8 bytes in a new stream positioned at 0. The caller owns the
        // stream, and SendMail passes it straight to an attachment.
        return new MemoryStream(System.Text.Encoding.GetEncoding("UTF-8").GetBytes(content));
    }
}
