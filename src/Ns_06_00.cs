/*
 * Prepares a service invoice (NFS-e) for the company whose id comes from the application settings.
 * When the form is first shown, it builds the in-memory layouts for services and financial
 * entries, creates the output folders, runs five loaders for emitente, configuration, service
 * codes, parameters and the duplicate account, then reads numbered rows of dtParametros one after
 * another. Any exception inside that parameter block is logged, shown and closes the form. Tax
 * accounts are registered through CriaConta from parameter 2 when the specific-financial option is
 * checked, and the service-code tables fill several combo boxes and the grid column cod_servico.
 * The shared ns_06_00 reference and the open Ge_23_23 form let an order number typed there be
 * loaded here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using padrao;
using nota.classes;
using System.Threading.Tasks;
using System.Linq;
using MessagingToolkit.QRCode.Codec.Data;
using Newtonsoft.Json;
using financeiro;
using financeiro2;


namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
       

        /// <summary>
        /// Builds the designer controls; a failure there is shown in a message box rather than
        /// thrown, and the form object is still created.
        /// </summary>
        public Ns_06_00()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //dados dos tomadores
        public DataRow drTomador = null;

        /// <summary>
        /// Runs the SQL strings built in this form: RetornaDataSet results are read through
        /// Tables[0], and RetornaUpdate carries the INSERT and UPDATE statements.
        /// </summary>
        comandos_sql ConsultaSQL = new comandos_sql();
        sql_padrao1 SQLPadrao = new sql_padrao1();
        public monta_xml_rps_municipio monta_xml_municipio = new monta_xml_rps_municipio();
        busca_codigo_servico servicos_ = new busca_codigo_servico();
        public int tipo_busca_servico = 0;
        public int conta_duplicata = 0;
        /// <summary>
        /// Auxiliar numbers of the cash, sales-debit and sales-credit accounts, read from
        /// parameters 26, 40 and 71 in Ns_06_00_Shown.
        /// </summary>
        public int Conta_caixa = 0;
        public int Conta_Debito_vendas = 0;
        public int Conta_Credito_vendas = 0;

        /// <summary>
        /// Descriptions taken from the conta column of the same parameter rows that supply the
        /// account numbers.
        /// </summary>
        public string Nome_conta_caixa = "";
        public string Nome_Conta_Debito = "";
        public string protocolo = "";          //numero do protocolo de retorno da nfse
        public string recibo = "";             //numero do recibo de retorno para consulta situação do lote

        public string nbs_padrao = "";         //nbs padrão de serviços

        private string codigo_municipio_servico_inc_ibs = "";

        public string nome_conta_creditoVendas = "";

        public string unidade_padrao = "UN";
        public string cod_unidade_padrao = "3";

        public int tomador_id = 0;
        public int numero_nfse = 99999;
        public int caixa_id = 0;
        /// <summary>
        /// Set from parameter 52; 1 shows the production title, 2 homologation, and any other value
        /// marks the environment as incorrect.
        /// </summary>
        public int ambiente_nfse = 0;
        /// <summary>
        /// Company id from the application settings; it filters the emitente, account, vendor and
        /// parameter queries in this form and is written into the parameter rows inserted here.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;

        public bool nota_cancelada = false;
        public bool nota_estornada = false;
        public bool nota_fechada = false;
        public bool possui_nota = false;
        /// <summary>
        /// Taken from the status column of parameter 7.
        /// </summary>
        public bool armazena_arquivosXML = false;
        /// <summary>
        /// True when parameter 58's string is non-empty; it is set before that string is parsed, so
        /// it can be true even when the e-mail settings fail to parse.
        /// </summary>
        public bool empresa_possui_email_config = false;

        public DataTable dtEmitente = new DataTable();
        public string descricao_especifica = "";

        public string XMLGerado = "";

        public string nome_certificado = "";

        private DateTime vencimento_certificado= DateTime.Now;

        private bool rps_fechado = false;

        /// <summary>
        /// Sub-item service codes; holds the table reference returned by a busca_codigo_servico
        /// instance in carrega_servicos, which also fills cbSubItemServico.
        /// </summary>
        private DataTable dtCodSub = new DataTable();


        public DataTable dtPedido = new DataTable();
        public DataTable dtPedidoItem = new DataTable();
        public DataTable dtCaixaMovimento = new DataTable();
        /// <summary>
        /// Copy of dtParametrosFinanceirosEspecificos, merged after the tax accounts are registered
        /// in either branch of the specific-financial setup.
        /// </summary>
        public DataTable dtParEspBk = new DataTable();
        public DataTable dtImp = new DataTable();
        public DataTable dtCidade = new DataTable();
        public string codigo_municipio_servico_prestado = "";
        public string codigo_municipio_incidencia = "";

        public bool pedido_externo = false;
        public bool limpando_dados = false;
        private int plano_pagto_cliente = 0;


        DataTable dtConfig = new DataTable();
        DataTable dtXML = new DataTable();

        public string inscricao_estadual = "";              //inscrição estadual do emitente
        public string inscricao_municipal_prestador = "";   //inscrição municipal do prestador da nfse
        public double valor_aprox_tributos = 0;              //soma dos impostos federais estaduais e municipais
        public double valor_trib_estadual = 0;                //Valor do ICMS
        public double valor_trib_municipal = 0;               //Valor do ISS
        public double valor_trib_federal = 0;                 //Valor do PIS e do COFINS

        public double perc_trib_estadual = 0;
        public double perc_trib_municipal = 0;
        public double perc_trib_federal = 0;

        public decimal base_iss = 0;                           //Base de cálculo do ISS
        public decimal base_irrf = 0;                          //Base de cálculo de imposto de renda retido na fonte
        public decimal base_pis = 0;                           //Base de calculo do PIS
        public decimal base_cofins = 0;                        //Base de cálculo do COFINS
        public decimal base_csll = 0;                          //Base de cálculo de contribuição social sobre o lucro líquido
        public decimal base_inss = 0;                          //Base de cálculo do Instituto nacional de previdência social (INPS)

        public string loginSistema = "";               //login sistema para montagem do protocolo de envio
        public bool modo_transmissao_pweb = false;     //transmissão por protocolo WEB
        public int intermediario_id = 0;                 //id do registro de quem é o intermediario do serviço


        public DataRow drEmitente = null;
        public DataRow drIntermediador = null;

        public int uso_nfse_nacional = 39;
        public nota_servico_nacional nfe_nacional = new nota_servico_nacional();
        /// <summary>
        /// Both folders are set and created under the application's startup path when the form is
        /// shown.
        /// </summary>
        public string pasta_enviados = "";
        public string pasta_pdf = "";

        /// <summary>
        /// Filled from parameter 58: SMTP host from the first field, port from the second, e-mail
        /// and user from the fourth, password from the fifth.
        /// </summary>
        public csEmail csEmail= new Mestre.classes.csEmail();
        /// <summary>
        /// Runs when the form first appears and does all setup in a fixed order: shared references
        /// and window geometry, default combo selections, table layouts, folders and certificate
        /// check, the five loaders, then the parameter block. dtEmitente, filled by
        /// CarregarDadosEmitente, is read near the end of the parameter block, so the loaders must
        /// finish first.
        /// </summary>
        private void Ns_06_00_Shown(object sender, EventArgs e)
        {
            // Stores this instance in ns_06_00, through which the external-order path at the end
            // of this method calls CarregarNFSe; nt_08_30 is created here, and Resize sizes it
            // only once it exists.
            ns_06_00 = this;
            nt_08_30 = new Ns_06_30();

            txtCodServicoPadrao.Tag = 0;
            // Height is the main window's height minus 100, and Left centres the form on the main
            // window, e.g. a 1366-wide main window and a 1000-wide form give Left = 683 - 500 =
            // 183.
            Height = Mestre.Ge_00_00.mestre.Height - 100;
            Left = Mestre.Ge_00_00.mestre.Width / 2 - Width / 2;

            cbOperacaoPadrao.SelectedIndex = 0;
            cbTribISSNPadrao.SelectedIndex = 0;
            cbApuracaoTribSN.SelectedIndex = 0;
            cbOpcSimplesPadrao.SelectedIndex = 0;
            cbExigINSSPadrao.SelectedIndex = 0;
            cbOperacaoPadrao.SelectedIndex = 0;
            cbApuracaoTribSN.SelectedIndex = 0;
            cbIssRetPadrao.SelectedIndex = 0;
            cbOpcSimplesPadrao.SelectedIndex = 0;


            // These three tab pages are taken out of their tab controls at startup, so they do not
            // show.
            tabImpostos.TabPages.Remove(tabPage8);
            tabControl2.TabPages.Remove(tabEvento);
            tabControl1.TabPages.Remove(tabFornecedor);

            foreach (Control c in pnTotalizadores.Controls)
            {
                try
                {
                }
                catch
                {

                }

            }

            #region Define esquema da datatable Servicos

            // Clearing first lets the layout be rebuilt even if dtServicos already has columns.
            dtServicos.Columns.Clear();

            // record_id counts downward from -1, so rows added locally get -1, -2, -3 and so on,
            // keys that cannot clash with positive ids.
            dtServicos.Columns.Add("record_id", typeof(Int64));
            dtServicos.Columns[0].AutoIncrement = true;
            dtServicos.Columns[0].AutoIncrementSeed = -1;
            dtServicos.Columns[0].AutoIncrementStep = -1;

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
            #endregion


            #region Define esquema da dtFinanceiro

            // Adding a column whose name already exists throws, so this block expects dtFinanceiro
            // to have no columns yet; unlike dtServicos it is not cleared first.
            dtFinanceiro.Columns.Add("banco", typeof(string));
            dtFinanceiro.Columns.Add("agencia", typeof(string));
            dtFinanceiro.Columns.Add("conta", typeof(string));
            dtFinanceiro.Columns.Add("cheque", typeof(string));
            dtFinanceiro.Columns.Add("tipo", typeof(int));
            dtFinanceiro.Columns.Add("tipo_string", typeof(string));
            dtFinanceiro.Columns.Add("caixa_id", typeof(int));
            dtFinanceiro.Columns.Add("empresa_id", typeof(int));
            dtFinanceiro.Columns.Add("pedido", typeof(int));
            dtFinanceiro.Columns.Add("uso", typeof(int));
            dtFinanceiro.Columns.Add("parcelas", typeof(short));
            dtFinanceiro.Columns.Add("diversos_id", typeof(int));
            dtFinanceiro.Columns.Add("historico", typeof(int));
            dtFinanceiro.Columns.Add("hora", typeof(string));
            dtFinanceiro.Columns.Add("nota", typeof(int));
            dtFinanceiro.Columns.Add("cupom", typeof(int));
            dtFinanceiro.Columns.Add("convenio_id", typeof(int));
            dtFinanceiro.Columns.Add("data", typeof(DateTime));
            dtFinanceiro.Columns.Add("status", typeof(bool));
            dtFinanceiro.Columns.Add("numero", typeof(long));
            dtFinanceiro.Columns.Add("nrocomum", typeof(long));
            dtFinanceiro.Columns.Add("titulo", typeof(long));
            dtFinanceiro.Columns.Add("modelo_nota", typeof(short));

            #endregion

            dtServAtividade.Columns.Add("valor_municipal", typeof(double));

            gridFaturamento.Dock = DockStyle.Fill;

            #region Iniciando combos dos IBS / CBS e IS
            //Combos do IBS/CBS
            cbFinalidadeEmiIBSCBS.SelectedIndex = 0;
            cbOpUsoConsumoIBSCBS.SelectedIndex = 0;
            cbIndicOpFornIBSCBS.SelectedIndex = 0;
            cbCstIBSCBS.SelectedIndex = 0;
            cbCodClassCredPreIBSCBS.SelectedIndex = 0;
            cbClassCBSIBS.SelectedIndex = 0;

            #endregion

            // CreateDirectory also creates the nota_servico parent folder when it is missing.
            pasta_enviados = Path.Combine(Application.StartupPath, "nota_servico/enviados");
            pasta_pdf = Path.Combine(Application.StartupPath, "nota_servico/pdf");

            if (!Directory.Exists(pasta_enviados))
            {
                Directory.CreateDirectory(pasta_enviados);
            }

            if (!Directory.Exists(pasta_pdf))
            {
                Directory.CreateDirectory(pasta_pdf);
            }

            pnCancelar.Size = new Size(423, 161);

            VerificaCertificado();

            colIDObras.Visible = false;

            #region Carregando Parâmetros e Configurações e configurando o programa

            // Tasks go to a scheduler tied to the UI synchronization context, so each loader runs
            // on the UI thread and may touch controls; Parallel.Invoke returns only after all five
            // finish, but it does not fix their order, so none should rely on another's result.
            ParallelOptions parOpcoes = new ParallelOptions();
            parOpcoes.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            Parallel.Invoke(parOpcoes,
                       () => CarregarDadosEmitente(),
                       () => CarregarConfiguracoes(),
                       () => carrega_servicos(),
                       () => VerificaParametros(),
                       () => CarregaContaDuplicata()
                       );

            List<string> listInt = new List<string>();
            List<string> listString = new List<string>();

            // Default selections are made after the loaders and before MontaConfiguracoes and Novo
            // run.
            cbTipoCancelamento.SelectedIndex = 0;
            cbCSTPISCOFINS.SelectedIndex = 0;
            cbNaoNifTomador.SelectedIndex = 0;

            //montando toda as configurações possiveis
            MontaConfiguracoes();

            Novo();
            #endregion

            #region Parâmetros

            //Carregando o certificado 
            if (string.IsNullOrEmpty(Mestre.Properties.Settings.Default.certificado_nfe))
            {
                // With no certificate path in the settings, the tooltip also pops up for 5000 ms;
                // otherwise it just holds the configured path.
                toolTip1.SetToolTip(picCertificado, "Nenhum certificado selecionado !!!");
                toolTip1.Show("Nenhum certificado selecionado !!!", picCertificado, 5000);
            }
            else
            {
                toolTip1.SetToolTip(picCertificado, Mestre.Properties.Settings.Default.certificado_nfe);
            }

            try
            {
                // Parameter 2's campo_string carries the account layout: the text before the first
                // ';', split on '|'. Entries 0 to 6 are account auxiliar numbers for IMPOSTOS,
                // ISS, IRRF, INSS, PIS, COFINS and CSLL, entries 7 to 12 are diversos record ids
                // for ISS to CSLL, and entries 13 and 14 belong to IBS and CBS.
                DataRow[] par_x = dtParametros.Select("item = 2");

                if (par_x.Length == 0) throw new Exception("Falta o parâmetro 2 - SALVA ARQUIVO XML DA NFE-SERVIÇO");

                string[] vetor = par_x[0]["campo_string"].ToString().Split(';');
                string[] array = vetor[0].Split('|');

                //Se configurada para usar o plano de contas especifico para nfse
                switch (ckFinanceiroEspecifico.Checked)
                {
                    // When checked, the per-tax accounts are registered; when unchecked, the only
                    // effect is hiding rbMostraContaContabil.
                    case true:

                        // With 13 or 14 entries array[13] and array[14] may be missing; they join
                        // the id list only when present, and IBS and CBS fall back to empty
                        // accounts when their values are absent.
                        if (array.Length >= 13)
                        {
                            // Looks up every array entry as a contas auxiliar of this company in
                            // one query. Each CriaConta below takes the first matching
                            // description, so for a missing account Select returns an empty array,
                            // indexing [0] throws, and the form closes through the outer catch.
                            DataTable dt1 = new DataTable();
                            dt1.Merge(ConsultaSQL.RetornaDataSet("Select auxiliar, descricao from contas where auxiliar in(" + string.Join(",", array) + ") and empresa_id = " + Empresa.ToString()).Tables[0], true, MissingSchemaAction.Add);
                            // Builds the diversos id list: with 15 entries it joins entries 7
                            // through 14 with commas, and with exactly 13 entries it stops at
                            // entry 12.
                            string ids = array[7] + "," + array[8] + "," + array[9] + "," + array[10] + "," + array[11] + "," + array[12] + (array.Length > 13 ? "," + array[13] : "") + (array.Length > 14 ? "," + array[14] : "");

                            DataTable dt2 = new DataTable();
                            dt2.Merge(ConsultaSQL.RetornaDataSet("SELECT * from diversos WHERE record_id in(" + ids + ")").Tables[0], true, MissingSchemaAction.Add);

                            // IMPOSTOS has no diversos link, so it passes 0 and an empty name.
                            CriaConta("IMPOSTOS", Convert.ToInt32(array[0]), dt1.Select("auxiliar = " + array[0])[0]["descricao"].ToString(), 0, "");
                            CriaConta("ISS", Convert.ToInt32(array[1]), dt1.Select("auxiliar = " + array[1])[0]["descricao"].ToString(), Convert.ToInt32(array[7]), dt2.Select("record_id = " + array[7])[0]["nome"].ToString());
                            CriaConta("IRRF", Convert.ToInt32(array[2]), dt1.Select("auxiliar = " + array[2])[0]["descricao"].ToString(), Convert.ToInt32(array[8]), dt2.Select("record_id = " + array[8])[0]["nome"].ToString());
                            CriaConta("INSS", Convert.ToInt32(array[3]), dt1.Select("auxiliar = " + array[3])[0]["descricao"].ToString(), Convert.ToInt32(array[9]), dt2.Select("record_id = " + array[9])[0]["nome"].ToString());
                            CriaConta("PIS", Convert.ToInt32(array[4]), dt1.Select("auxiliar = " + array[4])[0]["descricao"].ToString(), Convert.ToInt32(array[10]), dt2.Select("record_id = " + array[10])[0]["nome"].ToString());
                            CriaConta("COFINS", Convert.ToInt32(array[5]), dt1.Select("auxiliar = " + array[5])[0]["descricao"].ToString(), Convert.ToInt32(array[11]), dt2.Select("record_id = " + array[11])[0]["nome"].ToString());
                            CriaConta("CSLL", Convert.ToInt32(array[6]), dt1.Select("auxiliar = " + array[6])[0]["descricao"].ToString(), Convert.ToInt32(array[12]), dt2.Select("record_id = " + array[12])[0]["nome"].ToString());

                            //IBS E CBS
                            try
                            {
                                // Any failure here, such as entry 13 being absent, registers IBS
                                // with zero ids and empty names instead of stopping setup; CBS
                                // below follows the same rule with entry 14.
                                CriaConta("IBS", Convert.ToInt32(array[7]), dt1.Select("auxiliar = " + array[7])[0]["descricao"].ToString(), Convert.ToInt32(array[13]), dt2.Select("record_id = " + array[13])[0]["nome"].ToString());
                            }
                            catch
                            {
                                CriaConta("IBS", 0, "", 0, "");
                            }
                            try
                            {
                                CriaConta("CBS", Convert.ToInt32(array[8]), dt1.Select("auxiliar = " + array[8])[0]["descricao"].ToString(), Convert.ToInt32(array[14]), dt2.Select("record_id = " + array[14])[0]["nome"].ToString());
                            }
                            catch
                            {
                                CriaConta("CBS", 0, "", 0, "");
                            }


                            //Guarda backup para quando for feita a baixa.
                            dtParEspBk.Merge(dtParametrosFinanceirosEspecificos, true, MissingSchemaAction.Add);
                        }
                        else
                        {
                            // Without the full layout, only the IMPOSTOS account is set, from
                            // parameter 71's campo_valor and conta columns, and the other taxes
                            // get zero ids and empty names.
                            DataRow[] par_cta = dtParametros.Select("item = 71");
                            if (par_cta.Length == 0) throw new Exception("Falta o parâmetro 71 - CONTA PADRÃO NOTA DE SERVIÇO (VALOR)");

                            //Começando as contas de impostos Campo_valor do parametro 71 Busca o IMPOSTOS ACIMA.
                            CriaConta("IMPOSTOS", Convert.ToInt32(par_cta[0]["campo_valor"]), par_cta[0]["conta"].ToString(), 0, "");
                            CriaConta("ISS", 0, "", 0, "");
                            CriaConta("IRRF", 0, "", 0, "");
                            CriaConta("INSS", 0, "", 0, "");
                            CriaConta("PIS", 0, "", 0, "");
                            CriaConta("COFINS", 0, "", 0, "");
                            CriaConta("CSLL", 0, "", 0, "");
                            //IBS E CBS
                            CriaConta("IBS", 0, "", 0, "");
                            CriaConta("CBS", 0, "", 0, "");


                            //Guarda backup para quando for feita a baixa.
                            dtParEspBk.Merge(dtParametrosFinanceirosEspecificos, true, MissingSchemaAction.Add);

                        }

                        break;

                    default:
                        rbMostraContaContabil.Visible = false;
                        break;
                }


                // From here each required parameter is selected by item number; a missing row
                // throws a descriptive exception that the catch at the end logs before closing the
                // form.
                DataRow[] par = dtParametros.Select("item = 7");

                if (par.Length == 0) throw new Exception("Falta o parâmetro 7 - SALVA ARQUIVO XML DA NFE-SERVIÇO");

                armazena_arquivosXML = Convert.ToBoolean(par[0]["status"]);


                par = dtParametros.Select("item = 26");

                if (par.Length == 0) throw new Exception("Falta o parâmetro 26 - CONTA DE BAIXA CAIXA");

                Conta_caixa = Convert.ToInt32(par[0]["Campo_valor"]);
                Nome_conta_caixa = par[0]["conta"].ToString();

                // Parameters 39, 48, 50 and 54 are only checked for presence; their values are not
                // read in this method.
                par = dtParametros.Select("item = 39");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 39 - SEQUÊNCIA DA NOTA FISCAL ELETRONICA (VALOR)");

                par = dtParametros.Select("item = 40");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 40 - SEQUÊNCIA DA NOTA FISCAL ELETRONICA (VALOR)");
                Conta_Debito_vendas = Convert.ToInt32(par[0]["Campo_valor"]);
                Nome_Conta_Debito = par[0]["conta"].ToString();

                par = dtParametros.Select("item = 48");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 48 - LOGOTIPO DA EMPRESA");

                par = dtParametros.Select("item = 50");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 50 - SEQUÊNCIA DO LOTE DE NFS-E");

                par = dtParametros.Select("item = 52");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 52 - AMBIENTE DE ENVIO DA NFS-e");
                // Converted to int, e.g. a stored 2 selects the homologation title below.
                ambiente_nfse = Convert.ToInt32(par[0]["campo_valor"]);

                if (ambiente_nfse == 1)
                {
                    label_Controles.Text = "GERAR NFS-e NACIONAL(PRODUÇÃO)";
                }
                else if (ambiente_nfse == 2)
                {
                    label_Controles.Text = "GERAR NFS-e NACIONAL(HOMOLOGAÇÃO)";
                }
                else
                {
                    label_Controles.Text = "GERAR NFS-e NACIONAL(AMBIENTE INCORRETO)";
                }

                par = dtParametros.Select("item = 54");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 54 - SEQUÊNCIA DE NOTA FATURA");

                par = dtParametros.Select("item = 58");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 58 - CONFIGURAÇÃO DO EMAIL DA EMPRESA");
                // The e-mail string's fields are separated by '|'; the field comment on csEmail
                // lists which index feeds which setting.
                ConfigEmail = par[0]["campo_string"].ToString().Split('|');

                try
                {
                    // An empty string sets the flag to false; Split then yields a single field,
                    // ConfigEmail[3] throws, and the catch shows a warning without stopping setup.
                    empresa_possui_email_config = !string.IsNullOrEmpty(par[0]["campo_string"].ToString());
                    csEmail.Email = ConfigEmail[3];
                    csEmail.Smtp = ConfigEmail[0];
                    csEmail.Porta = Convert.ToInt32(ConfigEmail[1]);
                    csEmail.Senha = ConfigEmail[4];
                    csEmail.Usuario = ConfigEmail[3];
                }
                catch
                {
                    MessageBox.Show("Configuração do E-mail inválida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                // Parameter 71 is the sales-credit account; its value becomes the default in
                // txtAuxContabil.
                par = dtParametros.Select("item = 71");
                if (par.Length == 0) throw new Exception("Falta o parâmetro 71 - CONTA PADRÃO NOTA DE SERVIÇO (VALOR)");
                Conta_Credito_vendas = Convert.ToInt32(par[0]["Campo_valor"]);
                Nome_Conta_Credito = par[0]["conta"].ToString();

                txtAuxContabil.Text = Conta_Credito_vendas.ToString();

                if (string.IsNullOrEmpty(Conta_Credito_vendas.ToString())) throw new Exception("A conta com auxiliar " + Conta_Credito_vendas.ToString() + " não foi localizada ou a descrição da conta está em branco! Se a conta foi removida, crie novamente e altere nas configurações do sistema.");

                long idUpdate = 0;
                string strSql;

                if (par.Length == 0)
                {

                    DataTable dt = ConsultaSQL.RetornaDataSet("SELECT record_id FROM plano WHERE descricao = 'PLANO CONTAS' AND empresa_id = " + Empresa.ToString()).Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        DataTable dt_c = ConsultaSQL.RetornaDataSet("SELECT auxiliar,descricao FROM contas WHERE empresa_id = " + Empresa.ToString() + " and auxiliar = 5998").Tables[0];

                        if (dt_c.Rows.Count == 0)
                        {
                            strSql = "INSERT INTO contas(empresa_id, descricao, auxiliar, filho, sub_conta, tipo, titulos, situacao, grupo, contabil, financeiro, padrao) " +
                                                " VALUES(" + Empresa.ToString() + ", 'RECEITA C/ NFSE',5998, " + dt.Rows[0]["record_id"].ToString() + ", false, 11, false, 3, 4, false, false, false )";
                            idUpdate = ConsultaSQL.RetornaUpdate(strSql);
                        }

                        strSql = "INSERT INTO empresa_parametro(empresa_id, item, campo_valor) " +
                                        "VALUES(" + Empresa.ToString() + ", 71, 5998)";
                        idUpdate = ConsultaSQL.RetornaUpdate(strSql);

                        txtAuxContabil.Text = "5998";

                    }
                    else
                    {
                        MessageBox.Show("Plano de contas pai não definido! Entre na tela Plano de Contas!", "Atenção:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                }
                else
                {
                    // A stored value of 0 means no account is chosen. The company's 'PLANO CONTAS'
                    // plan is looked up, the 'RECEITA C/ NFSE' account with auxiliar 5998 is
                    // created under it if the company lacks one, and parameter 71 is pointed at
                    // 5998. If the plan is not found, nothing changes and the text box keeps 0.
                    if (Convert.ToInt32(par[0]["campo_valor"]) == 0)
                    {

                        DataTable dt = ConsultaSQL.RetornaDataSet("SELECT record_id FROM plano WHERE descricao = 'PLANO CONTAS' AND empresa_id = " + Empresa.ToString()).Tables[0];

                        if (dt.Rows.Count > 0)
                        {
                            DataTable dt_c = ConsultaSQL.RetornaDataSet("SELECT auxiliar,descricao FROM contas WHERE empresa_id = " + Empresa.ToString() + " and auxiliar = 5998").Tables[0];

                            // The check keeps a second account with auxiliar 5998 from being
                            // inserted when the form is opened again.
                            if (dt_c.Rows.Count == 0)
                            {
                                strSql = "INSERT INTO contas(empresa_id, descricao, auxiliar, filho, sub_conta, tipo, titulos, situacao, grupo, contabil, financeiro, padrao) " +
                                                    " VALUES(" + Empresa.ToString() + ", 'RECEITA C/ NFSE',5998, " + dt.Rows[0]["record_id"].ToString() + ", false, 11, false, 3, 4, false, false, false )";
                                idUpdate = ConsultaSQL.RetornaUpdate(strSql);
                            }

                            strSql = "UPDATE empresa_parametro SET campo_valor = 5998 WHERE item = 71 AND empresa_id = " + Empresa.ToString();
                            idUpdate = ConsultaSQL.RetornaUpdate(strSql);

                            txtAuxContabil.Text = "5998";

                        }

                    }
                    else
                    {
                        // A nonzero value is shown as stored.
                        txtAuxContabil.Text = par[0]["campo_valor"].ToString();
                    }


                }


                //Intermediarios de negócio

                par = dtParametros.Select("item = 105");
                // Parameter 105 is inserted with value 0 when the company has none; the in-memory
                // dtParametros is not refreshed by this insert.
                if (par.Length == 0)
                {
                    strSql = "INSERT INTO empresa_parametro(empresa_id, item, campo_valor) " +
                                       "VALUES(" + Empresa.ToString() + ", 105, 0)";
                    idUpdate = ConsultaSQL.RetornaUpdate(strSql);


                }

                try
                {
                    // When the Ge_23_23 form is open and holds an order number, that number is
                    // copied in and an Enter key press is passed to the search box's handler, so
                    // the normal search loads it. Any error in this hand-off is ignored.
                    if (Verifica_Aberto("Ge_23_23"))
                    {
                        if (!string.IsNullOrEmpty(financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim()))
                        {
                            txtPesqPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim();

                            PreviewKeyDownEventArgs k = new PreviewKeyDownEventArgs(Keys.Enter);

                            txtPesqPedido_PreviewKeyDown(txtPesqPedido, k);
                        }
                    }
                }
                catch
                {
                }

                // Reads the first emitente row; if CarregarDadosEmitente found none, this index
                // throws and the form closes through the catch below, just as it does for a blank
                // municipal registration.
                if (string.IsNullOrEmpty(dtEmitente.Rows[0]["inscricao_municipal"].ToString().Trim())) throw new Exception("É obrigatório informar a inscrição municipal, entre no cadastro e acerte esta informação! ");

                // At least one client must be linked to the company with tipo_cadastro = 4.
                DataTable dt_vendedor = ConsultaSQL.RetornaDataSet("SELECT cliente_id FROM empresa_clientes WHERE empresa_id = " + Empresa.ToString() + " AND tipo_cadastro = 4").Tables[0];

                if (dt_vendedor.Rows.Count == 0) throw new Exception("Nenhum vendedor vinculado à empresa, entre no cadastro de cliente e vincule um como vendedor!");

                // For an external order, the Ge_23_23 order number is also loaded through
                // CarregarNFSe(0) on the stored form reference.
                if (pedido_externo == true)
                {
                    if (!string.IsNullOrEmpty(financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim()))
                    {
                        ns_06_00.txtPesqPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text;
                        ns_06_00.CarregarNFSe(0);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged with the form name, message, method label and stack trace
                // before the user sees them, and the form then closes.
                SQLPadrao.relata_erros(Name, ex.Message, "Ns_06_00_Shown()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }

            #endregion
        }

        /// <summary>
        /// Closing from the DANFE or monitoring tab is cancelled and the RPS tab is shown instead,
        /// so a second close from there is needed to leave the form.
        /// </summary>
        private void Ns_06_00_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (tabMae.SelectedTab == tabDanfe || tabMae.SelectedTab == tabMonitoracao)
            {
                e.Cancel = true;
                tabMae.SelectedTab = tabRPS;
            }
        }

        private void Ns_06_00_Resize(object sender, EventArgs e)
        {
            tabMae.Height = tabInferior.Top + tabMae.Top - 80;
            // nt_08_30 is created in Shown; a Resize raised earlier has no monitor to size.
            if (nt_08_30 != null)
            {
                // The monitor gets the monitoring tab's size less 100 in each direction.
                nt_08_30.Height = tabMonitoracao.Height - 100;
                nt_08_30.Width = tabMonitoracao.Width - 100;
            }

            // In normal window state, switching to the monitor tab hides the side panels, lets
            // tabMae fill the form and maximizes the window; the Resize raised by maximizing sees
            // WindowState as Maximized and skips this block.
            if (WindowState == FormWindowState.Normal)
            {
                if (tabMae.SelectedTab == tabMonitoracao)
                {
                    panel1.Visible = false;
                    tabMae.Dock = DockStyle.Fill;
                    tabInferior.Visible = false;
                    PnPesquisas.Visible = false;
                    panel1.Visible = false;
                    tabMae.Dock = DockStyle.Fill;
                    tabInferior.Visible = false;
                    PnPesquisas.Visible = false;

                    WindowState = FormWindowState.Maximized;
                }
            }
        }



        /// <summary>
        /// Loads the company's own record through CarregaDiversos filtered by record_id = Empresa.
        /// When a row is found, it is kept in drEmitente and shown on the labels; when none is
        /// found, drEmitente and the labels stay as they were.
        /// </summary>
        public void CarregarDadosEmitente()
        {
            dtEmitente = SQLPadrao.CarregaDiversos(" AND d.record_id = " + Empresa.ToString(), new List<string> { "1" });

            if (dtEmitente.Rows.Count > 0)
            {
                drEmitente = dtEmitente.Rows[0];
                // Tags keep raw values beside the formatted text: the emitente record id here, and
                // the municipality code on lblCidadeEmitente.
                lblCNPJEmitente.Tag = dtEmitente.Rows[0]["record_id"].ToString();
                lblCNPJEmitente.Text = utilitarios.RetornaMascaraCPFCNPJ(dtEmitente.Rows[0]["cgc_cic"].ToString());
                lblIEEmitente.Text = dtEmitente.Rows[0]["inscricao_municipal"].ToString();
                // Name and address fields go through RemoverAcentos first and then
                // RemoverCaracteresEspeciais before display.
                lblRazaoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["nome"].ToString()));
                lblCEPEmitente.Text = utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["cep"].ToString());
                lblEnderecoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["endereco"].ToString()));
                lblNumeroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["numero_imovel"].ToString()));
                lblBairroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["bairro"].ToString()));
                lblCidadeEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(dtEmitente.Rows[0]["cidade"].ToString()));
                lblCidadeEmitente.Tag = dtEmitente.Rows[0]["codigo_municipio"].ToString();
                lblUFEmitente.Text = dtEmitente.Rows[0]["estado"].ToString();
                lblComplementoEmitente.Text = dtEmitente.Rows[0]["complemento"].ToString();
                // The municipal registration is kept both on the label and in
                // inscricao_municipal_prestador.
                inscricao_municipal_prestador = dtEmitente.Rows[0]["inscricao_municipal"].ToString();
            }
        }


        /// <summary>
        /// Loads service codes into dtCodigosServicos, sorted by a zero-padded copy of the code,
        /// and fills the service combos and grid column from it; it then loads sub-items into
        /// dtCodSub and cbSubItemServico.
        /// </summary>
        private void carrega_servicos()
        {
            servicos_.carrega_servicos();
            dtCodigosServicos.Rows.Clear();

            // codigo2 is added only when absent, so repeated loads reuse it. It holds the code
            // left-padded to four digits, so text sorting follows numeric order: '7' becomes
            // '0007' and sorts before '0012', whereas unpadded '12' would sort before '7'.
            if (!servicos_.dtServicoes.Columns.Contains("codigo2")) servicos_.dtServicoes.Columns.Add("codigo2", typeof(string));

            for (int i1 = 0; i1 < servicos_.dtServicoes.Rows.Count; i1++)
            {
                servicos_.dtServicoes.Rows[i1]["codigo2"] = servicos_.dtServicoes.Rows[i1]["codigo"].ToString().PadLeft(4, '0');
            }

            DataView dv = new DataView(servicos_.dtServicoes);
            dv.Sort = "codigo2";
            dtCodigosServicos.Rows.Clear();
            // Merge copies the sorted rows into dtCodigosServicos, which was cleared just before.
            dtCodigosServicos.Merge(dv.ToTable());

            cbCodServico.Items.Clear();
            cbServPadrao.Items.Clear();
            cod_servico.Items.Clear();
            // The grid column's list starts with '-' as a no-service choice ahead of the codes.
            cod_servico.Items.Add("-");

            if (dtCodigosServicos.Rows.Count > 0)
            {
                for (int i2 = 0; i2 < dtCodigosServicos.Rows.Count; i2++)
                {

                    // Each entry reads 'codigo - descricao'; these two combos skip text already
                    // present, so a repeated code and description pair appears in them once.
                    if (!cbServPadrao.Items.Contains(dtCodigosServicos.Rows[i2]["codigo"] + " - " + dtCodigosServicos.Rows[i2]["descricao"])) cbServPadrao.Items.Add(dtCodigosServicos.Rows[i2]["codigo"] + " - " + dtCodigosServicos.Rows[i2]["descricao"]);
                    if (!cbCodServico.Items.Contains(dtCodigosServicos.Rows[i2]["codigo"] + " - " + dtCodigosServicos.Rows[i2]["descricao"])) cbCodServico.Items.Add(dtCodigosServicos.Rows[i2]["codigo"] + " - " + dtCodigosServicos.Rows[i2]["descricao"]);
                    cbServAtivGrid.Items.Add(dtCodigosServicos.Rows[i2]["codigo"] + " - " + dtCodigosServicos.Rows[i2]["descricao"]);
                    cod_servico.Items.Add(dtCodigosServicos.Rows[i2]["codigo"] + " - " + dtCodigosServicos.Rows[i2]["descricao"]);

                }
            }

            cbSubItemServico.Items.Clear();

            // A separate finder instance loads the sub-items, so servicos_.dtServicoes used above
            // is not replaced.
            busca_codigo_servico busca_servico_subitem = new busca_codigo_servico();
            busca_servico_subitem.carrega_servicos_subitem();

            dtCodSub = busca_servico_subitem.dtServicoes;

            for (int i3 = 0; i3 < dtCodSub.Rows.Count; i3++)
            {
                cbSubItemServico.Items.Add(dtCodSub.Rows[i3]["codigo"] + " - " + dtCodSub.Rows[i3]["descricao"]);
            }
        }
    }
}
