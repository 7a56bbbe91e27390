namespace AOKStudio
{
    partial class EditResForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LblResNum = new System.Windows.Forms.Label();
            this.TbResNum = new System.Windows.Forms.TextBox();
            this.BtnReplace = new System.Windows.Forms.Button();
            this.LblReplaceFile = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.ReplaceFD = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // LblResNum
            // 
            this.LblResNum.AutoSize = true;
            this.LblResNum.Location = new System.Drawing.Point(12, 15);
            this.LblResNum.Name = "LblResNum";
            this.LblResNum.Size = new System.Drawing.Size(43, 13);
            this.LblResNum.TabIndex = 0;
            this.LblResNum.Text = "资源号";
            // 
            // TbResNum
            // 
            this.TbResNum.Location = new System.Drawing.Point(80, 12);
            this.TbResNum.Name = "TbResNum";
            this.TbResNum.Size = new System.Drawing.Size(100, 20);
            this.TbResNum.TabIndex = 1;
            // 
            // BtnReplace
            // 
            this.BtnReplace.Location = new System.Drawing.Point(12, 44);
            this.BtnReplace.Name = "BtnReplace";
            this.BtnReplace.Size = new System.Drawing.Size(90, 23);
            this.BtnReplace.TabIndex = 2;
            this.BtnReplace.Text = "替换文件...";
            this.BtnReplace.UseVisualStyleBackColor = true;
            this.BtnReplace.Click += new System.EventHandler(this.BtnReplace_Click);
            // 
            // LblReplaceFile
            // 
            this.LblReplaceFile.AutoEllipsis = true;
            this.LblReplaceFile.Location = new System.Drawing.Point(108, 49);
            this.LblReplaceFile.Name = "LblReplaceFile";
            this.LblReplaceFile.Size = new System.Drawing.Size(214, 13);
            this.LblReplaceFile.TabIndex = 3;
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(166, 80);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 4;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(247, 80);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // ReplaceFD
            // 
            this.ReplaceFD.RestoreDirectory = true;
            // 
            // EditResForm
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(334, 115);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.LblReplaceFile);
            this.Controls.Add(this.BtnReplace);
            this.Controls.Add(this.TbResNum);
            this.Controls.Add(this.LblResNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditResForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑资源";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblResNum;
        private System.Windows.Forms.TextBox TbResNum;
        private System.Windows.Forms.Button BtnReplace;
        private System.Windows.Forms.Label LblReplaceFile;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.OpenFileDialog ReplaceFD;
    }
}
