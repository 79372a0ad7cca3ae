/*
 * Declares the state of a Windows Forms form. This covers the controls laid out on it: toolbars,
 * tab pages, panels, labels, text and combo boxes, check and radio buttons, data grids, a Crystal
 * Reports viewer, a web browser and a tray icon. It also holds the ADO.NET DataSet, DataTable and
 * DataColumn objects and the BindingSource components that carry tabular data to those controls,
 * plus references to objects of other classes such as Ns_04_20, Ge_31_00 and Re_05_00. No field
 * here has an initializer, so every one starts as null until some code assigns it. Most controls
 * are public, so code in other classes can read and change them directly, while one static field
 * gives shared access to a form instance.
 */
namespace nota
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    using Ionic.Zip;
    using MessagingToolkit.QRCode.Codec;
    using Microsoft.CSharp;
    using Newtonsoft.Json;
    using Npgsql;
    using padrao;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.IO.Ports;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;
    using System.Xml.XPath;

   
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// Static, so there is one slot for the whole application domain rather than one per form,
        /// and it holds at most one instance at a time. It starts null, so any reader must expect
        /// null until something assigns it, and because it is public any class may overwrite it.
        /// </summary>
        public static Ns_04_00 ns_04_00;

        /// <summary>
        /// Private reference to an object of the padrao namespace. Only members of this class can
        /// reach it, and it stays null until assigned.
        /// </summary>
        private padrao.Re_05_00 re_05_00;

        /// <summary>
        /// Private like re_05_00 above, so it is reachable only through members of this form.
        /// </summary>
        private padrao.Ge_63_00 ge_63_00;

        /// <summary>
        /// A plain public string with no initializer, so it is null, not empty, until set. Code
        /// that concatenates or compares it must allow for that.
        /// </summary>
        public string Nome_Conta_Credito;

        /// <summary>
        /// Public reference to another class in the same namespace. Being a field rather than a
        /// local, one object can be kept and reused across calls for as long as this form lives.
        /// </summary>
        public Ns_04_20 ns_04_20;

        /// <summary>
        /// Public, so outside code can supply or replace this object. Unlike the two private padrao
        /// references above, its lifetime is not controlled by this form alone.
        /// </summary>
        public padrao.Ge_31_00 ge_31_00;

        /// <summary>
        /// The declared type comes from the financeiro namespace while the field name follows the
        /// padrao naming pattern. Code that uses it gets the members of financeiro.Ge_23_23.
        /// </summary>
        private financeiro.Ge_23_23 ge_23_00;

        /// <summary>
        /// An array reference whose length is not fixed by this declaration. Code indexing into it
        /// must check both for null and for the number of elements actually assigned, or it will
        /// throw.
        /// </summary>
        public string[] ConfigEmail;

        /// <summary>
        /// Public text box; together with the two picture boxes below it forms a group of three
        /// controls whose public access lets other classes read the entered text and attach
        /// handlers.
        /// </summary>
        public Meus_Controles.TextBox_global txtPesqNFs;

        public PictureBox picNFSeAnt;

        public PictureBox picNFSeProx;

        private Label label1;

        public Meus_Controles.TextBox_global txtPesqRPS;

        public PictureBox picRPSAnt;

        public PictureBox picRPSProx;

        private Label label143;

        /// <summary>
        /// A TabPage only appears once it is added to a TabControl's TabPages collection. Removing
        /// it from that collection hides it without disposing its child controls.
        /// </summary>
        public TabPage tabRPS;

        private Panel pnTotalizadores;

        private Panel pnTopoTotalizadores;

        private Label label18;

        private Panel pnServicos;

        private Panel pnTopoServicos;

        private Panel pnTopoFinanceiro;

        private Panel pnDadosGerais;

        private Panel pnTopoDadosGerais;

        private Panel pnDadosTomador;

        private Panel pnTopoDadosTomador;

        private Label lblDadosGerais;

        private Panel pnEmitente;

        public Label lblComplementoEmitente;

        public Label label48;

        public Label lblNumeroEmitente;

        public Label label44;

        public Label lblIEEmitente;

        public Label lblCNPJEmitente;

        public Label lblRazaoEmitente;

        public Label lblCEPEmitente;

        public Label label28;

        public Label lblBairroEmitente;

        public Label lblUFEmitente;

        public Label lblCidadeEmitente;

        public Label lblEnderecoEmitente;

        public Label label14;

        public Label label12;

        public Label label21;

        public Label label10;

        public Label label_;

        public Label label11;

        public Label label50;

        private Panel pnTopoEmitente;

        private Label lblDadosEmitente;

        public TabPage tabDanfe;

        /// <summary>
        /// A CrystalReportViewer displays whatever report object is assigned to its ReportSource
        /// property. It shows nothing while that property is unset.
        /// </summary>
        private CrystalReportViewer crPre;

        public TabPage tabXML;

        public TabPage tabMonitoracao;

        public TabPage tabConfig;

        public Meus_Controles.GroupBoxCustom groupBoxCustom1;

        /// <summary>
        /// A DataSet groups DataTable objects and any relations between them. A DataTable can
        /// belong to only one DataSet at a time; adding it to a second one throws.
        /// </summary>
        public DataSet ds;

        /// <summary>
        /// Public DataTable, so other classes can add, change or clear its rows directly. Any grid
        /// bound to it, directly or through a BindingSource, reflects those changes.
        /// </summary>
        public DataTable dtErrosXML;

        /// <summary>
        /// The DataColumn fields define the columns of the DataTables. A column's DataType and name
        /// fix what each row may hold, and assigning a value of an incompatible type raises an
        /// exception.
        /// </summary>
        private DataColumn dataColumn55;

        private DataColumn dataColumn56;

        private DataColumn dataColumn210;

        private DataColumn dataColumn211;

        private DataColumn dataColumn225;

        private DataColumn dataColumn226;

        private DataColumn dataColumn227;

        public DataTable dtDiversos;

        public DataTable dtParametros;

        public DataTable dtRPS;

        /// <summary>
        /// An ImageList stores images that other controls, such as toolbar buttons or tab pages,
        /// refer to by index or key. A reference to an index or key that is not present shows no
        /// image.
        /// </summary>
        private ImageList imageList1;

        public Label lblComplementoTomador;

        public Label label9;

        public Label lblNroTomador;

        public Label label27;

        public Label lblIMTomador;

        public Label lblCNPJTomador;

        public Label lblNomeTomador;

        public Label lblCEPTomador;

        public Label label73;

        public Label lblBairroTomador;

        public Label lblUFTomador;

        public Label lblCidadeTomador;

        public Label lblEnderecoTomador;

        public Label label83;

        public Label label84;

        public Label label85;

        public Label label86;

        public Label label87;

        public Label label88;

        public Label label89;

        private Label label3;

        private Label label2;

        private Panel pnInferior;

        private TabControl tabInferior;

        public TabPage tabErros;

        /// <summary>
        /// Public grid; its content depends on the DataSource or rows assigned to it, which this
        /// declaration does not fix.
        /// </summary>
        public Meus_Controles.Grid3 gridErros;

        /// <summary>
        /// The ToolStrip hosts the ToolStripButton fields that follow. Each button raises its own
        /// Click event when pressed and can be enabled or disabled independently.
        /// </summary>
        public ToolStrip toolStrip1;

        /// <summary>
        /// Public toolbar buttons let code outside this class toggle Enabled or Visible, for
        /// example to block an action while another is running.
        /// </summary>
        public ToolStripButton tbrNovo;
        public ToolStripButton tbrEnviarRPS;
        public ToolStripButton tbrEstornarRPS;
        private Label label_numero_nota;
        private Label label90;
        public Meus_Controles.TextBox_global txtSerie;
        private Label label91;
        private Label label92;
        private Label lblSituacao;
        private Label label93;
        public Meus_Controles.TextBox_global txtRPS;
        public Meus_Controles.TextBox_global txtNFs;
        public ComboBox cbIncentivador;
        private Label label_incentivador_cultural;
        public ComboBox cbTipo;
        public ComboBox cbOpcaoSimples;
        private Label label_opcao_simples;
        private Label label_tipo;
        public ComboBox cbOperacao;
        private Label label_operacao;
        public ComboBox cbTributacao;
        private Label label_tributacao;
        public Meus_Controles.TextBox_Monetario txtAliquotaCSLL;
        public Meus_Controles.TextBox_Monetario txtAliquotaCofins;
        public Meus_Controles.TextBox_Monetario txtAliquotaPIS;
        public Meus_Controles.TextBox_Monetario txtAliquotaInss;
        public Meus_Controles.TextBox_Monetario txtAliquotaIRRF;
        public Meus_Controles.TextBox_Monetario txtAliquotaISS;
        private Label label_iss;
        public Meus_Controles.TextBox_Monetario txtValorISS;
        private Label label_csll;
        public Meus_Controles.TextBox_Monetario txtValorCSLL;
        private Label label_cofins;
        public Meus_Controles.TextBox_Monetario txtValorCofins;
        private Label label_pis;
        public Meus_Controles.TextBox_Monetario txtValorPIS;
        private Label label_inss;
        public Meus_Controles.TextBox_Monetario txtValorINSS;
        private Label label_irrf;
        public Meus_Controles.TextBox_Monetario txtValorIRRF;
        public Meus_Controles.TextBox_Monetario txtOutrasRetencoes;
        public Meus_Controles.TextBox_Monetario txtDeducao;
        public Meus_Controles.TextBox_Monetario txtBaseCalculo;
        public Meus_Controles.TextBox_Monetario txtValorLiquido;
        public Meus_Controles.TextBox_Monetario txtTotalServico;
        private Label label_outras_retencoes;
        public Meus_Controles.TextBox_Monetario txtDescCondicionado;
        public Meus_Controles.TextBox_Monetario txtDescIncondicionado;
        private Label label_deducao;
        private Label label_base_calculo;
        private Label label_valor_liquido;
        private Label label_des_condicionado;
        private Label label_desc_incondicionado;
        private Label label_total_servico;
        public Meus_Controles.TextBox_Monetario txtTotalReceber;
        public Meus_Controles.TextBox_Monetario txtValorISSRetido;
        public ComboBox cbISSRetido;
        private Label label_valor_iss_retido;
        private Label label29;
        private Label label7;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        /// <summary>
        /// A BindingSource sits between a data source and bound controls and tracks the current row
        /// through Position and Current. Edits made through bound controls stay pending until
        /// EndEdit is called or the position moves.
        /// </summary>
        public BindingSource bsFinanceiro;
        public Meus_Controles.Grid3 gridFaturamento;
        public CheckBox ckGerarFinanceiro;
        public BindingSource bsServicos;
        /// <summary>
        /// A SplitContainer holds two panels separated by a movable splitter. Controls placed in
        /// Panel1 and Panel2 resize as the user drags it.
        /// </summary>
        private SplitContainer splitContainer1;
        public Meus_Controles.Grid3 gridServicos;
        public Meus_Controles.TextBox_global txtDiscServico;
        private Label label8;
        public Meus_Controles.TextBox_global txtMsgImposto;
        public ComboBox cbIssRetPadrao;
        public ComboBox cbOpcSimplesPadrao;
        public ComboBox cbServPadrao;
        public ComboBox cbIncentivadorPadrao;
        public ComboBox cbTipoPadrao;
        public ComboBox cbOperacaoPadrao;
        public ComboBox cbTribPadrao;
        private Label label4;
        private Label label13;
        private Label label15;
        private Label label17;
        private Label label19;
        private Label label20;
        private Label label23;
        private Label label25;
        private Label label24;
        public Meus_Controles.TextBox_global txtDescServPadrao;
        public Meus_Controles.TextBox_global txtCodServicoPadrao;
        public Meus_Controles.GroupBoxCustom groupBoxCustom3;
        private Label label26;
        private Label label30;
        private Label label34;
        private Label label31;
        private Label label33;
        private Label label32;
        public Meus_Controles.GroupBoxCustom groupBoxCustom2;
        public Meus_Controles.TextBox_Monetario txtInssPadrao;
        public Meus_Controles.TextBox_Monetario txtCSLLPadrao;
        public Meus_Controles.TextBox_Monetario txtIRRFPadrao;
        public Meus_Controles.TextBox_Monetario txtISSPadrao;
        public Meus_Controles.TextBox_Monetario txtCofinsPadrao;
        public Meus_Controles.TextBox_Monetario txtPisPadrao;
        /// <summary>
        /// CheckBox fields expose their state through Checked. When ThreeState is off, that state
        /// is strictly true or false.
        /// </summary>
        public CheckBox ckDestacarIss;
        private Label label35;
        private Panel painelGradiente_Controles;
        private PictureBox imgAtalhos;
        public Label label_Controles;
        private PictureBox picCertificado;
        public Meus_Controles.TextBox_global txtSeriePadrao;
        private Label label36;
        private Label label38;
        private Label label37;
        public ComboBox cbAtividade;
        public Meus_Controles.GroupBoxCustom groupBoxCustom4;
        public Meus_Controles.Grid3 gridServAtividade;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        public BindingSource bsServAtividade;
        public Meus_Controles.TextBox_global txtPedido;
        private Label label40;
        private Panel PnPesquisas;
        public Meus_Controles.TextBox_global txtPesqPedido;
        public PictureBox picPedAnt;
        public PictureBox picPedProx;
        private Label label39;
        public BindingSource bsServAtivInt;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public CheckBox ckNaoGerarFinanceiroPadrao;
        /// <summary>
        /// One ToolTip component can carry hint text for many controls through SetToolTip. A second
        /// ToolTip, declared further down, allows a separate set of hints with its own timing and
        /// style settings.
        /// </summary>
        private ToolTip toolTip1;
        private DataColumn dataColumn9;
        public Meus_Controles.GroupBoxCustom groupBoxCustom5;
        private Label label6;
        public CheckBox ckImprimeDescValor;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        public DataTable dtFinanceiro;
        public DataTable dtServicos;
        public DataTable dtServAtividade;
        public DataTable dtCodigosServicos;
        public Panel pnFinanceiro;
        public CheckBox ckFinanceiroEspecifico;
        private DataGridViewTextBoxColumn linhaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colunaDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn descricaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn notaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn controle;
        private DataGridViewTextBoxColumn tabSelected;
        private DataGridViewTextBoxColumn tabSelected2;
        private DataGridViewTextBoxColumn tabSelected3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private ToolTip toolTip2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        /// <summary>
        /// A NotifyIcon shows an icon in the system notification area while Visible is true and an
        /// Icon is set. If it is not hidden or disposed when the form closes, the icon can linger
        /// until the mouse passes over it.
        /// </summary>
        public NotifyIcon nfIcon;
        public ToolStripButton tbrSalvarRPS;
        public ToolStripButton tbrCancelarRPS;
        public ToolStripButton tbrImprimir;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        /// <summary>
        /// Private DataTable, unlike most tables here, so only this class can fill it. Outside code
        /// can still reach its data through the public BindingSource declared next, if that source
        /// is bound to it.
        /// </summary>
        private DataTable dtImpostos;
        public BindingSource bsImpostos;
        public CheckBox ckDiscUnidQtd;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private Label label22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private Meus_Controles.BotaoGrad2 btnFinanceiro;
        private Meus_Controles.BotaoGrad2 btnSalvaConfig;
        private Meus_Controles.BotaoGrad2 btnAdd;
        public CheckBox ckNaoPedido;
        public ComboBox cbTipoRPS;
        public Meus_Controles.TextBox_global txtRPSubst;
        private Label label42;
        private Label label41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        public Meus_Controles.GroupBoxCustom groupBoxCustom6;
        private Meus_Controles.BotaoGrad2 btnAddImposto;
        public Meus_Controles.Grid3 gridCondImpostos;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        public Meus_Controles.TextBox_Monetario txtReterISSApartir;
        private Label label45;
        private Label label43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        public Meus_Controles.BotaoGrad2 btnLocPedido;
        public Meus_Controles.BotaoGrad2 btnLocServico;
        public Meus_Controles.BotaoGrad2 btnPesquisaTomador;
        public Meus_Controles.BotaoGrad2 btnLocalizaRPS;
        public Meus_Controles.BotaoGrad2 btnLocaServPadrao;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private TextBox txtTexoPadraoServicos;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        public ToolStripButton tbrSubstituir;
        /// <summary>
        /// Private tab control that holds the main TabPage fields such as tabRPS, tabDanfe, tabXML,
        /// tabMonitoracao and tabConfig, if they are added to it. SelectedTab or SelectedIndex
        /// decides which page is visible.
        /// </summary>
        private Meus_Controles.FlatTabControl tabMae;
        public ComboBox cbCodServico;
        private DataColumn dataColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        /// <summary>
        /// A DataGridViewImageColumn shows an image in each cell. Clicks on it arrive through the
        /// grid's CellClick or CellContentClick events with the column's index.
        /// </summary>
        private DataGridViewImageColumn colExcluirProduto;
        /// <summary>
        /// In a DataGridViewComboBoxColumn each cell value must match one of the column's items or
        /// data-source values. A value that is not in the list raises the grid's DataError event
        /// when the cell is shown.
        /// </summary>
        private DataGridViewComboBoxColumn colOperador;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn colQtde;
        private DataGridViewTextBoxColumn colUn;
        private DataGridViewTextBoxColumn colValor;
        private DataGridViewTextBoxColumn Colestoque_id;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private ToolStripButton tbrImportar;
        /// <summary>
        /// Public combo boxes for selection lists. Their SelectedValue or SelectedItem stays null
        /// until an item is chosen or set in code.
        /// </summary>
        public ComboBox cbCidadePrestacao;
        public ComboBox cbUFPrestacao;
        private Label lblCidadePrestacao;
        private Label lblUFPrestacao;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        public CheckBox ckNaoEmviaEmailPref;
        public CheckBox ckCalculosManuais;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn69;
        public Meus_Controles.TextBox_global txtCodigoArt;
        public Meus_Controles.TextBox_global txtCodigoObra;
        private Label label5;
        private Label label46;
        private DataTable dtObras;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private ComboBox cbDescObra;
        public Meus_Controles.GroupBoxCustom gpObras;
        private Meus_Controles.BotaoGrad2 btnAddObras;
        public Meus_Controles.Grid3 gridObras;
        public BindingSource bsObras;
        private DataGridViewImageColumn colRemObra;
        private DataGridViewTextBoxColumn colIDObras;
        private DataGridViewTextBoxColumn codigoobraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codigoartDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn70;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn71;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn72;
        private Label label47;
        /// <summary>
        /// A DateTimePicker always holds a DateTime in Value, never null. Unless ShowCheckBox is
        /// used, an unselected state cannot be represented.
        /// </summary>
        public DateTimePicker dtEmissao;
        private DataTable dtEspProduto;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        public Meus_Controles.GroupBoxCustom groupBoxCustom7;
        private Meus_Controles.BotaoGrad2 btnAddEspProd;
        public Meus_Controles.Grid3 gridEspServ;
        public BindingSource bsEspProd;
        private Label label49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn73;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn74;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn75;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;
        /// <summary>
        /// A WebBrowser control renders HTML or other content given through Navigate or
        /// DocumentText. Setting DocumentText loads the content asynchronously, so the document is
        /// not ready on the next line.
        /// </summary>
        public WebBrowser wbXML;
        /// <summary>
        /// Second, private ToolStrip whose two buttons follow. Its buttons are separate from the
        /// main toolbar, so enabling one strip does not affect the other.
        /// </summary>
        private ToolStrip toolStrip2;
        private ToolStripButton tbrCopiar;
        private ToolStripButton tbrLocalizar;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        public Meus_Controles.TextBox_global txtAuxContabil;
        private Label label51;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataGridViewTextBoxColumn parcelaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vencimentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Valor;
        private DataGridViewTextBoxColumn colTpConta;
        private DataGridViewTextBoxColumn nome_conta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn85;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn86;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn87;
        private DataGridViewTextBoxColumn codigoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn produtoDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn operadorDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn impostoDataGridViewTextBoxColumn;
        private DataGridViewImageColumn colRemServEsp;
        private DataColumn dataColumn26;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private Meus_Controles.Grid3 gridImpostos;
        public BindingSource bsFinEsp;
        /// <summary>
        /// Radio buttons in the same parent container uncheck each other automatically when
        /// AutoCheck is on. Checking one of these two clears the other if they share a container.
        /// </summary>
        private RadioButton rbMostraFinanceiro;
        private RadioButton rbMostraContaContabil;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn88;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn89;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn90;
        /// <summary>
        /// Public DataTable whose rows can be edited through the grid bound to it. The button
        /// columns declared below raise CellContentClick instead of entering edit mode when
        /// clicked.
        /// </summary>
        public DataTable dtParametrosFinanceirosEspecificos;
        private DataGridViewTextBoxColumn descricaoImpostoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn auxiliarcontaDataGridViewTextBoxColumn;
        /// <summary>
        /// A DataGridViewButtonColumn draws a button in each cell. A click raises the grid's
        /// CellContentClick event rather than editing the cell, so any action must be wired in that
        /// handler.
        /// </summary>
        private DataGridViewButtonColumn colContaFinEsp;
        private DataGridViewTextBoxColumn diversosidDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn colNomeConEsp;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn91;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn92;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn93;
        private Label lblTipoRegime;
        public Label label16;
        private DataColumn dataColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn94;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn95;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn96;
        private DataGridViewTextBoxColumn ordem;
        /// <summary>
        /// These combo box columns each need their own item list or data source. A row whose stored
        /// value is absent from that list triggers DataError, as described for colOperador.
        /// </summary>
        private DataGridViewComboBoxColumn colIMposto;
        private DataGridViewComboBoxColumn cod_servico;
        private DataGridViewComboBoxColumn tipo_pessoa;
        private DataGridViewComboBoxColumn tipo_empresa;
        private DataGridViewComboBoxColumn operador1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn valor1DataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn operador2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn valor2DataGridViewTextBoxColumn;

        /// <summary>
        /// A plain text column; unless its ValueType or the bound column's type limits it, any text
        /// can be typed and conversion happens when the value is committed to the data source.
        /// </summary>
        private DataGridViewTextBoxColumn percentualDataGridViewTextBoxColumn;
        private DataGridViewImageColumn colRemImp;
        /// <summary>
        /// Public check box, so outside code can set Checked before an operation. The value in
        /// effect is whatever it holds at the moment the state is read.
        /// </summary>
        public CheckBox ckRemontarFinanceiro;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn97;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn98;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn99;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn100;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn101;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn102;
        public ComboBox cbExigINSS;
        private Label label52;
        public ComboBox cbCidadeInc;
        public ComboBox cbUFInc;
        private Label label53;
        private Label label54;
        public CheckBox ckEnviaArqTxt;
        public Meus_Controles.TextBox_global txtLoginSistema;
        private Label lblSenhaLogin;
        public CheckBox ckImpostoAproximado;
        /// <summary>
        /// Panel grouping the text boxes that follow. Hiding or disabling the panel affects all its
        /// child controls at once.
        /// </summary>
        private Panel pnEnderecoPrestacao;
        public Meus_Controles.TextBox_global txtComplementoPrestacao;
        public Meus_Controles.TextBox_global txtNumeroPrestacao;
        public Meus_Controles.TextBox_global txtBairroPrestacao;
        public Meus_Controles.TextBox_global txtEnderecoPrestacao;
        public Meus_Controles.TextBox_global txtCEPPrestacao;
        private Label label71;
        private Label label69;
        private Label label55;
        private Label label56;
        private Label label59;
        private Panel panel2;
        private Label label60;
        private Label label61;
        private DataGridViewComboBoxColumn cbServAtivGrid;
        private DataGridViewTextBoxColumn atividadeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn valor_imposto;
        private DataGridViewTextBoxColumn valor_municipal;
        private DataGridViewImageColumn colExcluirAtivServ;
        /// <summary>
        /// CheckBox with the same public access as the others, so its Checked state can be set both
        /// from the screen and from other classes.
        /// </summary>
        public CheckBox ckTLS;
        /// <summary>
        /// Panel holding the controls that follow: a confirm button, a close picture box, a text
        /// box and a combo box. Showing or hiding this single panel shows or hides the whole group.
        /// </summary>
        private Panel pnCancelar;
        private Meus_Controles.BotaoGrad2 btnConfirmaCanc;
        private Panel panel1;
        private PictureBox picFecharCancelar;
        private Label label58;
        public Meus_Controles.TextBox_global txtCancelar;
        /// <summary>
        /// Public combo box; nothing is selected until an item is chosen or set in code, so
        /// SelectedIndex starts at -1 once items exist.
        /// </summary>
        public ComboBox cbTipoCancelamento;
        public CheckBox ckCidadePrestacao;
        public Meus_Controles.TextBox_global txtEmailContador;
        private Label label57;
        /// <summary>
        /// Private toolbar button, so only members of this form can change its state or attach its
        /// Click handler.
        /// </summary>
        private ToolStripButton tbrBaixar;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn103;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn104;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn105;
    }
}
