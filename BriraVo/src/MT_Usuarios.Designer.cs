using System;
using System.Windows.Forms;

namespace BriraVo {
    partial class MT_Usuarios {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lb_sexo = new System.Windows.Forms.Label();
            this.cb_sexo = new System.Windows.Forms.ComboBox();
            this.dt_natalicio = new System.Windows.Forms.DateTimePicker();
            this.lb_natalicio = new System.Windows.Forms.Label();
            this.tx_a1 = new System.Windows.Forms.TextBox();
            this.lb_a1 = new System.Windows.Forms.Label();
            this.tx_n1 = new System.Windows.Forms.TextBox();
            this.lb_n1 = new System.Windows.Forms.Label();
            this.cb_idioma = new System.Windows.Forms.ComboBox();
            this.lb_idioma = new System.Windows.Forms.Label();
            this.tx_email = new System.Windows.Forms.TextBox();
            this.lb_email = new System.Windows.Forms.Label();
            this.tx_a2 = new System.Windows.Forms.TextBox();
            this.lb_a2 = new System.Windows.Forms.Label();
            this.tx_n2 = new System.Windows.Forms.TextBox();
            this.lb_n2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_sexo
            // 
            this.lb_sexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_sexo.Location = new System.Drawing.Point(38, 302);
            this.lb_sexo.Name = "lb_sexo";
            this.lb_sexo.Size = new System.Drawing.Size(247, 24);
            this.lb_sexo.TabIndex = 38;
            this.lb_sexo.Text = "label1";
            // 
            // cb_sexo
            // 
            this.cb_sexo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_sexo.FormattingEnabled = true;
            this.cb_sexo.Location = new System.Drawing.Point(291, 302);
            this.cb_sexo.Name = "cb_sexo";
            this.cb_sexo.Size = new System.Drawing.Size(258, 26);
            this.cb_sexo.TabIndex = 7;
            this.cb_sexo.SelectedIndexChanged += new System.EventHandler(this.cb_sexo_SelectedIndexChanged);
            // 
            // dt_natalicio
            // 
            this.dt_natalicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dt_natalicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_natalicio.Location = new System.Drawing.Point(291, 212);
            this.dt_natalicio.Name = "dt_natalicio";
            this.dt_natalicio.Size = new System.Drawing.Size(258, 24);
            this.dt_natalicio.TabIndex = 5;
            this.dt_natalicio.Value = new System.DateTime(2010, 11, 18, 0, 0, 0, 0);
            this.dt_natalicio.ValueChanged += new System.EventHandler(this.dt_natalicio_ValueChanged);
            // 
            // lb_natalicio
            // 
            this.lb_natalicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_natalicio.Location = new System.Drawing.Point(38, 212);
            this.lb_natalicio.Name = "lb_natalicio";
            this.lb_natalicio.Size = new System.Drawing.Size(247, 24);
            this.lb_natalicio.TabIndex = 37;
            this.lb_natalicio.Text = "label1";
            // 
            // tx_a1
            // 
            this.tx_a1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_a1.Location = new System.Drawing.Point(291, 122);
            this.tx_a1.Name = "tx_a1";
            this.tx_a1.Size = new System.Drawing.Size(258, 24);
            this.tx_a1.TabIndex = 3;
            this.tx_a1.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_a1
            // 
            this.lb_a1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_a1.Location = new System.Drawing.Point(38, 122);
            this.lb_a1.Name = "lb_a1";
            this.lb_a1.Size = new System.Drawing.Size(247, 24);
            this.lb_a1.TabIndex = 32;
            this.lb_a1.Text = "label1";
            // 
            // tx_n1
            // 
            this.tx_n1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_n1.Location = new System.Drawing.Point(291, 32);
            this.tx_n1.Name = "tx_n1";
            this.tx_n1.Size = new System.Drawing.Size(258, 24);
            this.tx_n1.TabIndex = 1;
            this.tx_n1.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_n1
            // 
            this.lb_n1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_n1.Location = new System.Drawing.Point(38, 32);
            this.lb_n1.Name = "lb_n1";
            this.lb_n1.Size = new System.Drawing.Size(247, 24);
            this.lb_n1.TabIndex = 30;
            this.lb_n1.Text = "label1";
            // 
            // cb_idioma
            // 
            this.cb_idioma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_idioma.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_idioma.FormattingEnabled = true;
            this.cb_idioma.Location = new System.Drawing.Point(291, 347);
            this.cb_idioma.Name = "cb_idioma";
            this.cb_idioma.Size = new System.Drawing.Size(258, 26);
            this.cb_idioma.TabIndex = 8;
            this.cb_idioma.SelectedIndexChanged += new System.EventHandler(this.cb_idioma_SelectedIndexChanged);
            // 
            // lb_idioma
            // 
            this.lb_idioma.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_idioma.Location = new System.Drawing.Point(38, 347);
            this.lb_idioma.Name = "lb_idioma";
            this.lb_idioma.Size = new System.Drawing.Size(247, 24);
            this.lb_idioma.TabIndex = 46;
            this.lb_idioma.Text = "label1";
            // 
            // tx_email
            // 
            this.tx_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_email.Location = new System.Drawing.Point(291, 257);
            this.tx_email.Name = "tx_email";
            this.tx_email.Size = new System.Drawing.Size(258, 24);
            this.tx_email.TabIndex = 6;
            this.tx_email.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_email
            // 
            this.lb_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_email.Location = new System.Drawing.Point(38, 257);
            this.lb_email.Name = "lb_email";
            this.lb_email.Size = new System.Drawing.Size(247, 24);
            this.lb_email.TabIndex = 45;
            this.lb_email.Text = "label1";
            // 
            // tx_a2
            // 
            this.tx_a2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_a2.Location = new System.Drawing.Point(291, 167);
            this.tx_a2.Name = "tx_a2";
            this.tx_a2.Size = new System.Drawing.Size(258, 24);
            this.tx_a2.TabIndex = 4;
            this.tx_a2.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_a2
            // 
            this.lb_a2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_a2.Location = new System.Drawing.Point(38, 167);
            this.lb_a2.Name = "lb_a2";
            this.lb_a2.Size = new System.Drawing.Size(247, 24);
            this.lb_a2.TabIndex = 43;
            this.lb_a2.Text = "label1";
            // 
            // tx_n2
            // 
            this.tx_n2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_n2.Location = new System.Drawing.Point(291, 77);
            this.tx_n2.Name = "tx_n2";
            this.tx_n2.Size = new System.Drawing.Size(258, 24);
            this.tx_n2.TabIndex = 2;
            this.tx_n2.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_n2
            // 
            this.lb_n2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_n2.Location = new System.Drawing.Point(38, 77);
            this.lb_n2.Name = "lb_n2";
            this.lb_n2.Size = new System.Drawing.Size(247, 24);
            this.lb_n2.TabIndex = 41;
            this.lb_n2.Text = "label1";
            // 
            // MT_Usuarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(608, 564);
            this.Controls.Add(this.cb_idioma);
            this.Controls.Add(this.lb_idioma);
            this.Controls.Add(this.tx_email);
            this.Controls.Add(this.lb_email);
            this.Controls.Add(this.tx_a2);
            this.Controls.Add(this.lb_a2);
            this.Controls.Add(this.tx_n2);
            this.Controls.Add(this.lb_n2);
            this.Controls.Add(this.lb_sexo);
            this.Controls.Add(this.cb_sexo);
            this.Controls.Add(this.dt_natalicio);
            this.Controls.Add(this.lb_natalicio);
            this.Controls.Add(this.tx_a1);
            this.Controls.Add(this.lb_a1);
            this.Controls.Add(this.tx_n1);
            this.Controls.Add(this.lb_n1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MT_Usuarios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MT_Users";
            this.Load += new System.EventHandler(this.MT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lb_sexo;
        public System.Windows.Forms.ComboBox cb_sexo;
        public System.Windows.Forms.DateTimePicker dt_natalicio;
        private System.Windows.Forms.Label lb_natalicio;
        public System.Windows.Forms.TextBox tx_a1;
        private System.Windows.Forms.Label lb_a1;
        public System.Windows.Forms.TextBox tx_n1;
        private System.Windows.Forms.Label lb_n1;
        public System.Windows.Forms.ComboBox cb_idioma;
        private System.Windows.Forms.Label lb_idioma;
        public System.Windows.Forms.TextBox tx_email;
        private System.Windows.Forms.Label lb_email;
        public System.Windows.Forms.TextBox tx_a2;
        private System.Windows.Forms.Label lb_a2;
        public System.Windows.Forms.TextBox tx_n2;
        private System.Windows.Forms.Label lb_n2;
    }
}
