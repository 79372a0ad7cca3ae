namespace nota
{
    partial class Cp_06_01
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // A aba que está fora do tabsDetalhes (Cargas, ou NF-e com Cargas aberta) não sai com a tela: sem isto,
            // no Mono o finalizador da caixa de texto da barra de notas derruba a thread de finalização.
            if (disposing)
            {
                tabNFe.Dispose();
                tabCarga.Dispose();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_06_01));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ds = new System.Data.DataSet();
            this.dtEmiDocAnt = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dtNotaParcial = new System.Data.DataTable();
            this.dataColumn116 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dtComponentesPrest = new System.Data.DataTable();
            this.dataColumn129 = new System.Data.DataColumn();
            this.dataColumn130 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dtUnidCarga = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dtnLacre = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dtinfUnidTransp = new System.Data.DataTable();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dtlacUnidTransp = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dtNotas = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.bsCompPrest = new System.Windows.Forms.BindingSource(this.components);
            this.bsnLacre = new System.Windows.Forms.BindingSource(this.components);
            this.bsinfUnidTransp = new System.Windows.Forms.BindingSource(this.components);
            this.bslacUnidTransp = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCidadeFinal = new System.Windows.Forms.Label();
            this.lblCidadeInicial = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabsDetalhes = new System.Windows.Forms.TabControl();
            this.tabNFe = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.gridNotasParciais = new Meus_Controles.Grid3();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.chNFeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itementregaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsNotaParcial = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.tbrAddNotaParcial = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrXMLNotaParcial = new System.Windows.Forms.ToolStripButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.gridEmiDocAnt = new Meus_Controles.Grid3();
            this.colRemEmiDocAnt = new System.Windows.Forms.DataGridViewImageColumn();
            this.chNFe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpPrestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.sequencial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsEmiDocAnt = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tbrAddDocAnt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrAddXMLAnterior = new System.Windows.Forms.ToolStripButton();
            this.gridNotas = new Meus_Controles.Grid3();
            this.colExcluirNota = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCargas = new System.Windows.Forms.DataGridViewImageColumn();
            this.nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chave_acesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dPrev = new Meus_Controles.MaskedTextBoxColumn();
            this.id_nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsNotas = new System.Windows.Forms.BindingSource(this.components);
            this.tbNotas = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtNotaAdd = new System.Windows.Forms.ToolStripTextBox();
            this.tbrAddNota = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrXML = new System.Windows.Forms.ToolStripButton();
            this.tabCarga = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.gridLacreUnidTransp = new Meus_Controles.Grid3();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.nLacreDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.btnLacreUnidTransp = new System.Windows.Forms.ToolStripButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridUnidTransp = new Meus_Controles.Grid3();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnAddUnidCarga = new System.Windows.Forms.ToolStripButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gridLacreUnidCarga = new Meus_Controles.Grid3();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.nLacreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.btnAddLacreCarga = new System.Windows.Forms.ToolStripButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gridUnidadeCarga = new Meus_Controles.Grid3();
            this.bsUnidCarga = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnAddUnidTransp = new System.Windows.Forms.ToolStripButton();
            this.pnheader = new System.Windows.Forms.Panel();
            this.lblDadosGeraisNota = new System.Windows.Forms.Label();
            this.btnFecharMedidasCarga = new Meus_Controles.BotaoGrad2(this.components);
            this.tabComponentes = new System.Windows.Forms.TabPage();
            this.btnAddComp = new Meus_Controles.BotaoGrad2(this.components);
            this.gridComponentes = new Meus_Controles.Grid3();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.xNomeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCompDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSalvarDados = new Meus_Controles.BotaoGrad2(this.components);
            this.lblIDEntrega = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tpUnidCargaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.idUnidCargaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtdRat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeqUnidCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tpUnidTranspDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.idUnidTranspDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeqUT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmiDocAnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotaParcial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtComponentesPrest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUnidCarga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtnLacre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtinfUnidTransp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtlacUnidTransp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCompPrest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsnLacre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsinfUnidTransp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bslacUnidTransp)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabsDetalhes.SuspendLayout();
            this.tabNFe.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotasParciais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNotaParcial)).BeginInit();
            this.toolStrip6.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmiDocAnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmiDocAnt)).BeginInit();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNotas)).BeginInit();
            this.tbNotas.SuspendLayout();
            this.tabCarga.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLacreUnidTransp)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnidTransp)).BeginInit();
            this.toolStrip4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLacreUnidCarga)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnidadeCarga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUnidCarga)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.pnheader.SuspendLayout();
            this.tabComponentes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComponentes)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(211, 18);
            this.label_Controles.Text = "DETALHAMENTO DE ENTREGAS";
            // 
            // pic_info
            // 
            this.pic_info.Location = new System.Drawing.Point(1224, 15);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(1071, 45);
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtEmiDocAnt,
            this.dtNotaParcial,
            this.dtComponentesPrest,
            this.dtUnidCarga,
            this.dtnLacre,
            this.dtinfUnidTransp,
            this.dtlacUnidTransp,
            this.dtNotas});
            // 
            // dtEmiDocAnt
            // 
            this.dtEmiDocAnt.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn8,
            this.dataColumn16,
            this.dataColumn3,
            this.dataColumn29});
            this.dtEmiDocAnt.TableName = "dtEmiDocAnt";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "tpPrest";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "chave_anterior";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "item_entrega";
            this.dataColumn16.DataType = typeof(int);
            // 
            // dataColumn3
            // 
            this.dataColumn3.AllowDBNull = false;
            this.dataColumn3.AutoIncrement = true;
            this.dataColumn3.AutoIncrementSeed = 1;
            this.dataColumn3.ColumnName = "sequencial";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "chCTe";
            // 
            // dtNotaParcial
            // 
            this.dtNotaParcial.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn116,
            this.dataColumn17,
            this.dataColumn18});
            this.dtNotaParcial.TableName = "dtNotaParcial";
            // 
            // dataColumn116
            // 
            this.dataColumn116.ColumnName = "chNFe";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "item_entrega";
            this.dataColumn17.DataType = typeof(int);
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "sequencial_nfe_ant";
            this.dataColumn18.DataType = typeof(int);
            // 
            // dtComponentesPrest
            // 
            this.dtComponentesPrest.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn129,
            this.dataColumn130,
            this.dataColumn19});
            this.dtComponentesPrest.TableName = "dtComponentesPrest";
            // 
            // dataColumn129
            // 
            this.dataColumn129.ColumnName = "xNome";
            // 
            // dataColumn130
            // 
            this.dataColumn130.ColumnName = "vComp";
            this.dataColumn130.DataType = typeof(double);
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "item_entrega";
            this.dataColumn19.DataType = typeof(int);
            // 
            // dtUnidCarga
            // 
            this.dtUnidCarga.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn20,
            this.dataColumn25,
            this.dataColumn1,
            this.dataColumn33});
            this.dtUnidCarga.TableName = "dtUnidCarga";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "tpUnidCarga";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "idUnidCarga";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "item_entrega";
            this.dataColumn20.DataType = typeof(int);
            // 
            // dataColumn25
            // 
            this.dataColumn25.AllowDBNull = false;
            this.dataColumn25.AutoIncrement = true;
            this.dataColumn25.AutoIncrementSeed = 1;
            this.dataColumn25.ColumnName = "sequencial";
            this.dataColumn25.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "id_nota";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "qtdRat";
            this.dataColumn33.DataType = typeof(double);
            // 
            // dtnLacre
            // 
            this.dtnLacre.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn21,
            this.dataColumn24,
            this.dataColumn28});
            this.dtnLacre.TableName = "dtnLacre";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "nLacre";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "item_entrega";
            this.dataColumn21.DataType = typeof(int);
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "sequencial_uc";
            this.dataColumn24.DataType = typeof(int);
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "id_nota";
            this.dataColumn28.DataType = typeof(int);
            // 
            // dtinfUnidTransp
            // 
            this.dtinfUnidTransp.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn22,
            this.dataColumn26,
            this.dataColumn30});
            this.dtinfUnidTransp.TableName = "dtinfUnidTransp";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "tpUnidTransp";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "idUnidTransp";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "item_entrega";
            this.dataColumn22.DataType = typeof(int);
            // 
            // dataColumn26
            // 
            this.dataColumn26.AllowDBNull = false;
            this.dataColumn26.AutoIncrement = true;
            this.dataColumn26.AutoIncrementSeed = 1;
            this.dataColumn26.ColumnName = "sequencial";
            this.dataColumn26.DataType = typeof(int);
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "id_nota";
            this.dataColumn30.DataType = typeof(int);
            // 
            // dtlacUnidTransp
            // 
            this.dtlacUnidTransp.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn15,
            this.dataColumn23,
            this.dataColumn27,
            this.dataColumn31});
            this.dtlacUnidTransp.TableName = "dtlacUnidTransp";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "nLacre";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "item_entrega";
            this.dataColumn23.DataType = typeof(int);
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "sequencial_ut";
            this.dataColumn27.DataType = typeof(int);
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "id_nota";
            this.dataColumn31.DataType = typeof(int);
            // 
            // dtNotas
            // 
            this.dtNotas.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn32});
            this.dtNotas.TableName = "dtNotas";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "chNFe";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "PIN";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "dPrev";
            this.dataColumn6.DataType = typeof(System.DateTime);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "item_entrega";
            this.dataColumn7.DataType = typeof(int);
            // 
            // dataColumn32
            // 
            this.dataColumn32.AllowDBNull = false;
            this.dataColumn32.AutoIncrement = true;
            this.dataColumn32.AutoIncrementSeed = 1;
            this.dataColumn32.ColumnName = "id_nota";
            this.dataColumn32.DataType = typeof(int);
            // 
            // bsCompPrest
            // 
            this.bsCompPrest.DataSource = this.ds;
            this.bsCompPrest.DataMember = "dtComponentesPrest";
            // 
            // bsnLacre
            // 
            this.bsnLacre.DataSource = this.ds;
            this.bsnLacre.DataMember = "dtnLacre";
            // 
            // bsinfUnidTransp
            // 
            this.bsinfUnidTransp.DataSource = this.ds;
            this.bsinfUnidTransp.DataMember = "dtinfUnidTransp";
            // 
            // bslacUnidTransp
            // 
            this.bslacUnidTransp.DataSource = this.ds;
            this.bslacUnidTransp.DataMember = "dtlacUnidTransp";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblCidadeFinal);
            this.panel2.Controls.Add(this.lblCidadeInicial);
            this.panel2.Controls.Add(this.lblItem);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(15, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(918, 34);
            this.panel2.TabIndex = 2;
            // 
            // lblCidadeFinal
            // 
            this.lblCidadeFinal.AutoSize = true;
            this.lblCidadeFinal.BackColor = System.Drawing.Color.Transparent;
            this.lblCidadeFinal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCidadeFinal.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblCidadeFinal.Location = new System.Drawing.Point(688, 9);
            this.lblCidadeFinal.Name = "lblCidadeFinal";
            this.lblCidadeFinal.Size = new System.Drawing.Size(65, 14);
            this.lblCidadeFinal.TabIndex = 442;
            this.lblCidadeFinal.Text = "Cidade B";
            // 
            // lblCidadeInicial
            // 
            this.lblCidadeInicial.AutoSize = true;
            this.lblCidadeInicial.BackColor = System.Drawing.Color.Transparent;
            this.lblCidadeInicial.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCidadeInicial.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblCidadeInicial.Location = new System.Drawing.Point(313, 10);
            this.lblCidadeInicial.Name = "lblCidadeInicial";
            this.lblCidadeInicial.Size = new System.Drawing.Size(65, 14);
            this.lblCidadeInicial.TabIndex = 441;
            this.lblCidadeInicial.Text = "Cidade A";
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.BackColor = System.Drawing.Color.Transparent;
            this.lblItem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblItem.Location = new System.Drawing.Point(61, 10);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(25, 14);
            this.lblItem.TabIndex = 440;
            this.lblItem.Text = "01";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(575, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 439;
            this.label2.Text = "Cidade Final:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(207, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 438;
            this.label1.Text = "Cidade Inicial:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(13, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 437;
            this.label4.Text = "Item:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "relatorio16x19.gif");
            this.imageList1.Images.SetKeyName(1, "neworder.png");
            this.imageList1.Images.SetKeyName(2, "relatorio.png");
            this.imageList1.Images.SetKeyName(3, "Settings-icon.png");
            this.imageList1.Images.SetKeyName(4, "Xml-tool-icon2.png");
            this.imageList1.Images.SetKeyName(5, "excluir__20x20.png");
            this.imageList1.Images.SetKeyName(6, "arma.png");
            this.imageList1.Images.SetKeyName(7, "importacao.gif");
            this.imageList1.Images.SetKeyName(8, "endereco.png");
            this.imageList1.Images.SetKeyName(9, "send-icon.png");
            this.imageList1.Images.SetKeyName(10, "compra.png");
            this.imageList1.Images.SetKeyName(11, "avisos.png");
            this.imageList1.Images.SetKeyName(12, "verify 24.png");
            this.imageList1.Images.SetKeyName(13, "20.gif");
            this.imageList1.Images.SetKeyName(14, "17.gif");
            this.imageList1.Images.SetKeyName(15, "estoque.png");
            this.imageList1.Images.SetKeyName(16, "transportadora.gif");
            // 
            // tabsDetalhes
            // 
            this.tabsDetalhes.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabsDetalhes.Controls.Add(this.tabNFe);
            this.tabsDetalhes.Controls.Add(this.tabCarga);
            this.tabsDetalhes.Controls.Add(this.tabComponentes);
            this.tabsDetalhes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabsDetalhes.ImageList = this.imageList1;
            this.tabsDetalhes.Location = new System.Drawing.Point(15, 91);
            this.tabsDetalhes.Name = "tabsDetalhes";
            this.tabsDetalhes.SelectedIndex = 0;
            this.tabsDetalhes.Size = new System.Drawing.Size(1051, 717);
            this.tabsDetalhes.TabIndex = 519;
            // 
            // tabNFe
            // 
            this.tabNFe.AutoScroll = true;
            this.tabNFe.Controls.Add(this.panel3);
            this.tabNFe.ImageIndex = 1;
            this.tabNFe.Location = new System.Drawing.Point(4, 26);
            this.tabNFe.Name = "tabNFe";
            this.tabNFe.Padding = new System.Windows.Forms.Padding(3);
            this.tabNFe.Size = new System.Drawing.Size(1043, 687);
            this.tabNFe.TabIndex = 10;
            this.tabNFe.Text = "NF-e";
            this.tabNFe.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.gridNotas);
            this.panel3.Controls.Add(this.tbNotas);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1034, 681);
            this.panel3.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.gridNotasParciais);
            this.panel9.Controls.Add(this.toolStrip6);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 343);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1034, 173);
            this.panel9.TabIndex = 493;
            // 
            // gridNotasParciais
            // 
            this.gridNotasParciais.AllowUserToAddRows = false;
            this.gridNotasParciais.AllowUserToDeleteRows = false;
            this.gridNotasParciais.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.gridNotasParciais.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridNotasParciais.AutoGenerateColumns = false;
            this.gridNotasParciais.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridNotasParciais.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridNotasParciais.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridNotasParciais.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridNotasParciais.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridNotasParciais.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotasParciais.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridNotasParciais.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNotasParciais.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn5,
            this.chNFeDataGridViewTextBoxColumn,
            this.itementregaDataGridViewTextBoxColumn});
            this.gridNotasParciais.colunas_decimais = null;
            this.gridNotasParciais.colunas_numerico = null;
            this.gridNotasParciais.DataSource = this.bsNotaParcial;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridNotasParciais.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridNotasParciais.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNotasParciais.EnableHeadersVisualStyles = false;
            this.gridNotasParciais.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridNotasParciais.Location = new System.Drawing.Point(0, 25);
            this.gridNotasParciais.Max_de_linhas = 10;
            this.gridNotasParciais.Name = "gridNotasParciais";
            this.gridNotasParciais.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridNotasParciais.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotasParciais.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridNotasParciais.RowHeadersWidth = 23;
            this.gridNotasParciais.Size = new System.Drawing.Size(1034, 148);
            this.gridNotasParciais.TabIndex = 490;
            this.gridNotasParciais.texto_maiusculo = true;
            this.gridNotasParciais.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridNotasParciais.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridNotasParciais.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.FillWeight = 20F;
            this.dataGridViewImageColumn5.HeaderText = "";
            this.dataGridViewImageColumn5.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn5.Image")));
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            // 
            // chNFeDataGridViewTextBoxColumn
            // 
            this.chNFeDataGridViewTextBoxColumn.DataPropertyName = "chNFe";
            this.chNFeDataGridViewTextBoxColumn.HeaderText = "Chave de Acesso*";
            this.chNFeDataGridViewTextBoxColumn.MaxInputLength = 44;
            this.chNFeDataGridViewTextBoxColumn.Name = "chNFeDataGridViewTextBoxColumn";
            // 
            // itementregaDataGridViewTextBoxColumn
            // 
            this.itementregaDataGridViewTextBoxColumn.DataPropertyName = "item_entrega";
            this.itementregaDataGridViewTextBoxColumn.HeaderText = "item_entrega";
            this.itementregaDataGridViewTextBoxColumn.Name = "itementregaDataGridViewTextBoxColumn";
            this.itementregaDataGridViewTextBoxColumn.Visible = false;
            // 
            // bsNotaParcial
            // 
            this.bsNotaParcial.DataSource = this.ds;
            this.bsNotaParcial.DataMember = "dtNotaParcial";
            // 
            // toolStrip6
            // 
            this.toolStrip6.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel8,
            this.tbrAddNotaParcial,
            this.toolStripSeparator3,
            this.tbrXMLNotaParcial});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(1034, 25);
            this.toolStrip6.TabIndex = 489;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel8.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel8.LinkColor = System.Drawing.Color.White;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(73, 22);
            this.toolStripLabel8.Text = "Nota Parcial";
            // 
            // tbrAddNotaParcial
            // 
            this.tbrAddNotaParcial.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbrAddNotaParcial.BackColor = System.Drawing.Color.RoyalBlue;
            this.tbrAddNotaParcial.Enabled = false;
            this.tbrAddNotaParcial.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrAddNotaParcial.ForeColor = System.Drawing.Color.White;
            this.tbrAddNotaParcial.Image = ((System.Drawing.Image)(resources.GetObject("tbrAddNotaParcial.Image")));
            this.tbrAddNotaParcial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrAddNotaParcial.Name = "tbrAddNotaParcial";
            this.tbrAddNotaParcial.Size = new System.Drawing.Size(80, 22);
            this.tbrAddNotaParcial.Text = "Adicionar";
            this.tbrAddNotaParcial.Click += new System.EventHandler(this.tbrAddNotaParcial_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbrXMLNotaParcial
            // 
            this.tbrXMLNotaParcial.BackColor = System.Drawing.Color.RoyalBlue;
            this.tbrXMLNotaParcial.Enabled = false;
            this.tbrXMLNotaParcial.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrXMLNotaParcial.ForeColor = System.Drawing.Color.White;
            this.tbrXMLNotaParcial.Image = ((System.Drawing.Image)(resources.GetObject("tbrXMLNotaParcial.Image")));
            this.tbrXMLNotaParcial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrXMLNotaParcial.Name = "tbrXMLNotaParcial";
            this.tbrXMLNotaParcial.Size = new System.Drawing.Size(50, 22);
            this.tbrXMLNotaParcial.Text = "XML";
            this.tbrXMLNotaParcial.Click += new System.EventHandler(this.tbrXMLNotaParcial_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.gridEmiDocAnt);
            this.panel8.Controls.Add(this.toolStrip5);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 170);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1034, 173);
            this.panel8.TabIndex = 492;
            // 
            // gridEmiDocAnt
            // 
            this.gridEmiDocAnt.AllowUserToAddRows = false;
            this.gridEmiDocAnt.AllowUserToDeleteRows = false;
            this.gridEmiDocAnt.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            this.gridEmiDocAnt.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridEmiDocAnt.AutoGenerateColumns = false;
            this.gridEmiDocAnt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridEmiDocAnt.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridEmiDocAnt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridEmiDocAnt.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridEmiDocAnt.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridEmiDocAnt.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEmiDocAnt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridEmiDocAnt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEmiDocAnt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemEmiDocAnt,
            this.chNFe,
            this.tpPrestDataGridViewTextBoxColumn,
            this.sequencial});
            this.gridEmiDocAnt.colunas_decimais = null;
            this.gridEmiDocAnt.colunas_numerico = null;
            this.gridEmiDocAnt.DataSource = this.bsEmiDocAnt;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEmiDocAnt.DefaultCellStyle = dataGridViewCellStyle7;
            this.gridEmiDocAnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmiDocAnt.EnableHeadersVisualStyles = false;
            this.gridEmiDocAnt.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridEmiDocAnt.Location = new System.Drawing.Point(0, 25);
            this.gridEmiDocAnt.Max_de_linhas = 10;
            this.gridEmiDocAnt.Name = "gridEmiDocAnt";
            this.gridEmiDocAnt.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridEmiDocAnt.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEmiDocAnt.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gridEmiDocAnt.RowHeadersWidth = 23;
            this.gridEmiDocAnt.Size = new System.Drawing.Size(1034, 148);
            this.gridEmiDocAnt.TabIndex = 490;
            this.gridEmiDocAnt.texto_maiusculo = true;
            this.gridEmiDocAnt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridEmiDocAnt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridEmiDocAnt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            // 
            // colRemEmiDocAnt
            // 
            this.colRemEmiDocAnt.FillWeight = 20F;
            this.colRemEmiDocAnt.HeaderText = "";
            this.colRemEmiDocAnt.Image = ((System.Drawing.Image)(resources.GetObject("colRemEmiDocAnt.Image")));
            this.colRemEmiDocAnt.Name = "colRemEmiDocAnt";
            // 
            // chNFe
            // 
            this.chNFe.DataPropertyName = "chCTe";
            this.chNFe.HeaderText = "Chave CT-e*";
            this.chNFe.MaxInputLength = 44;
            this.chNFe.Name = "chNFe";
            // 
            // tpPrestDataGridViewTextBoxColumn
            // 
            this.tpPrestDataGridViewTextBoxColumn.DataPropertyName = "tpPrest";
            this.tpPrestDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tpPrestDataGridViewTextBoxColumn.HeaderText = "Tipo Prestação";
            this.tpPrestDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "1 - Total",
            "2 - Parcial"});
            this.tpPrestDataGridViewTextBoxColumn.Name = "tpPrestDataGridViewTextBoxColumn";
            this.tpPrestDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tpPrestDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // sequencial
            // 
            this.sequencial.DataPropertyName = "sequencial";
            this.sequencial.HeaderText = "sequencial";
            this.sequencial.Name = "sequencial";
            this.sequencial.Visible = false;
            // 
            // bsEmiDocAnt
            // 
            this.bsEmiDocAnt.DataSource = this.ds;
            this.bsEmiDocAnt.DataMember = "dtEmiDocAnt";
            // 
            // toolStrip5
            // 
            this.toolStrip5.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.tbrAddDocAnt,
            this.toolStripSeparator2,
            this.tbrAddXMLAnterior});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(1034, 25);
            this.toolStrip5.TabIndex = 489;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel7.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel7.LinkColor = System.Drawing.Color.White;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(123, 22);
            this.toolStripLabel7.Text = "Documento Anterior";
            // 
            // tbrAddDocAnt
            // 
            this.tbrAddDocAnt.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbrAddDocAnt.BackColor = System.Drawing.Color.RoyalBlue;
            this.tbrAddDocAnt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrAddDocAnt.ForeColor = System.Drawing.Color.White;
            this.tbrAddDocAnt.Image = ((System.Drawing.Image)(resources.GetObject("tbrAddDocAnt.Image")));
            this.tbrAddDocAnt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrAddDocAnt.Name = "tbrAddDocAnt";
            this.tbrAddDocAnt.Size = new System.Drawing.Size(80, 22);
            this.tbrAddDocAnt.Text = "Adicionar";
            this.tbrAddDocAnt.Click += new System.EventHandler(this.tbrAddDocAnt_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbrAddXMLAnterior
            // 
            this.tbrAddXMLAnterior.BackColor = System.Drawing.Color.RoyalBlue;
            this.tbrAddXMLAnterior.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrAddXMLAnterior.ForeColor = System.Drawing.Color.White;
            this.tbrAddXMLAnterior.Image = ((System.Drawing.Image)(resources.GetObject("tbrAddXMLAnterior.Image")));
            this.tbrAddXMLAnterior.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrAddXMLAnterior.Name = "tbrAddXMLAnterior";
            this.tbrAddXMLAnterior.Size = new System.Drawing.Size(50, 22);
            this.tbrAddXMLAnterior.Text = "XML";
            this.tbrAddXMLAnterior.Click += new System.EventHandler(this.tbrAddXMLAnterior_Click);
            // 
            // gridNotas
            // 
            this.gridNotas.AllowUserToAddRows = false;
            this.gridNotas.AllowUserToDeleteRows = false;
            this.gridNotas.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.AliceBlue;
            this.gridNotas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.gridNotas.AutoGenerateColumns = false;
            this.gridNotas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridNotas.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridNotas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridNotas.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridNotas.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridNotas.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.gridNotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExcluirNota,
            this.colCargas,
            this.nota,
            this.chave_acesso,
            this.pIN,
            this.dPrev,
            this.id_nota});
            this.gridNotas.colunas_decimais = null;
            this.gridNotas.colunas_numerico = null;
            this.gridNotas.DataSource = this.bsNotas;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridNotas.DefaultCellStyle = dataGridViewCellStyle11;
            this.gridNotas.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridNotas.EnableHeadersVisualStyles = false;
            this.gridNotas.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridNotas.Location = new System.Drawing.Point(0, 25);
            this.gridNotas.Max_de_linhas = 10;
            this.gridNotas.Name = "gridNotas";
            this.gridNotas.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridNotas.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotas.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridNotas.RowHeadersWidth = 23;
            this.gridNotas.Size = new System.Drawing.Size(1034, 145);
            this.gridNotas.TabIndex = 491;
            this.gridNotas.texto_maiusculo = true;
            this.gridNotas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridNotas.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridNotas.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            // 
            // colExcluirNota
            // 
            this.colExcluirNota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colExcluirNota.FillWeight = 20F;
            this.colExcluirNota.Frozen = true;
            this.colExcluirNota.HeaderText = "";
            this.colExcluirNota.Image = ((System.Drawing.Image)(resources.GetObject("colExcluirNota.Image")));
            this.colExcluirNota.Name = "colExcluirNota";
            this.colExcluirNota.Width = 51;
            // 
            // colCargas
            // 
            this.colCargas.FillWeight = 50F;
            this.colCargas.HeaderText = "Cargas";
            this.colCargas.Image = ((System.Drawing.Image)(resources.GetObject("colCargas.Image")));
            this.colCargas.Name = "colCargas";
            // 
            // nota
            // 
            this.nota.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nota.DataPropertyName = "nota";
            this.nota.HeaderText = "Nota";
            this.nota.MaxInputLength = 9;
            this.nota.Name = "nota";
            // 
            // chave_acesso
            // 
            this.chave_acesso.DataPropertyName = "chave_acesso";
            this.chave_acesso.FillWeight = 150F;
            this.chave_acesso.HeaderText = "Chave de Acesso *";
            this.chave_acesso.MaxInputLength = 44;
            this.chave_acesso.Name = "chave_acesso";
            // 
            // pIN
            // 
            this.pIN.DataPropertyName = "PIN";
            this.pIN.HeaderText = "PIN";
            this.pIN.MaxInputLength = 9;
            this.pIN.Name = "pIN";
            // 
            // dPrev
            // 
            this.dPrev.Campo_Validar = null;
            this.dPrev.DataPropertyName = "dPrev";
            this.dPrev.FillWeight = 120F;
            this.dPrev.HeaderText = "Data Previsão";
            this.dPrev.IncludeLiterals = false;
            this.dPrev.IncludePrompt = false;
            this.dPrev.Mask = null;
            this.dPrev.Name = "dPrev";
            this.dPrev.PromptChar = '\0';
            this.dPrev.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dPrev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dPrev.ValidatingType = null;
            // 
            // id_nota
            // 
            this.id_nota.DataPropertyName = "id_nota";
            this.id_nota.HeaderText = "id_nota";
            this.id_nota.Name = "id_nota";
            this.id_nota.Visible = false;
            // 
            // bsNotas
            // 
            this.bsNotas.DataSource = this.ds;
            this.bsNotas.DataMember = "dtNotas";
            // 
            // tbNotas
            // 
            this.tbNotas.BackColor = System.Drawing.Color.DodgerBlue;
            this.tbNotas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtNotaAdd,
            this.tbrAddNota,
            this.toolStripSeparator1,
            this.tbrXML});
            this.tbNotas.Location = new System.Drawing.Point(0, 0);
            this.tbNotas.Name = "tbNotas";
            this.tbNotas.Size = new System.Drawing.Size(1034, 25);
            this.tbNotas.TabIndex = 490;
            this.tbNotas.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(137, 22);
            this.toolStripLabel1.Text = "Nº Nota/Chave Acesso";
            // 
            // txtNotaAdd
            // 
            this.txtNotaAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotaAdd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtNotaAdd.ForeColor = System.Drawing.Color.Navy;
            this.txtNotaAdd.Name = "txtNotaAdd";
            this.txtNotaAdd.Size = new System.Drawing.Size(100, 25);
            // o Mono mede a caixa da barra pelo texto (vazia, largura 0): a largura do desenho fica como mínima
            this.txtNotaAdd.Control.MinimumSize = this.txtNotaAdd.Size;
            // 
            // tbrAddNota
            // 
            this.tbrAddNota.BackColor = System.Drawing.Color.RoyalBlue;
            this.tbrAddNota.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrAddNota.ForeColor = System.Drawing.Color.White;
            this.tbrAddNota.Image = ((System.Drawing.Image)(resources.GetObject("tbrAddNota.Image")));
            this.tbrAddNota.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrAddNota.Name = "tbrAddNota";
            this.tbrAddNota.Size = new System.Drawing.Size(110, 22);
            this.tbrAddNota.Text = "Adicionar Nota";
            this.tbrAddNota.Click += new System.EventHandler(this.tbrAddNota_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbrXML
            // 
            this.tbrXML.BackColor = System.Drawing.Color.RoyalBlue;
            this.tbrXML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrXML.ForeColor = System.Drawing.Color.White;
            this.tbrXML.Image = ((System.Drawing.Image)(resources.GetObject("tbrXML.Image")));
            this.tbrXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrXML.Name = "tbrXML";
            this.tbrXML.Size = new System.Drawing.Size(50, 22);
            this.tbrXML.Text = "XML";
            this.tbrXML.Click += new System.EventHandler(this.tbrXML_Click);
            // 
            // tabCarga
            // 
            this.tabCarga.AutoScroll = true;
            this.tabCarga.Controls.Add(this.panel7);
            this.tabCarga.Controls.Add(this.panel4);
            this.tabCarga.Controls.Add(this.panel5);
            this.tabCarga.Controls.Add(this.panel6);
            this.tabCarga.Controls.Add(this.pnheader);
            this.tabCarga.ImageIndex = 16;
            this.tabCarga.Location = new System.Drawing.Point(4, 26);
            this.tabCarga.Name = "tabCarga";
            this.tabCarga.Padding = new System.Windows.Forms.Padding(3);
            this.tabCarga.Size = new System.Drawing.Size(1043, 687);
            this.tabCarga.TabIndex = 11;
            this.tabCarga.Text = "Carga";
            this.tabCarga.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.gridLacreUnidTransp);
            this.panel7.Controls.Add(this.toolStrip3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 480);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1037, 132);
            this.panel7.TabIndex = 4;
            // 
            // gridLacreUnidTransp
            // 
            this.gridLacreUnidTransp.AllowUserToAddRows = false;
            this.gridLacreUnidTransp.AllowUserToDeleteRows = false;
            this.gridLacreUnidTransp.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.AliceBlue;
            this.gridLacreUnidTransp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.gridLacreUnidTransp.AutoGenerateColumns = false;
            this.gridLacreUnidTransp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridLacreUnidTransp.BackgroundColor = System.Drawing.Color.White;
            this.gridLacreUnidTransp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridLacreUnidTransp.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridLacreUnidTransp.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridLacreUnidTransp.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLacreUnidTransp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.gridLacreUnidTransp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLacreUnidTransp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn6,
            this.nLacreDataGridViewTextBoxColumn1});
            this.gridLacreUnidTransp.colunas_decimais = null;
            this.gridLacreUnidTransp.colunas_numerico = null;
            this.gridLacreUnidTransp.DataSource = this.bslacUnidTransp;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLacreUnidTransp.DefaultCellStyle = dataGridViewCellStyle15;
            this.gridLacreUnidTransp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLacreUnidTransp.EnableHeadersVisualStyles = false;
            this.gridLacreUnidTransp.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridLacreUnidTransp.Location = new System.Drawing.Point(0, 25);
            this.gridLacreUnidTransp.Max_de_linhas = 10;
            this.gridLacreUnidTransp.Name = "gridLacreUnidTransp";
            this.gridLacreUnidTransp.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridLacreUnidTransp.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLacreUnidTransp.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.gridLacreUnidTransp.RowHeadersWidth = 23;
            this.gridLacreUnidTransp.Size = new System.Drawing.Size(1037, 107);
            this.gridLacreUnidTransp.TabIndex = 517;
            this.gridLacreUnidTransp.texto_maiusculo = true;
            this.gridLacreUnidTransp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridLacreUnidTransp.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridLacreUnidTransp.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            this.gridLacreUnidTransp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn6.FillWeight = 20F;
            this.dataGridViewImageColumn6.HeaderText = "";
            this.dataGridViewImageColumn6.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn6.Image")));
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.Width = 5;
            // 
            // nLacreDataGridViewTextBoxColumn1
            // 
            this.nLacreDataGridViewTextBoxColumn1.DataPropertyName = "nLacre";
            this.nLacreDataGridViewTextBoxColumn1.HeaderText = "Lacre";
            this.nLacreDataGridViewTextBoxColumn1.MaxInputLength = 20;
            this.nLacreDataGridViewTextBoxColumn1.Name = "nLacreDataGridViewTextBoxColumn1";
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.btnLacreUnidTransp});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1037, 25);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel6.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel6.LinkColor = System.Drawing.Color.White;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(171, 22);
            this.toolStripLabel6.Text = "Lacre Unidades de Transporte";
            // 
            // btnLacreUnidTransp
            // 
            this.btnLacreUnidTransp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnLacreUnidTransp.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnLacreUnidTransp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLacreUnidTransp.ForeColor = System.Drawing.Color.White;
            this.btnLacreUnidTransp.Image = ((System.Drawing.Image)(resources.GetObject("btnLacreUnidTransp.Image")));
            this.btnLacreUnidTransp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLacreUnidTransp.Name = "btnLacreUnidTransp";
            this.btnLacreUnidTransp.Size = new System.Drawing.Size(80, 22);
            this.btnLacreUnidTransp.Text = "Adicionar";
            this.btnLacreUnidTransp.Click += new System.EventHandler(this.btnLacreUnidTransp_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gridUnidTransp);
            this.panel4.Controls.Add(this.toolStrip4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 310);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1037, 170);
            this.panel4.TabIndex = 1;
            // 
            // gridUnidTransp
            // 
            this.gridUnidTransp.AllowUserToAddRows = false;
            this.gridUnidTransp.AllowUserToDeleteRows = false;
            this.gridUnidTransp.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.AliceBlue;
            this.gridUnidTransp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
            this.gridUnidTransp.AutoGenerateColumns = false;
            this.gridUnidTransp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridUnidTransp.BackgroundColor = System.Drawing.Color.White;
            this.gridUnidTransp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridUnidTransp.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridUnidTransp.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridUnidTransp.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnidTransp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.gridUnidTransp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUnidTransp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn4,
            this.tpUnidTranspDataGridViewTextBoxColumn,
            this.idUnidTranspDataGridViewTextBoxColumn,
            this.colSeqUT});
            this.gridUnidTransp.colunas_decimais = null;
            this.gridUnidTransp.colunas_numerico = null;
            this.gridUnidTransp.DataSource = this.bsinfUnidTransp;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridUnidTransp.DefaultCellStyle = dataGridViewCellStyle19;
            this.gridUnidTransp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUnidTransp.EnableHeadersVisualStyles = false;
            this.gridUnidTransp.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridUnidTransp.Location = new System.Drawing.Point(0, 25);
            this.gridUnidTransp.Max_de_linhas = 10;
            this.gridUnidTransp.Name = "gridUnidTransp";
            this.gridUnidTransp.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridUnidTransp.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnidTransp.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.gridUnidTransp.RowHeadersWidth = 23;
            this.gridUnidTransp.Size = new System.Drawing.Size(1037, 145);
            this.gridUnidTransp.TabIndex = 518;
            this.gridUnidTransp.texto_maiusculo = true;
            this.gridUnidTransp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridUnidTransp.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridUnidTransp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            // 
            // toolStrip4
            // 
            this.toolStrip4.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.btnAddUnidCarga});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(1037, 25);
            this.toolStrip4.TabIndex = 1;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel2.LinkColor = System.Drawing.Color.White;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(133, 22);
            this.toolStripLabel2.Text = "Unidade de Transporte";
            // 
            // btnAddUnidCarga
            // 
            this.btnAddUnidCarga.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddUnidCarga.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnAddUnidCarga.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUnidCarga.ForeColor = System.Drawing.Color.White;
            this.btnAddUnidCarga.Image = ((System.Drawing.Image)(resources.GetObject("btnAddUnidCarga.Image")));
            this.btnAddUnidCarga.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddUnidCarga.Name = "btnAddUnidCarga";
            this.btnAddUnidCarga.Size = new System.Drawing.Size(80, 22);
            this.btnAddUnidCarga.Text = "Adicionar";
            this.btnAddUnidCarga.Click += new System.EventHandler(this.btnAddUnidTransp_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gridLacreUnidCarga);
            this.panel5.Controls.Add(this.toolStrip1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 156);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1037, 154);
            this.panel5.TabIndex = 2;
            // 
            // gridLacreUnidCarga
            // 
            this.gridLacreUnidCarga.AllowUserToAddRows = false;
            this.gridLacreUnidCarga.AllowUserToDeleteRows = false;
            this.gridLacreUnidCarga.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.AliceBlue;
            this.gridLacreUnidCarga.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.gridLacreUnidCarga.AutoGenerateColumns = false;
            this.gridLacreUnidCarga.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridLacreUnidCarga.BackgroundColor = System.Drawing.Color.White;
            this.gridLacreUnidCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridLacreUnidCarga.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridLacreUnidCarga.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridLacreUnidCarga.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLacreUnidCarga.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.gridLacreUnidCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLacreUnidCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn3,
            this.nLacreDataGridViewTextBoxColumn});
            this.gridLacreUnidCarga.colunas_decimais = null;
            this.gridLacreUnidCarga.colunas_numerico = null;
            this.gridLacreUnidCarga.DataSource = this.bsnLacre;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLacreUnidCarga.DefaultCellStyle = dataGridViewCellStyle23;
            this.gridLacreUnidCarga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLacreUnidCarga.EnableHeadersVisualStyles = false;
            this.gridLacreUnidCarga.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridLacreUnidCarga.Location = new System.Drawing.Point(0, 25);
            this.gridLacreUnidCarga.Max_de_linhas = 10;
            this.gridLacreUnidCarga.Name = "gridLacreUnidCarga";
            this.gridLacreUnidCarga.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridLacreUnidCarga.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLacreUnidCarga.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.gridLacreUnidCarga.RowHeadersWidth = 23;
            this.gridLacreUnidCarga.Size = new System.Drawing.Size(1037, 129);
            this.gridLacreUnidCarga.TabIndex = 517;
            this.gridLacreUnidCarga.texto_maiusculo = true;
            this.gridLacreUnidCarga.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridLacreUnidCarga.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridLacreUnidCarga.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            this.gridLacreUnidCarga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn3.FillWeight = 20F;
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn3.Image")));
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Width = 5;
            // 
            // nLacreDataGridViewTextBoxColumn
            // 
            this.nLacreDataGridViewTextBoxColumn.DataPropertyName = "nLacre";
            this.nLacreDataGridViewTextBoxColumn.HeaderText = "Lacre";
            this.nLacreDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.nLacreDataGridViewTextBoxColumn.Name = "nLacreDataGridViewTextBoxColumn";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.btnAddLacreCarga});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1037, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel3.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel3.LinkColor = System.Drawing.Color.White;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(137, 22);
            this.toolStripLabel3.Text = "Lacre Unidade de Carga";
            // 
            // btnAddLacreCarga
            // 
            this.btnAddLacreCarga.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddLacreCarga.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnAddLacreCarga.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddLacreCarga.ForeColor = System.Drawing.Color.White;
            this.btnAddLacreCarga.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLacreCarga.Image")));
            this.btnAddLacreCarga.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddLacreCarga.Name = "btnAddLacreCarga";
            this.btnAddLacreCarga.Size = new System.Drawing.Size(80, 22);
            this.btnAddLacreCarga.Text = "Adicionar";
            this.btnAddLacreCarga.Click += new System.EventHandler(this.btnAddLacreCarga_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.gridUnidadeCarga);
            this.panel6.Controls.Add(this.toolStrip2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 29);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1037, 127);
            this.panel6.TabIndex = 3;
            // 
            // gridUnidadeCarga
            // 
            this.gridUnidadeCarga.AllowUserToAddRows = false;
            this.gridUnidadeCarga.AllowUserToDeleteRows = false;
            this.gridUnidadeCarga.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.AliceBlue;
            this.gridUnidadeCarga.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle25;
            this.gridUnidadeCarga.AutoGenerateColumns = false;
            this.gridUnidadeCarga.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridUnidadeCarga.BackgroundColor = System.Drawing.Color.White;
            this.gridUnidadeCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridUnidadeCarga.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridUnidadeCarga.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridUnidadeCarga.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnidadeCarga.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.gridUnidadeCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUnidadeCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2,
            this.tpUnidCargaDataGridViewTextBoxColumn,
            this.idUnidCargaDataGridViewTextBoxColumn,
            this.qtdRat,
            this.colSeqUnidCarga});
            this.gridUnidadeCarga.colunas_decimais = null;
            this.gridUnidadeCarga.colunas_numerico = null;
            this.gridUnidadeCarga.DataSource = this.bsUnidCarga;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridUnidadeCarga.DefaultCellStyle = dataGridViewCellStyle27;
            this.gridUnidadeCarga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUnidadeCarga.EnableHeadersVisualStyles = false;
            this.gridUnidadeCarga.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridUnidadeCarga.Location = new System.Drawing.Point(0, 25);
            this.gridUnidadeCarga.Max_de_linhas = 10;
            this.gridUnidadeCarga.Name = "gridUnidadeCarga";
            this.gridUnidadeCarga.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridUnidadeCarga.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnidadeCarga.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.gridUnidadeCarga.RowHeadersWidth = 23;
            this.gridUnidadeCarga.Size = new System.Drawing.Size(1037, 102);
            this.gridUnidadeCarga.TabIndex = 515;
            this.gridUnidadeCarga.texto_maiusculo = true;
            this.gridUnidadeCarga.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridUnidadeCarga.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            this.gridUnidadeCarga.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            this.gridUnidadeCarga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
            // 
            // bsUnidCarga
            // 
            this.bsUnidCarga.DataSource = this.ds;
            this.bsUnidCarga.DataMember = "dtUnidCarga";
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.btnAddUnidTransp});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1037, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel5.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel5.LinkColor = System.Drawing.Color.White;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(109, 22);
            this.toolStripLabel5.Text = "Unidades de Carga";
            // 
            // btnAddUnidTransp
            // 
            this.btnAddUnidTransp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAddUnidTransp.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnAddUnidTransp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUnidTransp.ForeColor = System.Drawing.Color.White;
            this.btnAddUnidTransp.Image = ((System.Drawing.Image)(resources.GetObject("btnAddUnidTransp.Image")));
            this.btnAddUnidTransp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddUnidTransp.Name = "btnAddUnidTransp";
            this.btnAddUnidTransp.Size = new System.Drawing.Size(80, 22);
            this.btnAddUnidTransp.Text = "Adicionar";
            this.btnAddUnidTransp.Click += new System.EventHandler(this.btnAddUnidCarga_Click);
            // 
            // pnheader
            // 
            this.pnheader.Controls.Add(this.lblDadosGeraisNota);
            this.pnheader.Controls.Add(this.btnFecharMedidasCarga);
            this.pnheader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnheader.Location = new System.Drawing.Point(3, 3);
            this.pnheader.Name = "pnheader";
            this.pnheader.Size = new System.Drawing.Size(1037, 26);
            this.pnheader.TabIndex = 6;
            // 
            // lblDadosGeraisNota
            // 
            this.lblDadosGeraisNota.BackColor = System.Drawing.Color.Green;
            this.lblDadosGeraisNota.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDadosGeraisNota.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDadosGeraisNota.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDadosGeraisNota.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDadosGeraisNota.ForeColor = System.Drawing.Color.White;
            this.lblDadosGeraisNota.Location = new System.Drawing.Point(0, 0);
            this.lblDadosGeraisNota.Name = "lblDadosGeraisNota";
            this.lblDadosGeraisNota.Size = new System.Drawing.Size(1011, 26);
            this.lblDadosGeraisNota.TabIndex = 515;
            this.lblDadosGeraisNota.Text = "Dados Gerais sobre a Nota 0";
            this.lblDadosGeraisNota.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFecharMedidasCarga
            // 
            this.btnFecharMedidasCarga.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFecharMedidasCarga.BackgroundImage")));
            this.btnFecharMedidasCarga.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFecharMedidasCarga.CorClique = System.Drawing.Color.Gold;
            this.btnFecharMedidasCarga.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnFecharMedidasCarga.CorFocus = System.Drawing.Color.Bisque;
            this.btnFecharMedidasCarga.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnFecharMedidasCarga.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnFecharMedidasCarga.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnFecharMedidasCarga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFecharMedidasCarga.Degrade = true;
            this.btnFecharMedidasCarga.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFecharMedidasCarga.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFecharMedidasCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFecharMedidasCarga.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFecharMedidasCarga.ForeColor = System.Drawing.Color.White;
            this.btnFecharMedidasCarga.Image = ((System.Drawing.Image)(resources.GetObject("btnFecharMedidasCarga.Image")));
            this.btnFecharMedidasCarga.Location = new System.Drawing.Point(1011, 0);
            this.btnFecharMedidasCarga.Name = "btnFecharMedidasCarga";
            this.btnFecharMedidasCarga.Size = new System.Drawing.Size(26, 26);
            this.btnFecharMedidasCarga.TabIndex = 514;
            this.btnFecharMedidasCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFecharMedidasCarga.UseVisualStyleBackColor = true;
            this.btnFecharMedidasCarga.Click += new System.EventHandler(this.btnFecharMedidasCarga_Click);
            // 
            // tabComponentes
            // 
            this.tabComponentes.Controls.Add(this.btnAddComp);
            this.tabComponentes.Controls.Add(this.gridComponentes);
            this.tabComponentes.ImageKey = "20.gif";
            this.tabComponentes.Location = new System.Drawing.Point(4, 26);
            this.tabComponentes.Name = "tabComponentes";
            this.tabComponentes.Size = new System.Drawing.Size(1043, 687);
            this.tabComponentes.TabIndex = 5;
            this.tabComponentes.Text = "Comp. Prestação";
            this.tabComponentes.UseVisualStyleBackColor = true;
            // 
            // btnAddComp
            // 
            this.btnAddComp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddComp.BackgroundImage")));
            this.btnAddComp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddComp.CorClique = System.Drawing.Color.Gold;
            this.btnAddComp.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnAddComp.CorFocus = System.Drawing.Color.Bisque;
            this.btnAddComp.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnAddComp.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnAddComp.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnAddComp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddComp.Degrade = true;
            this.btnAddComp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAddComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddComp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddComp.ForeColor = System.Drawing.Color.White;
            this.btnAddComp.Image = ((System.Drawing.Image)(resources.GetObject("btnAddComp.Image")));
            this.btnAddComp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddComp.Location = new System.Drawing.Point(885, 3);
            this.btnAddComp.Name = "btnAddComp";
            this.btnAddComp.Size = new System.Drawing.Size(91, 25);
            this.btnAddComp.TabIndex = 515;
            this.btnAddComp.Text = "Adicionar";
            this.btnAddComp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddComp.UseVisualStyleBackColor = true;
            this.btnAddComp.Click += new System.EventHandler(this.btnAddComp_Click);
            // 
            // gridComponentes
            // 
            this.gridComponentes.AllowUserToAddRows = false;
            this.gridComponentes.AllowUserToDeleteRows = false;
            this.gridComponentes.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.AliceBlue;
            this.gridComponentes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
            this.gridComponentes.AutoGenerateColumns = false;
            this.gridComponentes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridComponentes.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gridComponentes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridComponentes.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridComponentes.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridComponentes.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridComponentes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.gridComponentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridComponentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.xNomeDataGridViewTextBoxColumn1,
            this.vCompDataGridViewTextBoxColumn});
            this.gridComponentes.colunas_decimais = null;
            this.gridComponentes.colunas_numerico = null;
            this.gridComponentes.DataSource = this.bsCompPrest;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridComponentes.DefaultCellStyle = dataGridViewCellStyle31;
            this.gridComponentes.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridComponentes.EnableHeadersVisualStyles = false;
            this.gridComponentes.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridComponentes.Location = new System.Drawing.Point(0, 0);
            this.gridComponentes.Max_de_linhas = 10;
            this.gridComponentes.Name = "gridComponentes";
            this.gridComponentes.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridComponentes.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridComponentes.RowHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.gridComponentes.RowHeadersWidth = 23;
            this.gridComponentes.Size = new System.Drawing.Size(879, 687);
            this.gridComponentes.TabIndex = 491;
            this.gridComponentes.texto_maiusculo = true;
            this.gridComponentes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridUnidTransp_DataError);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 20F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // xNomeDataGridViewTextBoxColumn1
            // 
            this.xNomeDataGridViewTextBoxColumn1.DataPropertyName = "xNome";
            this.xNomeDataGridViewTextBoxColumn1.HeaderText = "Nome*";
            this.xNomeDataGridViewTextBoxColumn1.MaxInputLength = 15;
            this.xNomeDataGridViewTextBoxColumn1.Name = "xNomeDataGridViewTextBoxColumn1";
            // 
            // vCompDataGridViewTextBoxColumn
            // 
            this.vCompDataGridViewTextBoxColumn.DataPropertyName = "vComp";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N2";
            dataGridViewCellStyle33.NullValue = null;
            this.vCompDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle33;
            this.vCompDataGridViewTextBoxColumn.HeaderText = "Valor do componente";
            this.vCompDataGridViewTextBoxColumn.MaxInputLength = 16;
            this.vCompDataGridViewTextBoxColumn.Name = "vCompDataGridViewTextBoxColumn";
            // 
            // btnSalvarDados
            // 
            this.btnSalvarDados.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalvarDados.BackgroundImage")));
            this.btnSalvarDados.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalvarDados.CorClique = System.Drawing.Color.Gold;
            this.btnSalvarDados.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnSalvarDados.CorFocus = System.Drawing.Color.Bisque;
            this.btnSalvarDados.CorHover = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnSalvarDados.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnSalvarDados.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnSalvarDados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalvarDados.Degrade = true;
            this.btnSalvarDados.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSalvarDados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvarDados.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvarDados.ForeColor = System.Drawing.Color.White;
            this.btnSalvarDados.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvarDados.Image")));
            this.btnSalvarDados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvarDados.Location = new System.Drawing.Point(939, 49);
            this.btnSalvarDados.Name = "btnSalvarDados";
            this.btnSalvarDados.Size = new System.Drawing.Size(123, 25);
            this.btnSalvarDados.TabIndex = 520;
            this.btnSalvarDados.Text = "Salvar Dados";
            this.btnSalvarDados.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvarDados.UseVisualStyleBackColor = true;
            this.btnSalvarDados.Click += new System.EventHandler(this.btnSalvarDados_Click);
            // 
            // lblIDEntrega
            // 
            this.lblIDEntrega.AutoSize = true;
            this.lblIDEntrega.BackColor = System.Drawing.Color.Transparent;
            this.lblIDEntrega.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIDEntrega.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblIDEntrega.Location = new System.Drawing.Point(973, 77);
            this.lblIDEntrega.Name = "lblIDEntrega";
            this.lblIDEntrega.Size = new System.Drawing.Size(25, 14);
            this.lblIDEntrega.TabIndex = 443;
            this.lblIDEntrega.Text = "01";
            this.lblIDEntrega.Visible = false;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn2.FillWeight = 20F;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 5;
            // 
            // tpUnidCargaDataGridViewTextBoxColumn
            // 
            this.tpUnidCargaDataGridViewTextBoxColumn.DataPropertyName = "tpUnidCarga";
            this.tpUnidCargaDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tpUnidCargaDataGridViewTextBoxColumn.HeaderText = "Tipo";
            this.tpUnidCargaDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "1 - Container",
            "2 - ULD",
            "3 - Pallet",
            "4 - Outros"});
            this.tpUnidCargaDataGridViewTextBoxColumn.Name = "tpUnidCargaDataGridViewTextBoxColumn";
            this.tpUnidCargaDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tpUnidCargaDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // idUnidCargaDataGridViewTextBoxColumn
            // 
            this.idUnidCargaDataGridViewTextBoxColumn.DataPropertyName = "idUnidCarga";
            this.idUnidCargaDataGridViewTextBoxColumn.HeaderText = "ID da Unidade";
            this.idUnidCargaDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.idUnidCargaDataGridViewTextBoxColumn.Name = "idUnidCargaDataGridViewTextBoxColumn";
            // 
            // qtdRat
            // 
            this.qtdRat.DataPropertyName = "qtdRat";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N2";
            dataGridViewCellStyle34.NullValue = null;
            this.qtdRat.DefaultCellStyle = dataGridViewCellStyle34;
            this.qtdRat.HeaderText = "Qtde Rat";
            this.qtdRat.Name = "qtdRat";
            // 
            // colSeqUnidCarga
            // 
            this.colSeqUnidCarga.DataPropertyName = "sequencial";
            this.colSeqUnidCarga.HeaderText = "sequencial";
            this.colSeqUnidCarga.Name = "colSeqUnidCarga";
            this.colSeqUnidCarga.Visible = false;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn4.FillWeight = 20F;
            this.dataGridViewImageColumn4.HeaderText = "";
            this.dataGridViewImageColumn4.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn4.Image")));
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 5;
            // 
            // tpUnidTranspDataGridViewTextBoxColumn
            // 
            this.tpUnidTranspDataGridViewTextBoxColumn.DataPropertyName = "tpUnidTransp";
            this.tpUnidTranspDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tpUnidTranspDataGridViewTextBoxColumn.HeaderText = "Tipo Unid Transp";
            this.tpUnidTranspDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "1 - Rodoviário Tração",
            "2 - Rodoviário Reboque",
            "3 - Navio",
            "4 - Balsa",
            "5 - Aeronave",
            "6 - Vagão",
            "7 - Outros"});
            this.tpUnidTranspDataGridViewTextBoxColumn.Name = "tpUnidTranspDataGridViewTextBoxColumn";
            this.tpUnidTranspDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tpUnidTranspDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // idUnidTranspDataGridViewTextBoxColumn
            // 
            this.idUnidTranspDataGridViewTextBoxColumn.DataPropertyName = "idUnidTransp";
            this.idUnidTranspDataGridViewTextBoxColumn.HeaderText = "ID da Unidade";
            this.idUnidTranspDataGridViewTextBoxColumn.MaxInputLength = 20;
            this.idUnidTranspDataGridViewTextBoxColumn.Name = "idUnidTranspDataGridViewTextBoxColumn";
            this.idUnidTranspDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSeqUT
            // 
            this.colSeqUT.DataPropertyName = "sequencial";
            this.colSeqUT.HeaderText = "sequencial";
            this.colSeqUT.Name = "colSeqUT";
            this.colSeqUT.Visible = false;
            // 
            // Cp_06_01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 835);
            this.Controls.Add(this.lblIDEntrega);
            this.Controls.Add(this.btnSalvarDados);
            this.Controls.Add(this.tabsDetalhes);
            this.Controls.Add(this.panel2);
            this.Name = "Cp_06_01";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.tabsDetalhes, 0);
            this.Controls.SetChildIndex(this.btnSalvarDados, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pic_info, 0);
            this.Controls.SetChildIndex(this.lblIDEntrega, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmiDocAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotaParcial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtComponentesPrest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUnidCarga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtnLacre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtinfUnidTransp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtlacUnidTransp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCompPrest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsnLacre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsinfUnidTransp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bslacUnidTransp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabsDetalhes.ResumeLayout(false);
            this.tabNFe.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotasParciais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNotaParcial)).EndInit();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmiDocAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEmiDocAnt)).EndInit();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNotas)).EndInit();
            this.tbNotas.ResumeLayout(false);
            this.tbNotas.PerformLayout();
            this.tabCarga.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLacreUnidTransp)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnidTransp)).EndInit();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLacreUnidCarga)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnidadeCarga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUnidCarga)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.pnheader.ResumeLayout(false);
            this.tabComponentes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComponentes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
