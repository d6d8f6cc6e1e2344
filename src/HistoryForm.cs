using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorUtil
{
    /// <summary>
    /// 颜色历史记录和收藏夹
    /// </summary>
    public class HistoryForm : Form
    {
        private Form1 form1;

        private Label labelHistory;
        private Label labelFavorites;
        private ListBox listHistory;
        private ListBox listFavorites;
        private Button btnAddFavorite;
        private Button btnRemoveFavorite;
        private Button btnClose;

        public HistoryForm(Form1 form1)
        {
            this.form1 = form1;
            InitializeComponent();
            this.Icon = form1.Icon;
            fillList(this.listHistory, ConfigInfo.historyColorList);
            fillList(this.listFavorites, ConfigInfo.colorFavorites);
        }

        private void fillList(ListBox list, string colors)
        {
            if (colors == null) return;
            foreach (string item in colors.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Items.Add(item);
            }
        }

        /// <summary>
        /// 由"RRGGBBAA_记录时间"得到颜色
        /// </summary>
        private Color getColor(string item)
        {
            string color16 = item.Split('_')[0];
            return Color.FromArgb(Convert.ToInt32(color16.Substring(6, 2) + color16.Substring(0, 6), 16));
        }

        // 每条记录显示为色块、颜色值和记录时间
        private void list_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            ListBox list = (ListBox)sender;
            string item = (string)list.Items[e.Index];
            e.DrawBackground();
            using (SolidBrush brush = new SolidBrush(getColor(item)))
            {
                e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 2, 30, e.Bounds.Height - 4);
            }
            e.Graphics.DrawRectangle(Pens.Gray, e.Bounds.X + 2, e.Bounds.Y + 2, 30, e.Bounds.Height - 4);
            TextRenderer.DrawText(e.Graphics, item.Replace('_', ' '), e.Font, new Point(e.Bounds.X + 36, e.Bounds.Y + 3), e.ForeColor);
            e.DrawFocusRectangle();
        }

        // 双击记录将其设为“新颜色”
        private void list_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListBox list = (ListBox)sender;
            if (list.SelectedItem == null) return;
            form1.setNewOldColor(getColor((string)list.SelectedItem));
        }

        private void btnAddFavorite_Click(object sender, EventArgs e)
        {
            if (this.listHistory.SelectedItem == null) return;
            string color16 = ((string)this.listHistory.SelectedItem).Split('_')[0];
            this.listFavorites.Items.Insert(0, color16 + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            saveFavorites();
        }

        private void btnRemoveFavorite_Click(object sender, EventArgs e)
        {
            if (this.listFavorites.SelectedIndex < 0) return;
            this.listFavorites.Items.RemoveAt(this.listFavorites.SelectedIndex);
            saveFavorites();
        }

        private void saveFavorites()
        {
            string[] items = new string[this.listFavorites.Items.Count];
            this.listFavorites.Items.CopyTo(items, 0);
            ConfigInfo.colorFavorites = string.Join("#", items);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelHistory = new System.Windows.Forms.Label();
            this.labelFavorites = new System.Windows.Forms.Label();
            this.listHistory = new System.Windows.Forms.ListBox();
            this.listFavorites = new System.Windows.Forms.ListBox();
            this.btnAddFavorite = new System.Windows.Forms.Button();
            this.btnRemoveFavorite = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelHistory
            //
            this.labelHistory.AutoSize = true;
            this.labelHistory.Location = new System.Drawing.Point(12, 12);
            this.labelHistory.Name = "labelHistory";
            this.labelHistory.Text = "历史记录(双击设为新颜色)";
            //
            // labelFavorites
            //
            this.labelFavorites.AutoSize = true;
            this.labelFavorites.Location = new System.Drawing.Point(262, 12);
            this.labelFavorites.Name = "labelFavorites";
            this.labelFavorites.Text = "收藏夹(双击设为新颜色)";
            //
            // listHistory
            //
            this.listHistory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listHistory.ItemHeight = 20;
            this.listHistory.Location = new System.Drawing.Point(12, 32);
            this.listHistory.Name = "listHistory";
            this.listHistory.Size = new System.Drawing.Size(240, 264);
            this.listHistory.TabIndex = 0;
            this.listHistory.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            this.listHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list_MouseDoubleClick);
            //
            // listFavorites
            //
            this.listFavorites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listFavorites.ItemHeight = 20;
            this.listFavorites.Location = new System.Drawing.Point(262, 32);
            this.listFavorites.Name = "listFavorites";
            this.listFavorites.Size = new System.Drawing.Size(240, 264);
            this.listFavorites.TabIndex = 1;
            this.listFavorites.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            this.listFavorites.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.list_MouseDoubleClick);
            //
            // btnAddFavorite
            //
            this.btnAddFavorite.Location = new System.Drawing.Point(12, 306);
            this.btnAddFavorite.Name = "btnAddFavorite";
            this.btnAddFavorite.Size = new System.Drawing.Size(110, 23);
            this.btnAddFavorite.TabIndex = 2;
            this.btnAddFavorite.Text = "添加到收藏夹";
            this.btnAddFavorite.Click += new System.EventHandler(this.btnAddFavorite_Click);
            //
            // btnRemoveFavorite
            //
            this.btnRemoveFavorite.Location = new System.Drawing.Point(262, 306);
            this.btnRemoveFavorite.Name = "btnRemoveFavorite";
            this.btnRemoveFavorite.Size = new System.Drawing.Size(110, 23);
            this.btnRemoveFavorite.TabIndex = 3;
            this.btnRemoveFavorite.Text = "删除收藏";
            this.btnRemoveFavorite.Click += new System.EventHandler(this.btnRemoveFavorite_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(427, 306);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // HistoryForm
            //
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(514, 341);
            this.Controls.Add(this.labelHistory);
            this.Controls.Add(this.labelFavorites);
            this.Controls.Add(this.listHistory);
            this.Controls.Add(this.listFavorites);
            this.Controls.Add(this.btnAddFavorite);
            this.Controls.Add(this.btnRemoveFavorite);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "颜色记录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
