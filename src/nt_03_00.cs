/*
 * Holds the control, component and data fields of the Nt_03_00 form, a partial class deriving from
 * Form_pai2, all grouped in one region. They cover tab pages, panels, radio buttons, check boxes,
 * combo boxes, text fields, Grid3 grids with their BindingSource objects, many DataGridView column
 * objects, a typed DataSet1 and an untyped DataSet with one DataTable. No field here has an
 * initializer, so every reference is null until code in some part of the class assigns it, and no
 * member may use a control before that. The public fields and the static nt_03_00 let code outside
 * the form read and change these controls and data directly, so the form's state is shared with
 * those callers.
 */
using Meus_Controles;
using Microsoft.Win32;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mestre;
using Mestre.classes;

namespace nota
{
    public partial class Nt_03_00 : Form_pai2
    {
        #region windows form

        /// <summary>
        /// A static field has a single slot for the whole process, whatever the number of Nt_03_00
        /// instances. It holds at most one form at a time: if a second instance stored itself here,
        /// the reference to the first would be lost. Any code can read or overwrite it. After the
        /// form it points to is disposed, it still refers to that disposed object until something
        /// sets it to null or to another form.
        /// </summary>
        public static Nt_03_00 nt_03_00;
        /// <summary>
        /// This field and ge_79_00 below are private and start as null. Any member of the class
        /// that reads one of them must either run after it has been assigned or check for null
        /// first, or it throws NullReferenceException.
        /// </summary>
        private Nt_02_00 nt_02_00;
        private Ge_79_00 ge_79_00;

        /// <summary>
        /// The type is written fully qualified even though Mestre.classes is imported at the top.
        /// Like the other fields it is null until assigned, and being private it is reachable only
        /// from code of this class, in any of its partial parts.
        /// </summary>
        private Mestre.classes.custom_settings configPC;
        /// <summary>
        /// An ImageList stores images that other controls refer to by index or key. Reordering or
        /// removing entries changes which image an index points to. With three images the valid
        /// indexes are 0 to 2, so a reference to index 3 finds no image.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// A TabPage field does not place the page anywhere by itself. A page is shown only after
        /// it is added to some TabControl's TabPages collection, and the page order in that
        /// collection, not the order of these declarations, sets the tab order the user sees.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabNFe;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// This and the other public ComboBox fields expose the control itself, not just its value.
        /// Outside code can set SelectedIndex directly: with three items the valid values are -1
        /// (no selection) to 2, and setting 3 throws ArgumentOutOfRangeException.
        /// </summary>
        public System.Windows.Forms.ComboBox cbOrientacao;
        private System.Windows.Forms.Label label93;
        /// <summary>
        /// Public CheckBox fields let other classes read Checked straight from the form instance.
        /// The value they read is whatever the control shows at that moment, so reading it before
        /// the form has loaded its settings returns the control's default.
        /// </summary>
        public System.Windows.Forms.CheckBox ckImprimirVencimentos;
        public System.Windows.Forms.CheckBox ckGerarFinanceiro;
        public System.Windows.Forms.CheckBox ckMonitoracao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// RadioButtons clear each other only when they share the same parent container. These
        /// three, together with rbMei declared further down, form one choice only if they sit in
        /// the same panel. A button placed in a different container will not uncheck them, and both
        /// could end up checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbLucroReal;
        private System.Windows.Forms.RadioButton rbSimples2;
        private System.Windows.Forms.RadioButton rbSimples;
        private System.Windows.Forms.Panel pnTopoEmitente;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabImpostos;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// The ICMS choice buttons are declared apart (rbICMSCalcCFO, rbICMSNCalc and rbICMSPers
        /// come later). Declaration order has no effect on grouping: only the parent control
        /// decides which buttons clear each other when one is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbICMSTabInt;
        private System.Windows.Forms.RadioButton rbICMSCalcProd;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabMsg;
        /// <summary>
        /// A Grid3 field and a BindingSource field are not linked by being declared near each
        /// other. A grid shows a source's rows only once its DataSource is set to that
        /// BindingSource, and the BindingSource's own DataSource and DataMember decide which table
        /// feeds it.
        /// </summary>
        private Grid3 gridMsgCFOP;
        public System.Windows.Forms.CheckBox ckImprimirEndEntrega;
        public System.Windows.Forms.TextBox txtMsgPadrao;
        public System.Windows.Forms.CheckBox ckNMostrarMsgCFOP;
        public System.Windows.Forms.CheckBox ckImprimeMsgCliente;
        private System.Windows.Forms.TabPage tabFinanceiro;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Despite the ck prefix, this field is a RadioButton, not a CheckBox. It behaves like a
        /// radio button: checking it clears the other radio buttons in the same container, and the
        /// user cannot uncheck it by clicking it again.
        /// </summary>
        private System.Windows.Forms.RadioButton ckFinNada;
        private System.Windows.Forms.RadioButton rbValImp;
        private System.Windows.Forms.RadioButton rbFinParcImp;
        private Grid3 gridCFOPFinanceiro;
        /// <summary>
        /// Every control bound to the same BindingSource shares its Position and Current item, so
        /// moving the position for one moves it for all of them. With five rows Position runs from
        /// 0 to 4, and it is -1 while the list is empty.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCFOFin;
        private System.Windows.Forms.RadioButton rbICMSCalcCFO;
        private System.Windows.Forms.RadioButton rbICMSNCalc;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rbNCalcIPI;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rbCalcProd;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton rbSubstCalcPers;
        private System.Windows.Forms.RadioButton rbSubstNCalc;
        private System.Windows.Forms.RadioButton rbSubstCalcProd;
        private System.Windows.Forms.TabPage tabCSTs;
        private Grid3 gridCSTs;
        /// <summary>
        /// EndEdit on this BindingSource commits pending edits to the current row. Changes a user
        /// is still typing in a bound cell reach the underlying table only after the grid's edit
        /// ends and the binding pushes the value.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCST;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton rbISSQNNC;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rbISSQNCalc;
        private System.Windows.Forms.Label label15;
        private Grid3 gridSubstTrib;
        private System.Windows.Forms.BindingSource bsSubst;
        private Grid3 gridCFOPICMS;
        private System.Windows.Forms.BindingSource bsCFOPICMS;
        private System.Windows.Forms.BindingSource bsMensagens;
        /// <summary>
        /// Click events on a grid carry e.ColumnIndex, and code compares it with a column's Index
        /// to find this image column. Index is not DisplayIndex. In a grid with columns A (0), this
        /// column (1) and B (2), dragging this column to the front makes its DisplayIndex 0 while
        /// its Index stays 1, so the comparison still matches.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn colExcluirCFOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFOPDataGridViewTextBoxColumn1;
        private System.Windows.Forms.Panel pnPermSN;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rbNaoPerm;
        private System.Windows.Forms.RadioButton rbSimPerm;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel pnTopoSN;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel pnCFOPPerm;
        private System.Windows.Forms.Label label20;
        private Grid3 gridCFOPPerm;
        private System.Windows.Forms.BindingSource bsCFOPPerm;
        /// <summary>
        /// TextBox_Monetario is a custom control type taken from the imported namespaces. Its input
        /// handling is not shown here. Being public, its Text can be read or changed from outside
        /// the form.
        /// </summary>
        public TextBox_Monetario txtAliquotaICMS;
        public TextBox_Monetario txtPercISSQN;
        public TextBox_global txtSerie;
        public TextBox_global txtCFOP;
        /// <summary>
        /// A single ToolTip component can serve every control on the form. Each control's text is
        /// registered with SetToolTip on this one instance, so disposing it removes the tips from
        /// all of those controls.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.CheckBox ckICMSPessoaFisica;
        public TextBox_Monetario txtPercICMSPF;
        private System.Windows.Forms.Label label18;
        private Grid3 gridICMSporCFO;
        private System.Windows.Forms.BindingSource bsICMSporCFO;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.CheckBox ckEnviarXMLPDF;
        private System.Windows.Forms.Label lblValidadeCertificado;
        /// <summary>
        /// btnLocCert and txtCertificado are private, so only code of this class can reach them.
        /// lblValidadeCertificado, declared just above, is also private.
        /// </summary>
        private Button_2 btnLocCert;
        private TextBox_global txtCertificado;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.CheckBox ckDesabilitarEspCFOP;
        public System.Windows.Forms.CheckBox ckICMSIPI;
        public System.Windows.Forms.ComboBox cbTipoNotaPadrao;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.CheckBox ckImprimirDataSaida;
        private System.Windows.Forms.Panel pnCNPJAut;
        private Grid3 gridCNPJAut;
        private System.Windows.Forms.BindingSource bsCNPJAut;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// These two column objects are separate instances. A DataGridViewColumn can belong to only
        /// one grid at a time, and adding one that is already in another grid's Columns throws
        /// InvalidOperationException.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnpjDataGridViewTextBoxColumn;
        /// <summary>
        /// This field is typed as plain TextBox, which resolves to System.Windows.Forms.TextBox
        /// through the using directive. It is public and lacks the custom TextBox_global type that
        /// most other text fields use.
        /// </summary>
        public TextBox txtMsgFisco;
        public System.Windows.Forms.CheckBox ckFCI;
        public System.Windows.Forms.CheckBox ckCNAEMT;
        public System.Windows.Forms.CheckBox ckEndEntrega;
        public System.Windows.Forms.CheckBox ckEndRetirada;
        /// <summary>
        /// A second TabControl keeps its own SelectedIndex and TabPages. Changing the selected page
        /// in one tab control never changes the selected page in the other.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabIPI;
        private System.Windows.Forms.RadioButton rbIPIPers;
        private System.Windows.Forms.TabPage tabICMS;
        private System.Windows.Forms.TabPage tabSubst;
        private System.Windows.Forms.TabPage tabISSQN;
        private Grid3 gridCFOPIPI;
        /// <summary>
        /// bsCFOPIPI is private. Code outside the form cannot reach this binding, even though it
        /// can reach the public dsConfig that data sources may point to.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCFOPIPI;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopDataGridViewTextBoxColumn4;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.ComboBox cbEnderecoPadrao;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.ComboBox cbISSRetido;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.ComboBox cbIncentivoFiscal;
        public System.Windows.Forms.ComboBox cbExigINSS;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// pnCSLL, pnIRRF and pnINSS are panels. Setting Visible or Enabled to false on a panel
        /// applies to every child control inside it, so one call can switch a whole group of inputs
        /// on or off.
        /// </summary>
        private System.Windows.Forms.Panel pnCSLL;
        public TextBox_Monetario txtPercCSLL;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.RadioButton rbNCCSLL;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.RadioButton rbCalcCSLL;
        private System.Windows.Forms.Panel pnIRRF;
        public TextBox_Monetario txtIRRF;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.RadioButton rbNCIRRF;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RadioButton rbCalcIRRF;
        private System.Windows.Forms.Panel pnINSS;
        public TextBox_Monetario txtPercINSS;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton rbNCINSS;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.RadioButton rbCalcINSS;
        public System.Windows.Forms.ComboBox cbCodRegTribISSQN;
        private System.Windows.Forms.Label label37;
        private Grid3 gridSomatoria;
        private System.Windows.Forms.BindingSource bsSomatoria;
        /// <summary>
        /// The only public data field here. If outside code assigns a new DataSet1 to this field,
        /// any BindingSource whose DataSource was set to the old instance keeps that old object,
        /// because the field and the binding hold separate references. Existing bindings then stay
        /// on the old data.
        /// </summary>
        public dataset.DataSet1 dsConfig;
        private System.Windows.Forms.TabPage tabFormulas;
        private Button_2 btnAddFormula;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label40;
        private Button_2 btnNovaSoma;
        private Grid3 gridFormulas;
        private System.Windows.Forms.BindingSource bsFormula;
        private System.Windows.Forms.TabPage tabOutros;
        private System.Windows.Forms.Panel panel26;
        private Grid3 gridCFOPsBloqueados;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.BindingSource bsCFOPBloq;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage TabMsbPadrao;
        private System.Windows.Forms.TabPage tabMsgFisco;
        private System.Windows.Forms.Panel panel28;
        private Grid3 gridOpcoes;
        private System.Windows.Forms.BindingSource bsOpcoes;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopDataGridViewTextBoxColumn7;
        /// <summary>
        /// A DataGridViewButtonColumn does not raise a Button's Click event. A press reaches code
        /// through the grid's CellContentClick (or CellClick) event with this column's index, so
        /// handlers must check the column before acting.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn colCNPJOpt;
        /// <summary>
        /// A combo box column accepts only cell values found among its items or its DataSource's
        /// value member. A bound value that is missing from that list raises the grid's DataError
        /// event, and with no handler the grid shows its default error dialog.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn consumidorDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn calc_ipi;
        private System.Windows.Forms.DataGridViewComboBoxColumn calc_icms;
        private System.Windows.Forms.DataGridViewComboBoxColumn calc_subst;
        private System.Windows.Forms.DataGridViewComboBoxColumn calc_issqn;
        private System.Windows.Forms.DataGridViewImageColumn colDelCFOPBloq;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFOPDataGridViewTextBoxColumn6;
        private System.Windows.Forms.Panel panel30;
        /// <summary>
        /// These three radio buttons, with panel30 and panel31 declared nearby, make up one more
        /// choice group if they share a parent. Their names stand as written.
        /// </summary>
        private System.Windows.Forms.RadioButton rbParcOF;
        private System.Windows.Forms.RadioButton rbParcPP;
        private System.Windows.Forms.RadioButton rbParValNota;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel32;
        /// <summary>
        /// gridCFOPPermIpi and bsCFOPPermIPI are separate fields. The grid only follows this
        /// binding once DataSource is assigned, as with every other grid here.
        /// </summary>
        private Grid3 gridCFOPPermIpi;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.BindingSource bsCFOPPermIPI;
        private Grid3 gridCFOPSubst;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.BindingSource bsCFOPSubst;
        private System.Windows.Forms.DataGridViewImageColumn colRemFormula;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemFormula;
        private System.Windows.Forms.DataGridViewButtonColumn nomeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormula;
        private System.Windows.Forms.DataGridViewButtonColumn condicao;
        /// <summary>
        /// ToolStripButton items are not Controls. They live in toolStrip1.Items, not in the form's
        /// Controls collection, so code that walks Controls recursively never meets them. Each
        /// raises its own Click event.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbrPrimeiroIPI;
        private System.Windows.Forms.ToolStripButton tbrAnteriorIPI;
        private System.Windows.Forms.ToolStripButton tbrProximoIPI;
        private System.Windows.Forms.ToolStripButton tbrUltimoIPI;
        public TextBox_global txtEmailContador;
        private System.Windows.Forms.Label label25;
        public TextBox_global txtSerieNFCe;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.RadioButton rbFPPreCrediario;
        private System.Windows.Forms.RadioButton rbFPPreAVista;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// tabSAT and its fields are one more TabPage group. The page shows only after it is added
        /// to a TabControl.
        /// </summary>
        private System.Windows.Forms.TabPage tabSAT;
        public TextBox_global txtCaixaSAT;
        private System.Windows.Forms.Label label45;
        public TextBox_global txtCodAtivacaoSAT;
        private System.Windows.Forms.Label label44;
        public TextBox_global txtVersaoSAT;
        private System.Windows.Forms.Label label46;
        public TextBox_global txtDadosAdicionaisCupom;
        private System.Windows.Forms.Label label47;
        public TextBox_global txtSerieSat;
        private System.Windows.Forms.Label label48;
        public System.Windows.Forms.ComboBox cbNaturezaOperacao;
        private System.Windows.Forms.Label label49;
        public TextBox_global txtAssinaturaACSat;
        private System.Windows.Forms.Label lblAssApCom;
        /// <summary>
        /// This public check box sits among the SAT fields. Like every public control here, its
        /// Checked state can be set by outside code without raising any handler other than the
        /// control's own CheckedChanged event.
        /// </summary>
        public System.Windows.Forms.CheckBox ckAtivarSat;
        private System.Windows.Forms.ComboBox cbModeloSAT;
        private System.Windows.Forms.Label label50;
        /// <summary>
        /// pnSAT is a Panel. Hiding or disabling it applies to every control it contains.
        /// </summary>
        private System.Windows.Forms.Panel pnSAT;
        public TextBox_global txtSerieEquip;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox cbTipoImpressoraSAT;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// BotaoGrad2 is a custom button type from the imported namespaces. Most of the action
        /// buttons below are declared with it, and all of those are public.
        /// </summary>
        public BotaoGrad2 btnLog;
        private System.Windows.Forms.ComboBox cbPortaImpressora;
        private System.Windows.Forms.Label label54;
        public BotaoGrad2 btnAddCFOPerm;
        public BotaoGrad2 btnAddMsgCFOP;
        private System.Windows.Forms.Label label9;
        public BotaoGrad2 btnAddCFOPBloq;
        public BotaoGrad2 btnAddOpcoes;
        public BotaoGrad2 btnAutCNPJAut;
        public BotaoGrad2 btnAddPermIPI;
        public BotaoGrad2 btnClonarIPI;
        public BotaoGrad2 btnAddCFOPIPI;
        public BotaoGrad2 btnAddCFOPICMS;
        public BotaoGrad2 btnClonarSubst;
        public BotaoGrad2 btnAddSubst;
        public BotaoGrad2 btnCFOPSubst;
        public BotaoGrad2 btnAddCFOPFinanceiro;
        private System.Windows.Forms.Label label55;
        public BotaoGrad2 btnClonarCST;
        public BotaoGrad2 btnAddCst;
        public BotaoGrad2 btnClonarIcms;
        public BotaoGrad2 btnICMSporCFOP;
        private System.Windows.Forms.RadioButton rbICMSPers;
        /// <summary>
        /// btnSalvaConfig is public like the other BotaoGrad2 buttons. Outside code can call
        /// PerformClick-style members or change Enabled on it directly, since the field hands out
        /// the control itself.
        /// </summary>
        public BotaoGrad2 btnSalvaConfig;
        private System.Windows.Forms.Panel panel36;
        public System.Windows.Forms.CheckBox ckSubDescBaseIPI;
        public System.Windows.Forms.CheckBox ckSomaDespBaseIPI;
        private System.Windows.Forms.Panel panel38;
        public System.Windows.Forms.CheckBox ckSubDescBaseICMS;
        public System.Windows.Forms.CheckBox ckSomaDespBaseICMS;
        /// <summary>
        /// The PIS and COFINS radio pairs that follow, rbCalcPIS/rbNaoCalcPIS and
        /// rbCalcCofins/rbNaoCalcCofins, exclude each other only within a shared parent. If both
        /// pairs sat in one container, checking a PIS button would clear the COFINS choice.
        /// </summary>
        private System.Windows.Forms.TabPage tabPISCOFINS;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Label label57;
        public System.Windows.Forms.CheckBox ckSubDespBaseCOFINS;
        public System.Windows.Forms.CheckBox ckSomaDespBaseCOFINS;
        private System.Windows.Forms.RadioButton rbNaoCalcCofins;
        private System.Windows.Forms.RadioButton rbCalcCofins;
        public System.Windows.Forms.CheckBox ckSubDespBasePIS;
        private System.Windows.Forms.RadioButton rbNaoCalcPIS;
        private System.Windows.Forms.RadioButton rbCalcPIS;
        public System.Windows.Forms.CheckBox ckSomaDespBasePIS;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label56;
        public System.Windows.Forms.CheckBox ckSubDespBaseSubst;
        public System.Windows.Forms.CheckBox ckSomaDespBaseSubst;
        private System.Windows.Forms.Label label13;
        private TextBox textBox1;
        public BotaoGrad2 btnAtualizarAssinatura;
        private System.Windows.Forms.ComboBox cbImpressoras;
        private System.Windows.Forms.Label lblImpressoraPadrao;
        private System.Windows.Forms.TabPage tabEmail;
        /// <summary>
        /// txtPorta uses the custom mascara_validar_campos type, unlike the other e-mail fields,
        /// which use TextBox_global. Its input rules are not shown here.
        /// </summary>
        private mascara_validar_campos txtPorta;
        private TextBox_global txtSMTP;
        private TextBox_global txtUsuarioEmail;
        private TextBox_global txtSenhaEmail;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// ckSSL is private, unlike most check boxes in this form, so only code of this class can
        /// read its state.
        /// </summary>
        private System.Windows.Forms.CheckBox ckSSL;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// cbTipoCFOFin and btnExcluiCFOPFin are the only fields with CFOFin in their names apart
        /// from bsCFOFin. Being a ComboBox, cbTipoCFOFin has SelectedIndex -1 until an item is
        /// chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cbTipoCFOFin;
        public BotaoGrad2 btnExcluiCFOPFin;
        public System.Windows.Forms.CheckBox ckSubICMSCofins;
        public System.Windows.Forms.CheckBox ckSubICMSPIS;
        public TextBox_global txtCSC;
        private System.Windows.Forms.Label label67;
        public BotaoGrad2 btnAtualizaDlls;
        public System.Windows.Forms.CheckBox ckContabilImpostos;
        public System.Windows.Forms.CheckBox ckImprimirEndDadosAdic;
        private System.Windows.Forms.Label label68;
        public BotaoGrad2 btnConfiguracoes;
        /// <summary>
        /// pnAparelhosSat, grid31 and bsSats are private. grid31 is a Grid3 like the other grids
        /// and shows data only once its DataSource is assigned.
        /// </summary>
        private System.Windows.Forms.Panel pnAparelhosSat;
        private Grid3 grid31;
        private System.Windows.Forms.BindingSource bsSats;
        /// <summary>
        /// An untyped DataSet with one DataTable and two DataColumn fields. A DataTable can belong
        /// to only one DataSet, and a DataColumn to only one DataTable: adding either a second time
        /// throws ArgumentException, so these objects must be wired exactly once.
        /// </summary>
        private System.Data.DataSet dsConfigs;
        private System.Data.DataTable dtConfigSat;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Windows.Forms.Label label69;
        public BotaoGrad2 btnAddNewSat;
        private System.Windows.Forms.Label lblConfiguracao;
        /// <summary>
        /// A PictureBox used where the name suggests a button. A PictureBox cannot take keyboard
        /// focus, so it responds only to mouse clicks, not to Tab and Enter or Space.
        /// </summary>
        private System.Windows.Forms.PictureBox btnFecharPnSat;
        private System.Windows.Forms.ComboBox cbConfigPadrao;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.DataGridViewImageColumn colExcluiSat;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomecalculoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn colEditarCalc;
        /// <summary>
        /// rbFinSomaFrete is declared far from ckFinNada, rbValImp and rbFinParcImp. Only a shared
        /// parent container makes these buttons exclude each other.
        /// </summary>
        private System.Windows.Forms.RadioButton rbFinSomaFrete;
        private System.Windows.Forms.DataGridViewImageColumn colExcluirMsg;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFOPDataGridViewTextBoxColumn;
        /// <summary>
        /// The name ends in TextBoxColumn, but the declared type is DataGridViewButtonColumn. The
        /// grid treats it as a button column, so clicks on it arrive through CellContentClick and
        /// typed text is not edited in place.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn nCMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCstIcmsMsg;
        private System.Windows.Forms.DataGridViewButtonColumn cnpj;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMsgUf;
        private System.Windows.Forms.DataGridViewComboBoxColumn Origem;
        private System.Windows.Forms.DataGridViewTextBoxColumn mensagemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn item;
        public System.Windows.Forms.CheckBox ckImprimirPedAgrup;
        public TextBox_global txtIDToken;
        /// <summary>
        /// cbTipoTransmissao is public, like cbPresencaConsumidor just below. Code outside the form
        /// sees whatever item is selected at the moment it reads them.
        /// </summary>
        public System.Windows.Forms.ComboBox cbTipoTransmissao;
        private System.Windows.Forms.Label label71;
        public System.Windows.Forms.ComboBox cbPresencaConsumidor;
        private System.Windows.Forms.Label label85;
        public System.Windows.Forms.CheckBox ckImpExport;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn percentual;
        public System.Windows.Forms.CheckBox ckSalvarPDFNFe;
        public System.Windows.Forms.CheckBox ckMostrarCupom;
        public System.Windows.Forms.CheckBox ckImpressaoDireta;
        public System.Windows.Forms.CheckBox ckNaoEstornarPedidoSAT;
        /// <summary>
        /// rbMei is declared apart from rbLucroReal, rbSimples and rbSimples2. It joins their
        /// choice only if it is placed in the same parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton rbMei;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn regime;
        private System.Windows.Forms.DataGridViewComboBoxColumn pessoa;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn cod_produto;
        private System.Windows.Forms.DataGridViewButtonColumn ncmDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn7;
        private System.Windows.Forms.DataGridViewComboBoxColumn contribuinteICMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn reducaoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn perSobRed;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorDataGridViewTextBoxColumn1;
        /// <summary>
        /// A DataGridViewCheckBoxColumn bound to a column shows that column's boolean value. A row
        /// whose value is not a boolean cannot be shown as checked or unchecked by this column
        /// type.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn contribuinte;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDif;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFOPDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn colNCMSub;
        private System.Windows.Forms.DataGridViewButtonColumn colProdSubst;
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mVADataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reducaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn percsubstDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn redbaseicmsvendaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn red_sob_base;
        private System.Windows.Forms.DataGridViewTextBoxColumn icmsvendaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn contribuinteDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn colClienteSubst;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn tipo_cfop;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewButtonColumn ncmDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewButtonColumn produto;
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemIPi;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn7;
        private System.Windows.Forms.DataGridViewButtonColumn nomeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSomaCFOPs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemSomaCFOPs;
        private System.Windows.Forms.DataGridViewImageColumn colExcluirCSt;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFOPDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewButtonColumn nCMDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn nacional;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn9;
        private System.Windows.Forms.DataGridViewComboBoxColumn contribuinteICMSCST;
        private System.Windows.Forms.DataGridViewComboBoxColumn origem_CstICMS;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCbCstICMS;
        private System.Windows.Forms.DataGridViewComboBoxColumn cstipiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn cbCodEnq;
        private System.Windows.Forms.DataGridViewComboBoxColumn cstpisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn percpisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn cstcofinsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn perccofinsDataGridViewTextBoxColumn;
        public System.Windows.Forms.ComboBox cbTipoSincrona;
        private System.Windows.Forms.Label label72;
        public System.Windows.Forms.ComboBox cbVersaoQrcode;
        private System.Windows.Forms.Label lblVersaoQrcode;
        /// <summary>
        /// tabIBS and tabIS are TabPages. tabIBS, tabIS and the CBS, IBS and IS radio groups that
        /// follow each need a parent to appear and to make their radio buttons exclude one another.
        /// </summary>
        private System.Windows.Forms.TabPage tabIBS;
        private System.Windows.Forms.TabPage tabIS;
        public BotaoGrad2 btnImpCBS;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label74;
        /// <summary>
        /// Each of the CBS, IBS and IS groups has three radio buttons. Within a shared parent,
        /// checking one clears the other two, so at most one option per group can be checked at a
        /// time.
        /// </summary>
        private System.Windows.Forms.RadioButton rbCalculaCBSPersonalizado;
        private System.Windows.Forms.RadioButton rbNaoCalculaCBS;
        private System.Windows.Forms.RadioButton rbCalculaCBSProduto;
        public BotaoGrad2 btnImpIBS;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.RadioButton rbIBSPersonalizado;
        private System.Windows.Forms.RadioButton rbNaoCalculaIBS;
        private System.Windows.Forms.RadioButton rbCalculaIBSProduto;
        private Grid3 gridImpSel;
        public BotaoGrad2 btnImpSel;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.RadioButton rbISPersonalizado;
        private System.Windows.Forms.RadioButton rbNaoCalcImpSel;
        private System.Windows.Forms.RadioButton rbCalProdIS;
        /// <summary>
        /// bsCBS, bsIBS and bsIS are three separate BindingSources, each with its own Position.
        /// Moving through one tax's rows does not move the others.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCBS;
        private System.Windows.Forms.BindingSource bsIBS;
        private System.Windows.Forms.BindingSource bsIS;
        /// <summary>
        /// Fields such as pAliqEfetMunicipalDataGridViewTextBoxColumn and pAliqEfetMunicipal are
        /// separate column objects despite their similar names. Since a column can belong to only
        /// one grid, each set must go to a different grid or only one can be added.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn pAliqEfetMunicipalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqMunicipalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifMunicipalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIBSMunDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAliqEfetEstadualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqEstadualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifEstadualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIBSUFDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pCredPres;
        private System.Windows.Forms.DataGridViewComboBoxColumn cCredPres;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAliqEfetMunicipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqMunicipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifMunicipal;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIBSMun;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAliqEfetEstadual;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqEstadual;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifEstadual;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIBSUF;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn15;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn14;
        private System.Windows.Forms.DataGridViewButtonColumn codprodibs;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn12;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn11;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewImageColumn colRemImpIBS;
        /// <summary>
        /// gridCBS and gridIBS are private Grid3 fields. They follow bsCBS and bsIBS only if their
        /// DataSource is set to those sources.
        /// </summary>
        private Grid3 gridCBS;
        private Grid3 gridIBS;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn13;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn classTrib;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopIBS;
        private System.Windows.Forms.DataGridViewButtonColumn codprodibs2;
        private System.Windows.Forms.DataGridViewButtonColumn colncmibs;
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn29;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn30;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn ncmDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn regimeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pessoaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codprodutoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn contribuinteDataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipocfopDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn contribuinteICMSDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn origemDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIBSUFDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifEstadualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqEstadualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAliqEfetEstadualDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIBSMunDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifMunicipalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqMunicipalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAliqEfetMunicipalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pCredPresDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCredPresDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn12;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn16;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn cfopCBS;
        private System.Windows.Forms.DataGridViewButtonColumn codprodcbs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colncmcbs;
        private System.Windows.Forms.DataGridViewComboBoxColumn estadoDataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn20;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn21;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        /// <summary>
        /// pCBS, pDifCBS and pRedAliq are text box columns. A value typed into a cell bound to a
        /// numeric column must parse as that type, or the grid raises DataError when the edit is
        /// committed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn pCBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifCBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliq;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn regimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pessoaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codprodutoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn contribuinteDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipocfopDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contribuinteICMSDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn origemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pCBSDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDifCBSDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pRedAliqDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pCredPresDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCredPresDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn23;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcfopIS;
        private System.Windows.Forms.DataGridViewButtonColumn colProdIS;
        private System.Windows.Forms.DataGridViewButtonColumn colNCMIS;
        private System.Windows.Forms.DataGridViewComboBoxColumn estado;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn27;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn28;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn pIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn pISEspec;
        private System.Windows.Forms.DataGridViewTextBoxColumn pISDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pISEspecDataGridViewTextBoxColumn;
        /// <summary>
        /// btnAtualizaAliqGeral and botaoGrad21 are public BotaoGrad2 buttons, and
        /// textBox_Monetario1 and textBox_Monetario2 are public monetary text fields. Outside code
        /// can read and set all four directly.
        /// </summary>
        public BotaoGrad2 btnAtualizaAliqGeral;
        public TextBox_Monetario textBox_Monetario1;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        public BotaoGrad2 botaoGrad21;
        public TextBox_Monetario textBox_Monetario2;
        /// <summary>
        /// label79 is the last private Label in the region. Labels only display text and take no
        /// input.
        /// </summary>
        private System.Windows.Forms.Label label79;
        #endregion
    }
}
