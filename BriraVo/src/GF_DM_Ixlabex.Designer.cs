namespace BriraVo
{
    partial class GF_DM_Ixlabex
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_back = new System.Windows.Forms.Button();
            this.lb_title = new System.Windows.Forms.Label();
            this.lb_ftitle = new System.Windows.Forms.Label();
            this.lb_fdescr = new System.Windows.Forms.Label();
            this.lb_fdir = new System.Windows.Forms.Label();
            this.tb_ftitle = new System.Windows.Forms.TextBox();
            this.tb_fdescr = new System.Windows.Forms.TextBox();
            this.dt_date = new System.Windows.Forms.DateTimePicker();
            this.lb_date = new System.Windows.Forms.Label();
            this.lb_incl_corp = new System.Windows.Forms.Label();
            this.cb_incl_corp = new System.Windows.Forms.CheckBox();
            this.cb_id_len = new System.Windows.Forms.ComboBox();
            this.lb_id_len = new System.Windows.Forms.Label();
            this.tb_fdir = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // bt_cancel
            // 
            this.bt_cancel.Location = new System.Drawing.Point(224, 486);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(45, 45);
            this.bt_cancel.TabIndex = 8;
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_next
            // 
            this.bt_next.Location = new System.Drawing.Point(701, 486);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(45, 45);
            this.bt_next.TabIndex = 1;
            this.bt_next.UseVisualStyleBackColor = true;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // bt_back
            // 
            this.bt_back.Location = new System.Drawing.Point(620, 486);
            this.bt_back.Name = "bt_back";
            this.bt_back.Size = new System.Drawing.Size(45, 45);
            this.bt_back.TabIndex = 9;
            this.bt_back.UseVisualStyleBackColor = true;
            this.bt_back.Click += new System.EventHandler(this.bt_back_Click);
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_title.Location = new System.Drawing.Point(245, 50);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(485, 39);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "label1";
            // 
            // lb_ftitle
            // 
            this.lb_ftitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_ftitle.Location = new System.Drawing.Point(245, 117);
            this.lb_ftitle.Name = "lb_ftitle";
            this.lb_ftitle.Size = new System.Drawing.Size(135, 28);
            this.lb_ftitle.TabIndex = 0;
            this.lb_ftitle.Text = "label1";
            // 
            // lb_fdescr
            // 
            this.lb_fdescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_fdescr.Location = new System.Drawing.Point(245, 160);
            this.lb_fdescr.Name = "lb_fdescr";
            this.lb_fdescr.Size = new System.Drawing.Size(135, 28);
            this.lb_fdescr.TabIndex = 0;
            this.lb_fdescr.Text = "label1";
            // 
            // lb_fdir
            // 
            this.lb_fdir.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_fdir.Location = new System.Drawing.Point(245, 248);
            this.lb_fdir.Name = "lb_fdir";
            this.lb_fdir.Size = new System.Drawing.Size(135, 28);
            this.lb_fdir.TabIndex = 0;
            this.lb_fdir.Text = "label1";
            // 
            // tb_ftitle
            // 
            this.tb_ftitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ftitle.Location = new System.Drawing.Point(385, 114);
            this.tb_ftitle.Name = "tb_ftitle";
            this.tb_ftitle.Size = new System.Drawing.Size(344, 24);
            this.tb_ftitle.TabIndex = 2;
            // 
            // tb_fdescr
            // 
            this.tb_fdescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_fdescr.Location = new System.Drawing.Point(385, 157);
            this.tb_fdescr.Name = "tb_fdescr";
            this.tb_fdescr.Size = new System.Drawing.Size(344, 24);
            this.tb_fdescr.TabIndex = 3;
            // 
            // dt_date
            // 
            this.dt_date.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_date.CustomFormat = GF_Wizard.GF_Locale.GF_FIN_MAIN;
            this.dt_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_date.Location = new System.Drawing.Point(385, 198);
            this.dt_date.Name = "dt_date";
            this.dt_date.Size = new System.Drawing.Size(344, 24);
            this.dt_date.TabIndex = 4;
            // 
            // lb_date
            // 
            this.lb_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_date.Location = new System.Drawing.Point(245, 203);
            this.lb_date.Name = "lb_date";
            this.lb_date.Size = new System.Drawing.Size(135, 28);
            this.lb_date.TabIndex = 0;
            this.lb_date.Text = "label2";
            // 
            // lb_incl_corp
            // 
            this.lb_incl_corp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_incl_corp.Location = new System.Drawing.Point(279, 444);
            this.lb_incl_corp.Name = "lb_incl_corp";
            this.lb_incl_corp.Size = new System.Drawing.Size(454, 30);
            this.lb_incl_corp.TabIndex = 0;
            this.lb_incl_corp.Click += new System.EventHandler(this.lb_incl_corp_Click);
            // 
            // cb_incl_corp
            // 
            this.cb_incl_corp.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_incl_corp.Location = new System.Drawing.Point(243, 437);
            this.cb_incl_corp.Name = "cb_incl_corp";
            this.cb_incl_corp.Size = new System.Drawing.Size(30, 29);
            this.cb_incl_corp.TabIndex = 7;
            this.cb_incl_corp.UseVisualStyleBackColor = true;
            // 
            // cb_id_len
            // 
            this.cb_id_len.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_id_len.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_id_len.FormattingEnabled = true;
            this.cb_id_len.ItemHeight = 18;
            this.cb_id_len.Location = new System.Drawing.Point(385, 292);
            this.cb_id_len.Name = "cb_id_len";
            this.cb_id_len.Size = new System.Drawing.Size(344, 26);
            this.cb_id_len.TabIndex = 6;
            // 
            // lb_id_len
            // 
            this.lb_id_len.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lb_id_len.Location = new System.Drawing.Point(245, 295);
            this.lb_id_len.Name = "lb_id_len";
            this.lb_id_len.Size = new System.Drawing.Size(135, 28);
            this.lb_id_len.TabIndex = 0;
            this.lb_id_len.Text = "label2";
            // 
            // tb_fdir
            // 
            this.tb_fdir.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_fdir.Location = new System.Drawing.Point(385, 245);
            this.tb_fdir.Name = "tb_fdir";
            this.tb_fdir.Size = new System.Drawing.Size(344, 24);
            this.tb_fdir.TabIndex = 5;
            // 
            // GF_DM_Ixlabex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 544);
            this.Controls.Add(this.tb_fdir);
            this.Controls.Add(this.cb_id_len);
            this.Controls.Add(this.lb_id_len);
            this.Controls.Add(this.lb_incl_corp);
            this.Controls.Add(this.cb_incl_corp);
            this.Controls.Add(this.lb_date);
            this.Controls.Add(this.dt_date);
            this.Controls.Add(this.tb_fdescr);
            this.Controls.Add(this.tb_ftitle);
            this.Controls.Add(this.lb_fdir);
            this.Controls.Add(this.lb_fdescr);
            this.Controls.Add(this.lb_ftitle);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.bt_back);
            this.Controls.Add(this.bt_next);
            this.Controls.Add(this.bt_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GF_DM_Ixlabex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.GF_DM_Ixlabex_Load);
            this.MouseEnter += new System.EventHandler(this.GF_DM_Ixlabex_MouseEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GF_DM_Ixlabex_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_back;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label lb_ftitle;
        private System.Windows.Forms.Label lb_fdescr;
        private System.Windows.Forms.Label lb_fdir;
        private System.Windows.Forms.Label lb_date;
        public System.Windows.Forms.TextBox tb_ftitle;
        public System.Windows.Forms.TextBox tb_fdescr;
        public System.Windows.Forms.DateTimePicker dt_date;
        private System.Windows.Forms.Label lb_incl_corp;
        public System.Windows.Forms.CheckBox cb_incl_corp;
        public System.Windows.Forms.ComboBox cb_id_len;
        private System.Windows.Forms.Label lb_id_len;
        public System.Windows.Forms.TextBox tb_fdir;

    }
}
