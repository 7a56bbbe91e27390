using System;
using System.IO;
using System.Windows.Forms;

namespace AOKStudio
{
	/// <summary>
	/// 编辑资源：资源编号与替换文件
	/// </summary>
	public partial class EditResForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The number typed, read when OK is clicked.
		/// </summary>
		public int ResourceNum;

		/// <summary>
		/// True when the number typed is not a whole number.
		/// </summary>
		public bool Error;

		/// <summary>
		/// The file that supplies the resource's data when saving; "" copies it from the old
		/// archive.
		/// </summary>
		public string ReplaceFilePath = "";

		/// <summary>
		/// Length of the picked file, 0 when no file was picked.
		/// </summary>
		public int ReplaceFileSize = 0;

		/// <summary>
		/// Used when adding: the file is already chosen, so only the number is asked for.
		/// </summary>
		public EditResForm()
		{
			InitializeComponent();
			BtnReplace.Enabled = false;
		}

		/// <summary>
		/// Used when editing: shows the resource's number and lets a replacement file be picked.
		/// </summary>
		public EditResForm(DrsResource res)
		{
			InitializeComponent();
			TbResNum.Text = res.ResNum.ToString();
			if (res.Path != null)
				ReplaceFilePath = res.Path;

			switch (res.Type)
			{
				case DRS.ResourceFileType.SLP:
					ReplaceFD.Filter = AOKStudioMainForm.FILTER_RES_S;
					break;
				case DRS.ResourceFileType.Wave:
					ReplaceFD.Filter = AOKStudioMainForm.FILTER_RES_W;
					break;
				default:
					ReplaceFD.Filter = AOKStudioMainForm.FILTER_RES_B;
					break;
			}
		}

		private void BtnOK_Click(object sender, System.EventArgs e)
		{
			Error = !int.TryParse(TbResNum.Text.Trim(), out ResourceNum);
		}

		private void BtnReplace_Click(object sender, System.EventArgs e)
		{
			if (ReplaceFD.ShowDialog() == DialogResult.OK)
			{
				ReplaceFilePath = ReplaceFD.FileName;
				ReplaceFileSize = Convert.ToInt32(new FileInfo(ReplaceFD.FileName).Length);
				LblReplaceFile.Text = ReplaceFD.FileName;
			}
		}
	}
}
