namespace nota
{
    partial class Ge_81_00
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Controles da central de NF-e: cabeçalho (ambiente, versão do XML, certificado) e uma aba por tarefa.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ge_81_00));
            this.label41 = new System.Windows.Forms.Label();
            this.label_ambiente = new System.Windows.Forms.Label();
            this.label_ambiente2 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.cbVersaoXML = new System.Windows.Forms.ComboBox();
            this.ckUtilizarSSL = new System.Windows.Forms.CheckBox();
            this.ckHorario = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label_backup_online = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.pictureBox_certificado = new System.Windows.Forms.PictureBox();
            this.pictureBox_ajuda_nfe = new System.Windows.Forms.PictureBox();
            this.btnTutorial = new Meus_Controles.BotaoGrad2(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_enviarLote = new System.Windows.Forms.TabPage();
            this.tabPage_consultarLote = new System.Windows.Forms.TabPage();
            this.tabPage_cancelar = new System.Windows.Forms.TabPage();
            this.tabPage_inutilizar = new System.Windows.Forms.TabPage();
            this.tabPage_consultar = new System.Windows.Forms.TabPage();
            this.tabPage_diversos = new System.Windows.Forms.TabPage();
            this.tabBackup = new System.Windows.Forms.TabPage();
            this.tabCCe = new System.Windows.Forms.TabPage();
            this.tabTransp = new System.Windows.Forms.TabPage();
            this.tabConcFinanc = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.grid_arqLote = new Meus_Controles.Grid3();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btn_enviarLote = new Meus_Controles.Button_2();
            this.btn_status = new Meus_Controles.Button_2();
            this.btn_status_scan = new Meus_Controles.Button_2();
            this.button_21 = new Meus_Controles.Button_2();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox_lote_info = new System.Windows.Forms.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lstErros = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grid_recibo = new Meus_Controles.Grid3();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_recibo = new Meus_Controles.mascara_validar_campos();
            this.btn_consultar_proc_lotes = new Meus_Controles.Button_2();
            this.label_proc_lote = new System.Windows.Forms.Label();
            this.grid_recibo_notas = new Meus_Controles.Grid3();
            this.label_resultadoNotas = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.masked_buscarnota = new Meus_Controles.mascara_validar_campos();
            this.btn_buscarNota = new Meus_Controles.Button_2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_numero_nota = new System.Windows.Forms.Label();
            this.label_nome_cliente = new System.Windows.Forms.Label();
            this.label_emissao_nota = new System.Windows.Forms.Label();
            this.label_numero_protocolo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_contingencia_cancelamento = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_justificativa = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label_caracteres = new System.Windows.Forms.Label();
            this.btn_cancelamento_envio = new Meus_Controles.Button_2();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_inutilizar_inicio = new Meus_Controles.mascara_validar_campos();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_inutilizar_final = new Meus_Controles.mascara_validar_campos();
            this.btn_justificar = new Meus_Controles.Button_2();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txt_justificativa2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label_caracteres2 = new System.Windows.Forms.Label();
            this.btn_enviar_inutilizacao = new Meus_Controles.Button_2();
            this.linkLabel_consultar_inutilizacao = new System.Windows.Forms.LinkLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_localizar_nota_consulta = new Meus_Controles.mascara_validar_campos();
            this.btn_localizar_consulta = new Meus_Controles.Button_2();
            this.label24 = new System.Windows.Forms.Label();
            this.label_numero_nota_consulta = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label_cliente_consulta = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_emissao_consulta = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label_contingencia_consulta = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txt_chave_leitura = new Meus_Controles.TextBox_global();
            this.btn_enviar_consulta = new Meus_Controles.Button_2();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_gravar_n_protocolo = new Meus_Controles.mascara_validar_campos();
            this.btn_gravar_n_protocolo = new Meus_Controles.Button_2();
            this.label_possui_n_protocolo = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblSituacaoXML = new System.Windows.Forms.Label();
            this.btnLocaArqXML = new Meus_Controles.BotaoGrad2(this.components);
            this.label_endereco_sefaz = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grid_notas_erros = new Meus_Controles.Grid3();
            this.label21 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.label51 = new System.Windows.Forms.Label();
            this.dataInicial = new System.Windows.Forms.DateTimePicker();
            this.label52 = new System.Windows.Forms.Label();
            this.dataFinal = new System.Windows.Forms.DateTimePicker();
            this.btnBaixarNotas = new Meus_Controles.BotaoGrad2(this.components);
            this.btnGerarPDFs = new Meus_Controles.BotaoGrad2(this.components);
            this.btn_backup = new Meus_Controles.Button_2();
            this.btn_exporta_contabilidade = new Meus_Controles.Button_2();
            this.prbPdf = new System.Windows.Forms.ProgressBar();
            this.lblProgresso = new System.Windows.Forms.Label();
            this.btnVerificarArquivos = new Meus_Controles.BotaoGrad2(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbVerifTodas = new System.Windows.Forms.RadioButton();
            this.rbVerProt = new System.Windows.Forms.RadioButton();
            this.rbVerNProt = new System.Windows.Forms.RadioButton();
            this.grid31 = new Meus_Controles.Grid3();
            this.label62 = new System.Windows.Forms.Label();
            this.btnCCe = new Meus_Controles.BotaoGrad2(this.components);
            this.label30 = new System.Windows.Forms.Label();
            this.txtNumeroNotaTransp = new Meus_Controles.mascara_validar_campos();
            this.ckTransNotaSaida = new System.Windows.Forms.CheckBox();
            this.btnLocalizarNotaTransp = new Meus_Controles.BotaoGrad2(this.components);
            this.label53 = new System.Windows.Forms.Label();
            this.txtChaveAcessoTransp = new Meus_Controles.TextBox_global();
            this.label54 = new System.Windows.Forms.Label();
            this.txtCNPJTransp = new Meus_Controles.TextBox_global();
            this.btnLocTransp = new Meus_Controles.BotaoGrad2(this.components);
            this.txtNomeTransportadora = new Meus_Controles.TextBox_global();
            this.label55 = new System.Windows.Forms.Label();
            this.cbTipoAutTransp = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cbAutorEventoTransp = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtCNPJAutTransp = new Meus_Controles.TextBox_global();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCondUsoTransp = new System.Windows.Forms.TextBox();
            this.btnEnviarTransportadora = new Meus_Controles.Button_2();
            this.label103 = new System.Windows.Forms.Label();
            this.txtNFeConc = new Meus_Controles.TextBox_global();
            this.btnTomador = new Meus_Controles.BotaoGrad2(this.components);
            this.label61 = new System.Windows.Forms.Label();
            this.txtChaveConc = new Meus_Controles.TextBox_global();
            this.label63 = new System.Windows.Forms.Label();
            this.gridPagamentos = new Meus_Controles.Grid3();
            this.btnAddPagamentos = new Meus_Controles.BotaoGrad2(this.components);
            this.ckPagador = new System.Windows.Forms.CheckBox();
            this.pnPag = new System.Windows.Forms.Panel();
            this.label64 = new System.Windows.Forms.Label();
            this.txtConsCNPJPag = new Meus_Controles.TextBox_global();
            this.txtConsNomePag = new Meus_Controles.TextBox_global();
            this.btnLocConsPagador = new Meus_Controles.BotaoGrad2(this.components);
            this.btnConsRemPagador = new Meus_Controles.BotaoGrad2(this.components);
            this.label65 = new System.Windows.Forms.Label();
            this.cbUFPagador = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtConsCNPJInstFin = new Meus_Controles.TextBox_global();
            this.label67 = new System.Windows.Forms.Label();
            this.txtNumAut = new Meus_Controles.TextBox_global();
            this.label69 = new System.Windows.Forms.Label();
            this.cbBandeiraCartao = new System.Windows.Forms.ComboBox();
            this.ckHabRec = new System.Windows.Forms.CheckBox();
            this.pnRec = new System.Windows.Forms.Panel();
            this.label73 = new System.Windows.Forms.Label();
            this.txtConsCNPJRec = new Meus_Controles.TextBox_global();
            this.txtConsNomeReceb = new Meus_Controles.TextBox_global();
            this.btnConsLocRec = new Meus_Controles.BotaoGrad2(this.components);
            this.btnConsRemRec = new Meus_Controles.BotaoGrad2(this.components);
            this.label74 = new System.Windows.Forms.Label();
            this.cbUFRecebedor = new System.Windows.Forms.ComboBox();
            this.lblProtocoloConciliacao = new System.Windows.Forms.Label();
            this.txtProtocoloConciliacao = new Meus_Controles.TextBox_global();
            this.btnEnviarConciliacao = new Meus_Controles.Button_2();
            this.btnCancelarConciliacao = new Meus_Controles.BotaoGrad2(this.components);
            this.nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome_arquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.integra = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_erro = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tipo_emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recibo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.n_nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_nota_erro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_motivo_erro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_arq_erro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPesqVerArq = new System.Windows.Forms.DataGridViewImageColumn();
            this.colNotaVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emissaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chaveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.protocolo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.situacao_nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_situacao_n = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indPagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tPagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.vPagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dPagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.empresa_parametroBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.diversosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bsVerArq = new System.Windows.Forms.BindingSource(this.components);
            this.bsConciliacao = new System.Windows.Forms.BindingSource(this.components);
            this.dts1 = new dataset.dts1();
            this.dts2 = new dataset.dts2();
            this.dts3 = new dataset.dts3();
            this.ds = new System.Data.DataSet();
            this.dtConciliacao = new System.Data.DataTable();
            this.dtVerArquivos = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.bgPDF = new System.ComponentModel.BackgroundWorker();
            this.painelGradiente_Controles.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_enviarLote.SuspendLayout();
            this.tabPage_consultarLote.SuspendLayout();
            this.tabPage_cancelar.SuspendLayout();
            this.tabPage_inutilizar.SuspendLayout();
            this.tabPage_consultar.SuspendLayout();
            this.tabPage_diversos.SuspendLayout();
            this.tabBackup.SuspendLayout();
            this.tabCCe.SuspendLayout();
            this.tabTransp.SuspendLayout();
            this.tabConcFinanc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnPag.SuspendLayout();
            this.pnRec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ajuda_nfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_arqLote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_recibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_recibo_notas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_notas_erros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.empresa_parametroBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diversosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsVerArq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConciliacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConciliacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVerArquivos)).BeginInit();
            this.SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.Size = new System.Drawing.Size(958, 38);
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "CENTRAL DA NOTA FISCAL ELETRÔNICA";
            // 
            // checkBox_controles
            // 
            this.checkBox_controles.Visible = false;
            // 
            // pictureBox_helpControles
            // 
            this.pictureBox_helpControles.Location = new System.Drawing.Point(916, 1);
            this.pictureBox_helpControles.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_helpControles.Image")));
            this.pictureBox_helpControles.Click += new System.EventHandler(this.pictureBox_helpControles_Click);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 46);
            this.label41.Name = "label41";
            this.label41.Text = "Ambiente:";
            this.label41.AutoSize = true;
            // 
            // label_ambiente
            // 
            this.label_ambiente.Location = new System.Drawing.Point(80, 46);
            this.label_ambiente.Name = "label_ambiente";
            this.label_ambiente.Text = "";
            this.label_ambiente.AutoSize = true;
            this.label_ambiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label_ambiente2
            // 
            this.label_ambiente2.Location = new System.Drawing.Point(200, 46);
            this.label_ambiente2.Name = "label_ambiente2";
            this.label_ambiente2.Text = "HOMOLOGAÇÃO: NOTAS SEM VALOR FISCAL";
            this.label_ambiente2.AutoSize = true;
            this.label_ambiente2.ForeColor = System.Drawing.Color.Red;
            this.label_ambiente2.Visible = false;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(8, 76);
            this.label78.Name = "label78";
            this.label78.Text = "Versão do XML:";
            this.label78.AutoSize = true;
            // 
            // cbVersaoXML
            // 
            this.cbVersaoXML.Location = new System.Drawing.Point(100, 72);
            this.cbVersaoXML.Name = "cbVersaoXML";
            this.cbVersaoXML.Size = new System.Drawing.Size(70, 21);
            this.cbVersaoXML.TabIndex = 0;
            this.cbVersaoXML.FormattingEnabled = true;
            this.cbVersaoXML.Items.AddRange(new object[] { "3.10", "4.00" });
            this.cbVersaoXML.SelectedIndexChanged += new System.EventHandler(this.cbVersaoXML_SelectedIndexChanged);
            this.cbVersaoXML.SelectionChangeCommitted += new System.EventHandler(this.cbVersaoXML_SelectionChangeCommitted);
            // 
            // ckUtilizarSSL
            // 
            this.ckUtilizarSSL.Location = new System.Drawing.Point(184, 74);
            this.ckUtilizarSSL.Name = "ckUtilizarSSL";
            this.ckUtilizarSSL.TabIndex = 1;
            this.ckUtilizarSSL.Text = "Utilizar SSL";
            this.ckUtilizarSSL.AutoSize = true;
            this.ckUtilizarSSL.Click += new System.EventHandler(this.ckUtilizarSSL_Click);
            // 
            // ckHorario
            // 
            this.ckHorario.Location = new System.Drawing.Point(290, 74);
            this.ckHorario.Name = "ckHorario";
            this.ckHorario.TabIndex = 2;
            this.ckHorario.Text = "Horário de verão";
            this.ckHorario.AutoSize = true;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(420, 76);
            this.label48.Name = "label48";
            this.label48.Text = "Backup on-line:";
            this.label48.AutoSize = true;
            // 
            // label_backup_online
            // 
            this.label_backup_online.Location = new System.Drawing.Point(510, 76);
            this.label_backup_online.Name = "label_backup_online";
            this.label_backup_online.Text = "";
            this.label_backup_online.AutoSize = true;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(610, 76);
            this.label43.Name = "label43";
            this.label43.Text = "Certificado:";
            this.label43.AutoSize = true;
            // 
            // pictureBox_certificado
            // 
            this.pictureBox_certificado.Location = new System.Drawing.Point(680, 66);
            this.pictureBox_certificado.Name = "pictureBox_certificado";
            this.pictureBox_certificado.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_certificado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_certificado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_certificado.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_certificado.Image")));
            this.pictureBox_certificado.Click += new System.EventHandler(this.pictureBox_certificado_Click);
            // 
            // pictureBox_ajuda_nfe
            // 
            this.pictureBox_ajuda_nfe.Location = new System.Drawing.Point(720, 66);
            this.pictureBox_ajuda_nfe.Name = "pictureBox_ajuda_nfe";
            this.pictureBox_ajuda_nfe.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_ajuda_nfe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_ajuda_nfe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_ajuda_nfe.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ajuda_nfe.Image")));
            this.pictureBox_ajuda_nfe.Click += new System.EventHandler(this.pictureBox_ajuda_nfe_Click);
            // 
            // btnTutorial
            // 
            this.btnTutorial.Location = new System.Drawing.Point(770, 68);
            this.btnTutorial.Name = "btnTutorial";
            this.btnTutorial.Size = new System.Drawing.Size(100, 26);
            this.btnTutorial.TabIndex = 3;
            this.btnTutorial.Text = "Tutorial";
            this.btnTutorial.Click += new System.EventHandler(this.btnTutorial_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_enviarLote);
            this.tabControl1.Controls.Add(this.tabPage_consultarLote);
            this.tabControl1.Controls.Add(this.tabPage_cancelar);
            this.tabControl1.Controls.Add(this.tabPage_inutilizar);
            this.tabControl1.Controls.Add(this.tabPage_consultar);
            this.tabControl1.Controls.Add(this.tabPage_diversos);
            this.tabControl1.Controls.Add(this.tabBackup);
            this.tabControl1.Controls.Add(this.tabCCe);
            this.tabControl1.Controls.Add(this.tabTransp);
            this.tabControl1.Controls.Add(this.tabConcFinanc);
            this.tabControl1.Location = new System.Drawing.Point(4, 104);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(950, 550);
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_enviarLote
            // 
            this.tabPage_enviarLote.Controls.Add(this.label1);
            this.tabPage_enviarLote.Controls.Add(this.grid_arqLote);
            this.tabPage_enviarLote.Controls.Add(this.checkBox1);
            this.tabPage_enviarLote.Controls.Add(this.btn_enviarLote);
            this.tabPage_enviarLote.Controls.Add(this.btn_status);
            this.tabPage_enviarLote.Controls.Add(this.btn_status_scan);
            this.tabPage_enviarLote.Controls.Add(this.button_21);
            this.tabPage_enviarLote.Controls.Add(this.label2);
            this.tabPage_enviarLote.Controls.Add(this.listBox_lote_info);
            this.tabPage_enviarLote.Controls.Add(this.label22);
            this.tabPage_enviarLote.Controls.Add(this.lstErros);
            this.tabPage_enviarLote.Location = new System.Drawing.Point(4, 22);
            this.tabPage_enviarLote.Name = "tabPage_enviarLote";
            this.tabPage_enviarLote.Size = new System.Drawing.Size(942, 524);
            this.tabPage_enviarLote.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_enviarLote.Text = "Enviar lote";
            this.tabPage_enviarLote.UseVisualStyleBackColor = true;
            // 
            // tabPage_consultarLote
            // 
            this.tabPage_consultarLote.Controls.Add(this.label3);
            this.tabPage_consultarLote.Controls.Add(this.grid_recibo);
            this.tabPage_consultarLote.Controls.Add(this.label4);
            this.tabPage_consultarLote.Controls.Add(this.txt_recibo);
            this.tabPage_consultarLote.Controls.Add(this.btn_consultar_proc_lotes);
            this.tabPage_consultarLote.Controls.Add(this.label_proc_lote);
            this.tabPage_consultarLote.Controls.Add(this.grid_recibo_notas);
            this.tabPage_consultarLote.Controls.Add(this.label_resultadoNotas);
            this.tabPage_consultarLote.Location = new System.Drawing.Point(4, 22);
            this.tabPage_consultarLote.Name = "tabPage_consultarLote";
            this.tabPage_consultarLote.Size = new System.Drawing.Size(942, 524);
            this.tabPage_consultarLote.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_consultarLote.Text = "Consultar lote";
            this.tabPage_consultarLote.UseVisualStyleBackColor = true;
            // 
            // tabPage_cancelar
            // 
            this.tabPage_cancelar.Controls.Add(this.label5);
            this.tabPage_cancelar.Controls.Add(this.masked_buscarnota);
            this.tabPage_cancelar.Controls.Add(this.btn_buscarNota);
            this.tabPage_cancelar.Controls.Add(this.panel1);
            this.tabPage_cancelar.Controls.Add(this.groupBox2);
            this.tabPage_cancelar.Controls.Add(this.btn_cancelamento_envio);
            this.tabPage_cancelar.Location = new System.Drawing.Point(4, 22);
            this.tabPage_cancelar.Name = "tabPage_cancelar";
            this.tabPage_cancelar.Size = new System.Drawing.Size(942, 524);
            this.tabPage_cancelar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_cancelar.Text = "Cancelar";
            this.tabPage_cancelar.UseVisualStyleBackColor = true;
            // 
            // tabPage_inutilizar
            // 
            this.tabPage_inutilizar.Controls.Add(this.panel4);
            this.tabPage_inutilizar.Controls.Add(this.groupBox3);
            this.tabPage_inutilizar.Controls.Add(this.btn_enviar_inutilizacao);
            this.tabPage_inutilizar.Controls.Add(this.linkLabel_consultar_inutilizacao);
            this.tabPage_inutilizar.Location = new System.Drawing.Point(4, 22);
            this.tabPage_inutilizar.Name = "tabPage_inutilizar";
            this.tabPage_inutilizar.Size = new System.Drawing.Size(942, 524);
            this.tabPage_inutilizar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_inutilizar.Text = "Inutilizar";
            this.tabPage_inutilizar.UseVisualStyleBackColor = true;
            // 
            // tabPage_consultar
            // 
            this.tabPage_consultar.Controls.Add(this.label23);
            this.tabPage_consultar.Controls.Add(this.txt_localizar_nota_consulta);
            this.tabPage_consultar.Controls.Add(this.btn_localizar_consulta);
            this.tabPage_consultar.Controls.Add(this.label24);
            this.tabPage_consultar.Controls.Add(this.label_numero_nota_consulta);
            this.tabPage_consultar.Controls.Add(this.label25);
            this.tabPage_consultar.Controls.Add(this.label_cliente_consulta);
            this.tabPage_consultar.Controls.Add(this.label26);
            this.tabPage_consultar.Controls.Add(this.label_emissao_consulta);
            this.tabPage_consultar.Controls.Add(this.label44);
            this.tabPage_consultar.Controls.Add(this.label_contingencia_consulta);
            this.tabPage_consultar.Controls.Add(this.label32);
            this.tabPage_consultar.Controls.Add(this.txt_chave_leitura);
            this.tabPage_consultar.Controls.Add(this.btn_enviar_consulta);
            this.tabPage_consultar.Controls.Add(this.label33);
            this.tabPage_consultar.Controls.Add(this.txt_gravar_n_protocolo);
            this.tabPage_consultar.Controls.Add(this.btn_gravar_n_protocolo);
            this.tabPage_consultar.Controls.Add(this.label_possui_n_protocolo);
            this.tabPage_consultar.Controls.Add(this.label34);
            this.tabPage_consultar.Controls.Add(this.lblSituacaoXML);
            this.tabPage_consultar.Controls.Add(this.btnLocaArqXML);
            this.tabPage_consultar.Controls.Add(this.label_endereco_sefaz);
            this.tabPage_consultar.Location = new System.Drawing.Point(4, 22);
            this.tabPage_consultar.Name = "tabPage_consultar";
            this.tabPage_consultar.Size = new System.Drawing.Size(942, 524);
            this.tabPage_consultar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_consultar.Text = "Consultar nota";
            this.tabPage_consultar.UseVisualStyleBackColor = true;
            // 
            // tabPage_diversos
            // 
            this.tabPage_diversos.Controls.Add(this.label16);
            this.tabPage_diversos.Controls.Add(this.grid_notas_erros);
            this.tabPage_diversos.Controls.Add(this.label21);
            this.tabPage_diversos.Controls.Add(this.linkLabel1);
            this.tabPage_diversos.Controls.Add(this.linkLabel2);
            this.tabPage_diversos.Controls.Add(this.linkLabel3);
            this.tabPage_diversos.Location = new System.Drawing.Point(4, 22);
            this.tabPage_diversos.Name = "tabPage_diversos";
            this.tabPage_diversos.Size = new System.Drawing.Size(942, 524);
            this.tabPage_diversos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_diversos.Text = "Notas com erro";
            this.tabPage_diversos.UseVisualStyleBackColor = true;
            this.tabPage_diversos.Enter += new System.EventHandler(this.tabPage_diversos_Enter);
            // 
            // tabBackup
            // 
            this.tabBackup.Controls.Add(this.label51);
            this.tabBackup.Controls.Add(this.dataInicial);
            this.tabBackup.Controls.Add(this.label52);
            this.tabBackup.Controls.Add(this.dataFinal);
            this.tabBackup.Controls.Add(this.btnBaixarNotas);
            this.tabBackup.Controls.Add(this.btnGerarPDFs);
            this.tabBackup.Controls.Add(this.btn_backup);
            this.tabBackup.Controls.Add(this.btn_exporta_contabilidade);
            this.tabBackup.Controls.Add(this.prbPdf);
            this.tabBackup.Controls.Add(this.lblProgresso);
            this.tabBackup.Controls.Add(this.btnVerificarArquivos);
            this.tabBackup.Controls.Add(this.panel7);
            this.tabBackup.Controls.Add(this.grid31);
            this.tabBackup.Location = new System.Drawing.Point(4, 22);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.Size = new System.Drawing.Size(942, 524);
            this.tabBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tabBackup.Text = "XML e PDF";
            this.tabBackup.UseVisualStyleBackColor = true;
            // 
            // tabCCe
            // 
            this.tabCCe.Controls.Add(this.label62);
            this.tabCCe.Controls.Add(this.btnCCe);
            this.tabCCe.Location = new System.Drawing.Point(4, 22);
            this.tabCCe.Name = "tabCCe";
            this.tabCCe.Size = new System.Drawing.Size(942, 524);
            this.tabCCe.Padding = new System.Windows.Forms.Padding(3);
            this.tabCCe.Text = "CC-e";
            this.tabCCe.UseVisualStyleBackColor = true;
            // 
            // tabTransp
            // 
            this.tabTransp.Controls.Add(this.label30);
            this.tabTransp.Controls.Add(this.txtNumeroNotaTransp);
            this.tabTransp.Controls.Add(this.ckTransNotaSaida);
            this.tabTransp.Controls.Add(this.btnLocalizarNotaTransp);
            this.tabTransp.Controls.Add(this.label53);
            this.tabTransp.Controls.Add(this.txtChaveAcessoTransp);
            this.tabTransp.Controls.Add(this.label54);
            this.tabTransp.Controls.Add(this.txtCNPJTransp);
            this.tabTransp.Controls.Add(this.btnLocTransp);
            this.tabTransp.Controls.Add(this.txtNomeTransportadora);
            this.tabTransp.Controls.Add(this.label55);
            this.tabTransp.Controls.Add(this.cbTipoAutTransp);
            this.tabTransp.Controls.Add(this.label56);
            this.tabTransp.Controls.Add(this.cbAutorEventoTransp);
            this.tabTransp.Controls.Add(this.label58);
            this.tabTransp.Controls.Add(this.txtCNPJAutTransp);
            this.tabTransp.Controls.Add(this.label57);
            this.tabTransp.Controls.Add(this.txtCondUsoTransp);
            this.tabTransp.Controls.Add(this.btnEnviarTransportadora);
            this.tabTransp.Location = new System.Drawing.Point(4, 22);
            this.tabTransp.Name = "tabTransp";
            this.tabTransp.Size = new System.Drawing.Size(942, 524);
            this.tabTransp.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransp.Text = "Transportadora";
            this.tabTransp.UseVisualStyleBackColor = true;
            // 
            // tabConcFinanc
            // 
            this.tabConcFinanc.Controls.Add(this.label103);
            this.tabConcFinanc.Controls.Add(this.txtNFeConc);
            this.tabConcFinanc.Controls.Add(this.btnTomador);
            this.tabConcFinanc.Controls.Add(this.label61);
            this.tabConcFinanc.Controls.Add(this.txtChaveConc);
            this.tabConcFinanc.Controls.Add(this.label63);
            this.tabConcFinanc.Controls.Add(this.gridPagamentos);
            this.tabConcFinanc.Controls.Add(this.btnAddPagamentos);
            this.tabConcFinanc.Controls.Add(this.ckPagador);
            this.tabConcFinanc.Controls.Add(this.pnPag);
            this.tabConcFinanc.Controls.Add(this.ckHabRec);
            this.tabConcFinanc.Controls.Add(this.pnRec);
            this.tabConcFinanc.Controls.Add(this.lblProtocoloConciliacao);
            this.tabConcFinanc.Controls.Add(this.txtProtocoloConciliacao);
            this.tabConcFinanc.Controls.Add(this.btnEnviarConciliacao);
            this.tabConcFinanc.Controls.Add(this.btnCancelarConciliacao);
            this.tabConcFinanc.Location = new System.Drawing.Point(4, 22);
            this.tabConcFinanc.Name = "tabConcFinanc";
            this.tabConcFinanc.Size = new System.Drawing.Size(942, 524);
            this.tabConcFinanc.Padding = new System.Windows.Forms.Padding(3);
            this.tabConcFinanc.Text = "Conciliação financeira";
            this.tabConcFinanc.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Text = "Arquivos XML da pasta envio:";
            this.label1.AutoSize = true;
            // 
            // grid_arqLote
            // 
            this.grid_arqLote.Location = new System.Drawing.Point(8, 28);
            this.grid_arqLote.Name = "grid_arqLote";
            this.grid_arqLote.Size = new System.Drawing.Size(600, 360);
            this.grid_arqLote.TabIndex = 4;
            this.grid_arqLote.AllowUserToAddRows = false;
            this.grid_arqLote.AllowUserToDeleteRows = false;
            this.grid_arqLote.AutoGenerateColumns = false;
            this.grid_arqLote.RowHeadersVisible = false;
            this.grid_arqLote.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.nota, this.nome_arquivo, this.integra, this.Column_erro, this.tipo_emissao });
            this.grid_arqLote.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_arqLote_RowPrePaint);
            this.grid_arqLote.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_arqLote_CellContentClick);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(8, 396);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Selecionar todas";
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btn_enviarLote
            // 
            this.btn_enviarLote.Location = new System.Drawing.Point(620, 28);
            this.btn_enviarLote.Name = "btn_enviarLote";
            this.btn_enviarLote.Size = new System.Drawing.Size(160, 30);
            this.btn_enviarLote.TabIndex = 6;
            this.btn_enviarLote.Text = "Enviar lote";
            this.btn_enviarLote.UseVisualStyleBackColor = true;
            this.btn_enviarLote.Click += new System.EventHandler(this.btn_enviarLote_Click);
            // 
            // btn_status
            // 
            this.btn_status.Location = new System.Drawing.Point(620, 64);
            this.btn_status.Name = "btn_status";
            this.btn_status.Size = new System.Drawing.Size(160, 30);
            this.btn_status.TabIndex = 7;
            this.btn_status.Text = "Status do serviço";
            this.btn_status.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_status.UseVisualStyleBackColor = true;
            this.btn_status.Click += new System.EventHandler(this.btn_status_Click);
            // 
            // btn_status_scan
            // 
            this.btn_status_scan.Location = new System.Drawing.Point(620, 100);
            this.btn_status_scan.Name = "btn_status_scan";
            this.btn_status_scan.Size = new System.Drawing.Size(160, 30);
            this.btn_status_scan.TabIndex = 8;
            this.btn_status_scan.Text = "Status do SCAN";
            this.btn_status_scan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_status_scan.UseVisualStyleBackColor = true;
            this.btn_status_scan.Click += new System.EventHandler(this.btn_status_scan_Click);
            // 
            // button_21
            // 
            this.button_21.Location = new System.Drawing.Point(620, 136);
            this.button_21.Name = "button_21";
            this.button_21.Size = new System.Drawing.Size(160, 30);
            this.button_21.TabIndex = 9;
            this.button_21.Text = "Outras consultas";
            this.button_21.UseVisualStyleBackColor = true;
            this.button_21.Click += new System.EventHandler(this.button_21_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(620, 176);
            this.label2.Name = "label2";
            this.label2.Text = "Situação do lote:";
            this.label2.AutoSize = true;
            // 
            // listBox_lote_info
            // 
            this.listBox_lote_info.Location = new System.Drawing.Point(620, 196);
            this.listBox_lote_info.Name = "listBox_lote_info";
            this.listBox_lote_info.Size = new System.Drawing.Size(310, 120);
            this.listBox_lote_info.FormattingEnabled = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(620, 326);
            this.label22.Name = "label22";
            this.label22.Text = "Arquivos de retorno não encontrados:";
            this.label22.AutoSize = true;
            // 
            // lstErros
            // 
            this.lstErros.Location = new System.Drawing.Point(620, 346);
            this.lstErros.Name = "lstErros";
            this.lstErros.Size = new System.Drawing.Size(310, 70);
            this.lstErros.FormattingEnabled = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Text = "Recibos na pasta retorno:";
            this.label3.AutoSize = true;
            // 
            // grid_recibo
            // 
            this.grid_recibo.Location = new System.Drawing.Point(8, 28);
            this.grid_recibo.Name = "grid_recibo";
            this.grid_recibo.Size = new System.Drawing.Size(300, 250);
            this.grid_recibo.TabIndex = 10;
            this.grid_recibo.AllowUserToAddRows = false;
            this.grid_recibo.AllowUserToDeleteRows = false;
            this.grid_recibo.AutoGenerateColumns = false;
            this.grid_recibo.ReadOnly = true;
            this.grid_recibo.RowHeadersVisible = false;
            this.grid_recibo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.lote, this.recibo });
            this.grid_recibo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_recibo_CellClick);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(320, 32);
            this.label4.Name = "label4";
            this.label4.Text = "Recibo:";
            this.label4.AutoSize = true;
            // 
            // txt_recibo
            // 
            this.txt_recibo.Location = new System.Drawing.Point(380, 28);
            this.txt_recibo.Name = "txt_recibo";
            this.txt_recibo.Size = new System.Drawing.Size(150, 20);
            this.txt_recibo.TabIndex = 11;
            // 
            // btn_consultar_proc_lotes
            // 
            this.btn_consultar_proc_lotes.Location = new System.Drawing.Point(540, 24);
            this.btn_consultar_proc_lotes.Name = "btn_consultar_proc_lotes";
            this.btn_consultar_proc_lotes.Size = new System.Drawing.Size(160, 28);
            this.btn_consultar_proc_lotes.TabIndex = 12;
            this.btn_consultar_proc_lotes.Text = "Consultar recibo";
            this.btn_consultar_proc_lotes.UseVisualStyleBackColor = true;
            this.btn_consultar_proc_lotes.Click += new System.EventHandler(this.btn_consultar_proc_lotes_Click);
            // 
            // label_proc_lote
            // 
            this.label_proc_lote.Location = new System.Drawing.Point(320, 64);
            this.label_proc_lote.Name = "label_proc_lote";
            this.label_proc_lote.Text = "";
            this.label_proc_lote.AutoSize = true;
            // 
            // grid_recibo_notas
            // 
            this.grid_recibo_notas.Location = new System.Drawing.Point(320, 90);
            this.grid_recibo_notas.Name = "grid_recibo_notas";
            this.grid_recibo_notas.Size = new System.Drawing.Size(610, 250);
            this.grid_recibo_notas.TabIndex = 13;
            this.grid_recibo_notas.AllowUserToAddRows = false;
            this.grid_recibo_notas.AllowUserToDeleteRows = false;
            this.grid_recibo_notas.AutoGenerateColumns = false;
            this.grid_recibo_notas.ReadOnly = true;
            this.grid_recibo_notas.RowHeadersVisible = false;
            this.grid_recibo_notas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.n_nota, this.motivo });
            // 
            // label_resultadoNotas
            // 
            this.label_resultadoNotas.Location = new System.Drawing.Point(320, 350);
            this.label_resultadoNotas.Name = "label_resultadoNotas";
            this.label_resultadoNotas.Text = "";
            this.label_resultadoNotas.AutoSize = true;
            this.label_resultadoNotas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 12);
            this.label5.Name = "label5";
            this.label5.Text = "Número da nota:";
            this.label5.AutoSize = true;
            // 
            // masked_buscarnota
            // 
            this.masked_buscarnota.Location = new System.Drawing.Point(120, 8);
            this.masked_buscarnota.Name = "masked_buscarnota";
            this.masked_buscarnota.Size = new System.Drawing.Size(100, 20);
            this.masked_buscarnota.TabIndex = 14;
            this.masked_buscarnota.KeyDown += new System.Windows.Forms.KeyEventHandler(this.masked_buscarnota_KeyDown);
            // 
            // btn_buscarNota
            // 
            this.btn_buscarNota.Location = new System.Drawing.Point(230, 6);
            this.btn_buscarNota.Name = "btn_buscarNota";
            this.btn_buscarNota.Size = new System.Drawing.Size(100, 26);
            this.btn_buscarNota.TabIndex = 15;
            this.btn_buscarNota.Text = "Localizar";
            this.btn_buscarNota.UseVisualStyleBackColor = true;
            this.btn_buscarNota.Click += new System.EventHandler(this.btn_buscarNota_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label_numero_nota);
            this.panel1.Controls.Add(this.label_nome_cliente);
            this.panel1.Controls.Add(this.label_emissao_nota);
            this.panel1.Controls.Add(this.label_numero_protocolo);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label_contingencia_cancelamento);
            this.panel1.Location = new System.Drawing.Point(8, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 110);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Name = "label6";
            this.label6.Text = "Nota:";
            this.label6.AutoSize = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 30);
            this.label7.Name = "label7";
            this.label7.Text = "Cliente:";
            this.label7.AutoSize = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 52);
            this.label8.Name = "label8";
            this.label8.Text = "Emissão:";
            this.label8.AutoSize = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 74);
            this.label9.Name = "label9";
            this.label9.Text = "Protocolo:";
            this.label9.AutoSize = true;
            // 
            // label_numero_nota
            // 
            this.label_numero_nota.Location = new System.Drawing.Point(100, 8);
            this.label_numero_nota.Name = "label_numero_nota";
            this.label_numero_nota.Text = "";
            this.label_numero_nota.AutoSize = true;
            // 
            // label_nome_cliente
            // 
            this.label_nome_cliente.Location = new System.Drawing.Point(100, 30);
            this.label_nome_cliente.Name = "label_nome_cliente";
            this.label_nome_cliente.Text = "";
            this.label_nome_cliente.AutoSize = true;
            // 
            // label_emissao_nota
            // 
            this.label_emissao_nota.Location = new System.Drawing.Point(100, 52);
            this.label_emissao_nota.Name = "label_emissao_nota";
            this.label_emissao_nota.Text = "";
            this.label_emissao_nota.AutoSize = true;
            // 
            // label_numero_protocolo
            // 
            this.label_numero_protocolo.Location = new System.Drawing.Point(100, 74);
            this.label_numero_protocolo.Name = "label_numero_protocolo";
            this.label_numero_protocolo.Text = "";
            this.label_numero_protocolo.AutoSize = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(380, 8);
            this.label13.Name = "label13";
            this.label13.Text = "Tipo de emissão:";
            this.label13.AutoSize = true;
            // 
            // label_contingencia_cancelamento
            // 
            this.label_contingencia_cancelamento.Location = new System.Drawing.Point(480, 8);
            this.label_contingencia_cancelamento.Name = "label_contingencia_cancelamento";
            this.label_contingencia_cancelamento.Text = "";
            this.label_contingencia_cancelamento.AutoSize = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt_justificativa);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label_caracteres);
            this.groupBox2.Location = new System.Drawing.Point(8, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(600, 150);
            this.groupBox2.Text = "Justificativa (mínimo de 15 caracteres)";
            // 
            // txt_justificativa
            // 
            this.txt_justificativa.Location = new System.Drawing.Point(8, 20);
            this.txt_justificativa.Name = "txt_justificativa";
            this.txt_justificativa.Size = new System.Drawing.Size(580, 80);
            this.txt_justificativa.TabIndex = 16;
            this.txt_justificativa.Enabled = false;
            this.txt_justificativa.Multiline = true;
            this.txt_justificativa.TextChanged += new System.EventHandler(this.txt_justificativa_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 110);
            this.label10.Name = "label10";
            this.label10.Text = "Caracteres:";
            this.label10.AutoSize = true;
            // 
            // label_caracteres
            // 
            this.label_caracteres.Location = new System.Drawing.Point(80, 110);
            this.label_caracteres.Name = "label_caracteres";
            this.label_caracteres.Text = "0";
            this.label_caracteres.AutoSize = true;
            // 
            // btn_cancelamento_envio
            // 
            this.btn_cancelamento_envio.Location = new System.Drawing.Point(620, 160);
            this.btn_cancelamento_envio.Name = "btn_cancelamento_envio";
            this.btn_cancelamento_envio.Size = new System.Drawing.Size(160, 30);
            this.btn_cancelamento_envio.TabIndex = 17;
            this.btn_cancelamento_envio.Text = "Cancelar nota";
            this.btn_cancelamento_envio.Enabled = false;
            this.btn_cancelamento_envio.UseVisualStyleBackColor = true;
            this.btn_cancelamento_envio.Click += new System.EventHandler(this.btn_cancelamento_envio_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.txt_inutilizar_inicio);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.txt_inutilizar_final);
            this.panel4.Controls.Add(this.btn_justificar);
            this.panel4.Location = new System.Drawing.Point(8, 8);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(600, 40);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(4, 10);
            this.label14.Name = "label14";
            this.label14.Text = "Nota inicial:";
            this.label14.AutoSize = true;
            // 
            // txt_inutilizar_inicio
            // 
            this.txt_inutilizar_inicio.Location = new System.Drawing.Point(90, 6);
            this.txt_inutilizar_inicio.Name = "txt_inutilizar_inicio";
            this.txt_inutilizar_inicio.Size = new System.Drawing.Size(100, 20);
            this.txt_inutilizar_inicio.TabIndex = 18;
            this.txt_inutilizar_inicio.Validating += new System.ComponentModel.CancelEventHandler(this.txt_inutilizar_inicio_Validating);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(210, 10);
            this.label19.Name = "label19";
            this.label19.Text = "Nota final:";
            this.label19.AutoSize = true;
            // 
            // txt_inutilizar_final
            // 
            this.txt_inutilizar_final.Location = new System.Drawing.Point(280, 6);
            this.txt_inutilizar_final.Name = "txt_inutilizar_final";
            this.txt_inutilizar_final.Size = new System.Drawing.Size(100, 20);
            this.txt_inutilizar_final.TabIndex = 19;
            // 
            // btn_justificar
            // 
            this.btn_justificar.Location = new System.Drawing.Point(400, 4);
            this.btn_justificar.Name = "btn_justificar";
            this.btn_justificar.Size = new System.Drawing.Size(160, 28);
            this.btn_justificar.TabIndex = 20;
            this.btn_justificar.Text = "Conferir intervalo";
            this.btn_justificar.UseVisualStyleBackColor = true;
            this.btn_justificar.Click += new System.EventHandler(this.btn_justificar_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txt_justificativa2);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label_caracteres2);
            this.groupBox3.Location = new System.Drawing.Point(8, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(600, 150);
            this.groupBox3.Text = "Justificativa (mínimo de 15 caracteres)";
            // 
            // txt_justificativa2
            // 
            this.txt_justificativa2.Location = new System.Drawing.Point(8, 20);
            this.txt_justificativa2.Name = "txt_justificativa2";
            this.txt_justificativa2.Size = new System.Drawing.Size(580, 80);
            this.txt_justificativa2.TabIndex = 21;
            this.txt_justificativa2.Enabled = false;
            this.txt_justificativa2.Multiline = true;
            this.txt_justificativa2.TextChanged += new System.EventHandler(this.txt_justificativa2_TextChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 110);
            this.label15.Name = "label15";
            this.label15.Text = "Caracteres:";
            this.label15.AutoSize = true;
            // 
            // label_caracteres2
            // 
            this.label_caracteres2.Location = new System.Drawing.Point(80, 110);
            this.label_caracteres2.Name = "label_caracteres2";
            this.label_caracteres2.Text = "0";
            this.label_caracteres2.AutoSize = true;
            // 
            // btn_enviar_inutilizacao
            // 
            this.btn_enviar_inutilizacao.Location = new System.Drawing.Point(620, 60);
            this.btn_enviar_inutilizacao.Name = "btn_enviar_inutilizacao";
            this.btn_enviar_inutilizacao.Size = new System.Drawing.Size(160, 30);
            this.btn_enviar_inutilizacao.TabIndex = 22;
            this.btn_enviar_inutilizacao.Text = "Inutilizar";
            this.btn_enviar_inutilizacao.Enabled = false;
            this.btn_enviar_inutilizacao.UseVisualStyleBackColor = true;
            this.btn_enviar_inutilizacao.Click += new System.EventHandler(this.btn_enviar_inutilizacao_Click);
            // 
            // linkLabel_consultar_inutilizacao
            // 
            this.linkLabel_consultar_inutilizacao.Location = new System.Drawing.Point(8, 220);
            this.linkLabel_consultar_inutilizacao.Name = "linkLabel_consultar_inutilizacao";
            this.linkLabel_consultar_inutilizacao.Text = "Consultar a inutilização no Portal Nacional da NF-e";
            this.linkLabel_consultar_inutilizacao.AutoSize = true;
            this.linkLabel_consultar_inutilizacao.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkLabel_consultar_inutilizacao.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_consultar_inutilizacao_LinkClicked);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 12);
            this.label23.Name = "label23";
            this.label23.Text = "Número da nota:";
            this.label23.AutoSize = true;
            // 
            // txt_localizar_nota_consulta
            // 
            this.txt_localizar_nota_consulta.Location = new System.Drawing.Point(120, 8);
            this.txt_localizar_nota_consulta.Name = "txt_localizar_nota_consulta";
            this.txt_localizar_nota_consulta.Size = new System.Drawing.Size(100, 20);
            this.txt_localizar_nota_consulta.TabIndex = 23;
            this.txt_localizar_nota_consulta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_localizar_nota_consulta_KeyDown);
            // 
            // btn_localizar_consulta
            // 
            this.btn_localizar_consulta.Location = new System.Drawing.Point(230, 6);
            this.btn_localizar_consulta.Name = "btn_localizar_consulta";
            this.btn_localizar_consulta.Size = new System.Drawing.Size(100, 26);
            this.btn_localizar_consulta.TabIndex = 24;
            this.btn_localizar_consulta.Text = "Localizar";
            this.btn_localizar_consulta.UseVisualStyleBackColor = true;
            this.btn_localizar_consulta.Click += new System.EventHandler(this.btn_localizar_consulta_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 44);
            this.label24.Name = "label24";
            this.label24.Text = "Nota:";
            this.label24.AutoSize = true;
            // 
            // label_numero_nota_consulta
            // 
            this.label_numero_nota_consulta.Location = new System.Drawing.Point(120, 44);
            this.label_numero_nota_consulta.Name = "label_numero_nota_consulta";
            this.label_numero_nota_consulta.Text = "";
            this.label_numero_nota_consulta.AutoSize = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 66);
            this.label25.Name = "label25";
            this.label25.Text = "Cliente:";
            this.label25.AutoSize = true;
            // 
            // label_cliente_consulta
            // 
            this.label_cliente_consulta.Location = new System.Drawing.Point(120, 66);
            this.label_cliente_consulta.Name = "label_cliente_consulta";
            this.label_cliente_consulta.Text = "";
            this.label_cliente_consulta.AutoSize = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 88);
            this.label26.Name = "label26";
            this.label26.Text = "Emissão:";
            this.label26.AutoSize = true;
            // 
            // label_emissao_consulta
            // 
            this.label_emissao_consulta.Location = new System.Drawing.Point(120, 88);
            this.label_emissao_consulta.Name = "label_emissao_consulta";
            this.label_emissao_consulta.Text = "";
            this.label_emissao_consulta.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 110);
            this.label44.Name = "label44";
            this.label44.Text = "Tipo de emissão:";
            this.label44.AutoSize = true;
            // 
            // label_contingencia_consulta
            // 
            this.label_contingencia_consulta.Location = new System.Drawing.Point(120, 110);
            this.label_contingencia_consulta.Name = "label_contingencia_consulta";
            this.label_contingencia_consulta.Text = "";
            this.label_contingencia_consulta.AutoSize = true;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 136);
            this.label32.Name = "label32";
            this.label32.Text = "Chave de acesso (F12 libera a digitação):";
            this.label32.AutoSize = true;
            // 
            // txt_chave_leitura
            // 
            this.txt_chave_leitura.Location = new System.Drawing.Point(8, 156);
            this.txt_chave_leitura.Name = "txt_chave_leitura";
            this.txt_chave_leitura.Size = new System.Drawing.Size(400, 20);
            this.txt_chave_leitura.TabIndex = 25;
            this.txt_chave_leitura.ReadOnly = true;
            this.txt_chave_leitura.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txt_chave_leitura_PreviewKeyDown);
            // 
            // btn_enviar_consulta
            // 
            this.btn_enviar_consulta.Location = new System.Drawing.Point(420, 152);
            this.btn_enviar_consulta.Name = "btn_enviar_consulta";
            this.btn_enviar_consulta.Size = new System.Drawing.Size(170, 28);
            this.btn_enviar_consulta.TabIndex = 26;
            this.btn_enviar_consulta.Text = "Consultar no SEFAZ";
            this.btn_enviar_consulta.Enabled = false;
            this.btn_enviar_consulta.UseVisualStyleBackColor = true;
            this.btn_enviar_consulta.Click += new System.EventHandler(this.btn_enviar_consulta_Click);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 192);
            this.label33.Name = "label33";
            this.label33.Text = "Protocolo:";
            this.label33.AutoSize = true;
            // 
            // txt_gravar_n_protocolo
            // 
            this.txt_gravar_n_protocolo.Location = new System.Drawing.Point(120, 188);
            this.txt_gravar_n_protocolo.Name = "txt_gravar_n_protocolo";
            this.txt_gravar_n_protocolo.Size = new System.Drawing.Size(150, 20);
            this.txt_gravar_n_protocolo.TabIndex = 27;
            this.txt_gravar_n_protocolo.Enabled = false;
            // 
            // btn_gravar_n_protocolo
            // 
            this.btn_gravar_n_protocolo.Location = new System.Drawing.Point(280, 184);
            this.btn_gravar_n_protocolo.Name = "btn_gravar_n_protocolo";
            this.btn_gravar_n_protocolo.Size = new System.Drawing.Size(160, 28);
            this.btn_gravar_n_protocolo.TabIndex = 28;
            this.btn_gravar_n_protocolo.Text = "Gravar protocolo";
            this.btn_gravar_n_protocolo.Enabled = false;
            this.btn_gravar_n_protocolo.UseVisualStyleBackColor = true;
            this.btn_gravar_n_protocolo.Click += new System.EventHandler(this.btn_gravar_n_protocolo_Click);
            // 
            // label_possui_n_protocolo
            // 
            this.label_possui_n_protocolo.Location = new System.Drawing.Point(450, 192);
            this.label_possui_n_protocolo.Name = "label_possui_n_protocolo";
            this.label_possui_n_protocolo.Text = "A nota já tem protocolo.";
            this.label_possui_n_protocolo.AutoSize = true;
            this.label_possui_n_protocolo.Visible = false;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 226);
            this.label34.Name = "label34";
            this.label34.Text = "XML no banco:";
            this.label34.AutoSize = true;
            // 
            // lblSituacaoXML
            // 
            this.lblSituacaoXML.Location = new System.Drawing.Point(120, 226);
            this.lblSituacaoXML.Name = "lblSituacaoXML";
            this.lblSituacaoXML.Text = "";
            this.lblSituacaoXML.AutoSize = true;
            // 
            // btnLocaArqXML
            // 
            this.btnLocaArqXML.Location = new System.Drawing.Point(330, 220);
            this.btnLocaArqXML.Name = "btnLocaArqXML";
            this.btnLocaArqXML.Size = new System.Drawing.Size(200, 28);
            this.btnLocaArqXML.TabIndex = 29;
            this.btnLocaArqXML.Text = "Importar XML protocolado";
            this.btnLocaArqXML.Visible = false;
            this.btnLocaArqXML.Click += new System.EventHandler(this.btnLocaArqXML_Click);
            // 
            // label_endereco_sefaz
            // 
            this.label_endereco_sefaz.Location = new System.Drawing.Point(8, 262);
            this.label_endereco_sefaz.Name = "label_endereco_sefaz";
            this.label_endereco_sefaz.Text = "";
            this.label_endereco_sefaz.AutoSize = true;
            this.label_endereco_sefaz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_endereco_sefaz.ForeColor = System.Drawing.Color.Blue;
            this.label_endereco_sefaz.Click += new System.EventHandler(this.label_endereco_sefaz_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 8);
            this.label16.Name = "label16";
            this.label16.Text = "Notas rejeitadas (a tecla Delete apaga o erro e o arquivo):";
            this.label16.AutoSize = true;
            // 
            // grid_notas_erros
            // 
            this.grid_notas_erros.Location = new System.Drawing.Point(8, 28);
            this.grid_notas_erros.Name = "grid_notas_erros";
            this.grid_notas_erros.Size = new System.Drawing.Size(920, 300);
            this.grid_notas_erros.TabIndex = 30;
            this.grid_notas_erros.AllowUserToAddRows = false;
            this.grid_notas_erros.AllowUserToDeleteRows = false;
            this.grid_notas_erros.AutoGenerateColumns = false;
            this.grid_notas_erros.ReadOnly = true;
            this.grid_notas_erros.RowHeadersVisible = false;
            this.grid_notas_erros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.grid_nota_erro, this.grid_motivo_erro, this.grid_arq_erro });
            this.grid_notas_erros.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_notas_erros_KeyDown);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 340);
            this.label21.Name = "label21";
            this.label21.Text = "Ajuda:";
            this.label21.AutoSize = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(60, 340);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Respostas às dúvidas mais frequentes sobre rejeições";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(60, 362);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "Portal Nacional da NF-e";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(60, 384);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Text = "Significado dos códigos de rejeição";
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 12);
            this.label51.Name = "label51";
            this.label51.Text = "Data inicial:";
            this.label51.AutoSize = true;
            // 
            // dataInicial
            // 
            this.dataInicial.Location = new System.Drawing.Point(90, 8);
            this.dataInicial.Name = "dataInicial";
            this.dataInicial.Size = new System.Drawing.Size(110, 20);
            this.dataInicial.TabIndex = 31;
            this.dataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(216, 12);
            this.label52.Name = "label52";
            this.label52.Text = "Data final:";
            this.label52.AutoSize = true;
            // 
            // dataFinal
            // 
            this.dataFinal.Location = new System.Drawing.Point(290, 8);
            this.dataFinal.Name = "dataFinal";
            this.dataFinal.Size = new System.Drawing.Size(110, 20);
            this.dataFinal.TabIndex = 32;
            this.dataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // btnBaixarNotas
            // 
            this.btnBaixarNotas.Location = new System.Drawing.Point(8, 40);
            this.btnBaixarNotas.Name = "btnBaixarNotas";
            this.btnBaixarNotas.Size = new System.Drawing.Size(200, 30);
            this.btnBaixarNotas.TabIndex = 33;
            this.btnBaixarNotas.Text = "Baixar XML do período";
            this.btnBaixarNotas.Click += new System.EventHandler(this.btnBaixarNotas_Click);
            // 
            // btnGerarPDFs
            // 
            this.btnGerarPDFs.Location = new System.Drawing.Point(216, 40);
            this.btnGerarPDFs.Name = "btnGerarPDFs";
            this.btnGerarPDFs.Size = new System.Drawing.Size(200, 30);
            this.btnGerarPDFs.TabIndex = 34;
            this.btnGerarPDFs.Text = "Gerar PDF do período";
            this.btnGerarPDFs.Click += new System.EventHandler(this.btnGerarPDFs_Click);
            // 
            // btn_backup
            // 
            this.btn_backup.Location = new System.Drawing.Point(424, 40);
            this.btn_backup.Name = "btn_backup";
            this.btn_backup.Size = new System.Drawing.Size(160, 30);
            this.btn_backup.TabIndex = 35;
            this.btn_backup.Text = "Backup da pasta";
            this.btn_backup.UseVisualStyleBackColor = true;
            this.btn_backup.Click += new System.EventHandler(this.btn_backup_Click);
            // 
            // btn_exporta_contabilidade
            // 
            this.btn_exporta_contabilidade.Location = new System.Drawing.Point(592, 40);
            this.btn_exporta_contabilidade.Name = "btn_exporta_contabilidade";
            this.btn_exporta_contabilidade.Size = new System.Drawing.Size(200, 30);
            this.btn_exporta_contabilidade.TabIndex = 36;
            this.btn_exporta_contabilidade.Text = "Exportar para a contabilidade";
            this.btn_exporta_contabilidade.UseVisualStyleBackColor = true;
            this.btn_exporta_contabilidade.Click += new System.EventHandler(this.btn_exporta_contabilidade_Click);
            // 
            // prbPdf
            // 
            this.prbPdf.Location = new System.Drawing.Point(8, 78);
            this.prbPdf.Name = "prbPdf";
            this.prbPdf.Size = new System.Drawing.Size(400, 20);
            this.prbPdf.Visible = false;
            // 
            // lblProgresso
            // 
            this.lblProgresso.Location = new System.Drawing.Point(416, 82);
            this.lblProgresso.Name = "lblProgresso";
            this.lblProgresso.Text = "0 de 0";
            this.lblProgresso.AutoSize = true;
            this.lblProgresso.Visible = false;
            // 
            // btnVerificarArquivos
            // 
            this.btnVerificarArquivos.Location = new System.Drawing.Point(8, 108);
            this.btnVerificarArquivos.Name = "btnVerificarArquivos";
            this.btnVerificarArquivos.Size = new System.Drawing.Size(200, 30);
            this.btnVerificarArquivos.TabIndex = 37;
            this.btnVerificarArquivos.Text = "Verificar XML do período";
            this.btnVerificarArquivos.Click += new System.EventHandler(this.btnVerificarArquivos_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbVerifTodas);
            this.panel7.Controls.Add(this.rbVerProt);
            this.panel7.Controls.Add(this.rbVerNProt);
            this.panel7.Location = new System.Drawing.Point(216, 108);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(420, 30);
            // 
            // rbVerifTodas
            // 
            this.rbVerifTodas.Location = new System.Drawing.Point(4, 6);
            this.rbVerifTodas.Name = "rbVerifTodas";
            this.rbVerifTodas.Text = "Todas";
            this.rbVerifTodas.AutoSize = true;
            this.rbVerifTodas.Checked = true;
            this.rbVerifTodas.CheckedChanged += new System.EventHandler(this.rbVerifTodas_CheckedChanged);
            // 
            // rbVerProt
            // 
            this.rbVerProt.Location = new System.Drawing.Point(124, 6);
            this.rbVerProt.Name = "rbVerProt";
            this.rbVerProt.Text = "Protocoladas";
            this.rbVerProt.AutoSize = true;
            this.rbVerProt.CheckedChanged += new System.EventHandler(this.rbVerProt_CheckedChanged);
            // 
            // rbVerNProt
            // 
            this.rbVerNProt.Location = new System.Drawing.Point(244, 6);
            this.rbVerNProt.Name = "rbVerNProt";
            this.rbVerNProt.Text = "Não protocoladas";
            this.rbVerNProt.AutoSize = true;
            this.rbVerNProt.CheckedChanged += new System.EventHandler(this.rbVerNProt_CheckedChanged);
            // 
            // grid31
            // 
            this.grid31.Location = new System.Drawing.Point(8, 146);
            this.grid31.Name = "grid31";
            this.grid31.Size = new System.Drawing.Size(920, 340);
            this.grid31.TabIndex = 38;
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.ReadOnly = true;
            this.grid31.RowHeadersVisible = false;
            this.grid31.DataSource = this.bsVerArq;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colPesqVerArq, this.colNotaVer, this.emissaoDataGridViewTextBoxColumn, this.cliente, this.valor, this.chaveDataGridViewTextBoxColumn, this.protocolo, this.situacao_nota, this.col_situacao_n });
            this.grid31.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellDoubleClick);
            this.grid31.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellClick);
            this.grid31.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellContentClick);
            this.grid31.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid31_ColumnHeaderMouseClick);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(8, 12);
            this.label62.Name = "label62";
            this.label62.Text = "Carta de correção eletrônica (evento 110110) de uma NF-e autorizada:";
            this.label62.AutoSize = true;
            // 
            // btnCCe
            // 
            this.btnCCe.Location = new System.Drawing.Point(8, 36);
            this.btnCCe.Name = "btnCCe";
            this.btnCCe.Size = new System.Drawing.Size(220, 30);
            this.btnCCe.TabIndex = 39;
            this.btnCCe.Text = "Abrir a carta de correção";
            this.btnCCe.Click += new System.EventHandler(this.btnCCe_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 12);
            this.label30.Name = "label30";
            this.label30.Text = "Número da nota:";
            this.label30.AutoSize = true;
            // 
            // txtNumeroNotaTransp
            // 
            this.txtNumeroNotaTransp.Location = new System.Drawing.Point(170, 8);
            this.txtNumeroNotaTransp.Name = "txtNumeroNotaTransp";
            this.txtNumeroNotaTransp.Size = new System.Drawing.Size(100, 20);
            this.txtNumeroNotaTransp.TabIndex = 40;
            // 
            // ckTransNotaSaida
            // 
            this.ckTransNotaSaida.Location = new System.Drawing.Point(280, 10);
            this.ckTransNotaSaida.Name = "ckTransNotaSaida";
            this.ckTransNotaSaida.TabIndex = 41;
            this.ckTransNotaSaida.Text = "Nota de saída";
            this.ckTransNotaSaida.AutoSize = true;
            this.ckTransNotaSaida.Checked = true;
            this.ckTransNotaSaida.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // btnLocalizarNotaTransp
            // 
            this.btnLocalizarNotaTransp.Location = new System.Drawing.Point(390, 6);
            this.btnLocalizarNotaTransp.Name = "btnLocalizarNotaTransp";
            this.btnLocalizarNotaTransp.Size = new System.Drawing.Size(100, 26);
            this.btnLocalizarNotaTransp.TabIndex = 42;
            this.btnLocalizarNotaTransp.Text = "Localizar";
            this.btnLocalizarNotaTransp.Click += new System.EventHandler(this.btnLocalizarNotaTransp_Click);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(8, 44);
            this.label53.Name = "label53";
            this.label53.Text = "Chave de acesso:";
            this.label53.AutoSize = true;
            // 
            // txtChaveAcessoTransp
            // 
            this.txtChaveAcessoTransp.Location = new System.Drawing.Point(170, 40);
            this.txtChaveAcessoTransp.Name = "txtChaveAcessoTransp";
            this.txtChaveAcessoTransp.Size = new System.Drawing.Size(330, 20);
            this.txtChaveAcessoTransp.TabIndex = 43;
            this.txtChaveAcessoTransp.ReadOnly = true;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 76);
            this.label54.Name = "label54";
            this.label54.Text = "CNPJ/CPF da transportadora:";
            this.label54.AutoSize = true;
            // 
            // txtCNPJTransp
            // 
            this.txtCNPJTransp.Location = new System.Drawing.Point(170, 72);
            this.txtCNPJTransp.Name = "txtCNPJTransp";
            this.txtCNPJTransp.Size = new System.Drawing.Size(140, 20);
            this.txtCNPJTransp.TabIndex = 44;
            this.txtCNPJTransp.Tag = "0";
            this.txtCNPJTransp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCNPJTransp_KeyDown);
            // 
            // btnLocTransp
            // 
            this.btnLocTransp.Location = new System.Drawing.Point(316, 70);
            this.btnLocTransp.Name = "btnLocTransp";
            this.btnLocTransp.Size = new System.Drawing.Size(30, 24);
            this.btnLocTransp.TabIndex = 45;
            this.btnLocTransp.Text = "...";
            this.btnLocTransp.Click += new System.EventHandler(this.btnLocTransp_Click);
            // 
            // txtNomeTransportadora
            // 
            this.txtNomeTransportadora.Location = new System.Drawing.Point(352, 72);
            this.txtNomeTransportadora.Name = "txtNomeTransportadora";
            this.txtNomeTransportadora.Size = new System.Drawing.Size(300, 20);
            this.txtNomeTransportadora.TabIndex = 46;
            this.txtNomeTransportadora.ReadOnly = true;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(8, 108);
            this.label55.Name = "label55";
            this.label55.Text = "Autorização:";
            this.label55.AutoSize = true;
            // 
            // cbTipoAutTransp
            // 
            this.cbTipoAutTransp.Location = new System.Drawing.Point(170, 104);
            this.cbTipoAutTransp.Name = "cbTipoAutTransp";
            this.cbTipoAutTransp.Size = new System.Drawing.Size(330, 21);
            this.cbTipoAutTransp.TabIndex = 47;
            this.cbTipoAutTransp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoAutTransp.FormattingEnabled = true;
            this.cbTipoAutTransp.Items.AddRange(new object[] { "0 - Não permite autorizar outros transportadores", "1 - Permite autorizar os subcontratados ou redespachados" });
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(8, 140);
            this.label56.Name = "label56";
            this.label56.Text = "Autor do evento:";
            this.label56.AutoSize = true;
            // 
            // cbAutorEventoTransp
            // 
            this.cbAutorEventoTransp.Location = new System.Drawing.Point(170, 136);
            this.cbAutorEventoTransp.Name = "cbAutorEventoTransp";
            this.cbAutorEventoTransp.Size = new System.Drawing.Size(330, 21);
            this.cbAutorEventoTransp.TabIndex = 48;
            this.cbAutorEventoTransp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAutorEventoTransp.FormattingEnabled = true;
            this.cbAutorEventoTransp.Items.AddRange(new object[] { "1 - Emitente da NF-e", "2 - Destinatário da NF-e", "3 - Transportador da NF-e" });
            this.cbAutorEventoTransp.SelectedIndexChanged += new System.EventHandler(this.cbAutorEventoTransp_SelectedIndexChanged);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 172);
            this.label58.Name = "label58";
            this.label58.Text = "CNPJ/CPF do autor:";
            this.label58.AutoSize = true;
            // 
            // txtCNPJAutTransp
            // 
            this.txtCNPJAutTransp.Location = new System.Drawing.Point(170, 168);
            this.txtCNPJAutTransp.Name = "txtCNPJAutTransp";
            this.txtCNPJAutTransp.Size = new System.Drawing.Size(140, 20);
            this.txtCNPJAutTransp.TabIndex = 49;
            this.txtCNPJAutTransp.ReadOnly = true;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 204);
            this.label57.Name = "label57";
            this.label57.Text = "Condição de uso:";
            this.label57.AutoSize = true;
            // 
            // txtCondUsoTransp
            // 
            this.txtCondUsoTransp.Location = new System.Drawing.Point(170, 200);
            this.txtCondUsoTransp.Name = "txtCondUsoTransp";
            this.txtCondUsoTransp.Size = new System.Drawing.Size(500, 60);
            this.txtCondUsoTransp.TabIndex = 50;
            this.txtCondUsoTransp.Text = "O emitente ou destinatário da NF-e, declara que permite o transportador declarado no campo CNPJ/CPF deste evento a autorizar os transportadores subcontratados ou redespachados a terem acesso ao download da NF-e";
            this.txtCondUsoTransp.Multiline = true;
            // 
            // btnEnviarTransportadora
            // 
            this.btnEnviarTransportadora.Location = new System.Drawing.Point(8, 272);
            this.btnEnviarTransportadora.Name = "btnEnviarTransportadora";
            this.btnEnviarTransportadora.Size = new System.Drawing.Size(170, 30);
            this.btnEnviarTransportadora.TabIndex = 51;
            this.btnEnviarTransportadora.Text = "Enviar evento";
            this.btnEnviarTransportadora.UseVisualStyleBackColor = true;
            this.btnEnviarTransportadora.Click += new System.EventHandler(this.btnEnviarTransportadora_Click);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(8, 12);
            this.label103.Name = "label103";
            this.label103.Text = "Número da nota:";
            this.label103.AutoSize = true;
            // 
            // txtNFeConc
            // 
            this.txtNFeConc.Location = new System.Drawing.Point(120, 8);
            this.txtNFeConc.Name = "txtNFeConc";
            this.txtNFeConc.Size = new System.Drawing.Size(100, 20);
            this.txtNFeConc.TabIndex = 52;
            this.txtNFeConc.Validating += new System.ComponentModel.CancelEventHandler(this.txtNFeConc_Validating);
            this.txtNFeConc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtNFeConc_PreviewKeyDown);
            // 
            // btnTomador
            // 
            this.btnTomador.Location = new System.Drawing.Point(230, 6);
            this.btnTomador.Name = "btnTomador";
            this.btnTomador.Size = new System.Drawing.Size(100, 26);
            this.btnTomador.TabIndex = 53;
            this.btnTomador.Text = "Localizar";
            this.btnTomador.Click += new System.EventHandler(this.btnTomador_Click);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(8, 40);
            this.label61.Name = "label61";
            this.label61.Text = "Chave de acesso:";
            this.label61.AutoSize = true;
            // 
            // txtChaveConc
            // 
            this.txtChaveConc.Location = new System.Drawing.Point(120, 36);
            this.txtChaveConc.Name = "txtChaveConc";
            this.txtChaveConc.Size = new System.Drawing.Size(330, 20);
            this.txtChaveConc.TabIndex = 54;
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 66);
            this.label63.Name = "label63";
            this.label63.Text = "Pagamentos:";
            this.label63.AutoSize = true;
            // 
            // gridPagamentos
            // 
            this.gridPagamentos.Location = new System.Drawing.Point(8, 86);
            this.gridPagamentos.Name = "gridPagamentos";
            this.gridPagamentos.Size = new System.Drawing.Size(600, 130);
            this.gridPagamentos.TabIndex = 55;
            this.gridPagamentos.AutoGenerateColumns = false;
            this.gridPagamentos.AllowUserToAddRows = false;
            this.gridPagamentos.DataSource = this.bsConciliacao;
            this.gridPagamentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.indPagDataGridViewTextBoxColumn, this.tPagDataGridViewTextBoxColumn, this.vPagDataGridViewTextBoxColumn, this.dPagDataGridViewTextBoxColumn });
            // 
            // btnAddPagamentos
            // 
            this.btnAddPagamentos.Location = new System.Drawing.Point(616, 86);
            this.btnAddPagamentos.Name = "btnAddPagamentos";
            this.btnAddPagamentos.Size = new System.Drawing.Size(170, 28);
            this.btnAddPagamentos.TabIndex = 56;
            this.btnAddPagamentos.Text = "Adicionar pagamento";
            this.btnAddPagamentos.Click += new System.EventHandler(this.btnAddPagamentos_Click);
            // 
            // ckPagador
            // 
            this.ckPagador.Location = new System.Drawing.Point(8, 226);
            this.ckPagador.Name = "ckPagador";
            this.ckPagador.TabIndex = 57;
            this.ckPagador.Text = "Informar o pagador";
            this.ckPagador.AutoSize = true;
            this.ckPagador.Click += new System.EventHandler(this.ckPagador_Click);
            // 
            // pnPag
            // 
            this.pnPag.Controls.Add(this.label64);
            this.pnPag.Controls.Add(this.txtConsCNPJPag);
            this.pnPag.Controls.Add(this.txtConsNomePag);
            this.pnPag.Controls.Add(this.btnLocConsPagador);
            this.pnPag.Controls.Add(this.btnConsRemPagador);
            this.pnPag.Controls.Add(this.label65);
            this.pnPag.Controls.Add(this.cbUFPagador);
            this.pnPag.Controls.Add(this.label66);
            this.pnPag.Controls.Add(this.txtConsCNPJInstFin);
            this.pnPag.Controls.Add(this.label67);
            this.pnPag.Controls.Add(this.txtNumAut);
            this.pnPag.Controls.Add(this.label69);
            this.pnPag.Controls.Add(this.cbBandeiraCartao);
            this.pnPag.Location = new System.Drawing.Point(8, 246);
            this.pnPag.Name = "pnPag";
            this.pnPag.Size = new System.Drawing.Size(600, 84);
            this.pnPag.Enabled = false;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(4, 8);
            this.label64.Name = "label64";
            this.label64.Text = "CNPJ:";
            this.label64.AutoSize = true;
            // 
            // txtConsCNPJPag
            // 
            this.txtConsCNPJPag.Location = new System.Drawing.Point(90, 4);
            this.txtConsCNPJPag.Name = "txtConsCNPJPag";
            this.txtConsCNPJPag.Size = new System.Drawing.Size(120, 20);
            this.txtConsCNPJPag.TabIndex = 58;
            // 
            // txtConsNomePag
            // 
            this.txtConsNomePag.Location = new System.Drawing.Point(216, 4);
            this.txtConsNomePag.Name = "txtConsNomePag";
            this.txtConsNomePag.Size = new System.Drawing.Size(250, 20);
            this.txtConsNomePag.TabIndex = 59;
            // 
            // btnLocConsPagador
            // 
            this.btnLocConsPagador.Location = new System.Drawing.Point(472, 2);
            this.btnLocConsPagador.Name = "btnLocConsPagador";
            this.btnLocConsPagador.Size = new System.Drawing.Size(30, 24);
            this.btnLocConsPagador.TabIndex = 60;
            this.btnLocConsPagador.Text = "...";
            this.btnLocConsPagador.Click += new System.EventHandler(this.btnLocConsPagador_Click);
            // 
            // btnConsRemPagador
            // 
            this.btnConsRemPagador.Location = new System.Drawing.Point(506, 2);
            this.btnConsRemPagador.Name = "btnConsRemPagador";
            this.btnConsRemPagador.Size = new System.Drawing.Size(30, 24);
            this.btnConsRemPagador.TabIndex = 61;
            this.btnConsRemPagador.Text = "X";
            this.btnConsRemPagador.Click += new System.EventHandler(this.btnConsRemPagador_Click);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(4, 34);
            this.label65.Name = "label65";
            this.label65.Text = "UF:";
            this.label65.AutoSize = true;
            // 
            // cbUFPagador
            // 
            this.cbUFPagador.Location = new System.Drawing.Point(90, 30);
            this.cbUFPagador.Name = "cbUFPagador";
            this.cbUFPagador.Size = new System.Drawing.Size(60, 21);
            this.cbUFPagador.TabIndex = 62;
            this.cbUFPagador.FormattingEnabled = true;
            this.cbUFPagador.Items.AddRange(new object[] { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" });
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(160, 34);
            this.label66.Name = "label66";
            this.label66.Text = "CNPJ da instituição:";
            this.label66.AutoSize = true;
            // 
            // txtConsCNPJInstFin
            // 
            this.txtConsCNPJInstFin.Location = new System.Drawing.Point(270, 30);
            this.txtConsCNPJInstFin.Name = "txtConsCNPJInstFin";
            this.txtConsCNPJInstFin.Size = new System.Drawing.Size(120, 20);
            this.txtConsCNPJInstFin.TabIndex = 63;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(4, 60);
            this.label67.Name = "label67";
            this.label67.Text = "Autorização:";
            this.label67.AutoSize = true;
            // 
            // txtNumAut
            // 
            this.txtNumAut.Location = new System.Drawing.Point(90, 56);
            this.txtNumAut.Name = "txtNumAut";
            this.txtNumAut.Size = new System.Drawing.Size(120, 20);
            this.txtNumAut.TabIndex = 64;
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(220, 60);
            this.label69.Name = "label69";
            this.label69.Text = "Bandeira:";
            this.label69.AutoSize = true;
            // 
            // cbBandeiraCartao
            // 
            this.cbBandeiraCartao.Location = new System.Drawing.Point(280, 56);
            this.cbBandeiraCartao.Name = "cbBandeiraCartao";
            this.cbBandeiraCartao.Size = new System.Drawing.Size(180, 21);
            this.cbBandeiraCartao.TabIndex = 65;
            this.cbBandeiraCartao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBandeiraCartao.FormattingEnabled = true;
            this.cbBandeiraCartao.Items.AddRange(new object[] { "01-Visa", "02-Mastercard", "03-American Express", "04-Sorocred", "05-Diners Club", "06-Elo", "07-Hipercard", "08-Aura", "09-Cabal", "99-Outros" });
            // 
            // ckHabRec
            // 
            this.ckHabRec.Location = new System.Drawing.Point(8, 338);
            this.ckHabRec.Name = "ckHabRec";
            this.ckHabRec.TabIndex = 66;
            this.ckHabRec.Text = "Informar o recebedor";
            this.ckHabRec.AutoSize = true;
            this.ckHabRec.Click += new System.EventHandler(this.ckHabRec_Click);
            // 
            // pnRec
            // 
            this.pnRec.Controls.Add(this.label73);
            this.pnRec.Controls.Add(this.txtConsCNPJRec);
            this.pnRec.Controls.Add(this.txtConsNomeReceb);
            this.pnRec.Controls.Add(this.btnConsLocRec);
            this.pnRec.Controls.Add(this.btnConsRemRec);
            this.pnRec.Controls.Add(this.label74);
            this.pnRec.Controls.Add(this.cbUFRecebedor);
            this.pnRec.Location = new System.Drawing.Point(8, 358);
            this.pnRec.Name = "pnRec";
            this.pnRec.Size = new System.Drawing.Size(600, 58);
            this.pnRec.Enabled = false;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(4, 8);
            this.label73.Name = "label73";
            this.label73.Text = "CNPJ:";
            this.label73.AutoSize = true;
            // 
            // txtConsCNPJRec
            // 
            this.txtConsCNPJRec.Location = new System.Drawing.Point(90, 4);
            this.txtConsCNPJRec.Name = "txtConsCNPJRec";
            this.txtConsCNPJRec.Size = new System.Drawing.Size(120, 20);
            this.txtConsCNPJRec.TabIndex = 67;
            // 
            // txtConsNomeReceb
            // 
            this.txtConsNomeReceb.Location = new System.Drawing.Point(216, 4);
            this.txtConsNomeReceb.Name = "txtConsNomeReceb";
            this.txtConsNomeReceb.Size = new System.Drawing.Size(250, 20);
            this.txtConsNomeReceb.TabIndex = 68;
            // 
            // btnConsLocRec
            // 
            this.btnConsLocRec.Location = new System.Drawing.Point(472, 2);
            this.btnConsLocRec.Name = "btnConsLocRec";
            this.btnConsLocRec.Size = new System.Drawing.Size(30, 24);
            this.btnConsLocRec.TabIndex = 69;
            this.btnConsLocRec.Text = "...";
            this.btnConsLocRec.Click += new System.EventHandler(this.btnConsLocRec_Click);
            // 
            // btnConsRemRec
            // 
            this.btnConsRemRec.Location = new System.Drawing.Point(506, 2);
            this.btnConsRemRec.Name = "btnConsRemRec";
            this.btnConsRemRec.Size = new System.Drawing.Size(30, 24);
            this.btnConsRemRec.TabIndex = 70;
            this.btnConsRemRec.Text = "X";
            this.btnConsRemRec.Click += new System.EventHandler(this.btnConsRemRec_Click);
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(4, 34);
            this.label74.Name = "label74";
            this.label74.Text = "UF:";
            this.label74.AutoSize = true;
            // 
            // cbUFRecebedor
            // 
            this.cbUFRecebedor.Location = new System.Drawing.Point(90, 30);
            this.cbUFRecebedor.Name = "cbUFRecebedor";
            this.cbUFRecebedor.Size = new System.Drawing.Size(60, 21);
            this.cbUFRecebedor.TabIndex = 71;
            this.cbUFRecebedor.FormattingEnabled = true;
            this.cbUFRecebedor.Items.AddRange(new object[] { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" });
            // 
            // lblProtocoloConciliacao
            // 
            this.lblProtocoloConciliacao.Location = new System.Drawing.Point(620, 230);
            this.lblProtocoloConciliacao.Name = "lblProtocoloConciliacao";
            this.lblProtocoloConciliacao.Text = "Protocolo:";
            this.lblProtocoloConciliacao.AutoSize = true;
            this.lblProtocoloConciliacao.Visible = false;
            // 
            // txtProtocoloConciliacao
            // 
            this.txtProtocoloConciliacao.Location = new System.Drawing.Point(690, 226);
            this.txtProtocoloConciliacao.Name = "txtProtocoloConciliacao";
            this.txtProtocoloConciliacao.Size = new System.Drawing.Size(160, 20);
            this.txtProtocoloConciliacao.TabIndex = 72;
            this.txtProtocoloConciliacao.Visible = false;
            // 
            // btnEnviarConciliacao
            // 
            this.btnEnviarConciliacao.Location = new System.Drawing.Point(620, 260);
            this.btnEnviarConciliacao.Name = "btnEnviarConciliacao";
            this.btnEnviarConciliacao.Size = new System.Drawing.Size(190, 30);
            this.btnEnviarConciliacao.TabIndex = 73;
            this.btnEnviarConciliacao.Text = "Enviar conciliação";
            this.btnEnviarConciliacao.UseVisualStyleBackColor = true;
            this.btnEnviarConciliacao.Click += new System.EventHandler(this.btnEnviarConciliacao_Click);
            // 
            // btnCancelarConciliacao
            // 
            this.btnCancelarConciliacao.Location = new System.Drawing.Point(620, 296);
            this.btnCancelarConciliacao.Name = "btnCancelarConciliacao";
            this.btnCancelarConciliacao.Size = new System.Drawing.Size(190, 30);
            this.btnCancelarConciliacao.TabIndex = 74;
            this.btnCancelarConciliacao.Text = "Cancelar conciliação";
            this.btnCancelarConciliacao.Click += new System.EventHandler(this.btnCancelarConciliacao_Click);
            // 
            // nota
            // 
            this.nota.DataPropertyName = "nota";
            this.nota.HeaderText = "Nota";
            this.nota.Name = "nota";
            this.nota.Width = 80;
            this.nota.ReadOnly = true;
            // 
            // nome_arquivo
            // 
            this.nome_arquivo.DataPropertyName = "nome_arq";
            this.nome_arquivo.HeaderText = "Arquivo";
            this.nome_arquivo.Name = "nome_arquivo";
            this.nome_arquivo.Width = 330;
            this.nome_arquivo.ReadOnly = true;
            // 
            // integra
            // 
            this.integra.DataPropertyName = "integra";
            this.integra.HeaderText = "Enviar";
            this.integra.Name = "integra";
            this.integra.Width = 60;
            // 
            // Column_erro
            // 
            this.Column_erro.DataPropertyName = "erro";
            this.Column_erro.HeaderText = "Erro";
            this.Column_erro.Name = "Column_erro";
            this.Column_erro.Width = 50;
            this.Column_erro.ReadOnly = true;
            // 
            // tipo_emissao
            // 
            this.tipo_emissao.DataPropertyName = "tipo_emissao";
            this.tipo_emissao.HeaderText = "Emissão";
            this.tipo_emissao.Name = "tipo_emissao";
            this.tipo_emissao.Width = 60;
            this.tipo_emissao.ReadOnly = true;
            // 
            // lote
            // 
            this.lote.DataPropertyName = "lote";
            this.lote.HeaderText = "Lote";
            this.lote.Name = "lote";
            this.lote.Width = 130;
            // 
            // recibo
            // 
            this.recibo.DataPropertyName = "recibo";
            this.recibo.HeaderText = "Recibo";
            this.recibo.Name = "recibo";
            this.recibo.Width = 140;
            // 
            // n_nota
            // 
            this.n_nota.DataPropertyName = "nota";
            this.n_nota.HeaderText = "Nota";
            this.n_nota.Name = "n_nota";
            this.n_nota.Width = 80;
            // 
            // motivo
            // 
            this.motivo.DataPropertyName = "motivo";
            this.motivo.HeaderText = "Motivo";
            this.motivo.Name = "motivo";
            this.motivo.Width = 500;
            // 
            // grid_nota_erro
            // 
            this.grid_nota_erro.DataPropertyName = "nota";
            this.grid_nota_erro.HeaderText = "Nota";
            this.grid_nota_erro.Name = "grid_nota_erro";
            this.grid_nota_erro.Width = 80;
            // 
            // grid_motivo_erro
            // 
            this.grid_motivo_erro.DataPropertyName = "motivo";
            this.grid_motivo_erro.HeaderText = "Motivo";
            this.grid_motivo_erro.Name = "grid_motivo_erro";
            this.grid_motivo_erro.Width = 500;
            // 
            // grid_arq_erro
            // 
            this.grid_arq_erro.DataPropertyName = "nome_arq";
            this.grid_arq_erro.HeaderText = "Arquivo";
            this.grid_arq_erro.Name = "grid_arq_erro";
            this.grid_arq_erro.Width = 320;
            // 
            // colPesqVerArq
            // 
            this.colPesqVerArq.HeaderText = "SEFAZ";
            this.colPesqVerArq.Name = "colPesqVerArq";
            this.colPesqVerArq.Width = 50;
            this.colPesqVerArq.Image = ((System.Drawing.Image)(resources.GetObject("colPesqVerArq.Image")));
            // 
            // colNotaVer
            // 
            this.colNotaVer.DataPropertyName = "nota";
            this.colNotaVer.HeaderText = "Nota";
            this.colNotaVer.Name = "colNotaVer";
            this.colNotaVer.Width = 70;
            // 
            // emissaoDataGridViewTextBoxColumn
            // 
            this.emissaoDataGridViewTextBoxColumn.DataPropertyName = "emissao";
            this.emissaoDataGridViewTextBoxColumn.HeaderText = "Emissão";
            this.emissaoDataGridViewTextBoxColumn.Name = "emissaoDataGridViewTextBoxColumn";
            this.emissaoDataGridViewTextBoxColumn.Width = 80;
            // 
            // cliente
            // 
            this.cliente.DataPropertyName = "cliente";
            this.cliente.HeaderText = "Cliente";
            this.cliente.Name = "cliente";
            this.cliente.Width = 220;
            // 
            // valor
            // 
            this.valor.DataPropertyName = "valor";
            this.valor.HeaderText = "Valor";
            this.valor.Name = "valor";
            this.valor.Width = 80;
            // 
            // chaveDataGridViewTextBoxColumn
            // 
            this.chaveDataGridViewTextBoxColumn.DataPropertyName = "chave";
            this.chaveDataGridViewTextBoxColumn.HeaderText = "Chave de acesso";
            this.chaveDataGridViewTextBoxColumn.Name = "chaveDataGridViewTextBoxColumn";
            this.chaveDataGridViewTextBoxColumn.Width = 300;
            // 
            // protocolo
            // 
            this.protocolo.DataPropertyName = "protocolo";
            this.protocolo.HeaderText = "Protocolo";
            this.protocolo.Name = "protocolo";
            this.protocolo.Width = 120;
            // 
            // situacao_nota
            // 
            this.situacao_nota.DataPropertyName = "situacao_nota";
            this.situacao_nota.HeaderText = "Situação";
            this.situacao_nota.Name = "situacao_nota";
            this.situacao_nota.Width = 120;
            // 
            // col_situacao_n
            // 
            this.col_situacao_n.DataPropertyName = "situacao";
            this.col_situacao_n.HeaderText = "situacao";
            this.col_situacao_n.Name = "col_situacao_n";
            this.col_situacao_n.Width = 40;
            this.col_situacao_n.Visible = false;
            // 
            // indPagDataGridViewTextBoxColumn
            // 
            this.indPagDataGridViewTextBoxColumn.DataPropertyName = "indPag";
            this.indPagDataGridViewTextBoxColumn.HeaderText = "Indicador";
            this.indPagDataGridViewTextBoxColumn.Name = "indPagDataGridViewTextBoxColumn";
            this.indPagDataGridViewTextBoxColumn.Width = 160;
            this.indPagDataGridViewTextBoxColumn.Items.AddRange(new object[] { "0=Pagamento à Vista", "1=Pagamento à Prazo" });
            // 
            // tPagDataGridViewTextBoxColumn
            // 
            this.tPagDataGridViewTextBoxColumn.DataPropertyName = "tPag";
            this.tPagDataGridViewTextBoxColumn.HeaderText = "Forma";
            this.tPagDataGridViewTextBoxColumn.Name = "tPagDataGridViewTextBoxColumn";
            this.tPagDataGridViewTextBoxColumn.Width = 200;
            this.tPagDataGridViewTextBoxColumn.Items.AddRange(new object[] { "01-Dinheiro", "02-Cheque", "03-Cartão de Crédito", "04-Cartão de Débito", "05-Crédito Loja", "10-Vale Alimentação", "11-Vale Refeição", "12-Vale Presente", "13-Vale Combustível", "15-Boleto Bancário", "16-Depósito Bancário", "17-Pagamento Instantâneo (PIX)", "18-Transferência bancária", "19-Programa de fidelidade", "90-Sem pagamento", "99-Outros" });
            // 
            // vPagDataGridViewTextBoxColumn
            // 
            this.vPagDataGridViewTextBoxColumn.DataPropertyName = "vPag";
            this.vPagDataGridViewTextBoxColumn.HeaderText = "Valor";
            this.vPagDataGridViewTextBoxColumn.Name = "vPagDataGridViewTextBoxColumn";
            this.vPagDataGridViewTextBoxColumn.Width = 90;
            // 
            // dPagDataGridViewTextBoxColumn
            // 
            this.dPagDataGridViewTextBoxColumn.DataPropertyName = "dPag";
            this.dPagDataGridViewTextBoxColumn.HeaderText = "Data";
            this.dPagDataGridViewTextBoxColumn.Name = "dPagDataGridViewTextBoxColumn";
            this.dPagDataGridViewTextBoxColumn.Width = 90;
            // 
            // notaBindingSource
            // 
            this.notaBindingSource.DataMember = "nota";
            this.notaBindingSource.DataSource = this.dts3;
            // 
            // empresa_parametroBindingSource
            // 
            this.empresa_parametroBindingSource.DataMember = "empresa_parametro";
            this.empresa_parametroBindingSource.DataSource = this.dts3;
            // 
            // diversosBindingSource
            // 
            this.diversosBindingSource.DataMember = "diversos";
            this.diversosBindingSource.DataSource = this.dts2;
            // 
            // bsVerArq
            // 
            this.bsVerArq.DataSource = this.dtVerArquivos;
            // 
            // bsConciliacao
            // 
            this.bsConciliacao.DataSource = this.ds;
            this.bsConciliacao.DataMember = "dtConciliacao";
            // 
            // dts1
            // 
            this.dts1.DataSetName = "dts1";
            this.dts1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dts2
            // 
            this.dts2.DataSetName = "dts2";
            this.dts2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dts3
            // 
            this.dts3.DataSetName = "dts3";
            this.dts3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] { this.dtConciliacao });
            // 
            // dtConciliacao
            // 
            this.dtConciliacao.Columns.AddRange(new System.Data.DataColumn[] { this.dataColumn9, this.dataColumn10, this.dataColumn11, this.dataColumn12 });
            this.dtConciliacao.TableName = "dtConciliacao";
            // 
            // dtVerArquivos
            // 
            this.dtVerArquivos.Columns.AddRange(new System.Data.DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5, this.dataColumn6, this.dataColumn7, this.dataColumn8 });
            this.dtVerArquivos.TableName = "dtVerArquivos";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "nota";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "emissao";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "valor";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "chave";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "cliente";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "protocolo";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "situacao";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "situacao_nota";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "indPag";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "tPag";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "vPag";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "dPag";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.Add("ok", ((System.Drawing.Image)(resources.GetObject("imageList1.ok"))));
            this.imageList1.Images.Add("falha", ((System.Drawing.Image)(resources.GetObject("imageList1.falha"))));
            this.imageList1.Images.Add("neutro", ((System.Drawing.Image)(resources.GetObject("imageList1.neutro"))));
            // 
            // bgPDF
            // 
            this.bgPDF.WorkerReportsProgress = true;
            this.bgPDF.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgPDF_DoWork);
            this.bgPDF.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgPDF_ProgressChanged);
            this.bgPDF.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgPDF_RunWorkerCompleted);
            // 
            // Ge_81_00
            // 
            this.ClientSize = new System.Drawing.Size(958, 660);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label_ambiente);
            this.Controls.Add(this.label_ambiente2);
            this.Controls.Add(this.label78);
            this.Controls.Add(this.cbVersaoXML);
            this.Controls.Add(this.ckUtilizarSSL);
            this.Controls.Add(this.ckHorario);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label_backup_online);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.pictureBox_certificado);
            this.Controls.Add(this.pictureBox_ajuda_nfe);
            this.Controls.Add(this.btnTutorial);
            this.Controls.Add(this.tabControl1);
            this.Name = "Ge_81_00";
            this.Text = "Ge_81_00 - Central da NF-e";
            this.Load += new System.EventHandler(this.Ge_81_00_Load);
            this.Controls.SetChildIndex(this.painelGradiente_Controles, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ajuda_nfe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_arqLote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_recibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_recibo_notas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_notas_erros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.empresa_parametroBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diversosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsVerArq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConciliacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dts3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtConciliacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVerArquivos)).EndInit();
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage_enviarLote.ResumeLayout(false);
            this.tabPage_enviarLote.PerformLayout();
            this.tabPage_consultarLote.ResumeLayout(false);
            this.tabPage_consultarLote.PerformLayout();
            this.tabPage_cancelar.ResumeLayout(false);
            this.tabPage_cancelar.PerformLayout();
            this.tabPage_inutilizar.ResumeLayout(false);
            this.tabPage_inutilizar.PerformLayout();
            this.tabPage_consultar.ResumeLayout(false);
            this.tabPage_consultar.PerformLayout();
            this.tabPage_diversos.ResumeLayout(false);
            this.tabPage_diversos.PerformLayout();
            this.tabBackup.ResumeLayout(false);
            this.tabBackup.PerformLayout();
            this.tabCCe.ResumeLayout(false);
            this.tabCCe.PerformLayout();
            this.tabTransp.ResumeLayout(false);
            this.tabTransp.PerformLayout();
            this.tabConcFinanc.ResumeLayout(false);
            this.tabConcFinanc.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pnPag.ResumeLayout(false);
            this.pnPag.PerformLayout();
            this.pnRec.ResumeLayout(false);
            this.pnRec.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
