/*
 * Backs up and restores the application's PostgreSQL database by running pg_dump or psql from the
 * bin folder under GlobalParams.AppPath and FolderDB. Two image buttons open file dialogs that put
 * the chosen path into read-only text boxes, and the create and restore buttons read those boxes.
 * Each run writes a temporary batch script with the connection settings from GlobalParams and sets
 * PGPASSWORD for this process. It then waits for cmd to finish, clears the variable, deletes the
 * script and reports success or failure from the exit code in a ClickOKMsg. A restore first needs
 * confirmation in a WarningMsg.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using ADODB;

using System.Drawing.Printing;


using DMSoft;


using AxAcroPDFLib;



namespace BriraVo
{
	/// <summary>
	/// Borderless form centered on its parent; MT_Load applies the skin and localized texts once
	/// the window handle exists.
	/// </summary>
	public class MT_BackUp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lb_resp;
		/// <summary>
		/// Disabled in the designer so the user cannot type a path; bt_dest_Click fills it from the
		/// save dialog and bt_genresp_Click dumps to it.
		/// </summary>
		public System.Windows.Forms.TextBox tx_dest;
		private System.Windows.Forms.Label lb_dest;
		private System.Windows.Forms.Button bt_dest;
		private System.Windows.Forms.Button bt_genresp;
		private System.Windows.Forms.Button bt_recup;
		private System.Windows.Forms.Button bt_org;
		/// <summary>
		/// Disabled like tx_dest; bt_org_Click fills it from the open dialog and bt_recup_Click
		/// restores from it.
		/// </summary>
		public System.Windows.Forms.TextBox tx_org;
		private System.Windows.Forms.Label lb_org;
		private System.Windows.Forms.Label lb_recup;

		/// <summary>
		/// InitializeComponent creates every control and wires the Load and Click handlers, which
		/// later code relies on.
		/// </summary>
		public MT_BackUp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Overwrites the designer's placeholder texts with GEN_Locale strings, so visible wording
		/// is set here rather than in InitializeComponent.
		/// </summary>
		private void MT_Load(object sender, System.EventArgs e)
		{

            SkinCrafter s = new SkinCrafter();

			s.SetCustomSkinWnd(this.Handle.ToInt32(), "MT_Background", false);
			
			lb_resp.Text = GEN_Locale.MT_BACKUP_LB_DUMP;
			lb_dest.Text = GEN_Locale.MT_BACKUP_DEST;
			lb_org.Text = GEN_Locale.MT_BACKUP_SOURCE;
			lb_recup.Text = GEN_Locale.MT_BACKUP_LB_RESTORE;
			bt_genresp.Text= GEN_Locale.MT_BACKUP_CREATE;
            bt_recup.Text = GEN_Locale.MT_BACKUP_RESTORE;


            // The two folder buttons show only an image, so tooltips using the shared GlobalParams
            // timings describe them.
            System.Windows.Forms.ToolTip ttBS = new System.Windows.Forms.ToolTip();

            ttBS.AutoPopDelay = GlobalParams.TT_AutoPopDelay;
            ttBS.InitialDelay = GlobalParams.TT_InitialDelay;
            ttBS.ReshowDelay = GlobalParams.TT_ReshowDelay;
            ttBS.ShowAlways = GlobalParams.TT_ShowAlways;

            ttBS.SetToolTip(this.bt_dest, GEN_Locale.MT_BACKUP_SEL_DESTFOLDER);
            ttBS.SetToolTip(this.bt_org, GEN_Locale.MT_BACKUP_SEL_SOURCEFILE);
			
		}

		private void bt_dest_Click(object sender, System.EventArgs e)
		{
            // The dialog is owned by a hidden throwaway form whose handle is passed to
            // SkinCrafter.ExcludeWnd, not by this skinned form; both are disposed once the dialog
            // closes.
            System.Windows.Forms.Form fTMP = new System.Windows.Forms.Form();
            fTMP.Visible = false;

            SkinCrafter s = new SkinCrafter();

            s.ExcludeWnd(fTMP.Handle.ToInt32(), true);

            System.Windows.Forms.SaveFileDialog sfdlg = new System.Windows.Forms.SaveFileDialog();
            // Localized description plus the *.backup pattern form the single filter entry, hence
            // FilterIndex 1.
            sfdlg.Filter = GEN_Locale.BACKUP_FILTER + "|*.backup";
            sfdlg.FilterIndex = 1;
            sfdlg.RestoreDirectory = true;
           
            fTMP.BringToFront();

            if (sfdlg.ShowDialog(fTMP) == DialogResult.OK)
            {

                // A cancelled dialog keeps the previous path.
                tx_dest.Text = sfdlg.FileName;
            }
            sfdlg.Dispose();
            fTMP.Dispose();


            this.BringToFront();
		}

		/// <summary>
		/// Same hidden-owner pattern as bt_dest_Click, but with an open dialog that needs an
		/// existing file.
		/// </summary>
		private void bt_org_Click(object sender, System.EventArgs e)
		{
            System.Windows.Forms.Form fTMP = new System.Windows.Forms.Form();
            fTMP.Visible = false;

             SkinCrafter s = new SkinCrafter();

            s.ExcludeWnd(fTMP.Handle.ToInt32(), true);

            System.Windows.Forms.OpenFileDialog ofdlg = new System.Windows.Forms.OpenFileDialog();
            ofdlg.Filter = GEN_Locale.BACKUP_FILTER + "|*.backup";
            ofdlg.FilterIndex = 1;
            ofdlg.RestoreDirectory = true;

            fTMP.BringToFront();

            if (ofdlg.ShowDialog(fTMP) == DialogResult.OK)
            {
                tx_org.Text = ofdlg.FileName;
            }
            ofdlg.Dispose();
            fTMP.Dispose();

            this.BringToFront();

		}


		/// <summary>
		/// Does nothing while no destination is set; otherwise it removes any existing file at the
		/// path, runs pg_dump through a batch script and reports the outcome.
		/// </summary>
		private void bt_genresp_Click(object sender, System.EventArgs e)
		{
			
			string _BATCH = "" ;
			string _CRLF="" ;

			System.Diagnostics.ProcessStartInfo psi;

			_CRLF =Char.ConvertFromUtf32(13)+ Char.ConvertFromUtf32(10);

			string _BATCHFILE ="";
			
		


			if(tx_dest.Text.Trim().Length > 0)
			{
				if (System.IO.File.Exists(tx_dest.Text))
				{
					   // A failed delete is ignored and pg_dump then opens the same path for
					   // writing.
					   try 
					   { 
						   System.IO.File.Delete(tx_dest.Text); 
				   		} 
				   catch (System.Exception){} 
				}
				
				_BATCH ="";
				
				// The quoted set form keeps the path free of trailing spaces, and %BACKUP_FILE% is
				// expanded inside quotes so a path with spaces stays one argument.
				_BATCH = _BATCH + "set \"BACKUP_FILE="+ tx_dest.Text + "\"" + _CRLF;
				
				_BATCH = _BATCH +"\""+GlobalParams.AppPath+"\\"+GlobalParams.FolderDB + "\\bin\\pg_dump\" ";
				// pg_dump options: -c adds DROP commands before each object is created, -F p
				// writes plain SQL, -b includes large objects, -v logs progress, -f names the
				// output; the database name is the last argument.
				_BATCH = _BATCH+"-h "+GlobalParams.ip+" -p "+GlobalParams.DBPort + " -U "+GlobalParams.user+ " -c -F p -b -v -f \"%BACKUP_FILE%\" " + GlobalParams.dbname +" "+ _CRLF;


				// cmd only runs the script under a .bat name, so the temp file is renamed. For
				// example, tmpA1.tmp becomes tmpA1.tmp.bat.
				_BATCHFILE = System.IO.Path.GetTempFileName();
				// The script is written as Windows-1252 text.
				System.IO.File.WriteAllText(_BATCHFILE, _BATCH, System.Text.Encoding.GetEncoding(1252));
				System.IO.File.Move(_BATCHFILE,_BATCHFILE+".bat");
				_BATCHFILE = _BATCHFILE+".bat";

				// pg_dump and psql read PGPASSWORD, so no password prompt appears. A prompt in the
				// hidden window would block WaitForExit indefinitely. The batch inherits it from
				// this process for its run, so the password is not written to the file.
				Environment.SetEnvironmentVariable("PGPASSWORD", GlobalParams.pass);
				bool done = false;

				this.Cursor = Cursors.WaitCursor;				
				psi=new System.Diagnostics.ProcessStartInfo();
								
				// With UseShellExecute true, CreateNoWindow is ignored and WindowStyle Hidden is
				// what keeps the console out of sight.
				psi.CreateNoWindow=false;
				psi.UseShellExecute =true;
				psi.FileName = "cmd.exe";
				psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				// cmd /c runs the script and exits; the quotes keep a temp path containing spaces
				// intact.
				psi.Arguments ="/c \"" + _BATCHFILE + "\"";
				try
				{
					System.Diagnostics.Process proc = System.Diagnostics.Process.Start(psi); 
					
					using(proc)
					{
						// This blocks the UI thread until the batch exits, and the wait cursor
						// stays up meanwhile. The batch ends with pg_dump's exit code.
						proc.WaitForExit();	
						done = proc.ExitCode == 0;
					}

				}
				catch {}
				// This cleanup runs whether or not the start succeeded: an exception from
				// Process.Start is swallowed, leaving done false, so the error text is shown.
				Environment.SetEnvironmentVariable("PGPASSWORD", null);
				System.IO.File.Delete(_BATCHFILE);

				this.Cursor = Cursors.Default;	



                ClickOKMsg cok = new ClickOKMsg();

                cok.Owner = this;
                cok.Text = "";
                cok.lb_main.Text = done ? GEN_Locale.MT_BACKUP_DUMPSUCCESS : GEN_Locale.MT_BACKUP_DUMPERROR;

                cok.ShowDialog();
				    
							

			}


		}

		/// <summary>
		/// Returns silently when the source is empty or no longer exists; a confirmation WarningMsg
		/// must return OK before psql runs.
		/// </summary>
		private void bt_recup_Click(object sender, System.EventArgs e)
		{
            if (!System.IO.File.Exists(tx_org.Text)) return;


			string _BATCH = "" ;
			string _CRLF="" ;

			System.Diagnostics.ProcessStartInfo psi;

			_CRLF =Char.ConvertFromUtf32(13)+ Char.ConvertFromUtf32(10);

            WarningMsg m = new WarningMsg();

            m.Owner = this;
            m.Text = "";
            m.lb_main.Text = GEN_Locale.MT_BACKUP_RESTOREWAR;

            if (m.ShowDialog() != DialogResult.OK)
            {
                
                return;
            }
            
			string _BATCHFILE = "";

			_BATCH = "";

			_BATCH = _BATCH + "set \"BACKUP_FILE="+ tx_org.Text + "\"" + _CRLF;

			_BATCH = _BATCH +"\""+GlobalParams.AppPath+"\\"+GlobalParams.FolderDB + "\\bin\\psql\" ";
			// psql -f executes the file's SQL against the configured database; a dump from
			// bt_genresp_Click carries DROP commands from -c, so existing objects are replaced.
			_BATCH = _BATCH+"-h "+GlobalParams.ip+" -p "+GlobalParams.DBPort + " -U "+GlobalParams.user+ " -d " + GlobalParams.dbname +" -f \"%BACKUP_FILE%\" "+ _CRLF;


			_BATCHFILE = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllText(_BATCHFILE, _BATCH, System.Text.Encoding.GetEncoding(1252));
			System.IO.File.Move(_BATCHFILE,_BATCHFILE+".bat");
			_BATCHFILE = _BATCHFILE+".bat";

			// As for the backup, psql inherits PGPASSWORD from this process for the run.
			Environment.SetEnvironmentVariable("PGPASSWORD", GlobalParams.pass);
			bool done = false;

			this.Cursor = Cursors.WaitCursor;				
			psi=new System.Diagnostics.ProcessStartInfo();
								
			psi.CreateNoWindow=false;
			psi.UseShellExecute =true;
			psi.FileName = "cmd.exe";
			// Unlike the backup, the console window is shown during the restore.
			psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
			psi.Arguments ="/c \"" + _BATCHFILE + "\"";
			try
			{
				System.Diagnostics.Process proc = System.Diagnostics.Process.Start(psi); 
					
				using(proc)
				{
					proc.WaitForExit();	
					// Without ON_ERROR_STOP, psql exits 0 even when single statements in the file
					// fail, so done turns false mainly on connection or file errors.
					done = proc.ExitCode == 0;
				}

			}
			catch {}
			// Cleared after the run so processes started later from this one do not inherit the
			// password.
			Environment.SetEnvironmentVariable("PGPASSWORD", null);
			System.IO.File.Delete(_BATCHFILE);

			this.Cursor = Cursors.Default;	

            ClickOKMsg cok = new ClickOKMsg();

            cok.Owner = this;
            cok.Text = "";
            cok.lb_main.Text = done ? GEN_Locale.MT_BACKUP_RESTORESUCCESS : GEN_Locale.MT_BACKUP_RESTOREERROR;

            cok.ShowDialog();
				

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.lb_resp = new System.Windows.Forms.Label();
            this.tx_dest = new System.Windows.Forms.TextBox();
            this.lb_dest = new System.Windows.Forms.Label();
            this.bt_genresp = new System.Windows.Forms.Button();
            this.bt_dest = new System.Windows.Forms.Button();
            this.bt_recup = new System.Windows.Forms.Button();
            this.bt_org = new System.Windows.Forms.Button();
            this.tx_org = new System.Windows.Forms.TextBox();
            this.lb_org = new System.Windows.Forms.Label();
            this.lb_recup = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_resp
            // 
            this.lb_resp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_resp.Location = new System.Drawing.Point(33, 22);
            this.lb_resp.Name = "lb_resp";
            this.lb_resp.Size = new System.Drawing.Size(450, 24);
            this.lb_resp.TabIndex = 12;
            this.lb_resp.Text = "Generar una copia de seguridad";
            // 
            // tx_dest
            // 
            this.tx_dest.Enabled = false;
            this.tx_dest.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_dest.Location = new System.Drawing.Point(211, 85);
            this.tx_dest.Name = "tx_dest";
            this.tx_dest.Size = new System.Drawing.Size(299, 24);
            this.tx_dest.TabIndex = 0;
            this.tx_dest.TabStop = false;
            // 
            // lb_dest
            // 
            this.lb_dest.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_dest.Location = new System.Drawing.Point(54, 85);
            this.lb_dest.Name = "lb_dest";
            this.lb_dest.Size = new System.Drawing.Size(151, 24);
            this.lb_dest.TabIndex = 17;
            this.lb_dest.Text = "Destino";
            // 
            // bt_genresp
            // 
            this.bt_genresp.Location = new System.Drawing.Point(379, 136);
            this.bt_genresp.Name = "bt_genresp";
            this.bt_genresp.Size = new System.Drawing.Size(131, 53);
            this.bt_genresp.TabIndex = 2;
            this.bt_genresp.Text = "Generar";
            this.bt_genresp.UseVisualStyleBackColor = true;
            this.bt_genresp.Click += new System.EventHandler(this.bt_genresp_Click);
            // 
            // bt_dest
            // 
            this.bt_dest.Image = global::BriraVo.Properties.Resources.folder;
            this.bt_dest.Location = new System.Drawing.Point(516, 75);
            this.bt_dest.Name = "bt_dest";
            this.bt_dest.Size = new System.Drawing.Size(40, 40);
            this.bt_dest.TabIndex = 1;
            this.bt_dest.UseVisualStyleBackColor = true;
            this.bt_dest.Click += new System.EventHandler(this.bt_dest_Click);
            // 
            // bt_recup
            // 
            this.bt_recup.Location = new System.Drawing.Point(379, 360);
            this.bt_recup.Name = "bt_recup";
            this.bt_recup.Size = new System.Drawing.Size(131, 53);
            this.bt_recup.TabIndex = 4;
            this.bt_recup.Text = "Generar";
            this.bt_recup.UseVisualStyleBackColor = true;
            this.bt_recup.Click += new System.EventHandler(this.bt_recup_Click);
            // 
            // bt_org
            // 
            this.bt_org.Image = global::BriraVo.Properties.Resources.folder;
            this.bt_org.Location = new System.Drawing.Point(516, 299);
            this.bt_org.Name = "bt_org";
            this.bt_org.Size = new System.Drawing.Size(40, 40);
            this.bt_org.TabIndex = 3;
            this.bt_org.UseVisualStyleBackColor = true;
            this.bt_org.Click += new System.EventHandler(this.bt_org_Click);
            // 
            // tx_org
            // 
            this.tx_org.Enabled = false;
            this.tx_org.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_org.Location = new System.Drawing.Point(211, 309);
            this.tx_org.Name = "tx_org";
            this.tx_org.Size = new System.Drawing.Size(299, 24);
            this.tx_org.TabIndex = 23;
            this.tx_org.TabStop = false;
            // 
            // lb_org
            // 
            this.lb_org.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_org.Location = new System.Drawing.Point(54, 309);
            this.lb_org.Name = "lb_org";
            this.lb_org.Size = new System.Drawing.Size(151, 24);
            this.lb_org.TabIndex = 22;
            this.lb_org.Text = "Destino";
            // 
            // lb_recup
            // 
            this.lb_recup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_recup.Location = new System.Drawing.Point(33, 246);
            this.lb_recup.Name = "lb_recup";
            this.lb_recup.Size = new System.Drawing.Size(450, 24);
            this.lb_recup.TabIndex = 21;
            this.lb_recup.Text = "Generar una copia de seguridad";
            // 
            // MT_BackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(608, 564);
            this.Controls.Add(this.bt_recup);
            this.Controls.Add(this.bt_org);
            this.Controls.Add(this.tx_org);
            this.Controls.Add(this.lb_org);
            this.Controls.Add(this.lb_recup);
            this.Controls.Add(this.bt_genresp);
            this.Controls.Add(this.bt_dest);
            this.Controls.Add(this.tx_dest);
            this.Controls.Add(this.lb_dest);
            this.Controls.Add(this.lb_resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MT_BackUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MT_Users";
            this.Load += new System.EventHandler(this.MT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
