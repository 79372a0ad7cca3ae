/*
 * A Windows Forms screen that shows tax rates and amounts, financial account lists and the issuing
 * company's data, with grids for finance and tax entries. The constructor sizes and centres the
 * form against the main window and publishes the instance through a static field. Three loaders
 * read the database for the company id taken from application settings: CarregaDadosEmpresa
 * fetches the issuer row, and CarregaImposto and CarregaDespesa refill the account tables behind
 * the tax and expense choices. An item search form, Re_05_00, calls back through its grid events,
 * and a chosen item fills the item and service code boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre;
using Mestre.classes;
using Meus_Controles;
using padrao;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Xml.Schema;
using CrystalDecisions.Shared;
using System.Linq;

using MessagingToolkit.QRCode.Codec;
using CrystalDecisions.CrystalReports.Engine;

using financeiro;
using System.Security.Policy;

namespace nota
{
    public partial class Ns_05_00 : Form_pai3
    {
        /// <summary>
        /// The constructor assigns this, so other code reaches the most recently built instance
        /// through it; a second instance replaces the first here.
        /// </summary>
        public static Ns_05_00 ns_05_00;
        public DataTable dtNFSe = new DataTable();
        public Ge_63_00 ge_63_00;
        /// <summary>
        /// Set by gridbusca_DoubleClick to the search grid's parent form. gridbusca_PreviewKeyDown
        /// reads grid31 through this field, so it needs a double-click to have set it first.
        /// </summary>
        Re_05_00 re_05_00;
        /// <summary>
        /// Read once per instance from application settings; both loaders and CarregaDadosEmpresa
        /// build the company filter of their SQL by concatenating this integer.
        /// </summary>
        int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        public DataTable dtParametros = new DataTable();
        public string CodigoAtual;
        /// <summary>
        /// Runs the queries of CarregaImposto and CarregaDespesa; each takes Tables[0] of the
        /// returned DataSet.
        /// </summary>
        comandos_sql ConsultaSQL = new comandos_sql();
        public int caixa_id = 0;
        int numero_RPS = 0;
        public int auxiliar_de_credito = 0;
        public int auxiliar_de_caixa = 0;
        public int auxiliar_de_despesa = 0;
        public int auxiliar_credito_imposto = 0;
        string conta_credito_imposto = "";
        public string conta_credito = "";
        public string conta_caixa = "";
        public string conta_despesa = "";
        public string StrSQL = "";
        DataTable dtBkfinanceiro = new DataTable();
        Boolean tem_dinheiro = false;
        string DataEmissao = "";
        int caixaid = 0;
        int NumeroComum1 = 0;
        public int conta_financeira = 0;
        public Int64 conta_despesa_padrao = 0;

        private string parametros_contas = "",parametros_gerais = "";
        private DataTable dtCt = new DataTable();
        public DataTable dtCentroCusto = new DataTable();
        public DataTable dtCentroFinal = new DataTable();
        private DataTable dtDiv = new DataTable();

        /// <summary>
        /// Stays null until CarregaDadosEmpresa finds a row, and keeps its earlier value when a
        /// later call finds none, so readers must allow for null.
        /// </summary>
        public DataRow drEmitente = null;

        private System.ComponentModel.IContainer components = null;

        private Panel panel3;
        private Label label18;
        private Label label17;
        private Label lblSituacao;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label3;
        private Label lblOutrosDados;
        private Panel panel4;
        private Label lblDescricaoServico;
        private Panel panel5;
        private Panel panel6;
        public TextBox_Monetario txtAliquotaCSLL;
        public TextBox_Monetario txtAliquotaCofins;
        public TextBox_Monetario txtAliquotaPIS;
        public TextBox_Monetario txtAliquotaInss;
        public TextBox_Monetario txtAliquotaIRRF;
        public TextBox_Monetario txtAliquotaISS;
        public TextBox_Monetario txtValorISS;
        public TextBox_Monetario txtValorCSLL;
        public TextBox_Monetario txtValorCofins;
        public TextBox_Monetario txtValorPIS;
        public TextBox_Monetario txtValorINSS;
        public TextBox_Monetario txtValorIRRF;
        public TextBox_Monetario txtTotalPagar;
        public TextBox_Monetario txtOutrasRetencoes;
        public TextBox_Monetario txtValorISSRetido;
        public TextBox_Monetario txtDeducao;
        public ComboBox combISSRetido;
        public TextBox_Monetario txtBaseCalculo;
        public TextBox_Monetario txtValorLiquido;
        public TextBox_Monetario txtDescCondicionado;
        public TextBox_Monetario txtTotalServico;
        public TextBox_Monetario txtDescIncondicionado;
        private Label label_valor_iss_retido;
        private Label label29;
        private Label label19;
        private Label label_outras_retencoes;
        private Label label_deducao;
        private Label label_base_calculo;
        private Label label_valor_liquido;
        private Label label_des_condicionado;
        private Label label_desc_incondicionado;
        private Label label_total_servico;
        private Label label_iss;
        private Label label_csll;
        private Label label_cofins;
        private Label label_pis;
        private Label label_inss;
        private Label label_irrf;
        private Label lblImpostosTotais;
        private Panel panel7;
        private Label lblFinanceiro;
        private Panel pnDadosGerais;
        private Label label20;
        private ToolStrip toolStrip1;
        private ToolStripButton btnNovaNFSe;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnEstornarNFSe;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnCancelarNFSe;
        private Label label21;
        public DataSet ds;
        public DataTable dtFinanceiro;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private BotaoGrad2 btnDefinirFinanceiro;
        public BindingSource bsFinanceiro;
        private DataTable dtCidades;
        private DataColumn dataColumn4;
        private DataTable dtEstados;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private Label label22;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        public TextBox txtDescricaoServico;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private ToolStripSeparator toolStripSeparator4;
        public ToolStripButton btnImprimirNFSe;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn16;
        private Label label30;
        public ComboBox combCidade;
        public ComboBox combUF;
        public DateTimePicker dataEmissaoCompetencia;
        public ToolStripButton btnSalvarNFSe;
        public TextBox_global txtCodigoAtividade;
        public TextBox_global txtCodigoServico;
        public TextBox_global txtNSerie;
        public TextBox_global txtNNFSe;
        public TextBox_global txtNRPS;
        public ComboBox combDespesa;
        private Panel pnIntegra;
        private Label label31;
        private BindingSource bsImporta;
        public Meus_Controles.Grid3 gridNotas;
        private DataGridViewButtonColumn colNota;
        private DataGridViewTextBoxColumn emissaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn empresa_id;
        private DataGridViewTextBoxColumn nome;
        private PictureBox picFechaPn;
        private DataTable dtXML;
        private DataColumn dataColumn15;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataTable dtCorrente;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private ToolTip toolTip1;
        public TextBox_global txtPedidoNF;
        private Label label33;
        private Panel panel8;
        private Panel pnConsultas;
        public TextBox_global txtPedido;
        private Label label32;
        public TextBox_global txtPesqNFs;
        public TextBox_global txtPesqRPS;
        public BotaoGrad2 btnLocalizaRPS;
        private Label label143;
        private Label label28;
        private DataTable dtImposto;
        private DataColumn dataColumn23;
        private DataColumn dataColumn26;
        private Label label39;
        private Panel panel2;
        public Label lblRegimeTributario;
        private Label label12;
        public BotaoGrad2 btnPesquisarPrestador;
        public Label lblCidadePrestador;
        private Label label11;
        public Label lblUFPrestador;
        private Label label10;
        public Label lblBairroPrestador;
        private Label label9;
        public Label lblComplementoPrestador;
        private Label label8;
        public Label lblNImovelPrestador;
        private Label label6;
        public Label lblEnderecoPrestador;
        private Label label7;
        public Label lblCEPPrestador;
        private Label label5;
        public Label lblRazaoSocialPrestador;
        private Label label4;
        public Label lblIMPrestador;
        private Label label2;
        public Label lblCNPJCPFPrestador;
        private Label label1;
        private Label lblDadosEmitente;
        public BotaoGrad2 btnPesquisaServico;
        private Label label41;
        public TextBox_global txtCodigoItem;
        private Label label42;
        private Label label43;
        public CheckBox ckCalculosManuais;
        private TabControl tabControl1;
        private TabPage tabPage1;
        public Meus_Controles.Grid3 gridFinanceiro;
        private DataGridViewTextBoxColumn parcelaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn banco;
        private DataGridViewTextBoxColumn agencia;
        private DataGridViewTextBoxColumn conta;
        private DataGridViewTextBoxColumn cheque;
        private DataGridViewTextBoxColumn vencimentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn nome_conta;
        private DataGridViewTextBoxColumn colTpConta;
        private TabPage tabPage2;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        public Meus_Controles.Grid3 gridImpostos;
        private DataColumn dataColumn32;
        private BindingSource bsLancaImpostos;
        private ImageList imageList1;
        private DataColumn dataColumn33;
        private DataTable dtImposto2;
        private DataColumn dataColumn34;
        private DataColumn dataColumn35;
        public BotaoGrad2 btnSalvarContas;
        private BindingSource bsImp2;
        private ToolStripDropDownButton tbrImportarArq;
        private ToolStripMenuItem importarXMLToolStripMenuItem;
        private ToolStripMenuItem importarNFSeWelnozoToolStripMenuItem;
        private PictureBox imgPar;
        private DataColumn dataColumn36;
        private DataColumn dataColumn37;
        private BindingSource bsDespesa;
        public DataTable dtLancaImpostos;
        private DataColumn dataColumn38;
        public DataTable dtDespesa;
        private BotaoGrad2 btnCentroCusto;
        private DataGridViewTextBoxColumn tipo_imposto;
        private DataGridViewComboBoxColumn nomecontaDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn colLancarImpPara;
        private MaskedTextBoxColumn colVencImpostos;
        private DataGridViewTextBoxColumn valorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn despesa;
        private DataGridViewTextBoxColumn centros;
        private DataGridViewTextBoxColumn diversosidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn auxiliarDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aux_despesa;
        public TextBox_Monetario txtValCBS;
        private Label label59;
        public TextBox_Monetario txtValorIBSUF;
        private Label label34;
        public TextBox_Monetario txtAliqIBSUF;
        private Label label36;
        public TextBox_Monetario txtAliqCBS;
        private Label label37;
        public TextBox_Monetario txtValIbsMun;
        private Label label40;
        public TextBox_Monetario txtAliqIBSMun;
        private Label label38;

        public Ns_05_00()
        {
            InitializeComponent();
            // Under Mono an MDI child uses the main window's BindingContext, and once that exists (a
            // screen opened before) the combos and grids of this one never bind: it gets its own.
            BindingContext = new BindingContext();
            ns_05_00 = this;

            // The form is 200 pixels shorter than the main window; this uses the size the main
            // window has at construction and does not follow later resizes.
            this.Height = Ge_00_00.mestre.Height - 200;

            // Centres the form horizontally on the main window: with a main width of 1200 and a
            // form width of 800, Left becomes 600 − 400 = 200.
            this.Left = Ge_00_00.mestre.Width / 2 - this.Width / 2;

            // Starts the Tag as the boxed integer 0; any reader must unbox it as int, not as a
            // string.
            lblCNPJCPFPrestador.Tag = 0;
            // Centres the search panel inside this form by the same half-width arithmetic, using
            // the width set above.
            pnConsultas.Left = this.Width / 2 - pnConsultas.Width / 2;

            pnIntegra.Width = 405;
            // Due dates in the tax grid are typed as eight digits split two, two and four by fixed
            // slashes.
            colVencImpostos.Mask = "##/##/####";

        }

        /// <summary>
        /// Loads the company row for the current company id through sql_padrao1.CarregaDiversos and
        /// caches it in drEmitente for the rest of the form.
        /// </summary>
        public void CarregaDadosEmpresa()
        {
            Mestre.classes.sql_padrao1 sql = new Mestre.classes.sql_padrao1();

            //Seleciona dados emitente
            DataTable mydt = sql.CarregaDiversos(" AND d.record_id = " + Empresa, new List<string> { "1" });

            if (mydt.Rows.Count > 0)
            {
                // Only the first returned row is kept; further rows for the same record id are
                // ignored.
                drEmitente = mydt.Rows[0];
            }
            else
            {
                // On no rows the user gets a notice and drEmitente is left unchanged, null on a
                // first call, so nothing here stops later code that reads it.
                MessageBox.Show("Dados do emitente não foram carregados, verifique o endereço e tente novamente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

        }

        /// <summary>
        /// Lets the Enter key on the search grid choose the current row exactly as a double-click
        /// does.
        /// </summary>
        private void gridbusca_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // The grid of the stored search form is passed as sender because the double-click
                // handler takes its grid, and then its parent form, from that argument.
                gridbusca_DoubleClick(re_05_00.grid31, new EventArgs());
            }
        }


        /// <summary>
        /// Handles a choice in the search form's grid: looks up the chosen code and, on a match,
        /// fills txtCodigoItem and txtCodigoServico and closes the search form.
        /// </summary>
        void gridbusca_DoubleClick(object sender, EventArgs e)
        {
            Meus_Controles.Grid3 mygrid = sender as Meus_Controles.Grid3;

            // The cast assumes the grid sits directly on a Re_05_00; the field is overwritten on
            // every call, which keeps the Enter handler pointed at the latest search form.
            re_05_00 = (Re_05_00)mygrid.Parent;
            // The empty catch swallows every failure, such as no current row or a null first cell,
            // so a bad choice leaves the search open with no message; if it fails after the code
            // box is set, the service code and closing are skipped.
            try
            {
                
                // Single quotes in the chosen code are doubled to fit DataTable.Select's quoted
                // literal syntax: the code O'X becomes 'O''X'. The lookup uses the static
                // Re_05_00.re_05_00 instance's stock table, not the parent form found above.
                DataRow[] pesq0 = Re_05_00.re_05_00.dtEstoque.Select("codigo = '" + mygrid.Rows[mygrid.CurrentRow.Index].Cells[0].Value.ToString().Replace("'", "''") +  "'");
                if (pesq0.Length != 0)
                {
                    // CodigoAtual is emptied before the new item's codes are written.
                    CodigoAtual = "";
                    txtCodigoItem.Text = mygrid.Rows[mygrid.CurrentRow.Index].Cells[0].Value.ToString();
                    txtCodigoServico.Text = pesq0[0]["codigo_servico"].ToString();
                    // The search form closes only on a match; when the Select finds no row, it
                    // stays open and no field changes.
                    re_05_00.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Refills the tax account tables for the current company from the contas table and warns
        /// when none exist. dtImposto holds the plain list, and dtImposto2 holds the same rows plus
        /// a NENHUM entry.
        /// </summary>
        public void CarregaImposto()
        {
            // Rows are cleared before the merge so a repeated call replaces the list and does not
            // add to it; MissingSchemaAction.Add lets the merge create the auxiliar and descricao
            // columns when the table lacks them.
            dtImposto.Rows.Clear();
            dtImposto.Merge(ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao " +
                " FROM contas " +
                " WHERE empresa_id = " + Empresa +
                " AND grupo IN(2,5) AND situacao IN(2,3) " +
                " ORDER BY descricao").Tables[0], true, MissingSchemaAction.Add);

            dtImposto2.Rows.Clear();
            // dtImposto2 is built from the freshly loaded dtImposto, so this must run after the
            // query above, or it would copy stale rows.
            dtImposto2.Merge(this.dtImposto, true, MissingSchemaAction.Add);

            // The extra row, with auxiliar "0" and descricao NENHUM, lets a list bound to
            // dtImposto2 offer no account at all, while dtImposto keeps only real accounts.
            DataRow novo = dtImposto2.NewRow();
            novo["auxiliar"] = "0";
            novo["descricao"] = "NENHUM";
            dtImposto2.Rows.Add(novo);
            // The check counts dtImposto, so the added NENHUM row in dtImposto2 does not hide an
            // empty result.
            if (!(dtImposto.Rows.Count > 0))
            {
                MessageBox.Show("Nenhuma conta contábil de imposto cadastrada!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// Refills the expense account list for the current company and warns when it comes back
        /// empty, keeping the expense combo's choice across the reload.
        /// </summary>
        public void CarregaDespesa()
        {
            // No Mono o combo religado fica sem seleção: a despesa escolhida volta depois da carga.
            object despesa = combDespesa.SelectedValue;
            // Clearing first means repeated calls replace the rows; the value saved above is what
            // the restore below uses, since clearing drops the bound selection.
            dtDespesa.Rows.Clear();
            dtDespesa.Merge(ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao" +
                " FROM contas " +
                " WHERE empresa_id = " + Empresa +
                " AND grupo = 3 AND situacao = 3" +
                " ORDER BY descricao").Tables[0], true, MissingSchemaAction.Add);
            // The earlier choice is restored only when one existed; with no prior selection, the
            // combo keeps whatever binding gives it after the reload.
            if (despesa != null)
                combDespesa.SelectedValue = despesa;

            // The warning runs after the restore, and an empty list leaves the combo with nothing
            // to select.
            if (!(dtDespesa.Rows.Count > 0))
            {
                MessageBox.Show("Nenhuma conta contábil de despesa cadastrada!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
