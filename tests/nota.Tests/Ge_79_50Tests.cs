/*
 * Drives the price-formation and tax-rule screen through its controls as a user would. It opens
 * the screen from the main window's module menu, types rule numbers and presses Enter, picks combo
 * entries by code, clicks buttons and collects the messages shown. It then checks field text,
 * enabled state, the DataTables behind the lists and rows in the database. Every test runs inside
 * Tela.Roda and relies on rules 1 and 2 of company 1. The price tests create the calling form
 * first and set Formulario, so the computed price is checked on that form.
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
    /// Formação de preço e regras de tributação (Ge_79_50) aberta pelo menu da janela principal, com
    /// as duas regras de db/dados.sql: 1 (CST 00, ICMS 18, IPI 5, PIS 1,65, COFINS 7,6) e 2 (CST 10
    /// com MVA 40, PIS/COFINS monofásicos, NCM e estados).
    /// </summary>
    public class Ge_79_50Tests
    {
        public Ge_79_50Tests()
        {
            // xUnit builds a new instance per test, so this runs before each one. It removes rules
            // left behind, such as rule 7 from the clone test, so cloning into 7 does not hit
            // "already exists" and the count of 3 rules holds.
            Banco.Executa("DELETE FROM regras WHERE empresa_id = 1 AND numero NOT IN (1, 2)");
        }

        /// <summary>
        /// Works for any control type; for a combo it gives the displayed item text, such as "10 -
        /// ...".
        /// </summary>
        static string Texto(Ge_79_50 tela, string nome) { return Campo<Control>(tela, nome).Text; }

        static Ge_79_50 AbreTela()
        {
            // Reuses the main window kept in Ge_00_00.mestre while it is still alive, because
            // showing a disposed form throws.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Single fails here if the menu text matches no item or more than one, instead of
            // failing later on a missing screen.
            janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Formação de preço e regras de tributação").PerformClick();
            Tela.Eventos();
            // Last rather than Single, because a reused main window may still hold screens opened
            // by earlier tests.
            return (Ge_79_50)janela.MdiChildren.Last(f => f is Ge_79_50);
        }

        // Digita o número da regra e tecla Enter; devolve as mensagens mostradas.
        static List<string> Regra(Ge_79_50 tela, string numero)
        {
            // Text is set before the key event so the handler reads the new number.
            TextBox txt = Campo<TextBox>(tela, "txtNumeroRegra");
            txt.Text = numero;
            // OnPreviewKeyDown is protected, so it is invoked through reflection on the TextBox
            // itself to raise the PreviewKeyDown handling for Enter.
            return Tela.FechandoMensagens(() => typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(txt, new object[] { new PreviewKeyDownEventArgs(Keys.Enter) }));
        }

        static void Escolhe(Ge_79_50 tela, string combo, string codigo)
        {
            ComboBox cb = Campo<ComboBox>(tela, combo);
            // The " -" suffix makes the prefix exact: FindString("20 -") picks "20 - ..." and not
            // "200 - ...". An unknown code gives -1, which clears the selection instead of
            // throwing.
            cb.SelectedIndex = cb.FindString(codigo + " -");
        }

        static List<string> Clica(Ge_79_50 tela, string botao)
        {
            // PerformClick runs the handler synchronously, so every message it shows is captured
            // before this returns.
            return Tela.FechandoMensagens(() => Campo<Button>(tela, botao).PerformClick());
        }

        // Clica em Clonar e responde a caixa de entrada com o número da regra a copiar.
        static List<string> Clona(Ge_79_50 tela, string regra)
        {
            // Clicking Clone opens a modal input box that blocks PerformClick until the box
            // closes. A WinForms Timer ticks on the UI thread inside the modal loop, so its
            // handler can find and answer the box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form caixa = Tela.FormsAbertas().FirstOrDefault(f => f.Modal && f is Mestre.classes.InputBox);
                // Until the box is open, each tick returns and polling repeats every 100 ms.
                if (caixa == null) return;
                // Stopped before answering so a later tick cannot answer a second time.
                timer.Stop();
                Controles(caixa).OfType<TextBox>().First().Text = regra;
                // Confirms the typed number as pressing Enter in the box would.
                caixa.AcceptButton.PerformClick();
            };
            timer.Start();
            // The finally disposes the timer even when the click throws or no box appears, so it
            // does not keep ticking into later tests.
            try { return Clica(tela, "btnClona"); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Depth-first walk, parent before children, because the input's TextBox may sit inside a
        /// nested container.
        /// </summary>
        static IEnumerable<Control> Controles(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (Control f in Controles(c)) yield return f;
            }
        }

        static string[] Lista(Ge_79_50 tela, string tabela)
        {
            // Takes the first column of each row in row order, so the assertions also check the
            // order of the list.
            return Campo<DataTable>(tela, tabela).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>
        /// Loading rule 2 and then rule 1 on the same screen checks that a new rule replaces every
        /// value. For example, rule 2's states SP and MG must be gone after loading rule 1.
        /// </summary>
        [Fact]
        public void RegraCarregaPeloNumeroComSituacoesAliquotasEListas()
        {
            Tela.Roda(() =>
            {
                Ge_79_50 tela = AbreTela();
                Assert.Empty(Regra(tela, "2"));
                Assert.StartsWith("10 -", Texto(tela, "cbSTICMS"));
                Assert.Equal(new[] { "12,00", "40,00", "18,00" }, new[] { Texto(tela, "txtICMS"), Texto(tela, "txtMVA"), Texto(tela, "txtAliqInterna") });
                Assert.StartsWith("04 -", Texto(tela, "cbCST_PIS"));
                // PIS CST 04 leaves the rate field disabled.
                Assert.False(Campo<TextBox>(tela, "txtPis").Enabled);
                Assert.Equal(new[] { "5405", "6404" }, Lista(tela, "dtCFOPInclui"));
                Assert.Equal(new[] { "22030000", "22021000" }, Lista(tela, "dtNCMInclui"));
                Assert.Equal(new[] { "SP", "MG" }, Lista(tela, "dtEstados"));

                Assert.Empty(Regra(tela, "1"));
                Assert.StartsWith("00 -", Texto(tela, "cbSTICMS"));
                Assert.Equal(new[] { "18,00", "5,00", "1,65", "7,60" }, new[] { Texto(tela, "txtICMS"), Texto(tela, "txtIPI"), Texto(tela, "txtPis"), Texto(tela, "txtCOFINS") });
                Assert.True(Campo<CheckBox>(tela, "ckICMSIPIbASEicms").Checked && Campo<CheckBox>(tela, "ckFretePis").Checked);
                Assert.Empty(Lista(tela, "dtEstados"));

                // An unknown number yields exactly one warning.
                Assert.Equal(new[] { "Atenção!: Número de regra não encontrado!" }, Regra(tela, "99"));
            });
        }

        [Fact]
        public void SituacaoTributariaTravaEZeraOsCamposQueNaoUsa()
        {
            Tela.Roda(() =>
            {
                Ge_79_50 tela = AbreTela();
                Regra(tela, "1");
                foreach (string cst in new[] { "04", "06", "07", "08", "09" })
                {
                    // Each round first selects 01 and ticks the insurance box, so the switch to
                    // the tested CST has something to clear.
                    Escolhe(tela, "cbCST_Cofins", "01");
                    Campo<CheckBox>(tela, "ckSeguroCofins").Checked = true;
                    Escolhe(tela, "cbCST_Cofins", cst);
                    Assert.Equal("0,00", Texto(tela, "txtCOFINS"));
                    Assert.False(Campo<TextBox>(tela, "txtCOFINS").Enabled || Campo<CheckBox>(tela, "ckSeguroCofins").Enabled || Campo<CheckBox>(tela, "ckSeguroCofins").Checked);
                }
                // CST 49 turns the rate field and the checkbox back on.
                Escolhe(tela, "cbCST_Cofins", "49");
                Assert.True(Campo<TextBox>(tela, "txtCOFINS").Enabled && Campo<CheckBox>(tela, "ckSeguroCofins").Enabled);

                // regime normal: MVA só com ST, redução de base só nas CST que a permitem
                Escolhe(tela, "cbSTICMS", "20");
                Assert.True(Campo<TextBox>(tela, "txtRedBaseICMS").Enabled);
                Assert.False(Campo<TextBox>(tela, "txtMVA").Enabled);
                Escolhe(tela, "cbSTICMS", "30");
                Assert.True(Campo<TextBox>(tela, "txtMVA").Enabled);
                Assert.False(Campo<TextBox>(tela, "txtICMS").Enabled || Campo<TextBox>(tela, "txtRedBaseICMS").Enabled);
                Escolhe(tela, "cbCST_IPI", "53");
                Assert.False(Campo<TextBox>(tela, "txtIPI").Enabled);
                Assert.Equal("0,00", Texto(tela, "txtIPI"));
            });
        }

        [Fact]
        public void EmpresaDoSimplesNacionalUsaCSOSN()
        {
            // The previous tipo_empresa is kept so the finally can restore exactly what was there.
            // It deletes the row if none existed, otherwise it writes back the old value.
            DataTable antes = Banco.Consulta("SELECT tipo_empresa FROM diversos_juridica WHERE empresa_id = 1");
            if (antes.Rows.Count == 0) Banco.Executa("INSERT INTO diversos_juridica (empresa_id, tipo_empresa) VALUES (1, 4)");
            else Banco.Executa("UPDATE diversos_juridica SET tipo_empresa = 4 WHERE empresa_id = 1");
            // Type 4 makes the screen report TipoRegime 1, and the ICMS combo then holds CSOSN
            // codes such as 900, 203 and 102.
            try { Tela.Roda(() =>
            {
                Ge_79_50 tela = AbreTela();
                Assert.Equal(1, tela.TipoRegime);
                Escolhe(tela, "cbSTICMS", "900");
                Assert.True(Campo<TextBox>(tela, "txtICMS").Enabled && Campo<TextBox>(tela, "txtMVA").Enabled && Campo<TextBox>(tela, "txtRedBaseICMS").Enabled);
                Escolhe(tela, "cbSTICMS", "203");
                Assert.True(Campo<TextBox>(tela, "txtMVA").Enabled);
                Assert.False(Campo<TextBox>(tela, "txtRedBaseICMS").Enabled);
                Escolhe(tela, "cbSTICMS", "102");
                Assert.False(Campo<TextBox>(tela, "txtICMS").Enabled || Campo<CheckBox>(tela, "ckFreteICMS").Enabled);
                Assert.Equal("0,00", Texto(tela, "txtICMS"));
            }); }
            finally
            {
                if (antes.Rows.Count == 0) Banco.Executa("DELETE FROM diversos_juridica WHERE empresa_id = 1");
                else Banco.Executa("UPDATE diversos_juridica SET tipo_empresa = @p0 WHERE empresa_id = 1", antes.Rows[0]["tipo_empresa"]);
            }
        }

        [Fact]
        public void ListasDeExclusaoAceitamSoCFOPExistenteENCMDe8DigitosSemRepetir()
        {
            Tela.Roda(() =>
            {
                Ge_79_50 tela = AbreTela();
                Regra(tela, "2");
                // 5999 is rejected because no such CFOP exists. 5910 is then accepted once, and a
                // second time it is refused as a duplicate.
                Campo<TextBox>(tela, "txtCFOPExclui").Text = "5999";
                Assert.Equal(new[] { "Atenção!: CFOP não existente!" }, Clica(tela, "btnExcluiCFOP"));
                Campo<TextBox>(tela, "txtCFOPExclui").Text = "5910";
                Assert.Empty(Clica(tela, "btnExcluiCFOP"));
                Campo<TextBox>(tela, "txtCFOPExclui").Text = "5910";
                Assert.Equal(new[] { "Atenção!: CFOP já incluída!" }, Clica(tela, "btnExcluiCFOP"));
                Assert.Equal(new[] { "5910" }, Lista(tela, "dtCFOPExclui"));

                // Seven digits are refused; an NCM needs exactly eight.
                Campo<TextBox>(tela, "txtNCMExclui").Text = "2203000";
                Assert.Equal(new[] { "Atenção!: NCM incorreta!" }, Clica(tela, "btnExcluirNCM"));
                Campo<TextBox>(tela, "txtNCMExclui").Text = "22030010";
                Clica(tela, "btnExcluirNCM");
                Campo<TextBox>(tela, "txtNCMExclui").Text = "22030010";
                Assert.Equal(new[] { "Atenção!: NCM já incluída!" }, Clica(tela, "btnExcluirNCM"));
                Assert.Equal(new[] { "22030010" }, Lista(tela, "dtNCMExclui"));

                // MG is already in rule 2's state list, so it is refused. RJ is appended after SP
                // and MG.
                Campo<ComboBox>(tela, "cbEstados").SelectedItem = "MG";
                Assert.Equal(new[] { "Atenção!: Estado já incluído!" }, Clica(tela, "btnEstados"));
                Campo<ComboBox>(tela, "cbEstados").SelectedItem = "RJ";
                Clica(tela, "btnEstados");
                Assert.Equal(new[] { "SP", "MG", "RJ" }, Lista(tela, "dtEstados"));
            });
        }

        [Fact]
        public void RegraClonadaGanhaONumeroNovoComOsValoresDaOriginal()
        {
            Tela.Roda(() =>
            {
                Ge_79_50 tela = AbreTela();
                // The number typed here is the target of the clone; the number answered in the
                // input box, 2, is the source.
                Campo<TextBox>(tela, "txtNumeroRegra").Text = "7";
                Assert.Empty(Clona(tela, "2"));
                Assert.Equal("7", Texto(tela, "txtNumeroRegra"));
                Assert.Equal("40,00", Texto(tela, "txtMVA"));
                Assert.Equal(new[] { "SP", "MG" }, Lista(tela, "dtEstados"));
                DataTable regra = Banco.Consulta("SELECT cst_icms, mva, ncm_incluir, mensagem FROM regras WHERE empresa_id = 1 AND numero = 7");
                // The stored row shows the NCM list saved joined by "|" and the text copied from
                // rule 2.
                Assert.Equal(new object[] { "10", 40m, "22030000|22021000", "ICMS retido por substituição tributária" }, regra.Rows[0].ItemArray);

                Campo<TextBox>(tela, "txtNumeroRegra").Text = "1";
                // Cloning onto existing rule 1 only warns and adds no row. The count of 3 is rules
                // 1, 2 and 7.
                Assert.Equal(new[] { "Atenção!: Regra 1 já existente!" }, Clona(tela, "2"));
                Assert.Equal(3, Banco.Consulta("SELECT numero FROM regras WHERE empresa_id = 1").Rows.Count);
            });
        }

        [Fact]
        public void PrecoPeloIndiceDaRegraComFreteVoltaAoItemDoPedido()
        {
            Tela.Roda(() =>
            {
                financeiro.Ge_23_24 item = new financeiro.Ge_23_24();
                Ge_79_50 tela = AbreTela();
                // The price is sent to the Ge_23_24 form created above. With fechar_tela set, the
                // screen disposes itself after calculating.
                tela.Formulario = "Ge_23_24";
                tela.fechar_tela = true;
                Regra(tela, "1");
                // The calculation fields live on the second tab.
                Campo<TabControl>(tela, "tabControl1").SelectedIndex = 1;
                Campo<TextBox>(tela, "txtCustoOriginal").Text = "100,00";
                Campo<TextBox>(tela, "txtLucro").Text = "10,00";
                Campo<TextBox>(tela, "txtCustoFrete").Text = "20,00";
                Campo<TextBox>(tela, "txtICMSFrete").Text = "12,00";
                Assert.Empty(Clica(tela, "btnCalcular"));

                // custo 100 + IPI 5% = 105; índice 1 - (18 + 1,65 + 7,6 + 10)/100 = 0,6275; frete 20/0,88
                Assert.Equal("105,00", Texto(tela, "txtCustoProduto"));
                Assert.Equal("0,6275", Texto(tela, "txtIndice"));
                Assert.Equal("0,8800", Texto(tela, "txtIndiceFrete"));
                // 105/0,6275 = 167,33 plus 20/0,88 = 22,73 gives 190,06.
                Assert.Equal("190,06", Texto(tela, "txtPrecoFinal"));
                Assert.Equal("190,06", item.txtUnitario.Text);
                Assert.True(tela.IsDisposed);
            });
        }

        [Fact]
        public void PrecoPeloMarkupNosDoisModelosVoltaAoCadastroDoProduto()
        {
            Tela.Roda(() =>
            {
                // Created before the screen so the calculated values have an open product form to
                // reach.
                padrao.Ge_31_00 produto = new padrao.Ge_31_00();
                Ge_79_50 tela = AbreTela();
                // fechar_tela is not set, so the screen stays open for the second model.
                tela.Formulario = "Ge_31_00";
                Regra(tela, "1");
                Campo<TabControl>(tela, "tabControl1").SelectedIndex = 1;
                Campo<TextBox>(tela, "txtCustoOriginal2").Text = "70,00";
                foreach (var p in new[] { ("txtPercSN", "6"), ("txtPercComInt", "5"), ("txtPercDA", "4"), ("txtPercDespFin", "2"), ("txtPercFrete", "3"), ("txtPercMargem", "10") })
                    Campo<TextBox>(tela, p.Item1).Text = p.Item2;
                Assert.Empty(Clica(tela, "btnCalcular2"));
                // 1 - (6 + 5 + 4 + 2 + 3 + 10)/100 = 0,70, and 70/0,70 = 100. Model 1 fills only
                // the price and leaves the product's cost empty.
                Assert.Equal("0,7000", Texto(tela, "txtIndiceMarkup2"));
                Assert.Equal("100,00", Texto(tela, "txtPrecoFinal2"));
                Assert.Equal("100,00", produto.txtValor.Text);
                Assert.Equal("", produto.txtCusto.Text);

                Campo<RadioButton>(tela, "rbModelo2").Checked = true;
                Campo<TextBox>(tela, "txtCustoOriginal2").Text = "100,00";
                Campo<TextBox>(tela, "txtVIPIMod2").Text = "10,00";
                Campo<TextBox>(tela, "txtValFreteMod2").Text = "5,00";
                Campo<TextBox>(tela, "txtMarkupMod2").Text = "20,00";
                Clica(tela, "btnCalcular2");
                // Cost 100 + IPI 10 + freight 5 = 115, and a markup of 20% gives 115 × 1,2 = 138.
                // The product gets the price, the markup and the cost of 115.
                Assert.Equal("138,00", Texto(tela, "txtPrecoFinal2"));
                Assert.Equal(new[] { "138,00", "20,00", "115,00" }, new[] { produto.txtValor.Text, produto.txtMarckup.Text, produto.txtCusto.Text });

                Campo<TextBox>(tela, "txtNumeroRegra").Text = "99";
                // The rule is read again on calculation, so an unknown number stops it with a
                // warning.
                Assert.Equal(new[] { "Atenção!: Número de regra não encontrado!" }, Clica(tela, "btnCalcular2"));
            });
        }
    }
}
