/*
 * Builds municipal service-invoice requests as XML, wraps them in SOAP envelopes and posts them
 * over HTTPS, then keeps the reply text for the caller to read. Every public operation runs inside
 * Executa. Executa clears the three result fields, rejects unserved generators and turns any
 * exception into ErroRetorno. Requests are assembled with Pedido or PedidoSaoPaulo together with
 * Elemento and Prestador. They then pass through monta_xml_rps_municipio.Assinar and are sent by
 * Chama or ChamaSaoPaulo, both of which go through Post. GeradorXML, vAmbiente, oCertificado and
 * utilizar_tls are read during each call, so they must be set before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace nota.classes
{
    /// <summary>
    /// Cliente dos web services de NFS-e das prefeituras: envia o lote de RPS, consulta o lote e o
    /// RPS, cancela, consulta a NFS-e para impressão e valida o XML do RPS no esquema do gerador.
    /// A resposta da prefeitura fica em XMLRetorno; falha de comunicação em ErroRetorno; aviso do
    /// próprio cliente em msg_erro. O endereço da prefeitura passa por Mestre.classes.redireciona.
    /// Geradores atendidos: 1 (GINFES, SOAP com cabeçalho e dados em texto, versão 3) e 2 (São Paulo:
    /// envio do lote e cancelamento, SOAP com a mensagem XML em texto; a NFS-e volta na hora).
    /// </summary>
    public class nota_servico
    {
        /// <summary>
        /// Chooses both the request branch and the embedded schema. Only 1 and 2 get past Executa;
        /// any other value ends the call with msg_erro set. XmlNfeDadosMsg reads this field when it
        /// is assigned, so it must be set before that.
        /// </summary>
        public int GeradorXML;
        /// <summary>
        /// 1 selects the production namespaces and hosts in Endereco, Chama and ChamaSaoPaulo.
        /// Every other value, including this default of 2, selects homologation.
        /// </summary>
        public int vAmbiente = 2;
        /// <summary>
        /// When true, Post sets ServicePointManager.SecurityProtocol to TLS 1.2 before each
        /// request. That setting is process-wide. When false, it keeps whatever value it already
        /// had.
        /// </summary>
        public bool utilizar_tls;
        public string MunicipioPrestador = "";
        public string CodigoMunicipioPrestador = "";
        public X509Certificate2 oCertificado;
        public string XMLRetorno = "";
        public string ErroRetorno = "";
        public string msg_erro = "";
        /// <summary>
        /// When false, no MessageBox is shown anywhere in the class, so an unattended caller must
        /// read msg_erro, ErroRetorno and erros_validacao itself.
        /// </summary>
        public bool mostrar_msgbox = true;
        /// <summary>
        /// Valida clears this list on every assignment of XmlNfeDadosMsg. ValidarXMLNFSe only
        /// appends, so its messages follow whatever the last Valida left.
        /// </summary>
        public List<string> erros_validacao = new List<string>();

        const string ns_ginfes_ws_producao = "http://producao.ginfes.com.br";
        const string ns_ginfes_ws_homologacao = "http://homologacao.ginfes.com.br";
        const string ns_tipos = monta_xml_rps_municipio.ns_tipos;
        const string ns_sao_paulo = "http://www.prefeitura.sp.gov.br/nfe";

        string xml_dados = "";

        /// <summary> XML enviado; ao receber o valor, valida-o no esquema do gerador (erros em erros_validacao). </summary>
        public string XmlNfeDadosMsg
        {
            get { return xml_dados; }
            set
            {
                xml_dados = value;
                Valida(value);
            }
        }

        /// <summary>
        /// A missing file gives an empty string instead of an exception. An existing file is read
        /// as UTF-8.
        /// </summary>
        public string XmlToString(string caminho)
        {
            return File.Exists(caminho) ? File.ReadAllText(caminho, Encoding.UTF8) : "";
        }

        /// <summary>
        /// For generator 2 the method reads only xml_rps, quantidade and cnpj. Both period dates
        /// come from the RPS's DataEmissao, and the totals come from its ValorServicos and
        /// ValorDeducoes. Generator 1 also uses numero_lote and im.
        /// </summary>
        public void enviar_lote(string xml_rps, string data_inicio, string data_fim, string quantidade, double deducao, double total,
            string numero_lote, string cnpj, string im, nota.wsNFSeItirapina.Sdt_ProcessarpsIn dados_itirapina)
        {
            Executa(() =>
            {
                // Assigning runs Valida. The send goes on whatever erros_validacao holds
                // afterwards, because nothing below reads it.
                XmlNfeDadosMsg = xml_rps;
                if (GeradorXML == 2)
                {
                    XmlDocument sp = PedidoSaoPaulo("PedidoEnvioLoteRPS", cnpj, out XmlElement cab);
                    XmlDocument rps_sp = new XmlDocument();
                    rps_sp.LoadXml(xml_rps);
                    XmlElement r = rps_sp.DocumentElement;
                    // An unprefixed name in SelectSingleNode matches only a child with no
                    // namespace. If DataEmissao, ValorServicos or ValorDeducoes is missing, the
                    // call returns null and InnerText throws; Executa then records the message in
                    // ErroRetorno.
                    string data = r.SelectSingleNode("DataEmissao").InnerText;
                    Elemento(sp, cab, "dtInicio", data, "");
                    Elemento(sp, cab, "dtFim", data, "");
                    Elemento(sp, cab, "QtdRPS", quantidade, "");
                    Elemento(sp, cab, "ValorTotalServicos", r.SelectSingleNode("ValorServicos").InnerText, "");
                    Elemento(sp, cab, "ValorTotalDeducoes", r.SelectSingleNode("ValorDeducoes").InnerText, "");
                    // A node loaded into rps_sp can't be appended to sp directly. ImportNode
                    // copies the RPS root and all its children into sp, so the copy can follow
                    // Cabecalho.
                    sp.DocumentElement.AppendChild(sp.ImportNode(r, true));
                    // The third argument is empty here, where the generator-1 branch passes a
                    // reference built from the lote Id.
                    XMLRetorno = ChamaSaoPaulo("EnvioLoteRPS", monta_xml_rps_municipio.Assinar(sp, sp.DocumentElement, ""));
                    return;
                }
                XmlDocument doc = new XmlDocument();
                XmlElement raiz = doc.CreateElement("EnviarLoteRpsEnvio", monta_xml_rps_municipio.ns_envio_lote);
                // Declaring the tipos prefix once on the root lets the tipos: children below
                // serialize without each one repeating the namespace declaration.
                raiz.SetAttribute("xmlns:tipos", ns_tipos);
                doc.AppendChild(raiz);
                XmlElement lote = Elemento(doc, raiz, "LoteRps", null, monta_xml_rps_municipio.ns_envio_lote);
                // For numero_lote "15" the Id is lote15, and the Assinar call at the end of this
                // branch passes "#lote15". Both must be built from the same number.
                lote.SetAttribute("Id", "lote" + numero_lote);
                Elemento(doc, lote, "tipos:NumeroLote", numero_lote, ns_tipos);
                Elemento(doc, lote, "tipos:Cnpj", cnpj, ns_tipos);
                Elemento(doc, lote, "tipos:InscricaoMunicipal", im, ns_tipos);
                Elemento(doc, lote, "tipos:QuantidadeRps", quantidade, ns_tipos);
                XmlElement lista = Elemento(doc, lote, "tipos:ListaRps", null, ns_tipos);
                XmlDocument rps = new XmlDocument();
                // Keeps the whitespace inside the RPS through loading and import, instead of
                // dropping whitespace-only nodes.
                rps.PreserveWhitespace = true;
                rps.LoadXml(xml_rps);
                lista.AppendChild(doc.ImportNode(rps.DocumentElement, true));
                XMLRetorno = Chama("RecepcionarLoteRpsV3", monta_xml_rps_municipio.Assinar(doc, raiz, "#lote" + numero_lote));
            });
        }

        public void consulta_nfe_porRPS(int numero_rps, string cnpj, string im, string serie)
        {
            Executa(() =>
            {
                // The root carries the consult namespace and the tipos prefix. IdentificacaoRps
                // and then Prestador are appended in that order, and the request keeps it.
                XmlDocument doc = Pedido("ConsultarNfseRpsEnvio", "http://www.ginfes.com.br/servico_consultar_nfse_rps_envio_v03.xsd", out XmlElement raiz);
                XmlElement ident = Elemento(doc, raiz, "IdentificacaoRps", null, raiz.NamespaceURI);
                Elemento(doc, ident, "tipos:Numero", numero_rps.ToString(), ns_tipos);
                Elemento(doc, ident, "tipos:Serie", serie, ns_tipos);
                Elemento(doc, ident, "tipos:Tipo", "1", ns_tipos);
                Prestador(doc, raiz, cnpj, im);
                XMLRetorno = Chama("ConsultarNfsePorRpsV3", monta_xml_rps_municipio.Assinar(doc, raiz, ""));
            });
        }

        public void consulta_processamento_lote(string cnpj, string im, string protocolo)
        {
            Executa(() =>
            {
                XmlDocument doc = Pedido("ConsultarLoteRpsEnvio", "http://www.ginfes.com.br/servico_consultar_lote_rps_envio_v03.xsd", out XmlElement raiz);
                Prestador(doc, raiz, cnpj, im);
                Elemento(doc, raiz, "Protocolo", protocolo, raiz.NamespaceURI);
                XMLRetorno = Chama("ConsultarLoteRpsV3", monta_xml_rps_municipio.Assinar(doc, raiz, ""));
            });
        }

        public void impressao_nfe(string im, int numero_nfse)
        {
            Executa(() =>
            {
                XmlDocument doc = Pedido("ConsultarNfseEnvio", "http://www.ginfes.com.br/servico_consultar_nfse_envio_v03.xsd", out XmlElement raiz);
                // The CNPJ comes from the application settings rather than from a parameter,
                // unlike in the other consult methods.
                Prestador(doc, raiz, Mestre.Properties.Settings.Default.SettingCnpj, im);
                Elemento(doc, raiz, "NumeroNfse", numero_nfse.ToString(), raiz.NamespaceURI);
                XMLRetorno = Chama("ConsultarNfseV3", monta_xml_rps_municipio.Assinar(doc, raiz, ""));
            });
        }

        public void cancelamento(string im, string numero_nfse, string codigo_municipio, string motivo, string cnpj)
        {
            Executa(() =>
            {
                if (GeradorXML == 2)
                {
                    // For generator 2 the cancellation holds Cabecalho and then one Detalhe with
                    // ChaveNFe and a base-64 AssinaturaCancelamento. All of these are created
                    // without a namespace under the root.
                    XmlDocument sp = PedidoSaoPaulo("PedidoCancelamentoNFe", cnpj, out XmlElement cab);
                    XmlElement detalhe = Elemento(sp, sp.DocumentElement, "Detalhe", null, "");
                    XmlElement chave = Elemento(sp, detalhe, "ChaveNFe", null, "");
                    Elemento(sp, chave, "InscricaoPrestador", im, "");
                    Elemento(sp, chave, "NumeroNFe", numero_nfse, "");
                    // The signed text is the inscription padded to 8 digits followed by the number
                    // padded to 12. For im "1234567" and numero_nfse "45" it is
                    // "01234567000000000045", 20 characters. PadLeft never truncates, so longer
                    // inputs give a longer text.
                    Elemento(sp, detalhe, "AssinaturaCancelamento", Convert.ToBase64String(monta_xml_rps_municipio.AssinaCadeia(im.PadLeft(8, '0') + numero_nfse.PadLeft(12, '0'))), "");
                    XMLRetorno = ChamaSaoPaulo("CancelamentoNFe", monta_xml_rps_municipio.Assinar(sp, sp.DocumentElement, ""));
                    return;
                }
                XmlDocument doc = new XmlDocument();
                // Uses the cancellation namespaces from monta_xml_rps_municipio instead of
                // ns_tipos, so the Prestador helper can't build these elements.
                XmlElement raiz = doc.CreateElement("CancelarNfseEnvio", monta_xml_rps_municipio.ns_cancelar);
                raiz.SetAttribute("xmlns:tipos", monta_xml_rps_municipio.ns_tipos_cancelar);
                doc.AppendChild(raiz);
                XmlElement prest = Elemento(doc, raiz, "Prestador", null, raiz.NamespaceURI);
                Elemento(doc, prest, "tipos:Cnpj", cnpj, monta_xml_rps_municipio.ns_tipos_cancelar);
                Elemento(doc, prest, "tipos:InscricaoMunicipal", im, monta_xml_rps_municipio.ns_tipos_cancelar);
                Elemento(doc, raiz, "NumeroNfse", numero_nfse, raiz.NamespaceURI);
                // Chama sends this operation with a single arg0 and no cabecalho.
                XMLRetorno = Chama("CancelarNfse", monta_xml_rps_municipio.Assinar(doc, raiz, ""));
            });
        }

        /// <summary>
        /// Substituição de uma NFS-e por outro RPS num só pedido: o GINFES não tem esse serviço (a
        /// substituição vai no próprio RPS, em RpsSubstituido), então só avisa em msg_erro.
        /// </summary>
        public void substituir_nfe_especifica(string im, string rps_substituido, string codigo_municipio, string motivo, string cnpj, string xml_rps)
        {
            // Clears both results so a caller that checks them sees nothing from an earlier call.
            // No request is sent.
            XMLRetorno = ""; ErroRetorno = "";
            msg_erro = "A prefeitura (gerador " + GeradorXML + ") não tem serviço de substituição: envie o RPS substituto com o RPS substituído informado.";
            if (mostrar_msgbox) MessageBox.Show(msg_erro, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ---- comunicação

        void Executa(Action acao)
        {
            // Cleared before the generator check, so even a rejected call leaves no output from
            // the previous one.
            XMLRetorno = ""; ErroRetorno = ""; msg_erro = "";
            if (GeradorXML != 1 && GeradorXML != 2)
            {
                // This path only sets msg_erro: it shows no MessageBox and throws no exception.
                msg_erro = "Gerador de NFS-e " + GeradorXML + " (" + MunicipioPrestador + ") não atendido pelo módulo.";
                return;
            }
            // Exceptions from building, validating, posting and parsing all land in the catch
            // below, and only their message text is kept.
            try { acao(); }
            catch (Exception ex)
            {
                ErroRetorno = ex.Message;
                if (mostrar_msgbox) MessageBox.Show(ex.Message, "Erro na comunicação com a prefeitura", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        string Endereco()
        {
            return vAmbiente == 1 ? "https://producao.ginfes.com.br/ServiceGinfesImpl" : "https://homologacao.ginfes.com.br/ServiceGinfesImpl";
        }

        // SOAP 1.1 do GINFES: arg0 = cabeçalho (menos no cancelamento, versão 2), arg1 = dados; a
        // resposta vem como texto em <return>
        string Chama(string operacao, string dados)
        {
            string ns = vAmbiente == 1 ? ns_ginfes_ws_producao : ns_ginfes_ws_homologacao;
            // The cabecalho is fixed at versao 3 for every operation. The request data travel
            // separately in arg1.
            string cabecalho = "<ns2:cabecalho versao=\"3\" xmlns:ns2=\"http://www.ginfes.com.br/cabecalho_v03.xsd\"><versaoDados>3</versaoDados></ns2:cabecalho>";
            StringBuilder corpo = new StringBuilder();
            corpo.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            corpo.Append("<ns1:" + operacao + " xmlns:ns1=\"" + ns + "\">");
            // The cancel operation takes only the data, so for it arg0 holds the request itself.
            if (operacao == "CancelarNfse")
                corpo.Append("<arg0>" + Escape(dados) + "</arg0>");
            else
                corpo.Append("<arg0>" + Escape(cabecalho) + "</arg0><arg1>" + Escape(dados) + "</arg1>");
            corpo.Append("</ns1:" + operacao + "></soap:Body></soap:Envelope>");

            // An empty action goes out as a SOAPAction header made of two quote characters.
            XmlDocument env = Post(Endereco(), "", corpo.ToString());
            // local-name() matches return in whatever namespace or prefix the reply uses.
            // InnerText turns the escaped XML text back into markup, and a reply without return
            // gives an empty string.
            XmlNode ret = env.SelectSingleNode("//*[local-name()='return']");
            return ret == null ? "" : ret.InnerText;
        }

        XmlDocument Post(string url, string acao, string corpo)
        {
            if (utilizar_tls) ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The URL passes through Mestre.classes.redireciona.Endereco before the request is
            // created, so the host contacted is whatever that call returns.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Mestre.classes.redireciona.Endereco(url));
            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.Headers.Add("SOAPAction", "\"" + acao + "\"");
            // The certificate goes to the server for client authentication during the TLS
            // handshake. With none set, the request goes out without one.
            if (oCertificado != null) req.ClientCertificates.Add(oCertificado);
            byte[] bytes = Encoding.UTF8.GetBytes(corpo);
            // The body must be written before GetResponse. Its length is the UTF-8 byte count,
            // which can exceed the character count.
            using (Stream s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            string resposta;
            try
            {
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    resposta = sr.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    resposta = sr.ReadToEnd();
                XmlDocument falha = new XmlDocument();
                falha.LoadXml(resposta);
                // faultstring is the SOAP 1.1 fault element and Text the SOAP 1.2 one; the first
                // match in document order supplies the message. A fault body that is not XML makes
                // LoadXml throw, and that message reaches ErroRetorno instead.
                XmlNode texto = falha.SelectSingleNode("//*[local-name()='faultstring' or local-name()='Text']");
                throw new Exception(texto != null ? texto.InnerText : ex.Message);
            }
            // A successful reply that is not well-formed XML makes LoadXml throw an XmlException,
            // which Executa records like any other failure.
            XmlDocument env = new XmlDocument();
            env.LoadXml(resposta);
            return env;
        }

        // São Paulo: pedido no namespace da prefeitura, com os elementos filhos sem namespace
        XmlDocument PedidoSaoPaulo(string nome, string cnpj, out XmlElement cabecalho)
        {
            XmlDocument doc = new XmlDocument();
            // Only the root is in the prefeitura namespace. Each child is created with an empty
            // namespace, so on output each direct child of the root carries xmlns="" to leave the
            // default namespace.
            doc.AppendChild(doc.CreateElement(nome, ns_sao_paulo));
            cabecalho = Elemento(doc, doc.DocumentElement, "Cabecalho", null, "");
            cabecalho.SetAttribute("Versao", "1");
            Elemento(doc, Elemento(doc, cabecalho, "CPFCNPJRemetente", null, ""), "CNPJ", cnpj, "");
            Elemento(doc, cabecalho, "transacao", "true", "");
            return doc;
        }

        string ChamaSaoPaulo(string operacao, string mensagem)
        {
            // The whole message goes as escaped text inside MensagemXML, not as child elements.
            string corpo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<" + operacao + "Request xmlns=\"" + ns_sao_paulo + "\"><VersaoSchema>1</VersaoSchema><MensagemXML>" + Escape(mensagem) + "</MensagemXML></" +
                operacao + "Request></soap:Body></soap:Envelope>";
            string url = vAmbiente == 1 ? "https://nfe.prefeitura.sp.gov.br/ws/lotenfe.asmx" : "https://testenfe.prefeitura.sp.gov.br/ws/lotenfe.asmx";
            // The action is the namespace, then /ws/, then the operation with its first letter
            // lowered. EnvioLoteRPS becomes envioLoteRPS, and CancelamentoNFe becomes
            // cancelamentoNFe.
            XmlDocument env = Post(url, ns_sao_paulo + "/ws/" + char.ToLower(operacao[0]) + operacao.Substring(1), corpo);
            // Returns the unescaped text of RetornoXML, or an empty string when the reply has
            // none.
            XmlNode ret = env.SelectSingleNode("//*[local-name()='RetornoXML']");
            return ret == null ? "" : ret.InnerText;
        }

        static string Escape(string s)
        {
            // & is replaced first so the entities added by the next two replacements are not
            // escaped again. For example, "a<b&c" becomes "a&lt;b&amp;c". Quotes are left as they
            // are, which XML element content allows.
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        // ---- montagem dos pedidos

        XmlDocument Pedido(string nome, string ns, out XmlElement raiz)
        {
            XmlDocument doc = new XmlDocument();
            raiz = doc.CreateElement(nome, ns);
            raiz.SetAttribute("xmlns:tipos", ns_tipos);
            doc.AppendChild(raiz);
            return doc;
        }

        void Prestador(XmlDocument doc, XmlElement raiz, string cnpj, string im)
        {
            // Prestador itself is in the request's namespace, while its two children are in
            // ns_tipos.
            XmlElement p = Elemento(doc, raiz, "Prestador", null, raiz.NamespaceURI);
            Elemento(doc, p, "tipos:Cnpj", cnpj, ns_tipos);
            Elemento(doc, p, "tipos:InscricaoMunicipal", im, ns_tipos);
        }

        static XmlElement Elemento(XmlDocument doc, XmlElement pai, string nome, string texto, string ns)
        {
            XmlElement e = doc.CreateElement(nome, ns);
            // A null texto leaves the element empty so it can hold children.
            if (texto != null) e.InnerText = texto;
            pai.AppendChild(e);
            return e;
        }

        // ---- validação no esquema do RPS do gerador (recurso embutido esquemas/rps_gerador{N}.xsd)

        void Valida(string xml)
        {
            erros_validacao.Clear();
            // For GeradorXML 1 the resource name is nota.classes.esquemas.rps_gerador1.xsd, and it
            // must match exactly, case included.
            Stream xsd = typeof(nota_servico).Assembly.GetManifestResourceStream("nota.classes.esquemas.rps_gerador" + GeradorXML + ".xsd");
            // Without a matching resource there is no validation, and the list stays empty, which
            // looks the same as a valid document.
            if (xsd == null) return;
            XmlReaderSettings cfg = new XmlReaderSettings();
            // Schemas.Add reads the whole schema before the using block disposes the stream.
            using (xsd) cfg.Schemas.Add(null, XmlReader.Create(xsd));
            cfg.ValidationType = ValidationType.Schema;
            // With a handler attached, schema errors and warnings are collected instead of thrown,
            // so reading continues to the end of the document.
            cfg.ValidationEventHandler += (s, e) => erros_validacao.Add(e.Message);
            try
            {
                using (XmlReader r = XmlReader.Create(new StringReader(xml), cfg))
                    while (r.Read()) { }
            }
            catch (XmlException ex)
            {
                // Malformed XML stops reading at the first error. Its message is added after any
                // schema messages collected before that point.
                erros_validacao.Add(ex.Message);
            }
        }

        /// <summary>
        /// Confere na DPS nacional (sem assinatura) os campos que o leiaute exige e a tela monta:
        /// identificação do tomador, municípios, código de tributação nacional, discriminação e
        /// valor do serviço; cada falta vai para erros_validacao.
        /// </summary>
        public void ValidarXMLNFSe(string arquivo, string xml)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on malformed XML, and this method has no catch, so the exception goes
            // to the caller.
            doc.LoadXml(xml);
            // Returns the trimmed text of the first element with that name anywhere in the
            // document, or "" when there is none.
            Func<string, string> texto = nome => { XmlNodeList l = doc.GetElementsByTagName(nome); return l.Count > 0 ? l[0].InnerText.Trim() : ""; };
            XmlElement toma = (XmlElement)doc.GetElementsByTagName("toma")[0];
            // The indexer gives null when there is no toma element. The one message therefore
            // covers a missing element as well as one without any of the four identifiers.
            if (toma == null || !new[] { "CNPJ", "CPF", "NIF", "cNaoNIF" }.Any(n => toma.GetElementsByTagName(n).Count > 0))
                erros_validacao.Add("Tomador sem CNPJ/CPF, NIF ou motivo de não informar o NIF!");
            // Exactly seven digits pass: "1234567" passes, while "123456" or "123-4567" adds a
            // message that shows the value found.
            if (!System.Text.RegularExpressions.Regex.IsMatch(texto("cLocEmi"), "^[0-9]{7}$"))
                erros_validacao.Add("Código do município emissor (cLocEmi) inválido: " + texto("cLocEmi"));
            if (!System.Text.RegularExpressions.Regex.IsMatch(texto("cLocPrestacao"), "^[0-9]{7}$"))
                erros_validacao.Add("Código do município da prestação (cLocPrestacao) inválido: " + texto("cLocPrestacao"));
            // "010701" passes, while "01.07.01" or a missing element adds a message.
            if (!System.Text.RegularExpressions.Regex.IsMatch(texto("cTribNac"), "^[0-9]{6}$"))
                erros_validacao.Add("Código de tributação nacional (cTribNac) deve ter 6 dígitos: " + texto("cTribNac"));
            if (texto("xDescServ") == "") erros_validacao.Add("Discriminação do serviço (xDescServ) não informada!");
            decimal valor;
            // Parsed with the invariant culture, so "1500.00" and "1,500.00" both give 1500. Zero,
            // negative values and text that won't parse add the message.
            if (!decimal.TryParse(texto("vServ"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out valor) || valor <= 0)
                erros_validacao.Add("Valor do serviço (vServ) deve ser maior que zero!");
            // All messages go into one box, one per line, including any left by an earlier Valida.
            if (mostrar_msgbox && erros_validacao.Count > 0)
                MessageBox.Show(string.Join(Environment.NewLine, erros_validacao), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
