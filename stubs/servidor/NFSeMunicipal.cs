// Família NFS-e municipal do servidor substituto: o web service das prefeituras de gerador GINFES
// (ABRASF 1.0, versão 3 dos esquemas), chamado pelo módulo em SOAP 1.1 com o XML em texto (arg0 =
// cabeçalho, arg1 = dados; no cancelamento só arg0). Recebe o lote de RPS, confere as assinaturas e
// os RPS, numera a NFS-e e o protocolo, responde às consultas do lote, do RPS e da NFS-e e cancela
// (a substituição vem no próprio RPS, em RpsSubstituido), tudo a partir do seu estado em arquivo.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace servidor
{
    public static class NFSeMunicipal
    {
        const string nsTipos = "http://www.ginfes.com.br/tipos_v03.xsd";
        const string nsCancelarResp = "http://www.ginfes.com.br/servico_cancelar_nfse_resposta";

        // operações do serviço (nome do primeiro filho do corpo SOAP)
        public static void Registra()
        {
            // Only these five operations are served; the lot situation query
            // (ConsultarSituacaoLoteRpsV3), which the real service also offers, is not registered.
            foreach (string op in new[] { "RecepcionarLoteRpsV3", "ConsultarNfsePorRpsV3", "ConsultarLoteRpsV3", "ConsultarNfseV3", "CancelarNfse" })
                Program.RegistraSoap(op, Atende);
        }

        // o XML do pedido vem em texto: arg1 (arg0 é o cabeçalho); no cancelamento, em arg0
        static string Atende(Pedido pedido)
        {
            XmlElement operacao = pedido.ElementoCorpo;
            XmlElement arg = Filho(operacao, operacao.LocalName == "CancelarNfse" ? "arg0" : "arg1");
            string retorno = Processa(operacao.LocalName, arg == null ? "" : arg.InnerText);
            return "<ns1:" + operacao.LocalName + "Response xmlns:ns1=\"" + operacao.NamespaceURI + "\"><return>" +
                SecurityElement.Escape(retorno) + "</return></ns1:" + operacao.LocalName + "Response>";
        }

        static string Processa(string op, string dados)
        {
            string nsResp = op == "RecepcionarLoteRpsV3" ? "http://www.ginfes.com.br/servico_enviar_lote_rps_resposta_v03.xsd"
                : op == "ConsultarNfsePorRpsV3" ? "http://www.ginfes.com.br/servico_consultar_nfse_rps_resposta_v03.xsd"
                : op == "ConsultarLoteRpsV3" ? "http://www.ginfes.com.br/servico_consultar_lote_rps_resposta_v03.xsd"
                : op == "ConsultarNfseV3" ? "http://www.ginfes.com.br/servico_consultar_nfse_resposta_v03.xsd" : nsCancelarResp;
            string raizResp = op == "RecepcionarLoteRpsV3" ? "EnviarLoteRpsResposta" : op == "ConsultarNfsePorRpsV3" ? "ConsultarNfseRpsResposta"
                : op == "ConsultarLoteRpsV3" ? "ConsultarLoteRpsResposta" : op == "ConsultarNfseV3" ? "ConsultarNfseResposta" : "CancelarNfseResposta";
            // o envio marca os tipos com ns2; as consultas com ns4 (o módulo procura por esses nomes)
            string pTipos = op == "RecepcionarLoteRpsV3" ? "ns2" : "ns4";
            Resposta r = new Resposta(raizResp, nsResp, op == "CancelarNfse" ? "ns2" : "ns3", pTipos);

            XmlDocument doc = new XmlDocument();
            // Only well-formedness is checked here, while the real service also validates the
            // request against its XSD schemas before answering E160.
            try { doc.LoadXml(dados); }
            catch (XmlException) { return r.Erro("E160", "Arquivo enviado fora da estrutura do arquivo XML de entrada.", "Envie um XML bem formado."); }
            XmlElement raiz = doc.DocumentElement;
            XmlElement assinatura = Filho(raiz, "Signature");
            if (assinatura == null || !Assinatura(doc, assinatura, out X509Certificate2 cert))
                return r.Erro("E157", "Assinatura digital do pedido inválida ou ausente.", "Assine o pedido com o certificado do prestador.");
            XmlElement prest = Filho(raiz, op == "RecepcionarLoteRpsV3" ? "LoteRps" : "Prestador");
            string cnpj = Texto(prest, "Cnpj");
            if (!Regex14(cnpj) || !cert.Subject.Contains(cnpj))
                return r.Erro("E45", "CNPJ do prestador não confere com o do certificado.", "Use o certificado do prestador.");
            XmlElement p = Prestador(cnpj);

            switch (op)
            {
                case "RecepcionarLoteRpsV3": return RecebeLote(doc, raiz, p, r);
                case "ConsultarNfsePorRpsV3":
                    {
                        XmlElement id = Filho(raiz, "IdentificacaoRps");
                        XmlElement n = p.SelectNodes("nfse").Cast<XmlElement>().FirstOrDefault(x => x.GetAttribute("rps") == Texto(id, "Numero") && x.GetAttribute("serie") == Texto(id, "Serie") && x.GetAttribute("tipo") == Texto(id, "Tipo"));
                        if (n == null) return r.Erro("E4", "Esse RPS não foi enviado para a nossa base de dados.", "Envie o lote do RPS.");
                        r.CompNfse(r.Raiz, n, p);
                        return r.Doc.OuterXml;
                    }
                case "ConsultarLoteRpsV3":
                    {
                        string protocolo = Texto(raiz, "Protocolo");
                        List<XmlElement> notas = p.SelectNodes("nfse").Cast<XmlElement>().Where(x => x.GetAttribute("protocolo") == protocolo).ToList();
                        if (notas.Count == 0) return r.Erro("E86", "Número do protocolo de recebimento inválido.", "Informe o protocolo devolvido no envio do lote.");
                        XmlElement lista = r.El(r.Raiz, r.P + ":ListaNfse", r.Ns, null);
                        foreach (XmlElement n in notas) r.CompNfse(lista, n, p);
                        return r.Doc.OuterXml;
                    }
                case "ConsultarNfseV3":
                    {
                        // Only the NumeroNfse filter is read, unlike the ABRASF query, which also
                        // accepts an emission period, the service taker and the intermediary and
                        // returns every note that matches.
                        XmlElement n = Nota(p, Texto(raiz, "NumeroNfse"));
                        if (n == null) return r.Erro("E78", "NFS-e inexistente para o prestador.", "Informe o número de uma NFS-e emitida.");
                        r.CompNfse(r.El(r.Raiz, r.P + ":ListaNfse", r.Ns, null), n, p);
                        return r.Doc.OuterXml;
                    }
                default:
                    {
                        XmlElement n = Nota(p, Texto(raiz, "NumeroNfse"));
                        string erro = n == null ? "E78" : n.GetAttribute("situacao") == "cancelada" ? "E79" : n.GetAttribute("situacao") == "substituida" ? "E7" : "";
                        if (erro != "")
                        {
                            r.El(r.Raiz, "ns2:Sucesso", nsCancelarResp, "false");
                            XmlElement m = r.El(r.Raiz, "ns2:MensagemRetorno", nsCancelarResp, null);
                            r.El(m, "ns2:Codigo", nsCancelarResp, erro);
                            r.El(m, "ns2:Mensagem", nsCancelarResp, erro == "E78" ? "NFS-e inexistente para o prestador." : erro == "E79" ? "Essa NFS-e já está cancelada." : "Essa NFS-e já foi substituída.");
                            r.El(m, "ns2:Correcao", nsCancelarResp, "Confira o número da NFS-e.");
                            return r.Doc.OuterXml;
                        }
                        n.SetAttribute("situacao", "cancelada");
                        n.SetAttribute("cancelamento", DateTime.Now.ToString("s"));
                        r.El(r.Raiz, "ns2:Sucesso", nsCancelarResp, "true");
                        return r.Doc.OuterXml;
                    }
            }
        }

        /// <summary>
        /// The NFS-e are numbered and stored inside the sending call, so a query made right after
        /// already finds them; the real service queues the lot and reports it as not yet processed
        /// until it has been handled.
        /// </summary>
        static string RecebeLote(XmlDocument doc, XmlElement raiz, XmlElement p, Resposta r)
        {
            XmlElement lote = Filho(raiz, "LoteRps");
            List<XmlElement> lista = Filho(lote, "ListaRps")?.ChildNodes.OfType<XmlElement>().ToList() ?? new List<XmlElement>();
            List<string[]> erros = new List<string[]>();
            if (lista.Count == 0 || lista.Count.ToString() != Texto(lote, "QuantidadeRps"))
                erros.Add(new[] { "E69", "Quantidade de RPS do lote difere da informada.", "Informe em QuantidadeRps o número de RPS da lista." });
            HashSet<string> noLote = new HashSet<string>();
            foreach (XmlElement rps in lista)
            {
                XmlElement inf = Filho(rps, "InfRps");
                XmlElement id = Filho(inf, "IdentificacaoRps");
                string chave = Texto(id, "Numero") + "/" + Texto(id, "Serie") + "/" + Texto(id, "Tipo");
                string rotulo = "RPS " + Texto(id, "Numero") + ": ";
                XmlElement ass = Filho(rps, "Signature");
                if (ass == null || !Assinatura(doc, ass, out X509Certificate2 c) || Referencia(ass) != inf.GetAttribute("Id") || !c.Subject.Contains(Texto(lote, "Cnpj")))
                    erros.Add(new[] { "E157", rotulo + "assinatura digital do RPS inválida ou ausente.", "Assine cada RPS com o certificado do prestador." });
                if (Texto(Filho(inf, "Prestador"), "Cnpj") != Texto(lote, "Cnpj"))
                    erros.Add(new[] { "E46", rotulo + "CNPJ do prestador do RPS difere do CNPJ do lote.", "Envie no lote só RPS do prestador." });
                if (!noLote.Add(chave) || p.SelectNodes("nfse").Cast<XmlElement>().Any(x => x.GetAttribute("rps") + "/" + x.GetAttribute("serie") + "/" + x.GetAttribute("tipo") == chave))
                    erros.Add(new[] { "E10", rotulo + "RPS já informado.", "Para essa inscrição municipal já existe um RPS com o mesmo número, série e tipo." });
                XmlElement valores = Filho(Filho(inf, "Servico"), "Valores");
                if (!decimal.TryParse(Texto(valores, "ValorServicos"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal valor) || valor <= 0)
                    erros.Add(new[] { "E18", rotulo + "o valor dos serviços deverá ser superior a R$ 0,00.", "Informe o valor dos serviços." });
                if (!DateTime.TryParse(Texto(inf, "DataEmissao"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime emissao) || emissao.Date > DateTime.Now.Date)
                    erros.Add(new[] { "E16", rotulo + "a data da emissão do RPS não poderá ser superior à data de hoje.", "Corrija a data de emissão." });
                XmlElement subst = Filho(inf, "RpsSubstituido");
                if (subst != null)
                {
                    XmlElement antiga = p.SelectNodes("nfse").Cast<XmlElement>().FirstOrDefault(x => x.GetAttribute("rps") == Texto(subst, "Numero") && x.GetAttribute("serie") == Texto(subst, "Serie") && x.GetAttribute("tipo") == Texto(subst, "Tipo"));
                    if (antiga == null) erros.Add(new[] { "E5", rotulo + "a NFS-e a ser substituída não foi encontrada na base de dados.", "Informe o RPS de uma NFS-e emitida." });
                    else if (antiga.GetAttribute("situacao") == "substituida") erros.Add(new[] { "E7", rotulo + "essa NFS-e já foi substituída.", "Informe o RPS de uma NFS-e normal." });
                    else if (antiga.GetAttribute("situacao") == "cancelada") erros.Add(new[] { "E79", rotulo + "essa NFS-e já está cancelada.", "Informe o RPS de uma NFS-e normal." });
                }
            }
            if (erros.Count > 0)
            {
                XmlElement l = r.El(r.Raiz, r.P + ":ListaMensagemRetorno", r.Ns, null);
                foreach (string[] e in erros) r.Mensagem(l, e[0], e[1], e[2]);
                return r.Doc.OuterXml;
            }
            int protocolo = Contador(p, "proximo_protocolo");
            string prot = DateTime.Now.ToString("yyyy") + protocolo.ToString("D9");
            foreach (XmlElement rps in lista)
            {
                XmlElement inf = Filho(rps, "InfRps");
                XmlElement id = Filho(inf, "IdentificacaoRps");
                int numero = Contador(p, "proximo_numero");
                XmlElement n = p.OwnerDocument.CreateElement("nfse");
                n.SetAttribute("numero", numero.ToString());
                n.SetAttribute("rps", Texto(id, "Numero"));
                n.SetAttribute("serie", Texto(id, "Serie"));
                n.SetAttribute("tipo", Texto(id, "Tipo"));
                n.SetAttribute("protocolo", prot);
                n.SetAttribute("emissao", DateTime.Now.ToString("s"));
                n.SetAttribute("situacao", "normal");
                using (SHA1 sha = SHA1.Create())
                    n.SetAttribute("verificacao", BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(p.GetAttribute("cnpj") + "|" + numero + "|" + inf.OuterXml))).Replace("-", "").Substring(0, 9));
                XmlElement subst = Filho(inf, "RpsSubstituido");
                if (subst != null)
                {
                    XmlElement antiga = p.SelectNodes("nfse").Cast<XmlElement>().First(x => x.GetAttribute("rps") == Texto(subst, "Numero") && x.GetAttribute("serie") == Texto(subst, "Serie") && x.GetAttribute("tipo") == Texto(subst, "Tipo"));
                    antiga.SetAttribute("situacao", "substituida");
                    antiga.SetAttribute("substituidora", numero.ToString());
                    n.SetAttribute("substituida", antiga.GetAttribute("numero"));
                }
                n.InnerText = inf.OuterXml;
                p.AppendChild(n);
            }
            r.El(r.Raiz, r.P + ":NumeroLote", r.Ns, Texto(lote, "NumeroLote"));
            r.El(r.Raiz, r.P + ":DataRecebimento", r.Ns, DateTime.Now.ToString("s"));
            r.El(r.Raiz, r.P + ":Protocolo", r.Ns, prot);
            return r.Doc.OuterXml;
        }

        // ---- estado: um <nfse_prestador cnpj=...> por prestador, com os contadores e uma <nfse> por nota

        static XmlElement Prestador(string cnpj)
        {
            XmlElement p = Estado.Um("nfse_prestador[@cnpj='" + cnpj + "']");
            // Any CNPJ that passes the checks gets a fresh record with both counters at 1, so no
            // prior registration of the provider in the municipality is needed, as the real
            // service requires.
            return p ?? Estado.Novo("nfse_prestador", "cnpj", cnpj, "proximo_numero", "1", "proximo_protocolo", "1");
        }

        static int Contador(XmlElement p, string nome)
        {
            int v = int.Parse(p.GetAttribute(nome));
            p.SetAttribute(nome, (v + 1).ToString());
            return v;
        }

        static XmlElement Nota(XmlElement p, string numero)
        {
            return p.SelectNodes("nfse").Cast<XmlElement>().FirstOrDefault(x => x.GetAttribute("numero") == numero);
        }

        // ---- XML

        static XmlElement Filho(XmlElement pai, string nome)
        {
            return pai?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == nome);
        }

        static string Texto(XmlElement pai, string nome)
        {
            return Filho(pai, nome)?.InnerText.Trim() ?? "";
        }

        static bool Regex14(string s) { return s.Length == 14 && s.All(char.IsDigit); }

        static string Referencia(XmlElement assinatura)
        {
            XmlElement si = Filho(assinatura, "SignedInfo");
            return Filho(si, "Reference")?.GetAttribute("URI").TrimStart('#') ?? "";
        }

        // confere a assinatura XMLDSig com o certificado que ela traz (sem cadeia: certificado de teste)
        static bool Assinatura(XmlDocument doc, XmlElement assinatura, out X509Certificate2 cert)
        {
            cert = null;
            try
            {
                SignedXml sx = new SignedXml(doc);
                sx.LoadXml(assinatura);
                cert = sx.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(k => k.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                return cert != null && sx.CheckSignature(cert, true);
            }
            catch (CryptographicException) { return false; }
        }

        // documento de resposta com os prefixos que o módulo lê
        class Resposta
        {
            public XmlDocument Doc = new XmlDocument();
            public XmlElement Raiz;
            public string Ns, P, PT;

            public Resposta(string raiz, string ns, string prefixo, string prefixoTipos)
            {
                Ns = ns; P = prefixo; PT = prefixoTipos;
                Raiz = Doc.CreateElement(P + ":" + raiz, ns);
                Raiz.SetAttribute("xmlns:" + PT, nsTipos);
                Doc.AppendChild(Raiz);
            }

            public XmlElement El(XmlElement pai, string nome, string ns, string texto)
            {
                XmlElement e = Doc.CreateElement(nome, ns);
                if (texto != null) e.InnerText = texto;
                pai.AppendChild(e);
                return e;
            }

            public void Mensagem(XmlElement pai, string codigo, string mensagem, string correcao)
            {
                XmlElement m = El(pai, PT + ":MensagemRetorno", nsTipos, null);
                El(m, PT + ":Codigo", nsTipos, codigo);
                El(m, PT + ":Mensagem", nsTipos, mensagem);
                El(m, PT + ":Correcao", nsTipos, correcao);
            }

            public string Erro(string codigo, string mensagem, string correcao)
            {
                if (Raiz.LocalName == "CancelarNfseResposta")
                {
                    El(Raiz, P + ":Sucesso", Ns, "false");
                    XmlElement m = El(Raiz, P + ":MensagemRetorno", Ns, null);
                    El(m, P + ":Codigo", Ns, codigo); El(m, P + ":Mensagem", Ns, mensagem); El(m, P + ":Correcao", Ns, correcao);
                }
                else Mensagem(El(Raiz, P + ":ListaMensagemRetorno", Ns, null), codigo, mensagem, correcao);
                return Doc.OuterXml;
            }

            // CompNfse da nota guardada: InfNfse montada do RPS recebido, mais cancelamento ou substituição
            public void CompNfse(XmlElement pai, XmlElement n, XmlElement prestador)
            {
                XmlDocument rps = new XmlDocument();
                rps.LoadXml(n.InnerText);
                XmlElement inf = rps.DocumentElement;
                XmlElement comp = El(pai, P + ":CompNfse", Ns, null);
                XmlElement nfse = El(comp, PT + ":Nfse", nsTipos, null);
                XmlElement i = El(nfse, PT + ":InfNfse", nsTipos, null);
                El(i, PT + ":Numero", nsTipos, n.GetAttribute("numero"));
                El(i, PT + ":CodigoVerificacao", nsTipos, n.GetAttribute("verificacao"));
                El(i, PT + ":DataEmissao", nsTipos, n.GetAttribute("emissao"));
                foreach (string nome in new[] { "IdentificacaoRps", "DataEmissao", "NaturezaOperacao", "RegimeEspecialTributacao", "OptanteSimplesNacional", "IncentivadorCultural" })
                {
                    XmlElement o = Filho(inf, nome);
                    if (o != null) i.AppendChild(Copia(o, nome == "DataEmissao" ? "DataEmissaoRps" : nome));
                }
                El(i, PT + ":Competencia", nsTipos, n.GetAttribute("emissao").Substring(0, 10));
                if (n.HasAttribute("substituida")) El(i, PT + ":NfseSubstituida", nsTipos, n.GetAttribute("substituida"));
                i.AppendChild(Copia(Filho(inf, "Servico"), "Servico"));
                XmlElement ps = El(i, PT + ":PrestadorServico", nsTipos, null);
                ps.AppendChild(Copia(Filho(inf, "Prestador"), "IdentificacaoPrestador"));
                XmlElement tomador = Filho(inf, "Tomador");
                if (tomador != null) i.AppendChild(Copia(tomador, "TomadorServico"));
                XmlElement orgao = El(i, PT + ":OrgaoGerador", nsTipos, null);
                El(orgao, PT + ":CodigoMunicipio", nsTipos, Texto(Filho(inf, "Servico"), "CodigoMunicipio"));
                if (n.GetAttribute("situacao") == "cancelada")
                {
                    XmlElement c = El(comp, PT + ":NfseCancelamento", nsTipos, null);
                    XmlElement conf = El(c, PT + ":Confirmacao", nsTipos, null);
                    El(conf, PT + ":DataHora", nsTipos, n.GetAttribute("cancelamento"));
                }
                if (n.HasAttribute("substituidora"))
                {
                    XmlElement s = El(comp, PT + ":NfseSubstituicao", nsTipos, null);
                    El(El(s, PT + ":SubstituicaoNfse", nsTipos, null), PT + ":NfseSubstituidora", nsTipos, n.GetAttribute("substituidora"));
                }
            }

            // cópia do elemento do RPS com o prefixo da resposta
            XmlElement Copia(XmlElement o, string nome)
            {
                XmlElement e = Doc.CreateElement(PT + ":" + nome, nsTipos);
                foreach (XmlNode f in o.ChildNodes)
                {
                    if (f is XmlElement fe) e.AppendChild(Copia(fe, fe.LocalName));
                    else if (f is XmlText) e.AppendChild(Doc.CreateTextNode(f.Value));
                }
                return e;
            }
        }
    }
}
