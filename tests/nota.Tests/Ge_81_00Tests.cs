/*
 * Runs the NF-e central screen (Ge_81_00) end to end under xUnit against the substitute server.
 * Each test seeds notes numbered 8000 to 8999 in the database and, for unprotocolled ones, a
 * signed XML in the envio folder. It then opens the screen through the main window's menu and
 * clicks its buttons while a timer answers the message boxes. Finally it checks the database, the
 * output folders, and the server's estado.xml and servidor.log. The constructor clears those rows
 * and folders before each test, and Nota plus Autorizada give later tests an already protocolled
 * note.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Mestre;
using Npgsql;
using Xunit;

namespace nota.Tests
{
    /// <summary>
    /// Central de NF-e (Ge_81_00) aberta pelo menu da janela principal, contra o servidor substituto
    /// (estado em bin/servidor/estado.xml): cada tarefa da tela e as recusas que importam.
    /// Notas 8000 a 8999, com XML montado e assinado com o certificado de teste (Nota).
    /// </summary>
    public class Ge_81_00Tests
    {
        /// <summary>
        /// Cnpj ties together the key, the emitter in the XML, the certificate subject and the
        /// per-company folders; Cliente is the cgc_cic of diversos record 8301, which every seeded
        /// note uses as cliente_id; Transportadora is record 8302.
        /// </summary>
        const string Cnpj = "11222333000181", Cliente = "12345678000195", Transportadora = "98765432000110";
        /// <summary>
        /// Test output directory; nota_eletronica, cce and servidor are all resolved under it.
        /// </summary>
        static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and removes
        /// anything a previous run left in the 8000 to 8999 range.
        /// </summary>
        public Ge_81_00Tests()
        {
            Banco.Executa("DELETE FROM nota WHERE nota BETWEEN 8000 AND 8999");
            Banco.Executa("DELETE FROM pedido WHERE pedido BETWEEN 8000 AND 8999");
            Banco.Executa("DELETE FROM caixa_movimento WHERE nota BETWEEN 8000 AND 8999");
            Banco.Executa("DELETE FROM atividade_economica WHERE nota BETWEEN 8000 AND 8999");
            // ON CONFLICT DO NOTHING lets this insert repeat on every test without failing once
            // the two diversos rows exist.
            Banco.Executa("INSERT INTO diversos (record_id, nome, cgc_cic) VALUES (8301, 'CLIENTE NFE LTDA', @p0), (8302, 'TRANSPORTES NFE', @p1) ON CONFLICT DO NOTHING", Cliente, Transportadora);
            // Three folders are wiped recursively: Base/nota_eletronica, the nota_eletronica under
            // Application.StartupPath (where the PDFs are checked) and Base/cce.
            foreach (string pasta in new[] { Pasta(), Path.Combine(Application.StartupPath, "nota_eletronica"), Path.Combine(Base, "cce") })
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
        }

        /// <summary>
        /// Joins Base, "nota_eletronica" and the given parts; Pasta("envio", "x.xml") gives
        /// Base/nota_eletronica/envio/x.xml, and Pasta() gives the folder itself.
        /// </summary>
        static string Pasta(params string[] partes)
        {
            return Path.Combine(new[] { Base, "nota_eletronica" }.Concat(partes).ToArray());
        }

        /// <summary>
        /// Folder for sent files, split by company CNPJ and by the current month as yyyyMM; it is
        /// recomputed on each access from the clock.
        /// </summary>
        static string Enviados { get { return Pasta("enviados", Cnpj, DateTime.Now.ToString("yyyyMM")); } }

        // ---------- a nota: XML 4.00 assinado na pasta envio, e a nota, o pedido e o caixa no banco ----------

        static class Nota
        {
            /// <summary>
            /// Builds the 44-digit access key: 43 digits (2 + yyMM 4 + CNPJ 14 + model 2 + series 3
            /// + number 9 + emission type 1 + cNF 8), then one mod-11 check digit. Xml later reads
            /// the number from offset 25, the cNF from 35 and the digit from 43.
            /// </summary>
            public static string Chave(int numero, string cNF)
            {
                string c = "35" + DateTime.Now.ToString("yyMM") + Cnpj + "55" + "001" + numero.ToString("D9") + "1" + cNF;
                int soma = 0, peso = 2;
                // Walks the digits from the right with weights 2, 3, … 9 that restart at 2 after
                // 9, summing digit times weight.
                for (int i = c.Length - 1; i >= 0; i--) { soma += (c[i] - '0') * peso; peso = peso == 9 ? 2 : peso + 1; }
                // A remainder of 0 or 1 gives digit 0, otherwise 11 minus the remainder; a
                // remainder of 7 gives 4.
                return c + (soma % 11 < 2 ? 0 : 11 - soma % 11);
            }

            /// <summary>
            /// Builds an NF-e 4.00 document whose ide fields are cut back out of the key, so key
            /// and XML always agree. total is formatted with the invariant culture, so 150.75m
            /// becomes "150.75" whatever the machine culture. The document is signed before it
            /// returns, so any later edit to its text no longer matches the signature.
            /// </summary>
            public static XmlDocument Xml(string chave, decimal total, string cliente = Cliente)
            {
                string v = total.ToString("0.00", CultureInfo.InvariantCulture);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe versao=\"4.00\" Id=\"NFe" + chave + "\">" +
                    "<ide><cUF>35</cUF><cNF>" + chave.Substring(35, 8) + "</cNF><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>" + int.Parse(chave.Substring(25, 9)) +
                    "</nNF><dhEmi>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "</dhEmi><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3550308</cMunFG><tpImp>1</tpImp>" +
                    "<tpEmis>1</tpEmis><cDV>" + chave.Substring(43) + "</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>0</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide>" +
                    "<emit><CNPJ>" + Cnpj + "</CNPJ><xNome>EMPRESA TESTE LTDA</xNome><enderEmit><xLgr>PRACA DA SE</xLgr><nro>100</nro><xBairro>SE</xBairro><cMun>3550308</cMun>" +
                    "<xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP></enderEmit><IE>110042490114</IE><CRT>3</CRT></emit>" +
                    "<dest><CNPJ>" + cliente + "</CNPJ><xNome>CLIENTE NFE LTDA</xNome><enderDest><xLgr>RUA A</xLgr><nro>1</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun>" +
                    "<xMun>SAO PAULO</xMun><UF>SP</UF><cPais>1058</cPais><xPais>BRASIL</xPais></enderDest><indIEDest>9</indIEDest></dest>" +
                    "<det nItem=\"1\"><prod><cProd>1</cProd><xProd>PRODUTO</xProd><NCM>94036000</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>1.0000</qCom><vUnCom>" + v +
                    "</vUnCom><vProd>" + v + "</vProd></prod></det><total><ICMSTot><vProd>" + v + "</vProd><vNF>" + v + "</vNF></ICMSTot></total>" +
                    "<transp><modFrete>9</modFrete></transp><pag><detPag><tPag>01</tPag><vPag>" + v + "</vPag></detPag></pag></infNFe></NFe>");
                // infNFe is the root's first child and carries Id "NFe"+chave; the Signature
                // element is appended to the NFe root after it.
                Assina(doc.DocumentElement, (XmlElement)doc.DocumentElement.FirstChild);
                return doc;
            }

            // o certificado de teste da empresa, no repositório My do usuário
            public static X509Certificate2 Certificado()
            {
                // Opens the current user's My store read-only and takes the first certificate
                // whose subject DN matches the company name and CNPJ; indexing [0] fails if none
                // is installed.
                X509Store store = new X509Store("My", StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                return store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, "CN=EMPRESA TESTE LTDA:" + Cnpj, false)[0];
            }

            // Assinatura da NF-e: enveloped + C14N, RSA-SHA1/SHA1, com o certificado da empresa
            public static void Assina(XmlElement pai, XmlElement assinado)
            {
                // The same certificate supplies the private key that signs and the X509Data placed
                // in KeyInfo, so the receiver can check the signature with the embedded
                // certificate.
                X509Certificate2 cert = Certificado();
                SignedXml signed = new SignedXml(pai.OwnerDocument) { SigningKey = cert.PrivateKey };
                signed.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
                // References the signed element by "#"+Id, so the element passed as assinado must
                // carry an Id attribute.
                Reference r = new Reference("#" + assinado.GetAttribute("Id")) { DigestMethod = SignedXml.XmlDsigSHA1Url };
                // The enveloped transform keeps the Signature, appended inside pai, out of the
                // digest; C14N then canonicalises the element before hashing.
                r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                r.AddTransform(new XmlDsigC14NTransform());
                signed.AddReference(r);
                signed.KeyInfo = new KeyInfo();
                signed.KeyInfo.AddClause(new KeyInfoX509Data(cert));
                signed.ComputeSignature();
                // GetXml builds the Signature element apart from pai's document, so it is imported
                // into that document before being appended as pai's last child.
                pai.AppendChild(pai.OwnerDocument.ImportNode(signed.GetXml(), true));
            }

            // Grava o arquivo na pasta envio como a emissão o deixa: "<chave>-nfe.xml"
            public static void Arquivo(XmlDocument doc)
            {
                // The envio folder may have been deleted by the constructor, so it is recreated
                // before writing.
                Directory.CreateDirectory(Pasta("envio"));
                // Strips the "NFe" prefix from infNFe's Id to get the bare key used in the file
                // name.
                string chave = ((XmlElement)doc.DocumentElement.FirstChild).GetAttribute("Id").Substring(3);
                // OuterXml from LoadXml has no XML declaration, so a UTF-8 declaration is
                // prepended to match the files emission writes.
                File.WriteAllText(Pasta("envio", chave + "-nfe.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + doc.OuterXml);
            }

            // A nota no banco (com pedido e caixa, como o faturamento deixa) e o XML na pasta envio
            public static string Nova(int numero, string cNF = "10000001", decimal total = 150.75m, string protocolo = "", string cliente = Cliente)
            {
                // Inserts the note with pedido equal to its number, modelo_nota 9 and uso 6 (the
                // filters Linha uses), plus matching pedido and caixa_movimento rows keyed by the
                // same number.
                string chave = Chave(numero, cNF);
                Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, data_emissao, hora_saida, cliente_id, transportadora, nfe_chave_acesso, total, serie, pedido, protocolo_nfe) " +
                    "VALUES (1, @p0, 9, 6, true, current_date, localtime, 8301, 0, @p1, @p2, 1, @p0, @p3)", numero, chave, total, protocolo);
                Banco.Executa("INSERT INTO pedido (empresa_id, pedido, uso, situacao, em_uso) VALUES (1, @p0, 1, false, false)", numero);
                Banco.Executa("INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, pedido, parcela) VALUES (1, 1, @p0, 9, 1, current_date, @p0, 1)", numero);
                // Only a note with an empty protocol gets an XML in envio; passing a protocol
                // seeds a note that exists just in the database as already authorized.
                if (protocolo == "") Arquivo(Xml(chave, 150.75m, cliente));
                return chave;
            }
        }

        // ---------- a tela ----------

        static Ge_81_00 AbreTela()
        {
            // Reuses the main window if it is still alive, otherwise creates one; the menu click
            // opens the central as an MDI child.
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            // Single requires exactly one "Central de NF-e" item in menu_modulos, otherwise it
            // throws.
            janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Central de NF-e").PerformClick();
            Tela.Eventos();
            // Last picks the most recently added Ge_81_00 child, which is the one just opened even
            // if an earlier instance is still listed.
            return (Ge_81_00)janela.MdiChildren.Last(f => f is Ge_81_00);
        }

        /// <summary>
        /// Reads an instance field by its declared name, public or not, and casts it; T may be a
        /// base type such as TextBoxBase because the cast is on the field's value. A wrong name
        /// makes GetField return null and GetValue throw.
        /// </summary>
        static T C<T>(object tela, string nome)
        {
            return (T)tela.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tela);
        }

        // Clica no botão (na aba dele, como o usuário) respondendo às caixas de mensagem (Sim, salvo
        // "imprimir o DANFE": Não) até a condição valer; devolve "título: texto" de cada caixa.
        static List<string> Clica(object tela, string botao, Func<List<string>, bool> ate = null)
        {
            // Walks from the button up through its parents and selects every enclosing TabPage, so
            // a button inside nested tabs ends on the visible page before it is clicked.
            for (Control c = C<Button>(tela, botao); c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            List<string> vistas = new List<string>();
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the message loop
            // of a modal box opened by the click, and it answers each box every 100 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copies the open forms first, because closing a box while enumerating would
                // change the collection.
                foreach (Form f in new List<Form>(Tela.FormsAbertas()))
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        // The message text is read from the box's private msgbox_text field; the
                        // caption is the form's Text.
                        string texto = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        vistas.Add(f.Text + ": " + texto);
                        // Setting DialogResult on a modal form closes it with that answer.
                        f.DialogResult = texto.Contains("DANFE") ? DialogResult.No : DialogResult.Yes;
                    }
            };
            timer.Start();
            try
            {
                // PerformClick returns only after every modal box it opened has been answered by
                // the timer.
                C<Button>(tela, botao).PerformClick();
                DateTime limite = DateTime.Now.AddSeconds(60);
                // Without ate the method returns right after the click; with it, events are pumped
                // until the predicate holds or 60 seconds pass, and a timeout does not fail the
                // test here.
                while (ate != null && !ate(vistas) && DateTime.Now < limite) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Tela.Eventos();
            }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        // Envia as notas marcadas (todas as da pasta envio sem erro) pela aba "Enviar lote"
        static List<string> EnviaLote(Ge_81_00 tela)
        {
            // Checking the box before clicking makes the screen list and mark the envio folder, as
            // the listing test shows.
            C<CheckBox>(tela, "checkBox1").Checked = true;
            return Clica(tela, "btn_enviarLote");
        }

        // Uma nota autorizada pelo servidor, enviada pela central (modo síncrono); devolve a chave
        static string Autorizada(int numero)
        {
            // Sends the note through a fresh screen and disposes it, so the caller's next AbreTela
            // opens a new instance.
            string chave = Nota.Nova(numero);
            Ge_81_00 tela = AbreTela();
            EnviaLote(tela);
            tela.Dispose();
            // Fails here, in setup, when the send did not produce a protocol, rather than later in
            // the dependent test.
            Assert.NotEqual("", Linha(numero)["protocolo_nfe"].ToString());
            return chave;
        }

        static DataRow Linha(int numero)
        {
            // Same empresa, uso and modelo_nota filters Nota.Nova inserts with; Rows[0] throws
            // when the number has no row.
            return Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 6 AND modelo_nota = 9 AND nota = @p0", numero).Rows[0];
        }

        static XmlDocument Servidor()
        {
            XmlDocument doc = new XmlDocument();
            // Reloaded on every call so each assertion sees the state the server last wrote to
            // estado.xml.
            doc.Load(Path.Combine(Base, "servidor", "estado.xml"));
            return doc;
        }

        static XmlElement NoServidor(string xpath)
        {
            // XPath is relative to the root element; returns null when nothing matches, which the
            // rejection tests assert on.
            return (XmlElement)Servidor().DocumentElement.SelectSingleNode(xpath);
        }

        static DataTable Contabilidade(string chave)
        {
            DataTable dt = new DataTable();
            // The accounting database has its own connection string; Fill opens and closes the
            // connection when it finds it closed.
            using (NpgsqlConnection c = new NpgsqlConnection(Mestre.Properties.Settings.Default.contabilidade))
            {
                NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM notas WHERE chavenfe = @chave", c);
                cmd.Parameters.AddWithValue("chave", chave);
                new NpgsqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        // ---------- uma tarefa por teste ----------

        [Fact]
        public void ListaAPastaEnvioConfereComOBancoEMarcaSoAsNotasSemErro()
        {
            // Note 8002's database total no longer matches its XML, so it must be flagged with
            // erro set and integra cleared, while 8001 stays selectable.
            Tela.Roda(() =>
            {
                Nota.Nova(8001);
                Nota.Nova(8002);
                Banco.Executa("UPDATE nota SET total = 99.99 WHERE nota = 8002");
                // An XML that is not a note; after the listing it must be gone from envio.
                File.WriteAllText(Pasta("envio", "lixo.xml"), "<x/>");

                Ge_81_00 tela = AbreTela();
                C<CheckBox>(tela, "checkBox1").Checked = true;

                DataTable lote = tela.Table_lote;
                // Notes come back as 9-digit zero-padded strings; ordering makes the check
                // independent of file order.
                Assert.Equal(new[] { "000008001", "000008002" }, lote.Rows.Cast<DataRow>().Select(r => r["nota"].ToString()).OrderBy(n => n));
                DataRow boa = lote.Select("nota = '000008001'")[0], divergente = lote.Select("nota = '000008002'")[0];
                Assert.False((bool)boa["erro"]);
                Assert.True((bool)divergente["erro"]);
                Assert.True((bool)boa["integra"]);
                Assert.False((bool)divergente["integra"]);
                Assert.False(File.Exists(Pasta("envio", "lixo.xml")));
            });
        }

        [Fact]
        public void EnviaLoteDeDuasNotasEConsultaORecibo()
        {
            Tela.Roda(() =>
            {
                string a = Nota.Nova(8011), b = Nota.Nova(8012, "10000002");
                // o retorno de um lote antigo ainda na pasta: a consulta automática tem de ser a do lote enviado
                Directory.CreateDirectory(Pasta("retorno"));
                // A return file with a receipt number that belongs to no sent batch; the receipt
                // stored on the notes must still be the one the server assigned to this batch.
                File.WriteAllText(Pasta("retorno", "000000000000999-rec.xml"), "<retEnviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><cStat>103</cStat><infRec><nRec>351000000999999</nRec></infRec></retEnviNFe>");
                Ge_81_00 tela = AbreTela();

                List<string> vistas = EnviaLote(tela);

                // Finds the server's lote containing key a anywhere below it; local-name() ignores
                // the NF-e namespace of the stored chNFe.
                XmlElement lote = NoServidor("lote[.//*[local-name()='chNFe']='" + a + "']");
                string recibo = lote.GetAttribute("nRec");
                Assert.Contains(vistas, v => v.Contains("DANFE"));
                Assert.Equal("NOTAS PROCESSADAS COM SUCESSO !!!", C<Label>(tela, "label_resultadoNotas").Text);
                foreach (string chave in new[] { a, b })
                {
                    int numero = int.Parse(chave.Substring(25, 9));
                    DataRow nota = Linha(numero);
                    Assert.Equal(recibo, nota["recibo_nfe"]);
                    Assert.Equal(NoServidor("nfe[@chave='" + chave + "']").GetAttribute("nProt"), nota["protocolo_nfe"]);
                    XmlDocument proc = new XmlDocument();
                    proc.Load(Path.Combine(Enviados, chave + "-procNFe.xml"));
                    Assert.Equal("nfeProc", proc.DocumentElement.LocalName);
                    Assert.Equal(nota["protocolo_nfe"], proc.GetElementsByTagName("nProt")[0].InnerText);
                    // Exactly one atividade_economica row with situacao 8 per note, so a resend or
                    // retry must not add a second one.
                    Assert.Equal(1, Banco.Consulta("SELECT 1 FROM atividade_economica WHERE nota = @p0 AND situacao = 8 AND uso = 6 AND modelo_nota = 9", numero).Rows.Count);
                    // The accounting database received the note under its number.
                    Assert.Equal(numero, Contabilidade(chave).Rows[0]["numeronfe"]);
                }
                // The batch number stored on the note equals the value now held in
                // empresa_parametro item 46.
                Assert.Equal(Convert.ToInt32(Linha(8011)["lote_nfe"]), Convert.ToInt32(Banco.Consulta("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 46").Rows[0][0]));
            });
        }

        [Fact]
        public void EnviaUmaNotaNoModoSincrono()
        {
            Tela.Roda(() =>
            {
                // A single note goes in synchronous mode: the protocol comes straight back with no
                // receipt, and the batch table is emptied afterwards.
                string chave = Nota.Nova(8021);
                Ge_81_00 tela = AbreTela();

                List<string> vistas = EnviaLote(tela);

                Assert.Contains(vistas, v => v.Contains("Nota transmitida e protocolada"));
                DataRow nota = Linha(8021);
                Assert.Equal(NoServidor("nfe[@chave='" + chave + "']").GetAttribute("nProt"), nota["protocolo_nfe"]);
                Assert.Equal("", nota["recibo_nfe"]);
                Assert.True(File.Exists(Path.Combine(Enviados, chave + "-nfe.xml")));
                Assert.Empty(tela.Table_lote.Rows);
            });
        }

        [Fact]
        public void ConsultaOStatusDoServico()
        {
            Tela.Roda(() =>
            {
                Ge_81_00 tela = AbreTela();
                List<string> vistas = Clica(tela, "btn_status");
                // Exactly one box is expected; any extra message fails the comparison.
                Assert.Equal(new[] { "Situação do serviço da NFe é:: SERVICO EM OPERACAO" }, vistas);
            });
        }

        [Fact]
        public void ConsultaAChaveERecuperaOProtocolo()
        {
            Tela.Roda(() =>
            {
                string chave = Autorizada(8031);
                string protocolo = Linha(8031)["protocolo_nfe"].ToString();
                // Clears the stored protocol so the consult has to write it back from the server's
                // answer.
                Banco.Executa("UPDATE nota SET protocolo_nfe = '' WHERE nota = 8031");

                Ge_81_00 tela = AbreTela();
                // Searching by number must fill the key field from the database before the consult
                // is sent.
                C<TextBoxBase>(tela, "txt_localizar_nota_consulta").Text = "8031";
                Clica(tela, "btn_localizar_consulta");
                Assert.Equal(chave, C<TextBoxBase>(tela, "txt_chave_leitura").Text);
                List<string> vistas = Clica(tela, "btn_enviar_consulta");

                Assert.Contains(vistas, v => v.Contains("Nota homologada e pronta para ser impressa!"));
                Assert.Equal(protocolo, Linha(8031)["protocolo_nfe"]);
            });
        }

        [Fact]
        public void CancelaANotaSoComJustificativaDeQuinzeCaracteres()
        {
            Tela.Roda(() =>
            {
                string chave = Autorizada(8041);
                Ge_81_00 tela = AbreTela();
                C<TextBoxBase>(tela, "masked_buscarnota").Text = "8041";
                Clica(tela, "btn_buscarNota");
                TextBoxBase justificativa = C<TextBoxBase>(tela, "txt_justificativa");
                Button enviar = C<Button>(tela, "btn_cancelamento_envio");

                // "Erro de digita" has 14 characters and leaves the send button disabled; the
                // 26-character text enables it.
                justificativa.Text = "Erro de digita";
                Assert.False(enviar.Enabled);
                justificativa.Text = "Erro de digitacao no valor";
                Assert.True(enviar.Enabled);
                List<string> vistas = Clica(tela, "btn_cancelamento_envio");

                Assert.Contains(vistas, v => v.Contains("Nota fiscal cancelada com sucesso!"));
                DataRow nota = Linha(8041);
                Assert.False((bool)nota["status"]);
                Assert.Equal("Erro de digitacao no valor", nota["motivo_cancelamento"]);
                Assert.Equal(1, Banco.Consulta("SELECT 1 FROM atividade_economica WHERE nota = 8041 AND situacao = 26").Rows.Count);
                // The server's nfe element must now record situacao 101, and a 110111 event must
                // exist for the same key.
                Assert.Equal("101", NoServidor("nfe[@chave='" + chave + "']").GetAttribute("situacao"));
                Assert.NotNull(NoServidor("evento[@chave='" + chave + "' and @tpEvento='110111']"));
            });
        }

        [Fact]
        public void CartaDeCorrecaoLevaASequenciaSeguinte()
        {
            Tela.Roda(() =>
            {
                string chave = Autorizada(8061);
                Ge_81_00 tela = AbreTela();
                // The correction letter opens in its own Cc_01_00 form; the newest open one is
                // taken.
                Clica(tela, "btnCCe");
                Cc_01_00 cce = Application.OpenForms.OfType<Cc_01_00>().Last();

                foreach (string correcao in new[] { "Endereco de entrega: Rua B, 2", "Observacao: entrega pela manha" })
                {
                    cce.txt_numero_nota.Text = "8061";
                    // Calls the field's PreviewKeyDown handler directly with Enter, which loads
                    // the note typed into txt_numero_nota.
                    cce.txt_numero_nota_PreviewKeyDown(cce.txt_numero_nota, new PreviewKeyDownEventArgs(Keys.Enter));
                    C<TextBoxBase>(cce, "txt_correcao").Text = correcao;
                    Assert.Contains(Clica(cce, "btnEnviar"), v => v.Contains("Carta de correção registrada no SEFAZ!"));
                }

                // Two letters for one key must be numbered 1 and 2 in the order sent.
                Assert.Equal(new[] { "1", "2" }, Servidor().DocumentElement.SelectNodes("evento[@chave='" + chave + "' and @tpEvento='110110']")
                    .Cast<XmlElement>().Select(e => e.GetAttribute("nSeqEvento")));
                Assert.Equal(2, Banco.Consulta("SELECT 1 FROM atividade_economica WHERE nota = 8061 AND situacao = 25").Rows.Count);
                // Correction letters leave the note active.
                Assert.True((bool)Linha(8061)["status"]);
            });
        }

        [Fact]
        public void InutilizaUmaFaixaDeNumeros()
        {
            Tela.Roda(() =>
            {
                // Only 8072 exists in the 8071 to 8073 range; after the voiding it must be marked
                // inactive, while 8071 and 8073 have no row to update.
                Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, data_emissao, cliente_id, serie) VALUES (1, 8072, 9, 6, true, current_date, 8301, 1)");
                Ge_81_00 tela = AbreTela();
                C<TextBoxBase>(tela, "txt_inutilizar_inicio").Text = "8071";
                C<TextBoxBase>(tela, "txt_inutilizar_final").Text = "8073";
                Clica(tela, "btn_justificar");
                C<TextBoxBase>(tela, "txt_justificativa2").Text = "Numeracao pulada pelo sistema";
                // btn_justificar has to be clicked first to fill the justification field before
                // sending.
                List<string> vistas = Clica(tela, "btn_enviar_inutilizacao");

                Assert.Contains(vistas, v => v.Contains("Inutilizacao de numero homologado"));
                XmlElement faixa = NoServidor("inutilizacao[@cnpj='" + Cnpj + "' and @nNFIni='8071']");
                Assert.Equal("8073", faixa.GetAttribute("nNFFin"));
                Assert.Equal("1", faixa.GetAttribute("serie"));
                Assert.False((bool)Linha(8072)["status"]);
                Assert.Equal("Inutilizacao de numero homologado", Linha(8072)["resposta_situacao"]);
            });
        }

        [Fact]
        public void InformaATransportadoraComAEmpresaComoAutora()
        {
            Tela.Roda(() =>
            {
                string chave = Autorizada(8081);
                Ge_81_00 tela = AbreTela();
                C<TextBoxBase>(tela, "txtNumeroNotaTransp").Text = "8081";
                C<TextBoxBase>(tela, "txtCNPJTransp").Text = Transportadora;
                Clica(tela, "btnLocalizarNotaTransp");
                List<string> vistas = Clica(tela, "btnEnviarTransportadora");

                Assert.Contains(vistas, v => v.Contains("Evento registrado com sucesso!"));
                XmlElement evento = NoServidor("evento[@chave='" + chave + "' and @tpEvento='110150']");
                // The stored event is in the NF-e namespace, so XPath needs a prefix bound to it.
                XmlNamespaceManager ns = new XmlNamespaceManager(evento.OwnerDocument.NameTable);
                ns.AddNamespace("n", "http://www.portalfiscal.inf.br/nfe");
                // The event's author is the company; the carrier appears only in autXML.
                Assert.Equal(Cnpj, evento.SelectSingleNode("n:procEventoNFe/n:evento/n:infEvento/n:CNPJ", ns).InnerText);
                Assert.Equal(Transportadora, evento.SelectSingleNode("n:procEventoNFe/n:evento/n:infEvento/n:detEvento/n:autXML/n:CNPJ", ns).InnerText);
            });
        }

        [Fact]
        public void ConciliacaoFinanceiraEDepoisOCancelamentoDela()
        {
            Tela.Roda(() =>
            {
                string chave = Autorizada(8091);
                Ge_81_00 tela = AbreTela();
                C<TextBoxBase>(tela, "txtNFeConc").Text = "8091";
                Clica(tela, "btnTomador");
                Assert.Equal(chave, C<TextBoxBase>(tela, "txtChaveConc").Text);
                // o pagamento acrescentado aparece na grade e o valor é digitado nela (Tab para a data)
                Clica(tela, "btnAddPagamentos");
                DataGridView grade = C<DataGridView>(tela, "gridPagamentos");
                // The value is typed with a decimal comma in the grid and must reach the server as
                // 150.75.
                Tela.DigitaNaCelula(grade, 0, "vPagDataGridViewTextBoxColumn", "150,75", "dPagDataGridViewTextBoxColumn");
                Assert.Contains(Clica(tela, "btnEnviarConciliacao"), v => v.Contains("Evento registrado com sucesso!"));
                XmlElement conciliacao = NoServidor("evento[@chave='" + chave + "' and @tpEvento='110750']");
                Assert.Contains("<vPag>150.75</vPag>", conciliacao.InnerXml);

                // a nota de novo: a tela acha o evento gravado e oferece o cancelamento com o protocolo dele
                C<TextBoxBase>(tela, "txtNFeConc").Text = "8091";
                Clica(tela, "btnTomador");
                Assert.Equal(conciliacao.GetAttribute("nProt"), tela.txtProtocoloConciliacao.Text);
                Assert.Contains(Clica(tela, "btnCancelarConciliacao"), v => v.Contains("Evento registrado com sucesso!"));
                // The cancelling event must cite the conciliation event's protocol in nProtEvento.
                Assert.Contains("<nProtEvento>" + conciliacao.GetAttribute("nProt") + "</nProtEvento>",
                    NoServidor("evento[@chave='" + chave + "' and @tpEvento='110751']").InnerXml);
            });
        }

        [Fact]
        public void NotaAutorizadaVaiPorEmailAoContatoDoCliente()
        {
            Tela.Roda(() =>
            {
                // um lote: a nota de COMERCIAL EXEMPLO LTDA (411, o cliente do pedido 5001 do README, com o
                // e-mail de db/dados.sql) e uma do cliente dos testes, sem e-mail
                string pasta = Path.Combine(Base, "servidor");
                // Counts existing mail files so only the ones this batch writes are read
                // afterwards.
                int antes = Directory.GetFiles(pasta, "email-*.eml").Length;
                Nota.Nova(8121, cliente: "45997418000153");
                Nota.Nova(8122, "10000002");
                EnviaLote(AbreTela());
                // Names are sorted and the earlier files skipped; Single requires the batch to
                // write exactly one mail, since only one of the two clients has an address.
                string email = File.ReadAllText(Directory.GetFiles(pasta, "email-*.eml").OrderBy(f => f).Skip(antes).Single());
                Assert.Contains("compras@comercialexemplo.com.br", email);
            });
        }

        // XML autorizado (procNFe), como a central o guarda em atividade_economica
        static string Autorizado(string chave, string protocolo)
        {
            // Wraps a freshly signed NFe and a protNFe with the given protocol and cStat 100 in an
            // nfeProc, shaped like the authorized XML the central stores.
            return "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" + Nota.Xml(chave, 150.75m).OuterXml +
                "<protNFe versao=\"4.00\"><infProt><chNFe>" + chave + "</chNFe><nProt>" + protocolo + "</nProt><cStat>100</cStat></infProt></protNFe></nfeProc>";
        }

        [Fact]
        public void BaixaOsXmlDoPeriodoCadaSituacaoEmSeuArquivo()
        {
            Tela.Roda(() =>
            {
                // With a protocol given, no XML goes to envio; all three files must be rebuilt
                // from the atividade_economica rows alone.
                string chave = Nota.Nova(8201, protocolo: "135000000008201");
                Banco.Executa("INSERT INTO atividade_economica (empresa_id, nota, xml, situacao, uso, modelo_nota) VALUES " +
                    "(1, 8201, @p0, 8, 6, 9), (1, 8201, '<procEventoNFe>cancelamento</procEventoNFe>', 26, 6, 9), (1, 8201, '<procEventoNFe>correcao</procEventoNFe>', 25, 6, 9)",
                    Autorizado(chave, "135000000008201"));
                Ge_81_00 tela = AbreTela();

                Assert.Contains(Clica(tela, "btnBaixarNotas"), v => v.Contains("XML baixados com sucesso"));

                Assert.Contains("<nProt>135000000008201</nProt>", File.ReadAllText(Path.Combine(Enviados, chave + "-procNFe.xml")));
                Assert.Contains("cancelamento", File.ReadAllText(Path.Combine(Enviados, chave + "-canc.xml")));
                // The row holding the correction goes to the cce tree under Base, not under
                // nota_eletronica.
                Assert.Contains("correcao", File.ReadAllText(Path.Combine(Base, "cce", "enviadas", Cnpj, DateTime.Now.ToString("yyyyMM"), chave + "-cce.xml")));
            });
        }

        [Fact]
        public void GeraOsPdfDoPeriodoComOsDadosDaNota()
        {
            Tela.Roda(() =>
            {
                string chave = Nota.Nova(8211, protocolo: "135000000008211");
                Banco.Executa("INSERT INTO atividade_economica (empresa_id, nota, xml, situacao, uso, modelo_nota) VALUES (1, 8211, @p0, 8, 6, 9)", Autorizado(chave, "135000000008211"));
                Ge_81_00 tela = AbreTela();

                // PDF generation ends after the click returns, so Clica keeps pumping until the
                // "PDFs criados" box has been seen.
                Assert.Contains(Clica(tela, "btnGerarPDFs", v => v.Any(m => m.Contains("PDFs criados"))), v => v.Contains("PDFs criados com sucesso!"));

                // The file name is built from note number, client CNPJ, client name and the
                // current month; the content is read back as text.
                string pdf = Path.Combine(Application.StartupPath, "nota_eletronica", "pdf", Cnpj, DateTime.Now.ToString("yyyyMM"),
                    "NFe_8211_" + Cliente + "_CLIENTE NFE LTDA_" + DateTime.Now.ToString("yyyyMM") + ".pdf");
                string danfe = File.ReadAllText(pdf);
                Assert.Contains("chave_acesso = " + chave, danfe);
                Assert.Contains("protocolo = 135000000008211", danfe);
                Assert.Contains("CLIENTE NFE LTDA", danfe);
            });
        }

        // ---------- as recusas do servidor e da tela ----------

        [Fact]
        public void NumeroJaAutorizadoComOutraChaveVoltaRecusadoNoLote()
        {
            Tela.Roda(() =>
            {
                Autorizada(8101);
                // Same number 8101 with a different cNF gives a second key; the database and envio
                // now hold that key while the server already authorized the first one.
                string outra = Nota.Chave(8101, "10000009");
                Banco.Executa("UPDATE nota SET nfe_chave_acesso = @p0, protocolo_nfe = '' WHERE nota = 8101", outra);
                Nota.Arquivo(Nota.Xml(outra, 150.75m));
                // A valid note in the same batch must still be authorized despite the rejected
                // one.
                string nova = Nota.Nova(8102);
                Ge_81_00 tela = AbreTela();

                EnviaLote(tela);

                Assert.Equal("HÁ NOTA(S) NÃO PROCESSADA(S) !!!", C<Label>(tela, "label_resultadoNotas").Text);
                DataRow repetida = Linha(8101);
                Assert.Equal("", repetida["protocolo_nfe"]);
                Assert.StartsWith("Rejeicao: Duplicidade de NF-e com diferenca na Chave de Acesso", repetida["motivo_erro_retorno_nfe"].ToString());
                // The rejected XML is moved to erros/notas under its key.
                Assert.True(File.Exists(Pasta("erros", "notas", outra + "-nfe.xml")));
                Assert.NotEqual("", Linha(8102)["protocolo_nfe"]);
            });
        }

        [Fact]
        public void CancelamentoDeChaveQueOServidorNaoConheceERecusado()
        {
            Tela.Roda(() =>
            {
                // The protocol exists only in the database; the server never saw this key.
                string chave = Nota.Nova(8051, protocolo: "135000000008051");
                Ge_81_00 tela = AbreTela();
                C<TextBoxBase>(tela, "masked_buscarnota").Text = "8051";
                Clica(tela, "btn_buscarNota");
                C<TextBoxBase>(tela, "txt_justificativa").Text = "Erro de digitacao no valor";
                List<string> vistas = Clica(tela, "btn_cancelamento_envio");

                Assert.Contains(vistas, v => v.Contains("A nota não pode ser cancelada pelo seguinte motivo: Rejeicao: Chave de Acesso inexistente"));
                DataRow nota = Linha(8051);
                // A refused cancellation keeps the note active and stores the server's reason.
                Assert.True((bool)nota["status"]);
                Assert.Equal("Rejeicao: Chave de Acesso inexistente", nota["motivo_erro_retorno_nfe"]);
                Assert.Null(NoServidor("evento[@chave='" + chave + "']"));
            });
        }

        [Fact]
        public void NotaAlteradaDepoisDeAssinadaERecusadaEVaiParaOsErros()
        {
            Tela.Roda(() =>
            {
                string chave = Nota.Nova(8111);
                string arquivo = Pasta("envio", chave + "-nfe.xml");
                // Edits the text after signing, so the digest no longer matches.
                File.WriteAllText(arquivo, File.ReadAllText(arquivo).Replace("<natOp>VENDA</natOp>", "<natOp>DEVOLUCAO</natOp>"));
                Ge_81_00 tela = AbreTela();

                List<string> vistas = EnviaLote(tela);

                Assert.Contains(vistas, v => v.Contains("Problemas no envio do Lote !!!\nRejeicao: Assinatura difere do calculado"));
                Assert.Equal("", Linha(8111)["protocolo_nfe"]);
                // The server must have stored nothing for the rejected key.
                Assert.Null(NoServidor("nfe[@chave='" + chave + "']"));
                Assert.True(File.Exists(Pasta("erros", "notas", chave + "-nfe.xml")));
            });
        }

        [Fact]
        public void ProcNFeAntigoNaPastaNaoDerrubaORetornoDoLote()
        {
            Tela.Roda(() =>
            {
                string a = Nota.Nova(8151), b = Nota.Nova(8152, "10000002");
                // um procNFe de uma tentativa anterior ao lado do XML enviado: dois arquivos começam pela chave
                Directory.CreateDirectory(Enviados);
                // An older procNFe beside the XML to be sent; reading the batch return must cope
                // with two files whose names start with the key.
                File.WriteAllText(Path.Combine(Enviados, a + "-procNFe.xml"), "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"/>");
                Ge_81_00 tela = AbreTela();

                List<string> vistas = EnviaLote(tela);

                Assert.DoesNotContain(vistas, v => v.Contains("PROBLEMAS NO ARQUIVO RETORNO"));
                foreach (string chave in new[] { a, b })
                    Assert.Equal(NoServidor("nfe[@chave='" + chave + "']").GetAttribute("nProt"), Linha(int.Parse(chave.Substring(25, 9)))["protocolo_nfe"]);
                // The stale procNFe is replaced by one carrying the protocol.
                Assert.Contains("<nProt>", File.ReadAllText(Path.Combine(Enviados, a + "-procNFe.xml")));
            });
        }

        [Fact]
        public void NotaSemChaveDeAcessoAbreNaConsultaENoCancelamento()
        {
            Tela.Roda(() =>
            {
                // gravada e ainda sem chave (nem protocolo), com pedido e caixa como o faturamento deixa
                Banco.Executa("INSERT INTO nota (empresa_id, nota, modelo_nota, uso, status, data_emissao, hora_saida, cliente_id, transportadora, nfe_chave_acesso, total, serie, pedido, protocolo_nfe) " +
                    "VALUES (1, 8161, 9, 6, true, current_date, localtime, 8301, 0, '', 150.75, 1, 8161, '')");
                Banco.Executa("INSERT INTO pedido (empresa_id, pedido, uso, situacao, em_uso) VALUES (1, 8161, 1, false, false)");
                Banco.Executa("INSERT INTO caixa_movimento (empresa_id, tipo, nota, modelo_nota, uso, vencimento, pedido, parcela) VALUES (1, 1, 8161, 9, 1, current_date, 8161, 1)");
                Ge_81_00 tela = AbreTela();

                C<TextBoxBase>(tela, "txt_localizar_nota_consulta").Text = "8161";
                Clica(tela, "btn_localizar_consulta");
                // With no key, the consult lookup still loads the note and shows NORMAL.
                Assert.Equal("NORMAL", C<Label>(tela, "label_contingencia_consulta").Text);

                C<TextBoxBase>(tela, "masked_buscarnota").Text = "8161";
                List<string> vistas = Clica(tela, "btn_buscarNota");
                Assert.Equal("NORMAL", C<Label>(tela, "label_contingencia_cancelamento").Text);
                // The cancellation lookup loads it too and warns that there is no protocol.
                Assert.Contains(vistas, v => v.Contains("não possui número de protocolo"));
            });
        }

        [Fact]
        public void VerificacaoMostraUmaVezANotaComArquivoProtocoladoENaoProtocolado()
        {
            Tela.Roda(() =>
            {
                string chave = Nota.Nova(8171, protocolo: "135000000008171");
                // One note with both an authorized row and an unprotocolled one.
                Banco.Executa("INSERT INTO atividade_economica (empresa_id, nota, xml, situacao, uso, modelo_nota) VALUES (1, 8171, @p0, 8, 6, 9), (1, 8171, '<NFe/>', 27, 6, 9)",
                    Autorizado(chave, "135000000008171"));
                Ge_81_00 tela = AbreTela();

                Clica(tela, "btnVerificarArquivos");

                // The check screen must list the note once, with the authorized situacao only.
                DataRow[] linhas = C<DataTable>(tela, "dtVerArquivos").Select("nota = 8171");
                Assert.Single(linhas);
                Assert.Equal("8", linhas[0]["situacao"].ToString());
                // The unprotocolled row is removed from the database.
                Assert.Equal(new[] { "8" }, Banco.Consulta("SELECT situacao FROM atividade_economica WHERE nota = 8171").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            });
        }

        [Fact]
        public void ConsultaEmContingenciaSvcAnVaiAoServicoDeConsulta()
        {
            Tela.Roda(() =>
            {
                // Drives nota_eletronica directly, without the screen, in homologation with TpEmis
                // 6.
                nota_eletronica nfe = new nota_eletronica("4.00") { vAmbiente = 2, vUF = 35, TpEmis = 6, oCertificado = Nota.Certificado() };
                // o status do SVC-AN e, em seguida, a consulta de uma chave
                nfe.VerStatusServico();
                nfe.Consulta(Nota.Chave(8221, "10000001"));

                Assert.Contains("<retConsSitNFe", nfe.vStrXmlRetorno);
                // The server logs each request; the last consSitNFe line shows which service path
                // the consult used, and Last throws if none was logged.
                string pedido = File.ReadAllLines(Path.Combine(Base, "servidor", "servidor.log")).Last(l => l.Contains("consSitNFe"));
                Assert.Contains("/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", pedido);
            });
        }

        [Fact]
        public void StatusEmProducaoNoAcreVaiAoSvrs()
        {
            Tela.Roda(() =>
            {
                // Production environment with vUF 12; the check is on the status service path the
                // request went to.
                nota_eletronica nfe = new nota_eletronica("4.00") { vAmbiente = 1, vUF = 12, TpEmis = 1, oCertificado = Nota.Certificado() };

                Assert.Equal("SERVICO EM OPERACAO", nfe.VerStatusServico());
                string pedido = File.ReadAllLines(Path.Combine(Base, "servidor", "servidor.log")).Last(l => l.Contains("consStatServ"));
                Assert.Contains("/ws/NfeStatusServico/NfeStatusServico4.asmx", pedido);
            });
        }

        [Fact]
        public void EmpresaSemOAmbienteDaNotaAvisaEFechaATela()
        {
            Tela.Roda(() =>
            {
                // Renames item 47 so the company has no such parameter while the screen opens.
                Banco.Executa("UPDATE empresa_parametro SET item = 9047 WHERE empresa_id = 1 AND item = 47");
                try
                {
                    Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
                    janela.Show();
                    List<string> vistas = Tela.FechandoMensagens(() =>
                    {
                        // The menu click runs inside Tela.FechandoMensagens, whose returned list
                        // is searched for the warning.
                        janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Central de NF-e").PerformClick();
                        Tela.Eventos();
                    });

                    Assert.Contains(vistas, v => v.Contains("Ambiente da nota eletrônica não configurado"));
                    // No live, visible central may remain among the MDI children.
                    Assert.DoesNotContain(janela.MdiChildren, f => f is Ge_81_00 && !f.IsDisposed && f.Visible);
                }
                finally
                {
                    // Restores item 47 even when an assertion fails, since the other tests need
                    // it.
                    Banco.Executa("UPDATE empresa_parametro SET item = 47 WHERE empresa_id = 1 AND item = 9047");
                }
            });
        }
    }
}
