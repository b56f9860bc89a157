/*
 * Detects repeated titles in a page list by comparing stored MD5 values pairwise. FindSameTitle
 * marks later matches with StrId "-1", appends their ids to the first page's StrId, counts them in
 * CommonData.intSameCount, and returns the surviving positions through pageIndex.
 */
using System;
using System.Web.Security;
using System.Collections;

namespace NortaZa
{
    public class SameTitle
    {

        public static string GetTitleMd5(String title)
        {
            String[] tmpSameChar = { ",", "，", ".", "。", "'", "‘", ":", "：", "?", "？", "!", "！", "-", "-", "_", "——", "...", "。。。", " ", "(图)", "（图）" };//设置重复字符
            // The separator list is replaced with an empty string, so titles differing only in
            // punctuation or spacing produce the same hash.
            title=StrUtils.replaceAll(title,tmpSameChar,"");
            // The result is lowercased hex, so callers compare lowercase strings.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(title, "MD5").ToString().ToLower();//返回标题MD5
        }


        //转移自ListpageInfo中的方法，查找标题相同的文章
        public void FindSameTitle(ArrayList ary, ArrayList pageIndex)
        {
            int i;
            WebPage Page1, Page2;//存储 文章
            ArrayList tmpIndex = new ArrayList();//存储相同标题的列表位置，需要当前对象未被删除
            Page1 = null;
            Page2 = null;
            tmpIndex = new ArrayList();

            for (i = 0; i < ary.Count; i++)
            {
                Page1 = (WebPage)ary[i];
                // The first outer pass visits every page, so all ids equal list positions before
                // any later pass reads them.
                if (i == 0)
                {
                    Page1.SetId(i);//设置ID，固定成雷子的形式，如果获取关键词后不想使用固定格式，需修改此段代码它
                }
                if (Page1.GetStrId() != null && Page1.GetStrId() != "" && Page1.GetStrId().Equals("-1"))//如果这个数已经删除，跳过
                {
                    continue;
                }
                for (int j = i + 1; j < ary.Count; j++)
                {
                    
                    Page2 = (WebPage)ary[j];//得到下一个页面
                    if (i == 0)
                    {
                        Page2.SetId(j);//设置ID n位
                    }
                    
                    // Only a page whose StrId is still empty can be claimed.
                    if (Page2.GetMd5().Equals(Page1.GetMd5()) && Page2.GetStrId() == "" && !Page2.GetStrId().Equals("-1"))
                    {
                        Page2.SetStrId("-1");//设置删除标记
                        // Example: titles A, B, A starting from empty StrIds give page 0 StrId
                        // ",2", page 2 "-1", pageIndex [0, 1].
                        Page1.SetStrId(Page1.GetStrId() + "," + Page2.GetId());//设置相同标记
                        CommonData.intSameCount++;
                    }
                }

                if (!Page1.GetStrId().Equals("-1"))//标记没有重复的
                {
                    pageIndex.Add(i);//存入没有重复网页的地址
                }
            }
        }
    }
}
