/*
 * Builds, signs, transmits and records electronic cargo manifests (MDF-e, layout 3.00) for the
 * Md_01_00 screen, reading every value from its controls and DataTables through the md property.
 * CriaXML first collects all input errors into the screen's error table. When none remain, it
 * composes the 44-digit access key and the XML with LINQ to XML, then writes it under the mdfe
 * folder and into MeuXML. EnviaMDFeSefaz takes that XML, or the one stored with the manifest,
 * signs infMDFe, posts the batch and polls for the receipt through Servico, which wraps every call
 * in a SOAP 1.2 envelope; closing and cancelling events follow the same sign-and-post path in
 * Evento. Each outcome updates the manifest's nota_calculos row through AtualizaManifesto, and
 * MontaDanfe feeds the same screen data to the Md_01_20 report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Npgsql;
using nota;

namespace Mestre.classes
{
    /// <summary>
    /// MDF-e 3.00 da tela Md_01_00 (Md_01_00.md_01_00): monta o XML a partir da tela, assina com o
    /// certificado da empresa (nota_eletronica), envia o lote e busca o recibo, consulta a situação e o
    /// status do serviço, registra os eventos de encerramento e cancelamento e monta o DAMDFE. Os
    /// serviços são os do SEFAZ (SOAP 1.2), chamados pelo endereço substituto (redireciona).
    /// </summary>
    public class mdfe
    {
        /// <summary>
        /// Set only after CriaXML succeeds; MontaDanfe prefers it over the key shown on the screen,
        /// so a fresh object falls back to the screen field.
        /// </summary>
        public string chave_acesso = "";
        /// <summary>
        /// Path of the last XML written by CriaXML, either in envio\ or in envio\temp\.
        /// </summary>
        public string path_arq = "";
        string uf_emitente = "";

        /// <summary>
        /// Default namespace for every element built by E, and also the base of the SOAP header and
        /// body namespaces (ns + "/wsdl/" + service).
        /// </summary>
        const string ns = "http://www.portalfiscal.inf.br/mdfe";
        static readonly XNamespace nsMDFe = ns;
        /// <summary>
        /// Values typed on the screen use Brazilian formatting, so parsing goes through this
        /// culture while output goes through the invariant one.
        /// </summary>
        static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        //endereços dos serviços do MDF-e (ambiente autorizador único), homologação e produção
        const string urlHomologacao = "https://mdfe-homologacao.svrs.rs.gov.br/ws/";
        const string urlProducao = "https://mdfe.svrs.rs.gov.br/ws/";
        const string urlQRCode = "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode";

        /// <summary>
        /// Two-column table of two-digit state code and state abbreviation, searched linearly in
        /// both directions by BuscaSiglaEstado and CodigoEstado.
        /// </summary>
        static readonly string[,] estados = {
            {"11","RO"},{"12","AC"},{"13","AM"},{"14","RR"},{"15","PA"},{"16","AP"},{"17","TO"},{"21","MA"},{"22","PI"},{"23","CE"},
            {"24","RN"},{"25","PB"},{"26","PE"},{"27","AL"},{"28","SE"},{"29","BA"},{"31","MG"},{"32","ES"},{"33","RJ"},{"35","SP"},
            {"41","PR"},{"42","SC"},{"43","RS"},{"50","MS"},{"51","MT"},{"52","GO"},{"53","DF"}};

        public mdfe()
        {
        }

        public mdfe(string uf)
        {
            uf_emitente = uf ?? "";
        }

        /// <summary>
        /// Every member reads and writes the screen through this static instance; only Ambiente and
        /// the certificate check in Servico tolerate it being null.
        /// </summary>
        Md_01_00 md { get { return Md_01_00.md_01_00; } }

        //pastas de trabalho como a tela as monta (mdfe\envio\, mdfe\retorno\ ...)
        static string Pasta(string sub)
        {
            // Creates the folder on every call (no effect if it already exists), so callers can
            // write straight into it; Pasta("envio\\temp") yields <base>\mdfe\envio\temp\.
            string p = AppDomain.CurrentDomain.BaseDirectory.ToString() + "mdfe\\" + sub + "\\";
            Directory.CreateDirectory(p);
            return p;
        }

        public string BuscaSiglaEstado(string cUF)
        {
            // An unknown code returns an empty string, not an exception.
            for (int i = 0; i < estados.GetLength(0); i++)
                if (estados[i, 0] == cUF) return estados[i, 1];
            return "";
        }

        string CodigoEstado(string uf)
        {
            // Reverse lookup; CriaXML treats the empty result for an unknown abbreviation as a
            // missing IBGE code error.
            for (int i = 0; i < estados.GetLength(0); i++)
                if (estados[i, 1] == uf) return estados[i, 0];
            return "";
        }

        #region Montagem do XML
        static string Numeros(object texto) { return padrao.utilitarios.RetornaNumeros(Convert.ToString(texto)); }

        static double Valor(object texto)
        {
            double v;
            // Parses with pt-BR rules and any number style, so "1.234,56" gives 1234.56; empty,
            // null or unparsable text gives 0 instead of throwing.
            return double.TryParse(Convert.ToString(texto), NumberStyles.Any, ptBR, out v) ? v : 0;
        }

        /// <summary>
        /// Formats with a dot decimal and a fixed number of places: Dec("1.234,5", 2) gives
        /// "1234.50".
        /// </summary>
        static string Dec(object texto, int casas) { return Valor(texto).ToString("F" + casas, CultureInfo.InvariantCulture); }
        /// <summary>
        /// Math.Round uses banker's rounding by default, so "2,5" becomes "2" and "3,5" becomes
        /// "4".
        /// </summary>
        static string Inteiro(object texto) { return Math.Round(Valor(texto)).ToString(CultureInfo.InvariantCulture); }
        static string Texto(object texto, int tamanho)
        {
            // Accents and special characters are stripped before trimming, then the text is cut to
            // the field's maximum length.
            string t = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(Convert.ToString(texto))).Trim();
            return t.Length > tamanho ? t.Substring(0, tamanho) : t;
        }

        //elemento opcional: nenhum quando o valor é vazio
        static XElement Opc(string nome, string valor) { return string.IsNullOrEmpty(valor) ? null : new XElement(nsMDFe + nome, valor); }
        /// <summary>
        /// Null entries in the content array are skipped by XElement, which is how Opc, Doc and the
        /// conditional expressions drop optional elements.
        /// </summary>
        static XElement E(string nome, params object[] conteudo) { return new XElement(nsMDFe + nome, conteudo); }
        /// <summary>
        /// Chooses the tag by digit count: 11 digits become CPF, any other non-empty count becomes
        /// CNPJ; no digits gives null, so the element is left out.
        /// </summary>
        static XElement Doc(string cpf_cnpj) { string n = Numeros(cpf_cnpj); return string.IsNullOrEmpty(n) ? null : E(n.Length == 11 ? "CPF" : "CNPJ", n); }
        /// <summary>
        /// Reading fields of a Deleted row throws, so every table the XML or report iterates goes
        /// through this filter.
        /// </summary>
        static IEnumerable<DataRow> Linhas(DataTable dt) { return dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached); }
        /// <summary>
        /// Quantities that are zero or unparsable are omitted instead of written as 0.
        /// </summary>
        static XElement Qtd(string nome, string texto) { return Valor(texto) > 0 ? E(nome, Inteiro(texto)) : null; }
        /// <summary>
        /// Takes the leading code of a combo text; a text such as "12 - X" with tamanho 2 gives
        /// "12", and shorter text is returned trimmed but whole.
        /// </summary>
        static string Codigo(string texto, int tamanho) { texto = (texto ?? "").Trim(); return texto.Length >= tamanho ? texto.Substring(0, tamanho) : texto; }

        /// <summary>
        /// Modulo 11 check digit with weights 2 to 9 cycling from the rightmost digit. For "12":
        /// 2*2 + 1*3 = 7, remainder 7, digit 11 - 7 = 4; remainders 0 or 1 give 0. Assumes the text
        /// holds only digits.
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
        /// Owner block shared by the traction vehicle and trailers; an empty state registration is
        /// written as "ISENTO".
        /// </summary>
        static XElement Proprietario(object cpf_cnpj, object rntrc, object nome, object ie, object uf, string tpProp)
        {
            string i = Numeros(ie);
            return E("prop", Doc(Convert.ToString(cpf_cnpj)), E("RNTRC", Numeros(rntrc)), E("xNome", Texto(nome, 60)),
                E("IE", string.IsNullOrEmpty(i) ? "ISENTO" : i), E("UF", Convert.ToString(uf)), E("tpProp", Codigo(tpProp, 1)));
        }

        //erro de montagem na lista da tela; a montagem roda a cada validação, o mesmo erro entra uma vez
        void Erro(string descricao, object controle, object tab, object tab2, object tab3)
        {
            // Quotes are doubled because the description is embedded in a DataTable filter
            // expression; without this a message containing an apostrophe would make Select throw.
            if (md.dtErrosXML.Select("descricao = '" + descricao.Replace("'", "''") + "'").Length == 0)
                md.InserirErro(descricao, controle, tab, tab2, tab3);
        }

        /// <summary>
        /// Monta o XML do MDF-e (sem assinatura) com os dados da tela. Erros de montagem vão para a lista
        /// de erros da tela; sem erros, grava o arquivo (em envio\ quando cria_arquivo, senão em
        /// envio\temp\), guarda o texto em MeuXML e devolve o caminho.
        /// </summary>
        public string CriaXML(bool cria_arquivo)
        {
            Md_01_00 tela = md;
            try
            {
                // No emitter row means nothing else can be built, so this is the only check that
                // returns immediately.
                if (tela.drEmitente == null || tela.drEmitente.Length == 0)
                {
                    Erro("Emitente sem cadastro de endereço!", tela.Controls.Find("pnEmitente", true).FirstOrDefault(), tela.tabMDFe, null, null);
                    return "";
                }
                DataRow emit = tela.drEmitente[0];
                Control pnEmitente = tela.Controls.Find("pnEmitente", true).FirstOrDefault();
                string cnpj = Numeros(emit["cgc_cic"]);
                string cUF = CodigoEstado(emit["estado"].ToString().Trim());
                // The checks below only collect errors without returning, so the user sees every
                // problem at once; the count test further down stops the build.
                if (cnpj.Length != 14) Erro("CNPJ do emitente inválido!", pnEmitente, tela.tabMDFe, null, null);
                if (cUF == "" || Numeros(emit["codigo_municipio"]).Length != 7) Erro("Cidade ou UF do emitente sem código do IBGE!", pnEmitente, tela.tabMDFe, null, null);
                if (Numeros(emit["inscricao_estadual"]) == "") Erro("Inscrição estadual do emitente não informada!", pnEmitente, tela.tabMDFe, null, null);

                // Vehicle checks apply only to modal 1; the other modals are checked only by the
                // schema, when it is present.
                bool rodoviario = tela.modal_id == 1;
                if (rodoviario)
                {
                    if (!tela.EPlacaValida(tela.txtPlacaRodo.Text.Trim()))
                        Erro("Placa do veículo de tração inválida! Informe 3 letras e 4 números.", tela.txtPlacaRodo, tela.tabMDFe, null, null);
                    foreach (DataRow r in Linhas(tela.dtReboque))
                        if (!tela.EPlacaValida(r["placa"].ToString().Trim()))
                            Erro("Placa do veículo reboque inválida: " + r["placa"], tela.gridReboques, tela.tabMDFe, null, null);
                    if (!tela.ckProp.Checked && tela.drProprietarioVeicPrincipal == null)
                        Erro("Informe o proprietário do veículo de tração!", tela.btnLocalizaProprietario, tela.tabMDFe, null, null);
                    if (Valor(tela.txtTaraRodo.Text) <= 0)
                        Erro("Informe a tara do veículo de tração!", tela.txtTaraRodo, tela.tabMDFe, null, null);
                }
                if (Valor(tela.txtTotalValMerc.Text) <= 0)
                    Erro("Informe o valor total da carga!", tela.txtTotalValMerc, tela.tabMDFe, null, null);
                if (Valor(tela.txtPesoBruto.Text) <= 0)
                    Erro("Informe o peso bruto total da carga!", tela.txtPesoBruto, tela.tabMDFe, null, null);
                if (tela.dtErrosXML.Rows.Count > 0)
                    return "";

                //número do manifesto novo: o seguinte ao do parâmetro 1 (gravado ao salvar)
                if (tela.numero_mdfe == 0)
                    tela.numero_mdfe = tela.sqlPadrao.PegaNumeroMaximo(1);
                tela.txtNMDFe.Text = tela.numero_mdfe.ToString();

                // Homologação on the screen gives tpAmb 2, otherwise 1; the same value goes into
                // the QR code URL.
                string tpAmb = tela.rbHomo.Checked ? "2" : "1";
                string tpEmis = Codigo(tela.cbTipoEmissao.Text, 1);
                // Series is normalised through int, so "001" becomes "1" in the serie element and
                // is padded back to "001" inside the key; no digits gives "0".
                string serie = Numeros(tela.txtSerie.Text) == "" ? "0" : Convert.ToInt32(Numeros(tela.txtSerie.Text)).ToString();
                // The numeric code is left-padded to 8 digits, the width it takes in the key.
                string cMDF = Numeros(tela.codigo_numerico).PadLeft(8, '0');
                // Key layout: state (2) + yyMM (4) + CNPJ (14) + "58" (2) + series (3) + number
                // (9) + emission type (1) + numeric code (8) = 43 digits, and the check digit
                // appended next makes 44. Evento later relies on this layout when it reads the
                // CNPJ at position 6.
                string chave = cUF + tela.dtEmissao.Value.ToString("yyMM") + cnpj + "58" + serie.PadLeft(3, '0') +
                    tela.numero_mdfe.ToString().PadLeft(9, '0') + tpEmis + cMDF;
                string cDV = DigitoChave(chave);
                chave += cDV;

                List<DataRow> carrega = Linhas(tela.dtLocCarr).ToList(), descarga = Linhas(tela.dtLocDesc).ToList();
                // tpTransp is omitted when its code is "0". UFIni and UFFim come from the first
                // loading and unloading rows and are empty when those grids are empty.
                XElement ide = E("ide", E("cUF", cUF), E("tpAmb", tpAmb), E("tpEmit", Codigo(tela.cbTipoEmitente.Text, 1)),
                    Codigo(tela.cbTipoTransportador.Text, 1) == "0" ? null : Opc("tpTransp", Codigo(tela.cbTipoTransportador.Text, 1)),
                    E("mod", "58"), E("serie", serie), E("nMDF", tela.numero_mdfe), E("cMDF", cMDF), E("cDV", cDV), E("modal", tela.modal_id),
                    E("dhEmi", tela.dtEmissao.Value.ToString("yyyy-MM-ddTHH:mm:sszzz")), E("tpEmis", tpEmis), E("procEmi", "0"), E("verProc", "nota 3.00"),
                    E("UFIni", carrega.Count > 0 ? carrega[0]["uf"] : ""), E("UFFim", descarga.Count > 0 ? descarga[0]["uf"] : ""),
                    carrega.Select(r => E("infMunCarrega", E("cMunCarrega", r["codigo_municipio"]), E("xMunCarrega", Texto(r["cidade"], 60)))),
                    Linhas(tela.dtUFPercurso).Select(r => E("infPercurso", E("UFPer", r["uf"]))),
                    E("dhIniViagem", tela.dtIniViagem.Value.ToString("yyyy-MM-ddTHH:mm:sszzz")));

                // Complement and postal code are optional and disappear when empty; the other
                // address fields are always written, even if blank.
                XElement emitente = E("emit", E("CNPJ", cnpj), E("IE", Numeros(emit["inscricao_estadual"])), E("xNome", Texto(emit["nome"], 60)),
                    E("enderEmit", E("xLgr", Texto(emit["endereco"], 60)), E("nro", Texto(emit["numero_imovel"], 60)), Opc("xCpl", Texto(emit["complemento"], 60)),
                        E("xBairro", Texto(emit["bairro"], 60)), E("cMun", Numeros(emit["codigo_municipio"])), E("xMun", Texto(emit["cidade"], 60)),
                        Opc("CEP", Numeros(emit["cep"])), E("UF", emit["estado"].ToString().Trim())));

                // Children are added in the sequence the layout defines; Valida reports any
                // deviation when the schema files exist. infAdic appears only if at least one of
                // the two text boxes has content.
                XElement infMDFe = E("infMDFe", new XAttribute("versao", "3.00"), new XAttribute("Id", "MDFe" + chave), ide, emitente,
                    E("infModal", new XAttribute("versaoModal", "3.00"), Modal(tela)), InfDoc(tela, descarga), Seguros(tela), ProdutoPredominante(tela),
                    E("tot", Qtd("qCTe", tela.txtTotalCTEMani.Text), Qtd("qNFe", tela.txtTotalNFeMani.Text), Qtd("qMDFe", tela.txtTotalMDFe.Text),
                        E("vCarga", Dec(tela.txtTotalValMerc.Text, 2)), E("cUnid", Codigo(tela.cbUnidPesoBruto.Text, 2)), E("qCarga", Dec(tela.txtPesoBruto.Text, 4))),
                    Linhas(tela.dtLacres).Select(r => E("lacres", E("nLacre", r["nLacre"].ToString().Trim()))),
                    tela.txtDadosAdicionais.Text.Trim() != "" || tela.txtDadosContribuinte.Text.Trim() != ""
                        ? E("infAdic", Opc("infAdFisco", Texto(tela.txtDadosAdicionais.Text, 2000)), Opc("infCpl", Texto(tela.txtDadosContribuinte.Text, 5000))) : null);

                // The QR code URL carries the same key and tpAmb as the document.
                XDocument xml = new XDocument(new XDeclaration("1.0", "utf-8", null), E("MDFe", infMDFe,
                    E("infMDFeSupl", E("qrCodMDFe", urlQRCode + "?chMDFe=" + chave + "&tpAmb=" + tpAmb))));

                // Schema errors go into the same error table, so the file is written only when
                // both the screen checks and the schema pass.
                Valida(tela, xml);
                if (tela.dtErrosXML.Rows.Count > 0)
                    return "";

                chave_acesso = chave;
                tela.chave_mdfe = chave;
                tela.txtChaveMDFE.Text = chave;
                // XDocument.ToString omits the declaration, so it is prepended. DisableFormatting
                // writes no indentation whitespace, so the text signed later is exactly what was
                // built here.
                tela.MeuXML = xml.Declaration + xml.ToString(SaveOptions.DisableFormatting);
                // When cria_arquivo is false the file goes to envio\temp\, so a validation pass
                // does not overwrite the file in envio\.
                path_arq = Pasta(cria_arquivo ? "envio" : "envio\\temp") + chave + "-mdfe.xml";
                // UTF-8 without a byte order mark; the same encoding is used for every file this
                // class writes.
                File.WriteAllText(path_arq, tela.MeuXML, new UTF8Encoding(false));
                return path_arq;
            }
            catch (Exception ex)
            {
                // Any failure is logged and also reported through the error list, and the method
                // returns an empty path as it does for validation errors.
                tela.sqlPadrao.relata_erros(tela.Name, ex.Message, "mdfe.CriaXML()", ex.StackTrace);
                Erro("Erro ao montar o XML do MDF-e: " + ex.Message, null, null, null, null);
                return "";
            }
        }

        //esquema do leiaute, quando os arquivos de esquema foram baixados para mdfe\schemas_mdfe300
        void Valida(Md_01_00 tela, XDocument xml)
        {
            // Validation is skipped silently when the schema file is absent, so a build without
            // schema files relies only on the screen checks.
            string esquema = AppDomain.CurrentDomain.BaseDirectory.ToString() + "mdfe\\schemas_mdfe300\\mdfe_v3.00.xsd";
            if (!File.Exists(esquema))
                return;
            XmlSchemaSet esquemas = new XmlSchemaSet();
            esquemas.Add(ns, esquema);
            // Each schema message becomes a screen error pointing at the XML tab; Erro drops
            // repeats when validation runs again.
            xml.Validate(esquemas, (s, e) => Erro(e.Message, tela.wbXML, tela.tabXML, null, null));
        }

        XElement Modal(Md_01_00 tela)
        {
            // Modals 2, 3 and 4 return their own element; every other value falls through to the
            // road (rodo) block below.
            switch (tela.modal_id)
            {
                case 2:
                    return E("aereo", E("nac", tela.txtNacionalidade.Text.Trim()), E("matr", tela.txtMatricula.Text.Trim()), E("nVoo", tela.txtNroVoo.Text.Trim()),
                        E("cAerEmb", tela.txtAerodromoEmb.Text.Trim()), E("cAerDes", tela.txtAerodromoDest.Text.Trim()), E("dVoo", tela.dtDataVoo.Value.ToString("yyyy-MM-dd")));
                case 3:
                    return E("aquav", E("irin", tela.txtIrinNavio.Text.Trim()), E("tpEmb", tela.txtCodTipoEmb.Text.Trim()), E("cEmbar", tela.txtEmbarcacaoNavio.Text.Trim()),
                        E("xEmbar", Texto(tela.txtNomeEmbarcacao.Text, 60)), E("nViag", tela.txtViagemNavio.Text.Trim()),
                        E("cPrtEmb", tela.txtCodPortoEmbarque.Text.Trim()), E("cPrtDest", tela.txtCodPortoDestino.Text.Trim()));
                case 4:
                    return E("ferrov", E("trem", E("xPref", tela.txtPrefixoTrem.Text.Trim()), E("dhTrem", tela.dtDataLibTrem.Value.ToString("yyyy-MM-ddTHH:mm:sszzz")),
                            E("xOri", tela.txtOrigemTrem.Text.Trim()), E("xDest", tela.txtDestinoTrem.Text.Trim()), E("qVag", Inteiro(tela.txtQtdVagoes.Text))),
                        Linhas(tela.dtVagoes).Select(r => E("vag", E("pesoBC", Dec(r["pesoBC"], 3)), E("pesoR", Dec(r["pesoR"], 3)), Opc("tpVag", r["tpVag"].ToString().Trim()),
                            E("serie", r["serie"]), E("nVag", r["nVag"]), Opc("nSeq", r["nSeq"].ToString().Trim()), E("TU", Dec(r["TU"], 3)))));
            }
            // RNTRC may be null through Opc, so infANTT is written later only if at least one
            // child is non-null.
            List<XElement> antt = new List<XElement>();
            antt.Add(Opc("RNTRC", Numeros(tela.txtRNTCRodo.Text)));
            antt.AddRange(Linhas(tela.dtCiot).Select(r => E("infCIOT", E("CIOT", r["CIOT"].ToString().Trim()), Doc(r["CNPJ"].ToString()))));
            List<DataRow> vales = Linhas(tela.dtPedagio).ToList();
            // valePed is written only when there are toll rows; the payer tag is CPFPg for 11
            // digits and CNPJPg otherwise, and is omitted when there are no digits.
            if (vales.Count > 0)
                antt.Add(E("valePed", vales.Select(r => E("disp", E("CNPJForn", Numeros(r["CNPJForn"])),
                    Numeros(r["CNPJPg"]) == "" ? null : E(Numeros(r["CNPJPg"]).Length == 11 ? "CPFPg" : "CNPJPg", Numeros(r["CNPJPg"])),
                    E("nCompra", r["nCompra"].ToString().Trim()), E("vValePed", Dec(r["vValePed"], 2))))));
            antt.AddRange(Linhas(tela.dtContratante).Select(r => E("infContratante", Doc(r["CNPJ"].ToString()))));
            // Each payment row collects its components, installments and bank data from the child
            // tables whose id_reg equals the row's id_reg.
            foreach (DataRow pag in Linhas(tela.dtiInfPag))
            {
                string id = pag["id_reg"].ToString();
                // Anything whose indPag text starts with "1" is treated as a term payment; only
                // then are installments written.
                bool prazo = pag["indPag"].ToString().StartsWith("1");
                // Installment numbers are padded to 3 digits ("1" becomes "001") and due dates are
                // parsed with pt-BR rules. Bank data uses CNPJIPEF when it has digits, otherwise
                // bank and branch codes.
                antt.Add(E("infPag", Opc("xNome", Texto(pag["nome"], 60)), Doc(pag["cnpj"].ToString()),
                    Linhas(tela.dtComp).Where(c => c["id_reg"].ToString() == id).Select(c => E("Comp", E("tpComp", Codigo(c["tpComp"].ToString(), 2)),
                        E("vComp", Dec(c["vComp"], 2)), Opc("xComp", Texto(c["xComp"], 60)))),
                    E("vContrato", Dec(pag["vContrato"], 2)), E("indPag", prazo ? "1" : "0"),
                    prazo ? Linhas(tela.dtInfPrazo).Where(c => c["id_reg"].ToString() == id).Select(c => E("infPrazo", E("nParcela", c["nParcela"].ToString().PadLeft(3, '0')),
                        E("dVenc", Convert.ToDateTime(c["dVenc"], ptBR).ToString("yyyy-MM-dd")), E("vParcela", Dec(c["vParcela"], 2)))) : null,
                    Linhas(tela.dtInfBanc).Where(c => c["id_reg"].ToString() == id).Select(c => Numeros(c["CNPJIPEF"]) != ""
                        ? E("infBanc", E("CNPJIPEF", Numeros(c["CNPJIPEF"])))
                        : E("infBanc", E("codBanco", c["codBanco"].ToString().Trim()), E("codAgencia", c["codAgencia"].ToString().Trim())))));
            }

            // The owner is written only when the "own vehicle" box is unchecked and an owner row
            // was chosen; CriaXML already reported the case where the box is unchecked and no
            // owner is set.
            XElement proprietario = null;
            if (!tela.ckProp.Checked && tela.drProprietarioVeicPrincipal != null)
            {
                DataRow p = tela.drProprietarioVeicPrincipal;
                proprietario = Proprietario(p["cgc_cic"], tela.txtRNTCOutroProp.Text, p["nome"], p["inscricao_estadual"], p["estado"], tela.cbTpPropVeicPrinc.Text);
            }
            // Plates are upper-cased here although validation saw the trimmed text as typed.
            XElement tracao = E("veicTracao", Opc("cInt", tela.txtCodIntRodo.Text.Trim()), E("placa", tela.txtPlacaRodo.Text.Trim().ToUpper()),
                E("tara", Inteiro(tela.txtTaraRodo.Text)), E("capKG", Inteiro(tela.txtCapRodo.Text)), E("capM3", Inteiro(tela.txtCapm3Rodo.Text)), proprietario,
                Linhas(tela.dtCondutor).Select(r => E("condutor", E("xNome", Texto(r["xNome"], 60)), E("CPF", Numeros(r["CPF"])))),
                E("tpRod", Codigo(tela.cbTipoRodado.Text, 2)), E("tpCar", Codigo(tela.cbTipoCarroceria.Text, 2)), E("UF", tela.cbUFVeiculo.Text));
            // A trailer gets an owner block only when its proprietario column is explicitly false;
            // DBNull or true leave it out.
            IEnumerable<XElement> reboques = Linhas(tela.dtReboque).Select(r => E("veicReboque", Opc("cInt", r["cInt"].ToString().Trim()),
                E("placa", r["placa"].ToString().Trim().ToUpper()), E("tara", Inteiro(r["tara"])), E("capKG", Inteiro(r["capKG"])), E("capM3", Inteiro(r["capM3"])),
                r["proprietario"] != DBNull.Value && !Convert.ToBoolean(r["proprietario"])
                    ? Proprietario(r["CNPJ"], r["RNTRC"], r["xNome"], r["IE"], r["UFProp"], r["tpProp"].ToString()) : null,
                E("tpCar", Codigo(r["tpCar"].ToString(), 2)), E("UF", r["UF"])));
            return E("rodo", antt.Any(a => a != null) ? E("infANTT", antt) : null, tracao, reboques);
        }

        //documentos agrupados pelo município de descarga ("cidade/UF" de cada linha)
        XElement InfDoc(Md_01_00 tela, List<DataRow> descarga)
        {
            // A document row's cidade is split at '/' and its first part compared exactly with the
            // unloading row's cidade, so "Cidade/UF" matches "Cidade".
            Func<DataRow, DataRow, bool> daCidade = (doc, cidade) => doc["cidade"].ToString().Split('/')[0] == cidade["cidade"].ToString();
            // Documents are grouped under each unloading city they match; a document whose city
            // matches no unloading row is left out of the XML, and one that matches several rows
            // appears under each.
            return E("infDoc", descarga.Select(cid => E("infMunDescarga", E("cMunDescarga", cid["codigo_municipio"]), E("xMunDescarga", Texto(cid["cidade"], 60)),
                Linhas(tela.dtConhecimento).Where(d => daCidade(d, cid)).Select(d =>
                {
                    // Partial-service rows are matched to the CT-e by number with leading zeros
                    // removed, so "000123" and "123" match.
                    List<DataRow> parciais = Linhas(tela.dtindPrestacaoParcial).Where(p => Numeros(p["cte"]).TrimStart('0') == Numeros(d["nCT"]).TrimStart('0')).ToList();
                    return E("infCTe", E("chCTe", Numeros(d["chCTe"])), Opc("SegCodBarra", Numeros(d["SegCodBarra"])),
                        parciais.Count > 0 ? E("indPrestacaoParcial", "1") : null,
                        parciais.Select(p => E("infNFePrestParcial", E("chNFe", Numeros(p["chNFe"])))));
                }),
                Linhas(tela.dtNF).Where(d => daCidade(d, cid)).Select(d => E("infNFe", E("chNFe", Numeros(d["chNFe"])), Opc("SegCodBarra", Numeros(d["SegCodBarra"])))),
                Linhas(tela.dtMDFeDocs).Where(d => daCidade(d, cid)).Select(d => E("infMDFeTransp", E("chMDFe", Numeros(d["chMDFe"])),
                    Opc("indReentrega", Numeros(d["indReentrega"])))))));
        }

        IEnumerable<XElement> Seguros(Md_01_00 tela)
        {
            // Policy and endorsement numbers come from single screen fields, so every insurance
            // row repeats the same values.
            return Linhas(tela.dtSeguroCarga).Select(r => E("seg",
                E("infResp", E("respSeg", Codigo(r["respSeg"].ToString(), 1)), Doc(r["CNPJ"].ToString())),
                E("infSeg", E("xSeg", Texto(r["xSeg"], 30)), E("CNPJ", Numeros(r["CNPJ_Seguradora"]))),
                Opc("nApol", tela.txtApoliceSeg.Text.Trim()), Opc("nAver", tela.txtAverbacaoSeg.Text.Trim())));
        }

        XElement ProdutoPredominante(Md_01_00 tela)
        {
            // With no predominant product the whole prodPred element is omitted.
            if (tela.txtProdutoPredominante.Text.Trim() == "")
                return null;
            // A postal code takes precedence over coordinates; with neither, the location is null.
            Func<string, TextBox, TextBox, string, XElement> local = (cep, lat, lon, nome) => Numeros(cep) != ""
                ? E(nome, E("CEP", Numeros(cep))) : lat.Text.Trim() != "" ? E(nome, E("latitude", lat.Text.Trim()), E("longitude", lon.Text.Trim())) : null;
            XElement carrega = local(tela.txtCEPCarregamento.Text, tela.txtLatCarrProdPred, tela.txtLongCarrProdPred, "infLocalCarrega");
            XElement descarrega = local(tela.txtCEPDesc.Text, tela.txtLatDescarrProdPred, tela.txtLongDescarrProdPred, "infLocalDescarrega");
            // infLotacao is written only when both the loading and the unloading location
            // resolved.
            return E("prodPred", E("tpCarga", Codigo(tela.cbTipoCargaProdPred.Text, 2)), E("xProd", Texto(tela.txtProdutoPredominante.Text, 120)),
                Opc("cEAN", Numeros(tela.txtEanProdPred.Text)), Opc("NCM", Numeros(tela.txtNCMProdPred.Text)),
                carrega != null && descarrega != null ? E("infLotacao", carrega, descarrega) : null);
        }
        #endregion

        #region Comunicação com o SEFAZ
        /// <summary>
        /// Production (1) only when the screen exists and homologação is unchecked; with no screen
        /// every call goes to homologação (2).
        /// </summary>
        int Ambiente { get { return md != null && !md.rbHomo.Checked ? 1 : 2; } }

        //envelope SOAP 1.2 do serviço; devolve o documento de resposta (o conteúdo de mdfe...Result)
        XmlDocument Servico(string servico, string metodo, string dados, int cUF, int ambiente)
        {
            // The service name drives the namespace, the SOAPAction and the URL, so the same
            // method serves every MDF-e web service.
            string wsdl = ns + "/wsdl/" + servico;
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">" +
                "<soap12:Header><mdfeCabecMsg xmlns=\"" + wsdl + "\"><cUF>" + cUF + "</cUF><versaoDados>3.00</versaoDados></mdfeCabecMsg></soap12:Header>" +
                "<soap12:Body><mdfeDadosMsg xmlns=\"" + wsdl + "\">" + dados + "</mdfeDadosMsg></soap12:Body></soap12:Envelope>";
            // For production and "MDFeRecepcao" this gives .../ws/MDFeRecepcao/MDFeRecepcao.asmx.
            string url = (ambiente == 1 ? urlProducao : urlHomologacao) + servico + "/" + servico + ".asmx";
            HttpWebRequest pedido = (HttpWebRequest)WebRequest.Create(redireciona.Endereco(url));
            pedido.Method = "POST";
            pedido.ContentType = "application/soap+xml; charset=utf-8; action=\"" + wsdl + "/" + metodo + "\"";
            pedido.Timeout = 60000;
            // The company certificate is attached as a client certificate when the screen has one
            // loaded.
            if (md != null && md.nfe.oCertificado != null)
                pedido.ClientCertificates.Add(md.nfe.oCertificado);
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
                // A WebException that carries a response, such as a SOAP fault returned with an
                // HTTP error status, is read like a normal reply so the fault text reaches the
                // exception below; errors without a response propagate unchanged.
                using (StreamReader leitor = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    resposta = leitor.ReadToEnd();
            }
            XmlDocument env = new XmlDocument();
            env.LoadXml(resposta);
            // Elements are found by local name, so the envelope prefix the server uses does not
            // matter.
            XmlElement body = env.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(n => n.LocalName == "Body");
            XmlElement resultado = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (resultado == null || resultado.LocalName == "Fault")
                throw new Exception("Falha na comunicação com o SEFAZ: " + (resultado?.InnerText ?? resposta));
            // The first element inside the ...Result wrapper is copied into its own document, so
            // callers see the return message as the root.
            XmlElement documento = resultado.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (documento == null)
                throw new Exception("Resposta do SEFAZ sem conteúdo.");
            XmlDocument retorno = new XmlDocument();
            retorno.LoadXml(documento.OuterXml);
            return retorno;
        }

        static string Campo(XmlNode no, string nome)
        {
            // Searches descendants by local name and returns the first match in document order; a
            // missing element gives "" rather than null.
            XmlNode n = no.SelectSingleNode(".//*[local-name()='" + nome + "']");
            return n == null ? "" : n.InnerText;
        }

        static string SemDeclaracao(string xml)
        {
            // Strips a leading XML declaration so signed fragments can be embedded inside
            // enviMDFe, mdfeProc and procEventoMDFe.
            return xml.StartsWith("<?xml") ? xml.Substring(xml.IndexOf("?>") + 2) : xml;
        }

        //assina o elemento (infMDFe ou infEvento) do arquivo com o certificado da empresa
        string Assina(string arquivo, string elemento)
        {
            nota_eletronica nfe = md.nfe;
            // Throws before signing if the configured certificate cannot be found, so no file is
            // sent unsigned.
            if (nfe.retorna_data_validade_certificado(Mestre.Properties.Settings.Default.certificado_nfe) == null)
                throw new Exception("Certificado digital não encontrado: " + Mestre.Properties.Settings.Default.certificado_nfe);
            // Signing reads the file written by the caller and reports through vResultado; a
            // non-zero value becomes an exception carrying vResultadoString.
            nfe.Assinar(arquivo, elemento, nfe.oCertificado);
            if (nfe.vResultado != 0)
                throw new Exception(nfe.vResultadoString);
            return SemDeclaracao(nfe.vXMLStringAssinado);
        }

        List<NpgsqlCommand> AtualizaManifesto(string xml, int? percentual)
        {
            // nome_calculo is always updated; descricao and percentual are added only when given,
            // so AtualizaManifesto(null, 4) sets nome_calculo and percentual = 4 and leaves the
            // stored XML alone.
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE nota_calculos SET nome_calculo = @nome_calculo" + (xml != null ? ", descricao = @descricao" : "") +
                (percentual.HasValue ? ", percentual = @percentual" : "") + " WHERE empresa_id = @empresa AND tipo_nota = 12 AND numero = @numero");
            cmd.Parameters.AddWithValue("nome_calculo", md.CriaCampoNomeCalculo());
            if (xml != null) cmd.Parameters.AddWithValue("descricao", xml);
            if (percentual.HasValue) cmd.Parameters.AddWithValue("percentual", percentual.Value);
            cmd.Parameters.AddWithValue("empresa", md.Empresa);
            cmd.Parameters.AddWithValue("numero", md.numero_mdfe);
            return new List<NpgsqlCommand> { cmd };
        }

        void Aviso(string texto, MessageBoxIcon icone)
        {
            MessageBox.Show(texto, "Atenção!", MessageBoxButtons.OK, icone);
        }

        /// <summary>
        /// Assina o MDF-e gravado, envia o lote (MDFeRecepcao) e consulta o recibo (MDFeRetRecepcao). Autorizado:
        /// grava o mdfeProc no manifesto com situação 3 (enviado). Rejeitado: guarda o motivo em nome_calculo.
        /// </summary>
        public bool EnviaMDFeSefaz()
        {
            Md_01_00 tela = md;
            try
            {
                // The XML stored with the manifest takes precedence over the one just built in
                // MeuXML.
                string xml = tela.dtMDFe.Rows.Count > 0 ? tela.dtMDFe.Rows[0]["descricao"].ToString() : tela.MeuXML;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // The key is recovered from the Id attribute by removing "MDFe"; its first two
                // digits select the state for the SOAP header.
                string chave = doc.DocumentElement.SelectSingleNode("*[local-name()='infMDFe']").Attributes["Id"].Value.Replace("MDFe", "");
                int cUF = Convert.ToInt32(chave.Substring(0, 2));
                string arquivo = Pasta("envio") + chave + "-mdfe.xml";
                // The file is rewritten without a declaration because Assina signs this file.
                File.WriteAllText(arquivo, SemDeclaracao(xml), new UTF8Encoding(false));
                string assinado = Assina(arquivo, "infMDFe");

                // The manifest number padded to 15 digits names the batch file, while idLote gets
                // the same number without zeros: 57 gives "000000000000057-env-lot.xml" and idLote
                // 57.
                string lote = tela.numero_mdfe.ToString().PadLeft(15, '0');
                string envio = "<enviMDFe xmlns=\"" + ns + "\" versao=\"3.00\"><idLote>" + Convert.ToInt64(lote) + "</idLote>" + assinado + "</enviMDFe>";
                File.WriteAllText(Pasta("lotes") + lote + "-env-lot.xml", envio, new UTF8Encoding(false));
                XmlDocument ret = Servico("MDFeRecepcao", "mdfeRecepcaoLote", envio, cUF, Ambiente);
                // Any reply other than 103 stops here as a rejection and no receipt is requested.
                if (Campo(ret, "cStat") != "103")
                    return Rejeita(chave, ret.OuterXml, Campo(ret, "cStat") + " - " + Campo(ret, "xMotivo"));
                tela.recibo_mdfe = Campo(ret, "nRec");

                XmlDocument recibo = null;
                // Up to five queries with pauses of 0, 500, 1000, 1500 and 2000 ms; the loop
                // continues only while the reply is 105, and the last reply is kept either way.
                for (int tentativa = 0; tentativa < 5; tentativa++)
                {
                    Thread.Sleep(500 * tentativa);
                    recibo = Servico("MDFeRetRecepcao", "mdfeRetRecepcao",
                        "<consReciMDFe xmlns=\"" + ns + "\" versao=\"3.00\"><tpAmb>" + Ambiente + "</tpAmb><nRec>" + tela.recibo_mdfe + "</nRec></consReciMDFe>", cUF, Ambiente);
                    if (Campo(recibo, "cStat") != "105")
                        break;
                }
                File.WriteAllText(Pasta("retorno") + tela.recibo_mdfe + "-pro-rec.xml", recibo.OuterXml, new UTF8Encoding(false));
                XmlNode prot = recibo.SelectSingleNode("//*[local-name()='protMDFe']");
                // The receipt must report 104 and contain a protMDFe; the manifest's own result is
                // then read from inside protMDFe, because Campo on the whole reply would return
                // the batch-level cStat first.
                if (Campo(recibo, "cStat") != "104" || prot == null)
                    return Rejeita(chave, recibo.OuterXml, Campo(recibo, "cStat") + " - " + Campo(recibo, "xMotivo"));
                string cStat = Campo(prot, "cStat");
                if (cStat != "100")
                    return Rejeita(chave, recibo.OuterXml, cStat + " - " + Campo(prot, "xMotivo"));

                tela.protocolo_mdfe = Campo(prot, "nProt");
                tela.ErroEnvio = "";
                // The processed document is the signed MDFe followed by the protocol, and it is
                // stored as the manifest's descricao with situação 3.
                string proc = "<?xml version=\"1.0\" encoding=\"utf-8\"?><mdfeProc xmlns=\"" + ns + "\" versao=\"3.00\">" + assinado + prot.OuterXml + "</mdfeProc>";
                File.WriteAllText(Pasta("enviados") + chave + "-procMDFe.xml", proc, new UTF8Encoding(false));
                tela.ConsultaSQL.RetornaUpdate(AtualizaManifesto(proc, 3));
                return true;
            }
            catch (Exception ex)
            {
                tela.sqlPadrao.relata_erros(tela.Name, ex.Message, "mdfe.EnviaMDFeSefaz()", ex.StackTrace);
                Aviso("Não foi possível enviar o MDF-e!\n" + ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        bool Rejeita(string chave, string retorno, string motivo)
        {
            // A rejection saves the raw reply under erros\, refreshes only nome_calculo (xml and
            // percentual are null) and shows the motive; the method always returns false so
            // callers can return it directly.
            md.ErroEnvio = motivo;
            File.WriteAllText(Pasta("erros") + chave + "-erro.xml", retorno, new UTF8Encoding(false));
            md.ConsultaSQL.RetornaUpdate(AtualizaManifesto(null, null));
            Aviso("MDF-e não autorizado pelo SEFAZ!\n" + motivo, MessageBoxIcon.Error);
            return false;
        }

        /// <summary> Situação do MDF-e no SEFAZ (MDFeConsulta), gravada em mdfe\retorno\&lt;chave&gt;-sit.xml. </summary>
        public void Consulta(string chave)
        {
            try
            {
                // The state sent in the header comes from the key's first two digits; the reply is
                // only saved to disk and nothing on the screen or in the database changes.
                XmlDocument ret = Servico("MDFeConsulta", "mdfeConsultaMDF",
                    "<consSitMDFe xmlns=\"" + ns + "\" versao=\"3.00\"><tpAmb>" + Ambiente + "</tpAmb><xServ>CONSULTAR</xServ><chMDFe>" + chave + "</chMDFe></consSitMDFe>",
                    Convert.ToInt32(chave.Substring(0, 2)), Ambiente);
                File.WriteAllText(Pasta("retorno") + chave.PadLeft(15, '0') + "-sit.xml", ret.OuterXml, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                md.sqlPadrao.relata_erros(md.Name, ex.Message, "mdfe.Consulta()", ex.StackTrace);
                Aviso("Não foi possível consultar o MDF-e!\n" + ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary> Status do serviço de autorização (MDFeStatusServico): o motivo devolvido. </summary>
        public string consulta_status(int tpEmis, int ambiente, int cUF)
        {
            // No try block: communication and fault errors propagate to the caller. Only xMotivo
            // is returned, or "" if absent.
            XmlDocument ret = Servico("MDFeStatusServico", "mdfeStatusServicoMDF",
                "<consStatServMDFe xmlns=\"" + ns + "\" versao=\"3.00\"><tpAmb>" + ambiente + "</tpAmb><xServ>STATUS</xServ></consStatServMDFe>", cUF, ambiente);
            return Campo(ret, "xMotivo");
        }

        //evento do MDF-e (MDFeRecepcaoEvento): assinado, enviado; registrado (135/136) grava o procEventoMDFe
        bool Evento(string chave, string tpEvento, int nSeq, string detalhe, string pasta)
        {
            // Event Id is "ID" + event type + 44-digit key + sequence padded to 2 digits, so
            // sequence 1 becomes "01".
            string id = "ID" + tpEvento + chave + nSeq.ToString().PadLeft(2, '0');
            // cOrgao is the key's state prefix and the CNPJ is read from key positions 6 to 19,
            // matching the layout CriaXML uses. dhEvento uses the local clock and offset.
            string evento = "<eventoMDFe xmlns=\"" + ns + "\" versao=\"3.00\"><infEvento Id=\"" + id + "\"><cOrgao>" + chave.Substring(0, 2) + "</cOrgao>" +
                "<tpAmb>" + Ambiente + "</tpAmb><CNPJ>" + chave.Substring(6, 14) + "</CNPJ><chMDFe>" + chave + "</chMDFe>" +
                "<dhEvento>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") + "</dhEvento><tpEvento>" + tpEvento + "</tpEvento>" +
                "<nSeqEvento>" + nSeq + "</nSeqEvento><detEvento versaoEvento=\"3.00\">" + detalhe + "</detEvento></infEvento></eventoMDFe>";
            string arquivo = Pasta(pasta) + chave + "-" + tpEvento + "-ped-eve.xml";
            File.WriteAllText(arquivo, evento, new UTF8Encoding(false));
            // The request file is written first because Assina signs it from disk.
            string assinado = Assina(arquivo, "infEvento");
            XmlDocument ret = Servico("MDFeRecepcaoEvento", "mdfeRecepcaoEvento", assinado, Convert.ToInt32(chave.Substring(0, 2)), Ambiente);
            string cStat = Campo(ret, "cStat");
            // Only 135 and 136 count as registered; any other status shows the motive and returns
            // false without writing the processed event.
            if (cStat != "135" && cStat != "136")
            {
                Aviso("Evento não registrado pelo SEFAZ!\n" + cStat + " - " + Campo(ret, "xMotivo"), MessageBoxIcon.Error);
                return false;
            }
            // The processed event joins the signed request with the root of the reply and goes
            // into the same folder as the request.
            File.WriteAllText(Pasta(pasta) + chave + "-" + tpEvento + "-procEventoMDFe.xml",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><procEventoMDFe xmlns=\"" + ns + "\" versao=\"3.00\">" + assinado + ret.DocumentElement.OuterXml + "</procEventoMDFe>",
                new UTF8Encoding(false));
            return true;
        }

        /// <summary>
        /// Encerramento (110112) no município de encerramento da tela; registrado, o manifesto fica com
        /// situação 4 (encerrado).
        /// </summary>
        public void encerrar_mdfe(int tpEmis, int numero, string chave, string protocolo, string data_encerramento, int nSeqEvento)
        {
            try
            {
                // The municipality code's first two digits become the cUF of the closing event, so
                // the code must have at least two characters.
                string cMun = md.codigo_municipio_carregamento3;
                string detalhe = "<evEncMDFe><descEvento>Encerramento</descEvento><nProt>" + protocolo + "</nProt><dtEnc>" +
                    (string.IsNullOrEmpty(data_encerramento) ? DateTime.Now.ToString("yyyy-MM-dd") : data_encerramento) + "</dtEnc>" +
                    "<cUF>" + cMun.Substring(0, 2) + "</cUF><cMun>" + cMun + "</cMun></evEncMDFe>";
                // The sequence is at least 1, so a caller passing 0 still sends sequence 1.
                if (Evento(chave, "110112", Math.Max(1, nSeqEvento), detalhe, "encerrados"))
                {
                    md.ConsultaSQL.RetornaUpdate(AtualizaManifesto(null, 4));
                    // After success the screen's Enter handler on the manifest field is invoked so
                    // the screen reflects the new situation.
                    md.txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                    Aviso("MDF-e encerrado com sucesso!", MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                md.sqlPadrao.relata_erros(md.Name, ex.Message, "mdfe.encerrar_mdfe()", ex.StackTrace);
                Aviso("Não foi possível encerrar o MDF-e!\n" + ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary> Cancelamento (110111) com a justificativa; registrado, o manifesto fica com situação 2 (cancelado). </summary>
        public void cancelar_mdfe(int tpEmis, int numero, string chave, string protocolo, string justificativa, int nSeqEvento)
        {
            try
            {
                // The justification is cleaned, cut to 255 characters and XML-escaped because it
                // is concatenated into the event text.
                string detalhe = "<evCancMDFe><descEvento>Cancelamento</descEvento><nProt>" + protocolo + "</nProt><xJust>" +
                    SecurityElementEscape(Texto(justificativa, 255)) + "</xJust></evCancMDFe>";
                // The cancellation request and result files go to enviados\, alongside the
                // authorised manifests.
                if (Evento(chave, "110111", Math.Max(1, nSeqEvento), detalhe, "enviados"))
                {
                    md.ConsultaSQL.RetornaUpdate(AtualizaManifesto(null, 2));
                    md.txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                    Aviso("MDF-e cancelado com sucesso!", MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                md.sqlPadrao.relata_erros(md.Name, ex.Message, "mdfe.cancelar_mdfe()", ex.StackTrace);
                Aviso("Não foi possível cancelar o MDF-e!\n" + ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Escapes &amp;, &lt;, &gt;, quotes and apostrophes for inclusion in element text.
        /// </summary>
        static string SecurityElementEscape(string texto) { return System.Security.SecurityElement.Escape(texto); }
        #endregion

        /// <summary>
        /// DAMDFE do manifesto da tela (orientação 1 retrato, 2 paisagem, 3 retrato modelo 2020), com os
        /// documentos vinculados como fonte de dados.
        /// </summary>
        public ReportDocument MontaDanfe(int orientacao)
        {
            Md_01_00 tela = md;
            // Report data source: one row per CT-e, NF-e and MDF-e linked on the screen, with each
            // row's city text.
            DataTable docs = new DataTable("documentos");
            docs.Columns.Add("tipo", typeof(string));
            docs.Columns.Add("chave", typeof(string));
            docs.Columns.Add("municipio", typeof(string));
            foreach (DataRow r in Linhas(tela.dtConhecimento)) docs.Rows.Add("CT-e", r["chCTe"], r["cidade"]);
            foreach (DataRow r in Linhas(tela.dtNF)) docs.Rows.Add("NF-e", r["chNFe"], r["cidade"]);
            foreach (DataRow r in Linhas(tela.dtMDFeDocs)) docs.Rows.Add("MDF-e", r["chMDFe"], r["cidade"]);

            // Uses the key from the last CriaXML on this object, else the key shown on the screen.
            string chave = string.IsNullOrEmpty(chave_acesso) ? tela.txtChaveMDFE.Text.Trim() : chave_acesso;
            DataRow emit = tela.drEmitente != null && tela.drEmitente.Length > 0 ? tela.drEmitente[0] : null;
            List<DataRow> carrega = Linhas(tela.dtLocCarr).ToList(), descarga = Linhas(tela.dtLocDesc).ToList();
            // Homologação always gets the "no fiscal value" notice; otherwise a missing protocol
            // gives "SEM AUTORIZAÇÃO DE USO" and an authorised manifest gets no notice.
            string situacao = tela.rbHomo.Checked ? "EMITIDO EM AMBIENTE DE HOMOLOGAÇÃO - SEM VALOR FISCAL" :
                string.IsNullOrEmpty(tela.protocolo_mdfe) ? "SEM AUTORIZAÇÃO DE USO" : "";

            Md_01_20 rel = new Md_01_20();
            rel.SetDataSource(docs);
            // 2 selects landscape, 3 the 2020 portrait model, and any other value plain portrait.
            rel.SetParameterValue("orientacao", orientacao == 2 ? "Paisagem" : orientacao == 3 ? "Retrato Modelo 2020" : "Retrato");
            // Splits the key into groups of four: (44 + 3) / 4 = 11 groups separated by spaces; a
            // 10-character key gives "xxxx xxxx xx" and an empty key gives "".
            rel.SetParameterValue("chave_acesso", string.Join(" ", Enumerable.Range(0, (chave.Length + 3) / 4).Select(i => chave.Substring(i * 4, Math.Min(4, chave.Length - i * 4)))));
            rel.SetParameterValue("protocolo", tela.protocolo_mdfe);
            rel.SetParameterValue("situacao", situacao);
            rel.SetParameterValue("emitente", emit == null ? "" : emit["nome"].ToString());
            rel.SetParameterValue("cnpj_ie_emit", emit == null ? "" : padrao.utilitarios.RetornaMascaraCPFCNPJ(emit["cgc_cic"].ToString()) + " IE " + emit["inscricao_estadual"]);
            rel.SetParameterValue("endereco_emit", emit == null ? "" : emit["endereco"] + ", " + emit["numero_imovel"] + " - " + emit["bairro"] + " - " + emit["cidade"] + "/" + emit["estado"]);
            rel.SetParameterValue("modal", tela.cbModal.Text);
            rel.SetParameterValue("numero", tela.numero_mdfe);
            rel.SetParameterValue("serie", tela.txtSerie.Text);
            rel.SetParameterValue("data_emissao", tela.dtEmissao.Value);
            rel.SetParameterValue("uf_carregamento", carrega.Count > 0 ? carrega[0]["uf"].ToString() : "");
            rel.SetParameterValue("uf_descarregamento", descarga.Count > 0 ? descarga[0]["uf"].ToString() : "");
            // Traction plate first, then each trailer plate appended after " / ".
            rel.SetParameterValue("placa", tela.txtPlacaRodo.Text.Trim().ToUpper() + string.Concat(Linhas(tela.dtReboque).Select(r => " / " + r["placa"])));
            rel.SetParameterValue("condutores", string.Join("; ", Linhas(tela.dtCondutor).Select(r => padrao.utilitarios.RetornaMascaraCPFCNPJ(r["CPF"].ToString()) + " " + r["xNome"])));
            rel.SetParameterValue("qtd_cte", tela.txtTotalCTEMani.Text);
            rel.SetParameterValue("qtd_nfe", tela.txtTotalNFeMani.Text);
            rel.SetParameterValue("qtd_mdfe", tela.txtTotalMDFe.Text);
            rel.SetParameterValue("valor_carga", tela.txtTotalValMerc.Text);
            rel.SetParameterValue("peso_carga", tela.txtPesoBruto.Text + " " + tela.cbUnidPesoBruto.Text);
            // The QR code is passed only when its box is checked, and uses the same tpAmb rule as
            // Ambiente.
            rel.SetParameterValue("qrcode", tela.ckQRCode.Checked ? urlQRCode + "?chMDFe=" + chave + "&tpAmb=" + Ambiente : "");
            rel.SetParameterValue("observacoes", (tela.txtDadosAdicionais.Text + " " + tela.txtDadosContribuinte.Text).Trim());
            return rel;
        }
    }
}
