using System;
using System.Web;

namespace NortaZa
{
    public class HttpServerDownload
    {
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
            int iMinSecond = (int)(ts.TotalMilliseconds / 1000);
            return iMinSecond;
        }

        #endregion
    }
}
