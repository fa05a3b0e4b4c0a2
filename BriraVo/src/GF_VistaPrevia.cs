/*
 * A wizard step that turns the wizard's current form definition into database rows, a positional
 * text file and an answer-sheet PDF, and can show that PDF in an embedded viewer.
 * create_form_ixlabex_bd writes the form, one variant, its questions, group links and options in a
 * single transaction and returns the new fm_id. create_form_document takes an fm_id and runs three
 * steps in order: it rebuilds data\<fm_id>, writes pre\answer_sheet.txt from the wizard pages held
 * by GF_FormManager and runs answer_sheet.exe, then offers to copy the resulting PDF. Navigation
 * and the close decision are handed to GF_FormManager, and APGF_Misc launches the external
 * generator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DMSoft;


namespace BriraVo
{
	/// <summary>
	/// Descripción breve de GF_VistaPrevia.
	/// </summary>
	public class GF_VistaPrevia : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Button bt_save;
		private System.Windows.Forms.Button bt_back;
        private Label lb_title;

        /// <summary>
        /// Embedded PDF viewer; create_form_ixlabex_pdf loads the generated answer sheet into it
        /// only when called with preview_mode 1.
        /// </summary>
        private AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        private FolderBrowserDialog folderBrowserDialog1;
        private SaveFileDialog saveFileDialog1;
        private Button bt_print_inst;
        private Label lb_noprint;

        public string dest_folder;

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GF_VistaPrevia()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GF_VistaPrevia));
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bt_print_inst = new System.Windows.Forms.Button();
            this.lb_noprint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(224, 486);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(45, 45);
            this.bt_cancel.TabIndex = 3;
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_save
            // 
            this.bt_save.Location = new System.Drawing.Point(701, 486);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(45, 45);
            this.bt_save.TabIndex = 1;
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_back
            // 
            this.bt_back.Location = new System.Drawing.Point(620, 486);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new System.Drawing.Size(45, 45);
            this.bt_back.TabIndex = 4;
            this.bt_back.UseVisualStyleBackColor = true;
            this.bt_back.Click += new System.EventHandler(this.bt_back_Click);
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_title.Location = new System.Drawing.Point(245, 50);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(492, 23);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "label1";
            // 
            // axAcroPDF1
            // 
            this.axAcroPDF1.Enabled = true;
            this.axAcroPDF1.Location = new System.Drawing.Point(248, 76);
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
            this.axAcroPDF1.Size = new System.Drawing.Size(489, 289);
            this.axAcroPDF1.TabIndex = 2;
            // 
            // bt_print_inst
            // 
            this.bt_print_inst.Location = new System.Drawing.Point(241, 424);
            this.bt_print_inst.Name = "bt_print_inst";
            this.bt_print_inst.Size = new System.Drawing.Size(190, 39);
            this.bt_print_inst.TabIndex = 5;
            this.bt_print_inst.Text = "button1";
            this.bt_print_inst.UseVisualStyleBackColor = true;
            this.bt_print_inst.Click += new System.EventHandler(this.bt_print_inst_Click);
            // 
            // lb_noprint
            // 
            this.lb_noprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_noprint.Location = new System.Drawing.Point(245, 369);
            this.lb_noprint.Name = "lb_noprint";
            this.lb_noprint.Size = new System.Drawing.Size(492, 56);
            this.lb_noprint.TabIndex = 6;
            this.lb_noprint.Text = "label1";
            // 
            // GF_VistaPrevia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 544);
            this.Controls.Add(this.lb_noprint);
            this.Controls.Add(this.bt_print_inst);
            this.Controls.Add(this.axAcroPDF1);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.bt_back);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GF_VistaPrevia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.GF_VistaPrevia_Load);
            this.MouseEnter += new System.EventHandler(this.GF_VistaPrevia_MouseEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GF_VistaPrevia_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// SkinCrafter skins the form and its three navigation buttons through their native window
		/// handles, which exist by the time Load runs. The designer placeholders ("Form1",
		/// "label1", "button1") are then replaced with GF_Wizard locale strings. bt_print_inst is
		/// not given a custom skin here.
		/// </summary>
		private void GF_VistaPrevia_Load(object sender, System.EventArgs e)
		{
            //////////////////////
            /// Set LAF
            SkinCrafter gf_sc_prev = new SkinCrafter();

            gf_sc_prev.SetCustomSkinWnd(this.Handle.ToInt32(), "GF_Background", false);
            gf_sc_prev.SetCustomSkinWnd(bt_cancel.Handle.ToInt32(), "GF_BCancel", false);
            gf_sc_prev.SetCustomSkinWnd(bt_back.Handle.ToInt32(), "GF_BBack", false);
            gf_sc_prev.SetCustomSkinWnd(bt_save.Handle.ToInt32(), "GF_BSave", false);
            //////////////////////

    		//cadenas
            this.Text = GF_Wizard.GF_Locale.GF_FORM_TITLEBAR;
            lb_title.Text = GF_Wizard.GF_Locale.GF_VISTAPREVIA_TITLE;
            lb_noprint.Text = GF_Wizard.GF_Locale.GF_VISTAPREVIA_NOPRINT;
            bt_print_inst.Text = GF_Wizard.GF_Locale.GF_VISTAPREVIA_PRINTPOP_BT;
		}

        /// <summary>
        /// Opens the print-instructions popup modally, owned by this form; unlike show_print_inst
        /// it does not check the user's preference first.
        /// </summary>
        private void bt_print_inst_Click(object sender, System.EventArgs e)
        {
            GF_VistaPrevia_PrintPop f = new GF_VistaPrevia_PrintPop();
            f.Owner = this;
            f.ShowDialog();
        }

        /// <summary>
        /// Moving forward is left to GF_FormManager.GetNext, which receives this form as the
        /// current step; this handler itself stores nothing.
        /// </summary>
        private void bt_save_Click(object sender, System.EventArgs e)
        {
            //guardar datos
            GF_FormManager.GetInstance().GetNext(this);
        }

        
		
		/// <summary>
		/// Moving back is likewise left to GF_FormManager, with this form passed as the current
		/// step.
		/// </summary>
		private void bt_back_Click(object sender, System.EventArgs e)
		{
            GF_FormManager.GetInstance().GetBack(this);
		}

		/// <summary>
		/// Close raises FormClosing, so the handler below still gets to ask GF_FormManager before
		/// the form goes away.
		/// </summary>
		private void bt_cancel_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}
		
		/// <summary>
		/// Only a visible form asks CloseWarning, and its result becomes e.Cancel, so true keeps
		/// the form open; a hidden form closes with no prompt.
		/// </summary>
		private void GF_VistaPrevia_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{

            if (this.Visible == true)
            {
                e.Cancel = GF_FormManager.GetInstance().CloseWarning(this);
            }
		}

        /// <summary>
        /// Activates the form as soon as the mouse enters it, so it takes focus back from another
        /// window without a click.
        /// </summary>
        private void GF_VistaPrevia_MouseEnter(object sender, EventArgs e)
        {
            this.Activate();
        }

        /////////////////////////////////////////


        public Int32 create_data_dir(Int64 fm_id)
        {
            //Crear directorio para formulario
            string tmpstr = GlobalParams.AppPath + "\\data\\";

            string pre_dir = "";
            string post_dir = "";

            // Resets AppPath\data\<fm_id>\ to an empty folder holding empty pre and post
            // subfolders; fm_id 42 gives data\42\pre\ and data\42\post\. Returns 0, and IO
            // failures surface as exceptions.
            tmpstr = tmpstr + Convert.ToString(fm_id) + "\\";
            if (System.IO.Directory.Exists(tmpstr) == true)
            {
                // The recursive delete removes every file from an earlier run for the same id,
                // including a previously generated PDF.
                System.IO.Directory.Delete(tmpstr, true);
            }
           
            System.IO.Directory.CreateDirectory(tmpstr);

            // pre receives answer_sheet.txt and answer_sheet.pdf below; nothing in this file
            // writes to post.
            pre_dir = tmpstr + "pre\\";
            System.IO.Directory.CreateDirectory(pre_dir);
            post_dir = tmpstr + "post\\";
            System.IO.Directory.CreateDirectory(post_dir);
           
            return 0;
        }


        //Crear hoja de respuestas PDF para esta tipo ixlabex
        public Int32 create_form_ixlabex_pdf(Int64 fm_id, Int32 preview_mode)
        {
            // Writes answer_sheet.txt and then runs answer_sheet.exe to build the PDF. The file
            // has no keys, only line order: a type line, the label strings, the signature and
            // headers, the corporation values, the form details, the flags and counts, then the
            // option counts. Adding, removing or reordering any WriteLine shifts the meaning of
            // every later line. The pre folder must already exist, which create_data_dir provides;
            // otherwise opening the writer throws.
            System.IO.TextWriter rf;
            string fname = "";
            // The file goes in the folder that create_data_dir builds under GlobalParams.AppPath,
            // where answer_sheet.exe, run from there, reads it.
            fname = fname + GlobalParams.AppPath + @"\data\" + Convert.ToString(fm_id) + @"\pre\answer_sheet.txt";
            // false means overwrite rather than append; code page 1252 replaces characters it
            // cannot encode.
            rf = new System.IO.StreamWriter(fname, false, System.Text.Encoding.GetEncoding(1252));

            ADODB.Connection conn = new ADODB.ConnectionClass();
            ADODB.Recordset rs = new ADODB.RecordsetClass();
            string q;

            rf.WriteLine("1");//ixlabex
         	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_EMP_LAB_NAME);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_EMP_LAB_DESCR);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_EMP_LAB_ADDR);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_EMP_LAB_PHONE);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_TITF_LAB);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_DESCR_LAB);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_AUTH_LAB);
        	rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_TO_LAB);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_DATE_LAB);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_VARIANT_LAB);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_FNAME_LAB);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_LNAME_LAB);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_ID_LAB);
            rf.WriteLine(GlobalParams.LCSignature);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_FORM_HEADER);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_ANSWER_HEADER);
            rf.WriteLine(GF_Wizard.GF_Locale.GF_EXE_BRAILLE_ID_HEADER);

            // Only the row with corp_id=1 is read; if it is missing, the recordset is at EOF and
            // reading its fields fails.
            conn.Open(GlobalParams.ConnStr, null, null, 0);
            q = "select corp_nombre,corp_direccion,corp_fono ";
            q = q + "from corp_corporacion where corp_id=1";
            rs.Open(q,conn,ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);

            rf.WriteLine(rs.Fields["corp_nombre"].Value.ToString());
            // The empty line fills the description slot, so the corporation values line up with
            // the four label lines written earlier: name, description, address, phone.
            rf.WriteLine("");
            rf.WriteLine(rs.Fields["corp_direccion"].Value.ToString()); 
            rf.WriteLine(rs.Fields["corp_fono"].Value.ToString()); 

            rs.Close();
            conn.Close();
           
            rf.WriteLine(GF_FormManager.GetInstance().gf_dm_ixlabex.get_frm_name());
            rf.WriteLine(GF_FormManager.GetInstance().gf_dm_ixlabex.get_frm_descr());
            rf.WriteLine(GlobalParams.UserName);
            rf.WriteLine(GF_FormManager.GetInstance().gf_dm_ixlabex.tb_fdir.Text);
            // Long date pattern of the current culture, so this line follows the machine's
            // language settings.
            rf.WriteLine(GF_FormManager.GetInstance().gf_dm_ixlabex.dt_date.Value.ToString("D"));
            rf.WriteLine(GF_Wizard.GF_Locale.GF_LIST_OG_ONLY_FORM_NAME);
            // The id is padded to ten digits, so 42 becomes "0000000042"; longer ids are written
            // unchanged.
            rf.WriteLine(Convert.ToString(fm_id).PadLeft(10, '0'));

            if (GF_FormManager.GetInstance().gf_dm_ixlabex.cb_incl_corp.Checked == true)
            {
                rf.WriteLine("1");
            }
            else
            {
                rf.WriteLine("0");
            }
            // The ID length is the combo index plus two, so index 0 gives 2 digits and index 3
            // gives 5; with no selection (-1) it gives 1. create_form_ixlabex_bd stores the same
            // formula.
            rf.WriteLine(GF_FormManager.GetInstance().gf_dm_ixlabex.cb_id_len.SelectedIndex + 2);

            rf.WriteLine(GF_FormManager.GetInstance().gf_list_og.closed_num());
            rf.WriteLine(GF_FormManager.GetInstance().gf_list_og.open_num());

            ListView l = GF_FormManager.GetInstance().gf_list_og.lv_list_preg;
            int open_reached = 0;
            int cnt = 0;

            // Writes one option count per closed question from the top of the list and stops at
            // the first question of another type. For types closed(4), closed(3), open, closed(5),
            // it writes only 4 and 3.
            while (open_reached == 0 && cnt < l.Items.Count)
            {
                if (((qst_data)l.Items[cnt].Tag).qst_typ == prg_typ.CLOSED)
                {
                   string opts_numstr = Convert.ToString(((qst_data)l.Items[cnt].Tag).opc_num);
                   rf.WriteLine(opts_numstr);
                    cnt++;
                }
                else {
                    open_reached = 1;
                }
            }

            /////////
            rf.Close();

            // Runs synchronously with fm_id as the only argument. execute_process swallows start
            // errors, so if the generator is missing, the PDF simply does not appear.
            APGF_Misc.execute_process("answer_sheet.exe", Convert.ToString(fm_id));

            // Any other value, such as the 0 passed by create_form_document, builds the files
            // without touching the viewer.
            if (preview_mode == 1)
            {
                axAcroPDF1.src = GlobalParams.AppPath +
                    @"\data\" + fm_id + @"\pre\answer_sheet.pdf";

                axAcroPDF1.gotoFirstPage();
                axAcroPDF1.setShowToolbar(true);
            }
          
            return 0;
        }


        /// <summary>
        /// Saves the wizard's form on one connection in one transaction: a frm_formulario row, one
        /// fm_forma variant, the groups, then per list item a question, its form and variant links,
        /// and, for closed questions, one option row plus one position row per option. Each new id
        /// is read back with max() before the next insert needs it. Returns the new fm_id.
        /// </summary>
        public Int64 create_form_ixlabex_bd()
        {
            ADODB.Connection conn = new ADODB.ConnectionClass();
            ADODB.Recordset rs = new ADODB.RecordsetClass();
      		ADODB.Command cmd = new ADODB.CommandClass();
            Object rowsaff = System.Type.Missing;
            string frm_name, qst_id, frm_descr, frm_date, frm_dir, sfrm_id, sfm_id;
            string q;
            Int32 num_id_digits, cntform, cntitem, incl_corp;
            Int32 pos, opct;
            

            conn.Open(GlobalParams.ConnStr, null, null, 0);
            // Every insert and max() read below runs inside this transaction, so each read sees
            // the rows just inserted even before the commit.
            conn.BeginTrans();

            frm_name = GF_FormManager.GetInstance().gf_dm_ixlabex.get_frm_name();

            frm_descr = GF_FormManager.GetInstance().gf_dm_ixlabex.get_frm_descr();
            DateTime dt = GF_FormManager.GetInstance().gf_dm_ixlabex.dt_date.Value;
            // The date is written as yyyy-MM-dd inside the SQL text, so the database receives the
            // same format whatever the user's date settings are.
            frm_date = dt.ToString("yyyy-MM-dd");
            frm_dir = GF_FormManager.GetInstance().gf_dm_ixlabex.get_frm_dir_a();
            num_id_digits = GF_FormManager.GetInstance().gf_dm_ixlabex.cb_id_len.SelectedIndex + 2;
            if (GF_FormManager.GetInstance().gf_dm_ixlabex.cb_incl_corp.Checked)
            {
                incl_corp = 1;
            }
            else
            {
                    incl_corp = 0;
            }

            q = "insert into frm_formulario(frm_nombre,frm_descr,frm_fecha_gen,frm_fecha_rend,usu_id,frm_dirigido_a,frm_largo_id,frm_info_corp,frm_tipo) values ";
            // Free-text values pass through sql_str; numeric values and the formatted date are
            // concatenated as-is.
            q = q + "('" + sql_str(frm_name) + "','" + sql_str(frm_descr) + "',now(),'" + frm_date + "'," +
                GlobalParams.UserID  + ",'" + sql_str(frm_dir) + "'," + num_id_digits + "," +
                    incl_corp + ",2)";

            cmd.ActiveConnection = conn;
            cmd.CommandText = q;
            cmd.Execute(out rowsaff, ref rowsaff, 0);


            // The new form's id is taken as the highest frm_id belonging to the current user,
            // which depends on the row inserted just above being that user's latest.
            q = "select max(frm_id) from frm_formulario where usu_id=" + GlobalParams.UserID + "";

            rs.Open(q,conn,ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
            sfrm_id = rs.Fields[0].Value.ToString();
            rs.Close();

            q = "insert into fm_forma(frm_id) values ";
            q = q + "(" + sfrm_id + ")";
            cmd.ActiveConnection = conn;
            cmd.CommandText = q;
            cmd.Execute(out rowsaff, ref rowsaff, 0);

            q = "select max(fm_id) from fm_forma where frm_id=" + sfrm_id + "";
            rs.Open(q,conn,ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
            sfm_id = rs.Fields[0].Value.ToString();
            rs.Close();


            //PARA CADA ITEM
            cntitem = 0;
            //Tomar pregunta
            ListView lv = GF_FormManager.GetInstance().gf_list_og.lv_list_preg;
            long grp;
            cntform = lv.Items.Count;
            string grpid;

            // Groups are inserted before the loop, which then looks up each item's group id in
            // gf_list_og.grp_id using the item's grp_id as the index.
            GF_FormManager.GetInstance().gf_list_og.insert_groups_bd();
                

            for (cntitem = 0; cntitem < cntform; cntitem++)
            {
                if (((qst_data)lv.Items[cntitem].Tag).qst_typ == prg_typ.CLOSED)
                {
                    opct = ((qst_data)lv.Items[cntitem].Tag).opc_num;
                   }
                else
                {
                    // A closed question stores its option count in fp_id; any other type stores 6
                    // there and gets no option rows.
                    opct = 6;
                }
                //insert 1
                q = "insert into preg_pregunta(usu_id,preg_fecha_creacion,fp_id,preg_publica,tp_id,preg_fijar_pos) values ";
                q = q + "(" + GlobalParams.UserID + ",now()," + opct + ",0,2,1)";
                cmd.ActiveConnection = conn;
                cmd.CommandText = q;
                

                cmd.Execute(out rowsaff, ref rowsaff, 0);
             
                q = "select max(preg_id) from preg_pregunta where usu_id=" + GlobalParams.UserID + "";
               
                rs.Open(q,conn,ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                qst_id = rs.Fields[0].Value.ToString();
                rs.Close(); 


                grp = ((qst_data)lv.Items[cntitem].Tag).grp_id;

                grpid = GF_FormManager.GetInstance().gf_list_og.grp_id[(int)grp].ToString();



                q = "insert into preg_pregunta_frm_formulario(preg_id,frm_id,grp_id) values ";
                q = q + "(" + qst_id + "," + sfrm_id + "," + grpid + ")";
                cmd.ActiveConnection = conn;
                cmd.CommandText = q;
                cmd.Execute(out rowsaff, ref rowsaff, 0);

                // Positions are 1-based and follow list order, so the first item gets fpf_pos 1.
                pos = cntitem + 1;
                q = "insert into fm_forma_preg_pregunta_frm_formulario(fm_id,preg_id,frm_id,fpf_pos) values ";
                q = q + "(" + sfm_id + "," + qst_id + "," + sfrm_id + "," + Convert.ToString(pos) + ")";
                cmd.ActiveConnection = conn;
                cmd.CommandText = q;
                cmd.Execute(out rowsaff, ref rowsaff, 0);

                if (((qst_data)lv.Items[cntitem].Tag).qst_typ == prg_typ.CLOSED)
                {

                    // A closed question with opc_num 4 gets four op_opcion rows with op_valor 0,
                    // each read back by max(op_id) for that question and placed at pof_pos 1 to 4
                    // in this variant.
                    for (int opi = 0; opi < opct; opi++)
                    {
                        q = "insert into op_opcion(preg_id,op_valor) values ";
                        q = q + "(" + qst_id + ",0)";

                        cmd.ActiveConnection = conn;
                        cmd.CommandText = q;
                        cmd.Execute(out rowsaff, ref rowsaff, 0);

                        q = "select max(op_id) from op_opcion where preg_id=" + qst_id;

                        rs.Open(q, conn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                        string sop_id = rs.Fields[0].Value.ToString();
                        rs.Close();


                        q = "insert into pof_pos_opcion_form(op_id,fm_id,preg_id,frm_id,pof_pos) values ";
                        q = q + "(" + sop_id + "," + sfm_id +
                            "," + qst_id + "," + sfrm_id + "," + Convert.ToString(opi + 1) + ")";
                        cmd.ActiveConnection = conn;
                        cmd.CommandText = q;
                        cmd.Execute(out rowsaff, ref rowsaff, 0);


                    }

                }


            }

            // Nothing is visible to other connections until this commit; the returned id is parsed
            // from the string read back earlier.
            conn.CommitTrans();
            conn.Close();

            return Convert.ToInt64(sfm_id);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; "it's" becomes
        /// "it''s", and null becomes an empty string.
        /// </summary>
        private static string sql_str(string s)
        {
            if (s == null)
            {
                return "";
            }
            return s.Replace("'", "''");
        }

        public Int32 create_form_document(Int64 fm_id)
        {
                // The folder must exist before the text file is written, so this order is
                // required; the return values of all three calls are ignored and the method
                // returns 0.
                create_data_dir(fm_id);
                create_form_ixlabex_pdf(fm_id, 0);

            save_form_id_to_file(fm_id);
           


            return 0;
        }

        /// <summary>
        /// A hidden throwaway form, passed to SkinCrafter.ExcludeWnd, owns the save dialog. On OK
        /// the generated PDF is copied to the chosen path; on cancel nothing is copied. Either way
        /// this form is brought back to the front and the throwaway form is disposed.
        /// </summary>
        public Int32 save_form_id_to_file(Int64 fm_id)
        {
            System.Windows.Forms.Form f = new System.Windows.Forms.Form();

            f.Visible = false;
            SkinCrafter sce = new SkinCrafter();
            // Reading f.Handle creates the window handle, so there is a real window to pass to
            // SkinCrafter.
            sce.ExcludeWnd(f.Handle.ToInt32(), true);

            string fnamefull;
            fnamefull = GlobalParams.AppPath + @"\data\" + fm_id + @"\pre\answer_sheet.pdf";
            saveFileDialog1.Title = GF_Wizard.GF_Locale.GF_VISTAPREVIA_FILE_SAVE_TITLE;
            saveFileDialog1.Filter = GEN_Locale.PDF_FILTER + "|*.pdf";
            saveFileDialog1.FilterIndex = 1;
            f.BringToFront();   
            if (saveFileDialog1.ShowDialog(f) == DialogResult.OK)
            {
                // An existing file at the chosen path is replaced; if the generator produced no
                // PDF, Copy throws FileNotFoundException.
                System.IO.File.Copy(fnamefull, saveFileDialog1.FileName, true);
        
            }

            this.BringToFront();
            f.Dispose();

  

            return 0;
        }

        /// <summary>
        /// Shows the print-instructions popup unless the user's HOWTO_POPUP preference row holds 0.
        /// activ starts at 1, so a user with no stored row still sees it.
        /// </summary>
        public Int32 show_print_inst()
        {
            
          ADODB.Connection conn = new ADODB.ConnectionClass();
            ADODB.Recordset rs = new ADODB.RecordsetClass();
            string qstr;
            int activ;

            activ = 1;
            conn.Open(GlobalParams.ConnStr, null, null, 0);

            qstr = "Select activada from preu_preferencias_usuario_usu_usuario where usu_id = " + GlobalParams.UserID.ToString() + " ";
            qstr = qstr + "and preu_id = " + GlobalParams.PrefToID(PreferenceID.HOWTO_POPUP).ToString() + ";";

            rs.Open(qstr, conn, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockOptimistic, -1);

            // With a static cursor, RecordCount holds the real row count and not -1; when several
            // rows match, only the first one is read.
            if (rs.RecordCount > 0)
            {
                activ = Convert.ToInt32(rs.Fields["activada"].Value);
            }
            rs.Close();
            conn.Close();

            if (activ != 0)
            {
                GF_VistaPrevia_PrintPop f = new GF_VistaPrevia_PrintPop();
                f.Owner = this;
                f.ShowDialog();
            }
            return 0;
        }
	}

    class APGF_Misc
    {
        /// <summary>
        /// Computed once, when the class is first used, from AppPath's value at that moment;
        /// nothing in this file reads it.
        /// </summary>
        public static string img_buf_fname = GlobalParams.AppPath + "\\data\\0\\pre\\buf.png";

        /// <summary>
        /// Starts the program through the shell with AppPath as its working directory, hidden, and
        /// blocks until it exits. With UseShellExecute true, CreateNoWindow has no effect;
        /// WindowStyle does the hiding. Any exception, including one from a null process when the
        /// shell starts no new process, is swallowed, and 0 is returned in every case, so callers
        /// cannot tell whether the program ran.
        /// </summary>
        public static Int32 execute_process(string filename, string args)
        {
            System.Diagnostics.ProcessStartInfo pstart = new System.Diagnostics.ProcessStartInfo();
            pstart.CreateNoWindow = false;
            pstart.WorkingDirectory = GlobalParams.AppPath;
            pstart.UseShellExecute = true;

            pstart.FileName = filename;
            pstart.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

            pstart.Arguments = args;

            try
            {
                using (System.Diagnostics.Process exeProcess = System.Diagnostics.Process.Start(pstart))
                {
                    exeProcess.WaitForExit();
                }
            }
            catch { };
            return 0;
        }

      
    }
}
