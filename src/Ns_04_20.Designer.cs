namespace nota
{
    partial class Ns_04_20
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_04_20));
            this.dts = new System.Data.DataSet();
            this.monitoracao = new System.Data.DataTable();
            this.lote = new System.Data.DataColumn();
            this.n_rps = new System.Data.DataColumn();
            this.serie = new System.Data.DataColumn();
            this.tipo = new System.Data.DataColumn();
            this.emissao = new System.Data.DataColumn();
            this.n_nfse = new System.Data.DataColumn();
            this.tomador = new System.Data.DataColumn();
            this.tomador_cid = new System.Data.DataColumn();
            this.total = new System.Data.DataColumn();
            this.obs = new System.Data.DataColumn();
            this.protocolo_nfe = new System.Data.DataColumn();
            this.email = new System.Data.DataColumn();
            this.email_enviado = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.transmissao = new System.Data.DataTable();
            this.gerar = new System.Data.DataColumn();
            this.n_rps2 = new System.Data.DataColumn();
            this.tomador2 = new System.Data.DataColumn();
            this.total2 = new System.Data.DataColumn();
            this.rps_substituida = new System.Data.DataColumn();
            this.dados_substituida = new System.Data.DataColumn();
            this.emissao2 = new System.Data.DataColumn();
            this.deducao = new System.Data.DataColumn();
            this.nome_arquivo = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.protocolo = new System.Data.DataColumn();
            this.MonitoracaoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pnAtRSP = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.btnFecharAtRPS = new System.Windows.Forms.PictureBox();
            this.label_numero_nota = new System.Windows.Forms.Label();
            this.txtNFs = new Meus_Controles.TextBox_global();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCodigoVerificacao = new Meus_Controles.TextBox_global();
            this.btnSalvaConfig = new Meus_Controles.BotaoGrad2(this.components);
            this.grid_monitoracao = new Meus_Controles.Grid3();
            this.selecionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lote_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numero = new System.Windows.Forms.DataGridViewButtonColumn();
            this.serieDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emissaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tomadorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecibo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProtocolo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnviar = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEstornar = new System.Windows.Forms.DataGridViewImageColumn();
            this.colCancelar = new System.Windows.Forms.DataGridViewImageColumn();
            this.colImprimir = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEmail = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEmailDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEnviadoEmail = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.motivo_erro_retorno_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.dtInicio = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtFim = new System.Windows.Forms.DateTimePicker();
            this.rbTodas = new System.Windows.Forms.RadioButton();
            this.rbTransmitidas = new System.Windows.Forms.RadioButton();
            this.rbCancelada = new System.Windows.Forms.RadioButton();
            this.rbCriticas = new System.Windows.Forms.RadioButton();
            this.ckSelecionarTudo = new System.Windows.Forms.CheckBox();
            this.btnEmailContador = new Meus_Controles.BotaoGrad2(this.components);
            this.toolStrip_monitoracao = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbTipoPesquisa = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtBusca = new System.Windows.Forms.ToolStripTextBox();
            this.btnPesquisar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tbrEnviar = new System.Windows.Forms.ToolStripButton();
            this.tbrEnviarListaEmail = new System.Windows.Forms.ToolStripButton();
            this.arquivosParaEnvioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arquivosEnviadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.MonitoracaoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFecharAtRPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_monitoracao)).BeginInit();
            this.pnAtRSP.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dts
            // 
            this.dts.DataSetName = "dts";
            this.dts.Tables.AddRange(new System.Data.DataTable[] {
            this.monitoracao,
            this.transmissao,
            this.dataTable1});
            // 
            // monitoracao
            // 
            this.monitoracao.Columns.AddRange(new System.Data.DataColumn[] {
            this.lote,
            this.n_rps,
            this.serie,
            this.tipo,
            this.emissao,
            this.n_nfse,
            this.tomador,
            this.tomador_cid,
            this.total,
            this.obs,
            this.protocolo_nfe,
            this.email,
            this.email_enviado,
            this.dataColumn1,
            this.dataColumn2});
            this.monitoracao.Columns.Add("selecionar", typeof(bool));
            this.monitoracao.TableName = "monitoracao";
            // 
            // lote
            // 
            this.lote.ColumnName = "lote_nfe";
            this.lote.DataType = typeof(int);
            // 
            // n_rps
            // 
            this.n_rps.ColumnName = "nota";
            this.n_rps.DataType = typeof(int);
            // 
            // serie
            // 
            this.serie.ColumnName = "serie";
            this.serie.DataType = typeof(int);
            // 
            // tipo
            // 
            this.tipo.ColumnName = "tipo";
            // 
            // emissao
            // 
            this.emissao.ColumnName = "emissao";
            this.emissao.DataType = typeof(System.DateTime);
            // 
            // n_nfse
            // 
            this.n_nfse.ColumnName = "numero";
            this.n_nfse.DataType = typeof(long);
            // 
            // tomador
            // 
            this.tomador.ColumnName = "tomador";
            // 
            // tomador_cid
            // 
            this.tomador_cid.ColumnName = "cidade";
            // 
            // total
            // 
            this.total.ColumnName = "total";
            this.total.DataType = typeof(decimal);
            // 
            // obs
            // 
            this.obs.ColumnName = "obs";
            // 
            // protocolo_nfe
            // 
            this.protocolo_nfe.ColumnName = "protocolo_nfe";
            // 
            // email
            // 
            this.email.ColumnName = "email";
            // 
            // email_enviado
            // 
            this.email_enviado.ColumnName = "email_enviado";
            this.email_enviado.DataType = typeof(bool);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "status";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "estornada";
            this.dataColumn2.DataType = typeof(bool);
            // 
            // transmissao
            // 
            this.transmissao.Columns.AddRange(new System.Data.DataColumn[] {
            this.gerar,
            this.n_rps2,
            this.tomador2,
            this.total2,
            this.rps_substituida,
            this.dados_substituida,
            this.emissao2,
            this.deducao,
            this.nome_arquivo});
            this.transmissao.TableName = "transmissao";
            // 
            // gerar
            // 
            this.gerar.ColumnName = "gerar";
            // 
            // n_rps2
            // 
            this.n_rps2.ColumnName = "n_rps2";
            // 
            // tomador2
            // 
            this.tomador2.ColumnName = "tomador2";
            // 
            // total2
            // 
            this.total2.ColumnName = "total2";
            // 
            // rps_substituida
            // 
            this.rps_substituida.ColumnName = "rps_substituida";
            // 
            // dados_substituida
            // 
            this.dados_substituida.ColumnName = "dados_substituida";
            // 
            // emissao2
            // 
            this.emissao2.ColumnName = "emissao2";
            // 
            // deducao
            // 
            this.deducao.ColumnName = "deducao";
            // 
            // nome_arquivo
            // 
            this.nome_arquivo.ColumnName = "nome_arquivo";
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.protocolo});
            this.dataTable1.TableName = "dataTable1";
            // 
            // protocolo
            // 
            this.protocolo.ColumnName = "protocolo";
            // 
            // MonitoracaoBindingSource
            // 
            this.MonitoracaoBindingSource.DataMember = "monitoracao";
            this.MonitoracaoBindingSource.DataSource = this.dts;
            // 
            // pnAtRSP
            // 
            this.pnAtRSP.Location = new System.Drawing.Point(330, 120);
            this.pnAtRSP.Size = new System.Drawing.Size(320, 150);
            this.pnAtRSP.Name = "pnAtRSP";
            this.pnAtRSP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnAtRSP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnAtRSP.Visible = false;
            this.pnAtRSP.Controls.Add(this.label40);
            this.pnAtRSP.Controls.Add(this.btnFecharAtRPS);
            this.pnAtRSP.Controls.Add(this.label_numero_nota);
            this.pnAtRSP.Controls.Add(this.txtNFs);
            this.pnAtRSP.Controls.Add(this.label3);
            this.pnAtRSP.Controls.Add(this.txtCodigoVerificacao);
            this.pnAtRSP.Controls.Add(this.btnSalvaConfig);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(6, 6);
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.label40.Text = "NFS-e emitida pela prefeitura";
            // 
            // btnFecharAtRPS
            // 
            this.btnFecharAtRPS.Location = new System.Drawing.Point(294, 4);
            this.btnFecharAtRPS.Size = new System.Drawing.Size(18, 18);
            this.btnFecharAtRPS.Name = "btnFecharAtRPS";
            this.btnFecharAtRPS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnFecharAtRPS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFecharAtRPS.Click += new System.EventHandler(this.btnFecharAtRPS_Click);
            // 
            // label_numero_nota
            // 
            this.label_numero_nota.Location = new System.Drawing.Point(6, 36);
            this.label_numero_nota.Name = "label_numero_nota";
            this.label_numero_nota.AutoSize = true;
            this.label_numero_nota.Text = "Número da NFS-e:";
            // 
            // txtNFs
            // 
            this.txtNFs.Location = new System.Drawing.Point(140, 33);
            this.txtNFs.Size = new System.Drawing.Size(120, 20);
            this.txtNFs.Name = "txtNFs";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Código de verificação:";
            // 
            // txtCodigoVerificacao
            // 
            this.txtCodigoVerificacao.Location = new System.Drawing.Point(140, 63);
            this.txtCodigoVerificacao.Size = new System.Drawing.Size(160, 20);
            this.txtCodigoVerificacao.Name = "txtCodigoVerificacao";
            // 
            // btnSalvaConfig
            // 
            this.btnSalvaConfig.Location = new System.Drawing.Point(200, 104);
            this.btnSalvaConfig.Size = new System.Drawing.Size(100, 28);
            this.btnSalvaConfig.Name = "btnSalvaConfig";
            this.btnSalvaConfig.UseVisualStyleBackColor = true;
            this.btnSalvaConfig.Text = "Salvar";
            this.btnSalvaConfig.Click += new System.EventHandler(this.btnSalvaConfig_Click);
            // 
            // grid_monitoracao
            // 
            this.grid_monitoracao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selecionar,
            this.lote_nfe,
            this.nota,
            this.numero,
            this.serieDataGridViewTextBoxColumn,
            this.emissaoDataGridViewTextBoxColumn,
            this.tomadorDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn2,
            this.totalDataGridViewTextBoxColumn,
            this.ColSituacao,
            this.colRecibo,
            this.colProtocolo,
            this.colEnviar,
            this.colEstornar,
            this.colCancelar,
            this.colImprimir,
            this.colEmail,
            this.colEmailDesc,
            this.ColEnviadoEmail,
            this.motivo_erro_retorno_nfe,
            this.obsDataGridViewTextBoxColumn,
            this.status});
            this.grid_monitoracao.Name = "grid_monitoracao";
            this.grid_monitoracao.AutoGenerateColumns = false;
            this.grid_monitoracao.AllowUserToAddRows = false;
            this.grid_monitoracao.AllowUserToDeleteRows = false;
            this.grid_monitoracao.DataSource = this.MonitoracaoBindingSource;
            this.grid_monitoracao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_monitoracao.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_monitoracao_CellClick);
            this.grid_monitoracao.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_monitoracao_CellDoubleClick);
            this.grid_monitoracao.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_monitoracao_ColumnHeaderMouseClick);
            this.grid_monitoracao.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_monitoracao_DataError);
            this.grid_monitoracao.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grid_monitoracao_Scroll);
            this.grid_monitoracao.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_monitoracao_RowPrePaint);
            // 
            // selecionar
            // 
            this.selecionar.Name = "selecionar";
            this.selecionar.DataPropertyName = "selecionar";
            this.selecionar.Width = 25;
            this.selecionar.HeaderText = "";
            // 
            // lote_nfe
            // 
            this.lote_nfe.Name = "lote_nfe";
            this.lote_nfe.DataPropertyName = "lote_nfe";
            this.lote_nfe.Width = 50;
            this.lote_nfe.ReadOnly = true;
            this.lote_nfe.HeaderText = "Lote";
            // 
            // nota
            // 
            this.nota.Name = "nota";
            this.nota.DataPropertyName = "nota";
            this.nota.Width = 55;
            this.nota.ReadOnly = true;
            this.nota.HeaderText = "RPS";
            // 
            // numero
            // 
            this.numero.Name = "numero";
            this.numero.DataPropertyName = "numero";
            this.numero.Width = 60;
            this.numero.HeaderText = "NFS-e";
            // 
            // serieDataGridViewTextBoxColumn
            // 
            this.serieDataGridViewTextBoxColumn.Name = "serieDataGridViewTextBoxColumn";
            this.serieDataGridViewTextBoxColumn.DataPropertyName = "serie";
            this.serieDataGridViewTextBoxColumn.Width = 40;
            this.serieDataGridViewTextBoxColumn.ReadOnly = true;
            this.serieDataGridViewTextBoxColumn.HeaderText = "Série";
            // 
            // emissaoDataGridViewTextBoxColumn
            // 
            this.emissaoDataGridViewTextBoxColumn.Name = "emissaoDataGridViewTextBoxColumn";
            this.emissaoDataGridViewTextBoxColumn.DataPropertyName = "emissao";
            this.emissaoDataGridViewTextBoxColumn.Width = 75;
            this.emissaoDataGridViewTextBoxColumn.ReadOnly = true;
            this.emissaoDataGridViewTextBoxColumn.HeaderText = "Emissão";
            // 
            // tomadorDataGridViewTextBoxColumn
            // 
            this.tomadorDataGridViewTextBoxColumn.Name = "tomadorDataGridViewTextBoxColumn";
            this.tomadorDataGridViewTextBoxColumn.DataPropertyName = "tomador";
            this.tomadorDataGridViewTextBoxColumn.Width = 200;
            this.tomadorDataGridViewTextBoxColumn.ReadOnly = true;
            this.tomadorDataGridViewTextBoxColumn.HeaderText = "Tomador";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.DataPropertyName = "cidade";
            this.dataGridViewTextBoxColumn2.Width = 110;
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "Cidade";
            // 
            // totalDataGridViewTextBoxColumn
            // 
            this.totalDataGridViewTextBoxColumn.Name = "totalDataGridViewTextBoxColumn";
            this.totalDataGridViewTextBoxColumn.DataPropertyName = "total";
            this.totalDataGridViewTextBoxColumn.Width = 80;
            this.totalDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalDataGridViewTextBoxColumn.DefaultCellStyle.Format = "N2";
            this.totalDataGridViewTextBoxColumn.HeaderText = "Total";
            // 
            // ColSituacao
            // 
            this.ColSituacao.Name = "ColSituacao";
            this.ColSituacao.DataPropertyName = "situacao";
            this.ColSituacao.Width = 130;
            this.ColSituacao.ReadOnly = true;
            this.ColSituacao.HeaderText = "Situação";
            // 
            // colRecibo
            // 
            this.colRecibo.Name = "colRecibo";
            this.colRecibo.DataPropertyName = "recibo_nfe";
            this.colRecibo.Width = 90;
            this.colRecibo.ReadOnly = true;
            this.colRecibo.HeaderText = "Protocolo do lote";
            // 
            // colProtocolo
            // 
            this.colProtocolo.Name = "colProtocolo";
            this.colProtocolo.DataPropertyName = "protocolo_nfe";
            this.colProtocolo.Width = 100;
            this.colProtocolo.ReadOnly = true;
            this.colProtocolo.HeaderText = "Cód. verificação";
            // 
            // colEnviar
            // 
            this.colEnviar.Name = "colEnviar";
            this.colEnviar.Width = 55;
            this.colEnviar.Image = ((System.Drawing.Image)(resources.GetObject("colEnviar.Image")));
            this.colEnviar.CellTemplate = new nota.classes.CelulaImagemDaColuna();
            this.colEnviar.HeaderText = "Enviar";
            // 
            // colEstornar
            // 
            this.colEstornar.Name = "colEstornar";
            this.colEstornar.Width = 55;
            this.colEstornar.Image = ((System.Drawing.Image)(resources.GetObject("colEstornar.Image")));
            this.colEstornar.CellTemplate = new nota.classes.CelulaImagemDaColuna();
            this.colEstornar.HeaderText = "Estornar";
            // 
            // colCancelar
            // 
            this.colCancelar.Name = "colCancelar";
            this.colCancelar.Width = 55;
            this.colCancelar.Image = ((System.Drawing.Image)(resources.GetObject("colCancelar.Image")));
            this.colCancelar.CellTemplate = new nota.classes.CelulaImagemDaColuna();
            this.colCancelar.HeaderText = "Cancelar";
            // 
            // colImprimir
            // 
            this.colImprimir.Name = "colImprimir";
            this.colImprimir.Width = 55;
            this.colImprimir.Image = ((System.Drawing.Image)(resources.GetObject("colImprimir.Image")));
            this.colImprimir.CellTemplate = new nota.classes.CelulaImagemDaColuna();
            this.colImprimir.HeaderText = "Imprimir";
            // 
            // colEmail
            // 
            this.colEmail.Name = "colEmail";
            this.colEmail.Width = 55;
            this.colEmail.Image = ((System.Drawing.Image)(resources.GetObject("colEmail.Image")));
            this.colEmail.CellTemplate = new nota.classes.CelulaImagemDaColuna();
            this.colEmail.HeaderText = "E-mail";
            // 
            // colEmailDesc
            // 
            this.colEmailDesc.Name = "colEmailDesc";
            this.colEmailDesc.DataPropertyName = "email";
            this.colEmailDesc.Width = 150;
            this.colEmailDesc.ReadOnly = true;
            this.colEmailDesc.HeaderText = "E-mail do tomador";
            // 
            // ColEnviadoEmail
            // 
            this.ColEnviadoEmail.Name = "ColEnviadoEmail";
            this.ColEnviadoEmail.DataPropertyName = "email_enviado";
            this.ColEnviadoEmail.Width = 50;
            this.ColEnviadoEmail.ReadOnly = true;
            this.ColEnviadoEmail.HeaderText = "Enviado";
            // 
            // motivo_erro_retorno_nfe
            // 
            this.motivo_erro_retorno_nfe.Name = "motivo_erro_retorno_nfe";
            this.motivo_erro_retorno_nfe.DataPropertyName = "motivo_erro_retorno_nfe";
            this.motivo_erro_retorno_nfe.Width = 250;
            this.motivo_erro_retorno_nfe.ReadOnly = true;
            this.motivo_erro_retorno_nfe.HeaderText = "Crítica";
            // 
            // obsDataGridViewTextBoxColumn
            // 
            this.obsDataGridViewTextBoxColumn.Name = "obsDataGridViewTextBoxColumn";
            this.obsDataGridViewTextBoxColumn.DataPropertyName = "obs";
            this.obsDataGridViewTextBoxColumn.Width = 60;
            this.obsDataGridViewTextBoxColumn.ReadOnly = true;
            this.obsDataGridViewTextBoxColumn.Visible = false;
            this.obsDataGridViewTextBoxColumn.HeaderText = "Obs.";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.DataPropertyName = "status";
            this.status.Width = 40;
            this.status.ReadOnly = true;
            this.status.Visible = false;
            this.status.HeaderText = "status";
            // 
            // panel4
            // 
            this.panel4.Name = "panel4";
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.lblTotal);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 7);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "Total:";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(50, 7);
            this.lblTotal.Size = new System.Drawing.Size(120, 15);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Text = "0,00";
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.dtInicio);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.dtFim);
            this.panel1.Controls.Add(this.rbTodas);
            this.panel1.Controls.Add(this.rbTransmitidas);
            this.panel1.Controls.Add(this.rbCancelada);
            this.panel1.Controls.Add(this.rbCriticas);
            this.panel1.Controls.Add(this.ckSelecionarTudo);
            this.panel1.Controls.Add(this.btnEmailContador);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 9);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Text = "De:";
            // 
            // dtInicio
            // 
            this.dtInicio.Location = new System.Drawing.Point(34, 6);
            this.dtInicio.Size = new System.Drawing.Size(100, 20);
            this.dtInicio.Name = "dtInicio";
            this.dtInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(142, 9);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "Até:";
            // 
            // dtFim
            // 
            this.dtFim.Location = new System.Drawing.Point(176, 6);
            this.dtFim.Size = new System.Drawing.Size(100, 20);
            this.dtFim.Name = "dtFim";
            this.dtFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // rbTodas
            // 
            this.rbTodas.Location = new System.Drawing.Point(290, 8);
            this.rbTodas.Name = "rbTodas";
            this.rbTodas.AutoSize = true;
            this.rbTodas.Checked = true;
            this.rbTodas.Text = "Todas";
            this.rbTodas.CheckedChanged += new System.EventHandler(this.rbTodas_CheckedChanged);
            // 
            // rbTransmitidas
            // 
            this.rbTransmitidas.Location = new System.Drawing.Point(390, 8);
            this.rbTransmitidas.Name = "rbTransmitidas";
            this.rbTransmitidas.AutoSize = true;
            this.rbTransmitidas.Text = "Transmitidas";
            this.rbTransmitidas.CheckedChanged += new System.EventHandler(this.rbTodas_CheckedChanged);
            // 
            // rbCancelada
            // 
            this.rbCancelada.Location = new System.Drawing.Point(490, 8);
            this.rbCancelada.Name = "rbCancelada";
            this.rbCancelada.AutoSize = true;
            this.rbCancelada.Text = "Canceladas";
            this.rbCancelada.CheckedChanged += new System.EventHandler(this.rbTodas_CheckedChanged);
            // 
            // rbCriticas
            // 
            this.rbCriticas.Location = new System.Drawing.Point(590, 8);
            this.rbCriticas.Name = "rbCriticas";
            this.rbCriticas.AutoSize = true;
            this.rbCriticas.Text = "Críticas";
            this.rbCriticas.CheckedChanged += new System.EventHandler(this.rbTodas_CheckedChanged);
            // 
            // ckSelecionarTudo
            // 
            this.ckSelecionarTudo.Location = new System.Drawing.Point(700, 8);
            this.ckSelecionarTudo.Name = "ckSelecionarTudo";
            this.ckSelecionarTudo.AutoSize = true;
            this.ckSelecionarTudo.Text = "Selecionar tudo";
            this.ckSelecionarTudo.CheckedChanged += new System.EventHandler(this.ckSelecionarTudo_CheckedChanged);
            // 
            // btnEmailContador
            // 
            this.btnEmailContador.Location = new System.Drawing.Point(830, 4);
            this.btnEmailContador.Size = new System.Drawing.Size(140, 26);
            this.btnEmailContador.Name = "btnEmailContador";
            this.btnEmailContador.UseVisualStyleBackColor = true;
            this.btnEmailContador.Text = "E-mail ao contador";
            this.btnEmailContador.Click += new System.EventHandler(this.btnEmailContador_Click);
            // 
            // toolStrip_monitoracao
            // 
            this.toolStrip_monitoracao.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cbTipoPesquisa,
            this.toolStripSeparator1,
            this.txtBusca,
            this.btnPesquisar,
            this.toolStripButton1,
            this.tbrEnviar,
            this.tbrEnviarListaEmail});
            this.toolStrip_monitoracao.Name = "toolStrip_monitoracao";
            this.toolStrip_monitoracao.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Pesquisar por:";
            // 
            // cbTipoPesquisa
            // 
            this.cbTipoPesquisa.Name = "cbTipoPesquisa";
            this.cbTipoPesquisa.Items.AddRange(new object[] {
            "Tomador",
            "RPS",
            "NFS-e",
            "Lote",
            "Período"});
            this.cbTipoPesquisa.SelectedIndexChanged += new System.EventHandler(this.cbTipoPesquisa_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // txtBusca
            // 
            this.txtBusca.Name = "txtBusca";
            this.txtBusca.Size = new System.Drawing.Size(200, 25);
            this.txtBusca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBusca_KeyDown);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arquivosParaEnvioToolStripMenuItem,
            this.arquivosEnviadosToolStripMenuItem});
            this.toolStripButton1.Text = "Pastas";
            // 
            // tbrEnviar
            // 
            this.tbrEnviar.Name = "tbrEnviar";
            this.tbrEnviar.Text = "Enviar selecionadas";
            this.tbrEnviar.Click += new System.EventHandler(this.tbrEnviar_Click);
            // 
            // tbrEnviarListaEmail
            // 
            this.tbrEnviarListaEmail.Name = "tbrEnviarListaEmail";
            this.tbrEnviarListaEmail.Text = "E-mail às selecionadas";
            this.tbrEnviarListaEmail.Click += new System.EventHandler(this.tbrEnviarListaEmail_Click);
            // 
            // arquivosParaEnvioToolStripMenuItem
            // 
            this.arquivosParaEnvioToolStripMenuItem.Name = "arquivosParaEnvioToolStripMenuItem";
            this.arquivosParaEnvioToolStripMenuItem.Text = "Arquivos para envio";
            this.arquivosParaEnvioToolStripMenuItem.Click += new System.EventHandler(this.arquivosParaEnvioToolStripMenuItem_Click);
            // 
            // arquivosEnviadosToolStripMenuItem
            // 
            this.arquivosEnviadosToolStripMenuItem.Name = "arquivosEnviadosToolStripMenuItem";
            this.arquivosEnviadosToolStripMenuItem.Text = "Arquivos enviados";
            this.arquivosEnviadosToolStripMenuItem.Click += new System.EventHandler(this.arquivosEnviadosToolStripMenuItem_Click);
            // 
            // Ns_04_20
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Text = "Monitoração das NFS-e";
            this.Controls.Add(this.pnAtRSP);
            this.Controls.Add(this.grid_monitoracao);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip_monitoracao);
            this.Name = "Ns_04_20";
            ((System.ComponentModel.ISupportInitialize)(this.MonitoracaoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFecharAtRPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_monitoracao)).EndInit();
            this.pnAtRSP.ResumeLayout(false);
            this.pnAtRSP.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Shown += new System.EventHandler(this.Ns_04_20_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ns_04_20_FormClosing);

        }

        #endregion
    }
}
