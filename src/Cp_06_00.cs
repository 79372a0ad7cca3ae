/*
 * Holds the state and controls of a form for entering a transport document (CT-e). The form covers
 * participants, route cities, cargo measures, taxes, billing, modal details and configuration
 * defaults. The constructor builds the designer controls and then applies defaults and
 * autocomplete lists through InicializaValores. It publishes the instance in a static field and
 * creates the Cp_06_02 panel that the resize handler keeps in step with the monitoring tab.
 * Handlers let the user pick a CFOP code from a modal Ge_74_00 dialog, add cargo-measure rows and
 * re-run validation, and map a chosen start city to its municipal code through dtCidadeInicio.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mestre;
using padrao;

using Mestre.classes;
using Ionic.Zip;
using Mestre.Properties;
using Newtonsoft.Json;
using System.Linq;
using System.Net.Http;
using Mestre.classes.cte;
using System.Drawing.Printing;
using System.Security.AccessControl;
using System.Security.Principal;
using MessagingToolkit.QRCode.Codec;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace nota
{
    public partial class Cp_06_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Row references for the issuer and the payer; this file declares them but does not fill
        /// them, so they stay null until other code assigns them.
        /// </summary>
        public DataRow drEmitente;
        public DataRow drTomador;
        public cte_simplificado cte_Simplificado;

        /// <summary>
        /// Free-text state shared with other parts of the form; these start as empty strings rather
        /// than null, so string operations on them do not need null checks.
        /// </summary>
        public string cidade_emissao = "";
        public string nome_conta_ct = "";
        public string protocolo_cte = "";

        comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Read once from the application settings when the form is constructed, so a later
        /// settings change does not update an open form.
        /// </summary>
        public int Empresa = Settings.Default.SettingEmpresa;
        /// <summary>
        /// Integer counters and ids start at zero; zero is the default until other code sets them.
        /// </summary>
        public int numero_cte = 0;
        public int CTeAnterior = 0;
        public int id_caixa = 0;
        public int aux_conta_caixa = 0;
        public int aux_conta = 0;
        public int RegimeTributario = 0;

        /// <summary>
        /// Status flags for the current document, all false at construction; no code in this file
        /// changes them.
        /// </summary>
        public bool
            cte_fechado = false,
            cte_existente = false,
            possui_cte = false,
            cte_cancelado = false;

        /// <summary>
        /// botao_chamou starts empty and is never read in this file.
        /// </summary>
        public string botao_chamou = "",
            Nome_conta_caixa = "";

        public string MeuXML = "";

        /// <summary>
        /// Private DataSet kept apart from the public DataTables below; nothing in this file adds
        /// tables to it.
        /// </summary>
        private DataSet dsCTe = new DataSet();
        /// <summary>
        /// Each table is created empty here; dtCidadeInicio must be filled before
        /// cbCidadeInicio_SelectedIndexChanged can resolve any municipal code, because that handler
        /// skips the lookup while the table has no rows.
        /// </summary>
        public DataTable
            dtCTe = new DataTable(),
            dtCTeXML = new DataTable(),
            dtCaixaSalvo = new DataTable(),
            dtCidadeInicio = new DataTable(),
            dtCidadeFim = new DataTable(),
            dtCidadeEnvio = new DataTable(),
            dtParametro = new DataTable();
        /// <summary>
        /// Municipal codes for the start, end and sending cities, kept as strings; only
        /// codigo_municipio_inicio is assigned in this file, and only when a city name matches a
        /// row.
        /// </summary>
        public string
            codigo_municipio_inicio = "",
            codigo_municipio_fim = "",
            codigo_municipio_envio = "";

        /// <summary>
        /// Access key and XML path are kept as empty strings until other code sets them.
        /// </summary>
        public string chave_cte = "";
        public string caminho_xml = "";

        bool forcar_download_schemas = false;
        sql_padrao1 sqlPadrao = new sql_padrao1();
        /// <summary>
        /// Static handle set in the constructor to the instance being built, so constructing a
        /// second form replaces the handle with the newer instance.
        /// </summary>
        public static Cp_06_00 cp_06_00;
        Ge_63_00 ge_63_00;
        /// <summary>
        /// Starts at -1, unlike the other ids that start at zero, so -1 is its value when nothing
        /// has been chosen.
        /// </summary>
        public int caixa_id = -1;
        int uso_cte = 37;
        public conhecimento_eletronico cte_principal = new conhecimento_eletronico();
        public csEmail ConfigEmail = new csEmail();

        public string chave_inutilizacao = "";
        private string vXMLStringAssinado = "";
        /// <summary>
        /// Holds the CFOP lookup dialog opened by btnLocCFO_Click, so gridCFO_CellDoubleClick can
        /// read that dialog's binding source and close it.
        /// </summary>
        private Ge_74_00 ge_74_00;
        /// <summary>
        /// Stays null until the constructor's last line; the resize handler reads its Height, and
        /// the empty catch in that handler absorbs the failure if a resize arrives first.
        /// </summary>
        private Cp_06_02 cp_06_02 = null;

        /// <summary>
        /// Designer container for components that need disposing along with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Controls, DataTables, DataColumns and BindingSources declared from here on are created
        /// and wired by InitializeComponent; the handlers below reach them by these fields.
        /// </summary>
        private Panel pnCTe;
        private Meus_Controles.BotaoGrad2 btnLocalizaCTe;
        public Meus_Controles.TextBox_global txtCTe;
        public PictureBox btnVoltarP;
        public PictureBox btnAvancarP;
        private Meus_Controles.Button_2 btnChave;
        private Label label144;
        private TabControl tabInferior;
        public TabPage tabErros;
        private TabPage tabAvisos;
        private DataSet ds;
        public DataTable dsPagamentos;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn48;
        public DataTable dtNotas;
        private DataColumn dataColumn20;
        private DataColumn dataColumn40;
        private DataColumn dataColumn41;
        public DataTable dtTitulos;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private DataColumn dataColumn29;
        public DataTable dtQtdCarga;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        private DataColumn dataColumn32;
        public DataTable dtCidades;
        private DataColumn dataColumn33;
        private DataColumn dataColumn34;
        private DataColumn dataColumn35;
        public DataTable dtImpostos;
        private DataColumn dataColumn36;
        private DataColumn dataColumn37;
        public DataTable TipoPagamentos;
        private DataColumn dataColumn38;
        private DataColumn dataColumn39;
        /// <summary>
        /// dtErros gets four extra object-typed columns in InicializaValores, on top of whatever
        /// columns the designer gives it.
        /// </summary>
        public DataTable dtErros;
        private DataColumn dataColumn51;
        private DataColumn dataColumn52;
        private DataColumn dataColumn53;
        public DataTable dtFinanceiro;
        private DataColumn dataColumn54;
        private DataColumn dataColumn55;
        private DataColumn dataColumn56;
        private DataColumn dataColumn57;
        private DataColumn dataColumn58;
        private DataColumn dataColumn59;
        private DataColumn dataColumn60;
        private DataColumn dataColumn61;
        private DataColumn dataColumn62;
        private DataColumn dataColumn63;
        private DataColumn dataColumn64;
        private DataColumn dataColumn65;
        public DataTable dtAvisos;
        private DataTable dtTipoEndereco;
        private DataColumn dataColumn105;
        private DataColumn dataColumn106;
        public DataTable dtEmiDocAnt;
        private DataColumn dataColumn117;
        public DataTable dtCNPJAut;
        private DataColumn dataColumn120;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private ImageList imageList3;
        public BindingSource bsNotas;
        public BindingSource bsCaixa;
        private BindingSource bsImpostos;
        private BindingSource bsCarga;
        private BindingSource bsCNPJAut;
        private ImageList imageList1;
        private BindingSource bsAvisos;
        public BindingSource bsFinanceiro;
        public Meus_Controles.Grid3 gridErros;
        private DataGridViewTextBoxColumn linhaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colunaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn controle;
        private DataGridViewTextBoxColumn tabSelected;
        private DataGridViewTextBoxColumn tabSelected2;
        private DataGridViewTextBoxColumn tabSelected3;
        public Meus_Controles.Grid3 gridAvisos;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn tabControle2;
        private DataGridViewTextBoxColumn tabControle3;
        public ToolStrip toolStrip1;
        public ToolStripButton tbrNovo;
        private ToolStripButton tbrImportaXML;
        private ToolStripButton tbrImportarCTe;
        private ToolStripButton tbrSalvarCTe;
        public ToolStripButton tbrEnviarCTe;
        public ToolStripButton tbrEstornarCTe;
        public ToolStripButton tbrCancelarCTe;
        public TabControl tabMae;
        public TabPage tabCTe;
        public Panel pnFundo;
        private Panel pnDadosAdicionais;
        public Meus_Controles.TextBox_global txtObs;
        private Panel pnTopoDadosAdicionais;
        private Label lblDadosAdicionais;
        public Panel pnImpostos;
        private TabControl tabsSegMCVN;
        private TabPage tabMedidasCarga;
        public Meus_Controles.TextBox_global txtOutrasCaracteristicas;
        public Meus_Controles.TextBox_Monetario txtValCarga;
        public Meus_Controles.TextBox_global txtProdutoPred;
        private Label label92;
        public Meus_Controles.BotaoGrad2 btnAddMedidasCarga;
        public Meus_Controles.Grid3 gridCarga;
        private Label label19;
        private Label lblProdPred;
        public Panel pnTopoImpostos;
        private Label label7;
        public Panel pnTransportadora;
        private TabControl tabModal;
        private TabPage tabRodoviario;
        private Panel pnRodoviario;
        public Meus_Controles.TextBox_global txtRNTRC;
        public Meus_Controles.TextBox_global txtCIOT;
        public ComboBox cbIndLotação;
        public DateTimePicker dtPrevEntrega;
        private Label label57;
        private Label label15;
        private Label label14;
        private Label label13;
        private TabPage tabAereo;
        private Panel panel11;
        private Panel pnAereo;
        public Meus_Controles.TextBox_global txtDimensaoAereo;
        private Label label90;
        public Meus_Controles.TextBox_Monetario txtValTarifaAereo;
        public ComboBox cbClasseAereo;
        public Meus_Controles.TextBox_global txtMinutaAereo;
        public DateTimePicker dtPrevEntregaAereo;
        private Label label81;
        private Label label83;
        private Label label8;
        private Label label82;
        private TabPage tabAquaviario;
        private Panel pnAquaviario;
        public Meus_Controles.TextBox_Monetario txtAdicionalFrete;
        public Meus_Controles.TextBox_global txtIdNavio;
        public Meus_Controles.TextBox_global txtNroControleAqua;
        public Meus_Controles.TextBox_Monetario txtValorPrestacaoAqua;
        private Label label72;
        private Label label67;
        private Label label77;
        private Label label78;
        public Panel pnTopoTransportadora;
        public ComboBox cbTipoTransp;
        private Label label5;
        public Panel pnFaturamento;
        public ComboBox cbCodSitTrib;
        public Meus_Controles.TextBox_Monetario txtBase;
        public Meus_Controles.TextBox_Monetario txtPercRedBase;
        public Meus_Controles.TextBox_Monetario txtAliqICMS;
        public Meus_Controles.TextBox_Monetario txtValICMS;
        public Meus_Controles.TextBox_Monetario txtValCred;
        public Meus_Controles.TextBox_Monetario txtTotalPrestServico;
        public Meus_Controles.TextBox_Monetario txtValReceber;
        public Meus_Controles.Grid3 gridFaturamento;
        private DataGridViewTextBoxColumn banco;
        private DataGridViewTextBoxColumn agencia;
        private DataGridViewTextBoxColumn conta;
        private DataGridViewTextBoxColumn cheque;
        private DataGridViewTextBoxColumn parcelaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vencimentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn valorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tipo_string;
        private DataGridViewTextBoxColumn auxiliarDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nomecontaDataGridViewTextBoxColumn;
        private Panel pnTopoFinanceiro;
        public CheckBox ckNaoGerarFinanceiro;
        public Meus_Controles.BotaoGrad2 btnFinanceiro;
        private Label lblFaturamento;
        private Label label37;
        private Label label39;
        private Label label40;
        private Label label35;
        private Label label38;
        private Label label42;
        private Label label41;
        private Label label54;
        private Panel pnParticipantes;
        private Panel pnTopoDestinatario;
        private Label lblDadosDestinario;
        private Panel pnCidades;
        public Meus_Controles.TextBox_global txtNatOp;
        private Meus_Controles.BotaoGrad2 btnLocCFO;
        public ComboBox cbCidadeTermino;
        public ComboBox cbCidadeInicio;
        private Label label30;
        public Meus_Controles.TextBox_global txtCFOP;
        private Label label74;
        private Label label75;
        public ComboBox cbUFTermino;
        private Label label32;
        private Label label33;
        public ComboBox cbUFInicioPrest;
        private Label label29;
        private Panel pnTopoCfop;
        private Label label31;
        private Panel pnDadosGerais;
        private Meus_Controles.BotaoGrad2 btnRemTomador;
        public ComboBox cbRetira;
        private Label label60;
        private Meus_Controles.BotaoGrad2 btnTomador;
        public Label lblSituacaoCTe;
        private Label label9;
        public Meus_Controles.TextBox_global txtNumeroCTe;
        public Meus_Controles.TextBox_global txtSerie;
        public ComboBox cbTipoServico;
        public ComboBox cbTipoCTE;
        public ComboBox cbTipoEmissao;
        public DateTimePicker dtEmissao;
        public Meus_Controles.TextBox_global txtCNPJTomador;
        public Meus_Controles.TextBox_global txtNomeTomador;
        public Meus_Controles.TextBox_global txtChaveAcesso;
        public Meus_Controles.TextBox_global txtChaveAcessoSubstituicao;
        private Label lblChaveSubst;
        private Label label12;
        private Label label65;
        private Label label2;
        private Label label1;
        private Label label70;
        private Label label23;
        private Label label17;
        private Label label4;
        private Label label69;
        private Panel pnTopoEmitente;
        private Label lblDadosEmitente;
        public TabPage tabPreview;
        private CrystalReportViewer crPre;
        private Panel pnFundoPredanfe;
        private ToolStrip toolStrip2;
        private ToolStripButton rbRetrato;
        private ToolStripButton rbPaisagem;
        private ToolStripButton tbrNFCeA4;
        private ToolStripButton tbrNFCeContinuo;
        public TabPage tabXML;
        public WebBrowser wbXML;
        private ToolStrip toolStrip3;
        private ToolStripButton tbrCopiar;
        private ToolStripButton tbrLocalizar;
        private ToolStripButton tbrbxArq;
        public TabPage tabMonitoracao;
        public TabPage tabConfig;
        private Panel pnCNPJAut;
        public Meus_Controles.BotaoGrad2 btnAutCNPJAut;
        private Meus_Controles.Grid3 gridCNPJAut;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewTextBoxColumn cnpjDataGridViewTextBoxColumn1;
        private Label label125;
        public Meus_Controles.TextBox_global txtRNTRCPadrao;
        private Label label121;
        public Meus_Controles.BotaoGrad2 btnAtSchemas;
        private Meus_Controles.checkbox_padrao ckEmailCte;
        public ComboBox cbVersaoCte;
        private Label label62;
        public ComboBox cbCodSitTribPadrao;
        private Label label58;
        public Meus_Controles.BotaoGrad2 btnSalvarConfig;
        public Meus_Controles.TextBox_global txtEmailContador;
        private Label label47;
        public ComboBox cbTipoTranspPadrao;
        private Label label45;
        public Meus_Controles.TextBox_global txtSeriePadrao;
        private Label label44;
        public Meus_Controles.TextBox_global txtContaAuxConh;
        private Label label66;
        public ComboBox cbOrientacao;
        private Label label64;
        public Meus_Controles.TextBox_global txtCFOPadrao;
        private Label label55;
        private Meus_Controles.GroupBoxCustom gpCTe;
        private Label label52;
        public RadioButton rbHomo;
        public RadioButton rbProducao;
        private DataColumn dataColumn122;
        private DataColumn dataColumn123;
        private DataColumn dataColumn124;
        private DataColumn dataColumn125;
        private DataColumn dataColumn126;
        private DataColumn dataColumn127;
        private DataColumn dataColumn128;
        public Meus_Controles.Grid3 gridEntregas;
        public BindingSource bsEntregas;
        public Meus_Controles.BotaoGrad2 btnAddEntrega;
        private DataColumn dataColumn129;
        private DataColumn dataColumn130;
        private DataColumn dataColumn131;
        public Meus_Controles.TextBox_global txtCaracteristicaServ;
        private Label label21;
        public Meus_Controles.TextBox_global txtCaracteristicaTransp;
        private Label label20;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private BindingSource bsUnidCarga;
        private DataColumn dataColumn11;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataTable dtConfig;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn47;
        private DataColumn dataColumn79;
        private DataColumn dataColumn80;
        private DataColumn dataColumn81;
        private DataColumn dataColumn132;
        private DataColumn dataColumn133;
        public ComboBox cbTomador;
        public DataTable dtEntregas;
        public DataTable dtComponentesPrest;
        public DataTable dtEstado;
        public DataTable dtUnidCarga;
        public DataTable dtnLacre;
        public DataTable dtinfUnidTransp;
        public DataTable dtlacUnidTransp;
        private DataColumn dataColumn7;
        private DataColumn dataColumn42;
        private DataColumn dataColumn43;
        private DataColumn dataColumn44;
        private DataColumn dataColumn45;
        private DataColumn dataColumn46;
        private DataColumn dataColumn49;
        private DataColumn dataColumn50;
        private DataColumn dataColumn82;
        private DataColumn dataColumn83;
        private DataColumn dataColumn84;
        private DataColumn dataColumn85;
        public DataTable dtNotaParcial;
        public TextBox txtJustificativaContingencia;
        private Label lblJustContingencia;
        public Meus_Controles.TextBox_global txtSiglaAeroporto;
        private Label label3;
        public Label lblVersaoXML;
        private Label label18;
        private PictureBox imgStatusSefaz;
        private PictureBox imgAtalhos;
        private PictureBox picNFe;
        private PictureBox picCertificado;
        public ComboBox cbCidadeEnvioCTe;
        private Label label6;
        public ComboBox cbUFEnvioCTe;
        private Label label22;
        public ComboBox cbUFFim;
        private Label label25;
        public ComboBox cbUFInicio;
        private Label label24;
        private DataColumn dataColumn86;
        private DataColumn dataColumn87;
        private DataColumn dataColumn88;
        private DataColumn dataColumn89;
        private DataColumn dataColumn90;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        public Meus_Controles.TextBox_Monetario txtvCargaAverb;
        private Label label26;
        private TabPage tabICMSDest;
        public Meus_Controles.TextBox_Monetario txtValICMSCombPobreza;
        public Meus_Controles.TextBox_Monetario txtAliqInterUF;
        public Meus_Controles.TextBox_Monetario txtICMSCombPobreza;
        public Meus_Controles.TextBox_Monetario txtValICMSPartFim;
        public Meus_Controles.TextBox_Monetario txtPartilhaICMS;
        public Meus_Controles.TextBox_Monetario txtAliqIntUFFim;
        public Meus_Controles.TextBox_Monetario txtBCIcmsUfFim;
        public Meus_Controles.TextBox_Monetario txtValIcmsPartInicio;
        private Label label51;
        private Label label50;
        public CheckBox ckPrestServTransp;
        private Label label49;
        private Label label48;
        private Label label36;
        private Label label16;
        private Label label11;
        private Label label10;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataGridViewImageColumn colRemover;
        private DataGridViewComboBoxColumn codunidmedidoDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn unidmedidaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qtdcargaDataGridViewTextBoxColumn;
        private DataColumn dataColumn25;
        private DataGridViewImageColumn colRemEntrega;
        private DataGridViewImageColumn colEditarNotas;
        private DataGridViewTextBoxColumn nItemDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cMunIniDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn xMunIniDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cMunFimDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn xMunFimDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vPrestDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vRecDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn id_entrega;
        public Meus_Controles.TextBox_global txtProdutoPredominantePadrao;
        public ComboBox cbTomadorPadrao;
        private Label label28;
        private Label label27;
        private DataColumn dataColumn26;
        private DataColumn dataColumn12;
        private DataColumn dataColumn66;
        private DataColumn dataColumn67;
        private DataColumn dataColumn68;

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before InicializaValores
        /// sets their Text and SelectedIndex. The static handle and the Cp_06_02 instance are only
        /// assigned after both have finished.
        /// </summary>
        public Cp_06_00()
        {
            InitializeComponent();
            InicializaValores();
            cp_06_00 = this;
            cp_06_02 = new Cp_06_02();
        }

        /// <summary>
        /// Sets default values on the configuration controls and installs the suggestion lists for
        /// the two characteristic fields; it runs once from the constructor.
        /// </summary>
        public void InicializaValores()
        {
            // Adding the same column names a second time would throw DuplicateNameException, so
            // this method must not run twice on the same dtErros. The columns are typed object, so
            // any value, including a control instance, can be stored in them.
            dtErros.Columns.Add(new DataColumn("controle", typeof(object)));
            dtErros.Columns.Add(new DataColumn("tabSelected1", typeof(object)));
            dtErros.Columns.Add(new DataColumn("tabSelected2", typeof(object)));
            dtErros.Columns.Add(new DataColumn("tabSelected3", typeof(object)));

            // Defaults for the configuration tab: series "0", CFOP "5949" (the same value
            // btnLocCFO_Click pre-fills in the lookup dialog) and an empty auxiliary account.
            txtSeriePadrao.Text = "0";
            txtCFOPadrao.Text = "5949";
            txtContaAuxConh.Text = "";
            // Setting SelectedIndex throws ArgumentOutOfRangeException when the combo has no
            // items, so each of these combos must already hold items from the designer.
            cbOrientacao.SelectedIndex = 0;
            cbTipoTranspPadrao.SelectedIndex = 0;
            cbVersaoCte.SelectedIndex = 0;
            cbCodSitTribPadrao.SelectedIndex = 0;
            cbCodSitTrib.SelectedIndex = 0;
            txtEmailContador.Clear();
            // Index 3 selects the fourth entry, so cbTomadorPadrao needs at least four items.
            cbTomadorPadrao.SelectedIndex = 3;

            // The suggestion list only offers completions; with SuggestAppend the user can still
            // type any other text, so these values are not enforced.
            var stringSource = new AutoCompleteStringCollection();
            stringSource.AddRange(new string[]
            {
                "REENTREGA",
                "DEVOLUÇÃO",
                "REFATURAMENTO",
            });
            // AutoCompleteSource must be CustomSource for the string collection to be used; the
            // mode and the collection are set first and the source last.
            txtCaracteristicaTransp.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCaracteristicaTransp.AutoCompleteCustomSource = stringSource;
            txtCaracteristicaTransp.AutoCompleteSource = AutoCompleteSource.CustomSource;

            // A separate collection for the service characteristic, wired to txtCaracteristicaServ
            // the same way as the transport list above.
            var stringSource2 = new AutoCompleteStringCollection();
            stringSource2.AddRange(new string[]
            {
                "ENTREGA EXPRESSA",
                "LOGÍSTICA REVERSA",
                "CONVENCIONAL",
                "EMERGENCIAL",
            });
            txtCaracteristicaServ.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCaracteristicaServ.AutoCompleteCustomSource = stringSource2;
            txtCaracteristicaServ.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        /// <summary>
        /// A new Ge_74_00 is built on each click and its grid double-click is routed to
        /// gridCFO_CellDoubleClick. ShowDialog then blocks this handler until the dialog closes.
        /// The dialog's CFOP box is pre-filled with "5949", the same default used in
        /// InicializaValores.
        /// </summary>
        private void btnLocCFO_Click(object sender, EventArgs e)
        {
            ge_74_00 = new Ge_74_00();
            ge_74_00.grid31.CellDoubleClick += gridCFO_CellDoubleClick;
            ge_74_00.txtCFOP.Text = "5949";
            ge_74_00.ShowDialog();
        }

        /// <summary>
        /// Copies the code and short description of the selected CFOP row into txtCFOP and
        /// txtNatOp. Closing the dialog here ends the ShowDialog call that is waiting in
        /// btnLocCFO_Click.
        /// </summary>
        private void gridCFO_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reads the binding source's Current row rather than e.RowIndex, so the copied values
            // come from the row the binding source points at.
            txtCFOP.Text = ((DataRowView)ge_74_00.bsCFOP.Current)["codigo"].ToString();
            txtNatOp.Text = ((DataRowView)ge_74_00.bsCFOP.Current)["abreviado"].ToString();
            // Dispose follows Close so the dialog's resources are released; the ge_74_00 field
            // still refers to the disposed instance until the next click replaces it.
            ge_74_00.Close();
            ge_74_00.Dispose();
        }

        /// <summary>
        /// Appends one cargo-measure row with default values and then re-runs form validation, so
        /// the new row is checked at once.
        /// </summary>
        private void btnAddCN_Click(object sender, EventArgs e)
        {
            // The new row starts with unit "01-KG" and quantity 0; the user edits both in the grid
            // afterwards.
            var dr = dtQtdCarga.NewRow();
            dr["cod_unid_medido"] = "01-KG";
            dr["qtd_carga"] = 0;

            dtQtdCarga.Rows.Add(dr);

            // Called with a placeholder sender and a fresh CancelEventArgs; whatever the validator
            // sets on Cancel is not read here, so the added row is never rolled back.
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void txtCaracteristicaTransp_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recomputes the upper tab height and matches the Cp_06_02 height to the monitoring tab.
        /// The empty catch absorbs any exception, including a null cp_06_02 during construction.
        /// </summary>
        private void Cp_06_00_Resize(object sender, EventArgs e)
        {
            try
            {
                // The height is derived from the lower tab's position; for example,
                // tabInferior.Top 600 and tabMae.Top 40 give 600 + 40 - 80 = 560.
                tabMae.Height = tabInferior.Top + tabMae.Top - 80;
                cp_06_02.Height = tabMonitoracao.Height;

                // Only acts in the Normal window state. Switching to Maximized below raises Resize
                // again, but that nested call finds the state is no longer Normal and skips this
                // branch, so it does not loop.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    // When the monitoring or preview tab is showing, panel1 and the lower tabs are
                    // hidden and tabMae fills the form, which gives those tabs the full window.
                    if (tabMae.SelectedTab == this.tabMonitoracao || tabMae.SelectedTab == tabPreview)
                    {
                        panel1.Visible = false;
                        tabMae.Dock = DockStyle.Fill;
                        tabInferior.Visible = false;

                        panel1.Visible = false;
                        tabMae.Dock = DockStyle.Fill;
                        tabInferior.Visible = false;

                        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Resolves the municipal code for the chosen start city by matching the combo's text
        /// against dtCidadeInicio.
        /// </summary>
        private void cbCidadeInicio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while the city table is empty, so selections made before the table is loaded
            // leave codigo_municipio_inicio unchanged.
            if (dtCidadeInicio.Rows.Count > 0) {
                // Single quotes are doubled for the DataTable filter syntax; a name such as
                // D'OESTE becomes D''OESTE, which keeps the quoted literal valid.
                DataRow[] drCodMunicipio = dtCidadeInicio.Select("nome_cidade = '" + cbCidadeInicio.Text.Replace("'", "''") + "'");

                // With no match the previous code is kept, not cleared; with several matches, the
                // first row returned by Select is used.
                if (drCodMunicipio.Length != 0) {
                    codigo_municipio_inicio = drCodMunicipio[0]["codigo_municipio"].ToString();
                }
            }
        }
    }
}
