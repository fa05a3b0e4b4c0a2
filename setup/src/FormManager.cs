using System.Windows.Forms;

namespace setup
{
    /// <summary>
    /// Form manager for Wizard where I can go back and forth with all the wizard
    /// </summary>
    public sealed class FormManager
    {
        /// <summary>
        /// The manager is built eagerly and only once. The wizard forms it holds are created later,
        /// in LoadForms.
        /// </summary>
        private static readonly FormManager _instance = new FormManager();

        /// <summary>
        /// CloseWarning form marked as public to be able to create new instance
        /// </summary>
        public CloseWarning closewarning;
        /// <summary>
        /// Intro form marked as public to be able to create new instance
        /// </summary>
        public Intro intro;
        /// <summary>
        /// Opciones form marked as public to be able to create new instance
        /// </summary>
        public Opciones opciones;
        /// <summary>
        /// Licencia form marked as public to be able to create new instance
        /// </summary>
        public Licencia licencia;
        /// <summary>
        /// Serial form marked as public to be able to create new instance
        /// </summary>
        public Serial serial;
        /// <summary>
        /// Instalar form marked as public to be able to create new instance
        /// </summary>
        public Instalar instalar;
        /// <summary>
        /// Config form marked as public to be able to create new instance
        /// </summary>
        public Config config;
        /// <summary>
        /// ExportSQL form marked as public to be able to create new instance
        /// </summary>
        public ExportSQL exportsql;
        /// <summary>
        /// ConfigSrv form marked as public to be able to create new instance
        /// </summary>
        public ConfigSrv configsrv;
        /// <summary>
        /// Finalizar form marked as public to be able to create new instance
        /// </summary>
        public Finalizar finalizar;

        /// <summary>
        /// Get a FormManager instance
        /// </summary>
        /// <returns>FormManager instance</returns>
        public static FormManager GetInstance()
        {
            return _instance;
        }
        /// <summary>
        /// Load all the wizard forms
        /// </summary>
        public void LoadForms()
        {
            // Must run before GetNext, GetBack or CloseWarning, since every form field is null
            // until then. A second call replaces all the references, and navigation then compares
            // against the new instances only.
            closewarning = new CloseWarning();
            intro = new Intro();
            opciones = new Opciones();
            licencia = new Licencia();
            serial = new Serial();
            instalar = new Instalar();
            config = new Config();
            exportsql = new ExportSQL();
            configsrv = new ConfigSrv();
            finalizar = new Finalizar();
        }
        /// <summary>
        /// Get if ask for close the wizard
        /// </summary>
        /// <param name="frm">Form</param>
        /// <returns>follow with the wizard</returns>
        public bool CloseWarning(Form frm)
        {
            //Positioning
            FormManager.GetInstance().closewarning.Top = frm.Top + 25;
            // The dialog sits 25 px below the form's top edge and is centred horizontally on it.
            // For example, a form at Left 100 with Width 600 and a dialog Width of 300 gives a
            // Left of 100 + (600 - 300) / 2 = 250.
            FormManager.GetInstance().closewarning.Left = frm.Left + (frm.Width - FormManager.GetInstance().closewarning.Width) / 2;

            //Language
            FormManager.GetInstance().closewarning.lb_title.Text = Locale.CLOSEWARNING_MAINTEXT;
            FormManager.GetInstance().closewarning.lb_main.Text = Locale.CLOSEWARNING_LOWERTEXT;
            FormManager.GetInstance().closewarning.bt_ok.Text = Locale.OK;
            FormManager.GetInstance().closewarning.bt_cancel.Text = Locale.CANCEL;

            //Check
            if (FormManager.GetInstance().closewarning.ShowDialog(frm) == DialogResult.Yes)
            {
                CloseWizard(frm);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Close the wizard
        /// </summary>
        /// <param name="frm">Form</param>
        public void CloseWizard(Form frm)
        {
            // The form is hidden first so it disappears at once, before Application.Exit closes
            // the remaining forms.
            frm.Visible = false;
            Application.Exit();
        }
        /// <summary>
        /// Get the next form
        /// </summary>
        /// <param name="frm">Form</param>
        public void GetNext(Form frm)
        {
            // The checks compare frm by reference, so only one block matches each call. Coming
            // from intro with an editionID outside 1 to 6, nothing happens and intro stays
            // visible.
            if (frm == intro)
            {
                if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Personal)
                {
                    licencia.Owner = frm.Owner;
                    licencia.Left = frm.Left;
                    licencia.Top = frm.Top;
                    // The next form is shown before the current one is hidden, so a wizard window
                    // stays on screen throughout the swap.
                    licencia.Show();
                    frm.Hide();
                }
                else if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_SitioE1 || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Corporate)
                {
                    opciones.Owner = frm.Owner;
                    opciones.Left = frm.Left;
                    opciones.Top = frm.Top;
                    opciones.Show();
                    frm.Hide();
                }
                else if (GlobalParams.editionID == (int)GlobalParams.Edition.og_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.og_Full) //SAT Custom
                {
                    //Load SAT install wizard
                    licencia.Owner = frm.Owner;
                    licencia.Left = frm.Left;
                    licencia.Top = frm.Top;
                    licencia.Show();
                    frm.Hide();
                }
            }
            if (frm == opciones)
            {
                licencia.Owner = frm.Owner;
                licencia.Left = frm.Left;
                licencia.Top = frm.Top;
                licencia.Show();
                frm.Hide();
            }
            if (frm == licencia)
            {
                // Every editionID of 5 or more takes the SAT path, including values above 6.
                if (GlobalParams.editionID < (int)GlobalParams.Edition.og_Demo)
                {
                    // Editions 1 and 2 never show opciones, so here its radio buttons still hold
                    // the state they had when the form was created.
                    if (!opciones.rb_srvman.Checked)//SERVIDOR AUTO & CLIENTE
                    {
                        instalar.Owner = frm.Owner;
                        instalar.Left = frm.Left;
                        instalar.Top = frm.Top;
                        instalar.Show();
                        // DoInstall runs after instalar is shown, so the install screen is on
                        // screen while it works, and the licence form is hidden only once
                        // DoInstall returns.
                        instalar.DoInstall();
                        frm.Hide();
                    }
                    else //SERVIDOR MAN
                    {
                        exportsql.Owner = frm.Owner;
                        exportsql.Left = frm.Left;
                        exportsql.Top = frm.Top;
                        exportsql.Show();
                        frm.Hide();
                    }
                }
                else
                {
                    //SAT Custom
                    instalar.Owner = frm.Owner;
                    instalar.Left = frm.Left;
                    instalar.Top = frm.Top;
                    instalar.Show();
                    instalar.DoInstall();
                    frm.Hide();
                }
            }
            if (frm == instalar)
            {
                //Automático
                if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_SitioE1 || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Corporate)
                {
                    // If neither rb_srvauto nor rb_cli is checked, no form is shown and instalar
                    // stays visible.
                    if (opciones.rb_srvauto.Checked)
                    {
                        configsrv.Owner = frm.Owner;
                        configsrv.Left = frm.Left;
                        configsrv.Top = frm.Top;
                        configsrv.Show();
                        frm.Hide();
                    }
                    else if (opciones.rb_cli.Checked)
                    {
                        config.Owner = frm.Owner;
                        config.Left = frm.Left;
                        config.Top = frm.Top;
                        config.Show();
                        frm.Hide();
                    }
                }
                //Pro, Standard
                if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Personal)
                {
                    finalizar.Owner = frm.Owner;
                    finalizar.Left = frm.Left;
                    finalizar.Top = frm.Top;
                    finalizar.Show();
                    frm.Hide();
                }
                //SAT Custom
                if (GlobalParams.editionID == (int)GlobalParams.Edition.og_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.og_Full)
                {
                    //Load Finalizar form
                    finalizar.Owner = frm.Owner;
                    finalizar.Left = frm.Left;
                    finalizar.Top = frm.Top;
                    finalizar.Show();
                    frm.Hide();
                }
            }
            // The server configuration, SQL export and client configuration screens all end at
            // finalizar.
            if (frm == configsrv || frm == exportsql || frm == config)
            {
                finalizar.Owner = frm.Owner;
                finalizar.Left = frm.Left;
                finalizar.Top = frm.Top;
                finalizar.Show();
                frm.Hide();
            }
            // Finishing exits directly and does not ask for confirmation through CloseWarning.
            if (frm == finalizar)
            {
                CloseWizard(frm);
            }
        }
        /// <summary>
        /// Go back in the wizard flow
        /// </summary>
        /// <param name="frm">Form</param>
        public void GetBack(Form frm)
        {
            // Intro is the first screen, so there is nothing to go back to.
            if (frm == intro)
            {
                return;
            }
            if (frm == opciones)
            {
                // GetBack does not set Owner, so each form keeps the owner it was given when it
                // was first reached going forward.
                intro.Left = frm.Left;
                intro.Top = frm.Top;
                intro.Show();
                frm.Hide();
            }
            if (frm == licencia)
            {
                if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Personal)
                {
                    intro.Left = frm.Left;
                    intro.Top = frm.Top;
                    intro.Show();
                    frm.Hide();
                }
                else if (GlobalParams.editionID == (int)GlobalParams.Edition.asm_SitioE1 || GlobalParams.editionID == (int)GlobalParams.Edition.asm_Corporate)
                {
                    opciones.Left = frm.Left;
                    opciones.Top = frm.Top;
                    opciones.Show();
                    frm.Hide();
                }
                else if (GlobalParams.editionID == (int)GlobalParams.Edition.og_Demo || GlobalParams.editionID == (int)GlobalParams.Edition.og_Full) //SAT Custom
                {
                    intro.Left = frm.Left;
                    intro.Top = frm.Top;
                    intro.Show();
                    frm.Hide();
                }
            }
            // Neither GetNext nor GetBack moves to serial, so this step is not reached.
            if (frm == serial)
            {
                licencia.Left = frm.Left;
                licencia.Top = frm.Top;
                licencia.Show();
                frm.Hide();
            }
            // Going back from these screens shows licencia, the last page before them whose Back
            // is enabled (instalar's stays off); its Next leads on again.
            if (frm == exportsql || frm == configsrv || frm == config)
            {
                licencia.Left = frm.Left;
                licencia.Top = frm.Top;
                licencia.Show();
                frm.Hide();
            }
        }

    }

}
