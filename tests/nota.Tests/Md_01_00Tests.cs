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
    /// MDF-e (Md_01_00) aberto pelo menu da janela principal, em homologação como a verificação de
    /// contrato (empresa_clientes.contratado = false) deixa.
    /// </summary>
    public class Md_01_00Tests
    {
        static T Campo<T>(object tela, string nome)
        {
            return (T)tela.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tela);
        }

        static Md_01_00 AbreTela(List<string> mensagens = null)
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            List<string> vistas = Tela.FechandoMensagens(() =>
            {
                janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Manifesto eletrônico (MDF-e)").PerformClick();
                Tela.Eventos();
            });
            if (mensagens != null) mensagens.AddRange(vistas);
            return (Md_01_00)janela.MdiChildren.Last(f => f is Md_01_00);
        }

        [Fact]
        public void AbreTravadoEmHomologacao()
        {
            Tela.Roda(() =>
            {
                List<string> msgs = new List<string>();
                Md_01_00 tela = AbreTela(msgs);
                Console.WriteLine(string.Join("\n", msgs));
                Assert.True(tela.rbHomo.Checked);
                Assert.False(tela.rbProd.Enabled);
            });
        }
    }
}
