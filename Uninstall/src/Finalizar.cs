using System;
using System.Windows.Forms;
using DMSoft;
using setup;

namespace Uninstall
{
	public partial class Finalizar : Form
	{
		public Finalizar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Cancel and Back start disabled in the designer, so on this page only Finish or the
		/// title-bar close can act.
		/// </summary>
		private void Finalizar_Load(object sender, EventArgs e)
		{
			SkinCrafter m_CraftSkin = new SkinCrafter();
			m_CraftSkin.SetCustomSkinWnd((int)(this.Handle), "Install_Background", false);

			this.Text = Locale.TITLEBAR;
			lb_title.Text = Locale.FINISH_TITLE;
			lb_sub.Text = Locale.FINISH_SUB;
			lb_maintitle.Text = Locale.FINISH_UGL1;
			lb_main.Text = GlobalParams.AppName + " " + Locale.FINISH_UGL2 + "\r\n" + Locale.FINISH_UGL3;
			bt_cancel.Text = Locale.CANCEL;
			bt_next.Text = Locale.FINISHBUTTON;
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
		/// Closing this last page by any route exits the application, so the hidden earlier wizard
		/// windows do not keep it running. It is hidden first, so the exit's own closing of it does
		/// not call Exit again.
		/// </summary>
		private void Finalizar_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.Visible)
			{
				this.Visible = false;
				Application.Exit();
			}
		}

	}
}
