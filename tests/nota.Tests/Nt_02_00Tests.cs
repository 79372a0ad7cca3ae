/*
 * Drives the order-based invoice screen end to end through Windows Forms: it opens the screen from
 * the main window's menu, types an order number, clicks the emit button, then checks the database,
 * the substitute server's estado.xml and the XML files written under the test binaries folder. The
 * helpers build on each other. Janela reuses or builds the main window, AbreMenu clicks a module
 * menu item, AbrePedido loads an order, and Gera clicks the button and waits for the background
 * worker. Responde answers every message box on a timer while an action runs and returns their
 * texts. The constructor puts the shared rows back before each test, and every test body runs
 * inside Tela.Roda.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Mestre;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// Emissão pela tela de pedidos (Nt_02_00) aberta pelo menu da janela principal, contra o servidor
    /// substituto (NF-e) e o substituto do SAT (CF-e); o diálogo Nt_02_10, a aba Outros (Nt_02_40) e a
    /// escolha de documento (Nt_02_50). Pedidos 5001 (NF-e a prazo) e 5002 (CF-e à vista) de db/dados.sql.
    /// </summary>
    public class Nt_02_00Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one. It
        /// removes what earlier emissions, reversals and NotaPendente left behind. It then
        /// reinserts one cash movement per order: 250.00 due in 30 days for 5001 and 20.00 due
        /// today for 5002. These match the totals the tests expect on screen.
        /// </summary>
        public Nt_02_00Tests()
        {
            // os pedidos voltam ao estado de db/dados.sql (fechados, parcelas no caixa, sem nota)
            Banco.Executa("DELETE FROM nota WHERE empresa_id = 1 AND pedido IN (5001, 5002)");
            // The nota > 1100 filter covers the items of note 1150, which NotaPendente inserts.
            Banco.Executa("DELETE FROM nota_item WHERE empresa_id = 1 AND nota > 1100");
            Banco.Executa("DELETE FROM atividade_economica WHERE empresa_id = 1 AND pedido IN (5001, 5002)");
            // Pedido_emite_NFe_autorizada... expects exactly one type 1 message for its note
            // number, so leftover rows from an earlier run would break that count.
            Banco.Executa("DELETE FROM mensagens WHERE empresa_id = 1 AND tipo = '1'");
            Banco.Executa("DELETE FROM titulos WHERE empresa_id = 1 AND pedido IN (5001, 5002)");
            Banco.Executa("DELETE FROM caixa_movimento WHERE empresa_id = 1 AND pedido IN (5001, 5002)");
            // Every register of company 1 goes, including record 77 from NotaPendente, so each
            // test starts with no register for today, either open or closed.
            Banco.Executa("DELETE FROM caixa WHERE empresa_id = 1");
            // em_uso is cleared so loading the order does not raise the in-use prompt, which only
            // Pedido_vazio_nao_carrega... sets on purpose.
            Banco.Executa("UPDATE pedido SET situacao = true, em_uso = false, possui_nota = false WHERE empresa_id = 1 AND pedido IN (5001, 5002)");
            // The customer's default carrier is cleared so the carrier test can see its choice
            // being stored.
            Banco.Executa("UPDATE empresa_clientes SET transportadora_id = NULL WHERE cliente_id = 411");
            // Note and model start at 0; after a successful emission the NF-e test expects the
            // note number written here.
            Banco.Executa("INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, pedido, parcela, valor, auxiliar) VALUES " +
                "(1, 4, 0, 0, 1, CURRENT_DATE + 30, 5001, 1, 250.00, 1201), (1, 1, 0, 0, 1, CURRENT_DATE, 5002, 1, 20.00, 1101)");
        }

        /// <summary>
        /// Calls a handler by name through reflection, including non-public ones, with (sender, e).
        /// The form itself is the sender unless one is given. A wrong name makes GetMethod return
        /// null, and Invoke then throws NullReferenceException. An exception inside the handler
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        static void Evento(object tela, string metodo, EventArgs e, object remetente = null)
        {
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, new object[] { remetente ?? tela, e });
        }

        // Faz a ação respondendo Sim (ou Não) às perguntas e fechando os avisos; uma tela modal que não
        // é caixa de mensagem vai para `modal` (uma vez cada). Espera a condição antes de sair.
        static List<string> Responde(Action acao, bool sim = true, Action<Form> modal = null, Func<bool> ate = null)
        {
            // Holds "title: text" for each message box, in the order the boxes appeared; this is
            // the list the tests search for expected messages.
            List<string> vistas = new List<string>();
            // The timer fires every 50 ms while a dialog stays open, so this set makes sure each
            // modal form reaches the callback only on its first sighting.
            HashSet<Form> tratadas = new HashSet<Form>();
            // A Windows Forms timer ticks through the message loop on the UI thread. It therefore
            // keeps firing while acao is blocked inside a modal ShowDialog or MessageBox loop,
            // which is how those dialogs get answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because clicking or closing a box changes the set of
                // open forms while the loop runs.
                foreach (Form f in Tela.FormsAbertas().ToList())
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        // The box's text is read from the private msgbox_text field; if the field
                        // is absent, the ?. leaves only the title.
                        vistas.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        // Captions are matched in both English and Portuguese so the answer works
                        // under either UI culture.
                        Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == (sim ? "Yes" : "No") || x.Text == (sim ? "Sim" : "Não"));
                        // A box without a Yes/No button, such as a plain notice, is simply closed.
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    else if (f.Modal && modal != null && tratadas.Add(f))
                        f.BeginInvoke(modal, f);
            };
            timer.Start();
            try
            {
                acao();
                // The wait is capped at 60 seconds. On timeout the method returns normally, and
                // the caller's assertions decide the outcome.
                DateTime limite = DateTime.Now.AddSeconds(60);
                // DoEvents keeps messages flowing, so the timer keeps answering boxes and the
                // worker's completion can be delivered while the condition is polled.
                while (ate != null && !ate() && DateTime.Now < limite) { Application.DoEvents(); Thread.Sleep(20); }
                Tela.Eventos();
            }
            finally { timer.Stop(); timer.Dispose(); }
            // Boxes that appear after the timer stops are not answered or recorded.
            return vistas;
        }

        static Ge_00_00 Janela()
        {
            // One main window is shared across tests for as long as the static mestre refers to an
            // undisposed form; otherwise a new one is built.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            return janela;
        }

        static T AbreMenu<T>(string item) where T : Form
        {
            Ge_00_00 janela = Janela();
            // Single throws if the menu text is missing or appears twice. The click runs inside
            // Responde so any prompt shown while the screen opens is answered Yes.
            Responde(() => janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick());
            // The newest MDI child of type T is taken to be the screen that was just opened.
            return (T)janela.MdiChildren.Last(f => f is T);
        }

        /// <summary>
        /// The default menu opens the screen in NF-e mode. The SAT menu opens the same form in CF-e
        /// mode, as the button captions in the tests show.
        /// </summary>
        static Nt_02_00 AbrePedido(string pedido, string menu = "Emissão de nota pelo pedido (NF-e)")
        {
            Nt_02_00 tela = AbreMenu<Nt_02_00>(menu);
            tela.txtPedido.Text = pedido;
            // The Enter handler is called directly; it is what loads the order typed into the
            // field.
            Responde(() => tela.txtPedido_PreviewKeyDown(tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Enter)));
            return tela;
        }

        // clica em Gerar/Cancelar/Estornar e espera o envio em segundo plano terminar; o fim do envio
        // (RunWorkerCompleted) volta pelo controle que o contexto de sincronização do Mono guarda do
        // primeiro thread de interface, e cada teste roda num thread novo: ele passa a ser o deste
        static List<string> Gera(Nt_02_00 tela)
        {
            // A control created here gets its handle on the calling thread, which is what lets the
            // worker's completion be delivered to this test's thread.
            Control controle = new Control();
            controle.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, controle);
            // The wait ends when the form is closed, as after a reversal, or when it is enabled
            // again with the worker idle. IsDisposed is checked first so the other properties are
            // not read on a disposed form.
            return Responde(() => tela.btnGerarNFe.PerformClick(), ate: () => tela.IsDisposed || tela.Enabled && !tela.bgGeraNota.IsBusy);
        }

        /// <summary>
        /// The folder of the test assembly, where the substitute server's state and the
        /// nota_eletronica output folders are looked up.
        /// </summary>
        static string PastaBin { get { return Path.GetDirectoryName(typeof(Nt_02_00Tests).Assembly.Location); } }

        /// <summary>
        /// The substitute server records each authorized note as an nfe element with a chave
        /// attribute and its nProt protocol.
        /// </summary>
        static XmlDocument EstadoServidor()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(PastaBin, "servidor", "estado.xml"));
            return doc;
        }

        /// <summary>
        /// Full NF-e path for order 5001: it loads the order, adds a referenced NF-e key on the
        /// Outros tab, emits, and then checks the database, the server state and the written XML
        /// agree.
        /// </summary>
        [Fact]
        public void Pedido_emite_NFe_autorizada_com_protocolo_e_XML_em_enviados()
        {
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                Assert.Equal("Gerar NF-e", tela.btnGerarNFe.Text);
                Assert.True(tela.btnGerarNFe.Enabled);
                Assert.Equal(2, tela.dsNotas.Rows.Count);
                Assert.Equal("250,00", tela.lblTotalProdutos.Text);
                // a chave de uma NF-e referenciada, digitada na linha nova da grade da aba Outros, vai para a nota
                DataGridView refs = tela.nt_02_40.gridNFeRef;
                // The Outros tab is selected before its grid is edited.
                tela.tabMae.SelectedTab = tela.tabOutros;
                refs.CurrentCell = refs.Rows[refs.NewRowIndex].Cells[0];
                // The two values fill consecutive cells of the new row. Sending Tab through
                // ProcessDialogKey commits each edit and moves to the next column, so the key
                // lands in the second cell.
                foreach (string texto in new[] { "1001", "35240111222333000181550010000010011079269196" })
                {
                    refs.BeginEdit(true);
                    refs.EditingControl.Text = texto;
                    typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(refs, new object[] { Keys.Tab });
                }

                // The expected note number is parameter item 45 plus one; for example, a stored
                // 1200 means the note must be 1201.
                int numero = Convert.ToInt32(Banco.Consulta("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 45").Rows[0][0]) + 1;
                List<string> mensagens = Gera(tela);

                Assert.Contains(mensagens, m => m.Contains("autorizada! Protocolo: "));
                // In these tests, modelo_nota 9 marks the NF-e rows, 22 the CF-e rows and 99 the
                // cancellation record.
                DataTable nota = Banco.Consulta("SELECT nota, nfe_chave_acesso, protocolo_nfe, total FROM nota WHERE empresa_id = 1 AND pedido = 5001 AND modelo_nota = 9");
                Assert.Equal(1, nota.Rows.Count);
                string chave = nota.Rows[0]["nfe_chave_acesso"].ToString();
                Assert.Equal(numero, Convert.ToInt32(nota.Rows[0]["nota"]));
                Assert.NotEqual("", nota.Rows[0]["protocolo_nfe"].ToString());
                // If the server never saw the key, SelectSingleNode returns null and the next line
                // throws, failing the test.
                XmlElement autorizada = (XmlElement)EstadoServidor().SelectSingleNode("//nfe[@chave='" + chave + "']");
                Assert.Equal(nota.Rows[0]["protocolo_nfe"].ToString(), autorizada.GetAttribute("nProt"));
                // The search is recursive in case enviados holds subfolders, and Single requires
                // exactly one proc file for the key.
                string proc = Directory.GetFiles(Path.Combine(PastaBin, "nota_eletronica", "enviados"), chave + "-procNFe.xml", SearchOption.AllDirectories).Single();
                string xml = File.ReadAllText(proc);
                Assert.Contains("<refNFe>35240111222333000181550010000010011079269196</refNFe>", xml);
                // @p0 is bound to numero by Banco.Consulta's extra argument.
                Assert.Equal(1, Banco.Consulta("SELECT 1 FROM mensagens WHERE empresa_id = 1 AND tipo = 1 AND sequencia = 8 AND numero = @p0", numero).Rows.Count);
                // vNF is written with a dot and two decimals, so the stored total is formatted in
                // the invariant culture rather than the screen's comma format.
                Assert.Contains("<vNF>" + Convert.ToDecimal(nota.Rows[0]["total"]).ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + "</vNF>", xml);
                Assert.Equal(1, Banco.Consulta("SELECT 1 FROM atividade_economica WHERE empresa_id = 1 AND nota = @p0 AND situacao = 8", numero).Rows.Count);
                // recarregada, a nota autorizada não pode mais ser estornada
                Assert.False(tela.btnGerarNFe.Enabled);
                // The cash movement inserted with nota 0 now carries the issued number.
                Assert.Equal(numero, Convert.ToInt32(Banco.Consulta("SELECT nota FROM caixa_movimento WHERE pedido = 5001").Rows[0]["nota"]));
            });
        }

        /// <summary>
        /// CF-e path for order 5002 through the SAT substitute: it emits, checks the shape of the
        /// key, then clicks again to cancel and reverse the order.
        /// </summary>
        [Fact]
        public void CFe_emitido_pelo_SAT_e_cancelado()
        {
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5002", "Cupom fiscal (CF-e SAT)");
                Assert.Equal("Gerar CF-e", tela.btnGerarNFe.Text);
                List<string> emissao = Gera(tela);
                Assert.Contains(emissao, m => m.Contains("emitido pelo SAT"));
                DataTable cupom = Banco.Consulta("SELECT nota, nfe_chave_acesso, serie_sat FROM nota WHERE empresa_id = 1 AND pedido = 5002 AND modelo_nota = 22");
                string chave = cupom.Rows[0]["nfe_chave_acesso"].ToString();
                // The key must be 44 characters, with "59" at positions 20-21 and the next nine
                // characters equal to the stored serie_sat.
                Assert.Equal(44, chave.Length);
                Assert.Equal("59", chave.Substring(20, 2));
                Assert.Equal(chave.Substring(22, 9), cupom.Rows[0]["serie_sat"].ToString());
                // After emission the same button switches to cancelling, so the second Gera call
                // cancels.
                Assert.Equal("Cancelar CF-e", tela.btnGerarNFe.Text);

                List<string> cancelamento = Gera(tela);

                // The messages shown during cancellation must include the text 07000.
                Assert.Contains(cancelamento, m => m.Contains("07000"));
                // The original coupon row keeps its key with status false, and a separate row with
                // modelo_nota 99 and the same key records the cancellation.
                Assert.False(Convert.ToBoolean(Banco.Consulta("SELECT status FROM nota WHERE nfe_chave_acesso = @p0 AND modelo_nota = 22", chave).Rows[0]["status"]));
                Assert.Equal(1, Banco.Consulta("SELECT 1 FROM nota WHERE empresa_id = 1 AND modelo_nota = 99 AND nfe_chave_acesso = @p0", chave).Rows.Count);
                // Exactly one cancellation file in the cancelados_cfe folder refers to this coupon
                // through its chCanc attribute.
                Assert.Single(Directory.GetFiles(tela.nt_04_00.cancelados_cfe, "*-canc.xml", SearchOption.AllDirectories)
                    .Where(a => File.ReadAllText(a).Contains("chCanc=\"CFe" + chave + "\"")));
                // o pedido foi estornado (reaberto, sem lançamentos no caixa)
                Assert.False(Convert.ToBoolean(Banco.Consulta("SELECT situacao FROM pedido WHERE pedido = 5002").Rows[0]["situacao"]));
            });
        }

        // nota gravada e não autorizada (sem protocolo) do pedido 5001
        static void NotaPendente(bool caixa_fechado)
        {
            // Note 1150 has status true, is not reversed and has no protocol. On load this makes
            // the button read "Estornar NF-e" instead of "Gerar NF-e".
            Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, estornada, pedido, cliente_id, nfe_chave_acesso, data_emissao, data_saida, cfop, descricao_cfop) " +
                "VALUES (1, 1150, 9, 6, true, false, 5001, 411, '35240111222333000181550010000011501000000015', CURRENT_DATE, CURRENT_DATE, 5102, 'VENDA')");
            // status is the negation of caixa_fechado, so true means today's register 77 is open.
            Banco.Executa("INSERT INTO caixa (record_id, empresa_id, abertura_dia, status) VALUES (77, 1, CURRENT_DATE, @p0)", !caixa_fechado);
            // The order's cash entry is tied to the pending note and to register 77, the register
            // whose status the reversal tests vary.
            Banco.Executa("UPDATE caixa_movimento SET nota = 1150, modelo_nota = 9, caixa_id = 77 WHERE pedido = 5001");
        }

        [Fact]
        public void Nota_sem_protocolo_e_estornada_e_o_pedido_reaberto()
        {
            // The pending note must exist before the screen loads the order, since loading decides
            // the button's mode.
            NotaPendente(false);
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                Assert.Equal("Estornar NF-e", tela.btnGerarNFe.Text);
                // A successful reversal closes the screen, so the wait is for disposal rather than
                // for the worker.
                Responde(() => tela.btnGerarNFe.PerformClick(), ate: () => tela.IsDisposed);

                Assert.True(tela.IsDisposed);
                Assert.True(Convert.ToBoolean(Banco.Consulta("SELECT estornada FROM nota WHERE nota = 1150").Rows[0]["estornada"]));
                Assert.False(Convert.ToBoolean(Banco.Consulta("SELECT situacao FROM pedido WHERE pedido = 5001").Rows[0]["situacao"]));
                // The reversal removes the order's cash entries as well as reopening the order.
                Assert.Equal(0, Banco.Consulta("SELECT 1 FROM caixa_movimento WHERE pedido = 5001").Rows.Count);
            });
        }

        [Fact]
        public void Estorno_recusado_com_o_caixa_do_dia_fechado()
        {
            // Same pending note, but with today's register closed.
            NotaPendente(true);
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                // No wait condition is needed because the refusal is a message box answered during
                // the click.
                List<string> mensagens = Responde(() => tela.btnGerarNFe.PerformClick());

                Assert.Contains(mensagens, m => m.Contains("caixa do dia está fechado"));
                // Nothing changed: the note is still not reversed and the single cash entry
                // remains.
                Assert.False(Convert.ToBoolean(Banco.Consulta("SELECT estornada FROM nota WHERE nota = 1150").Rows[0]["estornada"]));
                Assert.Equal(1, Banco.Consulta("SELECT 1 FROM caixa_movimento WHERE pedido = 5001").Rows.Count);
            });
        }

        [Fact]
        public void CFOP_conhecida_da_a_natureza_e_desconhecida_volta_a_padrao()
        {
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                // 5405 is a CFOP the validation recognizes, so no message is shown and the
                // nature-of-operation label is filled.
                tela.txtCFOP.Text = "5405";
                // Validating is raised by calling the handler, with the CFOP box as sender.
                List<string> conhecida = Responde(() => Evento(tela, "txtCFOP_Validating", new CancelEventArgs(), tela.txtCFOP));
                Assert.Empty(conhecida);
                Assert.StartsWith("Venda de mercadoria adquirida ou recebida de terceiros em operação", tela.lblDescNatOperacao.Text);

                tela.txtCFOP.Text = "5999";
                List<string> desconhecida = Responde(() => Evento(tela, "txtCFOP_Validating", new CancelEventArgs(), tela.txtCFOP));
                Assert.Contains(desconhecida, m => m.Contains("CFOP inválida!"));
                // An unknown code is rejected, replaced by the configured default 5102, and the
                // description is cleared.
                Assert.Equal("5102", tela.txtCFOP.Text);
                Assert.Equal("", tela.lblDescNatOperacao.Text);
            });
        }

        [Fact]
        public void CFOP_apagada_sem_CFOP_padrao_fica_vazia()
        {
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                // With an empty default there is nothing to fill in, so an emptied field stays
                // empty instead of being flagged.
                tela.Configuracoes.Cfop_padrao = "";
                tela.txtCFOP.Text = "";
                Responde(() => Evento(tela, "txtCFOP_Validating", new CancelEventArgs(), tela.txtCFOP));
                Assert.Equal("", tela.txtCFOP.Text);
            });
        }

        [Fact]
        public void Transportadora_escolhida_fica_padrao_do_cliente_e_placa_invalida_e_recusada()
        {
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                // The callback receives the carrier search dialog, selects the wanted row in its
                // grid31 grid by the name column, and runs its select handler.
                Responde(() => tela.btnLocTransp.PerformClick(), modal: f =>
                {
                    DataGridView grade = Campo<DataGridView>(f, "grid31");
                    grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["nome"].ToString() == "TRANSPORTES RAPIDOS LTDA").Cells[0];
                    Evento(f, "btnSelecionar_Click", EventArgs.Empty);
                });
                Assert.Equal(412, tela.transportadora_id);
                Assert.Equal("TRANSPORTES RAPIDOS LTDA", tela.lblRazaoTransportadora.Text);
                Assert.Equal(412, Convert.ToInt32(Banco.Consulta("SELECT transportadora_id FROM empresa_clientes WHERE empresa_id = 1 AND cliente_id = 411").Rows[0][0]));
                // Once a carrier is set, the volume and vehicle button becomes available.
                Assert.True(tela.btnVolumeVeic.Enabled);

                // veículo do transporte: placa fora do padrão recusada, a do Mercosul aceita
                List<string> mensagens = Responde(() => tela.btnVolumeVeic.PerformClick(), modal: f =>
                {
                    Nt_02_10 dialogo = (Nt_02_10)f;
                    // A four-character plate is refused, so the dialog must still be open after
                    // saving.
                    dialogo.txtPlacaVeiculo.Text = "AB12";
                    dialogo.btnSalvaDados.PerformClick();
                    Assert.False(dialogo.IsDisposed);
                    // A plate in the three letters, digit, letter, two digits pattern is accepted
                    // together with a UF, and saving closes the dialog.
                    dialogo.txtPlacaVeiculo.Text = "ABC1D23";
                    dialogo.cbUFVeicTransp.Text = "SP";
                    dialogo.btnSalvaDados.PerformClick();
                });
                Assert.Contains(mensagens, m => m.Contains("Placa do veículo inválida!"));
                // The accepted plate ends up in the screen's vehicle table.
                Assert.Equal("ABC1D23", tela.dtVeiculoTransp.Rows[0]["placa"].ToString());
            });
        }

        [Fact]
        public void Volumes_reboques_e_lacres_adicionados_aparecem_nas_grades()
        {
            // The carrier is preset in the database so the loaded order already has one, without
            // going through the search dialog.
            Banco.Executa("UPDATE empresa_clientes SET transportadora_id = 412 WHERE cliente_id = 411");
            // The counts are captured inside the modal callback, before the dialog closes, and
            // checked after Roda returns.
            int volumes = 0, reboques = 0, lacres = 0;
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                Responde(() => tela.btnVolumeVeic.PerformClick(), modal: f =>
                {
                    Nt_02_10 dialogo = (Nt_02_10)f;
                    dialogo.btnAddVolume.PerformClick();
                    dialogo.btnAddReboque.PerformClick();
                    // o clique na grade de volumes escolhe o volume dos lacres
                    dialogo.gridVolumes.CurrentCell = dialogo.gridVolumes[1, 0];
                    // Setting CurrentCell does not raise CellClick, so OnCellClick is called
                    // directly to pick the volume that the seal is attached to.
                    typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialogo.gridVolumes, new object[] { new DataGridViewCellEventArgs(1, 0) });
                    dialogo.btnAddLacre.PerformClick();
                    volumes = dialogo.gridVolumes.Rows.Count; reboques = dialogo.gridReboques.Rows.Count; lacres = dialogo.gridLacres.Rows.Count;
                    dialogo.Close();
                });
            });
            // One click on each add button gives exactly one row in each grid.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { volumes, reboques, lacres });
        }

        [Fact]
        public void Segunda_NFe_da_sessao_leva_a_hora_do_relogio()
        {
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                // The first emission, for 5001, leaves the screen showing that note.
                Gera(tela);
                // a tela recarregou a nota com a data gravada (00:00); o pedido seguinte é digitado nela
                tela.txtPedido.Text = "5002";
                // The same screen instance is reused for 5002, which is the case this test covers.
                Responde(() => tela.txtPedido_PreviewKeyDown(tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Enter)));
                Gera(tela);
                string chave = Banco.Consulta("SELECT nfe_chave_acesso FROM nota WHERE empresa_id = 1 AND pedido = 5002 AND modelo_nota = 9").Rows[0][0].ToString();
                XmlDocument xml = new XmlDocument();
                // The whole binaries folder is searched, and exactly one proc file must exist for
                // the key.
                xml.Load(Directory.GetFiles(PastaBin, chave + "-procNFe.xml", SearchOption.AllDirectories).Single());
                DateTimeOffset emissao = DateTimeOffset.Parse(xml.GetElementsByTagName("dhEmi")[0].InnerText);
                // The window of -1 to 5 minutes requires the current clock time. A midnight
                // timestamp would fall far outside it except just after midnight.
                Assert.InRange((DateTimeOffset.Now - emissao).TotalMinutes, -1, 5);
            });
        }

        [Fact]
        public void NF_modelo_1_referenciada_pelo_numero()
        {
            // A model 1 paper note, number 777, series 2, for the same customer. Its emission date
            // yields the expected AAMM of "2403": two-digit year, then month.
            Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, cliente_id, data_emissao, serie) VALUES (1, 777, 1, 1, 411, '2024-03-10', 2)");
            Tela.Roda(() =>
            {
                Nt_02_00 tela = AbrePedido("5001");
                Nt_02_40 outros = tela.nt_02_40;
                outros.txtNNfRef.Text = "777";
                // Pressing Enter in the referenced-number box looks up note 777 and adds one row
                // to dtNFref.
                Responde(() => Evento(outros, "txtNNfRef_PreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter), outros.txtNNfRef));

                DataRow referencia = outros.dtNFref.Rows.Cast<DataRow>().Single();
                // The reference row stores the UF as letters, while the XML checked below carries
                // the numeric code 35.
                Assert.Equal("SP", referencia["cUF"]);
                Assert.Equal("2403", referencia["AAMM"]);
                Assert.Equal("45997418000153", referencia["CNPJ"]);
                Assert.Equal("2", referencia["serie"]);
                Assert.Equal("777", referencia["nNF"]);

                // no XML a UF vai pelo código do IBGE
                Gera(tela);
                string chave = Banco.Consulta("SELECT nfe_chave_acesso FROM nota WHERE empresa_id = 1 AND pedido = 5001 AND modelo_nota = 9").Rows[0][0].ToString();
                Assert.Contains("<refNF><cUF>35</cUF><AAMM>2403</AAMM>", File.ReadAllText(Directory.GetFiles(PastaBin, chave + "-procNFe.xml", SearchOption.AllDirectories).Single()));
            });
            // Note 777 is not among the rows the constructor removes, so it is deleted here once
            // the screen work completes.
            Banco.Executa("DELETE FROM nota WHERE nota = 777");
        }

        [Fact]
        public void Pedido_vazio_nao_carrega_e_pedido_em_uso_so_carrega_liberado()
        {
            Tela.Roda(() =>
            {
                // An empty order number loads nothing and leaves the emit button disabled.
                Nt_02_00 tela = AbrePedido("");
                Assert.False(tela.pedido_carregado);
                Assert.False(tela.btnGerarNFe.Enabled);

                // o pedido aberto na tela de pedidos em uso: recusado ao não liberar
                Banco.Executa("UPDATE pedido SET em_uso = true WHERE pedido = 5001");
                // The order is opened in the order screen Ge_23_23 as an MDI child, so it is in
                // use by another open screen.
                financeiro.Ge_23_23 pedidos = new financeiro.Ge_23_23 { MdiParent = Ge_00_00.mestre };
                pedidos.Show();
                pedidos.txtPedido.Text = "5001";
                pedidos.txtPedido_Validating(pedidos.txtPedido, new CancelEventArgs());
                tela.Verifica_Aberto("Ge_23_23");
                tela.txtPedido.Text = "5001";
                // Answering No to the release prompt leaves the order unloaded.
                List<string> nao = Responde(() => tela.txtPedido_PreviewKeyDown(tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Enter)), sim: false);
                Assert.Contains(nao, m => m.Contains("O pedido está em uso"));
                Assert.False(tela.pedido_carregado);
                // Answering Yes releases the order. It then loads, and em_uso is cleared in the
                // database.
                Responde(() => tela.txtPedido_PreviewKeyDown(tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Enter)));
                Assert.True(tela.pedido_carregado);
                Assert.False(Convert.ToBoolean(Banco.Consulta("SELECT em_uso FROM pedido WHERE pedido = 5001").Rows[0][0]));
            });
        }

        [Fact]
        public void Escolha_de_documento_segue_os_menus_do_usuario()
        {
            Tela.Roda(() =>
            {
                // The tiles come from the main window's menu table, read when Nt_02_50 is built.
                Nt_02_50 escolha = AbreMenu<Nt_02_50>("Escolher o documento a emitir");
                // só os ladrilhos que os menus do ADMIN permitem (CC-e e boletos não dependem de menu)
                List<string> tiles = Campo<ListView>(escolha, "lvItens").Items.Cast<ListViewItem>().Select(i => i.Tag.ToString()).ToList();
                // The exact list and order of tile tags are checked for the seeded user's menus.
                Assert.Equal(new[] { "cce", "cfe", "nfce", "imprime_nfce", "nfs2", "ImprimeCupom", "cancela_cupom", "gerar_boleto" }, tiles);

                // The shared menu table is changed and a new Nt_02_50 is built to read it. The
                // changes are undone before the assertions.
                DataTable menus = Ge_00_00.mestre.dt_menus_itens;
                // Removing the Nt_02_00 rows with tipo 22 removes the cfe tile; adding a Ge_79_00
                // row makes the nfe and nfedev tiles appear.
                foreach (DataRow r in menus.Select("programa = 'Nt_02_00' AND tipo = 22")) r.Delete();
                menus.Rows.Add("Ge_79_00", 0, "NF-e");
                List<string> outros = Campo<ListView>(new Nt_02_50(), "lvItens").Items.Cast<ListViewItem>().Select(i => i.Tag.ToString()).ToList();
                // RejectChanges restores the deleted rows and drops the added one, so later tests
                // see the original menus even if an assertion below fails.
                menus.RejectChanges();
                Assert.DoesNotContain("cfe", outros);
                Assert.Contains("nfe", outros);
                Assert.Contains("nfedev", outros);
            });
        }

        [Fact]
        public void Somatoria_e_formula_so_gravam_completas()
        {
            Tela.Roda(() =>
            {
                // The dialogs need the main window to exist.
                Janela();
                // The configuration screen is built first, and its dsConfig is where the dialogs'
                // saves are checked afterwards.
                Nt_03_00 configuracao = new Nt_03_00();
                Nt_02_10 soma = new Nt_02_10("tabSomatoria", "CRIAR SOMATÓRIA", null);
                soma.Show();
                soma.txtNomeSomatoria.Text = "VENDAS SP";
                // A UF is added without any CFOP or NCM, which saving must refuse.
                Evento(soma, "btnAddUF_Click", EventArgs.Empty);
                List<string> so_estado = Responde(() => soma.btnSalvaDados.PerformClick());
                Assert.Contains(so_estado, m => m.Contains("obrigatório inserir CFOP ou NCM"));
                soma.txtCFOPs.Text = "5102";
                Evento(soma, "btnAddCFOP_Click", EventArgs.Empty);
                Responde(() => soma.btnSalvaDados.PerformClick());
                // After a CFOP is added, the save produces exactly one sum row holding both the
                // CFOP and the UF.
                DataRow gravada = configuracao.dsConfig.dtSomatoria.Rows.Cast<DataRow>().Single();
                Assert.Equal("5102", gravada["cfops"]);
                Assert.Equal("SP", gravada["estado"]);

                Nt_02_10 formula = new Nt_02_10("tabFormulas", "CRIAR FÓRMULAS", null);
                formula.Show();
                Campo<TextBox>(formula, "txtNomeFormula").Text = "DOBRO";
                // A formula ending in an operator is refused; completing it with an operand lets
                // it save.
                Campo<TextBox>(formula, "txtFormula").Text = "#TOTAL_PRODUTOS *";
                List<string> invalida = Responde(() => formula.btnSalvaDados.PerformClick());
                Assert.Contains(invalida, m => m.Contains("Fórmula inválida!"));
                Campo<TextBox>(formula, "txtFormula").Text = "#TOTAL_PRODUTOS * 2";
                Responde(() => formula.btnSalvaDados.PerformClick());
                Assert.Equal("#TOTAL_PRODUTOS * 2", configuracao.dsConfig.dtFormula.Rows.Cast<DataRow>().Single()["descricao"]);
            });
        }

        [Fact]
        public void Clonar_substituicao_sem_valores_padroes_copia_pessoa_regime_estado_e_contribuinte()
        {
            Tela.Roda(() =>
            {
                Janela();
                Nt_03_00 configuracao = new Nt_03_00();
                DataTable subst = configuracao.dsConfig.dtSubstituicao;
                // The source rule for NCM 22021000= carries person type, regime, UF, contributor
                // flag and MVA, so each can be compared on the copy.
                DataRow origem = subst.NewRow();
                origem["ncm"] = "22021000=";
                origem["pessoa"] = "2-Jurídica";
                origem["regime"] = "2-Simples Nacional";
                origem["estado"] = "BA";
                origem["contribuinte"] = true;
                origem["MVA"] = "40";
                subst.Rows.Add(origem);
                // Clonar da aba de substituição: NCM 22021000= para 22029000, sem os valores padrões
                Responde(() => Evento(configuracao, "btnClonarSubst_Click", EventArgs.Empty), modal: f =>
                {
                    Nt_02_10 clone = (Nt_02_10)f;
                    // Copying of default values is turned off. The assertions below still expect
                    // every listed field to be copied.
                    Campo<CheckBox>(clone, "ckClonePadroes").Checked = false;
                    clone.cbCampoClonar.SelectedItem = "NCM";
                    clone.cbNCMOrigem.SelectedItem = "22021000=";
                    clone.txtNCMDestino.Text = "22029000";
                    // The destination NCM must be added to the list before cloning, or there is
                    // nothing to clone to.
                    Evento(clone, "btnAddNCMDest_Click", EventArgs.Empty);
                    clone.btnClonar.PerformClick();
                    clone.Close();
                });
                // Select returns the new rule for the destination NCM, and Single requires exactly
                // one.
                DataRow copia = subst.Select("ncm = '22029000'").Single();
                Assert.Equal("2-Jurídica", copia["pessoa"]);
                Assert.Equal("2-Simples Nacional", copia["regime"]);
                Assert.Equal("BA", copia["estado"]);
                Assert.Equal(true, copia["contribuinte"]);
                Assert.Equal("40", copia["MVA"]);
            });
        }

        [Fact]
        public void Clonar_substituicao_pela_CFOP_e_pela_UF()
        {
            Tela.Roda(() =>
            {
                Janela();
                Nt_03_00 configuracao = new Nt_03_00();
                DataTable subst = configuracao.dsConfig.dtSubstituicao;
                DataRow origem = subst.NewRow();
                origem["cfop"] = "5405";
                origem["ncm"] = "22021000=";
                origem["estado"] = "BA";
                origem["MVA"] = "40";
                subst.Rows.Add(origem);
                // The UF clone needs the states list loaded, which otherwise only happens when the
                // screen is shown.
                typeof(Nt_03_00).GetMethod("CarregarUF", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(configuracao, null); // como ao mostrar a tela
                // a regra da CFOP 5405 vai para a 6405, depois as da BA para SP; o diálogo se fecha ao clonar
                bool fechou = true;
                // Two rounds run in order: CFOP 5405 to 6405, then UF BA to SP. The second round
                // sees the rule created by the first.
                foreach (string[] clonar in new[] { new[] { "CFOP", "5405", "6405" }, new[] { "UF", "BA", "SP" } })
                    Responde(() => Evento(configuracao, "btnClonarSubst_Click", EventArgs.Empty), modal: f =>
                    {
                        Nt_02_10 clone = (Nt_02_10)f;
                        clone.cbCampoClonar.SelectedItem = clonar[0];
                        clone.cbNCMOrigem.SelectedItem = clonar[1];
                        clone.txtNCMDestino.Text = clonar[2];
                        Evento(clone, "btnAddNCMDest_Click", EventArgs.Empty);
                        bool fechada = false;
                        // The handler is attached before the click so it shows whether btnClonar
                        // itself closes the dialog. fechou is combined with &= across both rounds.
                        clone.FormClosing += (s, e) => fechada = true;
                        clone.btnClonar.PerformClick();
                        fechou &= fechada;
                        // Close makes sure the dialog is gone, so Responde's action returns even
                        // if cloning left it open.
                        clone.Close();
                    });
                Assert.True(fechou);
                // Round one produced a 6405 rule in BA that keeps the source NCM and MVA.
                DataRow copia = subst.Select("cfop = '6405' AND estado = 'BA'").Single();
                Assert.Equal("22021000=", copia["ncm"]);
                Assert.Equal("40", copia["MVA"]);
                // Round two copied both BA rules to SP, so SP holds 5405 and 6405, ordered by
                // cfop.
                Assert.Equal(new[] { "5405", "6405" }, subst.Select("estado = 'SP'", "cfop").Select(r => r["cfop"].ToString()));
            });
        }
    }
}
