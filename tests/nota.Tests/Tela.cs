using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nota.Tests
{
    /// <summary>
    /// Roda o corpo de um teste na thread STA das telas, com a cultura pt-BR e a pasta de trabalho
    /// dos assemblies (a janela principal carrega "nota.dll" dali), como o programa roda. É uma só
    /// thread para todos os testes, como a do programa: o Mono marca as chamadas de volta dos
    /// BackgroundWorker e BeginInvoke para a primeira thread de telas do processo.
    /// </summary>
    public static class Tela
    {
        static readonly System.Collections.Concurrent.BlockingCollection<Action> fila = new System.Collections.Concurrent.BlockingCollection<Action>();

        // A pasta do programa termina com a barra, como no Mestre.exe: as telas montam caminhos
        // com AppDomain.CurrentDomain.BaseDirectory + "pasta\\..." (o xunit a dá sem a barra).
        static Tela()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
            Thread t = new Thread(() =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
                foreach (Action acao in fila.GetConsumingEnumerable()) acao();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Roda(Action corpo)
        {
            Exception erro = null;
            using (ManualResetEventSlim feito = new ManualResetEventSlim())
            {
                fila.Add(() =>
                {
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(Tela).Assembly.Location));
                    try { corpo(); }
                    catch (Exception e) { erro = e; }
                    finally
                    {
                        foreach (Form f in new List<Form>(FormsAbertas())) f.Dispose();
                        feito.Set();
                    }
                });
                feito.Wait();
            }
            if (erro != null) throw new Exception(erro.Message, erro);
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

        public static void Eventos()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }
    }
}
