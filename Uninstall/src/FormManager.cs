using System.Windows.Forms;

namespace Uninstall
{
	/// <summary>
	/// Form manager of the uninstall wizard: Intro, then Finalizar.
	/// </summary>
	public sealed class FormManager
	{
		private static readonly FormManager _instance = new FormManager();

		public Intro intro;
		public Finalizar finalizar;

		public static FormManager GetInstance()
		{
			return _instance;
		}

		/// <summary>
		/// Must run before GetNext or GetBack; each call creates fresh forms.
		/// </summary>
		public void LoadForms()
		{
			intro = new Intro();
			finalizar = new Finalizar();
		}

		/// <summary>
		/// From intro, removes the installed edition and shows finalizar; from finalizar, ends the
		/// wizard.
		/// </summary>
		public void GetNext(Form frm)
		{
			if (frm == intro)
			{
				Functions.RemoveEdition();
				finalizar.Owner = frm.Owner;
				finalizar.Left = frm.Left;
				finalizar.Top = frm.Top;
				finalizar.Show();
				frm.Hide();
			}
			else if (frm == finalizar)
			{
				frm.Visible = false;
				Application.Exit();
			}
		}

		/// <summary>
		/// There is no page before intro, and nothing to go back to once the edition is removed.
		/// </summary>
		public void GetBack(Form frm)
		{
		}
	}
}
