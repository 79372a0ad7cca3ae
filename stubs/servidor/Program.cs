// SERVIDOR SUBSTITUTO (stand-in) dos web services da SEFAZ e das prefeituras, e receptor de SMTP.
// Os servidores de verdade não se alcançam daqui: este programa (Mono) responde às chamadas SOAP/REST
// que o módulo faz, calculando cada resposta do pedido e do que guardou (nada de respostas prontas),
// com os códigos de situação (cStat) e os leiautes dos manuais públicos.
//
//   mono servidor.exe http://127.0.0.1:8765 pasta_do_estado
//
// O endereço é a configuração servidor_substituto do Mestre/App.config (os clientes trocam só
// esquema://host:porta do endereço real por ela e mantêm o caminho). O estado (estado.xml), o log e
// os e-mails (.eml, Smtp.cs) ficam na pasta do estado; scripts/servidor.sh sobe e derruba o programa.
//
// COMO UMA FAMÍLIA DE SERVIÇOS SE REGISTRA (um arquivo por família: NFe.cs, CTe.cs, MDFe.cs,
// NFSeMunicipal.cs, NFSeNacional.cs):
//   Escreva uma classe estática com um método público `static void Registra()`. Ao subir, o programa
//   chama o Registra() de toda classe do assembly que tiver um, e ele declara os serviços:
//   - Program.RegistraSoap("consStatServ", Status): SOAP 1.1 ou 1.2. A chave é o nome local do
//     elemento raiz do documento que vem dentro do primeiro filho do Body (o xxxDadosMsg); se esse
//     filho não terminar em "DadosMsg", a chave é o nome do próprio filho do Body. O serviço recebe o
//     Pedido e devolve o XML do documento de resposta (sem declaração, sem espaços entre os
//     elementos); quando o filho do Body é xxxDadosMsg, a resposta vai dentro de xxxResultMsg (mesmo
//     namespace); senão o texto devolvido é o conteúdo do Body tal como veio. O envelope segue a
//     versão SOAP do pedido e o cabeçalho SOAP do pedido (nfeCabecMsg ...) volta no da resposta.
//   - Program.RegistraCaminho("/prefixo/do/caminho", Servico): qualquer pedido HTTP cujo caminho
//     comece pelo prefixo (sem distinguir maiúsculas; o prefixo mais longo ganha, e antes da
//     procura por elemento SOAP). O serviço devolve a Resposta inteira (status, tipo, corpo);
//     Program.Envelope monta um envelope SOAP se for preciso.
//   Apoios comuns: Estado (estado.xml: Estado.Novo, Estado.Um, Estado.Busca, Estado.Proximo para
//   numerar), Assinatura.Confere (assinatura XML contra o certificado que vem nela), ChaveAcesso
//   (dígito módulo 11 e montagem da chave de 44 dígitos), Program.Protocolo / Program.Recibo
//   (números de 15 dígitos), Program.Agora (data-hora com fuso), Program.T (elemento com texto).
//   Cada pedido é atendido por inteiro, um de cada vez, e o estado é gravado depois de cada um.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Xml;

namespace servidor
{
    public delegate string ServicoSoap(Pedido pedido);
    public delegate Resposta ServicoRest(Pedido pedido);

    public static class Program
    {
        const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Soap12 = "http://www.w3.org/2003/05/soap-envelope";

        static readonly Dictionary<string, ServicoSoap> servicos_soap = new Dictionary<string, ServicoSoap>();
        static readonly List<KeyValuePair<string, ServicoRest>> caminhos = new List<KeyValuePair<string, ServicoRest>>();

        public const string VerAplic = "SUBSTITUTO_1.00";

        public static void RegistraSoap(string elemento, ServicoSoap servico)
        {
            servicos_soap[elemento] = servico;
        }

        public static void RegistraCaminho(string prefixo, ServicoRest servico)
        {
            caminhos.Add(new KeyValuePair<string, ServicoRest>(prefixo, servico));
            caminhos.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
        }

        // Servidor de arquivos do fornecedor (appSettings endereco_servidor, pelo redirecionamento): os pacotes
        // de esquemas que as telas do CT-e e do MDF-e baixam. O caminho nomeia a pasta (/schemas_cte400.zip:
        // schemas_cte400), que vai compactada de servidor_arquivos, ao lado do servidor.exe, com os arquivos que o
        // servidor tiver nela; sem nenhum, o pacote leva só a pasta.
        public static void Registra()
        {
            foreach (string pacote in new[] { "/schemas_cte400.zip", "/schemas_mdfe300.zip" })
                RegistraCaminho(pacote, Pacote);
        }

        static Resposta Pacote(Pedido pedido)
        {
            string nome = Path.GetFileNameWithoutExtension(pedido.Caminho);
            string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor_arquivos", nome);
            using (MemoryStream m = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(m, ZipArchiveMode.Create, true))
                {
                    zip.CreateEntry(nome + "/");
                    if (Directory.Exists(pasta))
                        foreach (string arquivo in Directory.GetFiles(pasta, "*", SearchOption.AllDirectories))
                            using (Stream s = zip.CreateEntry(nome + "/" + arquivo.Substring(pasta.Length + 1)).Open())
                            {
                                byte[] bytes = File.ReadAllBytes(arquivo);
                                s.Write(bytes, 0, bytes.Length);
                            }
                }
                return new Resposta { TipoConteudo = "application/zip", Bytes = m.ToArray() };
            }
        }

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("uso: servidor.exe http://127.0.0.1:porta pasta_do_estado");
                return 2;
            }
            Estado.Abre(args[1]);
            foreach (Type tipo in Assembly.GetExecutingAssembly().GetTypes())
            {
                MethodInfo registra = tipo.GetMethod("Registra", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                if (registra != null) registra.Invoke(null, null);
            }
            Smtp.Inicia(args[1]);

            HttpListener ouvinte = new HttpListener();
            ouvinte.Prefixes.Add(args[0].TrimEnd('/') + "/");
            ouvinte.Start();
            Console.WriteLine("servidor substituto em " + args[0] + ", estado em " + Path.GetFullPath(args[1]));
            while (true)
            {
                HttpListenerContext contexto = ouvinte.GetContext();
                try { Atende(contexto); }
                catch (Exception ex) { Console.WriteLine("erro: " + ex); }
            }
        }

        static void Atende(HttpListenerContext contexto)
        {
            HttpListenerRequest req = contexto.Request;
            Pedido pedido = new Pedido();
            pedido.Metodo = req.HttpMethod;
            pedido.Caminho = req.Url.AbsolutePath;
            pedido.Consulta = req.QueryString;
            pedido.Cabecalhos = req.Headers;
            using (StreamReader leitor = new StreamReader(req.InputStream, Encoding.UTF8))
                pedido.Corpo = leitor.ReadToEnd();

            Resposta resposta;
            lock (Estado.Documento)
            {
                resposta = Despacha(pedido);
                Estado.Grava();
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + pedido.Metodo + " " + pedido.Caminho + " " +
                (pedido.Documento != null ? pedido.Documento.DocumentElement.LocalName : "") + " -> " + resposta.Status);

            byte[] bytes = resposta.Bytes ?? Encoding.UTF8.GetBytes(resposta.Corpo ?? "");
            contexto.Response.StatusCode = resposta.Status;
            contexto.Response.ContentType = resposta.TipoConteudo;
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.OutputStream.Close();
        }

        static Resposta Despacha(Pedido pedido)
        {
            foreach (KeyValuePair<string, ServicoRest> caminho in caminhos)
                if (pedido.Caminho.StartsWith(caminho.Key, StringComparison.OrdinalIgnoreCase))
                    return caminho.Value(pedido);

            XmlDocument envelope = new XmlDocument();
            envelope.PreserveWhitespace = true;
            try { envelope.LoadXml(pedido.Corpo); }
            catch (XmlException ex) { return Falha(Soap12, "XML mal formado: " + ex.Message); }
            XmlElement raiz = envelope.DocumentElement;
            string ns = raiz.NamespaceURI;
            if (raiz.LocalName != "Envelope" || (ns != Soap11 && ns != Soap12))
                return Falha(Soap12, "Pedido sem envelope SOAP em " + pedido.Caminho);
            pedido.VersaoSoap = ns == Soap11 ? "1.1" : "1.2";
            pedido.CabecalhoSoap = Filhos(raiz).FirstOrDefault(e => e.LocalName == "Header" && e.NamespaceURI == ns);
            XmlElement corpo = Filhos(raiz).FirstOrDefault(e => e.LocalName == "Body" && e.NamespaceURI == ns);
            pedido.ElementoCorpo = corpo == null ? null : Filhos(corpo).FirstOrDefault();
            if (pedido.ElementoCorpo == null) return Falha(ns, "Body vazio");

            // O documento do pedido é copiado para um XmlDocument próprio: as declarações de
            // namespace do envelope não entram na forma canônica das assinaturas.
            bool dados = pedido.ElementoCorpo.LocalName.EndsWith("DadosMsg");
            string texto = pedido.ElementoCorpo.OuterXml;
            if (dados)
            {
                XmlElement doc = Filhos(pedido.ElementoCorpo).FirstOrDefault();
                texto = doc != null ? doc.OuterXml : pedido.ElementoCorpo.InnerText.Trim();
            }
            pedido.Documento = new XmlDocument();
            pedido.Documento.PreserveWhitespace = true;
            try { pedido.Documento.LoadXml(texto); }
            catch (XmlException ex) { return Falha(ns, "Documento mal formado: " + ex.Message); }

            ServicoSoap servico;
            if (!(dados && servicos_soap.TryGetValue(pedido.Documento.DocumentElement.LocalName, out servico)) &&
                !servicos_soap.TryGetValue(pedido.ElementoCorpo.LocalName, out servico))
                return Falha(ns, "Serviço desconhecido: " + pedido.Documento.DocumentElement.LocalName + " em " + pedido.Caminho);

            string conteudo = servico(pedido);
            if (dados)
            {
                string nome = pedido.ElementoCorpo.LocalName;
                nome = nome.Substring(0, nome.Length - "DadosMsg".Length) + "ResultMsg";
                conteudo = "<" + nome + " xmlns=\"" + pedido.ElementoCorpo.NamespaceURI + "\">" + conteudo + "</" + nome + ">";
            }
            return Envelope(pedido, conteudo);
        }

        /// <summary>Resposta SOAP na versão do pedido, com o cabeçalho SOAP do pedido de volta.</summary>
        public static Resposta Envelope(Pedido pedido, string conteudo_corpo)
        {
            string ns = pedido.VersaoSoap == "1.1" ? Soap11 : Soap12;
            string cabecalho = "";
            if (pedido.CabecalhoSoap != null)
                foreach (XmlElement item in Filhos(pedido.CabecalhoSoap)) cabecalho += item.OuterXml;
            Resposta r = new Resposta();
            r.TipoConteudo = ns == Soap11 ? "text/xml; charset=utf-8" : "application/soap+xml; charset=utf-8";
            r.Corpo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + ns + "\">" +
                (cabecalho == "" ? "" : "<soap:Header>" + cabecalho + "</soap:Header>") +
                "<soap:Body>" + conteudo_corpo + "</soap:Body></soap:Envelope>";
            return r;
        }

        static Resposta Falha(string ns, string motivo)
        {
            Resposta r = new Resposta();
            r.Status = 500;
            string texto = SecurityElement.Escape(motivo);
            if (ns == Soap11)
            {
                r.TipoConteudo = "text/xml; charset=utf-8";
                r.Corpo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + ns + "\"><soap:Body><soap:Fault>" +
                    "<faultcode>soap:Server</faultcode><faultstring>" + texto + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
            }
            else
            {
                r.TipoConteudo = "application/soap+xml; charset=utf-8";
                r.Corpo = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap12 + "\"><soap:Body><soap:Fault>" +
                    "<soap:Code><soap:Value>soap:Receiver</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang=\"pt-BR\">" + texto +
                    "</soap:Text></soap:Reason></soap:Fault></soap:Body></soap:Envelope>";
            }
            return r;
        }

        public static IEnumerable<XmlElement> Filhos(XmlNode no)
        {
            return no.ChildNodes.OfType<XmlElement>();
        }

        /// <summary>Elemento com texto, escapado: T("cStat", "100") = &lt;cStat&gt;100&lt;/cStat&gt;.</summary>
        public static string T(string nome, string valor)
        {
            return "<" + nome + ">" + SecurityElement.Escape(valor ?? "") + "</" + nome + ">";
        }

        /// <summary>Valor de atributo escapado.</summary>
        public static string A(string valor)
        {
            return SecurityElement.Escape(valor);
        }

        /// <summary>Número só de dígitos, ou -1.</summary>
        public static long Numero(string texto)
        {
            long n;
            return texto.Length > 0 && texto.All(char.IsDigit) && long.TryParse(texto, out n) ? n : -1;
        }

        /// <summary>Só os dígitos: o que vai para dentro de uma expressão XPath.</summary>
        public static string Q(string texto)
        {
            return new string(texto.Where(char.IsDigit).ToArray());
        }

        /// <summary>Data e hora de agora no formato AAAA-MM-DDThh:mm:ssTZD dos manuais.</summary>
        public static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
        }

        /// <summary>Número de protocolo (15 dígitos): tipo de autorizador 1, cUF, ano (2) e sequencial (10).</summary>
        public static string Protocolo(string cUF)
        {
            return "1" + cUF.PadLeft(2, '0') + DateTime.Now.ToString("yy") + Estado.Proximo("protocolo").ToString().PadLeft(10, '0');
        }

        /// <summary>Número de recibo de lote (15 dígitos): cUF, tipo de autorizador 1 e sequencial (12).</summary>
        public static string Recibo(string cUF)
        {
            return cUF.PadLeft(2, '0') + "1" + Estado.Proximo("recibo").ToString().PadLeft(12, '0');
        }
    }
}
