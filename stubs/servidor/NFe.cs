// Servidor substituto (ver Program.cs): NF-e e NFC-e (modelos 55 e 65, leiautes 3.10 e 4.00).
// Status, autorização síncrona e assíncrona (recibo e retorno), consulta pela chave, inutilização
// de faixa e eventos 110111 (cancelamento), 110110 (carta de correção), 110150 (ator interessado),
// 110750 (conciliação financeira) e 110751 (cancelamento da conciliação). Cada resposta sai do
// pedido e do estado: notas autorizadas, lotes, faixas inutilizadas e eventos ficam em estado.xml.
// Códigos e leiautes do Manual de Orientação do Contribuinte da NF-e.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static servidor.Program;

namespace servidor
{
    public static class NFe
    {
        const string Ns = "http://www.portalfiscal.inf.br/nfe";
        static readonly XmlNamespaceManager nsm = NovoNsm();
        static readonly string[] eventos = { "110111", "110110", "110150", "110750", "110751" };

        public static void Registra()
        {
            Program.RegistraSoap("consStatServ", Status);
            Program.RegistraSoap("enviNFe", Autorizacao);
            Program.RegistraSoap("consReciNFe", RetAutorizacao);
            Program.RegistraSoap("consSitNFe", Consulta);
            Program.RegistraSoap("inutNFe", Inutilizacao);
            Program.RegistraSoap("envEvento", Evento);
        }

        static string Status(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            // Always answers cStat 107 with tMed 1, echoing only tpAmb and cUF, unlike the SEFAZ
            // status service, which reports its actual state.
            return Abre("retConsStatServ", r) + T("tpAmb", V(r, "tpAmb")) + T("verAplic", Program.VerAplic) + T("cStat", "107") +
                T("xMotivo", "SERVICO EM OPERACAO") + T("cUF", V(r, "cUF")) + T("dhRecbto", Program.Agora()) + T("tMed", "1") + "</retConsStatServ>";
        }

        // enviNFe: indSinc=1 devolve o protNFe na hora; senão o recibo (103), e o resultado fica
        // guardado para o consReciNFe.
        static string Autorizacao(Pedido p)
        {
            XmlElement lote = p.Documento.DocumentElement;
            List<XmlElement> notas = Program.Filhos(lote).Where(e => e.LocalName == "NFe" && e.NamespaceURI == Ns).ToList();
            XmlElement primeira = notas.Count > 0 ? Filho(notas[0], "infNFe") : null;
            string tpAmb = V(primeira, "ide/tpAmb"), cUF = V(primeira, "ide/cUF"), dh = Program.Agora();
            string cabeca = Abre("retEnviNFe", lote) + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic);
            string fim = T("cUF", cUF) + T("dhRecbto", dh);

            // Only checks idLote, the lot size, the signature and a few ide and emit fields. The
            // SEFAZ validates the whole lot against the XSD schema, so schema faults the SEFAZ
            // would reject with 225 pass here.
            if (V(lote, "idLote") == "" || notas.Count == 0 || notas.Count > 50 || !notas.All(EsquemaNota))
                return cabeca + T("cStat", "225") + T("xMotivo", "Rejeicao: Falha no Schema XML do lote de NFe") + fim + "</retEnviNFe>";
            bool sincrono = V(lote, "indSinc") == "1";
            if (sincrono && notas.Count > 1)
                return cabeca + T("cStat", "764") + T("xMotivo", "Rejeicao: Solicitada resposta sincrona para Lote com mais de uma NF-e (indSinc=1)") + fim + "</retEnviNFe>";

            List<string> protocolos = notas.Select(n => Autoriza(n, lote.GetAttribute("versao"), dh)).ToList();
            if (sincrono)
                return cabeca + T("cStat", "104") + T("xMotivo", "Lote processado") + fim + protocolos[0] + "</retEnviNFe>";
            // Every note is judged and stored before the receipt is returned. Because of this,
            // consReciNFe for this receipt always finds a finished lot and answers 104, never 105
            // (lot still in processing) as the SEFAZ can.
            string nRec = Program.Recibo(cUF);
            XmlElement registro = Estado.Novo("lote", "nRec", nRec, "tpAmb", tpAmb, "cUF", cUF, "dhRecbto", dh, "idLote", V(lote, "idLote"));
            foreach (string protocolo in protocolos) Estado.Anexa(registro, protocolo);
            return cabeca + T("cStat", "103") + T("xMotivo", "Lote recebido com sucesso") + fim +
                "<infRec>" + T("nRec", nRec) + T("tMed", "1") + "</infRec></retEnviNFe>";
        }

        static bool EsquemaNota(XmlElement nfe)
        {
            XmlElement inf = Filho(nfe, "infNFe");
            return inf != null && Assinatura.Confere(nfe, inf) != -1 &&
                new[] { "ide/cUF", "ide/mod", "ide/serie", "ide/nNF", "ide/tpAmb", "ide/tpEmis", "ide/cNF" }.All(c => Numero(V(inf, c)) >= 0) &&
                (V(inf, "emit/CNPJ") + V(inf, "emit/CPF")).Length > 0;
        }

        // Uma nota do lote: assinatura, chave contra os campos, faixa inutilizada, número repetido;
        // autorizada, fica guardada com o protocolo.
        static string Autoriza(XmlElement nfe, string versao, string dh)
        {
            XmlElement inf = Filho(nfe, "infNFe");
            string id = inf.GetAttribute("Id"), chave = id.StartsWith("NFe") ? id.Substring(3) : id;
            string tpAmb = V(inf, "ide/tpAmb"), cUF = V(inf, "ide/cUF"), mod = V(inf, "ide/mod");
            string serie = Numero(V(inf, "ide/serie")).ToString(), nNF = Numero(V(inf, "ide/nNF")).ToString();
            string cnpj = V(inf, "emit/CNPJ") != "" ? V(inf, "emit/CNPJ") : V(inf, "emit/CPF");
            string emissao = V(inf, "ide/dhEmi") != "" ? V(inf, "ide/dhEmi") : V(inf, "ide/dEmi");
            string aamm = emissao.Length >= 7 ? emissao.Substring(2, 2) + emissao.Substring(5, 2) : "";
            string montada = ChaveAcesso.Monta(cUF, aamm, cnpj, mod, serie, nNF, V(inf, "ide/tpEmis"), V(inf, "ide/cNF"));
            int assinatura = Assinatura.Confere(nfe, inf);
            XmlElement existente = assinatura == 0 ? Estado.Um("nfe[@tpAmb='" + Q(tpAmb) + "' and @cnpj='" + Q(cnpj) + "' and @mod='" + Q(mod) +
                "' and @serie='" + serie + "' and @nNF='" + nNF + "']") : null;

            string cStat, xMotivo;
            if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (!id.StartsWith("NFe")) { cStat = "227"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id - falta a literal NFe"; }
            else if (!ChaveAcesso.Valida(chave)) { cStat = "253"; xMotivo = "Rejeicao: Digito Verificador da chave de acesso composta invalida"; }
            else if (chave != montada || V(inf, "ide/cDV") != chave.Substring(43))
            { cStat = "502"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes"; }
            else if (Inutilizada(tpAmb, cnpj, mod, serie, long.Parse(nNF), long.Parse(nNF)) != null)
            { cStat = "206"; xMotivo = "Rejeicao: NF-e ja esta inutilizada na Base de dados da SEFAZ"; }
            else if (existente != null && existente.GetAttribute("chave") == chave)
            { cStat = "204"; xMotivo = "Rejeicao: Duplicidade de NF-e [nProt:" + existente.GetAttribute("nProt") + "]"; }
            else if (existente != null)
            {
                cStat = "539";
                xMotivo = "Rejeicao: Duplicidade de NF-e com diferenca na Chave de Acesso [chNFe:" + existente.GetAttribute("chave") + "][nProt:" + existente.GetAttribute("nProt") + "]";
            }
            else { cStat = "100"; xMotivo = "Autorizado o uso da NF-e"; }

            string nProt = cStat == "100" ? Program.Protocolo(cUF) : "";
            string protocolo = "<protNFe versao=\"" + A(versao) + "\" xmlns=\"" + Ns + "\"><infProt" + (nProt == "" ? "" : " Id=\"ID" + nProt + "\"") + ">" +
                T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) + T("chNFe", chave) + T("dhRecbto", dh) +
                (nProt == "" ? "" : T("nProt", nProt) + T("digVal", Assinatura.Digest(nfe))) + T("cStat", cStat) + T("xMotivo", xMotivo) + "</infProt></protNFe>";
            if (nProt != "")
                Estado.Anexa(Estado.Novo("nfe", "chave", chave, "tpAmb", tpAmb, "cnpj", cnpj, "mod", mod, "serie", serie, "nNF", nNF,
                    "nProt", nProt, "dhRecbto", dh, "situacao", "100"), protocolo);
            return protocolo;
        }

        static string RetAutorizacao(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            string nRec = V(r, "nRec");
            XmlElement lote = Estado.Um("lote[@nRec='" + Q(nRec) + "']");
            string cabeca = Abre("retConsReciNFe", r) + T("tpAmb", V(r, "tpAmb")) + T("verAplic", Program.VerAplic) + T("nRec", nRec);
            if (nRec.Length != 15 || lote == null)
                return cabeca + T("cStat", "106") + T("xMotivo", "Lote nao localizado") + T("cUF", nRec.Length >= 2 ? nRec.Substring(0, 2) : "") +
                    T("dhRecbto", Program.Agora()) + "</retConsReciNFe>";
            return cabeca + T("cStat", "104") + T("xMotivo", "Lote processado") + T("cUF", lote.GetAttribute("cUF")) +
                T("dhRecbto", lote.GetAttribute("dhRecbto")) + string.Concat(Program.Filhos(lote).Select(e => e.OuterXml)) + "</retConsReciNFe>";
        }

        // consSitNFe: o protocolo da nota e os eventos que ela tem (procEventoNFe).
        static string Consulta(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            string chave = V(r, "chNFe"), tpAmb = V(r, "tpAmb");
            string cabeca = Abre("retConsSitNFe", r) + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic);
            string fim = T("cUF", chave.Length >= 2 ? chave.Substring(0, 2) : "") + T("dhRecbto", Program.Agora()) + T("chNFe", chave);
            if (!ChaveAcesso.Valida(chave))
                return cabeca + T("cStat", "236") + T("xMotivo", "Rejeicao: Chave de Acesso com digito verificador invalido") + fim + "</retConsSitNFe>";
            XmlElement nfe = Estado.Um("nfe[@chave='" + chave + "' and @tpAmb='" + Q(tpAmb) + "']");
            if (nfe == null)
                return cabeca + T("cStat", "217") + T("xMotivo", "Rejeicao: NF-e nao consta na base de dados da SEFAZ") + fim + "</retConsSitNFe>";
            bool cancelada = nfe.GetAttribute("situacao") == "101";
            return cabeca + T("cStat", cancelada ? "101" : "100") + T("xMotivo", cancelada ? "Cancelamento de NF-e homologado" : "Autorizado o uso da NF-e") + fim +
                string.Concat(Program.Filhos(nfe).Select(e => e.OuterXml)) +
                string.Concat(Estado.Busca("evento[@chave='" + chave + "']").Cast<XmlElement>().Select(e => e.InnerXml)) + "</retConsSitNFe>";
        }

        // inutNFe: a faixa não pode cruzar número autorizado nem faixa já inutilizada.
        static string Inutilizacao(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement, inf = Filho(r, "infInut");
            string tpAmb = V(inf, "tpAmb"), cUF = V(inf, "cUF"), mod = V(inf, "mod"), just = V(inf, "xJust");
            string cnpj = V(inf, "CNPJ") != "" ? V(inf, "CNPJ") : V(inf, "CPF");
            long serie = Numero(V(inf, "serie")), ini = Numero(V(inf, "nNFIni")), fim = Numero(V(inf, "nNFFin"));
            int assinatura = inf == null ? -1 : Assinatura.Confere(r, inf);
            string dh = Program.Agora();

            string cStat, xMotivo;
            if (assinatura == -1 || serie < 0 || ini < 0 || fim < 0 || Numero(mod) < 0 || cnpj == "" || just.Length < 15 || just.Length > 255)
            { cStat = "215"; xMotivo = "Rejeicao: Falha no schema XML"; }
            else if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (ini > fim) { cStat = "224"; xMotivo = "Rejeicao: A faixa inicial e maior que a faixa final"; }
            else
            {
                XmlElement voided = Inutilizada(tpAmb, cnpj, mod, serie.ToString(), ini, fim);
                bool usado = Estado.Busca("nfe[@tpAmb='" + Q(tpAmb) + "' and @cnpj='" + Q(cnpj) + "' and @mod='" + Q(mod) + "' and @serie='" + serie + "']")
                    .Cast<XmlElement>().Any(n => long.Parse(n.GetAttribute("nNF")) >= ini && long.Parse(n.GetAttribute("nNF")) <= fim);
                if (voided != null && voided.GetAttribute("nNFIni") == ini.ToString() && voided.GetAttribute("nNFFin") == fim.ToString())
                { cStat = "563"; xMotivo = "Rejeicao: Ja existe pedido de Inutilizacao com a mesma faixa de inutilizacao"; }
                else if (voided != null) { cStat = "256"; xMotivo = "Rejeicao: Uma NF-e da faixa ja esta inutilizada na Base de dados da SEFAZ"; }
                else if (usado) { cStat = "241"; xMotivo = "Rejeicao: Um numero da faixa ja foi utilizado"; }
                else { cStat = "102"; xMotivo = "Inutilizacao de numero homologado"; }
            }

            string nProt = cStat == "102" ? Program.Protocolo(cUF) : "";
            if (nProt != "")
                Estado.Novo("inutilizacao", "tpAmb", tpAmb, "cnpj", cnpj, "mod", mod, "serie", serie.ToString(), "nNFIni", ini.ToString(),
                    "nNFFin", fim.ToString(), "ano", V(inf, "ano"), "nProt", nProt, "dhRecbto", dh, "xJust", just);
            return Abre("retInutNFe", r) + "<infInut" + (nProt == "" ? "" : " Id=\"ID" + nProt + "\"") + ">" + T("tpAmb", tpAmb) +
                T("verAplic", Program.VerAplic) + T("cStat", cStat) + T("xMotivo", xMotivo) + T("cUF", cUF) +
                (cStat == "215" ? "" : T("ano", V(inf, "ano")) + T(cnpj.Length == 11 ? "CPF" : "CNPJ", cnpj) + T("mod", mod) + T("serie", serie.ToString()) +
                    T("nNFIni", ini.ToString()) + T("nNFFin", fim.ToString())) +
                T("dhRecbto", dh) + (nProt == "" ? "" : T("nProt", nProt)) + "</infInut></retInutNFe>";
        }

        static XmlElement Inutilizada(string tpAmb, string cnpj, string mod, string serie, long ini, long fim)
        {
            return Estado.Busca("inutilizacao[@tpAmb='" + Q(tpAmb) + "' and @cnpj='" + Q(cnpj) + "' and @mod='" + Q(mod) + "' and @serie='" + Q(serie) + "']")
                .Cast<XmlElement>().FirstOrDefault(i => long.Parse(i.GetAttribute("nNFIni")) <= fim && long.Parse(i.GetAttribute("nNFFin")) >= ini);
        }

        // envEvento: a raiz da resposta tem exatamente idLote, tpAmb, verAplic, cOrgao, cStat e
        // xMotivo antes dos retEvento (o módulo pega o retEvento por ChildNodes[6]).
        static string Evento(Pedido p)
        {
            XmlElement env = p.Documento.DocumentElement;
            List<XmlElement> lista = Program.Filhos(env).Where(e => e.LocalName == "evento" && e.NamespaceURI == Ns).ToList();
            XmlElement primeiro = lista.Count > 0 ? Filho(lista[0], "infEvento") : null;
            string cabeca = Abre("retEnvEvento", env) + T("idLote", V(env, "idLote")) + T("tpAmb", V(primeiro, "tpAmb")) +
                T("verAplic", Program.VerAplic) + T("cOrgao", V(primeiro, "cOrgao"));
            if (V(env, "idLote") == "" || lista.Count == 0 || lista.Count > 20 || !lista.All(EsquemaEvento))
                return cabeca + T("cStat", "215") + T("xMotivo", "Rejeicao: Falha no schema XML") + "</retEnvEvento>";
            return cabeca + T("cStat", "128") + T("xMotivo", "Lote de Evento Processado") + string.Concat(lista.Select(RegistraEvento)) + "</retEnvEvento>";
        }

        static bool EsquemaEvento(XmlElement evento)
        {
            XmlElement inf = Filho(evento, "infEvento");
            if (inf == null || Assinatura.Confere(evento, inf) == -1 || Numero(V(inf, "nSeqEvento")) < 1 || Numero(V(inf, "tpEvento")) < 0 ||
                V(inf, "chNFe").Length != 44 || V(inf, "dhEvento") == "")
                return false;
            int just = V(inf, "detEvento/xJust").Length, correcao = V(inf, "detEvento/xCorrecao").Length;
            switch (V(inf, "tpEvento"))
            {
                case "110111": return V(inf, "detEvento/nProt").Length == 15 && just >= 15 && just <= 255;
                case "110110": return correcao >= 15 && correcao <= 1000;
                default: return true;
            }
        }

        static string RegistraEvento(XmlElement evento)
        {
            XmlElement inf = Filho(evento, "infEvento");
            string chave = V(inf, "chNFe"), tpEvento = V(inf, "tpEvento"), tpAmb = V(inf, "tpAmb");
            string nSeq = Numero(V(inf, "nSeqEvento")).ToString(), autor = V(inf, "CNPJ") != "" ? V(inf, "CNPJ") : V(inf, "CPF");
            int assinatura = Assinatura.Confere(evento, inf);
            bool valida = ChaveAcesso.Valida(chave);
            XmlElement nfe = valida ? Estado.Um("nfe[@chave='" + chave + "' and @tpAmb='" + Q(tpAmb) + "']") : null;
            DateTime autorizacao = nfe == null ? DateTime.Now : DateTimeOffset.Parse(nfe.GetAttribute("dhRecbto")).LocalDateTime;
            double horas = (DateTime.Now - autorizacao).TotalHours;

            string cStat, xMotivo;
            if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (inf.GetAttribute("Id") != "ID" + tpEvento + chave + nSeq.PadLeft(2, '0'))
            { cStat = "572"; xMotivo = "Rejeicao: Erro Atributo ID do evento nao corresponde a concatenacao dos campos (ID + tpEvento + chNFe + nSeqEvento)"; }
            else if (!eventos.Contains(tpEvento)) { cStat = "491"; xMotivo = "Rejeicao: O tpEvento informado invalido"; }
            else if (!valida) { cStat = "236"; xMotivo = "Rejeicao: Chave de Acesso com digito verificador invalido"; }
            else if (tpEvento == "110110" && chave.Substring(20, 2) == "65") { cStat = "784"; xMotivo = "Rejeicao: NFC-e nao permite o evento de Carta de Correcao"; }
            else if (nfe == null) { cStat = "494"; xMotivo = "Rejeicao: Chave de Acesso inexistente"; }
            else if (Estado.Um("evento[@chave='" + chave + "' and @tpEvento='" + Q(tpEvento) + "' and @nSeqEvento='" + nSeq + "']") != null)
            { cStat = "573"; xMotivo = "Rejeicao: Duplicidade de Evento"; }
            else if ((tpEvento == "110111" || tpEvento == "110110") && autor != nfe.GetAttribute("cnpj"))
            { cStat = "574"; xMotivo = "Rejeicao: O autor do evento diverge do emissor da NF-e"; }
            else if (tpEvento == "110111" && nfe.GetAttribute("situacao") == "101")
            { cStat = "218"; xMotivo = "Rejeicao: NF-e ja esta cancelada na base de dados da SEFAZ"; }
            else if (nfe.GetAttribute("situacao") == "101") { cStat = "580"; xMotivo = "Rejeicao: O evento exige uma NF-e autorizada"; }
            else if (tpEvento == "110111" && V(inf, "detEvento/nProt") != nfe.GetAttribute("nProt"))
            { cStat = "222"; xMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado"; }
            else if (tpEvento == "110110" && long.Parse(nSeq) > 20)
            { cStat = "594"; xMotivo = "Rejeicao: O numero de sequencia do evento informado e maior que o permitido"; }
            else if (tpEvento == "110111" && horas > 7 * 24)
            { cStat = "501"; xMotivo = "Rejeicao: Pedido de Cancelamento intempestivo (NF-e autorizada a mais de 7 dias)"; }
            else if (tpEvento == "110111" && horas > 24) { cStat = "155"; xMotivo = "Cancelamento homologado fora de prazo"; }
            else { cStat = "135"; xMotivo = "Evento registrado e vinculado a NF-e"; }

            bool registrado = cStat == "135" || cStat == "155";
            string dh = Program.Agora(), nProt = registrado ? Program.Protocolo(chave.Substring(0, 2)) : "";
            string retorno = "<retEvento versao=\"" + A(evento.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\"><infEvento" +
                (registrado ? " Id=\"ID" + nProt + "\"" : "") + ">" + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) + T("cOrgao", V(inf, "cOrgao")) +
                T("cStat", cStat) + T("xMotivo", xMotivo) + T("chNFe", chave) + T("tpEvento", tpEvento) + T("xEvento", V(inf, "detEvento/descEvento")) +
                T("nSeqEvento", nSeq) + T("dhRegEvento", dh) + (registrado ? T("nProt", nProt) : "") + "</infEvento></retEvento>";
            if (registrado)
            {
                Estado.Anexa(Estado.Novo("evento", "chave", chave, "tpEvento", tpEvento, "nSeqEvento", nSeq, "nProt", nProt, "cStat", cStat, "dhRegEvento", dh),
                    "<procEventoNFe versao=\"" + A(evento.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\">" + evento.OuterXml + retorno + "</procEventoNFe>");
                if (tpEvento == "110111") nfe.SetAttribute("situacao", "101");
            }
            return retorno;
        }

        static XmlNamespaceManager NovoNsm()
        {
            XmlNamespaceManager m = new XmlNamespaceManager(new NameTable());
            m.AddNamespace("n", Ns);
            return m;
        }

        static XmlElement Filho(XmlNode no, string nome)
        {
            return Program.Filhos(no).FirstOrDefault(e => e.LocalName == nome && e.NamespaceURI == Ns);
        }

        /// <summary>Texto do elemento no caminho ("ide/nNF"), ou "".</summary>
        static string V(XmlNode no, string caminho)
        {
            XmlNode x = no == null ? null : no.SelectSingleNode(string.Join("/", caminho.Split('/').Select(s => "n:" + s)), nsm);
            return x == null ? "" : x.InnerText.Trim();
        }

        static string Abre(string raiz, XmlElement pedido)
        {
            return "<" + raiz + " versao=\"" + A(pedido.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\">";
        }
    }
}
