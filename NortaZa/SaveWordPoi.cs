/*
 * Writes report content into a Word document through Interop, working on the active window's
 * selection. PrintTable writes a heading with PrintColumn and sets a two-character first-line
 * indent. It then adds a four-column table at the cursor, with one header row plus one row per
 * ArrayList item, formats and fills each header cell in turn, fills one row per item, and moves the
 * cursor onward. PrintPicture writes the heading and the pictures whose paths it is given.
 * CreateWord writes the heading and date range it is given, the chart pictures and the table of the
 * exported items, saves the document to savePath, reports any exception in a message box, clicks
 * btnFinish and returns true.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Word;

namespace NortaZa
{
    public partial class SaveWordPoi
    {
        /// <summary>
        /// Static, so every SaveWordPoi instance shares one flag.
        /// </summary>
        public static bool isExit = false;

        /// <summary>
        /// 导出完成后点击的按钮
        /// </summary>
        public System.Windows.Forms.Button btnFinish;

        //栏目标题：写一行居中的标题，columnFlag 为栏目序号，如 1 与 "新闻列表" 得 “1、新闻列表”
        private void PrintColumn(int columnFlag, string column, ref Microsoft.Office.Interop.Word._Application WordApp)
        {
            WordApp.ActiveWindow.Selection.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            WordApp.ActiveWindow.Selection.Range.Font.Size = 14F;
            WordApp.ActiveWindow.Selection.TypeText(columnFlag + "、" + column + "\r");
        }

        //表
        private void PrintTable(int columnFlag, string column, ref Microsoft.Office.Interop.Word._Application WordApp, ref Microsoft.Office.Interop.Word._Document WordDoc,ArrayList ary)
        {
            Microsoft.Office.Interop.Word.Table newTable = null;
            object characterUnit = null;
            object defaultTableBehavior = null;
            object missing = Missing.Value;

            PrintColumn( columnFlag, column, ref WordApp);

            #region 设定表格中的格式
            defaultTableBehavior =WdAutoFitBehavior.wdAutoFitWindow;
            WordApp.ActiveWindow.Selection.Paragraphs.Format.CharacterUnitFirstLineIndent = 2.0F;

            // Rows are ary.Count + 1: for 3 news items the table is 4 rows by 4 columns, with the
            // first row holding headers. wdAutoFitWindow sizes the table to the window width.
            WordDoc.Content.Tables.Add(WordApp.ActiveWindow.Selection.Range, (ary.Count + 1), 4, ref missing, ref defaultTableBehavior);
            // Word collections are 1-based, so this is the document's first table.
            newTable = WordDoc.Tables[1];
            // Each header cell is selected before its column is formatted, because the width,
            // alignment and font calls act on the current selection. This order gives the four
            // columns widths of 1.5, 4, 3 and 3 cm.
            newTable.Cell(1, 1).Select();
            newTable.Select();


            newTable.Rows.Alignment =WdRowAlignment.wdAlignRowCenter;
            newTable.PreferredWidth = 70.0F;
            WordApp.ActiveWindow.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            // CentimetersToPoints is needed because the width type is wdPreferredWidthPoints; 1.5
            // cm is about 42.5 points.
            WordApp.ActiveWindow.Selection.Columns.PreferredWidth =WordApp.CentimetersToPoints(1.50F);

            WordApp.ActiveWindow.Selection.Range.ParagraphFormat.Alignment =WdParagraphAlignment.wdAlignParagraphCenter;
            WordApp.ActiveWindow.Selection.Range.Font.Size = 10F;
            WordApp.ActiveWindow.Selection.TypeText("序号");
            newTable.Cell(1, 2).Select();

            WordApp.ActiveWindow.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            WordApp.ActiveWindow.Selection.Columns.PreferredWidth = WordApp.CentimetersToPoints(4F);
            WordApp.ActiveWindow.Selection.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            WordApp.ActiveWindow.Selection.Font.Size = 10F;
            WordApp.ActiveWindow.Selection.TypeText("新闻标题");
            newTable.Cell(1, 3).Select();

            WordApp.ActiveWindow.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            WordApp.ActiveWindow.Selection.Columns.PreferredWidth = WordApp.CentimetersToPoints(3F);
            WordApp.ActiveWindow.Selection.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            WordApp.ActiveWindow.Selection.Range.Font.Size = 10F;
            WordApp.ActiveWindow.Selection.TypeText("来源");
            newTable.Cell(1, 4).Select();

            WordApp.ActiveWindow.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            WordApp.ActiveWindow.Selection.Columns.PreferredWidth = WordApp.CentimetersToPoints(3F);
            WordApp.ActiveWindow.Selection.Range.ParagraphFormat.Alignment =WdParagraphAlignment.wdAlignParagraphCenter;
            WordApp.ActiveWindow.Selection.Range.Font.Size = 10F;
            WordApp.ActiveWindow.Selection.TypeText("时间");
            //每条新闻一行：序号、标题、来源、时间
            for (int i = 0; i < ary.Count; i++)
            {
                WebPage wp = (WebPage)ary[i];
                newTable.Cell(i + 2, 1).Select();
                WordApp.ActiveWindow.Selection.TypeText((i + 1).ToString());
                newTable.Cell(i + 2, 2).Select();
                WordApp.ActiveWindow.Selection.TypeText(wp.name + "");
                newTable.Cell(i + 2, 3).Select();
                WordApp.ActiveWindow.Selection.TypeText(wp.source + "");
                newTable.Cell(i + 2, 4).Select();
                WordApp.ActiveWindow.Selection.TypeText(wp.pubDate + "");
            }
            characterUnit = WdUnits.wdCharacter;
            object characterCount = ary.Count + 1;
            object extend = System.Reflection.Missing.Value;
            object lineCount = System.Reflection.Missing.Value;
            // From the last cell, the cursor moves right ary.Count + 1 characters and then
            // down one line; with 3 items that is 4 characters right.
            WordApp.ActiveWindow.Selection.MoveRight(ref characterUnit,ref characterCount,ref extend);
            lineCount = 1;
            object lineUnit = WdUnits.wdLine;
            WordApp.ActiveWindow.Selection.MoveDown(ref lineUnit,ref lineCount,ref missing);
            #endregion
        }

        //图片
        private void PrintPicture(int columnFlag, string column, ref Microsoft.Office.Interop.Word._Application WordApp, ref Microsoft.Office.Interop.Word._Document WordDoc,ArrayList ary)
        {
            PrintColumn( columnFlag, column, ref WordApp);
            //ary 为图片文件路径，每张图片一段
            for (int i = 0; i < ary.Count; i++)
            {
                WordApp.ActiveWindow.Selection.InlineShapes.AddPicture(ary[i].ToString());
                WordApp.ActiveWindow.Selection.TypeParagraph();
            }
        }

        #region 生成Word

        public bool CreateWord(String picPath, String savePath, String pageHeader, String time1, String time2,ArrayList ary, int intExport)
        {
            try
            {
                Microsoft.Office.Interop.Word._Application WordApp = new Microsoft.Office.Interop.Word.Application();
                Microsoft.Office.Interop.Word._Document WordDoc = WordApp.Documents.Add();
                ArrayList aryPic = new ArrayList();
                ArrayList aryExport = new ArrayList();
                WebPage wp = null;

                //标题与时间段
                WordApp.ActiveWindow.Selection.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                WordApp.ActiveWindow.Selection.Font.Size = 16F;
                WordApp.ActiveWindow.Selection.Font.Bold = 1;
                if (pageHeader != "") WordApp.ActiveWindow.Selection.TypeText(pageHeader + "\r");
                WordApp.ActiveWindow.Selection.Font.Size = 12F;
                WordApp.ActiveWindow.Selection.Font.Bold = 0;
                if (time1 + time2 != "") WordApp.ActiveWindow.Selection.TypeText(time1 + "至" + time2 + "\r");

                //图表：MrcMain 存在 picPath 下的三张图
                aryPic.Add(picPath + "chart1.jpg");
                aryPic.Add(picPath + "chart2.jpg");
                aryPic.Add(picPath + "chart3.jpg");
                PrintPicture(1, "统计图表", ref WordApp, ref WordDoc, aryPic);

                //导出范围与 SaveExcelPoi 相同：0 所选，1 全部，2 非负面，3 负面
                for (int i = 0; i < ary.Count; i++)
                {
                    if (SaveWordPoi.isExit)
                    {
                        break;
                    }
                    wp = (WebPage)ary[i];
                    if ((intExport == 0 && !wp.GetIsChecked()) || (intExport == 2 && wp.GetWellOrBad() == 1) || (intExport == 3 && wp.GetWellOrBad() <= 0))
                    {
                        continue;
                    }
                    aryExport.Add(wp);
                }
                PrintTable(2, "新闻列表", ref WordApp, ref WordDoc, aryExport);

                object unit = WdUnits.wdStory;
                object extend = Missing.Value;
                WordApp.ActiveWindow.Selection.EndKey(ref unit, ref extend);
                WordDoc.SaveAs(savePath);
                WordDoc.Close();
                WordApp.Quit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.btnFinish.PerformClick();
            return true;
        }


        #endregion
    }
}
