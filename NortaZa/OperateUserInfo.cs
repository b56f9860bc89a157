/*
 * Keeps a password string in a file under a folder and reads every file of a folder back into a
 * table keyed by file name. saveUserInfo writes only when the file is missing, when the caller
 * reports a changed password, or when the stored text differs. It creates the folder first when
 * needed. getUserInfo returns the whole content of each file.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;

public class OperateUserInfo
{
    #region saveUserInfo  保存用户信息
    /// <summary>
    /// 保存用户信息
    /// </summary>
    /// <param name="isChangePwd"></param>
    /// <param name="filePath"></param>
    /// <param name="file"></param>
    /// <param name="pwd"></param>
    public void saveUserInfo(bool isChangePwd, string filePath, string file, string pwd)
    {
        StreamWriter sw = null;
        sw = null;
        try
        {
            // The full path is filePath and file joined with a backslash, both here and in each
            // write below.
            if (File.Exists(filePath + "\\" + file))
            {

                // 密码有变时也重写
                if (isChangePwd || !File.ReadAllText(filePath + "\\" + file, Encoding.Default).Trim().Equals(pwd))
                {


                    try
                    {
                        // Passing false for append replaces the whole file, and Encoding.Default
                        // matches the encoding getUserInfo reads with.
                        sw = new StreamWriter(filePath + "\\" + file, false, Encoding.Default);
                        sw.WriteLine(pwd);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // CreateDirectory also creates missing parent folders and does nothing when
                    // the folder already exists.
                    Directory.CreateDirectory(filePath);
                    sw = new StreamWriter(filePath + "\\" + file, false, Encoding.Default);
                    sw.WriteLine(pwd);
                }
                catch (Exception ex1)
                {
                    throw ex1;
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }
                }
            }
        }
        catch (Exception ex2)
        {

        }
    }
    #endregion

    #region  getUserInfo 得到用户名和密码
    /// <summary>
    /// 得到用户名和密码
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public Hashtable getUserInfo(string filePath)
    {
        Hashtable ht = null;
        string content;
        content = null;
        StreamReader sr;
        FileInfo fi;
        string[] aryFiles = null;
        fi = null;
        sr = null;

        ht = new Hashtable();
        content = "";

        if (Directory.Exists(filePath))
        {
            aryFiles = Directory.GetFiles(filePath);

            foreach (string fileName in aryFiles)
            {
                fi = new FileInfo(fileName);

                // Every file directly in the folder is read, whatever its name; subfolders are not
                // searched.
                sr = new StreamReader(fileName, Encoding.Default);

                content = sr.ReadToEnd();
                sr.Close();
                if (content != null)
                {

                    // Hashtable.Add throws on a repeated key, but the names in one folder listing
                    // are distinct.
                    ht.Add(fi.Name, content);

                }
            }
        }
        // A missing folder gives an empty table, not null.
        return ht;
    }
    #endregion

}
