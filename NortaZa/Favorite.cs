/*
 * Saves favourites as Windows .url shortcut files through the Windows Script Host shell, and
 * creates, deletes and lists the folders that hold them. GetFolder fills a TreeView node with a
 * disk folder's subfolders by recursion. TvFolder is a borderless, top-most popup tree whose root
 * node can be filled that way. Clicking a node copies its name and path into controls on the
 * owning form and hides the popup.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using IWshRuntimeLibrary;

namespace NortaZa
{
    public class Favorite
    {
        /// <summary>
        /// 自定义结构，其内容为 Folder 的内容项
        /// </summary>
        public struct sFile
        {
            public String fileName;
            public bool isFile;
        };


        public ArrayList aryFolder;
        public string str;

        public Favorite()
        {
            aryFolder = new ArrayList();
            str = "";
        }


        /// <summary>
        /// 新建收藏
        /// </summary>
        /// <param name="filePath">路径,含文件</param>
        /// <param name="url">链接</param>
        public bool AddCollect(String filePath, String file, String fileName, String url)
        {
            bool isCreate = false;
            // Each of these characters, including the space, is passed to StrUtils.replaceAll with
            // an empty replacement before the name is used in the shortcut path.
            String[] illegalString = new String[10] { "\\", "/", ":", "*", "?", "\"", "<", ">", "|", " " };
            IWshRuntimeLibrary.IWshURLShortcut urlShortcut = null;
            IWshRuntimeLibrary.IWshURLShortcut overwriteShortcut = null;
            IWshRuntimeLibrary.IWshShell_Class shell = null;
            IWshRuntimeLibrary.IWshShell_Class overwriteShell = null;

            //取消非法字符
            fileName = StrUtils.replaceAll(fileName, illegalString, "");
            //创建文件夹
            try
            {
                //先检查是否已存在该文件
                if (file == "" || file.Equals(""))
                {
                    // An empty file argument means save a shortcut at filePath + "\" + fileName +
                    // ".url"; for example, C:\Fav and News give C:\Fav\News.url.
                    if (System.IO.File.Exists(filePath + "\\" + fileName + ".url"))
                    {
                        DialogResult theDialog = DialogResult.Yes;

                        // Both branches build the shortcut the same way through the WSH shell, so
                        // an existing .url file ends up pointing at the new url.
                        if (theDialog == DialogResult.Yes)
                        {
                            overwriteShell = new IWshRuntimeLibrary.IWshShell_ClassClass();
                            overwriteShortcut = null;
                            overwriteShortcut = (IWshRuntimeLibrary.IWshURLShortcut)(overwriteShell.CreateShortcut(filePath + "\\" + fileName + ".url"));
                            overwriteShortcut.TargetPath = url;
                            overwriteShortcut.Save();
                            isCreate = true;
                        }
                    }
                    else
                    {
                        shell = new IWshRuntimeLibrary.IWshShell_ClassClass();
                        urlShortcut = null;
                        urlShortcut = (IWshRuntimeLibrary.IWshURLShortcut)(shell.CreateShortcut(filePath + "\\" + fileName + ".url"));
                        urlShortcut.TargetPath = url;
                        // A saved shortcut gives true, as a created folder does below.
                        urlShortcut.Save();
                        isCreate = true;
                    }
                }
                else
                {
                    // A non-empty file argument means create a subfolder instead. url and fileName
                    // are then ignored, and the result is false when the folder already exists and
                    // true when it was created.
                    if (Directory.Exists(filePath + @"//" + file))
                    {
                        isCreate = false;
                        return isCreate;
                    }
                    else
                    {
                        Directory.CreateDirectory(filePath + @"//" + file);
                        isCreate = true;
                        return isCreate;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an invalid path or a COM error from the shell, is shown to
                // the user and the method falls through to return false.
                MessageBox.Show(ex.Message);
            }
            return isCreate;
        }

        /// <summary>
        /// 管理收藏
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="isDir">是否是文件夹目录</param>
        public bool ManageCollect(String filePath, bool isDir)
        {
            int i;
            String fileName;
            FileInfo info;
            String[] fileIndex = null;
            fileName = null;
            info = null;

            try
            {
                // isDir false makes filePath be treated as a folder to empty and remove; true
                // makes it be deleted as a single file.
                if (isDir == false)
                {
                    fileIndex = Directory.GetFileSystemEntries(filePath);//得到文件路径中的文件  文件夹名
                    for (i = 0; i < fileIndex.Length; i++)
                    {
                        fileName = fileIndex[i];
                        if (File.Exists(fileName))  //判断该种类型是否存在文件夹名
                        {
                            info = new FileInfo(fileName);
                            //去除只读
                            if (info.Attributes.ToString().IndexOf("ReadOnly") != -1)
                            {
                                info.Attributes = FileAttributes.Normal;
                            }
                            File.Delete(fileName);
                            isDir = false;

                        }
                        else
                        {
                            ManageCollect(fileName, !StrUtils.IsFolder(fileName));
                        }
                    }
                    // Directory.Delete without the recursive flag throws if anything is left
                    // inside; that exception is caught below and the method returns false.
                    Directory.Delete(filePath);

                }
                else
                {
                    File.Delete(filePath);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception ends the whole operation with false, and files already deleted
                // stay deleted.
                return false;
            }
        }

        /// <summary>
        /// 根据随意文件路径得到收藏夹列表
        /// </summary>
        public void GetFolder(String filePath, TreeNode parentNode)
        {
            TreeNode node;

            int separatorIndex = -1;

            // This call sits outside the try, so a missing or inaccessible folder at the top level
            // throws to the caller. The same failure deeper down is caught by the parent call
            // around that one subfolder, which then goes on with the next sibling.
            string[] directories = Directory.GetDirectories(@filePath);

            try
            {
                foreach (string path in directories)
                {

                    node = new TreeNode(path);

                    // Nodes are created with the full path and trimmed to the last segment, so
                    // C:\Fav\News becomes News. The node's FullPath is later rebuilt from node
                    // texts, not from the disk path.
                    separatorIndex = node.Text.LastIndexOf(Path.DirectorySeparatorChar);
                    // 截取文字
                    if (separatorIndex >= 0)
                    {
                        node.Text = node.Text.Substring(separatorIndex + 1, node.Text.Length - separatorIndex - 1);
                    }
                    node.ImageIndex = 1;
                    parentNode.Nodes.Add(node);
                    try
                    {
                        GetFolder(path, node);
                    }
                    catch (Exception)
                    {
                        // A subfolder that cannot be read keeps its node, without children, and
                        // its siblings are still added.
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 新建文件夹
        /// </summary>
        /// <param name="filePath">文件名路径</param>
        /// <returns>新建文夹是否成功</returns>
        public bool CreateFolder(String filePath)
        {
            bool isCreate = false;
            try
            {
                // An existing folder is reported to the user and gives false without touching it;
                // otherwise the folder is created, along with any missing parents.
                if (Directory.Exists(filePath))
                {
                    MessageBox.Show("该文件夹已存在!");
                    return false;
                }
                Directory.CreateDirectory(filePath);
                isCreate = true;
                return isCreate;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return isCreate;
            }
        }

    }



    /// <summary>
    /// 文件夹列表界面
    /// </summary>
    public class TvFolder : System.Windows.Forms.Form
    {
        public System.Windows.Forms.TreeView tvAllFolder;
        private System.Windows.Forms.ImageList imageList1;
        public static int m_MouseClicks = 0;//点击事件–鼠标事件

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public TvFolder()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("收藏夹");
            System.Windows.Forms.TreeNode[] treeNodeChildren = { treeNode1 };
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TvFolder));
            this.tvAllFolder = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tvAllFolder
            // 
            this.tvAllFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvAllFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAllFolder.ImageIndex = 0;
            this.tvAllFolder.ImageList = this.imageList1;
            this.tvAllFolder.Location = new System.Drawing.Point(0, 0);
            this.tvAllFolder.Name = "tvAllFolder";
            treeNode1.ImageKey = "(默认值)";
            treeNode1.Name = "节点0";
            treeNode1.Text = "收藏夹";
            treeNodeChildren[0] = treeNode1;
            this.tvAllFolder.Nodes.AddRange(treeNodeChildren);
            this.tvAllFolder.SelectedImageIndex = 0;
            this.tvAllFolder.ShowLines = false;
            this.tvAllFolder.ShowPlusMinus = false;
            this.tvAllFolder.Size = new System.Drawing.Size(292, 127);
            this.tvAllFolder.TabIndex = 7;
            this.tvAllFolder.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvAllFolder_BeforeExpand);
            this.tvAllFolder.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvAllFolder_BeforeCollapse);
            this.tvAllFolder.Leave += new System.EventHandler(this.tvAllFolder_Leave);
            this.tvAllFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvAllFolder_MouseDown);
            this.tvAllFolder.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvAllFolder_NodeMouseClick);
            // 
            // imageList1
            // 
            // the two images as resources of their own (Mono cannot read a serialized ImageListStreamer)
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { (System.Drawing.Image)resources.GetObject("favorite.png"), (System.Drawing.Image)resources.GetObject("folder.png") });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "favorite.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            // 
            // TvFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 127);
            this.Controls.Add(this.tvAllFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TvFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TvFolder";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TvFolder_Load);
            this.Leave += new System.EventHandler(this.TvFolder_Leave);
            this.ResumeLayout(false);

        }
        #endregion

        private void TvFolder_Load(object sender, EventArgs e)
        {
            tvAllFolder.ExpandAll();
            if (tvAllFolder.Nodes.Count > 0)
            {
                tvAllFolder.Nodes[0].ImageIndex = 0;
            }
        }

        private void tvAllFolder_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {

        }

        private void tvAllFolder_MouseDown(object sender, MouseEventArgs e)
        {
            m_MouseClicks = e.Clicks;
        }

        private void tvAllFolder_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Collapse is cancelled whenever the last MouseDown reported more than one click, so
            // double-clicking a node does not close it.
            if (m_MouseClicks > 1)
            {
                e.Cancel = true;
            }
        }

        private void tvAllFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The owning form must have direct child controls named txtCreateLocation and bjPic,
            // the latter a PictureBox. If Owner is unset or either control is missing, this
            // handler throws. The node text goes to Text, and its FullPath, built from node texts
            // joined by the tree's separator, goes to Tag.
            this.Owner.Controls["txtCreateLocation"].Text = e.Node.Text;
            this.Owner.Controls["txtCreateLocation"].Tag = e.Node.FullPath;//存放路径信息
            // The root node takes image 0 and every deeper node takes image 1, and the owner's
            // picture shows the same image.
            if (e.Node.Level == 0)
            {
                e.Node.ImageIndex = 0;
                e.Node.SelectedImageIndex = 0;
                ((PictureBox)(this.Owner.Controls["bjPic"])).Image = imageList1.Images[0];
            }
            else
            {
                e.Node.ImageIndex = 1;
                e.Node.SelectedImageIndex = 1;
                ((PictureBox)(this.Owner.Controls["bjPic"])).Image = imageList1.Images[1];
            }
            // tvAllFolder's parent is this form, so the picker hides itself after every node
            // click.
            this.tvAllFolder.Parent.Visible = false;
        }

        private void tvAllFolder_Leave(object sender, EventArgs e)
        {

        }

        private void TvFolder_Leave(object sender, EventArgs e)
        {


        }
    }




}
