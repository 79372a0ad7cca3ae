/*
 * Declares the state of Md_01_00, a Windows Forms form derived from Form_pai2. That state includes
 * controls, tab pages, Grid3 grids, grid columns, BindingSource components, DataTables and
 * DataColumns, plus a few DataRow and object references. State is shared in two ways: the static
 * md_01_00 slot can be reached without an instance, and many fields are public, so any code
 * holding a form reference can read or replace them. No field here has an initializer, so every
 * reference is null until something assigns it, and code that uses a field has to run after that
 * assignment.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ionic.Zip;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using padrao;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace nota
{
    public partial class Md_01_00 : Form_pai2
    {
        /// <summary>
        /// A static field typed as the class itself: there is one slot for the whole program,
        /// shared by every instance and reachable as Md_01_00.md_01_00. It is null until assigned.
        /// If two forms are created and each assigns itself, the slot holds whichever assigned
        /// last, so readers should test for null and not assume it is the form they are running in.
        /// </summary>
        public static Md_01_00 md_01_00;
        /// <summary>
        /// Written with its full namespace, so it binds to Mestre.classes.mdfe even if another
        /// imported namespace declares a type with the same short name. It is public and mutable,
        /// so any caller can swap the instance; anything that cached the old reference keeps using
        /// the old object.
        /// </summary>
        public Mestre.classes.mdfe MontaMDFE;
        /// <summary>
        /// This is an array of rows, not a single row. Readers must handle three states: a null
        /// array, an empty array, and a filled array. For example, drEmitente[0] throws
        /// IndexOutOfRangeException when Length is 0, so check Length before indexing.
        /// </summary>
        public DataRow[] drEmitente;
        /// <summary>
        /// A DataRow stays tied to the DataTable that created it. If the row is deleted and the
        /// change accepted, or the table is cleared, reading its fields throws instead of returning
        /// old values. Keep this reference only as long as its table row lives.
        /// </summary>
        public DataRow drProprietarioVeicPrincipal;
        /// <summary>
        /// Private, so only members of this class can set or use these two references. Both start
        /// as null, and a call through either one before assignment throws NullReferenceException.
        /// </summary>
        private Ge_63_00 ge_63_00;
        private Md_02_00 md_02_00;
        /// <summary>
        /// The same lifetime rule as drProprietarioVeicPrincipal applies: this row is only valid
        /// while its source table still holds it.
        /// </summary>
        public DataRow drLogo;
        private Panel pnPedido;
        public TextBox_global txtMDFe;
        private Label label143;
        /// <summary>
        /// A DataTable can belong to at most one DataSet at a time; adding one that already has a
        /// DataSet throws ArgumentException. Table names within one DataSet must be distinct,
        /// otherwise Tables.Add throws DuplicateNameException.
        /// </summary>
        public DataSet ds;
        /// <summary>
        /// The public DataTable fields can be read or replaced by any holder of a form reference.
        /// Replacing the field's value does not rebind grids or BindingSources that already point
        /// at the old table, because those keep their own reference.
        /// </summary>
        public DataTable dtErrosXML;
        /// <summary>
        /// A DataColumn belongs to one table only; adding it to a second table throws
        /// ArgumentException. A second column with the same name in one table throws
        /// DuplicateNameException.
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
        private DataColumn dataColumn178;
        private DataColumn dataColumn179;
        /// <summary>
        /// An ImageList keeps its images in one shared size and colour depth, so larger images
        /// added to it are scaled to ImageSize.
        /// </summary>
        private ImageList imageList1;
        private PictureBox picCertificado;
        private ToolTip toolTip1;
        private Panel pnInferior;
        private TabControl tabInferior;
        public TabPage tabErros;
        /// <summary>
        /// The grid fields typed Grid3 are public, so callers outside the class can change rows and
        /// columns directly while the form is open.
        /// </summary>
        public Grid3 gridErros;
        /// <summary>
        /// A DataGridViewColumn instance can sit in only one DataGridView at a time. Adding this
        /// object to a second grid throws InvalidOperationException until it is removed from the
        /// first.
        /// </summary>
        private DataGridViewTextBoxColumn linhaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn colunaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn notaDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn controle;
        private DataGridViewTextBoxColumn tabSelected;
        private DataGridViewTextBoxColumn tabSelected2;
        private DataGridViewTextBoxColumn tabSelected3;
        private TabPage tabAvisos;
        public Grid3 gridAvisos;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn tabControle2;
        private DataGridViewTextBoxColumn tabControle3;
        public TabControl tabMae;
        private Panel pnDadosAdicionais;
        public RichTextBox txtDadosContribuinte;
        public RichTextBox txtDadosAdicionais;
        private Label label17;
        private Label label15;
        private Panel pnTopoDadosAdicionais;
        private Label label23;
        private Panel pnTotalizadores;
        public TextBox_global txtPesoBruto;
        public TextBox_global txtTotalValMerc;
        private Label label25;
        private Label label22;
        private Label label19;
        public TextBox_global txtTotalNFeMani;
        public TextBox_global txtTotalCTEMani;
        private Label label7;
        private Label label8;
        private Panel pnTopoTotalizadores;
        private Label label18;
        private Panel pnDocs;
        private TabControl tabDocumentos;
        private TabPage tabCTe;
        private TabPage tabNF;
        private Panel pnTopoDocs;
        private Label label5;
        private Panel pnModal;
        private TabControl tabModal;
        private TabPage tabRod;
        private Panel pnVeiculo;
        private TabControl tabControl5;
        private TabPage tabCondutores;
        private TabPage tabReboque;
        private TabPage tabValePedagio;
        public TextBox_global txtRNTCOutroProp;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label33;
        public TextBox_global txtPlacaRodo;
        private Label label32;
        public TextBox_global txtCodIntRodo;
        private Label label30;
        private Panel pnTopoVeiculo;
        private Label label38;
        /// <summary>
        /// Fully qualified, so it resolves to the WinForms CheckBox even if an imported namespace
        /// also declares a CheckBox. Read Checked for a plain yes or no; CheckState also carries
        /// Indeterminate when ThreeState is on.
        /// </summary>
        public System.Windows.Forms.CheckBox ckProp;
        public TextBox_global txtRNTCRodo;
        private Label label26;
        private TabPage tabAereo;
        private TabPage tabMaritimo;
        private TabPage tabFerroviario;
        private Panel pnTopoTransporte;
        /// <summary>
        /// When nothing is chosen, SelectedIndex is -1 and SelectedItem is null. Code reading a
        /// selection must cover that case, for example after Items is cleared or before the user
        /// picks a value.
        /// </summary>
        public System.Windows.Forms.ComboBox cbModal;
        private Label label16;
        private Panel pnCarregamento;
        public System.Windows.Forms.ComboBox cbUFDesc;
        public System.Windows.Forms.ComboBox cbUFPercurso;
        private Label label2;
        public System.Windows.Forms.ComboBox cbCidadeDestinatario;
        public System.Windows.Forms.ComboBox cbUFDestinatario;
        private Label label20;
        private Label label27;
        private Panel pnTopoDestinatario;
        private Label label3;
        private Label label1;
        private Label lblDadosDestinario;
        private Panel pnDadosGerais;
        /// <summary>
        /// Setting Value outside MinDate..MaxDate throws ArgumentOutOfRangeException. Value carries
        /// a time of day as well as a date, so compare with .Date when only the day matters.
        /// </summary>
        public DateTimePicker dtEmissao;
        public System.Windows.Forms.ComboBox cbTipoEmissao;
        public TextBox_global txtNMDFe;
        public TextBox_global txtSerie;
        public System.Windows.Forms.ComboBox cbTipoEmitente;
        private Label label54;
        private Label label34;
        private Label label31;
        private Label label24;
        private Label label99;
        private Panel pnTopoDadosGerais;
        private Label lblDadosGerais;
        public System.Windows.Forms.ComboBox cbUnidPesoBruto;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public Grid3 gridCondutores;
        /// <summary>
        /// When its list is empty, Position is -1 and Current is null. EndEdit must be called
        /// before reading an edited row, so that a grid's pending cell edit is committed to the
        /// underlying table.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCondutores;
        public Grid3 gridReboques;
        private System.Windows.Forms.BindingSource bsReboque;
        public Grid3 gridPedagios;
        public TextBox_global txtAerodromoDest;
        private Label label45;
        public DateTimePicker dtDataVoo;
        private Label label43;
        public TextBox_global txtAerodromoEmb;
        private Label label42;
        public TextBox_global txtNroVoo;
        private Label label41;
        public TextBox_global txtMatricula;
        private Label label40;
        public TextBox_global txtNacionalidade;
        private Label label39;
        public DateTimePicker dtDataLibTrem;
        private Label label52;
        public TextBox_global txtDestinoTrem;
        private Label label47;
        public TextBox_global txtOrigemTrem;
        private Label label49;
        public TextBox_global txtPrefixoTrem;
        private Label label51;
        public TextBox_global txtQtdVagoes;
        private Label label53;
        public Grid3 gridVagao;
        private System.Windows.Forms.BindingSource bsVagoes;
        public Grid3 gridConhecimentos;
        private System.Windows.Forms.BindingSource bsConhecimento;
        public Grid3 gridNFe;
        private System.Windows.Forms.BindingSource bsNFe;
        private TabPage tabLacres;
        public Grid3 gridLacres;
        private System.Windows.Forms.BindingSource bsLacres;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        public PictureBox btnVoltarP;
        public PictureBox btnAvancarP;
        public TextBox_global txtSerieConfig;
        public System.Windows.Forms.ComboBox cbTipoEmitConfig;
        private Label label58;
        private Label label50;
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
        public Label label9;
        public Label label_;
        public Label label10;
        public Label label11;
        private Panel pnTopoEmitente;
        private Label lblDadosEmitente;
        public DataTable dtPais;
        public DataTable dtAvisos;
        public DataTable dtConhecimento;
        public DataTable dtNF;
        public DataTable dtLacres;
        public DataTable dtCondutor;
        public DataTable dtReboque;
        public DataTable dtPedagio;
        public DataTable dtVagoes;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        /// <summary>
        /// When rbHomo and rbProd share a parent container and keep AutoCheck on, checking one
        /// clears the other. If they sit in different containers, both can be checked at once.
        /// </summary>
        public System.Windows.Forms.RadioButton rbHomo;
        public System.Windows.Forms.RadioButton rbProd;
        private System.Windows.Forms.BindingSource bsAvisos;
        public TabPage tabMDFe;
        public TabPage tabConfig;
        public TabPage tabXML;
        public TabPage tabDanfe;
        public Grid3 gridLocCarr;
        public Grid3 gridUFPerc;
        private System.Windows.Forms.BindingSource bsUFPerc;
        private System.Windows.Forms.BindingSource bsLocCarr;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        public DataTable dtLocCarr;
        public DataTable dtUFPercurso;
        private System.Windows.Forms.BindingSource bsPedagio;
        public System.Windows.Forms.ComboBox cbCidadeDesc;
        private Label label55;
        public Grid3 gridCidadesDesc;
        private DataGridViewImageColumn dataGridViewImageColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.BindingSource bsLocalDesc;
        private DataGridViewImageColumn dataGridViewImageColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewImageColumn dataGridViewImageColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        public DataTable dtLocDesc;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private Label label56;
        public System.Windows.Forms.ComboBox cbModalConfig;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        public DateTimePicker dtIniViagem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        public TabPage tabMonitoracao;
        public Label label4;
        public Label label57;
        private Label lblCondutorPadrao;
        private Label label59;
        public TextBox_global txtPlacaPadrao;
        private Label label60;
        public GroupBoxCustom gpVeicPadrao;
        public TextBox_global txtCodIntPadrao;
        private Label label65;
        private Label label61;
        private Label label63;
        private Label label62;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        public GroupBoxCustom groupBoxCustom1;
        public GroupBoxCustom groupBoxCustom2;
        private Label label64;
        public System.Windows.Forms.ComboBox cbOrientacao;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private PictureBox imgStatusSefaz;
        private PictureBox imgAtalhos;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        public TextBox_global txtCapm3Rodo;
        public TextBox_global txtCapRodo;
        public TextBox_global txtTaraRodo;
        public TextBox_global txtCapM3padrao;
        public TextBox_global txtCapKgPadrao;
        public TextBox_global txtTaraPadrao;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        /// <summary>
        /// Crystal report viewer control, the only field whose type comes from the CrystalDecisions
        /// libraries; it shows a report once its ReportSource is set.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crPre;
        private ToolStrip toolStrip2;
        /// <summary>
        /// ToolStripButton has no built-in grouping, unlike the RadioButton fields. With
        /// CheckOnClick set, each of these buttons toggles on its own, so any mutual exclusion
        /// between them must be done in code.
        /// </summary>
        private ToolStripButton rbRetrato;
        private ToolStripButton rbPaisagem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        public ToolStrip toolStrip1;
        /// <summary>
        /// Public toolbar buttons: outside code can change Enabled or Visible on them, which can
        /// override whatever state this form sets.
        /// </summary>
        public ToolStripButton tbrNovo;
        public ToolStripButton tbrEnviarMDFe;
        public ToolStripButton tbrEncerrarMDFe;
        public ToolStripButton tbrEstornarMDFe;
        private Button_2 btnPesquisaSefaz;
        private Label label73;
        public System.Windows.Forms.ComboBox cbCidadeEncerramento;
        private Label label71;
        public System.Windows.Forms.ComboBox cbUFEncerramento;
        public Label label72;
        private ToolStripButton tbrCancelarMDFe;
        private ToolStripButton tbrSalvarMDFe;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private Panel pnCidadeEncerramento;
        public TextBox_global txtChaveMDFE;
        private Label label74;
        private Label lblStatusMDFe;
        private Label label75;
        public TextBox_global txtEmailContador;
        private Label label76;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        public System.Windows.Forms.ComboBox cbTpPropVeicPrinc;
        private Label label77;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn cInt;
        private DataGridViewTextBoxColumn placaReb;
        private DataGridViewTextBoxColumn tara;
        private DataGridViewTextBoxColumn capKGReb;
        private DataGridViewTextBoxColumn capM3reb;
        /// <summary>
        /// A combo box column cell whose value is not among the column's Items or data-source
        /// values makes the grid raise DataError. Without a handler, that shows a default error
        /// dialog. Set the allowed values before loading rows into it.
        /// </summary>
        private DataGridViewComboBoxColumn coCarro;
        private DataGridViewComboBoxColumn colUFlincReb;
        /// <summary>
        /// Check box cells hold object values, and a bound cell can hold DBNull.Value, for example
        /// in a new row. Casting it straight to bool then throws InvalidCastException, so test for
        /// DBNull first.
        /// </summary>
        private DataGridViewCheckBoxColumn colProp;
        /// <summary>
        /// When a cell of an image column has no value, it draws a placeholder image unless
        /// DefaultCellStyle.NullValue is set.
        /// </summary>
        private DataGridViewImageColumn colLocalizarPropReb;
        private DataGridViewTextBoxColumn colCNPJReb;
        private DataGridViewTextBoxColumn colRNTRCReb;
        private DataGridViewTextBoxColumn colNomeReb;
        private DataGridViewTextBoxColumn colIEReb;
        private DataGridViewComboBoxColumn colUFReb;
        private DataGridViewComboBoxColumn colTpProReb;
        public BotaoGrad2 btnLocalizaMDFe;
        private Label label78;
        public BotaoGrad2 btnLocCondutor;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        public BotaoGrad2 btnAddLocDesc;
        public BotaoGrad2 btnAddUFPerc;
        public BotaoGrad2 btnAddLocPercurso;
        public BotaoGrad2 btnAddCondutor;
        public BotaoGrad2 btnAddCN;
        public BotaoGrad2 btnAddReboque;
        public BotaoGrad2 btnAddValePed;
        public BotaoGrad2 btnAddVagoes;
        public BotaoGrad2 btnAddNF;
        public BotaoGrad2 btnAddLacre;
        private BotaoGrad2 btnSalvaConfig;
        private Label label79;
        public BotaoGrad2 btnLocalizaProprietario;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        public System.Windows.Forms.ComboBox cbTipoTransportador;
        private Label label80;
        public BotaoGrad2 btnADDXMLNota;
        public BotaoGrad2 btnADDXMLCTe;
        /// <summary>
        /// WebBrowser wraps an ActiveX control. It must be created and used on a
        /// single-threaded-apartment thread, in practice the UI thread; calling it from a worker
        /// thread fails.
        /// </summary>
        public WebBrowser wbXML;
        private ToolStrip toolStrip3;
        private ToolStripButton tbrCopiar;
        private ToolStripButton tbrLocalizar;
        private ToolStripButton tbrbxArq;
        /// <summary>
        /// DataColumn.AllowDBNull is true by default, so a cell can hold DBNull.Value. A cast such
        /// as (string)row["x"] then throws InvalidCastException, so test with IsNull or
        /// Field&lt;T&gt; before reading.
        /// </summary>
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        public TextBox_global txtTotalMDFe;
        private Label label6;
        private TabPage tabMDFesDocs;
        public BotaoGrad2 btnAddXMLMDFe;
        public BotaoGrad2 btnAddMDFe;
        public Grid3 gridMDFe;
        private System.Windows.Forms.BindingSource bsMDFe;
        public DataTable dtMDFeDocs;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private TabPage tabCIOT;
        public Grid3 gridCiot;
        private System.Windows.Forms.BindingSource bsCiot;
        public BotaoGrad2 btnAddCiot;
        public DataTable dtCiot;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        /// <summary>
        /// Clicks on button column cells raise the grid's CellContentClick and CellClick events,
        /// not a Button.Click. Header clicks come with RowIndex -1, so handlers must check that
        /// RowIndex is 0 or more before reading a row.
        /// </summary>
        private DataGridViewButtonColumn CNPJForn;
        private DataGridViewButtonColumn CNPJPg;
        private DataGridViewTextBoxColumn nCompra;
        private DataGridViewTextBoxColumn vValePed;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewTextBoxColumn nLacre;
        private DataGridViewImageColumn colRemCiot;
        private DataGridViewTextBoxColumn cIOTDataGridViewTextBoxColumn;
        private DataGridViewImageColumn colLocCiot;
        private DataGridViewTextBoxColumn cNPJDataGridViewTextBoxColumn;
        public TextBox_global txtCodPortoDestino;
        private Label label81;
        public TextBox_global txtCodPortoEmbarque;
        private Label label13;
        public TextBox_global txtNomeEmbarcacao;
        private Label label82;
        public TextBox_global txtViagemNavio;
        private Label label83;
        public TextBox_global txtEmbarcacaoNavio;
        private Label label84;
        public TextBox_global txtIrinNavio;
        private Label label85;
        public TextBox_global txtCodTipoEmb;
        private Label label86;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn colPBCFrete;
        private DataGridViewTextBoxColumn colPesoR;
        private DataGridViewTextBoxColumn colTpVagao;
        private DataGridViewTextBoxColumn serie;
        private DataGridViewTextBoxColumn nVag;
        private DataGridViewTextBoxColumn nSeq;
        private DataGridViewTextBoxColumn TU;
        /// <summary>
        /// These combo boxes share the SelectedIndex -1 rule described at cbModal: an empty choice
        /// must be checked before reading SelectedItem or SelectedValue.
        /// </summary>
        public System.Windows.Forms.ComboBox cbUFVeiculo;
        public System.Windows.Forms.ComboBox cbTipoRodado;
        public System.Windows.Forms.ComboBox cbTipoCarroceria;
        public Label label69;
        private Label label66;
        private Label label46;
        private DataGridViewImageColumn colExcImp;
        private DataGridViewImageColumn colLocCond;
        private DataGridViewTextBoxColumn colCPFCond;
        private DataGridViewTextBoxColumn colNomeCond;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private TabPage tabSeguro;
        public Grid3 gridSeguroCarga;
        private System.Windows.Forms.BindingSource bsSeguroCarga;
        public BotaoGrad2 btnAddSeguro;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        public DataTable dtSeguroCarga;
        public TextBox_global txtApoliceSeg;
        private Label label67;
        public TextBox_global txtAverbacaoSeg;
        private Label label29;
        private DataGridViewImageColumn colRemSeg;
        private DataGridViewImageColumn colAddRespSeg;
        private DataGridViewTextBoxColumn colCNPJRespSeg;
        private DataGridViewComboBoxColumn respSegDataGridViewTextBoxColumn;
        private DataGridViewImageColumn colAddSeguradora;
        private DataGridViewTextBoxColumn CNPJ_seguradora;
        private DataGridViewTextBoxColumn xSeg;
        public TextBox_global txtApoliceSeguro;
        private Label label68;
        private DataColumn dataColumn12;
        private TabPage tabContratante;
        public BotaoGrad2 btnAddContratante;
        public Grid3 gridContratante;
        private System.Windows.Forms.BindingSource bsContratante;
        public DataTable dtContratante;
        private DataGridViewImageColumn colExcluiContratante;
        private DataGridViewTextBoxColumn cnpjDataGridViewTextBoxColumn1;
        public DataTable dtCidadeEstado;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private System.Windows.Forms.BindingSource bsCidadeEstado;
        private Panel pnCidade;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn71;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn72;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn73;
        public TextBox_global txtRNTRCPadrao;
        private Label label70;
        /// <summary>
        /// Exposed publicly, so callers can read or set Checked directly; setting it from code
        /// raises CheckedChanged just as a user click does.
        /// </summary>
        public System.Windows.Forms.CheckBox ckQRCode;
        /// <summary>
        /// Public and fully qualified, unlike the private rbRetrato and rbPaisagem declared with
        /// the short name, so code outside the class can toggle this button directly.
        /// </summary>
        public System.Windows.Forms.ToolStripButton rbRetratoModelo20;
        private System.Windows.Forms.TabPage tabProdPred;
        public TextBox_global txtLongDescarrProdPred;
        private System.Windows.Forms.Label label94;
        public TextBox_global txtLatDescarrProdPred;
        private System.Windows.Forms.Label label95;
        public TextBox_global txtCEPDesc;
        private System.Windows.Forms.Label label96;
        public TextBox_global txtLongCarrProdPred;
        private System.Windows.Forms.Label label93;
        public TextBox_global txtLatCarrProdPred;
        private System.Windows.Forms.Label label92;
        public TextBox_global txtCEPCarregamento;
        private System.Windows.Forms.Label label91;
        public TextBox_global txtNCMProdPred;
        private System.Windows.Forms.Label label90;
        public TextBox_global txtEanProdPred;
        private System.Windows.Forms.Label label89;
        public TextBox_global txtProdutoPredominante;
        private System.Windows.Forms.Label label88;
        public System.Windows.Forms.ComboBox cbTipoCargaProdPred;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TabPage tabPagto;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        public BotaoGrad2 btnAddInfPag;
        public Grid3 gridPagamentos;
        private System.Windows.Forms.BindingSource bsInfPag;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataColumn dataColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn75;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;
        /// <summary>
        /// Each of these public tables is held independently; nothing in these declarations links
        /// rows between them. Any relation between their rows is kept only by the code that fills
        /// them.
        /// </summary>
        public DataTable dtComp;
        public DataTable dtInfPrazo;
        public DataTable dtInfBanc;
        private DataColumn dataColumn28;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        public DataTable dtiInfPag;
        private DataColumn dataColumn33;
        private DataColumn dataColumn32;
        private Label label97;
        private DataGridViewImageColumn colDelPagto;
        private DataGridViewImageColumn colInfPagto;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn74;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn vContrato;
        /// <summary>
        /// Combo box column: the DataError rule described at coCarro applies to each of its cells
        /// as well.
        /// </summary>
        private DataGridViewComboBoxColumn indPag;
        private DataGridViewTextBoxColumn id_reg;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewTextBoxColumn nNota;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn CNPJNFe;
        private DataGridViewComboBoxColumn colUF;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn vNF;
        private DataGridViewTextBoxColumn Pin;
        private DataGridViewTextBoxColumn peso;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewButtonColumn colCidadeNFe;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private DataColumn dataColumn34;
        public Grid3 gridCidadeEstado;
        private DataGridViewImageColumn dataGridViewImageColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn69;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn70;
        private DataGridViewImageColumn dataGridViewImageColumn10;
        private DataGridViewTextBoxColumn mdfeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn chMDFeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn indReentregaDataGridViewTextBoxColumn;
        private DataGridViewButtonColumn colCidadeMdfe;
        private DataColumn dataColumn35;
        private DataColumn dataColumn36;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewTextBoxColumn nCT;
        private DataGridViewTextBoxColumn chCTe;
        private DataGridViewTextBoxColumn SegCodBarra;
        private DataGridViewButtonColumn cidadeestado;
        /// <summary>
        /// Image column: the NullValue placeholder rule described at colLocalizarPropReb applies
        /// here too.
        /// </summary>
        private DataGridViewImageColumn colPrestParcial;
        /// <summary>
        /// Public like the other tables. If it is used as a grid's data source and then reassigned,
        /// the grid keeps showing the old table until it is rebound.
        /// </summary>
        public DataTable dtindPrestacaoParcial;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        /// <summary>
        /// Grid column objects like this one follow the one-grid-at-a-time rule described at
        /// linhaDataGridViewTextBoxColumn.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
    }
}
