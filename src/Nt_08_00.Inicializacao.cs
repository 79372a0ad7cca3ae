/*
 * Sets up a screen for issuing NFC-e notes. The constructor builds and docks the child forms, adds
 * extra columns to the item, FCP, message and order tables, and wires three background workers.
 * When the form is shown, it reads the signing certificate and runs six loaders that fill
 * parameter, configuration, country, account, IBS/CBS and state data. It then loads the issuer row
 * and checks each required parameter into Configuracoes, closing the form on the first failure.
 * Once the checks pass, it may load an order typed on another open screen, and it may start
 * generation or cancellation automatically. CarregarParametros must fill dtParametros before those
 * checks run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using financeiro;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using System.Collections.Generic;
using Npgsql;

namespace nota
{
    public partial class Nt_08_00 : Form_pai3
    {
        #region VARIAVEIS - INTERNAS DA TELA ---------------------------------------------
        //ESCOPO DE VARIAVEIS
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        /// <summary>
        /// Working state for the note being edited: ids and counters that start at zero, with
        /// tipo_endereco starting at 1.
        /// </summary>
        public int numero_nota = 0;
        public int cliente_id = 0;
        public int id_caixa = 0;
        public int conta_cliente = 0;
        public int tipo_endereco = 1;
        public int transportadora_id = 0;

        public string nome_conta_cliente = "";
        public string codigo_municipio_emitente = "";

        /// <summary>
        /// Query helper used both for reads (CarregarParametros) and for the parameter rows Shown
        /// inserts when items 69 and 112 are missing.
        /// </summary>
        public comandos_sql ConsultaSQL = new comandos_sql();

        string StrSQL = "";
        /// <summary>
        /// Note totals are kept as text with a dot decimal separator, and each starts at "0.00"
        /// until the note's values fill it.
        /// </summary>
        string valor_issqn = "0.00";
        string total_pis = "0.00";
        string total_cofins = "0.00";
        string total_desconto = "0.00";
        string total_servico = "0.00";
        string total_nota = "0.00";
        string total_frete = "0.00";
        string total_seguro = "0.00";
        string total_outras = "0.00";
        string total_ipi = "0.00";
        string total_produtos = "0.00";
        string valor_subst = "0.00";
        string valor_icms_t = "0.00";
        string base_icms_st = "0.00";
        string base_icms_venda = "0.00";
        /// <summary>
        /// Recipient and operation text fields start empty; serie starts at "0".
        /// </summary>
        string desc_nat_operacao = "";
        string codigo_cfop = "";
        string mensagem_tributo = "";
        string serie = "0";
        string inscricao_est_destinatario = "";
        string inscricao_municipal = "";
        string email_nfe = "";
        string dados_adicionais = "";
        string dados_fisco = "";
        string razao_destinatario = "";
        string cep_destinatario = "";
        string endereco_destinatario = "";
        string nro_destinatario = "";
        string complemento_destinatario = "";
        string bairro_destinario = "";
        string pais_destinatario = "";
        string uf_destinatario = "";
        string cidade_destinatario = "";
        string tipo_endereco_endereco = "";

        public string codigo_numerico = "";
        public string chave_acesso = "";
        public string codigo_municipio_issqn = "";
        public string protocolo = "";
        public string caminho_xml = "";
        public string codigo_pais_issqn = "1058";

        public int total_itens = 0;
        public int sequencia_duplicata = 0;
        public int frete_conta = 0;
        public int tipo_emissao = 0;
        public int tipo_produto_especifico = 0;

        /// <summary>
        /// Codes for model, purpose, destination and presence start at zero for every new instance.
        /// </summary>
        int modelo_nota = 0;
        int finalidade_nota = 0;
        int destino_operacao = 0;
        int presencao_consumidor = 0;
        int imprime_dt_saida = 0;

        /// <summary>
        /// Flags for financial entries and manual calculation; all start false.
        /// </summary>
        bool gerou_financeiro = false;
        bool gerar_financeiro = false;
        bool calc_manuais = false;

        /// <summary>
        /// Both dates take the clock time when the form object is built, not when the note is
        /// issued.
        /// </summary>
        DateTime data_saida = DateTime.Now;
        DateTime data_emissao = DateTime.Now;

        /// <summary>
        /// Item-level value and tax column names; several of them (vICMSDeson, vICMSOp, pDif,
        /// vICMSDif, vBCSTRet, vICMSSTRet, vBCII, vDespAdu, vIOF) are the double columns the
        /// constructor adds to dsNotas.
        /// </summary>
        List<string> lista_coluna_itens = new List<string> { "r_b_icms_per", "r_b_icms_valor", "base_icms", "icms_percentual",
                "ipi_percentual", "aliquota_pis", "pis", "aliquota_cofins", "cofins", "base_icms_sub", "iva", "valor_substituicao",
                "valor_ipi", "v_icms", "item_frete", "item_seguro", "item_outras", "desconto", "vICMSDeson","vICMSOp","pDif","vICMSDif","vBCSTRet","vICMSSTRet","vBCII","vDespAdu","vIOF","imp_vii" };

        /// <summary>
        /// The 26 state codes plus DF, 27 entries in all.
        /// </summary>
        List<string> estados_brasil = new List<string> { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" };
        /// <summary>
        /// CFOP, NCM and FCI codes gathered for the current note start as empty lists.
        /// </summary>
        private List<string> cfops_nota = new List<string> { };
        private List<string> ncms_nota = new List<string> { };
        private List<string> fcis_nota = new List<string> { };

        /// <summary>
        /// Lookup tables for the screen; dtEstado is replaced by the result of
        /// MontaNFe.CarregaUFAliquota in Shown, and dtContaCredito must have at least one row by
        /// the end of the checks there.
        /// </summary>
        DataTable dtConfiguracoes = new DataTable();
        DataTable dtCidade = new DataTable();
        public DataTable dtVendedor = new DataTable();
        public DataTable dtMensagensCFOP = new DataTable();
        public DataTable dtEstado = new DataTable();
        public DataTable dtEstadoISSQN = new DataTable();
        public DataTable dtCidadeISSQN = new DataTable();
        public DataTable dtContaCredito = new DataTable();
        public DataTable dtNotaItem = new DataTable();
        public DataTable dtTabelasNota = new DataTable();
        public DataTable dtFCP = new DataTable();
        public DataTable dtSomaCFOMsg = new DataTable();
        public DataTable dtCentrosCusto = new DataTable();
        public DataTable dtContasEstoque = new DataTable();
        public DataTable dtContasFinanceiro = new DataTable();
        public DataTable dtContasGeral = new DataTable();
        public DataTable dtDespesas = new DataTable();
        /// <summary>
        /// IBS/CBS data is loaded by CarregarDadosIBSCBS, one of the loaders run together in Shown.
        /// </summary>
        public DataTable dtDadosIBSCBS = new DataTable();

        /// <summary>
        /// State flags for the note; nota_estornada starts true while the others start false.
        /// </summary>
        public bool possui_nota = false;
        public bool gera_log = false;
        public bool a_prazo = false;
        public bool nota_estornada = true;
        public bool nota_cancelada = false;
        public bool nota_salva_ok = false;
        public bool nota_enviada_ok = false;
        public bool pedido_carregado = false;
        public bool possui_servico = false;
        public bool aut_fechar_tela = false;
        public bool nota_fechada = false;

        /// <summary>
        /// Placeholder until Shown reads the real expiry from the certificate.
        /// </summary>
        DateTime vencimento_certificado = DateTime.Now;

        public decimal total_peso = 0;
        public decimal valor_total_icms_desonerado = 0;
        /// <summary>
        /// Two separate sql_padrao1 instances exist (sqlPadrao and sql_padrao_); the constructor
        /// and Shown use sqlPadrao for error reports and issuer data.
        /// </summary>
        sql_padrao1 sqlPadrao = new sql_padrao1();

        /// <summary>
        /// Configuracoes is filled during Shown's parameter checks; Configuracoes_Originais is a
        /// second, separate instance.
        /// </summary>
        public ConfiguracoesNFe Configuracoes = new ConfiguracoesNFe();
        public ConfiguracoesNFe Configuracoes_Originais = new ConfiguracoesNFe();

        /// <summary>
        /// Each worker is wired once in the constructor; DoWork runs off the UI thread, and
        /// RunWorkerCompleted returns to the UI thread when the worker is started from it.
        /// </summary>
        private BackgroundWorker bgGeraNota = new BackgroundWorker();
        private BackgroundWorker bgEnviarNota = new BackgroundWorker();
        private BackgroundWorker bgEnviarEmail = new BackgroundWorker();

        /// <summary>
        /// SMTP settings are filled only when parameter 58 carries at least five '|' separated
        /// fields.
        /// </summary>
        public csEmail ConfigEmail = new csEmail();
        sql_padrao1 sql_padrao_ = new sql_padrao1();
        csTotaisNota csTotais_nota = new csTotaisNota();

        /// <summary>
        /// Shown sets this to false once initialisation starts.
        /// </summary>
        private bool enableFormLevelDoubleBuffering = true;
        public string finalidade_enviada = "";
        public string modelo_enviado = "";
        public ConfiguracoesSAT ConfigSAT = new ConfiguracoesSAT();
        public string xml_gerado_Sat = "";
        /// <summary>
        /// Built in code rather than the designer, and placed on tabNota hidden by the constructor.
        /// </summary>
        private Label lblNotaCancelada = new Label();
        private bool gerou_erro_SAT = false;
        public bool impressao_direta = false;
        public bool cancelamento_direto = false;
        public bool gerando_documento = false;
        public string assinaturaQRCodeTeste = "";
        public string cnpj_cfp_enviado = "";
        /// <summary>
        /// Card operator, change value and print buffer for the payment and receipt flow start
        /// empty or zero.
        /// </summary>
        public List<string> cod_enquadra = new List<string>();
        public int operadora_codigo_cartao = 0;
        public string operadora_nome_cartao = "";
        public string form_externo = "";
        public double valor_troco = 0;
        public bool fechar_pdv = true;
        public StringBuilder strImp = new StringBuilder();

        private IContainer components = null;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Calls InitializeComponent first so that the designer controls used below (tabNota,
        /// tabMonitoracao, tabOutros, grids, tables) exist. It then publishes this instance through
        /// nt_08_00, which Shown uses to set modelo_enviado.
        /// </summary>
        public Nt_08_00()
        {
            InitializeComponent();
            nt_08_00 = this;

            String tela = "";
            try
            {
                // Layout errors in this block are reported and shown but do not stop construction.
                DoubleBuffered = true;
                //Label da Nota Cancelada
                tabNota.Controls.Add(lblNotaCancelada);
                lblNotaCancelada.Visible = false;
                lblNotaCancelada.BringToFront();
                lblNotaCancelada.Font = new Font("Verdana", 36F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lblNotaCancelada.AutoSize = true;
                lblNotaCancelada.ForeColor = Color.Red;
                lblNotaCancelada.BackColor = Color.White;
                // Centers the label on the form's size at construction time; with a 1000 x 700
                // form and a 200 x 60 label it lands at (400, 320).
                lblNotaCancelada.Location = new Point((base.Width / 2) - (lblNotaCancelada.Width / 2),
                    (base.Height / 2) - (lblNotaCancelada.Height / 2));
            }
            catch(Exception ex)
            {
                // Logs the failure through relata_erros with the method tag, then tells the user
                // it is a design problem.
                sqlPadrao.relata_erros(base.Name, ex.Message, "Nt_08_00()1",ex.StackTrace);
                MessageBox.Show("Problema de design " + ex.Message);
            }

            try
            {
                // tela holds the code of the child screen being built, so the error message names
                // the one that failed.
                tela = "410";
                nt_04_10 = new Nt_04_10();

                tela = "400";
                // The monitoring screen is embedded as a non-top-level child inside tabMonitoracao
                // and preset to the NFC-e model.
                nt_04_00 = new Nt_04_00();
                nt_04_00.Chamando = "Nt_08_00";
                nt_04_00.TopLevel = false;
                tabMonitoracao.Controls.Add(nt_04_00);
                nt_04_00.cbModelo.Text = "NFC-e";
                nt_04_00.Show();

                tela = "240";
                // Fills the whole tabOutros page; nt_02_30 is docked to the top of the same page
                // below.
                nt_02_40 = new Nt_02_40();
                nt_02_40.TopLevel = false;
                nt_02_40.Dock = DockStyle.Fill;
                tabOutros.Controls.Add(nt_02_40);
                nt_02_40.Show();

                tela = "230";
                nt_02_30 = new Nt_02_30();
            }
            catch (Exception ex)
            {
                sqlPadrao.relata_erros(base.Name, ex.Message, "Nt_08_00()2",ex.StackTrace);
                MessageBox.Show("Problema load outras telas "+ tela+"   " + ex.Message);
            }
          
            // Configures nt_02_30 after the try block, so this relies on its construction above
            // having succeeded.
            nt_02_30.TopLevel = false;
            nt_02_30.AutoScroll = true;
            // Sizes the child to fit both panels, e.g. 120 + 200 gives 320, before the import
            // panel is collapsed further down.
            nt_02_30.Height = nt_02_30.pnImportacao.Height + nt_02_30.pnExportacao.Height;
            nt_02_30.Left = 0;
            nt_02_30.Dock = DockStyle.Top;
            tabOutros.Controls.Add(nt_02_30);
            nt_02_30.Show();

            // Stretches tabMae down toward tabInferior, less a 50-pixel margin.
            tabMae.Height = tabInferior.Top + tabMae.Top - 50;
            colValor.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            valor_anterior.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            EsconderMostrarPaineisNota(false);
            base.Top = 0;
            // Fits the form to the main window: top edge at 0, height 100 less than the main
            // window, centered horizontally. A main width of 1400 and a form width of 1000 give
            // Left = 200.
            base.Height = Mestre.Ge_00_00.mestre.Height - 100;
            base.Left = (Mestre.Ge_00_00.mestre.Width / 2) - (base.Width / 2);

            // Collapses the import panel to zero height and shrinks the export panel to its header
            // height minus 10 (60 gives 50). The panel is reached through the static reference
            // Nt_02_30.nt_02_30.
            Nt_02_30.nt_02_30.pnImportacao.Height = 0;
            Nt_02_30.nt_02_30.pnExportacao.Height = (Nt_02_30.nt_02_30.pnExportTopo.Height - 10);

            // MontaNFe must exist before Shown runs, because Shown reads the certificate, its
            // expiry and the state rates through it.
            MontaNFe = new Mestre.classes.monta_nfe();
            // versao_xml is a field initializer further down the class, and initializers run
            // before the constructor body, so it is already "4.00" here.
            MontaNFe.versao_xml = versao_xml;
            // The preview and XML tabs are removed when the form opens.
            tabMae.TabPages.Remove(tabPreview);
            tabMae.TabPages.Remove(tabXML);
            // Keeps tabOutros's starting size so it can be restored later.
            tabOutros_original = new Size(tabOutros.Width, tabOutros.Height);

            // Guarded because adding a column whose name already exists throws.
            if (!dtErrosXML.Columns.Contains("tabSelected3"))
            {
                dtErrosXML.Columns.Add("tabSelected3", typeof(object));
            }

            Nt_02_30.nt_02_30.gridImportacao.Left = 6;
            Nt_02_30.nt_02_30.gridImportacao.Width = 945;
            Nt_02_30.nt_02_30.gridExportacao.Left = 6;
            Nt_02_30.nt_02_30.gridExportacao.Width = 945;

            // Extra item columns, not guarded. Shown's alignment loop reads the DataType of every
            // dsNotas column that a grid column binds to, so the doubles here end up
            // right-aligned.
            dsNotas.Columns.Add("nve", typeof(string));
            dsNotas.Columns.Add("extipi", typeof(string));
            dsNotas.Columns.Add("vICMSDeson", typeof(double));
            dsNotas.Columns.Add("motDesICMS", typeof(string));
            dsNotas.Columns.Add("vICMSOp", typeof(double));
            dsNotas.Columns.Add("pDif", typeof(double));
            dsNotas.Columns.Add("vICMSDif", typeof(double));
            dsNotas.Columns.Add("vBCSTRet", typeof(double));
            dsNotas.Columns.Add("vICMSSTRet", typeof(double));
            dsNotas.Columns.Add("vBCII", typeof(double));
            dsNotas.Columns.Add("vDespAdu", typeof(double));
            dsNotas.Columns.Add("vIOF", typeof(double));
            dsNotas.Columns.Add("cnpj_fabricante", typeof(string));

            // One row per message tied to a CFOP, NCM and state combination for an item.
            dtSomaCFOMsg.Columns.Add("cfops", typeof(string));
            dtSomaCFOMsg.Columns.Add("NCM", typeof(string));
            dtSomaCFOMsg.Columns.Add("estado", typeof(string));
            dtSomaCFOMsg.Columns.Add("tipo", typeof(string));
            dtSomaCFOMsg.Columns.Add("mensagem", typeof(string));
            dtSomaCFOMsg.Columns.Add("item", typeof(string));

            // Per-item FCP rows: base, percentage and value.
            dtFCP.Columns.Add("record_id", typeof(int));
            dtFCP.Columns.Add("codigo", typeof(string));
            dtFCP.Columns.Add("descricao", typeof(string));
            dtFCP.Columns.Add("vBCFCP", typeof(double));
            dtFCP.Columns.Add("pFCP", typeof(double));
            dtFCP.Columns.Add("vFCP", typeof(double));

            // Transport fields are added to the order table as strings, weights included.
            dtPedido.Columns.Add("frete_por_conta", typeof(string));
            dtPedido.Columns.Add("placa_veiculo", typeof(string));
            dtPedido.Columns.Add("especie", typeof(string));
            dtPedido.Columns.Add("marca", typeof(string));
            dtPedido.Columns.Add("numero", typeof(string));
            dtPedido.Columns.Add("quantidade", typeof(string));
            dtPedido.Columns.Add("peso_bruto", typeof(string));
            dtPedido.Columns.Add("peso_liquido", typeof(string));
            dtPedido.Columns.Add("uf_veiculo", typeof(string));

            bgGeraNota.DoWork += new DoWorkEventHandler(bgGeraNota_DoWork);
            bgGeraNota.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgGeraNota_RunWorkerCompleted);
            bgEnviarNota.DoWork += new DoWorkEventHandler(bgEnviarNota_DoWork);
            bgEnviarNota.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgEnviarNota_RunWorkerCompleted);
            bgEnviarEmail.DoWork += new DoWorkEventHandler(bgEnviarEmail_DoWork);
            bgEnviarEmail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgEnviarEmail_RunWorkerCompleted);

            cbModelo.Enabled = false;

            // Selects the second entry; the combo needs at least two items, or setting the index
            // throws.
            cbTipoIntPagto.SelectedIndex = 1;
        }




        /// <summary>
        /// Runs all per-note loading after the form is visible. Every failure path shows a message,
        /// closes the form and returns. A missing issuer row, a failed parameter check, or an
        /// incomplete configuration (including a missing certificate) all stop the method there, so
        /// the later steps only run with a full configuration.
        /// </summary>
        private void Nt_08_00_Shown(object sender, EventArgs e)
        {
            InicializaValores();

            try
            {
                // Any exception from the open-note check is ignored, so startup continues without
                // it.
                Nt_03_00.nt_03_00.VerificaNotaAberta();
            }
            catch { }
            // nt_08_00 is the instance the constructor assigned, so this sets this form's
            // modelo_enviado.
            nt_08_00.modelo_enviado = "NFC-e";
            string mensagensErro = "";
            enableFormLevelDoubleBuffering = false;

            nfe = new nota_eletronica_nfce();
            nfe.cVersaoDados = versao_xml;
            // A null certificate skips every load below and falls through to the
            // incomplete-configuration check at the end, which shows the message gathered in
            // mensagensErro.
            nfe.oCertificado = MontaNFe.pega_certificado();
            if (nfe.oCertificado == null)
            {
                mensagensErro = mensagensErro + "-Certificado não configurado!";
            }
            else
            {
                String[] CNPJ_cert = null;
                String cnpj_emitente = "";
                // Keeps the text between the first ':' and the next ',' of the certificate's
                // string form; for "A:B, C" the result is "B". The text needs at least one ':' for
                // index 1 to exist.
                CNPJ_cert = nfe.oCertificado.ToString().Split(new char[] { ':' });
                cnpj_emitente = CNPJ_cert[1].Split(new char[] { ',' })[0];
                ParallelOptions options = new ParallelOptions();
                // The scheduler comes from the UI synchronization context, so the six loaders run
                // on the UI thread. Parallel.Invoke returns only after all of them finish, which
                // guarantees dtParametros, Configuracoes, dtContaCredito and dtEstado are filled
                // before the checks below.
                options.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                Parallel.Invoke
                    (
                        options,
                        () => CarregarParametros(),
                        () => CarregarConfiguracoes(),
                        () => PreenchePaises(),
                        () => PegaContaCredito(),
                        () => CarregarDadosIBSCBS(),
                        () => dtEstado = MontaNFe.CarregaUFAliquota()
                    );

                //primeiro passo carrega os dados do emitente
                String str = " AND d.record_id in (" + this.Empresa.ToString() + ")";
                // The issuer row is read fresh for the current company; with no matching record_id
                // the form closes at once.
                dtDiversos.Rows.Clear();
                dtDiversos.Merge(sqlPadrao.CarregaDiversos(str, new List<string>() { "1" }), true, MissingSchemaAction.Add);
                if (dtDiversos.Select("record_id = " + this.Empresa.ToString()).Length > 0)
                {
                    drEmitente = dtDiversos.Select("record_id = " + this.Empresa.ToString());
                }
                else
                {
                    MessageBox.Show("Dados do Emitente não encontrado!", "Atenção!", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    this.Close();
                    return;
                }
                // The certificate and parameter checks run only when the configuration loaded
                // completely; otherwise control goes straight to the closing warning below.
                if (Configuracoes.CarregouConfigCompleto == true)
                {

                    // A mismatch only shows a warning; issuing is not blocked. The second Show
                    // keeps the tooltip up for 3000 ms.
                    if (Mestre.Properties.Settings.Default.SettingCnpj != cnpj_emitente)
                    {
                        toolTip1.ToolTipTitle = "Atenção!";
                        toolTip1.Active = true;
                        toolTip1.Show("O CNPJ do Certificado não coincide com o CNPJ da empresa!", this.picCertificado, 0);
                        toolTip1.Show("O CNPJ do Certificado não coincide com o CNPJ da empresa!", this.picCertificado, 3000);
                    }

                    // Right-aligns the grid columns bound to double or decimal fields of dsNotas.
                    // Every non-empty DataPropertyName must name an existing dsNotas column, or
                    // the DataType lookup fails.
                    for (int z = 0; z < gridItensNota.Columns.Count; z++)
                    {
                        if (!String.IsNullOrEmpty(gridItensNota.Columns[z].DataPropertyName.Trim()))
                        {
                            string tipo = dsNotas.Columns[gridItensNota.Columns[z].DataPropertyName].DataType.ToString();
                            if (tipo == "System.Double" || tipo == "System.Decimal")
                                gridItensNota.Columns[z].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                        if (dsNotas.Columns[z].ColumnName == "vBCII")
                        {
                        }

                    }



                    vencimento_certificado = Convert.ToDateTime(MontaNFe.verifica_prazo_validade_certificado());
                    // Warns when the certificate expires less than one month from now. An expiry
                    // 20 days away falls before now + 1 month, so the tooltip appears; an expiry
                    // 45 days away shows nothing.
                    DateTime t = (Convert.ToDateTime(DateTime.Now)).AddMonths(1);
                    if (t > vencimento_certificado)
                    {
                        toolTip1.ToolTipTitle = "Atenção!";
                        toolTip1.Active = true;
                        toolTip1.Show("Seu certificado vence em " + vencimento_certificado.ToString("dd/MM/yyyy") +
                            " \nRenove logo antes do prazo de vencimento!",
                        this.picCertificado, 0);
                        toolTip1.Show("Seu certificado vence em " + vencimento_certificado.ToString("dd/MM/yyyy") +
                        " \nRenove logo antes do prazo de vencimento!",
                        this.picCertificado, 3000);
                    }

                    // Each required parameter is looked up in dtParametros by item number. The
                    // first missing one throws its own message, which the catch below shows before
                    // closing. A new check here also needs its item in CarregarParametros's IN
                    // list.
                    try
                    {
                        //verifica parametro 2-sequencia da nfce
                        DataRow[] drParametro = dtParametros.Select("item = 2");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 2 - Sequência da NFC-e!");

                        //verifica parametro 25-conta credito de vendas
                        drParametro = dtParametros.Select("item = 25");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 25 - CONTA PADRÃO CRÉDITO VENDAS!");
                        Configuracoes.Conta_Credito_vendas = Convert.ToInt32(drParametro[0]["campo_valor"]);
                        Configuracoes.Nome_Conta_Credito = drParametro[0]["conta"].ToString();

                        //verifica parametro 26-conta caixa
                        drParametro = dtParametros.Select("item = 26");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 26 - Bloqueia BackupXML/CONTA CAIXA!");
                        Configuracoes.BloqueiaBackupXML = Convert.ToBoolean(drParametro[0]["status"]);
                        Configuracoes.Conta_caixa = Convert.ToInt32(drParametro[0]["campo_valor"]);
                        Configuracoes.Nome_conta_caixa = drParametro[0]["conta"].ToString();

                        //verifica parametro 29-casas descimais unitario
                        drParametro = dtParametros.Select("item = 29");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 29 - Casas Decimais unitário!");
                        Configuracoes.Casas_decimais_unitario = Convert.ToInt32(drParametro[0]["campo_valor"]);

                        //verifica parametro 39-possui log
                        drParametro = dtParametros.Select("item = 39");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 39 - Possui Log?");
                        Configuracoes.Possui_log = Convert.ToBoolean(drParametro[0]["status"]);

                        //verifica parametro 40-conta debito de vendas
                        drParametro = dtParametros.Select("item = 40");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 40 - Conta Padrão débito de vendas!");
                        Configuracoes.Conta_Debito_vendas = Convert.ToInt32(drParametro[0]["campo_valor"]);
                        Configuracoes.Nome_Conta_Debito = drParametro[0]["conta"].ToString();

                        //verifica parametro 45-sequencia da nfe
                        drParametro = dtParametros.Select("item = 45");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 45 - Sequência da NF-e!");

                        //verifica parametro 46-sequencia do lote da nfe
                        drParametro = dtParametros.Select("item = 46");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 46 - Sequência do lote da NFe!");

                        //verifica parametro 47 - ambiente da nota
                        drParametro = dtParametros.Select("item = 47");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 47 - Ambiente da Nota!");
                        // A campo_valor of 0 maps to ambiente 1 (production); any other value maps
                        // to 2 (homologation), which also turns the panels red.
                        Configuracoes.Ambiente_nota = (Convert.ToInt32(drParametro[0]["campo_valor"]) == 0 ? 1 : 2);

                        if (Configuracoes.Ambiente_nota == 2)
                        {
                            label_Controles.ForeColor = Color.Yellow;
                            label_Controles.Text = "NFC-e AMBIENTE HOMOLOGAÇÃO";
                            pnNota.BackColor = Color.Red;
                            pnPedido.BackColor = Color.Red;
                        }
                        else
                        {
                            label_Controles.ForeColor = Color.White;
                            label_Controles.Text = "NFC-e AMBIENTE PRODUÇÃO";
                        }


                        // verifica parametro 48 - logotipo da empresa
                        drParametro = dtParametros.Select("item = 48");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 48 - Logotipo da Empresa!");
                        // The whole parameter row is kept, so the logo stays available from its
                        // columns.
                        Configuracoes.LogoTipoDanfe = drParametro[0];

                        // verifica parametro 53 - casas decimais quantidade
                        drParametro = dtParametros.Select("item = 53");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 53 - Casas decimais quantidade!");
                        Configuracoes.Casas_decimais_quantidade = Convert.ToInt32(drParametro[0]["campo_valor"]);

                        //traz o email
                        drParametro = dtParametros.Select("item = 58");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 58 - Sequência NFe Scan");
                        Configuracoes.Sequencia_NFeScan = Convert.ToInt32(drParametro[0]["campo_valor"]);
                        // campo_string holds smtp|port|ssl|email|password. ConfigEmail is filled
                        // only when there are at least five fields. An empty port field becomes
                        // 587, and the ssl field must be text that Convert.ToBoolean accepts.
                        String[] config_email = (drParametro[0]["campo_string"].ToString()).Split('|');
                        if (config_email.Length > 4)
                        {
                            ConfigEmail.Smtp = config_email[0];
                            ConfigEmail.Porta = Convert.ToInt32(String.IsNullOrEmpty(config_email[1]) ? "587" : config_email[1]);
                            ConfigEmail.Ssl = Convert.ToBoolean(config_email[2]);
                            ConfigEmail.Email = config_email[3];
                            ConfigEmail.Senha = config_email[4];
                        }
                        // verifica parametro 64 - nota fiscal de importação
                        drParametro = dtParametros.Select("item = 64");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 64 - Possui nota fiscal de importação");
                        Configuracoes.Possui_nfe_importacao = Convert.ToBoolean(drParametro[0]["status"]);
                        // The import panel on nt_02_30 is shown only when parameter 64 is set.
                        Nt_02_30.nt_02_30.pnImportacao.Visible = Configuracoes.Possui_nfe_importacao;

                        //verifica parametro 67 - tipo do plano de pagamento financeiro
                        drParametro = dtParametros.Select("item = 67");
                        if (drParametro.Count() == 0)
                            throw new Exception("Faltando parâmetro 67 - Tipo de plano de pagamento");
                        Configuracoes.Tipo_plano_pagamento = Convert.ToInt32(drParametro[0]["campo_valor"]);

                        //verifica parametro 69-sequencia de cfe
                        drParametro = dtParametros.Select("item = 69");
                        // A missing item 69 is created with campo_valor 1 instead of failing. Only
                        // a zero result from the insert counts as an error, and the new row is not
                        // added to dtParametros in memory.
                        if (drParametro.Count() == 0)
                        {
                            long x = ConsultaSQL.RetornaUpdate("INSERT INTO empresa_parametro" +
                                "(empresa_id,item, campo_valor," +
                                "campo_string,status,usuario,grupo,tabela) " +
                                "VALUES(" + Empresa + ",69, 1, '', false, 4, 1, 2" + ")");
                            if (x == 0) throw new Exception("Faltando parâmetro 69 - Sequencia de CF-e");

                        }

                        //verifica parametro 112-Possui caixa
                        drParametro = dtParametros.Select("item = 112");
                        // A missing item 112 is inserted with status true and treated as true
                        // here, so a cash register is assumed by default.
                        if (drParametro.Count() > 0)
                            temCaixa = Convert.ToBoolean(drParametro[0]["status"]);
                        else
                        {
                            ConsultaSQL.RetornaUpdate("INSERT INTO empresa_parametro(empresa_id, item, campo_string, status)" +
                                " VALUES(" + Empresa + ", 112, ''," + true.ToString() + ")");
                            temCaixa = true;
                        }

                        // dtContaCredito is filled by PegaContaCredito in the loader group above;
                        // only its first row is used.
                        if (dtContaCredito.Rows.Count > 0)
                        {
                            Configuracoes.ContaCrediarioNumero = Convert.ToInt64(dtContaCredito.Rows[0]["auxiliar"]);
                            Configuracoes.ContaCrediarioDescricao = dtContaCredito.Rows[0]["descricao"].ToString();
                        }
                        else throw new Exception("Conta crédito não configurada!");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                        // Close does not return from this method, so the method returns here to
                        // skip the focus and pedido-loading steps below after a failed check.
                        this.Close();
                        return;
                    }
                    txtPedido.Focus();

                    try
                    {
                        // When screen Ge_23_23 is open and holds an order number, that order is
                        // copied and loaded in full; any error here is ignored.
                        if (Verifica_Aberto("Ge_23_23"))
                        {
                            if (!String.IsNullOrEmpty(financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim()))
                            {
                                txtPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim();
                                CarregarPedidoCompleto(0, "");
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        //se do financeiro mandar carregar o pedido logo de primeiro
                        if (!String.IsNullOrEmpty(financeiro2.Fn_19_00.fn_19_00.txt_loc_pedido.Text.Trim()))
                        {
                            txtPedido.Text = financeiro2.Fn_19_00.fn_19_00.txt_loc_pedido.Text.Trim();
                            txtPedido_PreviewKeyDown(txtPedido, new PreviewKeyDownEventArgs(Keys.Enter));
                        }
                    }
                    catch
                    {
                    }



                }
            }
            // Also reached when the certificate is missing, since that branch only adds to
            // mensagensErro.
            if (!Configuracoes.CarregouConfigCompleto)
            {
                MessageBox.Show("Nota fiscal não configurada corretamente!\n" + mensagensErro, "Atenção!", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            // Builds numeric formats from the configured decimals; 3 gives "N3", which shows three
            // decimal places.
            unitario.DefaultCellStyle.Format = "N" + Configuracoes.Casas_decimais_unitario.ToString();
            quantidade.DefaultCellStyle.Format = "N" + Configuracoes.Casas_decimais_quantidade.ToString();

            txtPedido.Focus();

            //impressão direta
            if (impressao_direta)
            {
                if (btnGerarNFe.Enabled)
                {
                    Thread.Sleep(1000);
                    if (btnGerarNFe.Text == "Gerar NFC-e")
                        btnGerarNFe_Click(new object(), new EventArgs());
                }
            }

            // The button caption acts as the note's state: cancellation is clicked only when it
            // reads "Cancelar NFCe"; otherwise the user is told no receipt exists yet.
            if (cancelamento_direto)
            {
                if (btnGerarNFe.Enabled)
                {
                    if (btnGerarNFe.Text == "Cancelar NFCe")
                        btnGerarNFe_Click(new object(), new EventArgs());
                    else
                        MessageBox.Show("Não é possível cancelar pois o cupom não foi gerado ainda!", "Atenção!", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                }
            }

        }

        public int uso_nota = 21;
        public int modelo_banco_dados = 0;
        /// <summary>
        /// Field initializers run before the constructor body, so the constructor and Shown both
        /// see "4.00" even though it is declared down here.
        /// </summary>
        public string versao_xml = "4.00";
        public bool temCaixa = true;

        //EMISSAO DA NFC-E
        public double total_qBCMono = 0; //https://developer.nfe.fazenda.sp.gov.br/Documentos/Forms/All%20Files/Imposto%20FC.pdf
        /// <summary>
        /// Single-phase ICMS totals start at zero for each form instance.
        /// </summary>
        public double total_icms_mono = 0;
        public double total_icms_mono_retencao = 0;
        public double total_qBCMonoRet = 0;
        public double total_icms_mono_ret_ant = 0;

        /// <summary>
        /// IBS, CBS and selective-tax totals are decimals that start at zero and accumulate the
        /// note's per-item amounts.
        /// </summary>
        public decimal total_imposto_seletivo = 0;
        public decimal total_ibs = 0;
        public decimal total_cbs = 0;
        public decimal total_bc_is = 0;
        public decimal total_bc_ibs_cbs = 0;
        public decimal total_dev_trib_ibs_uf = 0;
        public decimal total_diferimento_ibs_uf = 0;
        public decimal total_desoneracao_ibs_uf = 0;
        public decimal total_ibs_uf = 0;
        public decimal total_diferimento_mun_ibs = 0;
        public decimal total_dev_trib_mun_ibs = 0;
        public decimal total_ibs_mun = 0;
        public decimal total_desoneracao_ibs_mun = 0;
        public decimal total_cred_pres_cbs = 0;
        public decimal total_cred_pres_cond_sus_cbs = 0;
        public decimal total_diferimento_cbs = 0;
        public decimal total_dev_trib_cbs = 0;
        public decimal total_desoneracao_cbs = 0;
        public decimal total_ibs_mono = 0;
        public decimal total_cbs_mono = 0;
        public decimal total_cred_pres_ibs = 0;
        public decimal total_cred_pres_cond_sus_ibs = 0;
        public decimal total_ibs_mono_reten = 0;
        public decimal total_cbs_mono_reten = 0;
        public decimal total_ibs_mono_ret = 0;
        public decimal total_cbs_mono_ret = 0;
        public decimal total_nfe_ibs_cbs_is = 0;

        #endregion

        #region 1.0-FUNÇÕES DA TELA ---------------------------------------------------------------

        /// <summary>
        /// Replaces dtParametros with this company's rows for the listed items. The LEFT JOIN adds
        /// the description of the account whose auxiliar equals campo_valor as "conta"; when no
        /// account matches, the parameter row is still returned with a null conta. Shown's checks
        /// read only what this query returns.
        /// </summary>
        public void CarregarParametros()
        {
            dtParametros.Rows.Clear();
            dtParametros.Merge(ConsultaSQL.RetornaDataSet("SELECT ep.item, ep.status, ep.campo_valor,  ep.campo_string," +
                            "ep.campo_byte, c.descricao as conta " +
                            " FROM empresa_parametro ep LEFT JOIN contas c ON c.auxiliar = ep.campo_valor AND c.empresa_id = ep.empresa_id " +
                            " WHERE ep.item in (2, 25, 26, 29, 39, 40, 45, 46, 47 ,48, 53, 58,64,67, 68, 69,112) and ep.empresa_id = " + Empresa).Tables[0]);
        }

        #endregion



    }
}
