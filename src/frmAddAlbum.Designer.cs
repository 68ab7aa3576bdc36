namespace RetouchHelper
{
    partial class frmAddAlbum
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvAlbum = new System.Windows.Forms.DataGridView();
            this.AlbumCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AlbumCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AlbumCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlbum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "相册状态：";
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Location = new System.Drawing.Point(80, 13);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(120, 20);
            this.cboStatus.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(210, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvAlbum
            // 
            this.dgvAlbum.AllowUserToAddRows = false;
            this.dgvAlbum.AllowUserToDeleteRows = false;
            this.dgvAlbum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlbum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvAlbum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AlbumCheck,
            this.AlbumCode,
            this.AlbumName,
            this.AlbumDate,
            this.AlbumCity});
            this.dgvAlbum.Location = new System.Drawing.Point(12, 45);
            this.dgvAlbum.Name = "dgvAlbum";
            this.dgvAlbum.RowHeadersVisible = false;
            this.dgvAlbum.Size = new System.Drawing.Size(560, 270);
            this.dgvAlbum.TabIndex = 3;
            // 
            // AlbumCheck
            // 
            this.AlbumCheck.FillWeight = 20F;
            this.AlbumCheck.HeaderText = "选择";
            this.AlbumCheck.Name = "AlbumCheck";
            // 
            // AlbumCode
            // 
            this.AlbumCode.DataPropertyName = "Code";
            this.AlbumCode.HeaderText = "编号";
            this.AlbumCode.Name = "AlbumCode";
            this.AlbumCode.ReadOnly = true;
            // 
            // AlbumName
            // 
            this.AlbumName.DataPropertyName = "Name";
            this.AlbumName.HeaderText = "名称";
            this.AlbumName.Name = "AlbumName";
            this.AlbumName.ReadOnly = true;
            // 
            // AlbumDate
            // 
            this.AlbumDate.DataPropertyName = "ActivityDate";
            this.AlbumDate.HeaderText = "日期";
            this.AlbumDate.Name = "AlbumDate";
            this.AlbumDate.ReadOnly = true;
            // 
            // AlbumCity
            // 
            this.AlbumCity.DataPropertyName = "City";
            this.AlbumCity.HeaderText = "地点";
            this.AlbumCity.Name = "AlbumCity";
            this.AlbumCity.ReadOnly = true;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(497, 325);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 30);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmAddAlbum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 365);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvAlbum);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddAlbum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加修图相册";
            this.Load += new System.EventHandler(this.frmAddAlbum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlbum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvAlbum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AlbumCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AlbumCity;
        private System.Windows.Forms.Button btnAdd;
    }
}
