using System;
using System.Windows.Forms;
using setup;

namespace Uninstall
{
	/// <summary>
	/// First page: says what is going to be removed. Next removes it and shows Finalizar;
	/// Cancel leaves without removing anything.
	/// </summary>
	public partial class Intro : Form
	{
		public Intro()
		{
			InitializeComponent();
		}

		private void Intro_Load(object sender, EventArgs e)
		{
			this.Text = Locale.WARNING_TITLEBAR;
			lb_title.Text = Locale.WARNING_TITLEBAR;
			lb_sub.Text = GlobalParams.AppName + " " + GlobalParams.Version;
			lb_maintitle.Text = GlobalParams.AppName;
			lb_main.Text = Locale.WARNING_DELETE_MAIN1 + " " + GlobalParams.AppName + " " + GlobalParams.Version + " " + Locale.WARNING_DELETE_MAIN2;
			bt_cancel.Text = Locale.CANCEL;
			bt_next.Text = Locale.NEXTBUTTON;
			bt_back.Text = Locale.BACKBUTTON;
		}

		#region Botones
		private void bt_cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void bt_next_Click(object sender, EventArgs e)
		{
			FormManager.GetInstance().GetNext(this);
		}

		private void bt_back_Click(object sender, EventArgs e)
		{
			FormManager.GetInstance().GetBack(this);
		}
		#endregion

		/// <summary>
		/// Closing this page by any route exits the application, so the hidden language window
		/// does not keep it running.
		/// </summary>
		private void Intro_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.Visible)
			{
				this.Visible = false;
				Application.Exit();
			}
		}
	}
}
