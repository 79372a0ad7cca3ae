/*
 * Tests for the destination-state ICMS screen Ge_79_60, driven through reflection and simulated
 * key and validation events. Each test builds a Ge_79_00 note inside the main window with a
 * two-item dtICMSUFDest table, opens Ge_79_60 on that table, types percentages or values, and
 * reads the grid back. A successful save is expected to close the screen and write per-item values
 * and totals into the note. A refused save must leave both untouched. The expected amounts are
 * traced below from the two items' bases and rates.
 */
using System;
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
    /// ICMS da UF de destino (Ge_79_60) aberto a partir da tela de NF-e Ge_79_00, como ela o abre,
    /// com dois itens: base 1000 (interna 18%, interestadual 12%, ICMS da venda 120) e base 500
    /// (interna 18%, interestadual 7%, ICMS da venda 35).
    /// </summary>
    public class Ge_79_60Tests
    {
        static readonly string[] textos = { "codigo", "produto", "cst", "infAdProd", "motDesICMSST", "motDesICMS", "cCredPresumido",
            "indDeduzDeson", "cCredPresumidoIBS", "cCredPresumidoCBS", "tpCredPresIBSZFM", "cst_ibs", "class_trib", "competApur" };
        static readonly string[] valores = { "vBCUFDest", "vBCFCPUFDest", "pFCPUFDest", "pICMSUFDest", "pICMSInter", "pICMSInterPart",
            "vFCPUFDest", "vICMSUFDest", "vICMSUFRemet", "vBCFCP", "pFCP", "vFCP", "vBCFCPST", "pFCPST", "vFCPST", "vBCFCPSTRet",
            "pFCPSTRet", "vFCPSTRet", "icms_venda", "pst", "pRedBCEfet", "vBCEfet", "pICMSEfet", "vICMSEfet", "vBCSTRet",
            "vICMSSubstituto", "vICMSSTRet", "vICMSSTDeson", "pFCPDif", "vFCPDif", "vFCPEfet", "vICMSDeson", "total", "pCredPresumido",
            "vCredPresumido", "pCredPresumidoIBS", "vCredPresumidoIBS", "pCredPresumidoCBS", "vCredPresumidoCBS", "vIBSTransfCred",
            "vCBSTransfCred", "pCredPresZFM", "vCredPresIBSZFM", "vDevTribIBSUF", "vDevTribIBSMunic", "vDevTribCBS",
            "vCredPresCondSusIBS", "vCredPresCondSusCBS", "vBCCredPres", "pAliqEfetRegIBSUF", "vTribRegIBSUF", "pAliqEfetRegIBSMun",
            "vTribRegIBSMun", "pAliqEfetRegCBS", "vTribRegCBS", "vIBSApur", "vCBSApur" };

        /// <summary>
        /// Calls a protected Control.On* method by name, which raises the matching event so the
        /// screen's own handlers run as if the user had acted. A name not found on Control makes
        /// GetMethod return null and the Invoke call fail.
        /// </summary>
        static void Evento(Control c, string metodo, EventArgs e)
        {
            typeof(Control).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        // Ge_79_00 criada como o programa maior a cria (Nt_02_50), com a tabela dos itens que o cálculo da nota preenche.
        static Ge_79_00 NotaComDoisItens()
        {
            // Reuses the main window in Ge_00_00.mestre while it is alive and creates one only
            // when there is none or it was disposed.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // The note screen is created from nota.dll by type name and shown as an MDI child
            // before its item table gets any columns.
            Ge_79_00 nota = (Ge_79_00)Assembly.LoadFrom("nota.dll").CreateInstance("nota.Ge_79_00");
            nota.MdiParent = janela;
            nota.Show();
            // Text columns get the default string type. Value columns are decimal with default 0,
            // so any field not set below reads as 0 rather than DBNull.
            foreach (string c in textos) nota.dtICMSUFDest.Columns.Add(c);
            foreach (string c in valores) nota.dtICMSUFDest.Columns.Add(c, typeof(decimal)).DefaultValue = 0m;
            DataRow a = nota.dtICMSUFDest.Rows.Add(), b = nota.dtICMSUFDest.Rows.Add();
            foreach (DataRow r in new[] { a, b })
            {
                // Every text column is set to an empty string so no cell holds DBNull. Both items
                // share CST 000, an 18% internal rate and pICMSInterPart 100.
                foreach (string c in textos) r[c] = "";
                r["cst"] = "000";
                r["pICMSUFDest"] = 18m;
                r["pICMSInterPart"] = 100m;
            }
            // Item 1 has base 1000 at 12% interstate with 120 ICMS on the sale, so its
            // differential is 1000 × (18% − 12%) = 60. Item 2 has base 500 at 7% with 35, so its
            // differential is 500 × (18% − 7%) = 55.
            a["codigo"] = "1"; a["produto"] = "CADEIRA"; a["vBCUFDest"] = a["total"] = 1000m; a["pICMSInter"] = 12m; a["icms_venda"] = 120m;
            b["codigo"] = "2"; b["produto"] = "MESA"; b["vBCUFDest"] = b["total"] = 500m; b["pICMSInter"] = 7m; b["icms_venda"] = 35m;
            return nota;
        }

        static Ge_79_60 Abre(Ge_79_00 nota)
        {
            // The screen receives the note's own DataTable. The refused-save test shows that the
            // note rows keep their values until a save succeeds.
            Ge_79_60 tela = new Ge_79_60(nota.dtICMSUFDest);
            tela.Show();
            Tela.Eventos();
            return tela;
        }

        // Digita o percentual na caixa e tecla Enter: vale para todos os itens.
        static void Percentual(Ge_79_60 tela, TextBox caixa, string valor)
        {
            // Enter is delivered through OnPreviewKeyDown, which is how the typed percentage gets
            // applied to every row.
            caixa.Text = valor;
            Evento(caixa, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Enter));
        }

        static decimal Valor(Ge_79_60 tela, int linha, string coluna)
        {
            // Reads the grid cell by column name, so it reflects what the screen shows, not the
            // note's table.
            return Convert.ToDecimal(tela.gridItens.Rows[linha].Cells[coluna].Value);
        }

        [Fact]
        public void PercentualEmLoteValeParaTodosOsItensEGravarDevolveAPartilhaATelaDaNota()
        {
            Tela.Roda(() =>
            {
                Ge_79_00 nota = NotaComDoisItens();
                Ge_79_60 tela = Abre(nota);
                // FCP at 2% and a 40% destination share are both applied to all items before
                // anything is read.
                Percentual(tela, tela.txtPerComPob, "2");
                Percentual(tela, tela.txtProvIcms, "40");

                // EC 87/2015 com partilha de 40% para o destino: diferencial 60 → destino 24, origem 36; 55 → 22 e 33
                Assert.Equal(new[] { 2m, 2m }, new[] { Valor(tela, 0, "pFCPUFDest"), Valor(tela, 1, "pFCPUFDest") });
                // FCP is 2% of each base: 1000 gives 20 and 500 gives 10.
                Assert.Equal(new[] { 20m, 10m }, new[] { Valor(tela, 0, "vFCPUFDest"), Valor(tela, 1, "vFCPUFDest") });
                Assert.Equal(new[] { 24m, 22m }, new[] { Valor(tela, 0, "vICMSUFDest"), Valor(tela, 1, "vICMSUFDest") });
                Assert.Equal(new[] { 36m, 33m }, new[] { Valor(tela, 0, "vICMSUFRemet"), Valor(tela, 1, "vICMSUFRemet") });
                // The second item's additional-information text is rebuilt from the same three
                // values: 33, 22 and 10.
                Assert.Equal("EC 87/2015: VLR.DIFAL UF ORIGEM: 33,00 VLR.DIFAL UF DEST: 22,00 VLR.FCP UF DEST: 10,00", tela.gridItens.Rows[1].Cells["infAdProd"].Value);

                // Saving closes the screen and totals the items into the note: 24 + 22 = 46 to the
                // destination, 36 + 33 = 69 to the origin and 20 + 10 = 30 FCP. The
                // manual-calculation flag stays false.
                Campo<Button>(tela, "btnSalvar").PerformClick();
                Tela.Eventos();
                Assert.True(tela.IsDisposed);
                Assert.Equal(46m, nota.totalICMSPartUFDest);
                Assert.Equal(69m, nota.totalICMSPartUFRem);
                Assert.Equal(30m, nota.totalICMSCombPobre);
                Assert.False(nota.Definiu_CalcManualICMS_Destino);
                // The per-item destination values also land back in the note's dtICMSUFDest rows.
                Assert.Equal(new[] { 24m, 22m }, nota.dtICMSUFDest.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["vICMSUFDest"])));
            });
        }

        [Fact]
        public void CampoEditadoNoItemRecalculaAPartilhaEGravaNaSuaColuna()
        {
            Tela.Roda(() =>
            {
                Ge_79_60 tela = Abre(NotaComDoisItens());
                Percentual(tela, tela.txtProvIcms, "40");
                // Selecting a cell in the second row binds the detail text boxes to item 2, so the
                // edits below change only that item and item 1 keeps its 24.
                tela.gridItens.CurrentCell = tela.gridItens.Rows[1].Cells["colDescricao"];

                tela.txtvBCUFDest.Text = "600,00";
                // Validating commits the typed base. The expected values follow from 600 × (18% −
                // 7%) = 66, of which 40% is 26.4 to the destination, and from 600 × 18% − 35 −
                // 26.4 = 46.6 to the origin, with icms_venda unchanged at 35.
                Evento(tela.txtvBCUFDest, "OnValidating", new CancelEventArgs());
                Assert.Equal(600m, Valor(tela, 1, "vBCUFDest"));
                Assert.Equal(26.4m, Valor(tela, 1, "vICMSUFDest"));
                Assert.Equal(46.6m, Valor(tela, 1, "vICMSUFRemet"));
                Assert.Equal(24m, Valor(tela, 0, "vICMSUFDest"));

                tela.txtpCredPresZFM.Text = "1,5000";
                // The presumed-credit percentage is stored on the item as typed, while its value
                // column stays 0.
                Evento(tela.txtpCredPresZFM, "OnValidating", new CancelEventArgs());
                Assert.Equal(1.5m, Valor(tela, 1, "pCredPresZFM"));
                Assert.Equal(0m, Valor(tela, 1, "vCredPresIBSZFM"));
            });
        }

        [Fact]
        public void BaseDigitadaNaGradeSeConfirmaERecalculaOItem()
        {
            Tela.Roda(() =>
            {
                Ge_79_60 tela = Abre(NotaComDoisItens());
                DataGridView g = tela.gridItens;
                // Any exception the grid raises while parsing or committing the typed text is
                // collected instead of shown, so an empty list proves the cell accepted "600,00".
                var erros = new System.Collections.Generic.List<Exception>();
                g.DataError += (s, e) => erros.Add(e.Exception);
                // digitada na célula e confirmada com a passagem à coluna seguinte (o Tab)
                DigitaNaCelula(g, 1, "vBCUFDest", "600,00", "pFCPUFDest");
                Assert.Empty(erros);
                // With no partition percentage typed, the whole differential of 600 × (18% − 7%) =
                // 66 is expected at the destination.
                Assert.Equal(66m, Valor(tela, 1, "vICMSUFDest"));
            });
        }

        [Fact]
        public void FundoDeCombateAPobrezaAcimaDe2PorCentoNaoGrava()
        {
            Tela.Roda(() =>
            {
                Ge_79_00 nota = NotaComDoisItens();
                Ge_79_60 tela = Abre(nota);
                // 2.5% is accepted into the grid, but saving must refuse it.
                Percentual(tela, tela.txtPerComPob, "2,5");

                var mensagens = Tela.FechandoMensagens(() => Campo<Button>(tela, "btnSalvar").PerformClick());
                // The FCP limit warning must be the only message, and the screen must stay open.
                Assert.Equal(new[] { "Atenção!: Percentual de Fundo de Combate à Pobreza não pode ser maior que 2%!" }, mensagens);
                Assert.False(tela.IsDisposed);
                // The note's row still has pFCPUFDest 0, so nothing from the refused screen
                // reached the note.
                Assert.Equal(0m, Convert.ToDecimal(nota.dtICMSUFDest.Rows[0]["pFCPUFDest"]));
            });
        }

        [Fact]
        public void GravarRecusadoPeloFundoAcimaDe2PorCentoMantemOsTotaisDaNota()
        {
            Tela.Roda(() =>
            {
                Ge_79_00 nota = NotaComDoisItens();
                Ge_79_60 tela = Abre(nota);
                // A first save records the totals 46, 69 and 30 traced in the first test.
                Percentual(tela, tela.txtPerComPob, "2");
                Percentual(tela, tela.txtProvIcms, "40");
                Campo<Button>(tela, "btnSalvar").PerformClick();
                Tela.Eventos();

                // reaberto, 2,5% recusado e a tela fechada sem gravar: os totais gravados antes ficam
                tela = Abre(nota);
                // The reopened screen works on the same table. Closing it after the refusal must
                // not touch the totals already saved.
                Percentual(tela, tela.txtPerComPob, "2,5");
                Tela.FechandoMensagens(() => Campo<Button>(tela, "btnSalvar").PerformClick());
                tela.Close();
                Tela.Eventos();
                Assert.Equal(46m, nota.totalICMSPartUFDest);
                Assert.Equal(69m, nota.totalICMSPartUFRem);
                Assert.Equal(30m, nota.totalICMSCombPobre);
            });
        }
    }
}
