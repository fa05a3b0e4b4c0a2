/*
 * Shows and edits the corporation's name, address and phone held in corp_corporacion. On Load it
 * applies the skin and localized labels, then CargaCorp fills the three boxes from the table. Any
 * text change in a box calls GuardarTodo, which writes all three current values back through a
 * parameterized update. Each method opens its own ADODB connection from GlobalParams.ConnStr and
 * works inside a transaction.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


using ADODB;

using System.Drawing.Printing;


using DMSoft;

using AxAcroPDFLib;

namespace BriraVo
{
	public class MT_Corp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lb_nombre;
		private System.Windows.Forms.TextBox tx_nombre;
		private System.Windows.Forms.TextBox tx_direccion;
		private System.Windows.Forms.Label lb_direccion;
		private System.Windows.Forms.TextBox tx_fono;
		private System.Windows.Forms.Label lb_fono;


		public MT_Corp()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Labels get their GEN_Locale text before CargaCorp loads the data.
		/// </summary>
		private void MT_Load(object sender, System.EventArgs e)
		{

            SkinCrafter s = new SkinCrafter();

			s.SetCustomSkinWnd(this.Handle.ToInt32(), "MT_Background", false);
			
			lb_nombre.Text = GEN_Locale.MT_CORP_NOMBRE;
            lb_direccion.Text = GEN_Locale.MT_CORP_DIR;
            lb_fono.Text = GEN_Locale.MT_CORP_FONO;
		
			
			CargaCorp();
		}
		/// <summary>
		/// A static cursor makes RecordCount known right after Open; only the row current after
		/// Open is read, and an empty table leaves the boxes unchanged.
		/// </summary>
		private void CargaCorp()
		{
			Recordset rs = new ADODB.Recordset();
			Connection conn = new ADODB.Connection();
			string sql="";
			
			conn.Open(GlobalParams.ConnStr,null,null,0);
			conn.BeginTrans ();
			
			sql=""+
					"Select " + 
						"corp_id as ID, "  + 
						"corp_nombre as NOMBRE, "  + 
						"corp_direccion as DIR, "  +
						"corp_fono as FONO "+
						"from corp_corporacion;";

			
			rs.Open (sql,conn,CursorTypeEnum.adOpenStatic,LockTypeEnum.adLockOptimistic,-1);
			if(rs.RecordCount > 0)
			{
				long id = System.Convert.ToInt64(rs.Fields["ID"].Value);
				// A field is copied only when its ActualSize is above zero, so an empty value
				// leaves the box as it is.
				if(rs.Fields["NOMBRE"].ActualSize > 0)
				{
					tx_nombre.Text = rs.Fields["NOMBRE"].Value.ToString();
				}

				if(rs.Fields["DIR"].ActualSize > 0)
				{
					tx_direccion.Text = rs.Fields["DIR"].Value.ToString();
				}

                if (rs.Fields["FONO"].ActualSize > 0)
				{
					tx_fono.Text = rs.Fields["FONO"].Value.ToString();
				}
			}
			
			rs.Close ();
			// The transaction holds only a read and is committed before the connection closes.
			conn.CommitTrans ();
			conn.Close ();

		}

		/// <summary>
		/// The update has no WHERE clause, so the three values are written to every row of
		/// corp_corporacion.
		/// </summary>
		private void GuardarTodo()
		{
			Recordset rs = new ADODB.Recordset();
			Command cmd = new ADODB.Command();
			Connection conn = new ADODB.Connection();
			object recs=System.Type.Missing;				
			string sql="";
			
			conn.Open(GlobalParams.ConnStr,null,null,0);
			conn.BeginTrans ();
			
				sql =sql+ "update corp_corporacion set ";
                sql = sql + "corp_nombre = ?, ";
				sql = sql + "corp_direccion = ?, ";
                sql = sql + "corp_fono = ?; ";

			//Tenemos todo el query armado, ejecutamos
			cmd.ActiveConnection  = conn;                            
			cmd.CommandText = sql;
			// The ? markers bind by position, so parameters are appended in nombre, direccion,
			// fono order. Size is the text length with a floor of 1, since an empty box still
			// needs a positive size: "" gives 1, "Calle 12" gives 8.
			cmd.Parameters.Append(cmd.CreateParameter("nombre", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, tx_nombre.Text.Length), tx_nombre.Text));
			cmd.Parameters.Append(cmd.CreateParameter("direccion", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, tx_direccion.Text.Length), tx_direccion.Text));
			cmd.Parameters.Append(cmd.CreateParameter("fono", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, tx_fono.Text.Length), tx_fono.Text));
			// recs receives the affected-row count, and passing Type.Missing as the parameter
			// array makes Execute use the appended Parameters.
			cmd.Execute(out recs,ref recs,0);         
            
			conn.CommitTrans ();
			conn.Close ();

		}
		/// <summary>
		/// Wired to TextChanged of all three boxes, so each keystroke saves every field at once.
		/// </summary>
		private void tx_gen_TextChanged(object sender, System.EventArgs e)
		{
			GuardarTodo();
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
            this.lb_nombre = new System.Windows.Forms.Label();
            this.tx_nombre = new System.Windows.Forms.TextBox();
            this.tx_direccion = new System.Windows.Forms.TextBox();
            this.lb_direccion = new System.Windows.Forms.Label();
            this.tx_fono = new System.Windows.Forms.TextBox();
            this.lb_fono = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_nombre
            // 
            this.lb_nombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_nombre.Location = new System.Drawing.Point(34, 35);
            this.lb_nombre.Name = "lb_nombre";
            this.lb_nombre.Size = new System.Drawing.Size(162, 24);
            this.lb_nombre.TabIndex = 0;
            this.lb_nombre.Text = "label1";
            // 
            // tx_nombre
            // 
            this.tx_nombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_nombre.Location = new System.Drawing.Point(222, 35);
            this.tx_nombre.Name = "tx_nombre";
            this.tx_nombre.Size = new System.Drawing.Size(262, 24);
            this.tx_nombre.TabIndex = 1;
            this.tx_nombre.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // tx_direccion
            // 
            this.tx_direccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_direccion.Location = new System.Drawing.Point(222, 78);
            this.tx_direccion.Name = "tx_direccion";
            this.tx_direccion.Size = new System.Drawing.Size(262, 24);
            this.tx_direccion.TabIndex = 2;
            this.tx_direccion.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_direccion
            // 
            this.lb_direccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_direccion.Location = new System.Drawing.Point(34, 78);
            this.lb_direccion.Name = "lb_direccion";
            this.lb_direccion.Size = new System.Drawing.Size(162, 24);
            this.lb_direccion.TabIndex = 2;
            this.lb_direccion.Text = "label1";
            // 
            // tx_fono
            // 
            this.tx_fono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tx_fono.Location = new System.Drawing.Point(222, 123);
            this.tx_fono.Name = "tx_fono";
            this.tx_fono.Size = new System.Drawing.Size(262, 24);
            this.tx_fono.TabIndex = 3;
            this.tx_fono.TextChanged += new System.EventHandler(this.tx_gen_TextChanged);
            // 
            // lb_fono
            // 
            this.lb_fono.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_fono.Location = new System.Drawing.Point(34, 123);
            this.lb_fono.Name = "lb_fono";
            this.lb_fono.Size = new System.Drawing.Size(162, 24);
            this.lb_fono.TabIndex = 4;
            this.lb_fono.Text = "label1";
            // 
            // MT_Corp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(608, 564);
            this.Controls.Add(this.tx_fono);
            this.Controls.Add(this.lb_fono);
            this.Controls.Add(this.tx_direccion);
            this.Controls.Add(this.lb_direccion);
            this.Controls.Add(this.tx_nombre);
            this.Controls.Add(this.lb_nombre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MT_Corp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MT_Users";
            this.Load += new System.EventHandler(this.MT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
