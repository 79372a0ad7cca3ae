// Servidor substituto (ver Program.cs): CT-e (modelo 57, leiaute 4.00, o Simplificado CTeSimp e o normal CTe).
// Status do serviço, autorização por lote (recibo 103, depois o retorno 104 com um protCTe por CT-e) e o evento
// de cancelamento 110111. Cada resposta sai do pedido e do estado: CT-e autorizados (cte), lotes (lote_cte) e
// eventos (evento_cte) ficam em estado.xml. Códigos e leiautes do Manual de Orientação do Contribuinte do CT-e.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static servidor.Program;

namespace servidor
{
    /// <summary>
    /// Each handler registered in Registra gets a parsed request and runs its checks in order, so
    /// the first rule that fails sets cStat, and it builds the reply as text. Authorization stores
    /// one protCTe per CT-e under the batch record, so the later receipt query only replays them. A
    /// registered cancellation marks the stored CT-e with situacao 101, which makes any further
    /// cancellation of it fail with 218.
    /// </summary>
    public static class CTe
    {
        const string Ns = "http://www.portalfiscal.inf.br/cte";
        static readonly XmlNamespaceManager nsm = NovoNsm();

        public static void Registra()
        {
            Program.RegistraSoap("consStatServCTe", Status);
            Program.RegistraSoap("enviCTe", Autorizacao);
            Program.RegistraSoap("consReciCTe", RetAutorizacao);
            Program.RegistraSoap("eventoCTe", Evento);
        }

        static string Status(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            // cUF do pedido; sem ele (o consStatServCTe do módulo não o traz), o do autorizador do caminho: SP em
            // /CTeWS/, senão a SVRS (RS)
            string tpAmb = V(r, "tpAmb"), cUF = V(r, "cUF") != "" ? V(r, "cUF") : p.Caminho.StartsWith("/CTeWS/", StringComparison.OrdinalIgnoreCase) ? "35" : "43";
            // A well-formed status request always gets 107 (in operation), while the real service
            // can also answer that it is stopped.
            return Abre("retConsStatServCTe", r) + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) +
                (V(r, "xServ") != "STATUS" ? T("cStat", "215") + T("xMotivo", "Rejeicao: Falha no schema XML") :
                T("cStat", "107") + T("xMotivo", "Servico em Operacao")) + T("cUF", cUF) + T("dhRecbto", Program.Agora()) + T("tMed", "1") + "</retConsStatServCTe>";
        }

        // enviCTe: o lote recebido (103) com o recibo; o resultado de cada CT-e fica para o consReciCTe.
        static string Autorizacao(Pedido p)
        {
            XmlElement lote = p.Documento.DocumentElement;
            List<XmlElement> ctes = Program.Filhos(lote).Where(e => (e.LocalName == "CTeSimp" || e.LocalName == "CTe") && e.NamespaceURI == Ns).ToList();
            XmlElement primeiro = ctes.Count > 0 ? Filho(ctes[0], "infCte") : null;
            string tpAmb = V(primeiro, "ide/tpAmb"), cUF = V(primeiro, "ide/cUF"), dh = Program.Agora();
            string cabeca = Abre("retEnviCte", lote) + T("tpAmb", tpAmb) + T("cUF", cUF) + T("verAplic", Program.VerAplic);
            if (V(lote, "idLote") == "" || ctes.Count == 0 || ctes.Count > 50 || !ctes.All(Esquema))
                return cabeca + T("cStat", "225") + T("xMotivo", "Rejeicao: Falha no Schema XML do lote de CT-e") + "</retEnviCte>";
            string nRec = Program.Recibo(cUF);
            XmlElement registro = Estado.Novo("lote_cte", "nRec", nRec, "tpAmb", tpAmb, "cUF", cUF, "dhRecbto", dh, "idLote", V(lote, "idLote"));
            foreach (XmlElement cte in ctes) Estado.Anexa(registro, Autoriza(cte, lote.GetAttribute("versao"), dh));
            return cabeca + T("cStat", "103") + T("xMotivo", "Lote recebido com sucesso") +
                "<infRec>" + T("nRec", nRec) + T("dhRecbto", dh) + T("tMed", "1") + "</infRec></retEnviCte>";
        }

        /// <summary>
        /// Only these fields are checked for digits and presence, along with the signature and the
        /// Simplified groups. The real service validates the whole document against the published
        /// schema, so many layouts it would reject pass here.
        /// </summary>
        static bool Esquema(XmlElement cte)
        {
            XmlElement inf = Filho(cte, "infCte");
            return inf != null && Assinatura.Confere(cte, inf) != -1 &&
                new[] { "ide/cUF", "ide/mod", "ide/serie", "ide/nCT", "ide/tpAmb", "ide/tpEmis", "ide/cCT", "ide/tpCTe", "emit/CNPJ" }.All(c => Numero(V(inf, c)) >= 0) &&
                (cte.LocalName == "CTe" || (Filho(inf, "toma") != null && Filho(inf, "det") != null && Filho(inf, "total") != null));
        }

        // Um CT-e do lote: assinatura, chave contra os campos, número repetido; autorizado, fica guardado com o protocolo.
        static string Autoriza(XmlElement cte, string versao, string dh)
        {
            XmlElement inf = Filho(cte, "infCte");
            string id = inf.GetAttribute("Id"), chave = id.StartsWith("CTe") ? id.Substring(3) : id;
            string tpAmb = V(inf, "ide/tpAmb"), cUF = V(inf, "ide/cUF"), cnpj = V(inf, "emit/CNPJ");
            string serie = Numero(V(inf, "ide/serie")).ToString(), nCT = Numero(V(inf, "ide/nCT")).ToString(), emissao = V(inf, "ide/dhEmi");
            string aamm = emissao.Length >= 7 ? emissao.Substring(2, 2) + emissao.Substring(5, 2) : "";
            string montada = ChaveAcesso.Monta(cUF, aamm, cnpj, V(inf, "ide/mod"), serie, nCT, V(inf, "ide/tpEmis"), V(inf, "ide/cCT"));
            int assinatura = Assinatura.Confere(cte, inf);
            XmlElement existente = assinatura == 0 ? Estado.Um("cte[@tpAmb='" + Q(tpAmb) + "' and @cnpj='" + Q(cnpj) + "' and @serie='" + serie + "' and @nCT='" + nCT + "']") : null;

            // The first failing check in this chain sets cStat, and a CT-e that passes all of them
            // is authorized. The real service also checks the issuer's registration, the signing
            // certificate and many business rules, none of which happen here.
            string cStat, xMotivo;
            if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (!id.StartsWith("CTe")) { cStat = "227"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id - falta a literal CTe"; }
            else if (!ChaveAcesso.Valida(chave)) { cStat = "253"; xMotivo = "Rejeicao: Digito Verificador da chave de acesso composta invalida"; }
            else if (chave != montada || V(inf, "ide/cDV") != chave.Substring(43))
            { cStat = "502"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes"; }
            else if (existente != null && existente.GetAttribute("chave") == chave)
            { cStat = "204"; xMotivo = "Rejeicao: Duplicidade de CT-e [nProt:" + existente.GetAttribute("nProt") + "]"; }
            else if (existente != null)
            {
                cStat = "539";
                xMotivo = "Rejeicao: Duplicidade de CT-e, com diferenca na Chave de Acesso [chCTe:" + existente.GetAttribute("chave") + "][nProt:" + existente.GetAttribute("nProt") + "]";
            }
            else { cStat = "100"; xMotivo = "Autorizado o uso do CT-e"; }

            string nProt = cStat == "100" ? Program.Protocolo(cUF) : "";
            string protocolo = "<protCTe versao=\"" + A(versao) + "\" xmlns=\"" + Ns + "\"><infProt" + (nProt == "" ? "" : " Id=\"CTe" + nProt + "\"") + ">" +
                T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) + T("chCTe", chave) + T("dhRecbto", dh) +
                (nProt == "" ? "" : T("nProt", nProt) + T("digVal", Assinatura.Digest(cte))) + T("cStat", cStat) + T("xMotivo", xMotivo) + "</infProt></protCTe>";
            if (nProt != "")
                Estado.Anexa(Estado.Novo("cte", "chave", chave, "tpAmb", tpAmb, "cnpj", cnpj, "serie", serie, "nCT", nCT,
                    "nProt", nProt, "dhRecbto", dh, "situacao", "100"), protocolo);
            return protocolo;
        }

        static string RetAutorizacao(Pedido p)
        {
            XmlElement r = p.Documento.DocumentElement;
            string nRec = V(r, "nRec");
            XmlElement lote = Estado.Um("lote_cte[@nRec='" + Q(nRec) + "']");
            string cabeca = Abre("retConsReciCTe", r) + T("tpAmb", V(r, "tpAmb")) + T("verAplic", Program.VerAplic) + T("nRec", nRec);
            if (nRec.Length != 15 || lote == null)
                return cabeca + T("cStat", "106") + T("xMotivo", "Lote nao localizado") + T("cUF", nRec.Length >= 2 ? nRec.Substring(0, 2) : "") + "</retConsReciCTe>";
            return cabeca + T("cStat", "104") + T("xMotivo", "Lote processado") + T("cUF", lote.GetAttribute("cUF")) +
                string.Concat(Program.Filhos(lote).Select(e => e.OuterXml)) + "</retConsReciCTe>";
        }

        // eventoCTe: só o cancelamento (110111) de um CT-e autorizado, com o protocolo dele e a justificativa.
        static string Evento(Pedido p)
        {
            XmlElement evento = p.Documento.DocumentElement, inf = Filho(evento, "infEvento");
            string chave = V(inf, "chCTe"), tpEvento = V(inf, "tpEvento"), tpAmb = V(inf, "tpAmb");
            string nSeq = Numero(V(inf, "nSeqEvento")).ToString(), just = V(inf, "detEvento/evCancCTe/xJust");
            int assinatura = inf == null ? -1 : Assinatura.Confere(evento, inf);
            XmlElement cte = ChaveAcesso.Valida(chave) ? Estado.Um("cte[@chave='" + chave + "' and @tpAmb='" + Q(tpAmb) + "']") : null;
            double horas = cte == null ? 0 : (DateTime.Now - DateTimeOffset.Parse(cte.GetAttribute("dhRecbto")).LocalDateTime).TotalHours;

            string cStat, xMotivo;
            // Checks run in order, and the first failing one sets cStat. Every event type except
            // cancellation gets 491, whereas the real service also accepts other CT-e events.
            if (assinatura == -1 || Numero(nSeq) < 1 || chave.Length != 44 || V(inf, "dhEvento") == "" || just.Length < 15 || just.Length > 255)
            { cStat = "215"; xMotivo = "Rejeicao: Falha no schema XML"; }
            else if (assinatura != 0) { cStat = assinatura.ToString(); xMotivo = Assinatura.Motivo(assinatura); }
            else if (inf.GetAttribute("Id") != "ID" + tpEvento + chave + nSeq.PadLeft(2, '0'))
            { cStat = "572"; xMotivo = "Rejeicao: Erro Atributo ID do evento nao corresponde a concatenacao dos campos (ID + tpEvento + chCTe + nSeqEvento)"; }
            else if (tpEvento != "110111") { cStat = "491"; xMotivo = "Rejeicao: O tpEvento informado invalido"; }
            else if (!ChaveAcesso.Valida(chave)) { cStat = "236"; xMotivo = "Rejeicao: Chave de Acesso com digito verificador invalido"; }
            else if (cte == null) { cStat = "217"; xMotivo = "Rejeicao: CT-e nao consta na base de dados da SEFAZ"; }
            else if (V(inf, "CNPJ") != cte.GetAttribute("cnpj")) { cStat = "574"; xMotivo = "Rejeicao: O autor do evento diverge do emissor do CT-e"; }
            else if (cte.GetAttribute("situacao") == "101") { cStat = "218"; xMotivo = "Rejeicao: CT-e ja esta cancelado na base de dados da SEFAZ"; }
            else if (V(inf, "detEvento/evCancCTe/nProt") != cte.GetAttribute("nProt"))
            { cStat = "222"; xMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado"; }
            else if (horas > 7 * 24) { cStat = "220"; xMotivo = "Rejeicao: CT-e autorizado ha mais de 7 dias (168 horas)"; }
            else { cStat = "135"; xMotivo = "Evento registrado e vinculado a CT-e"; }

            bool registrado = cStat == "135";
            string dh = Program.Agora(), nProt = registrado ? Program.Protocolo(chave.Substring(0, 2)) : "";
            string retorno = "<retEventoCTe versao=\"" + A(evento.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\"><infEvento" +
                (registrado ? " Id=\"ID" + nProt + "\"" : "") + ">" + T("tpAmb", tpAmb) + T("verAplic", Program.VerAplic) + T("cOrgao", V(inf, "cOrgao")) +
                T("cStat", cStat) + T("xMotivo", xMotivo) + T("chCTe", chave) + T("tpEvento", tpEvento) + T("xEvento", "Cancelamento") +
                T("nSeqEvento", nSeq) + T("dhRegEvento", dh) + (registrado ? T("nProt", nProt) : "") + "</infEvento></retEventoCTe>";
            if (registrado)
            {
                Estado.Anexa(Estado.Novo("evento_cte", "chave", chave, "tpEvento", tpEvento, "nSeqEvento", nSeq, "nProt", nProt, "dhRegEvento", dh),
                    "<procEventoCTe versao=\"" + A(evento.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\">" + evento.OuterXml + retorno + "</procEventoCTe>");
                cte.SetAttribute("situacao", "101");
            }
            return retorno;
        }

        static XmlNamespaceManager NovoNsm()
        {
            XmlNamespaceManager m = new XmlNamespaceManager(new NameTable());
            m.AddNamespace("c", Ns);
            return m;
        }

        static XmlElement Filho(XmlNode no, string nome)
        {
            return no == null ? null : Program.Filhos(no).FirstOrDefault(e => e.LocalName == nome && e.NamespaceURI == Ns);
        }

        /// <summary>Texto do elemento no caminho ("ide/nCT"), ou "".</summary>
        static string V(XmlNode no, string caminho)
        {
            XmlNode x = no == null ? null : no.SelectSingleNode(string.Join("/", caminho.Split('/').Select(s => "c:" + s)), nsm);
            return x == null ? "" : x.InnerText.Trim();
        }

        static string Abre(string raiz, XmlElement pedido)
        {
            return "<" + raiz + " versao=\"" + A(pedido.GetAttribute("versao")) + "\" xmlns=\"" + Ns + "\">";
        }
    }
}
