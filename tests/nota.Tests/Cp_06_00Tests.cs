/*
 * Drives the CT-e Simplificado screen and the entry note's IBS/CBS item dialog through their user
 * interface, then checks the database, the server's estado.xml and the files written. Each test
 * runs its body through Tela.Roda and opens the screen from the main window's menu. It acts by
 * clicking buttons, calling non-public handlers by reflection and writing into the screens' data
 * tables directly. Modal dialogs opened by a blocking click are answered by the Responde, Digita,
 * Sim and Arquivo helpers, which poll the open forms on a timer. Expected CT-e numbers are read
 * from parameter 110 at run time instead of being fixed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Mestre;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// CT-e Simplificado (Cp_06_00) aberto pelo menu da janela principal, com o tomador 221 e as NF-e 2001 e 2002
    /// de db/dados.sql, contra o servidor substituto (bin/servidor/estado.xml); as entregas pelo Cp_06_01 e o
    /// IBS/CBS do item pelo Cp_01_40 da nota de entrada Cp_01_00.
    /// </summary>
    public class Cp_06_00Tests
    {
        /// <summary>
        /// A 44-character NF-e key, entered in the second delivery by key instead of by number; its
        /// first 43 characters also serve as a key of the wrong length.
        /// </summary>
        const string ChaveNFe2002 = "35250111222333000181550010000020021134579248";

        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every test; the
        /// exact row counts asserted later hold only because rows from earlier CT-e are gone.
        /// </summary>
        public Cp_06_00Tests()
        {
            Banco.Executa("DELETE FROM nota WHERE uso = 37");
            // Cash movements, current-account entries and titles saved under use 37 are removed
            // too, so the sums and counts read later come from the running test only.
            foreach (string tabela in new[] { "caixa_movimento", "corrente", "titulos" })
                Banco.Executa("DELETE FROM " + tabela + " WHERE uso = 37");
            Banco.Executa("DELETE FROM nota_calculos WHERE tipo_nota = 33");
            // contrapartida is emptied with no filter, so a count of its rows sees only what one
            // save writes.
            Banco.Executa("DELETE FROM contrapartida");
            // Parameter item 115 of company 1 is put back to one fixed campo_valor and
            // campo_string before each test, whatever a previous test saved into it.
            Banco.Executa("UPDATE empresa_parametro SET campo_valor = 3101, campo_string = '5353 | 1 | 12345678 | 0 | 0 | 4.00 | 0 | 3 | CARGA GERAL |  | False | 2 | ' WHERE empresa_id = 1 AND item = 115");
            // A cash register is inserted only when none with a true status exists for company 1,
            // so repeated runs never add a second open one.
            Banco.Executa("INSERT INTO caixa (empresa_id, usuario, abertura_dia, status) SELECT 1, 'CAIXA', current_date, true WHERE NOT EXISTS (SELECT 1 FROM caixa WHERE empresa_id = 1 AND status)");
        }

        /// <summary>
        /// Calls an instance method by name, public or not, so private event handlers can be driven
        /// directly; an unknown name makes GetMethod return null and the call fail with a
        /// NullReferenceException, and an exception from the handler arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static object Chama(object tela, string metodo, params object[] argumentos)
        {
            return tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, argumentos);
        }

        // Faz a ação respondendo as janelas modais que ela abrir: as caixas de mensagem fecham (título e texto
        // ficam na lista devolvida); cada outra janela passa uma vez por responde.
        static List<string> Responde(Action acao, Action<Form> responde = null)
        {
            // Title and text of each message box closed, in closing order; tests compare this list
            // with the messages they expect.
            List<string> vistas = new List<string>();
            // Forms already handed to responde; one that stays open, or whose answer opens further
            // dialogs, is not answered again on later ticks.
            HashSet<Form> respondidas = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread and still fires while acao is blocked
            // in a modal dialog, because ShowDialog runs its own message loop; every 100 ms the
            // open forms are checked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Iterates over a copy, since closing a form inside the loop changes the set of
                // open forms.
                foreach (Form f in Tela.FormsAbertas().ToList())
                {
                    // Only visible modal forms are handled, so MDI children and other modeless
                    // screens are never touched.
                    if (!f.Modal || !f.Visible || respondidas.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The message text comes from the private field msgbox_text of the
                        // platform's message box form; if that field is not found, the ?. leaves
                        // only the title and a colon.
                        vistas.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        f.Close();
                    }
                    else if (responde != null)
                    {
                        // Marked before responde runs, so a tick that fires while responde is
                        // still busy skips this form.
                        respondidas.Add(f);
                        responde(f);
                    }
                }
            };
            // With no responde, a modal form other than a message box stays open and acao does not
            // return until something else closes it.
            timer.Start();
            // The timer is stopped and disposed even when acao throws, so it cannot answer dialogs
            // of a later step.
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        // responde a caixa de digitação com o texto
        static Action<Form> Digita(string texto)
        {
            return f =>
            {
                // Any form other than the input box is ignored; Responde has already marked it, so
                // it is not offered here again.
                if (!(f is Mestre.classes.InputBox)) return;
                // The value goes into txtValor and is confirmed through the form's AcceptButton,
                // as pressing Enter would.
                Campo<TextBox>(f, "txtValor").Text = texto;
                f.AcceptButton.PerformClick();
            };
        }

        // faz a ação respondendo Sim às caixas de mensagem que ela abrir
        static void Sim(Action acao)
        {
            // Unlike Responde, nothing is recorded and no form is remembered: each tick answers
            // every open message box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The Yes button is found by its text with the & mnemonic marker removed; First
                // throws inside the tick when a message box has no Yes button.
                foreach (Form f in Tela.FormsAbertas().ToList())
                    if (f.Modal && f.Visible && f.GetType().Name == "MessageBoxForm")
                        f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
            };
            timer.Start();
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        // responde a janela de arquivos do Mono: o caminho no nome do arquivo e o botão Abrir
        static Action<Form> Arquivo(string caminho)
        {
            return f =>
            {
                // Mono's file dialog is a form of the nested non-public type DialogForm, whose
                // owner field points back to the FileDialog; the private names are looked up by
                // reflection on each call.
                FieldInfo dono = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                FileDialog dialogo = dono.DeclaringType.IsInstanceOfType(f) ? dono.GetValue(f) as FileDialog : null;
                // Any other form, including the screen that opened the dialog, is left alone.
                if (dialogo == null) return;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogo)).Text = caminho;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialogo)).PerformClick();
            };
        }

        // clique numa célula: ela fica a atual e o evento CellClick da grade corre
        static void Celula(DataGridView grid, int coluna, int linha)
        {
            // Setting CurrentCell raises no CellClick, so the protected OnCellClick is invoked
            // next with the same column and row and the grid's CellClick handlers run as for a
            // real click.
            grid.CurrentCell = grid[coluna, linha];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(coluna, linha) });
        }

        static Cp_06_00 AbreTela()
        {
            // The main window left by an earlier test is reused unless it was disposed, so tests
            // share one main form and its MDI children.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            janela.primeira_entrada_caixa = "S";
            // The menu click must raise no message box; whatever the click and Tela.Eventos
            // trigger runs while the timer is active.
            Assert.Empty(Responde(() =>
            {
                janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "CT-e Simplificado").PerformClick();
                Tela.Eventos();
            }));
            // The last Cp_06_00 child is the one just opened, since an earlier screen may still be
            // among the MDI children.
            return (Cp_06_00)janela.MdiChildren.Last(f => f is Cp_06_00);
        }

        // Tomador pela pesquisa (F3), duas entregas de São Paulo (Campinas e Santos) com valores, a primeira com a
        // NF-e 2001 pelo número e um lacre na unidade de carga, a segunda com a NF-e 2002 pela chave; medida da
        // carga, ICMS e as parcelas do plano de pagamento em cheque.
        // Uma entrega de SAO PAULO/SP à cidade de SP dada, pelo botão Adicionar; devolve as mensagens.
        static List<string> AdicionaEntrega(Cp_06_00 tela, string termino)
        {
            // The start is always the city of São Paulo; only the destination city varies with the
            // argument.
            tela.cbUFInicioPrest.Text = "SP";
            tela.cbCidadeInicio.Text = "SAO PAULO";
            tela.cbUFTermino.Text = "SP";
            tela.cbCidadeTermino.Text = termino;
            // Message boxes raised by Adicionar are closed and returned; callers that ignore the
            // list still have them closed.
            return Responde(() => tela.btnAddEntrega.PerformClick());
        }

        static void PreencheCTe(Cp_06_00 tela)
        {
            // The F3 search opens a modal list; the row whose record_id is 221 becomes current, at
            // column 1, before Selecionar is clicked.
            Responde(() => Campo<Button>(tela, "btnTomador").PerformClick(), f =>
            {
                DataGridView grid = Campo<DataGridView>(f, "grid31");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["record_id"].ToString() == "221").Cells[1];
                Campo<Button>(f, "btnSelecionar").PerformClick();
            });
            Assert.Equal("TRANSPORTES CLIENTE LTDA", tela.txtNomeTomador.Text);

            foreach (string cidade in new[] { "Campinas", "Santos" })
            {
                // Each Adicionar adds one row to dtEntregas, Campinas first and Santos second, and
                // must raise no message.
                Assert.Empty(AdicionaEntrega(tela, cidade));
            }
            // Values go straight into the data table: 100.00 plus 150.50 give the 250.50 later
            // checked as total, base and payment.
            tela.dtEntregas.Rows[0]["vPrest"] = 100.0;
            tela.dtEntregas.Rows[0]["vRec"] = 100.0;
            tela.dtEntregas.Rows[1]["vPrest"] = 150.5;
            tela.dtEntregas.Rows[1]["vRec"] = 150.5;
            // Row 1, the Santos delivery, must carry start and end municipality codes 3550308 and
            // 3548500.
            Assert.Equal("3550308", tela.dtEntregas.Rows[1]["cMunIni"].ToString());
            Assert.Equal("3548500", tela.dtEntregas.Rows[1]["cMunFim"].ToString());

            // A click in the editar column opens the delivery form Cp_06_01 as a modal dialog,
            // answered by the lambda.
            DataGridViewColumn editar = tela.gridEntregas.Columns["colEditarNotas"];
            Assert.Empty(Responde(() => Celula(tela.gridEntregas, editar.Index, 0), f =>
            {
                Cp_06_01 entrega = (Cp_06_01)f;
                // lblItem numbers deliveries from 1 while grid rows start at 0.
                Assert.Equal("1", entrega.lblItem.Text);
                Assert.Equal("Campinas", entrega.lblCidadeFinal.Text);
                // Note 2001 enters by number; the click on its Cargas cell opens the cargo
                // details, where unit CONT001 receives seal LACRE77.
                entrega.txtNotaAdd.Text = "2001";
                Campo<ToolStripButton>(entrega, "tbrAddNota").PerformClick();
                DataGridView notas = Campo<DataGridView>(entrega, "gridNotas");
                Celula(notas, notas.Columns["colCargas"].Index, 0);
                Campo<ToolStripButton>(entrega, "btnAddUnidTransp").PerformClick();
                entrega.dtUnidCarga.Rows[0]["idUnidCarga"] = "CONT001";
                // The unit's row is made current before the seal is added, so the seal belongs to
                // CONT001.
                Campo<DataGridView>(entrega, "gridUnidadeCarga").CurrentCell = Campo<DataGridView>(entrega, "gridUnidadeCarga").Rows[0].Cells[1];
                Campo<ToolStripButton>(entrega, "btnAddLacreCarga").PerformClick();
                entrega.dtnLacre.Rows[0]["nLacre"] = "LACRE77";
                Campo<Button>(entrega, "btnFecharMedidasCarga").PerformClick();
                // Salvar stores the delivery and closes the form; the seal then appears in the
                // main screen's dtnLacre.
                Campo<Button>(entrega, "btnSalvarDados").PerformClick();
            }));
            Assert.Empty(Responde(() => Celula(tela.gridEntregas, editar.Index, 1), f =>
            {
                ((Cp_06_01)f).txtNotaAdd.Text = ChaveNFe2002;
                Campo<ToolStripButton>(f, "tbrAddNota").PerformClick();
                Campo<Button>(f, "btnSalvarDados").PerformClick();
            }));
            // Notes of both deliveries end up in the main screen's dtNotas in delivery order.
            Assert.Equal(new[] { "2001", "2002" }, tela.dtNotas.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nota"]).ToString()).ToArray());
            Assert.Equal("LACRE77", tela.dtnLacre.Rows[0]["nLacre"]);

            // One quantity row of 1250.5 by gross weight, cargo value 4,000.00, ICMS base 250.50
            // and rate 12%, typed in the Brazilian format with a dot for thousands and a comma for
            // decimals.
            tela.btnAddMedidasCarga.PerformClick();
            tela.dtQtdCarga.Rows[0]["qtd_carga"] = 1250.5;
            tela.dtQtdCarga.Rows[0]["unid_medida"] = "02-Peso Bruto da NF-e";
            tela.txtValCarga.Text = "4.000,00";
            tela.txtBase.Text = "250,50";
            tela.txtAliqICMS.Text = "12,00";
            // The validation handler is called directly to recalculate: 250.50 × 12% = 30.06 of
            // ICMS.
            tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("250,50", tela.txtTotalPrestServico.Text);
            Assert.Equal("30,06", tela.txtValICMS.Text);

            // SelectedValue picks the item whose value Equals the one given, and a boxed int never
            // equals a boxed long, so the literal's type matters.
            Assert.Empty(Responde(() => tela.btnFinanceiro.PerformClick(), f =>
            {
                Campo<ComboBox>(f, "cbForma").SelectedValue = 2;
                Campo<ComboBox>(f, "cbConta").SelectedValue = 1201L;
                Campo<Button>(f, "btnConfirmar").PerformClick();
            }));
            // One instalment carries the whole 250.50; an empty dtErros means the screen found no
            // validation problem.
            Assert.Equal(250.5, Convert.ToDouble(tela.dtFinanceiro.Rows[0]["valor"]));
            Assert.Empty(tela.dtErros.Rows);
        }

        // número que o próximo CT-e recebe (o servidor substituto guarda os autorizados de todos os testes)
        static int ProximoCTe()
        {
            // A saved CT-e advances this parameter by one and a refused save leaves it, as the
            // tests assert.
            return Parametro(110) + 1;
        }

        // valor guardado de um parâmetro da empresa (19: lançamentos, 31: títulos, 110: último CT-e)
        static int Parametro(int item)
        {
            // Rows[0] expects the parameter row to exist; item is bound to @p0.
            return Convert.ToInt32(Banco.Consulta("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = @p0", item).Rows[0][0]);
        }

        static List<string> Salva(Cp_06_00 tela)
        {
            // Only the save button's message boxes are returned; validation errors go to dtErros
            // instead, so an empty list alone does not prove a CT-e was saved.
            return Responde(() => Campo<ToolStripButton>(tela, "tbrSalvarCTe").PerformClick());
        }

        static void Carrega(Cp_06_00 tela, string numero)
        {
            tela.txtCTe.Text = numero;
            // Enter in the number field is simulated by calling PreviewKeyDown with Keys.Return,
            // which loads that CT-e.
            Responde(() => tela.txtCTe_PreviewKeyDown(tela.txtCTe, new PreviewKeyDownEventArgs(Keys.Return)));
        }

        static XmlDocument EstadoServidor()
        {
            XmlDocument estado = new XmlDocument();
            // The server writes estado.xml before sending each response, so a file read after a
            // call has returned already holds that call's result.
            estado.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
            return estado;
        }

        /// <summary>
        /// One CT-e from start to end: save with financial entries, preview, status query, sending
        /// and authorization, then reload by number and the authorized DACTE.
        /// </summary>
        [Fact]
        public void CTeNovoComEntregasSalvoComLancamentosEnviadoAutorizadoERecarregado()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                // The expected number is read before saving, since the save advances the
                // parameter.
                int n = ProximoCTe();
                Assert.Empty(Salva(tela));

                DataTable nota = Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 37");
                Assert.Equal(1, nota.Rows.Count);
                Assert.Equal(n, Convert.ToInt32(nota.Rows[0]["nota"]));
                Assert.Equal(221, Convert.ToInt32(nota.Rows[0]["cliente_id"]));
                // The access key already exists, 44 characters long, right after saving and before
                // any sending.
                Assert.Equal(44, nota.Rows[0]["nfe_chave_acesso"].ToString().Length);
                Assert.Equal(n + 1, ProximoCTe());
                // percentual in nota_calculos is 1 for the saved CT-e and becomes 2 after
                // authorization.
                Assert.Equal(1m, Banco.Consulta("SELECT percentual FROM nota_calculos WHERE tipo_nota = 33 AND numero = @p0", n).Rows[0][0]);
                // The single 250.50 instalment gives cash movements summing to 250.50 and, in the
                // current account, a pair of opposite entries under historico 27.
                Assert.Equal(250.5, Convert.ToDouble(Banco.Consulta("SELECT sum(valor) FROM caixa_movimento WHERE uso = 37 AND pedido = @p0", n).Rows[0][0]));
                Assert.Equal(new[] { 250.5m, -250.5m }, Banco.Consulta("SELECT valor FROM corrente WHERE historico_id = 27 AND pedido = @p0 ORDER BY record_id", n).Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToArray());
                // Exact counts rely on the constructor: contrapartida was emptied and titles of
                // use 37 removed.
                Assert.Equal(2, Banco.Consulta("SELECT * FROM contrapartida").Rows.Count);
                Assert.Equal(1, Banco.Consulta("SELECT * FROM titulos WHERE uso = 37 AND situacao").Rows.Count);
                Assert.Equal("Fechado", tela.lblSituacaoCTe.Text);

                // pré-visualização do DACTE do CT-e fechado
                tela.tabMae.SelectedTab = tela.tabPreview;
                // Selecting the preview tab fills the Crystal Reports viewer; its report text must
                // hold the company name field and the taker's name.
                ReportClass dacte = (ReportClass)Campo<CrystalReportViewer>(tela, "crPre").ReportSource;
                string texto = dacte.Texto();
                Assert.Contains("nome_empresa = EMPRESA TESTE LTDA", texto);
                Assert.Contains("TRANSPORTES CLIENTE LTDA", texto);
                tela.tabMae.SelectedTab = tela.tabCTe;

                // The status image's click handler is non-public; the server's reply, 107, shows
                // in one message box.
                Assert.Equal(new[] { "Status do SEFAZ: 107 - Servico em Operacao" }, Responde(() => Chama(tela, "imgStatusSefaz_Click", tela, EventArgs.Empty)));
                // The expected sending message is built from the protocol that the click stored on
                // the note.
                List<string> envio = Responde(() => tela.tbrEnviarCTe.PerformClick());
                nota = Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 37 AND nota = @p0", n);
                string protocolo = nota.Rows[0]["protocolo_nfe"].ToString(), chave = nota.Rows[0]["nfe_chave_acesso"].ToString();
                Assert.Equal(new[] { "Atenção!: CT-e autorizado! Protocolo: " + protocolo }, envio);
                // The server's receipt has 15 digits: cUF padded to two, the digit 1 and a
                // 12-digit sequence.
                Assert.Equal(15, nota.Rows[0]["recibo_nfe"].ToString().Length);
                // The server's state holds a cte element for the key with the same nProt and
                // situacao 100.
                XmlElement autorizado = (XmlElement)EstadoServidor().SelectSingleNode("/estado/cte[@chave='" + chave + "']");
                Assert.Equal(protocolo, autorizado.GetAttribute("nProt"));
                Assert.Equal("100", autorizado.GetAttribute("situacao"));
                Assert.Equal(2m, Banco.Consulta("SELECT percentual FROM nota_calculos WHERE tipo_nota = 33 AND numero = @p0", n).Rows[0][0]);
                // The sent XML is written under CTe/envio next to the test binaries, named by the
                // key plus _cte.xml.
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CTe", "envio", chave + "_cte.xml")));

                // carregado de novo pelo número: enviado, com o protocolo na monitoração
                Carrega(tela, n.ToString());
                // Loaded back, the deliveries, unit, seal and total come from the database, and
                // the screen opens on the monitoring tab.
                Assert.Equal("Enviado", tela.lblSituacaoCTe.Text);
                Assert.Equal(chave, tela.txtChaveAcesso.Text);
                Assert.Equal("TRANSPORTES CLIENTE LTDA", tela.txtNomeTomador.Text);
                Assert.Equal(2, tela.dtEntregas.Rows.Count);
                Assert.Equal(new[] { "CONT001" }, tela.dtUnidCarga.Rows.Cast<DataRow>().Select(r => r["idUnidCarga"].ToString()).ToArray());
                Assert.Equal("LACRE77", tela.dtnLacre.Rows[0]["nLacre"]);
                Assert.Equal("250,50", tela.txtTotalPrestServico.Text);
                Assert.Same(tela.tabMonitoracao, tela.tabMae.SelectedTab);
                // The monitoring panel Cp_06_02 is the only one of its type on that tab; its first
                // grid row shows the protocol.
                DataGridView monitor = tela.tabMonitoracao.Controls.OfType<Cp_06_02>().Single().grid31;
                Assert.Equal(protocolo, ((DataRowView)monitor.Rows[0].DataBoundItem)["protocolo"]);

                // o DACTE do CT-e autorizado, pela monitoração, com o protocolo
                int antes = Ge_00_00.mestre.MdiChildren.Length;
                // The DACTE opens as a new MDI child: counting children before the click lets
                // Skip(antes).Single() pick exactly that one and fail if none or several appeared.
                tela.tabMonitoracao.Controls.OfType<Cp_06_02>().Single().btnDacte.PerformClick();
                ReportClass autorizadoDacte = (ReportClass)Ge_00_00.mestre.MdiChildren.Skip(antes).Single().Controls.OfType<CrystalReportViewer>().Single().ReportSource;
                Assert.Contains(protocolo, autorizadoDacte.Texto());
            });
        }

        /// <summary>
        /// Import as a new CT-e, reversal of that copy, then cancellation of the authorized
        /// original, first with too short a justification.
        /// </summary>
        [Fact]
        public void CTeImportadoComoNovoEEstornadoEOAutorizadoCanceladoComJustificativa()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                int n = ProximoCTe();
                Salva(tela);
                // The original is sent and authorized first, since it is the one cancelled at the
                // end.
                Responde(() => tela.tbrEnviarCTe.PerformClick());
                string protocolo = Banco.Consulta("SELECT protocolo_nfe FROM nota WHERE uso = 37 AND nota = @p0", n).Rows[0][0].ToString();

                // importado como um CT-e novo: mesmos dados, outro número
                Responde(() => Campo<ToolStripButton>(tela, "tbrImportarCTe").PerformClick(), Digita(n.ToString()));
                // The copy has number 0 until saved; taker, deliveries, notes and the 250.50
                // receivable come from CT-e n.
                Assert.Equal("0", tela.txtNumeroCTe.Text);
                Assert.Equal("TRANSPORTES CLIENTE LTDA", tela.txtNomeTomador.Text);
                Assert.Equal(2, tela.dtEntregas.Rows.Count);
                Assert.Equal(2, tela.dtNotas.Rows.Count);
                Assert.Equal("250,50", tela.txtValReceber.Text);
                // The payment plan is confirmed as the dialog opens, with no field changed.
                Responde(() => tela.btnFinanceiro.PerformClick(), f => Campo<Button>(f, "btnConfirmar").PerformClick());
                Assert.Empty(Salva(tela));
                // Saving gives the copy the next number, n + 1, and one cash movement.
                Assert.Equal((n + 1).ToString(), tela.txtCTe.Text);
                Assert.Equal("Fechado", tela.lblSituacaoCTe.Text);
                Assert.Equal(1, Banco.Consulta("SELECT * FROM caixa_movimento WHERE uso = 37 AND pedido = @p0", n + 1).Rows.Count);

                // estorno do CT-e 2: volta a aberto, sem os lançamentos do caixa, conta corrente desativada
                Assert.Equal(new[] { "Atenção!: CTe  estornado  com sucesso!" }, Responde(() => tela.tbrEstornarCTe.PerformClick()));
                // After reversal the copy's percentual is 0, its cash movements are gone and no
                // active current-account entry under historico 27 remains.
                Assert.Equal(0m, Banco.Consulta("SELECT percentual FROM nota_calculos WHERE tipo_nota = 33 AND numero = @p0", n + 1).Rows[0][0]);
                Assert.Empty(Banco.Consulta("SELECT * FROM caixa_movimento WHERE uso = 37 AND pedido = @p0", n + 1).Rows);
                Assert.Empty(Banco.Consulta("SELECT * FROM corrente WHERE historico_id = 27 AND pedido = @p0 AND situacao", n + 1).Rows);
                Assert.Equal("Aberto", tela.lblSituacaoCTe.Text);

                // cancelamento do CT-e autorizado, localizado pelo tomador (Ctrl+P): sem justificativa recusado; com
                // ela, o evento no servidor e o e-mail
                Responde(() => Campo<Control>(tela, "btnLocalizaCTe").GetType().GetMethod("PerformClick").Invoke(Campo<Control>(tela, "btnLocalizaCTe"), null), f =>
                {
                    // btnLocalizaCTe is fetched as a plain Control, so its PerformClick is called
                    // by reflection; in the Cp_08_10 list the row of CT-e n is found by numero and
                    // double-clicked through the protected OnCellDoubleClick.
                    DataGridView grid = ((Cp_08_10)f).grid31;
                    int linha = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["numero"].ToString() == n.ToString()).Index;
                    grid.CurrentCell = grid[0, linha];
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, linha) });
                });
                Assert.Equal(n.ToString(), tela.txtCTe.Text);
                // The justification needs 15 to 255 characters: curta has 5 and is refused,
                // leaving the CT-e Enviado.
                Assert.Equal(new[] { "Atenção!: Informe a justificativa do cancelamento, de 15 a 255 caracteres!" },
                    Responde(() => tela.tbrCancelarCTe.PerformClick(), Digita("curta")));
                Assert.Equal("Enviado", tela.lblSituacaoCTe.Text);
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor");
                // E-mail files are counted before cancelling, so the new one is the single file
                // left after skipping that many in name order.
                int emails = Directory.GetFiles(pasta, "email-*.eml").Length;
                Assert.Equal(new[] { "Atenção!: CTe  cancelado  com sucesso!" },
                    Responde(() => tela.tbrCancelarCTe.PerformClick(), Digita("Frete contratado em duplicidade pelo tomador")));
                // The accepted justification has 44 characters; the note turns inactive, keeps it
                // as motivo_cancelamento, and percentual becomes 3.
                DataTable nota = Banco.Consulta("SELECT status, motivo_cancelamento, nfe_chave_acesso FROM nota WHERE uso = 37 AND nota = @p0", n);
                Assert.False((bool)nota.Rows[0]["status"]);
                Assert.Equal("Frete contratado em duplicidade pelo tomador", nota.Rows[0]["motivo_cancelamento"]);
                Assert.Equal(3m, Banco.Consulta("SELECT percentual FROM nota_calculos WHERE tipo_nota = 33 AND numero = @p0", n).Rows[0][0]);
                // On the server the CT-e's situacao is 101, and an evento_cte with tpEvento 110111
                // exists for its key.
                XmlElement cte = (XmlElement)EstadoServidor().SelectSingleNode("/estado/cte[@chave='" + nota.Rows[0]["nfe_chave_acesso"] + "']");
                Assert.Equal("101", cte.GetAttribute("situacao"));
                Assert.NotNull(EstadoServidor().SelectSingleNode("/estado/evento_cte[@chave='" + nota.Rows[0]["nfe_chave_acesso"] + "' and @tpEvento='110111']"));
                Assert.Equal("Cancelado", tela.lblSituacaoCTe.Text);
                string email = File.ReadAllText(Directory.GetFiles(pasta, "email-*.eml").OrderBy(f => f).Skip(emails).Single());
                Assert.Contains("CT-e Cancelado", email);
                Assert.NotEqual("", protocolo);
            });
        }

        /// <summary>
        /// A filled screen is exported with MontaXML to a temporary file, cleared with Novo and
        /// read back through the non-public ImportarXML.
        /// </summary>
        [Fact]
        public void ArquivoXMLDoCTeSimplificadoImportadoComoNovo()
        {
            string arquivo = Path.Combine(Path.GetTempPath(), "cte_simplificado_importado.xml");
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                tela.txtCaracteristicaTransp.Text = "REENTREGA";
                // The exported document sits inside a cteSimpProc root in the CT-e namespace.
                File.WriteAllText(arquivo, "<cteSimpProc xmlns=\"http://www.portalfiscal.inf.br/cte\">" + tela.cte_Simplificado.MontaXML() + "</cteSimpProc>");

                Campo<ToolStripButton>(tela, "tbrNovo").PerformClick();
                Assert.Empty(tela.dtEntregas.Rows);
                Assert.Empty(Responde(() => Chama(tela, "ImportarXML", arquivo)));
                Assert.Equal("TRANSPORTES CLIENTE LTDA", tela.txtNomeTomador.Text);
                Assert.Equal(221, Convert.ToInt32(tela.txtCNPJTomador.Tag));
                // The taker type comes back as 3-Destinatário and the quantity unit as 01-KG, not
                // the label typed before export.
                Assert.Equal("3-Destinatário", tela.cbTomador.Text);
                Assert.Equal(new[] { "Campinas", "Santos" }, tela.dtEntregas.Rows.Cast<DataRow>().Select(r => r["xMunFim"].ToString()).ToArray());
                Assert.Equal(150.5, Convert.ToDouble(tela.dtEntregas.Rows[1]["vPrest"]));
                Assert.Equal(new[] { "2001", "2002" }, tela.dtNotas.Rows.Cast<DataRow>().Select(r => r["nota"].ToString().TrimStart('0')).ToArray());
                Assert.Equal("01-KG", tela.dtQtdCarga.Rows[0]["cod_unid_medido"]);
                // The cargo value returns without thousands separator; validating again yields the
                // 250.50 receivable.
                Assert.Equal("4000,00", tela.txtValCarga.Text);
                Assert.Equal("Aberto", tela.lblSituacaoCTe.Text);
                tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("250,50", tela.txtValReceber.Text);
            });
            // The temporary file is deleted once Roda returns.
            File.Delete(arquivo);
        }

        [Fact]
        public void ConfiguracoesSalvasELidasAoAbrirDeNovo()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                tela.tabMae.SelectedTab = tela.tabConfig;
                tela.txtContaAuxConh.Text = "9999";
                // Auxiliary account 9999 does not exist and blocks saving with a message.
                Assert.Equal(new[] { "Atenção!: Auxiliar não existente!" }, Responde(() => tela.btnSalvarConfig.PerformClick()));

                tela.txtContaAuxConh.Text = "1201";
                tela.txtCFOPadrao.Text = "6353";
                tela.txtSeriePadrao.Text = "3";
                tela.txtRNTRCPadrao.Text = "87654321";
                // Index 0 of the default taker list shows as 0-Remetente on the new CT-e after
                // reopening.
                tela.cbTomadorPadrao.SelectedIndex = 0;
                tela.txtProdutoPredominantePadrao.Text = "MOVEIS";
                tela.rbProducao.Checked = true;
                Assert.Equal(new[] { ": Configurações salvas com sucesso!" }, Responde(() => tela.btnSalvarConfig.PerformClick()));
                // The server answers the schema package paths with a zip of the matching
                // servidor_arquivos folder, holding at least the folder entry, so the update can
                // report success even with no files there.
                Assert.Equal(new[] { "Atenção!: Esquemas atualizados!" }, Responde(() => tela.btnAtSchemas.PerformClick()));
                tela.Close();

                // Opened again from the menu, the screen must read back every saved setting.
                tela = AbreTela();
                Assert.Equal(new[] { "1201", "6353", "3", "87654321", "MOVEIS" },
                    new[] { tela.txtContaAuxConh.Text, tela.txtCFOPadrao.Text, tela.txtSeriePadrao.Text, tela.txtRNTRCPadrao.Text, tela.txtProdutoPredominantePadrao.Text });
                Assert.True(tela.rbProducao.Checked);
                // o CT-e novo sai com os padrões
                Assert.Equal(new[] { "6353", "3", "87654321", "0-Remetente" }, new[] { tela.txtCFOP.Text, tela.txtSerie.Text, tela.txtRNTRC.Text, tela.cbTomador.Text });
            });
        }

        [Fact]
        public void SalvarComErrosDeValidacaoNaoGravaEMostraOsErros()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                // Only a delivery without values is added, with a 3-digit RNTRC and no taker.
                AdicionaEntrega(tela, "Santos");
                tela.txtRNTRC.Text = "123";
                int n = ProximoCTe();
                // The save shows no message box but lists each problem in dtErros, writes no note
                // and leaves the number sequence alone.
                Assert.Empty(Salva(tela));
                string[] erros = tela.dtErros.Rows.Cast<DataRow>().Select(r => r["descricao"].ToString()).ToArray();
                Assert.Contains("Informe o tomador do serviço!", erros);
                Assert.Contains("Entrega 1 sem documentos! Informe as notas fiscais ou CT-e anteriores.", erros);
                Assert.Contains("Entrega 1: informe o valor da prestação!", erros);
                Assert.Contains("RNTRC inválido (8 dígitos)!", erros);
                Assert.Empty(Banco.Consulta("SELECT * FROM nota WHERE uso = 37").Rows);
                Assert.Equal(n, ProximoCTe());

                // o duplo clique no erro leva ao campo, na aba dele
                tela.tabMae.SelectedTab = tela.tabConfig;
                int rntrc = Array.IndexOf(erros, "RNTRC inválido (8 dígitos)!");
                // Double-clicking the RNTRC error row, found by its index in the error list,
                // switches from the configuration tab back to tabCTe.
                Chama(tela, "gridErros_CellDoubleClick", tela.gridErros, new DataGridViewCellEventArgs(0, rntrc));
                Assert.Same(tela.tabCTe, tela.tabMae.SelectedTab);
            });
        }

        [Fact]
        public void EntregaSemDocumentosEChaveDe43DigitosRecusadas()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                AdicionaEntrega(tela, "Campinas");
                List<string> recusas = new List<string>();
                Responde(() => Celula(tela.gridEntregas, tela.gridEntregas.Columns["colEditarNotas"].Index, 0), f =>
                {
                    Cp_06_01 entrega = (Cp_06_01)f;
                    // Saving a delivery with no document gives the first refusal.
                    recusas.AddRange(Responde(() => Campo<Button>(entrega, "btnSalvarDados").PerformClick()));
                    // uma nota que não é da empresa entra pelo número; a chave é digitada na grade
                    entrega.txtNotaAdd.Text = "9999";
                    Campo<ToolStripButton>(entrega, "tbrAddNota").PerformClick();
                    // Note 9999 enters by number; its key is then typed into dtNotas with only 43
                    // characters.
                    entrega.dtNotas.Rows[0]["chave_acesso"] = ChaveNFe2002.Substring(0, 43);
                    recusas.AddRange(Responde(() => Campo<Button>(entrega, "btnSalvarDados").PerformClick()));
                    // Both refusals keep the delivery form open, so it is closed here and the main
                    // screen's notes stay empty.
                    Assert.True(entrega.Visible);
                    entrega.Close();
                });
                Assert.Equal(new[] { "Atenção!: Informe as notas fiscais ou CT-e Anteriores!", "Atenção!: Chave de Acesso da NF-e inválida! Deve ter 44 caracteres! Informado: 43" }, recusas);
                Assert.Empty(tela.dtNotas.Rows);
            });
        }

        [Fact]
        public void ComponenteDaEntregaImportadoComOValorDoOriginal()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                Responde(() => Celula(tela.gridEntregas, tela.gridEntregas.Columns["colEditarNotas"].Index, 0), f =>
                {
                    // On the components tab one component named PEDAGIO worth 300,75 is added to
                    // the first delivery.
                    Campo<TabControl>(f, "tabsDetalhes").SelectedTab = Campo<TabPage>(f, "tabComponentes");
                    ((Cp_06_01)f).btnAddComp.PerformClick();
                    ((Cp_06_01)f).dtComponentesPrest.Rows[0]["xNome"] = "PEDAGIO";
                    ((Cp_06_01)f).dtComponentesPrest.Rows[0]["vComp"] = "300,75";
                    Campo<Button>(f, "btnSalvarDados").PerformClick();
                });
                int n = ProximoCTe();
                Assert.Empty(Salva(tela));
                // Importing the saved CT-e must bring the component back with its value as a
                // number.
                Responde(() => Campo<ToolStripButton>(tela, "tbrImportarCTe").PerformClick(), Digita(n.ToString()));
                Assert.Equal("PEDAGIO", tela.dtComponentesPrest.Rows[0]["xNome"]);
                Assert.Equal(300.75, Convert.ToDouble(tela.dtComponentesPrest.Rows[0]["vComp"]));
            });
        }

        [Fact]
        public void LacreDaUnidadeDeTransporteDigitadaNaGradeComTab()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                AdicionaEntrega(tela, "Campinas");
                object[] lacre = null;
                Cp_06_01 entrega = null;
                Responde(() => Celula(tela.gridEntregas, tela.gridEntregas.Columns["colEditarNotas"].Index, 0), f =>
                {
                    entrega = (Cp_06_01)f;
                    entrega.txtNotaAdd.Text = "2001";
                    Campo<ToolStripButton>(entrega, "tbrAddNota").PerformClick();
                    DataGridView notas = Campo<DataGridView>(entrega, "gridNotas");
                    Celula(notas, notas.Columns["colCargas"].Index, 0);
                    // Adicionar das unidades de transporte, a placa digitada na grade, Tab para fora da última coluna
                    Campo<ToolStripButton>(entrega, "btnAddUnidCarga").PerformClick();
                    // The plate is typed through the editing control and committed by Tab from the
                    // last column, handled by the protected ProcessDataGridViewKey as a key press
                    // would be.
                    entrega.gridUnidTransp.CurrentCell = entrega.gridUnidTransp.Rows[0].Cells["idUnidTranspDataGridViewTextBoxColumn"];
                    entrega.gridUnidTransp.BeginEdit(true);
                    entrega.gridUnidTransp.EditingControl.Text = "ABC1234";
                    typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entrega.gridUnidTransp, new object[] { new KeyEventArgs(Keys.Tab) });
                    // The form is closed whether the seal click throws or not; its data tables
                    // stay readable after closing.
                    try { Campo<ToolStripButton>(entrega, "btnLacreUnidTransp").PerformClick(); }
                    finally { entrega.Close(); }
                    // The unit's id and sequencial are read with the seal's sequencial_ut, which
                    // must point to that unit.
                    lacre = new[] { entrega.dtinfUnidTransp.Rows[0]["idUnidTransp"], entrega.dtinfUnidTransp.Rows[0]["sequencial"], entrega.dtlacUnidTransp.Rows[0]["sequencial_ut"] };
                });
                Assert.Equal("ABC1234", lacre[0]);
                Assert.Equal(lacre[1].ToString(), lacre[2].ToString());
                // fechada com a aba Cargas aberta: a barra de notas, fora das abas, sai com a tela
                Assert.True(entrega.txtNotaAdd.IsDisposed);
            });
        }

        [Fact]
        public void ClassificacaoTributariaDoItemRecalculaESalvaNaNotaDeEntradaJaNaPrimeiraVez()
        {
            Tela.Roda(() =>
            {
                // The entry note Cp_01_00 is opened directly, not through the menu.
                Cp_01_00 nota = new Cp_01_00();
                nota.Show();
                // primeira vez: base e alíquotas digitadas, depois a classificação
                Responde(() => nota.btnIBSCBS.PerformClick(), f =>
                {
                    string[] digitados = { "txtBCIBSCBS", "1.000,00", "txtpIBSUF", "0,10", "txtpIBSMun", "0,05", "txtpCBS", "0,90" };
                    // Field names and their values alternate in pairs.
                    for (int i = 0; i < digitados.Length; i += 2) Campo<TextBox>(f, digitados[i]).Text = digitados[i + 1];
                    ComboBox classificacao = Campo<ComboBox>(f, "cbcClassTrib");
                    classificacao.SelectedIndex = classificacao.FindString("200001");
                    // 60% de redução: 0,10 → 0,04 (UF), 0,05 → 0,02 (município), 0,90 → 0,36 (CBS) sobre a base de 1.000,00
                    Assert.Equal(new[] { "0,04", "0,02", "0,36" }, new[] { "txtpAliqEfetUF", "txtpAliqEfetMun", "txtpAliqEfetCBS" }.Select(c => Campo<TextBox>(f, c).Text).ToArray());
                    // Each value is base times effective rate: 1,000.00 × 0.04% = 0.40, × 0.02% =
                    // 0.20, × 0.36% = 3.60.
                    Assert.Equal(new[] { "0,40", "0,20", "3,60" }, new[] { "txtvIBSUF", "txtvIBSMun", "txtvCBS" }.Select(c => Campo<TextBox>(f, c).Text).ToArray());
                    Assert.True(Campo<Control>(f, "pnRedAliqUF").Enabled && Campo<Control>(f, "pnEstornoCred").Enabled);
                    Campo<Button>(f, "btnSalvar").PerformClick();
                });
                Assert.Equal(1, nota.dtIBSCBS.Rows.Count);
                Assert.StartsWith("200001", nota.dtIBSCBS.Rows[0]["cClassTrib"].ToString());
                // The IBS total adds state and municipal parts: 0.40 + 0.20 = 0.60.
                Assert.Equal("0,60", nota.txtTotalIBS.Text);
                Assert.Equal("3,60", nota.txtTotalCBS.Text);
                // reaberto: a linha salva volta
                Responde(() => nota.btnIBSCBS.PerformClick(), f => { Assert.Equal("0,40", Campo<TextBox>(f, "txtvIBSUF").Text); f.Close(); });
            });
        }

        [Fact]
        public void CTeEstornadoESalvoDeNovoGuardaAsSequenciasDoFinanceiro()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                int n = ProximoCTe();
                Assert.Empty(Salva(tela));
                // Reversal reopens the CT-e; the payment plan is given again before the second
                // save.
                Responde(() => tela.tbrEstornarCTe.PerformClick());
                Assert.Equal("Aberto", tela.lblSituacaoCTe.Text);

                // o mesmo CT-e, com o plano de pagamento de novo, salvo outra vez
                Assert.Empty(Responde(() => tela.btnFinanceiro.PerformClick(), f =>
                {
                    Campo<ComboBox>(f, "cbForma").SelectedValue = 2;
                    Campo<ComboBox>(f, "cbConta").SelectedValue = 1201L;
                    Campo<Button>(f, "btnConfirmar").PerformClick();
                }));
                Assert.Empty(Salva(tela));
                Assert.Equal("Fechado", tela.lblSituacaoCTe.Text);
                // The second save still leaves exactly one open title.
                Assert.Equal(1, Banco.Consulta("SELECT * FROM titulos WHERE uso = 37 AND situacao").Rows.Count);
                // os números usados ficam para trás das sequências: o próximo salvamento não os repete
                Assert.True(Parametro(19) >= Convert.ToInt32(Banco.Consulta("SELECT max(numero) FROM corrente WHERE historico_id = 27 AND pedido = @p0", n).Rows[0][0]));
                // Parameter 31 must likewise be at least the highest title number of use 37.
                Assert.True(Parametro(31) >= Convert.ToInt32(Banco.Consulta("SELECT max(titulo) FROM titulos WHERE uso = 37").Rows[0][0]));
            });
        }

        [Fact]
        public void NotaDeXMLRecusadaNaEntregaComDocumentoAnterior()
        {
            // An NF-e XML kept with the test files under dados.
            string arquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados", "nfe.xml");
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                AdicionaEntrega(tela, "Campinas");
                List<string> mensagens = null;
                Cp_06_01 entrega = null;
                Responde(() => Celula(tela.gridEntregas, tela.gridEntregas.Columns["colEditarNotas"].Index, 0), f =>
                {
                    // The outer Responde also sees the file dialog opened inside; this guard
                    // leaves every form but the delivery to the inner Arquivo answer.
                    if (!(f is Cp_06_01)) return;
                    entrega = (Cp_06_01)f;
                    // A previous document is added first; notes may then no longer enter the same
                    // delivery.
                    Campo<ToolStripButton>(entrega, "tbrAddDocAnt").PerformClick();
                    // a janela de arquivos, se abrir, recebe o XML de uma NF-e
                    mensagens = Responde(() => Campo<ToolStripButton>(entrega, "tbrXML").PerformClick(), Arquivo(arquivo));
                    entrega.Close();
                });
                Assert.Equal(new[] { "Atenção!: Não é possível informar notas fiscais, pois já foram informados documentos anteriores!" }, mensagens);
                Assert.Empty(entrega.dtNotas.Rows);
            });
        }

        [Fact]
        public void UnicoDocumentoAnteriorParcialRemovidoDaEntrega()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                AdicionaEntrega(tela, "Campinas");
                Exception erro = null;
                int documentos = -1;
                List<string> mensagens = new List<string>();
                Responde(() => Celula(tela.gridEntregas, tela.gridEntregas.Columns["colEditarNotas"].Index, 0), f =>
                {
                    Cp_06_01 entrega = (Cp_06_01)f;
                    Campo<ToolStripButton>(entrega, "tbrAddDocAnt").PerformClick();
                    // The only previous document is marked partial and its chNFe cell clicked
                    // before it is removed.
                    entrega.dtEmiDocAnt.Rows[0]["tpPrest"] = "2 - Parcial";
                    Celula(entrega.gridEmiDocAnt, Campo<DataGridViewColumn>(entrega, "chNFe").Index, 0);
                    try
                    {
                        // removido o único documento, as notas parciais (botões ainda ligados) pedem outro
                        Sim(() => Celula(entrega.gridEmiDocAnt, Campo<DataGridViewColumn>(entrega, "colRemEmiDocAnt").Index, 0));
                        // After the removal confirmed with Yes no previous document remains; each
                        // partial-note button must then ask for one instead of failing.
                        documentos = entrega.dtEmiDocAnt.Rows.Count;
                        foreach (string botao in new[] { "tbrAddNotaParcial", "tbrXMLNotaParcial" })
                            mensagens.AddRange(Responde(() => Campo<ToolStripButton>(entrega, botao).PerformClick()));
                    }
                    catch (Exception e) { erro = e; }
                    entrega.Close();
                });
                // An exception inside the dialog is kept and asserted here, after the form was
                // closed.
                Assert.Null(erro);
                Assert.Equal(0, documentos);
                Assert.Equal(new[] { "Atenção!: Escolha um documento anterior primeiro!", "Atenção!: Escolha um documento anterior primeiro!" }, mensagens);
            });
        }

        [Fact]
        public void ArquivoQueNaoEXMLListadoComoInvalidoNasNotasEDocumentosDaEntrega()
        {
            string arquivo = Path.Combine(Path.GetTempPath(), "nao_e_xml.xml");
            // A file with an .xml name whose content is plain text.
            File.WriteAllText(arquivo, "isto não é um XML");
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                AdicionaEntrega(tela, "Campinas");
                List<string> mensagens = new List<string>();
                Responde(() => Celula(tela.gridEntregas, tela.gridEntregas.Columns["colEditarNotas"].Index, 0), f =>
                {
                    if (!(f is Cp_06_01)) return;
                    Cp_06_01 entrega = (Cp_06_01)f;
                    try
                    {
                        // The notes XML and previous-document XML buttons each receive the file
                        // through the file dialog.
                        foreach (string botao in new[] { "tbrXML", "tbrAddXMLAnterior" })
                            mensagens.AddRange(Responde(() => Campo<ToolStripButton>(entrega, botao).PerformClick(), Arquivo(arquivo)));
                        // as notas parciais do documento anterior com chave
                        Campo<ToolStripButton>(entrega, "tbrAddDocAnt").PerformClick();
                        // The previous document gets the NF-e key as its chCTe, with chNFe
                        // current, so the partial-note XML import also runs.
                        entrega.dtEmiDocAnt.Rows[0]["chCTe"] = ChaveNFe2002;
                        entrega.gridEmiDocAnt.CurrentCell = entrega.gridEmiDocAnt.Rows[0].Cells["chNFe"];
                        mensagens.AddRange(Responde(() => Campo<ToolStripButton>(entrega, "tbrXMLNotaParcial").PerformClick(), Arquivo(arquivo)));
                    }
                    finally { entrega.Close(); }
                });
                // The screen names the rejected file on a new line after the message; all three
                // imports give the same text.
                string invalido = "Atenção!: O seguintes arquivos são inválidos!" + Environment.NewLine + arquivo;
                Assert.Equal(new[] { invalido, invalido, invalido }, mensagens);
            });
            File.Delete(arquivo);
        }

        [Fact]
        public void ValorAReceberQueNaoENumeroAvisadoNoFinanceiroPeloF7()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                // A receivable that does not parse as a number.
                tela.txtValReceber.Text = "1-2";
                Message msg = new Message();
                // F7 goes through the non-public ProcessCmdKey with an empty Message, as a key
                // press would, and must show the amount warning.
                Assert.Equal(new[] { "Atenção!: O Valor a Receber precisa ser maior que zero!" }, Responde(() => Chama(tela, "ProcessCmdKey", msg, Keys.F7)));
            });
        }

        [Fact]
        public void PartilhaDoICMSComPontoDecimalNoXMLCarregadaNoPercentual()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                // Interstate service is checked with a 12,00 interstate rate before saving.
                tela.ckPrestServTransp.Checked = true;
                tela.txtAliqInterUF.Text = "12,00";
                int n = ProximoCTe();
                Assert.Empty(Salva(tela));
                // CT-e guardado com o percentual provisório da partilha (pICMSInterPart)
                Banco.Executa("UPDATE nota_calculos SET descricao = replace(descricao, '</pICMSInter>', '</pICMSInter><pICMSInterPart>80.00</pICMSInterPart>') WHERE tipo_nota = 33 AND numero = @p0", n);
                // The stored CT-e text in descricao gained a pICMSInterPart of 80.00 with a
                // decimal point right after pICMSInter; loading must show it as 80,00.
                Carrega(tela, n.ToString());
                Assert.Equal("12,00", tela.txtAliqInterUF.Text);
                Assert.Equal("80,00", tela.txtPartilhaICMS.Text);
            });
        }

        [Fact]
        public void ClassificacaoTributariaDeItemSemLinhaSalvaRecalculaOsValores()
        {
            Tela.Roda(() =>
            {
                Cp_01_00 nota = new Cp_01_00();
                nota.Show();
                // item novo: a nota ainda não guarda linha de IBS/CBS para ele
                nota.dtIBSCBS.Rows.Clear();
                string[] valores = null;
                Responde(() => nota.btnIBSCBS.PerformClick(), f =>
                {
                    Campo<TextBox>(f, "txtBCIBSCBS").Text = "1.000,00";
                    Campo<TextBox>(f, "txtpIBSUF").Text = "0,10";
                    ComboBox classificacao = Campo<ComboBox>(f, "cbcClassTrib");
                    classificacao.SelectedIndex = classificacao.FindString("200001");
                    valores = new[] { "txtpAliqEfetUF", "txtvIBSUF" }.Select(c => Campo<TextBox>(f, c).Text).ToArray();
                    f.Close();
                });
                // 0,10 reduced by 60% is 0,04, and 1,000.00 × 0.04% = 0.40.
                Assert.Equal(new[] { "0,04", "0,40" }, valores);
            });
        }

        [Fact]
        public void ClassificacaoTributariaVaziaNaLinhaSalvaAbreOItem()
        {
            Tela.Roda(() =>
            {
                Cp_01_00 nota = new Cp_01_00();
                nota.Show();
                // The first saved row gets an empty classification and a base in display format;
                // opening the item must show that base.
                nota.dtIBSCBS.Rows[0]["cClassTrib"] = "";
                nota.dtIBSCBS.Rows[0]["vBC_gIBSCBS"] = "1.000,00";
                string baseLida = null;
                Responde(() => nota.btnIBSCBS.PerformClick(), f => { baseLida = Campo<TextBox>(f, "txtBCIBSCBS").Text; f.Close(); });
                Assert.Equal("1.000,00", baseLida);
            });
        }
    }
}
