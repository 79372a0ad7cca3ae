/*
 * Tests that drive the NF-e report filter screen through the main window's menu, press the report
 * button for a date range and inspect the Crystal report handed to the viewer. The constructor
 * seeds notes 9001 to 9006 and their cash entries before each test. AbreTela and Relatorio
 * reproduce the user's clicks, and the small helpers read report parameters and the DataTable
 * behind the report. Every scenario runs inside Tela.Roda. The expected note lists follow from the
 * seeded rows: status, protocol, error reason, lot, uso and whether the date falls inside January
 * 2020.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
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
    /// Relatórios de NF-e (Ge_84_00) aberto pelo menu da janela principal, sobre notas de janeiro de 2020.
    /// </summary>
    public class Ge_84_00Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this seed runs before each one.
        /// </summary>
        public Ge_84_00Tests()
        {
            // Clearing the 9001–9099 range in both tables first keeps reruns from piling up
            // duplicate notes or instalments.
            Banco.Executa("DELETE FROM nota WHERE nota BETWEEN 9001 AND 9099");
            Banco.Executa("DELETE FROM caixa_movimento WHERE nota BETWEEN 9001 AND 9099");
            // ON CONFLICT DO NOTHING keeps records 201 and 202 across runs without failing on ids
            // that already exist.
            Banco.Executa("INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (201, 'CLIENTE A', '12345678909'), (202, 'TRANSPORTES B', '98765432000198') ON CONFLICT DO NOTHING");
            // 9006 is dated February, so the January range leaves it out. 9002 is the only note
            // with status false. 9003 and 9004 carry error reasons but only 9003 has a protocol.
            // 9005 is the only one with uso 7.
            Banco.Executa(@"INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, data_emissao, hora_saida, cliente_id, transportadora, protocolo_nfe, motivo_erro_retorno_nfe, lote_nfe, local_embarque) VALUES
                (1, 9001, 9, 6, true,  '2020-01-10', '08:30', 201, 202,  '135200000000001', '', 5, 'PORTO'),
                (1, 9002, 9, 6, false, '2020-01-11', '09:00', 201, null, '135200000000002', '', 0, ''),
                (1, 9003, 9, 6, true,  '2020-01-12', '10:00', 201, null, '135200000000003', 'Rejeicao 204', 7, ''),
                (1, 9004, 9, 6, true,  '2020-01-13', '11:00', 201, null, '', 'Rejeicao 539', 0, ''),
                (1, 9005, 9, 7, true,  '2020-01-14', '12:00', 201, null, '', '', 0, ''),
                (1, 9006, 9, 6, true,  '2020-02-01', '12:00', 201, null, '135200000000006', '', 0, '')");
            // 9001 gets two instalments and 9003 gets one entry of tipo 4; the payment, carrier
            // and invoice tests rely on these counts.
            Banco.Executa(@"INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento) VALUES
                (1, 1, 9001, 9, 1, '2020-02-10'), (1, 1, 9001, 9, 1, '2020-03-10'), (1, 4, 9003, 9, 1, '2020-02-15')");
        }

        // Abre a tela pelo item de menu, como o usuário faz.
        static Ge_84_00 AbreTela()
        {
            // Repeated calls within a test share the static main window as MDI parent while it is
            // alive; a disposed one is replaced by a new window.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Single fails the test at once if the menu lacks the item or holds it twice.
            janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Relatórios de NF-e").PerformClick();
            // Pending events are pumped so the child form exists before it is searched for.
            Tela.Eventos();
            // Last returns the newest Ge_84_00 when earlier ones are still open.
            return (Ge_84_00)janela.MdiChildren.Last(f => f is Ge_84_00);
        }

        // Clica em Relatório no período e devolve o relatório aberto no visualizador (ou null).
        static ReportClass Relatorio(Ge_84_00 tela, DateTime inicio, DateTime fim, List<string> mensagens = null)
        {
            tela.dateTimePicker_inicial.Value = inicio;
            tela.dateTimePicker_final.Value = fim;
            // The child count before the click isolates the viewer the click opens.
            // SingleOrDefault yields null when nothing opened, as in the empty-period case, and
            // throws if two opened.
            int antes = Ge_00_00.mestre.MdiChildren.Length;
            // The texts of the message boxes shown during the click are collected so callers can
            // assert on them.
            List<string> vistas = Tela.FechandoMensagens(() => Campo<Button>(tela, "btnRelatorio").PerformClick());
            if (mensagens != null) mensagens.AddRange(vistas);
            Form visualizador = Ge_00_00.mestre.MdiChildren.Skip(antes).SingleOrDefault();
            return visualizador == null ? null : (ReportClass)visualizador.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
        }

        static object Parametro(ReportClass rel, string nome)
        {
            // Only the first current value is read, and it must be a discrete value; a missing
            // value fails the cast or the index.
            return ((ParameterDiscreteValue)rel.DataDefinition.ParameterFields[nome].CurrentValues[0]).Value;
        }

        static DataTable Linhas(ReportClass rel) { return (DataTable)rel.DataSourceObject; }

        static List<int> Notas(ReportClass rel)
        {
            // Convert.ToInt32 copes with whatever numeric type the column holds. The list keeps
            // the table's row order, which the asserts compare exactly.
            return Linhas(rel).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nota"])).ToList();
        }

        /// <summary>
        /// Each row pairs a radio button with the report class and January notes it should yield.
        /// For example, the lot report gives 9001 and 9003, the notes seeded with a nonzero lot.
        /// </summary>
        [Theory]
        [InlineData("radioButton_enviadas", typeof(Ge_84_10), new[] { 9001, 9003 })]
        [InlineData("radioButton_canceladas", typeof(Ge_84_30), new[] { 9002 })]
        [InlineData("radioButton_erros", typeof(Ge_84_40), new[] { 9003 })]
        [InlineData("radioButton_lote", typeof(Ge_84_50), new[] { 9001, 9003 })]
        public void CadaTipoDeRelatorioLevaSuasNotasDoPeriodoEOsParametros(string radio, Type relatorio, int[] notas)
        {
            Tela.Roda(() =>
            {
                Ge_84_00 tela = AbreTela();
                Campo<RadioButton>(tela, radio).Checked = true;
                ReportClass rel = Relatorio(tela, new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));

                Assert.IsType(relatorio, rel);
                Assert.Equal(notas, Notas(rel));
                Assert.Equal("CLIENTE A", Linhas(rel).Rows[0]["nome"]);
                Assert.Equal("EMPRESA TESTE LTDA", Parametro(rel, "nome_empresa"));
                Assert.Equal(new DateTime(2020, 1, 1), Parametro(rel, "data_inicial"));
                Assert.Equal(new DateTime(2020, 1, 31), Parametro(rel, "data_final"));
                Assert.Equal("ADMIN", Parametro(rel, "usuario"));
                // The key-display parameter is checked only on Ge_84_10, against the checkbox's
                // current state.
                if (rel is Ge_84_10)
                    Assert.Equal(Campo<CheckBox>(tela, "ckMChave").Checked, Parametro(rel, "mostra_chave"));
            });
        }

        [Fact]
        public void FormaDePagamentoETransportadoraAgrupamPelaDescricao()
        {
            Tela.Roda(() =>
            {
                Ge_84_00 tela = AbreTela();
                Campo<RadioButton>(tela, "rbNotaPorForma").Checked = true;
                ReportClass rel = Relatorio(tela, new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
                Assert.IsType<Ge_84_60>(rel);
                // This report puts the payment description into motivo_erro_retorno_nfe, one row
                // per cash entry. 9001's two instalments give two DINHEIRO rows after 9003's
                // BOLETO.
                Assert.Equal(new[] { "BOLETO", "DINHEIRO", "DINHEIRO" }, Linhas(rel).Rows.Cast<DataRow>().Select(r => r["motivo_erro_retorno_nfe"].ToString()));
                Assert.Equal(new[] { 9003, 9001, 9001 }, Notas(rel));

                Campo<RadioButton>(tela, "rbPorTransportadora").Checked = true;
                rel = Relatorio(tela, new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
                // Grouping by note and taking the first row reads each note's carrier text. 9001
                // shows document and name, and 9003, whose carrier is null, shows the fallback
                // text.
                Dictionary<int, string> grupo = Linhas(rel).Rows.Cast<DataRow>().GroupBy(r => Convert.ToInt32(r["nota"])).ToDictionary(g => g.Key, g => g.First()["motivo_erro_retorno_nfe"].ToString());
                Assert.Equal("98765432000198 - TRANSPORTES B", grupo[9001]);
                Assert.Equal("SEM TRANSPORTADORA", grupo[9003]);
                Assert.Equal(false, Parametro(rel, "mostra_cnpj"));
            });
        }

        [Fact]
        public void TransportadoraListaCadaNotaUmaVezMesmoComVariasParcelas()
        {
            Tela.Roda(() =>
            {
                Ge_84_00 tela = AbreTela();
                Campo<RadioButton>(tela, "rbPorTransportadora").Checked = true;
                // a 9001 tem duas parcelas no caixa, a 9003 uma
                ReportClass rel = Relatorio(tela, new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
                // Unlike the payment report, where 9001 repeats once per instalment, the carrier
                // report must keep one row per note.
                Assert.Equal(new[] { 9001, 9003 }, Notas(rel));
            });
        }

        [Fact]
        public void FaturasVaoParaLocalDeEmbarqueEComprasIgnoramStatusEProtocolo()
        {
            Tela.Roda(() =>
            {
                Ge_84_00 tela = AbreTela();
                Campo<CheckBox>(tela, "ckMFatura").Checked = true;
                ReportClass rel = Relatorio(tela, new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
                // With invoices on, due dates are written into local_embarque as dd/MM/yyyy joined
                // by ", ". 9001's instalments give "10/02/2020, 10/03/2020" and 9003's single
                // entry gives "15/02/2020".
                Assert.Equal("10/02/2020, 10/03/2020", Linhas(rel).Rows[0]["local_embarque"]);
                Assert.Equal("15/02/2020", Linhas(rel).Rows[1]["local_embarque"]);
                Assert.Equal(true, Parametro(rel, "mostra_faturas"));

                // Switching to purchases after picking canceladas must reset the type to enviadas
                // and relabel the order checkbox.
                Campo<RadioButton>(tela, "radioButton_canceladas").Checked = true;
                Campo<RadioButton>(tela, "rbNotaCompras").Checked = true;
                Assert.True(Campo<RadioButton>(tela, "radioButton_enviadas").Checked);
                Assert.Equal("Pedido de Compra", Campo<CheckBox>(tela, "ckMPedVenda").Text);
                rel = Relatorio(tela, new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
                Assert.IsType<Ge_84_10>(rel);
                // Only 9005 has uso 7, and it appears although it has no protocol, so purchases
                // skip the status and protocol filters.
                Assert.Equal(new[] { 9005 }, Notas(rel));
            });
        }

        [Fact]
        public void PeriodoSemNotasAvisaENaoAbreRelatorio()
        {
            Tela.Roda(() =>
            {
                Ge_84_00 tela = AbreTela();
                List<string> mensagens = new List<string>();
                // No seeded note falls in February 2019, so no viewer opens and the warning is the
                // only message.
                ReportClass rel = Relatorio(tela, new DateTime(2019, 2, 1), new DateTime(2019, 2, 28), mensagens);
                Assert.Null(rel);
                Assert.Equal(new[] { "ATENÇÃO !!!: Não há movimentações no período especificado !!!" }, mensagens);
            });
        }

        [Fact]
        public void EscolhaDeColunasGravadaAoFecharVoltaNaProximaAbertura()
        {
            Tela.Roda(() =>
            {
                string[] caixas = { "ckMChave", "ckMProtocolo", "ckMLote", "ckMPedVenda", "ckMCFOP", "ckMFatura", "ckMTotal" };
                // The two patterns are complements, so every checkbox is seen both checked and
                // unchecked; a value that is never saved fails one pass.
                foreach (bool[] escolha in new[] { new[] { false, true, false, true, false, true, false }, new[] { true, false, true, false, true, false, true } })
                {
                    Ge_84_00 tela = AbreTela();
                    for (int i = 0; i < caixas.Length; i++) Campo<CheckBox>(tela, caixas[i]).Checked = escolha[i];
                    // Closing and then pumping events lets the choice be stored before the screen
                    // is reopened.
                    tela.Close();
                    Tela.Eventos();

                    tela = AbreTela();
                    Assert.Equal(escolha, caixas.Select(c => Campo<CheckBox>(tela, c).Checked).ToArray());
                    tela.Close();
                }
            });
        }
        [Fact]
        public void VisualizadorAntigoGe_84_20MontaORelatorioDoTipoComEmpresaEUsuarioDoBanco()
        {
            Tela.Roda(() =>
            {
                // Ge_84_20 reads from the open filter screen: its start date becomes data_inicial,
                // and that screen's dts3 becomes the report source.
                Ge_84_00 filtro = AbreTela();
                filtro.dateTimePicker_inicial.Value = new DateTime(2020, 1, 1);
                // The "CANCELADAS" argument is expected to produce Ge_84_30.
                Ge_84_20 tela = new Ge_84_20("CANCELADAS");
                tela.Show();
                Tela.Eventos();
                ReportClass rel = (ReportClass)Campo<CrystalReportViewer>(tela, "crv").ReportSource;
                Assert.IsType<Ge_84_30>(rel);
                Assert.Same(filtro.dts3, rel.DataSourceObject);
                Assert.Equal("EMPRESA TESTE LTDA", Parametro(rel, "nome_empresa"));
                Assert.Equal("ADMIN", Parametro(rel, "usuario"));
                Assert.Equal(new DateTime(2020, 1, 1), Parametro(rel, "data_inicial"));
            });
        }
    }
}
