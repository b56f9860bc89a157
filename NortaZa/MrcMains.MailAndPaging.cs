/*
 * Handles the main window's events for searching, ticking, paging, exporting and mailing results,
 * and for account actions. Each row of dgvNews (tab 0) and dgvOther (tabs 1 to 3) holds in its Tag
 * an index into aryWebPage. Ticking a row keeps four things in step: the check cell, the WebPage's
 * own flag, aryCheckIndex and arySelect; the mail handlers read the last two. Pause, resume and
 * exit steer the background search through CommonData flags and events and the Times clock, and
 * the date pickers rebuild the shared begin_date and end_date strings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace NortaZa
{

    public partial class MrcMains : Form
    {
        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any failure in the open path is swallowed, and the finally block closes cmsOperate
            // whether or not the page opened.
            try
            {
                menuItemManual(cmsCollect.Items);
                cmsCollect.Close(); // unlike Visible = false, Close also closes the open sub-menus
                // sClickItem is the address recorded for the clicked item; OpenInBrowser silently
                // ignores it unless it is an absolute http or https URI.
                OpenInBrowser(sClickItem);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                cmsOperate.Close();
            }
        }
        private void OpenInBrowser(string url)
        {
            Uri uri;
            // TryCreate with UriKind.Absolute rejects relative text, and the scheme test rejects
            // file, mailto and other schemes, so only web addresses reach Process.Start.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // AbsoluteUri passes the parsed, escaped form of the address rather than the raw
                // input string.
                System.Diagnostics.Process.Start("iexplore.exe", uri.AbsoluteUri);
            }
        }
        private void cbAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler acts only when the box becomes checked. Clearing the other two boxes
            // below re-enters their handlers, but those do nothing on an uncheck, so the three
            // boxes stay mutually exclusive without recursion.
            if (this.cbAll.Checked)
            {
                this.cbUnAll.Checked = false;
                this.cbClear.Checked = false;
                // Tab 0 uses the news grid, tabs 1 to 3 share dgvOther, and tab 4 has no grid to
                // select in.
                switch (this.tabSelectIndex)
                {
                    case 0:
                        optionSelect(this.dgvNews, 1);
                        break;
                    case 1:
                    case 2:
                    case 3:
                        optionSelect(this.dgvOther, 1);
                        break;
                    case 4:
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// mode chooses the action for every row of dgv: 0 unticks all, 1 ticks all and 2
        /// inverts each row. Each row's Tag is an index into aryWebPage, so rows and pages must
        /// stay aligned.
        /// </summary>
        private void optionSelect(DataGridView dgv, int mode)
        {
            WebPage webPage = null;
            int i;
            int webIndex = 0;
            for (i = 0; i < dgv.RowCount; i++)
            {
                // webIndex is the row's position in aryWebPage, read back from the Tag string set
                // when the row was filled; a missing Tag throws here.
                webIndex = int.Parse(dgv.Rows[i].Tag.ToString());
                webPage = ((WebPage)(this.aryWebPage[webIndex]));
                switch (mode)
                {
                    case 0:
                        dgv.Rows[i].Cells[0].Value = false;
                        webPage.SetIsChecked(false);
                        // On the news tab aryCheckIndex holds page ids, and on the other tabs it
                        // holds aryWebPage indices, so the key used must match the tab.
                        if (this.tabSelectIndex == 0)
                        {
                            if (aryCheckIndex.Contains(webPage.GetId()))
                            {
                                aryCheckIndex.Remove(webPage.GetId());
                            }
                        }
                        else if (aryCheckIndex.Contains(webIndex))
                        {
                            aryCheckIndex.Remove(webIndex);
                        }
                        if (arySelect.Contains(webPage))
                        {
                            arySelect.Remove(webPage);
                        }
                        break;
                    case 1:
                        // A row already ticked is already in aryCheckIndex and arySelect, so it
                        // is not added twice.
                        dgv.Rows[i].Cells[0].Value = true;
                        webPage.SetIsChecked(true);
                        if (this.tabSelectIndex == 0)
                        {
                            if (!aryCheckIndex.Contains(webPage.GetId()))
                            {
                                aryCheckIndex.Add(webPage.GetId());
                            }
                        }
                        else if (!aryCheckIndex.Contains(webIndex))
                        {
                            aryCheckIndex.Add(webIndex);
                        }
                        if (!arySelect.Contains(webPage))
                        {
                            arySelect.Add(webPage);
                        }
                        break;
                    case 2:
                        // EditedFormattedValue is the value the grid shows, including an
                        // uncommitted edit, so the cell is flipped from what the user sees; the
                        // WebPage flag is flipped on its own just after.
                        dgv.Rows[i].Cells[0].Value = !((bool)(dgv.Rows[i].Cells[0].EditedFormattedValue));
                        webPage.SetIsChecked(!webPage.GetIsChecked());
                        if (this.tabSelectIndex == 0)
                        {
                            if (webPage.GetIsChecked())
                            {
                                aryCheckIndex.Add(webPage.GetId());
                            }
                            else if (aryCheckIndex.Contains(webPage.GetId()))
                            {
                                aryCheckIndex.Remove(webPage.GetId());
                            }
                        }
                        else
                        {
                            if (webPage.GetIsChecked())
                            {
                                aryCheckIndex.Add(webIndex);
                            }
                            else if (aryCheckIndex.Contains(webIndex))
                            {
                                aryCheckIndex.Remove(webIndex);
                            }
                        }
                        // arySelect follows the page's new flag: it is added when now checked and
                        // removed only if it was present.
                        if (webPage.GetIsChecked())
                        {
                            arySelect.Add(webPage);
                        }
                        else if (arySelect.Contains(webPage))
                        {
                            arySelect.Remove(webPage);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        private void cbUnAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Inverts the selection; it is exclusive with cbAll and cbClear in the same way as
            // cbAll_CheckedChanged.
            if (this.cbUnAll.Checked)
            {
                this.cbAll.Checked = false;
                this.cbClear.Checked = false;
                switch (this.tabSelectIndex)
                {
                    case 0:
                        optionSelect(this.dgvNews, 2);
                        break;
                    case 1:
                    case 2:
                    case 3:
                        optionSelect(this.dgvOther, 2);
                        break;
                    case 4:
                        break;
                    default:
                        break;
                }
            }
        }
        private void cbClear_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clears the selection on the current tab's grid through optionSelect with flag 0.
            if (this.cbClear.Checked)
            {
                this.cbAll.Checked = false;
                this.cbUnAll.Checked = false;
                switch (this.tabSelectIndex)
                {
                    case 0:
                        optionSelect(this.dgvNews, 0);
                        break;
                    case 1:
                    case 2:
                    case 3:
                        optionSelect(this.dgvOther, 0);
                        break;
                    case 4:
                        break;
                    default:
                        break;
                }
            }
        }
        private void btnSendMail_Click(object sender, System.EventArgs e)
        {
            ParameterizedThreadStart threadStart = null;
            Thread threadSendMail = null;
            Exception ex = null;
            bool sendAll = false;

            // Checks run in order: the address must be non-empty, then pass StrUtils.IsEmail, and
            // only then is anything sent.
            if (string.IsNullOrEmpty(this.txtEmail.Text.Trim()))
            {
                CYMessageBox.Show("邮箱不能为空!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                this.txtEmail.Focus();
            }
            else if (!StrUtils.IsEmail(this.txtEmail.Text.Trim()))
            {
                CYMessageBox.Show("请使用正确的邮箱地址!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                this.txtEmail.Focus();
            }
            else
            {
                try
                {
                    // A non-empty aryCheckIndex is required even when the user then chooses to
                    // send every result.
                    if (this.aryCheckIndex.Count > 0)
                    {
                        // Yes sends every result (aryWebPage), No sends only the ticked ones
                        // (arySelect), and Cancel leaves without sending.
                        DialogResult dr = CYMessageBox.Show("点击【是】发送所有文件；点击【否】发送所选文件。", "发送邮件", CYMessageBox.CYButtons.YesNoCancel, CYMessageBox.CYIcon.Info);
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            sendAll = true;
                        }
                        if (dr == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }

                        threadStart = new System.Threading.ParameterizedThreadStart(this.SendMail);
                        threadSendMail = new System.Threading.Thread(threadStart);
                        // The choice is passed as a boxed bool to SendMail on a new thread, so the
                        // window stays responsive while the mail is built and sent.
                        threadSendMail.Start(sendAll);
                    }
                    else
                    {
                        CYMessageBox.Show("请至少选择一项!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                    }
                }
                catch (Exception err)
                {
                    // Errors raised while setting up the send are mailed as message plus stack
                    // trace through EMail.SendEMail with fixed server settings, and are not shown
                    // to the user.
                    ex = err;
                    EMail.SendEMail(this.keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "<smtp-password>");
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread started by btnSendMail_Click. sendAll arrives as a boxed bool
        /// whose ToString gives "True" or "False", which bool.Parse reads back.
        /// </summary>
        private void SendMail(object sendAll)
        {
            ArrayList pages = null;
            Exception ex = null;
            Messages msg = new Messages();
            EMail email = new EMail();
            try
            {
                if (bool.Parse(sendAll.ToString()))
                {
                    // Sending all copies the shared aryWebPage list on the UI thread, as does
                    // sending the selection with arySelect, so rows ticked meanwhile change no list
                    // this thread reads.
                    pages = (ArrayList)this.Invoke(new Func<ArrayList>(() => new ArrayList(this.aryWebPage)));
                }
                else
                {
                    pages = (ArrayList)this.Invoke(new Func<ArrayList>(() => new ArrayList(this.arySelect)));
                }
                // The address box is read on the UI thread too.
                string address = (string)this.Invoke(new Func<string>(() => this.txtEmail.Text.Trim()));
                // Both Messages builders receive the same list, keyword and date range, and their
                // results are passed with the address to email.SendMail, whose bool result decides
                // which box is shown.
                if (email.SendMail(tempKeyWord, this.begin_date, this.end_date, address, msg.GetEamilMessage(pages, tempKeyWord, begin_date, end_date), msg.GetEamilExcelMessage(pages, tempKeyWord, begin_date, end_date)))
                {
                    CYMessageBox.Show("邮件已发送!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                }
                else
                {
                    CYMessageBox.Show("邮件发送失败!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                }
            }
            catch (Exception err)
            {
                ex = err;
                EMail.SendEMail(this.keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "reports@mail.example", "reports@mail.example", "reports@mail.example", "<smtp-password>");
            }
            finally
            {
            }
        }
        private void btnCanel_Click(object sender, System.EventArgs e)
        {
            this.panelMail.Visible = false;
        }
        /// <summary>
        /// Each tick only records the current time in Times so the elapsed search time can be
        /// measured.
        /// </summary>
        private void timerSearch_Tick(object sender, System.EventArgs e)
        {
            Times.setEndTime();
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // isExit tells the search threads to stop, and the Times reset clears any paused time
            // before the screen is reset.
            CommonData.isExit = true;
            if (stopFlag)
            {
                btnPause_Click(sender, e);//暂停中的线程继续，才会见到isExit而结束
            }
            Times.stopTime = 0;
            Times.setStartTime();
            this.timerSearch.Enabled = false;
            try
            {
                // Application.DoEvents keeps the window painting and handling input while this
                // loop waits for threadMain and threadExecute to leave the Running state.
                do
                {
                    Application.DoEvents();
                }
                while ((this.threadMain != null && this.threadMain.ThreadState == ThreadState.Running) || (this.threadExecute != null && this.threadExecute.ThreadState == ThreadState.Running));
                for (int i = 0; i < CommonData.threadCount && CommonData.downloadThreads != null && CommonData.downloadThreads[i] != null && CommonData.downloadThreads[i].ThreadState == ThreadState.Running; i++)
                {
                    if (i == 0)
                    {
                        i = 0;
                    }
                    else
                    {
                        i--;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Once the threads have stopped, the search controls go back to their idle state and
            // the three selection boxes are cleared.
            this.panelPause.Visible = false;
            this.pBarSearch.Visible = false;
            this.btnSearch.Enabled = true;
            this.txtKeyWord.Enabled = true;
            this.panelPages.Visible = false;
            this.panelSelect.Visible = false;
            this.cbAll.Checked = false;
            this.cbUnAll.Checked = false;
            this.cbClear.Checked = false;
            this.btnAd.Enabled = true;
            this.panelOption.Enabled = true;
            this.panelTitleContent.Enabled = true;
        }
        private void btnExportCanel_Click(object sender, System.EventArgs e)
        {
            this.btnExportCanel.Visible = false;
            this.pBarSearch.Visible = false;
            // Raises the isExit flags of SaveWordPoi and SaveExcelPoi and re-enables the export
            // buttons.
            SaveWordPoi.isExit = true;
            SaveExcelPoi.isExit = true;
            this.pbExcel.Enabled = true;
            this.pbWord.Enabled = true;
        }
        private void btnPause_Click(object sender, System.EventArgs e)
        {
            // stopFlag records whether the search is paused, so the same button toggles between
            // pause and resume.
            if (!this.stopFlag)
            {
                CommonData.isStop = true;
                // Pausing resets the shared event and each of the threadCount per-thread events;
                // resuming sets them all again.
                CommonData.manualEvents.Reset();
                for (int i = 0; i < CommonData.threadCount; i++)
                {
                    CommonData.mreEvents[i].Reset();
                }
                this.pBarSearch.Visible = false;
                this.timerSearch.Enabled = false;
                // The elapsed ticks are kept in Times.stopTime so timing can carry on from this
                // point after resume calls setStartTime.
                Times.stopTime = Times.span.Ticks;
                this.btnPause.Text = "继续";
                this.stopFlag = true;
            }
            else
            {
                Times.setStartTime();
                CommonData.isStop = false;
                CommonData.manualEvents.Set();
                for (int i = 0; i < CommonData.threadCount; i++)
                {
                    CommonData.mreEvents[i].Set();
                }
                this.pBarSearch.Visible = true;
                this.timerSearch.Enabled = true;
                this.btnPause.Text = "暂停";
                this.stopFlag = false;
            }
        }
        private void dgvNews_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks on a real row in column 7 act; header clicks have RowIndex -1.
                if (e.RowIndex >= 0 && e.RowIndex < this.dgvNews.Rows.Count && e.ColumnIndex == 7)
                {
                    string collapsedMarker = null;
                    string expandedMarker = null;
                    // Column 5 holds a marker containing "+" or "-". Swapping it and showing or
                    // hiding the following rows that share the clicked row's column 6 value
                    // expands or collapses that group.
                    if (this.dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString().IndexOf("+") >= 0)
                    {
                        collapsedMarker = this.dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString();
                        this.dgvNews.Rows[e.RowIndex].Cells[5].Value = collapsedMarker.Replace("+", "-");
                        this.maxForm(true);
                        double t = StrUtils.getNumber(collapsedMarker);
                        // The loop runs from the next row up to e.RowIndex - t - 1, using t read
                        // by StrUtils.getNumber. For example, with t = -3 on row 10 it visits rows
                        // 11 and 12.
                        for (int i = e.RowIndex + 1; i <= e.RowIndex + -int.Parse(t.ToString()) - 1; i++)
                        {
                            if (this.dgvNews.Rows[i].Cells[6].Value.ToString().Equals(this.dgvNews.Rows[e.RowIndex].Cells[6].Value.ToString()))
                            {
                                this.dgvNews.Rows[i].Visible = true;
                            }
                        }
                    }
                    else if (this.dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString().IndexOf("-") >= 0)
                    {
                        expandedMarker = this.dgvNews.Rows[e.RowIndex].Cells[5].Value.ToString();
                        this.dgvNews.Rows[e.RowIndex].Cells[5].Value = expandedMarker.Replace("-", "+");
                        this.maxForm(false);
                        double t = StrUtils.getNumber(expandedMarker);
                        for (int i = e.RowIndex + 1; i <= e.RowIndex + -int.Parse(t.ToString()) - 1; i++)
                        {
                            if (this.dgvNews.Rows[i].Cells[6].Value.ToString().Equals(this.dgvNews.Rows[e.RowIndex].Cells[6].Value.ToString()))
                            {
                                this.dgvNews.Rows[i].Visible = false;
                            }
                        }
                    }
                    // EndEdit commits the marker change made while the cell was being clicked.
                    this.dgvNews.EndEdit();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Each page link stores its zero-based page index in its Tag, and the link routes to the
        /// news or other view by the current tab.
        /// </summary>
        private void lklbPage_LinkClicked(object sender, System.EventArgs e)
        {
            KryptonLinkLabel pageLink = (KryptonLinkLabel)sender;
            switch (this.tabSelectIndex)
            {
                case 0:
                    this.UpdateNewsView(int.Parse(pageLink.Tag.ToString()));
                    break;
                case 1:
                case 2:
                case 3:
                    this.UpdateOtherNewsView(int.Parse(pageLink.Tag.ToString()));
                    break;
                case 4:
                    break;
                default:
                    break;
            }
        }
        private void pbPrev_Click(object sender, System.EventArgs e)
        {
            int x = 0;
            // Scrolls the page strip 80 pixels left, clamped at Minimum. For example, a scroll
            // value of 200 becomes 120, and a value of 50 goes to Minimum.
            if (this.panelPage.HorizontalScroll.Value > 80)
            {
                x = this.panelPage.HorizontalScroll.Value - 80;
            }
            else
            {
                x = this.panelPage.HorizontalScroll.Minimum;
            }
            this.panelPage.AutoScrollPosition = new Point(x, 0);
        }
        private void pbNext_Click(object sender, System.EventArgs e)
        {
            int x = 0;
            if (this.panelPage.HorizontalScroll.Value < this.panelPage.HorizontalScroll.Maximum)
            {
                x += 80;
            }
            else
            {
                x = this.panelPage.HorizontalScroll.Maximum;
            }
            // AutoScrollPosition reads back as negative offsets, so x - oldPoint.X adds 80 to the
            // current scroll. For example, a scroll of 120 reads as -120, and the new position is
            // 200.
            Point oldPoint = this.panelPage.AutoScrollPosition;
            this.panelPage.AutoScrollPosition = new Point(x - oldPoint.X, 0);
        }
        /// <summary>
        /// Jumps to the first page, whose index is 0.
        /// </summary>
        private void lklbFirstPage_LinkClicked(object sender, EventArgs e)
        {
            switch (this.tabSelectIndex)
            {
                case 0:
                    this.UpdateNewsView(0);
                    break;
                case 1:
                case 2:
                case 3:
                    this.UpdateOtherNewsView(0);
                    break;
                default:
                    break;
            }
        }
        private void lklbEndPage_LinkClicked(object sender, EventArgs e)
        {
            // The last page index is pageCount - 1 because page indices are zero-based.
            switch (this.tabSelectIndex)
            {
                case 0:
                    this.UpdateNewsView(this.pageCount - 1);
                    break;
                case 1:
                case 2:
                case 3:
                    this.UpdateOtherNewsView(this.pageCount - 1);
                    break;
                default:
                    break;
            }
        }
        private void pbPrev_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pbPrev_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void pbNext_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pbNext_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void pbFavorite_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pbFavorite_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void pbExcel_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pbExcel_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void pbEmail_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pbEmail_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void pbWord_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }
        private void pbWord_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void btnExportFinish_Click(object sender, System.EventArgs e)
        {
            this.pBarSearch.Visible = false;
            this.pbExcel.Enabled = true;
            this.pbWord.Enabled = true;
            this.btnExportCanel.Visible = false;
            // Only the form's direct child controls are re-enabled; nested controls keep their own
            // Enabled state.
            foreach (Control c in this.Controls)
            {
                c.Enabled = true;
            }
        }
        private void txtKeyWord_Enter(object sender, EventArgs e)
        {
            // The prompt text acts as a placeholder: it is cleared on focus and restored on leave
            // when the box is empty, so it must match the text in txtKeyWord_Leave exactly.
            if (this.txtKeyWord.Text.Trim().Equals("请输入关键词/股票代码/股票简称"))
            {
                this.txtKeyWord.Text = "";
            }
        }
        private void txtKeyWord_Leave(object sender, EventArgs e)
        {
            if (this.txtKeyWord.Text.Trim().Equals(""))
            {
                this.txtKeyWord.Text = "请输入关键词/股票代码/股票简称";
            }
        }
        private void pbGo_Click(object sender, System.EventArgs e)
        {
            string pageText = null;
            pageText = this.txtNumPage.Text.Trim();
            // The user types a one-based page number. It must be numeric, no more than pageCount
            // and at least 1, and is then passed on as page - 1.
            if (!StrUtils.IsNumeric(pageText))
            {
                CYMessageBox.Show("请输入数字!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                this.txtNumPage.Focus();
            }
            else
            {
                // If int.Parse fails after IsNumeric passes, such as on a value too large for an
                // int, the catch shows the same too-many-pages message.
                try
                {
                    if (int.Parse(pageText) > this.pageCount)
                    {
                        CYMessageBox.Show("所输入页数已超过了" + this.pageCount + "页!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                        this.txtNumPage.Focus();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    CYMessageBox.Show("所输入页数已超过了" + this.pageCount + "页!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                    this.txtNumPage.Focus();
                    return;
                }
                try
                {
                    if (int.Parse(pageText) <= 0)
                    {
                        CYMessageBox.Show("所输入页数必须大于等于1!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                        this.txtNumPage.Focus();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    CYMessageBox.Show("所输入页数必须大于等于1!", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Warning);
                    this.txtNumPage.Focus();
                    return;
                }
                switch (this.tabSelectIndex)
                {
                    case 0:
                        // For example, entering 3 shows page index 2.
                        this.UpdateNewsView(int.Parse(pageText) - 1);
                        break;
                    case 1:
                    case 2:
                    case 3:
                        this.UpdateOtherNewsView(int.Parse(pageText) - 1);
                        break;
                    default:
                        break;
                }
            }
        }
        private void dgvOther_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            WebPage webPage = null;
            int webIndex = 0;
            bool isChecked = false;
            try
            {
                // Column 0 is the check box and column 1 opens the page. Both read the row's Tag
                // as an index into aryWebPage, and clicks on the header row are ignored.
                if (e.ColumnIndex == 0 && this.dgvOther.RowCount > 0 && e.RowIndex >= 0)
                {
                    webPage = new WebPage();
                    webIndex = 0;
                    isChecked = false;
                    webIndex = int.Parse(this.dgvOther.Rows[e.RowIndex].Tag.ToString());
                    // The displayed value, including any uncommitted edit, decides the new state,
                    // so a click always flips what the user sees.
                    if ((bool)(this.dgvOther.Rows[e.RowIndex].Cells[0].EditedFormattedValue))
                    {
                        this.dgvOther.Rows[e.RowIndex].Cells[0].Value = false;
                        isChecked = false;
                    }
                    else
                    {
                        this.dgvOther.Rows[e.RowIndex].Cells[0].Value = true;
                        isChecked = true;
                    }
                    webPage = ((WebPage)(this.aryWebPage[webIndex]));
                    if (isChecked)
                    {
                        // On these tabs aryCheckIndex holds aryWebPage indices, matching what
                        // optionSelect stores when tabSelectIndex is not 0.
                        aryCheckIndex.Add(webIndex);
                        this.arySelect.Add(webPage);
                    }
                    else
                    {
                        if (aryCheckIndex.Contains(webIndex))
                        {
                            aryCheckIndex.Remove(webIndex);
                        }
                        if (this.arySelect.Contains(webPage))
                        {
                            this.arySelect.Remove(webPage);
                        }
                    }
                    webPage.SetIsChecked(isChecked);
                }
                if (e.ColumnIndex == 1 && this.dgvOther.RowCount > 0 && e.RowIndex >= 0)
                {
                    WebPage clickedPage = new WebPage();
                    int index = 0;
                    index = int.Parse(this.dgvOther.Rows[e.RowIndex].Tag.ToString());
                    clickedPage = ((WebPage)(this.aryWebPage[index]));
                    // The page's href goes through the same http/https check as the context menu
                    // before the browser starts.
                    OpenInBrowser(clickedPage.href);
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void rbLength_CheckedChanged(object sender, System.EventArgs e)
        {
            // iRadioLen is 0 for short, 1 for middle and 2 for long. Middle and long both use a
            // playSize of 00:20:00, and short uses 00:05:00.
            this.iRadioLen = 2;
            this.playSize = "00:20:00";
        }
        private void rbMiddle_CheckedChanged(object sender, System.EventArgs e)
        {
            this.iRadioLen = 1;
            this.playSize = "00:20:00";
        }
        private void rbShort_CheckedChanged(object sender, System.EventArgs e)
        {
            this.iRadioLen = 0;
            this.playSize = "00:05:00";
        }
        /// <summary>
        /// Opens the account page in ManagerUser's embedded browser as a modal dialog, passing the
        /// user's aid and loginidstring in the query string built on CommonData.sHttp.
        /// </summary>
        private void tsmiChangePwd_Click(object sender, System.EventArgs e)
        {
            ManagerUser managerUser = new ManagerUser();
            managerUser.user = this.user;
            managerUser.Text = "密码修改";
            managerUser.labTitle.Text = "密码修改";
            managerUser.webBrowser1.Navigate(CommonData.sHttp + "/jsp/accountUpdateKey/accountUpdateKey.jsp?uid=" + ((sUser)this.user).aid + "&designation=" + ((sUser)this.user).loginidstring);
            managerUser.ShowInTaskbar = false;
            managerUser.ShowDialog();
            managerUser.Dispose();
        }
        /// <summary>
        /// Same as the password dialog but for the account-edit page; the window's Text is left
        /// unchanged and only the label is set.
        /// </summary>
        private void tsmiChangeUser_Click(object sender, System.EventArgs e)
        {
            ManagerUser managerUser = new ManagerUser();
            managerUser.user = this.user;
            managerUser.labTitle.Text = "账号修改";
            managerUser.webBrowser1.Navigate(CommonData.sHttp + "/account/AccountUpdateAction.do?actionType=query&aid=" + ((sUser)this.user).aid + "&designation=" + ((sUser)this.user).loginidstring);
            managerUser.ShowInTaskbar = false;
            managerUser.ShowDialog();
            managerUser.Dispose();
        }
        private void pbUser_Click(object sender, System.EventArgs e)
        {
            int iHeight = pbUser.Height;
            // Toggles the user menu, placing it just below pbUser by offsetting it by the
            // picture's height.
            if (!cmsUserManage.Visible)
            {
                cmsUserManage.Show(pbUser, 0, iHeight);
            }
            else
            {
                cmsUserManage.Close();
            }
        }
        private void pbMin_MouseEnter(object sender, EventArgs e)
        {
            ttMessage.SetToolTip(this.pbMin, "最小化");
        }
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            ttMessage.SetToolTip(this.pbClose, "关闭");
        }
        private void MrcMains_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Environment.Exit ends the whole process, including any search or mail threads still
            // running.
            Environment.Exit(0);
        }
        private void cmsCollect_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast assumes this handler is wired to a menu item; the item is kept in tsmi for
            // later menu actions.
            tsmi = (ToolStripMenuItem)sender;
            // The item's Name holds its link and its Tag the sObj that the open and delete items use.
            sClickItem = tsmi.Name;
            sObjClickItem = (ValueType)tsmi.Tag;
            // A right click offers 打开 and 删除 for the item.
            if (e.Button == MouseButtons.Right)
            {
                cmsOperate.Show(Cursor.Position);
            }
        }
        /// <summary>
        /// 把勾选的结果添加到收藏夹
        /// </summary>
        private void 添加到收藏夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MrcMain.ShowAddFavorite(aryWebPage);
        }
        /// <summary>
        /// 整理收藏夹:新建文件夹
        /// </summary>
        private void 整理收藏夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFolder addFolder = new AddFolder();
            addFolder.ShowInTaskbar = false;
            addFolder.ShowDialog();
        }
        private void cmsCollect_Click(object sender, EventArgs e)
        {

        }
        private void dtpNetStartTime_ValueChanged(object sender, EventArgs e)
        {
            this.startTime();
        }

        private void dtpNetEndTime_ValueChanged(object sender, EventArgs e)
        {
            this.endTime();
        }
        private void dtpNetStartTime_Click(object sender, EventArgs e)
        {
            this.startTime();
        }

        private void dtpNetEndTime_Click(object sender, EventArgs e)
        {
            this.endTime();
        }
        /// <summary>
        /// Rebuilds begin_date from the network start picker as year-month-day at 00:00:00, without
        /// zero padding, so month 3 appears as "3". Unchecking the day, week and month presets lets
        /// the picked date take over from them.
        /// </summary>
        private void startTime()
        {
            DateTime dtStart = DateTime.Parse(dtpNetStartTime.Value.ToString());
            this.begin_date = dtStart.Year + "-" + dtStart.Month + "-" + dtStart.Day + " 00:00:00";
            rbNetDay.Checked = false;
            rbNetWeek.Checked = false;
            rbNetMonth.Checked = false;
        }
        private void endTime()
        {
            DateTime dtEnd = DateTime.Parse(dtpNetEndTime.Value.ToString());
            // The end date takes 23:59:59 so the whole final day falls inside the range.
            this.end_date = dtEnd.Year + "-" + dtEnd.Month + "-" + dtEnd.Day + " 23:59:59";
            rbNetDay.Checked = false;
            rbNetWeek.Checked = false;
            rbNetMonth.Checked = false;
        }
        #region

        private void 更改用户ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool autoLogin = false;
            // isAutoLogin is written as false under CommonData.strReg before the program is
            // started again.
            StrUtils.setPropertiesReg(CommonData.strReg, "isAutoLogin", autoLogin.ToString());
            try
            {
                // A new instance is started before this one exits; if Process.Start throws, Exit
                // is skipped and this instance keeps running.
                System.Diagnostics.Process.Start("NortaZa.exe", "MrcMains");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        private void 添加ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void 添加ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            
        }

        private void toolStripMenuItem4_MouseDown(object sender, MouseEventArgs e)
        {
            // Keeps toolStripMenuItem3's drop-down open while cmsOperate is shown at the cursor
            // position.
            this.toolStripMenuItem3.DropDown.AutoClose = false;
            cmsOperate.Show(Cursor.Position);
        }

        private void cmsCollect_MouseLeave(object sender, EventArgs e)
        {
            bool anySelected = false;
            foreach (ToolStripItem item in cmsCollect.Items)
            {
                if (item.Selected)
                {
                    anySelected = true;
                    break;
                }
            }
            // cmsCollect closes only when the pointer has left without an item selected and
            // cmsOperate is not shown, so moving into the operations menu keeps it open.
            if (!anySelected && !cmsOperate.Visible)
            {
                cmsCollect.Close();
            }
        }
        private void txtKeyWord_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the keyword into txtNetAllKeys on every change.
            this.txtNetAllKeys.Text = this.txtKeyWord.Text;
        }

        private void MrcMains_Paint(object sender, PaintEventArgs e)
        {


        }

        private void MrcMains_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clips sender to a rounded octagon: eight points are set in from each corner by Width /
        /// insetDivisor and Height / insetDivisor, then joined by a closed curve with the given
        /// tension. For example, a 100 by 40 control with insetDivisor = 4 is set in 25 and 10
        /// pixels. Integer division means insetDivisor = 0 throws.
        /// </summary>
        private void ClipToOctagon(Control sender, int insetDivisor, double tension)
        {
            Point[] points = null;
            System.Drawing.Drawing2D.GraphicsPath path = null;
            points = null;
            path = new System.Drawing.Drawing2D.GraphicsPath();
            points = new Point[8];

            points[0] = new Point(0, sender.Height / insetDivisor);
            points[1] = new Point(sender.Width / insetDivisor, 0);
            points[2] = new Point(sender.Width - sender.Width / insetDivisor, 0);
            points[3] = new Point(sender.Width, sender.Height / insetDivisor);
            points[4] = new Point(sender.Width, sender.Height - sender.Height / insetDivisor);
            points[5] = new Point(sender.Width - sender.Width / insetDivisor, sender.Height);
            points[6] = new Point(sender.Width / insetDivisor, sender.Height);
            points[7] = new Point(0, sender.Height - sender.Height / insetDivisor);

            path.AddClosedCurve(points, (float)tension);
            // Setting Region limits both drawing and mouse hits to the curved shape.
            sender.Region = new Region(path);
        }

        private void timerOut_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the prompt is open. After it fires, the interval becomes
            // 60 seconds, so a cancelled prompt comes back a minute later.
            this.timerOut.Enabled = false;
            this.timerOut.Interval = 60 * 1000;
            DialogResult dr = CYMessageBox.Show( "星河一键通需要重新启动！", "提示", CYMessageBox.CYButtons.OKCancel, CYMessageBox.CYIcon.Info);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
               // OK starts a new instance and ends this process at once.
               System.Diagnostics.Process.Start("NortaZa.exe", "MrcMains");
               Environment.Exit(0);
            }
            else
            {
                this.timerOut.Enabled = true;
            }
        }


        private void panelTitle_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void MrcMains_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void tableLayoutPanel3_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Works like startTime for the forum and blog pickers. Both write the shared begin_date,
        /// so whichever picker changed last decides the range.
        /// </summary>
        private void startTimeBbs()
        {
            DateTime dtStart = DateTime.Parse(dtpBBSorBLOGfirstTime.Value.ToString());
            this.begin_date = dtStart.Year + "-" + dtStart.Month + "-" + dtStart.Day + " 00:00:00";
            rbBBSday.Checked = false;
            rbBBSweek.Checked = false;
            rbBBSmonth.Checked = false;
        }
        /// <summary>
        /// Works like endTime for the forum and blog end picker, ending at 23:59:59 and clearing
        /// the forum and blog preset buttons.
        /// </summary>
        private void endTimeBbs()
        {
            DateTime dtEnd = DateTime.Parse(dtpBBSorBLOGendTime.Value.ToString());
            this.end_date = dtEnd.Year + "-" + dtEnd.Month + "-" + dtEnd.Day + " 23:59:59";
            rbBBSday.Checked = false;
            rbBBSweek.Checked = false;
            rbBBSmonth.Checked = false;
        }

        private void dtpBBSorBLOGfirstTime_ValueChanged(object sender, EventArgs e)
        {
            startTimeBbs();
        }
    }
}
