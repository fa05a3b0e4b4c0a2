namespace Uninstall
{
	partial class Intro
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
			this.bt_next = new System.Windows.Forms.Button();
			this.bt_back = new System.Windows.Forms.Button();
			this.bt_cancel = new System.Windows.Forms.Button();
			this.lb_title = new System.Windows.Forms.Label();
			this.lb_sub = new System.Windows.Forms.Label();
			this.lb_maintitle = new System.Windows.Forms.Label();
			this.lb_main = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bt_next
			// 
			this.bt_next.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_next.Location = new System.Drawing.Point(383, 444);
			this.bt_next.Name = "bt_next";
			this.bt_next.Size = new System.Drawing.Size(123, 50);
			this.bt_next.TabIndex = 0;
			this.bt_next.Text = "button1";
			this.bt_next.UseVisualStyleBackColor = true;
			this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
			// 
			// bt_back
			// 
			this.bt_back.Enabled = false;
			this.bt_back.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_back.Location = new System.Drawing.Point(254, 444);
			this.bt_back.Name = "bt_back";
			this.bt_back.Size = new System.Drawing.Size(123, 50);
			this.bt_back.TabIndex = 1;
			this.bt_back.Text = "button1";
			this.bt_back.UseVisualStyleBackColor = true;
			this.bt_back.Click += new System.EventHandler(this.bt_back_Click);
			// 
			// bt_cancel
			// 
			this.bt_cancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_cancel.Location = new System.Drawing.Point(533, 444);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(123, 50);
			this.bt_cancel.TabIndex = 2;
			this.bt_cancel.Text = "button1";
			this.bt_cancel.UseVisualStyleBackColor = true;
			this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
			// 
			// lb_title
			// 
			this.lb_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_title.Location = new System.Drawing.Point(29, 21);
			this.lb_title.Name = "lb_title";
			this.lb_title.Size = new System.Drawing.Size(609, 23);
			this.lb_title.TabIndex = 3;
			this.lb_title.Text = "label1";
			// 
			// lb_sub
			// 
			this.lb_sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_sub.Location = new System.Drawing.Point(47, 53);
			this.lb_sub.Name = "lb_sub";
			this.lb_sub.Size = new System.Drawing.Size(591, 23);
			this.lb_sub.TabIndex = 4;
			this.lb_sub.Text = "label1";
			// 
			// lb_maintitle
			// 
			this.lb_maintitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_maintitle.Location = new System.Drawing.Point(50, 126);
			this.lb_maintitle.Name = "lb_maintitle";
			this.lb_maintitle.Size = new System.Drawing.Size(588, 77);
			this.lb_maintitle.TabIndex = 5;
			this.lb_maintitle.Text = "label1";
			// 
			// lb_main
			// 
			this.lb_main.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lb_main.Location = new System.Drawing.Point(52, 216);
			this.lb_main.Name = "lb_main";
			this.lb_main.Size = new System.Drawing.Size(588, 102);
			this.lb_main.TabIndex = 6;
			this.lb_main.Text = "label1";
			// 
			// Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(668, 506);
			this.Controls.Add(this.lb_main);
			this.Controls.Add(this.lb_maintitle);
			this.Controls.Add(this.lb_sub);
			this.Controls.Add(this.lb_title);
			this.Controls.Add(this.bt_cancel);
			this.Controls.Add(this.bt_back);
			this.Controls.Add(this.bt_next);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Intro";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Intro";
			this.Load += new System.EventHandler(this.Intro_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Intro_FormClosing);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button bt_next;
		private System.Windows.Forms.Button bt_back;
		private System.Windows.Forms.Button bt_cancel;
		private System.Windows.Forms.Label lb_title;
		private System.Windows.Forms.Label lb_sub;
		private System.Windows.Forms.Label lb_maintitle;
		private System.Windows.Forms.Label lb_main;
	}
}
