/*
 * A Windows Forms dialog, derived from Form_pai2, that keeps only one tab page, chosen by name
 * when it is built, and lets the user edit in-memory DataTables for a note item: import additions,
 * trailers, volumes with their seals, and the sum, formula, account and fuel tabs. The constructor
 * removes every other page, shows the given title and stores the sender in ObjetoEnviado, which
 * later becomes the item key of new addition rows. Add buttons create rows with default values,
 * some read from the shared Nt_02_00.nt_02_00 instance. A click in the first column of a grid asks
 * for confirmation and then deletes that grid's current row. Volumes and seals are linked by their
 * "item" column, so deleting a volume deletes its seals first, and the seal list stays filtered to
 * the current volume.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Meus_Controles;
using Npgsql;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using dataset;
using System.Security.Cryptography;
using Mestre;
using MessagingToolkit.QRCode.Codec;
using System.Net.Http;
using Mestre.classes;

namespace nota
{
    public partial class Nt_02_10 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Set only when the one kept page is tabVeiculos. It then holds the constructor's sender
        /// cast to DataRow.
        /// </summary>
        System.Data.DataRow drProduto;
        padrao.Re_05_00 re_05_00;

        /// <summary>
        /// tabVisivel must equal the Name of the page to keep. On the vehicles page, sender must be
        /// a DataRow or the cast below throws InvalidCastException. On the other pages it is kept
        /// only as ObjetoEnviado.
        /// </summary>
        public Nt_02_10(string tabVisivel, string titulo, object sender)
        {
            this.InitializeComponent();
            label_Controles.Text = titulo;

            // Enumerates a copy in an ArrayList because removing pages from TabPages while
            // enumerating it directly would break the enumerator. If tabVisivel matches no page
            // name, every page is removed and the dialog shows an empty tab control.
            foreach (TabPage tabpage in new System.Collections.ArrayList(this.tabGeral.TabPages))
            {
                if (tabpage .Name  != tabVisivel)
                    tabGeral.Controls.Remove(tabpage);
            }

            // This value is written into the "item" column of every addition row created by
            // btnAddAdicoes_Click, so all additions added here share the item passed in.
            ObjetoEnviado = sender;
            this.tabGeral.Visible = true;

            // Right-aligns the numeric columns: volume weights and count, the additions discount,
            // and the value column.
            pesoLDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            pesoBDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            qVolDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            vDescDIDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            valorDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Only the kept page is left, so SelectedTab is that page, and this test picks the
            // vehicles case.
            if (tabGeral.SelectedTab == tabVeiculos) drProduto = (DataRow)sender;

            // Needs cbFoperador to hold at least one item from the designer, or setting
            // SelectedIndex to 0 throws ArgumentOutOfRangeException. The two Text assignments
            // preset the UF and tax-regime filters of the sums tab.
            cbFoperador.SelectedIndex = 0;
            this.cbUFSoma.Text = "SP";
            this.cbRegimeTribSoma.Text = "0-Todos";
        }

        /// <summary>
        /// Refills dtContas from the contas table for the company id held in the application
        /// settings, keeping only rows whose situacao is 4, ordered by description.
        /// </summary>
        public void CarregarContas()
        {
            Mestre.classes.comandos_sql cs = new Mestre.classes.comandos_sql();
            // Rows are cleared first because Merge appends rows that have no key match. Without
            // the clear, each call would add the account list again.
            dtContas.Rows.Clear();
            // The company id is put straight into the SQL text. The descricao column is aliased to
            // conta, so merged rows fill the dtContas columns named auxiliar and conta.
            dtContas.Merge(cs.RetornaDataSet($"SELECT auxiliar, descricao as conta FROM contas WHERE  empresa_id = {Mestre.Properties.Settings.Default.SettingEmpresa} AND situacao = 4  ORDER BY descricao ").Tables[0], true);
        }

        /// <summary>
        /// Adds one import-addition row with empty manufacturer, "0,00" discount and "0" drawback
        /// values. Its item is ObjetoEnviado, which ties it to the item this dialog was opened for.
        /// </summary>
        private void btnAddAdicoes_Click(object sender, EventArgs e)
        {
            DataRow dr = this.dtAdicoesImp.NewRow();
            dr["cFabricante"] = "";
            dr["vDescDI"] = "0,00";
            dr["nDraw"] = "0";
            dr["item"] = ObjetoEnviado;
            this.dtAdicoesImp.Rows.Add(dr);
        }

        /// <summary>
        /// Column 0 acts as the delete column. The row is removed through the BindingSource's
        /// current DataRowView only after the user answers Yes.
        /// </summary>
        private void gridImportacao_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                if (DialogResult.Yes == MessageBox.Show("Deseja remover este item?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    ((DataRowView)this.bsAdicionais.Current).Delete();
        }

        /// <summary>
        /// Presets the trailer's UF to the "estado" of the first emitter row on the shared Nt_02_00
        /// form. That form's drEmitente must already hold at least one row, or indexing [0] fails.
        /// </summary>
        private void btnAddReboque_Click(object sender, EventArgs e)
        {
            DataRow dr = this.dtReboqueTransp.NewRow();
            dr["UF"] = Nt_02_00.nt_02_00.drEmitente[0]["estado"];
            this.dtReboqueTransp.Rows.Add(dr);
        }

        /// <summary>
        /// Same confirm-and-delete pattern as the additions grid, applied to the current trailer
        /// row.
        /// </summary>
        private void gridReboques_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                if (DialogResult.Yes == MessageBox.Show("Deseja remover este item?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    ((DataRowView)this.bsReboque.Current).Delete();
        }

        /// <summary>
        /// Starts a volume with count "0,00" and both net and gross weight set to the main form's
        /// total_peso. For example, a note totalling 12.5 produces a row with pesoL = pesoB = 12.5,
        /// which the user then adjusts.
        /// </summary>
        private void btnAddVolume_Click(object sender, EventArgs e)
        {
            DataRow dr = this.dtVolumes.NewRow();
            dr["qVol"] = "0,00";
            dr["pesoL"] = Nt_02_00.nt_02_00.total_peso;
            dr["pesoB"] = Nt_02_00.nt_02_00.total_peso;
            this.dtVolumes.Rows.Add(dr);
        }

        /// <summary>
        /// A seal belongs to the volume that is current in bsVolumes, so that volume's item value
        /// is copied into the new seal. It needs a current volume, because Current is null when the
        /// volumes list is empty. gridVolumes_CellClick enables this button only while the volumes
        /// grid has rows.
        /// </summary>
        private void btnAddLacre_Click(object sender, EventArgs e)
        {
            DataRow dr = this.dtLacre.NewRow();
            dr["item"] = ((DataRowView)this.bsVolumes.Current)["item"];
            this.dtLacre.Rows.Add(dr);
        }

        /// <summary>
        /// Every click on the volumes grid, delete or not, refreshes the seal button state and the
        /// seal filter, so the seal grid follows the selected volume.
        /// </summary>
        private void gridVolumes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {

                if (DialogResult.Yes == MessageBox.Show("Deseja remover este item?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    // Walks backwards because Delete on a row that was only added removes it from
                    // Rows at once, which would shift the indexes of rows not yet visited in a
                    // forward loop.
                    for (int ii = this.dtLacre.Rows.Count - 1; ii >= 0; ii--)
                    {
                        // Fields of rows already marked Deleted cannot be read without a
                        // DeletedRowInaccessibleException, so those rows are skipped.
                        if (this.dtLacre.Rows[ii].RowState == DataRowState.Deleted) continue;
                        int item = Convert.ToInt32(((DataRowView)this.bsVolumes.Current)["item"]);
                        // Deletes every seal of the volume about to be removed. For example, with
                        // the current volume's item at 3 and seal items [1, 3, 3], rows 2 and 1
                        // are deleted and row 0 stays.
                        if (Convert.ToInt32(this.dtLacre.Rows[ii]["item"]) == item)  this.dtLacre.Rows[ii].Delete();
                    }

                    ((DataRowView)this.bsVolumes.Current).Delete();
                }
            }
            // Taken after any deletion, so removing the last volume disables adding seals.
            this.btnAddLacre.Enabled = this.gridVolumes.Rows.Count > 0;
            // Limits the seal list to the current volume. For example, item 5 gives the filter
            // "item = 5". When no volumes remain, the filter keeps its previous value.
            if (bsVolumes.Count > 0)
                bsLacres.Filter = "item = " + ((DataRowView)this.bsVolumes.Current)["item"];
        }

        /// <summary>
        /// Removes only the selected seal after confirmation, and leaves its volume in place.
        /// </summary>
        private void gridLacres_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                if (DialogResult.Yes == MessageBox.Show("Deseja remover este item?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    ((DataRowView)this.bsLacres.Current).Delete();
        }

        /// <summary>
        /// Assigned from the constructor's sender. Field initializers run before the constructor
        /// body, so the null here is replaced before any handler can read it.
        /// </summary>
        private object ObjetoEnviado = null;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Eleven placeholder tokens, each starting with #, that name note and tax totals for the
        /// formulas tab.
        /// </summary>
        List<string> campos_formula = new List<string>()
        {"#TOTAL_PRODUTOS","#TOTAL_SERVICO","#TOTAL_NOTA","#VALOR_IPI","#BASE_ICMS_V",
        "#VALOR_ICMS_V","#BASE_ICMS_ST","#VALOR_ICMS_ST","#VALOR_ISS","#VALOR_PIS","#VALOR_COFINS"};
        /// <summary>
        /// Public, empty by default, so the owning code can read or set it.
        /// </summary>
        public string campo_enviado_dado = "";

        /// <summary>
        /// Holds every tab page. The constructor leaves only the page named by tabVisivel.
        /// </summary>
        private System.Windows.Forms.TabControl tabGeral;
        public Meus_Controles.Grid3 gridErros;
        private Meus_Controles.TextBox_global txtCMT;
        private System.Windows.Forms.ComboBox cbRestricao;
        private System.Windows.Forms.ComboBox cbTipoVeiculo;
        private Meus_Controles.TextBox_global txtSerial;
        private Meus_Controles.TextBox_global txtCapacidadeMaxima;
        private Meus_Controles.TextBox_global txtAnoFabricacao;
        private Meus_Controles.TextBox_global txtAnoModelo;
        public Meus_Controles.TextBox_Monetario txtPesoBruto;
        public Meus_Controles.TextBox_Monetario txtPesoLiquido;
        private Meus_Controles.TextBox_global txtDistanciaEixos;
        private System.Windows.Forms.ComboBox cbCondicaoVeiculo;
        private Meus_Controles.TextBox_global txtTipoPintura;
        private Meus_Controles.TextBox_global txtCilindradas;
        private Meus_Controles.TextBox_global txtPotenciaMotor;
        private System.Windows.Forms.ComboBox cbCorDenatran;
        private Meus_Controles.TextBox_global txtDescCorDenatram;
        private Meus_Controles.TextBox_global txtCodCor;
        private System.Windows.Forms.ComboBox cbEspecie;
        private System.Windows.Forms.ComboBox cbTipoCombustivel;
        private System.Windows.Forms.ComboBox cbTipoOperacao;
        public System.Windows.Forms.Label label22;
        private Meus_Controles.TextBox_global txtMarcaModelo;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbCondicaoVIN;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label9;
        private Meus_Controles.TextBox_global txtNumeroMotor;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label Chassi;
        public System.Windows.Forms.Label label_X;
        private Meus_Controles.TextBox_global txtChassi;
        /// <summary>
        /// The designer DataSet that holds this dialog's in-memory tables, such as additions,
        /// trailers, volumes and seals.
        /// </summary>
        public System.Data.DataSet dsManual;
        private System.Data.DataColumn dataColumn68;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn78;
        private System.Data.DataColumn dataColumn79;
        private System.Data.DataColumn dataColumn80;
        private System.Data.DataColumn dataColumn81;
        public Meus_Controles.Grid3 gridImportacaoAdicioanis;
        private System.Windows.Forms.DataGridViewImageColumn colExcImp;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAdicaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nSeqAdicCDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFabricanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vDescDIDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nDrawDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigo_produto;
        /// <summary>
        /// Current row source for deleting import additions in gridImportacao_CellClick.
        /// </summary>
        private System.Windows.Forms.BindingSource bsAdicionais;
        private System.Windows.Forms.ImageList imageList1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        public Meus_Controles.Button_2 btnAddAdicoes;
        public Meus_Controles.Button_2 btnAddReboque;
        public Meus_Controles.Grid3 gridReboques;
        /// <summary>
        /// Current row source for deleting trailers in gridReboques_CellClick.
        /// </summary>
        private System.Windows.Forms.BindingSource bsReboque;
        private System.Windows.Forms.BindingSource bsVeicTransp;
        private Meus_Controles.GroupBoxCustom gpReboques;
        private Meus_Controles.GroupBoxCustom gbVolumes;
        private Meus_Controles.GroupBoxCustom gbVeicTransp;
        private Meus_Controles.GroupBoxCustom gbLacres;
        public Meus_Controles.Button_2 btnAddLacre;
        public Meus_Controles.Grid3 gridVolumes;
        public Meus_Controles.Button_2 btnAddVolume;
        public Meus_Controles.Grid3 gridLacres;
        /// <summary>
        /// Its current row supplies the item for new seals, and its position drives the seal
        /// filter.
        /// </summary>
        private System.Windows.Forms.BindingSource bsVolumes;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn nLacreDataGridViewTextBoxColumn;
        /// <summary>
        /// Filtered by gridVolumes_CellClick to the current volume's item, so deleting here affects
        /// only that volume's seals.
        /// </summary>
        private System.Windows.Forms.BindingSource bsLacres;
        /// <summary>
        /// Together with tabVeiculos and tabVeicTransporte, one of the pages whose Name a caller
        /// can pass as tabVisivel.
        /// </summary>
        public System.Windows.Forms.TabPage tabAdicionaisImp;
        /// <summary>
        /// When this is the kept page, the constructor casts the sender to a DataRow into
        /// drProduto.
        /// </summary>
        public System.Windows.Forms.TabPage tabVeiculos;
        public System.Windows.Forms.TabPage tabVeicTransporte;
        /// <summary>
        /// Receives rows from btnAddAdicoes_Click, each keyed to ObjetoEnviado.
        /// </summary>
        public System.Data.DataTable dtAdicoesImp;
        public System.Data.DataTable dtVeiculoTransp;
        /// <summary>
        /// Receives rows from btnAddReboque_Click, with UF preset from the emitter.
        /// </summary>
        public System.Data.DataTable dtReboqueTransp;
        /// <summary>
        /// The parent table of dtLacre through the shared "item" column. Deleting a volume cascades
        /// by hand in gridVolumes_CellClick.
        /// </summary>
        public System.Data.DataTable dtVolumes;
        /// <summary>
        /// Seal rows whose item must match a volume's item to show under that volume.
        /// </summary>
        public System.Data.DataTable dtLacre;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn placaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn uFDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn rNTCDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn vagaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn balsaDataGridViewTextBoxColumn;
        /// <summary>
        /// Holds the picture-box and label pairs for DANFE, e-mail, SEFAZ, save, XML and
        /// validation.
        /// </summary>
        private System.Windows.Forms.TabPage tabCriaNota;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.PictureBox picDanfe;
        public System.Windows.Forms.PictureBox picEmail;
        public System.Windows.Forms.PictureBox picSefaz;
        public System.Windows.Forms.PictureBox picSalvar;
        public System.Windows.Forms.PictureBox pixXML;
        public System.Windows.Forms.PictureBox picValida;
        public System.Windows.Forms.Label lblDanfe;
        public System.Windows.Forms.Label lblEmail;
        public System.Windows.Forms.Label lblSefaz;
        public System.Windows.Forms.Label lblSalvar;
        public System.Windows.Forms.Label lblXML;
        public System.Windows.Forms.Label lblValida;
        public System.Windows.Forms.Label label23;
        /// <summary>
        /// The sums page, with CFOP, NCM and UF filter lists and the UF and regime combos preset by
        /// the constructor.
        /// </summary>
        private System.Windows.Forms.TabPage tabSomatoria;
        private System.Data.DataTable dtSomaCFOP;
        private System.Data.DataColumn dataColumn20;
        public System.Windows.Forms.Label label24;
        public Meus_Controles.Button_2 btnAddCFOP;
        private Meus_Controles.Grid3 gridSomaCFOPs;
        private System.Windows.Forms.BindingSource bsSomaCFOPs;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFOPDataGridViewTextBoxColumn;
        public Meus_Controles.TextBox_global txtCFOPs;
        private System.Windows.Forms.TabPage tabFormulas;
        /// <summary>
        /// Operator list for the formulas tab. The constructor selects its first entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cbFoperador;
        public System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtFormula;
        private Meus_Controles.Button_2 btnLimpar;
        private Meus_Controles.Button_2 btnParenteses;
        public System.Windows.Forms.Label lblCalculo;
        public System.Windows.Forms.Label label28;
        private Meus_Controles.TextBox_global txtNomeFormula;
        /// <summary>
        /// Defaults to "SP" in the constructor. Its Text is set directly, so the value need not
        /// match a list item.
        /// </summary>
        private System.Windows.Forms.ComboBox cbUFSoma;
        public System.Windows.Forms.Label label30;
        public Meus_Controles.Button_2 btnAddUF;
        private Meus_Controles.Grid3 gridSomaUF;
        public Meus_Controles.TextBox_global txtSomaNCM;
        public System.Windows.Forms.Label label29;
        public Meus_Controles.Button_2 btnAddNCM;
        private Meus_Controles.Grid3 gridSomaNCM;
        private System.Data.DataTable dtSomaNCM;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataTable dtSomaUF;
        private System.Data.DataColumn dataColumn22;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ufDataGridViewTextBoxColumn2;
        private System.Windows.Forms.BindingSource bsSomaUF;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ncmDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsSomaNCM;
        public Meus_Controles.TextBox_global txtNomeSomatoria;
        public System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cbRegimeTribSoma;
        public System.Windows.Forms.Label label32;
        /// <summary>
        /// Tree of formulas shown on the formulas page.
        /// </summary>
        private System.Windows.Forms.TreeView tvFormulas;
        private Meus_Controles.GroupBoxCustom groupBoxCustom1;
        private System.Windows.Forms.TabPage tabDados;
        private System.Windows.Forms.RadioButton rbExatamente;
        private System.Windows.Forms.RadioButton rbContem;
        private System.Windows.Forms.RadioButton tbTerminaCom;
        private System.Windows.Forms.RadioButton rbComecaCom;
        public System.Windows.Forms.Label lblDado;
        public Meus_Controles.TextBox_global txtDado;
        private Meus_Controles.GroupBoxCustom groupBoxCustom2;
        public Meus_Controles.Button_2 btnLocalizar;
        private Meus_Controles.GroupBoxCustom groupBoxCustom3;
        private Meus_Controles.GroupBoxCustom groupBoxCustom4;
        private System.Windows.Forms.RadioButton rbDiferente;
        public Meus_Controles.Button_2 btnAddNCMDest;
        public Meus_Controles.TextBox_global txtNCMDestino;
        public System.Windows.Forms.Label lblNCMDestino;
        public System.Windows.Forms.Label lblNCMOrigem;
        private Meus_Controles.GroupBoxCustom groupBoxCustom5;
        public Meus_Controles.Button_2 btnClonar;
        /// <summary>
        /// Destination list on the clone page, filled next to cbOperadorDestino and cbNCMOrigem.
        /// </summary>
        public System.Windows.Forms.ListBox lstDestino;
        public System.Windows.Forms.TabPage tabClonar;
        public Meus_Controles.Button_2 btnSalvaDados;
        public System.Windows.Forms.ComboBox cbOperadorDestino;
        public System.Windows.Forms.ComboBox cbNCMOrigem;
        public Meus_Controles.TextBox_Monetario txtValorCondicao;
        private System.Windows.Forms.ComboBox cbCondicao;
        public System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cbCampoCondicao;
        private Meus_Controles.GroupBoxCustom gbCondicoesFormula;
        public System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cbCampo2Condicao;
        private System.Windows.Forms.CheckBox ckValCondicao;
        public System.Windows.Forms.ComboBox cbCampoClonar;
        public System.Windows.Forms.Label label37;
        public System.Windows.Forms.Label lblOcorrencia;
        /// <summary>
        /// Backs gridCloneValores through bsClone, with field, value and original-value columns.
        /// </summary>
        private System.Data.DataTable dtCloneValor;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private Meus_Controles.Grid3 gridCloneValores;
        private System.Windows.Forms.CheckBox ckClonePadroes;
        public System.Windows.Forms.Label label25;
        private System.Data.DataColumn dataColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn campoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn originalDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsClone;
        public System.Windows.Forms.ComboBox cbTipoConta;
        /// <summary>
        /// Filled only by CarregarContas, which clears it before each merge. Its two columns
        /// receive auxiliar and conta.
        /// </summary>
        private System.Data.DataTable dtContas;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        public System.Windows.Forms.TabPage tabContas;
        public System.Windows.Forms.Label label26;
        public System.Windows.Forms.Label label38;
        public System.Windows.Forms.Label label33;
        public Meus_Controles.TextBox_global txtPlacaVeiculo;
        public Meus_Controles.TextBox_global txtRNTCVeiculo;
        public System.Windows.Forms.ComboBox cbUFVeicTransp;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        /// <summary>
        /// Count column of the volumes grid, right-aligned in the constructor and defaulted to
        /// "0,00" on new rows.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn qVolDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn espDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn marcaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nVolDataGridViewTextBoxColumn;
        /// <summary>
        /// Net and gross weight columns of the volumes grid. Both start at the main form's
        /// total_peso.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn pesoLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pesoBDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn2;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label label39;
        /// <summary>
        /// Fuel page with product code, ANP code and description, CST and authorization fields,
        /// plus the tax-value panels below.
        /// </summary>
        private System.Windows.Forms.TabPage tabCombustiveis;
        public System.Windows.Forms.Label label42;
        public Meus_Controles.TextBox_global txtCSTComb;
        public System.Windows.Forms.Label label41;
        public Meus_Controles.TextBox_global txtProdutoComb;
        public System.Windows.Forms.Label label40;
        public Meus_Controles.TextBox_global txtCodProdComb;
        public System.Windows.Forms.Label label44;
        public Meus_Controles.TextBox_global txtCodAutorizacao;
        public System.Windows.Forms.Label label43;
        public Meus_Controles.TextBox_global txtCodANP;
        public System.Windows.Forms.Label label45;
        public Meus_Controles.TextBox_global txtDescANP;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel pnCompras;
        private System.Windows.Forms.Label label84;
        public Meus_Controles.TextBox_Monetario txtValCID;
        private System.Windows.Forms.Label label48;
        public Meus_Controles.TextBox_Monetario txtAliqCid;
        private System.Windows.Forms.Label label47;
        public Meus_Controles.TextBox_Monetario txtBCCID;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Panel panel4;
        public Meus_Controles.TextBox_Monetario txtValPartilha;
        private System.Windows.Forms.Label label57;
        public Meus_Controles.TextBox_Monetario txtGasImp;
        private System.Windows.Forms.Label label51;
        public Meus_Controles.TextBox_Monetario txtPercGas;
        private System.Windows.Forms.Label label54;
        public Meus_Controles.TextBox_Monetario txtPerGLP;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// Panel with the per-quantity base and reduction fields. Its sub-panels, such as pnqBCMono
        /// or pnpRedAdRem, each wrap one label and input pair.
        /// </summary>
        private System.Windows.Forms.Panel pnAdhem;
        public Meus_Controles.TextBox_Monetario txtqBCMonoReten;
        public Meus_Controles.TextBox_Monetario txtqBCMono;
        public Meus_Controles.TextBox_Monetario txtpRedAdRem;
        private System.Windows.Forms.Label lblQtdTribRet;
        private System.Windows.Forms.Label lblQtdeTribAdRem;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Panel panel6;
        public Meus_Controles.TextBox_Monetario txtvICMSSTDest;
        public Meus_Controles.TextBox_Monetario txtvBCSTDest;
        public Meus_Controles.TextBox_Monetario txtvICMSSTRet;
        public Meus_Controles.TextBox_Monetario txtvBCSTRet;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        public Meus_Controles.TextBox_Monetario txtpst;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Panel panel7;
        public Meus_Controles.TextBox_Monetario txtValorSTRetFCP;
        private System.Windows.Forms.Label label70;
        public Meus_Controles.TextBox_Monetario txtPercSTRetFCP;
        private System.Windows.Forms.Label label71;
        public Meus_Controles.TextBox_Monetario txtBCSTRetFCP;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        public Meus_Controles.TextBox_Monetario txtvICMSSubstituto;
        private System.Windows.Forms.Label label69;
        public Meus_Controles.TextBox_Monetario txtqBCMonoDif;
        private System.Windows.Forms.Label lblQtdeTribDif;
        /// <summary>
        /// Reason combo for the reduction, shown with its label inside pnmotRedAdRem.
        /// </summary>
        public System.Windows.Forms.ComboBox cbmotRedAdRem;
        public System.Windows.Forms.Label lblMotivoAdRem;
        private System.Windows.Forms.Panel pnqBCMono;
        public Meus_Controles.TextBox_Monetario txtvICMSMono;
        private System.Windows.Forms.Label lblvICMSMono;
        public Meus_Controles.TextBox_Monetario txtadRemICMS;
        private System.Windows.Forms.Label lbladRemICMS;
        private System.Windows.Forms.Panel pnvICMSMonoReten;
        public Meus_Controles.TextBox_Monetario txtvICMSMonoReten;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel pnadRemICMSReten;
        public Meus_Controles.TextBox_Monetario txtadRemICMSReten;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel pnqBCMonoReten;
        private System.Windows.Forms.Panel pnvICMSMono;
        private System.Windows.Forms.Panel pnadRemICMS;
        private System.Windows.Forms.Panel pnpRedAdRem;
        private System.Windows.Forms.Panel pnmotRedAdRem;
        private System.Windows.Forms.Panel pnvICMSMonoDif;
        public Meus_Controles.TextBox_Monetario txtvICMSMonoDif;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel pnadRemICMSDif;
        public Meus_Controles.TextBox_Monetario txtadRemICMSDif;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel pnqBCMonoDif;
        private System.Windows.Forms.Panel pnvICMSMonoRet;
        public Meus_Controles.TextBox_Monetario txtvICMSMonoRet;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel pnadRemICMSRet;
        public Meus_Controles.TextBox_Monetario txtadRemICMSRet;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Panel pnqBCMonoRet;
        public Meus_Controles.TextBox_Monetario txtqBCMonoRet;
        private System.Windows.Forms.Label label52;
        public Meus_Controles.TextBox_Monetario txtpDif;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Panel pnpDif;
        private System.Windows.Forms.Panel pnvICMSMonoOp;
        public Meus_Controles.TextBox_Monetario txtvICMSMonoOp;
        private System.Windows.Forms.Label label75;
        /// <summary>
        /// Panel holding the IBS and CBS monophasic amounts, deferral and retention fields declared
        /// below.
        /// </summary>
        private System.Windows.Forms.Panel pnIBSCBS;
        private System.Windows.Forms.Label label80;
        public Meus_Controles.TextBox_Monetario txtvCBSMono;
        private System.Windows.Forms.Label label76;
        public Meus_Controles.TextBox_Monetario txtvIBSMono;
        private System.Windows.Forms.Label label77;
        public Meus_Controles.TextBox_Monetario txtadRemCBS;
        private System.Windows.Forms.Label label78;
        public Meus_Controles.TextBox_Monetario txtadRemIBSMono;
        private System.Windows.Forms.Label label79;
        public Meus_Controles.TextBox_Monetario txtvIBSMonoReten;
        private System.Windows.Forms.Label label85;
        public Meus_Controles.TextBox_Monetario txtadRemIBSREten;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label95;
        public Meus_Controles.TextBox_Monetario txtpDifCBS;
        private System.Windows.Forms.Label label92;
        public Meus_Controles.TextBox_Monetario txtvCBSMonoDif;
        public Meus_Controles.TextBox_Monetario txtvIBSMonoDif;
        public Meus_Controles.TextBox_Monetario txtpDifIBS;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        public Meus_Controles.TextBox_Monetario txtvCBSMonoReten;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        public Meus_Controles.TextBox_Monetario txtadRemCBSREten;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label99;
        public Meus_Controles.TextBox_Monetario txtVRetidaCBS;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label102;
        public Meus_Controles.TextBox_Monetario txtAdRemRetidaCBS;
        private System.Windows.Forms.Label label105;
        public Meus_Controles.TextBox_Monetario txtVRetidaIBS;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        public Meus_Controles.TextBox_Monetario txtAdRemRetidaIBS;
        public Meus_Controles.TextBox_Monetario txtQtdeRetida;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        public Meus_Controles.TextBox_Monetario txtQtdeRetencaoMonoIBS;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label109;
        public Meus_Controles.TextBox_Monetario txtQtdeMonofasica;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label112;
        /// <summary>
        /// The IBS and CBS monophasic total fields, grouped in pnTotalIBSCBS.
        /// </summary>
        public Meus_Controles.TextBox_Monetario txtvTotIBSMono;
        private System.Windows.Forms.Label label113;
        public Meus_Controles.TextBox_Monetario txtvTotCBSMono;
        private System.Windows.Forms.Label label114;
        /// <summary>
        /// Public panels, so code outside this class can reach these IBS and CBS groups directly.
        /// </summary>
        public System.Windows.Forms.Panel pnMonoRetencaoIBS;
        public System.Windows.Forms.Panel pnDiferimentoIBSCBS;
        public System.Windows.Forms.Panel pnMonoRetencaoCBS;
        public System.Windows.Forms.Panel pnMonoIBS;
        public System.Windows.Forms.Panel pnMonoCBS;
        public System.Windows.Forms.Panel pnCBSRetida;
        public System.Windows.Forms.Panel pnIBSRetida;
        public System.Windows.Forms.Panel pnQtdeIBSCBSRetida;
        public System.Windows.Forms.Panel pnQtdeIBSCBSRetencao;
        public System.Windows.Forms.Panel pnQtdeIBSCBSMono;
        public System.Windows.Forms.Panel pnTotalIBSCBS;
        public System.Windows.Forms.Label label86;
        /// <summary>
        /// Public text box for the tax classification code on the fuel page.
        /// </summary>
        public Meus_Controles.TextBox_global txtClassTrib;
        /// <summary>
        /// Public group panels for the retention, monophasic, deferral and retained-monophasic
        /// blocks. They are created by InitializeComponent, which the constructor calls first.
        /// </summary>
        public System.Windows.Forms.Panel pnGRetencaoMono;
        public System.Windows.Forms.Panel pnGMono;
        public System.Windows.Forms.Panel pnGMonoDiferimento;
        public System.Windows.Forms.Panel pnGRetMono;
    }
}
