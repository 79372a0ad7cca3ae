/*
 * Shows and saves four settings from one semicolon-separated string: manual taxes flag, ISS
 * retained choice, load files flag and expense id. The constructor first merges the expense table
 * from Ns_05_00.ns_05_00 into dtDespesa, which fills combDespesa. It then reads the fields by
 * position. The save handler joins the same four fields in the same order and writes them to item
 * 122 for the company id taken from settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    public class Ns_05_01 : Meus_Controles.Form_pai3
    {
        public CheckBox ckCalculosManuais;
        public ComboBox combISSRetido;
        private Label label19;
        public Meus_Controles.BotaoGrad2 btnSalvarPar;
        public CheckBox ckCarregarArquivos;
        public ComboBox combDespesa;
        private Label label30;
        public DataSet ds;
        private DataColumn dataColumn14;
        private DataColumn dataColumn16;
        public DataTable dtDespesa;

        //Variaveis de comandos sql e banco de dados
        Mestre.classes.comandos_sql ConsultaSQL = new Mestre.classes.comandos_sql();
        /// <summary>
        /// Read once when the form is built, so saving always targets the company set at that
        /// moment.
        /// </summary>
        int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;

        private System.ComponentModel.IContainer components = null;

        public Ns_05_01(string parametros_gerais)
        {
            InitializeComponent();

            // Popular combDespesa
            dtDespesa.Merge(Ns_05_00.ns_05_00.dtDespesa, true, MissingSchemaAction.Add);

            // For example, "True;SIM;False;12" gives four parts; a shorter string makes the later
            // indexes throw, and the catch blocks below turn that into defaults.
            string[] paramsComoArray = parametros_gerais.Split(';');

            try {
                ckCalculosManuais.Checked = Convert.ToBoolean(paramsComoArray[0]);
            } catch {
                // A missing or non-boolean first field falls back to checked.
                ckCalculosManuais.Checked = true;
            }

            try
            {
                combISSRetido.Text = paramsComoArray[1];
            }
            catch
            {
                // Index 1 is "NÃO", used when the second field is missing.
                combISSRetido.SelectedIndex = 1;
            }

            try
            {
                ckCarregarArquivos.Checked = Convert.ToBoolean(paramsComoArray[2]);
            }
            catch
            {
                // A missing or non-boolean third field falls back to checked.
                ckCarregarArquivos.Checked = true;
            }

            try
            {
                // Matched against the long "auxiliar" column; a missing or unmatched id leaves the
                // combo at its first row.
                // As a long, the type of the auxiliar column: Mono does not match a string here; and
                // Mono binds the combo to its list only when the form is created, unless bound here.
                combDespesa.BindingContext = BindingContext;
                combDespesa.SelectedValue = Convert.ToInt64(paramsComoArray[3]);
            }
            catch
            {
                // Noop
            }

        }
  
        private void btnSalvarPar_Click(object sender, EventArgs e)
        {
            // The order here must match indexes 0 to 3 read by the constructor.
            var novosParametros = new List<string>();

            novosParametros.Add(ckCalculosManuais.Checked.ToString());
            novosParametros.Add(combISSRetido.Text);
            novosParametros.Add(ckCarregarArquivos.Checked.ToString());
            // With no selected expense, Convert.ToString gives an empty string, which
            // Convert.ToInt64 rejects on the next load, leaving the first row selected.
            novosParametros.Add(Convert.ToString(combDespesa.SelectedValue));

            // Single quotes in the joined values are doubled so they stay inside the quoted SQL
            // text.
            long linhaParametroSalvo = ConsultaSQL.RetornaUpdate(
                @"UPDATE empresa_parametro  SET campo_string = '" + String.Join(";", novosParametros).Replace("'", "''") +
                @"' WHERE item = 122 AND empresa_id = " + Empresa.ToString()
            );

            // Above zero counts as saved and closes the form; otherwise the form stays open with
            // the values kept.
            if (linhaParametroSalvo > 0)
            {
                    MessageBox.Show("Parâmetros salvos com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
            }
            else
            {
                MessageBox.Show("Erro ao salvar dados", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds btnSalvarPar, so that button is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_05_01));
            this.ckCalculosManuais = new System.Windows.Forms.CheckBox();
            this.combISSRetido = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnSalvarPar = new Meus_Controles.BotaoGrad2(this.components);
            this.ckCarregarArquivos = new System.Windows.Forms.CheckBox();
            this.combDespesa = new System.Windows.Forms.ComboBox();
            this.ds = new System.Data.DataSet();
            this.dtDespesa = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.label30 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDespesa)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(135, 18);
            this.label_Controles.Text = "PARÂMETROS NFSe";
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(313, 45);
            // 
            // ckCalculosManuais
            // 
            this.ckCalculosManuais.AutoSize = true;
            this.ckCalculosManuais.BackColor = System.Drawing.Color.Transparent;
            this.ckCalculosManuais.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCalculosManuais.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckCalculosManuais.Location = new System.Drawing.Point(16, 75);
            this.ckCalculosManuais.Name = "ckCalculosManuais";
            this.ckCalculosManuais.Size = new System.Drawing.Size(258, 17);
            this.ckCalculosManuais.TabIndex = 237;
            this.ckCalculosManuais.Text = "Impostos informados manualmente";
            this.ckCalculosManuais.UseVisualStyleBackColor = false;
            // 
            // combISSRetido
            // 
            this.combISSRetido.BackColor = System.Drawing.Color.Gainsboro;
            this.combISSRetido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combISSRetido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combISSRetido.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combISSRetido.ForeColor = System.Drawing.Color.Firebrick;
            this.combISSRetido.FormattingEnabled = true;
            this.combISSRetido.Items.AddRange(new object[] {
            "SIM",
            "NÃO"});
            this.combISSRetido.Location = new System.Drawing.Point(15, 157);
            this.combISSRetido.Name = "combISSRetido";
            this.combISSRetido.Size = new System.Drawing.Size(163, 21);
            this.combISSRetido.TabIndex = 238;
            this.combISSRetido.Tag = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label19.Location = new System.Drawing.Point(13, 141);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 239;
            this.label19.Text = "ISS Retido";
            // 
            // btnSalvarPar
            // 
            this.btnSalvarPar.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSalvarPar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalvarPar.BackgroundImage")));
            this.btnSalvarPar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalvarPar.CorClique = System.Drawing.Color.LightYellow;
            this.btnSalvarPar.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnSalvarPar.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnSalvarPar.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnSalvarPar.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnSalvarPar.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnSalvarPar.Degrade = true;
            this.btnSalvarPar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvarPar.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSalvarPar.ForeColor = System.Drawing.Color.White;
            this.btnSalvarPar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvarPar.Image")));
            this.btnSalvarPar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvarPar.Location = new System.Drawing.Point(69, 254);
            this.btnSalvarPar.Name = "btnSalvarPar";
            this.btnSalvarPar.Size = new System.Drawing.Size(147, 29);
            this.btnSalvarPar.TabIndex = 4044;
            this.btnSalvarPar.Text = "Salvar Parâmetros";
            this.btnSalvarPar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvarPar.UseVisualStyleBackColor = false;
            this.btnSalvarPar.Click += new System.EventHandler(this.btnSalvarPar_Click);
            // 
            // ckCarregarArquivos
            // 
            this.ckCarregarArquivos.AutoSize = true;
            this.ckCarregarArquivos.BackColor = System.Drawing.Color.Transparent;
            this.ckCarregarArquivos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCarregarArquivos.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckCarregarArquivos.Location = new System.Drawing.Point(16, 98);
            this.ckCarregarArquivos.Name = "ckCarregarArquivos";
            this.ckCarregarArquivos.Size = new System.Drawing.Size(284, 17);
            this.ckCarregarArquivos.TabIndex = 4045;
            this.ckCarregarArquivos.Text = "Mostrar notas emitidas contra seu CNPJ";
            this.ckCarregarArquivos.UseVisualStyleBackColor = false;
            // 
            // combDespesa
            // 
            this.combDespesa.BackColor = System.Drawing.Color.Gainsboro;
            this.combDespesa.DataSource = this.dtDespesa;
            this.combDespesa.DisplayMember = "descricao";
            this.combDespesa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combDespesa.DropDownWidth = 400;
            this.combDespesa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combDespesa.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combDespesa.ForeColor = System.Drawing.Color.Firebrick;
            this.combDespesa.FormattingEnabled = true;
            this.combDespesa.Location = new System.Drawing.Point(16, 207);
            this.combDespesa.Name = "combDespesa";
            this.combDespesa.Size = new System.Drawing.Size(284, 21);
            this.combDespesa.TabIndex = 4046;
            this.combDespesa.ValueMember = "auxiliar";
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.EnforceConstraints = false;
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtDespesa});
            // 
            // dtDespesa
            // 
            this.dtDespesa.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn16});
            this.dtDespesa.TableName = "dtDespesa";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "auxiliar";
            this.dataColumn14.DataType = typeof(long);
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "descricao";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label30.Location = new System.Drawing.Point(17, 188);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 16);
            this.label30.TabIndex = 4047;
            this.label30.Text = "Despesa:";
            // 
            // Ns_05_01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 303);
            this.Controls.Add(this.combDespesa);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.ckCarregarArquivos);
            this.Controls.Add(this.btnSalvarPar);
            this.Controls.Add(this.combISSRetido);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.ckCalculosManuais);
            this.Name = "Ns_05_01";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pic_info, 0);
            this.Controls.SetChildIndex(this.ckCalculosManuais, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.combISSRetido, 0);
            this.Controls.SetChildIndex(this.btnSalvarPar, 0);
            this.Controls.SetChildIndex(this.ckCarregarArquivos, 0);
            this.Controls.SetChildIndex(this.label30, 0);
            this.Controls.SetChildIndex(this.combDespesa, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDespesa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
