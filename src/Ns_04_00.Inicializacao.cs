/*
 * Sets up and starts the service-invoice entry form. The constructor builds the controls, picks
 * default combo entries, defines the in-memory columns of the service and financial tables and
 * checks the certificate. The Shown handler then runs five loaders on the UI thread. It changes
 * combo contents and field visibility according to the emitter city label and GeradorXML, and
 * calls MontaConfiguracoes and Novo. Last, it copies company parameters from dtParametros into
 * fields, inserting default database rows where a few are absent. A missing required parameter or
 * a failed lookup in that last stage is logged, reported and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net.Http;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mestre.classes;
using Newtonsoft.Json;
using System.Net.Mail;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Serialization;
using System.Collections.Generic;





namespace nota

{
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// Used for every query and insert in the Shown handler, with the company id concatenated
        /// into the SQL text.
        /// </summary>
        Mestre.classes.comandos_sql ConsultaSQL = new Mestre.classes.comandos_sql();
        /// <summary>
        /// Its relata_erros call records the form name, message, method name and stack trace when
        /// the Shown handler catches an error.
        /// </summary>
        sql_padrao1 SQLPadrao = new sql_padrao1();
        public nota.classes.monta_xml_rps_municipio monta_xml_municipio = new nota.classes.monta_xml_rps_municipio();
        busca_codigo_servico servicos_ = new busca_codigo_servico();
        public int tipo_busca_servico = 0;
        public int conta_duplicata = 0;
        /// <summary>
        /// Auxiliary number of the cash write-off account, read from campo_valor of parameter 26
        /// along with its name below.
        /// </summary>
        public int Conta_caixa = 0;
        /// <summary>
        /// Filled from campo_valor and conta of parameter 40, even though the error text for that
        /// item speaks of an invoice sequence.
        /// </summary>
        public int Conta_Debito_vendas = 0;
        /// <summary>
        /// Filled from parameter 71. When that parameter holds 0, the handler repoints it to
        /// account 5998 in the database and the text box, but this field keeps the 0 it read.
        /// </summary>
        public int Conta_Credito_vendas = 0;
        public string Nome_conta_caixa = "";
        public string Nome_Conta_Debito = "";
       
        public string protocolo = "";
        public string recibo = "";
        public string nbs_padrao = "";
        public string nome_conta_creditoVendas = "";
        public string unidade_padrao = "UN";
        public string cod_unidade_padrao = "3";
      

        public int tomador_id = 0;
        public int numero_RPS = 99999;
        public int caixa_id = 0;
        public int uso_master = 12;
        /// <summary>
        /// Set from campo_valor of parameter 52. The handler treats 1 as production and 2 as
        /// homologation; any other value only changes the caption, which then reads incorrect
        /// environment.
        /// </summary>
        public int ambiente_nfse = 0;
        /// <summary>
        /// Read once from the application settings when the form is created. Every query in the
        /// Shown handler filters or inserts with this company id.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        public bool nota_cancelada = false;
        public bool nota_estornada = false;
        public bool nota_fechada = false;
        public bool possui_nota = false;
        /// <summary>
        /// Set from the status column of parameter 7.
        /// </summary>
        public bool armazena_arquivosXML = false;
        /// <summary>
        /// True only when campo_string of parameter 58 is not empty. ConfigEmail holds that same
        /// string split on '|'.
        /// </summary>
        public bool empresa_possui_email_config = false;
        /// <summary>
        /// The Shown handler reads inscricao_municipal from its first row, so the table must hold
        /// at least one row by then, or the lookup throws and the form closes.
        /// </summary>
        public DataTable dtEmitente = new DataTable();
        public string descricao_especifica = "";
        public string XMLGerado = "";
        public string nome_certificado = "";
        DateTime vencimento_certificado = DateTime.Now;
        bool rps_fechado = false;
        public DataRow drTomador = null; //Passar o datarow do tomador para não necessitar realizar a busca topo instante 
        public DataTable dtPedido = new DataTable();
        public DataTable dtPedidoItem = new DataTable();
        public DataTable dtCaixaMovimento = new DataTable();
        /// <summary>
        /// Gets a copy of dtParametrosFinanceirosEspecificos right after the seven CriaConta calls,
        /// in either branch of the specific-financial setup.
        /// </summary>
        public DataTable dtParEspBk = new DataTable();
        public DataTable dtImp = new DataTable();
        public DataTable dtCidade = new DataTable();
        public string codigo_municipio_servico_prestado = "";
        public string codigo_municipio_incidencia = "";
        /// <summary>
        /// When true, the Shown handler ends by loading an RPS with the order number taken from
        /// txtPedido on the other screen.
        /// </summary>
        public bool pedido_externo = false;
        public bool limpando_dados = false;

        int plano_pagto_cliente = 0;
        DataTable dtConfig = new DataTable();

        /// <summary>
        /// Read in the Shown handler after the loaders run. The values 5, 9, 12 and 13 change which
        /// cancellation reasons, incidence fields and address panel are shown.
        /// </summary>
        public int GeradorXML = 1; //1 = Padrão _ 2 = Modelo Joao da boa vista _ 3 = Modelo São jose do Rio Preto _ 4 - nfse Gande //6 - São Carlos;5 estrela do norte
        public string inscricao_estadual = "";  //Fortaleza
        public string inscricao_municipal_prestador = "";

        //variaveis NOVAS NFSE 98
        
        public double valor_aprox_tributos = 0;//Carrega tributos sobre a nota
        public decimal base_iss = 0;
        public decimal base_irrf = 0;
        public decimal base_pis = 0;
        public decimal base_cofins = 0;
        public decimal base_csll = 0;
        public decimal base_inss = 0;



        public string loginSistema = ""; //utilizado na 109 e 118 - SÃo Joao da boa vista e sao carlos.

        public nota.wsNFSeItirapina.Sdt_ProcessarpsIn WsNFSeItirapina = new nota.wsNFSeItirapina.Sdt_ProcessarpsIn();
        public nota.wsSimplissNFSe.GerarNovaNfseEnvio dadosNFSimpliss = new nota.wsSimplissNFSe.GerarNovaNfseEnvio();
        public nota.wsSimplissNFSe.tcIdentificacaoPrestador idPrestadorSimpliss = new nota.wsSimplissNFSe.tcIdentificacaoPrestador();
        public bool modo_transmissao_pweb = false;
        /// <summary>
        /// Set from the status of parameter 112. If that parameter is absent, the Shown handler
        /// inserts it with status true and sets this field to true.
        /// </summary>
        public bool temCaixa = false;
        estorno estorno_ = null;
        Mestre.classes.comandos_sql ConsultaProv = new Mestre.classes.comandos_sql();
        private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Creates the controls first, because every later line in this constructor touches a
        /// designer control. It sizes and centres the form against the main window and defines the
        /// table columns before the Shown handler loads data.
        /// </summary>
        public Ns_04_00()
        {
            InitializeComponent();

            // Keeps this instance in ns_04_00. The Shown handler calls CarregarRPS through that
            // reference when the order comes from another screen.
            ns_04_00 = this;
           
            ns_04_20 = new Ns_04_20();


            txtCodServicoPadrao.Tag = 0;
             

            // Makes the form 100 pixels shorter than the main window. It then centres it
            // horizontally: with a main window 1200 wide and this form 800 wide, Left = 600 - 400
            // = 200.
            Height = Mestre.Ge_00_00.mestre.Height - 100;
            Left = (Mestre.Ge_00_00.mestre.Width / 2) - (Width / 2);
            // Index 0 is selected on each combo, so every one of them needs at least one designer
            // item here. The Shown handler may later clear and refill some of them.
            cbOpcaoSimples.SelectedIndex = 0;
            cbOperacao.SelectedIndex = 0;
            cbTributacao.SelectedIndex = 0;
            cbTipo.SelectedIndex = 0;
            cbIncentivador.SelectedIndex = 0;

            cbTribPadrao.SelectedIndex = 0;
            cbOperacaoPadrao.SelectedIndex = 0;
            cbIncentivadorPadrao.SelectedIndex = 0;
            cbTipoPadrao.SelectedIndex = 0;
            cbIssRetPadrao.SelectedIndex = 0;
            cbOpcSimplesPadrao.SelectedIndex = 0;

            foreach (Control control in pnTotalizadores.Controls)
            {
                try
                {
                   
                }
                catch { }
            }
           
            // The columns are cleared first so the list below defines the whole schema of
            // dtServicos.
            dtServicos.Columns.Clear();
            // record_id counts down from -1, so added rows get -1, -2, -3 and so on. These keys
            // stay apart from positive ids.
            dtServicos.Columns.Add("record_id", typeof(Int64)); dtServicos.Columns[0].AutoIncrement = true; dtServicos.Columns[0].AutoIncrementSeed = -1; dtServicos.Columns[0].AutoIncrementStep = -1;
            dtServicos.Columns.Add("codigo_servico", typeof(string));
            dtServicos.Columns.Add("tipo_produto", typeof(int));
            dtServicos.Columns.Add("produto", typeof(string));
            dtServicos.Columns.Add("quantidade", typeof(double));
            dtServicos.Columns.Add("valor", typeof(double));
            dtServicos.Columns.Add("estoque_id", typeof(int));
            dtServicos.Columns.Add("unidade", typeof(string));
            dtServicos.Columns.Add("unidade_nro", typeof(int));
            dtServicos.Columns.Add("nbs", typeof(string));
            dtServicos.Columns.Add("operador", typeof(string));

            // These columns are added without clearing, so dtFinanceiro must not already have a
            // column with any of these names, or Add throws.
            dtFinanceiro.Columns.Add("banco", typeof(string));
            dtFinanceiro.Columns.Add("agencia", typeof(string));
            dtFinanceiro.Columns.Add("conta", typeof(string));
            dtFinanceiro.Columns.Add("cheque", typeof(string));
            dtFinanceiro.Columns.Add("tipo", typeof(Int32));
            dtFinanceiro.Columns.Add("tipo_string", typeof(string));
            dtFinanceiro.Columns.Add("caixa_id", typeof(Int32));
            dtFinanceiro.Columns.Add("empresa_id", typeof(Int32));
            dtFinanceiro.Columns.Add("pedido", typeof(Int32));
            dtFinanceiro.Columns.Add("uso", typeof(Int32));
            dtFinanceiro.Columns.Add("parcelas", typeof(short));
            dtFinanceiro.Columns.Add("diversos_id", typeof(Int32));
            dtFinanceiro.Columns.Add("historico", typeof(Int32));
            dtFinanceiro.Columns.Add("hora", typeof(string));
            dtFinanceiro.Columns.Add("nota", typeof(Int32));
            dtFinanceiro.Columns.Add("cupom", typeof(Int32));
            dtFinanceiro.Columns.Add("convenio_id", typeof(Int32));
            dtFinanceiro.Columns.Add("data", typeof(DateTime));
            dtFinanceiro.Columns.Add("status", typeof(bool));
            dtFinanceiro.Columns.Add("numero", typeof(long));
            dtFinanceiro.Columns.Add("nrocomum", typeof(long));
            dtFinanceiro.Columns.Add("titulo", typeof(long));
            dtFinanceiro.Columns.Add("modelo_nota", typeof(short));

            // Adds a valor_municipal column to dtServAtividade on top of whatever columns it
            // already has.
            dtServAtividade.Columns.Add("valor_municipal", typeof(double));


            gridFaturamento.Dock = DockStyle.Fill;
            // Runs last, once all controls and tables exist.
            VerificaCertificado();
             
        }

        private void Ns_04_00_Shown(object sender, EventArgs e)

        {

            // Routing the tasks through the synchronization context of the calling thread makes
            // all five loaders run on the UI thread, so they can touch controls. Parallel.Invoke
            // returns only when all five have finished, but it does not fix their order.
            ParallelOptions opcoes = new ParallelOptions();
            opcoes.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            Parallel.Invoke(opcoes,
                new Action(CarregarDadosEmitente),
                new Action(CarregarConfiguracoes),
                new Action(carrega_servicos),
                new Action(VerificaParametros),
                new Action(CarregaContaDuplicata)
            );
            

           

            //MONTA COMBOS ESPECIFICOS DE CADA PREFEITURA
            List<string> opcao = new List<string>();
            // Created before the switch and filled only by the city cases that use it, so each
            // case starts with empty lists.
            List<string> iss_retido = new List<string>();
            // Picks the first designer reason. For GeradorXML 13 the list is replaced and the
            // selection is set again below.
            cbTipoCancelamento.SelectedIndex = 0;

            // The match is exact and case-sensitive against the label text the loaders leave
            // behind. A city not listed keeps the designer items and visibility.
            switch (lblCidadeEmitente.Text)
            {
                case "SAO PAULO":
                    
                    List<string> operacao = new List<string>();

                    operacao.Add("T - Tributado em São Paulo");
                    operacao.Add("F - Tributado Fora de São Paulo");
                    operacao.Add("A - Tributado em São Paulo, porém Isento");
                    operacao.Add("B - Tributado Fora de São Paulo,porém Isento");
                    operacao.Add("M - Tributado em São Paulo,porém Imune");
                    operacao.Add("N - Tributado Fora de São Paulo,porém Imune");
                    operacao.Add("X - Tributado em São Paulo,porém Exigibilidade Suspensa");
                    operacao.Add("V - Tributado Fora de São Paulo,porém Exigibilidade Suspensa");
                    operacao.Add("P - Exportação de Serviços");
                    
                    
                    
                    // Clearing a combo's items also drops its selection, so the index 0 chosen in
                    // the constructor no longer holds for this combo and the others refilled
                    // below.
                    cbOperacao.Items.Clear();
                    cbOperacao.Items.AddRange(operacao.ToArray());

                    cbOperacaoPadrao.Items.Clear();
                    cbOperacaoPadrao.Items.AddRange(operacao.ToArray());
                    // The three RPS kinds are loaded into both the per-note combo and the default
                    // combo, in the same order, so an index means the same thing in each.
                    List<string> tipo = new List<string>();

                    //RPS = Recibo Provisório de Serviços
                    
                    //RPS-M = Recibo Provisório de Serviços proveniente de Nota Fiscal Conjugada(Mista);

                    //RPS-C = Cupom


                    tipo.Add("RPS = Recibo Provisório de Serviços");
                    tipo.Add("RPS-M = Recibo Provisório de Serviços proveniente de Nota Fiscal Conjugada(Mista)");
                    tipo.Add("RPS-C = Cupom");

                    cbTipo.Items.Clear();
                    cbTipo.Items.AddRange(tipo.ToArray());
                    cbTipoPadrao.Items.Clear();
                    cbTipoPadrao.Items.AddRange(tipo.ToArray());

                    cbOpcaoSimples.Items.Clear();
                   
                    opcao.Add("0 - Não optante pelo Simples Federal nem Municipal");
                    opcao.Add("1 - Optante pelo Simples Federal(Alíquota de 1, 0 %)");
                    opcao.Add("2 - Optante pelo Simples Federal(Alíquota de 0, 5 %)");
                    opcao.Add("3 - Optante pelo Simples Municipal.");
                    opcao.Add("4 - Optante pelo SimplesNacional.");
                    cbOpcaoSimples.DropDownWidth = 400;
                    cbOpcSimplesPadrao.DropDownWidth = 400;
                    cbOpcaoSimples.Items.AddRange(opcao.ToArray());

                    cbOpcSimplesPadrao.Items.Clear();
                    cbOpcSimplesPadrao.Items.AddRange(opcao.ToArray());
                    // For São Paulo, the cultural-incentive, discount, other-retention and ART
                    // fields are hidden, and so is the ART grid column.
                    label_incentivador_cultural.Visible = false;
                    cbIncentivador.Visible = false;

                    label15.Visible = false;
                    cbIncentivadorPadrao.Visible = false;
                    label_desc_incondicionado.Visible = false;
                    txtDescIncondicionado.Visible = false;
                    label_des_condicionado.Visible = false;
                    txtDescCondicionado.Visible = false;

                    label_outras_retencoes.Visible = false;
                    txtOutrasRetencoes.Visible = false;
                    label5.Visible = false;
                    txtCodigoArt.Visible = false;
                    codigoartDataGridViewTextBoxColumn.Visible = false;
                    break;
                case "SAO JOAO DA BOA VISTA":
                    // These two cities need an extra credential. São Carlos shows the same text
                    // box but relabels it as a token.
                    lblSenhaLogin.Visible = true;
                    txtLoginSistema.Visible = true;
                    break;
                case "SAO CARLOS":
                    lblSenhaLogin.Visible = true;
                    lblSenhaLogin.Text = "TOKEN";
                    txtLoginSistema.Visible = true;
                    break;
                case "LEME":
                    


                    // The Leme case replaces the Simples choices with letter codes. It also
                    // replaces the ISS-retained lists in both combos, and shows the text-file
                    // option and the login field.
                    cbOpcaoSimples.Items.Clear();
                   
                    opcao.Add("C - Simples Nacional Caixa");
                    opcao.Add("S - Simples Nacional");
                    opcao.Add("V - Variável");
                    opcao.Add("M - MEI");
                    opcao.Add("L - Especial");
                    cbOpcaoSimples.DropDownWidth = 400;
                    cbOpcSimplesPadrao.DropDownWidth = 400;
                    cbOpcaoSimples.Items.AddRange(opcao.ToArray());

                    cbOpcSimplesPadrao.Items.Clear();
                    cbOpcSimplesPadrao.Items.AddRange(opcao.ToArray());

                    cbISSRetido.Items.Clear();
                    cbIssRetPadrao.Items.Clear();
                    iss_retido.Add("N – Não Retido");
                    iss_retido.Add("S – Retido Dentro do Município");
                    iss_retido.Add("F – Retido Fora do Município");
                    iss_retido.Add("D – Devido fora do Município – Não Retido");
                    iss_retido.Add("I – Sem Incidência do ISS");
                    cbIssRetPadrao.Items.AddRange(iss_retido.ToArray());
                    cbISSRetido.Items.AddRange(iss_retido.ToArray());
                    ckEnviaArqTxt.Visible = true;
                    txtLoginSistema.Visible = true;
                    lblSenhaLogin.Visible = true;

                    break;
                case "SANTANA DE PARNAIBA":
                    ckEnviaArqTxt.Visible = true;
                    break;
                case "PORTO BELO":
                    lblSenhaLogin.Visible = true;
                    txtLoginSistema.Visible = true;
                     
                    List<string> operacao_PB = new List<string>();


                    // The Porto Belo list starts with code 1 and then code 0, so item index 0
                    // stands for code 1. Any code taken from the list must come from the text, not
                    // from the index.
                    operacao_PB.Add("1 - Tributação no município do Prestador");
                    operacao_PB.Add("0 - Tributação no local da prestação do serviço");

                    cbOperacao.Items.Clear();
                    cbOperacaoPadrao.Items.Clear();
                    cbOperacao.Items.AddRange(operacao_PB.ToArray());
                    cbOperacaoPadrao.Items.AddRange(operacao_PB.ToArray());


                    cbTributacao.Items.Clear();
                    cbTribPadrao.Items.Clear();
                    List<string> trib = new List<string>();


                    trib.Add("0 - Tributada Integralmente(TI)");
                    trib.Add("1 - Tributada Integralmente com ISSRF(TIRF):");
                    trib.Add("2 - Tributada Integralmente e sujeita à Substituição Tributária(TIST)");
                    trib.Add("3 - Tributada com redução da base de cálculo(TRBC)");
                    trib.Add("4 - Tributada com redução da base de cálculo com ISSRF(TRBCRF)");
                    trib.Add("5 - Tributada com redução da base de cálculo e sujeita à Substituição Tributária(TRBCST)");
                    trib.Add("6 - Isenta(ISE)");
                    trib.Add("7 - Imune(IMU)");
                    trib.Add("8 - Não Tributada - ISS regime Fixo(NTIFix)");
                    trib.Add("9 - Não Tributada - ISS regime Estimativa(NTIEs)");
                    trib.Add("10 - Não Tributada - ISS Construção Civil recolhido antecipadamente(NTICc)");
                    // Two entries carry the same description under different codes, 10 and 15.
                    trib.Add("15 - Não Tributada - ISS Construção Civil recolhido antecipadamente(NTICc)");

                    cbTributacao.Items.AddRange(trib.ToArray());
                    cbTribPadrao.Items.AddRange(trib.ToArray());
                    
                    break;
            }

            // For generator 13 the cancellation reasons are replaced with five numbered reasons,
            // and the first one is selected again.
            if (GeradorXML == 13)
            {
                cbTipoCancelamento.Items.Clear();

              
                List<string> erro_mg = new List<string>();
                erro_mg.Add("1 - Erro na emissão");
                erro_mg.Add("2 – Serviço não prestado");
                erro_mg.Add("3 – Erro de assinatura");
                erro_mg.Add("4 – Duplicidade da nota");
                erro_mg.Add("5 – Erro de processamento");

                cbTipoCancelamento.Items.AddRange(erro_mg.ToArray());
                cbTipoCancelamento.SelectedIndex = 0;


            }
            // The incidence UF and city inputs, with their labels, are shown only for generators 5
            // and 12 and hidden for every other value.
            if (GeradorXML == 5 || GeradorXML == 12)
            {
                cbUFInc.Visible = true;
                cbCidadeInc.Visible = true;
                label54.Visible = true;
                label53.Visible = true;

               }
            else
            {
                cbUFInc.Visible = false;
                cbCidadeInc.Visible = false;
                label54.Visible = false;
                label53.Visible = false;
             }

            // For generators 9 and 12 the service-address panel is shown and the tomador panel
            // grows to 200. Otherwise the panel is hidden and the tomador panel goes back to 114.
            if (GeradorXML == 9 || GeradorXML == 12)
            {
                pnEnderecoPrestacao.Visible = true;
                pnDadosTomador.Height = 200;
             }
            else
            {
                pnEnderecoPrestacao.Visible = false;
                pnDadosTomador.Height = 114;
            }

            // For generator 12 the substitute button is hidden and the cancellation type combo is
            // shown. txtCancelar becomes read-only, so the reason can only be picked from the
            // combo.
            if (GeradorXML == 12)
            {
                tbrSubstituir.Visible = false;
                cbTipoCancelamento.Visible = true;
                txtCancelar.ReadOnly = true;
            }
           




            // Runs after all the combo lists are final, so anything it selects by index refers to
            // the city-specific items.
            MontaConfiguracoes();
            Novo();
            // With no certificate saved in the settings, a warning tooltip appears on the
            // certificate picture for 5 seconds. Otherwise the tooltip shows the saved certificate
            // value.
            if (String.IsNullOrEmpty(Mestre.Properties.Settings.Default.certificado_nfe))
            {

                toolTip1.SetToolTip(picCertificado, "Nenhum certificado selecionado !!!");
                toolTip1.Show("Nenhum certificado selecionado !!!", picCertificado, 5000);
            }
            else
            {
                toolTip1.SetToolTip(picCertificado, Mestre.Properties.Settings.Default.certificado_nfe);
            }
            // Every throw in this block jumps to the catch at its end, which logs the error, shows
            // it and closes the form. Any step after the failing one is skipped.
            try
            {


                DataRow[] rss = dtParametros.Select("item = 2");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 2 - SALVA ARQUIVO XML DA NFE-SERVIÇO");

                // Only the first ';' segment of campo_string is used, split on '|'. With 13
                // values, positions 0 to 6 are account auxiliaries for IMPOSTOS, ISS, IRRF, INSS,
                // PIS, COFINS and CSLL. Positions 7 to 12 are diversos ids for ISS through CSLL.
                string[] diversosStr = rss[0]["campo_string"].ToString().Split(';');
                string[] vals = diversosStr[0].Split('|');

                if (ckFinanceiroEspecifico.Checked == true)
                {
                    // Take "10|11|12|13|14|15|16|1|2|3|4|5|6" as an example: ISS gets account 11
                    // and diversos row 1, and CSLL gets account 16 and diversos row 6. Any other
                    // count falls back to parameter 71 for IMPOSTOS alone.
                    if (vals.Length == 13)
                    {
                        DataTable dtCont = new DataTable();
                        // Every value goes through Convert.ToInt64 before it enters the IN list,
                        // so a non-numeric value throws a FormatException here and the form
                        // closes.
                        dtCont.Merge(ConsultaSQL.RetornaDataSet("Select auxiliar, descricao from contas where auxiliar in(" + String.Join(",", Array.ConvertAll(vals, v => Convert.ToInt64(v))) + ") and empresa_id = " + Empresa).Tables[0], true, MissingSchemaAction.Add);
                        string Ids = Convert.ToInt64(vals[7]) + "," + Convert.ToInt64(vals[8]) + "," + Convert.ToInt64(vals[9]) + "," + Convert.ToInt64(vals[10]) + "," + Convert.ToInt64(vals[11]) + "," + Convert.ToInt64(vals[12]);

                        DataTable dtDiver = new DataTable();
                        dtDiver.Merge(ConsultaSQL.RetornaDataSet("SELECT * from diversos WHERE record_id in(" + Ids + ")").Tables[0], true, MissingSchemaAction.Add);

                        // Each lookup takes element [0] of a Select result. If an account or
                        // diversos row is not found, the index throws and the outer catch closes
                        // the form.
                        CriaConta("IMPOSTOS", Convert.ToInt32(vals[0]), dtCont.Select("auxiliar = " + vals[0])[0]["descricao"].ToString(), 0, "");
                        CriaConta("ISS", Convert.ToInt32(vals[1]), dtCont.Select("auxiliar = " + vals[1])[0]["descricao"].ToString(), Convert.ToInt32(vals[7]), dtDiver.Select("record_id = " + vals[7])[0]["nome"].ToString());
                        CriaConta("IRRF", Convert.ToInt32(vals[2]), dtCont.Select("auxiliar = " + vals[2])[0]["descricao"].ToString(), Convert.ToInt32(vals[8]), dtDiver.Select("record_id = " + vals[8])[0]["nome"].ToString());
                        CriaConta("INSS", Convert.ToInt32(vals[3]), dtCont.Select("auxiliar = " + vals[3])[0]["descricao"].ToString(), Convert.ToInt32(vals[9]), dtDiver.Select("record_id = " + vals[9])[0]["nome"].ToString());
                        CriaConta("PIS", Convert.ToInt32(vals[4]), dtCont.Select("auxiliar = " + vals[4])[0]["descricao"].ToString(), Convert.ToInt32(vals[10]), dtDiver.Select("record_id = " + vals[10])[0]["nome"].ToString());
                        CriaConta("COFINS", Convert.ToInt32(vals[5]), dtCont.Select("auxiliar = " + vals[5])[0]["descricao"].ToString(), Convert.ToInt32(vals[11]), dtDiver.Select("record_id = " + vals[11])[0]["nome"].ToString());
                        CriaConta("CSLL", Convert.ToInt32(vals[6]), dtCont.Select("auxiliar = " + vals[6])[0]["descricao"].ToString(), Convert.ToInt32(vals[12]), dtDiver.Select("record_id = " + vals[12])[0]["nome"].ToString());
                        dtParEspBk.Merge(dtParametrosFinanceirosEspecificos, true, MissingSchemaAction.Add);
                    }
                    else
                    {
                        // In this fallback only IMPOSTOS gets a real account, taken from parameter
                        // 71. The six tax lines are created with account 0 and no diversos row.
                        DataRow[] rssP = dtParametros.Select("item = 71");
                        if (rssP.Length == 0) throw new Exception("Falta o parâmetro 71 - CONTA PADRÃO NOTA DE SERVIÇO (VALOR)");

                        CriaConta("IMPOSTOS", Convert.ToInt32(rssP[0]["campo_valor"]), rssP[0]["conta"].ToString(), 0 , "");
                        CriaConta("ISS", 0, "", 0, "");
                        CriaConta("IRRF", 0, "", 0, "");
                        CriaConta("INSS", 0, "", 0, "");
                        CriaConta("PIS", 0, "", 0, "");
                        CriaConta("COFINS", 0, "", 0, "");
                        CriaConta("CSLL", 0, "", 0, "");
                        dtParEspBk.Merge(dtParametrosFinanceirosEspecificos, true, MissingSchemaAction.Add);
                    }
                }
                else
                {
                    // Without specific financial handling, the option to show the accounting
                    // account is hidden.
                    rbMostraContaContabil.Visible = false;
                }

                rss = dtParametros.Select("item = 7");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 7 - SALVA ARQUIVO XML DA NFE-SERVIÇO");
                armazena_arquivosXML = Convert.ToBoolean(rss[0]["status"]);

                rss = dtParametros.Select("item = 26");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 26 - CONTA DE BAIXA CAIXA");
                Conta_caixa = Convert.ToInt32(rss[0]["Campo_valor"]);
                Nome_conta_caixa = rss[0]["conta"].ToString();
                 

                rss = dtParametros.Select("item = 39");
                // Parameters 39, 48, 50 and 54 are only checked for existence here; none of their
                // values is read.
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 39 - SEQUÊNCIA DA NOTA FISCAL ELETRONICA (VALOR)");

                rss = dtParametros.Select("item = 40");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 40 - SEQUÊNCIA DA NOTA FISCAL ELETRONICA (VALOR)");

                Conta_Debito_vendas = Convert.ToInt32(rss[0]["Campo_valor"]);
                Nome_Conta_Debito = rss[0]["conta"].ToString();

                rss = dtParametros.Select("item = 48");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 48 - LOGOTIPO DA EMPRESA");
                
                rss = dtParametros.Select("item = 50");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 50 - SEQUÊNCIA DO LOTE DE NFS-E");
                
                rss = dtParametros.Select("item = 52");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 52 - AMBIENTE DE ENVIO DA NFS-e");
                ambiente_nfse = Convert.ToInt32(rss[0]["campo_valor"]);
                // Only the caption changes with the environment value. An unexpected value is
                // still kept in ambiente_nfse.
                if (ambiente_nfse == 1)
                    label_Controles.Text = "GERAR NFS-e(PRODUÇÃO)";
                else if (ambiente_nfse == 2)
                    label_Controles.Text = "GERAR NFS-e(HOMOLOGAÇÃO)";
                else label_Controles.Text = "GERAR NFS-e(AMBIENTE INCORRETO)";


                rss = dtParametros.Select("item = 54");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 54 - SEQUÊNCIA DE NOTA FATURA");

                
                rss = dtParametros.Select("item = 58");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 58 - CONFIGURAÇÃO DO EMAIL DA EMPRESA");
                // Split on '|' whatever its content. An empty string still gives a one-element
                // array, so the flag below is the real test for a configured e-mail.
                ConfigEmail = rss[0]["campo_string"].ToString().Split('|');
                empresa_possui_email_config = !Convert.ToBoolean(String.IsNullOrEmpty(rss[0]["campo_string"].ToString()));

                

                
                rss = dtParametros.Select("item = 71");
                if (rss.Length == 0) throw new Exception("Falta o parâmetro 71 - CONTA PADRÃO NOTA DE SERVIÇO (VALOR)");
                Conta_Credito_vendas = Convert.ToInt32(rss[0]["Campo_valor"]);
                Nome_Conta_Credito = rss[0]["conta"].ToString();
                // Shows the credit account in the text box before the 0 check below may replace it
                // with 5998.
                txtAuxContabil.Text = Conta_Credito_vendas.ToString();

                if (String.IsNullOrEmpty(Conta_Credito_vendas.ToString()))
                    throw new Exception("A conta com auxiliar " + Conta_Credito_vendas.ToString() + " não foi localizada ou a descrição da conta está em branco! Se a conta foi removida, crie novamente e altere nas configurações do sistema.");
                long nc = 0;
                string vSql;


                if (rss.Length == 0)
                {
                    DataTable cont = ConsultaSQL.RetornaDataSet("SELECT record_id FROM plano WHERE descricao = 'PLANO CONTAS' AND empresa_id = " + Empresa).Tables[0];

                    if (cont.Rows.Count > 0)
                    {
                        DataTable dtConsultaPlano = ConsultaSQL.RetornaDataSet("SELECT auxiliar,descricao FROM contas WHERE empresa_id = " + Empresa + " and auxiliar = 5998").Tables[0];

                        if(dtConsultaPlano.Rows.Count == 0)
                        {
                            vSql = "INSERT INTO contas(empresa_id, descricao, auxiliar, filho, sub_conta, tipo, " +
                                      "titulos, situacao, grupo, contabil, financeiro, padrao) VALUES(" + Empresa + ", " +
                                      "'RECEITA C/ NFSE',5998, " + cont.Rows[0]["record_id"].ToString() + ", false, 11, false, " +
                                      "3, 4, false, false, false )";
                            nc = (ConsultaSQL.RetornaUpdate(vSql));
                        }

                        
                        vSql = "INSERT INTO empresa_parametro(empresa_id, item, campo_valor) VALUES(" + Empresa + ", 71, 5998)";
                        nc = (ConsultaSQL.RetornaUpdate(vSql));
                        txtAuxContabil.Text = "5998";

                  
                    }
                    else
                    {
                        MessageBox.Show("Plano de contas pai não definido! Entre na tela Plano de Contas!", "Atenção:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }

                }
                else
                {
                    // A value of 0 means no credit account is set. The handler finds the company's
                    // 'PLANO CONTAS' plan and inserts account 5998 'RECEITA C/ NFSE' under it if
                    // that account is missing. It then points parameter 71 at 5998. If the plan is
                    // missing, nothing changes.
                    if (Convert.ToInt32(rss[0]["campo_valor"]) == 0)
                    {
                        DataTable dtCont = ConsultaSQL.RetornaDataSet("SELECT record_id FROM plano WHERE descricao = 'PLANO CONTAS' AND empresa_id = " + Empresa).Tables[0];
                        if (dtCont.Rows.Count > 0)
                        {
                            DataTable dtConsultaPlano = ConsultaSQL.RetornaDataSet("SELECT auxiliar,descricao FROM contas WHERE empresa_id = " + Empresa + " and auxiliar = 5998").Tables[0];

                            if(dtConsultaPlano.Rows.Count == 0)
                            {
                                vSql = "INSERT INTO contas(empresa_id, descricao, auxiliar, filho, sub_conta, tipo, " +
                                          "titulos, situacao, grupo, contabil, financeiro, padrao) VALUES(" + Empresa + ", " +
                                          "'RECEITA C/ NFSE',5998, " + dtCont.Rows[0]["record_id"].ToString() + ", false, 11, false, " +
                                          "3, 4, false, false, false )";
                                nc = (ConsultaSQL.RetornaUpdate(vSql));
                            }

                            
                            vSql = "UPDATE empresa_parametro SET campo_valor = 5998 WHERE item = 71 AND empresa_id = " + Empresa;
                            nc = (ConsultaSQL.RetornaUpdate(vSql));
                            txtAuxContabil.Text = "5998";

                          
                        }
                    }
                    else
                    {
                        // A nonzero parameter value is shown as it is.
                        txtAuxContabil.Text = rss[0]["campo_valor"].ToString();
                    }
                }


                // Parameter 112 is optional: when it is absent, a row is inserted with an empty
                // string and status true, so later openings find it.
                rss = dtParametros.Select("item = 112");

                if (rss.Length != 0)
                    temCaixa = Convert.ToBoolean(rss[0]["status"]);
                else
                {
                    ConsultaSQL.RetornaUpdate("INSERT INTO empresa_parametro(empresa_id, item, campo_string, status) VALUES(" + Empresa + ", 112, ''," + true.ToString() + ")");
                    temCaixa = true;

                }


                // This nested try swallows its own errors, so failing to read the other screen
                // never closes this form.
                try
                {
                    // When Ge_23_23 is open and has an order number, that number is copied here.
                    // The Enter-key handler of the search box then runs as if the user had pressed
                    // Enter.
                    if (Verifica_Aberto("Ge_23_23"))      //poderá usar NFE
                    {
                        if (!String.IsNullOrEmpty(financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim()))
                        {
                            txtPesqPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim();
                            txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Enter));
                        }
                    }
                }
                catch
                {
                }


                // An emitter without a municipal registration stops the form, since the throw
                // reaches the closing catch.
                if (dtEmitente.Rows[0]["inscricao_municipal"].ToString().Trim() == "") throw new Exception("É obrigatório informar a inscrição municipal, entre no cadastro e acerte esta informação! ");

                

                // Going by the error text, at least one empresa_clientes row with tipo_cadastro 4
                // is needed as the linked seller for this company.
                DataTable vend = ConsultaSQL.RetornaDataSet("SELECT cliente_id FROM empresa_clientes WHERE empresa_id = " + Empresa + " AND tipo_cadastro = 4").Tables[0];
                if (vend.Rows.Count == 0) throw new Exception("Nenhum vendedor vinculado à empresa, entre no cadastro de cliente e vincule um como vendedor!");




                // For an external order, the number on the other screen is copied without trimming
                // and loaded through CarregarRPS(0). This can follow the Enter-key load above for
                // the same order.
                if (pedido_externo == true)
                {
                    if (!String.IsNullOrEmpty(financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim()))
                    {
                        ns_04_00.txtPesqPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text;
                        ns_04_00.CarregarRPS(0);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with this form's name and the method name before the message
                // is shown. Close then ends the form even when the failure came partway through
                // the setup.
                SQLPadrao.relata_erros(Name, ex.Message, "Ns_04_00_Shown()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            
        }
    }
}
