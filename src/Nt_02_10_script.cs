/*
 * Builds the form's tabs, grids and bound in-memory tables, then continues setup in
 * InitializeComponentPart2 through Part7.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    public partial class Nt_02_10 : Form_pai2
    {
        #region InitializeComponent

        /// <summary>
        /// Layout and BeginInit are suspended first so property changes don't trigger relayout or
        /// binding midway.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Nt_02_10));
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            tabGeral = new TabControl();
            tabAdicionaisImp = new TabPage();
            btnAddAdicoes = new Button_2();
            gridImportacaoAdicioanis = new Grid3();
            colExcImp = new DataGridViewImageColumn();
            nAdicaoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nSeqAdicCDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            cFabricanteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            vDescDIDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nDrawDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            codigo_produto = new DataGridViewTextBoxColumn();
            bsAdicionais = new BindingSource(components);
            dsManual = new System.Data.DataSet();
            dtAdicoesImp = new System.Data.DataTable();
            dataColumn68 = new System.Data.DataColumn();
            dataColumn77 = new System.Data.DataColumn();
            dataColumn78 = new System.Data.DataColumn();
            dataColumn79 = new System.Data.DataColumn();
            dataColumn80 = new System.Data.DataColumn();
            dataColumn81 = new System.Data.DataColumn();
            dtVeiculoTransp = new System.Data.DataTable();
            dataColumn1 = new System.Data.DataColumn();
            dataColumn2 = new System.Data.DataColumn();
            dataColumn3 = new System.Data.DataColumn();
            dataColumn4 = new System.Data.DataColumn();
            dtReboqueTransp = new System.Data.DataTable();
            dataColumn5 = new System.Data.DataColumn();
            dataColumn6 = new System.Data.DataColumn();
            dataColumn7 = new System.Data.DataColumn();
            dataColumn8 = new System.Data.DataColumn();
            dataColumn9 = new System.Data.DataColumn();
            dataColumn10 = new System.Data.DataColumn();
            dtVolumes = new System.Data.DataTable();
            dataColumn11 = new System.Data.DataColumn();
            dataColumn12 = new System.Data.DataColumn();
            dataColumn13 = new System.Data.DataColumn();
            dataColumn14 = new System.Data.DataColumn();
            dataColumn15 = new System.Data.DataColumn();
            dataColumn16 = new System.Data.DataColumn();
            dataColumn17 = new System.Data.DataColumn();
            dtLacre = new System.Data.DataTable();
            dataColumn18 = new System.Data.DataColumn();
            dataColumn19 = new System.Data.DataColumn();
            dtSomaCFOP = new System.Data.DataTable();
            dataColumn20 = new System.Data.DataColumn();
            dtSomaNCM = new System.Data.DataTable();
            dataColumn21 = new System.Data.DataColumn();
            dtSomaUF = new System.Data.DataTable();
            dataColumn22 = new System.Data.DataColumn();
            dtCloneValor = new System.Data.DataTable();
            dataColumn23 = new System.Data.DataColumn();
            dataColumn24 = new System.Data.DataColumn();
            dataColumn25 = new System.Data.DataColumn();
            dtContas = new System.Data.DataTable();
            dataColumn26 = new System.Data.DataColumn();
            dataColumn27 = new System.Data.DataColumn();
            gridErros = new Grid3();
            tabVeiculos = new TabPage();
            label23 = new Label();
            txtCMT = new TextBox_global();
            cbRestricao = new ComboBox();
            cbTipoVeiculo = new ComboBox();
            txtSerial = new TextBox_global();
            txtCapacidadeMaxima = new TextBox_global();
            txtAnoFabricacao = new TextBox_global();
            txtAnoModelo = new TextBox_global();
            txtPesoBruto = new TextBox_Monetario();
            txtPesoLiquido = new TextBox_Monetario();
            txtDistanciaEixos = new TextBox_global();
            cbCondicaoVeiculo = new ComboBox();
            txtTipoPintura = new TextBox_global();
            txtCilindradas = new TextBox_global();
            txtPotenciaMotor = new TextBox_global();
            cbCorDenatran = new ComboBox();
            txtDescCorDenatram = new TextBox_global();
            txtCodCor = new TextBox_global();
            cbEspecie = new ComboBox();
            cbTipoCombustivel = new ComboBox();
            cbTipoOperacao = new ComboBox();
            label22 = new Label();
            txtMarcaModelo = new TextBox_global();
            label21 = new Label();
            label20 = new Label();
            label19 = new Label();
            label18 = new Label();
            cbCondicaoVIN = new ComboBox();
            label17 = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            label11 = new Label();
            label10 = new Label();
            label9 = new Label();
            txtNumeroMotor = new TextBox_global();
            label8 = new Label();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            Chassi = new Label();
            label_X = new Label();
            txtChassi = new TextBox_global();
            tabVeicTransporte = new TabPage();
            gbLacres = new GroupBoxCustom();
            gridLacres = new Grid3();
            dataGridViewImageColumn4 = new DataGridViewImageColumn();
            itemDataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            nLacreDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bsLacres = new BindingSource(components);
            btnAddLacre = new Button_2();
            gpReboques = new GroupBoxCustom();
            btnAddReboque = new Button_2();
            gridReboques = new Grid3();
            dataGridViewImageColumn2 = new DataGridViewImageColumn();
            itemDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            placaDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            uFDataGridViewTextBoxColumn1 = new DataGridViewComboBoxColumn();
            rNTCDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            vagaoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            balsaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bsReboque = new BindingSource(components);
            gbVolumes = new GroupBoxCustom();
            gridVolumes = new Grid3();
            dataGridViewImageColumn3 = new DataGridViewImageColumn();
            qVolDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            espDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            marcaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nVolDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            pesoLDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            pesoBDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            itemDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            bsVolumes = new BindingSource(components);
            btnAddVolume = new Button_2();
            gbVeicTransp = new GroupBoxCustom();
            label38 = new Label();
            txtRNTCVeiculo = new TextBox_global();
            cbUFVeicTransp = new ComboBox();
            label33 = new Label();
            label26 = new Label();
            txtPlacaVeiculo = new TextBox_global();
            tabCriaNota = new TabPage();
            panel1 = new Panel();
            lblOcorrencia = new Label();
            lblDanfe = new Label();
            lblEmail = new Label();
            lblSefaz = new Label();
            lblSalvar = new Label();
            lblXML = new Label();
            lblValida = new Label();
            picDanfe = new PictureBox();
            picEmail = new PictureBox();
            picSefaz = new PictureBox();
            picSalvar = new PictureBox();
            pixXML = new PictureBox();
            picValida = new PictureBox();
            tabSomatoria = new TabPage();
            groupBoxCustom1 = new GroupBoxCustom();
            txtCFOPs = new TextBox_global();
            txtSomaNCM = new TextBox_global();
            cbUFSoma = new ComboBox();
            label24 = new Label();
            gridSomaCFOPs = new Grid3();
            dataGridViewImageColumn7 = new DataGridViewImageColumn();
            cFOPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bsSomaCFOPs = new BindingSource(components);
            btnAddCFOP = new Button_2();
            gridSomaNCM = new Grid3();
            dataGridViewImageColumn5 = new DataGridViewImageColumn();
            ncmDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bsSomaNCM = new BindingSource(components);
            btnAddNCM = new Button_2();
            label29 = new Label();
            gridSomaUF = new Grid3();
            dataGridViewImageColumn6 = new DataGridViewImageColumn();
            ufDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            bsSomaUF = new BindingSource(components);
            btnAddUF = new Button_2();
            label30 = new Label();
            cbRegimeTribSoma = new ComboBox();
            label32 = new Label();
            txtNomeSomatoria = new TextBox_global();
            label31 = new Label();
            tabFormulas = new TabPage();
            groupBoxCustom4 = new GroupBoxCustom();
            label28 = new Label();
            txtFormula = new TextBox();
            lblCalculo = new Label();
            label27 = new Label();
            txtNomeFormula = new TextBox_global();
            btnLimpar = new Button_2();
            btnParenteses = new Button_2();
            cbFoperador = new ComboBox();
            gbCondicoesFormula = new GroupBoxCustom();
            cbCampo2Condicao = new ComboBox();
            cbCondicao = new ComboBox();
            cbCampoCondicao = new ComboBox();
            txtValorCondicao = new TextBox_Monetario();
            ckValCondicao = new CheckBox();
            label36 = new Label();
            label35 = new Label();
            label34 = new Label();
            groupBoxCustom3 = new GroupBoxCustom();
            tvFormulas = new TreeView();
            tabDados = new TabPage();
            btnLocalizar = new Button_2();
            txtDado = new TextBox_global();
            groupBoxCustom2 = new GroupBoxCustom();
            rbDiferente = new RadioButton();
            rbExatamente = new RadioButton();
            rbContem = new RadioButton();
            rbComecaCom = new RadioButton();
            tbTerminaCom = new RadioButton();
            lblDado = new Label();
            tabClonar = new TabPage();
            groupBoxCustom5 = new GroupBoxCustom();
            cbCampoClonar = new ComboBox();
            cbNCMOrigem = new ComboBox();
            cbOperadorDestino = new ComboBox();
            lstDestino = new ListBox();
            btnAddNCMDest = new Button_2();
            txtNCMDestino = new TextBox_global();
            label25 = new Label();
            ckClonePadroes = new CheckBox();
            gridCloneValores = new Grid3();
            campoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            valorDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            originalDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bsClone = new BindingSource(components);
            label37 = new Label();
            btnClonar = new Button_2();
            lblNCMOrigem = new Label();
            lblNCMDestino = new Label();
            tabContas = new TabPage();
            cbTipoConta = new ComboBox();
            label39 = new Label();
            tabCombustiveis = new TabPage();
            label86 = new Label();
            txtClassTrib = new TextBox_global();
            pnIBSCBS = new Panel();
            pnTotalIBSCBS = new Panel();
            label112 = new Label();
            txtvTotIBSMono = new TextBox_Monetario();
            label113 = new Label();
            txtvTotCBSMono = new TextBox_Monetario();
            label114 = new Label();
            pnQtdeIBSCBSRetida = new Panel();
            txtQtdeRetida = new TextBox_Monetario();
            label110 = new Label();
            label111 = new Label();
            pnQtdeIBSCBSRetencao = new Panel();
            txtQtdeRetencaoMonoIBS = new TextBox_Monetario();
            label91 = new Label();
            label109 = new Label();
            pnQtdeIBSCBSMono = new Panel();
            txtQtdeMonofasica = new TextBox_Monetario();
            label81 = new Label();
            label108 = new Label();
            pnCBSRetida = new Panel();
            label99 = new Label();
            txtVRetidaCBS = new TextBox_Monetario();
            label100 = new Label();
            label102 = new Label();
            txtAdRemRetidaCBS = new TextBox_Monetario();
            pnIBSRetida = new Panel();
            label105 = new Label();
            txtVRetidaIBS = new TextBox_Monetario();
            label106 = new Label();
            label107 = new Label();
            txtAdRemRetidaIBS = new TextBox_Monetario();
            pnMonoIBS = new Panel();
            label101 = new Label();
            txtadRemIBSMono = new TextBox_Monetario();
            label79 = new Label();
            txtvIBSMono = new TextBox_Monetario();
            label77 = new Label();
            pnMonoCBS = new Panel();
            label82 = new Label();
            txtadRemCBS = new TextBox_Monetario();
            label78 = new Label();
            txtvCBSMono = new TextBox_Monetario();
            label76 = new Label();
            pnMonoRetencaoCBS = new Panel();
            label98 = new Label();
            txtvCBSMonoReten = new TextBox_Monetario();
            label103 = new Label();
            label104 = new Label();
            txtadRemCBSREten = new TextBox_Monetario();
            pnDiferimentoIBSCBS = new Panel();
            txtpDifCBS = new TextBox_Monetario();
            label92 = new Label();
            txtvCBSMonoDif = new TextBox_Monetario();
            txtvIBSMonoDif = new TextBox_Monetario();
            txtpDifIBS = new TextBox_Monetario();
            label93 = new Label();
            label94 = new Label();
            label96 = new Label();
            label97 = new Label();
            pnMonoRetencaoIBS = new Panel();
            label95 = new Label();
            txtvIBSMonoReten = new TextBox_Monetario();
            label85 = new Label();
            label83 = new Label();
            txtadRemIBSREten = new TextBox_Monetario();
            label80 = new Label();
            panel7 = new Panel();
            txtValorSTRetFCP = new TextBox_Monetario();
            label70 = new Label();
            txtPercSTRetFCP = new TextBox_Monetario();
            label71 = new Label();
            txtBCSTRetFCP = new TextBox_Monetario();
            label72 = new Label();
            label73 = new Label();
            panel6 = new Panel();
            txtvICMSSubstituto = new TextBox_Monetario();
            label69 = new Label();
            txtpst = new TextBox_Monetario();
            label68 = new Label();
            txtvICMSSTDest = new TextBox_Monetario();
            txtvBCSTDest = new TextBox_Monetario();
            txtvICMSSTRet = new TextBox_Monetario();
            txtvBCSTRet = new TextBox_Monetario();
            label63 = new Label();
            label64 = new Label();
            label65 = new Label();
            label66 = new Label();
            label67 = new Label();
            pnAdhem = new Panel();
            pnvICMSMonoOp = new Panel();
            txtvICMSMonoOp = new TextBox_Monetario();
            label75 = new Label();
            pnpDif = new Panel();
            txtpDif = new TextBox_Monetario();
            label74 = new Label();
            pnvICMSMonoRet = new Panel();
            txtvICMSMonoRet = new TextBox_Monetario();
            label60 = new Label();
            pnadRemICMSRet = new Panel();
            txtadRemICMSRet = new TextBox_Monetario();
            label59 = new Label();
            pnqBCMonoRet = new Panel();
            txtqBCMonoRet = new TextBox_Monetario();
            label52 = new Label();
            pnvICMSMonoDif = new Panel();
            txtvICMSMonoDif = new TextBox_Monetario();
            label58 = new Label();
            pnadRemICMSDif = new Panel();
            txtadRemICMSDif = new TextBox_Monetario();
            label53 = new Label();
            pnqBCMonoDif = new Panel();
            txtqBCMonoDif = new TextBox_Monetario();
            lblQtdeTribDif = new Label();
            pnmotRedAdRem = new Panel();
            cbmotRedAdRem = new ComboBox();
            lblMotivoAdRem = new Label();
            pnpRedAdRem = new Panel();
            txtpRedAdRem = new TextBox_Monetario();
            label61 = new Label();
            pnvICMSMonoReten = new Panel();
            txtvICMSMonoReten = new TextBox_Monetario();
            label50 = new Label();
            pnadRemICMSReten = new Panel();
            txtadRemICMSReten = new TextBox_Monetario();
            label49 = new Label();
            pnqBCMonoReten = new Panel();
            txtqBCMonoReten = new TextBox_Monetario();
            lblQtdTribRet = new Label();
            pnvICMSMono = new Panel();
            txtvICMSMono = new TextBox_Monetario();
            lblvICMSMono = new Label();
            pnadRemICMS = new Panel();
            txtadRemICMS = new TextBox_Monetario();
            lbladRemICMS = new Label();
            pnqBCMono = new Panel();
            txtqBCMono = new TextBox_Monetario();
            lblQtdeTribAdRem = new Label();
            label62 = new Label();
            panel4 = new Panel();
            txtValPartilha = new TextBox_Monetario();
            txtGasImp = new TextBox_Monetario();
            txtPercGas = new TextBox_Monetario();
            txtPerGLP = new TextBox_Monetario();
            label57 = new Label();
            label51 = new Label();
            label54 = new Label();
            label55 = new Label();
            label56 = new Label();
            panel2 = new Panel();
            txtValCID = new TextBox_Monetario();
            label48 = new Label();
            txtAliqCid = new TextBox_Monetario();
            label47 = new Label();
            txtBCCID = new TextBox_Monetario();
            label117 = new Label();
            label46 = new Label();
            pnCompras = new Panel();
            label84 = new Label();
            label45 = new Label();
            txtCodANP = new TextBox_global();
            txtDescANP = new TextBox_global();
            label43 = new Label();
            label44 = new Label();
            txtCodAutorizacao = new TextBox_global();
            label42 = new Label();
            txtCSTComb = new TextBox_global();
            label41 = new Label();
            txtProdutoComb = new TextBox_global();
            label40 = new Label();
            txtCodProdComb = new TextBox_global();
            imageList1 = new ImageList(components);
            bsVeicTransp = new BindingSource(components);
            btnSalvaDados = new Button_2();
            toolTip1 = new ToolTip(components);
            pnGMono = new Panel();
            pnGRetencaoMono = new Panel();
            pnGRetMono = new Panel();
            pnGMonoDiferimento = new Panel();
            painelGradiente_Controles.SuspendLayout();
            ((ISupportInitialize)pictureBox_helpControles).BeginInit();
            tabGeral.SuspendLayout();
            tabAdicionaisImp.SuspendLayout();
            gridImportacaoAdicioanis.BeginInit();
            ((ISupportInitialize)bsAdicionais).BeginInit();
            dsManual.BeginInit();
            dtAdicoesImp.BeginInit();
            dtVeiculoTransp.BeginInit();
            dtReboqueTransp.BeginInit();
            dtVolumes.BeginInit();
            dtLacre.BeginInit();
            dtSomaCFOP.BeginInit();
            dtSomaNCM.BeginInit();
            dtSomaUF.BeginInit();
            dtCloneValor.BeginInit();
            dtContas.BeginInit();
            gridErros.BeginInit();
            tabVeiculos.SuspendLayout();
            tabVeicTransporte.SuspendLayout();
            gbLacres.SuspendLayout();
            gridLacres.BeginInit();
            ((ISupportInitialize)bsLacres).BeginInit();
            gpReboques.SuspendLayout();
            gridReboques.BeginInit();
            ((ISupportInitialize)bsReboque).BeginInit();
            gbVolumes.SuspendLayout();
            gridVolumes.BeginInit();
            ((ISupportInitialize)bsVolumes).BeginInit();
            gbVeicTransp.SuspendLayout();
            tabCriaNota.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)picDanfe).BeginInit();
            ((ISupportInitialize)picEmail).BeginInit();
            ((ISupportInitialize)picSefaz).BeginInit();
            ((ISupportInitialize)picSalvar).BeginInit();
            ((ISupportInitialize)pixXML).BeginInit();
            ((ISupportInitialize)picValida).BeginInit();
            tabSomatoria.SuspendLayout();
            groupBoxCustom1.SuspendLayout();
            gridSomaCFOPs.BeginInit();
            ((ISupportInitialize)bsSomaCFOPs).BeginInit();
            gridSomaNCM.BeginInit();
            ((ISupportInitialize)bsSomaNCM).BeginInit();
            gridSomaUF.BeginInit();
            ((ISupportInitialize)bsSomaUF).BeginInit();
            tabFormulas.SuspendLayout();
            groupBoxCustom4.SuspendLayout();
            gbCondicoesFormula.SuspendLayout();
            groupBoxCustom3.SuspendLayout();
            tabDados.SuspendLayout();
            groupBoxCustom2.SuspendLayout();
            tabClonar.SuspendLayout();
            groupBoxCustom5.SuspendLayout();
            gridCloneValores.BeginInit();
            ((ISupportInitialize)bsClone).BeginInit();
            tabContas.SuspendLayout();
            tabCombustiveis.SuspendLayout();
            pnIBSCBS.SuspendLayout();
            pnTotalIBSCBS.SuspendLayout();
            pnQtdeIBSCBSRetida.SuspendLayout();
            pnQtdeIBSCBSRetencao.SuspendLayout();
            pnQtdeIBSCBSMono.SuspendLayout();
            pnCBSRetida.SuspendLayout();
            pnIBSRetida.SuspendLayout();
            pnMonoIBS.SuspendLayout();
            pnMonoCBS.SuspendLayout();
            pnMonoRetencaoCBS.SuspendLayout();
            pnDiferimentoIBSCBS.SuspendLayout();
            pnMonoRetencaoIBS.SuspendLayout();
            panel7.SuspendLayout();
            panel6.SuspendLayout();
            pnAdhem.SuspendLayout();
            pnvICMSMonoOp.SuspendLayout();
            pnpDif.SuspendLayout();
            pnvICMSMonoRet.SuspendLayout();
            pnadRemICMSRet.SuspendLayout();
            pnqBCMonoRet.SuspendLayout();
            pnvICMSMonoDif.SuspendLayout();
            pnadRemICMSDif.SuspendLayout();
            pnqBCMonoDif.SuspendLayout();
            pnmotRedAdRem.SuspendLayout();
            pnpRedAdRem.SuspendLayout();
            pnvICMSMonoReten.SuspendLayout();
            pnadRemICMSReten.SuspendLayout();
            pnqBCMonoReten.SuspendLayout();
            pnvICMSMono.SuspendLayout();
            pnadRemICMS.SuspendLayout();
            pnqBCMono.SuspendLayout();
            panel4.SuspendLayout();
            panel2.SuspendLayout();
            pnCompras.SuspendLayout();
            ((ISupportInitialize)bsVeicTransp).BeginInit();
            pnGMono.SuspendLayout();
            pnGRetencaoMono.SuspendLayout();
            pnGRetMono.SuspendLayout();
            pnGMonoDiferimento.SuspendLayout();
            SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            painelGradiente_Controles.BackgroundImage = (System.Drawing.Image)resources.GetObject("painelGradiente_Controles.BackgroundImage");
            painelGradiente_Controles.Controls.Add(btnSalvaDados);
            painelGradiente_Controles.CorFim = Color.DodgerBlue;
            painelGradiente_Controles.Dock = DockStyle.Top;
            painelGradiente_Controles.Location = new Point(0, 0);
            painelGradiente_Controles.Size = new Size(853, 38);
            painelGradiente_Controles.Controls.SetChildIndex(label_Controles, 0);
            painelGradiente_Controles.Controls.SetChildIndex(checkBox_controles, 0);
            painelGradiente_Controles.Controls.SetChildIndex(pictureBox_helpControles, 0);
            painelGradiente_Controles.Controls.SetChildIndex(btnSalvaDados, 0);
            // 
            // pictureBox_helpControles
            // 
            pictureBox_helpControles.Location = new Point(827, 3);
            pictureBox_helpControles.Visible = false;
            // 
            // checkBox_controles
            // 
            checkBox_controles.Location = new Point(278, -1);
            checkBox_controles.Visible = false;
            // 
            // tabGeral
            // 
            tabGeral.Appearance = TabAppearance.FlatButtons;
            tabGeral.Controls.Add(tabAdicionaisImp);
            tabGeral.Controls.Add(tabVeiculos);
            tabGeral.Controls.Add(tabVeicTransporte);
            tabGeral.Controls.Add(tabCriaNota);
            tabGeral.Controls.Add(tabSomatoria);
            tabGeral.Controls.Add(tabFormulas);
            tabGeral.Controls.Add(tabDados);
            tabGeral.Controls.Add(tabClonar);
            tabGeral.Controls.Add(tabContas);
            tabGeral.Controls.Add(tabCombustiveis);
            tabGeral.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabGeral.ImageList = imageList1;
            tabGeral.Location = new Point(0, 44);
            tabGeral.Name = "tabGeral";
            tabGeral.SelectedIndex = 0;
            tabGeral.Size = new Size(851, 549);
            tabGeral.TabIndex = 2;
            // 
            // tabAdicionaisImp
            // 
            tabAdicionaisImp.Controls.Add(btnAddAdicoes);
            tabAdicionaisImp.Controls.Add(gridImportacaoAdicioanis);
            tabAdicionaisImp.Controls.Add(gridErros);
            tabAdicionaisImp.ImageIndex = 0;
            tabAdicionaisImp.Location = new Point(4, 26);
            tabAdicionaisImp.Name = "tabAdicionaisImp";
            tabAdicionaisImp.Padding = new Padding(3);
            tabAdicionaisImp.Size = new Size(843, 519);
            tabAdicionaisImp.TabIndex = 1;
            tabAdicionaisImp.Text = "Adicionais ";
            tabAdicionaisImp.UseVisualStyleBackColor = true;
            // 
            // btnAddAdicoes
            // 
            btnAddAdicoes.AdjustImageLocation = new Point(0, 0);
            btnAddAdicoes.BackColor = Color.Transparent;
            btnAddAdicoes.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddAdicoes.ForeColor = Color.Navy;
            btnAddAdicoes.Image = (Image)resources.GetObject("btnAddAdicoes.Image");
            btnAddAdicoes.ImageAlign = ContentAlignment.MiddleLeft;
            btnAddAdicoes.Location = new Point(715, 3);
            btnAddAdicoes.Name = "btnAddAdicoes";
            btnAddAdicoes.PressedButton = false;
            btnAddAdicoes.Size = new Size(114, 18);
            btnAddAdicoes.TabIndex = 243;
            btnAddAdicoes.Text = "Adicionar";
            btnAddAdicoes.TextAlign = ContentAlignment.MiddleCenter;
            btnAddAdicoes.Click += new EventHandler(btnAddAdicoes_Click);
            // 
            // gridImportacaoAdicioanis
            // 
            gridImportacaoAdicioanis.AllowUserToAddRows = false;
            gridImportacaoAdicioanis.AllowUserToDeleteRows = false;
            gridImportacaoAdicioanis.AlternateRowColor = Color.AliceBlue;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            gridImportacaoAdicioanis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            gridImportacaoAdicioanis.AutoGenerateColumns = false;
            gridImportacaoAdicioanis.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridImportacaoAdicioanis.BackgroundColor = Color.White;
            gridImportacaoAdicioanis.BorderStyle = BorderStyle.None;
            gridImportacaoAdicioanis.ColumnHeaderCor_Final = Color.Lavender;
            gridImportacaoAdicioanis.ColumnHeaderCor_Inicial = Color.DodgerBlue;
            gridImportacaoAdicioanis.ColumnHeaderForeColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            gridImportacaoAdicioanis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            gridImportacaoAdicioanis.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridImportacaoAdicioanis.Columns.AddRange(new DataGridViewColumn[] { colExcImp, nAdicaoDataGridViewTextBoxColumn, nSeqAdicCDataGridViewTextBoxColumn, cFabricanteDataGridViewTextBoxColumn, vDescDIDataGridViewTextBoxColumn, nDrawDataGridViewTextBoxColumn, codigo_produto });
            gridImportacaoAdicioanis.colunas_decimais = null;
            gridImportacaoAdicioanis.colunas_numerico = null;
            gridImportacaoAdicioanis.DataSource = bsAdicionais;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            gridImportacaoAdicioanis.DefaultCellStyle = dataGridViewCellStyle3;
            gridImportacaoAdicioanis.EnableHeadersVisualStyles = false;
            gridImportacaoAdicioanis.GridColor = Color.DodgerBlue;
            gridImportacaoAdicioanis.Location = new Point(-44, 35);
            gridImportacaoAdicioanis.Name = "gridImportacaoAdicioanis";
            gridImportacaoAdicioanis.RowHeaderCor_Final = Color.DodgerBlue;
            gridImportacaoAdicioanis.RowHeaderCor_Inicial = Color.Lavender;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = Color.White;
            dataGridViewCellStyle4.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            gridImportacaoAdicioanis.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            gridImportacaoAdicioanis.RowHeadersWidth = 23;
            gridImportacaoAdicioanis.Size = new Size(821, 310);
            gridImportacaoAdicioanis.TabIndex = 205;
            gridImportacaoAdicioanis.texto_maiusculo = true;
            gridImportacaoAdicioanis.CellClick += new DataGridViewCellEventHandler(gridImportacao_CellClick);
            gridImportacaoAdicioanis.DataError += new DataGridViewDataErrorEventHandler(gridCloneValores_DataError);
            gridImportacaoAdicioanis.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(gridControlShowing_EditingControlShowing);
            // 
            // colExcImp
            // 
            colExcImp.FillWeight = 20F;
            colExcImp.HeaderText = "";
            colExcImp.Image = (Image)resources.GetObject("colExcImp.Image");
            colExcImp.Name = "colExcImp";
            colExcImp.Resizable = DataGridViewTriState.True;
            colExcImp.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // nAdicaoDataGridViewTextBoxColumn
            // 
            nAdicaoDataGridViewTextBoxColumn.DataPropertyName = "nAdicao";
            nAdicaoDataGridViewTextBoxColumn.HeaderText = "Nº Adição";
            nAdicaoDataGridViewTextBoxColumn.MaxInputLength = 3;
            nAdicaoDataGridViewTextBoxColumn.Name = "nAdicaoDataGridViewTextBoxColumn";
            // 
            // nSeqAdicCDataGridViewTextBoxColumn
            // 
            nSeqAdicCDataGridViewTextBoxColumn.DataPropertyName = "nSeqAdicC";
            nSeqAdicCDataGridViewTextBoxColumn.HeaderText = "Sequencial";
            nSeqAdicCDataGridViewTextBoxColumn.MaxInputLength = 3;
            nSeqAdicCDataGridViewTextBoxColumn.Name = "nSeqAdicCDataGridViewTextBoxColumn";
            // 
            // cFabricanteDataGridViewTextBoxColumn
            // 
            cFabricanteDataGridViewTextBoxColumn.DataPropertyName = "cFabricante";
            cFabricanteDataGridViewTextBoxColumn.HeaderText = "Fabricante";
            cFabricanteDataGridViewTextBoxColumn.MaxInputLength = 60;
            cFabricanteDataGridViewTextBoxColumn.Name = "cFabricanteDataGridViewTextBoxColumn";
            // 
            // vDescDIDataGridViewTextBoxColumn
            // 
            vDescDIDataGridViewTextBoxColumn.DataPropertyName = "vDescDI";
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            vDescDIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            vDescDIDataGridViewTextBoxColumn.HeaderText = "Val. Desc.";
            vDescDIDataGridViewTextBoxColumn.Name = "vDescDIDataGridViewTextBoxColumn";
            // 
            // nDrawDataGridViewTextBoxColumn
            // 
            nDrawDataGridViewTextBoxColumn.DataPropertyName = "nDraw";
            nDrawDataGridViewTextBoxColumn.HeaderText = "Nº Drawback";
            nDrawDataGridViewTextBoxColumn.Name = "nDrawDataGridViewTextBoxColumn";
            // 
            // codigo_produto
            // 
            codigo_produto.DataPropertyName = "codigo_produto";
            codigo_produto.HeaderText = "codigo_produto";
            codigo_produto.Name = "codigo_produto";
            codigo_produto.Visible = false;
            // 
            // bsAdicionais
            // 
            bsAdicionais.DataMember = "dtAdicoesImp";
            bsAdicionais.DataSource = dsManual;
            // 
            // dsManual
            // 
            dsManual.DataSetName = "NewDataSet";
            dsManual.Tables.AddRange(new System.Data.DataTable[] { dtAdicoesImp, dtVeiculoTransp, dtReboqueTransp, dtVolumes, dtLacre, dtSomaCFOP, dtSomaNCM, dtSomaUF, dtCloneValor, dtContas });
            // 
            // dtAdicoesImp
            // 
            dtAdicoesImp.Columns.AddRange(new System.Data.DataColumn[] { dataColumn68, dataColumn77, dataColumn78, dataColumn79, dataColumn80, dataColumn81 });
            dtAdicoesImp.TableName = "dtAdicoesImp";
            // 
            // dataColumn68
            // 
            dataColumn68.ColumnName = "nAdicao";
            dataColumn68.DataType = typeof(int);
            // 
            // dataColumn77
            // 
            dataColumn77.ColumnName = "nSeqAdicC";
            dataColumn77.DataType = typeof(int);
            // 
            // dataColumn78
            // 
            dataColumn78.ColumnName = "cFabricante";
            // 
            // dataColumn79
            // 
            dataColumn79.ColumnName = "vDescDI";
            dataColumn79.DataType = typeof(double);
            // 
            // dataColumn80
            // 
            dataColumn80.ColumnName = "nDraw";
            dataColumn80.DataType = typeof(int);
            // 
            // dataColumn81
            // 
            dataColumn81.ColumnName = "codigo_produto";
            // 
            // dtVeiculoTransp
            // 
            dtVeiculoTransp.Columns.AddRange(new System.Data.DataColumn[] { dataColumn1, dataColumn2, dataColumn3, dataColumn4 });
            dtVeiculoTransp.TableName = "dtVeiculoTransp";
            // 
            // dataColumn1
            // 
            dataColumn1.ColumnName = "placa";
            // 
            // dataColumn2
            // 
            dataColumn2.ColumnName = "UF";
            // 
            // dataColumn3
            // 
            dataColumn3.ColumnName = "RNTC";
            // 
            // dataColumn4
            // 
            dataColumn4.AutoIncrement = true;
            dataColumn4.ColumnName = "item";
            dataColumn4.DataType = typeof(int);
            // 
            // dtReboqueTransp
            // 
            dtReboqueTransp.Columns.AddRange(new System.Data.DataColumn[] { dataColumn5, dataColumn6, dataColumn7, dataColumn8, dataColumn9, dataColumn10 });
            dtReboqueTransp.TableName = "dtReboqueTransp";
            // 
            // dataColumn5
            // 
            dataColumn5.ColumnName = "item";
            dataColumn5.DataType = typeof(int);
            // 
            // dataColumn6
            // 
            dataColumn6.ColumnName = "placa";
            // 
            // dataColumn7
            // 
            dataColumn7.ColumnName = "UF";
            // 
            // dataColumn8
            // 
            dataColumn8.ColumnName = "RNTC";
            // 
            // dataColumn9
            // 
            dataColumn9.ColumnName = "vagao";
            // 
            // dataColumn10
            // 
            dataColumn10.ColumnName = "balsa";
            // 
            // dtVolumes
            // 
            dtVolumes.Columns.AddRange(new System.Data.DataColumn[] { dataColumn11, dataColumn12, dataColumn13, dataColumn14, dataColumn15, dataColumn16, dataColumn17 });
            dtVolumes.TableName = "dtVolumes";
            // 
            // dataColumn11
            // 
            dataColumn11.ColumnName = "qVol";
            dataColumn11.DataType = typeof(double);
            // 
            // dataColumn12
            // 
            dataColumn12.ColumnName = "esp";
            // 
            // dataColumn13
            // 
            dataColumn13.ColumnName = "marca";
            // 
            // dataColumn14
            // 
            dataColumn14.ColumnName = "nVol";
            // 
            // dataColumn15
            // 
            dataColumn15.ColumnName = "pesoL";
            dataColumn15.DataType = typeof(double);
            // 
            // dataColumn16
            // 
            dataColumn16.Caption = "pesoB";
            dataColumn16.ColumnName = "pesoB";
            dataColumn16.DataType = typeof(double);
            // 
            // dataColumn17
            // 
            dataColumn17.AutoIncrement = true;
            dataColumn17.ColumnName = "item";
            dataColumn17.DataType = typeof(int);
            // 
            // dtLacre
            // 
            dtLacre.Columns.AddRange(new System.Data.DataColumn[] { dataColumn18, dataColumn19 });
            dtLacre.TableName = "dtLacre";
            // 
            // dataColumn18
            // 
            dataColumn18.ColumnName = "item";
            dataColumn18.DataType = typeof(int);
            // 
            // dataColumn19
            // 
            dataColumn19.ColumnName = "nLacre";
            // 
            // dtSomaCFOP
            // 
            dtSomaCFOP.Columns.AddRange(new System.Data.DataColumn[] { dataColumn20 });
            dtSomaCFOP.TableName = "dtSomaCFOP";
            // 
            // dataColumn20
            // 
            dataColumn20.ColumnName = "CFOP";
            // 
            // dtSomaNCM
            // 
            dtSomaNCM.Columns.AddRange(new System.Data.DataColumn[] { dataColumn21 });
            dtSomaNCM.TableName = "dtSomaNCM";
            // 
            // dataColumn21
            // 
            dataColumn21.ColumnName = "ncm";
            // 
            // dtSomaUF
            // 
            dtSomaUF.Columns.AddRange(new System.Data.DataColumn[] { dataColumn22 });
            dtSomaUF.TableName = "dtSomaUF";
            // 
            // dataColumn22
            // 
            dataColumn22.ColumnName = "uf";
            // 
            // dtCloneValor
            // 
            dtCloneValor.Columns.AddRange(new System.Data.DataColumn[] { dataColumn23, dataColumn24, dataColumn25 });
            dtCloneValor.TableName = "dtCloneValor";
            // 
            // dataColumn23
            // 
            dataColumn23.ColumnName = "campo";
            // 
            // dataColumn24
            // 
            dataColumn24.ColumnName = "valor";
            dataColumn24.DataType = typeof(double);
            // 
            // dataColumn25
            // 
            dataColumn25.ColumnName = "original";
            // 
            // dtContas
            // 
            dtContas.Columns.AddRange(new System.Data.DataColumn[] { dataColumn26, dataColumn27 });
            dtContas.TableName = "dtContas";
            // 
            // dataColumn26
            // 
            dataColumn26.ColumnName = "auxiliar";
            dataColumn26.DataType = typeof(int);
            // 
            // dataColumn27
            // 
            dataColumn27.ColumnName = "conta";
            // 
            // gridErros
            // 
            gridErros.AllowUserToAddRows = false;
            gridErros.AllowUserToDeleteRows = false;
            gridErros.AlternateRowColor = Color.AliceBlue;
            dataGridViewCellStyle6.BackColor = Color.AliceBlue;
            gridErros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            gridErros.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridErros.BackgroundColor = Color.White;
            gridErros.BorderStyle = BorderStyle.None;
            gridErros.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            gridErros.ColumnHeaderCor_Final = Color.Lavender;
            gridErros.ColumnHeaderCor_Inicial = Color.Red;
            gridErros.ColumnHeaderForeColor = Color.White;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle7.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = Color.White;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(255, 128, 128);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            gridErros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            gridErros.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridErros.colunas_decimais = null;
            gridErros.colunas_numerico = null;
            gridErros.DataMember = "dtErrosXML";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = Color.Navy;
            dataGridViewCellStyle8.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            gridErros.DefaultCellStyle = dataGridViewCellStyle8;
            gridErros.Dock = DockStyle.Fill;
            gridErros.EnableHeadersVisualStyles = false;
            gridErros.GridColor = Color.Red;
            gridErros.Location = new Point(3, 3);
            gridErros.Name = "gridErros";
            gridErros.RowHeaderCor_Final = Color.Red;
            gridErros.RowHeaderCor_Inicial = Color.Lavender;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle9.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = Color.White;
            dataGridViewCellStyle9.SelectionBackColor = Color.DeepSkyBlue;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            gridErros.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            gridErros.RowHeadersWidth = 23;
            gridErros.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gridErros.Size = new Size(837, 513);
            gridErros.TabIndex = 7;
            gridErros.texto_maiusculo = true;
            gridErros.CellContentClick += new DataGridViewCellEventHandler(gridErros_CellContentClick);
            gridErros.Paint += new PaintEventHandler(tabPage_Paint);
            // 
            // tabVeiculos
            // 
            tabVeiculos.BackColor = Color.White;
            tabVeiculos.Controls.Add(label23);
            tabVeiculos.Controls.Add(txtCMT);
            tabVeiculos.Controls.Add(cbRestricao);
            tabVeiculos.Controls.Add(cbTipoVeiculo);
            tabVeiculos.Controls.Add(txtSerial);
            tabVeiculos.Controls.Add(txtCapacidadeMaxima);
            tabVeiculos.Controls.Add(txtAnoFabricacao);
            tabVeiculos.Controls.Add(txtAnoModelo);
            tabVeiculos.Controls.Add(txtPesoBruto);
            tabVeiculos.Controls.Add(txtPesoLiquido);
            tabVeiculos.Controls.Add(txtDistanciaEixos);
            tabVeiculos.Controls.Add(cbCondicaoVeiculo);
            tabVeiculos.Controls.Add(txtTipoPintura);
            tabVeiculos.Controls.Add(txtCilindradas);
            tabVeiculos.Controls.Add(txtPotenciaMotor);
            tabVeiculos.Controls.Add(cbCorDenatran);
            tabVeiculos.Controls.Add(txtDescCorDenatram);
            tabVeiculos.Controls.Add(txtCodCor);
            tabVeiculos.Controls.Add(cbEspecie);
            tabVeiculos.Controls.Add(cbTipoCombustivel);
            tabVeiculos.Controls.Add(cbTipoOperacao);
            tabVeiculos.Controls.Add(label22);
            tabVeiculos.Controls.Add(txtMarcaModelo);
            tabVeiculos.Controls.Add(label21);
            tabVeiculos.Controls.Add(label20);
            tabVeiculos.Controls.Add(label19);
            tabVeiculos.Controls.Add(label18);
            tabVeiculos.Controls.Add(cbCondicaoVIN);
            tabVeiculos.Controls.Add(label17);
            tabVeiculos.Controls.Add(label16);
            tabVeiculos.Controls.Add(label15);
            tabVeiculos.Controls.Add(label14);
            tabVeiculos.Controls.Add(label13);
            tabVeiculos.Controls.Add(label12);
            tabVeiculos.Controls.Add(label11);
            tabVeiculos.Controls.Add(label10);
            tabVeiculos.Controls.Add(label9);
            tabVeiculos.Controls.Add(txtNumeroMotor);
            tabVeiculos.Controls.Add(label8);
            tabVeiculos.Controls.Add(label7);
            tabVeiculos.Controls.Add(label6);
            tabVeiculos.Controls.Add(label5);
            tabVeiculos.Controls.Add(label4);
            tabVeiculos.Controls.Add(label3);
            tabVeiculos.Controls.Add(label2);
            tabVeiculos.Controls.Add(label1);
            tabVeiculos.Controls.Add(Chassi);
            tabVeiculos.Controls.Add(label_X);
            tabVeiculos.Controls.Add(txtChassi);
            tabVeiculos.ImageIndex = 1;
            tabVeiculos.Location = new Point(4, 26);
            tabVeiculos.Name = "tabVeiculos";
            tabVeiculos.Size = new Size(843, 519);
            tabVeiculos.TabIndex = 2;
            tabVeiculos.Text = "Veículos Novos";
            tabVeiculos.Paint += new PaintEventHandler(tabPage_Paint);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.BackColor = Color.Transparent;
            label23.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label23.ForeColor = Color.FromArgb(0, 0, 64);
            label23.Location = new Point(21, 316);
            label23.Name = "label23";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }

        #endregion
    }
}
