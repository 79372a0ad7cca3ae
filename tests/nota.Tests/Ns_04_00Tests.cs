/*
 * UI tests that drive the NFS-e emission screen Ns_04_00, its monitor Ns_04_20 and the report
 * filter Ns_03_00 through the main window's menu, using reflection to fire private handlers and
 * reading the database directly to check what was written. Modal dialogs are answered by Responde,
 * a WinForms timer that ticks while each action runs. That timer picks the tomador by name,
 * double-clicks service codes and confirms message boxes. The helpers chain in a fixed order:
 * AbreTela, then NovoRps, Salva, Envia, and Carrega or Monitor. Tests that change shared rows
 * restore them in finally blocks or delete their own rows before inserting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Mestre;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// NFS-e municipal: Ns_04_00 aberto pelo menu da janela principal, com o monitor Ns_04_20 na aba
    /// de monitoração, contra o servidor substituto (família GINFES: a cidade da empresa em
    /// db/dados.sql), e o relatório Ns_03_00 → Ns_03_10.
    /// </summary>
    public class Ns_04_00Tests : IDisposable
    {
        /// <summary>
        /// Name the tomador search dialog must find in Responde. The saved notes are then expected
        /// to carry cliente_id 401.
        /// </summary>
        const string Tomador = "SERVICOS ALFA LTDA";

        // a empresa emite pela prefeitura de RIBEIRAO PRETO (GINFES) nestes testes
        public Ns_04_00Tests()
        {
            Banco.Executa("UPDATE diversos_enderecos SET cidade = 'RIBEIRAO PRETO', cep = '14010000' WHERE empresa_id = 1 AND tipo_endereco = 1");
        }

        /// <summary>
        /// Runs after each test and puts the company's main address back to the city the data
        /// starts with.
        /// </summary>
        public void Dispose()
        {
            Banco.Executa("UPDATE diversos_enderecos SET cidade = 'SAO PAULO', cep = '01001-000' WHERE empresa_id = 1 AND tipo_endereco = 1");
        }

        /// <summary>
        /// Finds an instance method by name, public or not, and invokes it. The name must match
        /// exactly one method, or GetMethod throws (on overloads) or returns null and Invoke fails.
        /// </summary>
        static void Chama(object tela, string metodo, params object[] args)
        {
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, args);
        }

        /// <summary>
        /// Calls an event handler as if the control were clicked, passing the screen itself as
        /// sender and empty EventArgs.
        /// </summary>
        static void Clica(object tela, string handler) { Chama(tela, handler, tela, EventArgs.Empty); }

        /// <summary>
        /// Reuses the static main window while it is alive, so every screen opens as an MDI child
        /// of the same window. The menu text must match exactly one item.
        /// </summary>
        static Form AbrePeloMenu(string item)
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Counts the MDI children before the click, so the first child past that count is the
            // one the menu item just opened.
            int antes = janela.MdiChildren.Length;
            janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            // Pumps pending messages so the form created by the click is shown and registered
            // before it is looked up.
            Tela.Eventos();
            return janela.MdiChildren.Skip(antes).First();
        }

        /// <summary>
        /// The cast fails if the menu item opens any form other than Ns_04_00.
        /// </summary>
        static Ns_04_00 AbreTela() { return (Ns_04_00)AbrePeloMenu("Emissão de NFS-e"); }

        // Faz a ação respondendo às telas modais que ela abrir: a pesquisa de tomador escolhe o
        // cadastro pelo nome (ou fecha sem escolher), a de serviços dá duplo clique em cada código
        // pedido e fecha; as caixas de mensagem são respondidas com Sim (ou fechadas) e o texto
        // delas volta na lista.
        static List<string> Responde(Action acao, string tomador = null, params string[] servicos)
        {
            // Service codes are consumed one per tick, in the order given, each time the services
            // dialog is seen.
            Queue<string> fila = new Queue<string>(servicos);
            List<string> vistas = new List<string>();
            // A Windows Forms timer ticks on the UI thread through the message loop. Its ticks
            // therefore also fire while a modal dialog opened by the action runs its own loop, and
            // that is how dialogs get answered.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Takes a snapshot with ToList because clicking or closing forms inside the loop
                // changes the set of open forms.
                foreach (Form f in Tela.FormsAbertas().ToList())
                {
                    if (!f.Visible) continue;
                    // Message boxes are recognised by their runtime type name. Their text is read
                    // from a private field, and the null-conditional leaves only the caption when
                    // the field is absent.
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        vistas.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        // Strips the mnemonic ampersand before comparing, so both the English and
                        // Portuguese confirm buttons match. Boxes without such a button are closed
                        // instead.
                        Button sim = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "Sim");
                        if (sim != null) sim.PerformClick(); else f.Close();
                    }
                    else if (f is padrao.Ge_63_00 ge)
                    {
                        DataGridView g = Campo<DataGridView>(ge, "grid31");
                        // Matches the tomador by the bound row's nome column. When tomador is null
                        // no name equals it, so the search closes without a choice.
                        DataGridViewRow linha = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((DataRowView)r.DataBoundItem)["nome"].ToString() == tomador);
                        if (linha == null) { f.Close(); continue; }
                        // The first visible cell is used because WinForms refuses to make a hidden
                        // cell current.
                        g.CurrentCell = linha.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        Clica(ge, "btnSelecionar_Click");
                    }
                    else if (f is padrao.Re_05_00 re)
                    {
                        // Once every requested code has been picked, the next tick closes the
                        // services dialog.
                        if (fila.Count == 0) { f.Close(); continue; }
                        string codigo = fila.Dequeue();
                        // The code must be in the first column of some row, or First throws.
                        re.grid31.CurrentCell = re.grid31.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == codigo).Cells[0];
                        // OnDoubleClick is protected on the grid, so it is reached through Chama
                        // to simulate the double-click that adds the service.
                        Chama(re.grid31, "OnDoubleClick", EventArgs.Empty);
                    }
                }
            };
            t.Start();
            // The timer is stopped and disposed even when the action throws, so it can never
            // answer dialogs for a later Responde.
            try { acao(); }
            finally { t.Stop(); t.Dispose(); }
            return vistas;
        }

        // F1 com o tomador escolhido (o serviço padrão entra sozinho) e F4 para os outros serviços
        static void NovoRps(Ns_04_00 tela, params string[] outros_servicos)
        {
            // The first Responde answers the tomador search. The second only runs when extra codes
            // are given and feeds them to the services dialog opened by the locate-service
            // handler.
            Responde(() => Clica(tela, "tbrNovo_Click"), Tomador);
            if (outros_servicos.Length > 0) Responde(() => Clica(tela, "btnLocServico_Click"), null, outros_servicos);
        }

        static int Salva(Ns_04_00 tela)
        {
            // Saving is treated as successful only if a message box with the success text was
            // seen. The RPS number is then read back from the screen.
            List<string> msgs = Responde(() => Clica(tela, "tbrSalvarRPS_Click"));
            Assert.Contains(msgs, m => m.Contains("RPS gerado com sucesso!"));
            return Convert.ToInt32(tela.txtRPS.Text);
        }

        static DataRow Nota(int rps)
        {
            // Reads the saved row of the NFS-e model for the RPS. Rows[0] throws when the RPS was
            // never written.
            return Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 12 AND modelo_nota = 12 AND nota = @p0", rps).Rows[0];
        }

        // envia e espera a consulta do protocolo (feita em segundo plano pelo monitor)
        static DataRow Envia(Ns_04_00 tela, int rps)
        {
            // Wrapped in Responde so that any confirmation raised while sending is answered.
            Responde(() =>
            {
                Clica(tela, "tbrEnviarRPS_Click");
                // Polls every 100 ms, at most 400 times (about 40 seconds), until the note gets a
                // nonzero NFS-e number and the monitor is no longer protocoling.
                for (int i = 0; i < 400 && (Convert.ToInt32(Nota(rps)["numero"]) == 0 || Ns_04_20.ns_04_20.protocolandoRPS); i++)
                {
                    Thread.Sleep(100);
                    Tela.Eventos();
                }
                // A short extra wait and pump let the monitor finish updating the row after the
                // number appears.
                Thread.Sleep(300);
                Tela.Eventos();
            });
            return Nota(rps);
        }

        static void Carrega(Ns_04_00 tela, int rps)
        {
            // Loads an existing RPS by typing its number and calling the preview-key handler with
            // Return, as the search box would receive it.
            tela.txtPesqRPS.Text = rps.ToString();
            Responde(() => { tela.txtPesqPedido_PreviewKeyDown(tela.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return)); Tela.Eventos(); });
        }

        // nota registrada no estado do servidor substituto para o RPS
        static System.Xml.XmlElement NfseNoServidor(int rps)
        {
            System.Xml.XmlDocument estado = new System.Xml.XmlDocument();
            // The substitute server keeps its state in estado.xml under the test output folder.
            // The file is reloaded on every call, so the result reflects the latest request.
            estado.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
            // SelectSingleNode returns null when no nfse matches, and the as-cast then yields
            // null. The certificate test relies on this.
            return estado.SelectSingleNode("//nfse_prestador[@cnpj='11222333000181']/nfse[@rps='" + rps + "']") as System.Xml.XmlElement;
        }

        static Ns_04_20 Monitor(Ns_04_00 tela)
        {
            // The monitor grid is only refreshed by its search button, so the tab is selected,
            // messages pumped and the search clicked before rows are read.
            Campo<TabControl>(tela, "tabMae").SelectedTab = tela.tabMonitoracao;
            Tela.Eventos();
            Clica(tela.ns_04_20, "btnPesquisar_Click");
            return tela.ns_04_20;
        }

        static List<DataGridViewRow> Linhas(Ns_04_20 monitor)
        {
            return Campo<DataGridView>(monitor, "grid_monitoracao").Rows.Cast<DataGridViewRow>().ToList();
        }

        /// <summary>
        /// Two services with the tomador's tax rules: ISS withheld is off first, then switched on.
        /// </summary>
        [Fact]
        public void RpsDeDoisServicosCalculaOsImpostosComESemIssRetido()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela, "SRV101");

                // The default service plus SRV101. With the default service at 200,00, as other
                // tests show, SRV101 adds 600,00 to reach 800,00.
                Assert.Equal(2, tela.dtServicos.Rows.Count);
                Assert.Equal("800,00", tela.txtTotalServico.Text);
                // 800,00 at 5% ISS gives 40,00; PIS at 0,65% gives 5,20; Cofins at 3% gives 24,00.
                Assert.Equal("40,00", tela.txtValorISS.Text);
                Assert.Equal("5,20", tela.txtValorPIS.Text);
                Assert.Equal("24,00", tela.txtValorCofins.Text);
                // regra da configuração: IRRF de 1,5% para pessoa jurídica acima de 666,66
                Assert.Equal("12,00", tela.txtValorIRRF.Text);
                Assert.Equal("0,00", tela.txtValorISSRetido.Text);
                // Amount receivable is 800,00 − 5,20 − 24,00 − 12,00 = 758,80. ISS is not deducted
                // while it is not withheld.
                Assert.Equal("758,80", tela.txtTotalReceber.Text);

                // Index 0 of the withheld-ISS combo turns withholding on. The 40,00 of ISS is then
                // also subtracted: 758,80 − 40,00 = 718,80.
                tela.cbISSRetido.SelectedIndex = 0;
                Assert.Equal("40,00", tela.txtValorISSRetido.Text);
                Assert.Equal("718,80", tela.txtTotalReceber.Text);
                Assert.Equal(0, tela.dtErrosXML.Rows.Count);
            });
        }

        // valor digitado na grade de serviços e confirmado com Tab (a célula seguinte)
        [Fact]
        public void ValorDigitadoNaGradeDeServicosRecalculaOTotal()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                DataGridView g = tela.gridServicos;
                // DigitaNaCelula types 300,00 into the value column of row 0 and then moves to the
                // operator column, which commits the edit.
                DigitaNaCelula(g, 0, "colValor", "300,00", "colOperador");
                Assert.Equal(300m, Convert.ToDecimal(tela.dtServicos.Rows[0]["valor"]));
                Assert.Equal("300,00", tela.txtTotalServico.Text);
            });
        }

        // cliente cadastrado sem escolher plano de pagamento (411) como tomador
        [Fact]
        public void TomadorSemPlanoDePagamentoEscolhido()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                // Picks a client registered without a payment plan. Only the default service is
                // then added, so the total stays at 200,00.
                Responde(() => Clica(tela, "tbrNovo_Click"), "COMERCIAL EXEMPLO LTDA");
                Assert.Equal("COMERCIAL EXEMPLO LTDA", tela.lblNomeTomador.Text);
                Assert.Equal("200,00", tela.txtTotalServico.Text);
            });
        }

        // plano de pagamento do tomador sem condições, com "Remontar financeiro pelo plano"
        [Fact]
        public void PlanoDoTomadorSemCondicoesDaUmaParcelaDoValorAReceber()
        {
            // Creates a payment plan with no conditions and reads its id with PostgreSQL's
            // RETURNING. The plan is then assigned to client 401, the tomador used by NovoRps.
            int plano = Convert.ToInt32(Banco.Consulta("INSERT INTO planos (descricao) VALUES ('A COMBINAR') RETURNING record_id").Rows[0][0]);
            Banco.Executa("UPDATE empresa_clientes SET plano_pagamento = @p0 WHERE empresa_id = 1 AND cliente_id = 401", plano);
            try
            {
                Tela.Roda(() =>
                {
                    Ns_04_00 tela = AbreTela();
                    // Rebuilding the financial part from the plan has to be on before the RPS is
                    // created for the plan to be applied.
                    tela.ckRemontarFinanceiro.Checked = true;
                    NovoRps(tela);
                    Assert.Equal(1, tela.dtFinanceiro.Rows.Count);
                    // With no conditions, the single instalment has to carry the whole amount
                    // receivable.
                    Assert.Equal(Convert.ToDecimal(tela.txtTotalReceber.Text), Convert.ToDecimal(tela.dtFinanceiro.Rows[0]["valor"]));
                });
            }
            finally
            {
                // Clears the client's plan before deleting the plan row it points to.
                Banco.Executa("UPDATE empresa_clientes SET plano_pagamento = 0 WHERE empresa_id = 1 AND cliente_id = 401");
                Banco.Executa("DELETE FROM planos WHERE record_id = @p0", plano);
            }
        }

        /// <summary>
        /// Saves one RPS and checks every table it touches: note, items, cash movement, current
        /// account, titles and order items.
        /// </summary>
        [Fact]
        public void SalvaORpsComItensCaixaELancamentosNumaSoTransacao()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                int rps = Salva(tela);

                DataRow nota = Nota(rps);
                Assert.Equal(401, Convert.ToInt32(nota["cliente_id"]));
                // 200,00 of service less PIS 1,30 (0,65%) and Cofins 6,00 (3%) gives 192,70. IRRF
                // stays at zero because the amount is under the configured threshold.
                Assert.Equal(192.70m, Convert.ToDecimal(nota["total"]));
                Assert.Equal(200m, Convert.ToDecimal(nota["servico"]));
                // Company parameter 39 must hold the last RPS number, which here is the one just
                // saved.
                Assert.Equal(rps, Convert.ToInt32(Banco.Consulta("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 39").Rows[0][0]));
                DataTable itens = Banco.Consulta("SELECT codigo, codigo_servico, unitario FROM nota_item WHERE empresa_id = 1 AND uso = 12 AND nota = @p0", rps);
                Assert.Equal("SRV107", itens.Rows.Cast<DataRow>().Single()["codigo"]);
                Assert.Equal(107, Convert.ToInt32(itens.Rows[0]["codigo_servico"]));
                DataTable caixa = Banco.Consulta("SELECT valor, parcela, hora FROM caixa_movimento WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps);
                Assert.Equal(192.70m, Convert.ToDecimal(caixa.Rows.Cast<DataRow>().Single()["valor"]));
                // Only the hour of the stored time is compared with the current clock.
                Assert.Equal(DateTime.Now.ToString("HH"), caixa.Rows[0]["hora"].ToString().Substring(0, 2));
                DataTable corrente = Banco.Consulta("SELECT valor FROM corrente WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0 ORDER BY valor", rps);
                // The current account gets a matching pair of entries with opposite signs for the
                // same amount.
                Assert.Equal(new[] { -192.70m, 192.70m }, corrente.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["valor"])));
                Assert.Equal(1, Banco.Consulta("SELECT * FROM titulos WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0 AND saldo = 192.70", rps).Rows.Count);
                // The order number comes from the cash movement, and that order must contain
                // exactly one item.
                int pedido = Convert.ToInt32(Banco.Consulta("SELECT pedido FROM caixa_movimento WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps).Rows[0][0]);
                Assert.Equal(1, Banco.Consulta("SELECT * FROM pedido_item WHERE empresa_id = 1 AND pedido = @p0", pedido).Rows.Count);

                // o RPS assinado fica na pasta de envio para o lote
                string xml = File.ReadAllText(Path.Combine(Ns_04_20.ns_04_20.caminho_envio, rps + "-env-RPS.xml"));
                Assert.Contains("Id=\"rps" + rps + "\"", xml);
                Assert.Contains("<SignatureValue>", xml);
                Assert.Equal("Normal", Campo<Label>(tela, "lblSituacao").Text);
            });
        }

        /// <summary>
        /// Full cycle against the substitute server: send, protocol query by the monitor,
        /// substitution by a new RPS, then cancellation of the substitute.
        /// </summary>
        [Fact]
        public void EnviaConsultaOProtocoloSubstituiECancela()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                int rps = Salva(tela);
                DataRow nota = Envia(tela, rps);

                int nfse = Convert.ToInt32(nota["numero"]);
                Assert.True(nfse > 0);
                // A nonempty receipt shows the send was accepted. The protocol column must hold
                // the verification code the server recorded for this RPS.
                Assert.NotEqual("", nota["recibo_nfe"].ToString());
                Assert.Equal(NfseNoServidor(rps).GetAttribute("verificacao"), nota["protocolo_nfe"].ToString());
                DataGridViewRow linha = Linhas(Monitor(tela)).Single(r => Convert.ToInt32(r.Cells["nota"].Value) == rps);
                Assert.Equal("FECHADA", linha.Cells["ColSituacao"].Value);
                Assert.Equal(nfse.ToString(), linha.Cells["numero"].Value.ToString());

                // substituição: novo RPS com os itens do enviado; a NFS-e antiga é cancelada e o RPS estornado
                Campo<TabControl>(tela, "tabMae").SelectedTab = tela.tabRPS;
                Carrega(tela, rps);
                // Available, not Visible, is checked because it reflects whether the toolbar item
                // is meant to be shown even when the tab is not on screen.
                Assert.True(tela.tbrSubstituir.Available);
                Responde(() => Clica(tela, "tbrSubstituir_Click"));
                // After the substitution handler runs, the field for the substituted RPS must hold
                // the original RPS number.
                Assert.Equal(rps.ToString(), tela.txtRPSubst.Text);
                int substituto = Salva(tela);
                DataRow nova = Envia(tela, substituto);
                // The server gives the substitute a higher NFS-e number, and its record points
                // back to the replaced number.
                Assert.True(Convert.ToInt32(nova["numero"]) > nfse);
                Assert.Equal(nfse.ToString(), NfseNoServidor(substituto).GetAttribute("substituida"));
                Assert.Equal("substituida", NfseNoServidor(rps).GetAttribute("situacao"));
                DataRow antiga = Nota(rps);
                // The replaced note is made inactive and marked reversed in the system.
                Assert.False(Convert.ToBoolean(antiga["status"]));
                Assert.True(Convert.ToBoolean(antiga["estornada"]));

                // cancelamento da NFS-e substituta na prefeitura e estorno no sistema
                Carrega(tela, substituto);
                // Only a loaded, sent RPS offers cancellation.
                Assert.True(tela.tbrCancelarRPS.Available);
                Responde(() => { Clica(tela, "tbrCancelarRPS_Click"); Tela.Eventos(); });
                Assert.Equal("cancelada", NfseNoServidor(substituto).GetAttribute("situacao"));
                DataRow cancelada = Nota(substituto);
                Assert.False(Convert.ToBoolean(cancelada["status"]));
                Assert.True(Convert.ToBoolean(cancelada["estornada"]));
                // A cancelled RPS leaves no cash movement behind.
                Assert.Equal(0, Banco.Consulta("SELECT * FROM caixa_movimento WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", substituto).Rows.Count);
            });
        }

        // A empresa na cidade dos dados (SAO PAULO, gerador 2): a NFS-e volta na resposta do envio
        [Fact]
        public void SaoPauloEmiteANfseNaRespostaDoEnvioECancela()
        {
            // Puts the address back to the data's original city for this test only. The
            // constructor had moved it to the other city.
            Banco.Executa("UPDATE diversos_enderecos SET cidade = 'SAO PAULO', cep = '01001-000' WHERE empresa_id = 1 AND tipo_endereco = 1");
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                // That city selects XML generator 2 instead of the one used by the other tests.
                Assert.Equal(2, tela.GeradorXML);
                NovoRps(tela);
                // o RPS ainda sem número (0) passa no esquema da cidade: a gravação fica liberada
                Assert.Equal(0, tela.dtErrosXML.Rows.Count);
                Assert.True(tela.tbrSalvarRPS.Enabled);
                int rps = Salva(tela);
                DataRow nota = Envia(tela, rps);

                System.Xml.XmlDocument estado = new System.Xml.XmlDocument();
                estado.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
                // This server stores its notes as nfsesp nodes keyed by municipal registration and
                // RPS, not under nfse_prestador.
                System.Xml.XmlElement nfse = (System.Xml.XmlElement)estado.SelectSingleNode("//nfsesp[@im='12345678' and @rps='" + rps + "']");
                Assert.NotNull(nfse);
                Assert.Equal(nfse.GetAttribute("numero"), nota["numero"].ToString());
                Assert.Equal(nfse.GetAttribute("verificacao"), nota["protocolo_nfe"].ToString());
                // An empty error reason shows the send response carried no rejection.
                Assert.Equal("", nota["motivo_erro_retorno_nfe"].ToString());
                DataGridViewRow linha = Linhas(Monitor(tela)).Single(r => Convert.ToInt32(r.Cells["nota"].Value) == rps);
                Assert.Equal("FECHADA", linha.Cells["ColSituacao"].Value);

                // São Paulo não substitui pelo RPS: a tela esconde a substituição e cancela direto
                Campo<TabControl>(tela, "tabMae").SelectedTab = tela.tabRPS;
                Carrega(tela, rps);
                Assert.False(tela.tbrSubstituir.Available);
                Assert.True(tela.tbrCancelarRPS.Available);
                Responde(() => { Clica(tela, "tbrCancelarRPS_Click"); Tela.Eventos(); });
                // The XmlDocument loaded earlier is stale, so it is reloaded to see the state
                // after cancellation.
                estado.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
                Assert.Equal("cancelada", ((System.Xml.XmlElement)estado.SelectSingleNode("//nfsesp[@im='12345678' and @rps='" + rps + "']")).GetAttribute("situacao"));
                Assert.True(Convert.ToBoolean(Nota(rps)["estornada"]));
            });
        }

        /// <summary>
        /// Reversing a saved RPS that was never sent.
        /// </summary>
        [Fact]
        public void EstornaORpsAindaNaoEnviado()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                int rps = Salva(tela);
                Assert.True(tela.tbrEstornarRPS.Available);
                Responde(() => { Clica(tela, "tbrEstornarRPS_Click"); Tela.Eventos(); });

                // Reversal marks the note, removes the cash movement and sets every title of the
                // note to inactive.
                Assert.True(Convert.ToBoolean(Nota(rps)["estornada"]));
                Assert.Equal(0, Banco.Consulta("SELECT * FROM caixa_movimento WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps).Rows.Count);
                Assert.All(Banco.Consulta("SELECT situacao FROM titulos WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps).Rows.Cast<DataRow>(), r => Assert.False(Convert.ToBoolean(r["situacao"])));
                // The signed RPS file is removed from the send folder so it cannot go into a
                // batch.
                Assert.False(File.Exists(Path.Combine(Ns_04_20.ns_04_20.caminho_envio, rps + "-env-RPS.xml")));
            });
        }

        /// <summary>
        /// Monitor filters, using three fixed notes, one for each situation.
        /// </summary>
        [Fact]
        public void MonitorListaOsRpsEFiltraPorSituacao()
        {
            // Removing earlier copies first lets the test run again on the same database.
            Banco.Executa("DELETE FROM nota WHERE nota BETWEEN 9101 AND 9103 AND uso = 12");
            // Client 403 is added only if missing, so repeated runs do not fail on the key.
            Banco.Executa("INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (403, 'CLIENTE SEM EMAIL', '11444777000161') ON CONFLICT DO NOTHING");
            Banco.Executa("INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cidade, estado) SELECT 403, 1, 'SAO PAULO', 'SP' WHERE NOT EXISTS (SELECT 1 FROM diversos_enderecos WHERE empresa_id = 403)");
            // 9101 is active with a number and protocol (transmitted), 9102 is inactive and
            // reversed (cancelled), and 9103 has number 0 and a return error (rejected).
            Banco.Executa(@"INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, estornada, data_emissao, cliente_id, numero, protocolo_nfe, motivo_erro_retorno_nfe, total) VALUES
                (1, 9101, 12, 12, true, false, now(), 401, 501, 'AB12', '', 100),
                (1, 9102, 12, 12, false, true, now(), 401, 502, 'CD34', '', 200),
                (1, 9103, 12, 12, true, false, now(), 403, 0, '', 'E18-Valor dos serviços', 300)");
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                Ns_04_20 monitor = Monitor(tela);
                // Keeps only this test's three notes, sorted, so other rows in the monitor do not
                // affect the comparisons.
                Func<IEnumerable<int>> meus = () => Linhas(monitor).Select(r => Convert.ToInt32(r.Cells["nota"].Value)).Where(n => n >= 9101 && n <= 9103).OrderBy(n => n);

                Assert.Equal(new[] { 9101, 9102, 9103 }, meus());
                Assert.Equal("CANCELADA", Linhas(monitor).Single(r => r.Cells["nota"].Value.ToString() == "9102").Cells["ColSituacao"].Value);
                // Each radio button re-filters the grid as soon as it is checked; no search click
                // is needed.
                Campo<RadioButton>(monitor, "rbCancelada").Checked = true;
                Assert.Equal(new[] { 9102 }, meus());
                Campo<RadioButton>(monitor, "rbTransmitidas").Checked = true;
                Assert.Equal(new[] { 9101 }, meus());
                Campo<RadioButton>(monitor, "rbCriticas").Checked = true;
                Assert.Equal(new[] { 9103 }, meus());
                // Under the rejected filter the total label is expected to show 300,00, the total
                // of note 9103.
                Assert.Equal("300,00", Campo<Label>(monitor, "lblTotal").Text);
            });
        }

        /// <summary>
        /// A number and verification code typed by hand in the monitor, then a cancellation the
        /// server rejects.
        /// </summary>
        [Fact]
        public void NumeroDaNfseInformadoAMaoECancelamentoDeRpsNuncaEnviadoRecusado()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                int rps = Salva(tela);
                Ns_04_20 monitor = Monitor(tela);
                DataGridView grid = Campo<DataGridView>(monitor, "grid_monitoracao");
                DataGridViewRow linha = Linhas(monitor).Single(r => Convert.ToInt32(r.Cells["nota"].Value) == rps);
                grid.CurrentCell = linha.Cells["numero"];
                // A click on the number cell of an RPS without an NFS-e opens the panel for
                // entering the number by hand.
                Chama(monitor, "grid_monitoracao_CellClick", grid, new DataGridViewCellEventArgs(linha.Cells["numero"].ColumnIndex, linha.Index));
                Assert.True(Campo<Panel>(monitor, "pnAtRSP").Visible);
                monitor.txtNFs.Text = "777";
                monitor.txtCodigoVerificacao.Text = "MANUAL1";
                // This is the monitor's own save handler, which writes the typed number and code
                // to the note.
                Responde(() => Clica(monitor, "btnSalvaConfig_Click"));
                DataRow nota = Nota(rps);
                Assert.Equal(777, Convert.ToInt32(nota["numero"]));
                Assert.Equal("MANUAL1", nota["protocolo_nfe"]);

                // o RPS nunca chegou à prefeitura: o cancelamento da NFS-e 777 é recusado
                Campo<TabControl>(tela, "tabMae").SelectedTab = tela.tabRPS;
                Carrega(tela, rps);
                Assert.True(tela.tbrCancelarRPS.Available);
                Responde(() => { Clica(tela, "tbrCancelarRPS_Click"); Tela.Eventos(); });
                // The rejection code returned by the server is kept in the monitor's msg_erro. The
                // note stays active and not reversed.
                Assert.Contains("E78", Ns_04_20.ns_04_20.msg_erro);
                Assert.True(Convert.ToBoolean(Nota(rps)["status"]));
                Assert.False(Convert.ToBoolean(Nota(rps)["estornada"]));
            });
        }

        /// <summary>
        /// Configuration written by one instance of the screen and read by a fresh one.
        /// </summary>
        [Fact]
        public void ConfiguracaoSalvaELidaDeNovo()
        {
            // Keeps the description of calculation row type 14 so it can be restored, because
            // saving the configuration rewrites it.
            string original = Banco.Consulta("SELECT descricao FROM nota_calculos WHERE empresa_id = 1 AND tipo_nota = 14").Rows[0][0].ToString();
            try
            {
                Tela.Roda(() =>
                {
                    Ns_04_00 tela = AbreTela();
                    Campo<TabControl>(tela, "tabMae").SelectedTab = Campo<TabPage>(tela, "tabConfig");
                    tela.txtISSPadrao.Text = "3,00";
                    tela.txtEmailContador.Text = "contador@escritorio.com.br";
                    // Adds an empty obra row; its three columns are filled directly in the bound
                    // table.
                    Clica(tela, "btnAddObras_Click");
                    DataTable obras = Campo<DataTable>(tela, "dtObras");
                    obras.Rows[obras.Rows.Count - 1]["codigo_obra"] = "OB-1";
                    obras.Rows[obras.Rows.Count - 1]["codigo_art"] = "ART-9";
                    obras.Rows[obras.Rows.Count - 1]["descricao"] = "OBRA DA PRACA";
                    List<string> msgs = Responde(() => Clica(tela, "btnSalvaConfig_Click"));
                    Assert.Contains(msgs, m => m.Contains("Configurações da NFS-e salvas com sucesso!"));
                    // Disposing the first screen makes the second one load everything from the
                    // database.
                    tela.Dispose();

                    Ns_04_00 outra = AbreTela();
                    Assert.Equal("3,00", outra.txtISSPadrao.Text);
                    Assert.Equal("contador@escritorio.com.br", outra.txtEmailContador.Text);
                    Assert.Contains("OBRA DA PRACA", Campo<ComboBox>(outra, "cbDescObra").Items.Cast<string>());
                    // The default ISS rate saved in the configuration becomes the ISS rate shown
                    // on a new screen.
                    Assert.Equal("3,00", outra.txtAliquotaISS.Text);
                });
            }
            finally
            {
                Banco.Executa("UPDATE nota_calculos SET descricao = @p0 WHERE empresa_id = 1 AND tipo_nota = 14", original);
                // Obras are saved as type 23 messages, so those rows are removed after the test.
                Banco.Executa("DELETE FROM mensagens WHERE empresa_id = 1 AND tipo = 23");
            }
        }

        /// <summary>
        /// Report for one month, with notes whose dates fall inside the filter range.
        /// </summary>
        [Fact]
        public void RelatorioDasNfseTransmitidasECanceladasDoPeriodo()
        {
            Banco.Executa("DELETE FROM nota WHERE nota BETWEEN 9201 AND 9203 AND uso = 12");
            // Two active notes and one inactive note in the month; only the active ones count as
            // transmitted.
            Banco.Executa(@"INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, data_emissao, cliente_id, numero, protocolo_nfe, total) VALUES
                (1, 9201, 12, 12, true, '2021-01-10', 401, 601, 'X1', 100), (1, 9202, 12, 12, true, '2021-01-20', 401, 602, 'X2', 250),
                (1, 9203, 12, 12, false, '2021-01-25', 401, 603, 'X3', 80)");
            Tela.Roda(() =>
            {
                Ns_03_00 filtro = (Ns_03_00)AbrePeloMenu("Relatório de NFS-e");
                filtro.dateInicial.Value = new DateTime(2021, 1, 1);
                filtro.dateFinal.Value = new DateTime(2021, 1, 31);
                Func<ReportClass> relatorio = () =>
                {
                    // Each report click opens a new MDI child, so the child count before the click
                    // identifies the form that shows the report.
                    int antes = Ge_00_00.mestre.MdiChildren.Length;
                    Responde(() => Clica(filtro, "btnRelatorio_Click"));
                    Tela.Eventos();
                    Form tela = Ge_00_00.mestre.MdiChildren.Skip(antes).Single();
                    // The viewer's ReportSource is the report object, with its data table and
                    // parameters already set by the filter screen.
                    return (ReportClass)tela.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
                };

                ReportClass r = relatorio();
                Assert.Equal(new[] { 9201, 9202 }, ((DataTable)r.DataSourceObject).Rows.Cast<DataRow>().Select(x => Convert.ToInt32(x["nota"])));
                Assert.Equal("Relatório de NFS-e Transmitidas", ((ParameterDiscreteValue)r.DataDefinition.ParameterFields["tipo_relat"].CurrentValues.Single()).Value);
                Assert.Equal(new DateTime(2021, 1, 31), ((ParameterDiscreteValue)r.DataDefinition.ParameterFields["data_final"].CurrentValues.Single()).Value);

                // Switching to cancelled notes and opening the report again lists only the
                // inactive note.
                filtro.radioCanceladas.Checked = true;
                r = relatorio();
                Assert.Equal(new[] { 9203 }, ((DataTable)r.DataSourceObject).Rows.Cast<DataRow>().Select(x => Convert.ToInt32(x["nota"])));
            });
        }

        // sem tomador a validação não roda e o RPS não pode ser gerado; sem serviço a lista de
        // erros o aponta; em nenhum dos dois o F10 grava
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RpsSemTomadorOuSemServicoNaoEGerado(bool com_tomador)
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                // Without a tomador, Responde passes null, so the search closes with nothing
                // chosen.
                Responde(() => Clica(tela, "tbrNovo_Click"), com_tomador ? Tomador : null);
                if (com_tomador)
                {
                    DataGridView grid = tela.gridServicos;
                    // A click on the delete column of row 0 removes the default service, leaving
                    // the RPS with no service.
                    Chama(tela, "gridServicos_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["colExcluirProduto"].Index, 0));
                    Assert.Contains(tela.dtErrosXML.Rows.Cast<DataRow>(), r => r["descricao"].ToString().StartsWith("Inserir o serviço!"));
                }
                Assert.False(tela.tbrSalvarRPS.Enabled);
                // Counts the notes of this use before pressing F10, so an unchanged count proves
                // nothing was saved.
                int notas = Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 12").Rows.Count;
                Message msg = new Message();
                // ProcessCmdKey is called through reflection with F10, the save shortcut, wrapped
                // in Responde in case it raises a message.
                Responde(() => Chama(tela, "ProcessCmdKey", msg, Keys.F10));
                Assert.Equal(notas, Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 12").Rows.Count);
            });
        }

        // duas regras de ISS acrescentadas na configuração e ainda não salvas valem pela ordem
        // informada (a última que atende, como depois de salvas e lidas de novo), não pela ordem
        // em que foram acrescentadas
        [Fact]
        public void RegrasDeImpostoValemPelaOrdemInformada()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                DataTable regras = Campo<DataTable>(tela, "dtImpostos");
                // Each click appends a rule row, so the last two rows are the new rules in the
                // order they were added.
                Clica(tela, "btnAddImposto_Click");
                Clica(tela, "btnAddImposto_Click");
                DataRow maior = regras.Rows[regras.Rows.Count - 2], menor = regras.Rows[regras.Rows.Count - 1];
                // The rule added first gets order 20 at 4%; the one added second gets order 10 at
                // 2%.
                maior["ordem"] = 20; maior["percentual"] = "4,00";
                menor["ordem"] = 10; menor["percentual"] = "2,00";
                NovoRps(tela);
                // Sorted by order, the rule with order 20 is the last one that applies, so 4% is
                // used: 200,00 at 4% gives 8,00.
                Assert.Equal("4,00", tela.txtAliquotaISS.Text);
                Assert.Equal("8,00", tela.txtValorISS.Text);
            });
        }

        // obra/ART gravada sem separador (só o código da obra): a tela abre e lê as outras obras
        [Fact]
        public void ObraSemArtNaoImpedeACargaDasConfiguracoes()
        {
            // One obra stored as a bare code and one in the code|ART|description form that the
            // screen splits on the separator.
            Banco.Executa("INSERT INTO mensagens (empresa_id, tipo, descricao) VALUES (1, 23, 'OB-ANTIGA'), (1, 23, 'OB-2|ART-2|OBRA NOVA')");
            try
            {
                Tela.Roda(() =>
                {
                    Ns_04_00 tela = AbreTela();
                    DataTable obras = Campo<DataTable>(tela, "dtObras");
                    // Both obras load. The bare one contributes only its code.
                    Assert.Equal(new[] { "OB-2", "OB-ANTIGA" }, obras.Rows.Cast<DataRow>().Select(r => r["codigo_obra"].ToString()).OrderBy(c => c));
                    // The description, the third part, goes into the obra description combo.
                    Assert.Contains("OBRA NOVA", Campo<ComboBox>(tela, "cbDescObra").Items.Cast<string>());
                });
            }
            finally { Banco.Executa("DELETE FROM mensagens WHERE empresa_id = 1 AND tipo = 23"); }
        }

        // duplo clique no cabeçalho da linha (coluna -1) do monitor não carrega nem derruba a tela
        [Fact]
        public void DuploCliqueNoCabecalhoDaLinhaDoMonitor()
        {
            // A single note with no NFS-e number, deleted first so the insert can be repeated.
            Banco.Executa("DELETE FROM nota WHERE nota = 9111 AND uso = 12");
            Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, estornada, data_emissao, cliente_id, numero, protocolo_nfe, motivo_erro_retorno_nfe, total) VALUES (1, 9111, 12, 12, true, false, now(), 401, 0, '', '', 100)");
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                Ns_04_20 monitor = Monitor(tela);
                DataGridView grid = Campo<DataGridView>(monitor, "grid_monitoracao");
                DataGridViewRow linha = Linhas(monitor).Single(r => Convert.ToInt32(r.Cells["nota"].Value) == 9111);
                grid.CurrentCell = linha.Cells["nota"];
                // Column index −1 is the row header.
                Chama(monitor, "grid_monitoracao_CellDoubleClick", grid, new DataGridViewCellEventArgs(-1, linha.Index));
                // The RPS search box not holding 9111 shows the double-click did not load the note
                // into the emission tab.
                Assert.NotEqual("9111", tela.txtPesqRPS.Text);
            });
        }

        // clique no cabeçalho da coluna Estornar (linha -1) e no cabeçalho da linha (coluna -1) do
        // monitor: nem estorna o RPS da linha atual nem derruba a tela
        [Fact]
        public void CliqueNosCabecalhosDoMonitor()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                int rps = Salva(tela);
                Ns_04_20 monitor = Monitor(tela);
                DataGridView grid = Campo<DataGridView>(monitor, "grid_monitoracao");
                DataGridViewRow linha = Linhas(monitor).Single(r => Convert.ToInt32(r.Cells["nota"].Value) == rps);
                grid.CurrentCell = linha.Cells["nota"];
                // Row −1 is the column header. Responde would confirm any prompt, so a reversal
                // started by this click would go through and be caught below.
                Responde(() => { Chama(monitor, "grid_monitoracao_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns["colEstornar"].Index, -1)); Tela.Eventos(); });
                // Column −1 is the row header of the same row.
                Chama(monitor, "grid_monitoracao_CellClick", grid, new DataGridViewCellEventArgs(-1, linha.Index));
                Assert.False(Convert.ToBoolean(Nota(rps)["estornada"]));
            });
        }

        // clique no cabeçalho da coluna Excluir (linha -1) e no cabeçalho da linha (coluna -1) das
        // grades de obras e de serviços específicos: nem apaga a obra gravada nem derruba a tela
        [Fact]
        public void CliqueNosCabecalhosDasObrasEDosServicosEspecificos()
        {
            // One saved obra, so a deletion by either click would show in the screen table and in
            // the database.
            Banco.Executa("INSERT INTO mensagens (empresa_id, tipo, descricao) VALUES (1, 23, 'OB-2|ART-2|OBRA NOVA')");
            try
            {
                Tela.Roda(() =>
                {
                    Ns_04_00 tela = AbreTela();
                    // Each pair names a grid and its remove column. The handler name is formed
                    // from the grid name.
                    foreach (string[] g in new[] { new[] { "gridObras", "colRemObra" }, new[] { "gridEspServ", "colRemServEsp" } })
                    {
                        DataGridView grid = Campo<DataGridView>(tela, g[0]);
                        Chama(tela, g[0] + "_CellClick", grid, new DataGridViewCellEventArgs(grid.Columns[g[1]].Index, -1));
                        Chama(tela, g[0] + "_CellClick", grid, new DataGridViewCellEventArgs(-1, 0));
                    }
                    Assert.Equal(1, Campo<DataTable>(tela, "dtObras").Rows.Count);
                });
                // Checked after the screen has closed: the saved obra must still be the only type
                // 23 message. count(*) comes back as a 64-bit value.
                Assert.Equal(1L, Convert.ToInt64(Banco.Consulta("SELECT count(*) FROM mensagens WHERE empresa_id = 1 AND tipo = 23").Rows[0][0]));
            }
            finally { Banco.Executa("DELETE FROM mensagens WHERE empresa_id = 1 AND tipo = 23"); }
        }

        // a cidade de incidência escolhida (Campinas) não troca o município da prestação (SAO PAULO, do tomador)
        [Fact]
        public void CidadeDeIncidenciaNaoTrocaOMunicipioDaPrestacao()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                // The click handler is invoked first, presumably to fill the list of cities,
                // before the text is set.
                Clica(tela, "cbCidadeInc_Click");
                tela.cbCidadeInc.Text = "Campinas";
                Tela.Eventos();
                // The municipality of the service stays the tomador's code, while the incidence
                // code follows the chosen city.
                Assert.Equal("3550308", tela.codigo_municipio_servico_prestado);
                Assert.Equal("3509502", tela.codigo_municipio_incidencia);
            });
        }

        // apóstrofo na obra e no complemento do endereço da prestação vai para o RPS como digitado
        [Fact]
        public void RpsComApostrofoNaObraENoEndereco()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                tela.txtCodigoObra.Text = "OB D'AGUA";
                tela.txtComplementoPrestacao.Text = "SALA D'ARC";
                DataRow nota = Nota(Salva(tela));
                // The obra code is stored in local_embarque between ¥ marks, with the apostrophe
                // kept as typed.
                Assert.EndsWith("¥OB D'AGUA¥", nota["local_embarque"].ToString());
                // The complement of the service address is stored in telefone between ¢ marks.
                Assert.Contains("¢SALA D'ARC¢", nota["telefone"].ToString());
            });
        }

        // serviço com apóstrofo no código: o RPS é gerado; estornado só na nota (título já baixado),
        // volta com a obra digitada e é gerado de novo sobre a mesma nota e o mesmo pedido
        [Fact]
        public void RpsDeServicoComApostrofoEstornadoSoNaNotaEGeradoDeNovo()
        {
            // In SQL the doubled quote stores a single apostrophe, so the service code is SRV'108,
            // and it gets a price of 50 in table 1.
            Banco.Executa("INSERT INTO estoque (empresa_id, codigo, nome, tipo, nbs, codigo_servico, unidade) VALUES (1, 'SRV''108', 'SERVICO D''AGUA', 3, '115013000', '107', 1)");
            Banco.Executa("INSERT INTO estoque_venda (empresa_id, codigo, tabela, valor) VALUES (1, 'SRV''108', 1, 50)");
            try
            {
                Tela.Roda(() =>
                {
                    Ns_04_00 tela = AbreTela();
                    // The code is given with a single apostrophe, as it appears in the services
                    // dialog grid.
                    NovoRps(tela, "SRV'108");
                    Assert.Equal(2, tela.dtServicos.Rows.Count);
                    int rps = Salva(tela);
                    // Marks the note's title as having settlements before reversing.
                    Banco.Executa("UPDATE titulos SET baixas = 1 WHERE empresa_id = 1 AND modelo_nota = 12 AND nota = @p0", rps);
                    Responde(() => { Clica(tela, "tbrEstornarRPS_Click"); Tela.Eventos(); });
                    // After the reversal the save command is enabled again on the same screen.
                    Assert.True(tela.tbrSalvarRPS.Enabled);
                    tela.txtCodigoObra.Text = "OB D'AGUA";
                    // Saving again reuses the same RPS number.
                    Assert.Equal(rps, Salva(tela));
                    Assert.EndsWith("¥OB D'AGUA¥", Nota(rps)["local_embarque"].ToString());
                    // Exactly one order item with this code shows the second save reused the order
                    // instead of adding items to it.
                    Assert.Single(Banco.Consulta("SELECT * FROM pedido_item WHERE empresa_id = 1 AND uso = 1 AND codigo = 'SRV''108'").Rows.Cast<DataRow>());
                });
            }
            finally
            {
                Banco.Executa("DELETE FROM estoque_venda WHERE codigo = 'SRV''108'");
                Banco.Executa("DELETE FROM estoque WHERE codigo = 'SRV''108'");
            }
        }

        /// <summary>
        /// A certificate whose CNPJ differs from the company's blocks the send.
        /// </summary>
        [Fact]
        public void CertificadoDeOutroCnpjNaoEnviaORps()
        {
            // Keeps the configured certificate so the finally block can restore it for later
            // tests.
            string certificado = Mestre.Properties.Settings.Default.certificado_nfe;
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                NovoRps(tela);
                int rps = Salva(tela);
                try
                {
                    // The setting is changed through the indexer to a subject whose CNPJ is not
                    // the company's.
                    Mestre.Properties.Settings.Default["certificado_nfe"] = "CN=OUTRA EMPRESA LTDA:99888777000166";
                    List<string> msgs = Responde(() => Clica(tela, "tbrEnviarRPS_Click"));
                    Assert.Contains(msgs, m => m.Contains("O CNPJ do Certificado não coincide com o CNPJ da empresa!"));
                }
                finally { Mestre.Properties.Settings.Default["certificado_nfe"] = certificado; }
                // The note got no receipt and the server state has no nfse for this RPS, so
                // nothing was sent.
                Assert.Equal("", Nota(rps)["recibo_nfe"].ToString());
                Assert.Null(NfseNoServidor(rps));
            });
        }
    }
}
