/*
 * Each test runs inside Tela.Roda and works on files under the test assembly folder. It writes
 * NFC-e XML whose access key is built by Chave, opens the emission screen through Nt_08_00Tests,
 * and drives the monitor's private handlers through reflection. It then checks grid cells, the
 * messages gathered by Nt_08_00Tests.Responde, the .eml files and estado.xml or servidor.log in
 * the "servidor" folder, and database rows read through Banco. Arquivo, Enviados and MesCorrente
 * must agree on the current month, the CNPJ and the folder layout, or the monitor will not list
 * the written files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static nota.Tests.Tela;

namespace nota.Tests
{
    /// <summary>
    /// Monitor de XML (Nt_04_00) como a emissão de NFC-e (Nt_08_00) o embute na aba de monitoração: as pastas
    /// de NFC-e ao lado dos assemblies, a inutilização no servidor substituto e o e-mail ao contador pelo
    /// receptor de SMTP dele.
    /// </summary>
    public class Nt_04_00Tests
    {
        /// <summary>
        /// Read from the program's settings on every use, so the access keys, the XML emitter and
        /// the "enviados" folder all carry the same CNPJ as the code under test.
        /// </summary>
        static string Cnpj { get { return Mestre.Properties.Settings.Default.SettingCnpj; } }

        // chave de acesso da NFC-e (modelo 65, série 1) do número dado, com o dígito verificador
        static string Chave(int nota)
        {
            // The key joins fixed prefixes, the current year and month, the CNPJ, model and
            // series, the note number padded to nine digits, and fixed trailing digits; note 31
            // becomes "000000031".
            string k = "35" + DateTime.Today.ToString("yyMM") + Cnpj + "65001" + nota.ToString().PadLeft(9, '0') + "1" + "12345678";
            int soma = 0, peso = 2;
            // Weights run 2, 3, …, 9 from the rightmost digit leftward and then wrap back to 2,
            // each multiplying that digit's numeric value.
            for (int i = k.Length - 1; i >= 0; i--) { soma += (k[i] - '0') * peso; peso = peso == 9 ? 2 : peso + 1; }
            // Modulo-11 check digit: a remainder of 0 or 1 gives 0, otherwise 11 minus the
            // remainder, so a sum leaving remainder 7 appends 4.
            return k + (soma % 11 < 2 ? 0 : 11 - soma % 11);
        }

        // XML de NFC-e gravado na pasta; com protocolo, o procNFe autorizado
        static string Arquivo(string pasta, int nota, bool autorizada)
        {
            // Created first because the folder may not exist yet, and WriteAllText would fail
            // without it.
            Directory.CreateDirectory(pasta);
            string chave = Chave(nota);
            string nfe = "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe" + chave + "\" versao=\"4.00\"><ide><mod>65</mod><nNF>" + nota +
                "</nNF><dhEmi>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "</dhEmi></ide><emit><CNPJ>" + Cnpj + "</CNPJ></emit><dest><xNome>MARIA CONSUMIDORA</xNome></dest>" +
                "<total><ICMSTot><vNF>25.80</vNF></ICMSTot></total></infNFe><infNFeSupl><qrCode>http://consulta/qrcode?p=" + chave + "</qrCode></infNFeSupl></NFe>";
            // The suffix separates an authorized procNFe from a pending NFC-e; the name begins
            // with the key either way.
            string caminho = Path.Combine(pasta, chave + (autorizada ? "-procNFe.xml" : "-nfce.xml"));
            // The authorized form wraps the NFe in nfeProc with a protocol made of "135260000000"
            // plus the number, so note 31 gets protocol 13526000000031.
            File.WriteAllText(caminho, autorizada ? "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" + nfe +
                "<protNFe><infProt><chNFe>" + chave + "</chNFe><nProt>135260000000" + nota + "</nProt><cStat>100</cStat></infProt></protNFe></nfeProc>" : nfe);
            return caminho;
        }

        /// <summary>
        /// Laid out as base folder, then nfce, enviados, the CNPJ and the current yyyyMM, so every
        /// test that writes here appears under the current month in the monitor.
        /// </summary>
        static string Enviados { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nfce", "enviados", Cnpj, DateTime.Today.ToString("yyyyMM")); } }

        // monitor da NFC-e aberta pelo menu (ou da já aberta), na lista de enviados, com o mês corrente escolhido na árvore
        static Nt_04_00 MesCorrente(bool abre = true)
        {
            // Pass false when the screen is already open, as Autorizada does after emitting.
            if (abre) Nt_08_00Tests.AbreTela();
            Nt_04_00 monitor = Nt_04_00.nt_04_00;
            monitor.cbTipoMonitoracao.Text = "Enviados";
            TreeView arvore = Campo<TreeView>(monitor, "tvMesAno");
            // Searches only second-level tree nodes; Single throws if no month node, or more than
            // one, has a Tag ending in the current yyyyMM.
            TreeNode mes = arvore.Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()).Single(n => n.Tag.ToString().EndsWith(DateTime.Today.ToString("yyyyMM")));
            arvore.SelectedNode = mes;
            // Setting SelectedNode in code does not raise NodeMouseClick, so the private handler
            // is invoked directly with a left click on that node.
            monitor.GetType().GetMethod("tvMesAno_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(monitor, new object[] { arvore, new TreeNodeMouseClickEventArgs(mes, MouseButtons.Left, 1, 0, 0) });
            return monitor;
        }

        // NFC-e do pedido 801 emitida e autorizada pela tela; a linha dela no monitor
        static DataGridViewRow Autorizada(out Nt_04_00 monitor)
        {
            // Constructing the other test class runs its reset of order 801, as the inline note
            // says.
            new Nt_08_00Tests(); // o pedido 801 volta a fechado e sem nota; no monitor, só a NFC-e dele
            // Clearing this month's folder leaves the newly emitted NFC-e as the only row, which
            // lets the Single below find it.
            if (Directory.Exists(Enviados)) Directory.Delete(Enviados, true);
            Nt_08_00 tela = Nt_08_00Tests.AbreTela();
            Nt_08_00Tests.CarregaPedido(tela, "801");
            // The second delegate is passed to Responde as the condition that the screen is
            // enabled again and no longer generating the document.
            Nt_08_00Tests.Responde(() => tela.btnGerarNFe.PerformClick(), () => tela.Enabled && !tela.gerando_documento);
            monitor = MesCorrente(false);
            // Matched by the key the screen stored; Single throws if emission produced no row.
            return monitor.gridArquivos.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["chave"].Value.ToString() == tela.chave_acesso);
        }

        // clique do usuário na coluna da linha
        static List<string> Clica(Nt_04_00 monitor, DataGridViewRow linha, string coluna)
        {
            // Set before invoking, so any code in the handler that reads the current cell or row
            // sees this cell.
            monitor.gridArquivos.CurrentCell = linha.Cells[coluna];
            // The private CellClick handler receives the column and row indexes taken from the
            // cell, which matches what a real click passes.
            return Nt_08_00Tests.Responde(() => monitor.GetType().GetMethod("gridArquivos_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(monitor, new object[] { monitor.gridArquivos, new DataGridViewCellEventArgs(linha.Cells[coluna].ColumnIndex, linha.Index) }));
        }

        [Fact]
        public void ListaOsXmlEnviadosDoMes()
        {
            Tela.Roda(() =>
            {
                Arquivo(Enviados, 31, true);
                Nt_04_00 monitor = MesCorrente();
                DataGridViewRow linha = monitor.gridArquivos.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["notaDataGridViewTextBoxColumn"].Value.ToString() == "31");
                Assert.Equal(Chave(31), linha.Cells["chave"].Value);
                // Protocol built by Arquivo from note 31, read back from the listed file.
                Assert.Equal("13526000000031", linha.Cells["protocoloDataGridViewTextBoxColumn"].Value);
            });
        }

        [Fact]
        public void ListaAsNFCeComErro()
        {
            Tela.Roda(() =>
            {
                // The "erros/notas" folder is what the "Notas com erro" view is expected to list.
                Arquivo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nfce", "erros", "notas"), 32, true);
                Nt_08_00Tests.AbreTela();
                Nt_04_00 monitor = Nt_04_00.nt_04_00;
                monitor.cbTipoMonitoracao.Text = "Notas com erro";
                Assert.Contains(monitor.gridArquivos.Rows.Cast<DataGridViewRow>(), r => r.Cells["chave"].Value.ToString() == Chave(32));
            });
        }

        [Fact]
        public void EnviaOZipDoMesAoContador()
        {
            Tela.Roda(() =>
            {
                Arquivo(Enviados, 32, true);
                Nt_04_00 monitor = MesCorrente();
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor");
                // Files already present are counted so the file written by this click can be told
                // apart.
                int antes = Directory.GetFiles(pasta, "email-*.eml").Length;
                List<string> msgs = Nt_08_00Tests.Responde(() => Campo<ToolStripButton>(monitor, "tbrEmailContador").PerformClick());
                Assert.Contains(msgs, m => m.Contains("E-mail dos arquivos XML enviado com sucesso!"));
                // Taking the files in name order past the earlier count gives the new e-mail;
                // Single throws if the click wrote none or more than one.
                string email = File.ReadAllText(Directory.GetFiles(pasta, "email-*.eml").OrderBy(f => f).Skip(antes).Single());
                Assert.Contains("contador@escritorio.com.br", email);
                // The attachment is expected to be named after the current month, for example
                // 202405.zip.
                Assert.Contains(DateTime.Today.ToString("yyyyMM") + ".zip", email);
            });
        }

        [Fact]
        public void InutilizaUmNumeroNaoUsado()
        {
            Tela.Roda(() =>
            {
                string envio = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nfce", "envio");
                string arquivo = Arquivo(envio, 90, false);
                Nt_08_00Tests.AbreTela();
                Nt_04_00 monitor = Nt_04_00.nt_04_00;
                // Switching to another view first turns the next assignment into a real text
                // change, so the "Enviar" list is loaded again and includes the file just written.
                monitor.cbTipoMonitoracao.Text = "Notas com erro";
                monitor.cbTipoMonitoracao.Text = "Enviar";
                DataGridView grade = monitor.gridArquivos;
                DataGridViewRow linha = grade.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["notaDataGridViewTextBoxColumn"].Value.ToString() == "90");
                linha.Cells["justificativa"].Value = "NUMERO PULADO POR FALHA NA EMISSAO";
                List<string> msgs = Clica(monitor, linha, "colInutilizar");
                // Removed after the click so this pending note is not listed in later tests.
                File.Delete(arquivo);
                Assert.Contains(msgs, m => m.Contains("Inutilizacao de numero homologado"));
                string estado = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
                // The substitute server records the inutilized range in estado.xml; the start must
                // be this note's number.
                Assert.Contains("nNFIni=\"90\"", estado);
            });
        }

        [Fact]
        public void InutilizacaoEmProducaoNaBahiaVaiAoServicoDeInutilizacao()
        {
            Tela.Roda(() =>
            {
                X509Store store = new X509Store("My", StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                nota_eletronica_nfce nfce = new nota_eletronica_nfce("4.00") { vAmbiente = 1, vUF = 29 };
                // Index 0 throws if the test certificate is not in the current user's personal
                // store.
                nfce.oCertificado = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, "CN=EMPRESA TESTE LTDA:" + Cnpj, false)[0];
                nfce.inutilizacao("29" + DateTime.Now.ToString("yy") + Cnpj + "65001000000091000000091", "001", "91", "91", "NUMERO PULADO POR FALHA NA EMISSAO");

                // Only the most recent log line mentioning inutNFe is checked, so earlier requests
                // in the same log do not affect the result.
                string pedido = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "servidor.log")).Last(l => l.Contains("inutNFe"));
                Assert.Contains("/NFeInutilizacao4/NFeInutilizacao4.asmx", pedido);
            });
        }

        [Fact]
        public void AJustificativaDoEditorVaiAoMonitorQueOAbriu()
        {
            Tela.Roda(() =>
            {
                // One pending file for each model lets the test show that the editor's text goes
                // to only one of the two monitors.
                string nfe = Arquivo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nota_eletronica", "envio"), 91, false);
                string nfce = Arquivo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nfce", "envio"), 92, false);
                Mestre.Ge_00_00 janela = Mestre.Ge_00_00.mestre != null && !Mestre.Ge_00_00.mestre.IsDisposed ? Mestre.Ge_00_00.mestre : new Mestre.Ge_00_00();
                janela.Show();
                Nt_08_00Tests.Responde(() => janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Emissão de nota pelo pedido (NF-e)").PerformClick());
                Nt_04_00 monitorNFe = ((Nt_02_00)janela.MdiChildren.Last(f => f is Nt_02_00)).nt_04_00, monitor = Nt_08_00Tests.AbreTela().nt_04_00;
                monitorNFe.cbModelo.Text = "NF-e";
                // Toggling each monitor's view reloads both lists before the files are deleted.
                foreach (Nt_04_00 m in new[] { monitorNFe, monitor }) { m.cbTipoMonitoracao.Text = "Notas com erro"; m.cbTipoMonitoracao.Text = "Enviar"; }
                File.Delete(nfe);
                File.Delete(nfce);
                // no editor, o usuário digita a justificativa e clica em Salvar
                Timer editor = new Timer { Interval = 50 };
                editor.Tick += (s, e) => { foreach (padrao.Pa_15_00 p in FormsAbertas().OfType<padrao.Pa_15_00>().ToList()) { p.txt.Text = "NUMERO PULADO NA EMISSAO"; p.tbrSalvar.PerformClick(); } };
                editor.Start();
                Clica(monitor, monitor.gridArquivos.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["notaDataGridViewTextBoxColumn"].Value.ToString() == "92"), "justificativa");
                // Stopped immediately after the click returns, so the timer cannot act on editors
                // opened later.
                editor.Stop();
                Assert.Equal("NUMERO PULADO NA EMISSAO", monitor.gridArquivos.CurrentRow.Cells["justificativa"].Value);
                // The NF-e monitor's current row must not receive the text.
                Assert.NotEqual("NUMERO PULADO NA EMISSAO", monitorNFe.gridArquivos.CurrentRow.Cells["justificativa"].Value);
            });
        }

        [Fact]
        public void CancelaANFCeAutorizada()
        {
            Tela.Roda(() =>
            {
                Nt_04_00 monitor;
                DataGridViewRow linha = Autorizada(out monitor);
                string chave = linha.Cells["chave"].Value.ToString();
                // a justificativa curta o servidor recusa (215), com o motivo dele
                linha.Cells["justificativa"].Value = "CURTA";
                // The rejection message from the server is returned by Clica through Responde.
                Assert.Contains(Clica(monitor, linha, "colCancelar"), m => m.Contains("Rejeicao: Falha no schema XML"));
                // The row is looked up again by key, because the click may have rebuilt the grid
                // and replaced the earlier row object.
                linha = monitor.gridArquivos.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["chave"].Value.ToString() == chave);
                linha.Cells["justificativa"].Value = "CLIENTE DESISTIU DA COMPRA";
                Clica(monitor, linha, "colCancelar");
                DataRow nota = Banco.Consulta("SELECT status, estornada FROM nota WHERE nfe_chave_acesso = @p0", chave).Rows[0];
                Assert.False((bool)nota["status"]);
                Assert.True((bool)nota["estornada"]);
                // The count comes back as a long, so the expected zero is 0L.
                Assert.Equal(0L, Banco.Consulta("SELECT count(*) FROM caixa_movimento WHERE pedido = 801 AND uso = 1").Rows[0][0]);
                System.Xml.XmlDocument estado = new System.Xml.XmlDocument();
                estado.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
                // The server's record for this key must carry situacao 101 after the cancellation.
                Assert.Equal("101", ((System.Xml.XmlElement)estado.SelectSingleNode("//nfe[@chave='" + chave + "']")).GetAttribute("situacao"));
            });
        }

        [Fact]
        public void EnviaANFCeAoEmailDoCliente()
        {
            Tela.Roda(() =>
            {
                Nt_04_00 monitor;
                DataGridViewRow linha = Autorizada(out monitor);
                string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor");
                int antes = Directory.GetFiles(pasta, "email-*.eml").Length;
                Clica(monitor, linha, "colEmail");
                // The e-mail cell click fills the send box with the consumer's address before
                // sending.
                Assert.Equal("maria@consumidora.com.br", monitor.txtEmailEnviar.Text);
                Nt_08_00Tests.Responde(() => monitor.btnEnviarEmail.PerformClick());
                string email = File.ReadAllText(Directory.GetFiles(pasta, "email-*.eml").OrderBy(f => f).Skip(antes).Single());
                Assert.Contains("maria@consumidora.com.br", email);
                Assert.Contains(linha.Cells["chave"].Value.ToString(), email);
            });
        }

        [Fact]
        public void OCFeDoSATTotalizaOsImpostosDosItens()
        {
            Tela.Roda(() =>
            {
                new Nt_02_00Tests(); // o pedido 5002 volta a fechado e sem cupom
                Mestre.Ge_00_00 janela = Mestre.Ge_00_00.mestre != null && !Mestre.Ge_00_00.mestre.IsDisposed ? Mestre.Ge_00_00.mestre : new Mestre.Ge_00_00();
                janela.Show();
                Nt_08_00Tests.Responde(() => janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Cupom fiscal (CF-e SAT)").PerformClick());
                Nt_02_00 tela = (Nt_02_00)janela.MdiChildren.Last(f => f is Nt_02_00);
                tela.txtPedido.Text = "5002";
                // Calls the public key handler directly with Enter, in the same way a user
                // confirms the order number.
                Nt_08_00Tests.Responde(() => tela.txtPedido_PreviewKeyDown(tela.txtPedido, new PreviewKeyDownEventArgs(Keys.Enter)));
                // Waits until the screen is enabled again and the background worker has finished
                // the coupon.
                Nt_08_00Tests.Responde(() => tela.btnGerarNFe.PerformClick(), () => tela.Enabled && !tela.bgGeraNota.IsBusy);
                DataRow nota = Banco.Consulta("SELECT nfe_chave_acesso, icms, pis, cofins FROM nota WHERE pedido = 5002 AND modelo_nota = 22").Rows[0];
                // The coupon is searched for in every subfolder; Single throws unless exactly one
                // file matches the key.
                XDocument cfe = XDocument.Load(Directory.GetFiles(tela.nt_04_00.enviados_cfe, "CFe" + nota["nfe_chave_acesso"] + ".xml", SearchOption.AllDirectories).Single());
                foreach (string imposto in new[] { "ICMS", "PIS", "COFINS" })
                {
                    // Parsed with the invariant culture because the XML uses a dot decimal while
                    // Tela.Roda sets the thread culture to pt-BR. For example, item vPIS values of
                    // 0.33 and 0.17 sum to 0.50.
                    decimal itens = cfe.Descendants(imposto).Descendants("v" + imposto).Sum(v => decimal.Parse(v.Value, CultureInfo.InvariantCulture));
                    Assert.Equal(itens, decimal.Parse(cfe.Descendants("ICMSTot").Single().Element("v" + imposto).Value, CultureInfo.InvariantCulture));
                    // The sum of the items must equal both the ICMSTot total and the matching
                    // lowercase column of the note row.
                    Assert.Equal(Convert.ToDecimal(nota[imposto.ToLower()]), itens);
                }
            });
        }
    }
}
