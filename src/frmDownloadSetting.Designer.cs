namespace RetouchHelper
{
    partial class frmDownloadSetting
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCreateTime = new System.Windows.Forms.TextBox();
            this.txtShootTime = new System.Windows.Forms.TextBox();
            this.clbPhotographer = new System.Windows.Forms.CheckedListBox();
            this.chkOnlySign = new System.Windows.Forms.CheckBox();
            this.chkHasRetouch = new System.Windows.Forms.CheckBox();
            this.chkHasDisplay = new System.Windows.Forms.CheckBox();
            this.chkShootFolder = new System.Windows.Forms.CheckBox();
            this.cboPhotoStyle = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "创建时间：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "拍摄时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "摄影师：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "下载图片：";
            // 
            // txtCreateTime
            // 
            this.txtCreateTime.Location = new System.Drawing.Point(85, 20);
            this.txtCreateTime.Name = "txtCreateTime";
            this.txtCreateTime.Size = new System.Drawing.Size(280, 21);
            this.txtCreateTime.TabIndex = 4;
            // 
            // txtShootTime
            // 
            this.txtShootTime.Location = new System.Drawing.Point(85, 50);
            this.txtShootTime.Name = "txtShootTime";
            this.txtShootTime.Size = new System.Drawing.Size(280, 21);
            this.txtShootTime.TabIndex = 5;
            // 
            // clbPhotographer
            // 
            this.clbPhotographer.CheckOnClick = true;
            this.clbPhotographer.Location = new System.Drawing.Point(85, 80);
            this.clbPhotographer.Name = "clbPhotographer";
            this.clbPhotographer.Size = new System.Drawing.Size(280, 84);
            this.clbPhotographer.TabIndex = 6;
            // 
            // chkOnlySign
            // 
            this.chkOnlySign.AutoSize = true;
            this.chkOnlySign.Location = new System.Drawing.Point(85, 175);
            this.chkOnlySign.Name = "chkOnlySign";
            this.chkOnlySign.Size = new System.Drawing.Size(96, 16);
            this.chkOnlySign.TabIndex = 7;
            this.chkOnlySign.Text = "只下载已手签";
            this.chkOnlySign.UseVisualStyleBackColor = true;
            // 
            // chkHasRetouch
            // 
            this.chkHasRetouch.AutoSize = true;
            this.chkHasRetouch.Location = new System.Drawing.Point(185, 175);
            this.chkHasRetouch.Name = "chkHasRetouch";
            this.chkHasRetouch.Size = new System.Drawing.Size(96, 16);
            this.chkHasRetouch.TabIndex = 8;
            this.chkHasRetouch.Text = "只下载已修图";
            this.chkHasRetouch.UseVisualStyleBackColor = true;
            // 
            // chkHasDisplay
            // 
            this.chkHasDisplay.AutoSize = true;
            this.chkHasDisplay.Location = new System.Drawing.Point(285, 175);
            this.chkHasDisplay.Name = "chkHasDisplay";
            this.chkHasDisplay.Size = new System.Drawing.Size(96, 16);
            this.chkHasDisplay.TabIndex = 9;
            this.chkHasDisplay.Text = "只下载已展示";
            this.chkHasDisplay.UseVisualStyleBackColor = true;
            // 
            // chkShootFolder
            // 
            this.chkShootFolder.AutoSize = true;
            this.chkShootFolder.Location = new System.Drawing.Point(85, 245);
            this.chkShootFolder.Name = "chkShootFolder";
            this.chkShootFolder.Size = new System.Drawing.Size(96, 16);
            this.chkShootFolder.TabIndex = 10;
            this.chkShootFolder.Text = "按摄影师分文件夹";
            this.chkShootFolder.UseVisualStyleBackColor = true;
            // 
            // cboPhotoStyle
            // 
            this.cboPhotoStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhotoStyle.Items.AddRange(new object[] {
            "直播图",
            "原图",
            "直播图和原图"});
            this.cboPhotoStyle.Location = new System.Drawing.Point(85, 212);
            this.cboPhotoStyle.Name = "cboPhotoStyle";
            this.cboPhotoStyle.Size = new System.Drawing.Size(120, 20);
            this.cboPhotoStyle.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(255)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(290, 275);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmDownloadSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 320);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cboPhotoStyle);
            this.Controls.Add(this.chkShootFolder);
            this.Controls.Add(this.chkHasDisplay);
            this.Controls.Add(this.chkHasRetouch);
            this.Controls.Add(this.chkOnlySign);
            this.Controls.Add(this.clbPhotographer);
            this.Controls.Add(this.txtShootTime);
            this.Controls.Add(this.txtCreateTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下载设置";
            this.Load += new System.EventHandler(this.frmDownloadSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCreateTime;
        private System.Windows.Forms.TextBox txtShootTime;
        private System.Windows.Forms.CheckedListBox clbPhotographer;
        private System.Windows.Forms.CheckBox chkOnlySign;
        private System.Windows.Forms.CheckBox chkHasRetouch;
        private System.Windows.Forms.CheckBox chkHasDisplay;
        private System.Windows.Forms.CheckBox chkShootFolder;
        private System.Windows.Forms.ComboBox cboPhotoStyle;
        private System.Windows.Forms.Button btnSave;
    }
}
