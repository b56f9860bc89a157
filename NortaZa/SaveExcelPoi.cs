/*
 * Writes a list of WebPage search results to an .xls workbook with NPOI, then opens the file.
 * CreateExcel lays out a merged title row, a header row, and one data row per exported item,
 * filtered by the export mode. The static isExit flag is polled between items so other code can
 * stop the loop; the file is still written but is not opened. btnFinish must be set before the
 * call, because the finally block clicks it whatever happens.
 */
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

		/// <summary>
		/// intExport selects rows: 0 exports checked items, 1 exports every item, 2 skips items
		/// whose GetWellOrBad is 1 (negative), and 3 keeps only values above 0. When iFlagColumn
		/// equals weibo, column 2 holds tag-stripped content instead of the title.
		/// </summary>
		public void CreateExcel(string keyWord, string pathName, string time1, string time2, ArrayList ary, int intExport, int iFlagColumn)
		{
			int i;
			WebPage webPage;
			NPOI.SS.UserModel.IRow row;
			NPOI.SS.UserModel.ICell cell;
			string[] headers;
			int exportedCount;
			NPOI.HSSF.UserModel.HSSFWorkbook workbook = null;
			int[] columnWidths;
			NPOI.SS.UserModel.ISheet sheet;
			int count;
			int itemIndex;
			string cellText;
			NPOI.SS.UserModel.ICellStyle headerStyle;
			NPOI.SS.UserModel.ICellStyle titleStyle;
			FileStream fileStream;
			NPOI.HSSF.UserModel.HSSFHyperlink hyperlink;
			NPOI.SS.UserModel.IFont headerFont;
			NPOI.SS.UserModel.IFont titleFont;
			NPOI.HPSF.DocumentSummaryInformation documentSummaryInformation = null;
			sheet = null;
			titleFont = null;
			headerFont = null;
			titleStyle = null;
			headerStyle = null;
			headers = null;
			columnWidths = null;
			cellText = null;
			row = null;
			cell = null;
			webPage = null;
			hyperlink = null;
			fileStream = null;
			workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
			documentSummaryInformation = NPOI.HPSF.PropertySetFactory.CreateDocumentSummaryInformation();
			documentSummaryInformation.Company = "NPOI Team";
			workbook.DocumentSummaryInformation = documentSummaryInformation;
			workbook.CreateSheet("Sheet1");
			sheet = workbook.GetSheet("Sheet1");
			titleFont = workbook.CreateFont();
			headerFont = workbook.CreateFont();
			titleStyle = workbook.CreateCellStyle();
			headerStyle = workbook.CreateCellStyle();
			headers = new string[] { "序号", "标题/链接", "来源", "日期", "正负面" };
			if (iFlagColumn != (int)enumSearchTabpage.weibo)
			{
				headers[1] = "标题/链接";
			}
			else
			{
				headers[1] = "内容/链接";
			}
			// Widths are in characters and are multiplied by 256 below, because SetColumnWidth
			// takes units of 1/256 of a character; 50 becomes 12800.
			columnWidths = new int[] { 6, 50, 15, 20, 10 };
			i = 1;
			exportedCount = 0;
			count = 0;
			int num3 = -1;
			string tendency = "";
			cellText = "";
			try
			{
				try
				{
					headerFont.Boldweight = 700;
					titleFont.FontHeightInPoints = 14;
					titleStyle.SetFont(titleFont);
					titleStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
					headerStyle.SetFont(headerFont);
					headerStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
					row = sheet.CreateRow(i);
					cell = row.CreateCell(1);
					// Indices are zero-based, so the title covers row 1, columns 1 to 5, which
					// Excel shows as B2:F2 above the five header columns.
					sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(1, 1, 1, 5));
					cell.SetCellValue(keyWord + "  " + time1 + "至" + time2);
					cell.CellStyle = titleStyle;
					// i becomes 3 here. Row 2 gets an empty spacer cell, row 3 gets the headers,
					// and the post-increment leaves i at 4, the first data row.
					i += 2;
					row = sheet.CreateRow(i - 1);
					row.CreateCell(1).SetCellValue("");
					row = sheet.CreateRow(i++);
					for (int j = 0; j < headers.Length; j++)
					{
						cell = row.CreateCell(j + 1);
						cell.SetCellValue(headers[j]);
						cell.CellStyle = headerStyle;
						sheet.SetColumnWidth(j + 1, columnWidths[j] * 256);
					}
					webPage = new WebPage();
					for (itemIndex = 0; itemIndex < ary.Count; itemIndex++)
					{
						// DoEvents processes pending UI events, such as any handler that sets
						// isExit, before the flag is checked for each item.
						Application.DoEvents();
						if (SaveExcelPoi.isExit)
						{
							break;
						}
						// An error on one item, such as an entry that is not a WebPage, is
						// swallowed; cells already created stay, and the loop moves on.
						try
						{
							webPage = (WebPage)ary[itemIndex];
							// In filtered modes, count is the running number of exported rows. For
							// example, if only items 0 and 2 are checked in mode 0, they land on
							// rows 4 and 5, numbered 1 and 2. Mode 1 uses itemIndex, and any other
							// mode leaves count unchanged.
							switch (intExport)
							{
								case 0:
								{
									if (!webPage.GetIsChecked())
									{
										continue;
									}
									count = exportedCount;
									exportedCount++;
									break;
								}
								case 1:
								{
									count = itemIndex;
									break;
								}
								case 2:
								{
									if (webPage.GetWellOrBad() == 1)
									{
										continue;
									}
									count = exportedCount;
									exportedCount++;
									break;
								}
								case 3:
								{
									if (webPage.GetWellOrBad() <= 0)
									{
										continue;
									}
									count = exportedCount;
									exportedCount++;
									break;
								}
							}
							row = sheet.CreateRow(count + i);
							row.CreateCell(1).SetCellValue((count + 1).ToString());
							hyperlink = new NPOI.HSSF.UserModel.HSSFHyperlink(NPOI.SS.UserModel.HyperlinkType.Url);
							if (webPage.href != null)
							{
								cellText = webPage.href;
							}
							else
							{
								cellText = "";
							}
							hyperlink.Address = cellText;
							cell = row.CreateCell(2);
							cell.Hyperlink = hyperlink;
							if (iFlagColumn != (int)enumSearchTabpage.weibo)
							{
								cell.SetCellValue(webPage.name);
							}
							else
							{
								cell.SetCellValue(RegexPat.ClearTag(webPage.GetHtmlContent()));
							}
							if (webPage.source != null)
							{
								cellText = webPage.source;
							}
							else
							{
								cellText = "";
							}
							row.CreateCell(3).SetCellValue(cellText);
							if (webPage.pubDate != null)
							{
								cellText = webPage.pubDate;
							}
							else
							{
								cellText = "";
							}
							row.CreateCell(4).SetCellValue(cellText);
							num3 = webPage.GetWellOrBad();
							// -1 is written as neutral, 0 as positive and 1 as negative; any other
							// value keeps the previous row's text.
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
							row.CreateCell(5).SetCellValue(tendency);
						}
						catch (Exception)
						{
						}
					}
					// The stream is closed even when Write throws, so the file is not left locked.
					using (fileStream = new FileStream(pathName, FileMode.Create))
					{
						workbook.Write(fileStream);
					}
					if (!SaveExcelPoi.isExit)
					{
						// Opens the file with its associated program only when the loop was not
						// stopped.
						System.Diagnostics.Process.Start(pathName);
					}
				}
				catch (Exception ex)
				{
					// A failed write is told; a sheet written but opened by no program (Process.Start's
					// Win32Exception) is still exported.
					if (!(ex is System.ComponentModel.Win32Exception))
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			finally
			{
				// Runs after success, error or an early stop alike, so btnFinish's click handler
				// learns the export has ended.
				this.btnFinish.PerformClick();
			}
		}
	}
}
