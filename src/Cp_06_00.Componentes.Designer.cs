namespace nota
{
    public partial class Cp_06_00 : Meus_Controles.Form_pai3
    {
		

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_06_00));
            this.pnCTe = new System.Windows.Forms.Panel();
            this.btnLocalizaCTe = new Meus_Controles.BotaoGrad2(this.components);
            this.txtCTe = new Meus_Controles.TextBox_global();
            this.btnVoltarP = new System.Windows.Forms.PictureBox();
            this.btnAvancarP = new System.Windows.Forms.PictureBox();
            this.btnChave = new Meus_Controles.Button_2();
            this.label144 = new System.Windows.Forms.Label();
            this.tabInferior = new System.Windows.Forms.TabControl();
            this.tabErros = new System.Windows.Forms.TabPage();
            this.gridErros = new Meus_Controles.Grid3();
            this.linhaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.controle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSelected2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSelected3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds = new System.Data.DataSet();
            this.dsPagamentos = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dtNotas = new System.Data.DataTable();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn131 = new System.Data.DataColumn();
            this.dataColumn90 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dtTitulos = new System.Data.DataTable();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dtQtdCarga = new System.Data.DataTable();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dtCidades = new System.Data.DataTable();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dtImpostos = new System.Data.DataTable();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.TipoPagamentos = new System.Data.DataTable();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dtErros = new System.Data.DataTable();
            this.dataColumn51 = new System.Data.DataColumn();
            this.dataColumn52 = new System.Data.DataColumn();
            this.dataColumn53 = new System.Data.DataColumn();
            this.dtFinanceiro = new System.Data.DataTable();
            this.dataColumn54 = new System.Data.DataColumn();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn56 = new System.Data.DataColumn();
            this.dataColumn57 = new System.Data.DataColumn();
            this.dataColumn58 = new System.Data.DataColumn();
            this.dataColumn59 = new System.Data.DataColumn();
            this.dataColumn60 = new System.Data.DataColumn();
            this.dataColumn61 = new System.Data.DataColumn();
            this.dataColumn62 = new System.Data.DataColumn();
            this.dataColumn63 = new System.Data.DataColumn();
            this.dataColumn64 = new System.Data.DataColumn();
            this.dataColumn65 = new System.Data.DataColumn();
            this.dtAvisos = new System.Data.DataTable();
            this.dtTipoEndereco = new System.Data.DataTable();
            this.dataColumn105 = new System.Data.DataColumn();
            this.dataColumn106 = new System.Data.DataColumn();
            this.dtEmiDocAnt = new System.Data.DataTable();
            this.dataColumn117 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn66 = new System.Data.DataColumn();
            this.dataColumn67 = new System.Data.DataColumn();
            this.dataColumn68 = new System.Data.DataColumn();
            this.dtCNPJAut = new System.Data.DataTable();
            this.dataColumn120 = new System.Data.DataColumn();
            this.dtEntregas = new System.Data.DataTable();
            this.dataColumn122 = new System.Data.DataColumn();
            this.dataColumn123 = new System.Data.DataColumn();
            this.dataColumn124 = new System.Data.DataColumn();
            this.dataColumn125 = new System.Data.DataColumn();
            this.dataColumn126 = new System.Data.DataColumn();
            this.dataColumn127 = new System.Data.DataColumn();
            this.dataColumn128 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dtComponentesPrest = new System.Data.DataTable();
            this.dataColumn129 = new System.Data.DataColumn();
            this.dataColumn130 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dtEstado = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dtUnidCarga = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataColumn86 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dtnLacre = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn87 = new System.Data.DataColumn();
            this.dtinfUnidTransp = new System.Data.DataTable();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn88 = new System.Data.DataColumn();
            this.dtlacUnidTransp = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn82 = new System.Data.DataColumn();
            this.dataColumn89 = new System.Data.DataColumn();
            this.dtConfig = new System.Data.DataTable();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn79 = new System.Data.DataColumn();
            this.dataColumn80 = new System.Data.DataColumn();
            this.dataColumn81 = new System.Data.DataColumn();
            this.dataColumn132 = new System.Data.DataColumn();
            this.dataColumn133 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dtNotaParcial = new System.Data.DataTable();
            this.dataColumn83 = new System.Data.DataColumn();
            this.dataColumn84 = new System.Data.DataColumn();
            this.dataColumn85 = new System.Data.DataColumn();
            this.tabAvisos = new System.Windows.Forms.TabPage();
            this.gridAvisos = new Meus_Controles.Grid3();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControle2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControle3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsAvisos = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtObs = new Meus_Controles.TextBox_global();
            this.btnAddMedidasCarga = new Meus_Controles.BotaoGrad2(this.components);
            this.txtRNTRC = new Meus_Controles.TextBox_global();
            this.txtCIOT = new Meus_Controles.TextBox_global();
            this.cbIndLotação = new System.Windows.Forms.ComboBox();
            this.dtPrevEntrega = new System.Windows.Forms.DateTimePicker();
            this.txtValTarifaAereo = new Meus_Controles.TextBox_Monetario();
            this.txtAdicionalFrete = new Meus_Controles.TextBox_Monetario();
            this.txtValorPrestacaoAqua = new Meus_Controles.TextBox_Monetario();
            this.cbTipoTransp = new System.Windows.Forms.ComboBox();
            this.cbCodSitTrib = new System.Windows.Forms.ComboBox();
            this.txtBase = new Meus_Controles.TextBox_Monetario();
            this.txtPercRedBase = new Meus_Controles.TextBox_Monetario();
            this.txtAliqICMS = new Meus_Controles.TextBox_Monetario();
            this.txtValICMS = new Meus_Controles.TextBox_Monetario();
            this.txtValCred = new Meus_Controles.TextBox_Monetario();
            this.btnFinanceiro = new Meus_Controles.BotaoGrad2(this.components);
            this.txtNatOp = new Meus_Controles.TextBox_global();
            this.btnLocCFO = new Meus_Controles.BotaoGrad2(this.components);
            this.cbCidadeTermino = new System.Windows.Forms.ComboBox();
            this.cbCidadeInicio = new System.Windows.Forms.ComboBox();
            this.txtCFOP = new Meus_Controles.TextBox_global();
            this.cbUFTermino = new System.Windows.Forms.ComboBox();
            this.cbUFInicioPrest = new System.Windows.Forms.ComboBox();
            this.btnRemTomador = new Meus_Controles.BotaoGrad2(this.components);
            this.cbRetira = new System.Windows.Forms.ComboBox();
            this.btnTomador = new Meus_Controles.BotaoGrad2(this.components);
            this.txtNumeroCTe = new Meus_Controles.TextBox_global();
            this.txtSerie = new Meus_Controles.TextBox_global();
            this.cbTipoServico = new System.Windows.Forms.ComboBox();
            this.cbTipoCTE = new System.Windows.Forms.ComboBox();
            this.cbTipoEmissao = new System.Windows.Forms.ComboBox();
            this.dtEmissao = new System.Windows.Forms.DateTimePicker();
            this.txtCNPJTomador = new Meus_Controles.TextBox_global();
            this.txtNomeTomador = new Meus_Controles.TextBox_global();
            this.txtChaveAcesso = new Meus_Controles.TextBox_global();
            this.txtChaveAcessoSubstituicao = new Meus_Controles.TextBox_global();
            this.btnAutCNPJAut = new Meus_Controles.BotaoGrad2(this.components);
            this.txtRNTRCPadrao = new Meus_Controles.TextBox_global();
            this.btnAtSchemas = new Meus_Controles.BotaoGrad2(this.components);
            this.cbVersaoCte = new System.Windows.Forms.ComboBox();
            this.cbCodSitTribPadrao = new System.Windows.Forms.ComboBox();
            this.btnSalvarConfig = new Meus_Controles.BotaoGrad2(this.components);
            this.txtEmailContador = new Meus_Controles.TextBox_global();
            this.cbTipoTranspPadrao = new System.Windows.Forms.ComboBox();
            this.cbOrientacao = new System.Windows.Forms.ComboBox();
            this.rbHomo = new System.Windows.Forms.RadioButton();
            this.btnAddEntrega = new Meus_Controles.BotaoGrad2(this.components);
            this.txtCaracteristicaTransp = new Meus_Controles.TextBox_global();
            this.txtCaracteristicaServ = new Meus_Controles.TextBox_global();
            this.cbTomador = new System.Windows.Forms.ComboBox();
            this.txtSiglaAeroporto = new Meus_Controles.TextBox_global();
            this.cbCidadeEnvioCTe = new System.Windows.Forms.ComboBox();
            this.cbUFEnvioCTe = new System.Windows.Forms.ComboBox();
            this.cbUFInicio = new System.Windows.Forms.ComboBox();
            this.cbUFFim = new System.Windows.Forms.ComboBox();
            this.ckPrestServTransp = new System.Windows.Forms.CheckBox();
            this.txtValIcmsPartInicio = new Meus_Controles.TextBox_Monetario();
            this.txtBCIcmsUfFim = new Meus_Controles.TextBox_Monetario();
            this.txtAliqIntUFFim = new Meus_Controles.TextBox_Monetario();
            this.txtPartilhaICMS = new Meus_Controles.TextBox_Monetario();
            this.txtValICMSPartFim = new Meus_Controles.TextBox_Monetario();
            this.txtICMSCombPobreza = new Meus_Controles.TextBox_Monetario();
            this.txtAliqInterUF = new Meus_Controles.TextBox_Monetario();
            this.txtValICMSCombPobreza = new Meus_Controles.TextBox_Monetario();
            this.cbTomadorPadrao = new System.Windows.Forms.ComboBox();
            this.txtProdutoPredominantePadrao = new Meus_Controles.TextBox_global();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.bsNotas = new System.Windows.Forms.BindingSource(this.components);
            this.bsCaixa = new System.Windows.Forms.BindingSource(this.components);
            this.bsImpostos = new System.Windows.Forms.BindingSource(this.components);
            this.bsCarga = new System.Windows.Forms.BindingSource(this.components);
            this.bsCNPJAut = new System.Windows.Forms.BindingSource(this.components);
            this.bsFinanceiro = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbrNovo = new System.Windows.Forms.ToolStripButton();
            this.tbrImportaXML = new System.Windows.Forms.ToolStripButton();
            this.tbrImportarCTe = new System.Windows.Forms.ToolStripButton();
            this.tbrSalvarCTe = new System.Windows.Forms.ToolStripButton();
            this.tbrEnviarCTe = new System.Windows.Forms.ToolStripButton();
            this.tbrEstornarCTe = new System.Windows.Forms.ToolStripButton();
            this.tbrCancelarCTe = new System.Windows.Forms.ToolStripButton();
            this.tabMae = new System.Windows.Forms.TabControl();
            this.tabCTe = new System.Windows.Forms.TabPage();
            this.pnFundo = new System.Windows.Forms.Panel();
            this.pnDadosAdicionais = new System.Windows.Forms.Panel();
            this.pnTopoDadosAdicionais = new System.Windows.Forms.Panel();
            this.lblDadosAdicionais = new System.Windows.Forms.Label();
            this.pnImpostos = new System.Windows.Forms.Panel();
            this.tabsSegMCVN = new System.Windows.Forms.TabControl();
            this.tabMedidasCarga = new System.Windows.Forms.TabPage();
            this.txtvCargaAverb = new Meus_Controles.TextBox_Monetario();
            this.label26 = new System.Windows.Forms.Label();
            this.txtOutrasCaracteristicas = new Meus_Controles.TextBox_global();
            this.txtValCarga = new Meus_Controles.TextBox_Monetario();
            this.txtProdutoPred = new Meus_Controles.TextBox_global();
            this.label92 = new System.Windows.Forms.Label();
            this.gridCarga = new Meus_Controles.Grid3();
            this.colRemover = new System.Windows.Forms.DataGridViewImageColumn();
            this.codunidmedidoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.unidmedidaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.qtdcargaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label19 = new System.Windows.Forms.Label();
            this.lblProdPred = new System.Windows.Forms.Label();
            this.tabICMSDest = new System.Windows.Forms.TabPage();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pnTopoImpostos = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pnTransportadora = new System.Windows.Forms.Panel();
            this.tabModal = new System.Windows.Forms.TabControl();
            this.tabRodoviario = new System.Windows.Forms.TabPage();
            this.pnRodoviario = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabAereo = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnAereo = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDimensaoAereo = new Meus_Controles.TextBox_global();
            this.label90 = new System.Windows.Forms.Label();
            this.cbClasseAereo = new System.Windows.Forms.ComboBox();
            this.txtMinutaAereo = new Meus_Controles.TextBox_global();
            this.dtPrevEntregaAereo = new System.Windows.Forms.DateTimePicker();
            this.label81 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.tabAquaviario = new System.Windows.Forms.TabPage();
            this.pnAquaviario = new System.Windows.Forms.Panel();
            this.txtIdNavio = new Meus_Controles.TextBox_global();
            this.txtNroControleAqua = new Meus_Controles.TextBox_global();
            this.label72 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.pnTopoTransportadora = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnFaturamento = new System.Windows.Forms.Panel();
            this.gridFaturamento = new Meus_Controles.Grid3();
            this.banco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cheque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parcelaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vencimentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipo_string = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.auxiliarDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomecontaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnTopoFinanceiro = new System.Windows.Forms.Panel();
            this.ckNaoGerarFinanceiro = new System.Windows.Forms.CheckBox();
            this.lblFaturamento = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.pnParticipantes = new System.Windows.Forms.Panel();
            this.pnTopoDestinatario = new System.Windows.Forms.Panel();
            this.lblDadosDestinario = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnCidades = new System.Windows.Forms.Panel();
            this.gridEntregas = new Meus_Controles.Grid3();
            this.colRemEntrega = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEditarNotas = new System.Windows.Forms.DataGridViewImageColumn();
            this.nItemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMunIniDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMunIniDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMunFimDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMunFimDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vPrestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vRecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id_entrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsEntregas = new System.Windows.Forms.BindingSource(this.components);
            this.label30 = new System.Windows.Forms.Label();
            this.txtTotalPrestServico = new Meus_Controles.TextBox_Monetario();
            this.label32 = new System.Windows.Forms.Label();
            this.txtValReceber = new Meus_Controles.TextBox_Monetario();
            this.label33 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.pnTopoCfop = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.pnDadosGerais = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblChaveSubst = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtJustificativaContingencia = new System.Windows.Forms.TextBox();
            this.lblJustContingencia = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.lblSituacaoCTe = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.pnTopoEmitente = new System.Windows.Forms.Panel();
            this.lblDadosEmitente = new System.Windows.Forms.Label();
            this.tabPreview = new System.Windows.Forms.TabPage();
            this.crPre = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnFundoPredanfe = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.rbRetrato = new System.Windows.Forms.ToolStripButton();
            this.rbPaisagem = new System.Windows.Forms.ToolStripButton();
            this.tbrNFCeA4 = new System.Windows.Forms.ToolStripButton();
            this.tbrNFCeContinuo = new System.Windows.Forms.ToolStripButton();
            this.tabXML = new System.Windows.Forms.TabPage();
            this.wbXML = new System.Windows.Forms.WebBrowser();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tbrCopiar = new System.Windows.Forms.ToolStripButton();
            this.tbrLocalizar = new System.Windows.Forms.ToolStripButton();
            this.tbrbxArq = new System.Windows.Forms.ToolStripButton();
            this.tabMonitoracao = new System.Windows.Forms.TabPage();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSeriePadrao = new Meus_Controles.TextBox_global();
            this.txtContaAuxConh = new Meus_Controles.TextBox_global();
            this.txtCFOPadrao = new Meus_Controles.TextBox_global();
            this.pnCNPJAut = new System.Windows.Forms.Panel();
            this.gridCNPJAut = new Meus_Controles.Grid3();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cnpjDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label125 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.ckEmailCte = new Meus_Controles.checkbox_padrao(this.components);
            this.label62 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.gpCTe = new Meus_Controles.GroupBoxCustom();
            this.label52 = new System.Windows.Forms.Label();
            this.rbProducao = new System.Windows.Forms.RadioButton();
            this.bsUnidCarga = new System.Windows.Forms.BindingSource(this.components);
            this.lblVersaoXML = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.imgStatusSefaz = new System.Windows.Forms.PictureBox();
            this.imgAtalhos = new System.Windows.Forms.PictureBox();
            this.picNFe = new System.Windows.Forms.PictureBox();
            this.picCertificado = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnCTe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoltarP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAvancarP)).BeginInit();
            this.tabInferior.SuspendLayout();
            this.tabErros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridErros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPagamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTitulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtQtdCarga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtImpostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TipoPagamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtErros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFinanceiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtAvisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTipoEndereco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmiDocAnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCNPJAut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEntregas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtComponentesPrest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUnidCarga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtnLacre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtinfUnidTransp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtlacUnidTransp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNotaParcial)).BeginInit();
            this.tabAvisos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAvisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCaixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImpostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCarga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCNPJAut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinanceiro)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabMae.SuspendLayout();
            this.tabCTe.SuspendLayout();
            this.pnFundo.SuspendLayout();
            this.pnDadosAdicionais.SuspendLayout();
            this.pnTopoDadosAdicionais.SuspendLayout();
            this.pnImpostos.SuspendLayout();
            this.tabsSegMCVN.SuspendLayout();
            this.tabMedidasCarga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCarga)).BeginInit();
            this.tabICMSDest.SuspendLayout();
            this.pnTopoImpostos.SuspendLayout();
            this.pnTransportadora.SuspendLayout();
            this.tabModal.SuspendLayout();
            this.tabRodoviario.SuspendLayout();
            this.pnRodoviario.SuspendLayout();
            this.tabAereo.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnAereo.SuspendLayout();
            this.tabAquaviario.SuspendLayout();
            this.pnAquaviario.SuspendLayout();
            this.pnTopoTransportadora.SuspendLayout();
            this.pnFaturamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaturamento)).BeginInit();
            this.pnTopoFinanceiro.SuspendLayout();
            this.pnParticipantes.SuspendLayout();
            this.pnTopoDestinatario.SuspendLayout();
            this.pnCidades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntregas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEntregas)).BeginInit();
            this.pnTopoCfop.SuspendLayout();
            this.pnDadosGerais.SuspendLayout();
            this.pnTopoEmitente.SuspendLayout();
            this.tabPreview.SuspendLayout();
            this.pnFundoPredanfe.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabXML.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabConfig.SuspendLayout();
            this.pnCNPJAut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCNPJAut)).BeginInit();
            this.gpCTe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsUnidCarga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatusSefaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAtalhos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCertificado)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(79, 18);
            this.label_Controles.Text = "GERAR CTE";
            // 
            // pic_info
            // 
            this.pic_info.Location = new System.Drawing.Point(1139, 508);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.imgStatusSefaz);
            this.panel1.Controls.Add(this.imgAtalhos);
            this.panel1.Controls.Add(this.picNFe);
            this.panel1.Controls.Add(this.picCertificado);
            this.panel1.Controls.Add(this.lblVersaoXML);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.pnCTe);
            this.panel1.Size = new System.Drawing.Size(1089, 45);
            this.panel1.Controls.SetChildIndex(this.label_Controles, 0);
            this.panel1.Controls.SetChildIndex(this.pnCTe, 0);
            this.panel1.Controls.SetChildIndex(this.label18, 0);
            this.panel1.Controls.SetChildIndex(this.lblVersaoXML, 0);
            this.panel1.Controls.SetChildIndex(this.picCertificado, 0);
            this.panel1.Controls.SetChildIndex(this.picNFe, 0);
            this.panel1.Controls.SetChildIndex(this.imgAtalhos, 0);
            this.panel1.Controls.SetChildIndex(this.imgStatusSefaz, 0);
            // 
            // pnCTe
            // 
            this.pnCTe.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnCTe.Controls.Add(this.btnLocalizaCTe);
            this.pnCTe.Controls.Add(this.txtCTe);
            this.pnCTe.Controls.Add(this.btnVoltarP);
            this.pnCTe.Controls.Add(this.btnAvancarP);
            this.pnCTe.Controls.Add(this.btnChave);
            this.pnCTe.Controls.Add(this.label144);
            this.pnCTe.Location = new System.Drawing.Point(428, 2);
            this.pnCTe.Name = "pnCTe";
            this.pnCTe.Size = new System.Drawing.Size(180, 40);
            this.pnCTe.TabIndex = 216;
            // 
            // btnLocalizaCTe
            // 
            this.btnLocalizaCTe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLocalizaCTe.BackgroundImage")));
            this.btnLocalizaCTe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLocalizaCTe.CorClique = System.Drawing.Color.LightYellow;
            this.btnLocalizaCTe.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaCTe.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaCTe.CorHover = System.Drawing.Color.LightGreen;
            this.btnLocalizaCTe.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaCTe.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnLocalizaCTe.Degrade = true;
            this.btnLocalizaCTe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocalizaCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocalizaCTe.ForeColor = System.Drawing.Color.White;
            this.btnLocalizaCTe.Image = ((System.Drawing.Image)(resources.GetObject("btnLocalizaCTe.Image")));
            this.btnLocalizaCTe.Location = new System.Drawing.Point(9, 12);
            this.btnLocalizaCTe.Name = "btnLocalizaCTe";
            this.btnLocalizaCTe.Size = new System.Drawing.Size(25, 25);
            this.btnLocalizaCTe.TabIndex = 1076;
            this.btnLocalizaCTe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLocalizaCTe.UseVisualStyleBackColor = true;
            this.btnLocalizaCTe.Click += new System.EventHandler(this.btnLocalizaCTe_Click);
            // 
            // txtCTe
            // 
            this.txtCTe.BackColor = System.Drawing.Color.SkyBlue;
            this.txtCTe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCTe.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCTe.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCTe.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTe.ForeColor = System.Drawing.Color.Navy;
            this.txtCTe.Location = new System.Drawing.Point(47, 14);
            this.txtCTe.MaxLength = 10;
            this.txtCTe.Name = "txtCTe";
            this.txtCTe.Size = new System.Drawing.Size(83, 21);
            this.txtCTe.TabIndex = 1;
            this.txtCTe.Tipo = Meus_Controles.TextBox_global.TipoValida.Inteiro;
            this.txtCTe.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCTe_PreviewKeyDown);
            // 
            // btnVoltarP
            // 
            this.btnVoltarP.BackColor = System.Drawing.Color.Transparent;
            this.btnVoltarP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoltarP.Enabled = false;
            this.btnVoltarP.Image = ((System.Drawing.Image)(resources.GetObject("btnVoltarP.Image")));
            this.btnVoltarP.Location = new System.Drawing.Point(35, 14);
            this.btnVoltarP.Name = "btnVoltarP";
            this.btnVoltarP.Size = new System.Drawing.Size(13, 23);
            this.btnVoltarP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnVoltarP.TabIndex = 472;
            this.btnVoltarP.TabStop = false;
            this.btnVoltarP.Click += new System.EventHandler(this.btnVoltarP_Click);
            // 
            // btnAvancarP
            // 
            this.btnAvancarP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAvancarP.Enabled = false;
            this.btnAvancarP.Image = ((System.Drawing.Image)(resources.GetObject("btnAvancarP.Image")));
            this.btnAvancarP.Location = new System.Drawing.Point(129, 14);
            this.btnAvancarP.Name = "btnAvancarP";
            this.btnAvancarP.Size = new System.Drawing.Size(13, 23);
            this.btnAvancarP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAvancarP.TabIndex = 473;
            this.btnAvancarP.TabStop = false;
            this.btnAvancarP.Click += new System.EventHandler(this.btnAvancarP_Click);
            // 
            // btnChave
            // 
            this.btnChave.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChave.BackColor = System.Drawing.Color.Transparent;
            this.btnChave.Enabled = false;
            this.btnChave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChave.ForeColor = System.Drawing.Color.Navy;
            this.btnChave.Image = ((System.Drawing.Image)(resources.GetObject("btnChave.Image")));
            this.btnChave.Location = new System.Drawing.Point(146, 8);
            this.btnChave.Name = "btnChave";
            this.btnChave.PressedButton = false;
            this.btnChave.Size = new System.Drawing.Size(31, 27);
            this.btnChave.TabIndex = 203;
            this.btnChave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnChave.Click += new System.EventHandler(this.btnChave_Click);
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label144.ForeColor = System.Drawing.Color.White;
            this.label144.Location = new System.Drawing.Point(68, 0);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(37, 13);
            this.label144.TabIndex = 200;
            this.label144.Text = "CT-e";
            // 
            // tabInferior
            // 
            this.tabInferior.Controls.Add(this.tabErros);
            this.tabInferior.Controls.Add(this.tabAvisos);
            this.tabInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabInferior.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabInferior.ImageList = this.imageList1;
            this.tabInferior.Location = new System.Drawing.Point(0, 762);
            this.tabInferior.Name = "tabInferior";
            this.tabInferior.SelectedIndex = 0;
            this.tabInferior.Size = new System.Drawing.Size(1089, 146);
            this.tabInferior.TabIndex = 258;
            // 
            // tabErros
            // 
            this.tabErros.Controls.Add(this.gridErros);
            this.tabErros.ImageIndex = 5;
            this.tabErros.Location = new System.Drawing.Point(4, 23);
            this.tabErros.Name = "tabErros";
            this.tabErros.Padding = new System.Windows.Forms.Padding(3);
            this.tabErros.Size = new System.Drawing.Size(1081, 119);
            this.tabErros.TabIndex = 1;
            this.tabErros.Text = "Erros XML";
            this.tabErros.UseVisualStyleBackColor = true;
            // 
            // gridErros
            // 
            this.gridErros.AllowUserToAddRows = false;
            this.gridErros.AllowUserToDeleteRows = false;
            this.gridErros.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.gridErros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridErros.AutoGenerateColumns = false;
            this.gridErros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridErros.BackgroundColor = System.Drawing.Color.White;
            this.gridErros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridErros.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridErros.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridErros.ColumnHeaderCor_Inicial = System.Drawing.Color.Red;
            this.gridErros.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridErros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridErros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridErros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.linhaDataGridViewTextBoxColumn,
            this.colunaDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn,
            this.controle,
            this.tabSelected,
            this.tabSelected2,
            this.tabSelected3});
            this.gridErros.colunas_decimais = null;
            this.gridErros.colunas_numerico = null;
            this.gridErros.DataSource = this.ds;
            this.gridErros.DataMember = "dtErros";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridErros.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridErros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridErros.EnableHeadersVisualStyles = false;
            this.gridErros.GridColor = System.Drawing.Color.Red;
            this.gridErros.Location = new System.Drawing.Point(3, 3);
            this.gridErros.Name = "gridErros";
            this.gridErros.ReadOnly = true;
            this.gridErros.RowHeaderCor_Final = System.Drawing.Color.Red;
            this.gridErros.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridErros.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridErros.RowHeadersWidth = 23;
            this.gridErros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridErros.Size = new System.Drawing.Size(1075, 113);
            this.gridErros.TabIndex = 8;
            this.gridErros.texto_maiusculo = true;
            this.gridErros.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridErros_CellDoubleClick);
            // 
            // linhaDataGridViewTextBoxColumn
            // 
            this.linhaDataGridViewTextBoxColumn.DataPropertyName = "linha";
            this.linhaDataGridViewTextBoxColumn.FillWeight = 50F;
            this.linhaDataGridViewTextBoxColumn.HeaderText = "Linha";
            this.linhaDataGridViewTextBoxColumn.Name = "linhaDataGridViewTextBoxColumn";
            this.linhaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // colunaDataGridViewTextBoxColumn
            // 
            this.colunaDataGridViewTextBoxColumn.DataPropertyName = "coluna";
            this.colunaDataGridViewTextBoxColumn.FillWeight = 50F;
            this.colunaDataGridViewTextBoxColumn.HeaderText = "Coluna";
            this.colunaDataGridViewTextBoxColumn.Name = "colunaDataGridViewTextBoxColumn";
            this.colunaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.DataPropertyName = "descricao";
            this.descricaoDataGridViewTextBoxColumn.FillWeight = 300F;
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Descrição";
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // controle
            // 
            this.controle.DataPropertyName = "controle";
            this.controle.HeaderText = "controle";
            this.controle.Name = "controle";
            this.controle.ReadOnly = true;
            this.controle.Visible = false;
            // 
            // tabSelected
            // 
            this.tabSelected.DataPropertyName = "tabSelected1";
            this.tabSelected.HeaderText = "tabSelected";
            this.tabSelected.Name = "tabSelected";
            this.tabSelected.ReadOnly = true;
            this.tabSelected.Visible = false;
            // 
            // tabSelected2
            // 
            this.tabSelected2.DataPropertyName = "tabSelected2";
            this.tabSelected2.HeaderText = "tabSelected2";
            this.tabSelected2.Name = "tabSelected2";
            this.tabSelected2.ReadOnly = true;
            this.tabSelected2.Visible = false;
            // 
            // tabSelected3
            // 
            this.tabSelected3.DataPropertyName = "tabSelected3";
            this.tabSelected3.HeaderText = "tabSelected3";
            this.tabSelected3.Name = "tabSelected3";
            this.tabSelected3.ReadOnly = true;
            this.tabSelected3.Visible = false;
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dsPagamentos,
            this.dtNotas,
            this.dtTitulos,
            this.dtQtdCarga,
            this.dtCidades,
            this.dtImpostos,
            this.TipoPagamentos,
            this.dtErros,
            this.dtFinanceiro,
            this.dtAvisos,
            this.dtTipoEndereco,
            this.dtEmiDocAnt,
            this.dtCNPJAut,
            this.dtEntregas,
            this.dtComponentesPrest,
            this.dtEstado,
            this.dtUnidCarga,
            this.dtnLacre,
            this.dtinfUnidTransp,
            this.dtlacUnidTransp,
            this.dtConfig,
            this.dtNotaParcial});
            // 
            // dsPagamentos
            // 
            this.dsPagamentos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn48});
            this.dsPagamentos.TableName = "dsPagamentos";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "tipo";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "valor";
            this.dataColumn2.DataType = typeof(double);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "saldo";
            this.dataColumn3.DataType = typeof(double);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "auxiliar";
            this.dataColumn4.DataType = typeof(long);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "lanca";
            this.dataColumn5.DataType = typeof(bool);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "nome_conta";
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "descricao";
            // 
            // dtNotas
            // 
            this.dtNotas.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn20,
            this.dataColumn40,
            this.dataColumn41,
            this.dataColumn131,
            this.dataColumn90,
            this.dataColumn23});
            this.dtNotas.TableName = "dtNotas";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "PIN";
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "chave_acesso";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "nota";
            this.dataColumn41.DataType = typeof(int);
            // 
            // dataColumn131
            // 
            this.dataColumn131.ColumnName = "dPrev";
            this.dataColumn131.DataType = typeof(System.DateTime);
            // 
            // dataColumn90
            // 
            this.dataColumn90.ColumnName = "item_entrega";
            this.dataColumn90.DataType = typeof(int);
            // 
            // dataColumn23
            // 
            this.dataColumn23.AllowDBNull = false;
            this.dataColumn23.AutoIncrement = true;
            this.dataColumn23.AutoIncrementSeed = 1L;
            this.dataColumn23.ColumnName = "id_nota";
            this.dataColumn23.DataType = typeof(int);
            // 
            // dtTitulos
            // 
            this.dtTitulos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29});
            this.dtTitulos.TableName = "dtTitulos";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "titulo";
            this.dataColumn27.DataType = typeof(int);
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "vencimento";
            this.dataColumn28.DataType = typeof(System.DateTime);
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "valor";
            this.dataColumn29.DataType = typeof(double);
            // 
            // dtQtdCarga
            // 
            this.dtQtdCarga.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32});
            this.dtQtdCarga.TableName = "dtQtdCarga";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "cod_unid_medido";
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "unid_medida";
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "qtd_carga";
            this.dataColumn32.DataType = typeof(double);
            // 
            // dtCidades
            // 
            this.dtCidades.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35});
            this.dtCidades.TableName = "dtCidades";
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "codigo";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "nome";
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "uf";
            // 
            // dtImpostos
            // 
            this.dtImpostos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn36,
            this.dataColumn37});
            this.dtImpostos.TableName = "dtImpostos";
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "nome";
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "valor";
            this.dataColumn37.DataType = typeof(double);
            // 
            // TipoPagamentos
            // 
            this.TipoPagamentos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn38,
            this.dataColumn39});
            this.TipoPagamentos.TableName = "TipoPagamentos";
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "item";
            this.dataColumn38.DataType = typeof(int);
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "descricao";
            // 
            // dtErros
            // 
            this.dtErros.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53});
            this.dtErros.TableName = "dtErros";
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "linha";
            this.dataColumn51.DataType = typeof(int);
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "coluna";
            this.dataColumn52.DataType = typeof(int);
            // 
            // dataColumn53
            // 
            this.dataColumn53.ColumnName = "descricao";
            // 
            // dtFinanceiro
            // 
            this.dtFinanceiro.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58,
            this.dataColumn59,
            this.dataColumn60,
            this.dataColumn61,
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn64,
            this.dataColumn65});
            this.dtFinanceiro.TableName = "dtFinanceiro";
            // 
            // dataColumn54
            // 
            this.dataColumn54.ColumnName = "parcela";
            this.dataColumn54.DataType = typeof(short);
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "vencimento";
            this.dataColumn55.DataType = typeof(System.DateTime);
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "valor";
            this.dataColumn56.DataType = typeof(double);
            // 
            // dataColumn57
            // 
            this.dataColumn57.ColumnName = "auxiliar";
            this.dataColumn57.DataType = typeof(long);
            // 
            // dataColumn58
            // 
            this.dataColumn58.ColumnName = "nome_conta";
            // 
            // dataColumn59
            // 
            this.dataColumn59.ColumnName = "tipo";
            this.dataColumn59.DataType = typeof(int);
            // 
            // dataColumn60
            // 
            this.dataColumn60.ColumnName = "tipo_string";
            // 
            // dataColumn61
            // 
            this.dataColumn61.ColumnName = "record_id";
            this.dataColumn61.DataType = typeof(int);
            // 
            // dataColumn62
            // 
            this.dataColumn62.ColumnName = "banco";
            // 
            // dataColumn63
            // 
            this.dataColumn63.ColumnName = "conta";
            // 
            // dataColumn64
            // 
            this.dataColumn64.ColumnName = "agencia";
            // 
            // dataColumn65
            // 
            this.dataColumn65.ColumnName = "cheque";
            // 
            // dtAvisos
            // 
            this.dtAvisos.TableName = "dtAvisos";
            // 
            // dtTipoEndereco
            // 
            this.dtTipoEndereco.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn105,
            this.dataColumn106});
            this.dtTipoEndereco.TableName = "dtTipoEndereco";
            // 
            // dataColumn105
            // 
            this.dataColumn105.Caption = "item";
            this.dataColumn105.ColumnName = "item";
            this.dataColumn105.DataType = typeof(int);
            // 
            // dataColumn106
            // 
            this.dataColumn106.ColumnName = "descricao";
            // 
            // dtEmiDocAnt
            // 
            this.dtEmiDocAnt.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn117,
            this.dataColumn22,
            this.dataColumn12,
            this.dataColumn66,
            this.dataColumn67,
            this.dataColumn68});
            this.dtEmiDocAnt.TableName = "dtEmiDocAnt";
            // 
            // dataColumn117
            // 
            this.dataColumn117.AllowDBNull = false;
            this.dataColumn117.AutoIncrement = true;
            this.dataColumn117.AutoIncrementSeed = 1L;
            this.dataColumn117.ColumnName = "emiDocAnt_Id";
            this.dataColumn117.DataType = typeof(int);
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "item_entrega";
            this.dataColumn22.DataType = typeof(int);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "tpPrest";
            // 
            // dataColumn66
            // 
            this.dataColumn66.ColumnName = "chave_anterior";
            // 
            // dataColumn67
            // 
            this.dataColumn67.AllowDBNull = false;
            this.dataColumn67.AutoIncrement = true;
            this.dataColumn67.AutoIncrementSeed = 1L;
            this.dataColumn67.ColumnName = "sequencial";
            this.dataColumn67.DataType = typeof(int);
            // 
            // dataColumn68
            // 
            this.dataColumn68.ColumnName = "chCTe";
            // 
            // dtCNPJAut
            // 
            this.dtCNPJAut.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn120});
            this.dtCNPJAut.TableName = "dtCNPJAut";
            // 
            // dataColumn120
            // 
            this.dataColumn120.ColumnName = "cnpj";
            // 
            // dtEntregas
            // 
            this.dtEntregas.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn122,
            this.dataColumn123,
            this.dataColumn124,
            this.dataColumn125,
            this.dataColumn126,
            this.dataColumn127,
            this.dataColumn128,
            this.dataColumn21,
            this.dataColumn25});
            this.dtEntregas.TableName = "dtEntregas";
            // 
            // dataColumn122
            // 
            this.dataColumn122.ColumnName = "nItem";
            this.dataColumn122.DataType = typeof(int);
            // 
            // dataColumn123
            // 
            this.dataColumn123.ColumnName = "cMunIni";
            // 
            // dataColumn124
            // 
            this.dataColumn124.Caption = "xMunIni";
            this.dataColumn124.ColumnName = "xMunIni";
            // 
            // dataColumn125
            // 
            this.dataColumn125.Caption = "cMunFim";
            this.dataColumn125.ColumnName = "cMunFim";
            // 
            // dataColumn126
            // 
            this.dataColumn126.ColumnName = "xMunFim";
            // 
            // dataColumn127
            // 
            this.dataColumn127.ColumnName = "vPrest";
            this.dataColumn127.DataType = typeof(double);
            // 
            // dataColumn128
            // 
            this.dataColumn128.ColumnName = "vRec";
            this.dataColumn128.DataType = typeof(double);
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "item_entrega";
            this.dataColumn21.DataType = typeof(int);
            // 
            // dataColumn25
            // 
            this.dataColumn25.AutoIncrement = true;
            this.dataColumn25.AutoIncrementSeed = 1L;
            this.dataColumn25.ColumnName = "id_entrega";
            this.dataColumn25.DataType = typeof(int);
            // 
            // dtComponentesPrest
            // 
            this.dtComponentesPrest.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn129,
            this.dataColumn130,
            this.dataColumn7});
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
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "item_entrega";
            this.dataColumn7.DataType = typeof(int);
            // 
            // dtEstado
            // 
            this.dtEstado.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8});
            this.dtEstado.TableName = "dtEstado";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "uf";
            // 
            // dtUnidCarga
            // 
            this.dtUnidCarga.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn86,
            this.dataColumn26});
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
            // dataColumn42
            // 
            this.dataColumn42.AllowDBNull = false;
            this.dataColumn42.AutoIncrement = true;
            this.dataColumn42.AutoIncrementSeed = 1L;
            this.dataColumn42.ColumnName = "sequencial";
            this.dataColumn42.DataType = typeof(int);
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "item_entrega";
            this.dataColumn43.DataType = typeof(int);
            // 
            // dataColumn86
            // 
            this.dataColumn86.ColumnName = "id_nota";
            this.dataColumn86.DataType = typeof(int);
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "qtdRat";
            this.dataColumn26.DataType = typeof(double);
            // 
            // dtnLacre
            // 
            this.dtnLacre.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn44,
            this.dataColumn45,
            this.dataColumn87});
            this.dtnLacre.TableName = "dtnLacre";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "nLacre";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "item_entrega";
            this.dataColumn44.DataType = typeof(int);
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "sequencial_uc";
            this.dataColumn45.DataType = typeof(int);
            // 
            // dataColumn87
            // 
            this.dataColumn87.ColumnName = "id_nota";
            this.dataColumn87.DataType = typeof(int);
            // 
            // dtinfUnidTransp
            // 
            this.dtinfUnidTransp.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn46,
            this.dataColumn49,
            this.dataColumn88});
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
            // dataColumn46
            // 
            this.dataColumn46.AllowDBNull = false;
            this.dataColumn46.AutoIncrement = true;
            this.dataColumn46.AutoIncrementSeed = 1L;
            this.dataColumn46.ColumnName = "sequencial";
            this.dataColumn46.DataType = typeof(int);
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "item_entrega";
            this.dataColumn49.DataType = typeof(int);
            // 
            // dataColumn88
            // 
            this.dataColumn88.ColumnName = "id_nota";
            this.dataColumn88.DataType = typeof(int);
            // 
            // dtlacUnidTransp
            // 
            this.dtlacUnidTransp.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn15,
            this.dataColumn50,
            this.dataColumn82,
            this.dataColumn89});
            this.dtlacUnidTransp.TableName = "dtlacUnidTransp";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "nLacre";
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "item_entrega";
            this.dataColumn50.DataType = typeof(int);
            // 
            // dataColumn82
            // 
            this.dataColumn82.ColumnName = "sequencial_ut";
            this.dataColumn82.DataType = typeof(int);
            // 
            // dataColumn89
            // 
            this.dataColumn89.ColumnName = "id_nota";
            this.dataColumn89.DataType = typeof(int);
            // 
            // dtConfig
            // 
            this.dtConfig.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn47,
            this.dataColumn79,
            this.dataColumn80,
            this.dataColumn81,
            this.dataColumn132,
            this.dataColumn133,
            this.dataColumn24});
            this.dtConfig.TableName = "dtConfig";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "serie";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "cfop";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "conta";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "impressao";
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "tipoTransp";
            // 
            // dataColumn79
            // 
            this.dataColumn79.ColumnName = "rntrc";
            // 
            // dataColumn80
            // 
            this.dataColumn80.ColumnName = "versao";
            // 
            // dataColumn81
            // 
            this.dataColumn81.ColumnName = "ambiente";
            // 
            // dataColumn132
            // 
            this.dataColumn132.ColumnName = "enviar_email";
            this.dataColumn132.DataType = typeof(bool);
            // 
            // dataColumn133
            // 
            this.dataColumn133.ColumnName = "sit_trib";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "cnpj_aut";
            // 
            // dtNotaParcial
            // 
            this.dtNotaParcial.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn83,
            this.dataColumn84,
            this.dataColumn85});
            this.dtNotaParcial.TableName = "dtNotaParcial";
            this.dataColumn83.ColumnName = "chNFe";

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
