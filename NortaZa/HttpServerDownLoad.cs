/*
 * Checks which customised sites return page content and marks those rows enabled through ConnData.
 * Also gives the difference between two date strings in whole seconds.
 */
using System;
using System.Data;
using System.Web;

namespace NortaZa
{
    public class HttpServerDownload
    {
        /// <summary>
        /// 下载各定制的指定网站，能取得网页的定制置为启用
        /// </summary>
        /// <param name="customs">ConnData.GetSmustoms 取得的定制(列 id、site)</param>
        public void DownLoad(DataTable customs)
        {
            ConnData connData = new ConnData();
            string url;
            foreach (DataRow row in customs.Rows)
            {
                url = row["site"].ToString().Trim();
                if (url.IndexOf("://") < 0)
                {
                    url = "http://" + url;
                }
                // Only a non-empty page source sets flag 1; a row whose site returns empty text
                // keeps its current flag.
                if (new HttpWeb().GetGetSource(url, "", null) != "")
                {
                    connData.UpdateFlag(Convert.ToInt32(row["id"]), 1);
                }
            }
        }

        #region 两个日期的相差秒数

        /// <summary>
        /// 两个日期的相差秒数
        /// </summary>
        /// <param name="asStartDate">开始日期</param>
        /// <param name="asEndDate">结束日期</param>
        /// <returns>两个日期的相差秒数</returns>
        public int Date_Compare(string asStartDate, string asEndDate)
        {
            DateTime dt1 = System.DateTime.Parse(asStartDate);
            DateTime dt2 = System.DateTime.Parse(asEndDate);
            TimeSpan ts = dt2 - dt1;
            // The cast truncates toward zero, so dates 90.9 seconds apart give 90, and an end
            // before the start gives a negative count.
            return (int)(ts.TotalMilliseconds / 1000);
        }

        #endregion
    }
}
