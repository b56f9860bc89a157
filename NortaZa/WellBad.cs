/*
 * Rates a text as favourable (0), unfavourable (1) or undecided (-1) against the shared keyword
 * table CommonData.ht. Its keys are single keywords or space-separated keyword groups, and its
 * values parse to 0 or 1. Quote and bracket characters are stripped first, then every key is
 * tested, and the side with more hits wins; a tie is settled by where the hits fell in the text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Collections;

/// <summary>
/// Summary description for WellBad
/// </summary>
public class WellBad
{
    /// <summary>
    /// 返回 0 为好，1 为差，-1 为无法判断
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public int IsWellOrBad(string str)
    {
        string[] strs = null;
        int wellOrBad = -1;
        int index = -1;
        int countWell = 0;
        int countBad = 0;
        string[] aryStr = null;
        ArrayList aryIndexWell = null;
        ArrayList aryIndexBad = null;
        IEnumerator ir = null;
        IEnumerator irWell = null;
        int tmpIndex = 0;
        int tmpIntWell = 0;
        int tmpIntBad = 0;
        int tmpCount = 0;
        string htStr = null;
        strs = null;
        aryIndexWell = null;
        aryIndexBad = null;

        ir = null;
        aryStr = null;
        irWell = null;

        countWell = 0;
        countBad = 0;
        tmpIntWell = 0;
        tmpIntBad = 0;
        tmpCount = 0;
        htStr = "";
        //特殊字符
        strs = new string[12] { "\"", "'", "[", "]", "(", ")", "<", ">", "{", "}", "“", "”" };


        aryIndexWell = new ArrayList();
        aryIndexBad = new ArrayList();

        // Removing quotes and brackets lets a keyword match even where the text wraps it in them.
        str = StrUtils.replaceAll(str, strs, "");
        ir = CommonData.ht.Keys.GetEnumerator();
        while (ir.MoveNext())
        {
            htStr = (string)ir.Current;
            tmpCount = 0;
            // A key of two or more space-separated words counts only when every word occurs
            // somewhere in the text, and it is then treated as found at position 0. A single-word
            // key uses its first position.
            aryStr = htStr.Trim().Split(' ');
            if (aryStr.Length >= 2)
            {
                for (int i = 0; i < aryStr.Length; i++)
                {
                    index = str.IndexOf(aryStr[i]);
                    if (index >= 0)
                    {
                        tmpCount += 1;
                    }
                }

                if (tmpCount == aryStr.Length)
                {
                    index = 0;
                }
                else
                {
                    index = -1;
                }

            }
            else
            {
                // IndexOf finds only the first occurrence, so each key counts at most once however
                // often it appears.
                index = str.IndexOf(htStr);
            }


            if (index >= 0)
            {
                // Values other than 0 or 1 are skipped. A value that is not an integer makes
                // int.Parse throw out of the method.
                wellOrBad = int.Parse(CommonData.ht[htStr].ToString());
                switch (wellOrBad)
                {
                    case 0: aryIndexWell.Add(index);
                        countWell += 1;
                        break;
                    case 1:
                        aryIndexBad.Add(index);
                        countBad += 1;

                        break;
                    default: break;
                }

            }
        }

        // On a tie, the positions of each side's hits are summed, and a larger favourable sum
        // gives 0; otherwise the result is 1. Example: favourable hits at 10 and 40 (sum 50)
        // against unfavourable hits at 5 and 20 (sum 25) give 0, while equal sums give 1. No hits
        // at all give -1.
        if (countWell == countBad)
        {
            if (countWell == 0 && countBad == 0)
            {
                wellOrBad = -1;
            }
            else
            {
                ir = aryIndexWell.GetEnumerator();
                while (ir.MoveNext())
                {
                    tmpIndex = (int)ir.Current;
                    tmpIntWell += tmpIndex;

                }
                irWell = aryIndexBad.GetEnumerator();
                while (irWell.MoveNext())
                {
                    tmpIndex = (int)irWell.Current;
                    tmpIntBad += tmpIndex;
                }

                if (tmpIntWell > tmpIntBad)
                {
                    wellOrBad = 0;
                }
                else
                {
                    wellOrBad = 1;

                }

            }

        }
        else if (countWell > countBad)
        {
            wellOrBad = 0;
        }
        else
        {
            wellOrBad = 1;
        }
        return wellOrBad;
    }
}
