/*
 * Drives the fiscal settings screen Nt_03_00 through the main window's module menu, the way a user
 * would. It then checks what the screen stored, both in the database and as read back by
 * monta_nfe.CarregarConfiguracoes. AbreTela opens the screen, and NovaLinha and Salva are the
 * typing and saving steps the tests chain on it. Every test runs inside Tela.Roda. The save test
 * copies the configuration row and the e-mail parameter first and writes them back in finally,
 * because other test classes read those same rows. The validation theory proves that a rejected
 * save leaves the stored configuration text unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre;
using Mestre.classes;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// Configurações fiscais (Nt_03_00) abertas pelo menu da janela principal no leiaute de NF-e:
    /// o que a tela grava é o que monta_nfe.CarregarConfiguracoes lê.
    /// </summary>
    public class Nt_03_00Tests
    {
        /// <summary>
        /// The stored configuration text that a save overwrites. Tests read column 0 of row 0, so
        /// the row must already exist. Its tipo_nota 21 and numero 52 are the same keys the save
        /// test later passes to CarregarConfiguracoes.
        /// </summary>
        const string ConfigInicial = "SELECT descricao FROM nota_calculos WHERE empresa_id = 1 AND tipo_nota = 21 AND numero = 52";
        /// <summary>
        /// The e-mail settings live in one pipe-separated string, so the save test compares the
        /// whole string at once.
        /// </summary>
        const string Email = "SELECT campo_string FROM empresa_parametro WHERE empresa_id = 1 AND item = 58";

        /// <summary>
        /// Reuses Ge_00_00.mestre unless it is null or disposed, so consecutive tests share one
        /// main window. The menu item is matched by exact text with Single, so a missing or
        /// duplicated caption throws. Tela.Eventos lets the child form load before MdiChildren is
        /// read. Last picks the most recently opened Nt_03_00 when an earlier one is still open.
        /// </summary>
        static Nt_03_00 AbreTela(string menu = "Configurações fiscais NF-e")
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menu).PerformClick();
            Tela.Eventos();
            return (Nt_03_00)janela.MdiChildren.Last(f => f is Nt_03_00);
        }

        // Vai à aba da grade, clica no botão de incluir linha e digita os valores nas células da nova linha.
        static void NovaLinha(Nt_03_00 tela, string botao, string grade, params string[] colunas_valores)
        {
            DataGridView g = Campo<DataGridView>(tela, grade);
            // Walks up the parent chain and selects every TabPage on the way, so a grid nested in
            // tabs inside tabs is shown before its add button is clicked.
            for (Control c = g; c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Tela.Eventos();
            Campo<Button>(tela, botao).PerformClick();
            Tela.Eventos();
            // Takes the row at the BindingSource's Position, not the last row. This relies on the
            // add button leaving the position on the row it created. The cast throws if the grid
            // is not bound through a BindingSource.
            DataGridViewRow linha = g.Rows[((BindingSource)g.DataSource).Position];
            // Arguments alternate between column name and value, so an odd count fails on the
            // missing last value. For example, four arguments (cfo column, "6102", valor column,
            // "12,00") give two passes, i = 0 and i = 2.
            for (int i = 0; i < colunas_valores.Length; i += 2)
            {
                g.CurrentCell = linha.Cells[colunas_valores[i]];
                // Typing into the editing control, marking the cell dirty and ending the edit
                // follows the same commit path as a user's keystrokes. The column's parsing
                // therefore turns "12,00" into the bound value.
                g.BeginEdit(true);
                g.EditingControl.Text = colunas_valores[i + 1];
                g.NotifyCurrentCellDirty(true);
                g.EndEdit();
            }
        }

        static List<string> Salva(Nt_03_00 tela)
        {
            // The list of dialog texts shown during the click is what the tests search for the
            // success or rejection wording.
            return Tela.FechandoMensagens(() => Campo<Button>(tela, "btnSalvaConfig").PerformClick());
        }

        [Fact]
        public void SalvaAConfiguracaoQueCarregarConfiguracoesLeDeVolta()
        {
            // Both values are read before Roda so that finally can restore them even when an
            // assertion fails partway through.
            string config_antes = Banco.Consulta(ConfigInicial).Rows[0][0].ToString();
            string email_antes = Banco.Consulta(Email).Rows[0][0].ToString();
            try
            {
                Tela.Roda(() => SalvaELe());
            }
            finally
            {
                // a configuração e o servidor de e-mail voltam aos de db/dados.sql, que as outras telas usam
                Banco.Executa("UPDATE nota_calculos SET descricao = @p0 WHERE empresa_id = 1 AND tipo_nota = 21 AND numero = 52", config_antes);
                Banco.Executa("UPDATE empresa_parametro SET campo_string = @p0 WHERE empresa_id = 1 AND item = 58", email_antes);
            }
        }

        static void SalvaELe()
        {
                Nt_03_00 tela = AbreTela();
                Assert.Equal("CONFIGURAÇÕES FISCAIS NF-e", tela.label_Controles.Text);
                tela.txtSerie.Text = "7";
                tela.txtCFOP.Text = "5405";
                // Choosing this option is what CarregarConfiguracoes later reports as Calcula_ICMS
                // 4.
                Campo<RadioButton>(tela, "rbICMSPers").Checked = true;
                // Only CFOP, rate and state are typed into the new rule row. Reduction and regime
                // are left untyped, so the row keeps the defaults asserted after the save.
                NovaLinha(tela, "btnICMSporCFOP", "gridICMSporCFO", "cfoDataGridViewTextBoxColumn", "6102", "valorDataGridViewTextBoxColumn1", "12,00", "estadoDataGridViewTextBoxColumn3", "RJ");
                Campo<TextBox>(tela, "txtSMTP").Text = "smtp.teste.com.br";
                Campo<MaskedTextBox>(tela, "txtPorta").Text = "587";
                Campo<TextBox>(tela, "txtUsuarioEmail").Text = "fiscal@teste.com.br";
                Campo<TextBox>(tela, "txtSenhaEmail").Text = "segredo";
                Campo<CheckBox>(tela, "ckSSL").Checked = true;
                Campo<CheckBox>(tela, "ckContabilImpostos").Checked = true;

                List<string> mensagens = Salva(tela);
                Assert.Contains(mensagens, m => m.Contains("gravadas com sucesso"));

                monta_nfe nfe = new monta_nfe();
                // A fresh monta_nfe reads with tipo 21 and numero 52, the keys of ConfigInicial.
                // CarregouConfigCompleto true with an empty erros_configuracoes means every part
                // of the saved text was parsed.
                ConfiguracoesNFe config = nfe.CarregarConfiguracoes("", 52, 21, "");
                Assert.True(config.CarregouConfigCompleto);
                Assert.Equal("", nfe.erros_configuracoes);
                Assert.Equal("7", config.Serie_nota);
                Assert.Equal("5405", config.Cfop_padrao);
                Assert.Equal(4, config.Calcula_ICMS);
                DataRow regra = config.DsConfig.dtICMSporCFO.Rows.Cast<DataRow>().Single();
                Assert.Equal("6102", regra["cfo"]);
                Assert.Equal("RJ", regra["estado"]);
                Assert.Equal(12.0, Convert.ToDouble(regra["valor"]));
                // These two values were never typed, so they show what an added rule row gets by
                // default.
                Assert.Equal("-1,00", regra["reducao"]);
                Assert.Equal("0-Todos", regra["regime"]);
                // The expected order is server, port, SSL flag, user and password, ending with a
                // trailing separator.
                Assert.Equal("smtp.teste.com.br|587|True|fiscal@teste.com.br|segredo|",
                    Banco.Consulta(Email).Rows[0][0]);
                // The save must update the one existing row rather than insert a second one.
                Assert.Single(Banco.Consulta(ConfigInicial).Rows);

                // Aberta de novo, a tela mostra o que foi gravado.
                tela.Close();
                // Reopening shows that the screen loads its fields from storage, not from the
                // closed instance.
                tela = AbreTela();
                Assert.Equal("7", tela.txtSerie.Text);
                Assert.Single(tela.dsConfig.dtICMSporCFO.Rows);
                Assert.True(Campo<CheckBox>(tela, "ckContabilImpostos").Checked);
        }

        [Theory]
        [InlineData("serie", "Série de NFe não permitida")]
        [InlineData("cfop", "CFOP cabeça inválido")]
        [InlineData("cnpj", "CPF/CNPJ inválido")]
        [InlineData("sat", "Assinatura do Aplicativo Comercial inválida")]
        public void RecusaDadosInvalidosSemGravar(string caso, string mensagem)
        {
            Tela.Roda(() =>
            {
                // The current text is read inside Roda, just before the screen opens, so each case
                // compares against the same starting state.
                string antes = Banco.Consulta(ConfigInicial).Rows[0][0].ToString();
                Nt_03_00 tela = AbreTela();
                if (caso == "serie") tela.txtSerie.Text = "1000";
                if (caso == "cfop") tela.txtCFOP.Text = "5999";
                if (caso == "cnpj") NovaLinha(tela, "btnAutCNPJAut", "gridCNPJAut", "cnpjDataGridViewTextBoxColumn", "1122233300018");
                if (caso == "sat")
                {
                    tela.ckAtivarSat.Checked = true;
                    tela.txtCodAtivacaoSAT.Text = "123456789";
                    tela.txtCaixaSAT.Text = "1";
                    tela.txtVersaoSAT.Text = "0.08";
                    tela.txtAssinaturaACSat.Text = new string('A', 343);
                }

                List<string> mensagens = Salva(tela);
                Assert.Contains(mensagens, m => m.Contains(mensagem));
                Assert.DoesNotContain(mensagens, m => m.Contains("gravadas com sucesso"));
                // An unchanged stored text shows that validation stopped the save before anything
                // was written.
                Assert.Equal(antes, Banco.Consulta(ConfigInicial).Rows[0][0].ToString());
            });
        }

        [Fact]
        public void ListaEAbreAsConfiguracoesDoSAT()
        {
            Tela.Roda(() =>
            {
                // o leiaute de SAT vem de um item de menu de tipo 0, lido quando a janela principal abre
                Banco.Executa("INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES (1, 'ADMIN', 'Nt_03_00', 0, 'Configurações fiscais SAT')");
                Nt_03_00 tela;
                try { tela = AbreTela("Configurações fiscais SAT"); }
                finally { Banco.Executa("DELETE FROM menus_itens WHERE programa = 'Nt_03_00' AND tipo = 0"); }
                Campo<Button>(tela, "btnConfiguracoes").PerformClick();
                DataGridView grade = Campo<DataGridView>(tela, "grid31");
                // The first row of the list must be CONFIG_SAT.
                Assert.Equal("CONFIG_SAT", grade.Rows[0].Cells["nomecalculoDataGridViewTextBoxColumn"].Value);
                grade.CurrentCell = grade.Rows[0].Cells["colEditarCalc"];
                // grid31_CellClick is non-public, so it is invoked by reflection on the
                // colEditarCalc cell of row 0. This is the same handler a click on the edit column
                // runs.
                tela.GetType().GetMethod("grid31_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tela, new object[] { grade, new DataGridViewCellEventArgs(grade.CurrentCell.ColumnIndex, 0) });
                Assert.False(Campo<Panel>(tela, "pnAparelhosSat").Visible);
            });
        }
    }
}
