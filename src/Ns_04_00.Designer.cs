namespace nota
{
    partial class Ns_04_00
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_04_00));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.nfIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ds = new System.Data.DataSet();
            this.dtErrosXML = new System.Data.DataTable();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn56 = new System.Data.DataColumn();
            this.dataColumn210 = new System.Data.DataColumn();
            this.dataColumn211 = new System.Data.DataColumn();
            this.dataColumn225 = new System.Data.DataColumn();
            this.dataColumn226 = new System.Data.DataColumn();
            this.dataColumn227 = new System.Data.DataColumn();
            this.dtDiversos = new System.Data.DataTable();
            this.dtParametros = new System.Data.DataTable();
            this.dtRPS = new System.Data.DataTable();
            this.dtFinanceiro = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dtServicos = new System.Data.DataTable();
            this.dtServAtividade = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dtCodigosServicos = new System.Data.DataTable();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dtImpostos = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dtObras = new System.Data.DataTable();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dtEspProduto = new System.Data.DataTable();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dtParametrosFinanceirosEspecificos = new System.Data.DataTable();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.bsServicos = new System.Windows.Forms.BindingSource(this.components);
            this.bsFinanceiro = new System.Windows.Forms.BindingSource(this.components);
            this.bsServAtividade = new System.Windows.Forms.BindingSource(this.components);
            this.bsImpostos = new System.Windows.Forms.BindingSource(this.components);
            this.bsObras = new System.Windows.Forms.BindingSource(this.components);
            this.bsEspProd = new System.Windows.Forms.BindingSource(this.components);
            this.bsFinEsp = new System.Windows.Forms.BindingSource(this.components);
            this.pnCancelar = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label58 = new System.Windows.Forms.Label();
            this.picFecharCancelar = new System.Windows.Forms.PictureBox();
            this.cbTipoCancelamento = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtCancelar = new Meus_Controles.TextBox_global();
            this.btnConfirmaCanc = new Meus_Controles.BotaoGrad2(this.components);
            this.pnInferior = new System.Windows.Forms.Panel();
            this.tabMae = new Meus_Controles.FlatTabControl();
            this.tabRPS = new System.Windows.Forms.TabPage();
            this.tabDanfe = new System.Windows.Forms.TabPage();
            this.tabXML = new System.Windows.Forms.TabPage();
            this.tabMonitoracao = new System.Windows.Forms.TabPage();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.pnFinanceiro = new System.Windows.Forms.Panel();
            this.gridFaturamento = new Meus_Controles.Grid3();
            this.parcelaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vencimentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTpConta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome_conta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridImpostos = new Meus_Controles.Grid3();
            this.descricaoImpostoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.auxiliarcontaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContaFinEsp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.diversosidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeConEsp = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnTopoFinanceiro = new System.Windows.Forms.Panel();
            this.ckGerarFinanceiro = new System.Windows.Forms.CheckBox();
            this.btnFinanceiro = new Meus_Controles.BotaoGrad2(this.components);
            this.rbMostraFinanceiro = new System.Windows.Forms.RadioButton();
            this.rbMostraContaContabil = new System.Windows.Forms.RadioButton();
            this.pnTotalizadores = new System.Windows.Forms.Panel();
            this.label_iss = new System.Windows.Forms.Label();
            this.txtAliquotaISS = new Meus_Controles.TextBox_Monetario();
            this.txtValorISS = new Meus_Controles.TextBox_Monetario();
            this.label_irrf = new System.Windows.Forms.Label();
            this.txtAliquotaIRRF = new Meus_Controles.TextBox_Monetario();
            this.txtValorIRRF = new Meus_Controles.TextBox_Monetario();
            this.label_inss = new System.Windows.Forms.Label();
            this.txtAliquotaInss = new Meus_Controles.TextBox_Monetario();
            this.txtValorINSS = new Meus_Controles.TextBox_Monetario();
            this.label_pis = new System.Windows.Forms.Label();
            this.txtAliquotaPIS = new Meus_Controles.TextBox_Monetario();
            this.txtValorPIS = new Meus_Controles.TextBox_Monetario();
            this.label_cofins = new System.Windows.Forms.Label();
            this.txtAliquotaCofins = new Meus_Controles.TextBox_Monetario();
            this.txtValorCofins = new Meus_Controles.TextBox_Monetario();
            this.label_csll = new System.Windows.Forms.Label();
            this.txtAliquotaCSLL = new Meus_Controles.TextBox_Monetario();
            this.txtValorCSLL = new Meus_Controles.TextBox_Monetario();
            this.ckCalculosManuais = new System.Windows.Forms.CheckBox();
            this.label_total_servico = new System.Windows.Forms.Label();
            this.txtTotalServico = new Meus_Controles.TextBox_Monetario();
            this.label_deducao = new System.Windows.Forms.Label();
            this.txtDeducao = new Meus_Controles.TextBox_Monetario();
            this.label_desc_incondicionado = new System.Windows.Forms.Label();
            this.txtDescIncondicionado = new Meus_Controles.TextBox_Monetario();
            this.label_des_condicionado = new System.Windows.Forms.Label();
            this.txtDescCondicionado = new Meus_Controles.TextBox_Monetario();
            this.label_outras_retencoes = new System.Windows.Forms.Label();
            this.txtOutrasRetencoes = new Meus_Controles.TextBox_Monetario();
            this.label_base_calculo = new System.Windows.Forms.Label();
            this.txtBaseCalculo = new Meus_Controles.TextBox_Monetario();
            this.label_valor_liquido = new System.Windows.Forms.Label();
            this.txtValorLiquido = new Meus_Controles.TextBox_Monetario();
            this.label7 = new System.Windows.Forms.Label();
            this.cbISSRetido = new System.Windows.Forms.ComboBox();
            this.label_valor_iss_retido = new System.Windows.Forms.Label();
            this.txtValorISSRetido = new Meus_Controles.TextBox_Monetario();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTotalReceber = new Meus_Controles.TextBox_Monetario();
            this.pnServicos = new System.Windows.Forms.Panel();
            this.gridServicos = new Meus_Controles.Grid3();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQtde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperador = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Colestoque_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExcluirProduto = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnTopoServicos = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLocServico = new Meus_Controles.BotaoGrad2(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.txtDiscServico = new Meus_Controles.TextBox_global();
            this.txtMsgImposto = new Meus_Controles.TextBox_global();
            this.label46 = new System.Windows.Forms.Label();
            this.txtCodigoObra = new Meus_Controles.TextBox_global();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCodigoArt = new Meus_Controles.TextBox_global();
            this.label47 = new System.Windows.Forms.Label();
            this.cbDescObra = new System.Windows.Forms.ComboBox();
            this.pnDadosTomador = new System.Windows.Forms.Panel();
            this.btnPesquisaTomador = new Meus_Controles.BotaoGrad2(this.components);
            this.lblCNPJTomador = new System.Windows.Forms.Label();
            this.lblNomeTomador = new System.Windows.Forms.Label();
            this.lblIMTomador = new System.Windows.Forms.Label();
            this.lblTipoRegime = new System.Windows.Forms.Label();
            this.lblEnderecoTomador = new System.Windows.Forms.Label();
            this.lblNroTomador = new System.Windows.Forms.Label();
            this.lblComplementoTomador = new System.Windows.Forms.Label();
            this.lblBairroTomador = new System.Windows.Forms.Label();
            this.lblCidadeTomador = new System.Windows.Forms.Label();
            this.lblUFTomador = new System.Windows.Forms.Label();
            this.lblCEPTomador = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblUFPrestacao = new System.Windows.Forms.Label();
            this.cbUFPrestacao = new System.Windows.Forms.ComboBox();
            this.lblCidadePrestacao = new System.Windows.Forms.Label();
            this.cbCidadePrestacao = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cbUFInc = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbCidadeInc = new System.Windows.Forms.ComboBox();
            this.pnEnderecoPrestacao = new System.Windows.Forms.Panel();
            this.label55 = new System.Windows.Forms.Label();
            this.txtCEPPrestacao = new Meus_Controles.TextBox_global();
            this.label56 = new System.Windows.Forms.Label();
            this.txtEnderecoPrestacao = new Meus_Controles.TextBox_global();
            this.label59 = new System.Windows.Forms.Label();
            this.txtNumeroPrestacao = new Meus_Controles.TextBox_global();
            this.label69 = new System.Windows.Forms.Label();
            this.txtBairroPrestacao = new Meus_Controles.TextBox_global();
            this.label71 = new System.Windows.Forms.Label();
            this.txtComplementoPrestacao = new Meus_Controles.TextBox_global();
            this.pnDadosGerais = new System.Windows.Forms.Panel();
            this.label_numero_nota = new System.Windows.Forms.Label();
            this.txtRPS = new Meus_Controles.TextBox_global();
            this.label90 = new System.Windows.Forms.Label();
            this.txtNFs = new Meus_Controles.TextBox_global();
            this.label91 = new System.Windows.Forms.Label();
            this.txtSerie = new Meus_Controles.TextBox_global();
            this.label40 = new System.Windows.Forms.Label();
            this.txtPedido = new Meus_Controles.TextBox_global();
            this.label92 = new System.Windows.Forms.Label();
            this.dtEmissao = new System.Windows.Forms.DateTimePicker();
            this.label93 = new System.Windows.Forms.Label();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.label_tipo = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.label_operacao = new System.Windows.Forms.Label();
            this.cbOperacao = new System.Windows.Forms.ComboBox();
            this.label_tributacao = new System.Windows.Forms.Label();
            this.cbTributacao = new System.Windows.Forms.ComboBox();
            this.label_opcao_simples = new System.Windows.Forms.Label();
            this.cbOpcaoSimples = new System.Windows.Forms.ComboBox();
            this.label_incentivador_cultural = new System.Windows.Forms.Label();
            this.cbIncentivador = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cbTipoRPS = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtRPSubst = new Meus_Controles.TextBox_global();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCodServico = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAtividade = new System.Windows.Forms.ComboBox();
            this.pnEmitente = new System.Windows.Forms.Panel();
            this.label_ = new System.Windows.Forms.Label();
            this.lblRazaoEmitente = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCNPJEmitente = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblIEEmitente = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblEnderecoEmitente = new System.Windows.Forms.Label();
            this.lblNumeroEmitente = new System.Windows.Forms.Label();
            this.lblComplementoEmitente = new System.Windows.Forms.Label();
            this.lblBairroEmitente = new System.Windows.Forms.Label();
            this.lblCidadeEmitente = new System.Windows.Forms.Label();
            this.lblUFEmitente = new System.Windows.Forms.Label();
            this.lblCEPEmitente = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.crPre = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.wbXML = new System.Windows.Forms.WebBrowser();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tbrCopiar = new System.Windows.Forms.ToolStripButton();
            this.tbrLocalizar = new System.Windows.Forms.ToolStripButton();
            this.groupBoxCustom1 = new Meus_Controles.GroupBoxCustom();
            this.label4 = new System.Windows.Forms.Label();
            this.cbTribPadrao = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbOperacaoPadrao = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbIncentivadorPadrao = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbTipoPadrao = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbServPadrao = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbIssRetPadrao = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbOpcSimplesPadrao = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbExigINSS = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSeriePadrao = new Meus_Controles.TextBox_global();
            this.label36 = new System.Windows.Forms.Label();
            this.txtReterISSApartir = new Meus_Controles.TextBox_Monetario();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCodServicoPadrao = new Meus_Controles.TextBox_global();
            this.txtDescServPadrao = new Meus_Controles.TextBox_global();
            this.btnLocaServPadrao = new Meus_Controles.BotaoGrad2(this.components);
            this.label51 = new System.Windows.Forms.Label();
            this.txtAuxContabil = new Meus_Controles.TextBox_global();
            this.lblSenhaLogin = new System.Windows.Forms.Label();
            this.txtLoginSistema = new Meus_Controles.TextBox_global();
            this.groupBoxCustom2 = new Meus_Controles.GroupBoxCustom();
            this.label30 = new System.Windows.Forms.Label();
            this.txtISSPadrao = new Meus_Controles.TextBox_Monetario();
            this.label31 = new System.Windows.Forms.Label();
            this.txtIRRFPadrao = new Meus_Controles.TextBox_Monetario();
            this.label32 = new System.Windows.Forms.Label();
            this.txtInssPadrao = new Meus_Controles.TextBox_Monetario();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPisPadrao = new Meus_Controles.TextBox_Monetario();
            this.label34 = new System.Windows.Forms.Label();
            this.txtCofinsPadrao = new Meus_Controles.TextBox_Monetario();
            this.label35 = new System.Windows.Forms.Label();
            this.txtCSLLPadrao = new Meus_Controles.TextBox_Monetario();
            this.groupBoxCustom3 = new Meus_Controles.GroupBoxCustom();
            this.ckDestacarIss = new System.Windows.Forms.CheckBox();
            this.ckNaoGerarFinanceiroPadrao = new System.Windows.Forms.CheckBox();
            this.ckImprimeDescValor = new System.Windows.Forms.CheckBox();
            this.ckDiscUnidQtd = new System.Windows.Forms.CheckBox();
            this.ckFinanceiroEspecifico = new System.Windows.Forms.CheckBox();
            this.ckNaoPedido = new System.Windows.Forms.CheckBox();
            this.ckNaoEmviaEmailPref = new System.Windows.Forms.CheckBox();
            this.ckRemontarFinanceiro = new System.Windows.Forms.CheckBox();
            this.ckEnviaArqTxt = new System.Windows.Forms.CheckBox();
            this.ckImpostoAproximado = new System.Windows.Forms.CheckBox();
            this.ckTLS = new System.Windows.Forms.CheckBox();
            this.ckCidadePrestacao = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtEmailContador = new Meus_Controles.TextBox_global();
            this.label38 = new System.Windows.Forms.Label();
            this.txtTexoPadraoServicos = new System.Windows.Forms.TextBox();
            this.groupBoxCustom4 = new Meus_Controles.GroupBoxCustom();
            this.gridServAtividade = new Meus_Controles.Grid3();
            this.btnAdd = new Meus_Controles.BotaoGrad2(this.components);
            this.cbServAtivGrid = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.atividadeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor_imposto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor_municipal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExcluirAtivServ = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBoxCustom6 = new Meus_Controles.GroupBoxCustom();
            this.gridCondImpostos = new Meus_Controles.Grid3();
            this.btnAddImposto = new Meus_Controles.BotaoGrad2(this.components);
            this.ordem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIMposto = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.operador1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.valor1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operador2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.valor2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.percentualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cod_servico = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tipo_pessoa = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tipo_empresa = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRemImp = new System.Windows.Forms.DataGridViewImageColumn();
            this.gpObras = new Meus_Controles.GroupBoxCustom();
            this.gridObras = new Meus_Controles.Grid3();
            this.btnAddObras = new Meus_Controles.BotaoGrad2(this.components);
            this.colIDObras = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigoobraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigoartDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricaoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemObra = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBoxCustom7 = new Meus_Controles.GroupBoxCustom();
            this.gridEspServ = new Meus_Controles.Grid3();
            this.btnAddEspProd = new Meus_Controles.BotaoGrad2(this.components);
            this.codigoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.produtoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operadorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.impostoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRemServEsp = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnSalvaConfig = new Meus_Controles.BotaoGrad2(this.components);
            this.tabInferior = new System.Windows.Forms.TabControl();
            this.tabErros = new System.Windows.Forms.TabPage();
            this.gridErros = new Meus_Controles.Grid3();
            this.linhaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.notaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.controle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSelected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabSelected2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PnPesquisas = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPesqPedido = new Meus_Controles.TextBox_global();
            this.picPedAnt = new System.Windows.Forms.PictureBox();
            this.picPedProx = new System.Windows.Forms.PictureBox();
            this.btnLocPedido = new Meus_Controles.BotaoGrad2(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtPesqRPS = new Meus_Controles.TextBox_global();
            this.picRPSAnt = new System.Windows.Forms.PictureBox();
            this.picRPSProx = new System.Windows.Forms.PictureBox();
            this.btnLocalizaRPS = new Meus_Controles.BotaoGrad2(this.components);
            this.label143 = new System.Windows.Forms.Label();
            this.txtPesqNFs = new Meus_Controles.TextBox_global();
            this.picNFSeAnt = new System.Windows.Forms.PictureBox();
            this.picNFSeProx = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbrNovo = new System.Windows.Forms.ToolStripButton();
            this.tbrSalvarRPS = new System.Windows.Forms.ToolStripButton();
            this.tbrEnviarRPS = new System.Windows.Forms.ToolStripButton();
            this.tbrEstornarRPS = new System.Windows.Forms.ToolStripButton();
            this.tbrCancelarRPS = new System.Windows.Forms.ToolStripButton();
            this.tbrSubstituir = new System.Windows.Forms.ToolStripButton();
            this.tbrImprimir = new System.Windows.Forms.ToolStripButton();
            this.tbrBaixar = new System.Windows.Forms.ToolStripButton();
            this.tbrImportar = new System.Windows.Forms.ToolStripButton();
            this.painelGradiente_Controles = new System.Windows.Forms.Panel();
            this.label_Controles = new System.Windows.Forms.Label();
            this.picCertificado = new System.Windows.Forms.PictureBox();
            this.imgAtalhos = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.bsServicos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinanceiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServAtividade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImpostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEspProd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinEsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFecharCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaturamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImpostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServicos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServAtividade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondImpostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEspServ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridErros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPedAnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPedProx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRPSAnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRPSProx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFSeAnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFSeProx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCertificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAtalhos)).BeginInit();
            this.pnCancelar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnInferior.SuspendLayout();
            this.tabMae.SuspendLayout();
            this.tabRPS.SuspendLayout();
            this.tabDanfe.SuspendLayout();
            this.tabXML.SuspendLayout();
            this.tabConfig.SuspendLayout();
            this.pnFinanceiro.SuspendLayout();
            this.pnTopoFinanceiro.SuspendLayout();
            this.pnTotalizadores.SuspendLayout();
            this.pnServicos.SuspendLayout();
            this.pnTopoServicos.SuspendLayout();
            this.pnDadosTomador.SuspendLayout();
            this.pnEnderecoPrestacao.SuspendLayout();
            this.pnDadosGerais.SuspendLayout();
            this.pnEmitente.SuspendLayout();
            this.groupBoxCustom1.SuspendLayout();
            this.groupBoxCustom2.SuspendLayout();
            this.groupBoxCustom3.SuspendLayout();
            this.groupBoxCustom4.SuspendLayout();
            this.groupBoxCustom6.SuspendLayout();
            this.gpObras.SuspendLayout();
            this.groupBoxCustom7.SuspendLayout();
            this.tabInferior.SuspendLayout();
            this.tabErros.SuspendLayout();
            this.PnPesquisas.SuspendLayout();
            this.painelGradiente_Controles.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            // 
            // toolTip2
            // 
            // 
            // nfIcon
            // 
            this.nfIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("nfIcon.Icon")));
            this.nfIcon.Visible = true;
            this.nfIcon.Text = "NFS-e";
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtErrosXML,
            this.dtDiversos,
            this.dtParametros,
            this.dtRPS,
            this.dtFinanceiro,
            this.dtServicos,
            this.dtServAtividade,
            this.dtCodigosServicos,
            this.dtImpostos,
            this.dtObras,
            this.dtEspProduto,
            this.dtParametrosFinanceirosEspecificos});
            // 
            // dtErrosXML
            // 
            this.dtErrosXML.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn210,
            this.dataColumn211,
            this.dataColumn225,
            this.dataColumn226,
            this.dataColumn227});
            this.dtErrosXML.TableName = "dtErrosXML";
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "linha";
            this.dataColumn55.DataType = typeof(int);
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "coluna";
            this.dataColumn56.DataType = typeof(int);
            // 
            // dataColumn210
            // 
            this.dataColumn210.ColumnName = "descricao";
            // 
            // dataColumn211
            // 
            this.dataColumn211.ColumnName = "nota";
            // 
            // dataColumn225
            // 
            this.dataColumn225.ColumnName = "controle";
            this.dataColumn225.DataType = typeof(object);
            // 
            // dataColumn226
            // 
            this.dataColumn226.ColumnName = "tabSelected";
            this.dataColumn226.DataType = typeof(object);
            // 
            // dataColumn227
            // 
            this.dataColumn227.ColumnName = "tabSelected2";
            this.dataColumn227.DataType = typeof(object);
            // 
            // dtDiversos
            // 
            this.dtDiversos.TableName = "dtDiversos";
            // 
            // dtParametros
            // 
            this.dtParametros.TableName = "dtParametros";
            // 
            // dtRPS
            // 
            this.dtRPS.TableName = "dtRPS";
            // 
            // dtFinanceiro
            // 
            this.dtFinanceiro.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn24,
            this.dataColumn25});
            this.dtFinanceiro.TableName = "dtFinanceiro";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "parcela";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "vencimento";
            this.dataColumn2.DataType = typeof(System.DateTime);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "valor";
            this.dataColumn3.DataType = typeof(double);
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "auxiliar";
            this.dataColumn24.DataType = typeof(int);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "nome_conta";
            // 
            // dtServicos
            // 
            this.dtServicos.TableName = "dtServicos";
            // 
            // dtServAtividade
            // 
            this.dtServAtividade.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dtServAtividade.TableName = "dtServAtividade";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "servico";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "atividade";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "valor_imposto";
            this.dataColumn9.DataType = typeof(double);
            // 
            // dtCodigosServicos
            // 
            this.dtCodigosServicos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14});
            this.dtCodigosServicos.TableName = "dtCodigosServicos";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "codigo";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "descricao";
            // 
            // dtImpostos
            // 
            this.dtImpostos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn15,
            this.dataColumn31});
            this.dtImpostos.Columns.Add("tipo_pessoa");
            this.dtImpostos.Columns.Add("tipo_empresa");
            this.dtImpostos.TableName = "dtImpostos";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "ordem";
            this.dataColumn4.DataType = typeof(int);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "imposto";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "operador1";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "valor1";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "operador2";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "valor2";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "percentual";
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "cod_servico";
            // 
            // dtObras
            // 
            this.dtObras.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19});
            this.dtObras.TableName = "dtObras";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "record_id";
            this.dataColumn16.DataType = typeof(int);
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "codigo_obra";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "codigo_art";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "descricao";
            // 
            // dtEspProduto
            // 
            this.dtEspProduto.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23});
            this.dtEspProduto.TableName = "dtEspProduto";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "codigo";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "produto";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "operador";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "imposto";
            // 
            // dtParametrosFinanceirosEspecificos
            // 
            this.dtParametrosFinanceirosEspecificos.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30});
            this.dtParametrosFinanceirosEspecificos.TableName = "dtParametrosFinanceirosEspecificos";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "descricaoImposto";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "auxiliar_conta";
            this.dataColumn27.DataType = typeof(int);
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "conta";
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "diversos_id";
            this.dataColumn29.DataType = typeof(int);
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "nome";
            // 
            // bsServicos
            // 
            this.bsServicos.DataSource = this.dtServicos;
            // 
            // bsFinanceiro
            // 
            this.bsFinanceiro.DataSource = this.dtFinanceiro;
            // 
            // bsServAtividade
            // 
            this.bsServAtividade.DataSource = this.dtServAtividade;
            // 
            // bsImpostos
            // 
            this.bsImpostos.DataSource = this.dtImpostos;
            // 
            // bsObras
            // 
            this.bsObras.DataSource = this.dtObras;
            // 
            // bsEspProd
            // 
            this.bsEspProd.DataSource = this.dtEspProduto;
            // 
            // bsFinEsp
            // 
            this.bsFinEsp.DataSource = this.dtParametrosFinanceirosEspecificos;
            // 
            // pnCancelar
            // 
            this.pnCancelar.Location = new System.Drawing.Point(330, 200);
            this.pnCancelar.Size = new System.Drawing.Size(420, 150);
            this.pnCancelar.Name = "pnCancelar";
            this.pnCancelar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnCancelar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnCancelar.Visible = false;
            this.pnCancelar.Controls.Add(this.panel1);
            this.pnCancelar.Controls.Add(this.cbTipoCancelamento);
            this.pnCancelar.Controls.Add(this.label45);
            this.pnCancelar.Controls.Add(this.txtCancelar);
            this.pnCancelar.Controls.Add(this.btnConfirmaCanc);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.label58);
            this.panel1.Controls.Add(this.picFecharCancelar);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(4, 5);
            this.label58.Name = "label58";
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.Color.White;
            this.label58.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.label58.Text = "Cancelamento da NFS-e";
            // 
            // picFecharCancelar
            // 
            this.picFecharCancelar.Location = new System.Drawing.Point(396, 3);
            this.picFecharCancelar.Size = new System.Drawing.Size(18, 18);
            this.picFecharCancelar.Name = "picFecharCancelar";
            this.picFecharCancelar.Image = ((System.Drawing.Image)(resources.GetObject("picFecharCancelar.Image")));
            this.picFecharCancelar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFecharCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFecharCancelar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFecharCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFecharCancelar.Click += new System.EventHandler(this.picFecharCancelar_Click);
            // 
            // cbTipoCancelamento
            // 
            this.cbTipoCancelamento.Location = new System.Drawing.Point(10, 32);
            this.cbTipoCancelamento.Size = new System.Drawing.Size(398, 21);
            this.cbTipoCancelamento.Name = "cbTipoCancelamento";
            this.cbTipoCancelamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCancelamento.FormattingEnabled = true;
            this.cbTipoCancelamento.Items.AddRange(new object[] {
            "1 - Erro na emissão",
            "2 - Serviço não prestado",
            "3 - Erro de assinatura",
            "4 - Duplicidade da nota",
            "5 - Erro de processamento"});
            this.cbTipoCancelamento.Visible = false;
            this.cbTipoCancelamento.SelectedIndexChanged += new System.EventHandler(this.cbTipoCancelamento_SelectedIndexChanged);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 60);
            this.label45.Name = "label45";
            this.label45.AutoSize = true;
            this.label45.Text = "Motivo do cancelamento:";
            // 
            // txtCancelar
            // 
            this.txtCancelar.Location = new System.Drawing.Point(10, 78);
            this.txtCancelar.Size = new System.Drawing.Size(398, 20);
            this.txtCancelar.Name = "txtCancelar";
            // 
            // btnConfirmaCanc
            // 
            this.btnConfirmaCanc.Location = new System.Drawing.Point(288, 108);
            this.btnConfirmaCanc.Size = new System.Drawing.Size(120, 28);
            this.btnConfirmaCanc.Name = "btnConfirmaCanc";
            this.btnConfirmaCanc.UseVisualStyleBackColor = true;
            this.btnConfirmaCanc.Text = "Confirmar";
            this.btnConfirmaCanc.Click += new System.EventHandler(this.btnConfirmaCanc_Click);
            // 
            // pnInferior
            // 
            this.pnInferior.Size = new System.Drawing.Size(1084, 110);
            this.pnInferior.Name = "pnInferior";
            this.pnInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnInferior.Controls.Add(this.tabInferior);
            // 
            // tabMae
            // 
            this.tabMae.Location = new System.Drawing.Point(0, 40);
            this.tabMae.Size = new System.Drawing.Size(1084, 545);
            this.tabMae.Name = "tabMae";
            this.tabMae.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMae.Controls.Add(this.tabRPS);
            this.tabMae.Controls.Add(this.tabDanfe);
            this.tabMae.Controls.Add(this.tabXML);
            this.tabMae.Controls.Add(this.tabMonitoracao);
            this.tabMae.Controls.Add(this.tabConfig);
            this.tabMae.SelectedIndexChanged += new System.EventHandler(this.tabMae_SelectedIndexChanged);
            this.tabMae.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabMae_Selected);
            this.tabMae.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabMae_Deselected);
            // 
            // tabRPS
            // 
            this.tabRPS.Name = "tabRPS";
            this.tabRPS.UseVisualStyleBackColor = true;
            this.tabRPS.AutoScroll = true;
            this.tabRPS.Text = "RPS";
            this.tabRPS.Controls.Add(this.pnFinanceiro);
            this.tabRPS.Controls.Add(this.pnTotalizadores);
            this.tabRPS.Controls.Add(this.pnServicos);
            this.tabRPS.Controls.Add(this.pnDadosTomador);
            this.tabRPS.Controls.Add(this.pnDadosGerais);
            this.tabRPS.Controls.Add(this.pnEmitente);
            // 
            // tabDanfe
            // 
            this.tabDanfe.Name = "tabDanfe";
            this.tabDanfe.UseVisualStyleBackColor = true;
            this.tabDanfe.Text = "Pré-visualizar";
            this.tabDanfe.Controls.Add(this.crPre);
            // 
            // tabXML
            // 
            this.tabXML.Name = "tabXML";
            this.tabXML.UseVisualStyleBackColor = true;
            this.tabXML.Text = "XML";
            this.tabXML.Controls.Add(this.wbXML);
            this.tabXML.Controls.Add(this.toolStrip2);
            // 
            // tabMonitoracao
            // 
            this.tabMonitoracao.Name = "tabMonitoracao";
            this.tabMonitoracao.UseVisualStyleBackColor = true;
            this.tabMonitoracao.Text = "Monitoração";
            // 
            // tabConfig
            // 
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.UseVisualStyleBackColor = true;
            this.tabConfig.AutoScroll = true;
            this.tabConfig.Text = "Configurações";
            this.tabConfig.Controls.Add(this.groupBoxCustom1);
            this.tabConfig.Controls.Add(this.groupBoxCustom2);
            this.tabConfig.Controls.Add(this.groupBoxCustom3);
            this.tabConfig.Controls.Add(this.label38);
            this.tabConfig.Controls.Add(this.txtTexoPadraoServicos);
            this.tabConfig.Controls.Add(this.groupBoxCustom4);
            this.tabConfig.Controls.Add(this.groupBoxCustom6);
            this.tabConfig.Controls.Add(this.gpObras);
            this.tabConfig.Controls.Add(this.groupBoxCustom7);
            this.tabConfig.Controls.Add(this.btnSalvaConfig);
            this.tabConfig.Click += new System.EventHandler(this.tabConfig_Click);
            // 
            // pnFinanceiro
            // 
            this.pnFinanceiro.Size = new System.Drawing.Size(1050, 150);
            this.pnFinanceiro.Name = "pnFinanceiro";
            this.pnFinanceiro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFinanceiro.Controls.Add(this.gridFaturamento);
            this.pnFinanceiro.Controls.Add(this.gridImpostos);
            this.pnFinanceiro.Controls.Add(this.pnTopoFinanceiro);
            // 
            // gridFaturamento
            // 
            this.gridFaturamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parcelaDataGridViewTextBoxColumn,
            this.vencimentoDataGridViewTextBoxColumn,
            this.Valor,
            this.colTpConta,
            this.nome_conta});
            this.gridFaturamento.Name = "gridFaturamento";
            this.gridFaturamento.AutoGenerateColumns = false;
            this.gridFaturamento.AllowUserToAddRows = false;
            this.gridFaturamento.AllowUserToDeleteRows = false;
            this.gridFaturamento.ReadOnly = true;
            this.gridFaturamento.DataSource = this.bsFinanceiro;
            this.gridFaturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // parcelaDataGridViewTextBoxColumn
            // 
            this.parcelaDataGridViewTextBoxColumn.Name = "parcelaDataGridViewTextBoxColumn";
            this.parcelaDataGridViewTextBoxColumn.DataPropertyName = "parcela";
            this.parcelaDataGridViewTextBoxColumn.Width = 60;
            this.parcelaDataGridViewTextBoxColumn.HeaderText = "Parcela";
            // 
            // vencimentoDataGridViewTextBoxColumn
            // 
            this.vencimentoDataGridViewTextBoxColumn.Name = "vencimentoDataGridViewTextBoxColumn";
            this.vencimentoDataGridViewTextBoxColumn.DataPropertyName = "vencimento";
            this.vencimentoDataGridViewTextBoxColumn.Width = 90;
            this.vencimentoDataGridViewTextBoxColumn.HeaderText = "Vencimento";
            // 
            // Valor
            // 
            this.Valor.Name = "Valor";
            this.Valor.DataPropertyName = "valor";
            this.Valor.Width = 90;
            this.Valor.DefaultCellStyle.Format = "N2";
            this.Valor.HeaderText = "Valor";
            // 
            // colTpConta
            // 
            this.colTpConta.Name = "colTpConta";
            this.colTpConta.DataPropertyName = "tipo_string";
            this.colTpConta.Width = 160;
            this.colTpConta.HeaderText = "Forma";
            // 
            // nome_conta
            // 
            this.nome_conta.Name = "nome_conta";
            this.nome_conta.DataPropertyName = "nome_conta";
            this.nome_conta.Width = 260;
            this.nome_conta.HeaderText = "Conta";
            // 
            // gridImpostos
            // 
            this.gridImpostos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descricaoImpostoDataGridViewTextBoxColumn,
            this.auxiliarcontaDataGridViewTextBoxColumn,
            this.colContaFinEsp,
            this.diversosidDataGridViewTextBoxColumn,
            this.colNomeConEsp});
            this.gridImpostos.Size = new System.Drawing.Size(600, 120);
            this.gridImpostos.Name = "gridImpostos";
            this.gridImpostos.AutoGenerateColumns = false;
            this.gridImpostos.AllowUserToAddRows = false;
            this.gridImpostos.AllowUserToDeleteRows = false;
            this.gridImpostos.ReadOnly = true;
            this.gridImpostos.DataSource = this.bsFinEsp;
            this.gridImpostos.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridImpostos.Visible = false;
            this.gridImpostos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridImpostos_CellClick);
            // 
            // descricaoImpostoDataGridViewTextBoxColumn
            // 
            this.descricaoImpostoDataGridViewTextBoxColumn.Name = "descricaoImpostoDataGridViewTextBoxColumn";
            this.descricaoImpostoDataGridViewTextBoxColumn.DataPropertyName = "descricaoImposto";
            this.descricaoImpostoDataGridViewTextBoxColumn.Width = 80;
            this.descricaoImpostoDataGridViewTextBoxColumn.HeaderText = "Imposto";
            // 
            // auxiliarcontaDataGridViewTextBoxColumn
            // 
            this.auxiliarcontaDataGridViewTextBoxColumn.Name = "auxiliarcontaDataGridViewTextBoxColumn";
            this.auxiliarcontaDataGridViewTextBoxColumn.DataPropertyName = "auxiliar_conta";
            this.auxiliarcontaDataGridViewTextBoxColumn.Width = 70;
            this.auxiliarcontaDataGridViewTextBoxColumn.HeaderText = "Auxiliar";
            // 
            // colContaFinEsp
            // 
            this.colContaFinEsp.Name = "colContaFinEsp";
            this.colContaFinEsp.DataPropertyName = "conta";
            this.colContaFinEsp.Width = 180;
            this.colContaFinEsp.HeaderText = "Conta";
            // 
            // diversosidDataGridViewTextBoxColumn
            // 
            this.diversosidDataGridViewTextBoxColumn.Name = "diversosidDataGridViewTextBoxColumn";
            this.diversosidDataGridViewTextBoxColumn.DataPropertyName = "diversos_id";
            this.diversosidDataGridViewTextBoxColumn.Width = 60;
            this.diversosidDataGridViewTextBoxColumn.Visible = false;
            this.diversosidDataGridViewTextBoxColumn.HeaderText = "Diversos";
            // 
            // colNomeConEsp
            // 
            this.colNomeConEsp.Name = "colNomeConEsp";
            this.colNomeConEsp.DataPropertyName = "nome";
            this.colNomeConEsp.Width = 200;
            this.colNomeConEsp.HeaderText = "Conta secundária";
            // 
            // pnTopoFinanceiro
            // 
            this.pnTopoFinanceiro.Name = "pnTopoFinanceiro";
            this.pnTopoFinanceiro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoFinanceiro.BackColor = System.Drawing.Color.Gainsboro;
            this.pnTopoFinanceiro.Controls.Add(this.ckGerarFinanceiro);
            this.pnTopoFinanceiro.Controls.Add(this.btnFinanceiro);
            this.pnTopoFinanceiro.Controls.Add(this.rbMostraFinanceiro);
            this.pnTopoFinanceiro.Controls.Add(this.rbMostraContaContabil);
            // 
            // ckGerarFinanceiro
            // 
            this.ckGerarFinanceiro.Location = new System.Drawing.Point(6, 6);
            this.ckGerarFinanceiro.Name = "ckGerarFinanceiro";
            this.ckGerarFinanceiro.AutoSize = true;
            this.ckGerarFinanceiro.Text = "Não gerar financeiro";
            this.ckGerarFinanceiro.CheckedChanged += new System.EventHandler(this.ckGerarFinanceiro_CheckedChanged);
            // 
            // btnFinanceiro
            // 
            this.btnFinanceiro.Location = new System.Drawing.Point(170, 2);
            this.btnFinanceiro.Size = new System.Drawing.Size(130, 24);
            this.btnFinanceiro.Name = "btnFinanceiro";
            this.btnFinanceiro.UseVisualStyleBackColor = true;
            this.btnFinanceiro.Text = "Financeiro (F7)";
            this.btnFinanceiro.Click += new System.EventHandler(this.btnFinanceiro_Click);
            // 
            // rbMostraFinanceiro
            // 
            this.rbMostraFinanceiro.Location = new System.Drawing.Point(320, 6);
            this.rbMostraFinanceiro.Name = "rbMostraFinanceiro";
            this.rbMostraFinanceiro.AutoSize = true;
            this.rbMostraFinanceiro.Checked = true;
            this.rbMostraFinanceiro.Text = "Parcelas";
            this.rbMostraFinanceiro.CheckedChanged += new System.EventHandler(this.rbMostraFinanceiro_CheckedChanged);
            // 
            // rbMostraContaContabil
            // 
            this.rbMostraContaContabil.Location = new System.Drawing.Point(420, 6);
            this.rbMostraContaContabil.Name = "rbMostraContaContabil";
            this.rbMostraContaContabil.AutoSize = true;
            this.rbMostraContaContabil.Text = "Contas contábeis";
            this.rbMostraContaContabil.CheckedChanged += new System.EventHandler(this.rbMostraFinanceiro_CheckedChanged);
            // 
            // pnTotalizadores
            // 
            this.pnTotalizadores.Size = new System.Drawing.Size(1050, 100);
            this.pnTotalizadores.Name = "pnTotalizadores";
            this.pnTotalizadores.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTotalizadores.Controls.Add(this.label_iss);
            this.pnTotalizadores.Controls.Add(this.txtAliquotaISS);
            this.pnTotalizadores.Controls.Add(this.txtValorISS);
            this.pnTotalizadores.Controls.Add(this.label_irrf);
            this.pnTotalizadores.Controls.Add(this.txtAliquotaIRRF);
            this.pnTotalizadores.Controls.Add(this.txtValorIRRF);
            this.pnTotalizadores.Controls.Add(this.label_inss);
            this.pnTotalizadores.Controls.Add(this.txtAliquotaInss);
            this.pnTotalizadores.Controls.Add(this.txtValorINSS);
            this.pnTotalizadores.Controls.Add(this.label_pis);
            this.pnTotalizadores.Controls.Add(this.txtAliquotaPIS);
            this.pnTotalizadores.Controls.Add(this.txtValorPIS);
            this.pnTotalizadores.Controls.Add(this.label_cofins);
            this.pnTotalizadores.Controls.Add(this.txtAliquotaCofins);
            this.pnTotalizadores.Controls.Add(this.txtValorCofins);
            this.pnTotalizadores.Controls.Add(this.label_csll);
            this.pnTotalizadores.Controls.Add(this.txtAliquotaCSLL);
            this.pnTotalizadores.Controls.Add(this.txtValorCSLL);
            this.pnTotalizadores.Controls.Add(this.ckCalculosManuais);
            this.pnTotalizadores.Controls.Add(this.label_total_servico);
            this.pnTotalizadores.Controls.Add(this.txtTotalServico);
            this.pnTotalizadores.Controls.Add(this.label_deducao);
            this.pnTotalizadores.Controls.Add(this.txtDeducao);
            this.pnTotalizadores.Controls.Add(this.label_desc_incondicionado);
            this.pnTotalizadores.Controls.Add(this.txtDescIncondicionado);
            this.pnTotalizadores.Controls.Add(this.label_des_condicionado);
            this.pnTotalizadores.Controls.Add(this.txtDescCondicionado);
            this.pnTotalizadores.Controls.Add(this.label_outras_retencoes);
            this.pnTotalizadores.Controls.Add(this.txtOutrasRetencoes);
            this.pnTotalizadores.Controls.Add(this.label_base_calculo);
            this.pnTotalizadores.Controls.Add(this.txtBaseCalculo);
            this.pnTotalizadores.Controls.Add(this.label_valor_liquido);
            this.pnTotalizadores.Controls.Add(this.txtValorLiquido);
            this.pnTotalizadores.Controls.Add(this.label7);
            this.pnTotalizadores.Controls.Add(this.cbISSRetido);
            this.pnTotalizadores.Controls.Add(this.label_valor_iss_retido);
            this.pnTotalizadores.Controls.Add(this.txtValorISSRetido);
            this.pnTotalizadores.Controls.Add(this.label29);
            this.pnTotalizadores.Controls.Add(this.txtTotalReceber);
            // 
            // label_iss
            // 
            this.label_iss.Location = new System.Drawing.Point(6, 4);
            this.label_iss.Name = "label_iss";
            this.label_iss.AutoSize = true;
            this.label_iss.Text = "ISS % / R$";
            // 
            // txtAliquotaISS
            // 
            this.txtAliquotaISS.Location = new System.Drawing.Point(6, 20);
            this.txtAliquotaISS.Size = new System.Drawing.Size(45, 20);
            this.txtAliquotaISS.Name = "txtAliquotaISS";
            this.txtAliquotaISS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorISS
            // 
            this.txtValorISS.Location = new System.Drawing.Point(54, 20);
            this.txtValorISS.Size = new System.Drawing.Size(58, 20);
            this.txtValorISS.Name = "txtValorISS";
            this.txtValorISS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_irrf
            // 
            this.label_irrf.Location = new System.Drawing.Point(116, 4);
            this.label_irrf.Name = "label_irrf";
            this.label_irrf.AutoSize = true;
            this.label_irrf.Text = "IRRF % / R$";
            // 
            // txtAliquotaIRRF
            // 
            this.txtAliquotaIRRF.Location = new System.Drawing.Point(116, 20);
            this.txtAliquotaIRRF.Size = new System.Drawing.Size(45, 20);
            this.txtAliquotaIRRF.Name = "txtAliquotaIRRF";
            this.txtAliquotaIRRF.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorIRRF
            // 
            this.txtValorIRRF.Location = new System.Drawing.Point(164, 20);
            this.txtValorIRRF.Size = new System.Drawing.Size(58, 20);
            this.txtValorIRRF.Name = "txtValorIRRF";
            this.txtValorIRRF.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_inss
            // 
            this.label_inss.Location = new System.Drawing.Point(226, 4);
            this.label_inss.Name = "label_inss";
            this.label_inss.AutoSize = true;
            this.label_inss.Text = "INSS % / R$";
            // 
            // txtAliquotaInss
            // 
            this.txtAliquotaInss.Location = new System.Drawing.Point(226, 20);
            this.txtAliquotaInss.Size = new System.Drawing.Size(45, 20);
            this.txtAliquotaInss.Name = "txtAliquotaInss";
            this.txtAliquotaInss.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorINSS
            // 
            this.txtValorINSS.Location = new System.Drawing.Point(274, 20);
            this.txtValorINSS.Size = new System.Drawing.Size(58, 20);
            this.txtValorINSS.Name = "txtValorINSS";
            this.txtValorINSS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_pis
            // 
            this.label_pis.Location = new System.Drawing.Point(336, 4);
            this.label_pis.Name = "label_pis";
            this.label_pis.AutoSize = true;
            this.label_pis.Text = "PIS % / R$";
            // 
            // txtAliquotaPIS
            // 
            this.txtAliquotaPIS.Location = new System.Drawing.Point(336, 20);
            this.txtAliquotaPIS.Size = new System.Drawing.Size(45, 20);
            this.txtAliquotaPIS.Name = "txtAliquotaPIS";
            this.txtAliquotaPIS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorPIS
            // 
            this.txtValorPIS.Location = new System.Drawing.Point(384, 20);
            this.txtValorPIS.Size = new System.Drawing.Size(58, 20);
            this.txtValorPIS.Name = "txtValorPIS";
            this.txtValorPIS.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_cofins
            // 
            this.label_cofins.Location = new System.Drawing.Point(446, 4);
            this.label_cofins.Name = "label_cofins";
            this.label_cofins.AutoSize = true;
            this.label_cofins.Text = "COFINS % / R$";
            // 
            // txtAliquotaCofins
            // 
            this.txtAliquotaCofins.Location = new System.Drawing.Point(446, 20);
            this.txtAliquotaCofins.Size = new System.Drawing.Size(45, 20);
            this.txtAliquotaCofins.Name = "txtAliquotaCofins";
            this.txtAliquotaCofins.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorCofins
            // 
            this.txtValorCofins.Location = new System.Drawing.Point(494, 20);
            this.txtValorCofins.Size = new System.Drawing.Size(58, 20);
            this.txtValorCofins.Name = "txtValorCofins";
            this.txtValorCofins.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_csll
            // 
            this.label_csll.Location = new System.Drawing.Point(556, 4);
            this.label_csll.Name = "label_csll";
            this.label_csll.AutoSize = true;
            this.label_csll.Text = "CSLL % / R$";
            // 
            // txtAliquotaCSLL
            // 
            this.txtAliquotaCSLL.Location = new System.Drawing.Point(556, 20);
            this.txtAliquotaCSLL.Size = new System.Drawing.Size(45, 20);
            this.txtAliquotaCSLL.Name = "txtAliquotaCSLL";
            this.txtAliquotaCSLL.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtValorCSLL
            // 
            this.txtValorCSLL.Location = new System.Drawing.Point(604, 20);
            this.txtValorCSLL.Size = new System.Drawing.Size(58, 20);
            this.txtValorCSLL.Name = "txtValorCSLL";
            this.txtValorCSLL.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // ckCalculosManuais
            // 
            this.ckCalculosManuais.Location = new System.Drawing.Point(670, 22);
            this.ckCalculosManuais.Name = "ckCalculosManuais";
            this.ckCalculosManuais.AutoSize = true;
            this.ckCalculosManuais.Text = "Cálculo manual";
            this.ckCalculosManuais.CheckedChanged += new System.EventHandler(this.ckCalculosManuais_CheckedChanged);
            // 
            // label_total_servico
            // 
            this.label_total_servico.Location = new System.Drawing.Point(6, 48);
            this.label_total_servico.Name = "label_total_servico";
            this.label_total_servico.AutoSize = true;
            this.label_total_servico.Text = "Total serviços";
            // 
            // txtTotalServico
            // 
            this.txtTotalServico.Location = new System.Drawing.Point(6, 64);
            this.txtTotalServico.Size = new System.Drawing.Size(92, 20);
            this.txtTotalServico.Name = "txtTotalServico";
            this.txtTotalServico.ReadOnly = true;
            // 
            // label_deducao
            // 
            this.label_deducao.Location = new System.Drawing.Point(106, 48);
            this.label_deducao.Name = "label_deducao";
            this.label_deducao.AutoSize = true;
            this.label_deducao.Text = "Deduções";
            // 
            // txtDeducao
            // 
            this.txtDeducao.Location = new System.Drawing.Point(106, 64);
            this.txtDeducao.Size = new System.Drawing.Size(92, 20);
            this.txtDeducao.Name = "txtDeducao";
            this.txtDeducao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_desc_incondicionado
            // 
            this.label_desc_incondicionado.Location = new System.Drawing.Point(206, 48);
            this.label_desc_incondicionado.Name = "label_desc_incondicionado";
            this.label_desc_incondicionado.AutoSize = true;
            this.label_desc_incondicionado.Text = "Desc. incond.";
            // 
            // txtDescIncondicionado
            // 
            this.txtDescIncondicionado.Location = new System.Drawing.Point(206, 64);
            this.txtDescIncondicionado.Size = new System.Drawing.Size(92, 20);
            this.txtDescIncondicionado.Name = "txtDescIncondicionado";
            this.txtDescIncondicionado.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_des_condicionado
            // 
            this.label_des_condicionado.Location = new System.Drawing.Point(306, 48);
            this.label_des_condicionado.Name = "label_des_condicionado";
            this.label_des_condicionado.AutoSize = true;
            this.label_des_condicionado.Text = "Desc. cond.";
            // 
            // txtDescCondicionado
            // 
            this.txtDescCondicionado.Location = new System.Drawing.Point(306, 64);
            this.txtDescCondicionado.Size = new System.Drawing.Size(92, 20);
            this.txtDescCondicionado.Name = "txtDescCondicionado";
            this.txtDescCondicionado.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_outras_retencoes
            // 
            this.label_outras_retencoes.Location = new System.Drawing.Point(406, 48);
            this.label_outras_retencoes.Name = "label_outras_retencoes";
            this.label_outras_retencoes.AutoSize = true;
            this.label_outras_retencoes.Text = "Outras retenções";
            // 
            // txtOutrasRetencoes
            // 
            this.txtOutrasRetencoes.Location = new System.Drawing.Point(406, 64);
            this.txtOutrasRetencoes.Size = new System.Drawing.Size(92, 20);
            this.txtOutrasRetencoes.Name = "txtOutrasRetencoes";
            this.txtOutrasRetencoes.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label_base_calculo
            // 
            this.label_base_calculo.Location = new System.Drawing.Point(506, 48);
            this.label_base_calculo.Name = "label_base_calculo";
            this.label_base_calculo.AutoSize = true;
            this.label_base_calculo.Text = "Base de cálculo";
            // 
            // txtBaseCalculo
            // 
            this.txtBaseCalculo.Location = new System.Drawing.Point(506, 64);
            this.txtBaseCalculo.Size = new System.Drawing.Size(92, 20);
            this.txtBaseCalculo.Name = "txtBaseCalculo";
            this.txtBaseCalculo.ReadOnly = true;
            // 
            // label_valor_liquido
            // 
            this.label_valor_liquido.Location = new System.Drawing.Point(606, 48);
            this.label_valor_liquido.Name = "label_valor_liquido";
            this.label_valor_liquido.AutoSize = true;
            this.label_valor_liquido.Text = "Valor líquido";
            // 
            // txtValorLiquido
            // 
            this.txtValorLiquido.Location = new System.Drawing.Point(606, 64);
            this.txtValorLiquido.Size = new System.Drawing.Size(92, 20);
            this.txtValorLiquido.Name = "txtValorLiquido";
            this.txtValorLiquido.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(706, 48);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "ISS retido";
            // 
            // cbISSRetido
            // 
            this.cbISSRetido.Location = new System.Drawing.Point(706, 64);
            this.cbISSRetido.Size = new System.Drawing.Size(90, 21);
            this.cbISSRetido.Name = "cbISSRetido";
            this.cbISSRetido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbISSRetido.FormattingEnabled = true;
            this.cbISSRetido.Items.AddRange(new object[] {
            "1 - Sim",
            "2 - Não"});
            this.cbISSRetido.SelectedIndexChanged += new System.EventHandler(this.cbISSRetido_SelectedIndexChanged);
            this.cbISSRetido.SelectionChangeCommitted += new System.EventHandler(this.cbISSRetido_SelectionChangeCommitted);
            // 
            // label_valor_iss_retido
            // 
            this.label_valor_iss_retido.Location = new System.Drawing.Point(806, 48);
            this.label_valor_iss_retido.Name = "label_valor_iss_retido";
            this.label_valor_iss_retido.AutoSize = true;
            this.label_valor_iss_retido.Text = "Valor ISS retido";
            // 
            // txtValorISSRetido
            // 
            this.txtValorISSRetido.Location = new System.Drawing.Point(806, 64);
            this.txtValorISSRetido.Size = new System.Drawing.Size(92, 20);
            this.txtValorISSRetido.Name = "txtValorISSRetido";
            this.txtValorISSRetido.ReadOnly = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(906, 48);
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.label29.Text = "Total a receber";
            // 
            // txtTotalReceber
            // 
            this.txtTotalReceber.Location = new System.Drawing.Point(906, 64);
            this.txtTotalReceber.Size = new System.Drawing.Size(110, 20);
            this.txtTotalReceber.Name = "txtTotalReceber";
            this.txtTotalReceber.ReadOnly = true;
            this.txtTotalReceber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // pnServicos
            // 
            this.pnServicos.Size = new System.Drawing.Size(1050, 222);
            this.pnServicos.Name = "pnServicos";
            this.pnServicos.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnServicos.Controls.Add(this.gridServicos);
            this.pnServicos.Controls.Add(this.pnTopoServicos);
            this.pnServicos.Controls.Add(this.label22);
            this.pnServicos.Controls.Add(this.txtDiscServico);
            this.pnServicos.Controls.Add(this.txtMsgImposto);
            this.pnServicos.Controls.Add(this.label46);
            this.pnServicos.Controls.Add(this.txtCodigoObra);
            this.pnServicos.Controls.Add(this.label5);
            this.pnServicos.Controls.Add(this.txtCodigoArt);
            this.pnServicos.Controls.Add(this.label47);
            this.pnServicos.Controls.Add(this.cbDescObra);
            // 
            // gridServicos
            // 
            this.gridServicos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.colQtde,
            this.colUn,
            this.colValor,
            this.colOperador,
            this.Colestoque_id,
            this.colExcluirProduto});
            this.gridServicos.Location = new System.Drawing.Point(6, 32);
            this.gridServicos.Size = new System.Drawing.Size(640, 150);
            this.gridServicos.Name = "gridServicos";
            this.gridServicos.AutoGenerateColumns = false;
            this.gridServicos.AllowUserToAddRows = false;
            this.gridServicos.DataSource = this.bsServicos;
            this.gridServicos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServicos_CellClick);
            this.gridServicos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridServicos_CellValidating);
            this.gridServicos.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridServicos_CurrentCellDirtyStateChanged);
            this.gridServicos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridServicos_DataError);
            this.gridServicos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridControlShowing_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.Name = "Column1";
            this.Column1.DataPropertyName = "codigo_servico";
            this.Column1.Width = 70;
            this.Column1.ReadOnly = true;
            this.Column1.HeaderText = "Código";
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.DataPropertyName = "produto";
            this.Column2.Width = 250;
            this.Column2.HeaderText = "Serviço";
            // 
            // colQtde
            // 
            this.colQtde.Name = "colQtde";
            this.colQtde.DataPropertyName = "quantidade";
            this.colQtde.Width = 60;
            this.colQtde.HeaderText = "Qtde";
            // 
            // colUn
            // 
            this.colUn.Name = "colUn";
            this.colUn.DataPropertyName = "unidade";
            this.colUn.Width = 40;
            this.colUn.ReadOnly = true;
            this.colUn.HeaderText = "Un";
            // 
            // colValor
            // 
            this.colValor.Name = "colValor";
            this.colValor.DataPropertyName = "valor";
            this.colValor.Width = 90;
            this.colValor.DefaultCellStyle.Format = "N2";
            this.colValor.HeaderText = "Valor";
            // 
            // colOperador
            // 
            this.colOperador.Name = "colOperador";
            this.colOperador.DataPropertyName = "operador";
            this.colOperador.Width = 45;
            this.colOperador.Items.AddRange(new object[] {
            "+",
            "-"});
            this.colOperador.HeaderText = "Op.";
            // 
            // Colestoque_id
            // 
            this.Colestoque_id.Name = "Colestoque_id";
            this.Colestoque_id.DataPropertyName = "estoque_id";
            this.Colestoque_id.Width = 40;
            this.Colestoque_id.Visible = false;
            this.Colestoque_id.HeaderText = "estoque_id";
            // 
            // colExcluirProduto
            // 
            this.colExcluirProduto.Name = "colExcluirProduto";
            this.colExcluirProduto.Width = 25;
            this.colExcluirProduto.HeaderText = "Excluir";
            // 
            // pnTopoServicos
            // 
            this.pnTopoServicos.Name = "pnTopoServicos";
            this.pnTopoServicos.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoServicos.BackColor = System.Drawing.Color.Gainsboro;
            this.pnTopoServicos.Controls.Add(this.label8);
            this.pnTopoServicos.Controls.Add(this.btnLocServico);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 7);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.Text = "Serviços";
            // 
            // btnLocServico
            // 
            this.btnLocServico.Location = new System.Drawing.Point(90, 2);
            this.btnLocServico.Size = new System.Drawing.Size(130, 24);
            this.btnLocServico.Name = "btnLocServico";
            this.btnLocServico.UseVisualStyleBackColor = true;
            this.btnLocServico.Text = "Localizar (F4)";
            this.btnLocServico.Click += new System.EventHandler(this.btnLocServico_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(654, 32);
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Text = "Discriminação dos serviços";
            // 
            // txtDiscServico
            // 
            this.txtDiscServico.Location = new System.Drawing.Point(654, 48);
            this.txtDiscServico.Size = new System.Drawing.Size(380, 92);
            this.txtDiscServico.Name = "txtDiscServico";
            this.txtDiscServico.Multiline = true;
            this.txtDiscServico.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDiscServico.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtMsgImposto
            // 
            this.txtMsgImposto.Location = new System.Drawing.Point(654, 144);
            this.txtMsgImposto.Size = new System.Drawing.Size(380, 38);
            this.txtMsgImposto.Name = "txtMsgImposto";
            this.txtMsgImposto.Multiline = true;
            this.txtMsgImposto.ReadOnly = true;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(6, 193);
            this.label46.Name = "label46";
            this.label46.AutoSize = true;
            this.label46.Text = "Obra:";
            // 
            // txtCodigoObra
            // 
            this.txtCodigoObra.Location = new System.Drawing.Point(44, 190);
            this.txtCodigoObra.Size = new System.Drawing.Size(90, 20);
            this.txtCodigoObra.Name = "txtCodigoObra";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(142, 193);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "ART:";
            // 
            // txtCodigoArt
            // 
            this.txtCodigoArt.Location = new System.Drawing.Point(176, 190);
            this.txtCodigoArt.Size = new System.Drawing.Size(90, 20);
            this.txtCodigoArt.Name = "txtCodigoArt";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(274, 193);
            this.label47.Name = "label47";
            this.label47.AutoSize = true;
            this.label47.Text = "Obra cadastrada:";
            // 
            // cbDescObra
            // 
            this.cbDescObra.Location = new System.Drawing.Point(372, 190);
            this.cbDescObra.Size = new System.Drawing.Size(270, 21);
            this.cbDescObra.Name = "cbDescObra";
            this.cbDescObra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDescObra.FormattingEnabled = true;
            this.cbDescObra.SelectedIndexChanged += new System.EventHandler(this.cbDescObra_SelectedIndexChanged);
            // 
            // pnDadosTomador
            // 
            this.pnDadosTomador.Size = new System.Drawing.Size(1050, 114);
            this.pnDadosTomador.Name = "pnDadosTomador";
            this.pnDadosTomador.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDadosTomador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnDadosTomador.Controls.Add(this.btnPesquisaTomador);
            this.pnDadosTomador.Controls.Add(this.lblCNPJTomador);
            this.pnDadosTomador.Controls.Add(this.lblNomeTomador);
            this.pnDadosTomador.Controls.Add(this.lblIMTomador);
            this.pnDadosTomador.Controls.Add(this.lblTipoRegime);
            this.pnDadosTomador.Controls.Add(this.lblEnderecoTomador);
            this.pnDadosTomador.Controls.Add(this.lblNroTomador);
            this.pnDadosTomador.Controls.Add(this.lblComplementoTomador);
            this.pnDadosTomador.Controls.Add(this.lblBairroTomador);
            this.pnDadosTomador.Controls.Add(this.lblCidadeTomador);
            this.pnDadosTomador.Controls.Add(this.lblUFTomador);
            this.pnDadosTomador.Controls.Add(this.lblCEPTomador);
            this.pnDadosTomador.Controls.Add(this.label27);
            this.pnDadosTomador.Controls.Add(this.lblUFPrestacao);
            this.pnDadosTomador.Controls.Add(this.cbUFPrestacao);
            this.pnDadosTomador.Controls.Add(this.lblCidadePrestacao);
            this.pnDadosTomador.Controls.Add(this.cbCidadePrestacao);
            this.pnDadosTomador.Controls.Add(this.label53);
            this.pnDadosTomador.Controls.Add(this.cbUFInc);
            this.pnDadosTomador.Controls.Add(this.label54);
            this.pnDadosTomador.Controls.Add(this.cbCidadeInc);
            this.pnDadosTomador.Controls.Add(this.pnEnderecoPrestacao);
            // 
            // btnPesquisaTomador
            // 
            this.btnPesquisaTomador.Location = new System.Drawing.Point(6, 4);
            this.btnPesquisaTomador.Size = new System.Drawing.Size(120, 24);
            this.btnPesquisaTomador.Name = "btnPesquisaTomador";
            this.btnPesquisaTomador.UseVisualStyleBackColor = true;
            this.btnPesquisaTomador.Text = "Tomador (F3)";
            this.btnPesquisaTomador.Click += new System.EventHandler(this.btnPesquisaTomador_Click);
            // 
            // lblCNPJTomador
            // 
            this.lblCNPJTomador.Location = new System.Drawing.Point(134, 9);
            this.lblCNPJTomador.Size = new System.Drawing.Size(140, 15);
            this.lblCNPJTomador.Name = "lblCNPJTomador";
            // 
            // lblNomeTomador
            // 
            this.lblNomeTomador.Location = new System.Drawing.Point(280, 9);
            this.lblNomeTomador.Size = new System.Drawing.Size(380, 15);
            this.lblNomeTomador.Name = "lblNomeTomador";
            // 
            // lblIMTomador
            // 
            this.lblIMTomador.Location = new System.Drawing.Point(690, 9);
            this.lblIMTomador.Size = new System.Drawing.Size(100, 15);
            this.lblIMTomador.Name = "lblIMTomador";
            // 
            // lblTipoRegime
            // 
            this.lblTipoRegime.Location = new System.Drawing.Point(800, 9);
            this.lblTipoRegime.Size = new System.Drawing.Size(150, 15);
            this.lblTipoRegime.Name = "lblTipoRegime";
            // 
            // lblEnderecoTomador
            // 
            this.lblEnderecoTomador.Location = new System.Drawing.Point(6, 34);
            this.lblEnderecoTomador.Size = new System.Drawing.Size(330, 15);
            this.lblEnderecoTomador.Name = "lblEnderecoTomador";
            // 
            // lblNroTomador
            // 
            this.lblNroTomador.Location = new System.Drawing.Point(340, 34);
            this.lblNroTomador.Size = new System.Drawing.Size(60, 15);
            this.lblNroTomador.Name = "lblNroTomador";
            // 
            // lblComplementoTomador
            // 
            this.lblComplementoTomador.Location = new System.Drawing.Point(404, 34);
            this.lblComplementoTomador.Size = new System.Drawing.Size(160, 15);
            this.lblComplementoTomador.Name = "lblComplementoTomador";
            // 
            // lblBairroTomador
            // 
            this.lblBairroTomador.Location = new System.Drawing.Point(568, 34);
            this.lblBairroTomador.Size = new System.Drawing.Size(180, 15);
            this.lblBairroTomador.Name = "lblBairroTomador";
            // 
            // lblCidadeTomador
            // 
            this.lblCidadeTomador.Location = new System.Drawing.Point(6, 54);
            this.lblCidadeTomador.Size = new System.Drawing.Size(200, 15);
            this.lblCidadeTomador.Name = "lblCidadeTomador";
            // 
            // lblUFTomador
            // 
            this.lblUFTomador.Location = new System.Drawing.Point(210, 54);
            this.lblUFTomador.Size = new System.Drawing.Size(30, 15);
            this.lblUFTomador.Name = "lblUFTomador";
            // 
            // lblCEPTomador
            // 
            this.lblCEPTomador.Location = new System.Drawing.Point(244, 54);
            this.lblCEPTomador.Size = new System.Drawing.Size(90, 15);
            this.lblCEPTomador.Name = "lblCEPTomador";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(666, 9);
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Text = "IM:";
            // 
            // lblUFPrestacao
            // 
            this.lblUFPrestacao.Location = new System.Drawing.Point(6, 81);
            this.lblUFPrestacao.Name = "lblUFPrestacao";
            this.lblUFPrestacao.AutoSize = true;
            this.lblUFPrestacao.Text = "UF prest.:";
            // 
            // cbUFPrestacao
            // 
            this.cbUFPrestacao.Location = new System.Drawing.Point(70, 78);
            this.cbUFPrestacao.Size = new System.Drawing.Size(50, 21);
            this.cbUFPrestacao.Name = "cbUFPrestacao";
            this.cbUFPrestacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFPrestacao.FormattingEnabled = true;
            this.cbUFPrestacao.Items.AddRange(new object[] {
            "AC",
            "AL",
            "AM",
            "AP",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cbUFPrestacao.SelectedIndexChanged += new System.EventHandler(this.cbUFPrestacao_SelectedIndexChanged);
            // 
            // lblCidadePrestacao
            // 
            this.lblCidadePrestacao.Location = new System.Drawing.Point(128, 81);
            this.lblCidadePrestacao.Name = "lblCidadePrestacao";
            this.lblCidadePrestacao.AutoSize = true;
            this.lblCidadePrestacao.Text = "Cidade prest.:";
            // 
            // cbCidadePrestacao
            // 
            this.cbCidadePrestacao.Location = new System.Drawing.Point(210, 78);
            this.cbCidadePrestacao.Size = new System.Drawing.Size(200, 21);
            this.cbCidadePrestacao.Name = "cbCidadePrestacao";
            this.cbCidadePrestacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCidadePrestacao.FormattingEnabled = true;
            this.cbCidadePrestacao.Click += new System.EventHandler(this.cbCidadePrestacao_Click);
            this.cbCidadePrestacao.SelectedIndexChanged += new System.EventHandler(this.cbCidadePrestacao_SelectedIndexChanged);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(420, 81);
            this.label53.Name = "label53";
            this.label53.AutoSize = true;
            this.label53.Text = "UF incid.:";
            // 
            // cbUFInc
            // 
            this.cbUFInc.Location = new System.Drawing.Point(484, 78);
            this.cbUFInc.Size = new System.Drawing.Size(50, 21);
            this.cbUFInc.Name = "cbUFInc";
            this.cbUFInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUFInc.FormattingEnabled = true;
            this.cbUFInc.Items.AddRange(new object[] {
            "AC",
            "AL",
            "AM",
            "AP",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cbUFInc.SelectedIndexChanged += new System.EventHandler(this.cbUFInc_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(542, 81);
            this.label54.Name = "label54";
            this.label54.AutoSize = true;
            this.label54.Text = "Cidade incid.:";
            // 
            // cbCidadeInc
            // 
            this.cbCidadeInc.Location = new System.Drawing.Point(626, 78);
            this.cbCidadeInc.Size = new System.Drawing.Size(200, 21);
            this.cbCidadeInc.Name = "cbCidadeInc";
            this.cbCidadeInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCidadeInc.FormattingEnabled = true;
            this.cbCidadeInc.Click += new System.EventHandler(this.cbCidadeInc_Click);
            this.cbCidadeInc.SelectedIndexChanged += new System.EventHandler(this.cbCidadeInc_SelectedIndexChanged);
            this.cbCidadeInc.SelectionChangeCommitted += new System.EventHandler(this.cbCidadeInc_SelectionChangeCommitted);
            // 
            // pnEnderecoPrestacao
            // 
            this.pnEnderecoPrestacao.Location = new System.Drawing.Point(0, 108);
            this.pnEnderecoPrestacao.Size = new System.Drawing.Size(1040, 80);
            this.pnEnderecoPrestacao.Name = "pnEnderecoPrestacao";
            this.pnEnderecoPrestacao.Visible = false;
            this.pnEnderecoPrestacao.Controls.Add(this.label55);
            this.pnEnderecoPrestacao.Controls.Add(this.txtCEPPrestacao);
            this.pnEnderecoPrestacao.Controls.Add(this.label56);
            this.pnEnderecoPrestacao.Controls.Add(this.txtEnderecoPrestacao);
            this.pnEnderecoPrestacao.Controls.Add(this.label59);
            this.pnEnderecoPrestacao.Controls.Add(this.txtNumeroPrestacao);
            this.pnEnderecoPrestacao.Controls.Add(this.label69);
            this.pnEnderecoPrestacao.Controls.Add(this.txtBairroPrestacao);
            this.pnEnderecoPrestacao.Controls.Add(this.label71);
            this.pnEnderecoPrestacao.Controls.Add(this.txtComplementoPrestacao);
            this.pnEnderecoPrestacao.Paint += new System.Windows.Forms.PaintEventHandler(this.pnEnderecoPrestacao_Paint);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(6, 9);
            this.label55.Name = "label55";
            this.label55.AutoSize = true;
            this.label55.Text = "CEP:";
            // 
            // txtCEPPrestacao
            // 
            this.txtCEPPrestacao.Location = new System.Drawing.Point(40, 6);
            this.txtCEPPrestacao.Size = new System.Drawing.Size(80, 20);
            this.txtCEPPrestacao.Name = "txtCEPPrestacao";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(128, 9);
            this.label56.Name = "label56";
            this.label56.AutoSize = true;
            this.label56.Text = "Endereço:";
            // 
            // txtEnderecoPrestacao
            // 
            this.txtEnderecoPrestacao.Location = new System.Drawing.Point(190, 6);
            this.txtEnderecoPrestacao.Size = new System.Drawing.Size(300, 20);
            this.txtEnderecoPrestacao.Name = "txtEnderecoPrestacao";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(498, 9);
            this.label59.Name = "label59";
            this.label59.AutoSize = true;
            this.label59.Text = "Nº:";
            // 
            // txtNumeroPrestacao
            // 
            this.txtNumeroPrestacao.Location = new System.Drawing.Point(522, 6);
            this.txtNumeroPrestacao.Size = new System.Drawing.Size(60, 20);
            this.txtNumeroPrestacao.Name = "txtNumeroPrestacao";
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(6, 37);
            this.label69.Name = "label69";
            this.label69.AutoSize = true;
            this.label69.Text = "Bairro:";
            // 
            // txtBairroPrestacao
            // 
            this.txtBairroPrestacao.Location = new System.Drawing.Point(50, 34);
            this.txtBairroPrestacao.Size = new System.Drawing.Size(200, 20);
            this.txtBairroPrestacao.Name = "txtBairroPrestacao";
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(258, 37);
            this.label71.Name = "label71";
            this.label71.AutoSize = true;
            this.label71.Text = "Compl.:";
            // 
            // txtComplementoPrestacao
            // 
            this.txtComplementoPrestacao.Location = new System.Drawing.Point(306, 34);
            this.txtComplementoPrestacao.Size = new System.Drawing.Size(200, 20);
            this.txtComplementoPrestacao.Name = "txtComplementoPrestacao";
            // 
            // pnDadosGerais
            // 
            this.pnDadosGerais.Size = new System.Drawing.Size(1050, 92);
            this.pnDadosGerais.Name = "pnDadosGerais";
            this.pnDadosGerais.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDadosGerais.Controls.Add(this.label_numero_nota);
            this.pnDadosGerais.Controls.Add(this.txtRPS);
            this.pnDadosGerais.Controls.Add(this.label90);
            this.pnDadosGerais.Controls.Add(this.txtNFs);
            this.pnDadosGerais.Controls.Add(this.label91);
            this.pnDadosGerais.Controls.Add(this.txtSerie);
            this.pnDadosGerais.Controls.Add(this.label40);
            this.pnDadosGerais.Controls.Add(this.txtPedido);
            this.pnDadosGerais.Controls.Add(this.label92);
            this.pnDadosGerais.Controls.Add(this.dtEmissao);
            this.pnDadosGerais.Controls.Add(this.label93);
            this.pnDadosGerais.Controls.Add(this.lblSituacao);
            this.pnDadosGerais.Controls.Add(this.label_tipo);
            this.pnDadosGerais.Controls.Add(this.cbTipo);
            this.pnDadosGerais.Controls.Add(this.label_operacao);
            this.pnDadosGerais.Controls.Add(this.cbOperacao);
            this.pnDadosGerais.Controls.Add(this.label_tributacao);
            this.pnDadosGerais.Controls.Add(this.cbTributacao);
            this.pnDadosGerais.Controls.Add(this.label_opcao_simples);
            this.pnDadosGerais.Controls.Add(this.cbOpcaoSimples);
            this.pnDadosGerais.Controls.Add(this.label_incentivador_cultural);
            this.pnDadosGerais.Controls.Add(this.cbIncentivador);
            this.pnDadosGerais.Controls.Add(this.label41);
            this.pnDadosGerais.Controls.Add(this.cbTipoRPS);
            this.pnDadosGerais.Controls.Add(this.label42);
            this.pnDadosGerais.Controls.Add(this.txtRPSubst);
            this.pnDadosGerais.Controls.Add(this.label2);
            this.pnDadosGerais.Controls.Add(this.cbCodServico);
            this.pnDadosGerais.Controls.Add(this.label3);
            this.pnDadosGerais.Controls.Add(this.cbAtividade);
            // 
            // label_numero_nota
            // 
            this.label_numero_nota.Location = new System.Drawing.Point(6, 9);
            this.label_numero_nota.Name = "label_numero_nota";
            this.label_numero_nota.AutoSize = true;
            this.label_numero_nota.Text = "RPS:";
            // 
            // txtRPS
            // 
            this.txtRPS.Location = new System.Drawing.Point(40, 6);
            this.txtRPS.Size = new System.Drawing.Size(70, 20);
            this.txtRPS.Name = "txtRPS";
            this.txtRPS.ReadOnly = true;
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(118, 9);
            this.label90.Name = "label90";
            this.label90.AutoSize = true;
            this.label90.Text = "NFS-e:";
            // 
            // txtNFs
            // 
            this.txtNFs.Location = new System.Drawing.Point(160, 6);
            this.txtNFs.Size = new System.Drawing.Size(70, 20);
            this.txtNFs.Name = "txtNFs";
            this.txtNFs.ReadOnly = true;
            // 
            // label91
            // 
            this.label91.Location = new System.Drawing.Point(238, 9);
            this.label91.Name = "label91";
            this.label91.AutoSize = true;
            this.label91.Text = "Série:";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(278, 6);
            this.txtSerie.Size = new System.Drawing.Size(50, 20);
            this.txtSerie.Name = "txtSerie";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(336, 9);
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Text = "Pedido:";
            // 
            // txtPedido
            // 
            this.txtPedido.Location = new System.Drawing.Point(384, 6);
            this.txtPedido.Size = new System.Drawing.Size(70, 20);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.ReadOnly = true;
            // 
            // label92
            // 
            this.label92.Location = new System.Drawing.Point(462, 9);
            this.label92.Name = "label92";
            this.label92.AutoSize = true;
            this.label92.Text = "Emissão:";
            // 
            // dtEmissao
            // 
            this.dtEmissao.Location = new System.Drawing.Point(516, 6);
            this.dtEmissao.Size = new System.Drawing.Size(100, 20);
            this.dtEmissao.Name = "dtEmissao";
            this.dtEmissao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEmissao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label93
            // 
            this.label93.Location = new System.Drawing.Point(626, 9);
            this.label93.Name = "label93";
            this.label93.AutoSize = true;
            this.label93.Text = "Situação:";
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(684, 9);
            this.lblSituacao.Size = new System.Drawing.Size(160, 15);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSituacao.Text = "A gerar";
            // 
            // label_tipo
            // 
            this.label_tipo.Location = new System.Drawing.Point(6, 37);
            this.label_tipo.Name = "label_tipo";
            this.label_tipo.AutoSize = true;
            this.label_tipo.Text = "Tipo:";
            // 
            // cbTipo
            // 
            this.cbTipo.Location = new System.Drawing.Point(40, 34);
            this.cbTipo.Size = new System.Drawing.Size(150, 21);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Items.AddRange(new object[] {
            "1 - RPS",
            "2 - Nota Fiscal Conjugada (Mista)",
            "3 - Cupom"});
            // 
            // label_operacao
            // 
            this.label_operacao.Location = new System.Drawing.Point(198, 37);
            this.label_operacao.Name = "label_operacao";
            this.label_operacao.AutoSize = true;
            this.label_operacao.Text = "Natureza:";
            // 
            // cbOperacao
            // 
            this.cbOperacao.Location = new System.Drawing.Point(256, 34);
            this.cbOperacao.Size = new System.Drawing.Size(200, 21);
            this.cbOperacao.Name = "cbOperacao";
            this.cbOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperacao.FormattingEnabled = true;
            this.cbOperacao.Items.AddRange(new object[] {
            "1 - Tributação no município",
            "2 - Tributação fora do município",
            "3 - Isenção",
            "4 - Imune",
            "5 - Exigibilidade suspensa por decisão judicial",
            "6 - Exigibilidade suspensa por procedimento administrativo"});
            this.cbOperacao.SelectedIndexChanged += new System.EventHandler(this.cbOperacao_SelectedIndexChanged);
            // 
            // label_tributacao
            // 
            this.label_tributacao.Location = new System.Drawing.Point(464, 37);
            this.label_tributacao.Name = "label_tributacao";
            this.label_tributacao.AutoSize = true;
            this.label_tributacao.Text = "Regime:";
            // 
            // cbTributacao
            // 
            this.cbTributacao.Location = new System.Drawing.Point(512, 34);
            this.cbTributacao.Size = new System.Drawing.Size(170, 21);
            this.cbTributacao.Name = "cbTributacao";
            this.cbTributacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTributacao.FormattingEnabled = true;
            this.cbTributacao.Items.AddRange(new object[] {
            "1 - Microempresa municipal",
            "2 - Estimativa",
            "3 - Sociedade de profissionais",
            "4 - Cooperativa",
            "5 - MEI - Simples Nacional",
            "6 - ME EPP - Simples Nacional"});
            // 
            // label_opcao_simples
            // 
            this.label_opcao_simples.Location = new System.Drawing.Point(690, 37);
            this.label_opcao_simples.Name = "label_opcao_simples";
            this.label_opcao_simples.AutoSize = true;
            this.label_opcao_simples.Text = "Simples:";
            // 
            // cbOpcaoSimples
            // 
            this.cbOpcaoSimples.Location = new System.Drawing.Point(744, 34);
            this.cbOpcaoSimples.Size = new System.Drawing.Size(90, 21);
            this.cbOpcaoSimples.Name = "cbOpcaoSimples";
            this.cbOpcaoSimples.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpcaoSimples.FormattingEnabled = true;
            this.cbOpcaoSimples.Items.AddRange(new object[] {
            "1 - Sim",
            "2 - Não"});
            // 
            // label_incentivador_cultural
            // 
            this.label_incentivador_cultural.Location = new System.Drawing.Point(842, 37);
            this.label_incentivador_cultural.Name = "label_incentivador_cultural";
            this.label_incentivador_cultural.AutoSize = true;
            this.label_incentivador_cultural.Text = "Incentivador:";
            // 
            // cbIncentivador
            // 
            this.cbIncentivador.Location = new System.Drawing.Point(920, 34);
            this.cbIncentivador.Size = new System.Drawing.Size(80, 21);
            this.cbIncentivador.Name = "cbIncentivador";
            this.cbIncentivador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncentivador.FormattingEnabled = true;
            this.cbIncentivador.Items.AddRange(new object[] {
            "1 - Sim",
            "2 - Não"});
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(6, 65);
            this.label41.Name = "label41";
            this.label41.AutoSize = true;
            this.label41.Text = "Tipo RPS:";
            // 
            // cbTipoRPS
            // 
            this.cbTipoRPS.Location = new System.Drawing.Point(64, 62);
            this.cbTipoRPS.Size = new System.Drawing.Size(126, 21);
            this.cbTipoRPS.Name = "cbTipoRPS";
            this.cbTipoRPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoRPS.FormattingEnabled = true;
            this.cbTipoRPS.Items.AddRange(new object[] {
            "Normal",
            "Substituição"});
            this.cbTipoRPS.SelectedIndexChanged += new System.EventHandler(this.cbTipoRPS_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(198, 65);
            this.label42.Name = "label42";
            this.label42.AutoSize = true;
            this.label42.Visible = false;
            this.label42.Text = "RPS substituído:";
            // 
            // txtRPSubst
            // 
            this.txtRPSubst.Location = new System.Drawing.Point(292, 62);
            this.txtRPSubst.Size = new System.Drawing.Size(62, 20);
            this.txtRPSubst.Name = "txtRPSubst";
            this.txtRPSubst.Visible = false;
            this.txtRPSubst.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtRPSubst_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(362, 65);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Serviço:";
            // 
            // cbCodServico
            // 
            this.cbCodServico.Location = new System.Drawing.Point(412, 62);
            this.cbCodServico.Size = new System.Drawing.Size(330, 21);
            this.cbCodServico.Name = "cbCodServico";
            this.cbCodServico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodServico.FormattingEnabled = true;
            this.cbCodServico.SelectedIndexChanged += new System.EventHandler(this.cbCodServico_SelectedIndexChanged);
            this.cbCodServico.SelectionChangeCommitted += new System.EventHandler(this.cbCodServico_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(750, 65);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Atividade:";
            // 
            // cbAtividade
            // 
            this.cbAtividade.Location = new System.Drawing.Point(812, 62);
            this.cbAtividade.Size = new System.Drawing.Size(190, 21);
            this.cbAtividade.Name = "cbAtividade";
            this.cbAtividade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAtividade.FormattingEnabled = true;
            this.cbAtividade.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // pnEmitente
            // 
            this.pnEmitente.Size = new System.Drawing.Size(1050, 66);
            this.pnEmitente.Name = "pnEmitente";
            this.pnEmitente.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnEmitente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEmitente.Controls.Add(this.label_);
            this.pnEmitente.Controls.Add(this.lblRazaoEmitente);
            this.pnEmitente.Controls.Add(this.label10);
            this.pnEmitente.Controls.Add(this.lblCNPJEmitente);
            this.pnEmitente.Controls.Add(this.label11);
            this.pnEmitente.Controls.Add(this.lblIEEmitente);
            this.pnEmitente.Controls.Add(this.label12);
            this.pnEmitente.Controls.Add(this.lblEnderecoEmitente);
            this.pnEmitente.Controls.Add(this.lblNumeroEmitente);
            this.pnEmitente.Controls.Add(this.lblComplementoEmitente);
            this.pnEmitente.Controls.Add(this.lblBairroEmitente);
            this.pnEmitente.Controls.Add(this.lblCidadeEmitente);
            this.pnEmitente.Controls.Add(this.lblUFEmitente);
            this.pnEmitente.Controls.Add(this.lblCEPEmitente);
            this.pnEmitente.Controls.Add(this.label14);
            this.pnEmitente.Controls.Add(this.label21);
            // 
            // label_
            // 
            this.label_.Location = new System.Drawing.Point(6, 4);
            this.label_.Name = "label_";
            this.label_.AutoSize = true;
            this.label_.Text = "Prestador:";
            // 
            // lblRazaoEmitente
            // 
            this.lblRazaoEmitente.Location = new System.Drawing.Point(76, 4);
            this.lblRazaoEmitente.Size = new System.Drawing.Size(420, 15);
            this.lblRazaoEmitente.Name = "lblRazaoEmitente";
            this.lblRazaoEmitente.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(510, 4);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "CNPJ:";
            // 
            // lblCNPJEmitente
            // 
            this.lblCNPJEmitente.Location = new System.Drawing.Point(550, 4);
            this.lblCNPJEmitente.Size = new System.Drawing.Size(150, 15);
            this.lblCNPJEmitente.Name = "lblCNPJEmitente";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(710, 4);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Text = "IM:";
            // 
            // lblIEEmitente
            // 
            this.lblIEEmitente.Location = new System.Drawing.Point(740, 4);
            this.lblIEEmitente.Size = new System.Drawing.Size(120, 15);
            this.lblIEEmitente.Name = "lblIEEmitente";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 24);
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Text = "Endereço:";
            // 
            // lblEnderecoEmitente
            // 
            this.lblEnderecoEmitente.Location = new System.Drawing.Point(76, 24);
            this.lblEnderecoEmitente.Size = new System.Drawing.Size(300, 15);
            this.lblEnderecoEmitente.Name = "lblEnderecoEmitente";
            // 
            // lblNumeroEmitente
            // 
            this.lblNumeroEmitente.Location = new System.Drawing.Point(380, 24);
            this.lblNumeroEmitente.Size = new System.Drawing.Size(60, 15);
            this.lblNumeroEmitente.Name = "lblNumeroEmitente";
            // 
            // lblComplementoEmitente
            // 
            this.lblComplementoEmitente.Location = new System.Drawing.Point(445, 24);
            this.lblComplementoEmitente.Size = new System.Drawing.Size(150, 15);
            this.lblComplementoEmitente.Name = "lblComplementoEmitente";
            // 
            // lblBairroEmitente
            // 
            this.lblBairroEmitente.Location = new System.Drawing.Point(600, 24);
            this.lblBairroEmitente.Size = new System.Drawing.Size(160, 15);
            this.lblBairroEmitente.Name = "lblBairroEmitente";
            // 
            // lblCidadeEmitente
            // 
            this.lblCidadeEmitente.Location = new System.Drawing.Point(76, 44);
            this.lblCidadeEmitente.Size = new System.Drawing.Size(200, 15);
            this.lblCidadeEmitente.Name = "lblCidadeEmitente";
            // 
            // lblUFEmitente
            // 
            this.lblUFEmitente.Location = new System.Drawing.Point(280, 44);
            this.lblUFEmitente.Size = new System.Drawing.Size(30, 15);
            this.lblUFEmitente.Name = "lblUFEmitente";
            // 
            // lblCEPEmitente
            // 
            this.lblCEPEmitente.Location = new System.Drawing.Point(355, 44);
            this.lblCEPEmitente.Size = new System.Drawing.Size(90, 15);
            this.lblCEPEmitente.Name = "lblCEPEmitente";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 44);
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Text = "Cidade:";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(320, 44);
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Text = "CEP:";
            // 
            // crPre
            // 
            this.crPre.Name = "crPre";
            this.crPre.ActiveViewIndex = -1;
            this.crPre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crPre.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // wbXML
            // 
            this.wbXML.Name = "wbXML";
            this.wbXML.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrCopiar,
            this.tbrLocalizar});
            this.toolStrip2.Name = "toolStrip2";
            // 
            // tbrCopiar
            // 
            this.tbrCopiar.Name = "tbrCopiar";
            this.tbrCopiar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrCopiar.Text = "Copiar";
            this.tbrCopiar.Click += new System.EventHandler(this.tbrCopiar_Click);
            // 
            // tbrLocalizar
            // 
            this.tbrLocalizar.Name = "tbrLocalizar";
            this.tbrLocalizar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrLocalizar.Text = "Localizar";
            this.tbrLocalizar.Click += new System.EventHandler(this.tbrLocalizar_Click);
            // 
            // groupBoxCustom1
            // 
            this.groupBoxCustom1.Location = new System.Drawing.Point(6, 6);
            this.groupBoxCustom1.Size = new System.Drawing.Size(520, 316);
            this.groupBoxCustom1.Name = "groupBoxCustom1";
            this.groupBoxCustom1.GroupTitle = "Padrões do RPS";
            this.groupBoxCustom1.Controls.Add(this.label4);
            this.groupBoxCustom1.Controls.Add(this.cbTribPadrao);
            this.groupBoxCustom1.Controls.Add(this.label13);
            this.groupBoxCustom1.Controls.Add(this.cbOperacaoPadrao);
            this.groupBoxCustom1.Controls.Add(this.label15);
            this.groupBoxCustom1.Controls.Add(this.cbIncentivadorPadrao);
            this.groupBoxCustom1.Controls.Add(this.label17);
            this.groupBoxCustom1.Controls.Add(this.cbTipoPadrao);
            this.groupBoxCustom1.Controls.Add(this.label19);
            this.groupBoxCustom1.Controls.Add(this.cbServPadrao);
            this.groupBoxCustom1.Controls.Add(this.label20);
            this.groupBoxCustom1.Controls.Add(this.cbIssRetPadrao);
            this.groupBoxCustom1.Controls.Add(this.label23);
            this.groupBoxCustom1.Controls.Add(this.cbOpcSimplesPadrao);
            this.groupBoxCustom1.Controls.Add(this.label25);
            this.groupBoxCustom1.Controls.Add(this.cbExigINSS);
            this.groupBoxCustom1.Controls.Add(this.label24);
            this.groupBoxCustom1.Controls.Add(this.txtSeriePadrao);
            this.groupBoxCustom1.Controls.Add(this.label36);
            this.groupBoxCustom1.Controls.Add(this.txtReterISSApartir);
            this.groupBoxCustom1.Controls.Add(this.label26);
            this.groupBoxCustom1.Controls.Add(this.txtCodServicoPadrao);
            this.groupBoxCustom1.Controls.Add(this.txtDescServPadrao);
            this.groupBoxCustom1.Controls.Add(this.btnLocaServPadrao);
            this.groupBoxCustom1.Controls.Add(this.label51);
            this.groupBoxCustom1.Controls.Add(this.txtAuxContabil);
            this.groupBoxCustom1.Controls.Add(this.lblSenhaLogin);
            this.groupBoxCustom1.Controls.Add(this.txtLoginSistema);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 31);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Regime:";
            // 
            // cbTribPadrao
            // 
            this.cbTribPadrao.Location = new System.Drawing.Point(120, 28);
            this.cbTribPadrao.Size = new System.Drawing.Size(380, 21);
            this.cbTribPadrao.Name = "cbTribPadrao";
            this.cbTribPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTribPadrao.FormattingEnabled = true;
            this.cbTribPadrao.Items.AddRange(new object[] {
            "1 - Microempresa municipal",
            "2 - Estimativa",
            "3 - Sociedade de profissionais",
            "4 - Cooperativa",
            "5 - MEI - Simples Nacional",
            "6 - ME EPP - Simples Nacional"});
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 57);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Text = "Natureza:";
            // 
            // cbOperacaoPadrao
            // 
            this.cbOperacaoPadrao.Location = new System.Drawing.Point(120, 54);
            this.cbOperacaoPadrao.Size = new System.Drawing.Size(380, 21);
            this.cbOperacaoPadrao.Name = "cbOperacaoPadrao";
            this.cbOperacaoPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperacaoPadrao.FormattingEnabled = true;
            this.cbOperacaoPadrao.Items.AddRange(new object[] {
            "1 - Tributação no município",
            "2 - Tributação fora do município",
            "3 - Isenção",
            "4 - Imune",
            "5 - Exigibilidade suspensa por decisão judicial",
            "6 - Exigibilidade suspensa por procedimento administrativo"});
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 83);
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Text = "Incentivador:";
            // 
            // cbIncentivadorPadrao
            // 
            this.cbIncentivadorPadrao.Location = new System.Drawing.Point(120, 80);
            this.cbIncentivadorPadrao.Size = new System.Drawing.Size(90, 21);
            this.cbIncentivadorPadrao.Name = "cbIncentivadorPadrao";
            this.cbIncentivadorPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncentivadorPadrao.FormattingEnabled = true;
            this.cbIncentivadorPadrao.Items.AddRange(new object[] {
            "1 - Sim",
            "2 - Não"});
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 109);
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Text = "Tipo:";
            // 
            // cbTipoPadrao
            // 
            this.cbTipoPadrao.Location = new System.Drawing.Point(120, 106);
            this.cbTipoPadrao.Size = new System.Drawing.Size(250, 21);
            this.cbTipoPadrao.Name = "cbTipoPadrao";
            this.cbTipoPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoPadrao.FormattingEnabled = true;
            this.cbTipoPadrao.Items.AddRange(new object[] {
            "1 - RPS",
            "2 - Nota Fiscal Conjugada (Mista)",
            "3 - Cupom"});
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 135);
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Text = "Serviço:";
            // 
            // cbServPadrao
            // 
            this.cbServPadrao.Location = new System.Drawing.Point(120, 132);
            this.cbServPadrao.Size = new System.Drawing.Size(380, 21);
            this.cbServPadrao.Name = "cbServPadrao";
            this.cbServPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServPadrao.FormattingEnabled = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 161);
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Text = "ISS retido:";
            // 
            // cbIssRetPadrao
            // 
            this.cbIssRetPadrao.Location = new System.Drawing.Point(120, 158);
            this.cbIssRetPadrao.Size = new System.Drawing.Size(90, 21);
            this.cbIssRetPadrao.Name = "cbIssRetPadrao";
            this.cbIssRetPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIssRetPadrao.FormattingEnabled = true;
            this.cbIssRetPadrao.Items.AddRange(new object[] {
            "1 - Sim",
            "2 - Não"});
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 187);
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Text = "Simples:";
            // 
            // cbOpcSimplesPadrao
            // 
            this.cbOpcSimplesPadrao.Location = new System.Drawing.Point(120, 184);
            this.cbOpcSimplesPadrao.Size = new System.Drawing.Size(90, 21);
            this.cbOpcSimplesPadrao.Name = "cbOpcSimplesPadrao";
            this.cbOpcSimplesPadrao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpcSimplesPadrao.FormattingEnabled = true;
            this.cbOpcSimplesPadrao.Items.AddRange(new object[] {
            "1 - Sim",
            "2 - Não"});
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 213);
            this.label25.Name = "label25";
            this.label25.AutoSize = true;
            this.label25.Text = "Exigibilidade ISS:";
            // 
            // cbExigINSS
            // 
            this.cbExigINSS.Location = new System.Drawing.Point(120, 210);
            this.cbExigINSS.Size = new System.Drawing.Size(250, 21);
            this.cbExigINSS.Name = "cbExigINSS";
            this.cbExigINSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExigINSS.FormattingEnabled = true;
            this.cbExigINSS.Items.AddRange(new object[] {
            "1 - Exigível",
            "2 - Não incidência",
            "3 - Isenção",
            "4 - Exportação",
            "5 - Imunidade",
            "6 - Exigibilidade suspensa por decisão judicial",
            "7 - Exigibilidade suspensa por processo administrativo"});
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 239);
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Text = "Série:";
            // 
            // txtSeriePadrao
            // 
            this.txtSeriePadrao.Location = new System.Drawing.Point(120, 236);
            this.txtSeriePadrao.Size = new System.Drawing.Size(60, 20);
            this.txtSeriePadrao.Name = "txtSeriePadrao";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(200, 239);
            this.label36.Name = "label36";
            this.label36.AutoSize = true;
            this.label36.Text = "Reter ISS a partir de:";
            // 
            // txtReterISSApartir
            // 
            this.txtReterISSApartir.Location = new System.Drawing.Point(330, 236);
            this.txtReterISSApartir.Size = new System.Drawing.Size(90, 20);
            this.txtReterISSApartir.Name = "txtReterISSApartir";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 265);
            this.label26.Name = "label26";
            this.label26.AutoSize = true;
            this.label26.Text = "Serviço padrão:";
            // 
            // txtCodServicoPadrao
            // 
            this.txtCodServicoPadrao.Location = new System.Drawing.Point(120, 262);
            this.txtCodServicoPadrao.Size = new System.Drawing.Size(80, 20);
            this.txtCodServicoPadrao.Name = "txtCodServicoPadrao";
            this.txtCodServicoPadrao.ReadOnly = true;
            // 
            // txtDescServPadrao
            // 
            this.txtDescServPadrao.Location = new System.Drawing.Point(204, 262);
            this.txtDescServPadrao.Size = new System.Drawing.Size(250, 20);
            this.txtDescServPadrao.Name = "txtDescServPadrao";
            this.txtDescServPadrao.ReadOnly = true;
            // 
            // btnLocaServPadrao
            // 
            this.btnLocaServPadrao.Location = new System.Drawing.Point(458, 261);
            this.btnLocaServPadrao.Size = new System.Drawing.Size(40, 23);
            this.btnLocaServPadrao.Name = "btnLocaServPadrao";
            this.btnLocaServPadrao.UseVisualStyleBackColor = true;
            this.btnLocaServPadrao.Text = "...";
            this.btnLocaServPadrao.Click += new System.EventHandler(this.btnLocaServPadrao_Click);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 291);
            this.label51.Name = "label51";
            this.label51.AutoSize = true;
            this.label51.Text = "Auxiliar contábil:";
            // 
            // txtAuxContabil
            // 
            this.txtAuxContabil.Location = new System.Drawing.Point(120, 288);
            this.txtAuxContabil.Size = new System.Drawing.Size(80, 20);
            this.txtAuxContabil.Name = "txtAuxContabil";
            // 
            // lblSenhaLogin
            // 
            this.lblSenhaLogin.Location = new System.Drawing.Point(210, 291);
            this.lblSenhaLogin.Name = "lblSenhaLogin";
            this.lblSenhaLogin.AutoSize = true;
            this.lblSenhaLogin.Visible = false;
            this.lblSenhaLogin.Text = "Login/Senha:";
            // 
            // txtLoginSistema
            // 
            this.txtLoginSistema.Location = new System.Drawing.Point(290, 288);
            this.txtLoginSistema.Size = new System.Drawing.Size(160, 20);
            this.txtLoginSistema.Name = "txtLoginSistema";
            this.txtLoginSistema.Visible = false;
            // 
            // groupBoxCustom2
            // 
            this.groupBoxCustom2.Location = new System.Drawing.Point(532, 6);
            this.groupBoxCustom2.Size = new System.Drawing.Size(300, 110);
            this.groupBoxCustom2.Name = "groupBoxCustom2";
            this.groupBoxCustom2.GroupTitle = "Alíquotas padrão (%)";
            this.groupBoxCustom2.Controls.Add(this.label30);
            this.groupBoxCustom2.Controls.Add(this.txtISSPadrao);
            this.groupBoxCustom2.Controls.Add(this.label31);
            this.groupBoxCustom2.Controls.Add(this.txtIRRFPadrao);
            this.groupBoxCustom2.Controls.Add(this.label32);
            this.groupBoxCustom2.Controls.Add(this.txtInssPadrao);
            this.groupBoxCustom2.Controls.Add(this.label33);
            this.groupBoxCustom2.Controls.Add(this.txtPisPadrao);
            this.groupBoxCustom2.Controls.Add(this.label34);
            this.groupBoxCustom2.Controls.Add(this.txtCofinsPadrao);
            this.groupBoxCustom2.Controls.Add(this.label35);
            this.groupBoxCustom2.Controls.Add(this.txtCSLLPadrao);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 31);
            this.label30.Name = "label30";
            this.label30.AutoSize = true;
            this.label30.Text = "ISS";
            // 
            // txtISSPadrao
            // 
            this.txtISSPadrao.Location = new System.Drawing.Point(63, 28);
            this.txtISSPadrao.Size = new System.Drawing.Size(70, 20);
            this.txtISSPadrao.Name = "txtISSPadrao";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(153, 31);
            this.label31.Name = "label31";
            this.label31.AutoSize = true;
            this.label31.Text = "IRRF";
            // 
            // txtIRRFPadrao
            // 
            this.txtIRRFPadrao.Location = new System.Drawing.Point(208, 28);
            this.txtIRRFPadrao.Size = new System.Drawing.Size(70, 20);
            this.txtIRRFPadrao.Name = "txtIRRFPadrao";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 57);
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Text = "INSS";
            // 
            // txtInssPadrao
            // 
            this.txtInssPadrao.Location = new System.Drawing.Point(63, 54);
            this.txtInssPadrao.Size = new System.Drawing.Size(70, 20);
            this.txtInssPadrao.Name = "txtInssPadrao";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(153, 57);
            this.label33.Name = "label33";
            this.label33.AutoSize = true;
            this.label33.Text = "PIS";
            // 
            // txtPisPadrao
            // 
            this.txtPisPadrao.Location = new System.Drawing.Point(208, 54);
            this.txtPisPadrao.Size = new System.Drawing.Size(70, 20);
            this.txtPisPadrao.Name = "txtPisPadrao";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 83);
            this.label34.Name = "label34";
            this.label34.AutoSize = true;
            this.label34.Text = "COFINS";
            // 
            // txtCofinsPadrao
            // 
            this.txtCofinsPadrao.Location = new System.Drawing.Point(63, 80);
            this.txtCofinsPadrao.Size = new System.Drawing.Size(70, 20);
            this.txtCofinsPadrao.Name = "txtCofinsPadrao";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(153, 83);
            this.label35.Name = "label35";
            this.label35.AutoSize = true;
            this.label35.Text = "CSLL";
            // 
            // txtCSLLPadrao
            // 
            this.txtCSLLPadrao.Location = new System.Drawing.Point(208, 80);
            this.txtCSLLPadrao.Size = new System.Drawing.Size(70, 20);
            this.txtCSLLPadrao.Name = "txtCSLLPadrao";
            // 
            // groupBoxCustom3
            // 
            this.groupBoxCustom3.Location = new System.Drawing.Point(532, 120);
            this.groupBoxCustom3.Size = new System.Drawing.Size(500, 202);
            this.groupBoxCustom3.Name = "groupBoxCustom3";
            this.groupBoxCustom3.GroupTitle = "Opções";
            this.groupBoxCustom3.Controls.Add(this.ckDestacarIss);
            this.groupBoxCustom3.Controls.Add(this.ckNaoGerarFinanceiroPadrao);
            this.groupBoxCustom3.Controls.Add(this.ckImprimeDescValor);
            this.groupBoxCustom3.Controls.Add(this.ckDiscUnidQtd);
            this.groupBoxCustom3.Controls.Add(this.ckFinanceiroEspecifico);
            this.groupBoxCustom3.Controls.Add(this.ckNaoPedido);
            this.groupBoxCustom3.Controls.Add(this.ckNaoEmviaEmailPref);
            this.groupBoxCustom3.Controls.Add(this.ckRemontarFinanceiro);
            this.groupBoxCustom3.Controls.Add(this.ckEnviaArqTxt);
            this.groupBoxCustom3.Controls.Add(this.ckImpostoAproximado);
            this.groupBoxCustom3.Controls.Add(this.ckTLS);
            this.groupBoxCustom3.Controls.Add(this.ckCidadePrestacao);
            this.groupBoxCustom3.Controls.Add(this.label57);
            this.groupBoxCustom3.Controls.Add(this.txtEmailContador);
            // 
            // ckDestacarIss
            // 
            this.ckDestacarIss.Location = new System.Drawing.Point(8, 26);
            this.ckDestacarIss.Name = "ckDestacarIss";
            this.ckDestacarIss.AutoSize = true;
            this.ckDestacarIss.Text = "Destacar ISS (não calcula)";
            // 
            // ckNaoGerarFinanceiroPadrao
            // 
            this.ckNaoGerarFinanceiroPadrao.Location = new System.Drawing.Point(253, 26);
            this.ckNaoGerarFinanceiroPadrao.Name = "ckNaoGerarFinanceiroPadrao";
            this.ckNaoGerarFinanceiroPadrao.AutoSize = true;
            this.ckNaoGerarFinanceiroPadrao.Text = "Não gerar financeiro";
            this.ckNaoGerarFinanceiroPadrao.CheckedChanged += new System.EventHandler(this.ckNaoGerarFinanceiroPadrao_CheckedChanged);
            // 
            // ckImprimeDescValor
            // 
            this.ckImprimeDescValor.Location = new System.Drawing.Point(8, 50);
            this.ckImprimeDescValor.Name = "ckImprimeDescValor";
            this.ckImprimeDescValor.AutoSize = true;
            this.ckImprimeDescValor.Text = "Valor na discriminação";
            // 
            // ckDiscUnidQtd
            // 
            this.ckDiscUnidQtd.Location = new System.Drawing.Point(253, 50);
            this.ckDiscUnidQtd.Name = "ckDiscUnidQtd";
            this.ckDiscUnidQtd.AutoSize = true;
            this.ckDiscUnidQtd.Text = "Qtde/unidade na discriminação";
            // 
            // ckFinanceiroEspecifico
            // 
            this.ckFinanceiroEspecifico.Location = new System.Drawing.Point(8, 74);
            this.ckFinanceiroEspecifico.Name = "ckFinanceiroEspecifico";
            this.ckFinanceiroEspecifico.AutoSize = true;
            this.ckFinanceiroEspecifico.Text = "Financeiro específico dos impostos";
            this.ckFinanceiroEspecifico.Click += new System.EventHandler(this.ckFinanceiroEspecifico_Click);
            // 
            // ckNaoPedido
            // 
            this.ckNaoPedido.Location = new System.Drawing.Point(253, 74);
            this.ckNaoPedido.Name = "ckNaoPedido";
            this.ckNaoPedido.AutoSize = true;
            this.ckNaoPedido.Text = "Não gerar pedido";
            // 
            // ckNaoEmviaEmailPref
            // 
            this.ckNaoEmviaEmailPref.Location = new System.Drawing.Point(8, 98);
            this.ckNaoEmviaEmailPref.Name = "ckNaoEmviaEmailPref";
            this.ckNaoEmviaEmailPref.AutoSize = true;
            this.ckNaoEmviaEmailPref.Text = "Não enviar e-mail pela prefeitura";
            // 
            // ckRemontarFinanceiro
            // 
            this.ckRemontarFinanceiro.Location = new System.Drawing.Point(253, 98);
            this.ckRemontarFinanceiro.Name = "ckRemontarFinanceiro";
            this.ckRemontarFinanceiro.AutoSize = true;
            this.ckRemontarFinanceiro.Text = "Remontar financeiro pelo plano";
            this.ckRemontarFinanceiro.CheckedChanged += new System.EventHandler(this.ckNaoGerarFinanceiroPadrao_CheckedChanged);
            // 
            // ckEnviaArqTxt
            // 
            this.ckEnviaArqTxt.Location = new System.Drawing.Point(8, 122);
            this.ckEnviaArqTxt.Name = "ckEnviaArqTxt";
            this.ckEnviaArqTxt.AutoSize = true;
            this.ckEnviaArqTxt.Visible = false;
            this.ckEnviaArqTxt.Text = "Enviar arquivo TXT";
            // 
            // ckImpostoAproximado
            // 
            this.ckImpostoAproximado.Location = new System.Drawing.Point(253, 122);
            this.ckImpostoAproximado.Name = "ckImpostoAproximado";
            this.ckImpostoAproximado.AutoSize = true;
            this.ckImpostoAproximado.Text = "Tributos aproximados (IBPT)";
            // 
            // ckTLS
            // 
            this.ckTLS.Location = new System.Drawing.Point(8, 146);
            this.ckTLS.Name = "ckTLS";
            this.ckTLS.AutoSize = true;
            this.ckTLS.Text = "Usar TLS";
            // 
            // ckCidadePrestacao
            // 
            this.ckCidadePrestacao.Location = new System.Drawing.Point(253, 146);
            this.ckCidadePrestacao.Name = "ckCidadePrestacao";
            this.ckCidadePrestacao.AutoSize = true;
            this.ckCidadePrestacao.Text = "Prestação na cidade do emitente";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 175);
            this.label57.Name = "label57";
            this.label57.AutoSize = true;
            this.label57.Text = "E-mail do contador:";
            // 
            // txtEmailContador
            // 
            this.txtEmailContador.Location = new System.Drawing.Point(130, 172);
            this.txtEmailContador.Size = new System.Drawing.Size(300, 20);
            this.txtEmailContador.Name = "txtEmailContador";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(6, 328);
            this.label38.Name = "label38";
            this.label38.AutoSize = true;
            this.label38.Text = "Texto padrão da discriminação:";
            // 
            // txtTexoPadraoServicos
            // 
            this.txtTexoPadraoServicos.Location = new System.Drawing.Point(6, 344);
            this.txtTexoPadraoServicos.Size = new System.Drawing.Size(520, 60);
            this.txtTexoPadraoServicos.Name = "txtTexoPadraoServicos";
            this.txtTexoPadraoServicos.Multiline = true;
            // 
            // groupBoxCustom4
            // 
            this.groupBoxCustom4.Location = new System.Drawing.Point(6, 410);
            this.groupBoxCustom4.Size = new System.Drawing.Size(520, 180);
            this.groupBoxCustom4.Name = "groupBoxCustom4";
            this.groupBoxCustom4.GroupTitle = "Serviços e atividades";
            this.groupBoxCustom4.Controls.Add(this.gridServAtividade);
            this.groupBoxCustom4.Controls.Add(this.btnAdd);
            // 
            // gridServAtividade
            // 
            this.gridServAtividade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cbServAtivGrid,
            this.atividadeDataGridViewTextBoxColumn,
            this.valor_imposto,
            this.valor_municipal,
            this.colExcluirAtivServ});
            this.gridServAtividade.Location = new System.Drawing.Point(6, 24);
            this.gridServAtividade.Size = new System.Drawing.Size(508, 120);
            this.gridServAtividade.Name = "gridServAtividade";
            this.gridServAtividade.AutoGenerateColumns = false;
            this.gridServAtividade.AllowUserToAddRows = false;
            this.gridServAtividade.DataSource = this.bsServAtividade;
            this.gridServAtividade.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServAtividade_CellClick);
            this.gridServAtividade.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridServAtividade_CurrentCellDirtyStateChanged);
            this.gridServAtividade.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServAtividade_CellEndEdit);
            this.gridServAtividade.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridServAtividade_DataError);
            this.gridServAtividade.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridControlShowing_EditingControlShowing);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 148);
            this.btnAdd.Size = new System.Drawing.Size(100, 26);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Text = "Adicionar";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cbServAtivGrid
            // 
            this.cbServAtivGrid.Name = "cbServAtivGrid";
            this.cbServAtivGrid.DataPropertyName = "servico";
            this.cbServAtivGrid.Width = 230;
            this.cbServAtivGrid.HeaderText = "Serviço";
            // 
            // atividadeDataGridViewTextBoxColumn
            // 
            this.atividadeDataGridViewTextBoxColumn.Name = "atividadeDataGridViewTextBoxColumn";
            this.atividadeDataGridViewTextBoxColumn.DataPropertyName = "atividade";
            this.atividadeDataGridViewTextBoxColumn.Width = 90;
            this.atividadeDataGridViewTextBoxColumn.HeaderText = "Atividade";
            // 
            // valor_imposto
            // 
            this.valor_imposto.Name = "valor_imposto";
            this.valor_imposto.DataPropertyName = "valor_imposto";
            this.valor_imposto.Width = 80;
            this.valor_imposto.HeaderText = "Trib. federal %";
            // 
            // valor_municipal
            // 
            this.valor_municipal.Name = "valor_municipal";
            this.valor_municipal.DataPropertyName = "valor_municipal";
            this.valor_municipal.Width = 80;
            this.valor_municipal.HeaderText = "Trib. municipal %";
            // 
            // colExcluirAtivServ
            // 
            this.colExcluirAtivServ.Name = "colExcluirAtivServ";
            this.colExcluirAtivServ.Width = 25;
            this.colExcluirAtivServ.HeaderText = "Excluir";
            // 
            // groupBoxCustom6
            // 
            this.groupBoxCustom6.Location = new System.Drawing.Point(532, 328);
            this.groupBoxCustom6.Size = new System.Drawing.Size(500, 262);
            this.groupBoxCustom6.Name = "groupBoxCustom6";
            this.groupBoxCustom6.GroupTitle = "Regras dos impostos";
            this.groupBoxCustom6.Controls.Add(this.gridCondImpostos);
            this.groupBoxCustom6.Controls.Add(this.btnAddImposto);
            // 
            // gridCondImpostos
            // 
            this.gridCondImpostos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ordem,
            this.colIMposto,
            this.operador1DataGridViewTextBoxColumn,
            this.valor1DataGridViewTextBoxColumn,
            this.operador2DataGridViewTextBoxColumn,
            this.valor2DataGridViewTextBoxColumn,
            this.percentualDataGridViewTextBoxColumn,
            this.cod_servico,
            this.tipo_pessoa,
            this.tipo_empresa,
            this.colRemImp});
            this.gridCondImpostos.Location = new System.Drawing.Point(6, 24);
            this.gridCondImpostos.Size = new System.Drawing.Size(488, 202);
            this.gridCondImpostos.Name = "gridCondImpostos";
            this.gridCondImpostos.AutoGenerateColumns = false;
            this.gridCondImpostos.AllowUserToAddRows = false;
            this.gridCondImpostos.DataSource = this.bsImpostos;
            this.gridCondImpostos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCondImpostos_CellClick);
            this.gridCondImpostos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridCondImpostos_DataError);
            // 
            // btnAddImposto
            // 
            this.btnAddImposto.Location = new System.Drawing.Point(6, 230);
            this.btnAddImposto.Size = new System.Drawing.Size(100, 26);
            this.btnAddImposto.Name = "btnAddImposto";
            this.btnAddImposto.UseVisualStyleBackColor = true;
            this.btnAddImposto.Text = "Adicionar";
            this.btnAddImposto.Click += new System.EventHandler(this.btnAddImposto_Click);
            // 
            // ordem
            // 
            this.ordem.Name = "ordem";
            this.ordem.DataPropertyName = "ordem";
            this.ordem.Width = 45;
            this.ordem.HeaderText = "Ordem";
            // 
            // colIMposto
            // 
            this.colIMposto.Name = "colIMposto";
            this.colIMposto.DataPropertyName = "imposto";
            this.colIMposto.Width = 70;
            this.colIMposto.Items.AddRange(new object[] {
            "ISS",
            "IRRF",
            "INSS",
            "PIS",
            "COFINS",
            "CSLL"});
            this.colIMposto.HeaderText = "Imposto";
            // 
            // operador1DataGridViewTextBoxColumn
            // 
            this.operador1DataGridViewTextBoxColumn.Name = "operador1DataGridViewTextBoxColumn";
            this.operador1DataGridViewTextBoxColumn.DataPropertyName = "operador1";
            this.operador1DataGridViewTextBoxColumn.Width = 45;
            this.operador1DataGridViewTextBoxColumn.Items.AddRange(new object[] {
            ">",
            ">=",
            "<",
            "<=",
            "="});
            this.operador1DataGridViewTextBoxColumn.HeaderText = "Op. 1";
            // 
            // valor1DataGridViewTextBoxColumn
            // 
            this.valor1DataGridViewTextBoxColumn.Name = "valor1DataGridViewTextBoxColumn";
            this.valor1DataGridViewTextBoxColumn.DataPropertyName = "valor1";
            this.valor1DataGridViewTextBoxColumn.Width = 70;
            this.valor1DataGridViewTextBoxColumn.HeaderText = "Valor 1";
            // 
            // operador2DataGridViewTextBoxColumn
            // 
            this.operador2DataGridViewTextBoxColumn.Name = "operador2DataGridViewTextBoxColumn";
            this.operador2DataGridViewTextBoxColumn.DataPropertyName = "operador2";
            this.operador2DataGridViewTextBoxColumn.Width = 45;
            this.operador2DataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "-",
            "<",
            "<="});
            this.operador2DataGridViewTextBoxColumn.HeaderText = "Op. 2";
            // 
            // valor2DataGridViewTextBoxColumn
            // 
            this.valor2DataGridViewTextBoxColumn.Name = "valor2DataGridViewTextBoxColumn";
            this.valor2DataGridViewTextBoxColumn.DataPropertyName = "valor2";
            this.valor2DataGridViewTextBoxColumn.Width = 70;
            this.valor2DataGridViewTextBoxColumn.HeaderText = "Valor 2";
            // 
            // percentualDataGridViewTextBoxColumn
            // 
            this.percentualDataGridViewTextBoxColumn.Name = "percentualDataGridViewTextBoxColumn";
            this.percentualDataGridViewTextBoxColumn.DataPropertyName = "percentual";
            this.percentualDataGridViewTextBoxColumn.Width = 50;
            this.percentualDataGridViewTextBoxColumn.HeaderText = "%";
            // 
            // cod_servico
            // 
            this.cod_servico.Name = "cod_servico";
            this.cod_servico.DataPropertyName = "cod_servico";
            this.cod_servico.Width = 150;
            this.cod_servico.HeaderText = "Serviço";
            // 
            // tipo_pessoa
            // 
            this.tipo_pessoa.Name = "tipo_pessoa";
            this.tipo_pessoa.DataPropertyName = "tipo_pessoa";
            this.tipo_pessoa.Width = 100;
            this.tipo_pessoa.Items.AddRange(new object[] {
            "-",
            "Pessoa Física",
            "Pessoa Jurídica",
            "Produtor Rural"});
            this.tipo_pessoa.HeaderText = "Pessoa";
            // 
            // tipo_empresa
            // 
            this.tipo_empresa.Name = "tipo_empresa";
            this.tipo_empresa.DataPropertyName = "tipo_empresa";
            this.tipo_empresa.Width = 110;
            this.tipo_empresa.Items.AddRange(new object[] {
            "-",
            "NORMAL",
            "EPP",
            "MICRO",
            "SIMPLES NACIONAL"});
            this.tipo_empresa.HeaderText = "Regime";
            // 
            // colRemImp
            // 
            this.colRemImp.Name = "colRemImp";
            this.colRemImp.Width = 25;
            this.colRemImp.HeaderText = "Excluir";
            // 
            // gpObras
            // 
            this.gpObras.Location = new System.Drawing.Point(6, 596);
            this.gpObras.Size = new System.Drawing.Size(520, 170);
            this.gpObras.Name = "gpObras";
            this.gpObras.GroupTitle = "Obras / ART";
            this.gpObras.Controls.Add(this.gridObras);
            this.gpObras.Controls.Add(this.btnAddObras);
            // 
            // gridObras
            // 
            this.gridObras.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIDObras,
            this.codigoobraDataGridViewTextBoxColumn,
            this.codigoartDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn1,
            this.colRemObra});
            this.gridObras.Location = new System.Drawing.Point(6, 24);
            this.gridObras.Size = new System.Drawing.Size(508, 110);
            this.gridObras.Name = "gridObras";
            this.gridObras.AutoGenerateColumns = false;
            this.gridObras.AllowUserToAddRows = false;
            this.gridObras.DataSource = this.bsObras;
            this.gridObras.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridObras_CellClick);
            // 
            // btnAddObras
            // 
            this.btnAddObras.Location = new System.Drawing.Point(6, 138);
            this.btnAddObras.Size = new System.Drawing.Size(100, 26);
            this.btnAddObras.Name = "btnAddObras";
            this.btnAddObras.UseVisualStyleBackColor = true;
            this.btnAddObras.Text = "Adicionar";
            this.btnAddObras.Click += new System.EventHandler(this.btnAddObras_Click);
            // 
            // colIDObras
            // 
            this.colIDObras.Name = "colIDObras";
            this.colIDObras.DataPropertyName = "record_id";
            this.colIDObras.Width = 40;
            this.colIDObras.Visible = false;
            this.colIDObras.HeaderText = "record_id";
            // 
            // codigoobraDataGridViewTextBoxColumn
            // 
            this.codigoobraDataGridViewTextBoxColumn.Name = "codigoobraDataGridViewTextBoxColumn";
            this.codigoobraDataGridViewTextBoxColumn.DataPropertyName = "codigo_obra";
            this.codigoobraDataGridViewTextBoxColumn.Width = 100;
            this.codigoobraDataGridViewTextBoxColumn.HeaderText = "Obra";
            // 
            // codigoartDataGridViewTextBoxColumn
            // 
            this.codigoartDataGridViewTextBoxColumn.Name = "codigoartDataGridViewTextBoxColumn";
            this.codigoartDataGridViewTextBoxColumn.DataPropertyName = "codigo_art";
            this.codigoartDataGridViewTextBoxColumn.Width = 100;
            this.codigoartDataGridViewTextBoxColumn.HeaderText = "ART";
            // 
            // descricaoDataGridViewTextBoxColumn1
            // 
            this.descricaoDataGridViewTextBoxColumn1.Name = "descricaoDataGridViewTextBoxColumn1";
            this.descricaoDataGridViewTextBoxColumn1.DataPropertyName = "descricao";
            this.descricaoDataGridViewTextBoxColumn1.Width = 230;
            this.descricaoDataGridViewTextBoxColumn1.HeaderText = "Descrição";
            // 
            // colRemObra
            // 
            this.colRemObra.Name = "colRemObra";
            this.colRemObra.Width = 25;
            this.colRemObra.HeaderText = "Excluir";
            // 
            // groupBoxCustom7
            // 
            this.groupBoxCustom7.Location = new System.Drawing.Point(532, 596);
            this.groupBoxCustom7.Size = new System.Drawing.Size(500, 170);
            this.groupBoxCustom7.Name = "groupBoxCustom7";
            this.groupBoxCustom7.GroupTitle = "Serviços específicos";
            this.groupBoxCustom7.Controls.Add(this.gridEspServ);
            this.groupBoxCustom7.Controls.Add(this.btnAddEspProd);
            // 
            // gridEspServ
            // 
            this.gridEspServ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codigoDataGridViewTextBoxColumn,
            this.produtoDataGridViewTextBoxColumn,
            this.operadorDataGridViewTextBoxColumn,
            this.impostoDataGridViewTextBoxColumn,
            this.colRemServEsp});
            this.gridEspServ.Location = new System.Drawing.Point(6, 24);
            this.gridEspServ.Size = new System.Drawing.Size(488, 110);
            this.gridEspServ.Name = "gridEspServ";
            this.gridEspServ.AutoGenerateColumns = false;
            this.gridEspServ.AllowUserToAddRows = false;
            this.gridEspServ.DataSource = this.bsEspProd;
            this.gridEspServ.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEspServ_CellClick);
            this.gridEspServ.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridEspServ_DataError);
            // 
            // btnAddEspProd
            // 
            this.btnAddEspProd.Location = new System.Drawing.Point(6, 138);
            this.btnAddEspProd.Size = new System.Drawing.Size(100, 26);
            this.btnAddEspProd.Name = "btnAddEspProd";
            this.btnAddEspProd.UseVisualStyleBackColor = true;
            this.btnAddEspProd.Text = "Adicionar";
            this.btnAddEspProd.Click += new System.EventHandler(this.btnAddEspProd_Click);
            // 
            // codigoDataGridViewTextBoxColumn
            // 
            this.codigoDataGridViewTextBoxColumn.Name = "codigoDataGridViewTextBoxColumn";
            this.codigoDataGridViewTextBoxColumn.DataPropertyName = "codigo";
            this.codigoDataGridViewTextBoxColumn.Width = 70;
            this.codigoDataGridViewTextBoxColumn.ReadOnly = true;
            this.codigoDataGridViewTextBoxColumn.HeaderText = "Código";
            // 
            // produtoDataGridViewTextBoxColumn
            // 
            this.produtoDataGridViewTextBoxColumn.Name = "produtoDataGridViewTextBoxColumn";
            this.produtoDataGridViewTextBoxColumn.DataPropertyName = "produto";
            this.produtoDataGridViewTextBoxColumn.Width = 180;
            this.produtoDataGridViewTextBoxColumn.ReadOnly = true;
            this.produtoDataGridViewTextBoxColumn.HeaderText = "Serviço";
            // 
            // operadorDataGridViewTextBoxColumn
            // 
            this.operadorDataGridViewTextBoxColumn.Name = "operadorDataGridViewTextBoxColumn";
            this.operadorDataGridViewTextBoxColumn.DataPropertyName = "operador";
            this.operadorDataGridViewTextBoxColumn.Width = 45;
            this.operadorDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "+",
            "-"});
            this.operadorDataGridViewTextBoxColumn.HeaderText = "Op.";
            // 
            // impostoDataGridViewTextBoxColumn
            // 
            this.impostoDataGridViewTextBoxColumn.Name = "impostoDataGridViewTextBoxColumn";
            this.impostoDataGridViewTextBoxColumn.DataPropertyName = "imposto";
            this.impostoDataGridViewTextBoxColumn.Width = 110;
            this.impostoDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "",
            "Total Serviço",
            "ISS",
            "IRRF",
            "INSS",
            "PIS",
            "COFINS",
            "CSLL"});
            this.impostoDataGridViewTextBoxColumn.HeaderText = "Imposto";
            // 
            // colRemServEsp
            // 
            this.colRemServEsp.Name = "colRemServEsp";
            this.colRemServEsp.Width = 25;
            this.colRemServEsp.HeaderText = "Excluir";
            // 
            // btnSalvaConfig
            // 
            this.btnSalvaConfig.Location = new System.Drawing.Point(6, 772);
            this.btnSalvaConfig.Size = new System.Drawing.Size(180, 30);
            this.btnSalvaConfig.Name = "btnSalvaConfig";
            this.btnSalvaConfig.UseVisualStyleBackColor = true;
            this.btnSalvaConfig.Text = "Salvar configurações";
            this.btnSalvaConfig.Click += new System.EventHandler(this.btnSalvaConfig_Click);
            // 
            // tabInferior
            // 
            this.tabInferior.Name = "tabInferior";
            this.tabInferior.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabInferior.Controls.Add(this.tabErros);
            // 
            // tabErros
            // 
            this.tabErros.Name = "tabErros";
            this.tabErros.UseVisualStyleBackColor = true;
            this.tabErros.Text = "Erros(0)";
            this.tabErros.Controls.Add(this.gridErros);
            // 
            // gridErros
            // 
            this.gridErros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.linhaDataGridViewTextBoxColumn,
            this.colunaDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn,
            this.notaDataGridViewTextBoxColumn1,
            this.controle,
            this.tabSelected,
            this.tabSelected2});
            this.gridErros.Name = "gridErros";
            this.gridErros.AutoGenerateColumns = false;
            this.gridErros.AllowUserToAddRows = false;
            this.gridErros.AllowUserToDeleteRows = false;
            this.gridErros.ReadOnly = true;
            this.gridErros.DataSource = this.dtErrosXML;
            this.gridErros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridErros.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridErros_CellContentClick);
            this.gridErros.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridErros_CellDoubleClick);
            // 
            // linhaDataGridViewTextBoxColumn
            // 
            this.linhaDataGridViewTextBoxColumn.Name = "linhaDataGridViewTextBoxColumn";
            this.linhaDataGridViewTextBoxColumn.DataPropertyName = "linha";
            this.linhaDataGridViewTextBoxColumn.Width = 40;
            this.linhaDataGridViewTextBoxColumn.Visible = false;
            this.linhaDataGridViewTextBoxColumn.HeaderText = "Linha";
            // 
            // colunaDataGridViewTextBoxColumn
            // 
            this.colunaDataGridViewTextBoxColumn.Name = "colunaDataGridViewTextBoxColumn";
            this.colunaDataGridViewTextBoxColumn.DataPropertyName = "coluna";
            this.colunaDataGridViewTextBoxColumn.Width = 40;
            this.colunaDataGridViewTextBoxColumn.Visible = false;
            this.colunaDataGridViewTextBoxColumn.HeaderText = "Coluna";
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.DataPropertyName = "descricao";
            this.descricaoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Erro";
            // 
            // notaDataGridViewTextBoxColumn1
            // 
            this.notaDataGridViewTextBoxColumn1.Name = "notaDataGridViewTextBoxColumn1";
            this.notaDataGridViewTextBoxColumn1.DataPropertyName = "nota";
            this.notaDataGridViewTextBoxColumn1.Width = 60;
            this.notaDataGridViewTextBoxColumn1.Visible = false;
            this.notaDataGridViewTextBoxColumn1.HeaderText = "Nota";
            // 
            // controle
            // 
            this.controle.Name = "controle";
            this.controle.DataPropertyName = "controle";
            this.controle.Width = 40;
            this.controle.Visible = false;
            this.controle.HeaderText = "controle";
            // 
            // tabSelected
            // 
            this.tabSelected.Name = "tabSelected";
            this.tabSelected.DataPropertyName = "tabSelected";
            this.tabSelected.Width = 40;
            this.tabSelected.Visible = false;
            this.tabSelected.HeaderText = "tabSelected";
            // 
            // tabSelected2
            // 
            this.tabSelected2.Name = "tabSelected2";
            this.tabSelected2.DataPropertyName = "tabSelected2";
            this.tabSelected2.Width = 40;
            this.tabSelected2.Visible = false;
            this.tabSelected2.HeaderText = "tabSelected2";
            // 
            // PnPesquisas
            // 
            this.PnPesquisas.Location = new System.Drawing.Point(290, 3);
            this.PnPesquisas.Size = new System.Drawing.Size(650, 32);
            this.PnPesquisas.Name = "PnPesquisas";
            this.PnPesquisas.Controls.Add(this.label39);
            this.PnPesquisas.Controls.Add(this.txtPesqPedido);
            this.PnPesquisas.Controls.Add(this.picPedAnt);
            this.PnPesquisas.Controls.Add(this.picPedProx);
            this.PnPesquisas.Controls.Add(this.btnLocPedido);
            this.PnPesquisas.Controls.Add(this.label1);
            this.PnPesquisas.Controls.Add(this.txtPesqRPS);
            this.PnPesquisas.Controls.Add(this.picRPSAnt);
            this.PnPesquisas.Controls.Add(this.picRPSProx);
            this.PnPesquisas.Controls.Add(this.btnLocalizaRPS);
            this.PnPesquisas.Controls.Add(this.label143);
            this.PnPesquisas.Controls.Add(this.txtPesqNFs);
            this.PnPesquisas.Controls.Add(this.picNFSeAnt);
            this.PnPesquisas.Controls.Add(this.picNFSeProx);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 9);
            this.label39.Name = "label39";
            this.label39.AutoSize = true;
            this.label39.Text = "Pedido:";
            // 
            // txtPesqPedido
            // 
            this.txtPesqPedido.Location = new System.Drawing.Point(56, 5);
            this.txtPesqPedido.Size = new System.Drawing.Size(80, 20);
            this.txtPesqPedido.Name = "txtPesqPedido";
            this.txtPesqPedido.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesqPedido_PreviewKeyDown);
            // 
            // picPedAnt
            // 
            this.picPedAnt.Location = new System.Drawing.Point(140, 5);
            this.picPedAnt.Size = new System.Drawing.Size(20, 20);
            this.picPedAnt.Name = "picPedAnt";
            this.picPedAnt.Image = ((System.Drawing.Image)(resources.GetObject("picPedAnt.Image")));
            this.picPedAnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPedAnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPedAnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPedAnt.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // picPedProx
            // 
            this.picPedProx.Location = new System.Drawing.Point(162, 5);
            this.picPedProx.Size = new System.Drawing.Size(20, 20);
            this.picPedProx.Name = "picPedProx";
            this.picPedProx.Image = ((System.Drawing.Image)(resources.GetObject("picPedProx.Image")));
            this.picPedProx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPedProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPedProx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPedProx.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // btnLocPedido
            // 
            this.btnLocPedido.Location = new System.Drawing.Point(186, 4);
            this.btnLocPedido.Size = new System.Drawing.Size(30, 23);
            this.btnLocPedido.Name = "btnLocPedido";
            this.btnLocPedido.UseVisualStyleBackColor = true;
            this.btnLocPedido.Text = "...";
            this.btnLocPedido.Click += new System.EventHandler(this.btnLocPedido_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(238, 9);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "RPS:";
            // 
            // txtPesqRPS
            // 
            this.txtPesqRPS.Location = new System.Drawing.Point(286, 5);
            this.txtPesqRPS.Size = new System.Drawing.Size(80, 20);
            this.txtPesqRPS.Name = "txtPesqRPS";
            this.txtPesqRPS.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesqPedido_PreviewKeyDown);
            // 
            // picRPSAnt
            // 
            this.picRPSAnt.Location = new System.Drawing.Point(370, 5);
            this.picRPSAnt.Size = new System.Drawing.Size(20, 20);
            this.picRPSAnt.Name = "picRPSAnt";
            this.picRPSAnt.Image = ((System.Drawing.Image)(resources.GetObject("picRPSAnt.Image")));
            this.picRPSAnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRPSAnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRPSAnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRPSAnt.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // picRPSProx
            // 
            this.picRPSProx.Location = new System.Drawing.Point(392, 5);
            this.picRPSProx.Size = new System.Drawing.Size(20, 20);
            this.picRPSProx.Name = "picRPSProx";
            this.picRPSProx.Image = ((System.Drawing.Image)(resources.GetObject("picRPSProx.Image")));
            this.picRPSProx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRPSProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRPSProx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRPSProx.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // btnLocalizaRPS
            // 
            this.btnLocalizaRPS.Location = new System.Drawing.Point(416, 4);
            this.btnLocalizaRPS.Size = new System.Drawing.Size(30, 23);
            this.btnLocalizaRPS.Name = "btnLocalizaRPS";
            this.btnLocalizaRPS.UseVisualStyleBackColor = true;
            this.btnLocalizaRPS.Text = "...";
            this.btnLocalizaRPS.Click += new System.EventHandler(this.btnLocalizaRPS_Click);
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(468, 9);
            this.label143.Name = "label143";
            this.label143.AutoSize = true;
            this.label143.Text = "NFS-e:";
            // 
            // txtPesqNFs
            // 
            this.txtPesqNFs.Location = new System.Drawing.Point(516, 5);
            this.txtPesqNFs.Size = new System.Drawing.Size(80, 20);
            this.txtPesqNFs.Name = "txtPesqNFs";
            this.txtPesqNFs.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesqPedido_PreviewKeyDown);
            // 
            // picNFSeAnt
            // 
            this.picNFSeAnt.Location = new System.Drawing.Point(600, 5);
            this.picNFSeAnt.Size = new System.Drawing.Size(20, 20);
            this.picNFSeAnt.Name = "picNFSeAnt";
            this.picNFSeAnt.Image = ((System.Drawing.Image)(resources.GetObject("picNFSeAnt.Image")));
            this.picNFSeAnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNFSeAnt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNFSeAnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picNFSeAnt.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // picNFSeProx
            // 
            this.picNFSeProx.Location = new System.Drawing.Point(622, 5);
            this.picNFSeProx.Size = new System.Drawing.Size(20, 20);
            this.picNFSeProx.Name = "picNFSeProx";
            this.picNFSeProx.Image = ((System.Drawing.Image)(resources.GetObject("picNFSeProx.Image")));
            this.picNFSeProx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNFSeProx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNFSeProx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picNFSeProx.Click += new System.EventHandler(this.picPedAnt_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrNovo,
            this.tbrSalvarRPS,
            this.tbrEnviarRPS,
            this.tbrEstornarRPS,
            this.tbrCancelarRPS,
            this.tbrSubstituir,
            this.tbrImprimir,
            this.tbrBaixar,
            this.tbrImportar});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // tbrNovo
            // 
            this.tbrNovo.Name = "tbrNovo";
            this.tbrNovo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrNovo.Text = "Novo (F1)";
            this.tbrNovo.Click += new System.EventHandler(this.tbrNovo_Click);
            // 
            // tbrSalvarRPS
            // 
            this.tbrSalvarRPS.Name = "tbrSalvarRPS";
            this.tbrSalvarRPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrSalvarRPS.Text = "Gerar RPS (F10)";
            this.tbrSalvarRPS.Click += new System.EventHandler(this.tbrSalvarRPS_Click);
            // 
            // tbrEnviarRPS
            // 
            this.tbrEnviarRPS.Name = "tbrEnviarRPS";
            this.tbrEnviarRPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrEnviarRPS.Text = "Enviar";
            this.tbrEnviarRPS.Click += new System.EventHandler(this.tbrEnviarRPS_Click);
            // 
            // tbrEstornarRPS
            // 
            this.tbrEstornarRPS.Name = "tbrEstornarRPS";
            this.tbrEstornarRPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrEstornarRPS.Text = "Estornar";
            this.tbrEstornarRPS.Click += new System.EventHandler(this.tbrEstornarRPS_Click);
            // 
            // tbrCancelarRPS
            // 
            this.tbrCancelarRPS.Name = "tbrCancelarRPS";
            this.tbrCancelarRPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrCancelarRPS.Text = "Cancelar";
            this.tbrCancelarRPS.Click += new System.EventHandler(this.tbrCancelarRPS_Click);
            // 
            // tbrSubstituir
            // 
            this.tbrSubstituir.Name = "tbrSubstituir";
            this.tbrSubstituir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrSubstituir.Text = "Substituir";
            this.tbrSubstituir.Click += new System.EventHandler(this.tbrSubstituir_Click);
            // 
            // tbrImprimir
            // 
            this.tbrImprimir.Name = "tbrImprimir";
            this.tbrImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrImprimir.Text = "Imprimir";
            this.tbrImprimir.Click += new System.EventHandler(this.tbrImprimir_Click);
            // 
            // tbrBaixar
            // 
            this.tbrBaixar.Name = "tbrBaixar";
            this.tbrBaixar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrBaixar.Text = "Baixar";
            this.tbrBaixar.Click += new System.EventHandler(this.tbrBaixar_Click);
            // 
            // tbrImportar
            // 
            this.tbrImportar.Name = "tbrImportar";
            this.tbrImportar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbrImportar.Text = "Importar";
            this.tbrImportar.Click += new System.EventHandler(this.tbrImportar_Click);
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.Size = new System.Drawing.Size(1084, 38);
            this.painelGradiente_Controles.Name = "painelGradiente_Controles";
            this.painelGradiente_Controles.Dock = System.Windows.Forms.DockStyle.Top;
            this.painelGradiente_Controles.BackColor = System.Drawing.Color.LightSteelBlue;
            this.painelGradiente_Controles.Controls.Add(this.label_Controles);
            this.painelGradiente_Controles.Controls.Add(this.picCertificado);
            this.painelGradiente_Controles.Controls.Add(this.imgAtalhos);
            // 
            // label_Controles
            // 
            this.label_Controles.Location = new System.Drawing.Point(8, 10);
            this.label_Controles.Name = "label_Controles";
            this.label_Controles.AutoSize = true;
            this.label_Controles.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.label_Controles.ForeColor = System.Drawing.Color.Navy;
            this.label_Controles.Text = "GERAR NFS-e";
            // 
            // picCertificado
            // 
            this.picCertificado.Location = new System.Drawing.Point(1004, 3);
            this.picCertificado.Size = new System.Drawing.Size(32, 32);
            this.picCertificado.Name = "picCertificado";
            this.picCertificado.Image = ((System.Drawing.Image)(resources.GetObject("picCertificado.Image")));
            this.picCertificado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCertificado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCertificado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCertificado.Click += new System.EventHandler(this.picCertificado_Click);
            // 
            // imgAtalhos
            // 
            this.imgAtalhos.Location = new System.Drawing.Point(1044, 3);
            this.imgAtalhos.Size = new System.Drawing.Size(32, 32);
            this.imgAtalhos.Name = "imgAtalhos";
            this.imgAtalhos.Image = ((System.Drawing.Image)(resources.GetObject("imgAtalhos.Image")));
            this.imgAtalhos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgAtalhos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgAtalhos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgAtalhos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgAtalhos.Click += new System.EventHandler(this.imgAtalhos_Click);
            // 
            // Ns_04_00
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 720);
            this.KeyPreview = true;
            this.Text = "GERAR NFS-e";
            this.Controls.Add(this.pnCancelar);
            this.Controls.Add(this.pnInferior);
            this.Controls.Add(this.tabMae);
            this.Controls.Add(this.PnPesquisas);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.painelGradiente_Controles);
            this.Name = "Ns_04_00";
            ((System.ComponentModel.ISupportInitialize)(this.bsServicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinanceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsServAtividade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEspProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFinEsp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFecharCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFaturamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServAtividade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCondImpostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEspServ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridErros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPedAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPedProx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRPSAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRPSProx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFSeAnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNFSeProx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCertificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAtalhos)).EndInit();
            this.pnCancelar.ResumeLayout(false);
            this.pnCancelar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnInferior.ResumeLayout(false);
            this.pnInferior.PerformLayout();
            this.tabMae.ResumeLayout(false);
            this.tabMae.PerformLayout();
            this.tabRPS.ResumeLayout(false);
            this.tabRPS.PerformLayout();
            this.tabDanfe.ResumeLayout(false);
            this.tabDanfe.PerformLayout();
            this.tabXML.ResumeLayout(false);
            this.tabXML.PerformLayout();
            this.tabConfig.ResumeLayout(false);
            this.tabConfig.PerformLayout();
            this.pnFinanceiro.ResumeLayout(false);
            this.pnFinanceiro.PerformLayout();
            this.pnTopoFinanceiro.ResumeLayout(false);
            this.pnTopoFinanceiro.PerformLayout();
            this.pnTotalizadores.ResumeLayout(false);
            this.pnTotalizadores.PerformLayout();
            this.pnServicos.ResumeLayout(false);
            this.pnServicos.PerformLayout();
            this.pnTopoServicos.ResumeLayout(false);
            this.pnTopoServicos.PerformLayout();
            this.pnDadosTomador.ResumeLayout(false);
            this.pnDadosTomador.PerformLayout();
            this.pnEnderecoPrestacao.ResumeLayout(false);
            this.pnEnderecoPrestacao.PerformLayout();
            this.pnDadosGerais.ResumeLayout(false);
            this.pnDadosGerais.PerformLayout();
            this.pnEmitente.ResumeLayout(false);
            this.pnEmitente.PerformLayout();
            this.groupBoxCustom1.ResumeLayout(false);
            this.groupBoxCustom1.PerformLayout();
            this.groupBoxCustom2.ResumeLayout(false);
            this.groupBoxCustom2.PerformLayout();
            this.groupBoxCustom3.ResumeLayout(false);
            this.groupBoxCustom3.PerformLayout();
            this.groupBoxCustom4.ResumeLayout(false);
            this.groupBoxCustom4.PerformLayout();
            this.groupBoxCustom6.ResumeLayout(false);
            this.groupBoxCustom6.PerformLayout();
            this.gpObras.ResumeLayout(false);
            this.gpObras.PerformLayout();
            this.groupBoxCustom7.ResumeLayout(false);
            this.groupBoxCustom7.PerformLayout();
            this.tabInferior.ResumeLayout(false);
            this.tabInferior.PerformLayout();
            this.tabErros.ResumeLayout(false);
            this.tabErros.PerformLayout();
            this.PnPesquisas.ResumeLayout(false);
            this.PnPesquisas.PerformLayout();
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Shown += new System.EventHandler(this.Ns_04_00_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ns_04_00_FormClosing);
            this.Resize += new System.EventHandler(this.Ns_04_00_Resize);

        }

        #endregion
    }
}
