using System;
using System.Windows.Forms;

namespace AOKStudio
{
	/// <summary>
	/// 关于 AOK Studio
	/// </summary>
	public partial class About : System.Windows.Forms.Form
	{
		public About()
		{
			InitializeComponent();
		}
	}
}
