/*
 * Drives emission from a sales order: Shown loads the company parameters, then the configuration
 * built from them, then the issuer row and certificate, and can pull the order from an open
 * Ge_23_23. Editing recalculates through MontaNFe and revalidates into dtErrosXML and dtAvisos. A
 * document goes out through bgGeraNota. For CF-e the SAT is called first and then the data is
 * saved; for NF-e and NFC-e the data is saved first and then sent. Before the worker starts,
 * ColocandoValores must have set the model, series and dates, and caminho_xml must point to the
 * generated XML. When the worker finishes, the order is reloaded. The public fields are state
 * shared with the embedded forms and with MontaNFe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Mestre.classes;
using Npgsql;
using padrao;

namespace nota
{
    /// <summary>
    /// Emissão de NF-e, NFC-e e CF-e a partir de um pedido de venda (ou de uma nota já emitida):
    /// o construtor, a carga da configuração, dos parâmetros e do emitente, as consultas do pedido, dos
    /// itens, dos cadastros e da nota, os cálculos e totais, a validação, a gravação e o envio (ao
    /// SEFAZ pelo monta_nfe, ao SAT pelo ComunicacaoSAT) em segundo plano.
    /// </summary>
    public partial class Nt_02_00 : Form
    {
        #region VARIAVEIS
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        /// <summary>
        /// ConsultaSQL runs the read queries (RetornaDataSet) and the batched write of SalvarDados
        /// (RetornaUpdate); sqlPadrao loads registrations and logs the worker's exceptions.
        /// </summary>
        public comandos_sql ConsultaSQL = new comandos_sql();
        public sql_padrao1 sqlPadrao = new sql_padrao1();
        /// <summary>
        /// Created in the constructor, not here. Before each call, the code copies chave_acesso and
        /// nota_gerando into it, so those fields must be set first.
        /// </summary>
        public monta_nfe MontaNFe;
        /// <summary>
        /// Configuracoes is the working copy that ModificandoOpcoes changes for each CFOP, state
        /// and CNPJ. Configuracoes_Originais is the snapshot taken after the parameters were
        /// applied, and ModificandoOpcoes restores Calcula_ICMS from it before applying the rules.
        /// </summary>
        public ConfiguracoesNFe Configuracoes = new ConfiguracoesNFe();
        public ConfiguracoesNFe Configuracoes_Originais = new ConfiguracoesNFe();
        public ConfiguracoesSAT ConfigSAT = new ConfiguracoesSAT();
        public csEmail ConfigEmail = new csEmail();
        /// <summary>
        /// Replaced on every CalculosNota and CalcularTotais call. SalvarDados writes its values
        /// directly, so the totals must be recalculated after the last edit, or stale values are
        /// saved.
        /// </summary>
        public csTotaisNota csTotais_nota = new csTotaisNota();
        public financeiro.Ge_23_23 ge_23_00;
        public padrao.Ge_63_00 ge_63_00;
        /// <summary>
        /// Closed when the worker completes; the close is wrapped in try/catch so a null or already
        /// closed form cannot stop the result message from showing.
        /// </summary>
        public Nt_02_10 nt_02_10_geraNota;
        /// <summary>
        /// Nt_02_30 and Nt_02_40 are embedded in tabs by the constructor. SalvarDados reads their
        /// tables and text boxes to write messages 3 to 16 and 21, and PrevalidacaoNFe commits
        /// their reference grid.
        /// </summary>
        public Nt_02_30 nt_02_30;
        public Nt_02_40 nt_02_40;
        public Nt_04_00 nt_04_00;
        /// <summary>
        /// VerificaTributos returns early while this table is empty. It looks up rows by codigo and
        /// uf and reads percentual, aliq_estadual, aliq_municipal and, from the first row, chave.
        /// </summary>
        public DataTable TableNCMS = new DataTable();

        /// <summary>
        /// caminho_xml holds the last XML produced by GeraValidaXML. DoWork requires it to exist,
        /// EnviaSAT sends its contents, and SalvarDados stores it for non-CF-e documents. protocolo
        /// is reread after each send, and btnChave_Click only registers an authorization while it
        /// is empty. serie_sat is taken from the CF-e key.
        /// </summary>
        public string StrSQL = "", xml_gerado_Sat = "", mensagem_tributo = "", codigo_numerico = "", codigo_municipio_issqn = "", codigo_municipio_emitente = "",
            protocolo = "", caminho_xml = "", assinaturaQRCodeTeste = "", serie_sat = "";
        // vindos da tela que abre esta (Nt_02_50, pedidos)
        public string cnpj_cfp_enviado = "", finalidade_enviada = "", modelo_enviado = "";
        // totais com ponto decimal, para o SQL (ColocandoValores)
        public string serie = "1", total_nota = "0.00", total_seguro = "0.00", total_outras = "0.00", total_produtos = "0.00";

        /// <summary>
        /// All flags start false except nota_estornada and temCaixa. Only the last line of
        /// SalvarDados sets nota_salva_ok, and ColocandoValores clears it. impressao_direta and
        /// cancelamento_direto let Shown press btnGerarNFe by itself.
        /// </summary>
        public bool nota_fechada, nota_salva_ok, nota_enviada_ok, pedido_carregado, possui_nota, a_prazo, nota_estornada = true, nota_cancelada, possui_servico,
            gerou_financeiro, aut_fechar_tela, gerando_documento, impressao_direta, cancelamento_direto, temCaixa = true, enviado_importacao, enviado_exportacao;

        /// <summary>
        /// The def_modelo_nota/def_uso_nota pair describes the document being emitted; the
        /// *_pesquisa pair is used only to look orders and notes up. In both pairs the model maps
        /// to the use as 9→6, 21→21 and 22→22. modelo_banco_dados keeps the cbModelo index and is
        /// stored in message 24.
        /// </summary>
        public int tipo_endereco = 1, uso_nota = 9, transportadora_id, redespacho_id, cliente_id, id_caixa, def_modelo_nota = 9, def_uso_nota = 6,
            def_modelo_nota_pesquisa = 9, def_uso_pesquisa = 6, modelo_banco_dados, X_Value, Y_Value;

        /// <summary>
        /// total_peso is the sum of peso × quantidade, rebuilt by CalcularTotais; SalvarDados uses
        /// it as both weights when the volume rows carry none.
        /// </summary>
        public decimal total_peso = 0, valor_total_icms_desonerado = 0;
        public double valor_troco = 0;
        /// <summary>
        /// Defaults to the time the form was created; ColocandoValores replaces data_saida and
        /// data_emissao with the picker values before saving.
        /// </summary>
        public DateTime vencimento_certificado = DateTime.Now, data_saida = DateTime.Now, data_emissao = DateTime.Now;
        /// <summary>
        /// Always tested for null or zero length before use, because a Select that matches nothing
        /// leaves an empty array and an order without a carrier leaves drTransportadora unset.
        /// </summary>
        public DataRow[] drEmitente, drCliente, drTransportadora;
        /// <summary>
        /// CriarMensagem sends cfops_nota as an array parameter, so CFOP messages are looked up in
        /// one query whatever the number of CFOPs.
        /// </summary>
        public List<string> cfops_nota = new List<string>(), ncms_nota = new List<string>(), fcis_nota = new List<string>();

        // resultado do envio em segundo plano (mensagem ao usuário)
        string resultado_envio = "";
        #endregion

        #region CONSTRUTOR
        /// <summary>
        /// The embedded forms must be created after InitializeComponent, because the tabs they are
        /// added to only exist once that call has run.
        /// </summary>
        public Nt_02_00()
        {
            InitializeComponent();
            // Registers the open instance; FormClosing clears it only if it still points here, so
            // closing an older form never unregisters a newer one.
            nt_02_00 = this;
            // Shown uses MontaNFe at once for the configuration and the certificate, so it must
            // exist before the form is shown.
            MontaNFe = new monta_nfe();

            // abas Outros, Importação e Monitoração: telas embutidas
            nt_02_40 = new Nt_02_40 { TopLevel = false, Dock = DockStyle.Fill };
            // A Form can only be placed inside another control's Controls when TopLevel is false;
            // Show then makes it visible inside the tab.
            tabOutros.Controls.Add(nt_02_40);
            nt_02_40.Show();
            nt_02_30 = new Nt_02_30 { TopLevel = false, Dock = DockStyle.Fill };
            tabImportacao.Controls.Add(nt_02_30);
            nt_02_30.Show();
            // Chamando is set before Show so Nt_04_00 sees it from the start.
            nt_04_00 = new Nt_04_00 { TopLevel = false, Dock = DockStyle.Fill, FormBorderStyle = FormBorderStyle.None };
            nt_04_00.Chamando = "Nt_02_00";
            tabMonitoracao.Controls.Add(nt_04_00);
            nt_04_00.Show();

            // Wired once here. BackgroundWorker runs DoWork on a pool thread, and
            // RunWorkerCompleted returns to the thread that started it, which is where the
            // controls may be touched again.
            bgGeraNota.DoWork += bgGeraNota_DoWork;
            bgGeraNota.RunWorkerCompleted += bgGeraNota_RunWorkerCompleted;
            // The warnings grid is bound through bsAvisos, so rows added to it appear without
            // rebinding.
            gridAvisos.DataSource = bsAvisos;
            // Hides every Panel placed directly in pnFundo until something calls this again with
            // true.
            EsconderMostrarPaineisNota(false);
        }

        private void Nt_02_00_Shown(object sender, EventArgs e)
        {
            // CF-e (menu tipo 22) ou NF-e
            if (Mestre.Ge_00_00.mestre.Tipo == 22)
            {
                // Both the emission and search defaults switch to 22, so the first lookup and the
                // emission use the same model and use.
                def_modelo_nota = def_modelo_nota_pesquisa = 22;
                def_uso_nota = def_uso_pesquisa = 22;
            }
            // MontaNFe gets the default model before any order is loaded.
            MontaNFe.modelo_documento = def_modelo_nota;
            // Index 2 of the search combo means model 22 and index 0 means 9. Setting it fires
            // cbModeloPesquisa_SelectedIndexChanged, which sets the search pair and the read-only
            // state of the SAT series box again.
            cbModeloPesquisa.SelectedIndex = def_modelo_nota == 22 ? 2 : 0;
            cbModelo.SelectedIndex = cbModeloPesquisa.SelectedIndex;
            cbFinalidade.SelectedIndex = 0;
            cbDataSaida.SelectedIndex = 0;
            cbTipoEmissao.SelectedIndex = 0;
            // Model 9 starts on presence option 0; the other models start on option 1.
            cbPresencaConsumidor.SelectedIndex = def_modelo_nota == 9 ? 0 : 1;
            cbFreteConta.SelectedIndex = 3;
            cbFreteRedespacho.SelectedIndex = 3;

            // The parameters must be loaded first, because CarregarConfiguracoes calls
            // AplicaParametros, which walks dtParametros. In the other order the accounts, decimal
            // places, environment and e-mail would all be missing.
            CarregarParametros();
            CarregarConfiguracoes();
            // With an incomplete configuration the form closes. The return is needed because Close
            // inside Shown does not stop the rest of this handler.
            if (!Configuracoes.CarregouConfigCompleto)
            {
                MessageBox.Show("Nota fiscal não configurada corretamente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }
            // Merge with MissingSchemaAction.Add creates the columns on a table that has no
            // schema. The same rows fill the recipient and ISSQN combos, so both show the same
            // countries and states.
            dtEstado.Clear();
            dtEstado.Merge(ConsultaSQL.RetornaDataSet("SELECT uf, icms FROM estados ORDER BY uf").Tables[0], true, MissingSchemaAction.Add);
            foreach (DataRow dr in ConsultaSQL.RetornaDataSet("SELECT nome FROM pais WHERE nome IS NOT NULL ORDER BY nome").Tables[0].Rows)
            {
                cbPaisDestinatario.Items.Add(dr["nome"].ToString());
                cbPaisISSQN.Items.Add(dr["nome"].ToString());
            }
            foreach (DataRow dr in dtEstado.Rows)
            {
                cbUFDestinatario.Items.Add(dr["uf"].ToString());
                cbEstadoISSQN.Items.Add(dr["uf"].ToString());
            }

            dtDiversos.Clear();
            // The issuer comes from the diversos registry with the company id as its record_id;
            // with no matching row the form cannot emit and closes.
            dtDiversos.Merge(sqlPadrao.CarregaDiversos(" AND d.record_id = @id", new List<string>() { "1" }, new NpgsqlParameter("id", Empresa)), true, MissingSchemaAction.Add);
            drEmitente = dtDiversos.Select("record_id = " + Empresa.ToString());
            if (drEmitente.Length == 0)
            {
                MessageBox.Show("Dados do Emitente não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }

            // Warns when there is no certificate, or when it expires within a month. Example: a
            // certificate expiring 20 days from now is earlier than now plus one month, so the
            // renewal tooltip shows for 3000 ms over picCertificado.
            vencimento_certificado = Convert.ToDateTime(MontaNFe.verifica_prazo_validade_certificado());
            if (MontaNFe.pega_certificado() == null || DateTime.Now.AddMonths(1) > vencimento_certificado)
            {
                toolTip1.ToolTipTitle = "Atenção!";
                toolTip1.Show(MontaNFe.pega_certificado() == null ? "Certificado digital não configurado!" :
                    "Seu certificado vence em " + vencimento_certificado.ToString("dd/MM/yyyy") + " \nRenove logo antes do prazo de vencimento!", picCertificado, 3000);
            }

            txtPedido.Focus();
            // Any failure while pulling the order from the financial screen is ignored, and the
            // form stays open without an order.
            try
            {
                // Verifica_Aberto also stores the found form in ge_23_00. The && evaluates it
                // first, so ge_23_00 is only read after it has been set.
                if (Verifica_Aberto("Ge_23_23") && !string.IsNullOrEmpty(ge_23_00.txtPedido.Text.Trim()))
                {
                    txtPedido.Text = ge_23_00.txtPedido.Text.Trim();
                    CarregarPedidoCompleto(0, "");
                }
            }
            catch { }

            // The automatic actions only fire when the button's text shows it is in the right
            // state, so a wrong state never emits or cancels by accident.
            if (impressao_direta && btnGerarNFe.Enabled && btnGerarNFe.Text == "Gerar CF-e")
                btnGerarNFe_Click(btnGerarNFe, new EventArgs());
            if (cancelamento_direto && pedido_carregado)
            {
                if (btnGerarNFe.Enabled && btnGerarNFe.Text == "Cancelar CF-e")
                    btnGerarNFe_Click(btnGerarNFe, new EventArgs());
                else
                    MessageBox.Show("Não é possível cancelar pois o cupom não foi gerado ainda!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Nt_02_00_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the worker runs, because RunWorkerCompleted still uses the
            // form's controls and reloads the order.
            if (bgGeraNota.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            // Only clears the registration when it still refers to this instance.
            if (ReferenceEquals(nt_02_00, this))
                nt_02_00 = null;
        }
        #endregion

        #region CARGA DA CONFIGURAÇÃO E DOS PARÂMETROS
        public void CarregarConfiguracoes()
        {
            // The configuration load takes different arguments for model 22 and for the others, so
            // the model must be decided (Shown does it) before this call.
            Configuracoes = def_modelo_nota == 22 ? MontaNFe.CarregarConfiguracoes("", 50, 10, "") : MontaNFe.CarregarConfiguracoes("", 52, 21, "");
            // On an incomplete load, ConfigSAT, the parameters and the snapshot are left
            // untouched, and Shown closes the form.
            if (!Configuracoes.CarregouConfigCompleto)
                return;
            ConfigSAT = MontaNFe.ConfigSAT;
            AplicaParametros();
            txtCFOP.Text = Configuracoes.Cfop_padrao;
            DataTable cfop = RetornaDescCFOP();
            if (cfop.Rows.Count > 0) lblDescNatOperacao.Text = cfop.Rows[0]["descricao"].ToString();
            // The mirror box is only offered when the configuration does not already mirror the
            // CFOP.
            ckEspelharCFOP.Visible = !Configuracoes.Espelhar_CFOP;
            // Checked means "do not generate": ColocandoValores later sets gerou_financeiro to the
            // negation of this box.
            ckGerarFinanceiro.Checked = !Configuracoes.Gera_financeiro;
            // Clamps the stored value into the combo's range. Example: value 7 with four items
            // selects index 3, and a negative value selects 0.
            cbExigINSS.SelectedIndex = Math.Max(0, Math.Min(Configuracoes.Exigibilidade_ISSQN1, cbExigINSS.Items.Count - 1));
            // Taken after AplicaParametros, so the snapshot already includes the parameters and
            // ModificandoOpcoes restores values that include them.
            Configuracoes_Originais = Configuracoes.ShallowCopy();
        }

        public void CarregarParametros()
        {
            dtParametros.Clear();
            // The LEFT JOIN adds the name of the account whose auxiliar equals campo_valor; rows
            // without an account still load, with a null conta. Only the listed items are read.
            dtParametros.Merge(ConsultaSQL.RetornaDataSet("SELECT ep.item, ep.status, ep.campo_valor, ep.campo_string, c.descricao AS conta " +
                " FROM empresa_parametro ep LEFT JOIN contas c ON c.auxiliar = ep.campo_valor AND c.empresa_id = ep.empresa_id " +
                " WHERE ep.item IN (25, 26, 29, 39, 40, 45, 46, 47, 53, 58, 64, 69, 112) AND ep.empresa_id = @empresa",
                new NpgsqlParameter("empresa", Empresa)).Tables[0], true, MissingSchemaAction.Add);
        }

        // os parâmetros da empresa na configuração carregada (ambiente, contas, casas decimais, e-mail, caixa)
        void AplicaParametros()
        {
            // Applies each parameter row to the loaded configuration. A null campo_valor counts as
            // 0 and a null status as false. Items that are not present leave their defaults, so
            // temCaixa stays true when item 112 is missing.
            foreach (DataRow dr in dtParametros.Rows)
            {
                int valor = dr["campo_valor"] == DBNull.Value ? 0 : Convert.ToInt32(dr["campo_valor"]);
                bool status = dr["status"] != DBNull.Value && Convert.ToBoolean(dr["status"]);
                switch (Convert.ToInt32(dr["item"]))
                {
                    case 25: Configuracoes.Conta_Credito_vendas = valor; Configuracoes.Nome_Conta_Credito = dr["conta"].ToString(); break;
                    // Item 26 sets both the XML backup flag (from status) and the cash account
                    // (from campo_valor).
                    case 26: Configuracoes.BloqueiaBackupXML = status; Configuracoes.Conta_caixa = valor; Configuracoes.Nome_conta_caixa = dr["conta"].ToString(); break;
                    case 29: Configuracoes.Casas_decimais_unitario = valor; break;
                    case 39: Configuracoes.Possui_log = status; break;
                    case 40: Configuracoes.Conta_Debito_vendas = valor; Configuracoes.Nome_Conta_Debito = dr["conta"].ToString(); break;
                    // 0 selects environment 1 and any other value selects 2. The title and top
                    // colour below treat 2 as homologation.
                    case 47: Configuracoes.Ambiente_nota = valor == 0 ? 1 : 2; break;
                    case 53: Configuracoes.Casas_decimais_quantidade = valor; break;
                    case 58:
                        // The string needs at least five '|' fields, or the e-mail setup is kept
                        // unchanged. An empty second field falls back to port 587. The third field
                        // must read True or False for Convert.ToBoolean. Example: five fields with
                        // an empty port give Porta 587.
                        string[] email = dr["campo_string"].ToString().Split('|');
                        if (email.Length > 4)
                        {
                            ConfigEmail.Smtp = email[0];
                            ConfigEmail.Porta = Convert.ToInt32(string.IsNullOrEmpty(email[1]) ? "587" : email[1]);
                            ConfigEmail.Ssl = Convert.ToBoolean(email[2]);
                            ConfigEmail.Email = email[3];
                            ConfigEmail.Senha = email[4];
                        }
                        break;
                    case 64: Configuracoes.Possui_nfe_importacao = status; break;
                    case 112: temCaixa = status; break;
                }
            }
            // Title and colour are set after the loop, so they always reflect the final
            // Ambiente_nota.
            Text = "EMISSÃO DE NOTA FISCAL - " + (Configuracoes.Ambiente_nota == 2 ? "AMBIENTE DE HOMOLOGAÇÃO" : "AMBIENTE DE PRODUÇÃO");
            pnTopo.BackColor = Configuracoes.Ambiente_nota == 2 ? Color.LightCoral : SystemColors.Control;
        }
        #endregion

        #region CARGA DO PEDIDO E DA NOTA
        public bool CarregarPedido(int tipo, string serieSAT)
        {
            // The model parameter is always sent, but only the lookup by note number uses it.
            List<NpgsqlParameter> parametros = new List<NpgsqlParameter> { new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("modelo", def_modelo_nota_pesquisa) };
            long numero;
            // Text that does not parse leaves numero at 0, so the query looks for pedido or nota 0
            // instead of failing.
            long.TryParse((tipo == 0 ? txtPedido.Text : txtNota.Text).Trim(), out numero);
            parametros.Add(new NpgsqlParameter("numero", numero));
            string filtro = tipo == 0 ? " AND cx.pedido = @numero" : " AND cx.nota = @numero AND cx.modelo_nota = @modelo";
            // The SAT series filter is only added when one was given, which lets a lookup by note
            // number match any series.
            if (!string.IsNullOrEmpty(serieSAT))
            {
                filtro += " AND n.serie_sat = @serie_sat";
                parametros.Add(new NpgsqlParameter("serie_sat", serieSAT));
            }
            // quem não é gerente e tem vendedor só vê os pedidos dele
            if (Mestre.Ge_00_00.mestre.TipoUsuario != 2 && Mestre.Ge_00_00.mestre.configUsuario.Vendedor > 0)
            {
                // Restricts the query to the salesperson tied to the current user, unless the user
                // type is 2.
                filtro += " AND p.vendedor = @vendedor";
                parametros.Add(new NpgsqlParameter("vendedor", Mestre.Ge_00_00.mestre.configUsuario.Vendedor));
            }

            dtPedido.Clear();
            // Returns one row per cash installment of the order, in installment order. The LEFT
            // JOIN to nota skips reversed notes, so a reversed order comes back with null note
            // columns. modelo_nota IN (0, @modelo) also accepts installments not yet tied to a
            // note. CarregaDiversos, CarregarNota and SalvarDados read Rows[0], so they need at
            // least one row.
            dtPedido.Merge(ConsultaSQL.RetornaDataSet(
                "SELECT cx.caixa_id AS id_caixa_movimento, cx.tipo, cx.vencimento, cx.pedido, cx.parcela, cx.valor, p.cliente_id AS diversos_id, d.cgc_cic AS cnpj_cic, " +
                " d.nome AS nome_cliente, cx.nota, cx.modelo_nota, p.emissao, p.situacao AS situacao_pedido, (ca.status IS NULL OR ca.status) AS status_cx, p.valor_troco, " +
                " ec.cfo, ec.transportadora_id, p.caixa, n.transportadora AS transportadora_id_nota, n.status, cx.auxiliar, c.descricao AS nome_conta, n.serie_sat, tb.descricao AS tipo_string " +
                " FROM caixa_movimento cx LEFT JOIN caixa ca ON ca.record_id = cx.caixa_id " +
                " LEFT JOIN nota n ON n.empresa_id = cx.empresa_id AND n.nota = cx.nota AND n.modelo_nota = cx.modelo_nota AND n.pedido = cx.pedido AND n.estornada = false " +
                " LEFT JOIN contas c ON c.empresa_id = cx.empresa_id AND c.auxiliar = cx.auxiliar " +
                " LEFT JOIN tabelasitens tb ON tb.tabela_id = 25 AND tb.item = cx.tipo " +
                " JOIN pedido p ON p.pedido = cx.pedido AND p.empresa_id = cx.empresa_id AND p.uso = cx.uso " +
                " JOIN diversos d ON d.record_id = p.cliente_id " +
                " LEFT JOIN empresa_clientes ec ON ec.empresa_id = p.empresa_id AND ec.cliente_id = p.cliente_id AND ec.tipo_cadastro = 1 " +
                " WHERE cx.empresa_id = @empresa AND cx.uso = 1 AND cx.modelo_nota IN (0, @modelo)" + filtro + " ORDER BY cx.parcela",
                parametros.ToArray()).Tables[0], true, MissingSchemaAction.Add);
            // Always returns true; an empty result is only visible through dtPedido.Rows.Count.
            return true;
        }

        public void CarregarPedidoItem()
        {
            long pedido;
            // Items are always read by the order typed in txtPedido, even when the order was found
            // by note number.
            long.TryParse(txtPedido.Text.Trim(), out pedido);
            // dsNotas and dtItensTroca are cleared first, so loading a second order never mixes
            // items. The tax columns start at zero and are filled by MontaNFe.CalculosNota. cfo is
            // duplicated into cfo_antiga so mirroring the CFOP can be undone.
            dsNotas.Clear();
            dtItensTroca.Clear();
            DataTable itens = ConsultaSQL.RetornaDataSet(
                "SELECT pi.item, pi.cfo, pi.cfo AS cfo_antiga, e.cf_codigo AS ncm, e.cf_codigo, pi.codigo, pi.produto, pi.marca, CAST(pi.quantidade AS numeric) AS quantidade, pi.unidade, CAST(pi.unitario AS numeric) AS unitario, " +
                " pi.desconto, CAST(pi.frete AS numeric) AS item_frete, CAST(pi.seguro AS numeric) AS item_seguro, CAST(pi.outras_despesas AS numeric) AS item_outras, round(CAST(pi.quantidade * pi.unitario AS numeric), 2) AS total, " +
                " substring(e.st, 1, 1) AS origem_cst, substring(e.st, 2) AS cst_icms, e.csosn, e.r_b_icms AS r_b_icms_per, CAST(0 AS numeric) AS base_icms, " +
                " CAST(0 AS numeric) AS r_b_icms_valor, pi.icms_percentual, CAST(0 AS numeric) AS v_icms, e.cst_ipi, pi.ipi AS ipi_percentual, CAST(0 AS numeric) AS valor_ipi, " +
                " e.cst_pis, e.aliquota_pis, CAST(0 AS numeric) AS pis, e.cst_cofins, e.aliquota_cofins, CAST(0 AS numeric) AS cofins, pi.imp_vii, " +
                " CAST(0 AS numeric) AS base_icms_sub, e.iva, CAST(0 AS numeric) AS valor_substituicao, CAST(0 AS numeric) AS valorTributo, e.record_id AS estoque_id, " +
                " e.tipo AS tipo_produto, e.nbs, e.cest, e.fci, e.peso, e.gtin, e.codigo_barra, e.codigo_servico, pi.observacao, pi.record_id AS id_pedido_item, pi.impostos, " +
                " true AS indtot, e.codigo_anp, e.desc_anp, e.perc_gas_petroleo, e.perc_gas_nacional, e.perc_gas_import, e.val_part_comb, e.qtemp_comb, e.adremicmsret, " +
                " e.adremibs, e.adremcbs, e.cod_class_ibs_cbs " +
                " FROM pedido_item pi JOIN estoque e ON e.empresa_id = pi.empresa_id AND e.codigo = pi.codigo " +
                " WHERE pi.empresa_id = @empresa AND pi.pedido = @pedido AND pi.uso = 1 ORDER BY pi.item",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("pedido", pedido)).Tables[0];
            // quantidade negativa: item de troca ou devolução
            dtItensTroca.Merge(itens.Clone(), true, MissingSchemaAction.Add);
            // Select returns an array, so removing rows from itens during the loop does not affect
            // it. Example: quantities 2, -1 and 3 send the -1 row to dtItensTroca and leave two
            // items for the note.
            foreach (DataRow dr in itens.Select("quantidade < 0"))
            {
                dtItensTroca.ImportRow(dr);
                itens.Rows.Remove(dr);
            }
            // dsNotas is the grid's editable copy; dtPedidoItem keeps the order's own items.
            dsNotas.Merge(itens, true, MissingSchemaAction.Add);
            dtPedidoItem.Clear();
            dtPedidoItem.Merge(itens, true, MissingSchemaAction.Add);
        }

        public void CarregaDiversos()
        {
            // The issuer is always included. Client, order carrier and note carrier are added only
            // when they parse to a positive id, so null columns, whose text is empty, are skipped.
            List<int> ids = new List<int> { Empresa };
            foreach (string coluna in new[] { "diversos_id", "transportadora_id", "transportadora_id_nota" })
            {
                int id;
                if (int.TryParse(dtPedido.Rows[0][coluna].ToString(), out id) && id > 0) ids.Add(id);
            }
            dtDiversos.Clear();
            // All ids go as one array parameter, so one query loads issuer, client and carriers
            // together.
            dtDiversos.Merge(sqlPadrao.CarregaDiversos(" AND d.record_id = ANY(@ids)", new List<string>() { "1", "2", "3", "4", "5" },
                new NpgsqlParameter("ids", ids.ToArray())), true, MissingSchemaAction.Add);
        }

        public void CarregarNota()
        {
            dtNota.Clear();
            // Without a note, dtNota stays empty, which is how SalvarDados decides to insert a new
            // note instead of updating one.
            if (!possui_nota)
                return;
            // Keeps only the newest matching row. It depends on numero_nota, the emission pair and
            // the order already loaded in dtPedido.
            dtNota.Merge(ConsultaSQL.RetornaDataSet("SELECT record_id, nota, transportadora, frete_por_conta, placa_veiculo, especie, marca, numero, quantidade, peso_bruto, " +
                " peso_liquido, cfop, descricao_cfop, serie, estornada, status, gerou_financeiro, nfe_chave_acesso, protocolo_nfe, uf_veiculo, recibo_nfe, lote_nfe, hora_saida, " +
                " destino, motivo_erro_retorno_nfe, data_saida, data_emissao, serie_sat FROM nota " +
                " WHERE empresa_id = @empresa AND nota = @nota AND modelo_nota = @modelo AND uso = @uso AND pedido = @pedido ORDER BY record_id DESC LIMIT 1",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("nota", numero_nota), new NpgsqlParameter("modelo", def_modelo_nota),
                new NpgsqlParameter("uso", def_uso_nota), new NpgsqlParameter("pedido", Convert.ToInt32(dtPedido.Rows[0]["pedido"]))).Tables[0], true, MissingSchemaAction.Add);
        }

        public void CarregarNotaItem()
        {
            // The current dsNotas (the order's items) is copied to dtPedidoItem before being
            // replaced by the note's items. CarregarNota must have found a row, because its
            // serie_sat picks the note's items.
            dtPedidoItem.Clear();
            dtPedidoItem.Merge(dsNotas, true, MissingSchemaAction.Add);
            // The same substring fills both cst_icms and csosn, so either column holds the saved
            // code whatever the tax regime. observacao is returned empty.
            DataTable itens = ConsultaSQL.RetornaDataSet(
                "SELECT ni.item, ni.cfo, ni.cfo AS cfo_antiga, ni.ncm, ni.codigo, ni.produto, ni.marca, CAST(ni.quantidade AS numeric) AS quantidade, ni.unidade, CAST(ni.unitario AS numeric) AS unitario, ni.desconto, " +
                " ni.frete AS item_frete, ni.seguro AS item_seguro, ni.outras AS item_outras, round(CAST(ni.quantidade * ni.unitario AS numeric), 2) AS total, " +
                " substring(ni.situacao_tributaria, 1, 1) AS origem_cst, substring(ni.situacao_tributaria, 2) AS cst_icms, substring(ni.situacao_tributaria, 2) AS csosn, " +
                " ni.r_b_icms_per, ni.base_icms, ni.icms_percentual, CAST(ni.v_icms AS numeric) AS v_icms, ni.cst_ipi, ni.ipi_percentual, CAST(ni.valor_ipi AS numeric) AS valor_ipi, ni.cst_pis, ni.aliquota_pis, ni.pis, " +
                " ni.cst_cofins, ni.aliquota_cofins, ni.cofins, ni.imp_vii, CAST(ni.r_b_icms_s_valor AS numeric) AS base_icms_sub, ni.r_b_icms_s_per AS iva, CAST(ni.valor_icms_st AS numeric) AS valor_substituicao, " +
                " CAST(0 AS numeric) AS valorTributo, e.tipo AS tipo_produto, e.nbs, e.cest, e.fci, e.peso, e.gtin, e.codigo_barra, ni.conta_despesa, ni.impostos, " +
                " true AS indtot, '' AS observacao " +
                " FROM nota_item ni JOIN estoque e ON e.empresa_id = ni.empresa_id AND e.codigo = ni.codigo " +
                " WHERE ni.empresa_id = @empresa AND ni.nota = @nota AND ni.modelo_nota = @modelo AND ni.uso = @uso AND ni.serie_sat = @serie_sat ORDER BY ni.item",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("nota", numero_nota), new NpgsqlParameter("modelo", def_modelo_nota),
                new NpgsqlParameter("uso", def_uso_nota), new NpgsqlParameter("serie_sat", dtNota.Rows[0]["serie_sat"].ToString())).Tables[0];
            // dsNotas is cleared and refilled, not merged, so no order row survives next to the
            // note's rows.
            dsNotas.Clear();
            dsNotas.Merge(itens, true, MissingSchemaAction.Add);
        }

        // dados extras da nota (mensagens tipo 1): os da nota emitida, ou os gravados para o pedido antes dela
        public void CarregaTabelasNota()
        {
            // With a note number, the extra data comes from the note; otherwise from rows saved
            // with number 0 for the order. SalvarDados deletes both forms before writing, so only
            // one set exists at a time.
            dtTabelasNota.Clear();
            dtTabelasNota.Merge(ConsultaSQL.RetornaDataSet("SELECT sequencia, descricao, pedido FROM mensagens WHERE empresa_id = @empresa AND tipo = '1' " +
                " AND modelo_nota = @modelo AND " + (numero_nota > 0 ? "numero = @nota" : "numero = 0 AND pedido = @pedido") + " ORDER BY sequencia",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("modelo", def_modelo_nota), new NpgsqlParameter("nota", numero_nota),
                new NpgsqlParameter("pedido", Convert.ToInt32(dtPedido.Rows[0]["pedido"]))).Tables[0], true, MissingSchemaAction.Add);
        }

        // contas de despesa de uma nota de uso e consumo (débito)
        public void MontadtDespesas()
        {
            // Loads every account of the company, ordered by description, with no filter.
            dtDespesas.Clear();
            dtDespesas.Merge(ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao FROM contas WHERE empresa_id = @empresa ORDER BY descricao",
                new NpgsqlParameter("empresa", Empresa)).Tables[0], true, MissingSchemaAction.Add);
        }

        public void txtPedido_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                // The document brought by the calling screen is cleared, so a manual load does not
                // reuse it.
                cnpj_cfp_enviado = "";
                CarregarPedidoCompleto(0, "");
            }
        }

        public void txtNota_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
            {
                cnpj_cfp_enviado = "";
                // A lookup by note passes the SAT series typed, and CarregarPedido filters by it
                // only when it is not empty.
                CarregarPedidoCompleto(1, txtSerieSat.Text.Trim());
            }
        }

        private void cbModeloPesquisa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 searches model 21 and index 2 searches model 22; any other index falls back
            // to model 9 with use 6.
            switch (cbModeloPesquisa.SelectedIndex)
            {
                case 1: def_modelo_nota_pesquisa = 21; def_uso_pesquisa = 21; break;
                case 2: def_modelo_nota_pesquisa = 22; def_uso_pesquisa = 22; break;
                default: def_modelo_nota_pesquisa = 9; def_uso_pesquisa = 6; break;
            }
            // The SAT series can only be typed when searching model 22.
            txtSerieSat.ReadOnly = def_modelo_nota_pesquisa != 22;
        }

        public bool Verifica_Aberto(string nome_form)
        {
            // Matches MDI children by Name; for Ge_23_23 the found form is also cached in
            // ge_23_00, which Shown reads next.
            foreach (Form f in Mestre.Ge_00_00.mestre.MdiChildren)
            {
                if (f.Name == nome_form)
                {
                    if (nome_form == "Ge_23_23")
                        ge_23_00 = (financeiro.Ge_23_23)f;
                    return true;
                }
            }
            return false;
        }

        public void EsconderMostrarPaineisNota(bool mostrar)
        {
            // Only Panels placed directly in pnFundo change; nested panels and other controls keep
            // their state.
            foreach (Control c in pnFundo.Controls)
                if (c is Panel) c.Visible = mostrar;
        }

        public string VerificaTamanho(string info, int tamanho_maximo)
        {
            // Cuts text to the column width. Example: a 70-character description with a limit of
            // 60 keeps the first 60 characters.
            return info.Length > tamanho_maximo ? info.Substring(0, tamanho_maximo) : info;
        }

        public void InserirAvisos(string descricao)
        {
            // The short form raises a warning with no control, tab or grid position attached.
            InserirAvisos(descricao, null, null, null, null);
        }
        #endregion

        #region CÁLCULOS, TOTAIS E MENSAGENS
        // opções da configuração por CFOP, estado e CNPJ do destinatário (ICMS e consumidor final)
        public void ModificandoOpcoes()
        {
            // Restored before the loop, so a rule that turned ICMS off for a previous CFOP, state
            // or CNPJ is undone when they no longer match.
            Configuracoes.Calcula_ICMS = Configuracoes_Originais.Calcula_ICMS;
            foreach (DataRow dr in Configuracoes.DsConfig.dtOpcoes.Rows)
            {
                // A blank field in a rule matches anything. Example: a rule with blank CFOP and
                // CNPJ, state SP and calc_icms "Não" turns ICMS off for every SP recipient. When
                // several rules match, they apply in table order, so the last consumer setting
                // wins.
                bool cfop = string.IsNullOrEmpty(dr["cfop"].ToString().Trim()) || dr["cfop"].ToString().Trim() == txtCFOP.Text.Trim();
                bool estado = string.IsNullOrEmpty(dr["estado"].ToString().Trim()) || dr["estado"].ToString().Trim() == cbUFDestinatario.Text;
                bool cnpj = string.IsNullOrEmpty(dr["cnpj"].ToString().Trim()) || dr["cnpj"].ToString().Trim() == utilitarios.RetornaNumeros(txtCNPJDestinatario.Text);
                if (!(cfop && estado && cnpj))
                    continue;
                if (dr["calc_icms"].ToString() == "Não")
                    Configuracoes.Calcula_ICMS = 0;
                if (!string.IsNullOrEmpty(dr["consumidor"].ToString()))
                    ckConsumidorFinal.Checked = dr["consumidor"].ToString() == "Sim";
            }
        }

        public void CalculosNota()
        {
            // Nothing is calculated until a client row is loaded.
            if (drCliente == null || drCliente.Length == 0)
                return;
            // EndEdit commits the cell being edited, so the value just typed is in dsNotas before
            // the calculation reads it.
            gridItensNota.EndEdit();
            // Uses the manual-calculation box here; CalcularTotais then runs the calculation again
            // with the flag true and fills the labels.
            csTotais_nota = MontaNFe.CalculosNota(dsNotas, ckCalculosManuais.Checked, Configuracoes, drCliente[0], dtItensTroca, def_modelo_nota);
            CalcularTotais();
        }

        public void CalcularTotais()
        {
            gridItensNota.EndEdit();
            // Sends a null client when none is loaded, so the totals can still be shown.
            csTotais_nota = MontaNFe.CalculosNota(dsNotas, true, Configuracoes, drCliente != null && drCliente.Length > 0 ? drCliente[0] : null, dtItensTroca, def_modelo_nota);
            total_peso = 0;
            valor_total_icms_desonerado = 0;
            foreach (DataRow dr in dsNotas.Rows)
            {
                // Weight counts per unit times quantity. Example: peso 0.5 and quantity 4 add 2 to
                // total_peso. Items without weight add nothing.
                if (dsNotas.Columns.Contains("peso") && dr["peso"] != DBNull.Value)
                    total_peso += Convert.ToDecimal(dr["peso"]) * Convert.ToDecimal(dr["quantidade"]);
                if (dr["vICMSDeson"] != DBNull.Value)
                    valor_total_icms_desonerado += Convert.ToDecimal(dr["vICMSDeson"]);
            }
            // The labels and text boxes use the "n2" format of the current culture;
            // ColocandoValores later turns them back into SQL decimals.
            lblBaseICMS.Text = csTotais_nota.Base_icms_venda.ToString("n2");
            lblValorICMS.Text = csTotais_nota.Valor_icms_venda.ToString("n2");
            lblBaseICMSSubst.Text = csTotais_nota.Base_icms_subst.ToString("n2");
            lblValorSubst.Text = csTotais_nota.Valor_icms_subst.ToString("n2");
            lblValorIPI.Text = csTotais_nota.Valor_ipi.ToString("n2");
            lblTotalPis.Text = csTotais_nota.Valor_pis.ToString("n2");
            lblTotalCofins.Text = csTotais_nota.Valor_cofins.ToString("n2");
            lblTotalProdutos.Text = csTotais_nota.Total_produtos.ToString("n2");
            lblTotalServico.Text = csTotais_nota.Total_servicos.ToString("n2");
            txtFrete.Text = csTotais_nota.Total_frete.ToString("n2");
            txtSeguro.Text = csTotais_nota.Total_seguro.ToString("n2");
            txtOutrasDespesas.Text = csTotais_nota.Total_outras.ToString("n2");
            txtDesconto.Text = csTotais_nota.Total_desconto.ToString("n2");
            txtTotalNota.Text = csTotais_nota.Total_nota.ToString("n2");
        }

        private void ckCalculosManuais_Click(object sender, EventArgs e)
        {
            // Manual mode unlocks the tax and value columns. Leaving it relocks them and, when an
            // order is loaded, recalculates, replacing any manual values.
            foreach (DataGridViewColumn c in new DataGridViewColumn[] { origem_cst, Colcst_icms, base_icms, icms_percentual, v_icms, cst_ipi, ipi_percentual, valor_ipi,
                cst_pis, aliquota_pis, pis, cst_cofins, aliquota_cofins, cofins, desconto, item_frete, item_seguro, item_outras })
                c.ReadOnly = !ckCalculosManuais.Checked;
            if (!ckCalculosManuais.Checked && pedido_carregado)
                CalculosNota();
        }

        private void ckEspelharCFOP_Click(object sender, EventArgs e)
        {
            // A blank note CFOP takes the default first, so mirroring never writes an empty CFOP
            // into the items.
            if (string.IsNullOrEmpty(txtCFOP.Text))
                txtCFOP.Text = Configuracoes.Cfop_padrao;
            // espelhado, todos os itens levam a CFOP da nota; desfeito, cada um volta à do pedido
            foreach (DataRow dr in dsNotas.Rows)
                dr["cfo"] = ckEspelharCFOP.Checked ? txtCFOP.Text : dr["cfo_antiga"];
            // The CFOP change affects taxes, CFOP messages and validation, so all three run again
            // in this order.
            CalculosNota();
            CriarMensagem();
            ChamandoValidacao_Validating(sender, new CancelEventArgs());
        }

        public void CriarMensagem()
        {
            // The message needs the client, since it may include the client's note.
            if (drCliente == null || drCliente.Length == 0)
                return;
            // Lines go in a fixed order: default message, client note, CFOP messages, redispatch,
            // approximate taxes, SAT data. The final Trim removes the last line break.
            StringBuilder texto = new StringBuilder();
            if (!string.IsNullOrEmpty(Configuracoes.Msg_padrao.Trim()))
                texto.AppendLine(Configuracoes.Msg_padrao.Trim());
            if (Configuracoes.Imprime_msg_cliente && !string.IsNullOrEmpty(drCliente[0]["observacao2"].ToString().Trim()))
                texto.AppendLine(drCliente[0]["observacao2"].ToString().Trim());
            if (!Configuracoes.Nao_imprime_msg_cfop && cfops_nota.Count > 0)
            {
                // CFOP messages are type '2' rows whose number, read as text, equals one of the
                // note's CFOPs, ordered by CFOP and then sequence.
                DataTable mensagens = ConsultaSQL.RetornaDataSet("SELECT descricao FROM mensagens WHERE tipo = '2' AND empresa_id = @empresa AND CAST(numero AS text) = ANY(@cfops) ORDER BY numero, sequencia",
                    new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("cfops", cfops_nota.ToArray())).Tables[0];
                foreach (DataRow dr in mensagens.Rows)
                    texto.AppendLine(dr["descricao"].ToString().Trim());
            }
            // The redispatch line is built from the labels shown on screen, so those labels must
            // already be filled.
            if (redespacho_id > 0)
                texto.AppendLine("REDESPACHO: " + lblRazaoRedespacho.Text + " CNPJ " + lblCNPJRedespacho.Text + " - " + lblEnderecoRedespacho.Text + " " + lblCidadeRedespacho.Text + "/" + lblUFRedespacho.Text);
            if (!string.IsNullOrEmpty(mensagem_tributo))
                texto.AppendLine(mensagem_tributo);
            if (def_modelo_nota == 22 && !string.IsNullOrEmpty(ConfigSAT.dados_adicionais))
                texto.AppendLine(ConfigSAT.dados_adicionais);
            txtDadosAdicionais.Text = texto.ToString().Trim();
        }

        // tributos aproximados do consumidor final (IBPT, tabela classificacao_fiscal)
        public void VerificaTributos()
        {
            // Nothing changes without a rate table or a client, so mensagem_tributo keeps its
            // earlier value.
            if (TableNCMS.Rows.Count == 0 || drCliente == null)
                return;
            decimal federal = 0, estadual = 0, municipal = 0;
            string uf = drCliente[0]["estado"].ToString();
            foreach (DataRow dr in dsNotas.Rows)
            {
                // Services (tipo_produto 3) use the NBS code; other items use the NCM. Dots are
                // removed before the lookup.
                string codigo = dr[dr["tipo_produto"].ToString() == "3" ? "nbs" : "ncm"].ToString().Replace(".", "").Trim();
                DataRow[] aliquotas = TableNCMS.Select("codigo = '" + codigo.Replace("'", "''") + "' AND uf = '" + uf.Replace("'", "''") + "'");
                // Items with no rate row are skipped and keep their previous valorTributo.
                if (aliquotas.Length == 0) continue;
                decimal item = Convert.ToDecimal(dr["total"]);
                // Each share is rounded to two places on its own. Example: a total of 100.00 with
                // rates 13.45, 18 and 0 gives 13.45 + 18.00 + 0.00, so valorTributo is 31.45.
                decimal f = Math.Round(item * Convert.ToDecimal(aliquotas[0]["percentual"]) / 100, 2);
                decimal e = Math.Round(item * Convert.ToDecimal(aliquotas[0]["aliq_estadual"]) / 100, 2);
                decimal m = Math.Round(item * Convert.ToDecimal(aliquotas[0]["aliq_municipal"]) / 100, 2);
                dr["valorTributo"] = f + e + m;
                federal += f; estadual += e; municipal += m;
            }
            decimal total = federal + estadual + municipal;
            lblValorTributo.Text = total.ToString("n2");
            // The text names the three shares and the chave of the first rate row; a zero total
            // clears the message.
            mensagem_tributo = total > 0 ? "Trib. aprox. R$ " + federal.ToString("n2") + " Federal, R$ " + estadual.ToString("n2") + " Estadual, R$ " + municipal.ToString("n2") +
                " Municipal. Fonte: IBPT " + TableNCMS.Rows[0]["chave"] : "";
        }
        #endregion

        #region VALIDAÇÃO, GRAVAÇÃO E ENVIO
        public void ChamandoValidacao_Validating(object sender, CancelEventArgs e)
        {
            // Does nothing before an order is loaded or once the note is closed, so a finished
            // note is not recalculated.
            if (!pedido_carregado || nota_fechada)
                return;
            // Totals are recalculated first, so validation checks the values that would be saved.
            CalcularTotais();
            PrevalidacaoNFe();
        }

        // confere os dados da tela antes de montar o XML; cada problema vai à lista de erros
        public void PrevalidacaoNFe()
        {
            // Each run starts by hiding these two columns and committing the pending edits in the
            // item grid and the reference grid.
            linhaDataGridViewTextBoxColumn.Visible = false;
            colunaDataGridViewTextBoxColumn.Visible = false;
            gridItensNota.EndEdit();
            nt_02_40.gridNFeRef.EndEdit();
            nt_02_40.gridNFeRef.BindingContext[nt_02_40.dtNFeref].EndCurrentEdit();
            // no Mono, entrar na linha nova da grade já grava uma linha em branco na tabela
            foreach (DataRow r in nt_02_40.dtNFeref.Select("ISNULL(nota, '') = '' AND ISNULL(chave, '') = ''"))
                r.Delete();
            // Errors are rebuilt on every run; warnings are not cleared here.
            dtErrosXML.Clear();
            int modelo = cbModelo.SelectedIndex;
            string documento = utilitarios.RetornaNumeros(txtCNPJDestinatario.Text);
            // Any country other than BRASIL counts as abroad; an empty country counts as Brazil,
            // which enables the document, CEP and municipality checks.
            bool exterior = cbPaisDestinatario.Text.Trim().ToUpper() != "BRASIL" && cbPaisDestinatario.Text.Trim() != "";

            // Index 2 of cbModelo is the CF-e, which needs the SAT activation code instead of a
            // certificate with a private key.
            if (modelo != 2 && (MontaNFe.pega_certificado() == null || !MontaNFe.pega_certificado().HasPrivateKey))
                InserirErro("Certificado digital não encontrado!", picCertificado, tabNota, null, null);
            if (modelo == 2 && string.IsNullOrEmpty(ConfigSAT.codigo_ativacao))
                InserirErro("Código de ativação do SAT não configurado!", null, tabNota, null, null);
            if (RetornaDescCFOP().Rows.Count == 0)
                InserirErro("CFOP da nota inválida!", txtCFOP, tabNota, null, null);
            // Only index 0 gets the full recipient checks: document of 11 or 14 digits, name,
            // address, district, an 8-digit CEP and a 7-digit municipality code.
            if (modelo == 0)
            {
                if (!exterior && documento.Length != 11 && documento.Length != 14)
                    InserirErro("CNPJ/CPF do destinatário inválido!", txtCNPJDestinatario, tabNota, null, null);
                if (txtRazaoDestinatario.Text.Trim().Length < 2)
                    InserirErro("Informe a razão social do destinatário!", txtRazaoDestinatario, tabNota, null, null);
                if (txtEnderecoDestinatario.Text.Trim() == "")
                    InserirErro("Informe o endereço do destinatário!", txtEnderecoDestinatario, tabNota, null, null);
                if (txtBairroDestinatario.Text.Trim() == "")
                    InserirErro("Informe o bairro do destinatário!", txtBairroDestinatario, tabNota, null, null);
                if (!exterior && utilitarios.RetornaNumeros(txtCEPDestinatario.Text).Length != 8)
                    InserirErro("CEP do destinatário inválido!", txtCEPDestinatario, tabNota, null, null);
                if (!exterior && (drCliente == null || drCliente.Length == 0 || utilitarios.RetornaNumeros(drCliente[0]["codigo_municipio"].ToString()).Length != 7))
                    InserirErro("Código do município do destinatário não encontrado!", cbCidadeDestinatario, tabNota, null, null);
                // A freight option starting with "9", or index 0, needs no carrier. Any other
                // option without a carrier is only a warning.
                if (cbFreteConta.Text.StartsWith("9") == false && (drTransportadora == null || drTransportadora.Length == 0) && cbFreteConta.SelectedIndex != 0)
                    InserirAvisos("Frete por conta sem transportadora informada.", cbFreteConta, tabNota, null, null);
            }
            // The other models accept an empty document, but one that is given must have 11 or 14
            // digits.
            if (modelo != 0 && documento.Length != 0 && documento.Length != 11 && documento.Length != 14)
                InserirErro("CNPJ/CPF do consumidor inválido!", txtCNPJDestinatario, tabNota, null, null);
            if (dsNotas.Rows.Count == 0)
                InserirErro("A nota não tem itens!", gridItensNota, tabNota, null, null);
            foreach (DataRow dr in dsNotas.Rows)
            {
                string codigo = dr["codigo"].ToString();
                // Service items (tipo 3) skip the 8-digit NCM check; every item needs a 4-digit
                // CFOP and a positive quantity.
                if (dr["tipo_produto"].ToString() != "3" && utilitarios.RetornaNumeros(dr["ncm"].ToString()).Length != 8)
                {
                    InserirErro("NCM inválido no produto " + codigo + "!", gridItensNota, tabNota, null, null);
                    PintaErroGrid("ncm", codigo);
                }
                if (utilitarios.RetornaNumeros(dr["cfo"].ToString()).Length != 4)
                {
                    InserirErro("CFOP inválida no produto " + codigo + "!", gridItensNota, tabNota, null, null);
                    PintaErroGrid("cfo", codigo);
                }
                if (Convert.ToDecimal(dr["quantidade"]) <= 0)
                    InserirErro("Quantidade inválida no produto " + codigo + "!", gridItensNota, tabNota, null, null);
            }
            // The tab captions show the counts so the user sees problems without opening the tabs.
            tabErros.Text = "Erros(" + dtErrosXML.Rows.Count + ")";
            tabAvisos.Text = "Avisos(" + dtAvisos.Rows.Count + ")";
        }

        // monta o XML de prévia (sem número definitivo nem assinatura) e o confere pelo esquema, quando há
        public void GeraValidaXML()
        {
            try
            {
                // Index 0 builds NF-e, 1 NFC-e and 2 CF-e, all as a preview. The returned path is
                // kept in caminho_xml and the text is shown in txtXML.
                if (cbModelo.SelectedIndex == 0) caminho_xml = MontaNFe.MontaXMLNFe(false);
                else if (cbModelo.SelectedIndex == 1) caminho_xml = MontaNFe.MontaXMLNFCe(false);
                else caminho_xml = MontaNFe.MontaXMLCFe(false, 1, 0);
                txtXML.Text = File.ReadAllText(caminho_xml);

                // The schema is checked only for NF-e and NFC-e and only when the file exists
                // beside the program; otherwise no schema errors are reported.
                string esquema = AppDomain.CurrentDomain.BaseDirectory + @"nota_eletronica\schemas\nfe_v4.00.xsd";
                if (cbModelo.SelectedIndex != 2 && File.Exists(esquema))
                {
                    XmlReaderSettings configuracao = new XmlReaderSettings { ValidationType = ValidationType.Schema };
                    configuracao.Schemas.Add("http://www.portalfiscal.inf.br/nfe", esquema);
                    // Each schema violation becomes an error on the XML tab. The empty read loop
                    // is needed because the reader only validates the nodes it reads.
                    configuracao.ValidationEventHandler += (s, erro) => InserirErro(erro.Message, null, tabXML, null, null);
                    using (XmlReader leitor = XmlReader.Create(caminho_xml, configuracao))
                        while (leitor.Read()) { }
                }
            }
            catch (Exception ex)
            {
                // A failure while building or reading the XML becomes an error, so the worker,
                // which refuses to run with errors, cannot send it.
                InserirErro(ex.Message, null, tabNota, null, null);
            }
            // dtErrosXML is not cleared here, so PrevalidacaoNFe errors and schema errors add up.
            tabErros.Text = "Erros(" + dtErrosXML.Rows.Count + ")";
        }

        // os valores da tela nos campos que a gravação usa (ponto decimal)
        public void ColocandoValores()
        {
            // Must run before SalvarDados, because it sets the model, use, series, dates and
            // financial flag that the save writes.
            gridItensNota.EndEdit();
            // Turns screen numbers back into SQL decimals: thousand dots are dropped and the comma
            // becomes a point. Example: "1.234,56" becomes "1234.56".
            Func<string, string> sql = t => t.Replace(".", "").Replace(",", ".");
            total_nota = sql(txtTotalNota.Text);
            total_seguro = sql(txtSeguro.Text);
            total_outras = sql(txtOutrasDespesas.Text);
            total_produtos = sql(lblTotalProdutos.Text);
            // NFC-e uses its own series; the other models use the note series, and an empty series
            // becomes "1".
            serie = cbModelo.SelectedIndex == 1 ? Configuracoes.Serie_nfce : Configuracoes.Serie_nota;
            if (string.IsNullOrEmpty(serie)) serie = "1";
            gerou_financeiro = !ckGerarFinanceiro.Checked;
            data_saida = dtDataSaida.Value;
            data_emissao = dtEmissao.Value;
            modelo_banco_dados = cbModelo.SelectedIndex;
            // Index 0 emits model 9 with use 6, index 1 model 21 and index 2 model 22, each with
            // use equal to the model.
            def_modelo_nota = cbModelo.SelectedIndex == 0 ? 9 : cbModelo.SelectedIndex == 1 ? 21 : 22;
            def_uso_nota = def_modelo_nota == 9 ? 6 : def_modelo_nota;
            uso_nota = def_uso_nota;
            // Both result flags are cleared, so a failed new attempt never looks saved from an
            // earlier one.
            nota_salva_ok = nota_enviada_ok = false;
        }

        static NpgsqlCommand Comando(string sql, Dictionary<string, object> valores)
        {
            // null values are sent as DBNull, so a missing value is written as SQL NULL instead of
            // failing when the parameter is bound.
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            foreach (KeyValuePair<string, object> v in valores)
                cmd.Parameters.AddWithValue(v.Key, v.Value ?? DBNull.Value);
            return cmd;
        }

        static decimal Numero(object valor)
        {
            // null, DBNull and blank text count as 0; any other text goes through
            // Convert.ToDecimal in the current culture.
            if (valor == null || valor == DBNull.Value || valor.ToString().Trim() == "") return 0;
            return Convert.ToDecimal(valor);
        }

        // linha de dados extras da nota: campos separados por ';' na ordem que CarregarPedidoCompleto lê
        NpgsqlCommand Mensagem(int sequencia, params object[] partes)
        {
            // Parts are joined with ';', and any ';' inside a part becomes ',', so the field count
            // stays fixed. Example: parts "A;B" and 3 give "A,B;3". The row is tied to numero_nota
            // and the loaded order.
            return Comando("INSERT INTO mensagens(descricao, empresa_id, modelo_nota, numero, sequencia, tipo, pedido) VALUES(@descricao, @empresa, @modelo, @nota, @sequencia, '1', @pedido)",
                new Dictionary<string, object> { { "descricao", string.Join(";", partes.Select(p => Convert.ToString(p).Replace(";", ","))) }, { "empresa", Empresa },
                    { "modelo", def_modelo_nota }, { "nota", numero_nota }, { "sequencia", sequencia }, { "pedido", Convert.ToInt32(dtPedido.Rows[0]["pedido"]) } });
        }

        /// <summary>
        /// Grava a nota montada: a nota (nova, ou a estornada que volta a ser emitida), os itens, os dados
        /// extras (mensagens tipo 1), o número no caixa e no pedido, os títulos a receber quando gera
        /// financeiro e, para NF-e/NFC-e, o XML sem protocolo em atividade_economica (situacao 27).
        /// </summary>
        public void SalvarDados()
        {
            // Every statement is collected first and sent in one RetornaUpdate call. nota_salva_ok
            // is set only after that call succeeds.
            int pedido = Convert.ToInt32(dtPedido.Rows[0]["pedido"]);
            DataRow transp = drTransportadora != null && drTransportadora.Length > 0 ? drTransportadora[0] : null;
            DataRow veiculo = dtVeiculoTransp.Rows.Count > 0 ? dtVeiculoTransp.Rows[0] : null;
            decimal volumes = 0, peso_liquido = 0, peso_bruto = 0;
            // Volume rows add up quantity and weights; blank cells count as 0 through Numero.
            foreach (DataRow v in dtVolumes.Rows) { volumes += Numero(v["qVol"]); peso_liquido += Numero(v["pesoL"]); peso_bruto += Numero(v["pesoB"]); }
            List<NpgsqlCommand> cmds = new List<NpgsqlCommand>();
            // frete_por_conta takes the first character of the freight text, with "9" appended so
            // empty text gives 9. Example: "1 - Destinatário" gives 1; text starting with a letter
            // gives 9.
            Dictionary<string, object> nota = new Dictionary<string, object>
            {
                { "nota", numero_nota }, { "empresa", Empresa }, { "cliente", cliente_id }, { "status", true }, { "cfop", Convert.ToInt32("0" + utilitarios.RetornaNumeros(txtCFOP.Text)) },
                { "descricao_cfop", VerificaTamanho(lblDescNatOperacao.Text, 60) }, { "serie", Convert.ToInt32("0" + utilitarios.RetornaNumeros(serie)) },
                { "total", Numero(csTotais_nota.Total_nota) }, { "seguro", csTotais_nota.Total_seguro }, { "outras", csTotais_nota.Total_outras },
                { "frete", csTotais_nota.Total_frete }, { "mercadoria", csTotais_nota.Total_produtos }, { "servico", csTotais_nota.Total_servicos }, { "ipi", csTotais_nota.Valor_ipi },
                { "icms", csTotais_nota.Valor_icms_venda }, { "base_icms", csTotais_nota.Base_icms_venda }, { "icms_s", csTotais_nota.Valor_icms_subst },
                { "base_icms_s", csTotais_nota.Base_icms_subst }, { "pis", csTotais_nota.Valor_pis }, { "cofins", csTotais_nota.Valor_cofins },
                { "desconto", csTotais_nota.Total_desconto }, { "itens", dsNotas.Rows.Count }, { "gerou_financeiro", gerou_financeiro },
                { "chave", chave_acesso }, { "destino", rbEstoque.Checked }, { "modelo", def_modelo_nota }, { "uso", def_uso_nota },
                { "transportadora", transportadora_id }, { "frete_por_conta", char.IsDigit((cbFreteConta.Text + "9")[0]) ? (cbFreteConta.Text + "9")[0] - '0' : 9 },
                { "placa", veiculo == null ? "" : veiculo["placa"].ToString() }, { "uf_veiculo", veiculo == null ? "" : veiculo["UF"].ToString() },
                { "especie", dtVolumes.Rows.Count > 0 ? dtVolumes.Rows[0]["esp"].ToString() : "" }, { "marca", dtVolumes.Rows.Count > 0 ? dtVolumes.Rows[0]["marca"].ToString() : "" },
                { "quantidade", volumes }, { "peso_liquido", peso_liquido > 0 ? peso_liquido : total_peso }, { "peso_bruto", peso_bruto > 0 ? peso_bruto : total_peso },
                { "hora_saida", data_saida.TimeOfDay }, { "data_saida", data_saida }, { "data_emissao", data_emissao }, { "pedido", pedido },
                { "serie_sat", serie_sat }, { "lote", 0 }, { "inscricao_estadual", utilitarios.RetornaNumeros(txtIEDest.Text) },
                { "inscricao_estadual_t", transp == null ? "" : transp["inscricao_estadual"].ToString() }
            };
            string campos = "nota = @nota, cliente_id = @cliente, status = @status, estornada = false, cfop = @cfop, descricao_cfop = @descricao_cfop, serie = @serie, total = @total, " +
                " seguro = @seguro, outras = @outras, frete = @frete, mercadoria = @mercadoria, servico = @servico, ipi = @ipi, icms = @icms, base_icms = @base_icms, icms_s = @icms_s, " +
                " base_icms_s = @base_icms_s, pis = @pis, cofins = @cofins, total_desconto = @desconto, itens = @itens, gerou_financeiro = @gerou_financeiro, " +
                " nfe_chave_acesso = @chave, recibo_nfe = '', protocolo_nfe = '', lote_nfe = @lote, motivo_erro_retorno_nfe = '', destino = @destino, modelo_nota = @modelo, uso = @uso, " +
                " transportadora = @transportadora, frete_por_conta = @frete_por_conta, placa_veiculo = @placa, uf_veiculo = @uf_veiculo, especie = @especie, marca = @marca, " +
                " quantidade = @quantidade, peso_liquido = @peso_liquido, peso_bruto = @peso_bruto, hora_saida = @hora_saida, data_saida = @data_saida, " +
                " data_emissao = @data_emissao, pedido = @pedido, serie_sat = @serie_sat, inscricao_estadual = @inscricao_estadual, inscricao_estadual_t = @inscricao_estadual_t, " +
                " lancamento = now()";
            // An existing note row is rewritten in place and its items are deleted so they can be
            // inserted again. Without one, a new row is inserted and updated through currval of
            // the sequence in the same statement.
            if (dtNota.Rows.Count > 0)
            {
                nota["record_id"] = Convert.ToInt32(dtNota.Rows[0]["record_id"]);
                cmds.Add(Comando("UPDATE nota SET " + campos + " WHERE record_id = @record_id", nota));
                cmds.Add(Comando("DELETE FROM nota_item WHERE empresa_id = @empresa AND nota = @nota AND modelo_nota = @modelo AND uso = @uso AND serie_sat = @serie_sat", nota));
            }
            else
                cmds.Add(Comando("INSERT INTO nota(empresa_id, nota) VALUES(@empresa, @nota); UPDATE nota SET " + campos + " WHERE record_id = currval('nota_record_id_seq')", nota));

            foreach (DataRow dr in dsNotas.Rows)
            {
                // Model 9 always writes the CST. The other models write the CSOSN when the tax
                // regime is 1. Either way the origin digit is prefixed.
                string cst = Configuracoes.Tipo_regime == 1 && def_modelo_nota != 9 ? dr["csosn"].ToString() : dr["cst_icms"].ToString();
                // Decimals inside this XML use the invariant culture, so a value of 12.5 is always
                // written with a point, whatever the machine's culture.
                string impostos = "<impostos><camposGerais><nve>" + dr["nve"] + "</nve><extipi>" + dr["extipi"] + "</extipi><vICMSDeson>" + Numero(dr["vICMSDeson"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "</vICMSDeson><motDesICMS>" + dr["motDesICMS"] + "</motDesICMS><vICMSOp>" + Numero(dr["vICMSOp"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "</vICMSOp><pDif>" + Numero(dr["pDif"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</pDif><vICMSDif>" +
                    Numero(dr["vICMSDif"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</vICMSDif><vBCSTRet>" + Numero(dr["vBCSTRet"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "</vBCSTRet><vICMSSTRet>" + Numero(dr["vICMSSTRet"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</vICMSSTRet></camposGerais><ii><vBC>" +
                    Numero(dr["vBCII"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</vBC><vDespAdu>" + Numero(dr["vDespAdu"]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "</vDespAdu><vIOF>" + Numero(dr["vIOF"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</vIOF></ii></impostos>";
                // conta_despesa is cast to int, so a fractional value is truncated; item, model,
                // use and SAT series tie each item to its note.
                cmds.Add(Comando("INSERT INTO nota_item(empresa_id, nota, item, cfo, ncm, codigo, produto, marca, quantidade, unidade, unitario, desconto, frete, seguro, outras, " +
                    " situacao_tributaria, r_b_icms_per, base_icms, icms_percentual, v_icms, cst_ipi, ipi_percentual, valor_ipi, cst_pis, aliquota_pis, pis, cst_cofins, aliquota_cofins, " +
                    " cofins, r_b_icms_s_valor, r_b_icms_s_per, valor_icms_st, imp_vii, conta_despesa, impostos, modelo_nota, serie_sat, uso) VALUES(@empresa, @nota, @item, @cfo, " +
                    " @ncm, @codigo, @produto, @marca, @quantidade, @unidade, @unitario, @desconto, @frete, @seguro, @outras, @cst, @r_b_icms, @base_icms, @icms_percentual, @v_icms, " +
                    " @cst_ipi, @ipi_percentual, @valor_ipi, @cst_pis, @aliquota_pis, @pis, @cst_cofins, @aliquota_cofins, @cofins, @base_st, @iva, @valor_st, @imp_vii, " +
                    " @conta_despesa, @impostos, @modelo, @serie_sat, @uso)",
                    new Dictionary<string, object> { { "empresa", Empresa }, { "nota", numero_nota }, { "item", Convert.ToInt32(dr["item"]) }, { "cfo", dr["cfo"].ToString() },
                        { "ncm", dr["ncm"].ToString() }, { "codigo", dr["codigo"].ToString() }, { "produto", dr["produto"].ToString() }, { "marca", dr["marca"].ToString() },
                        { "quantidade", Numero(dr["quantidade"]) }, { "unidade", dr["unidade"].ToString() }, { "unitario", Numero(dr["unitario"]) }, { "desconto", Numero(dr["desconto"]) },
                        { "frete", Numero(dr["item_frete"]) }, { "seguro", Numero(dr["item_seguro"]) }, { "outras", Numero(dr["item_outras"]) },
                        { "cst", dr["origem_cst"].ToString() + cst }, { "r_b_icms", Numero(dr["r_b_icms_per"]) }, { "base_icms", Numero(dr["base_icms"]) },
                        { "icms_percentual", Numero(dr["icms_percentual"]) }, { "v_icms", Numero(dr["v_icms"]) }, { "cst_ipi", dr["cst_ipi"].ToString() },
                        { "ipi_percentual", Numero(dr["ipi_percentual"]) }, { "valor_ipi", Numero(dr["valor_ipi"]) }, { "cst_pis", dr["cst_pis"].ToString() },
                        { "aliquota_pis", Numero(dr["aliquota_pis"]) }, { "pis", Numero(dr["pis"]) }, { "cst_cofins", dr["cst_cofins"].ToString() },
                        { "aliquota_cofins", Numero(dr["aliquota_cofins"]) }, { "cofins", Numero(dr["cofins"]) }, { "base_st", Numero(dr["base_icms_sub"]) },
                        { "iva", Numero(dr["iva"]) }, { "valor_st", Numero(dr["valor_substituicao"]) }, { "imp_vii", Numero(dr["imp_vii"]) },
                        { "conta_despesa", (int)Numero(dr["conta_despesa"]) }, { "impostos", impostos }, { "modelo", def_modelo_nota }, { "serie_sat", serie_sat }, { "uso", def_uso_nota } }));
            }

            // The extra data saved for the note and any saved for the order before it are deleted
            // together, so only the set written below remains.
            cmds.Add(Comando("DELETE FROM mensagens WHERE empresa_id = @empresa AND tipo = '1' AND modelo_nota = @modelo AND (numero = @nota OR (numero = 0 AND pedido = @pedido))", nota));
            // Message 1 holds the automatic and the manual additional data, joined by a separator
            // character so both fit in one row.
            cmds.Add(Mensagem(1, txtDadosAdicionais.Text.Trim() + "¥" + txtDadosManuais.Text.Trim()));
            if (txtDadosFisco.Text.Trim() != "")
                cmds.Add(Mensagem(2, txtDadosFisco.Text.Trim()));
            // Sequences 3 to 22 each store one kind of detail from the embedded forms and
            // transport tables. Several rows can share a sequence, one per table row.
            foreach (DataRow r in nt_02_40.dtCombustiveis.Rows)
                cmds.Add(Mensagem(3, "", r["codigo"], r["produto"], r["cProdANP"], r["pMixGN"], r["CODIF"], r["qTemp"], r["UFCons"], r["qBCprod"], r["vAliqProd"], r["vCIDE"]));
            foreach (DataRow r in nt_02_40.dtVeiculosNovos.Rows)
                cmds.Add(Mensagem(4, new object[] { r["codigo_produto"], r["produto"], r["cadastro"] }.Concat(nt_02_40.dtVeiculosNovos.Columns.Cast<DataColumn>()
                    .Where(c => c.ColumnName != "produto" && c.ColumnName != "cadastro").Select(c => r[c])).ToArray()));
            foreach (DataRow r in nt_02_40.dtMedicamentos.Rows)
                cmds.Add(Mensagem(5, r["codigo"], r["produto"], r["nLote"], r["qLote"], r["dFab"], r["dVal"], r["vPMC"], r["selecionar"]));
            foreach (DataRow r in nt_02_40.dtArmamento.Rows)
                cmds.Add(Mensagem(6, r["codigo"], r["produto"], r["tpArma"], r["nSerie"], r["nCano"], r["descr"]));
            foreach (DataRow r in nt_02_40.dtItensCompra.Rows)
                cmds.Add(Mensagem(7, r["codigo"], r["produto"], r["item"], r["pedido"]));
            // Rows marked deleted are skipped, because their fields can no longer be read.
            foreach (DataRow r in nt_02_40.dtNFeref.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                cmds.Add(Mensagem(8, r["nota"], r["chave"]));
            foreach (DataRow r in nt_02_40.dtNFref.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                cmds.Add(Mensagem(9, r["cUF"], r["AAMM"], r["CNPJ"], r["mod"], r["serie"], r["nNF"]));
            foreach (DataRow r in nt_02_40.dtrefNFP.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                cmds.Add(Mensagem(10, r["cUF"], r["AAMM"], r["CNPJ"], r["CPF"], r["IE"], r["mod"], r["serie"], r["nNF"], r["refCTe"]));
            foreach (DataRow r in nt_02_40.dtrefECF.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                cmds.Add(Mensagem(11, r["mod"], r["nECF"], r["nCOO"]));
            foreach (DataRow r in nt_02_30.dtImportacao.Rows)
                cmds.Add(Mensagem(12, r["nDI"], r["dDI"], r["xLocDesemb"], r["UFDesemb"], r["dDesemb"], r["tpViaTransp"], r["vAFRMM"], r["tpIntermedio"], r["CNPJ"],
                    r["UFTerceiro"], r["cExportador"], r["item"], r["item_produto"]));
            // The import and export summaries are written only when there is at least one import
            // or export row.
            if (nt_02_30.dtImportacao.Rows.Count > 0)
                cmds.Add(Mensagem(13, "", "", nt_02_30.txtDespAduaneiras.Text, nt_02_30.txtValIOF.Text, "", "", nt_02_30.txtValBaseImp.Text, nt_02_30.txtValorTotalII.Text));
            foreach (DataRow r in nt_02_30.dtAdicoesImp.Rows)
                cmds.Add(Mensagem(14, r["nAdicao"], r["nSeqAdicC"], r["cFabricante"], r["vDescDI"], r["nDraw"], r["item"]));
            foreach (DataRow r in nt_02_30.dtExportacao.Rows)
                cmds.Add(Mensagem(15, r["nDraw"], r["nRE"], r["qExport"], r["chNFe"], r["item_produto"]));
            if (nt_02_30.dtExportacao.Rows.Count > 0)
                cmds.Add(Mensagem(16, nt_02_30.txtLocalEmbarqueExp.Text, nt_02_30.cbUfEmbarqueExp.Text, nt_02_30.txtExpLocalDespacho.Text));
            foreach (DataRow r in dtVeiculoTransp.Rows)
                cmds.Add(Mensagem(17, r["placa"], r["UF"], r["RNTC"]));
            foreach (DataRow r in dtReboqueTransp.Rows)
                cmds.Add(Mensagem(18, r["placa"], r["UF"], r["RNTC"], r["vagao"], r["balsa"]));
            foreach (DataRow r in dtVolumes.Rows)
                cmds.Add(Mensagem(19, r["qVol"], r["esp"], r["marca"], r["nVol"], r["pesoL"], r["pesoB"], r["item"]));
            foreach (DataRow r in dtLacre.Rows)
                cmds.Add(Mensagem(20, r["item"], r["nLacre"]));
            if (nt_02_40.txtNumeroIcopi.Text.Trim() != "")
                cmds.Add(Mensagem(21, nt_02_40.txtNumeroIcopi.Text.Trim()));
            // The ISSQN data is stored only for notes with a service, as combo indexes and raw
            // text.
            if (possui_servico)
                cmds.Add(Mensagem(22, cbExigINSS.SelectedIndex, txtNumeroProcesso.Text, cbIncentivoFiscal.SelectedIndex, cbPaisISSQN.SelectedIndex, cbEstadoISSQN.SelectedIndex,
                    cbCidadeISSQN.SelectedIndex, txtValDeducoes.Text, txtOutrasRetencoes.Text, txtDescCond.Text, txtDescInc.Text, cbISSRetido.SelectedIndex, txtValorRetido.Text));
            // Message 23 keeps the recipient exactly as typed, and message 24 the screen options,
            // so both can be restored later.
            cmds.Add(Mensagem(23, txtRazaoDestinatario.Text, txtCEPDestinatario.Text, txtEnderecoDestinatario.Text, txtNumeroDestinatario.Text, txtComplementoDestinatario.Text,
                txtBairroDestinatario.Text, cbPaisDestinatario.Text, cbUFDestinatario.Text, cbCidadeDestinatario.Text, cbTipoEndereco.Text, txtIEDest.Text,
                txtInscricaoMunicipal.Text, txtSuframa.Text, txtEmailEnvio.Text));
            cmds.Add(Mensagem(24, modelo_banco_dados, cbFinalidade.SelectedIndex, cbDestinoOperacao.SelectedIndex, cbPresencaConsumidor.SelectedIndex, cbDataSaida.SelectedIndex,
                ckGerarFinanceiro.Checked, ckCalculosManuais.Checked));

            // The order's cash installments and the order itself are tied to the note, so the
            // order is later found with this note.
            cmds.Add(Comando("UPDATE caixa_movimento SET nota = @nota, modelo_nota = @modelo WHERE empresa_id = @empresa AND pedido = @pedido AND uso = 1", nota));
            cmds.Add(Comando("UPDATE pedido SET possui_nota = true, em_uso = false WHERE empresa_id = @empresa AND pedido = @pedido AND uso = 1", nota));
            // Receivables are generated only when requested and the order was not settled through
            // the cash register. Existing titles of the order are marked false before the new ones
            // are inserted from dtFinanceiro.
            if (gerou_financeiro && !Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
            {
                cmds.Add(Comando("UPDATE titulos SET situacao = false WHERE empresa_id = @empresa AND pedido = @pedido", nota));
                foreach (DataRow r in dtFinanceiro.Rows)
                    cmds.Add(Comando("INSERT INTO titulos(empresa_id, pedido, nota, uso, modelo_nota, parcela, vencimento, valor, situacao) VALUES(@empresa, @pedido, @nota, @uso, @modelo, @parcela, @vencimento, @valor, true)",
                        new Dictionary<string, object> { { "empresa", Empresa }, { "pedido", pedido }, { "nota", numero_nota }, { "uso", def_uso_nota }, { "modelo", def_modelo_nota },
                            { "parcela", Convert.ToInt32(Numero(r["parcela"])) }, { "vencimento", r["vencimento"] }, { "valor", Numero(r["valor"]) } }));
            }
            // NF-e and NFC-e store the unprotocolled XML; an earlier row with the same status is
            // replaced, so only one remains.
            if (def_modelo_nota != 22 && File.Exists(caminho_xml))
            {
                nota["xml"] = File.ReadAllText(caminho_xml);
                cmds.Add(Comando("DELETE FROM atividade_economica WHERE empresa_id = @empresa AND nota = @nota AND modelo_nota = @modelo AND situacao = 27", nota));
                cmds.Add(Comando("INSERT INTO atividade_economica(empresa_id, nota, xml, situacao, email, cliente_id, data_emissao, total, pedido, uso, modelo_nota) " +
                    " VALUES(@empresa, @nota, @xml, 27, false, @cliente, @data_emissao, @total, @pedido, @uso, @modelo)", nota));
            }
            // A result of zero means nothing was saved, and the exception leaves nota_salva_ok
            // false for the completion handler.
            if (ConsultaSQL.RetornaUpdate(cmds) == 0)
                throw new Exception("Não foi possível gravar a nota " + numero_nota + "!");
            nota_salva_ok = true;
        }

        // CF-e ao SAT: emitido, guarda o cupom (enviados) e a relação pedido|número|chave, para recuperar se a gravação falhar
        string EnviaSAT()
        {
            // An empty model code becomes 0 through the "0" prefix.
            ComunicacaoSAT sat = new ComunicacaoSAT(Convert.ToInt32("0" + ConfigSAT.modelo_sat), ConfigSAT.codigo_ativacao);
            // The response is split on '|'. It needs at least nine fields and the expected code in
            // the second field; any other result returns fields 1 to 3 as the message.
            string[] retorno = sat.EnviarDadosVenda(File.ReadAllText(caminho_xml)).Split('|');
            if (retorno.Length < 9 || retorno[1] != "06000")
                return "CF-e não emitido pelo SAT: " + string.Join(" ", retorno.Skip(1).Take(3));
            // Field 6 is the Base64 coupon and field 8 its key. The key must have at least 37
            // characters: nine from offset 22 become serie_sat, and six from offset 31 the note
            // number.
            xml_gerado_Sat = utilitarios.Base64Decode(retorno[6]);
            chave_acesso = retorno[8].Replace("CFe", "");
            serie_sat = chave_acesso.Substring(22, 9);
            numero_nota = Convert.ToInt32(chave_acesso.Substring(31, 6));
            MontaNFe.chave_acesso = chave_acesso;
            // The coupon is saved without a BOM in a folder named after the emission year and
            // month.
            string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nt_04_00.enviados_cfe, data_emissao.ToString("yyyyMM"));
            Directory.CreateDirectory(pasta);
            File.WriteAllText(Path.Combine(pasta, retorno[8] + ".xml"), xml_gerado_Sat, new UTF8Encoding(false));
            string relacao = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nt_04_00.envio_cfe, "relacao");
            Directory.CreateDirectory(relacao);
            // The relation file holds order|number|key, so a coupon already issued can be linked
            // back to the order when the save fails.
            File.WriteAllText(Path.Combine(relacao, dtPedido.Rows[0]["pedido"] + "_relacao.txt"), dtPedido.Rows[0]["pedido"] + "|" + numero_nota + "|" + retorno[8]);
            return "";
        }

        private void bgGeraNota_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and reports only through resultado_envio, which the completion
            // handler shows.
            resultado_envio = "";
            try
            {
                // a montagem final do XML acusou erro: nada é gravado nem enviado
                if (dtErrosXML.Rows.Count > 0 || !File.Exists(caminho_xml))
                {
                    // Refused documents are neither saved nor sent; the user gets the error list
                    // joined by line breaks.
                    resultado_envio = string.Join("\n", dtErrosXML.Rows.Cast<DataRow>().Select(r => r["descricao"].ToString()));
                    return;
                }
                if (def_modelo_nota == 22)
                {
                    // For CF-e the SAT is called before saving, because the number and series come
                    // from the returned key.
                    resultado_envio = EnviaSAT();
                    if (resultado_envio != "")
                        return;
                    SalvarDados();
                    // The relation file is removed only after a successful save, so it remains
                    // whenever SalvarDados throws.
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nt_04_00.envio_cfe, "relacao", dtPedido.Rows[0]["pedido"] + "_relacao.txt"));
                    resultado_envio = "CF-e " + numero_nota + " emitido pelo SAT!";
                    return;
                }
                // NF-e and NFC-e are saved before sending, so a refusal still leaves the note
                // stored with its XML.
                SalvarDados();
                MontaNFe.chave_acesso = chave_acesso;
                MontaNFe.nota_gerando = numero_nota;
                nota_enviada_ok = MontaNFe.EnviarNotaSefaz();
                // The protocol and refusal reason are reread from the note row by key after the
                // send.
                DataTable situacao = ConsultaSQL.RetornaDataSet("SELECT protocolo_nfe, motivo_erro_retorno_nfe FROM nota WHERE empresa_id = @empresa AND nfe_chave_acesso = @chave",
                    new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("chave", chave_acesso)).Tables[0];
                protocolo = situacao.Rows.Count > 0 ? situacao.Rows[0]["protocolo_nfe"].ToString() : "";
                resultado_envio = nota_enviada_ok ? cbModelo.Text + " " + numero_nota + " autorizada! Protocolo: " + protocolo
                    : cbModelo.Text + " " + numero_nota + " gravada e não autorizada: " + (situacao.Rows.Count > 0 ? situacao.Rows[0]["motivo_erro_retorno_nfe"].ToString() : "");
            }
            catch (Exception ex)
            {
                // Any exception is logged and its message shown; nota_salva_ok shows whether the
                // save had already finished.
                sqlPadrao.relata_erros(Name, ex.Message, "bgGeraNota_DoWork()", ex.StackTrace);
                resultado_envio = ex.Message;
            }
        }

        private void bgGeraNota_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the form disabled for the run and closes the progress form even if it is
            // already gone.
            Enabled = true;
            gerando_documento = false;
            bool salva = nota_salva_ok;
            try { nt_02_10_geraNota.Close(); } catch { }
            if (salva)
            {
                // recarrega pelo modelo emitido (o pedido passou a ter esta nota no caixa)
                cbModeloPesquisa.SelectedIndex = cbModelo.SelectedIndex;
                // After a save, the search model follows the emitted model and the order is
                // reloaded by its number, so the screen shows the saved note.
                EstornoConcluido();
                CarregarPedidoCompleto(0, "");
            }
            // The icon is Information only when the data was saved, so a CF-e issued by the SAT
            // but not saved shows as an error.
            MessageBox.Show(resultado_envio, "Atenção!", MessageBoxButtons.OK, salva ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        // veículo, reboques, volumes e lacres do transporte
        private void btnVolumeVeic_Click(object sender, EventArgs e)
        {
            // Opens as a modal dialog, so editing stops until it closes.
            new Nt_02_10("tabVeicTransporte", "VEÍCULO E VOLUMES DO TRANSPORTE", null).ShowDialog();
        }

        // situação da nota no SEFAZ pela chave; a autorização que faltava é registrada
        private void btnChave_Click(object sender, EventArgs e)
        {
            // CF-e and documents without a key cannot be queried here.
            if (string.IsNullOrEmpty(chave_acesso) || def_modelo_nota == 22)
                return;
            MontaNFe.chave_acesso = chave_acesso;
            MontaNFe.ColocaConfigClassNota();
            nfe = new nota_eletronica(MontaNFe.versao_xml) { oCertificado = MontaNFe.pega_certificado(), vAmbiente = Configuracoes.Ambiente_nota };
            // The UF code comes from the issuer's state, and an empty code becomes 0 through the
            // "0" prefix.
            nfe.vUF = Convert.ToInt32("0" + monta_nfe.CodigoUF(drEmitente[0]["estado"].ToString()));
            nfe.Consulta(chave_acesso);
            // With no response, nothing is shown.
            if (string.IsNullOrEmpty(nfe.vStrXmlRetorno))
                return;
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(nfe.vStrXmlRetorno));
            // When infProt reports cStat 100 and no protocol is recorded yet, MontaNFe adds the
            // protocol to the note.
            if (ds.Tables.Contains("infProt") && ds.Tables["infProt"].Rows[0]["cStat"].ToString() == "100" && string.IsNullOrEmpty(protocolo))
                MontaNFe.VerificaProtocolaXMLNFCe(ds);
            // Shows the reason from infProt when present; otherwise from the first table of the
            // response.
            MessageBox.Show(ds.Tables[ds.Tables.Contains("infProt") ? "infProt" : ds.Tables[0].TableName].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
