namespace Uninstall
{
	partial class SelLanguage
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelLanguage));
			this.lb_lang = new System.Windows.Forms.Label();
			this.cb_lang = new System.Windows.Forms.ComboBox();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lb_lang
			// 
			this.lb_lang.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_lang.Location = new System.Drawing.Point(62, 32);
			this.lb_lang.Name = "lb_lang";
			this.lb_lang.Size = new System.Drawing.Size(358, 23);
			this.lb_lang.TabIndex = 0;
			this.lb_lang.Text = "label1";
			// 
			// cb_lang
			// 
			this.cb_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_lang.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_lang.FormattingEnabled = true;
			this.cb_lang.Location = new System.Drawing.Point(65, 67);
			this.cb_lang.Name = "cb_lang";
			this.cb_lang.Size = new System.Drawing.Size(355, 26);
			this.cb_lang.TabIndex = 1;
			// 
			// bt_ok
			// 
			this.bt_ok.Location = new System.Drawing.Point(178, 131);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(103, 46);
			this.bt_ok.TabIndex = 2;
			this.bt_ok.Text = "button1";
			this.bt_ok.UseVisualStyleBackColor = true;
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// bt_cancel
			// 
			this.bt_cancel.Location = new System.Drawing.Point(317, 131);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(103, 46);
			this.bt_cancel.TabIndex = 3;
			this.bt_cancel.Text = "button1";
			this.bt_cancel.UseVisualStyleBackColor = true;
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// SelLanguage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 230);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.cb_lang);
			this.Controls.Add(this.lb_lang);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelLanguage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.SelLanguage_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lb_lang;
		private System.Windows.Forms.ComboBox cb_lang;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_cancel;
	}
}
