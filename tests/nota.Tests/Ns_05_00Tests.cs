/*
 * Drives the NFS-e entry screen Ns_05_00 through its real Windows Forms controls and checks both
 * the fields on screen and the rows written to the database. Each test runs inside Tela.Roda and
 * opens the screen from the main window's menu through AbreTela. Actions go through Com, which
 * answers the modal dialogs that open, in order, from a queue of response builders such as
 * Prestador, Servico, PlanoBoleto, Rateio and Arquivo. Private handlers are fired by reflection
 * through Chama, and controls are reached by name through Campo. The constructor resets the shared
 * rows before each test, so no test relies on data left by another.
 */
using System;
using System.Collections.Generic;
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
    /// Entrada de NFS-e (Ns_05_00) aberta pelo menu, com os diálogos que ela abre: pesquisa de prestador
    /// (Ge_63_00) e de serviço (Re_05_00), plano de pagamento (Ns_04_10), rateio por centro de custo
    /// (Ns_05_02), parâmetros (Ns_05_01) e localizar (Ns_05_10). Fornecedor 501, pedido 700 e centros de
    /// custo de db/dados.sql.
    /// </summary>
    public class Ns_05_00Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this cleanup runs before each one and
        /// puts the shared database back into a known state.
        /// </summary>
        public Ns_05_00Tests()
        {
            // Removes every row with uso 12 or 28 from these tables. Nota and Conta query uso 28,
            // and NfseEmitidaPorOutraEmpresaDoBancoEImportada inserts uso 12, so leftovers from
            // one test cannot add to another test's counts. The table names are fixed literals
            // joined into the SQL.
            foreach (string t in new[] { "nota", "nota_item", "corrente", "titulos", "caixa_movimento", "centro_custo_m" })
                Banco.Executa("DELETE FROM " + t + " WHERE uso IN (12, 28)");
            // Contrapartida is cleared without a filter because the first test counts its rows
            // only by nrocomum.
            Banco.Executa("DELETE FROM contrapartida");
            // Reopens purchase order 700 as closed and without a note, which
            // PedidoDeCompraFechadoCarregaESalvaVinculado needs.
            // RecusaPlanoDiferenteDoTotalPedidoAbertoEArquivoDeNfe sets situacao to false, and the
            // tests that save the order set possui_nota to true.
            Banco.Executa("UPDATE pedido SET situacao = true, possui_nota = false WHERE pedido = 700");
            // Restores the screen's parameter row. ParametrosSalvosELidosDeVolta shows that its
            // fields follow manual calculations, default ISS retained, an unnamed flag and the
            // expense. The last field, 3001, is the expense that the dialog shows as SERVICOS DE
            // TERCEIROS.
            Banco.Executa("UPDATE empresa_parametro SET campo_string = 'False;NÃO;True;3001' WHERE empresa_id = 1 AND item = 122");
        }

        /// <summary>
        /// Looks up an instance method, public or not, by name and invokes it, so private event
        /// handlers can be fired with synthetic arguments. A missing name makes GetMethod return
        /// null and the call fail with NullReferenceException. An overloaded name raises
        /// AmbiguousMatchException. Exceptions thrown by the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Chama(object tela, string metodo, params object[] args)
        {
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, args);
        }

        /// <summary>
        /// Clicks a named field that may be either a toolbar item or a plain button. A field of any
        /// other type fails the cast.
        /// </summary>
        static void Clica(object tela, string botao)
        {
            object b = Campo<object>(tela, botao);
            if (b is ToolStripItem) ((ToolStripItem)b).PerformClick(); else ((Button)b).PerformClick();
        }

        // Faz a ação respondendo, na ordem, aos diálogos modais que ela abrir, e fechando as caixas de
        // mensagem; devolve as mensagens vistas.
        static List<string> Com(Action acao, params Action<Form>[] respostas)
        {
            // The queue holds one response per expected dialog, consumed in the order the dialogs
            // appear.
            Queue<Action<Form>> fila = new Queue<Action<Form>>(respostas);
            // Remembers which forms were already answered, so a dialog still open on a later tick
            // does not use up the next response.
            HashSet<Form> vistos = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // while a modal dialog is shown. That lets the tick reach dialogs opened synchronously
            // by the action.
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because a response can open or close forms while the
                // loop runs. Message boxes are left to FechandoMensagens. Once the queue is empty,
                // further modal forms are ignored.
                foreach (Form f in Tela.FormsAbertas().ToList())
                    if (f.Modal && f.Visible && f.GetType().Name != "MessageBoxForm" && fila.Count > 0 && vistos.Add(f))
                        fila.Dequeue()(f);
            };
            timer.Start();
            // Stopping and disposing the timer in finally keeps leftover ticks from answering
            // dialogs that a later step opens, even when the action throws.
            try { return Tela.FechandoMensagens(acao); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        // A tela pelo menu da janela principal, no tamanho padrão dela.
        static Ns_05_00 AbreTela(List<string> mensagens = null)
        {
            // Reuses the main window while it is alive and builds a new one only when it is
            // missing or disposed. Several tests in the same process therefore share one MDI
            // parent.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            List<string> m = Tela.FechandoMensagens(() =>
            {
                // Single throws unless exactly one module item carries this text.
                janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Entrada de NFS-e").PerformClick();
                // Lets pending events run so the child form is created and shown before it is
                // looked up.
                Tela.Eventos();
            });
            // The messages raised while opening are passed back only when the caller asked for
            // them.
            if (mensagens != null) mensagens.AddRange(m);
            // Returns the last Ns_05_00 among the MDI children. The cast needs at least one to
            // exist.
            return (Ns_05_00)janela.MdiChildren.Last(f => f is Ns_05_00);
        }

        // Respostas aos diálogos
        static Action<Form> Prestador(string nome)
        {
            // Fills the supplier search dialog, searches, then selects. The text only needs to
            // match the supplier the search finds, as ALFA does for supplier 501.
            return f =>
            {
                Campo<TextBox>(f, "txtPesquisa").Text = nome;
                Campo<Button>(f, "btnPesquisar").PerformClick();
                Campo<Button>(f, "btnSelecionar").PerformClick();
            };
        }

        static Action<Form> Servico(string codigo)
        {
            return f =>
            {
                // grid31 is the service search grid. The row is chosen by the text of its first
                // cell.
                DataGridView g = Campo<DataGridView>(f, "grid31");
                // Single fails if the code is missing or repeated. A row with an empty first cell
                // would fail on ToString.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == codigo).Cells[0];
                // OnDoubleClick is protected, so it is invoked by reflection to confirm the
                // selected service as a user's double click would.
                Chama(g, "OnDoubleClick", EventArgs.Empty);
            };
        }

        static Action<Form> PlanoBoleto()
        {
            return f =>
            {
                // The combo boxes are set by text. This works only if BOLETO and FORNECEDORES are
                // entries the payment plan dialog accepts.
                Campo<ComboBox>(f, "cbForma").Text = "BOLETO";
                Campo<ComboBox>(f, "cbConta").Text = "FORNECEDORES";
                Campo<Button>(f, "btnConfirmar").PerformClick();
            };
        }

        // Duplo clique nos centros da árvore (cada um leva o que falta ratear); valores dados são
        // digitados, um após o outro, no valor da primeira linha, e restos guarda depois de cada um o
        // valor da célula e o resto; depois, duplo clique nos centros de depois, e Salvar.
        static Action<Form> Rateio(string[] centros, decimal[] valores, List<string> restos = null, string[] depois = null)
        {
            return f =>
            {
                // The tree holds the cost centres and the grid holds the split lines. Nodes are
                // found by Name, not by their shown text.
                TreeView tv = Campo<TreeView>(f, "tvCentro");
                DataGridView g = Campo<DataGridView>(f, "gridCentros");
                // Fires the tree's double-click handler with a synthetic left double click on the
                // named node. First fails if no node in the whole tree has that name.
                Action<string> duplo = c => Chama(f, "tvCentro_NodeMouseDoubleClick", tv, new TreeNodeMouseClickEventArgs(Nos(tv.Nodes).First(x => x.Name == c), MouseButtons.Left, 2, 0, 0));
                foreach (string c in centros) duplo(c);
                // Each value is typed into the value cell of the first split line only. With
                // centres ADMINISTRATIVO then PRODUCAO, only the first centre's amount is edited,
                // and the second takes what is left.
                for (int i = 0; valores != null && i < valores.Length; i++)
                {
                    g.CurrentCell = g.Rows[0].Cells["colValorCentro"];
                    // BeginEdit(true) opens the editing control with its text selected, so setting
                    // Text below replaces the whole value as typing would.
                    g.BeginEdit(true);
                    g.EditingControl.Text = valores[i].ToString();
                    // Moving the current cell away ends the edit, and the screen then validates
                    // the value. On refusal,
                    // RateioRecusaCentroRepetidoValorJaCompletoESalvarComResto shows the cell
                    // going back to 0.
                    g.CurrentCell = g.Rows[0].Cells[0];
                    // Records the cell value and the remaining amount after each edit, such as
                    // "600 400,00" when 600 is typed against 1.000,00.
                    if (restos != null) restos.Add(g.Rows[0].Cells["colValorCentro"].Value + " " + Campo<Label>(f, "lblRestoCentro").Text);
                }
                // The centres in depois are added after the edits, so each one takes what is still
                // missing at that point.
                foreach (string c in depois ?? new string[0]) duplo(c);
                Campo<ToolStripButton>(f, "tbrSalvar").PerformClick();
                // After a refused save the dialog is still visible. It is closed here so the
                // action that opened it can return.
                if (f.Visible) f.Close();
            };
        }

        /// <summary>
        /// Lists every node depth first, each parent before its children, at any depth.
        /// </summary>
        static IEnumerable<TreeNode> Nos(TreeNodeCollection nos)
        {
            foreach (TreeNode n in nos)
            {
                yield return n;
                foreach (TreeNode f in Nos(n.Nodes)) yield return f;
            }
        }

        // Nova NFS-e digitada: prestador, serviço, valores e retenções, plano e rateio.
        static List<string> Digita(Ns_05_00 tela, int rps, int nfse, string total, string[] centros, decimal[] valores, bool salvar = true, string[] depois = null)
        {
            // Starting a new note opens the supplier search, answered here with ALFA. The service
            // search follows with SRV001.
            List<string> m = Com(() => Clica(tela, "btnNovaNFSe"), Prestador("ALFA"));
            m.AddRange(Com(() => tela.btnPesquisaServico.PerformClick(), Servico("SRV001")));
            tela.txtNRPS.Text = rps.ToString();
            tela.txtNNFSe.Text = nfse.ToString();
            tela.txtNSerie.Text = "1";
            tela.txtDescricaoServico.Text = "MANUTENCAO CORRETIVA";
            tela.txtTotalServico.Text = total;
            tela.txtAliquotaISS.Text = "5,00";
            tela.txtAliquotaIRRF.Text = "1,50";
            // RateioEmDoisCentrosSalvaOsDois shows that index 0 of the retained-ISS combo is SIM.
            tela.combISSRetido.SelectedIndex = 0;
            // Runs the same validation that leaving a tax field runs, so the ISS, IRRF and net
            // values are worked out before the plan and the split use them.
            Chama(tela, "txtAliquotaISS_Validating", tela.txtAliquotaISS, new System.ComponentModel.CancelEventArgs());
            // The city click handler runs first, and only then is the city text set.
            Chama(tela, "combCidade_Click", tela.combCidade, EventArgs.Empty);
            tela.combCidade.Text = "ARARAQUARA";
            m.AddRange(Com(() => Campo<Button>(tela, "btnDefinirFinanceiro").PerformClick(), PlanoBoleto()));
            // The payment plan is defined before the cost centre split. Both are answered through
            // their own dialogs with the builders above.
            m.AddRange(Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(), Rateio(centros, valores, null, depois)));
            // With salvar false the note is left filled in but unsaved, so a test can change
            // fields and trigger the save itself.
            if (salvar) m.AddRange(Com(() => tela.btnSalvarNFSe.PerformClick()));
            return m;
        }

        static DataTable Nota(int rps)
        {
            // Looks a note up by its RPS number, which the screen stores in the nota column with
            // uso 28 for company 1.
            return Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 28 AND nota = @p0", rps);
        }

        static long Conta(string tabela, int nrocomum, string filtro = "")
        {
            // The filter is appended to the SQL as raw text, so it has to begin with " AND ". The
            // count comes back as a long.
            return Convert.ToInt64(Banco.Consulta("SELECT count(*) FROM " + tabela + " WHERE empresa_id = 1 AND nrocomum = @p0" + filtro, nrocomum).Rows[0][0]);
        }

        [Fact]
        public void NfseDigitadaComIssRetidoEIrrfSalvaComPlanoECentrosNumLote()
        {
            Tela.Roda(() =>
            {
                List<string> m = new List<string>();
                Ns_05_00 tela = AbreTela(m);
                // sem a cidade da prestação o Salvar recusa; com ela, salva com a despesa escolhida
                m.AddRange(Digita(tela, 101, 5501, "10.000,00", new[] { "ADMINISTRATIVO" }, null, false));
                // Running the UF click handler empties the chosen city, as the refusal asserted
                // next depends on.
                Chama(tela, "combUF_Click", tela.combUF, EventArgs.Empty);
                Assert.Contains(Com(() => tela.btnSalvarNFSe.PerformClick()), x => x.Contains("Selecione a cidade onde o serviço será prestado"));
                Chama(tela, "combCidade_Click", tela.combCidade, EventArgs.Empty);
                tela.combCidade.Text = "ARARAQUARA";
                m.AddRange(Com(() => tela.btnSalvarNFSe.PerformClick()));
                Assert.Contains(m, x => x.Contains("NFS-e 5501 salva com sucesso"));

                // Single requires exactly one saved note for RPS 101.
                DataRow n = Nota(101).Rows.Cast<DataRow>().Single();
                Assert.Equal(501, n["cliente_id"]);
                Assert.Equal(5501L, n["numero"]);
                Assert.Equal("1", n["serie_sat"]);
                Assert.True((bool)n["nota_paulista"]);
                Assert.Equal(0m, n["total_cbs"]);
                // Worked values: 10.000,00 at 5% ISS gives 500 and at 1,50% IRRF gives 150. With
                // ISS retained, the total is 10.000 − 500 − 150 = 9.350.
                Assert.Equal(500m, n["base_icms_s"]);
                Assert.Equal(150m, n["imposto_renda"]);
                Assert.Equal(9350m, n["total"]);
                // 3001 is the expense from the parameter row reset in the constructor.
                Assert.Equal(3001m, n["peso_bruto"]);
                int nrocomum = (int)n["nrocomum"];
                // plano: 2 lançamentos e 1 título; ISS e IRRF: 2 lançamentos e 1 título cada
                Assert.Equal(6, Conta("corrente", nrocomum, " AND uso = 28 AND situacao"));
                Assert.Equal(6, Conta("contrapartida", nrocomum));
                Assert.Equal(3, Conta("titulos", nrocomum, " AND uso = 28 AND situacao"));
                // The whole net 9.350 goes to a single cash movement row.
                DataTable cm = Banco.Consulta("SELECT valor, tipo, diversos_id FROM caixa_movimento WHERE uso = 28 AND nrocomum = @p0", nrocomum);
                Assert.Equal(9350d, cm.Rows.Cast<DataRow>().Single()["valor"]);
                DataTable cc = Banco.Consulta("SELECT auxiliar, auxiliar_c, valor FROM centro_custo_m WHERE uso = 28 AND nrocomum = @p0 ORDER BY auxiliar", nrocomum);
                // With one centre, one split row takes the full 9.350 under auxiliar 2 and carries
                // the 3001 expense in auxiliar_c.
                Assert.Equal(2, Convert.ToInt32(cc.Rows.Cast<DataRow>().Single()["auxiliar"]));
                Assert.Equal(9350d, cc.Rows[0]["valor"]);
                Assert.Equal(3001L, cc.Rows[0]["auxiliar_c"]);
            });
        }
    

        [Fact]
        public void RateioEmDoisCentrosSalvaOsDois()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // Worked split: 1.000,00 less 50 ISS and 15 IRRF leaves 935. ADMINISTRATIVO is
                // typed down to 600, and PRODUCAO, added afterwards, takes the remaining 335.
                Assert.Contains(Digita(tela, 103, 5503, "1.000,00", new[] { "ADMINISTRATIVO" }, new[] { 600m }, true, new[] { "PRODUCAO" }),
                    x => x.Contains("NFS-e 5503 salva com sucesso"));
                DataTable cc = Banco.Consulta("SELECT auxiliar, valor FROM centro_custo_m WHERE uso = 28 AND nrocomum = @p0 ORDER BY auxiliar", (int)Nota(103).Rows[0]["nrocomum"]);
                // Rows come back ordered by auxiliar, so the expected order is fixed: centre 2
                // with 600, then centre 3 with 335.
                Assert.Equal(new[] { "2 600", "3 335" }, cc.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            });
        }

        [Fact]
        public void LocalizaPeloNumeroImprimeEstornaECancela()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // Two notes are saved so the later checks can show that reversing and cancelling
                // one leaves the other's entries alone.
                Digita(tela, 101, 5501, "10.000,00", new[] { "ADMINISTRATIVO" }, null);
                Digita(tela, 102, 5502, "2.000,00", new[] { "PRODUCAO" }, null);
                int nrocomum = (int)Nota(101).Rows[0]["nrocomum"];

                // pelo número da NFS-e
                tela.txtPesqNFs.Text = "5501";
                // Enter in the note number box runs the lookup that loads the saved note back into
                // the screen.
                Chama(tela, "txtPesqNFs_PreviewKeyDown", tela.txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Enter));
                Assert.Equal("101", tela.txtNRPS.Text);
                Assert.Equal("FECHADA", Campo<Label>(tela, "lblSituacao").Text);
                Assert.Equal("SIM", tela.combISSRetido.Text);
                // The retained ISS loaded back is 5% of 10.000,00.
                Assert.Equal("500,00", tela.txtValorISSRetido.Text);

                // impressão do espelho pelo Crystal substituto
                int antes = Ge_00_00.mestre.MdiChildren.Length;
                tela.btnImprimirNFSe.PerformClick();
                Form visualizador = Ge_00_00.mestre.MdiChildren.Skip(antes).Single();
                var rel = (CrystalDecisions.CrystalReports.Engine.ReportClass)visualizador
                    .Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().ReportSource;
                // The report source must be an Ns_05_60 report. Its nfse parameter and its single
                // data row show which note was printed and at what net value.
                Assert.IsType<Ns_05_60>(rel);
                Assert.Equal("5501", ((CrystalDecisions.Shared.ParameterDiscreteValue)rel.DataDefinition.ParameterFields["nfse"].CurrentValues[0]).Value);
                Assert.Equal(9350d, ((DataTable)rel.DataSourceObject).Rows.Cast<DataRow>().Single()["valor"]);
                // o visualizador abre maximizado; fechado, a tela fica aberta e segue em uso abaixo
                visualizador.Close();
                // Processes the close so the MDI list is updated before checking that the entry
                // screen is still open.
                Tela.Eventos();
                Assert.Contains(tela, Ge_00_00.mestre.MdiChildren);

                // título baixado impede o estorno
                Banco.Executa("UPDATE titulos SET baixas = 1 WHERE nrocomum = @p0 AND titulo > 0 AND valor = 9350", nrocomum);
                Assert.Contains(Com(() => Clica(tela, "btnEstornarNFSe")), x => x.Contains("baixado"));
                Assert.False((bool)Nota(101).Rows[0]["estornada"]);
                // The payment mark is cleared again so the next reversal can go through.
                Banco.Executa("UPDATE titulos SET baixas = 0 WHERE nrocomum = @p0", nrocomum);

                Assert.Contains(Com(() => Clica(tela, "btnEstornarNFSe")), x => x.Contains("NFS-e 5501 estornada com sucesso"));
                Assert.True((bool)Nota(101).Rows[0]["estornada"]);
                Assert.Equal("ABERTA", Campo<Label>(tela, "lblSituacao").Text);
                // After the reversal no active ledger entries, titles, cash movements or cost
                // centre rows remain for the reversed note.
                Assert.Equal(0, Conta("corrente", nrocomum, " AND uso = 28 AND situacao"));
                Assert.Equal(0, Conta("titulos", nrocomum, " AND uso = 28 AND situacao"));
                Assert.Equal(0, Conta("caixa_movimento", nrocomum));
                Assert.Equal(0, Conta("centro_custo_m", nrocomum));
                // The second note keeps all six of its active ledger entries.
                Assert.Equal(6, Conta("corrente", (int)Nota(102).Rows[0]["nrocomum"], " AND situacao"));

                // pela tela de localizar, depois cancela
                Com(() => tela.btnLocalizaRPS.PerformClick(), f =>
                {
                    Campo<TextBox>(f, "txtLocalizar").Text = "5502";
                    DataGridView g = Campo<DataGridView>(f, "gridNotas");
                    // Filtering by 5502 leaves exactly one row, which is double-clicked to load
                    // that note into the screen.
                    Assert.Equal(1, g.Rows.Count);
                    Chama(f, "gridNotas_CellDoubleClick", g, new DataGridViewCellEventArgs(1, 0));
                });
                Assert.Equal("102", tela.txtNRPS.Text);
                Assert.Contains(Com(() => Clica(tela, "btnCancelarNFSe")), x => x.Contains("NFS-e 5502 cancelada com sucesso"));
                Assert.Equal("CANCELADA", Campo<Label>(tela, "lblSituacao").Text);
                DataRow n = Nota(102).Rows[0];
                // A cancelled note is kept with status false, and its ledger entries are no longer
                // active.
                Assert.False((bool)n["status"]);
                Assert.Equal(0, Conta("corrente", (int)n["nrocomum"], " AND situacao"));
            });
        }

        [Fact]
        public void PedidoDeCompraFechadoCarregaESalvaVinculado()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                tela.txtPedido.Text = "700";
                // Enter on the order number loads the supplier, the service and the values from
                // order 700.
                Chama(tela, "txtPedido_PreviewKeyDown", tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Return));
                Assert.Equal("ALFA MANUTENCAO INDUSTRIAL LTDA", tela.lblRazaoSocialPrestador.Text);
                Assert.Equal("SRV001", tela.txtCodigoItem.Text);
                Assert.Equal("1.500,00", tela.txtTotalServico.Text);
                // 9,75 and 45,00 are 0,65% and 3% of 1.500,00.
                Assert.Equal("9,75", tela.txtValorPIS.Text);
                Assert.Equal("45,00", tela.txtValorCofins.Text);
                Chama(tela, "combCidade_Click", tela.combCidade, EventArgs.Empty);
                tela.combCidade.Text = "ARARAQUARA";
                tela.txtNRPS.Text = "201";
                tela.txtNNFSe.Text = "6201";
                Assert.Contains(Com(() => tela.btnSalvarNFSe.PerformClick()), x => x.Contains("NFS-e 6201 salva com sucesso"));
                DataRow n = Nota(201).Rows[0];
                Assert.Equal(700, n["pedido"]);
                // The saved total is 1.500 − 9,75 − 45,00 = 1.445,25. The order is then marked as
                // having a note.
                Assert.Equal(1445.25m, n["total"]);
                Assert.True((bool)Banco.Consulta("SELECT possui_nota FROM pedido WHERE pedido = 700").Rows[0][0]);
            });
        }

        [Theory]
        [InlineData("nfse_abrasf.xml", "7001", "301", "2", "1.000,00", "935,00", "ARARAQUARA", "SIM", "50,00", "50,00", "15,00")]
        [InlineData("nfse_nfes.xml", "8002", "402", "1", "2.000,00", "1.930,00", "", "SIM", "40,00", "40,00", "30,00")]
        [InlineData("nfse_sem_prefixo.xml", "9003", "503", "3", "3.000,00", "2.955,00", "SAO CARLOS", "NÃO", "90,00", "0,00", "45,00")]
        public void XmlDeCadaLeiauteMunicipalPreencheANota(string arquivo, string nfse, string rps, string serie, string total, string liquido, string cidade, string issRetido, string valorIss, string valorRetido, string irrf)
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // Calls the import handler directly. The file dialog it opens is answered by
                // Arquivo with a file from the dados folder.
                List<string> m = Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty), Arquivo(arquivo));
                // A layout read correctly raises no messages at all.
                Assert.Empty(m);
                Assert.Equal("ALFA MANUTENCAO INDUSTRIAL LTDA", tela.lblRazaoSocialPrestador.Text);
                Assert.Equal(nfse, tela.txtNNFSe.Text);
                Assert.Equal(rps, tela.txtNRPS.Text);
                Assert.Equal(serie, tela.txtNSerie.Text);
                Assert.Equal("1401", tela.txtCodigoServico.Text);
                Assert.Equal(total, tela.txtTotalServico.Text);
                // Each layout's net is the total less the retained ISS and IRRF. For example,
                // 1.000 − 50 − 15 = 935. In the third row the ISS of 90 is not retained, so 3.000
                // − 45 = 2.955.
                Assert.Equal(liquido, tela.txtTotalPagar.Text);
                // The second layout carries no city the screen fills in, so its city is not
                // checked.
                if (cidade != "") Assert.Equal(cidade, tela.combCidade.Text);
                Assert.Equal(issRetido, tela.combISSRetido.Text);
                Assert.Equal(valorIss, tela.txtValorISS.Text);
                Assert.Equal(valorRetido, tela.txtValorISSRetido.Text);
                Assert.Equal(irrf, tela.txtValorIRRF.Text);
                Assert.True(tela.btnSalvarNFSe.Enabled);
                // ao sair de um campo, o líquido refeito com o ISS retido lido fica o do XML
                Chama(tela, "txtAliquotaISS_Validating", tela.txtAliquotaISS, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(liquido, tela.txtTotalPagar.Text);
            });
        }

        // Salvar logo depois de importar, sem sair de campo algum, com o ISS retido padrão igual ao do
        // XML: a base e o título e os lançamentos do IRRF retido saem com os valores do XML.
        [Theory]
        [InlineData("nfse_nfes.xml", "SIM", 402, 2000d, 30d)]
        [InlineData("nfse_sem_prefixo.xml", "NÃO", 503, 3000d, 45d)]
        public void XmlImportadoESalvoLancaOIrrfRetidoEABase(string arquivo, string issRetido, int rps, double baseCalculo, double irrf)
        {
            // The default retained ISS is set to match the XML before the screen opens, because
            // the screen reads this parameter when it opens.
            Banco.Executa("UPDATE empresa_parametro SET campo_string = @p0 WHERE empresa_id = 1 AND item = 122", "False;" + issRetido + ";True;3001");
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty), Arquivo(arquivo));
                Com(() => tela.btnPesquisaServico.PerformClick(), Servico("SRV001"));
                Chama(tela, "combCidade_Click", tela.combCidade, EventArgs.Empty);
                tela.combCidade.Text = "ARARAQUARA";
                Com(() => Campo<Button>(tela, "btnDefinirFinanceiro").PerformClick(), PlanoBoleto());
                Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(), Rateio(new[] { "ADMINISTRATIVO" }, null));
                Assert.Contains(Com(() => tela.btnSalvarNFSe.PerformClick()), x => x.Contains("salva com sucesso"));
                // The base saved on the note is the service total from the XML.
                Assert.Equal(baseCalculo, Convert.ToDouble(Nota(rps).Rows[0]["base_icms"]));
                // Exactly one title for the IRRF tax must exist, holding the IRRF value from the
                // XML, for example 30 on a 2.000 service.
                Assert.Equal(irrf, Convert.ToDouble(Banco.Consulta("SELECT valor FROM titulos WHERE uso = 28 AND complemento LIKE '%IMPOSTO IRRF'").Rows.Cast<DataRow>().Single()[0]));
                // The IRRF makes two ledger entries of opposite sign. Ordered by value, the
                // negative one comes first.
                Assert.Equal(new[] { -irrf, irrf }, Banco.Consulta("SELECT valor FROM corrente WHERE uso = 28 AND complemento LIKE 'IMPOSTO IRRF%' ORDER BY valor").Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0])));
            });
        }

        static Action<Form> Arquivo(string nome)
        {
            return f =>
            {
                // Collects every control of the file dialog, at any depth, to find its file name
                // box and button.
                Control[] todos = Todos(f).ToArray();
                // The file name box is found as the only editable drop-down combo in the dialog. A
                // relative name is resolved against the current folder's dados subfolder. An
                // absolute name is returned unchanged by Path.Combine, which lets the tests pass
                // temporary files.
                todos.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text =
                    System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "dados", nome);
                // The button is found by its text Open, so this works only when the dialog shows
                // that text.
                todos.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            };
        }

        // O diálogo de arquivo do Windows deixa a pasta atual na do XML escolhido: o cadastro do
        // fornecedor (padrao.dll) abre assim mesmo, carregado da pasta do programa.
        [Fact]
        public void XmlDeFornecedorSemVinculoEmOutraPastaAbreOCadastro()
        {
            // The XML is written to a temporary folder so the dialog moves the current folder away
            // from the program's folder.
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ns05_xml");
            System.IO.Directory.CreateDirectory(pasta);
            string xml = System.IO.Path.Combine(pasta, "fornecedor_novo.xml");
            // The sample's supplier CNPJ is replaced by one with no supplier link, so the import
            // must stop and ask for a registration.
            System.IO.File.WriteAllText(xml, System.IO.File.ReadAllText(System.IO.Path.Combine("dados", "nfse_abrasf.xml")).Replace("45678901000155", "11444777000161"));
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                string programa = System.IO.Directory.GetCurrentDirectory();
                List<string> m = Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty),
                    f => { System.IO.Directory.SetCurrentDirectory(pasta); Arquivo(xml)(f); });
                // The program's folder is restored at once, because other helpers read files
                // through the relative path dados.
                System.IO.Directory.SetCurrentDirectory(programa);
                Assert.Equal(new[] { "Atenção: Fornecedor não cadastrado e/ou sem vínculo! Por favor, cadastre-o e/ou vincule-o e importe o arquivo XML novamente!" }, m);
                // The supplier registration screen opens with the CNPJ from the XML, formatted.
                Assert.Equal("11.444.777/0001-61", Ge_00_00.mestre.MdiChildren.OfType<padrao.Ge_04_00>().Single().txtCgcCic.Text);
            });
        }

        // Prestador de CPF, com ou sem a inscrição municipal depois do número, no leiaute sem prefixos.
        [Theory]
        [InlineData("")]
        [InlineData("<InscricaoMunicipal>777</InscricaoMunicipal>")]
        public void XmlDePrestadorComCpfAchaOFornecedor(string inscricao)
        {
            // The person is inserted only if missing. Its address, registration and company link
            // are then deleted and inserted again, so reruns start from the same rows.
            Banco.Executa("INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (505, 'JOAO DA SILVA', '12345678909') ON CONFLICT DO NOTHING");
            foreach (string t in new[] { "diversos_enderecos", "diversos_juridica" })
                Banco.Executa("DELETE FROM " + t + " WHERE empresa_id = 505");
            Banco.Executa("DELETE FROM empresa_clientes WHERE cliente_id = 505");
            Banco.Executa("INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES (505, 1, '13560-000', 'RUA XV', '10', 'CENTRO', 'SAO CARLOS', 'SP')");
            Banco.Executa("INSERT INTO diversos_juridica (empresa_id, inscricao_municipal, tipo_empresa) VALUES (505, '777', 1)");
            // Links person 505 to company 1 so the import can find it as a supplier.
            Banco.Executa("INSERT INTO empresa_clientes (empresa_id, cliente_id, tipo_cadastro) VALUES (1, 505, 2)");
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ns05_xml");
            System.IO.Directory.CreateDirectory(pasta);
            string xml = System.IO.Path.Combine(pasta, "prestador_cpf.xml");
            // Swaps the sample's CNPJ element for a CPF element, optionally followed by the
            // municipal registration. This covers both forms of the provider's document.
            System.IO.File.WriteAllText(xml, System.IO.File.ReadAllText(System.IO.Path.Combine("dados", "nfse_sem_prefixo.xml"))
                .Replace("<Cnpj>45678901000155</Cnpj></CpfCnpj>", "<Cpf>12345678909</Cpf></CpfCnpj>" + inscricao));
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // An empty message list means the provider was found by CPF without any prompt.
                Assert.Empty(Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty), Arquivo(xml)));
                Assert.Equal("JOAO DA SILVA", tela.lblRazaoSocialPrestador.Text);
                Assert.Equal("9003", tela.txtNNFSe.Text);
            });
        }

        // a dedução (ValorDeducoes em Valores) do leiaute sem prefixos vem para a nota
        [Fact]
        public void XmlSemPrefixoComDeducaoPreencheADeducao()
        {
            string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ns05_xml");
            System.IO.Directory.CreateDirectory(pasta);
            string xml = System.IO.Path.Combine(pasta, "deducao.xml");
            // The deduction element is placed right after ValorServicos. Its 100.00, written with
            // a decimal point in the XML, must show as 100,00 on screen.
            System.IO.File.WriteAllText(xml, System.IO.File.ReadAllText(System.IO.Path.Combine("dados", "nfse_sem_prefixo.xml"))
                .Replace("</ValorServicos>", "</ValorServicos><ValorDeducoes>100.00</ValorDeducoes>"));
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                Assert.Empty(Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty), Arquivo(xml)));
                Assert.Equal("100,00", tela.txtDeducao.Text);
            });
        }

        /// <summary>
        /// Lists every child control, depth first and at any depth, starting below the given
        /// control.
        /// </summary>
        static IEnumerable<Control> Todos(Control c)
        {
            foreach (Control f in c.Controls)
            {
                yield return f;
                foreach (Control n in Todos(f)) yield return n;
            }
        }

        [Fact]
        public void NovoDepoisDeImportarXmlVoltaACalcularPelasAliquotas()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty), Arquivo("nfse_abrasf.xml"));
                // After an XML import, manual calculations are on, so the values read from the XML
                // are kept.
                Assert.True(tela.ckCalculosManuais.Checked);
                Com(() => Clica(tela, "btnNovaNFSe"), Prestador("ALFA"));
                // A new note turns manual calculations off again.
                Assert.False(tela.ckCalculosManuais.Checked);
                tela.txtTotalServico.Text = "1.000,00";
                tela.txtAliquotaIRRF.Text = "1,50";
                // The shared validation handler is fired with the IRRF box as sender. It gives
                // 1,50% of 1.000,00 = 15,00 and a net of 985,00.
                Chama(tela, "txtAliquotaISS_Validating", tela.txtAliquotaIRRF, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("15,00", tela.txtValorIRRF.Text);
                Assert.Equal("985,00", tela.txtTotalPagar.Text);
            });
        }

        [Fact]
        public void NfseEmitidaPorOutraEmpresaDoBancoEImportada()
        {
            // Sets up a note issued under company 504 with uso 12, plus its service line, for the
            // screen to offer for import.
            Banco.Executa("INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (504, 'FILIAL SERVICOS LTDA', '11222333000262') ON CONFLICT DO NOTHING");
            Banco.Executa("DELETE FROM diversos_enderecos WHERE empresa_id = 504");
            Banco.Executa("INSERT INTO diversos_enderecos (empresa_id, tipo_endereco, cep, endereco, numero_imovel, bairro, cidade, estado) VALUES (504, 1, '13560-000', 'RUA XV', '10', 'CENTRO', 'SAO CARLOS', 'SP')");
            Banco.Executa(@"INSERT INTO nota (empresa_id, nota, modelo_nota, uso, cliente_id, numero, serie, serie_sat, data_emissao, nfe_chave_acesso, local_embarque,
                aliquota_iss, iss, peso_bruto, pis, peso_liquido, cofins, irrf, imposto_renda, aliquota_inss, inss, ii, csll, outras,
                icms_s, icms, ipi, base_icms, servico, nota_paulista, base_icms_s, mercadoria, total, inscricao_estadual) VALUES
                (504, 77, 12, 12, 1, 1077, 0, '', '2024-03-10', 'SP|SAO CARLOS', 'CONSULTORIA', 2, 20, 0.65, 6.5, 3, 30, 1.5, 15, 0, 0, 1, 10, 0,
                0, 0, 0, 1000, 1000, false, 0, 938.5, 938.5, '')");
            Banco.Executa("INSERT INTO nota_item (empresa_id, uso, nota, codigo, produto, unitario, quantidade, codigo_servico) VALUES (504, 12, 77, 'SRV9', 'CONSULTORIA', 1000, 1, '1701')");
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // The second entry of the import drop-down lists notes issued by other companies
                // in the database. Exactly one is expected here.
                Com(() => Campo<ToolStripDropDownItem>(tela, "tbrImportarArq").DropDownItems[1].PerformClick());
                DataGridView g = tela.gridNotas;
                Assert.Equal(1, g.Rows.Count);
                // A click on the note column's cell loads that note into the screen.
                Chama(tela, "gridNotas_CellClick", g, new DataGridViewCellEventArgs(Campo<DataGridViewColumn>(tela, "colNota").Index, 0));
                Assert.Equal("77", tela.txtNRPS.Text);
                Assert.Equal("1077", tela.txtNNFSe.Text);
                Assert.Equal("FILIAL SERVICOS LTDA", tela.lblRazaoSocialPrestador.Text);
                Assert.Equal("0,65", tela.txtAliquotaPIS.Text);
                Assert.Equal("6,50", tela.txtValorPIS.Text);
                Assert.Equal("3,00", tela.txtAliquotaCofins.Text);
                Assert.Equal("30,00", tela.txtValorCofins.Text);
                Assert.Equal("1,00", tela.txtAliquotaCSLL.Text);
                Assert.Equal("0,00", tela.txtDeducao.Text);
                // The note arrives with retained ISS set to NÃO and with the inserted service code
                // 1701.
                Assert.Equal("NÃO", tela.combISSRetido.Text);
                Assert.Equal("1701", tela.txtCodigoServico.Text);
            });
        }

        [Fact]
        public void ParametrosSalvosELidosDeVolta()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                Com(() => Chama(tela, "imgPar_Click", tela, EventArgs.Empty), f =>
                {
                    // The dialog opens showing the values from the parameter row reset in the
                    // constructor.
                    Assert.Equal("NÃO", Campo<ComboBox>(f, "combISSRetido").Text);
                    Assert.Equal("SERVICOS DE TERCEIROS", Campo<ComboBox>(f, "combDespesa").Text);
                    Campo<CheckBox>(f, "ckCalculosManuais").Checked = true;
                    Campo<ComboBox>(f, "combISSRetido").Text = "SIM";
                    Campo<ComboBox>(f, "combDespesa").Text = "MANUTENCAO E REPAROS";
                    Campo<Button>(f, "btnSalvarPar").PerformClick();
                });
                // Saving writes manual calculations, retained ISS, the third field and the
                // expense. MANUTENCAO E REPAROS is stored as 3002.
                Assert.Equal("True;SIM;True;3002", Banco.Consulta("SELECT campo_string FROM empresa_parametro WHERE empresa_id = 1 AND item = 122").Rows[0][0]);
                // The screen is closed and opened again to show the saved values are read back
                // when it opens.
                tela.Close();
                tela = AbreTela();
                Assert.True(tela.ckCalculosManuais.Checked);
                Assert.Equal("SIM", tela.combISSRetido.Text);
                Assert.Equal("MANUTENCAO E REPAROS", tela.combDespesa.Text);
            });
        }

        [Fact]
        public void RateioRecusaCentroRepetidoValorJaCompletoESalvarComResto()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // Sets the net value the split must reach, without filling in a note.
                tela.txtValorLiquido.Text = "1.000,00";
                List<string> restos = new List<string>();
                List<string> m = Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(),
                    Rateio(new[] { "ADMINISTRATIVO", "PRODUCAO", "ADMINISTRATIVO" }, new[] { 1500m, 600m }, restos));
                Assert.Contains(m, x => x.Contains("O valor dos centros já foi completado"));
                Assert.Contains(m, x => x.Contains("Este centro de custo já foi incluído"));
                // acima do líquido: recusado e o valor da linha volta a 0
                Assert.Contains(m, x => x.Contains("Valor ultrapassa o valor"));
                Assert.Contains(m, x => x.Contains("O centro de custo não está completo. É necessário lançar 400,00"));
                Assert.Equal(new[] { "0 1.000,00", "600 400,00" }, restos);
                // Because the save was refused, nothing reaches the screen's cost centre table.
                Assert.Equal(0, tela.dtCentroCusto.Rows.Count);
            });
        }

        [Fact]
        public void RateioAbertoESalvoSemCentroPedeORestante()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                tela.txtValorLiquido.Text = "1.000,00";
                // With no centres added, the refusal asks for the full net value.
                List<string> m = Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(), Rateio(new string[0], null));
                Assert.Contains(m, x => x.Contains("O centro de custo não está completo. É necessário lançar 1.000,00"));
            });
        }

        [Fact]
        public void RateioMostraGradeETotaisDentroDoDialogo()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                int[] direitas = null;
                Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(), f =>
                {
                    // Right edges of the grid and the totals panel, then the dialog's client
                    // width.
                    direitas = new[] { Campo<DataGridView>(f, "gridCentros").Right, Campo<Panel>(f, "pnTotais").Right, f.ClientSize.Width };
                    f.Close();
                });
                // Both controls must end inside the dialog's client area.
                Assert.InRange(Math.Max(direitas[0], direitas[1]), 0, direitas[2]);
            });
        }

        // tecla na grade do rateio ainda sem centros não derruba o diálogo
        [Fact]
        public void TeclaNaGradeDoRateioSemCentros()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                Exception erro = null;
                Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(), f =>
                {
                    // The exception is caught and checked outside, because the response runs
                    // inside a timer tick, where a throw would not reach the test directly.
                    try { Chama(Campo<DataGridView>(f, "gridCentros"), "OnKeyPress", new KeyPressEventArgs('5')); }
                    catch (Exception e) { erro = e; }
                    f.Close();
                });
                Assert.Null(erro);
            });
        }

        [Fact]
        public void RecusaPlanoDiferenteDoTotalPedidoAbertoEArquivoDeNfe()
        {
            Tela.Roda(() =>
            {
                Ns_05_00 tela = AbreTela();
                // The plan is defined with a net of 935, from 1.000 − 50 ISS − 15 IRRF.
                Digita(tela, 301, 7301, "1.000,00", new[] { "ADMINISTRATIVO" }, null, false);
                tela.txtAliquotaIRRF.Text = "2,00";
                // At 2% the IRRF becomes 20 and the net 930. This no longer matches the 935 in the
                // plan, so the save must refuse and write no note.
                Chama(tela, "txtAliquotaISS_Validating", tela.txtAliquotaIRRF, new System.ComponentModel.CancelEventArgs());
                Assert.Contains(Com(() => tela.btnSalvarNFSe.PerformClick()), x => x.Contains("não coincide com o valor total das parcelas"));
                Assert.Equal(0, Nota(301).Rows.Count);

                // An open order must be refused and leave the provider empty.
                Banco.Executa("UPDATE pedido SET situacao = false WHERE pedido = 700");
                tela.txtPedido.Text = "700";
                Assert.Contains(Com(() => Chama(tela, "txtPedido_PreviewKeyDown", tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Return))),
                    x => x.Contains("está aberto"));
                Assert.Equal("", tela.lblRazaoSocialPrestador.Text);

                // A goods invoice file is refused as not being an NFS-e, and no note number is
                // filled in.
                Assert.Contains(Com(() => Chama(tela, "importarXMLToolStripMenuItem_Click", tela, EventArgs.Empty), Arquivo("nfe.xml")),
                    x => x.Contains("não corresponde à NFS-e"));
                Assert.Equal("", tela.txtNNFSe.Text);
            });
        }
    }
}
