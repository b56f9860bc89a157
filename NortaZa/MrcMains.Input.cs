/*
 * Event handlers for the main form, each forwarding a control event to a helper or button. The
 * BBS/blog date pickers and period radio buttons call startTimeBbs, endTimeBbs, OneDay, OneWeek or
 * OneMonth. The keyword box shows a prompt text while it is empty. The media tree keeps parent and
 * child check marks in step. Pressing Enter in a text box clicks the matching button.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Messaging;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Net.Sockets;
using ComponentFactory.Krypton.Toolkit;
using ControlLib;
using System.Diagnostics;
using Fenreza.Reptile;

namespace NortaZa
{
    public partial class MrcMains : Form
    {
        private void dtpBBSorBLOGfirstTime_Click(object sender, EventArgs e)
        {
            startTimeBbs();
        }

        private void dtpBBSorBLOGendTime_Click(object sender, EventArgs e)
        {
            endTimeBbs();
        }

        /// <summary>
        /// The end picker calls endTimeBbs on both Click and ValueChanged, so any change to the end
        /// date runs it.
        /// </summary>
        private void dtpBBSorBLOGendTime_ValueChanged(object sender, EventArgs e)
        {
            endTimeBbs();
        }

        private void rbBBSday_CheckedChanged(object sender, EventArgs e)
        {
            OneDay();
        }

        private void rbBBSmonth_CheckedChanged(object sender, EventArgs e)
        {
            OneMonth();
        }

        private void rbBBSweek_CheckedChanged(object sender, EventArgs e)
        {
            OneWeek();
        }

        /// <summary>
        /// The prompt is cleared when the pointer merely hovers over the box, even without focus.
        /// Leave puts it back only if the trimmed text is empty, so typed keywords survive.
        /// </summary>
        private void txtNetAllKeys_MouseEnter(object sender, EventArgs e)
        {
            if (txtNetAllKeys.Text.Trim().Equals("请输入关键词/股票代码/股票简称"))
            {
                txtNetAllKeys.Text = "";
            }
        }

        private void txtNetAllKeys_Leave(object sender, EventArgs e)
        {
            if (txtNetAllKeys.Text.Trim().Equals(""))
            {
                txtNetAllKeys.Text = "请输入关键词/股票代码/股票简称";
            }
        }

        private void tvNetMedia_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                // Setting Checked in code raises AfterCheck with TreeViewAction.Unknown. This
                // filter keeps the check changes made below from re-running this logic.
                if (e.Action != TreeViewAction.Unknown)
                {
                    // A node with children is treated as a parent. Its new state is copied to its
                    // direct children only, not to deeper levels.
                    if (e.Node.Nodes.Count > 0)
                    {
                        //父节点
                        if (e.Node.Checked)
                        {
                            foreach (TreeNode tn in e.Node.Nodes)
                            {
                                tn.Checked = true;
                            }
                        }
                        else
                        {
                            foreach (TreeNode tn in e.Node.Nodes)
                            {
                                tn.Checked = false;
                            }
                        }
                    }
                    else
                    {
                        //子节点
                        Boolean allSiblingsChecked = false;
                        // The parent is ticked only if every sibling is ticked. For example, with
                        // siblings ticked, ticked and unticked, the loop stops at the third and
                        // the parent becomes unticked.
                        foreach (TreeNode tn in e.Node.Parent.Nodes)
                        {
                            if (tn.Checked)
                            {
                                allSiblingsChecked = true;
                            }
                            else
                            {
                                allSiblingsChecked = false;
                                break;
                            }
                        }
                        e.Node.Parent.Checked = allSiblingsChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. If a failure happens partway through, the tree
                // stays partly updated and the form keeps running.
                EMail.SendEMail(keyWord, ex.Message + ex.StackTrace, "smtp.126.com", "alerts@mail.example", "alerts@mail.example", "alerts@mail.example", "<password>");
            }
        }

        private void cmsCollect_MouseHover(object sender, EventArgs e)
        {
            // Hovering over cmsCollect switches its automatic closing back on.
            cmsCollect.AutoClose = true;
        }

        private void cmsOperate_Opened(object sender, EventArgs e)
        {
        }

        private void cmsCollect_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        private void txtEmail_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// PerformClick runs the same handler as a mouse click on btnSendMail.
        /// </summary>
        private void txtEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSendMail.PerformClick();
            }
        }

        /// <summary>
        /// Enter runs btnSearch's click handler.
        /// </summary>
        private void txtKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// Enter runs btNetSearch's click handler.
        /// </summary>
        private void txtNetAllKeys_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btNetSearch.PerformClick();
            }
        }
    }
}
