/*
 * UI tests for the Md_01_00 MDF-e screen, driven through the main window's menu against a real
 * database. Each test stores a configuration row with Configura, opens the screen with AbreTela,
 * fills it with Preenche and then works the toolbar or invokes handlers by name through
 * reflection. Responde runs each action while a timer answers any message box, InputBox or
 * Ge_63_00 search it opens, and it collects the message texts. The test then checks status labels,
 * the screen's DataTables and the nota_calculos rows, read through Manifesto. The constructor
 * deletes the manifest and configuration rows first, so tests do not depend on one another's saved
 * data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// MDF-e (Md_01_00) aberto pelo menu da janela principal, em homologação como a verificação de
    /// contrato (empresa_clientes.contratado = false) deixa; os serviços do SEFAZ são os do servidor
    /// substituto.
    /// </summary>
    public class Md_01_00Tests
    {
        /// <summary>
        /// Default configuration XML that Configura stores.
        /// ConfiguracaoComOrientacaoVaziaCarregaOsDemaisCampos builds its variant by replacing the
        /// exact text "&lt;orientacao&gt;1 &lt;/orientacao&gt;", trailing space included, so that
        /// element has to keep this exact form.
        /// </summary>
        const string configuracao = "<?xml version=\"1.0\" encoding=\"utf-16\"?><configuracoes><parametros><versao>2</versao><ambiente>2</ambiente>" +
            "<tipo_emit>2 - Transportador de carga própria</tipo_emit><serie>1</serie><cbModalConfig>Rodoviário</cbModalConfig>" +
            "<condutor_padrao>52998224725 - JOAO DA SILVA</condutor_padrao><cod_interno_padrao>7</cod_interno_padrao><placa_padrao>ABC1234</placa_padrao>" +
            "<tara_padrao>5000</tara_padrao><capkg_padrao>15000</capkg_padrao><capm3_padrao>50</capm3_padrao><orientacao>1 </orientacao>" +
            "<emailContador></emailContador><tpTransp>0 - Nenhum</tpTransp><apoliceSeguro></apoliceSeguro><RNTRCPadrao>12345678</RNTRCPadrao>" +
            "<ImprimeQRCode>True</ImprimeQRCode></parametros></configuracoes>";

        /// <summary>
        /// xUnit creates a new instance for each test, so this cleanup runs before every test. It
        /// removes all tipo_nota 12 rows, which are where Manifesto reads saved manifests, and the
        /// tipo 11 / numero 51 row that Configura inserts. Because of this,
        /// ConfiguracaoSalvaELidaDeVolta, which never calls Configura, starts with no configuration
        /// at all.
        /// </summary>
        public Md_01_00Tests()
        {
            // a numeração (parâmetro 1) segue de um teste para outro, como segue no servidor substituto
            Banco.Executa("DELETE FROM nota_calculos WHERE empresa_id = 1 AND (tipo_nota = 12 OR (tipo_nota = 11 AND numero = 51))");
        }

        static void Configura(string xml = configuracao)
        {
            Banco.Executa("INSERT INTO nota_calculos(empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) VALUES (1, 11, 'CONFIG_MDFE', true, 0, 51, true, @p0)", xml);
        }

        static void Evento(object tela, string metodo, EventArgs e, object remetente = null)
        {
            // Looks the handler up by name, public or not, and calls it with the usual (sender,
            // EventArgs) pair. The sender falls back to the screen, and callers pass a grid when
            // the handler must tell grids apart. A wrong name makes GetMethod return null, and the
            // Invoke then throws NullReferenceException.
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, new object[] { remetente ?? tela, e });
        }

        // o clique no botão (os das abas não visíveis não aceitam PerformClick)
        static void Clica(object tela, string botao) { Evento(tela, botao + "_Click", EventArgs.Empty); }

        /// <summary>
        /// Toolbar buttons are found by field name through Campo and clicked with PerformClick,
        /// which raises their Click event whether or not focus moves.
        /// </summary>
        static void ClicaBarra(object tela, string botao) { Campo<ToolStripButton>(tela, botao).PerformClick(); }

        // Faz a ação respondendo às perguntas (Sim ou Não), fechando os avisos, digitando `texto` na caixa de
        // entrada (InputBox) e escolhendo `cadastro` (pelo nome) na pesquisa Ge_63_00; devolve o texto de cada
        // caixa de mensagem.
        static List<string> Responde(Action acao, bool sim = true, string texto = null, string cadastro = null)
        {
            // Filled by the timer with "title: text" for each message box seen, in the order the
            // boxes appear.
            List<string> vistas = new List<string>();
            // This is a Windows Forms timer, so Tick runs on the UI thread. It also runs inside
            // the message loop of any modal dialog that acao opens, which is how a blocking
            // ShowDialog gets answered while acao is still waiting on it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied into a list first, because clicking a button can close
                // a form and change the underlying collection.
                foreach (Form f in Tela.FormsAbertas().ToList())
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        // The message text is read from the private msgbox_text field. If that
                        // field is missing, the null-conditional leaves only the title followed by
                        // ": ".
                        vistas.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        // Captions are matched in both English and Portuguese. When no button
                        // matches, as with an OK-only notice, the box is simply closed.
                        Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == (sim ? "Yes" : "No") || x.Text == (sim ? "Sim" : "Não"));
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    else if (f.Modal && f is Mestre.classes.InputBox)
                    {
                        // Every InputBox gets the same texto. In SegundoAbertoDaMesmaPlaca, this
                        // is how the cancellation justification is typed.
                        Campo<TextBox>(f, "txtValor").Text = texto;
                        Campo<Button>(f, "btnOK").PerformClick();
                    }
                    else if (f.Modal && f is padrao.Ge_63_00 && cadastro != null && f.Visible)
                    {
                        // The search form is handled only once it is visible and only when a
                        // cadastro name was given; otherwise it stays open.
                        DataGridView g = Campo<DataGridView>(f, "grid31");
                        // Rows are compared by their bound "nome" column with an exact string
                        // match.
                        DataGridViewRow linha = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((DataRowView)r.DataBoundItem)["nome"].ToString() == cadastro);
                        // If the row is not loaded yet, this form is skipped for now and the
                        // search is tried again on the next tick, 50 ms later.
                        if (linha == null) continue;
                        // CurrentCell has to be a visible cell (Windows Forms throws on a hidden
                        // one), so the first visible cell of the row is used.
                        g.CurrentCell = linha.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Campo<Button>(f, "btnSelecionar").PerformClick();
                    }
            };
            timer.Start();
            // Tela.Eventos runs before the timer stops, so dialogs that come up while pending
            // messages are processed are still answered.
            try { acao(); Tela.Eventos(); }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        static Md_01_00 AbreTela(List<string> mensagens = null)
        {
            // Reuses the static main window while it is still alive. A disposed one is replaced
            // with a new Ge_00_00.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Single throws if the menu has no item with exactly this caption, or more than one.
            // Any messages shown while the screen opens go through Responde.
            List<string> vistas = Responde(() => janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Manifesto eletrônico (MDF-e)").PerformClick());
            if (mensagens != null) mensagens.AddRange(vistas);
            // Returns the last Md_01_00 in MdiChildren. ConfiguracaoSalvaELidaDeVolta opens the
            // screen a second time and depends on getting that screen back here.
            return (Md_01_00)janela.MdiChildren.Last(f => f is Md_01_00);
        }

        static void Valida(Md_01_00 tela)
        {
            // Runs the validation handler directly with a new CancelEventArgs and ignores its
            // Cancel value. The tests read the outcome from dtErrosXML and from whether the
            // toolbar buttons are enabled.
            tela.ChamandoValidacao_Validating(tela, new CancelEventArgs());
            Tela.Eventos();
        }

        // Município de descarga de um documento pelo seletor de cidades (coluna de município da grade).
        static void EscolheCidade(Md_01_00 tela, DataGridView grade, string coluna, int linha, string cidade)
        {
            // The cell is made current before the click is raised, and the grid is passed as
            // sender. The same gridLocCarr_CellClick handler serves gridNFe and gridReboques in
            // these tests.
            grade.CurrentCell = grade.Rows[linha].Cells[coluna];
            Evento(tela, "gridLocCarr_CellClick", new DataGridViewCellEventArgs(grade.Columns[coluna].Index, linha), grade);
            DataGridView cidades = tela.gridCidadeEstado;
            // The city must match the cell text exactly. Single throws if no row in the city list
            // matches, or if more than one does.
            DataGridViewRow r = cidades.Rows.Cast<DataGridViewRow>().Single(x => x.Cells["dataGridViewTextBoxColumn70"].Value.ToString() == cidade);
            cidades.CurrentCell = r.Cells[1];
            // Clicking column 1 of the chosen city writes it back into the document row. Moving
            // CurrentCell also commits the note number that Preenche left in edit mode.
            Evento(tela, "gridCidadeEstado_CellClick", new DataGridViewCellEventArgs(1, r.Index), cidades);
        }

        // MDF-e rodoviário de São Paulo para Belo Horizonte e Uberlândia (MG): condutor padrão, um reboque,
        // as NF-e 1001 e 1002 digitadas pelo número.
        static void Preenche(Md_01_00 tela, string placa = "ABC1234", int[] notas = null)
        {
            // The whole fill runs inside Responde, so any question it raises is answered Yes and
            // the messages are thrown away.
            Responde(() =>
            {
                tela.cbTipoEmitente.SelectedIndex = 1;
                // a aba NF-e, como o usuário a escolhe (no Mono a página que herda a posição da aba
                // removida só aparece quando escolhida)
                TabControl documentos = Campo<TabControl>(tela, "tabDocumentos");
                documentos.SelectedIndex = 1;
                documentos.SelectedTab = Campo<TabPage>(tela, "tabNF");
                // Lets the tab-change handlers run before the NF-e buttons are used.
                Tela.Eventos();
                Clica(tela, "btnAddLocPercurso");
                tela.cbUFDesc.Text = "MG";
                foreach (string cidade in new[] { "Belo Horizonte", "Uberlândia" })
                {
                    // Clicking the city box loads the cities of the UF typed just before, so the
                    // UF has to be set before the Click and the city text after it.
                    Evento(tela, "cbCidadeDesc_Click", EventArgs.Empty);
                    tela.cbCidadeDesc.Text = cidade;
                    Clica(tela, "btnAddLocDesc");
                }
                tela.cbUFEncerramento.Text = "MG";
                Evento(tela, "cbCidadeEncerramento_Click", EventArgs.Empty);
                tela.cbCidadeEncerramento.Text = "Uberlândia";
                tela.txtPlacaRodo.Text = placa;
                Clica(tela, "btnAddReboque");
                // The trailer is filled through its DataRow, not through the grid. Only the first
                // row exists here, because btnAddReboque was clicked once.
                DataRow reboque = tela.dtReboque.Rows[0];
                reboque["placa"] = "XYZ9876";
                reboque["tara"] = 4000;
                reboque["capKG"] = 20000;
                reboque["capM3"] = 60;
                int i = 0;
                // With notas null, the default notes 1001 and 1002 are used. An empty array adds
                // no NF-e at all, which is the "documentos fiscais" case in
                // ValidacaoRecusaEBloqueiaEnvio.
                foreach (int nota in notas ?? new[] { 1001, 1002 })
                {
                    Clica(tela, "btnAddNF");
                    Tela.Eventos();
                    // o número digitado na grade; passar à coluna do município (o Tab) o confirma
                    tela.gridNFe.CurrentCell = tela.gridNFe.Rows[i].Cells["nNota"];
                    // BeginEdit(true) creates the editing control, and the number typed into it is
                    // committed only when EscolheCidade moves the current cell.
                    tela.gridNFe.BeginEdit(true);
                    tela.gridNFe.EditingControl.Text = nota.ToString();
                    // The first note unloads in Belo Horizonte and every later one in Uberlândia,
                    // matching the two unloading cities added above.
                    EscolheCidade(tela, tela.gridNFe, "colCidadeNFe", i, i == 0 ? "Belo Horizonte" : "Uberlândia");
                    i++;
                }
                // Values use a comma decimal separator. ValorEPesoDaNFeVoltamAoRecarregar shows
                // that after a reload the grid holds each note's own total and weight, not these
                // figures.
                tela.txtTotalValMerc.Text = "4000,00";
                tela.txtPesoBruto.Text = "430,50";
                // Validation runs last, once every field is set. On a valid fill, dtErrosXML stays
                // empty and Salvar is enabled.
                Valida(tela);
            });
        }

        [Fact]
        public void AbreTravadoEmHomologacao()
        {
            // Once the configuration exists, the screen opens with the homologation option checked
            // and both environment options disabled, so the user cannot change the environment.
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Assert.True(tela.rbHomo.Checked);
                Assert.False(tela.rbProd.Enabled);
                Assert.False(tela.rbHomo.Enabled);
                Assert.Equal("GERAR MDF-e(Homologação)", tela.label_Controles.Text);
            });
        }

        [Fact]
        public void StatusDoServicoPeloIconeDoSefaz()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                // The status is shown in a message box, so the handler is run through Responde to
                // capture its text.
                List<string> msgs = Responde(() => Evento(tela, "imgStatusSefaz_Click", EventArgs.Empty));
                Assert.Contains(msgs, m => m.Contains("Servidor Normal.: servico em operacao"));
            });
        }

        [Fact]
        public void SalvoFechadoEEstornadoVoltaAEditar()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                // o número digitado na grade de NF-e se confirma sem erro (no Mono a validação reentrante estourava a pilha)
                List<Exception> erros = new List<Exception>();
                // Subscribed before Preenche, so any exception raised while the grid commits the
                // typed note number is collected here and not shown as a dialog.
                tela.gridNFe.DataError += (s, e) => erros.Add(e.Exception);
                Preenche(tela);
                Assert.Empty(erros);
                Assert.Empty(tela.dtErrosXML.Rows);
                List<string> msgs = Responde(() => ClicaBarra(tela, "tbrSalvarMDFe"));
                Assert.Contains(msgs, m => m.Contains("MDFe salvo com sucesso!"));
                // numero_mdfe is only read after saving. It is the number that Manifesto uses to
                // find the saved row.
                int numero = tela.numero_mdfe;
                DataRow mdfe = Manifesto(numero);
                // Save writes percentual 1, and the status label reads "Fechado". Further down,
                // estorno changes it to 0 and "Estornado" and enables Salvar again, while the two
                // NF-e rows stay on screen.
                Assert.Equal(1, Convert.ToInt32(mdfe["percentual"]));
                Assert.Contains("<placa>ABC1234</placa>", mdfe["descricao"].ToString());
                Assert.Equal("Fechado", Campo<Label>(tela, "lblStatusMDFe").Text);
                Assert.False(Campo<ToolStripButton>(tela, "tbrSalvarMDFe").Enabled);

                msgs = Responde(() => ClicaBarra(tela, "tbrEstornarMDFe"));
                Assert.Contains(msgs, m => m.Contains("MDFe estornado com sucesso!"));
                Assert.Equal(0, Convert.ToInt32(Manifesto(numero)["percentual"]));
                Assert.Equal("Estornado", Campo<Label>(tela, "lblStatusMDFe").Text);
                Assert.True(Campo<ToolStripButton>(tela, "tbrSalvarMDFe").Enabled);
                Assert.Equal(2, tela.dtNF.Rows.Count);
            });
        }

        [Fact]
        public void ValorEPesoDaNFeVoltamAoRecarregar()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                // salvar recarrega o MDF-e pelo número; a NF-e 1001 tem total 1500,00 e peso bruto 120,500
                Responde(() => ClicaBarra(tela, "tbrSalvarMDFe"));
                Assert.Equal(2, tela.gridNFe.Rows.Count);
                // Assert.Equal compares the boxed values with Equals, so this passes only if the
                // cell holds a double. A decimal 1500 would fail.
                Assert.Equal(1500.0, tela.gridNFe.Rows[0].Cells["vNF"].Value);
                Assert.Equal(120.5, tela.gridNFe.Rows[0].Cells["peso"].Value);
            });
        }

        [Theory]
        [InlineData("AB12345", new[] { 1001, 1002 }, "Placa do veículo de tração inválida! Informe 3 letras e 4 números.")]
        [InlineData("ABC1234", new int[0], "Obrigatório informar documentos fiscais(NF-e, CT-e, MDF-e)!")]
        public void ValidacaoRecusaEBloqueiaEnvio(string placa, int[] notas, string erro)
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela, placa, notas);
                // The sequence comparison requires exactly one validation error and that it be the
                // expected one, not merely that it appears among others.
                Assert.Equal(new[] { erro }, tela.dtErrosXML.Rows.Cast<DataRow>().Select(r => r["descricao"].ToString()));
                Assert.False(Campo<ToolStripButton>(tela, "tbrEnviarMDFe").Enabled);
                Assert.False(Campo<ToolStripButton>(tela, "tbrSalvarMDFe").Enabled);
            });
        }

        [Fact]
        public void PlacaInvalidaDigitadaAntesDeSalvarNaoGravaNemAvisaSucesso()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                Assert.True(Campo<ToolStripButton>(tela, "tbrSalvarMDFe").Enabled);
                // a placa trocada e o Salvar da barra clicado em seguida (o botão da barra não tira o foco da caixa)
                tela.txtPlacaRodo.Text = "AB12345";
                List<string> msgs = Responde(() => ClicaBarra(tela, "tbrSalvarMDFe"));
                Assert.DoesNotContain(msgs, m => m.Contains("MDFe salvo com sucesso!"));
                Assert.Empty(Banco.Consulta("SELECT numero FROM nota_calculos WHERE empresa_id = 1 AND tipo_nota = 12").Rows);
                Assert.Contains("Placa do veículo de tração inválida! Informe 3 letras e 4 números.", tela.dtErrosXML.Rows.Cast<DataRow>().Select(r => r["descricao"].ToString()));
            });
        }

        [Fact]
        public void ConfiguracaoSalvaELidaDeVolta()
        {
            Tela.Roda(() =>
            {
                Md_01_00 tela = AbreTela();
                // With no configuration row, the tab holding the MDF-e itself is left out, and
                // only the configuration fields can be used.
                Assert.False(tela.tabMae.TabPages.Contains(tela.tabMDFe));
                tela.txtSerieConfig.Text = "2";
                tela.cbTipoEmitConfig.SelectedIndex = 1;
                tela.txtPlacaPadrao.Text = "DEF5678";
                tela.txtTaraPadrao.Text = "6000";
                tela.txtRNTRCPadrao.Text = "87654321";
                tela.txtApoliceSeguro.Text = "APOL-123";
                tela.cbOrientacao.SelectedIndex = 1;
                tela.ckQRCode.Checked = true;
                List<string> msgs = Responde(() => Clica(tela, "btnSalvaConfig"));
                Assert.Contains(msgs, m => m.Contains("Configurações da MDFe salvas com sucesso!"));
                // After saving the configuration, the screen closes or hides itself, so the test
                // accepts either state.
                Assert.True(tela.IsDisposed || !tela.Visible);
                Assert.Contains("<placa_padrao>DEF5678</placa_padrao>", Banco.Consulta("SELECT descricao FROM nota_calculos WHERE empresa_id = 1 AND tipo_nota = 11 AND numero = 51").Rows[0][0].ToString());

                // On reopening, the saved defaults fill the MDF-e fields: the series goes to
                // txtSerie, the plate, tare and RNTRC go to the road fields, and the policy number
                // goes to both policy boxes.
                tela = AbreTela();
                Assert.True(tela.tabMae.TabPages.Contains(tela.tabMDFe));
                Assert.Equal("2", tela.txtSerie.Text);
                Assert.Equal(1, tela.cbTipoEmitente.SelectedIndex);
                Assert.Equal("DEF5678", tela.txtPlacaRodo.Text);
                Assert.Equal("6000", tela.txtTaraRodo.Text);
                Assert.Equal("87654321", tela.txtRNTCRodo.Text);
                Assert.Equal("APOL-123", tela.txtApoliceSeguro.Text);
                Assert.Equal("APOL-123", tela.txtApoliceSeg.Text);
                Assert.Equal(1, tela.cbOrientacao.SelectedIndex);
                Assert.True(tela.ckQRCode.Checked);
            });
        }

        [Fact]
        public void ConfiguracaoComOrientacaoVaziaCarregaOsDemaisCampos()
        {
            Tela.Roda(() =>
            {
                Configura(configuracao.Replace("<orientacao>1 </orientacao>", "<orientacao></orientacao>"));
                Md_01_00 tela = AbreTela();
                // RNTRCPadrao and ImprimeQRCode both come after the empty orientacao element in
                // the XML, so these checks show that reading continues past it.
                Assert.Equal("12345678", tela.txtRNTRCPadrao.Text);
                Assert.True(tela.ckQRCode.Checked);
            });
        }

        [Fact]
        public void MunicipioDeDescarregamentoComApostrofo()
        {
            // Adds the city only when its code is not there yet. The doubled quote is SQL escaping
            // for the apostrophe.
            Banco.Executa("INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) SELECT 13, 'Olhos-d''Água', 3145455 WHERE NOT EXISTS (SELECT 1 FROM cidades WHERE codigo_municipio = 3145455)");
            try
            {
                Tela.Roda(() =>
                {
                    Configura();
                    Md_01_00 tela = AbreTela();
                    Responde(() =>
                    {
                        tela.cbUFDesc.Text = "MG";
                        Evento(tela, "cbCidadeDesc_Click", EventArgs.Empty);
                        tela.cbCidadeDesc.Text = "Olhos-d'Água";
                        Clica(tela, "btnAddLocDesc");
                    });
                    // The municipality code is looked up by a city name that contains an
                    // apostrophe, and the row must carry the code that was inserted above.
                    Assert.Equal("3145455", tela.dtLocDesc.Rows.Cast<DataRow>().Single(r => r["cidade"].ToString() == "Olhos-d'Água")["codigo_municipio"].ToString());
                });
            }
            finally { Banco.Executa("DELETE FROM cidades WHERE codigo_municipio = 3145455"); }
        }

        static DataRow Manifesto(int numero)
        {
            // Rows[0] throws IndexOutOfRangeException when no manifest with this number was saved.
            return Banco.Consulta("SELECT numero, percentual, nome_calculo, descricao FROM nota_calculos WHERE empresa_id = 1 AND tipo_nota = 12 AND numero = @p0", numero).Rows[0];
        }

        static void Carrega(Md_01_00 tela, int numero)
        {
            tela.txtMDFe.Text = numero.ToString();
            // Loads a saved manifest the way a user does, by typing its number and pressing Enter.
            // The PreviewKeyDown handler is called directly, with the text box as sender.
            tela.txtMDFe_PreviewKeyDown(tela.txtMDFe, new PreviewKeyDownEventArgs(Keys.Enter));
            Tela.Eventos();
        }

        [Fact]
        public void NomeCalculoComMenosCamposCarregaOQueTem()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                Responde(() => ClicaBarra(tela, "tbrSalvarMDFe"));
                int numero = tela.numero_mdfe;
                // gravado só até o recibo (quatro partes)
                Banco.Executa("UPDATE nota_calculos SET nome_calculo = '01/01/2026 10:00:00|MG|Uberlândia|351000000000123' WHERE empresa_id = 1 AND tipo_nota = 12 AND numero = @p0", numero);
                Carrega(tela, numero);
                Assert.Equal("MG", tela.cbUFEncerramento.Text);
                Assert.Equal("Uberlândia", tela.cbCidadeEncerramento.Text);
                Assert.Equal("351000000000123", tela.recibo_mdfe);
                Assert.Equal("", tela.justificativa_cancelamento);
            });
        }

        [Fact]
        public void CondutorPodeSerProprietarioDoReboqueMasNaoDeDoisReboques()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                DataGridView reboques = Campo<DataGridView>(tela, "gridReboques");
                List<string> msgs = new List<string>();
                // Each pass adds a trailer and opens the owner search on its own row, picking the
                // same person both times.
                for (int i = 0; i < 2; i++)
                {
                    Clica(tela, "btnAddReboque");
                    reboques.CurrentCell = reboques.Rows[i].Cells["colCNPJReb"];
                    // a lupa do proprietário (coluna 9) e o condutor padrão JOAO DA SILVA escolhido
                    msgs.AddRange(Responde(() => Evento(tela, "gridLocCarr_CellClick", new DataGridViewCellEventArgs(9, i), reboques), true, null, "JOAO DA SILVA"));
                }
                // The first trailer takes the driver's CPF. The second stays DBNull, and exactly
                // one "já existe" message is shown.
                Assert.Equal("52998224725", tela.dtReboque.Rows[0]["CNPJ"]);
                Assert.Equal(DBNull.Value, tela.dtReboque.Rows[1]["CNPJ"]);
                Assert.Equal(1, msgs.Count(m => m.Contains("já existe")));
            });
        }

        [Fact]
        public void ReboquesSegurosContratantesPagamentosEProprietarioVoltamAoRecarregar()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                // a tração de JOAO DA SILVA (CPF) e o segundo reboque de uma empresa (CNPJ)
                tela.ckProp.Checked = false;
                Responde(() => Evento(tela, "ckProp_Click", EventArgs.Empty), true, null, "JOAO DA SILVA");
                tela.txtRNTCOutroProp.Text = "87654321";
                tela.dtReboque.Rows[0]["cInt"] = "R1";
                Clica(tela, "btnAddReboque");
                // ItemArray fills columns by position, so these 14 values have to follow the
                // column order of dtReboque.
                tela.dtReboque.Rows[1].ItemArray = new object[] { "R2", "QWE4567", 3000, 18000, 45, "02 = Fechada/Baú", "MG", false, "11444777000161", "11223344", "TRANSPORTADORA PROPRIETARIA LTDA", "244555666777", "SP", "1 - TAC-Independente" };
                // seguros, contratantes, CIOT e pagamentos: um de CNPJ e outro de CPF
                Clica(tela, "btnAddSeguro");
                Clica(tela, "btnAddSeguro");
                tela.dtSeguroCarga.Rows[0].ItemArray = new object[] { "1-Emitente do MDF-e", "11222333000181", "11111111000191", "SEGURADORA UM" };
                tela.dtSeguroCarga.Rows[1].ItemArray = new object[] { "2-Responsável pela contratação do serviço de transporte (contratante)", "52998224725", "22222222000191", "SEGURADORA DOIS" };
                Clica(tela, "btnAddContratante");
                Clica(tela, "btnAddContratante");
                tela.dtContratante.Rows[0]["CNPJ"] = "11444777000161";
                tela.dtContratante.Rows[1]["CNPJ"] = "52998224725";
                Clica(tela, "btnAddCiot");
                Clica(tela, "btnAddCiot");
                tela.dtCiot.Rows[0].ItemArray = new object[] { "123456789012", "11444777000161" };
                tela.dtCiot.Rows[1].ItemArray = new object[] { "210987654321", "52998224725" };
                // os componentes do pagamento sem descrição
                foreach (string doc in new[] { "11444777000161", "52998224725" })
                {
                    Clica(tela, "btnAddInfPag");
                    DataRow pag = tela.dtiInfPag.Rows[tela.dtiInfPag.Rows.Count - 1];
                    pag["cnpj"] = doc;
                    pag["nome"] = "PAGADOR";
                    // Payment components and bank details point to their payment through id_reg,
                    // and the null value is a component with no description.
                    tela.dtComp.Rows.Add("01 - Vale Pedágio", 100, null, pag["id_reg"]);
                    tela.dtInfBanc.Rows.Add("001", "1234", null, pag["id_reg"]);
                }
                // MDF-e vinculados, só o primeiro de reentrega
                tela.dtMDFeDocs.Rows.Add(1, "35240111222333000181580010000000011000000011", "1", "Belo Horizonte/MG");
                tela.dtMDFeDocs.Rows.Add(2, "35240111222333000181580010000000021000000022", "", "Uberlândia/MG");
                Valida(tela);
                Assert.Empty(tela.dtErrosXML.Rows);
                // salvar recarrega o MDF-e pelo número
                Responde(() => ClicaBarra(tela, "tbrSalvarMDFe"));
                // The first trailer comes back with default body type and UF and an empty CNPJ.
                // The second comes back with all the values that were set, including the company
                // CNPJ.
                Assert.Equal(new[] { "R1|20000|60|00 = Não aplicável|SP|", "R2|18000|45|02 = Fechada/Baú|MG|11444777000161" },
                    tela.dtReboque.Rows.Cast<DataRow>().Select(r => r["cInt"] + "|" + r["capKG"] + "|" + r["capM3"] + "|" + r["tpCar"] + "|" + r["UF"] + "|" + r["CNPJ"]));
                Assert.Equal("52998224725", tela.drProprietarioVeicPrincipal["cgc_cic"]);
                // Only the first character of respSeg is compared, so what counts is the code in
                // front of the text.
                Assert.Equal(new[] { "1|11222333000181|SEGURADORA UM|11111111000191", "2|52998224725|SEGURADORA DOIS|22222222000191" },
                    tela.dtSeguroCarga.Rows.Cast<DataRow>().Select(r => r["respSeg"].ToString().Substring(0, 1) + "|" + r["CNPJ"] + "|" + r["xSeg"] + "|" + r["CNPJ_Seguradora"]));
                Assert.Equal(new[] { "11444777000161", "52998224725" }, tela.dtContratante.Rows.Cast<DataRow>().Select(r => r["CNPJ"].ToString()));
                Assert.Equal(new[] { "123456789012|11444777000161", "210987654321|52998224725" }, tela.dtCiot.Rows.Cast<DataRow>().Select(r => r["CIOT"] + "|" + r["CNPJ"]));
                Assert.Equal(new[] { "11444777000161", "52998224725" }, tela.dtiInfPag.Rows.Cast<DataRow>().Select(r => r["cnpj"].ToString()));
                Assert.Equal(new[] { "1", "" }, tela.dtMDFeDocs.Rows.Cast<DataRow>().Select(r => r["indReentrega"].ToString()));

                // um manifesto novo depois de abertas as listas de municípios volta ao município do emitente
                Evento(tela, "cbCidadeDestinatario_Click", EventArgs.Empty);
                Evento(tela, "cbCidadeDesc_Click", EventArgs.Empty);
                Responde(() => ClicaBarra(tela, "tbrNovo"));
                Assert.Equal("SAO PAULO", tela.cbCidadeDestinatario.Text);
                Assert.Equal("SAO PAULO", tela.cbCidadeDesc.Text);
            });
        }

        [Fact]
        public void FerroviarioRecarregadoComTremEVagoes()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                DateTime liberacao = new DateTime(2026, 3, 2, 8, 30, 0);
                Responde(() =>
                {
                    // Index 3 selects the modal shown as "Ferroviário" after the reload.
                    tela.cbModal.SelectedIndex = 3;
                    tela.txtPrefixoTrem.Text = "PX01";
                    tela.dtDataLibTrem.Value = liberacao;
                    tela.txtOrigemTrem.Text = "SPO";
                    tela.txtDestinoTrem.Text = "BHZ";
                    tela.txtQtdVagoes.Text = "2";
                    for (int i = 0; i < 2; i++)
                    {
                        Clica(tela, "btnAddVagoes");
                        // Seven values per wagon, by position in dtVagoes. TU is stored as 5 and
                        // shown after the reload as "5,000".
                        tela.dtVagoes.Rows[i].ItemArray = new object[] { 10, 12, "TV" + i, "001", 1000 + i, i + 1, 5 };
                    }
                    Valida(tela);
                });
                // salvar recarrega: o modal, o trem e cada vagão como gravados (os pesos vão no XML com ponto)
                Responde(() => ClicaBarra(tela, "tbrSalvarMDFe"));
                Assert.Equal("Ferroviário", tela.cbModal.Text);
                Assert.Equal("PX01", tela.txtPrefixoTrem.Text);
                // The train release date and time has to come back exactly, seconds included.
                Assert.Equal(liberacao, tela.dtDataLibTrem.Value);
                Assert.Equal(new[] { "TV0|1000|1|10|12|5,000", "TV1|1001|2|10|12|5,000" },
                    tela.dtVagoes.Rows.Cast<DataRow>().Select(r => r["tpVag"] + "|" + r["nVag"] + "|" + r["nSeq"] + "|" + r["pesoBC"] + "|" + r["pesoR"] + "|" + r["TU"]));
            });
        }

        [Fact]
        public void RodoviarioAutorizadoRecarregadoEncerradoComDamdfe()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                List<string> msgs = Responde(() => ClicaBarra(tela, "tbrEnviarMDFe"));
                Assert.Contains(msgs, m => m.Contains("MDF-e Enviado com sucesso!"));
                int numero = tela.numero_mdfe;
                DataRow mdfe = Manifesto(numero);
                // Sending writes percentual 3 with cStat 100 in the stored XML, and it sets
                // parameter 1 of empresa_parametro to this number.
                Assert.Equal(3, Convert.ToInt32(mdfe["percentual"]));
                Assert.Contains("<cStat>100</cStat>", mdfe["descricao"].ToString());
                Assert.Equal(numero, Convert.ToInt32(Banco.Consulta("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 1").Rows[0][0]));

                // de novo pelo número: documentos, municípios, veículo e condutor do XML guardado
                Responde(() => ClicaBarra(tela, "tbrNovo"));
                Carrega(tela, numero);
                Assert.Equal("Enviado", Campo<Label>(tela, "lblStatusMDFe").Text);
                Assert.Equal(new[] { "35240111222333000181550010000010011079269196", "35240111222333000181550010000010021079348387" },
                    tela.dtNF.Rows.Cast<DataRow>().Select(r => r["chNFe"].ToString()));
                // The cities come back without accents, as they are stored in the XML, so
                // "Uberlandia/MG" is correct here.
                Assert.Equal(new[] { "Belo Horizonte/MG", "Uberlandia/MG" }, tela.dtNF.Rows.Cast<DataRow>().Select(r => r["cidade"].ToString()));
                Assert.Equal(new[] { "SAO PAULO" }, tela.dtLocCarr.Rows.Cast<DataRow>().Select(r => r["cidade"].ToString()));
                Assert.Equal(2, tela.dtLocDesc.Rows.Count);
                Assert.Equal("52998224725", tela.dtCondutor.Rows[0]["CPF"]);
                Assert.Equal("XYZ9876", tela.dtReboque.Rows[0]["placa"]);
                Assert.Equal("ABC1234", tela.txtPlacaRodo.Text);
                Assert.False(string.IsNullOrEmpty(tela.protocolo_mdfe));
                Assert.True(Campo<ToolStripButton>(tela, "tbrEncerrarMDFe").Visible);

                // DAMDFE na aba de impressão
                tela.tabMae.SelectedTab = tela.tabDanfe;
                Tela.Eventos();
                var damdfe = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Campo<CrystalDecisions.Windows.Forms.CrystalReportViewer>(tela, "crPre").ReportSource;
                Assert.IsType<Md_01_20>(damdfe);
                string texto = damdfe.Texto();
                Assert.Contains("protocolo = " + tela.protocolo_mdfe, texto);
                Assert.Contains("ABC1234 / XYZ9876", texto);
                Assert.Contains("NF-e;35240111222333000181550010000010021079348387;Uberlandia/MG", texto);
                Assert.Contains("SEM VALOR FISCAL", texto);
                // The MDF-e tab is selected again before the closure fields are filled.
                tela.tabMae.SelectedTab = tela.tabMDFe;

                // encerramento em Uberlândia
                tela.cbUFEncerramento.Text = "MG";
                Evento(tela, "cbCidadeEncerramento_Click", EventArgs.Empty);
                tela.cbCidadeEncerramento.Text = "Uberlândia";
                msgs = Responde(() => ClicaBarra(tela, "tbrEncerrarMDFe"));
                Assert.Contains(msgs, m => m.Contains("MDF-e encerrado com sucesso!"));
                mdfe = Manifesto(numero);
                // Closure writes percentual 4, adds the UF and city to nome_calculo and saves the
                // event XML under mdfe\encerrados, named by the key.
                Assert.Equal(4, Convert.ToInt32(mdfe["percentual"]));
                Assert.Contains("|MG|Uberlândia|", mdfe["nome_calculo"].ToString());
                Assert.Equal("Encerrado", Campo<Label>(tela, "lblStatusMDFe").Text);
                string chave = tela.chave_mdfe;
                Assert.Contains("<cMun>3170206</cMun>", System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\encerrados\\" + chave + "-110112-procEventoMDFe.xml"));

                // a situação no SEFAZ
                msgs = Responde(() => tela.btnPesquisaSefaz_Click(tela, EventArgs.Empty));
                Assert.Contains(msgs, m => m.Contains("Status: 132 - Encerramento de MDF-e homologado"));
            });
        }

        [Fact]
        public void SegundoAbertoDaMesmaPlacaRecusadoECancelamentoComJustificativa()
        {
            Tela.Roda(() =>
            {
                Configura();
                Md_01_00 tela = AbreTela();
                Preenche(tela);
                Responde(() => ClicaBarra(tela, "tbrEnviarMDFe"));
                int primeiro = tela.numero_mdfe;
                Assert.Equal(3, Convert.ToInt32(Manifesto(primeiro)["percentual"]));

                // outro manifesto da mesma placa e UFs enquanto o primeiro não foi encerrado
                Responde(() => ClicaBarra(tela, "tbrNovo"));
                Preenche(tela, "ABC1234", new[] { 1002 });
                List<string> msgs = Responde(() => ClicaBarra(tela, "tbrEnviarMDFe"));
                int segundo = tela.numero_mdfe;
                // The refusal message names the manifest that is still open, and the second
                // manifest stays saved with percentual 1.
                Assert.Contains(msgs, m => m.Contains("existe MDFE não encerrado para essa placa") && m.Contains("Verificar MDF-e Nº " + primeiro + "."));
                Assert.Equal(1, Convert.ToInt32(Manifesto(segundo)["percentual"]));

                // cancelamento do primeiro: justificativa curta recusada, depois aceita
                Carrega(tela, primeiro);
                // "carga errada" has 12 characters, below the 15-character minimum, so the
                // manifest keeps percentual 3.
                msgs = Responde(() => ClicaBarra(tela, "tbrCancelarMDFe"), true, "carga errada");
                Assert.Contains(msgs, m => m.Contains("A justificativa deve ter no mínimo 15 caracteres!"));
                Assert.Equal(3, Convert.ToInt32(Manifesto(primeiro)["percentual"]));
                msgs = Responde(() => ClicaBarra(tela, "tbrCancelarMDFe"), true, "Carga embarcada em outro veiculo");
                Assert.Contains(msgs, m => m.Contains("MDF-e cancelado com sucesso!"));
                DataRow mdfe = Manifesto(primeiro);
                // Cancellation writes percentual 2 and stores the justification between "|"
                // separators in nome_calculo.
                Assert.Equal(2, Convert.ToInt32(mdfe["percentual"]));
                Assert.Contains("|Carga embarcada em outro veiculo|", mdfe["nome_calculo"].ToString());
                Assert.Equal("Cancelado", Campo<Label>(tela, "lblStatusMDFe").Text);

                // cancelado, o segundo já pode seguir
                Carrega(tela, segundo);
                // With the first manifest cancelled, the second one with the same plate is sent
                // and reaches percentual 3.
                msgs = Responde(() => ClicaBarra(tela, "tbrEnviarMDFe"));
                Assert.Contains(msgs, m => m.Contains("MDF-e Enviado com sucesso!"));
                Assert.Equal(3, Convert.ToInt32(Manifesto(segundo)["percentual"]));
            });
        }
    }
}
