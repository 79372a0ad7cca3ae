// Servidor substituto (ver Program.cs): MDF-e (modelo 58, leiaute 3.00). Status do serviço,
// autorização por lote (recibo e retorno), consulta pela chave e os eventos 110111 (cancelamento)
// e 110112 (encerramento). Cada resposta sai do pedido e do estado: manifestos autorizados, lotes e
// eventos ficam em estado.xml. Códigos e leiautes do Manual de Orientação do Contribuinte do MDF-e.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static servidor.Program;

namespace servidor
{
    public static class MDFe
    {
        const string Ns = "http://www.portalfiscal.inf.br/mdfe";
        static readonly XmlNamespaceManager nsm = NovoNsm();

        public static void Registra()
        {
            Program.RegistraSoap("consStatServMDFe", Status);
            Program.RegistraSoap("enviMDFe", Autorizacao);
            Program.RegistraSoap("consReciMDFe", RetAutorizacao);
            Program.RegistraSoap("consSitMDFe", Consulta);
            Program.RegistraSoap("eventoMDFe", Evento);
        }

        // a UF vem do cabeçalho mdfeCabecMsg
        static string UF(Pedido p)
        {
            XmlNode c = p.CabecalhoSoap == null ? null : p.CabecalhoSoap.SelectSingleNode(".//*[local-name()='cUF']");
            return c == null ? "" : c.InnerText.Trim();
        }

        static string Status(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            // The status always answers 107 with tMed 1 in this stub, unlike the real service,
            // which can also answer 108 or 109 when it is paralysed and reports its measured
            // average time.
            return Abre("retConsStatServMDFe", r) + T("tpAmb", V(r, "tpAmb")) + T("verAplic", Program.VerAplic) + T("cStat", "107") +
                T("xMotivo", "Servico em Operacao") + T("cUF", UF(p)) + T("dhRecbto", Program.Agora()) + T("tMed", "1") + "</retConsStatServMDFe>";
        }

        // enviMDFe: o recibo (103); o protocolo do manifesto fica guardado para o consReciMDFe.
        static string Autorizacao(Pedido p)
        {
            XmlElement lote = p.Documento.DocumentElement;
            XmlElement mdfe = Filho(lote, "MDFe"), inf = mdfe == null ? null : Filho(mdfe, "infMDFe");
            string tpAmb = V(inf, "ide/tpAmb"), cUF = V(inf, "ide/cUF"), dh = Program.Agora();
            string cabeca = Abre("retEnviMDFe", lote) + T("tpAmb", tpAmb) + T("cUF", cUF) + T("verAplic", Program.VerAplic);
            // Only these few fields are checked here, unlike the real service, which validates the
            // whole lot against the XML schema and answers 225 on any schema failure.
            if (V(lote, "idLote") == "" || inf == null || Assinatura.Confere(mdfe, inf) == -1 || V(inf, "emit/CNPJ") == "" ||
                !new[] { "ide/cUF", "ide/serie", "ide/nMDF", "ide/cMDF", "ide/tpAmb", "ide/tpEmis", "ide/modal" }.All(c => Numero(V(inf, c)) >= 0) ||
                Filho(inf, "infDoc") == null || Filho(inf, "tot") == null)
                return cabeca + T("cStat", "225") + T("xMotivo", "Rejeicao: Falha no Schema XML do MDF-e") + T("dhRecbto", dh) + "</retEnviMDFe>";
            string nRec = Program.Recibo(cUF);
            // The manifest is judged inside the sending call itself, so the lot is already
            // finished before its receipt is queried; the real service processes lots
            // asynchronously.
            Estado.Anexa(Estado.Novo("lote_mdfe", "nRec", nRec, "tpAmb", tpAmb, "cUF", cUF, "dhRecbto", dh, "idLote", V(lote, "idLote")),
                Autoriza(mdfe, inf, lote.GetAttribute("versao"), dh));
            return cabeca + T("cStat", "103") + T("xMotivo", "Arquivo recebido com sucesso") + T("dhRecbto", dh) +
                "<infRec>" + T("nRec", nRec) + T("dhRecbto", dh) + T("tMed", "1") + "</infRec></retEnviMDFe>";
        }

        // O manifesto: assinatura, chave contra os campos, número repetido; autorizado, fica guardado
        // com o protocolo.
        static string Autoriza(XmlElement mdfe, XmlElement inf, string versao, string dh)
        {
            string id = inf.GetAttribute("Id"), chave = id.StartsWith("MDFe") ? id.Substring(4) : id;
            string tpAmb = V(inf, "ide/tpAmb"), cUF = V(inf, "ide/cUF"), cnpj = V(inf, "emit/CNPJ");
            string serie = Numero(V(inf, "ide/serie")).ToString(), nMDF = Numero(V(inf, "ide/nMDF")).ToString();
            string emissao = V(inf, "ide/dhEmi"), aamm = emissao.Length >= 7 ? emissao.Substring(2, 2) + emissao.Substring(5, 2) : "";
            string montada = ChaveAcesso.Monta(cUF, aamm, cnpj, V(inf, "ide/mod"), serie, nMDF, V(inf, "ide/tpEmis"), V(inf, "ide/cMDF"));
            int assinatura = Assinatura.Confere(mdfe, inf);
            XmlElement existente = assinatura == 0 ? Estado.Um("mdfe[@tpAmb='" + Q(tpAmb) + "' and @cnpj='" + Q(cnpj) + "' and @serie='" + serie +
                "' and @nMDF='" + nMDF + "']") : null;

            string cStat, xMotivo;
            if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (!id.StartsWith("MDFe")) { cStat = "227"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id - falta a literal MDFe"; }
            else if (V(inf, "ide/mod") != "58") { cStat = "247"; xMotivo = "Rejeicao: Modelo do documento diferente de 58"; }
            else if (!ChaveAcesso.Valida(chave)) { cStat = "253"; xMotivo = "Rejeicao: Digito Verificador da chave de acesso composta invalida"; }
            else if (chave != montada || V(inf, "ide/cDV") != chave.Substring(43))
            { cStat = "502"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes"; }
            else if (existente != null && existente.GetAttribute("chave") == chave)
            { cStat = "204"; xMotivo = "Rejeicao: Duplicidade de MDF-e [nProt:" + existente.GetAttribute("nProt") + "]"; }
            else if (existente != null)
            {
                cStat = "539";
                xMotivo = "Rejeicao: Duplicidade de MDF-e com diferenca na Chave de Acesso [chMDFe:" + existente.GetAttribute("chave") + "][nProt:" + existente.GetAttribute("nProt") + "]";
            }
            else { cStat = "100"; xMotivo = "Autorizado o uso do MDF-e"; }

            string nProt = cStat == "100" ? Program.Protocolo(cUF) : "";
            string protocolo = "<protMDFe versao=\"" + A(versao) + "\" xmlns=\"" + Ns + "\"><infProt" + (nProt == "" ? "" : " Id=\"ID" + nProt + "\"") + ">" +
                T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) + T("chMDFe", chave) + T("dhRecbto", dh) +
                (nProt == "" ? "" : T("nProt", nProt) + T("digVal", Assinatura.Digest(mdfe))) + T("cStat", cStat) + T("xMotivo", xMotivo) + "</infProt></protMDFe>";
            if (nProt != "")
                Estado.Anexa(Estado.Novo("mdfe", "chave", chave, "tpAmb", tpAmb, "cnpj", cnpj, "serie", serie, "nMDF", nMDF,
                    "nProt", nProt, "dhRecbto", dh, "situacao", "100"), protocolo);
            return protocolo;
        }

        static string RetAutorizacao(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            string nRec = V(r, "nRec");
            XmlElement lote = Estado.Um("lote_mdfe[@nRec='" + Q(nRec) + "']");
            string cabeca = Abre("retConsReciMDFe", r) + T("tpAmb", V(r, "tpAmb")) + T("verAplic", Program.VerAplic) + T("nRec", nRec);
            if (nRec.Length != 15 || lote == null)
                return cabeca + T("cStat", "106") + T("xMotivo", "Lote nao localizado") + T("cUF", nRec.Length >= 2 ? nRec.Substring(0, 2) : "") + "</retConsReciMDFe>";
            // A known receipt always gets 104 here, never 105 (lot still in processing), which the
            // real service answers while a lot is pending.
            return cabeca + T("cStat", "104") + T("xMotivo", "Arquivo processado") + T("cUF", lote.GetAttribute("cUF")) +
                string.Concat(Program.Filhos(lote).Select(e => e.OuterXml)) + "</retConsReciMDFe>";
        }

        // consSitMDFe: o protocolo do manifesto e os eventos que ele tem (procEventoMDFe).
        static string Consulta(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            string chave = V(r, "chMDFe"), tpAmb = V(r, "tpAmb");
            string cabeca = Abre("retConsSitMDFe", r) + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic);
            string fim = T("cUF", chave.Length >= 2 ? chave.Substring(0, 2) : "");
            if (!ChaveAcesso.Valida(chave))
                return cabeca + T("cStat", "236") + T("xMotivo", "Rejeicao: Chave de Acesso invalida") + fim + "</retConsSitMDFe>";
            XmlElement mdfe = Estado.Um("mdfe[@chave='" + chave + "' and @tpAmb='" + Q(tpAmb) + "']");
            if (mdfe == null)
                return cabeca + T("cStat", "217") + T("xMotivo", "Rejeicao: MDF-e nao consta na base de dados da SEFAZ") + fim + "</retConsSitMDFe>";
            string situacao = mdfe.GetAttribute("situacao");
            string motivo = situacao == "101" ? "Cancelamento de MDF-e homologado" : situacao == "132" ? "Encerramento de MDF-e homologado" : "Autorizado o uso do MDF-e";
            return cabeca + T("cStat", situacao) + T("xMotivo", motivo) + fim + string.Concat(Program.Filhos(mdfe).Select(e => e.OuterXml)) +
                string.Concat(Estado.Busca("evento_mdfe[@chave='" + chave + "']").Cast<XmlElement>().Select(e => e.InnerXml)) + "</retConsSitMDFe>";
        }

        // eventoMDFe (um evento por pedido): cancelamento só de manifesto autorizado e não encerrado, com
        // o protocolo dele, em até 24 horas; encerramento só de manifesto autorizado, no município informado.
        static string Evento(Pedido p)
        {
            XmlElement evento = p.Documento.DocumentElement, inf = Filho(evento, "infEvento");
            string chave = V(inf, "chMDFe"), tpEvento = V(inf, "tpEvento"), tpAmb = V(inf, "tpAmb");
            string nSeq = Numero(V(inf, "nSeqEvento")).ToString(), autor = V(inf, "CNPJ") != "" ? V(inf, "CNPJ") : V(inf, "CPF");
            int just = V(inf, "detEvento/evCancMDFe/xJust").Length;
            bool esquema = inf != null && Assinatura.Confere(evento, inf) != -1 && Numero(nSeq) >= 1 && chave.Length == 44 && V(inf, "dhEvento") != "" &&
                (tpEvento != "110111" || (V(inf, "detEvento/evCancMDFe/nProt").Length == 15 && just >= 15 && just <= 255)) &&
                (tpEvento != "110112" || (V(inf, "detEvento/evEncMDFe/nProt").Length == 15 && V(inf, "detEvento/evEncMDFe/dtEnc") != "" &&
                    Numero(V(inf, "detEvento/evEncMDFe/cMun")) > 0 && V(inf, "detEvento/evEncMDFe/cMun").StartsWith(V(inf, "detEvento/evEncMDFe/cUF"))));
            int assinatura = esquema ? Assinatura.Confere(evento, inf) : -1;
            bool valida = ChaveAcesso.Valida(chave);
            XmlElement mdfe = valida ? Estado.Um("mdfe[@chave='" + chave + "' and @tpAmb='" + Q(tpAmb) + "']") : null;
            double horas = mdfe == null ? 0 : (DateTime.Now - DateTimeOffset.Parse(mdfe.GetAttribute("dhRecbto")).LocalDateTime).TotalHours;
            string nProtEvento = V(inf, "detEvento/evCancMDFe/nProt") + V(inf, "detEvento/evEncMDFe/nProt");

            string cStat, xMotivo;
            if (!esquema) { cStat = "215"; xMotivo = "Rejeicao: Falha no schema XML"; }
            else if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (inf.GetAttribute("Id") != "ID" + tpEvento + chave + nSeq.PadLeft(2, '0'))
            { cStat = "572"; xMotivo = "Rejeicao: Erro Atributo ID do evento nao corresponde a concatenacao dos campos (ID + tpEvento + chMDFe + nSeqEvento)"; }
            else if (tpEvento != "110111" && tpEvento != "110112") { cStat = "491"; xMotivo = "Rejeicao: O tpEvento informado invalido"; }
            else if (!valida) { cStat = "236"; xMotivo = "Rejeicao: Chave de Acesso invalida"; }
            else if (mdfe == null) { cStat = "217"; xMotivo = "Rejeicao: MDF-e nao consta na base de dados da SEFAZ"; }
            else if (Estado.Um("evento_mdfe[@chave='" + chave + "' and @tpEvento='" + Q(tpEvento) + "' and @nSeqEvento='" + nSeq + "']") != null)
            { cStat = "631"; xMotivo = "Rejeicao: Duplicidade de evento"; }
            else if (autor != mdfe.GetAttribute("cnpj")) { cStat = "574"; xMotivo = "Rejeicao: O autor do evento diverge do emissor do MDF-e"; }
            else if (mdfe.GetAttribute("situacao") == "101") { cStat = "218"; xMotivo = "Rejeicao: MDF-e ja esta cancelado na base de dados da SEFAZ"; }
            else if (mdfe.GetAttribute("situacao") == "132") { cStat = "609"; xMotivo = "Rejeicao: MDF-e ja esta encerrado na base de dados da SEFAZ"; }
            else if (nProtEvento != mdfe.GetAttribute("nProt")) { cStat = "222"; xMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado"; }
            else if (tpEvento == "110111" && horas > 24) { cStat = "220"; xMotivo = "Rejeicao: Prazo de Cancelamento superior ao previsto na Legislacao"; }
            else { cStat = "135"; xMotivo = "Evento registrado e vinculado a MDF-e"; }

            bool registrado = cStat == "135";
            string dh = Program.Agora(), nProt = registrado ? Program.Protocolo(chave.Substring(0, 2)) : "";
            string retorno = "<retEventoMDFe versao=\"" + A(evento.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\"><infEvento" +
                (registrado ? " Id=\"ID" + nProt + "\"" : "") + ">" + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) + T("cOrgao", V(inf, "cOrgao")) +
                T("cStat", cStat) + T("xMotivo", xMotivo) + T("chMDFe", chave) + T("tpEvento", tpEvento) +
                T("xEvento", V(inf, "detEvento/evCancMDFe/descEvento") + V(inf, "detEvento/evEncMDFe/descEvento")) +
                T("nSeqEvento", nSeq) + T("dhRegEvento", dh) + (registrado ? T("nProt", nProt) : "") + "</infEvento></retEventoMDFe>";
            if (registrado)
            {
                Estado.Anexa(Estado.Novo("evento_mdfe", "chave", chave, "tpEvento", tpEvento, "nSeqEvento", nSeq, "nProt", nProt, "dhRegEvento", dh,
                    "cMun", V(inf, "detEvento/evEncMDFe/cMun")),
                    "<procEventoMDFe versao=\"" + A(evento.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\">" + evento.OuterXml + retorno + "</procEventoMDFe>");
                mdfe.SetAttribute("situacao", tpEvento == "110111" ? "101" : "132");
            }
            return retorno;
        }

        static XmlNamespaceManager NovoNsm()
        {
            XmlNamespaceManager m = new XmlNamespaceManager(new NameTable());
            m.AddNamespace("m", Ns);
            return m;
        }

        static XmlElement Filho(XmlNode no, string nome)
        {
            return no == null ? null : Program.Filhos(no).FirstOrDefault(e => e.LocalName == nome && e.NamespaceURI == Ns);
        }

        /// <summary>Texto do elemento no caminho ("ide/nMDF"), ou "".</summary>
        static string V(XmlNode no, string caminho)
        {
            XmlNode x = no == null ? null : no.SelectSingleNode(string.Join("/", caminho.Split('/').Select(s => "m:" + s)), nsm);
            return x == null ? "" : x.InnerText.Trim();
        }

        static string Abre(string raiz, XmlElement pedido)
        {
            return "<" + raiz + " versao=\"" + A(pedido.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\">";
        }
    }
}
