/*
 * Dialog that lists server albums of a chosen status, leaves out those the owning frmMain already
 * retouches, and hands every ticked album to that owner. It must be shown with a frmMain as Owner,
 * because searching and adding both cast Owner to frmMain. The search runs once on load with the
 * first status and again on each Search click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RetouchHelper
{
    /// <summary>
    /// 添加修图相册窗体，由 frmMain 打开（Owner 为 frmMain）
    /// </summary>
    public partial class frmAddAlbum : Form
    {
        public frmAddAlbum()
        {
            InitializeComponent();
        }

        //窗体初始化
        private void frmAddAlbum_Load(object sender, EventArgs e)
        {
            List<KeyValueItem> lstStatus = new List<KeyValueItem>();
            lstStatus.Add(new KeyValueItem() { Key = "0", Value = "未上传" });
            lstStatus.Add(new KeyValueItem() { Key = "1", Value = "已上传" });
            lstStatus.Add(new KeyValueItem() { Key = "2", Value = "已完成" });
            this.cboStatus.DisplayMember = "Value";
            this.cboStatus.ValueMember = "Key";
            // Each item maps the displayed text to a numeric key, and SearchAlbum parses
            // SelectedValue back to int.
            this.cboStatus.DataSource = lstStatus;
            this.cboStatus.SelectedIndex = 0;

            this.SearchAlbum();
        }

        //查询
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.SearchAlbum();
        }

        //添加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited, otherwise the last click would not yet be in
            // the cell Value.
            this.dgvAlbum.EndEdit();
            frmMain owner = (frmMain)this.Owner;
            int count = 0;
            foreach (DataGridViewRow row in this.dgvAlbum.Rows)
            {
                // A row never ticked has a null Value, which Convert.ToBoolean turns into false.
                if (Convert.ToBoolean(row.Cells["AlbumCheck"].Value))
                {
                    owner.AddRetouchAlbum((Album)row.DataBoundItem);
                    count++;
                }
            }
            // Albums are passed to the owner as they are found, so DialogResult is set to OK only
            // when at least one was added.
            if (count == 0)
            {
                CommonUtil.ShowMsg("请先勾选需要添加的相册！");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        //搜索相册（排除已在修图中的相册）
        private void SearchAlbum()
        {
            int status = int.Parse(this.cboStatus.SelectedValue.ToString());
            ApiResult<List<Album>> result = CommonUtil.SearchAlbum(status, ((frmMain)this.Owner).GetRetouchAlbumIds());
            if (result.Code != 0)
            {
                CommonUtil.ShowErrorMsg(result.Msg);
                return;
            }

            // Turning off generated columns keeps only the designer columns, which bind through
            // DataPropertyName.
            this.dgvAlbum.AutoGenerateColumns = false;
            this.dgvAlbum.DataSource = result.Data;
        }
    }
}
