namespace BriraVo
{
    partial class SplashScreen
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_version = new System.Windows.Forms.Label();
            this.lb_cp = new System.Windows.Forms.Label();
            this.lb_edition = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_name
            // 
            this.lb_name.Font = new System.Drawing.Font("Calibri", 23F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_name.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_name.Location = new System.Drawing.Point(121, 169);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(368, 50);
            this.lb_name.TabIndex = 4;
            this.lb_name.Text = "label1";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_version
            // 
            this.lb_version.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_version.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_version.Location = new System.Drawing.Point(202, 219);
            this.lb_version.Name = "lb_version";
            this.lb_version.Size = new System.Drawing.Size(276, 27);
            this.lb_version.TabIndex = 5;
            this.lb_version.Text = "label1";
            this.lb_version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_cp
            // 
            this.lb_cp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_cp.Location = new System.Drawing.Point(27, 307);
            this.lb_cp.Name = "lb_cp";
            this.lb_cp.Size = new System.Drawing.Size(470, 34);
            this.lb_cp.TabIndex = 6;
            this.lb_cp.Text = "label1";
            this.lb_cp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_cp.Click += new System.EventHandler(this.lb_cp_Click);
            // 
            // lb_edition
            // 
            this.lb_edition.Font = new System.Drawing.Font("Calibri", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_edition.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_edition.Location = new System.Drawing.Point(123, 9);
            this.lb_edition.Name = "lb_edition";
            this.lb_edition.Size = new System.Drawing.Size(368, 24);
            this.lb_edition.TabIndex = 7;
            this.lb_edition.Text = "label1";
            this.lb_edition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_edition.Visible = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(520, 350);
            this.ControlBox = false;
            this.Controls.Add(this.lb_edition);
            this.Controls.Add(this.lb_cp);
            this.Controls.Add(this.lb_version);
            this.Controls.Add(this.lb_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_version;
        private System.Windows.Forms.Label lb_cp;
        private System.Windows.Forms.Label lb_edition;
    }
}
