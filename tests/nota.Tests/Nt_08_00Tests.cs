/*
 * Tests the NFC-e emission screen Nt_08_00 from the main menu: loading pedido 801, emitting it,
 * reversing an unsent note, querying a key and recalculating, all against the substitute SEFAZ
 * server. xUnit builds a new instance for each test, so the constructor's SQL resets the database
 * before every one. Responde is the shared driver that answers modal dialogs during an action and
 * can wait for background work; Nt_04_00Tests reuses it together with AbreTela and CarregaPedido.
 * NotaNaoEnviada adds a saved but unsent note 7 for the reversal and query tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// Emissão de NFC-e (Nt_08_00) aberta pelo menu da janela principal, com o pedido 801 de db/dados.sql
    /// (fechado no caixa de hoje); os serviços do SEFAZ são os do servidor substituto.
    /// </summary>
    public class Nt_08_00Tests
    {
        // o pedido 801 volta a fechado e sem nota, pago no caixa aberto; a numeração (parâmetro 2) segue de um
        // teste para outro, como segue no servidor substituto
        public Nt_08_00Tests()
        {
            // One batch runs these steps in order. It removes model 21 notes, their items and type
            // '1' messages. It reopens every caixa and inserts one for today only when the table
            // is empty. It marks pedido 801 closed with no note. Finally it replaces its payment
            // with a single 25.80 movement on the lowest caixa id.
            Banco.Executa("DELETE FROM nota_item WHERE modelo_nota = 21; DELETE FROM nota WHERE modelo_nota = 21; " +
                "DELETE FROM mensagens WHERE tipo = '1' AND modelo_nota = 21; UPDATE caixa SET status = true; " +
                "INSERT INTO caixa (empresa_id, usuario, abertura_dia, status) SELECT 1, 'CAIXA', CURRENT_DATE, true WHERE NOT EXISTS (SELECT 1 FROM caixa); " +
                "UPDATE pedido SET situacao = true, possui_nota = false, em_uso = false WHERE pedido = 801 AND uso = 1; DELETE FROM caixa_movimento WHERE pedido = 801 AND uso = 1; " +
                "INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, caixa_id, pedido, parcela, valor, diversos_id, cnpj_cic, nome_conta, data, auxiliar) " +
                "SELECT 1, 1, 0, 0, 1, CURRENT_DATE, min(record_id), 801, 1, 25.80, 451, '12345678909', 'MARIA CONSUMIDORA', CURRENT_DATE, 1101 FROM caixa");
        }

        /// <summary>
        /// Finds the handler by name with the exact (object, argument type) signature, public or
        /// not, and calls it with the screen itself as sender. An unknown name leaves GetMethod
        /// returning null, so the Invoke call throws.
        /// </summary>
        static void Evento(object tela, string metodo, EventArgs e)
        {
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(object), e.GetType() }, null).Invoke(tela, new object[] { tela, e });
        }

        // Faz a ação respondendo Sim às perguntas, entrando no caixa aberto (Pa_08_00) e fechando os avisos, e espera a
        // condição (o fim do trabalho em segundo plano); devolve o texto de cada caixa de mensagem.
        public static List<string> Responde(Action acao, Func<bool> ate = null)
        {
            List<string> vistas = new List<string>();
            // The timer fires on the UI thread every 50 ms, including inside the modal loops
            // opened by the action, which lets it reach dialogs that block the action.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Tela.FormsAbertas().ToList())
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        // Records the title and the private msgbox_text field read by reflection.
                        // The ?. operator keeps a missing field from throwing and yields only the
                        // title.
                        vistas.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Yes" || x.Text == "Sim");
                        // Question boxes are answered Yes or Sim; boxes with neither button are
                        // simply closed.
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    else if (f.Modal && f is padrao.Pa_08_00)
                        ((Button)f.Controls.Find("btnConfirmar", true)[0]).PerformClick();
            };
            timer.Start();
            try
            {
                acao();
                DateTime limite = DateTime.Now.AddSeconds(90);
                // Polls every 20 ms for at most 90 seconds. If the condition never becomes true,
                // the method returns anyway and the caller's asserts catch the problem. Without a
                // condition there is no wait at all.
                while (ate != null && !ate() && DateTime.Now < limite) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Tela.Eventos();
            }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        public static Nt_08_00 AbreTela(List<string> mensagens = null)
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Opening runs inside Responde because it can show dialogs. CarregaOPedidoFechado
            // passes a list to prove that none appeared.
            List<string> vistas = Responde(() => janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Emissão de NFC-e").PerformClick());
            if (mensagens != null) mensagens.AddRange(vistas);
            return (Nt_08_00)janela.MdiChildren.Last(f => f is Nt_08_00);
        }

        // digita o pedido e tecla Enter
        public static List<string> CarregaPedido(Nt_08_00 tela, string pedido)
        {
            return Responde(() =>
            {
                tela.txtPedido.Text = pedido;
                // The PreviewKeyDown handler is called directly with Enter, which is what loads
                // the pedido.
                tela.txtPedido_PreviewKeyDown(tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Enter));
            });
        }

        // NFC-e 7 do pedido 801 gravada e não enviada (sem protocolo), com o caixa ligado à nota
        static void NotaNaoEnviada()
        {
            // Note 7 carries a key and the 25.80 total of the payment, but no protocol, which is
            // what makes it count as unsent.
            Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, estornada, data_emissao, cliente_id, cfop, serie, nfe_chave_acesso, total, pedido, serie_sat) " +
                "VALUES (1, 7, 21, 21, true, false, CURRENT_DATE, 451, '5102', 1, '35261211222333000181650010000000071123456784', 25.80, 801, '')");
            Banco.Executa("INSERT INTO nota_item (empresa_id, nota, modelo_nota, uso, item, cfo, ncm, codigo, produto, quantidade, unitario, situacao_tributaria, cst_pis, cst_cofins) " +
                "SELECT 1, 7, 21, 21, item, cfo, '21069090', codigo, produto, quantidade, unitario, '000', '01', '01' FROM pedido_item WHERE pedido = 801 AND uso = 1");
            // Linking the movement to note 7 lets the reversal tests check that the movement is
            // removed, or kept when refused.
            Banco.Executa("UPDATE caixa_movimento SET nota = 7, modelo_nota = 21 WHERE pedido = 801 AND uso = 1");
        }

        [Fact]
        public void EstornaANotaNaoEnviada()
        {
            Tela.Roda(() =>
            {
                NotaNaoEnviada();
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                // With an unsent note for the pedido, the main button switches to reversal.
                Assert.Equal("Estornar NFC-e", tela.btnGerarNFe.Text);
                Responde(() => tela.btnGerarNFe.PerformClick());
                Assert.True((bool)Banco.Consulta("SELECT estornada FROM nota WHERE nota = 7 AND modelo_nota = 21").Rows[0][0]);
                Assert.False((bool)Banco.Consulta("SELECT situacao FROM pedido WHERE pedido = 801 AND uso = 1").Rows[0][0]);
                Assert.Equal(0L, Banco.Consulta("SELECT count(*) FROM caixa_movimento WHERE pedido = 801 AND uso = 1").Rows[0][0]);
                Assert.True(tela.IsDisposed);
            });
        }

        [Fact]
        public void RecusaEstornoComCaixaFechado()
        {
            Tela.Roda(() =>
            {
                NotaNaoEnviada();
                // Closing every caixa is the condition that makes the screen refuse the reversal.
                Banco.Executa("UPDATE caixa SET status = false");
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                List<string> msgs = Responde(() => tela.btnGerarNFe.PerformClick());
                Assert.Contains(msgs, m => m.Contains("caixa do dia está fechado"));
                Assert.False((bool)Banco.Consulta("SELECT estornada FROM nota WHERE nota = 7 AND modelo_nota = 21").Rows[0][0]);
                Assert.Equal(1L, Banco.Consulta("SELECT count(*) FROM caixa_movimento WHERE pedido = 801 AND uso = 1").Rows[0][0]);
            });
        }

        [Fact]
        public void EstornoRecusadoDeixaOBotaoParaTentarDeNovo()
        {
            Tela.Roda(() =>
            {
                NotaNaoEnviada();
                Banco.Executa("UPDATE caixa SET status = false");
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                List<string> msgs = Responde(() => tela.btnGerarNFe.PerformClick());
                Assert.Contains(msgs, m => m.Contains("caixa do dia está fechado"));
                // After the refusal the button is enabled again and the in-progress flag cleared,
                // so the user can retry.
                Assert.True(tela.btnGerarNFe.Enabled);
                Assert.False(tela.gerando_documento);
            });
        }

        [Fact]
        public void CarregaOsItensDaNotaNaoEnviada()
        {
            Tela.Roda(() =>
            {
                NotaNaoEnviada();
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                Assert.Equal("Estornar NFC-e", tela.btnGerarNFe.Text);
                Assert.Equal(new[] { "P101", "P102" }, tela.dsNotas.Rows.Cast<DataRow>().Select(r => r["codigo"].ToString()));
            });
        }

        // opções da tela (sequência 24) gravadas com seis campos, sem o dos cálculos manuais
        [Fact]
        public void CarregaANotaComOpcoesDeSeisCampos()
        {
            Tela.Roda(() =>
            {
                NotaNaoEnviada();
                // Stores screen options with six semicolon-separated fields; loading them must
                // raise no dialog and must set the presence combo to index 1.
                Banco.Executa("INSERT INTO mensagens (empresa_id, tipo, numero, modelo_nota, sequencia, descricao) VALUES (1, '1', 7, 21, 24, '0;0;0;1;0;False')");
                Nt_08_00 tela = AbreTela();
                List<string> msgs = CarregaPedido(tela, "801");
                Assert.Empty(msgs);
                Assert.Equal("Estornar NFC-e", tela.btnGerarNFe.Text);
                Assert.Equal(1, Campo<ComboBox>(tela, "cbPresencaConsumidor").SelectedIndex);
            });
        }

        [Fact]
        public void EmiteANFCeAutorizadaComQRCode()
        {
            Tela.Roda(() =>
            {
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                // Waits for the background emission to end before querying the note.
                List<string> msgs = Responde(() => tela.btnGerarNFe.PerformClick(), () => tela.Enabled && !tela.gerando_documento);
                DataTable nota = Banco.Consulta("SELECT nota, nfe_chave_acesso, protocolo_nfe, total FROM nota WHERE empresa_id = 1 AND pedido = 801 AND modelo_nota = 21");
                Assert.Equal(1, nota.Rows.Count);
                string chave = nota.Rows[0]["nfe_chave_acesso"].ToString();
                // The two characters at offset 20 of the key must be 65.
                Assert.Equal("65", chave.Substring(20, 2));
                Assert.Equal(25.80m, Convert.ToDecimal(nota.Rows[0]["total"]));
                // One note item per item of pedido 801, two in all.
                Assert.Equal(2L, Banco.Consulta("SELECT count(*) FROM nota_item WHERE nota = @p0 AND modelo_nota = 21", nota.Rows[0]["nota"]).Rows[0][0]);
                string estado = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
                // The protocol saved on the note must be the one the server recorded.
                Assert.Contains("nProt=\"" + nota.Rows[0]["protocolo_nfe"] + "\"", estado);
                // The authorized file is searched recursively under nfce/enviados by key; Single
                // requires exactly one.
                string xml = File.ReadAllText(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nfce", "enviados"), chave + "-procNFe.xml", SearchOption.AllDirectories).Single());
                Assert.Contains("<qrCode>", xml);
                // recarregada, enviada e sem estorno pela tela
                Assert.Equal("Enviada", Campo<Label>(tela, "lblSituacao").Text);
                Assert.False(tela.btnGerarNFe.Enabled);
            });
        }

        [Fact]
        public void ConsultaAChaveNoSefaz()
        {
            Tela.Roda(() =>
            {
                NotaNaoEnviada();
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                // The key query is started through Evento, which calls btnChave_Click with the
                // screen as sender.
                List<string> msgs = Responde(() => Evento(tela, "btnChave_Click", EventArgs.Empty));
                Assert.Contains(msgs, m => m.Contains("NF-e nao consta na base de dados da SEFAZ"));
            });
        }

        [Fact]
        public void CarregaOPedidoFechado()
        {
            Tela.Roda(() =>
            {
                List<string> msgs = new List<string>();
                Nt_08_00 tela = AbreTela(msgs);
                Assert.Empty(msgs);
                msgs = CarregaPedido(tela, "801");
                Assert.Empty(msgs);
                Assert.Equal(2, tela.dsNotas.Rows.Count);
                Assert.Equal("25,80", Campo<TextBox>(tela, "txtTotalNota").Text);
                Assert.Equal("MARIA CONSUMIDORA", Campo<TextBox>(tela, "txtRazaoDestinatario").Text);
                // IBPT do NCM em SP (13,45%) nos dados adicionais; sem imposto seletivo
                Assert.Contains("Trib. Aprox: Federal: R$ 3,47", Campo<TextBox>(tela, "txtDadosAdicionais").Text);
                Assert.Equal("0,00", Campo<Label>(tela, "lblTotalIS").Text);
                Assert.Equal("Gerar NFC-e", tela.btnGerarNFe.Text);
                Assert.True(tela.btnGerarNFe.Enabled);
            });
        }

        // o peso total é refeito a cada alteração da tela, sem somar de novo sobre o anterior
        [Fact]
        public void PesoTotalNaoCresceAoRecalcular()
        {
            Tela.Roda(() =>
            {
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                // The weight is read after loading, and the txtDesconto Validating handler then
                // recalculates it; an unchanged value proves the total was rebuilt rather than
                // added to.
                decimal peso = tela.total_peso;
                Assert.True(peso > 0);
                Responde(() => tela.ChamandoValidacao_Validating(Campo<TextBox>(tela, "txtDesconto"), new CancelEventArgs()));
                Assert.Equal(peso, tela.total_peso);
            });
        }

        // CFOP apagada com a configuração sem CFOP padrão: o campo fica vazio
        [Fact]
        public void CFOPVaziaSemPadraoFicaVazia()
        {
            Tela.Roda(() =>
            {
                Nt_08_00 tela = AbreTela();
                CarregaPedido(tela, "801");
                // With the default CFOP cleared in the in-memory configuration, validating an
                // empty field must leave it empty instead of refilling it.
                tela.Configuracoes.Cfop_padrao = "";
                Campo<TextBox>(tela, "txtCFOP").Text = "";
                Responde(() => Evento(tela, "txtCFOP_Validating", new CancelEventArgs()));
                Assert.Equal("", Campo<TextBox>(tela, "txtCFOP").Text);
            });
        }
    }
}
