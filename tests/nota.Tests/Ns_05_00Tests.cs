using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre;
using Xunit;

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
        public Ns_05_00Tests()
        {
            foreach (string t in new[] { "nota", "nota_item", "corrente", "titulos", "caixa_movimento", "centro_custo_m" })
                Banco.Executa("DELETE FROM " + t + " WHERE uso IN (12, 28)");
            Banco.Executa("DELETE FROM contrapartida");
            Banco.Executa("UPDATE pedido SET situacao = true, possui_nota = false WHERE pedido = 700");
            Banco.Executa("UPDATE empresa_parametro SET campo_string = 'False;NÃO;True;3001' WHERE empresa_id = 1 AND item = 122");
        }

        static T Campo<T>(object tela, string nome)
        {
            return (T)tela.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tela);
        }

        static void Chama(object tela, string metodo, params object[] args)
        {
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, args);
        }

        static void Clica(object tela, string botao)
        {
            object b = Campo<object>(tela, botao);
            if (b is ToolStripItem) ((ToolStripItem)b).PerformClick(); else ((Button)b).PerformClick();
        }

        // Faz a ação respondendo, na ordem, aos diálogos modais que ela abrir, e fechando as caixas de
        // mensagem; devolve as mensagens vistas.
        static List<string> Com(Action acao, params Action<Form>[] respostas)
        {
            Queue<Action<Form>> fila = new Queue<Action<Form>>(respostas);
            HashSet<Form> vistos = new HashSet<Form>();
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Tela.FormsAbertas().ToList())
                    if (f.Modal && f.Visible && f.GetType().Name != "MessageBoxForm" && fila.Count > 0 && vistos.Add(f))
                        fila.Dequeue()(f);
            };
            timer.Start();
            try { return Tela.FechandoMensagens(acao); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        // A janela principal mais alta que os 850 px padrão: a tela tem AutoSize e a altura que o
        // Resize dela impõe (principal - 110) precisa caber, senão o Mono redimensiona sem parar.
        static Ns_05_00 AbreTela(List<string> mensagens = null)
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            janela.Height = 1000;
            List<string> m = Tela.FechandoMensagens(() =>
            {
                janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Entrada de NFS-e").PerformClick();
                Tela.Eventos();
            });
            if (mensagens != null) mensagens.AddRange(m);
            return (Ns_05_00)janela.MdiChildren.Last(f => f is Ns_05_00);
        }

        // Respostas aos diálogos
        static Action<Form> Prestador(string nome)
        {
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
                DataGridView g = Campo<DataGridView>(f, "grid31");
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == codigo).Cells[0];
                Chama(g, "OnDoubleClick", EventArgs.Empty);
            };
        }

        static Action<Form> PlanoBoleto()
        {
            return f =>
            {
                Campo<ComboBox>(f, "cbForma").Text = "BOLETO";
                Campo<ComboBox>(f, "cbConta").Text = "FORNECEDORES";
                Campo<Button>(f, "btnConfirmar").PerformClick();
            };
        }

        // Duplo clique nos centros da árvore (cada um leva o que falta ratear); valores dados trocam o
        // valor da linha no grid como o usuário digita; depois Salvar.
        static Action<Form> Rateio(string[] centros, decimal[] valores, List<string> restos = null)
        {
            return f =>
            {
                TreeView tv = Campo<TreeView>(f, "tvCentro");
                DataGridView g = Campo<DataGridView>(f, "gridCentros");
                for (int i = 0; i < centros.Length; i++)
                {
                    TreeNode n = Nos(tv.Nodes).First(x => x.Name == centros[i]);
                    Chama(f, "tvCentro_NodeMouseDoubleClick", tv, new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 2, 0, 0));
                }
                for (int i = 0; valores != null && i < valores.Length; i++)
                {
                    g.CurrentCell = g.Rows[i].Cells["colValorCentro"];
                    g.BeginEdit(true);
                    g.EditingControl.Text = valores[i].ToString();
                    g.CurrentCell = g.Rows[i].Cells[0];
                }
                if (restos != null) restos.Add(Campo<Label>(f, "lblRestoCentro").Text);
                Campo<ToolStripButton>(f, "tbrSalvar").PerformClick();
                if (f.Visible) f.Close();
            };
        }

        static IEnumerable<TreeNode> Nos(TreeNodeCollection nos)
        {
            foreach (TreeNode n in nos)
            {
                yield return n;
                foreach (TreeNode f in Nos(n.Nodes)) yield return f;
            }
        }

        // Nova NFS-e digitada: prestador, serviço, valores e retenções, plano e rateio.
        static List<string> Digita(Ns_05_00 tela, int rps, int nfse, string total, string[] centros, decimal[] valores, bool salvar = true)
        {
            List<string> m = Com(() => Clica(tela, "btnNovaNFSe"), Prestador("ALFA"));
            m.AddRange(Com(() => tela.btnPesquisaServico.PerformClick(), Servico("SRV001")));
            tela.txtNRPS.Text = rps.ToString();
            tela.txtNNFSe.Text = nfse.ToString();
            tela.txtNSerie.Text = "1";
            tela.txtDescricaoServico.Text = "MANUTENCAO CORRETIVA";
            tela.txtTotalServico.Text = total;
            tela.txtAliquotaISS.Text = "5,00";
            tela.txtAliquotaIRRF.Text = "1,50";
            tela.combISSRetido.SelectedIndex = 0;
            Chama(tela, "txtAliquotaISS_Validating", tela.txtAliquotaISS, new System.ComponentModel.CancelEventArgs());
            Chama(tela, "combCidade_Click", tela.combCidade, EventArgs.Empty);
            tela.combCidade.Text = "ARARAQUARA";
            m.AddRange(Com(() => Campo<Button>(tela, "btnDefinirFinanceiro").PerformClick(), PlanoBoleto()));
            m.AddRange(Com(() => Campo<Button>(tela, "btnCentroCusto").PerformClick(), Rateio(centros, valores)));
            if (salvar) m.AddRange(Com(() => tela.btnSalvarNFSe.PerformClick()));
            return m;
        }

        static DataTable Nota(int rps)
        {
            return Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 28 AND nota = @p0", rps);
        }

        static long Conta(string tabela, int nrocomum, string filtro = "")
        {
            return Convert.ToInt64(Banco.Consulta("SELECT count(*) FROM " + tabela + " WHERE empresa_id = 1 AND nrocomum = @p0" + filtro, nrocomum).Rows[0][0]);
        }

        [Fact]
        public void NfseDigitadaComIssRetidoEIrrfSalvaComPlanoECentrosNumLote()
        {
            Tela.Roda(() =>
            {
                List<string> m = new List<string>();
                Ns_05_00 tela = AbreTela(m);
                m.AddRange(Digita(tela, 101, 5501, "10.000,00", new[] { "ADMINISTRATIVO" }, null));
                Assert.Contains(m, x => x.Contains("NFS-e 5501 salva com sucesso"));

                DataRow n = Nota(101).Rows.Cast<DataRow>().Single();
                Assert.Equal(501, n["cliente_id"]);
                Assert.Equal(5501L, n["numero"]);
                Assert.Equal("1", n["serie_sat"]);
                Assert.True((bool)n["nota_paulista"]);
                Assert.Equal(0m, n["total_cbs"]);
                Assert.Equal(500m, n["base_icms_s"]);
                Assert.Equal(150m, n["imposto_renda"]);
                Assert.Equal(9350m, n["total"]);
                int nrocomum = (int)n["nrocomum"];
                // plano: 2 lançamentos e 1 título; ISS e IRRF: 2 lançamentos e 1 título cada
                Assert.Equal(6, Conta("corrente", nrocomum, " AND uso = 28 AND situacao"));
                Assert.Equal(6, Conta("contrapartida", nrocomum));
                Assert.Equal(3, Conta("titulos", nrocomum, " AND uso = 28 AND situacao"));
                DataTable cm = Banco.Consulta("SELECT valor, tipo, diversos_id FROM caixa_movimento WHERE uso = 28 AND nrocomum = @p0", nrocomum);
                Assert.Equal(9350d, cm.Rows.Cast<DataRow>().Single()["valor"]);
                DataTable cc = Banco.Consulta("SELECT auxiliar, auxiliar_c, valor FROM centro_custo_m WHERE uso = 28 AND nrocomum = @p0 ORDER BY auxiliar", nrocomum);
                Assert.Equal(2, cc.Rows.Cast<DataRow>().Single()["auxiliar"]);
                Assert.Equal(9350d, cc.Rows[0]["valor"]);
                Assert.Equal(3001L, cc.Rows[0]["auxiliar_c"]);
            });
        }
    }
}
