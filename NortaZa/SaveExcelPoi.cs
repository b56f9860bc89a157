using NortaZa;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace NortaZa
{
	public class SaveExcelPoi
	{
		public static bool isExit;

		public Button btnFinish;

		static SaveExcelPoi()
		{
		}

		public SaveExcelPoi()
		{
		}

		public void CreateExcel(string keyWord, string pathName, string time1, string time2, ArrayList ary, int intExport, int iFlagColumn)
		{
			int i;
			WebPage webPage;
			NPOI.SS.UserModel.IRow hSSFRow;
			NPOI.SS.UserModel.ICell hSSFCell;
			string[] strArrays;
			int num1;
			NPOI.HSSF.UserModel.HSSFWorkbook hSSFWorkbook = null;
			int[] numArray;
			NPOI.SS.UserModel.ISheet hSSFSheet;
			int count;
			int num2;
			string str;
			NPOI.SS.UserModel.ICellStyle hSSFCellStyle;
			NPOI.SS.UserModel.ICellStyle hSSFCellStyle1;
			FileStream fileStream;
			NPOI.HSSF.UserModel.HSSFHyperlink hSSFHyperlink;
			NPOI.SS.UserModel.IFont hSSFFont;
			NPOI.SS.UserModel.IFont hSSFFont1;
			NPOI.HPSF.DocumentSummaryInformation documentSummaryInformation = null;
			hSSFSheet = null;
			hSSFFont1 = null;
			hSSFFont = null;
			hSSFCellStyle1 = null;
			hSSFCellStyle = null;
			strArrays = null;
			numArray = null;
			str = null;
			hSSFRow = null;
			hSSFCell = null;
			webPage = null;
			hSSFHyperlink = null;
			fileStream = null;
			hSSFWorkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
			documentSummaryInformation = NPOI.HPSF.PropertySetFactory.CreateDocumentSummaryInformation();
			documentSummaryInformation.Company = "NPOI Team";
			hSSFWorkbook.DocumentSummaryInformation = documentSummaryInformation;
			hSSFWorkbook.CreateSheet("Sheet1");
			hSSFSheet = hSSFWorkbook.GetSheet("Sheet1");
			hSSFFont1 = hSSFWorkbook.CreateFont();
			hSSFFont = hSSFWorkbook.CreateFont();
			hSSFCellStyle1 = hSSFWorkbook.CreateCellStyle();
			hSSFCellStyle = hSSFWorkbook.CreateCellStyle();
			strArrays = new string[] { "序号", "标题/链接", "来源", "日期", "正负面" };
			if (iFlagColumn != 7)
			{
				strArrays[1] = "标题/链接";
			}
			else
			{
				strArrays[1] = "内容/链接";
			}
			numArray = new int[] { 6, 50, 15, 20, 10 };
			i = 1;
			num1 = 0;
			count = 0;
			int num3 = -1;
			string tendency = "";
			str = "";
			try
			{
				try
				{
					hSSFFont.Boldweight = 700;
					hSSFFont1.FontHeightInPoints = 14;
					hSSFCellStyle1.SetFont(hSSFFont1);
					hSSFCellStyle1.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
					hSSFCellStyle.SetFont(hSSFFont);
					hSSFCellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
					hSSFRow = hSSFSheet.CreateRow(i);
					hSSFCell = hSSFRow.CreateCell(1);
					hSSFSheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1, 1, 1, 5));
					hSSFCell.SetCellValue(string.Concat(string.Concat(string.Concat(string.Concat(keyWord, "  "), time1), "至"), time2));
					hSSFCell.CellStyle = hSSFCellStyle1;
					int num4 = i + 1;
					i = num4;
					int num5 = num4;
					num4 = i + 1;
					i = num4;
					hSSFRow = hSSFSheet.CreateRow(num5);
					hSSFRow.CreateCell(1).SetCellValue("");
					num4 = i;
					i = num4 + 1;
					hSSFRow = hSSFSheet.CreateRow(num4);
					for (int j = 0; j < (int)strArrays.Length; j++)
					{
						hSSFCell = hSSFRow.CreateCell(j + 1);
						hSSFCell.SetCellValue(strArrays[j]);
						hSSFCell.CellStyle = hSSFCellStyle;
						hSSFSheet.SetColumnWidth(j + 1, numArray[j] * 256);
					}
					webPage = new WebPage();
					for (num2 = 0; num2 < ary.Count; num2++)
					{
						Application.DoEvents();
						if (SaveExcelPoi.isExit)
						{
							break;
						}
						try
						{
							webPage = (WebPage)ary[num2];
							switch (intExport)
							{
								case 0:
								{
									if (!webPage.GetIsChecked())
									{
										continue;
									}
									count = num1;
									num1++;
									break;
								}
								case 1:
								{
									count = num2;
									break;
								}
								case 2:
								{
									if (webPage.GetWellOrBad() == 1)
									{
										continue;
									}
									count = num1;
									num1++;
									break;
								}
								case 3:
								{
									if (webPage.GetWellOrBad() <= 0)
									{
										continue;
									}
									count = num1;
									num1++;
									break;
								}
							}
							hSSFRow = hSSFSheet.CreateRow(count + i);
							int num6 = count + 1;
							hSSFRow.CreateCell(1).SetCellValue(num6.ToString());
							hSSFHyperlink = new NPOI.HSSF.UserModel.HSSFHyperlink(NPOI.SS.UserModel.HyperlinkType.Url);
							if (webPage.href != null)
							{
								str = webPage.href;
							}
							else
							{
								str = "";
							}
							hSSFHyperlink.Address = str;
							hSSFCell = hSSFRow.CreateCell(2);
							hSSFCell.Hyperlink = hSSFHyperlink;
							if (iFlagColumn != 7)
							{
								hSSFCell.SetCellValue(webPage.name);
							}
							else
							{
								hSSFCell.SetCellValue(RegexPat.ClearTag(webPage.GetHtmlContent()));
							}
							if (webPage.source != null)
							{
								str = webPage.source;
							}
							else
							{
								str = "";
							}
							hSSFRow.CreateCell(3).SetCellValue(str);
							if (webPage.pubDate != null)
							{
								str = webPage.pubDate;
							}
							else
							{
								str = "";
							}
							hSSFRow.CreateCell(4).SetCellValue(str);
							num3 = webPage.GetWellOrBad();
							switch (num3)
							{
								case -1:
									tendency = "中性";
									break;
								case 0:
									tendency = "正面";
									break;
								case 1:
									tendency = "负面";
									break;
							}
							hSSFRow.CreateCell(5).SetCellValue(tendency);
						}
						catch (Exception exception)
						{
						}
					}
					// The stream is closed even when Write throws, so the file is not left locked.
					using (fileStream = new FileStream(pathName, FileMode.Create))
					{
						hSSFWorkbook.Write(fileStream);
					}
					if (!SaveExcelPoi.isExit)
					{
						System.Diagnostics.Process.Start(pathName);
					}
				}
				catch (Exception exception1)
				{
					// A failed write is told; a sheet written but opened by no program (Process.Start's
					// Win32Exception) is still exported.
					if (!(exception1 is System.ComponentModel.Win32Exception))
					{
						MessageBox.Show(exception1.Message);
					}
				}
			}
			finally
			{
				this.btnFinish.PerformClick();
			}
		}
	}
}
