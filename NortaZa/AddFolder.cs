/*
 * Lets the user name a new favourites folder and creates it under a location picked from a pop-up
 * folder tree. On load, Init builds a fresh TvFolder pop-up and Favorite helper, then puts the
 * tree's root into the read-only location box and keeps its tree path in the box's Tag. The arrow
 * button toggles the pop-up, tracked by bTvFolder, and each opening runs Init again. The create
 * button joins the base favourites path, the Tag path and the trimmed name, and passes the result
 * to Favorite.CreateFolder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaZa
{
    public class AddFolder : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnFolderCancel;
        public System.Windows.Forms.TextBox txtCreateLocation;
        private System.Windows.Forms.Button btnCombox;
        private TvFolder tvFolder;
        private Favorite favorite;
        /// <summary>
        /// True while the pop-up tree is shown from here; it decides whether the arrow button opens
        /// or closes it.
        /// </summary>
        private bool bTvFolder;
        public System.Windows.Forms.PictureBox bjPic;
        private System.ComponentModel.Container components = null;

        public AddFolder()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFolder));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnFolderCancel = new System.Windows.Forms.Button();
            this.txtCreateLocation = new System.Windows.Forms.TextBox();
            this.btnCombox = new System.Windows.Forms.Button();
            this.bjPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bjPic)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件夹名(&N):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "创建位置(&R):";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(95, 21);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(236, 21);
            this.txtFolder.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(167, 94);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "创建(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnFolderCancel
            // 
            this.btnFolderCancel.Location = new System.Drawing.Point(256, 94);
            this.btnFolderCancel.Name = "btnFolderCancel";
            this.btnFolderCancel.Size = new System.Drawing.Size(75, 23);
            this.btnFolderCancel.TabIndex = 5;
            this.btnFolderCancel.Text = "取消(&C)";
            this.btnFolderCancel.UseVisualStyleBackColor = true;
            this.btnFolderCancel.Click += new System.EventHandler(this.btnFolderCancel_Click);
            // 
            // txtCreateLocation
            // 
            this.txtCreateLocation.BackColor = System.Drawing.SystemColors.Window;
            this.txtCreateLocation.Location = new System.Drawing.Point(118, 54);
            this.txtCreateLocation.Name = "txtCreateLocation";
            this.txtCreateLocation.ReadOnly = true;
            this.txtCreateLocation.Size = new System.Drawing.Size(213, 21);
            this.txtCreateLocation.TabIndex = 6;
            this.txtCreateLocation.MouseEnter += new System.EventHandler(this.txtCreateLocation_MouseEnter);
            // 
            // btnCombox
            // 
            this.btnCombox.Image = ((System.Drawing.Image)(resources.GetObject("btnCombox.Image")));
            this.btnCombox.Location = new System.Drawing.Point(305, 55);
            this.btnCombox.Name = "btnCombox";
            this.btnCombox.Size = new System.Drawing.Size(24, 19);
            this.btnCombox.TabIndex = 7;
            this.btnCombox.UseVisualStyleBackColor = true;
            this.btnCombox.Click += new System.EventHandler(this.btnCombox_Click);
            // 
            // bjPic
            // 
            this.bjPic.BackColor = System.Drawing.Color.Transparent;
            this.bjPic.Image = ((System.Drawing.Image)(resources.GetObject("bjPic.Image")));
            this.bjPic.Location = new System.Drawing.Point(95, 54);
            this.bjPic.Name = "bjPic";
            this.bjPic.Size = new System.Drawing.Size(25, 20);
            this.bjPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bjPic.TabIndex = 13;
            this.bjPic.TabStop = false;
            // 
            // AddFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 129);
            this.Controls.Add(this.bjPic);
            this.Controls.Add(this.btnCombox);
            this.Controls.Add(this.txtCreateLocation);
            this.Controls.Add(this.btnFolderCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建文件夹";
            this.Load += new System.EventHandler(this.AddFolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bjPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string sfolder = null;
            string sCreatePath = null;
            sCreatePath = "";
            // A name made only of spaces trims to empty and is refused like a blank one.
            sfolder = txtFolder.Text.Trim();
            try
            {
                if (sfolder == "")
                {
                    MessageBox.Show("文件夹名称不能为空!");
                    txtFolder.Focus();
                }
                else
                {
                    // Example: base path B, Tag 收藏夹 and name News give B\收藏夹\News. If the Tag was
                    // never set, ToString throws and the catch shows the message.
                    sCreatePath = (CommonData.filePathName + "\\" + txtCreateLocation.Tag.ToString() + "\\" + sfolder);
                    // The dialog closes only when CreateFolder reports success; otherwise it stays
                    // open for another try.
                    if (favorite.CreateFolder(sCreatePath))
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnFolderCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void AddFolder_Load(object sender, EventArgs e)
        {
            bTvFolder = false;
            Init();
        }

        private void Init()
        {
            tvFolder = new TvFolder();

            favorite = new Favorite();
            tvFolder.StartPosition = FormStartPosition.Manual;
            // The tree is cleared and refilled from the favourites directory only when the new
            // pop-up already holds nodes.
            if (tvFolder.tvAllFolder.Nodes.Count > 0)
            {
                tvFolder.tvAllFolder.Nodes.Clear();
                tvFolder.tvAllFolder.Nodes.Add("收藏夹");
                favorite.GetFolder(CommonData.filePathName + "\\收藏夹", tvFolder.tvAllFolder.Nodes[0]);
            }
            if (tvFolder.tvAllFolder.Nodes.Count > 0)
            {
                txtCreateLocation.Text = tvFolder.tvAllFolder.Nodes[0].Text;
                txtCreateLocation.Tag = tvFolder.tvAllFolder.Nodes[0].FullPath;
            }
            tvFolder.tvAllFolder.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvAllFolder_NodeMouseClick);
        }

        private void btnCombox_Click(object sender, EventArgs e)
        {
            if (bTvFolder == false)
            {
                Init();
                Point p;
                // Places the pop-up just below the location box: a form at (100, 200) with the box
                // at (118, 54) and height 21 gives (221, 295).
                p = new Point(this.Location.X + this.txtCreateLocation.Location.X + 3, this.Location.Y + this.txtCreateLocation.Location.Y + this.txtCreateLocation.Height + 20);
                tvFolder.Location = p;
                tvFolder.ShowInTaskbar = false;
                tvFolder.Owner = this;
                tvFolder.Show();
                bTvFolder = true;
            }
            else
            {
                bTvFolder = false;
                if (tvFolder != null && tvFolder.Visible == true)
                {
                    tvFolder.Close();
                }
            }
        }

        /// <summary>
        /// Within this class a node click only clears the flag, so the next arrow press opens a
        /// rebuilt tree instead of closing.
        /// </summary>
        private void tvAllFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            bTvFolder = false;

        }

        private void txtCreateLocation_MouseEnter(object sender, EventArgs e)
        {
            txtCreateLocation.SelectAll();
        }
    }
}
