/*
 * Two paths share this class. MontaXML and ValidaEsquema build and check XML from the screen.
 * EnviaCTe, ConsultaProtocolo and CancelaCTe work on the record already stored as nota (uso 37)
 * joined to nota_calculos (tipo 33). conhecimento_gerando must be set before those three are
 * called, because every read and update is keyed on it. EnviaCTe signs and sends, then passes the
 * receipt to ConsultaProtocolo; cancellation needs the protocol that ConsultaProtocolo saved.
 * Every SEFAZ request goes through Servico, which wraps the SOAP envelope, attaches the
 * certificate, stores the raw reply and unwraps the returned document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Npgsql;
using nota;

namespace Mestre.classes.cte
{
    /// <summary>
    /// CT-e Simplificado (modelo 57, tpCTe 5 e 6, leiaute 4.00) da tela Cp_06_00: monta o XML CTeSimp da
    /// tela e a chave de acesso, assina com o certificado da empresa (nota_eletronica), envia o lote
    /// (recibo em nota.recibo_nfe e lote_nfe), consulta o recibo e grava o protocolo, registra o evento
    /// de cancelamento e consulta o status do serviço. Os serviços são os do autorizador da UF do
    /// emitente (SOAP 1.2), chamados pelo endereço substituto (redireciona). Os arquivos ficam em
    /// CTe\envio (o CT-e com o protocolo, &lt;chave&gt;_cte.xml) e CTe\retorno.
    /// </summary>
    public class cte_simplificado
    {
        /// <summary>
        /// Number of the CT-e in nota. It keys CTeGravado and Atualiza and is also sent as the lot
        /// id.
        /// </summary>
        public int conhecimento_gerando;
        /// <summary>
        /// Set by MontaXML to the 43 computed digits plus the check digit.
        /// </summary>
        public string chave_acesso = "";

        Cp_06_00 tela;
        comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Used both as the XElement namespace and as literal text in the envelopes and the schema
        /// set.
        /// </summary>
        const string ns = "http://www.portalfiscal.inf.br/cte";
        static readonly XNamespace nsCTe = ns;
        static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// State code and abbreviation pairs. CodigoEstado searches them by abbreviation.
        /// </summary>
        static readonly string[,] estados = {
            {"11","RO"},{"12","AC"},{"13","AM"},{"14","RR"},{"15","PA"},{"16","AP"},{"17","TO"},{"21","MA"},{"22","PI"},{"23","CE"},
            {"24","RN"},{"25","PB"},{"26","PE"},{"27","AL"},{"28","SE"},{"29","BA"},{"31","MG"},{"32","ES"},{"33","RJ"},{"35","SP"},
            {"41","PR"},{"42","SC"},{"43","RS"},{"50","MS"},{"51","MT"},{"52","GO"},{"53","DF"}};

        public cte_simplificado(Cp_06_00 tela)
        {
            this.tela = tela;
        }

        int Empresa { get { return tela.Empresa; } }
        /// <summary>
        /// 1 when the production option is checked, otherwise 2.
        /// </summary>
        int Ambiente { get { return tela.rbProducao.Checked ? 1 : 2; } }
        string UF { get { return tela.drEmitente["estado"].ToString().Trim(); } }

        /// <summary>
        /// Linear search by abbreviation. An abbreviation that is not listed gives an empty string.
        /// </summary>
        static string CodigoEstado(string uf)
        {
            for (int i = 0; i < estados.GetLength(0); i++)
                if (estados[i, 1] == uf) return estados[i, 0];
            return "";
        }

        //endereço do serviço: SP tem autorizador próprio; as demais UFs aqui usam a SVRS
        static string Url(string uf, int ambiente, string servico)
        {
            if (uf == "SP")
                return (ambiente == 1 ? "https://nfe.fazenda.sp.gov.br" : "https://homologacao.nfe.fazenda.sp.gov.br") + "/CTeWS/WS/" + servico + ".asmx";
            return (ambiente == 1 ? "https://cte.svrs.rs.gov.br" : "https://cte-homologacao.svrs.rs.gov.br") + "/ws/" + servico + "/" + servico + ".asmx";
        }

        /// <summary>
        /// Creates the folder if it is missing (CreateDirectory does nothing when it exists) and
        /// returns its path.
        /// </summary>
        static string Pasta(string sub)
        {
            string p = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CTe", sub);
            Directory.CreateDirectory(p);
            return p;
        }

        #region Montagem do XML
        static string Numeros(object texto) { return padrao.utilitarios.RetornaNumeros(Convert.ToString(texto)); }

        /// <summary>
        /// Doubles pass straight through. Text is parsed with pt-BR rules, so "1.234,56" gives
        /// 1234.56; empty or unparseable text gives 0.
        /// </summary>
        static double Valor(object texto)
        {
            double v;
            if (texto is double) return (double)texto;
            return double.TryParse(Convert.ToString(texto), NumberStyles.Any, ptBR, out v) ? v : 0;
        }

        /// <summary>
        /// Always writes a point decimal with fixed places. Dec("1.234,5", 2) gives "1234.50".
        /// </summary>
        static string Dec(object texto, int casas) { return Valor(texto).ToString("F" + casas, CultureInfo.InvariantCulture); }
        /// <summary>
        /// Keeps the text before the first space or hyphen: "57 - Normal" gives "57". When the
        /// separator is at position 0 or absent, the whole trimmed text is kept.
        /// </summary>
        static string Codigo(string texto) { texto = (texto ?? "").Trim(); int i = texto.IndexOfAny(new[] { ' ', '-' }); return i > 0 ? texto.Substring(0, i) : texto; }
        /// <summary>
        /// Trims and then cuts to tamanho characters, so values longer than the field are
        /// truncated, not rejected.
        /// </summary>
        static string Texto(object texto, int tamanho)
        {
            string t = padrao.utilitarios.RemoverCaracteresEspeciais(Convert.ToString(texto)).Trim();
            return t.Length > tamanho ? t.Substring(0, tamanho) : t;
        }

        /// <summary>
        /// XElement skips null content, which is how Opc and the "? ... : null" branches leave
        /// optional tags out.
        /// </summary>
        static XElement E(string nome, params object[] conteudo) { return new XElement(nsCTe + nome, conteudo); }
        static XElement Opc(string nome, string valor) { return string.IsNullOrEmpty(valor) ? null : E(nome, valor); }
        /// <summary>
        /// 11 digits become CPF; any other length becomes CNPJ.
        /// </summary>
        static XElement Doc(object cpf_cnpj) { string n = Numeros(cpf_cnpj); return E(n.Length == 11 ? "CPF" : "CNPJ", n); }
        //linhas atuais da tabela com o filtro (DataTable.Select deixa de fora as excluídas)
        static DataRow[] Linhas(DataTable dt, string filtro) { return dt.Columns.Count == 0 ? new DataRow[0] : dt.Select(filtro); }

        /// <summary>
        /// Modulo 11 check digit. Weights 2 to 9 are applied from the rightmost digit and cycle
        /// back to 2; a remainder of 0 or 1 gives 0, otherwise 11 minus the remainder. For "123":
        /// 3×2+2×3+1×4=16, 16%11=5, so the digit is 6.
        /// </summary>
        static string DigitoChave(string chave)
        {
            int soma = 0, peso = 2;
            for (int i = chave.Length - 1; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return (resto < 2 ? 0 : 11 - resto).ToString();
        }

        /// <summary>
        /// Address group built from a row with the standard address columns. xCpl and CEP are left
        /// out when empty.
        /// </summary>
        static XElement Endereco(string nome, DataRow dr)
        {
            return E(nome, E("xLgr", Texto(dr["endereco"], 255)), E("nro", Texto(dr["numero_imovel"], 60)), Opc("xCpl", Texto(dr["complemento"], 60)),
                E("xBairro", Texto(dr["bairro"], 60)), E("cMun", Numeros(dr["codigo_municipio"])), E("xMun", Texto(dr["cidade"], 60)),
                Opc("CEP", Numeros(dr["cep"])), E("UF", dr["estado"].ToString().Trim()));
        }

        /// <summary>
        /// O CTeSimp da tela, sem assinatura. O número é o do CT-e gravado ou o próximo da sequência
        /// (parâmetro 110); a chave vai para chave_acesso.
        /// </summary>
        public string MontaXML()
        {
            DataRow emit = tela.drEmitente;
            if (emit == null) throw new Exception("Endereço da empresa não cadastrado!");
            // Once the screen's dtCTe has a row, that stored number is reused, so rebuilding keeps
            // the same number and key.
            int numero = tela.dtCTe.Rows.Count > 0 ? Convert.ToInt32(tela.dtCTe.Rows[0]["nota"]) : new sql_padrao1().NumeroMaximo(110);
            string cUF = CodigoEstado(UF), cnpj = Numeros(emit["cgc_cic"]).PadLeft(14, '0'), serie = Numeros(tela.txtSerie.Text);
            string tpEmis = Codigo(tela.cbTipoEmissao.Text), tpCTe = Codigo(tela.cbTipoCTE.Text);
            DateTimeOffset emissao = new DateTimeOffset(tela.dtEmissao.Value);
            // A random 8-digit value XORed with the number, padded and then cut to exactly 8
            // characters.
            string cCT = (new Random().Next(10000000, 99999999) ^ numero).ToString().PadLeft(8, '0').Substring(0, 8);
            // 2 (state) + 4 (yyMM) + 14 (CNPJ) + 2 (model) + 3 (series) + 9 (number) + 1 (tpEmis)
            // + 8 (cCT) = 43 digits. Series "1" becomes "001" and number 123 becomes "000000123";
            // an empty series counts as 0.
            string chave43 = cUF + emissao.ToString("yyMM") + cnpj + "57" + (serie == "" ? "0" : serie).PadLeft(3, '0') + numero.ToString().PadLeft(9, '0') + tpEmis + cCT;
            chave_acesso = chave43 + DigitoChave(chave43);

            // tpImp is 2 only for orientation index 1. dhCont and xJust appear only when tpEmis is
            // not "1".
            XElement ide = E("ide", E("cUF", cUF), E("cCT", cCT), E("CFOP", Numeros(tela.txtCFOP.Text)), E("natOp", Texto(tela.txtNatOp.Text, 60)),
                E("mod", "57"), E("serie", Convert.ToInt32(serie == "" ? "0" : serie).ToString()), E("nCT", numero.ToString()),
                E("dhEmi", emissao.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture)), E("tpImp", tela.cbOrientacao.SelectedIndex == 1 ? "2" : "1"),
                E("tpEmis", tpEmis), E("cDV", chave_acesso.Substring(43)), E("tpAmb", Ambiente.ToString()), E("tpCTe", tpCTe), E("procEmi", "0"),
                E("verProc", "1.0"), E("cMunEnv", tela.codigo_municipio_envio), E("xMunEnv", Texto(tela.cidade_emissao, 60)),
                E("UFEnv", tela.cbUFEnvioCTe.Text.Trim()), E("modal", Codigo(tela.cbTipoTransp.Text)), E("tpServ", Codigo(tela.cbTipoServico.Text)),
                E("UFIni", tela.cbUFInicio.Text.Trim()), E("UFFim", tela.cbUFFim.Text.Trim()), E("retira", Codigo(tela.cbRetira.Text)),
                tpEmis == "1" ? null : E("dhCont", DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture)),
                tpEmis == "1" ? null : E("xJust", Texto(tela.txtJustificativaContingencia.Text, 256)));

            XElement compl = E("compl", Opc("xCaracAd", Texto(tela.txtCaracteristicaTransp.Text, 15)), Opc("xCaracSer", Texto(tela.txtCaracteristicaServ.Text, 30)),
                Opc("xObs", Texto(tela.txtObs.Text, 2000)));

            string ie = Numeros(emit["inscricao_estadual"]);
            // An empty IE is sent as "ISENTO". CRT is 1 for a SIMPLES tax situation, otherwise 3.
            XElement emitente = E("emit", E("CNPJ", cnpj), E("IE", ie == "" ? "ISENTO" : ie), E("xNome", Texto(emit["nome"], 60)),
                E("enderEmit", E("xLgr", Texto(emit["endereco"], 255)), E("nro", Texto(emit["numero_imovel"], 60)), E("xBairro", Texto(emit["bairro"], 60)),
                    E("cMun", Numeros(emit["codigo_municipio"])), E("xMun", Texto(emit["cidade"], 60)), Opc("CEP", Numeros(emit["cep"])), E("UF", UF),
                    Opc("fone", Numeros(emit["fone"]))),
                E("CRT", tela.cbCodSitTrib.Text.StartsWith("SIMPLES") ? "1" : "3"));

            // Uses the screen's tomador row, or else loads it by the record id kept in
            // txtCNPJTomador.Tag, using 0 when the tag is null. When no row is found, an error is
            // thrown.
            DataRow drToma = tela.drTomador ?? new sql_padrao1().CarregaDiversos(" AND d.record_id = @tomador", new List<string> { "1" },
                new NpgsqlParameter("tomador", Convert.ToInt32(tela.txtCNPJTomador.Tag ?? 0))).Rows.Cast<DataRow>().FirstOrDefault();
            if (drToma == null) throw new Exception("Informe o tomador do serviço!");
            string ieToma = Numeros(drToma["inscricao_estadual"]);
            // The inner toma value is the combo's index. indIEToma is 9 without an IE and 1 with
            // one.
            XElement toma = E("toma", E("toma", tela.cbTomador.SelectedIndex.ToString()), E("indIEToma", ieToma == "" ? "9" : "1"), Doc(drToma["cgc_cic"]),
                Opc("IE", ieToma), E("xNome", Texto(drToma["nome"], 60)), Opc("fone", Numeros(drToma["fone"])), Endereco("enderToma", drToma),
                Opc("email", Convert.ToString(drToma["email"]).Trim()));

            // cUnid takes the first two characters of the unit code. An empty unit label is sent
            // as "PESO". vCargaAverb is included only when positive.
            XElement carga = E("infCarga", E("vCarga", Dec(tela.txtValCarga.Text, 2)), E("proPred", Texto(tela.txtProdutoPred.Text, 60)),
                Opc("xOutCat", Texto(tela.txtOutrasCaracteristicas.Text, 30)),
                Linhas(tela.dtQtdCarga, "").Select(q => E("infQ", E("cUnid", Codigo(q["cod_unid_medido"].ToString()).Substring(0, 2)),
                    E("tpMed", Texto(q["unid_medida"].ToString() == "" ? "PESO" : q["unid_medida"], 40)), E("qCarga", Dec(q["qtd_carga"], 4)))),
                Valor(tela.txtvCargaAverb.Text) > 0 ? E("vCargaAverb", Dec(tela.txtvCargaAverb.Text, 2)) : null);

            // Each delivery row becomes one det. Its child tables are linked by item_entrega =
            // id_entrega, its notes also by id_nota, and seals by sequencial_uc or sequencial_ut.
            List<XElement> entregas = new List<XElement>();
            foreach (DataRow d in Linhas(tela.dtEntregas, ""))
            {
                string filtro = "item_entrega = " + d["id_entrega"];
                XElement det = new XElement(nsCTe + "det", new XAttribute("nItem", d["nItem"]), E("cMunIni", d["cMunIni"]), E("xMunIni", Texto(d["xMunIni"], 60)),
                    E("cMunFim", d["cMunFim"]), E("xMunFim", Texto(d["xMunFim"], 60)), E("vPrest", Dec(d["vPrest"], 2)), E("vRec", Dec(d["vRec"], 2)),
                    Linhas(tela.dtComponentesPrest, filtro).Select(c => E("Comp", E("xNome", Texto(c["xNome"], 15)), E("vComp", Dec(c["vComp"], 2)))));
                foreach (DataRow n in Linhas(tela.dtNotas, filtro))
                {
                    string daNota = filtro + " AND id_nota = " + n["id_nota"];
                    det.Add(E("infNFe", E("chNFe", n["chave_acesso"].ToString().Trim()), Opc("PIN", n["PIN"].ToString().Trim()),
                        n["dPrev"] == DBNull.Value ? null : E("dPrev", Convert.ToDateTime(n["dPrev"]).ToString("yyyy-MM-dd")),
                        Linhas(tela.dtUnidCarga, daNota).Select(u => E("infUnidCarga", E("tpUnidCarga", Codigo(u["tpUnidCarga"].ToString())),
                            E("idUnidCarga", u["idUnidCarga"].ToString().Trim()),
                            Linhas(tela.dtnLacre, filtro + " AND sequencial_uc = " + u["sequencial"]).Select(l => E("lacUnidCarga", E("nLacre", l["nLacre"].ToString().Trim()))),
                            E("qtdRat", Dec(u["qtdRat"], 2)))),
                        Linhas(tela.dtinfUnidTransp, daNota).Select(u => E("infUnidTransp", E("tpUnidTransp", Codigo(u["tpUnidTransp"].ToString())),
                            E("idUnidTransp", u["idUnidTransp"].ToString().Trim()),
                            Linhas(tela.dtlacUnidTransp, filtro + " AND sequencial_ut = " + u["sequencial"]).Select(l => E("lacUnidTransp", E("nLacre", l["nLacre"].ToString().Trim())))))));
                }
                // Partial notes are matched only by sequencial_nfe_ant and not by the delivery
                // filter.
                foreach (DataRow a in Linhas(tela.dtEmiDocAnt, filtro))
                    det.Add(E("infDocAnt", E("chCTe", a["chCTe"].ToString().Trim()), E("tpPrest", Codigo(a["tpPrest"].ToString())),
                        Linhas(tela.dtNotaParcial, "sequencial_nfe_ant = " + a["sequencial"]).Select(p => E("infNFeTranspParcial", E("chNFe", p["chNFe"].ToString().Trim())))));
                entregas.Add(det);
            }

            XElement modal;
            // Combo index 1 is air and 2 is waterway; any other index falls to road.
            switch (tela.cbTipoTransp.SelectedIndex)
            {
                case 1:
                    modal = E("aereo", Opc("nMinu", Numeros(tela.txtMinutaAereo.Text)), E("dPrevAereo", tela.dtPrevEntregaAereo.Value.ToString("yyyy-MM-dd")),
                        E("natCarga", Opc("xDime", Texto(tela.txtDimensaoAereo.Text, 14))), E("tarifa", E("CL", tela.cbClasseAereo.Text.Substring(0, 1)),
                        E("vTar", Dec(tela.txtValTarifaAereo.Text, 2))));
                    break;
                case 2:
                    modal = E("aquav", E("vPrest", Dec(tela.txtValorPrestacaoAqua.Text, 2)), E("vAFRMM", Dec(tela.txtAdicionalFrete.Text, 2)),
                        E("xNavio", Texto(tela.txtIdNavio.Text, 60)), Opc("nCtrl", Texto(tela.txtNroControleAqua.Text, 10)));
                    break;
                default:
                    modal = E("rodo", E("RNTRC", Numeros(tela.txtRNTRC.Text)));
                    break;
            }

            // vTotTrib repeats the ICMS value only when it is positive. The ICMSUFFim group is
            // included only when its checkbox is ticked.
            XElement imp = E("imp", E("ICMS", Icms()), Valor(tela.txtValICMS.Text) > 0 ? E("vTotTrib", Dec(tela.txtValICMS.Text, 2)) : null,
                tela.ckPrestServTransp.Checked ? E("ICMSUFFim", E("vBCUFFim", Dec(tela.txtBCIcmsUfFim.Text, 2)), E("pFCPUFFim", Dec(tela.txtICMSCombPobreza.Text, 2)),
                    E("pICMSUFFim", Dec(tela.txtAliqIntUFFim.Text, 2)), E("pICMSInter", Dec(tela.txtAliqInterUF.Text, 2)),
                    E("vFCPUFFim", Dec(tela.txtValICMSCombPobreza.Text, 2)), E("vICMSUFFim", Dec(tela.txtValICMSPartFim.Text, 2)),
                    E("vICMSUFIni", Dec(tela.txtValIcmsPartInicio.Text, 2))) : null);

            // The child order follows the schema sequence, so reordering these arguments changes
            // the document. An empty compl is dropped, infCteSub is added only for tpCTe "6", and
            // autXML is added for each row with a non-empty CNPJ.
            XElement infCte = new XElement(nsCTe + "infCte", new XAttribute("versao", "4.00"), new XAttribute("Id", "CTe" + chave_acesso),
                ide, compl.HasElements ? compl : null, emitente, toma, carga, entregas, new XElement(nsCTe + "infModal", new XAttribute("versaoModal", "4.00"), modal),
                tpCTe == "6" ? E("infCteSub", E("chCte", Numeros(tela.txtChaveAcessoSubstituicao.Text))) : null, imp,
                E("total", E("vTPrest", Dec(tela.txtTotalPrestServico.Text, 2)), E("vTRec", Dec(tela.txtValReceber.Text, 2))),
                Linhas(tela.dtCNPJAut, "").Where(c => Numeros(c["cnpj"]) != "").Select(c => E("autXML", Doc(c["cnpj"]))));

            // The QR code is the state's base address from Cp_06_00.QrCodeEstado plus the key and
            // the environment.
            XElement cte = new XElement(nsCTe + "CTeSimp", infCte,
                E("infCTeSupl", E("qrCodCTe", Cp_06_00.QrCodeEstado(UF, Ambiente.ToString()) + "?chCTe=" + chave_acesso + "&tpAmb=" + Ambiente)));
            // Serialized without indentation or line breaks. This text is what later gets stored
            // and signed.
            return cte.ToString(SaveOptions.DisableFormatting);
        }

        //grupo do ICMS pela situação tributária escolhida
        XElement Icms()
        {
            // A text starting with "SIMPLES" wins first. Otherwise the first two characters pick
            // the group, and unknown codes become ICMS45 carrying that code. CST 60 sends the same
            // fields under the ST-retained tags. CST 90 text containing "UF DE ORIGEM" selects
            // ICMSOutraUF. pRedBC and vCred are sent only when positive.
            string cst = tela.cbCodSitTrib.Text;
            string vBC = Dec(tela.txtBase.Text, 2), pICMS = Dec(tela.txtAliqICMS.Text, 2), vICMS = Dec(tela.txtValICMS.Text, 2);
            string pRed = Dec(tela.txtPercRedBase.Text, 2), vCred = Valor(tela.txtValCred.Text) > 0 ? Dec(tela.txtValCred.Text, 2) : null;
            if (cst.StartsWith("SIMPLES")) return E("ICMSSN", E("CST", "90"), E("indSN", "1"));
            switch (cst.Substring(0, 2))
            {
                case "00": return E("ICMS00", E("CST", "00"), E("vBC", vBC), E("pICMS", pICMS), E("vICMS", vICMS));
                case "20": return E("ICMS20", E("CST", "20"), E("pRedBC", pRed), E("vBC", vBC), E("pICMS", pICMS), E("vICMS", vICMS));
                case "60": return E("ICMS60", E("CST", "60"), E("vBCSTRet", vBC), E("vICMSSTRet", vICMS), E("pICMSSTRet", pICMS), Opc("vCred", vCred));
                case "90":
                    if (cst.Contains("UF DE ORIGEM"))
                        return E("ICMSOutraUF", E("CST", "90"), Valor(pRed) > 0 ? E("pRedBCOutraUF", pRed) : null, E("vBCOutraUF", vBC),
                            E("pICMSOutraUF", pICMS), E("vICMSOutraUF", vICMS));
                    return E("ICMS90", E("CST", "90"), Valor(pRed) > 0 ? E("pRedBC", pRed) : null, E("vBC", vBC), E("pICMS", pICMS), E("vICMS", vICMS), Opc("vCred", vCred));
                default: return E("ICMS45", E("CST", cst.Substring(0, 2)));
            }
        }

        /// <summary>Erros do XML contra o esquema do CT-e Simplificado, quando o pacote de esquemas foi baixado.</summary>
        public List<string> ValidaEsquema(string xml)
        {
            // An empty result means either no errors or no schema file on disk.
            List<string> erros = new List<string>();
            string esquema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CTe", "schemas_cte400", "cteSimp_v4.00.xsd");
            if (!File.Exists(esquema)) return erros;
            XmlReaderSettings conf = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            conf.Schemas.Add(ns, esquema);
            // Collects every validation message instead of stopping at the first one.
            conf.ValidationEventHandler += (s, e) => erros.Add(e.Message);
            using (XmlReader leitor = XmlReader.Create(new StringReader(xml), conf))
                while (leitor.Read()) { }
            return erros;
        }
        #endregion

        #region Comunicação com o SEFAZ
        //envelope SOAP 1.2 com o documento em cteDadosMsg; devolve o documento da resposta (de cteResultMsg)
        XmlDocument Servico(string servico, string dados)
        {
            // cteDadosMsg gets the namespace ns + "/wsdl/" + service name.
            string wsdl = ns + "/wsdl/" + servico;
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">" +
                "<soap12:Body><cteDadosMsg xmlns=\"" + wsdl + "\">" + dados + "</cteDadosMsg></soap12:Body></soap12:Envelope>";
            // The state endpoint is passed through redireciona.Endereco before the request is
            // created.
            HttpWebRequest pedido = (HttpWebRequest)WebRequest.Create(redireciona.Endereco(Url(UF, Ambiente, servico)));
            pedido.Method = "POST";
            pedido.ContentType = "application/soap+xml; charset=utf-8";
            pedido.Timeout = 60000;
            nota_eletronica certificado = Certificado();
            // When no certificate is found, the request still goes out, just without a client
            // certificate.
            if (certificado.oCertificado != null) pedido.ClientCertificates.Add(certificado.oCertificado);
            byte[] corpo = Encoding.UTF8.GetBytes(envelope);
            using (Stream s = pedido.GetRequestStream())
                s.Write(corpo, 0, corpo.Length);
            string resposta;
            try
            {
                using (WebResponse r = pedido.GetResponse())
                using (StreamReader leitor = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
                    resposta = leitor.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (StreamReader leitor = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    resposta = leitor.ReadToEnd();
            }
            // The raw reply is saved with a millisecond timestamp before parsing, so even
            // unreadable replies remain on disk.
            File.WriteAllText(Path.Combine(Pasta("retorno"), servico + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml"), resposta);
            XmlDocument env = new XmlDocument();
            env.LoadXml(resposta);
            // Elements are found by local name under Body. The first element there is the result
            // wrapper or a Fault, and its first child is the document returned.
            XmlElement body = env.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(n => n.LocalName == "Body");
            XmlElement resultado = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            XmlElement documento = resultado?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (resultado == null || resultado.LocalName == "Fault" || documento == null)
                throw new Exception("Falha na comunicação com o SEFAZ: " + (resultado?.InnerText ?? resposta));
            XmlDocument retorno = new XmlDocument();
            retorno.LoadXml(documento.OuterXml);
            return retorno;
        }

        /// <summary>
        /// Returns the first descendant with that local name in document order, at any depth and in
        /// any namespace; missing gives "". Callers pass a narrower node, such as protCTe, when an
        /// outer element has the same name.
        /// </summary>
        static string Campo(XmlNode no, string nome)
        {
            XmlNode n = no.SelectSingleNode(".//*[local-name()='" + nome + "']");
            return n == null ? "" : n.InnerText;
        }

        //o certificado da empresa (configuração certificado_nfe) pelo transporte da NF-e
        nota_eletronica Certificado()
        {
            // oCertificado can stay null. Callers check it.
            nota_eletronica nfe = new nota_eletronica();
            nfe.pega_certificado();
            return nfe;
        }

        //assina o elemento (infCte ou infEvento) do arquivo; devolve o XML assinado, sem declaração
        string Assina(string arquivo, string elemento)
        {
            // Works on a file because Assinar takes a path. Throws when there is no certificate or
            // when vResultado is nonzero.
            nota_eletronica nfe = Certificado();
            if (nfe.oCertificado == null)
                throw new Exception("Certificado digital não encontrado: " + Mestre.Properties.Settings.Default.certificado_nfe);
            nfe.Assinar(arquivo, elemento, nfe.oCertificado);
            if (nfe.vResultado != 0)
                throw new Exception(nfe.vResultadoString);
            string xml = nfe.vXMLStringAssinado;
            // The XML declaration is removed so the signed text can be embedded inside enviCTe or
            // used directly as the message body.
            return xml.StartsWith("<?xml") ? xml.Substring(xml.IndexOf("?>") + 2) : xml;
        }

        DataRow CTeGravado()
        {
            // The XML lives in nota_calculos.descricao under the same company and number. When no
            // row matches, an error is thrown.
            DataTable dt = ConsultaSQL.RetornaDataSet("SELECT n.record_id, n.nfe_chave_acesso, n.protocolo_nfe, n.recibo_nfe, n.lote_nfe, nc.descricao " +
                " FROM nota n JOIN nota_calculos nc ON nc.empresa_id = n.empresa_id AND nc.numero = n.nota AND nc.tipo_nota = 33 " +
                " WHERE n.empresa_id = @empresa AND n.uso = 37 AND n.nota = @nota",
                new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("nota", conhecimento_gerando)).Tables[0];
            if (dt.Rows.Count == 0) throw new Exception("CT-e " + conhecimento_gerando + " não encontrado!");
            return dt.Rows[0];
        }

        void Atualiza(string sql, params NpgsqlParameter[] parametros)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            cmd.Parameters.AddRange(parametros);
            cmd.Parameters.AddWithValue("empresa", Empresa);
            cmd.Parameters.AddWithValue("nota", conhecimento_gerando);
            ConsultaSQL.RetornaUpdate(new List<NpgsqlCommand> { cmd });
        }

        /// <summary>
        /// Assina o CT-e gravado (conhecimento_gerando) e o envia num lote; o recibo fica no CT-e e
        /// ConsultaProtocolo busca o resultado. Recusado o lote, o motivo fica em motivo_erro_retorno_nfe.
        /// </summary>
        public bool EnviaCTe()
        {
            try
            {
                DataRow cte = CTeGravado();
                string chave = cte["nfe_chave_acesso"].ToString();
                string arquivo = Path.Combine(Pasta("envio"), chave + "_cte.xml");
                // The stored XML is written to disk first because Assina reads from a file.
                File.WriteAllText(arquivo, cte["descricao"].ToString());
                string assinado = Assina(arquivo, "infCte");
                // The CT-e number doubles as the lot id.
                int lote = conhecimento_gerando;
                XmlDocument ret = Servico("CTeRecepcaoV4", "<enviCTe versao=\"4.00\" xmlns=\"" + ns + "\"><idLote>" + lote + "</idLote>" + assinado + "</enviCTe>");
                string cStat = Campo(ret, "cStat"), xMotivo = Campo(ret, "xMotivo");
                // Only 103 means the lot was accepted. Any other status saves the reason and stops
                // before the receipt is stored.
                if (cStat != "103")
                {
                    Atualiza("UPDATE nota SET motivo_erro_retorno_nfe = @motivo WHERE empresa_id = @empresa AND uso = 37 AND nota = @nota",
                        new NpgsqlParameter("motivo", cStat + " - " + xMotivo));
                    MessageBox.Show("CT-e não enviado: " + cStat + " - " + xMotivo, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                string recibo = Campo(ret, "nRec");
                Atualiza("UPDATE nota SET recibo_nfe = @recibo, lote_nfe = @lote, motivo_erro_retorno_nfe = '' WHERE empresa_id = @empresa AND uso = 37 AND nota = @nota",
                    new NpgsqlParameter("recibo", recibo), new NpgsqlParameter("lote", lote));
                // The stored XML is replaced by the signed one, which ConsultaProtocolo later
                // wraps with the protocol.
                Atualiza("UPDATE nota_calculos SET descricao = @xml WHERE empresa_id = @empresa AND tipo_nota = 33 AND numero = @nota",
                    new NpgsqlParameter("xml", assinado));
                // Consults right away. When the lot is still processing, this returns false while
                // the stored receipt remains for a later query.
                return ConsultaProtocolo(recibo, lote);
            }
            catch (Exception ex)
            {
                new sql_padrao1().relata_erros("Cp_06_00", ex.Message, "EnviaCTe()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Resultado do lote pelo recibo. Autorizado (100): protocolo no CT-e, cteSimpProc gravado e em
        /// CTe\envio, situação enviada. Recusado: o motivo no CT-e.
        /// Lote ainda em processamento: nada muda e o recibo fica para outra consulta.
        /// </summary>
        public bool ConsultaProtocolo(string recibo, int lote)
        {
            try
            {
                XmlDocument ret = Servico("CTeRetRecepcaoV4", "<consReciCTe versao=\"4.00\" xmlns=\"" + ns + "\"><tpAmb>" + Ambiente + "</tpAmb><nRec>" + recibo + "</nRec></consReciCTe>");
                // Without protCTe only the lot status is shown, and nothing is written.
                XmlElement prot = ret.GetElementsByTagName("protCTe", ns).OfType<XmlElement>().FirstOrDefault();
                if (prot == null)
                {
                    MessageBox.Show("Lote " + lote + ": " + Campo(ret, "cStat") + " - " + Campo(ret, "xMotivo"), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                string cStat = Campo(prot, "cStat"), xMotivo = Campo(prot, "xMotivo"), nProt = Campo(prot, "nProt");
                // Only 100 authorizes. Any other protocol status is saved as the error reason.
                if (cStat != "100")
                {
                    Atualiza("UPDATE nota SET motivo_erro_retorno_nfe = @motivo WHERE empresa_id = @empresa AND uso = 37 AND nota = @nota",
                        new NpgsqlParameter("motivo", cStat + " - " + xMotivo));
                    MessageBox.Show("CT-e rejeitado: " + cStat + " - " + xMotivo, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Reloaded so descricao is the signed XML saved by EnviaCTe.
                DataRow cte = CTeGravado();
                // Signed CT-e plus protocol. It overwrites the _cte.xml file written at sending.
                string proc = "<cteSimpProc versao=\"4.00\" xmlns=\"" + ns + "\">" + cte["descricao"] + prot.OuterXml + "</cteSimpProc>";
                string arquivo = Path.Combine(Pasta("envio"), cte["nfe_chave_acesso"] + "_cte.xml");
                File.WriteAllText(arquivo, proc);
                Atualiza("UPDATE nota SET protocolo_nfe = @protocolo, motivo_erro_retorno_nfe = '' WHERE empresa_id = @empresa AND uso = 37 AND nota = @nota",
                    new NpgsqlParameter("protocolo", nProt));
                // descricao becomes the processed XML and percentual becomes the Enviada
                // situation.
                Atualiza("UPDATE nota_calculos SET descricao = @xml, percentual = @situacao WHERE empresa_id = @empresa AND tipo_nota = 33 AND numero = @nota",
                    new NpgsqlParameter("xml", proc), new NpgsqlParameter("situacao", (int)Cp_06_00.Situacao_nfe.Enviada));
                MessageBox.Show("CT-e autorizado! Protocolo: " + nProt, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                new sql_padrao1().relata_erros("Cp_06_00", ex.Message, "ConsultaProtocolo()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Evento de cancelamento (110111) do CT-e autorizado; true quando registrado (135 ou 155).</summary>
        public bool CancelaCTe(string justificativa)
        {
            try
            {
                DataRow cte = CTeGravado();
                string chave = cte["nfe_chave_acesso"].ToString();
                // "ID" + event type + 44-digit key + two-digit sequence 01, 54 characters in all.
                string id = "ID110111" + chave + "01";
                // cOrgao is the key's first two digits, the emitter's state code.
                XElement evento = new XElement(nsCTe + "eventoCTe", new XAttribute("versao", "4.00"),
                    new XElement(nsCTe + "infEvento", new XAttribute("Id", id), E("cOrgao", chave.Substring(0, 2)), E("tpAmb", Ambiente.ToString()),
                        E("CNPJ", Numeros(tela.drEmitente["cgc_cic"]).PadLeft(14, '0')), E("chCTe", chave),
                        E("dhEvento", DateTimeOffset.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture)), E("tpEvento", "110111"),
                        E("nSeqEvento", "1"), new XElement(nsCTe + "detEvento", new XAttribute("versaoEvento", "4.00"),
                            E("evCancCTe", E("descEvento", "Cancelamento"), E("nProt", cte["protocolo_nfe"].ToString()), E("xJust", Texto(justificativa, 255))))));
                string arquivo = Path.Combine(Pasta("envio"), chave + "_ped-can.xml");
                // Saved to disk because Assina signs from a file.
                File.WriteAllText(arquivo, evento.ToString(SaveOptions.DisableFormatting));
                XmlDocument ret = Servico("CTeRecepcaoEventoV4", Assina(arquivo, "infEvento"));
                string cStat = Campo(ret, "cStat"), xMotivo = Campo(ret, "xMotivo");
                // Only 135 and 155 count as registered. On success the full reply is saved as
                // _can.xml; no database column changes here.
                if (cStat != "135" && cStat != "155")
                {
                    MessageBox.Show("Cancelamento não homologado: " + cStat + " - " + xMotivo, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                File.WriteAllText(Path.Combine(Pasta("envio"), chave + "_can.xml"), ret.OuterXml);
                return true;
            }
            catch (Exception ex)
            {
                new sql_padrao1().relata_erros("Cp_06_00", ex.Message, "CancelaCTe()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Situação do serviço do autorizador ("107 - Servico em Operacao").</summary>
        public string StatusServico()
        {
            try
            {
                // Errors come back as the returned text instead of an exception, so callers always
                // get one string to show.
                XmlDocument ret = Servico("CTeStatusServicoV4", "<consStatServCTe versao=\"4.00\" xmlns=\"" + ns + "\"><tpAmb>" + Ambiente + "</tpAmb><xServ>STATUS</xServ></consStatServCTe>");
                return Campo(ret, "cStat") + " - " + Campo(ret, "xMotivo");
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion
    }
}
