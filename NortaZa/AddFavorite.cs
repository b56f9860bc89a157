/*
 * Dialog for saving the current page as a favourite in a chosen folder, picked from a pop-up tree.
 * Loading runs Init, which creates a fresh TvFolder and Favorite, fills the tree from the
 * favourites directory and shows its root as the location. Clicking the location box or its arrow
 * calls DisFolder, which toggles the pop-up using bTvFolder and rebuilds it each time it opens.
 * Another button opens the AddFolder dialog modally to make a new folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace NortaZa
{
    public partial class AddFavorite : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtFavoriteUrl;
        private System.Windows.Forms.Button btnAddFolder;
        private System.Windows.Forms.Button btnAddFavorite;
        private System.Windows.Forms.Button btnFavoriteCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Nothing in this class adds to it; btnAddFavorite_Click casts every entry to WebPage, so
        /// an entry of any other type throws there.
        /// </summary>
        public ArrayList aryList;
        public TvFolder tvFolder;
        /// <summary>
        /// DisFolder opens the pop-up when this is false and closes it when true; Load, the closing
        /// branch and a tree node click clear it.
        /// </summary>
        public bool bTvFolder;
        /// <summary>
        /// Stays null until Init runs on Load, and btnAddFavorite_Click calls it without a check.
        /// </summary>
        public Favorite favorite = null;
        public System.Windows.Forms.TextBox txtCreateLocation;
        private System.Windows.Forms.Button btnCombox;
        public System.Windows.Forms.PictureBox bjPic;
        public System.ComponentModel.Container components = null;

        public AddFavorite()
        {
            aryList = new ArrayList();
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

        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFavorite));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFavoriteUrl = new System.Windows.Forms.TextBox();
            this.btnAddFolder = new System.Windows.Forms.Button();
            this.btnAddFavorite = new System.Windows.Forms.Button();
            this.btnFavoriteCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCreateLocation = new System.Windows.Forms.TextBox();
            this.btnCombox = new System.Windows.Forms.Button();
            this.bjPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bjPic)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(101, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "添加收藏";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "名称(&N):";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "创建位置(&R):";
            // 
            // txtFavoriteUrl
            // 
            this.txtFavoriteUrl.Location = new System.Drawing.Point(101, 58);
            this.txtFavoriteUrl.Name = "txtFavoriteUrl";
            this.txtFavoriteUrl.Size = new System.Drawing.Size(259, 21);
            this.txtFavoriteUrl.TabIndex = 3;
            this.txtFavoriteUrl.Visible = false;
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.Location = new System.Drawing.Point(257, 84);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(103, 23);
            this.btnAddFolder.TabIndex = 5;
            this.btnAddFolder.Text = "新建文件夹(&E)";
            this.btnAddFolder.UseVisualStyleBackColor = true;
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // btnAddFavorite
            // 
            this.btnAddFavorite.Location = new System.Drawing.Point(190, 115);
            this.btnAddFavorite.Name = "btnAddFavorite";
            this.btnAddFavorite.Size = new System.Drawing.Size(75, 23);
            this.btnAddFavorite.TabIndex = 6;
            this.btnAddFavorite.Text = "添加(&A)";
            this.btnAddFavorite.UseVisualStyleBackColor = true;
            this.btnAddFavorite.Click += new System.EventHandler(this.btnAddFavorite_Click);
            // 
            // btnFavoriteCancel
            // 
            this.btnFavoriteCancel.Location = new System.Drawing.Point(288, 115);
            this.btnFavoriteCancel.Name = "btnFavoriteCancel";
            this.btnFavoriteCancel.Size = new System.Drawing.Size(75, 23);
            this.btnFavoriteCancel.TabIndex = 7;
            this.btnFavoriteCancel.Text = "取消(&C)";
            this.btnFavoriteCancel.UseVisualStyleBackColor = true;
            this.btnFavoriteCancel.Click += new System.EventHandler(this.btnFavoriteCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(101, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(259, 27);
            this.label4.TabIndex = 9;
            this.label4.Text = "将该网页添加为收藏。若要访问收藏夹，请访问收藏中心。";
            // 
            // txtCreateLocation
            // 
            this.txtCreateLocation.BackColor = System.Drawing.SystemColors.Window;
            this.txtCreateLocation.Location = new System.Drawing.Point(124, 84);
            this.txtCreateLocation.Name = "txtCreateLocation";
            this.txtCreateLocation.ReadOnly = true;
            this.txtCreateLocation.Size = new System.Drawing.Size(128, 21);
            this.txtCreateLocation.TabIndex = 10;
            this.txtCreateLocation.Click += new System.EventHandler(this.txtCreateLocation_Click);
            // 
            // btnCombox
            // 
            this.btnCombox.Image = ((System.Drawing.Image)(resources.GetObject("btnCombox.Image")));
            this.btnCombox.Location = new System.Drawing.Point(227, 86);
            this.btnCombox.Name = "btnCombox";
            this.btnCombox.Size = new System.Drawing.Size(24, 19);
            this.btnCombox.TabIndex = 11;
            this.btnCombox.UseVisualStyleBackColor = true;
            this.btnCombox.Click += new System.EventHandler(this.btnCombox_Click);
            this.btnCombox.Leave += new System.EventHandler(this.btnCombox_Leave);
            // 
            // bjPic
            // 
            this.bjPic.BackColor = System.Drawing.Color.Transparent;
            this.bjPic.Image = ((System.Drawing.Image)(resources.GetObject("bjPic.Image")));
            this.bjPic.Location = new System.Drawing.Point(101, 84);
            this.bjPic.Name = "bjPic";
            this.bjPic.Size = new System.Drawing.Size(25, 20);
            this.bjPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bjPic.TabIndex = 12;
            this.bjPic.TabStop = false;
            // 
            // AddFavorite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 148);
            this.Controls.Add(this.bjPic);
            this.Controls.Add(this.btnCombox);
            this.Controls.Add(this.txtCreateLocation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnFavoriteCancel);
            this.Controls.Add(this.btnAddFavorite);
            this.Controls.Add(this.btnAddFolder);
            this.Controls.Add(this.txtFavoriteUrl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFavorite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加收藏";
            this.Load += new System.EventHandler(this.AddFavorite_Load);
            this.Click += new System.EventHandler(this.AddFavorite_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bjPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            AddFolder af = null;
            af = new AddFolder();
            af.ShowInTaskbar = false;
            // ShowDialog blocks until the folder dialog closes; this form's tree shows the new
            // folder only when Init next runs.
            af.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here explicitly.
            af.Dispose();
        }

        /// <summary>
        /// 把 aryList 中的网页(WebPage)收藏到所选位置，先收起文件夹弹出框
        /// </summary>
        private void btnAddFavorite_Click(object sender, EventArgs e)
        {
            // Reuses the form-click handler to close any open pop-up before saving.
            AddFavorite_Click(sender, e);
            foreach (WebPage wp in aryList)
            {
                // Init is the only place that sets the Tag here, always to 收藏夹, so with base path
                // B every page goes to B\收藏夹 with an empty second argument; an empty aryList saves
                // nothing and the form still closes.
                favorite.AddCollect(CommonData.filePathName + "\\" + txtCreateLocation.Tag, "", wp._name, wp._href);
            }
            this.Close();
        }

        private void btnFavoriteCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddFavorite_Load(object sender, EventArgs e)
        {
            // Cleared before Init so the first click on the box or arrow opens the pop-up.
            bTvFolder = false;
            Init();
        }

        private void Init()
        {
            // Each call replaces both helpers with new instances and hooks the node-click handler
            // to the new tree only.
            tvFolder = new TvFolder();

            favorite = new Favorite();
            // Manual start position makes Show use the Location that DisFolder computes.
            tvFolder.StartPosition = FormStartPosition.Manual;
            // Refilled from the favourites directory only when the new pop-up already holds nodes.
            if (tvFolder.tvAllFolder.Nodes.Count > 0)
            {
                tvFolder.tvAllFolder.Nodes.Clear();
                tvFolder.tvAllFolder.Nodes.Add("收藏夹");
                favorite.GetFolder(CommonData.filePathName + "\\收藏夹", tvFolder.tvAllFolder.Nodes[0]);
            }
            // The Tag is set to the root folder name even when the tree is empty, unlike the Text
            // below.
            txtCreateLocation.Tag = "收藏夹";
            if (tvFolder.tvAllFolder.Nodes.Count > 0)
            {
                // When the tree has no root node the box keeps its previous text, which is empty
                // after InitializeComponent.
                txtCreateLocation.Text = tvFolder.tvAllFolder.Nodes[0].Text;
            }
            tvFolder.tvAllFolder.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvAllFolder_NodeMouseClick);
        }

        private void btnCombox_Click(object sender, EventArgs e)
        {
            DisFolder();
        }

        private void btnCombox_Leave(object sender, EventArgs e)
        {

        }

        private void AddFavorite_Click(object sender, EventArgs e)
        {
            // Clicking the form's own surface closes any open form named TvFolder, found by name
            // among the application's open forms.
            if (Application.OpenForms["TvFolder"] != null)
            {
                // bTvFolder is left as it was, so after a close here the next DisFolder call only
                // clears the flag and a further one reopens.
                Application.OpenForms["TvFolder"].Close();
            }
        }

        private void txtCreateLocation_Click(object sender, EventArgs e)
        {
            DisFolder();
        }

        /// <summary>
        /// Shared by the location box and the arrow button, so both toggle the same pop-up and
        /// flag.
        /// </summary>
        private void DisFolder()
        {
            if (bTvFolder == false)
            {
                Init();
                Point p;
                // Offsets from the form's screen position put the pop-up 20 pixels below the
                // location box: a form at (50, 60) with the box at (124, 84) and height 21 gives
                // (177, 185).
                p = new Point(this.Location.X + this.txtCreateLocation.Location.X + 3, this.Location.Y + this.txtCreateLocation.Location.Y + this.txtCreateLocation.Height + 20);
                tvFolder.Location = p;
                tvFolder.ShowInTaskbar = false;
                // Show is modeless, so this dialog stays usable; as owner, this form keeps the
                // pop-up above it and closes it when it closes.
                tvFolder.Owner = this;
                tvFolder.Show();
                bTvFolder = true;
            }
            else
            {
                bTvFolder = false;
                // Closing is skipped when the pop-up is already hidden; the flag is still cleared,
                // so the next call reopens it.
                if (tvFolder != null && tvFolder.Visible == true)
                {
                    tvFolder.Close();
                }
            }
        }

        /// <summary>
        /// Only the flag changes; the location box's Text and Tag stay as Init set them, so the
        /// next toggle opens a rebuilt tree rather than closing one.
        /// </summary>
        private void tvAllFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            bTvFolder = false;
        }
    }
}
