/*
 * Drives the national NFS-e screen end to end from the main window's menu. It fills controls
 * directly and presses toolbar buttons, then checks screen fields, the generated DPS XML, database
 * rows and files written to the sent and PDF folders. Every step that may open a modal window goes
 * through Atende, whose timer answers message boxes with Yes, picks the tomador and the service in
 * their searches, confirms cash opening and collects each message shown. Tests build on the
 * helpers in a fixed order: AbreTela, then Configurada to save a configuration and reopen, then
 * DpsDeDoisServicos to start a DPS of 150,00 plus 80,00. Tests that change settings, payment plans
 * or cities undo those changes in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Mestre;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// NFS-e nacional (Ns_06_00) aberta pelo menu da janela principal, contra o servidor substituto:
    /// configuração, DPS de dois serviços para um tomador de db/dados.sql, gravação, envio, consulta,
    /// DANFS-e, cancelamento, substituição, estorno e as recusas.
    /// </summary>
    public class Ns_06_00Tests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every test and
        /// later row counts see only rows the test itself made.
        /// </summary>
        public Ns_06_00Tests()
        {
            // Rows tagged uso 39 are removed from nota, nota_item, corrente, titulos and
            // centro_custo_m.
            foreach (string tabela in new[] { "nota", "nota_item", "corrente", "titulos", "centro_custo_m" })
                Banco.Executa("DELETE FROM " + tabela + " WHERE uso = 39");
            Banco.Executa("DELETE FROM caixa_movimento WHERE modelo_nota = 39");
            // Types 31 and 32 are cleared so the lookup of the signed XML by numero finds only
            // rows from the current test.
            Banco.Executa("DELETE FROM nota_calculos WHERE tipo_nota IN (31, 32)");
        }

        static Ns_06_00 AbreTela()
        {
            // Reuses the open main window when Ge_00_00.mestre is set and not disposed, so
            // repeated openings within one test share one MDI parent; otherwise a new one is
            // created.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Single throws unless exactly one menu item has the text "NFS-e Nacional"; the click
            // goes through Atende so any dialog raised while the screen loads is answered and
            // reported.
            List<string> msgs = Atende(() => janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "NFS-e Nacional").PerformClick());
            // Opening must be silent: any message box shown during load fails the test here.
            Assert.Empty(msgs);
            // When several Ns_06_00 children are open, the last one in MdiChildren order is
            // returned.
            return (Ns_06_00)janela.MdiChildren.Last(f => f is Ns_06_00);
        }

        /// <summary>
        /// Faz a ação atendendo às janelas modais que ela abrir: caixas de mensagem (responde Sim às
        /// perguntas), a pesquisa de tomador (escolhe o nome), a de serviços (dá duplo clique no
        /// código) e a abertura do caixa. Devolve o título e o texto de cada mensagem.
        /// </summary>
        static List<string> Atende(Action acao, string tomador = "CLIENTE SERVICOS LTDA", string servico = "NFS002")
        {
            // Messages are kept in the order the timer meets them; each entry is the dialog title,
            // a colon and a space, then the text, e.g. "Atenção!: DPS gerado com sucesso!", which
            // is the form the tests compare against.
            List<string> vistas = new List<string>();
            // A Windows Forms timer ticks on the UI thread and keeps ticking while a modal dialog
            // runs its own message loop, so it can act on a dialog that acao is blocked on; it
            // checks for one every 100 ms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only the first modal form found is handled per tick, and further dialogs are
                // handled on later ticks. If none is open, the tick does nothing.
                Form f = Tela.FormsAbertas().FirstOrDefault(x => x.Modal);
                if (f == null) return;
                // Dispatch is by runtime type name, so a dialog class not listed falls to the
                // default branch and is closed without being recorded.
                switch (f.GetType().Name)
                {
                    case "MessageBoxForm":
                        // The message text is read from the non-public msgbox_text field by
                        // reflection and stored after the title.
                        string texto = f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        vistas.Add(texto);
                        // Questions are answered Yes; a plain notice without a Yes button is
                        // closed, which returns from the message box call.
                        Button sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                        if (sim != null) sim.PerformClick(); else f.Close();
                        break;
                    case "Ge_63_00":
                        // Passing tomador as null closes the tomador search with nothing chosen,
                        // which is how tests start a DPS without a tomador.
                        if (tomador == null) { f.Close(); break; }
                        // Escolhe makes current the row whose nome equals the tomador exactly, and
                        // btnSelecionar then returns it to the screen.
                        Escolhe(Campo<DataGridView>(f, "grid31"), "nome", tomador);
                        Campo<Button>(f, "btnSelecionar").PerformClick();
                        break;
                    case "Re_05_00":
                        DataGridView grid = Campo<DataGridView>(f, "grid31");
                        // The service row is picked by codigo, NFS002 by default. Because
                        // OnDoubleClick is protected, reflection is used to raise the grid's
                        // DoubleClick handlers as a user's double click would, and the form is
                        // closed afterwards.
                        Escolhe(grid, "codigo", servico);
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
                        f.Close();
                        break;
                    case "Pa_08_00":
                        Campo<Button>(f, "btnConfirmar").PerformClick();
                        break;
                    default:
                        // Any other modal form is closed unanswered.
                        f.Close();
                        break;
                }
            };
            // The timer starts before acao, so dialogs opened synchronously inside acao are
            // caught.
            timer.Start();
            // Tela.Eventos runs after the action while the timer is still live. The finally block
            // stops and disposes the timer even when acao throws, so no stray ticks act on dialogs
            // of later tests.
            try { acao(); Tela.Eventos(); }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        static void Escolhe(DataGridView grid, string coluna, string valor)
        {
            // Single throws if no row, or more than one row, carries the value, so the test data
            // must hold it exactly once; values are compared through ToString of the bound
            // DataRowView column.
            DataGridViewRow linha = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)[coluna].ToString() == valor);
            // DataGridView refuses a hidden cell as CurrentCell, so the row's first visible cell
            // is used; this also makes the row current.
            grid.CurrentCell = linha.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // Aba Configurações: serviço padrão NFS001 (101 / 010101), ISS de 2%, atividade do serviço.
        static void Configura(Ns_06_00 tela)
        {
            // Index 0 is taken for both service combos. The activity grid row later receives the
            // same cbServPadrao item text, which the reopen test compares with dtServAtividade.
            tela.cbServPadrao.SelectedIndex = 0;
            tela.cbSubItemServico.SelectedIndex = 0;
            tela.txtCodServicoPadrao.Text = "NFS001";
            // Tag holds the estoque record_id of NFS001; Rows[0] throws if that product is not in
            // the database.
            tela.txtCodServicoPadrao.Tag = Banco.Consulta("SELECT record_id FROM estoque WHERE codigo = 'NFS001'").Rows[0][0].ToString();
            tela.txtDescServPadrao.Text = "DESENVOLVIMENTO DE SISTEMAS";
            // nbs_padrao is assigned directly rather than through a control.
            tela.nbs_padrao = "115021000";
            tela.ckCalculaISS.Checked = true;
            tela.txtISSPadrao.Text = "2,00";
            tela.txtSeriePadrao.Text = "7";
            // btnAdd appends the activity row that DigitaNaCelula fills at index 0; without it,
            // row 0 would not exist.
            tela.btnAdd.PerformClick();
            DigitaNaCelula(tela.gridServAtividade, 0, "cbServAtivGrid", tela.cbServPadrao.Items[0].ToString());
            DigitaNaCelula(tela.gridServAtividade, 0, "valor_imposto", "2,00");
            DigitaNaCelula(tela.gridServAtividade, 0, "valor_municipal", "2,00");
        }

        // A tela pronta para emitir: sem configuração salva, ela só mostra a aba Configurações, que
        // é preenchida e salva (e a tela se fecha); depois é reaberta.
        static Ns_06_00 Configurada()
        {
            Ns_06_00 tela = AbreTela();
            Configura(tela);
            // The save must report success. A fresh screen is returned, so callers never hold the
            // instance the save closed.
            Assert.Contains("Atenção!: Configurações da NFS-e salvas com sucesso!", Atende(() => tela.btnSalvaConfig.PerformClick()));
            return AbreTela();
        }

        // DPS novo (F1) para o tomador, com o serviço padrão e NFS002 (F4); 150,00 + 80,00.
        static Ns_06_00 DpsDeDoisServicos(string tomador = "CLIENTE SERVICOS LTDA")
        {
            Ns_06_00 tela = Configurada();
            // Atende picks the given tomador in the search opened by the new-DPS button.
            // btnLocServico then adds NFS002, which ends up as row 1 after the default-service
            // line.
            Atende(() => tela.tbrNovo.PerformClick(), tomador);
            Atende(() => tela.btnLocServico.PerformClick());
            return tela;
        }

        /// <summary>
        /// Salva and Envia return the messages shown, so tests can check the outcome text.
        /// </summary>
        static List<string> Salva(Ns_06_00 tela) { return Atende(() => tela.tbrSalvarNFSe.PerformClick()); }

        static List<string> Envia(Ns_06_00 tela) { return Atende(() => tela.tbrEnviarNFSe.PerformClick()); }

        static DataRow Nota(string dps)
        {
            // dps is concatenated into the SQL as a number; Rows[0] throws when no note of use and
            // model 39 has that number.
            return Banco.Consulta("SELECT * FROM nota WHERE uso = 39 AND modelo_nota = 39 AND nota = " + dps).Rows[0];
        }

        [Fact]
        public void ConfiguracaoSalvaNaAbaVoltaAoReabrirATela()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = AbreTela();
                // Before any configuration is saved, the RPS tab is absent.
                Assert.False(tela.tabMae.TabPages.Contains(tela.tabRPS));
                Configura(tela);
                // FormattedValue confirms the typed text reached the cell as "2,00".
                Assert.Equal("2,00", tela.gridServAtividade.Rows[0].Cells["valor_municipal"].FormattedValue);
                // CBS is switched on only here, so the reopen assertions cover a flag and a rate
                // that Configura does not set.
                tela.ckCalculaCBS.Checked = true;
                tela.txtCBSPadrao.Text = "0,90";
                Atende(() => tela.btnSalvaConfig.PerformClick());
                // Saving the configuration disposes this instance, which is why a new one is
                // opened below.
                Assert.True(tela.IsDisposed);

                tela = AbreTela();
                // Once saved, the RPS tab appears and each configured value comes back; txtSerie
                // of a new DPS takes the default series 7.
                Assert.True(tela.tabMae.TabPages.Contains(tela.tabRPS));
                Assert.Equal("7", tela.txtSeriePadrao.Text);
                Assert.Equal("2,00", tela.txtISSPadrao.Text);
                Assert.Equal("0,90", tela.txtCBSPadrao.Text);
                Assert.True(tela.ckCalculaISS.Checked && tela.ckCalculaCBS.Checked);
                Assert.Equal("NFS001", tela.txtCodServicoPadrao.Text);
                Assert.Equal(tela.cbServPadrao.Items[0], tela.dtServAtividade.Rows[0]["servico"]);
                Assert.Equal("7", tela.txtSerie.Text);
            });
        }

        [Fact]
        public void DpsDeDoisServicosCalculaIssRetidoOuNaoEIbsCbsNaDps()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Assert.Equal("CLIENTE SERVICOS LTDA", tela.lblNomeTomador.Text);
                Assert.Equal(2, tela.dtServicos.Rows.Count);
                // 150,00 + 80,00 = 230,00, and ISS at 2% gives 4,60. Since ISS is not retained,
                // the net value equals the total.
                Assert.Equal("230,00", tela.txtTotalServico.Text);
                Assert.Equal("4,60", tela.txtValorAlqISS.Text);
                Assert.Equal("230,00", tela.txtValorLiquido.Text);

                // Index 1 marks ISS as retained, and calling the Validating handler directly
                // triggers the recalculation: net 230,00 − 4,60 = 225,40.
                tela.cbISSRetido.SelectedIndex = 1;
                tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("4,60", tela.txtValorISSRetido.Text);
                Assert.Equal("225,40", tela.txtValorLiquido.Text);

                // With CBS on, an IBS place, a 0,90 rate and class 200028, validation must leave
                // dtErrosXML empty before XMLGerado is read.
                tela.ckCalculaCBS.Checked = true;
                tela.cbUFIncIBS.Text = "SP";
                tela.cbCidadeIncIBS.Items.Add("SAO PAULO");
                tela.cbCidadeIncIBS.Text = "SAO PAULO";
                tela.txtPercCBS.Text = "0,90";
                tela.cbClassCBSIBS.SelectedIndex = tela.cbClassCBSIBS.FindString("200028");
                tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
                Assert.Empty(tela.dtErrosXML.Rows);
                System.Xml.XmlDocument dps = new System.Xml.XmlDocument();
                dps.LoadXml(tela.XMLGerado);
                // The XML uses dot decimals (230.00, 0.90) where the screen uses commas;
                // tpRetISSQN holds 2 after retention index 1 was chosen.
                Assert.Equal("2", dps.GetElementsByTagName("tpRetISSQN")[0].InnerText);
                Assert.Equal("230.00", dps.GetElementsByTagName("vServ")[0].InnerText);
                Assert.Equal("200028", dps.GetElementsByTagName("cClassTrib")[0].InnerText);
                Assert.Equal("0.90", dps.GetElementsByTagName("pCBS")[0].InnerText);
            });
        }

        [Fact]
        public void SalvarGravaADpsComItensELancamentos()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Assert.Contains("Atenção!: DPS gerado com sucesso!", Salva(tela));
                // txtDPS holds the number the save assigned, which keys every database lookup
                // below.
                string dps = tela.txtDPS.Text;
                DataRow nota = Nota(dps);
                Assert.Equal(230m, Convert.ToDecimal(nota["total"]));
                Assert.Equal(4.60m, Convert.ToDecimal(nota["iss"]));
                Assert.Equal(2, Banco.Consulta("SELECT * FROM nota_item WHERE uso = 39 AND nota = " + dps).Rows.Count);
                DataTable cx = Banco.Consulta("SELECT valor FROM caixa_movimento WHERE modelo_nota = 39 AND nota = " + dps);
                Assert.Equal(230m, Convert.ToDecimal(cx.Rows[0]["valor"]));
                Assert.Equal(2, Banco.Consulta("SELECT * FROM corrente WHERE uso = 39 AND nota = " + dps).Rows.Count);
                // The stored XML of type 31 must already be signed at save time, before any send.
                string xml = Banco.Consulta("SELECT descricao FROM nota_calculos WHERE tipo_nota = 31 AND numero = " + dps).Rows[0][0].ToString();
                Assert.Contains("<Signature", xml);
                // A saved but unsent DPS shows the situation Normal; after a send, the tests
                // expect Enviada.
                Assert.Equal("Normal", tela.lblSituacao.Text);
            });
        }

        [Fact]
        public void ValorDigitadoNaGradeDeServicosRefazOTotal()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                // Row 1 is the 80,00 NFS002 line. Typing 100,00 gives 150,00 + 100,00 = 250,00,
                // showing that a cell edit recomputes the total without a save.
                DigitaNaCelula(tela.gridServicos, 1, "colValor", "100,00");
                Assert.Equal("250,00", tela.txtTotalServico.Text);
            });
        }

        [Fact]
        public void QuantidadeFracionariaGravaADpsEOPedido()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                // Clearing ckNaoPedido makes the save also create an order, whose number txtPedido
                // shows.
                tela.ckNaoPedido.Checked = false;
                // 1,5 × 150,00 = 225,00, plus 80,00, gives the 305,00 total checked below.
                DigitaNaCelula(tela.gridServicos, 0, "colQtde", "1,5");
                Assert.Contains("Atenção!: DPS gerado com sucesso!", Salva(tela));
                DataRow nota = Nota(tela.txtDPS.Text);
                Assert.Equal(305m, Convert.ToDecimal(nota["total"]));
                // The order item keeps the fraction 1.5 under use 1, item 1, rather than a whole
                // quantity.
                Assert.Equal(1.5m, Convert.ToDecimal(Banco.Consulta("SELECT quantidade FROM pedido_item WHERE uso = 1 AND item = 1 AND pedido = " + tela.txtPedido.Text).Rows[0][0]));
            });
        }

        [Fact]
        public void PlanoDoTomadorSemCondicoesDaUmaParcelaDoValorAReceber()
        {
            // A payment plan with only a description and no conditions is created and assigned to
            // client 11 of company 1; RETURNING yields its record_id.
            int plano = Convert.ToInt32(Banco.Consulta("INSERT INTO planos (descricao) VALUES ('A COMBINAR') RETURNING record_id").Rows[0][0]);
            Banco.Executa("UPDATE empresa_clientes SET plano_pagamento = @p0 WHERE empresa_id = 1 AND cliente_id = 11", plano);
            // The finally block resets the client's plan to 0 and removes the plan even if an
            // assertion fails.
            try
            {
                Tela.Roda(() =>
                {
                    Ns_06_00 tela = Configurada();
                    // This is set before the new DPS so the financial grid is built from the
                    // tomador's plan.
                    tela.ckRemontarFinanceiro.Checked = true;
                    Atende(() => tela.tbrNovo.PerformClick());
                    Atende(() => tela.btnLocServico.PerformClick());
                    // With no conditions, the whole 230,00 falls into one installment.
                    Assert.Equal("230,00", tela.txtTotalReceber.Text);
                    Assert.Equal(1, tela.dtFinanceiro.Rows.Count);
                    Assert.Equal(230m, Convert.ToDecimal(tela.dtFinanceiro.Rows[0]["valor"]));
                });
            }
            finally
            {
                Banco.Executa("UPDATE empresa_clientes SET plano_pagamento = 0 WHERE empresa_id = 1 AND cliente_id = 11");
                Banco.Executa("DELETE FROM planos WHERE record_id = @p0", plano);
            }
        }

        [Fact]
        public void CidadeDePrestacaoComApostrofoGravaADps()
        {
            // The insert is skipped when codigo_municipio 3545803 already exists; the apostrophe
            // is doubled to fit inside the SQL literal.
            Banco.Executa("INSERT INTO cidades (estado_id, nome_cidade, codigo_municipio) SELECT 26, 'SANTA BARBARA D''OESTE', 3545803 WHERE NOT EXISTS (SELECT 1 FROM cidades WHERE codigo_municipio = 3545803)");
            try
            {
                Tela.Roda(() =>
                {
                    Ns_06_00 tela = DpsDeDoisServicos();
                    // Items.Add gives the combo an entry matching the Text set next; the name
                    // keeps its single apostrophe.
                    tela.cbCidadePrestacao.Items.Add("SANTA BARBARA D'OESTE");
                    tela.cbCidadePrestacao.Text = "SANTA BARBARA D'OESTE";
                    Assert.Contains("Atenção!: DPS gerado com sucesso!", Salva(tela));
                    // The telefone column stores the UF and the city joined by ¢, with the
                    // apostrophe intact.
                    Assert.Equal("SP¢SANTA BARBARA D'OESTE", Nota(tela.txtDPS.Text)["telefone"].ToString());
                });
            }
            finally { Banco.Executa("DELETE FROM cidades WHERE codigo_municipio = 3545803"); }
        }

        [Fact]
        public void DpsRecarregadoVoltaComCstEClassificacaoDoIbsCbs()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                tela.ckCalculaCBS.Checked = true;
                tela.cbUFIncIBS.Text = "SP";
                tela.cbCidadeIncIBS.Items.Add("SAO PAULO");
                tela.cbCidadeIncIBS.Text = "SAO PAULO";
                tela.txtPercCBS.Text = "0,90";
                tela.cbCstIBSCBS.SelectedIndex = tela.cbCstIBSCBS.FindString("200-");
                tela.cbClassCBSIBS.SelectedIndex = tela.cbClassCBSIBS.FindString("200028");
                Assert.Contains("Atenção!: DPS gerado com sucesso!", Salva(tela));
                string dps = tela.txtDPS.Text;

                // outro DPS na tela, com outra situação e outra classificação
                Atende(() => tela.tbrNovo.PerformClick(), null);
                // Index 0 is set on both combos, so only the reload can bring back 200- and
                // 200028.
                tela.cbCstIBSCBS.SelectedIndex = 0;
                tela.cbClassCBSIBS.SelectedIndex = 0;
                tela.txtPesqDPS.Text = dps;
                // Enter is simulated by calling the PreviewKeyDown handler with txtPesqDPS as
                // sender, inside Atende in case loading raises a dialog.
                Atende(() => tela.txtPesqPedido_PreviewKeyDown(tela.txtPesqDPS, new PreviewKeyDownEventArgs(Keys.Enter)));
                Assert.Equal(dps, tela.txtDPS.Text);
                // Prefixes are compared because each combo item holds a code followed by a
                // description.
                Assert.StartsWith("200-", tela.cbCstIBSCBS.Text);
                Assert.StartsWith("200028-", tela.cbClassCBSIBS.Text);
            });
        }

        [Fact]
        public void DpsSalvoRecarregaCadaParcelaUmaVezEPodeSerEnviado()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Salva(tela);
                string dps = tela.txtDPS.Text;
                // outra nota enviada na mesma tela deixa a sua chave à vista antes da busca
                Atende(() => tela.tbrNovo.PerformClick(), "CLIENTE SERVICOS LTDA");
                Atende(() => tela.btnLocServico.PerformClick());
                Envia(tela);
                tela.txtPesqDPS.Text = dps;
                Atende(() => tela.txtPesqPedido_PreviewKeyDown(tela.txtPesqDPS, new PreviewKeyDownEventArgs(Keys.Enter)));
                // The count of cash movements for the saved DPS is the expected installment count;
                // the reloaded grid must hold each installment once, not once per load.
                int parcelas = Banco.Consulta("SELECT * FROM caixa_movimento WHERE modelo_nota = 39 AND nota = " + dps).Rows.Count;
                Assert.Equal(parcelas, tela.dtFinanceiro.Rows.Count);
                // o DPS recarregado pode ser enviado, e guarda as parcelas
                Assert.True(tela.tbrEnviarNFSe.Enabled);
                // "\r" is removed, so the message is compared on "\n" whatever the line-ending
                // style.
                Assert.Contains("Atenção!: Nota enviada com sucesso!\n", Envia(tela).Select(m => m.Replace("\r", "")));
                Assert.Equal(50, Nota(dps)["nfe_chave_acesso"].ToString().Length);
                // The installment count is unchanged after the send, so sending added no cash
                // movements.
                Assert.Equal(parcelas, Banco.Consulta("SELECT * FROM caixa_movimento WHERE modelo_nota = 39 AND nota = " + dps).Rows.Count);
            });
        }

        [Fact]
        public void EnviarTrazChaveENumeroQueAConsultaEODanfseConfirmam()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Assert.Contains("Atenção!: Nota enviada com sucesso!\n", Envia(tela).Select(m => m.Replace("\r", "")));
                DataRow nota = Nota(tela.txtDPS.Text);
                string chave = nota["nfe_chave_acesso"].ToString();
                Assert.Equal(50, chave.Length);
                Assert.Equal(tela.txtNFs.Text, nota["numero"].ToString());
                // The test expects key characters 24 to 36 (13 digits) to carry the NFS-e number.
                // Convert.ToInt32 drops leading zeros, e.g. "0000000000042" becomes "42", which
                // must equal txtNFs.
                Assert.Equal(Convert.ToInt32(chave.Substring(23, 13)).ToString(), tela.txtNFs.Text);
                Assert.Equal("Enviada", tela.lblSituacao.Text);
                // The authorised XML lands in a yyyyMM subfolder of pasta_enviados, named by key
                // plus "-procNFSe.xml", with the month taken from the current clock.
                Assert.True(File.Exists(Path.Combine(tela.pasta_enviados, DateTime.Now.ToString("yyyyMM"), chave + "-procNFSe.xml")));

                // The consult must produce exactly one message: the confirmation.
                Assert.Equal(new[] { "Atenção!: A nota está correta!" }, Atende(() => tela.btnConsultarNFe.PerformClick()));

                string pdf = Path.Combine(tela.pasta_pdf, chave + ".pdf");
                // Deleting first means the file found afterwards was written by this
                // ImprimirDANFSe call; File.Delete does nothing when the file is absent.
                File.Delete(pdf);
                tela.ImprimirDANFSe(chave);
                // The %PDF header shows a PDF was produced, and the key must appear in its raw
                // text.
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
                Assert.Contains(chave, File.ReadAllText(pdf));
            });
        }

        [Fact]
        public void CancelarExigeMotivoERegistraOEventoNoServidor()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Envia(tela);
                string dps = tela.txtDPS.Text, chave = tela.txtChaveAcesso.Text;
                tela.tbrCancelarNFSe.PerformClick();
                tela.txtCancelar.Text = "curto";
                // "curto" has 5 characters, below the 15-character minimum, so cancellation is
                // refused and the note stays active (status true).
                Assert.Equal(new[] { "Atenção!: Digite o motivo de cancelamento com no mínimo 15 caracteres!" }, Atende(() => tela.btnConfirmaCanc.PerformClick()));
                Assert.True(Convert.ToBoolean(Nota(dps)["status"]));

                tela.txtCancelar.Text = "Servico cobrado em duplicidade";
                // This motive has 30 characters; cancellation succeeds, setting status to false
                // and estornada to true.
                Atende(() => tela.btnConfirmaCanc.PerformClick());
                DataRow nota = Nota(dps);
                Assert.False(Convert.ToBoolean(nota["status"]));
                Assert.True(Convert.ToBoolean(nota["estornada"]));
                // The event sent to the server is saved as key plus "-canc.xml" in the month
                // folder and carries both the key and the motive.
                string evento = File.ReadAllText(Path.Combine(tela.pasta_enviados, DateTime.Now.ToString("yyyyMM"), chave + "-canc.xml"));
                Assert.Contains("<chNFSe>" + chave + "</chNFSe>", evento);
                Assert.Contains("<xMotivo>Servico cobrado em duplicidade</xMotivo>", evento);
            });
        }

        [Fact]
        public void CancelamentoRespondidoComErroQueNaoEJsonMostraOTexto()
        {
            // The server address is kept so the finally block can restore it.
            string endereco = Mestre.Properties.Settings.Default.servidor_substituto;
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Envia(tela);
                string dps = tela.txtDPS.Text;
                tela.tbrCancelarNFSe.PerformClick();
                tela.txtCancelar.Text = "Servico cobrado em duplicidade";
                try
                {
                    // no endereço responde outro serviço, com uma falha SOAP (HTTP 500, XML)
                    Mestre.Properties.Settings.Default["servidor_substituto"] = endereco.TrimEnd('/') + "/soap";
                    List<string> msgs = Atende(() => tela.btnConfirmaCanc.PerformClick());
                    // The non-JSON body surfaces as a message containing "XML mal formado".
                    Assert.Contains(msgs, m => m.Contains("XML mal formado"));
                }
                finally { Mestre.Properties.Settings.Default["servidor_substituto"] = endereco; }
                // A failed cancellation leaves the note active.
                Assert.True(Convert.ToBoolean(Nota(dps)["status"]));
            });
        }

        [Fact]
        public void SubstituirEmiteNovaNfseQueDesativaASubstituida()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Envia(tela);
                string dps = tela.txtDPS.Text, chave = tela.txtChaveAcesso.Text;
                // Substitution preloads a replacing DPS: type index 1, the old key in
                // txtChavesubst and the same 230,00 total.
                Atende(() => tela.tbrSubstituir.PerformClick());
                Assert.Equal(1, tela.cbTipoNFSe.SelectedIndex);
                Assert.Equal(chave, tela.txtChavesubst.Text);
                Assert.Equal("230,00", tela.txtTotalServico.Text);
                tela.cbMotivoSubst.SelectedIndex = 1;
                // Sending with motive index 1 issues a new DPS number whose recibo_nfe holds the
                // replaced key, and the replaced note becomes inactive.
                Envia(tela);
                DataRow nova = Nota(tela.txtDPS.Text);
                Assert.NotEqual(dps, tela.txtDPS.Text);
                Assert.Equal(chave, nova["recibo_nfe"].ToString());
                Assert.Equal(50, nova["nfe_chave_acesso"].ToString().Length);
                Assert.False(Convert.ToBoolean(Nota(dps)["status"]));
            });
        }

        [Fact]
        public void EstornarDpsSalvoDesfazOsLancamentos()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Salva(tela);
                string dps = tela.txtDPS.Text;
                // Reversing a saved DPS marks it estornada and deletes its cash movements.
                Atende(() => tela.tbrEstornarNFSe.PerformClick());
                Assert.True(Convert.ToBoolean(Nota(dps)["estornada"]));
                Assert.Empty(Banco.Consulta("SELECT * FROM caixa_movimento WHERE modelo_nota = 39 AND nota = " + dps).Rows);
            });
        }

        [Fact]
        public void DpsComTituloJaBaixadoNaoEEstornadoNemNoCancelamentoEAvisa()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                Salva(tela);
                string dps = tela.txtDPS.Text;
                // Setting baixas = 1 marks the DPS's titles as already settled.
                Banco.Executa("UPDATE titulos SET baixas = 1 WHERE uso = 39 AND nota = " + dps);
                string aviso = "Atenção!: Não foi possível estornar pois o financeiro do DPS já possui baixas!";
                // Reversal is refused while a title is settled, and estornada stays false.
                Assert.Contains(aviso, Atende(() => tela.tbrEstornarNFSe.PerformClick()));
                Assert.False(Convert.ToBoolean(Nota(dps)["estornada"]));

                Envia(tela);
                tela.tbrCancelarNFSe.PerformClick();
                tela.txtCancelar.Text = "Servico cobrado em duplicidade";
                // The cancellation still takes effect (status false), but it shows the same
                // warning and leaves estornada false.
                Assert.Contains(aviso, Atende(() => tela.btnConfirmaCanc.PerformClick()));
                DataRow nota = Nota(dps);
                Assert.False(Convert.ToBoolean(nota["status"]));
                Assert.False(Convert.ToBoolean(nota["estornada"]));
            });
        }

        [Fact]
        public void IssNaoCalculadoNaoERetidoEOInssContinuaCalculado()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                // With ISS off and INSS on at 11,00%, INSS is 11% of 230,00 = 25,30, and the net
                // value is 230,00 − 25,30 = 204,70.
                tela.ckCalculaISS.Checked = false;
                tela.ckCalculaINSS.Checked = true;
                tela.txtInssPadrao.Text = "11,00";
                tela.cbISSRetido.SelectedIndex = 1;
                tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
                // With ISS not calculated, retention index 1 yields 0,00 retained instead of 4,60.
                Assert.Equal("0,00", tela.txtValorAlqISS.Text);
                Assert.Equal("0,00", tela.txtValorISSRetido.Text);
                Assert.Equal("25,30", tela.txtValorINSS.Text);
                Assert.Equal("204,70", tela.txtValorLiquido.Text);
            });
        }

        [Fact]
        public void EnderecoNoExteriorDigitadoFicaInteiro()
        {
            Tela.Roda(() =>
            {
                // The screen is used without any configuration; the address boxes are filled
                // anyway.
                Ns_06_00 tela = AbreTela();
                // Digita sends each character as typed input, where MaxLength applies, whereas
                // assigning Text would bypass it; the 29-character address must remain whole.
                Digita(tela.txtEndeIntermed, "AVENUE DES CHAMPS ELYSEES 120");
                Digita(tela.txtEndPostalTomador, "AVENUE DES CHAMPS ELYSEES 120");
                Assert.Equal("AVENUE DES CHAMPS ELYSEES 120", tela.txtEndeIntermed.Text);
                Assert.Equal("AVENUE DES CHAMPS ELYSEES 120", tela.txtEndPostalTomador.Text);
            });
        }

        // Letra a letra, como o teclado manda à caixa (WM_CHAR), que respeita o MaxLength.
        static void Digita(TextBox caixa, string texto)
        {
            // WndProc is protected, so reflection invokes it. Each call carries one character as
            // wParam, and reading caixa.Handle creates the native window if it does not exist yet.
            MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in texto)
                wndProc.Invoke(caixa, new object[] { Message.Create(caixa.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
        }

        [Fact]
        public void SubstitutaDeNfseQueNaoEstaNoBancoGuardaAChaveRecebida()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                // Type index 1 turns the DPS into a substitute of a key typed by hand, with no
                // matching note in the database.
                tela.cbTipoNFSe.SelectedIndex = 1;
                tela.txtChavesubst.Text = "35503082211222333000181000000000999926010123456789";
                tela.cbMotivoSubst.SelectedIndex = 1;
                tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
                // Sending must still succeed: a 50-character key comes back and
                // motivo_erro_retorno_nfe stays empty.
                Envia(tela);
                DataRow nota = Nota(tela.txtDPS.Text);
                Assert.Equal(50, nota["nfe_chave_acesso"].ToString().Length);
                Assert.Equal("", nota["motivo_erro_retorno_nfe"].ToString());
            });
        }

        [Fact]
        public void SemTomadorOuComTomadorSemDocumentoADpsNaoSeGrava()
        {
            Tela.Roda(() =>
            {
                Ns_06_00 tela = Configurada();
                // A null tomador closes the search, leaving the DPS without a tomador.
                Atende(() => tela.tbrNovo.PerformClick(), null);
                Assert.False(tela.tbrSalvarNFSe.Enabled);
                // SalvarDados returns "" without saving and records the reason, here the missing
                // tomador, in dtErrosXML.
                Assert.Equal("", tela.SalvarDados());
                Assert.Contains("Inserir o tomador do serviço!", tela.dtErrosXML.Rows.Cast<DataRow>().Select(r => r["descricao"].ToString()));

                Atende(() => tela.tbrNovo.PerformClick(), "TOMADOR SEM DOCUMENTO");
                Assert.Equal("TOMADOR SEM DOCUMENTO", tela.lblNomeTomador.Text);
                // A tomador with no document is accepted on screen but flagged with a CNPJ/CPF
                // error, and saving stays disabled.
                Assert.Contains(tela.dtErrosXML.Rows.Cast<DataRow>(), r => r["descricao"].ToString().Contains("CNPJ/CPF"));
                Assert.False(tela.tbrSalvarNFSe.Enabled);
                // Neither attempt wrote a note row.
                Assert.Empty(Banco.Consulta("SELECT * FROM nota WHERE uso = 39").Rows);
            });
        }

        [Fact]
        public void CertificadoDeOutroCnpjERecusadoPeloServidor()
        {
            // The subject names a different company and CNPJ from the issuer's.
            string assunto = "CN=OUTRA EMPRESA LTDA:99888777000166";
            // The previous certificate setting is kept so the finally block can restore it.
            string anterior = Mestre.Properties.Settings.Default.certificado_nfe;
            InstalaCertificado(assunto);
            Tela.Roda(() =>
            {
                Ns_06_00 tela = DpsDeDoisServicos();
                try
                {
                    // The setting is switched after the DPS is built, so only the send uses the
                    // other certificate.
                    Mestre.Properties.Settings.Default["certificado_nfe"] = assunto;
                    List<string> msgs = Envia(tela);
                    // The server must answer with code E0312; the joined messages appear in the
                    // failure text if it does not.
                    Assert.True(msgs.Any(m => m.Contains("E0312")), string.Join(" | ", msgs));
                    // The newest note of use 39 by record_id is the one just sent; it keeps the
                    // error in motivo_erro_retorno_nfe and gets no key.
                    DataRow nota = Banco.Consulta("SELECT * FROM nota WHERE uso = 39 ORDER BY record_id DESC LIMIT 1").Rows[0];
                    Assert.Contains("E0312", nota["motivo_erro_retorno_nfe"].ToString());
                    Assert.Equal("", nota["nfe_chave_acesso"].ToString());
                }
                finally { Mestre.Properties.Settings.Default["certificado_nfe"] = anterior; }
            });
        }

        // Certificado de teste de outro CNPJ no repositório My (gerado de novo até o Mono devolver a
        // chave privada, como em scripts/ambiente.sh).
        static void InstalaCertificado(string assunto)
        {
            // The files go to an ns06cert folder under the temp path and are overwritten on each
            // try.
            string dir = Path.Combine(Path.GetTempPath(), "ns06cert");
            // The loop runs only while no certificate with this subject has a private key, for at
            // most 8 tries, so an already usable certificate means nothing is generated.
            for (int tentativa = 0; tentativa < 8 && !ComChave(assunto); tentativa++)
            {
                Directory.CreateDirectory(dir);
                // openssl makes an unencrypted 2048-bit RSA key and a self-signed certificate with
                // the given subject, valid for 30 days.
                Roda("openssl", "req -x509 -newkey rsa:2048 -nodes -days 30 -subj \"/" + assunto + "\" -keyout " + dir + "/k.pem -out " + dir + "/c.pem");
                // The key and certificate are packed into a PFX with password 1234, using
                // SHA1/3DES for encryption and MAC.
                Roda("openssl", "pkcs12 -export -inkey " + dir + "/k.pem -in " + dir + "/c.pem -out " + dir + "/c.pfx -passout pass:1234 -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
                // A DER copy of the certificate is what certmgr -add installs below.
                Roda("openssl", "x509 -in " + dir + "/c.pem -outform DER -out " + dir + "/c.cer");
                X509Store store = new X509Store("My", StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                // Earlier certificates with the same subject are removed, so the store holds only
                // the new one.
                foreach (X509Certificate2 c in store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, assunto, false)) store.Remove(c);
                store.Close();
                // The certificate is added first, and then the private key is imported from the
                // PFX with its password.
                Roda("certmgr", "-add -c My " + dir + "/c.cer");
                Roda("certmgr", "-importKey -c -p 1234 My " + dir + "/c.pfx");
            }
        }

        static bool ComChave(string assunto)
        {
            X509Store store = new X509Store("My", StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            // Returns true when any certificate in the current user's My store with exactly this
            // subject DN has a private key.
            return store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, assunto, false).Cast<X509Certificate2>().Any(c => c.HasPrivateKey);
        }

        static void Roda(string programa, string argumentos)
        {
            // Output is redirected and stdout is read to the end before WaitForExit. The exit code
            // is not examined, so InstalaCertificado judges success only through ComChave.
            using (Process p = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }
    }
}
