using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre;
using Xunit;
using Xunit.Abstractions;

namespace nota.Tests
{
    /// <summary>
    /// NFS-e municipal: Ns_04_00 aberto pelo menu da janela principal, com o monitor Ns_04_20 na aba
    /// de monitoração, contra o servidor substituto (família GINFES da cidade de db/dados.sql).
    /// </summary>
    public class Ns_04_00Tests
    {
        readonly ITestOutputHelper saida;
        public Ns_04_00Tests(ITestOutputHelper saida) { this.saida = saida; }

        static T Campo<T>(object tela, string nome)
        {
            return (T)tela.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tela);
        }

        static void Chama(object tela, string metodo, params object[] args)
        {
            tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, args);
        }

        static Ns_04_00 AbreTela()
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Emissão de NFS-e").PerformClick();
            Tela.Eventos();
            return (Ns_04_00)janela.MdiChildren.Last(f => f is Ns_04_00);
        }

        // Faz a ação respondendo às telas modais que ela abrir: a pesquisa de tomador escolhe o
        // cadastro pelo nome, a de serviços dá duplo clique em cada código pedido e fecha; as caixas
        // de mensagem são fechadas (respondendo Sim) e o texto delas volta na lista.
        static List<string> Responde(Action acao, string tomador = null, params string[] servicos)
        {
            Queue<string> fila = new Queue<string>(servicos);
            return Tela.FechandoMensagens(() =>
            {
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 150 };
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Tela.FormsAbertas().ToList())
                    {
                        if (!f.Visible) continue;
                        if (f is padrao.Ge_63_00 ge)
                        {
                            DataGridView g = Campo<DataGridView>(ge, "grid31");
                            DataGridViewRow linha = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((DataRowView)r.DataBoundItem)["nome"].ToString() == tomador);
                            if (linha == null) { f.Close(); continue; }
                            g.CurrentCell = linha.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                            Chama(ge, "btnSelecionar_Click", ge, EventArgs.Empty);
                        }
                        else if (f is padrao.Re_05_00 re)
                        {
                            if (fila.Count == 0) { f.Close(); continue; }
                            string codigo = fila.Dequeue();
                            DataGridViewRow linha = re.grid31.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == codigo);
                            re.grid31.CurrentCell = linha.Cells[0];
                            Chama(re.grid31, "OnDoubleClick", EventArgs.Empty);
                        }
                    }
                };
                t.Start();
                try { acao(); }
                finally { t.Stop(); t.Dispose(); }
            });
        }

        [Fact]
        public void NovoRpsComDoisServicosCalculaOsImpostos()
        {
            Tela.Roda(() =>
            {
                Ns_04_00 tela = AbreTela();
                List<string> msgs = Responde(() => Chama(tela, "tbrNovo_Click", tela, EventArgs.Empty), "SERVICOS ALFA LTDA");
                msgs.AddRange(Responde(() => Chama(tela, "btnLocServico_Click", tela, EventArgs.Empty), null, "SRV002"));
                foreach (string m in msgs) Console.WriteLine("msg: " + m);
                foreach (DataRow r in tela.dtErrosXML.Rows) Console.WriteLine("erro: " + r["descricao"]);
                Console.WriteLine("servicos " + tela.dtServicos.Rows.Count + " total " + tela.txtTotalServico.Text + " iss " + tela.txtValorISS.Text + " irrf " + tela.txtValorIRRF.Text + " receber " + tela.txtTotalReceber.Text);
                msgs = Responde(() => Chama(tela, "tbrSalvarRPS_Click", tela, EventArgs.Empty));
                foreach (string m in msgs) Console.WriteLine("salvar: " + m);
                foreach (DataRow r in tela.dtErrosXML.Rows) Console.WriteLine("erro: " + r["descricao"]);
                Console.WriteLine("rps " + tela.txtRPS.Text + " situacao " + Campo<Label>(tela, "lblSituacao").Text + " enviar " + tela.tbrEnviarRPS.Enabled);
                msgs = Responde(() => Chama(tela, "tbrEnviarRPS_Click", tela, EventArgs.Empty));
                foreach (string m in msgs) Console.WriteLine("enviar: " + m);
                for (int i = 0; i < 300 && Ns_04_20.ns_04_20.protocolandoRPS; i++) { System.Threading.Thread.Sleep(100); Tela.Eventos(); }
                System.Threading.Thread.Sleep(500); Tela.Eventos();
                foreach (DataRow r in Banco.Consulta("SELECT nota, numero, protocolo_nfe, recibo_nfe, lote_nfe, motivo_erro_retorno_nfe, status FROM nota WHERE uso = 12").Rows)
                    Console.WriteLine("nota: " + string.Join(" | ", r.ItemArray));
            });
        }
    }
}
