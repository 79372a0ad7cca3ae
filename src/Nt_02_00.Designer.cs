using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    partial class Nt_02_00
    {
        private IContainer components = null;

        // Pesquisa do pedido/nota e ações
        public Panel pnTopo;
        public TextBox_global txtPedido, txtNota, txtNNota, txtSerieSat;
        public ComboBox cbModeloPesquisa;
        public Button btnLocalizaPedido, btnGerarNFe, btnTestarSAT, btnChave;
        public PictureBox picCertificado;
        public Label lblNotaCancelada;

        public TabControl tabMae, tabControl1;
        public TabPage tabNota, tabOutros, tabImportacao, tabPreview, tabXML, tabMonitoracao, tabConfig, tabAvisos, tabErros;
        public Panel pnFundo, pnEmitente, pnDestinatario, pnTransportadora, pnTranspRetencao, pnItens, pnTopoItensNota, pnImpostos, pnFaturamento,
            pnTopoFinanceiro, pnDadosAdicionais;

        // Emitente e operação
        public Label lblCNPJEmitente, lblIEEmitente, lblRazaoEmitente, lblEnderecoEmitente, lblBairroEmitente, lblCidadeEmitente, lblUFEmitente, lblCEPEmitente,
            lblNumeroEmitente, lblComplementoEmitente, lblDescNatOperacao;
        public ComboBox cbModelo, cbTipoEmissao, cbFinalidade, cbDestinoOperacao, cbPresencaConsumidor, cbDataSaida;
        public DateTimePicker dtEmissao, dtDataSaida;
        public TextBox_global txtCFOP;
        public Button btn_localizarCfo;
        public CheckBox ckEspelharCFOP, ckConsumidorFinal;

        // Destinatário
        public TextBox_global txtCNPJDestinatario, txtIEDest, txtInscricaoMunicipal, txtSuframa, txtEmailEnvio, txtRazaoDestinatario, txtEnderecoDestinatario,
            txtBairroDestinatario, txtCEPDestinatario, txtNumeroDestinatario, txtComplementoDestinatario;
        public ComboBox cbTipoEndereco, cbPaisDestinatario, cbUFDestinatario, cbCidadeDestinatario;
        public Label label18, label23, lblIM, lblSuframa;

        // Transportadora e redespacho
        public Label lblCNPJTransportadora, lblIETransportadora, lblRazaoTransportadora, lblEnderecoTransportadora, lblBairroTransportadora, lblCidadeTransportadora,
            lblUFTransportadora, lblCEPTransportadora, lblNumeroTransportadora, lblCNPJRedespacho, lblIERedespacho, lblRazaoRedespacho, lblEnderecoRedespacho,
            lblBairroRedespacho, lblCidadeRedespacho, lblUFRedespacho, lblCEPRedespacho;
        public ComboBox cbFreteConta, cbFreteRedespacho;
        public Button btnLocTransp, btnRemTransp, btnLocRedespacho, btnRemRedespacho, btnVolumeVeic;
        public TextBox_Monetario txtValServICMSTransp, txtBCRetICMSTransp, txtAliqRetTransp, txtValICMSRet;

        // Itens
        public Grid3 gridItensNota;
        public CheckBox ckCalculosManuais;
        public RadioButton rbEstoque, rbDebito;
        public DataGridViewTextBoxColumn codigo, produto, cfo, ncm, origem_cst, Colcst_icms, base_icms, icms_percentual, v_icms, cst_ipi, ipi_percentual, valor_ipi,
            cst_pis, aliquota_pis, pis, cst_cofins, aliquota_cofins, cofins, quantidade, unitario, total, desconto, item_frete, item_seguro, item_outras,
            desc_cond, desc_indcond, outras_retencoes, iss_retido, val_retido, val_deducoes, perc_iss, valor_servico, imp_vii, vBCII, vDespAdu, vIOF, colDespesa;

        // Totais e ISSQN
        public Label lblBaseICMS, lblValorICMS, lblBaseICMSSubst, lblValorSubst, lblValorIPI, lblValorTributo, lblTotalProdutos, lblTotalPis, lblTotalCofins,
            lblTotalServico, lblBaseCalcISSQN, lblValISSQN;
        public TextBox_Monetario txtFrete, txtSeguro, txtOutrasDespesas, txtDesconto, txtTotalNota, txtValDeducoes, txtOutrasRetencoes, txtDescCond, txtDescInc, txtValorRetido;
        public ComboBox cbExigINSS, cbIncentivoFiscal, cbPaisISSQN, cbEstadoISSQN, cbCidadeISSQN, cbISSRetido;
        public TextBox_global txtNumeroProcesso;

        // Faturamento, dados adicionais, erros e avisos
        public CheckBox ckGerarFinanceiro;
        public Button btnFinanceiro, btnMsgProntas;
        public DataGridView gridFaturamento, gridAvisos, gridErros;
        public DataGridViewTextBoxColumn valor_anterior, linhaDataGridViewTextBoxColumn, colunaDataGridViewTextBoxColumn;
        public TextBox txtDadosAdicionais, txtDadosManuais, txtDadosFisco, txtXML;
        public CrystalDecisions.Windows.Forms.CrystalReportViewer crPre;

        public ImageList imageList2;
        public ToolTip toolTip1;
        public BackgroundWorker bgGeraNota;
        public BindingSource bsAvisos;

        // Tabelas da tela
        public DataSet dsNota;
        public DataTable dsNotas, dtPedido, dtPedidoItem, dtNota, dtDiversos, dtFinanceiro, dtErrosXML, dtAvisos, dtItensTroca, dtVeiculoTransp, dtReboqueTransp,
            dtVolumes, dtLacre, dtCentrosCusto, dtCentroCustoFinal, dtDespesas, dtTabelasNota, dtEstado, dtParametros;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        // colunas "nome" (texto) ou "nome:tipo" (double, decimal, int, bool, date, object)
        static DataTable Tabela(DataSet ds, string nome, params string[] colunas)
        {
            DataTable dt = ds.Tables.Add(nome);
            foreach (string c in colunas)
            {
                string[] p = c.Split(':');
                Type tipo = typeof(string);
                if (p.Length > 1)
                    tipo = p[1] == "double" ? typeof(double) : p[1] == "decimal" ? typeof(decimal) : p[1] == "int" ? typeof(int) : p[1] == "bool" ? typeof(bool)
                        : p[1] == "date" ? typeof(DateTime) : typeof(object);
                dt.Columns.Add(p[0], tipo);
            }
            return dt;
        }

        static Label Rotulo(Control pai, string texto, int x, int y, string nome = null)
        {
            Label l = new Label { Text = texto, Location = new Point(x, y), AutoSize = true, Name = nome ?? "" };
            pai.Controls.Add(l);
            return l;
        }

        // rótulo de dado (borda, tamanho fixo)
        static Label Dado(Control pai, string nome, string titulo, int x, int y, int largura)
        {
            Rotulo(pai, titulo, x, y);
            Label l = new Label { Name = nome, Location = new Point(x, y + 15), Size = new Size(largura, 18), BorderStyle = BorderStyle.FixedSingle };
            pai.Controls.Add(l);
            return l;
        }

        static TextBox_global Texto(Control pai, string nome, string titulo, int x, int y, int largura)
        {
            if (titulo != null) Rotulo(pai, titulo, x, y);
            TextBox_global t = new TextBox_global { Name = nome, Location = new Point(x, y + 15), Size = new Size(largura, 20) };
            pai.Controls.Add(t);
            return t;
        }

        static TextBox_Monetario Valor(Control pai, string nome, string titulo, int x, int y)
        {
            Rotulo(pai, titulo, x, y);
            TextBox_Monetario t = new TextBox_Monetario { Name = nome, Location = new Point(x, y + 15), Size = new Size(100, 20), Text = "0,00", TextAlign = HorizontalAlignment.Right };
            pai.Controls.Add(t);
            return t;
        }

        static Label Total(Control pai, string nome, string titulo, int x, int y)
        {
            Label l = Dado(pai, nome, titulo, x, y, 100);
            l.Text = "0,00";
            l.TextAlign = ContentAlignment.MiddleRight;
            return l;
        }

        static ComboBox Lista(Control pai, string nome, string titulo, int x, int y, int largura, params object[] itens)
        {
            if (titulo != null) Rotulo(pai, titulo, x, y);
            ComboBox c = new ComboBox { Name = nome, Location = new Point(x, y + 15), Size = new Size(largura, 21), DropDownStyle = itens.Length > 0 ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
            c.Items.AddRange(itens);
            pai.Controls.Add(c);
            return c;
        }

        static Button Botao(Control pai, string nome, string texto, int x, int y, int largura, EventHandler clique)
        {
            Button b = new Button { Name = nome, Text = texto, Location = new Point(x, y), Size = new Size(largura, 24) };
            if (clique != null) b.Click += clique;
            pai.Controls.Add(b);
            return b;
        }

        static Panel Painel(string nome, int altura)
        {
            return new Panel { Name = nome, Dock = DockStyle.Top, Height = altura, BorderStyle = BorderStyle.FixedSingle };
        }

        DataGridViewTextBoxColumn Coluna(DataGridView g, string nome, string titulo, bool visivel = true, string propriedade = null)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn { Name = nome, DataPropertyName = propriedade ?? nome, HeaderText = titulo, Visible = visivel, Width = 70 };
            g.Columns.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();

            dsNota = new DataSet("dsNota");
            dsNotas = Tabela(dsNota, "dsNotas", "aliquota_interestadual:double", "icms_produto:double", "ipi_produto:double", "reducao_produto:double", "iss_retido",
                "val_deducoes:double", "outras_retencoes:double", "desc_cond:double", "desc_indcond:double", "val_retido:double", "perc_iss:double", "valor_servico:double",
                "conta_despesa:int", "cenq", "nve", "extipi", "vICMSDeson:double", "motDesICMS", "vICMSOp:double", "pDif:double", "vICMSDif:double", "vBCSTRet:double",
                "vICMSSTRet:double", "vBCII:double", "vDespAdu:double", "vIOF:double", "cnpj_fabricante");
            dtPedido = Tabela(dsNota, "dtPedido", "frete_por_conta", "placa_veiculo", "especie", "marca", "numero", "quantidade", "peso_bruto", "peso_liquido", "uf_veiculo");
            dtPedidoItem = Tabela(dsNota, "dtPedidoItem");
            dtNota = Tabela(dsNota, "dtNota");
            dtDiversos = Tabela(dsNota, "dtDiversos");
            dtFinanceiro = Tabela(dsNota, "dtFinanceiro", "parcela:int", "vencimento:date", "valor:decimal", "valor_anterior:decimal", "tipo", "tipo_string", "nome_conta", "auxiliar");
            dtErrosXML = Tabela(dsNota, "dtErrosXML", "linha:int", "coluna:int", "descricao", "nota", "controle:object", "tabSelected:object", "tabSelected2:object", "tabSelected3:object");
            dtAvisos = Tabela(dsNota, "dtAvisos");
            dtItensTroca = Tabela(dsNota, "dtItensTroca");
            dtVeiculoTransp = Tabela(dsNota, "dtVeiculoTransp", "placa", "UF", "RNTC", "item:int");
            dtVeiculoTransp.Columns["item"].AutoIncrement = true;
            dtVeiculoTransp.Columns["item"].AutoIncrementSeed = 1;
            dtReboqueTransp = Tabela(dsNota, "dtReboqueTransp", "item:int", "placa", "UF", "RNTC", "vagao", "balsa");
            dtVolumes = Tabela(dsNota, "dtVolumes", "qVol:double", "esp", "marca", "nVol", "pesoL:double", "pesoB:double", "item:int");
            dtVolumes.Columns["item"].AutoIncrement = true;
            dtVolumes.Columns["item"].AutoIncrementSeed = 1;
            dtLacre = Tabela(dsNota, "dtLacre", "item:int", "nLacre");
            dtCentrosCusto = Tabela(dsNota, "dtCentrosCusto");
            dtCentroCustoFinal = Tabela(dsNota, "dtCentroCustoFinal");
            dtDespesas = Tabela(dsNota, "dtDespesas");
            dtTabelasNota = Tabela(dsNota, "dtTabelasNota");
            dtEstado = Tabela(dsNota, "dtEstado");
            dtParametros = Tabela(dsNota, "dtParametros");
            bsAvisos = new BindingSource(components) { DataSource = dtAvisos };
            imageList2 = new ImageList(components);
            foreach (Color cor in new[] { Color.Green, Color.Orange, Color.Red })
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b)) g.Clear(cor);
                imageList2.Images.Add(b);
            }
            toolTip1 = new ToolTip(components);
            bgGeraNota = new BackgroundWorker();

            // topo: pesquisa e ações
            pnTopo = new Panel { Name = "pnTopo", Dock = DockStyle.Top, Height = 48 };
            txtPedido = Texto(pnTopo, "txtPedido", "Pedido", 6, 4, 90);
            txtPedido.Tipo = TextBox_global.TipoValida.edit_numero;
            txtPedido.PreviewKeyDown += txtPedido_PreviewKeyDown;
            btnLocalizaPedido = Botao(pnTopo, "btnLocalizaPedido", "...", 98, 18, 26, btnLocalizaPedido_Click);
            txtNota = Texto(pnTopo, "txtNota", "Nota", 130, 4, 90);
            txtNota.Tipo = TextBox_global.TipoValida.edit_numero;
            txtNota.PreviewKeyDown += txtNota_PreviewKeyDown;
            cbModeloPesquisa = Lista(pnTopo, "cbModeloPesquisa", "Modelo", 226, 4, 80, "NF-e", "NFC-e", "CF-e");
            cbModeloPesquisa.SelectedIndexChanged += cbModeloPesquisa_SelectedIndexChanged;
            txtSerieSat = Texto(pnTopo, "txtSerieSat", "Série SAT", 312, 4, 90);
            txtSerieSat.ReadOnly = true;
            btnGerarNFe = Botao(pnTopo, "btnGerarNFe", "Gerar NF-e", 420, 16, 140, btnGerarNFe_Click);
            btnGerarNFe.Enabled = false;
            btnGerarNFe.ImageAlign = ContentAlignment.MiddleLeft;
            btnTestarSAT = Botao(pnTopo, "btnTestarSAT", "Testar SAT", 566, 16, 90, null);
            btnChave = Botao(pnTopo, "btnChave", "Consultar chave", 662, 16, 110, btnChave_Click);
            btnChave.Enabled = false;
            picCertificado = new PictureBox { Name = "picCertificado", Location = new Point(780, 12), Size = new Size(28, 28), BackColor = Color.Goldenrod, Cursor = Cursors.Hand };
            picCertificado.Click += picCertificado_Click;
            pnTopo.Controls.Add(picCertificado);

            tabMae = new TabControl { Name = "tabMae", Dock = DockStyle.Fill };
            tabNota = new TabPage { Name = "tabNota", Text = "Nota" };
            tabOutros = new TabPage { Name = "tabOutros", Text = "Outros", AutoScroll = true };
            tabImportacao = new TabPage { Name = "tabImportacao", Text = "Importação/Exportação", AutoScroll = true };
            tabPreview = new TabPage { Name = "tabPreview", Text = "Pré-visualização" };
            tabXML = new TabPage { Name = "tabXML", Text = "XML" };
            tabMonitoracao = new TabPage { Name = "tabMonitoracao", Text = "Monitoração" };
            tabConfig = new TabPage { Name = "tabConfig", Text = "Configurações" };
            tabMae.TabPages.AddRange(new[] { tabNota, tabOutros, tabImportacao, tabPreview, tabXML, tabMonitoracao, tabConfig });
            tabNota.Scroll += tabNota_Scroll;
            crPre = new CrystalDecisions.Windows.Forms.CrystalReportViewer { Name = "crPre", Dock = DockStyle.Fill };
            tabPreview.Controls.Add(crPre);
            txtXML = new TextBox { Name = "txtXML", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
            tabXML.Controls.Add(txtXML);

            pnFundo = new Panel { Name = "pnFundo", Dock = DockStyle.Fill, AutoScroll = true };
            pnFundo.Scroll += pnFundo_Scroll;
            tabNota.Controls.Add(pnFundo);

            // emitente e operação
            pnEmitente = Painel("pnEmitente", 150);
            pnEmitente.Scroll += pnEmitente_Scroll;
            lblCNPJEmitente = Dado(pnEmitente, "lblCNPJEmitente", "CNPJ", 6, 4, 130);
            lblIEEmitente = Dado(pnEmitente, "lblIEEmitente", "I.E.", 142, 4, 110);
            lblRazaoEmitente = Dado(pnEmitente, "lblRazaoEmitente", "Emitente", 258, 4, 330);
            lblCEPEmitente = Dado(pnEmitente, "lblCEPEmitente", "CEP", 594, 4, 80);
            lblUFEmitente = Dado(pnEmitente, "lblUFEmitente", "UF", 680, 4, 30);
            lblEnderecoEmitente = Dado(pnEmitente, "lblEnderecoEmitente", "Endereço", 6, 40, 330);
            lblNumeroEmitente = Dado(pnEmitente, "lblNumeroEmitente", "Nº", 342, 40, 60);
            lblComplementoEmitente = Dado(pnEmitente, "lblComplementoEmitente", "Complemento", 408, 40, 120);
            lblBairroEmitente = Dado(pnEmitente, "lblBairroEmitente", "Bairro", 534, 40, 140);
            lblCidadeEmitente = Dado(pnEmitente, "lblCidadeEmitente", "Cidade", 680, 40, 160);
            cbModelo = Lista(pnEmitente, "cbModelo", "Modelo", 6, 76, 70, "NF-e", "NFC-e", "CF-e");
            cbTipoEmissao = Lista(pnEmitente, "cbTipoEmissao", "Emissão", 82, 76, 130, "1 - Normal", "6 - SVC-AN", "7 - SVC-RS", "9 - Off-line NFC-e");
            cbFinalidade = Lista(pnEmitente, "cbFinalidade", "Finalidade", 218, 76, 120, "NORMAL", "COMPLEMENTAR", "AJUSTE", "DEVOLUÇÃO");
            cbDestinoOperacao = Lista(pnEmitente, "cbDestinoOperacao", "Destino", 344, 76, 140, "1 - Interna", "2 - Interestadual", "3 - Exterior");
            cbPresencaConsumidor = Lista(pnEmitente, "cbPresencaConsumidor", "Presença do comprador", 490, 76, 170, "0 - Não se aplica", "1 - Presencial", "2 - Internet",
                "3 - Teleatendimento", "4 - Entrega em domicílio", "5 - Presencial fora", "9 - Outros");
            cbDataSaida = Lista(pnEmitente, "cbDataSaida", "Data de saída", 666, 76, 110, "Imprimir", "Não imprimir");
            Rotulo(pnEmitente, "Emissão", 6, 112);
            dtEmissao = new DateTimePicker { Name = "dtEmissao", Location = new Point(60, 110), Size = new Size(150, 20), Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm" };
            Rotulo(pnEmitente, "Saída", 216, 112);
            dtDataSaida = new DateTimePicker { Name = "dtDataSaida", Location = new Point(256, 110), Size = new Size(150, 20), Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy HH:mm" };
            pnEmitente.Controls.AddRange(new Control[] { dtEmissao, dtDataSaida });
            txtCFOP = Texto(pnEmitente, "txtCFOP", null, 452, 110, 50);
            Rotulo(pnEmitente, "CFOP", 414, 112);
            txtCFOP.Validating += txtCFOP_Validating;
            btn_localizarCfo = Botao(pnEmitente, "btn_localizarCfo", "...", 504, 124, 24, btn_localizarCfo_Click);
            lblDescNatOperacao = new Label { Name = "lblDescNatOperacao", Location = new Point(532, 128), Size = new Size(250, 18) };
            pnEmitente.Controls.Add(lblDescNatOperacao);
            ckEspelharCFOP = new CheckBox { Name = "ckEspelharCFOP", Text = "Espelhar CFOP", Location = new Point(790, 110), AutoSize = true };
            ckEspelharCFOP.Click += ckEspelharCFOP_Click;
            ckConsumidorFinal = new CheckBox { Name = "ckConsumidorFinal", Text = "Consumidor final", Location = new Point(790, 80), AutoSize = true };
            Rotulo(pnEmitente, "Nº nota", 790, 4);
            txtNNota = Texto(pnEmitente, "txtNNota", null, 790, 4, 80);
            txtNNota.ReadOnly = true;
            pnEmitente.Controls.AddRange(new Control[] { ckEspelharCFOP, ckConsumidorFinal });

            // destinatário
            pnDestinatario = Painel("pnDestinatario", 120);
            txtCNPJDestinatario = Texto(pnDestinatario, "txtCNPJDestinatario", "CNPJ/CPF", 6, 4, 130);
            label23 = Rotulo(pnDestinatario, "I.E.", 142, 4, "label23");
            txtIEDest = Texto(pnDestinatario, "txtIEDest", null, 142, 4, 110);
            label18 = Rotulo(pnDestinatario, "Destinatário", 258, 4, "label18");
            txtRazaoDestinatario = Texto(pnDestinatario, "txtRazaoDestinatario", null, 258, 4, 330);
            lblIM = Rotulo(pnDestinatario, "I.M.", 594, 4, "lblIM");
            txtInscricaoMunicipal = Texto(pnDestinatario, "txtInscricaoMunicipal", null, 594, 4, 90);
            lblSuframa = Rotulo(pnDestinatario, "SUFRAMA", 690, 4, "lblSuframa");
            txtSuframa = Texto(pnDestinatario, "txtSuframa", null, 690, 4, 90);
            txtEmailEnvio = Texto(pnDestinatario, "txtEmailEnvio", "E-mail", 786, 4, 160);
            cbTipoEndereco = Lista(pnDestinatario, "cbTipoEndereco", "Endereço", 6, 40, 110);
            cbTipoEndereco.DropDownStyle = ComboBoxStyle.DropDownList;
            txtEnderecoDestinatario = Texto(pnDestinatario, "txtEnderecoDestinatario", "Logradouro", 122, 40, 280);
            txtNumeroDestinatario = Texto(pnDestinatario, "txtNumeroDestinatario", "Nº", 408, 40, 60);
            txtComplementoDestinatario = Texto(pnDestinatario, "txtComplementoDestinatario", "Complemento", 474, 40, 140);
            txtBairroDestinatario = Texto(pnDestinatario, "txtBairroDestinatario", "Bairro", 620, 40, 160);
            txtCEPDestinatario = Texto(pnDestinatario, "txtCEPDestinatario", "CEP", 786, 40, 80);
            cbPaisDestinatario = Lista(pnDestinatario, "cbPaisDestinatario", "País", 6, 76, 140);
            cbUFDestinatario = Lista(pnDestinatario, "cbUFDestinatario", "UF", 152, 76, 50);
            cbCidadeDestinatario = Lista(pnDestinatario, "cbCidadeDestinatario", "Cidade", 208, 76, 220);

            // transportadora, redespacho e retenção de ICMS do transporte
            pnTransportadora = Painel("pnTransportadora", 190);
            lblCNPJTransportadora = Dado(pnTransportadora, "lblCNPJTransportadora", "Transportadora CNPJ", 6, 4, 130);
            lblIETransportadora = Dado(pnTransportadora, "lblIETransportadora", "I.E.", 142, 4, 110);
            lblRazaoTransportadora = Dado(pnTransportadora, "lblRazaoTransportadora", "Razão social", 258, 4, 300);
            lblCEPTransportadora = Dado(pnTransportadora, "lblCEPTransportadora", "CEP", 564, 4, 80);
            lblUFTransportadora = Dado(pnTransportadora, "lblUFTransportadora", "UF", 650, 4, 30);
            lblEnderecoTransportadora = Dado(pnTransportadora, "lblEnderecoTransportadora", "Endereço", 6, 40, 300);
            lblNumeroTransportadora = Dado(pnTransportadora, "lblNumeroTransportadora", "Nº", 312, 40, 60);
            lblBairroTransportadora = Dado(pnTransportadora, "lblBairroTransportadora", "Bairro", 378, 40, 150);
            lblCidadeTransportadora = Dado(pnTransportadora, "lblCidadeTransportadora", "Cidade", 534, 40, 150);
            cbFreteConta = Lista(pnTransportadora, "cbFreteConta", "Frete por conta", 690, 4, 150, "0 - Emitente", "1 - Destinatário", "2 - Terceiros", "9 - Sem frete");
            btnLocTransp = Botao(pnTransportadora, "btnLocTransp", "Transportadora...", 690, 40, 110, btnLocTransp_Click);
            btnRemTransp = Botao(pnTransportadora, "btnRemTransp", "Remover", 804, 40, 70, btnRemTransp_Click);
            btnVolumeVeic = Botao(pnTransportadora, "btnVolumeVeic", "Veículo/volumes", 878, 40, 110, btnVolumeVeic_Click);
            btnVolumeVeic.Enabled = false;
            lblCNPJRedespacho = Dado(pnTransportadora, "lblCNPJRedespacho", "Redespacho CNPJ", 6, 76, 130);
            lblIERedespacho = Dado(pnTransportadora, "lblIERedespacho", "I.E.", 142, 76, 110);
            lblRazaoRedespacho = Dado(pnTransportadora, "lblRazaoRedespacho", "Razão social", 258, 76, 300);
            lblCEPRedespacho = Dado(pnTransportadora, "lblCEPRedespacho", "CEP", 564, 76, 80);
            lblUFRedespacho = Dado(pnTransportadora, "lblUFRedespacho", "UF", 650, 76, 30);
            lblEnderecoRedespacho = Dado(pnTransportadora, "lblEnderecoRedespacho", "Endereço", 6, 112, 300);
            lblBairroRedespacho = Dado(pnTransportadora, "lblBairroRedespacho", "Bairro", 312, 112, 150);
            lblCidadeRedespacho = Dado(pnTransportadora, "lblCidadeRedespacho", "Cidade", 468, 112, 150);
            cbFreteRedespacho = Lista(pnTransportadora, "cbFreteRedespacho", "Frete redespacho", 690, 76, 150, "0 - Emitente", "1 - Destinatário", "2 - Terceiros", "9 - Sem frete");
            btnLocRedespacho = Botao(pnTransportadora, "btnLocRedespacho", "Redespacho...", 690, 112, 110, btnLocRedespacho_Click);
            btnRemRedespacho = Botao(pnTransportadora, "btnRemRedespacho", "Remover", 804, 112, 70, btnRemRedespacho_Click);
            pnTranspRetencao = new Panel { Name = "pnTranspRetencao", Location = new Point(0, 146), Size = new Size(700, 40), Enabled = false };
            txtValServICMSTransp = Valor(pnTranspRetencao, "txtValServICMSTransp", "Valor do serviço", 6, 0);
            txtBCRetICMSTransp = Valor(pnTranspRetencao, "txtBCRetICMSTransp", "BC retenção", 112, 0);
            txtAliqRetTransp = Valor(pnTranspRetencao, "txtAliqRetTransp", "Alíquota", 218, 0);
            txtValICMSRet = Valor(pnTranspRetencao, "txtValICMSRet", "ICMS retido", 324, 0);
            pnTransportadora.Controls.Add(pnTranspRetencao);

            // itens
            pnItens = Painel("pnItens", 250);
            pnTopoItensNota = new Panel { Name = "pnTopoItensNota", Dock = DockStyle.Top, Height = 26 };
            ckCalculosManuais = new CheckBox { Name = "ckCalculosManuais", Text = "Cálculos manuais", Location = new Point(6, 4), AutoSize = true };
            ckCalculosManuais.Click += ckCalculosManuais_Click;
            rbEstoque = new RadioButton { Name = "rbEstoque", Text = "Estoque", Location = new Point(160, 4), AutoSize = true, Checked = true };
            rbDebito = new RadioButton { Name = "rbDebito", Text = "Despesa", Location = new Point(260, 4), AutoSize = true };
            pnTopoItensNota.Controls.AddRange(new Control[] { ckCalculosManuais, rbEstoque, rbDebito });
            gridItensNota = new Grid3 { Name = "gridItensNota", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, DataSource = dsNotas.DefaultView };
            codigo = Coluna(gridItensNota, "codigo", "Código");
            codigo.ReadOnly = true;
            produto = Coluna(gridItensNota, "produto", "Produto");
            produto.Width = 200;
            produto.ReadOnly = true;
            cfo = Coluna(gridItensNota, "cfo", "CFOP");
            ncm = Coluna(gridItensNota, "ncm", "NCM");
            quantidade = Coluna(gridItensNota, "quantidade", "Qtde.");
            unitario = Coluna(gridItensNota, "unitario", "Unitário");
            total = Coluna(gridItensNota, "total", "Total");
            desconto = Coluna(gridItensNota, "desconto", "Desconto");
            item_frete = Coluna(gridItensNota, "item_frete", "Frete");
            item_seguro = Coluna(gridItensNota, "item_seguro", "Seguro");
            item_outras = Coluna(gridItensNota, "item_outras", "Outras");
            origem_cst = Coluna(gridItensNota, "origem_cst", "Origem");
            Colcst_icms = Coluna(gridItensNota, "Colcst_icms", "CST ICMS", true, "cst_icms");
            base_icms = Coluna(gridItensNota, "base_icms", "BC ICMS");
            icms_percentual = Coluna(gridItensNota, "icms_percentual", "% ICMS");
            v_icms = Coluna(gridItensNota, "v_icms", "ICMS");
            cst_ipi = Coluna(gridItensNota, "cst_ipi", "CST IPI");
            ipi_percentual = Coluna(gridItensNota, "ipi_percentual", "% IPI");
            valor_ipi = Coluna(gridItensNota, "valor_ipi", "IPI");
            cst_pis = Coluna(gridItensNota, "cst_pis", "CST PIS");
            aliquota_pis = Coluna(gridItensNota, "aliquota_pis", "% PIS");
            pis = Coluna(gridItensNota, "pis", "PIS");
            cst_cofins = Coluna(gridItensNota, "cst_cofins", "CST COFINS");
            aliquota_cofins = Coluna(gridItensNota, "aliquota_cofins", "% COFINS");
            cofins = Coluna(gridItensNota, "cofins", "COFINS");
            val_deducoes = Coluna(gridItensNota, "val_deducoes", "Deduções", false);
            outras_retencoes = Coluna(gridItensNota, "outras_retencoes", "Outras ret.", false);
            desc_cond = Coluna(gridItensNota, "desc_cond", "Desc. cond.", false);
            desc_indcond = Coluna(gridItensNota, "desc_indcond", "Desc. incond.", false);
            iss_retido = Coluna(gridItensNota, "iss_retido", "ISS retido", false);
            val_retido = Coluna(gridItensNota, "val_retido", "Valor retido", false);
            perc_iss = Coluna(gridItensNota, "perc_iss", "% ISS", false);
            valor_servico = Coluna(gridItensNota, "valor_servico", "Serviço", false);
            imp_vii = Coluna(gridItensNota, "imp_vii", "II", false);
            vBCII = Coluna(gridItensNota, "vBCII", "BC II", false);
            vDespAdu = Coluna(gridItensNota, "vDespAdu", "Desp. aduaneiras", false);
            vIOF = Coluna(gridItensNota, "vIOF", "IOF", false);
            colDespesa = Coluna(gridItensNota, "colDespesa", "Conta despesa", false, "conta_despesa");
            gridItensNota.CellValueChanged += gridItensNota_CellValueChanged;
            gridItensNota.DataError += gridItensNota_DataError;
            gridItensNota.Scroll += gridItensNota_Scroll;
            pnItens.Controls.AddRange(new Control[] { gridItensNota, pnTopoItensNota });

            // totais e ISSQN
            pnImpostos = Painel("pnImpostos", 115);
            lblBaseICMS = Total(pnImpostos, "lblBaseICMS", "BC ICMS", 6, 4);
            lblValorICMS = Total(pnImpostos, "lblValorICMS", "ICMS", 112, 4);
            lblBaseICMSSubst = Total(pnImpostos, "lblBaseICMSSubst", "BC ICMS ST", 218, 4);
            lblValorSubst = Total(pnImpostos, "lblValorSubst", "ICMS ST", 324, 4);
            lblValorIPI = Total(pnImpostos, "lblValorIPI", "IPI", 430, 4);
            lblTotalPis = Total(pnImpostos, "lblTotalPis", "PIS", 536, 4);
            lblTotalCofins = Total(pnImpostos, "lblTotalCofins", "COFINS", 642, 4);
            lblValorTributo = Total(pnImpostos, "lblValorTributo", "Tributos aprox.", 748, 4);
            lblTotalProdutos = Total(pnImpostos, "lblTotalProdutos", "Produtos", 6, 40);
            txtFrete = Valor(pnImpostos, "txtFrete", "Frete", 112, 40);
            txtSeguro = Valor(pnImpostos, "txtSeguro", "Seguro", 218, 40);
            txtOutrasDespesas = Valor(pnImpostos, "txtOutrasDespesas", "Outras despesas", 324, 40);
            txtDesconto = Valor(pnImpostos, "txtDesconto", "Desconto", 430, 40);
            txtTotalNota = Valor(pnImpostos, "txtTotalNota", "Total da nota", 536, 40);
            foreach (TextBox_Monetario t in new[] { txtFrete, txtSeguro, txtOutrasDespesas, txtDesconto, txtTotalNota })
                t.ReadOnly = true;
            lblTotalServico = Total(pnImpostos, "lblTotalServico", "Serviços", 6, 78);
            lblBaseCalcISSQN = Total(pnImpostos, "lblBaseCalcISSQN", "BC ISSQN", 112, 78);
            lblValISSQN = Total(pnImpostos, "lblValISSQN", "ISSQN", 218, 78);
            cbExigINSS = Lista(pnImpostos, "cbExigINSS", "Exigibilidade", 6, 116, 150, "1 - Exigível", "2 - Não incidência", "3 - Isenção", "4 - Exportação",
                "5 - Imunidade", "6 - Suspensa judicial", "7 - Suspensa administrativa");
            txtNumeroProcesso = Texto(pnImpostos, "txtNumeroProcesso", "Processo", 162, 116, 120);
            cbIncentivoFiscal = Lista(pnImpostos, "cbIncentivoFiscal", "Incentivo fiscal", 288, 116, 100, "1 - Sim", "2 - Não");
            cbPaisISSQN = Lista(pnImpostos, "cbPaisISSQN", "País", 394, 116, 110);
            cbEstadoISSQN = Lista(pnImpostos, "cbEstadoISSQN", "UF", 510, 116, 50);
            cbCidadeISSQN = Lista(pnImpostos, "cbCidadeISSQN", "Cidade", 566, 116, 160);
            cbISSRetido = Lista(pnImpostos, "cbISSRetido", "ISS retido", 732, 116, 80, "1 - Sim", "2 - Não");
            txtValDeducoes = Valor(pnImpostos, "txtValDeducoes", "Deduções", 6, 152);
            txtOutrasRetencoes = Valor(pnImpostos, "txtOutrasRetencoes", "Outras retenções", 112, 152);
            txtDescCond = Valor(pnImpostos, "txtDescCond", "Desc. condicionado", 218, 152);
            txtDescInc = Valor(pnImpostos, "txtDescInc", "Desc. incondicionado", 324, 152);
            txtValorRetido = Valor(pnImpostos, "txtValorRetido", "Valor retido", 430, 152);

            // faturamento
            pnFaturamento = Painel("pnFaturamento", 160);
            pnTopoFinanceiro = new Panel { Name = "pnTopoFinanceiro", Dock = DockStyle.Top, Height = 28 };
            ckGerarFinanceiro = new CheckBox { Name = "ckGerarFinanceiro", Text = "Não gerar financeiro", Location = new Point(6, 6), AutoSize = true };
            btnFinanceiro = Botao(pnTopoFinanceiro, "btnFinanceiro", "Financeiro", 200, 2, 90, null);
            pnTopoFinanceiro.Controls.Add(ckGerarFinanceiro);
            gridFaturamento = new DataGridView { Name = "gridFaturamento", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, DataSource = dtFinanceiro };
            Coluna(gridFaturamento, "parcela", "Parcela");
            Coluna(gridFaturamento, "vencimento", "Vencimento");
            Coluna(gridFaturamento, "valor", "Valor");
            valor_anterior = Coluna(gridFaturamento, "valor_anterior", "Valor anterior");
            Coluna(gridFaturamento, "tipo_string", "Forma").Width = 150;
            Coluna(gridFaturamento, "nome_conta", "Conta").Width = 200;
            pnFaturamento.Controls.AddRange(new Control[] { gridFaturamento, pnTopoFinanceiro });

            // dados adicionais
            pnDadosAdicionais = Painel("pnDadosAdicionais", 130);
            Rotulo(pnDadosAdicionais, "Dados adicionais", 6, 4);
            btnMsgProntas = Botao(pnDadosAdicionais, "btnMsgProntas", "Mensagens prontas", 120, 0, 130, btnMsgProntas_Click);
            txtDadosAdicionais = new TextBox { Name = "txtDadosAdicionais", Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(6, 26), Size = new Size(460, 96) };
            Rotulo(pnDadosAdicionais, "Dados manuais", 472, 4);
            txtDadosManuais = new TextBox { Name = "txtDadosManuais", Multiline = true, Location = new Point(472, 26), Size = new Size(250, 96) };
            Rotulo(pnDadosAdicionais, "Dados ao fisco", 728, 4);
            txtDadosFisco = new TextBox { Name = "txtDadosFisco", Multiline = true, Location = new Point(728, 26), Size = new Size(230, 96) };
            pnDadosAdicionais.Controls.AddRange(new Control[] { txtDadosAdicionais, txtDadosManuais, txtDadosFisco });

            // erros e avisos
            tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Bottom, Height = 130 };
            tabAvisos = new TabPage { Name = "tabAvisos", Text = "Avisos(0)" };
            tabErros = new TabPage { Name = "tabErros", Text = "Erros(0)" };
            tabControl1.TabPages.AddRange(new[] { tabErros, tabAvisos });
            gridErros = new DataGridView { Name = "gridErros", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, ReadOnly = true, DataSource = dtErrosXML };
            linhaDataGridViewTextBoxColumn = Coluna(gridErros, "linhaDataGridViewTextBoxColumn", "Linha", false, "linha");
            colunaDataGridViewTextBoxColumn = Coluna(gridErros, "colunaDataGridViewTextBoxColumn", "Coluna", false, "coluna");
            Coluna(gridErros, "descricaoDataGridViewTextBoxColumn", "Descrição", true, "descricao").AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            tabErros.Controls.Add(gridErros);
            gridAvisos = new DataGridView { Name = "gridAvisos", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, ReadOnly = true };
            Coluna(gridAvisos, "descricaoAviso", "Descrição", true, "descricao").AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            tabAvisos.Controls.Add(gridAvisos);

            pnFundo.Controls.AddRange(new Control[] { pnDadosAdicionais, pnFaturamento, pnImpostos, pnItens, pnTransportadora, pnDestinatario, pnEmitente });

            lblNotaCancelada = new Label { Name = "lblNotaCancelada", AutoSize = true, Visible = false, ForeColor = Color.Red, BackColor = Color.White,
                Font = new Font("Verdana", 36F, FontStyle.Bold) };
            tabNota.Controls.Add(lblNotaCancelada);
            lblNotaCancelada.BringToFront();

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 760);
            Controls.Add(tabMae);
            Controls.Add(tabControl1);
            Controls.Add(pnTopo);
            Name = "Nt_02_00";
            Text = "EMISSÃO DE NOTA FISCAL";
            Shown += Nt_02_00_Shown;
            FormClosing += Nt_02_00_FormClosing;
            ResumeLayout(false);
        }
    }
}
