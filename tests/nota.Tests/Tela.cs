using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nota.Tests
{
    /// <summary>
    /// Roda o corpo de um teste numa thread STA com a cultura pt-BR e a pasta de trabalho dos
    /// assemblies (a janela principal carrega "nota.dll" dali), como o programa roda.
    /// </summary>
    public static class Tela
    {
        // O xunit cria o domínio de aplicação com a pasta base sem a barra final, que o domínio do programa tem
        // (o código junta "nota_eletronica\\..." direto em AppDomain.CurrentDomain.BaseDirectory).
        static Tela()
        {
            AppDomainSetup dominio = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!dominio.ApplicationBase.EndsWith("/")) dominio.ApplicationBase += "/";
        }

        public static void Roda(Action corpo)
        {
            Exception erro = null;
            Thread t = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
                // O contexto de sincronização do WinForms do Mono manda tudo para um controle estático, criado na
                // primeira thread que o usou (a de um teste já acabado): aqui ele passa a ser desta thread, para o
                // fim de um BackgroundWorker voltar à thread do teste, como volta à da janela do programa.
                Control controle = new Control();
                controle.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, controle);
                Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Tela).Assembly.Location));
                try { corpo(); }
                catch (Exception e) { erro = e; }
                finally { foreach (Form f in new List<Form>(FormsAbertas())) f.Dispose(); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (erro != null) throw new Exception(erro.Message, erro);
        }

        /// <summary>Campo da tela pelo nome, privado ou não.</summary>
        public static T Campo<T>(object tela, string nome)
        {
            return (T)tela.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tela);
        }

        public static IEnumerable<Form> FormsAbertas()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>
        /// Faz a ação (um clique) fechando cada caixa de mensagem modal que ela abrir; devolve o
        /// título e o texto de cada uma.
        /// </summary>
        public static List<string> FechandoMensagens(Action acao)
        {
            List<string> vistas = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(FormsAbertas()))
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        vistas.Add(f.Text + ": " + texto?.GetValue(f));
                        f.Close();
                    }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        /// <summary>
        /// Digita na célula e a confirma como o Tab do usuário: a célula seguinte (a da coluna
        /// proxima, ou a primeira visível de outra coluna) passa a ser a atual.
        /// </summary>
        public static void DigitaNaCelula(DataGridView grid, int linha, string coluna, string texto, string proxima = null)
        {
            grid.CurrentCell = grid.Rows[linha].Cells[coluna];
            grid.BeginEdit(true);
            grid.EditingControl.Text = texto;
            grid.NotifyCurrentCellDirty(true);
            grid.CurrentCell = proxima != null ? grid.Rows[linha].Cells[proxima]
                : grid.Rows[linha].Cells.Cast<DataGridViewCell>().First(c => c.Visible && c.OwningColumn.Name != coluna);
        }

        public static void Eventos()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }
    }
}
