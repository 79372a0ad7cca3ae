/*
 * Drives a Windows Forms screen for electronic invoice (NF-e) work, with tabs for sending and
 * consulting lots, cancelling, voiding number ranges, corrections, transport and payment events,
 * and backups. On load it fetches the log flag, the company's own data and the XML version row in
 * parallel. It then reads company parameters to set the integration, backup, e-mail and
 * cash-register flags, and configures the shared nota_eletronica object with environment, XML
 * version, SSL use and state code. Building the grids and the consistency check are queued to run
 * after Load returns. monta_grid turns the file names in the outgoing folder into rows of
 * Table_lote, which is bound to the lot grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Mestre.classes;
using System.Diagnostics;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Threading.Tasks;
using System.ComponentModel;

namespace nota
{
    public partial class Ge_81_00 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Set to the open instance at the end of the parallel loading step in Load, so other code
        /// can reach this form through the class.
        /// </summary>
        public static Ge_81_00 frmGe_81_00;
        padrao.Ge_63_00 ge_63_00;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_enviarLote;
        private System.Windows.Forms.TabPage tabPage_consultarLote;
        private Meus_Controles.Button_2 btn_enviarLote;
        private BindingSource empresa_parametroBindingSource;
        private System.Windows.Forms.Label label2;
        private BindingSource diversosBindingSource;
        private Meus_Controles.Button_2 button_21;
        private ToolTip toolTip1;
        private Meus_Controles.Button_2 btn_status;
        private ImageList imageList1;
        private System.Windows.Forms.ListBox listBox_lote_info;
        private Meus_Controles.Button_2 btn_consultar_proc_lotes;
        private Meus_Controles.Grid3 grid_recibo;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label label3;
        private DataGridViewTextBoxColumn lote;
        private DataGridViewTextBoxColumn recibo;
        public Meus_Controles.mascara_validar_campos txt_recibo;
        private Label label4;
        private Meus_Controles.Grid3 grid_recibo_notas;
        private DataGridViewTextBoxColumn n_nota;
        private DataGridViewTextBoxColumn motivo;
        private Label label_proc_lote;
        private Label label_resultadoNotas;
        private BindingSource notaBindingSource;
        /// <summary>
        /// None of these four tables has columns until Load adds them, so nothing may fill them
        /// before Load has passed the environment check.
        /// </summary>
        public DataTable Table_lote = new DataTable();
        public DataTable Table_recibo = new DataTable();
        public DataTable Table_retorno_recibo = new DataTable();
        public DataTable Table_nota_erros = new DataTable();
        private bool ja_cancelada_sistema = false;
        private System.Windows.Forms.TabPage tabPage_cancelar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_numero_protocolo;
        private Label label_emissao_nota;
        private Label label_nome_cliente;
        private Label label_numero_nota;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt_justificativa;
        private Label label_numeronota;
        private Label label10;
        private Label label_caracteres;
        private Label label11;
        private Label label12;
        private System.Windows.Forms.Panel panel1;
        private Label label13;
        private Label label8;
        private Label label7;
        private Label label6;
        private Meus_Controles.Button_2 btn_buscarNota;
        /// <summary>
        /// Shared invoice engine; Load sets its environment, XML version, SSL flag and state code,
        /// and later operations read these values.
        /// </summary>
        private nota_eletronica nf_e = new nota_eletronica();
        /// <summary>
        /// Base folder for invoice files under the application directory; monta_grid lists its
        /// "envio" subfolder.
        /// </summary>
        private string path_arq = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica";
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        private string certificado_ = string.Empty;
        private string xRecibo = string.Empty;
        private string xSerieNota = string.Empty;
        private string estrutura_retorno = string.Empty;
        private string xMotivo = string.Empty;
        private string str_ = null;
        /// <summary>
        /// Set to true in Load only when parameter item 26 has status false; the form label then
        /// shows the online backup as active.
        /// </summary>
        private bool backup_xml = false;
        private bool gera_log = false;
        public int caixa_id = 0;
        public int numero_lote = 0;
        public System.Collections.ArrayList Array_notasProcessadas = new System.Collections.ArrayList();
        private System.Xml.XmlDocument docImport = new System.Xml.XmlDocument();
        private Meus_Controles.Button_2 btn_cancelamento_envio;
        private System.Windows.Forms.TabPage tabPage_inutilizar;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txt_justificativa2;
        private Label label15;
        private Label label_caracteres2;
        private Label label17;
        private Label label18;
        private System.Windows.Forms.Panel panel4;
        private Label label14;
        private Label label20;
        private Label label19;
        private Meus_Controles.mascara_validar_campos txt_inutilizar_final;
        private Meus_Controles.mascara_validar_campos txt_inutilizar_inicio;
        private Meus_Controles.Button_2 btn_justificar;
        private Meus_Controles.Button_2 btn_enviar_inutilizacao;
        private System.Windows.Forms.TabPage tabPage_consultar;
        private Meus_Controles.Button_2 btn_localizar_consulta;
        private Meus_Controles.mascara_validar_campos txt_localizar_nota_consulta;
        private Label label_emissao_consulta;
        private Label label_cliente_consulta;
        private Label label_numero_nota_consulta;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Meus_Controles.Button_2 btn_enviar_consulta;
        private System.Windows.Forms.CheckBox checkBox1;
        private Label label1;
        private System.Windows.Forms.TabPage tabPage_diversos;
        private Label label16;
        private Meus_Controles.Grid3 grid_notas_erros;
        private Label label21;
        private DataGridViewTextBoxColumn grid_nota_erro;
        private DataGridViewTextBoxColumn grid_motivo_erro;
        private DataGridViewTextBoxColumn grid_arq_erro;
        private Label label22;
        private Label label27;
        private Label label29;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel3;
        public System.Windows.Forms.CheckBox ckHorario;
        private Label label28;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private Label label31;
        private Meus_Controles.Button_2 btn_backup;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.ComponentModel.IContainer components = null;
        private Meus_Controles.Button_2 btn_gravar_n_protocolo;
        private Label label_possui_n_protocolo;
        private Meus_Controles.mascara_validar_campos txt_gravar_n_protocolo;
        private Label label32;
        private Label label33;
        private Label label34;
        private Meus_Controles.TextBox_global txt_chave_leitura;
        private Meus_Controles.Button_2 btn_exporta_contabilidade;
        private dataset.dts2 dts2;
        private dataset.dts3 dts3;
        private Label label_ambiente;
        private Label label_ambiente2;
        public Meus_Controles.mascara_validar_campos masked_buscarnota;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel2;
        private Label label42;
        private System.Windows.Forms.Panel panel21;
        private Label label49;
        private System.Windows.Forms.Panel panel22;
        private Label label50;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private System.Windows.Forms.PictureBox pictureBox_ajuda_nfe;
        private Label label39;
        private DataGridViewTextBoxColumn nota;
        private DataGridViewTextBoxColumn nome_arquivo;
        private DataGridViewCheckBoxColumn integra;
        private DataGridViewCheckBoxColumn Column_erro;
        private DataGridViewTextBoxColumn tipo_emissao;
        private System.Windows.Forms.LinkLabel linkLabel_consultar_inutilizacao;
        private Label label40;
        private Meus_Controles.Grid3 grid_arqLote;
        private dataset.dts1 dts1;
        private Label label41;
        private PictureBox pictureBox_certificado;
        private Label label43;
        private Meus_Controles.Button_2 btn_status_scan;
        public Meus_Controles.BotaoGrad2 btnTutorial;
        private Label label44;
        private Label label45;
        private Label label_contingencia_consulta;
        private Label label46;
        private Label label_contingencia_cancelamento;
        private Label label48;
        private Label label47;
        private Label label_backup_online;
        private TabPage tabBackup;
        private Panel panel3;
        public DateTimePicker dataInicial;
        private Label label51;
        private Panel panel5;
        public DateTimePicker dataFinal;
        private Label label52;
        public Meus_Controles.BotaoGrad2 btnBaixarNotas;
        private ListBox lstErros;
        public ComboBox cbVersaoXML;
        private Label label78;
        private TabPage tabCCe;
        public Meus_Controles.BotaoGrad2 btnCCe;
        public CheckBox ckUtilizarSSL;
        /// <summary>
        /// Copied as is from the status of parameter item 112 when that row exists; otherwise it
        /// keeps its initial true.
        /// </summary>
        private bool empresa_possui_caixa = true;
        private TabPage tabTransp;
        private Panel panel6;
        private Label label30;
        public Meus_Controles.mascara_validar_campos txtNumeroNotaTransp;
        private Label label53;
        private Meus_Controles.Button_2 btnEnviarTransportadora;
        public Meus_Controles.TextBox_global txtNomeTransportadora;
        public Meus_Controles.BotaoGrad2 btnLocTransp;
        public Meus_Controles.TextBox_global txtCNPJTransp;
        private Label label54;
        private Label label55;
        public ComboBox cbTipoAutTransp;
        private Label label56;
        public Meus_Controles.BotaoGrad2 btnLocalizarNotaTransp;
        private Label label57;
        private TextBox txtCondUsoTransp;
        public ComboBox cbAutorEventoTransp;
        private Label label58;
        private Meus_Controles.TextBox_global txtChaveAcessoTransp;
        private Label label59;
        public CheckBox ckTransNotaSaida;
        public Meus_Controles.TextBox_global txtCNPJAutTransp;
        private Label label60;
        private Label lblSituacaoXML;
        private Label label62;
        private PictureBox pictureBox_clientes_validos;
        private Label label_endereco_sefaz;
        private Meus_Controles.BotaoGrad2 btnLocaArqXML;
        public Meus_Controles.BotaoGrad2 btnVerificarArquivos;
        private Meus_Controles.Grid3 grid31;
        private DataGridViewImageColumn colPesqVerArq;
        private DataGridViewTextBoxColumn colNotaVer;
        private DataGridViewTextBoxColumn emissaoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cliente;
        private DataGridViewTextBoxColumn valor;
        private DataGridViewTextBoxColumn chaveDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn protocolo;
        private DataGridViewTextBoxColumn situacao_nota;
        private DataGridViewTextBoxColumn col_situacao_n;
        private BindingSource bsVerArq;
        private System.Data.DataTable dtVerArquivos;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private Panel panel7;
        private RadioButton rbVerNProt;
        private RadioButton rbVerProt;
        private RadioButton rbVerifTodas;
        private DataColumn dataColumn8;
        private TabPage tabConcFinanc;
        private Meus_Controles.Button_2 btnEnviarConciliacao;
        public Meus_Controles.TextBox_global txtNFeConc;
        private Label label103;
        private Meus_Controles.BotaoGrad2 btnTomador;
        public Meus_Controles.TextBox_global txtChaveConc;
        private Label label61;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private Meus_Controles.Grid3 gridPagamentos;
        private BindingSource bsConciliacao;
        public Meus_Controles.BotaoGrad2 btnAddPagamentos;
        private Label label63;
        private DataGridViewTextBoxColumn dPagDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vPagDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn indPagDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn tPagDataGridViewTextBoxColumn;
        /// <summary>
        /// Filled by CarregaVersaoXML, which replaces this instance with the query result; Load
        /// reads its first row to choose the XML version and the SSL check box.
        /// </summary>
        private System.Data.DataTable dtVersaoXML = new System.Data.DataTable();
        private Panel pnPag;
        private Label label64;
        public CheckBox ckPagador;
        public Meus_Controles.TextBox_global txtConsCNPJPag;
        public Meus_Controles.TextBox_global txtConsNomePag;
        private Meus_Controles.BotaoGrad2 btnConsRemPagador;
        private Meus_Controles.BotaoGrad2 btnLocConsPagador;
        private Label label65;
        private Label label66;
        public Meus_Controles.TextBox_global txtConsCNPJInstFin;
        private Label label67;
        public Meus_Controles.TextBox_global txtNumAut;
        private Label label69;
        public ComboBox cbBandeiraCartao;
        private Label label68;
        public CheckBox ckHabRec;
        private Panel pnRec;
        public Meus_Controles.TextBox_global txtConsCNPJRec;
        public Meus_Controles.TextBox_global txtConsNomeReceb;
        private Meus_Controles.BotaoGrad2 btnConsRemRec;
        private Meus_Controles.BotaoGrad2 btnConsLocRec;
        private Label label73;
        private Label label74;
        private Label label75;
        public ComboBox cbUFPagador;
        private Label label70;
        public DataSet ds;
        public DataTable dtConciliacao;
        public ComboBox cbUFRecebedor;
        private Label label71;
        public Meus_Controles.TextBox_global txtProtocoloConciliacao;
        private Label lblProtocoloConciliacao;
        public Meus_Controles.BotaoGrad2 btnCancelarConciliacao;
        public Meus_Controles.BotaoGrad2 btnGerarPDFs;
        private DataTable dtBackupPDF = new DataTable();
        private BackgroundWorker bgPDF;
        private ProgressBar prbPdf;
        private Label lblProgresso;
        private Mestre.classes.comandos_sql sql_ = new Mestre.classes.comandos_sql();
        public bool sincrono = false;
        public bool integra_welnozo_contabil = false;
        private Mestre.classes.sql_padrao1 sql_padrao_ = new Mestre.classes.sql_padrao1();
        private Mestre.classes.log_empresa log_ = new Mestre.classes.log_empresa();
        private Cc_01_00 cc_01_00 = new Cc_01_00();
        private Mestre.classes.csEmail csMail = new Mestre.classes.csEmail();
        private string emails_enviar = "";
        /// <summary>
        /// Starts true and is set false only when an item 58 row exists and its fields cannot be
        /// parsed, so a company with no item 58 row keeps true.
        /// </summary>
        private bool email_configurado = true;
        public Ge_81_00()
        {
            InitializeComponent();

            // The start of the range is day 1 of the current month, built as a day/month/year
            // string and parsed with Convert.ToDateTime.
            dataInicial.Value = Convert.ToDateTime("01/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString());
            // Adding one month and taking away one day gives the last day of the current month;
            // for a 30-day month this is day 1 to day 30.
            dataFinal.Value = Convert.ToDateTime("01/" + DateTime.Now.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Now.Year.ToString()).AddMonths(1).AddDays(-1);

            label78.Visible = true;
        }

        private void Ge_81_00_Load(object sender, EventArgs e)
        {
            bool ok = true;
            btnCancelarConciliacao.Visible = false;

            // Parallel.Invoke returns only after all three loaders have finished, which Load
            // relies on, because it reads dtVersaoXML and dts2.diversos right after this call.
            Parallel.Invoke(
                            () => CarregaLog(),
                            () => PegaDadosCliente(),
                            () => CarregaVersaoXML());

            frmGe_81_00 = this;

            // Checks the summer-time box automatically when the local time zone is in daylight
            // saving time now; otherwise the box keeps its designer value.
            if (TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now)) ckHorario.Checked = true;

            // Summer time

            //Define links
            linkLabel1.Links.Add(0, 54, "http://portalnfe.fazenda.mg.gov.br/respostas_III.html");
            // Each Links.Add(0, n, address) makes the first n characters of the label text a link
            // carrying that address.
            linkLabel2.Links.Add(0, 37, "http://www.nfe.fazenda.gov.br/portal/");
            linkLabel3.Links.Add(0, 43, "http://nf-eletronica.com/blog/?p=86#more-86");
            linkLabel_consultar_inutilizacao.Links.Add(0, 84, "http://www.nfe.fazenda.gov.br/portal/consulta.aspx?tipoConsulta=inutilizacao&tipoConteudo=YG1QjUXR4PY=");

            // Preselects the first card brand; the transport and author combos further down are
            // set to their first item the same way.
            cbBandeiraCartao.SelectedIndex = 0;

            limpa_campos_cancelamento();
            limpa_campos_consulta();

            label_resultadoNotas.Text = "";
            label_proc_lote.Text = "";

            // Both status buttons start with image index 2 of imageList1, so that list must hold
            // at least three images.
            btn_status.Image = imageList1.Images[2];
            btn_status_scan.Image = imageList1.Images[2];

            // The certificate identifier comes from user settings and is stored before
            // pega_certificado runs, which reads certificado_.
            certificado_ = Mestre.Properties.Settings.Default.certificado_nfe;
            pega_certificado();

            cbTipoAutTransp.SelectedIndex = 0;
            cbAutorEventoTransp.SelectedIndex = 0;

            cbUFPagador.Text = "SP";
            cbUFRecebedor.Text = "SP";

            // The transport tab is removed while the current clock is before a fixed cutoff parsed
            // from a day/month/year string.
            if (DateTime.Now < Convert.ToDateTime("30/11/2021")) {
                tabControl1.TabPages.Remove(tabTransp);
            }

            try
            {
                // One query brings all four parameters the form needs (items 12, 26, 58 and 112);
                // each is then picked out of the same table with DataTable.Select.
                str_ = "SELECT item, status, campo_string FROM empresa_parametro WHERE empresa_id=" + Empresa.ToString() + " AND item in (12, 26,58,112)";
                DataTable dt1 = sql_.RetornaDataSet(str_).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    DataRow[] linhas = dt1.Select("item = 12");
                    // The status of item 12 is inverted: status false turns integration on, status
                    // true turns it off.
                    if (linhas.Length != 0) integra_welnozo_contabil = !Convert.ToBoolean(linhas[0]["status"]);

                    linhas = dt1.Select("item = 26");
                    if (linhas.Length != 0)
                    {
                        // Item 26 works the same inverted way: status false means backup on (green
                        // "ATIVADO"), status true means off (red "DESATIVADO").
                        if (!Convert.ToBoolean(linhas[0]["status"]))
                        {
                            backup_xml = true;
                            label_backup_online.Text = "ATIVADO";
                            label_backup_online.ForeColor = Color.Green;
                        }
                        else
                        {
                            label_backup_online.Text = "DESATIVADO";
                            label_backup_online.ForeColor = Color.Red;
                        }
                    }

                    DataRow[] linhas_email = dt1.Select("item = 58");
                    if (linhas_email.Length != 0)
                    {
                        try
                        {
                            // The item 58 text is split on '|'; fields 0 to 4 feed the csEmail
                            // constructor, field 1 must parse as an integer and field 2 as a
                            // boolean, or the catch below marks e-mail as unconfigured.
                            string[] email_dados = linhas_email[0]["campo_string"].ToString().Split('|');
                            csMail = new csEmail(email_dados[3], email_dados[0], Convert.ToInt32(email_dados[1]), email_dados[3], email_dados[4], Convert.ToBoolean(email_dados[2]));
                            try
                            {
                                // Field 5, the recipient list, is optional: when the split yields
                                // fewer than six parts the inner catch leaves emails_enviar empty
                                // while e-mail still counts as configured.
                                emails_enviar = email_dados[5];
                            }
                            catch
                            { }
                            email_configurado = true;
                        }
                        catch (Exception)
                        {
                            email_configurado = false;
                        }
                    }

                    DataRow[] linhas_caixa = dt1.Select("item = 112");
                    if (linhas_caixa.Length != 0)
                    {
                        empresa_possui_caixa = Convert.ToBoolean(linhas_caixa[0]["status"]);
                    }

                    ok = true;
                }

                // dtVersaoXML is empty on the run in which CarregaVersaoXML inserts the default
                // row, so that run uses the fallback of version 4.00 without SSL.
                if (dtVersaoXML.Rows.Count > 0)
                {
                    cbVersaoXML.Text = dtVersaoXML.Rows[0]["nome_calculo"].ToString();
                    ckUtilizarSSL.Checked = Convert.ToBoolean(dtVersaoXML.Rows[0]["selecionado"]);
                }
                else
                {
                    cbVersaoXML.Text = "4.00";
                    ckUtilizarSSL.Checked = false;
                }

            }
            catch (Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "Ge_81_00_Load()", erro.StackTrace);
                MessageBox.Show("Problemas ao carregar dados !!!\nTente novamente, se o erro persistir entre em contato com a Welnozo !!!\n\n[Erro]\n" + erro.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }

            // Any exception in the block above closes the form at once; the CCe tab check at the
            // end of Load still runs in that case.
            if (!ok) this.Close();
            else
            {
                //Carrega dados
                dts3.empresa_parametro.Clear();
                // Runs outside the try above; without an item 47 row the form is closed.
                dts3.empresa_parametro.Merge(sql_.RetornaDataSet("SELECT *  FROM  empresa_parametro WHERE empresa_id=" + Empresa.ToString() + "  AND  item=47").Tables[0]);
                // An empty item 47 result means the environment is not configured, so Load stops
                // here before building tables or grids.
                if (dts3.empresa_parametro.Rows.Count == 0)
                {
                    MessageBox.Show("Ambiente da nota eletrônica não configurado para esta empresa !!!", "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closed after Load returns: the Mono MDI manager fails on a child closed inside its Load.
                    BeginInvoke(new MethodInvoker(() => this.Close()));
                    return;
                }

                // Stored value 0 becomes environment 1 and is labelled production; any other
                // value, for example 1, becomes 2 and is labelled homologation, matching the NF-e
                // codes 1 and 2.
                nf_e.vAmbiente = Convert.ToInt32(dts3.empresa_parametro.Rows[0]["campo_valor"]) + 1;

                // Version and SSL are copied from the controls as Load has just set them; changing
                // the controls later does not update nf_e here.
                nf_e.cVersaoDados = cbVersaoXML.Text;
                nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
                if (Convert.ToInt32(dts3.empresa_parametro.Rows[0]["campo_valor"]) == 0)
                {
                    label_ambiente.Text = "PRODUÇÃO";
                    label_ambiente.ForeColor = Color.Blue;
                    label_ambiente2.Visible = false;
                    // The Tag keeps the portal consultation address for the chosen environment,
                    // production and homologation each getting their own host.
                    label_endereco_sefaz.Tag = "http://www.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=completa&tipoConteudo=XbSeqxE8pl8=";

                }
                else
                {
                    label_ambiente.Text = "HOMOLOGAÇÃO";
                    label_ambiente.ForeColor = Color.Red;
                    label_ambiente2.Visible = true;
                    label_endereco_sefaz.Tag = "http://hom.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=completa&tipoConteudo=XbSeqxE8pl8=";
                }
                label_endereco_sefaz.Text = "Clique aqui para consultar a nota no SEFAZ";
                // The state code takes the first two characters of the company's state from the
                // first row of dts2.diversos, looks it up with codigo_municipio and keeps the
                // first two digits of the result; an empty diversos table throws here.
                nf_e.vUF = Convert.ToInt32(nf_e.codigo_municipio(dts2.diversos.Rows[0]["uf"].ToString().Substring(0, 2)).ToString().Substring(0, 2));
                // Columns are added here on every successful Load; the monta_grid rows and the lot
                // grid's bindings expect these names and types.
                Table_lote.Columns.Add("nota", typeof(string));
                Table_lote.Columns.Add("nome_arq", typeof(string));
                Table_lote.Columns.Add("integra", typeof(bool));
                Table_lote.Columns.Add("erro", typeof(bool));
                Table_lote.Columns.Add("tipo_emissao", typeof(int));
                Table_lote.Columns.Add("versao", typeof(string));

                Table_recibo.Columns.Add("lote", typeof(string));
                Table_recibo.Columns.Add("recibo", typeof(string));

                Table_retorno_recibo.Columns.Add("nota", typeof(string));
                Table_retorno_recibo.Columns.Add("motivo", typeof(string));

                Table_nota_erros.Columns.Add("nota", typeof(string));
                Table_nota_erros.Columns.Add("motivo", typeof(string));
                Table_nota_erros.Columns.Add("nome_arq", typeof(string));

                // Queued with BeginInvoke, these three calls run on the UI thread only after Load
                // returns, by which time the table columns above exist.
                BeginInvoke(new MethodInvoker(() => monta_grid()));
                BeginInvoke(new MethodInvoker(() => monta_grid_recibo()));
                BeginInvoke(new MethodInvoker(() => consistencia()));    

                // Runs before the queued monta_grid, so it only commits an edit already pending in
                // the lot grid.
                grid_arqLote.EndEdit();
            }
        
            // The CCe tab is removed while the clock is before another fixed cutoff; the early
            // return after the environment check skips this step.
            if (DateTime.Now < Convert.ToDateTime("01/01/2018")) {
                tabControl1.TabPages.Remove(tabCCe);
            }

        }

        /// <summary>
        /// Queries the company's "VERSAO XML" rows ordered by numero; if none exist it inserts a
        /// default row with version 4.00, selecionado false and numero 26, but dtVersaoXML stays
        /// empty for this call.
        /// </summary>
        public void CarregaVersaoXML()
        {
            Mestre.classes.comandos_sql comandos_ = new Mestre.classes.comandos_sql();
            dtVersaoXML.Rows.Clear();
            // Assigning the query result replaces the table object, so the Clear above only
            // affects the previous instance.
            dtVersaoXML = comandos_.RetornaDataSet("SELECT * FROM nota_calculos WHERE tipo_nota = 9 AND descricao = 'VERSAO XML' AND  empresa_id = " + Empresa.ToString() + " ORDER BY numero").Tables[0];
            if (dtVersaoXML.Rows.Count == 0)
            {
                long retorno = sql_.RetornaUpdate("INSERT INTO nota_calculos(empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) VALUES(" + this.Empresa.ToString() + ", 9, '4.00',true,0,26,false, 'VERSAO XML')");
            }
        }

        /// <summary>
        /// Reads the global log setting into gera_log; it runs inside Parallel.Invoke in Load.
        /// </summary>
        private void CarregaLog()
        {
            gera_log = sql_padrao_.gera_log();
        }

        /// <summary>
        /// Loads the company's name, tax numbers, address, state and country into dts2.diversos,
        /// ordered by address type, so Rows[0] holds the first address type; Load takes the state
        /// code from that row.
        /// </summary>
        private void PegaDadosCliente() {
            dts2.diversos.Clear();
            dts2.diversos.Merge(sql_.RetornaDataSet(" SELECT diversos.nome, diversos.cgc_cic, diversos_juridica.inscricao_estadual, diversos_juridica.nome_fantasia,  diversos_juridica.inscricao_municipal, diversos_juridica.cnae_fiscal,diversos_enderecos.numero_imovel,  diversos_enderecos.cep, diversos_enderecos.complemento, diversos_enderecos.endereco as rua, diversos_enderecos.bairro, diversos_enderecos.cidade, diversos_enderecos.estado as uf, pais.nome AS pais, diversos_juridica.tipo_empresa FROM diversos, diversos_juridica, diversos_enderecos,  estados, pais WHERE diversos.record_id = diversos_juridica.empresa_id AND diversos.record_id = diversos_enderecos.empresa_id AND  estados.uf = diversos_enderecos.estado AND estados.pais_id = pais.record_id AND diversos.record_id =" + this.Empresa.ToString() + " ORDER by tipo_endereco ").Tables[0]);
        }

        /// <summary>
        /// Rebuilds Table_lote from the files in the "envio" folder and binds it to grid_arqLote;
        /// errors in either step are logged and shown without stopping the other step.
        /// </summary>
        public void monta_grid()
        {
            Table_lote.Clear();
            try
            {
                // A missing "envio" folder makes GetFiles throw; the catch reports it and the grid
                // is then bound to an empty table.
                DirectoryInfo dirInfo = new DirectoryInfo(path_arq + "\\envio");
                FileInfo[] files = dirInfo.GetFiles();
                DataRow dr;
                if (files.Length != 0)
                {
                    foreach (FileInfo f in files)
                    {
                        // Names shorter than 52 characters skip this block and reach the Delete
                        // below, so those files are removed from the folder.
                        if (f.Name.Length >= 52)
                        {
                            // Only names of exactly 52 characters with "-nfe" at index 44 become
                            // rows, for example a 44-digit key followed by "-nfe" and a
                            // four-character extension; longer names are neither listed nor
                            // deleted.
                            if (f.Name.Length == 52 & f.Name.Substring(44, 4) == "-nfe")
                            {
                                dr = Table_lote.NewRow();
                                // The nine characters from index 25 are the invoice number inside
                                // a 44-digit NF-e access key; every row starts with integra and
                                // erro false, emission type 1 and version 4.00.
                                dr["nota"] = f.Name.Substring(25, 9).PadLeft(9, '0');
                                dr["nome_arq"] = f.Name;
                                dr["integra"] = false;
                                dr["erro"] = false;
                                dr["tipo_emissao"] = "1";
                                dr["versao"] = "4.00";
                                Table_lote.Rows.Add(dr);
                            }
                            // Every name of 52 or more characters continues here whether or not it
                            // was added, which keeps it out of the Delete.
                            continue;
                        }
                        if (f.Exists) f.Delete();
                    }
                }
            }
            catch (Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "monta_grid()", erro.StackTrace);
                MessageBox.Show(erro.Message);
            }

            try
            {
                // Binding is repeated on each call; because Table_lote was cleared and refilled
                // rather than replaced, the grid shows the new rows.
                grid_arqLote.DataSource = Table_lote;
            }
            catch (Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "monta_grid()", erro.StackTrace);
                MessageBox.Show(erro.Message);
            }
        }
    }
}
