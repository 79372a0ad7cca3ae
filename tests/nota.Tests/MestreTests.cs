/*
 * Opens the main window Ge_00_00 and checks that it registers itself as Ge_00_00.mestre, shows the
 * company name, and builds its module menu only from the current user's items.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre;
using Xunit;

namespace nota.Tests
{
    public class MestreTests
    {
        [Fact]
        public void JanelaPrincipalMostraEmpresaEMenuDosItensDoUsuario()
        {
            Tela.Roda(() =>
            {
                // A menu item owned by another user, so it must not appear in the menu built for
                // the current user.
                Banco.Executa("INSERT INTO menus_itens (empresa_id, usuario, programa, tipo, descricao) VALUES (1, 'OUTRO', 'Ns_04_00', 0, 'Sem permissão')");
                Ge_00_00 janela = new Ge_00_00();
                janela.Show();
                Tela.Eventos();

                Assert.Same(janela, Ge_00_00.mestre);
                Assert.Equal("EMPRESA TESTE LTDA", janela.nome_empresa);
                Assert.Contains("EMPRESA TESTE LTDA", janela.Text);
                List<string> menu = new List<string>();
                foreach (ToolStripItem item in janela.menu_modulos.DropDownItems) menu.Add(item.Text);
                Assert.Contains("Relatórios de NF-e", menu);
                Assert.DoesNotContain("Sem permissão", menu);
            });
        }
    }
}
