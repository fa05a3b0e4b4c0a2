/*
 * Runs the language-choice step at the start of the uninstall wizard. On load, it fills
 * GlobalParams with the details of the edition named by the destination folder and offers two
 * languages. OK refuses to go on unless an edition id above zero is set. It then sets the thread's
 * UI culture and has FormManager load the wizard forms. Finally it shows the intro page at this
 * window's position and hides itself.
 */
using System;
using System.Windows.Forms;
using DMSoft;
using setup;
using System.IO;
using System.Threading;
using System.Globalization;

namespace Uninstall
{
	public partial class SelLanguage : Form
	{
		public SelLanguage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Works out the edition from the last part of GlobalParams.PathDest, ignoring case and
		/// surrounding spaces. For example, a path ending in "\BriraVo Full" selects the Ixlabex
		/// full edition. If no name matches, nothing in GlobalParams is set here. A path ending in
		/// a separator yields an empty name and so never matches.
		/// </summary>
		private void SelLanguage_Load(object sender, EventArgs e)
		{
			lb_lang.Text = Locale.LANG_HEADER;
			bt_ok.Text = Locale.OK;
			bt_cancel.Text = Locale.CANCEL;

			CboxID item = null;

			// here set the GlobalParams for the app, according to the edition name taken from the destination path
			string editionPath = Path.GetFullPath(GlobalParams.PathDest);
			string editionName = Path.GetFileNameWithoutExtension(editionPath);
			if (editionName.Trim().ToUpper() == "ASSESSMENT OMR SUITE DEMO")
			{
				GlobalParams.AppName = Locale.ASM_NAME;
				GlobalParams.AppShortCut = "Assessment OMR Suite Demo";
				GlobalParams.AppFolder = "Assessment OMR Suite";
				GlobalParams.ExeName = "AssessmentOMRSuite.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.asm_Demo;
				GlobalParams.editionName = editionName;
				// The version is read from the edition's executable inside the destination folder
				// itself.
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "ASSESSMENT OMR SUITE PERSONAL")
			{
				GlobalParams.AppName = Locale.ASM_NAME;
				GlobalParams.AppShortCut = "Assessment OMR Suite Personal";
				GlobalParams.AppFolder = "Assessment OMR Suite";
				GlobalParams.ExeName = "AssessmentOMRSuite.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.asm_Personal;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "ASSESSMENT OMR SUITE SITE E1")
			{
				GlobalParams.AppName = Locale.ASM_NAME;
				GlobalParams.AppShortCut = "Assessment OMR Suite Site E1";
				GlobalParams.AppFolder = "Assessment OMR Suite";
				GlobalParams.ExeName = "AssessmentOMRSuite.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.asm_SitioE1;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "ASSESSMENT OMR SUITE SITE E2")
			{
				GlobalParams.AppName = Locale.ASM_NAME;
				GlobalParams.AppShortCut = "Assessment OMR Suite Site E2";
				GlobalParams.AppFolder = "Assessment OMR Suite";
				GlobalParams.ExeName = "AssessmentOMRSuite.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.asm_SitioE1;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "ASSESSMENT OMR SUITE SITE E3")
			{
				GlobalParams.AppName = Locale.ASM_NAME;
				GlobalParams.AppShortCut = "Assessment OMR Suite Site E3";
				GlobalParams.AppFolder = "Assessment OMR Suite";
				GlobalParams.ExeName = "AssessmentOMRSuite.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.asm_SitioE1;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "ASSESSMENT OMR SUITE CORPORATE")
			{
				GlobalParams.AppName = Locale.ASM_NAME;
				GlobalParams.AppShortCut = "Assessment OMR Suite Corporate";
				GlobalParams.AppFolder = "Assessment OMR Suite";
				GlobalParams.ExeName = "AssessmentOMRSuite.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.asm_Corporate;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "BRIRAVO DEMO")
			{
				GlobalParams.AppName = Locale.IXLABEX_NAME;
				GlobalParams.AppShortCut = "BriraVo Demo";
				GlobalParams.AppFolder = "BriraVo";
				GlobalParams.ExeName = "BriraVo.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.og_Demo;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}
			else if (editionName.Trim().ToUpper() == "BRIRAVO FULL")
			{
				GlobalParams.AppName = Locale.IXLABEX_NAME;
				GlobalParams.AppShortCut = "BriraVo";
				GlobalParams.AppFolder = "BriraVo";
				GlobalParams.ExeName = "BriraVo.exe";
				GlobalParams.editionID = (int)GlobalParams.Edition.og_Full;
				GlobalParams.editionName = editionName;
				GlobalParams.Version = Functions.GetVersion(editionPath + "\\" + GlobalParams.ExeName);
			}

			// If no edition matched, the title keeps whatever AppName already held.
			this.Text = GlobalParams.AppName;

			// The numeric ids 1 and 2 are what bt_ok_Click maps to culture names, so a new
			// language needs a matching case there.
			item = new CboxID(Locale.LANG_ENGLISH, 1);
			cb_lang.Items.Add(item);

			item = new CboxID(Locale.LANG_SPANISH, 2);
			cb_lang.Items.Add(item);

			// The list is a DropDownList, so choosing the first entry here means SelectedItem is
			// never null when OK is pressed.
			cb_lang.SelectedIndex = 0;
		}

		private void bt_ok_Click(object sender, EventArgs e)
		{
			// Zero or below counts as "no edition known", for example when the load step matched
			// no folder name and nothing else set an id. The user then stays on this page.
			if (GlobalParams.editionID <= 0)
			{
				Warning war = new Warning();
				war.lb_main.Text = Locale.ERR_NOEDITION;
				
				war.Owner = this;
				war.ShowDialog(this);
				war.Dispose();
				return;
			}
			CboxID vitem = cb_lang.SelectedItem as CboxID;

			// Any id other than 1 or 2 leaves GlobalParams.Lang unchanged.
			switch (vitem.Value)
			{
				case 1:
					GlobalParams.Lang = "en-US";
					break;
				case 2:
					GlobalParams.Lang = "es-CL";
					break;
			}

			// The culture is set before LoadForms, so the wizard forms created next run under the
			// chosen language.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(GlobalParams.Lang);

			FormManager.GetInstance().LoadForms();

			
			// Owning the intro page keeps it tied to this window. Copying Left and Top makes the
			// next page appear where this one was.
			FormManager.GetInstance().intro.Owner = this;
			FormManager.GetInstance().intro.Left = this.Left;
			FormManager.GetInstance().intro.Top = this.Top;
			FormManager.GetInstance().intro.Show();

			// This window is hidden rather than closed, because closing an owner form in WinForms
			// also closes the forms it owns, including the intro page.
			this.Hide();
		}

		private void bt_cancel_Click(object sender, EventArgs e)
		{
			// Ends the process at once with exit code 0; no wizard page has been shown yet at this
			// point.
			System.Environment.Exit(0);
		}

		/// <summary>
		/// Pairs a display text with a numeric id for the combo box. ToString supplies the text the
		/// list shows, and Value carries the id.
		/// </summary>
		private class CboxID
		{
			private string Text;
			private long value;

			public CboxID(string Text, long value)
			{
				this.Text = Text;
				this.value = value;
			}

			public override string ToString()
			{
				return Text;
			}

			public long Value
			{
				get
				{
					return this.value;
				}
			}
		}

	}
}
