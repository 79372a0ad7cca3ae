// Servidor substituto (ver Program.cs): família da NFS-e nacional (Sefin Nacional e ADN), REST/JSON
// nos caminhos que nota_servico_nacional usa, e a pequena tabela de CEPs que ConsultarCEP consulta.
//   POST /SefinNacional/nfse                  {"dpsXmlGZipB64"}: DPS (gzip + Base64) -> NFS-e com chave e número
//   GET  /SefinNacional/nfse/{chave}          NFS-e guardada
//   POST /SefinNacional/nfse/{chave}/eventos  {"pedidoRegistroEventoXmlGZipB64"}: cancelamento (e101101)
//   GET  /danfse/{chave}                      DANFS-e em PDF, feito da NFS-e guardada
//   GET  /ws/{cep}/json/                      endereço do CEP (tabela abaixo) ou {"erro": true}
// Confere a assinatura e a identificação da DPS, recusa DPS repetida (E0014) e evento de chave
// desconhecida; os números vêm do estado (registros nfsenac e eventonfse).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace servidor
{
    public static class NFSeNacional
    {
        const string Ns = "http://www.sped.fazenda.gov.br/nfse";

        // CEPs conhecidos: logradouro, complemento, bairro, localidade, UF, código IBGE
        static readonly Dictionary<string, string[]> ceps = new Dictionary<string, string[]>
        {
            { "01001000", new[] { "Praça da Sé", "lado ímpar", "Sé", "São Paulo", "SP", "3550308" } },
            { "80010000", new[] { "Rua XV de Novembro", "até 699/700", "Centro", "Curitiba", "PR", "4106902" } },
            { "86010000", new[] { "Avenida Paraná", "", "Centro", "Londrina", "PR", "4113700" } },
            { "20040020", new[] { "Avenida Rio Branco", "de 1 a 89 - lado ímpar", "Centro", "Rio de Janeiro", "RJ", "3304557" } },
        };

        public static void Registra()
        {
            Program.RegistraCaminho("/SefinNacional/nfse", Sefin);
            Program.RegistraCaminho("/danfse/", Danfse);
            // Only the digit at the start of the path is used for routing, so any /ws/ path
            // beginning with a digit reaches Cep.
            for (int d = 0; d <= 9; d++) Program.RegistraCaminho("/ws/" + d, Cep);
        }

        static Resposta Sefin(Pedido pedido)
        {
            string[] partes = pedido.Caminho.Trim('/').Split('/');
            if (pedido.Metodo == "POST" && partes.Length == 2) return Emite(pedido);
            if (pedido.Metodo == "GET" && partes.Length == 3) return Consulta(partes[2]);
            if (pedido.Metodo == "POST" && partes.Length == 4 && partes[3] == "eventos") return Evento(pedido, partes[2]);
            return Json(404, "{\"erro\":[" + ErroEvento("E0001", "Recurso inexistente", pedido.Metodo + " " + pedido.Caminho) + "]}");
        }

        // Recepção da DPS: confere e gera a NFS-e.
        static Resposta Emite(Pedido pedido)
        {
            XmlDocument doc;
            string motivo = Abre(pedido.Corpo, "dpsXmlGZipB64", out doc);
            if (motivo != null) return ErroDps(null, "RNG6110", "Falha no esquema XML", motivo);
            XmlElement dps = doc.DocumentElement;
            XmlElement inf = Filho(dps, "infDPS");
            if (dps.LocalName != "DPS" || dps.NamespaceURI != Ns || inf == null)
                return ErroDps(null, "RNG6110", "Falha no esquema XML", "Elemento raiz DPS/infDPS não encontrado");
            string id = inf.GetAttribute("Id");
            int assinatura = Assinatura.Confere(dps, inf);
            if (assinatura != 0)
                return ErroDps(id, assinatura < 0 ? "RNG6110" : "E" + assinatura.ToString("0000"), assinatura < 0 ? "Falha no esquema XML" : Assinatura.Motivo(assinatura), "Assinatura da DPS");

            XmlElement prest = Filho(inf, "prest");
            string cnpj = Texto(prest, "CNPJ"), cpf = Texto(prest, "CPF");
            string inscricao = cnpj != "" ? cnpj : cpf.PadLeft(14, '0');
            string tpInsc = cnpj != "" ? "2" : "1";
            string esperado = "DPS" + Texto(inf, "cLocEmi") + tpInsc + inscricao + Texto(inf, "serie").PadLeft(5, '0') + Texto(inf, "nDPS").PadLeft(15, '0');
            if (id != esperado)
                return ErroDps(id, "E0004", "Identificador da DPS difere do calculado a partir dos seus campos", "Esperado " + esperado);
            string doc_certificado = DocumentoCertificado(dps);
            if (doc_certificado.Length < 8 || inscricao.Length < 8 || doc_certificado.Substring(0, 8) != (cnpj != "" ? cnpj : cpf).Substring(0, 8))
                return ErroDps(id, "E0312", "Certificado de assinatura não pertence ao emitente da DPS", "Certificado de " + doc_certificado);
            if (Estado.Um("nfsenac[@idDps='" + id + "']") != null)
                return ErroDps(id, "E0014", "Conjunto de dados informados para a DPS já existe para uma NFS-e gerada", id);

            // Chave: município(7) ambiente gerador(1) tipo de inscrição(1) inscrição(14) número(13) AAMM(4) código(9) DV(1)
            string tpAmb = Texto(inf, "tpAmb");
            long numero = Estado.Proximo("nfse_nacional");
            string codigo = (Math.Abs(id.GetHashCode()) % 1000000000).ToString("000000000");
            string chave49 = Texto(inf, "cLocEmi") + "2" + tpInsc + inscricao + numero.ToString().PadLeft(13, '0') + DateTime.Now.ToString("yyMM") + codigo;
            string chave = chave49 + ChaveAcesso.Digito(chave49);

            // Unlike the NFS-e returned by the national system, the NFS-e built here carries no
            // Signature element. Its xLocEmi and xTribNac fields also repeat the codes instead of
            // the municipality name and the service description.
            string nfse = MontaNFSe(inf, dps, chave, numero.ToString(), tpAmb);
            XmlElement registro = Estado.Novo("nfsenac", "chave", chave, "idDps", id, "nNFSe", numero.ToString(), "tpAmb", tpAmb, "situacao", "1");
            Estado.Anexa(registro, nfse);
            return Json(201, "{\"tipoAmbiente\":" + tpAmb + ",\"versaoAplicativo\":\"" + Program.VerAplic + "\",\"dataHoraProcessamento\":\"" + Program.Agora() +
                "\",\"idDps\":\"" + id + "\",\"chaveAcesso\":\"" + chave + "\",\"nfseXmlGZipB64\":\"" + Compacta(nfse) + "\",\"alertas\":[]}");
        }

        // NFS-e: dados do processamento, valores apurados e a DPS recebida.
        static string MontaNFSe(XmlElement inf, XmlElement dps, string chave, string numero, string tpAmb)
        {
            XmlElement valores = Filho(inf, "valores");
            decimal vServ = Valor(valores, "vServ"), vDescIncond = Valor(valores, "vDescIncond"), vDescCond = Valor(valores, "vDescCond");
            decimal vDedRed = Valor(valores, "vDR");
            XmlElement tribMun = Filho(Filho(valores, "trib"), "tribMun");
            decimal pAliq = Valor(tribMun, "pAliq");
            decimal vBC = vServ - vDescIncond - vDedRed;
            decimal vISS = Math.Round(vBC * pAliq / 100, 2);
            decimal retencoes = (Texto(tribMun, "tpRetISSQN") == "2" ? vISS : 0) + Valor(valores, "vRetCP") + Valor(valores, "vRetIRRF") + Valor(valores, "vRetCSLL");
            XmlElement piscofins = (XmlElement)valores.GetElementsByTagName("piscofins", Ns).Item(0);
            if (piscofins != null && Texto(piscofins, "tpRetPisCofins") == "1") retencoes += Valor(piscofins, "vPis") + Valor(piscofins, "vCofins");
            decimal vLiq = vServ - vDescIncond - vDescCond - retencoes;
            XmlElement prest = Filho(inf, "prest");
            return "<NFSe xmlns=\"" + Ns + "\" versao=\"1.00\"><infNFSe Id=\"NFS" + chave + "\">" +
                Program.T("xLocEmi", Texto(inf, "cLocEmi")) + Program.T("xLocPrestacao", Texto(Filho(Filho(inf, "serv"), "locPrest"), "cLocPrestacao")) +
                Program.T("nNFSe", numero) + Program.T("cLocIncid", Texto(Filho(Filho(inf, "serv"), "locPrest"), "cLocPrestacao")) +
                Program.T("xTribNac", Texto(Filho(Filho(inf, "serv"), "cServ"), "cTribNac")) + Program.T("verAplic", Program.VerAplic) +
                Program.T("ambGer", "2") + Program.T("tpEmis", "1") + Program.T("procEmi", "1") + Program.T("cStat", "100") +
                Program.T("dhProc", Program.Agora()) + Program.T("nDFSe", numero) +
                "<emit>" + (Texto(prest, "CNPJ") != "" ? Program.T("CNPJ", Texto(prest, "CNPJ")) : Program.T("CPF", Texto(prest, "CPF"))) + Program.T("IM", Texto(prest, "IM")) +
                Program.T("xNome", Texto(prest, "xNome")) + "<enderNac>" + Program.T("xLgr", Texto(prest, "xLgr")) + Program.T("nro", Texto(prest, "nro")) +
                Program.T("xCpl", Texto(prest, "xCpl")) + Program.T("xBairro", Texto(prest, "xBairro")) + Program.T("cMun", Texto(prest, "cMun")) +
                Program.T("CEP", Texto(prest, "CEP")) + "</enderNac></emit>" +
                "<valores>" + Program.T("vBC", F(vBC)) + Program.T("pAliqAplic", F(pAliq)) + Program.T("vISSQN", F(vISS)) +
                Program.T("vTotalRet", F(retencoes)) + Program.T("vLiq", F(vLiq)) + "</valores>" +
                dps.OuterXml + "</infNFSe></NFSe>";
        }

        static Resposta Consulta(string chave)
        {
            XmlElement registro = Estado.Um("nfsenac[@chave='" + chave + "']");
            if (registro == null) return Json(404, "{\"erro\":[" + ErroEvento("E2220", "NFS-e não encontrada", chave) + "]}");
            return Json(200, "{\"tipoAmbiente\":" + registro.GetAttribute("tpAmb") + ",\"versaoAplicativo\":\"" + Program.VerAplic + "\",\"dataHoraProcessamento\":\"" +
                Program.Agora() + "\",\"chaveAcesso\":\"" + chave + "\",\"nfseXmlGZipB64\":\"" + Compacta(Program.Filhos(registro).First().OuterXml) + "\"}");
        }

        // Pedido de registro de evento: só o cancelamento (e101101) da NFS-e guardada.
        static Resposta Evento(Pedido pedido, string chave)
        {
            XmlDocument doc;
            string motivo = Abre(pedido.Corpo, "pedidoRegistroEventoXmlGZipB64", out doc);
            if (motivo != null) return ErroEventos(400, "RNG6110", "Falha no esquema XML", motivo);
            XmlElement ped = doc.DocumentElement;
            XmlElement inf = Filho(ped, "infPedReg");
            if (ped.LocalName != "pedRegEvento" || inf == null) return ErroEventos(400, "RNG6110", "Falha no esquema XML", "pedRegEvento/infPedReg não encontrado");
            int assinatura = Assinatura.Confere(ped, inf);
            if (assinatura != 0) return ErroEventos(400, "E" + Math.Max(assinatura, 0).ToString("0000"), Assinatura.Motivo(assinatura), "Assinatura do pedido de evento");
            if (Texto(inf, "chNFSe") != chave) return ErroEventos(400, "E1801", "Chave de acesso do evento difere da chave do recurso", Texto(inf, "chNFSe"));
            XmlElement registro = Estado.Um("nfsenac[@chave='" + chave + "']");
            if (registro == null) return ErroEventos(404, "E1802", "NFS-e inexistente para a chave de acesso informada", chave);
            XmlElement canc = Filho(inf, "e101101");
            // The national system also registers other event types on an NFS-e. This stub refuses
            // every event except cancellation with E1803.
            if (canc == null) return ErroEventos(400, "E1803", "Tipo de evento não atendido", "Somente e101101 (cancelamento)");
            if (registro.GetAttribute("situacao") == "cancelada") return ErroEventos(400, "E1840", "NFS-e já cancelada", chave);
            if (Texto(canc, "xMotivo").Length < 15) return ErroEventos(400, "RNG6110", "Falha no esquema XML", "xMotivo com menos de 15 caracteres");
            string autor = Texto(inf, "CNPJAutor") + Texto(inf, "CPFAutor");
            if (chave.Substring(9, 14) != autor.PadLeft(14, '0'))
                return ErroEventos(400, "E1805", "Autor do evento não é o emitente da NFS-e", autor);

            long n = Estado.Proximo("evento_nfse");
            string evento = "<evento xmlns=\"" + Ns + "\" versao=\"1.00\"><infEvento Id=\"EVT" + chave + "101101" + n.ToString("000") + "\">" +
                Program.T("verAplic", Program.VerAplic) + Program.T("ambGer", "2") + Program.T("nSeqEvento", "1") + Program.T("dhProc", Program.Agora()) +
                Program.T("nDFe", n.ToString()) + ped.OuterXml + "</infEvento></evento>";
            registro.SetAttribute("situacao", "cancelada");
            Estado.Anexa(Estado.Novo("eventonfse", "chave", chave, "tpEvento", "101101", "cMotivo", Texto(canc, "cMotivo")), evento);
            return Json(201, "{\"tipoAmbiente\":" + registro.GetAttribute("tpAmb") + ",\"versaoAplicativo\":\"" + Program.VerAplic + "\",\"dataHoraProcessamento\":\"" +
                Program.Agora() + "\",\"eventoXmlGZipB64\":\"" + Compacta(evento) + "\"}");
        }

        // DANFS-e: PDF de uma página com os dados da NFS-e guardada.
        static Resposta Danfse(Pedido pedido)
        {
            string chave = pedido.Caminho.TrimEnd('/').Split('/').Last();
            XmlElement registro = Estado.Um("nfsenac[@chave='" + chave + "']");
            if (registro == null) return Json(404, "{\"erro\":[" + ErroEvento("E2220", "NFS-e não encontrada", chave) + "]}");
            XmlElement inf = (XmlElement)registro.GetElementsByTagName("infNFSe", Ns).Item(0);
            XmlElement dps = (XmlElement)registro.GetElementsByTagName("infDPS", Ns).Item(0);
            XmlElement toma = Filho(dps, "toma"), valores = Filho(inf, "valores");
            // The DANFS-e is a plain page of text lines. It lacks the layout and QR code of the
            // national DANFS-e.
            List<string> linhas = new List<string>
            {
                "DANFS-e - Documento Auxiliar da NFS-e" + (registro.GetAttribute("tpAmb") == "1" ? "" : " (homologacao: sem valor fiscal)"),
                "Chave de acesso: " + chave,
                "Numero da NFS-e: " + Texto(inf, "nNFSe") + "   DPS: " + Texto(dps, "serie") + "/" + Texto(dps, "nDPS"),
                "Emissao: " + Texto(dps, "dhEmi") + "   Competencia: " + Texto(dps, "dCompet"),
                "Prestador: " + Texto(Filho(inf, "emit"), "CNPJ") + Texto(Filho(inf, "emit"), "CPF") + "   IM " + Texto(Filho(inf, "emit"), "IM"),
                "Tomador: " + Texto(toma, "CNPJ") + Texto(toma, "CPF") + Texto(toma, "NIF") + " " + Texto(toma, "xNome"),
                "Servico: " + Texto(Filho(Filho(dps, "serv"), "cServ"), "cTribNac") + " - " + Texto(Filho(Filho(dps, "serv"), "cServ"), "xDescServ"),
                "Valor do servico: " + Texto((XmlElement)dps.GetElementsByTagName("vServPrest", Ns).Item(0), "vServ"),
                "Base de calculo: " + Texto(valores, "vBC") + "   Aliquota: " + Texto(valores, "pAliqAplic") + "   ISSQN: " + Texto(valores, "vISSQN"),
                "Retencoes: " + Texto(valores, "vTotalRet") + "   Valor liquido: " + Texto(valores, "vLiq"),
                "Situacao: " + (registro.GetAttribute("situacao") == "cancelada" ? "CANCELADA" : "NORMAL"),
            };
            Resposta r = new Resposta();
            r.TipoConteudo = "application/pdf";
            r.Corpo = Pdf(linhas);
            return r;
        }

        static Resposta Cep(Pedido pedido)
        {
            string cep = new string(pedido.Caminho.Where(char.IsDigit).ToArray());
            string[] e;
            // Only the four CEPs in the table are found. Any other CEP, even a real one, gives
            // HTTP 200 with {"erro": true}, where ViaCEP answers with its address. The CEP is
            // built from whatever digits the path holds, so a value that is not eight digits also
            // gets 200 here, while ViaCEP answers HTTP 400.
            if (!ceps.TryGetValue(cep, out e)) return Json(200, "{\"erro\": true}");
            // The answer lacks fields that ViaCEP also sends, such as ddd, gia and siafi.
            return Json(200, "{\"cep\":\"" + cep.Substring(0, 5) + "-" + cep.Substring(5) + "\",\"logradouro\":\"" + e[0] + "\",\"complemento\":\"" + e[1] +
                "\",\"bairro\":\"" + e[2] + "\",\"localidade\":\"" + e[3] + "\",\"uf\":\"" + e[4] + "\",\"ibge\":\"" + e[5] + "\"}");
        }

        // Lê o campo JSON com o XML em gzip + Base64; devolve o motivo da falha ou null.
        static string Abre(string corpo, string campo, out XmlDocument doc)
        {
            doc = null;
            Match m = Regex.Match(corpo ?? "", "\"" + campo + "\"\\s*:\\s*\"([A-Za-z0-9+/=]*)\"");
            if (!m.Success) return "Campo " + campo + " não informado";
            try
            {
                using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(m.Groups[1].Value)), CompressionMode.Decompress))
                using (StreamReader leitor = new StreamReader(gz, Encoding.UTF8))
                {
                    doc = new XmlDocument();
                    doc.PreserveWhitespace = true;
                    doc.LoadXml(leitor.ReadToEnd());
                }
                return null;
            }
            catch (Exception ex) { return "Conteúdo de " + campo + " inválido: " + ex.Message; }
        }

        // CNPJ/CPF do certificado que assinou (o que vem depois de ':' no CN do titular).
        static string DocumentoCertificado(XmlElement assinado)
        {
            XmlNode x = assinado.GetElementsByTagName("X509Certificate", SignedXml.XmlDsigNamespaceUrl).Item(0);
            if (x == null) return "";
            string titular = new X509Certificate2(Convert.FromBase64String(x.InnerText)).Subject;
            Match m = Regex.Match(titular, ":(\\d{11,14})");
            return m.Success ? m.Groups[1].Value : "";
        }

        static string Compacta(string xml)
        {
            MemoryStream ms = new MemoryStream();
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true))
            {
                byte[] b = Encoding.UTF8.GetBytes(xml);
                gz.Write(b, 0, b.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }

        static Resposta ErroDps(string id, string codigo, string descricao, string complemento)
        {
            return Json(400, "{\"tipoAmbiente\":2,\"versaoAplicativo\":\"" + Program.VerAplic + "\",\"dataHoraProcessamento\":\"" + Program.Agora() + "\"" +
                (id == null ? "" : ",\"idDPS\":\"" + id + "\"") + ",\"erros\":[{\"Codigo\":\"" + codigo + "\",\"Descricao\":\"" + Js(descricao) +
                "\",\"Complemento\":\"" + Js(complemento) + "\"}]}");
        }

        static Resposta ErroEventos(int status, string codigo, string descricao, string complemento)
        {
            return Json(status, "{\"erro\":[" + ErroEvento(codigo, descricao, complemento) + "]}");
        }

        static string ErroEvento(string codigo, string descricao, string complemento)
        {
            return "{\"codigo\":\"" + codigo + "\",\"descricao\":\"" + Js(descricao) + "\",\"complemento\":\"" + Js(complemento) + "\"}";
        }

        static Resposta Json(int status, string corpo)
        {
            Resposta r = new Resposta();
            r.Status = status;
            r.Corpo = corpo;
            return r;
        }

        static string Js(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "").Replace("\n", " ");
        }

        static XmlElement Filho(XmlElement pai, string nome)
        {
            return pai == null ? null : Program.Filhos(pai).FirstOrDefault(e => e.LocalName == nome);
        }

        // Texto do primeiro descendente com o nome (ou "").
        static string Texto(XmlElement pai, string nome)
        {
            XmlNode n = pai == null ? null : pai.GetElementsByTagName(nome, Ns).Item(0);
            return n == null ? "" : n.InnerText.Trim();
        }

        static decimal Valor(XmlElement pai, string nome)
        {
            decimal v;
            return decimal.TryParse(Texto(pai, nome), NumberStyles.Number, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        static string F(decimal v)
        {
            return v.ToString("0.00", CultureInfo.InvariantCulture);
        }

        // PDF 1.4 mínimo, só ASCII (acentos em octal da WinAnsiEncoding), uma linha de texto por item.
        static string Pdf(List<string> linhas)
        {
            StringBuilder conteudo = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (string l in linhas)
            {
                StringBuilder s = new StringBuilder();
                foreach (char c in l)
                {
                    if (c == '(' || c == ')' || c == '\\') s.Append('\\').Append(c);
                    else if (c < 128) s.Append(c);
                    else if (c < 256) s.Append('\\').Append(Convert.ToString(c, 8).PadLeft(3, '0'));
                    else s.Append('?');
                }
                conteudo.Append("(").Append(s).Append(") Tj T*\n");
            }
            conteudo.Append("ET");
            string[] objetos =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + conteudo.Length + " >>\nstream\n" + conteudo + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> posicoes = new List<int>();
            for (int i = 0; i < objetos.Length; i++)
            {
                posicoes.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objetos.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int p in posicoes) pdf.Append(p.ToString("0000000000")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objetos.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return pdf.ToString();
        }
    }
}
