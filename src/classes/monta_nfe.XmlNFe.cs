/*
 * Builds the XML for an NF-e (model 55) or an NFC-e (model 65) from the emission screen that owns
 * the instance, and writes it to disk. MontaXMLNFe and MontaXMLNFCe set the model and call
 * MontaXML. MontaXML picks the number, builds the 44-digit access key and asks InfNFe for the
 * body. InfNFe gathers the ide, emitter, recipient, item, total, transport, billing, payment and
 * additional-info groups from the screen's controls and tables. Every element is created in the
 * NF-e namespace through E. Optional groups come back as null and are dropped by LINQ to XML. The
 * final file is saved in a definitive folder or a temp preview folder, and only the definitive one
 * is signed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Npgsql;
using nota;

namespace Mestre.classes
{
    /// <summary>
    /// Montagem do XML da NF-e (modelo 55) e da NFC-e (modelo 65, leiaute 4.00) com os dados da tela de
    /// emissão que usa esta instância: Nt_08_00 (NFC-e) quando é ela que a criou, senão Nt_02_00. As duas
    /// telas têm os mesmos nomes de campos e controles, e esta classe os lê pelos nomes (dynamic):
    /// Empresa, numero_nota, chave_acesso, codigo_numerico, Configuracoes, ConfigSAT, dsNotas (itens),
    /// drEmitente, drCliente, drTransportadora, dtFinanceiro, valor_troco, txtCFOP, lblDescNatOperacao,
    /// dtEmissao, dtDataSaida, cbDataSaida, cbTipoEmissao, cbFinalidade, cbDestinoOperacao,
    /// cbPresencaConsumidor, cbFreteConta, ckConsumidorFinal, os txt*Destinatario, txtIEDest, txtSuframa,
    /// txtEmailEnvio, cbUFDestinatario, cbCidadeDestinatario, cbPaisDestinatario, txtDadosAdicionais,
    /// txtDadosManuais, txtDadosFisco; a NF-e lê ainda dtVeiculoTransp, dtReboqueTransp, dtVolumes e
    /// dtLacre, e as referências da aba Outros (nt_02_40).
    /// </summary>
    public partial class monta_nfe
    {
        /// <summary>
        /// Passed to nota_eletronica when signing, and it always matches the versao attribute
        /// written on infNFe.
        /// </summary>
        public string versao_xml = "4.00";
        // 9 NF-e, 21 NFC-e, 22 CF-e (modelo_nota do banco)
        public int modelo_documento = 9;
        // caminho do último XML montado (a tela o apaga quando a montagem acusa erro)
        public string path_arq = "";
        /// <summary>
        /// Key of the last XML built, set on every build, previews included; the screen's own
        /// chave_acesso is only set for definitive builds.
        /// </summary>
        public string chave_acesso = "";
        /// <summary>
        /// Number used in the last build; for a preview it may be a number that was read but not
        /// reserved in the sequence.
        /// </summary>
        public int nota_gerando = 0;
        public ConfiguracoesSAT ConfigSAT = new ConfiguracoesSAT();

        /// <summary> CFOPs de venda: com eles o destinatário é tratado como consumidor final na NF-e. </summary>
        public static List<int> cfops_venda = new List<int>() { 5101, 5102, 5103, 5104, 5105, 5106, 5109, 5110, 5111, 5112, 5113, 5114, 5115,
            5116, 5117, 5118, 5119, 5120, 5122, 5123, 5401, 5402, 5403, 5405, 5651, 5652, 5653, 5654, 5655, 5656, 5667,
            6101, 6102, 6103, 6104, 6105, 6106, 6107, 6108, 6109, 6110, 6111, 6112, 6113, 6114, 6115, 6116, 6117, 6118, 6119,
            6120, 6122, 6123, 6401, 6402, 6403, 6404, 6651, 6652, 6653, 6654, 6655, 6656, 6667 };

        /// <summary> CFOPs de combustíveis e lubrificantes (grupo comb do item). </summary>
        public static List<string> cfo_combustiveis = new List<string>() { "1651", "1652", "1653", "1658", "1659", "1660", "1661", "1662", "1663", "1664",
            "2651", "2652", "2653", "2658", "2659", "2660", "2661", "2662", "2663", "2664",
            "5651", "5652", "5653", "5654", "5655", "5656", "5657", "5658", "5659", "5660", "5661", "5662", "5663", "5664", "5665", "5666", "5667",
            "6651", "6652", "6653", "6654", "6655", "6656", "6657", "6658", "6659", "6660", "6661", "6662", "6663", "6664", "6665", "6666", "6667" };

        /// <summary>
        /// Every element built through E uses this namespace, so a child created without E would
        /// not belong to the NF-e namespace.
        /// </summary>
        const string ns = "http://www.portalfiscal.inf.br/nfe";
        static readonly XNamespace nsNFe = ns;
        /// <summary>
        /// Used only to parse typed screen text such as "1.234,56" into 1234.56; output always uses
        /// the invariant culture.
        /// </summary>
        static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary>
        /// Pairs of two-digit state code and state abbreviation, searched linearly in both
        /// directions by CodigoUF and SiglaUF.
        /// </summary>
        static readonly string[,] estados = {
            {"11","RO"},{"12","AC"},{"13","AM"},{"14","RR"},{"15","PA"},{"16","AP"},{"17","TO"},{"21","MA"},{"22","PI"},{"23","CE"},
            {"24","RN"},{"25","PB"},{"26","PE"},{"27","AL"},{"28","SE"},{"29","BA"},{"31","MG"},{"32","ES"},{"33","RJ"},{"35","SP"},
            {"41","PR"},{"42","SC"},{"43","RS"},{"50","MS"},{"51","MT"},{"52","GO"},{"53","DF"}};

        // endereço de consulta da NFC-e pela chave (QR code), homologação e produção (SP)
        const string urlQRCodeH = "https://www.homologacao.nfce.fazenda.sp.gov.br/NFCeConsultaPublica/Paginas/ConsultaQRCode.aspx";
        /// <summary>
        /// The production addresses are used only when Ambiente_nota is 1; any other value gets the
        /// homologation addresses.
        /// </summary>
        const string urlQRCodeP = "https://www.nfce.fazenda.sp.gov.br/NFCeConsultaPublica/Paginas/ConsultaQRCode.aspx";
        const string urlChaveH = "https://www.homologacao.nfce.fazenda.sp.gov.br/consulta";
        const string urlChaveP = "https://www.nfce.fazenda.sp.gov.br/consulta";

        /// <summary> A tela de emissão dona desta instância. </summary>
        dynamic Tela()
        {
            // The NFC-e screen is returned only when its MontaNFe field is this very instance
            // (reference comparison); in every other case the NF-e screen is assumed.
            object nfce = Nt_08_00.nt_08_00;
            if (nfce != null && ReferenceEquals((object)((dynamic)nfce).MontaNFe, this))
                return nfce;
            return Nt_02_00.nt_02_00;
        }

        #region auxiliares
        /// <summary>
        /// Trims the abbreviation and treats null as empty; an unknown abbreviation yields "",
        /// which would leave the access key two digits short.
        /// </summary>
        public static string CodigoUF(string uf)
        {
            for (int i = 0; i < estados.GetLength(0); i++)
                if (estados[i, 1] == (uf ?? "").Trim()) return estados[i, 0];
            return "";
        }

        /// <summary>
        /// Exact match on the code with no trimming; returns "" when not found.
        /// </summary>
        public static string SiglaUF(string cUF)
        {
            for (int i = 0; i < estados.GetLength(0); i++)
                if (estados[i, 0] == cUF) return estados[i, 1];
            return "";
        }

        /// <summary>
        /// Converts the value to text first, so DBNull and numbers are handled the same way as
        /// strings.
        /// </summary>
        static string Numeros(object texto) { return padrao.utilitarios.RetornaNumeros(Convert.ToString(texto)); }

        // valor de uma coluna ou de um texto da tela ("1.234,56"); vazio é zero
        static decimal Valor(object o)
        {
            // Null and DBNull count as zero, which lets a missing column read through Col add
            // nothing to the totals.
            if (o == null || o == DBNull.Value) return 0;
            if (o is string)
            {
                decimal v;
                // Unparseable text becomes 0 instead of throwing, so a blank field on the screen
                // simply contributes nothing.
                return decimal.TryParse((string)o, NumberStyles.Any, ptBR, out v) ? v : 0;
            }
            // Non-string values such as numeric columns are converted directly, and any conversion
            // failure also falls back to 0.
            try { return Convert.ToDecimal(o); } catch { return 0; }
        }

        /// <summary>
        /// Rounds half away from zero before formatting with a dot separator, for example 1234.565
        /// with 2 places gives "1234.57" and 0 with 4 places gives "0.0000".
        /// </summary>
        static string Dec(object o, int casas) { return Math.Round(Valor(o), casas, MidpointRounding.AwayFromZero).ToString("F" + casas, CultureInfo.InvariantCulture); }

        static string Texto(object texto, int tamanho)
        {
            // Accents and special characters are stripped before trimming, so the length limit is
            // applied to the cleaned text.
            string t = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(Convert.ToString(texto))).Trim();
            return t.Length > tamanho ? t.Substring(0, tamanho) : t;
        }

        // coluna que a tabela pode não ter (as telas têm conjuntos de colunas diferentes)
        static object Col(DataRow dr, string coluna) { return dr != null && dr.Table.Columns.Contains(coluna) ? dr[coluna] : null; }
        /// <summary>
        /// A missing column or a null row gives "", because Col returns null and Convert.ToString
        /// turns it into an empty string.
        /// </summary>
        static string ColT(DataRow dr, string coluna) { return Convert.ToString(Col(dr, coluna)).Trim(); }

        static XElement E(string nome, params object[] conteudo) { return new XElement(nsNFe + nome, conteudo); }
        /// <summary>
        /// Returning null for empty values relies on XElement ignoring null content, so the tag is
        /// simply left out.
        /// </summary>
        static XElement Opc(string nome, string valor) { return string.IsNullOrEmpty(valor) ? null : E(nome, valor); }
        /// <summary>
        /// Omits the element when the value is zero or missing, otherwise writes it with 2
        /// decimals.
        /// </summary>
        static XElement OpcV(string nome, object valor) { return Valor(valor) != 0 ? E(nome, Dec(valor, 2)) : null; }
        static XElement Doc(string documento)
        {
            // Only digits are kept; 11 digits are written as CPF and any other non-empty length as
            // CNPJ, and an empty result yields no element.
            string n = Numeros(documento);
            return string.IsNullOrEmpty(n) ? null : E(n.Length == 11 ? "CPF" : "CNPJ", n);
        }

        static IEnumerable<DataRow> Linhas(DataTable dt)
        {
            // Rows marked deleted or detached are skipped so that removed grid lines do not reach
            // the XML; a null table is treated as empty.
            return dt == null ? Enumerable.Empty<DataRow>() : dt.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
        }

        public static string DigitoChave(string chave)
        {
            // Modulo 11 check digit with weights 2 to 9 applied from the rightmost digit and
            // cycling back to 2.
            int soma = 0, peso = 2;
            for (int i = chave.Length - 1; i >= 0; i--)
            {
                // Assumes only digit characters; for "123" the sum is 3*2 + 2*3 + 1*4 = 16.
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            // Continuing the example, 16 % 11 = 5 gives 11 - 5 = 6, while remainders 0 and 1 give
            // a digit of 0.
            return (resto < 2 ? 0 : 11 - resto).ToString();
        }

        static string Pasta(string pasta)
        {
            // Relative to the application folder; callers pass paths ending in a backslash so the
            // file name can be appended directly.
            string p = AppDomain.CurrentDomain.BaseDirectory + pasta;
            // Creates the folder and any missing parents, and does nothing if it already exists.
            Directory.CreateDirectory(p);
            return p;
        }

        // próximo número da sequência do documento (empresa_parametro), gravado já ocupado
        int ProximoNumero(int item, bool ocupar)
        {
            // The sequence is stored per company in empresa_parametro, with item selecting which
            // sequence is meant.
            comandos_sql sql = new comandos_sql();
            NpgsqlParameter empresa = new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
            DataTable dt = sql.RetornaDataSet("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = @empresa AND item = @item",
                empresa, new NpgsqlParameter("item", item)).Tables[0];
            // With no row the first number is 1; otherwise it is the stored value plus 1, so a
            // stored 41 gives 42.
            int numero = dt.Rows.Count == 0 ? 1 : Convert.ToInt32(dt.Rows[0]["campo_valor"]) + 1;
            // Without ocupar the number is only read, so two previews, or a preview followed by a
            // definitive build, can see the same value.
            if (ocupar)
            {
                // Inserts the row the first time a sequence is used, and updates the stored last
                // number afterwards.
                NpgsqlCommand cmd = new NpgsqlCommand(dt.Rows.Count == 0 ? "INSERT INTO empresa_parametro(empresa_id, item, campo_valor) VALUES(@empresa, @item, @numero)"
                    : "UPDATE empresa_parametro SET campo_valor = @numero WHERE empresa_id = @empresa AND item = @item");
                cmd.Parameters.AddWithValue("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
                cmd.Parameters.AddWithValue("item", item);
                cmd.Parameters.AddWithValue("numero", numero);
                sql.RetornaUpdate(new List<NpgsqlCommand> { cmd });
            }
            return numero;
        }

        /// <summary> Código PIS/COFINS do cadastro (número) como o CST de dois dígitos da nota. </summary>
        public object ConverteCodigoPisCofins(int codigo)
        {
            // Pads to two digits, for example 1 becomes "01"; longer codes are left as they are.
            return codigo.ToString().PadLeft(2, '0');
        }
        #endregion

        #region NF-e / NFC-e
        /// <summary>
        /// Monta, grava e devolve o caminho do XML da NF-e. Com definitivo, ocupa o número da sequência
        /// (parâmetro 45) quando a nota ainda não tem, grava em nota_eletronica\envio\ e assina; sem ele,
        /// só a prévia em nota_eletronica\envio\temp\, sem assinatura.
        /// </summary>
        public string MontaXMLNFe(bool definitivo)
        {
            // Recorded before building so the instance reports which model it last produced.
            modelo_documento = 9;
            // The value 45 selects the NF-e sequence in empresa_parametro.
            return MontaXML("55", 45, definitivo, @"nota_eletronica\envio\", "-nfe.xml");
        }

        /// <summary> O mesmo para a NFC-e (sequência 2, nfce\envio\), com o QR code em infNFeSupl. </summary>
        public string MontaXMLNFCe(bool definitivo)
        {
            // The value 2 selects the NFC-e sequence in empresa_parametro.
            modelo_documento = 21;
            return MontaXML("65", 2, definitivo, @"nfce\envio\", "-nfce.xml");
        }

        string MontaXML(string mod, int item_sequencia, bool definitivo, string pasta, string final)
        {
            // The owning screen is resolved once here and passed down, so all reads in one build
            // come from the same screen.
            dynamic tela = Tela();
            try
            {
                // Any exception during assembly, file writing or signing is caught below; callers
                // detect failure by the empty return value.
                return MontaXML(tela, mod, item_sequencia, definitivo, pasta, final);
            }
            catch (Exception ex)
            {
                // o erro de montagem vai para a lista de erros da tela (que apaga o arquivo começado)
                new sql_padrao1().relata_erros((string)tela.Name, ex.Message, "monta_nfe.MontaXML()", ex.StackTrace);
                // The error goes into the screen's error list with the extra arguments left null.
                tela.InserirErro(ex.Message, null, null, null, null);
                return "";
            }
        }

        /// <summary>
        /// Reads the screen through dynamic, so a control or field name that does not exist only
        /// fails at run time, and that failure is caught by the wrapper.
        /// </summary>
        string MontaXML(dynamic tela, string mod, int item_sequencia, bool definitivo, string pasta, string final)
        {
            ConfiguracoesNFe config = tela.Configuracoes;
            // Assumes the screen has already loaded at least one emitter row.
            DataRow emit = ((DataRow[])tela.drEmitente)[0];
            string uf_emit = emit["estado"].ToString().Trim();
            string serie = mod == "55" ? config.Serie_nota : config.Serie_nfce;
            // An empty series setting becomes series 1.
            serie = string.IsNullOrEmpty(serie) ? "1" : serie;

            // A number already held by the screen is reused, so rebuilding the same note keeps its
            // number and key.
            int numero = tela.numero_nota;
            if (numero == 0)
                numero = ProximoNumero(item_sequencia, definitivo);
            if (definitivo)
                tela.numero_nota = numero;
            // Left-padded to the 8 digits of the key; a longer value would make the key longer
            // than 44 digits.
            string codigo_numerico = ((string)tela.codigo_numerico ?? "").PadLeft(8, '0');
            // Appending "1" makes an empty selection count as type 1, and the first character of
            // the text is taken as the code.
            string tpEmis = ((string)tela.cbTipoEmissao.Text + "1").Substring(0, 1);
            // Uses the date chosen on the screen with the current time of day.
            DateTime emissao = ((DateTime)tela.dtEmissao.Value).Date + DateTime.Now.TimeOfDay;

            // Layout of 2 state + 4 yyMM + 14 CNPJ + 2 model + 3 series + 9 number + 1 emission
            // type + 8 numeric code, 43 digits in all, before the check digit.
            string chave = CodigoUF(uf_emit) + emissao.ToString("yyMM") + Numeros(emit["cgc_cic"]).PadLeft(14, '0') + mod +
                serie.PadLeft(3, '0') + numero.ToString().PadLeft(9, '0') + tpEmis + codigo_numerico;
            // Appending the check digit gives 44 characters; InfNFe later reads cNF at offset 35
            // and cDV at offset 43 from this string.
            chave += DigitoChave(chave);
            chave_acesso = chave;
            nota_gerando = numero;
            if (definitivo)
                tela.chave_acesso = chave;

            XElement infNFe = InfNFe(tela, config, emit, mod, serie, numero, chave, tpEmis, emissao);
            XElement nfe = E("NFe", infNFe);
            // Only the NFC-e carries infNFeSupl with the QR code, and it is placed as a sibling
            // after infNFe.
            if (mod == "65")
                nfe.Add(InfNFeSupl(config, chave));

            // Previews go to a temp subfolder of the same folder; the file name is the key plus
            // the model suffix.
            string arquivo = Pasta(pasta + (definitivo ? "" : @"temp\")) + chave + final;
            // Written unindented and as UTF-8 without a byte-order mark, before signing, so the
            // signer works on this exact text.
            File.WriteAllText(arquivo, nfe.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false));
            path_arq = arquivo;

            // The signature is added to the file on disk after writing, so path_arq points to a
            // file that is signed only for definitive builds.
            if (definitivo)
                Assina(arquivo, "infNFe");
            return arquivo;
        }

        XElement InfNFe(dynamic tela, ConfiguracoesNFe config, DataRow emit, string mod, string serie, int numero, string chave, string tpEmis, DateTime emissao)
        {
            // From here on, a true value skips the NF-e-only groups: exit date, references,
            // recipient address, IPI, II, transport details and billing.
            bool nfce = mod == "65";
            string cfop = ((string)tela.txtCFOP.Text).Trim();
            DataTable itens = tela.dsNotas;
            DataRow cliente = ((DataRow[])tela.drCliente).Length > 0 ? ((DataRow[])tela.drCliente)[0] : null;
            int ambiente = config.Ambiente_nota;

            // The cUF and cNF values are taken back from the key, so ide and the key cannot
            // disagree.
            XElement ide = E("ide",
                E("cUF", chave.Substring(0, 2)), E("cNF", chave.Substring(35, 8)),
                E("natOp", Texto(tela.lblDescNatOperacao.Text, 60)), E("mod", mod), E("serie", Convert.ToInt32(serie).ToString()),
                E("nNF", numero.ToString()), E("dhEmi", emissao.ToString("yyyy-MM-ddTHH:mm:sszzz")),
                !nfce && tela.cbDataSaida.SelectedIndex == 0 ? E("dhSaiEnt", ((DateTime)tela.dtDataSaida.Value).ToString("yyyy-MM-ddTHH:mm:sszzz")) : null,
                E("tpNF", cfop.StartsWith("1") || cfop.StartsWith("2") || cfop.StartsWith("3") ? "0" : "1"),
                E("idDest", nfce ? "1" : (Math.Max(0, (int)tela.cbDestinoOperacao.SelectedIndex) + 1).ToString()),
                E("cMunFG", Numeros(emit["codigo_municipio"])),
                E("tpImp", nfce ? "4" : (config.Orientacao == 2 ? "2" : "1")), E("tpEmis", tpEmis), E("cDV", chave.Substring(43)),
                E("tpAmb", ambiente.ToString()), E("finNFe", (Math.Max(0, (int)tela.cbFinalidade.SelectedIndex) + 1).ToString()),
                E("indFinal", nfce || tela.ckConsumidorFinal.Checked ? "1" : "0"),
                E("indPres", nfce ? (((string)tela.cbPresencaConsumidor.Text + "1").Substring(0, 1)) : (((string)tela.cbPresencaConsumidor.Text + "0").Substring(0, 1))),
                E("procEmi", "0"), E("verProc", "MESTRE 1.0"));
            if (!nfce)
                ide.Add(Referencias(tela.nt_02_40));

            // Emitter and recipient must follow ide directly, since items, totals and the other
            // groups are appended after them in that order.
            XElement infNFe = E("infNFe", new XAttribute("versao", "4.00"), new XAttribute("Id", "NFe" + chave), ide,
                Emitente(emit, config), Destinatario(tela, cliente, nfce, ambiente));

            decimal vBC = 0, vICMS = 0, vBCST = 0, vST = 0, vProd = 0, vFrete = 0, vSeg = 0, vDesc = 0, vIPI = 0, vPIS = 0, vCOFINS = 0, vOutro = 0, vTotTrib = 0, vDeson = 0, vII = 0;
            int n = 0;
            // Each item is numbered from 1 in row order, and its values are summed at the same
            // time so the totals always match the items written.
            foreach (DataRow dr in Linhas(itens))
            {
                n++;
                infNFe.Add(Item(dr, n, config, nfce));
                vBC += Valor(Col(dr, "base_icms")); vICMS += Valor(Col(dr, "v_icms"));
                vBCST += Valor(Col(dr, "base_icms_sub")); vST += Valor(Col(dr, "valor_substituicao"));
                // The total column is read directly, so an item table without it throws and fails
                // the build.
                vProd += Valor(dr["total"]); vFrete += Valor(Col(dr, "item_frete")); vSeg += Valor(Col(dr, "item_seguro"));
                vDesc += Valor(Col(dr, "desconto")); vOutro += Valor(Col(dr, "item_outras"));
                // IPI and II values are ignored for the NFC-e, because its items carry no IPI or
                // II groups.
                vIPI += nfce ? 0 : Valor(Col(dr, "valor_ipi")); vPIS += Valor(Col(dr, "pis")); vCOFINS += Valor(Col(dr, "cofins"));
                vTotTrib += Valor(Col(dr, "valorTributo")); vDeson += Valor(Col(dr, "vICMSDeson")); vII += nfce ? 0 : Valor(Col(dr, "imp_vii"));
            }
            // For example vProd 100, vDesc 10, vST 5 and vFrete 3 with everything else zero give
            // vNF 98.
            decimal vNF = vProd - vDesc - vDeson + vST + vFrete + vSeg + vOutro + vII + vIPI;

            // The FCP and returned-IPI totals are always written as zero, and vTotTrib appears
            // only when positive.
            infNFe.Add(E("total", E("ICMSTot",
                E("vBC", Dec(vBC, 2)), E("vICMS", Dec(vICMS, 2)), E("vICMSDeson", Dec(vDeson, 2)), E("vFCP", "0.00"),
                E("vBCST", Dec(vBCST, 2)), E("vST", Dec(vST, 2)), E("vFCPST", "0.00"), E("vFCPSTRet", "0.00"),
                E("vProd", Dec(vProd, 2)), E("vFrete", Dec(vFrete, 2)), E("vSeg", Dec(vSeg, 2)), E("vDesc", Dec(vDesc, 2)),
                E("vII", Dec(vII, 2)), E("vIPI", Dec(vIPI, 2)), E("vIPIDevol", "0.00"), E("vPIS", Dec(vPIS, 2)), E("vCOFINS", Dec(vCOFINS, 2)),
                E("vOutro", Dec(vOutro, 2)), E("vNF", Dec(vNF, 2)), vTotTrib > 0 ? E("vTotTrib", Dec(vTotTrib, 2)) : null)));

            // The NFC-e gets a fixed transport mode with no carrier data.
            infNFe.Add(nfce ? E("transp", E("modFrete", "9")) : Transporte(tela));
            if (!nfce)
                infNFe.Add(Cobranca(tela, numero, vNF));
            infNFe.Add(Pagamento(tela, nfce, vNF));

            string fisco = nfce ? "" : Texto(tela.txtDadosFisco.Text, 2000);
            // The two text boxes are joined with a space and line breaks become spaces, then the
            // result is cleaned and cut to 5000 characters.
            string complementar = Texto((((string)tela.txtDadosAdicionais.Text).Trim() + " " + ((string)tela.txtDadosManuais.Text).Trim()).Replace("\r", " ").Replace("\n", " "), 5000);
            // infAdic is left out entirely when both texts are empty.
            if (fisco != "" || complementar != "")
                infNFe.Add(E("infAdic", Opc("infAdFisco", fisco), Opc("infCpl", complementar)));
            return infNFe;
        }

        // documentos referenciados da aba Outros (Nt_02_40)
        IEnumerable<XElement> Referencias(dynamic outros)
        {
            List<XElement> refs = new List<XElement>();
            // Without the Outros screen there are no references, and an empty list adds nothing to
            // ide.
            if (outros == null)
                return refs;
            // Keys that do not have exactly 44 digits after stripping are silently skipped.
            foreach (DataRow r in Linhas((DataTable)outros.dtNFeref))
                if (Numeros(r["chave"]).Length == 44)
                    refs.Add(E("NFref", E("refNFe", Numeros(r["chave"]))));
            // Every row is written; the state abbreviation is turned into its code, the CNPJ is
            // padded to 14 digits and an empty series becomes "0".
            foreach (DataRow r in Linhas((DataTable)outros.dtNFref))
                refs.Add(E("NFref", E("refNF", E("cUF", CodigoUF(r["cUF"].ToString())), E("AAMM", Numeros(r["AAMM"])), E("CNPJ", Numeros(r["CNPJ"]).PadLeft(14, '0')),
                    E("mod", Numeros(r["mod"]).PadLeft(2, '0')), E("serie", Numeros(r["serie"]) == "" ? "0" : Numeros(r["serie"])), E("nNF", Numeros(r["nNF"])))));
            foreach (DataRow r in Linhas((DataTable)outros.dtrefNFP))
            {
                // A row with a 44-digit CT-e key is written as refCTe and its other fields are
                // ignored.
                if (Numeros(r["refCTe"]).Length == 44)
                    refs.Add(E("NFref", E("refCTe", Numeros(r["refCTe"]))));
                else
                    refs.Add(E("NFref", E("refNFP", E("cUF", CodigoUF(r["cUF"].ToString())), E("AAMM", Numeros(r["AAMM"])), Doc(Numeros(r["CNPJ"]) + Numeros(r["CPF"])),
                        E("IE", string.IsNullOrEmpty(Numeros(r["IE"])) ? "ISENTO" : Numeros(r["IE"])), E("mod", Numeros(r["mod"]).PadLeft(2, '0')),
                        E("serie", Numeros(r["serie"]) == "" ? "0" : Numeros(r["serie"])), E("nNF", Numeros(r["nNF"])))));
            }
            foreach (DataRow r in Linhas((DataTable)outros.dtrefECF))
                refs.Add(E("NFref", E("refECF", E("mod", r["mod"].ToString().Trim()), E("nECF", Numeros(r["nECF"]).PadLeft(3, '0')), E("nCOO", Numeros(r["nCOO"]).PadLeft(6, '0')))));
            return refs;
        }

        static XElement Emitente(DataRow emit, ConfiguracoesNFe config)
        {
            // An empty state registration is written as "ISENTO".
            string ie = Numeros(emit["inscricao_estadual"]);
            return E("emit", Doc(emit["cgc_cic"].ToString()), E("xNome", Texto(emit["nome"], 60)),
                E("enderEmit", E("xLgr", Texto(emit["endereco"], 60)), E("nro", Texto(emit["numero_imovel"], 60) == "" ? "SN" : Texto(emit["numero_imovel"], 60)),
                    Opc("xCpl", Texto(Col(emit, "complemento"), 60)), E("xBairro", Texto(emit["bairro"], 60)), E("cMun", Numeros(emit["codigo_municipio"])),
                    E("xMun", Texto(emit["cidade"], 60)), E("UF", emit["estado"].ToString().Trim()), E("CEP", Numeros(emit["cep"])),
                    E("cPais", "1058"), E("xPais", "BRASIL"), Opc("fone", Numeros(Col(emit, "fone")))),
                E("IE", ie == "" ? "ISENTO" : ie), E("CRT", (config.Tipo_regime < 1 || config.Tipo_regime > 3 ? 3 : config.Tipo_regime).ToString()));
        }

        static XElement Destinatario(dynamic tela, DataRow cliente, bool nfce, int ambiente)
        {
            string documento = Numeros(tela.txtCNPJDestinatario.Text);
            // An NFC-e without a recipient document has no dest group at all.
            if (nfce && documento == "")
                return null;
            string ie = Numeros(tela.txtIEDest.Text);
            string pais = ((string)tela.cbPaisDestinatario.Text).Trim().ToUpper();
            // Any country other than an empty value or BRASIL marks the recipient as foreign.
            bool exterior = pais != "" && pais != "BRASIL";
            // In ambiente 2 the name is always replaced by the fixed text, whatever the screen
            // shows.
            string nome = ambiente == 2 ? "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL" : Texto(tela.txtRazaoDestinatario.Text, 60);
            // 9 for an NFC-e, for a CPF without a state registration, or for a foreign recipient;
            // otherwise 2 without a registration and 1 with one.
            string indIE = nfce || documento.Length == 11 && ie == "" || exterior ? "9" : (ie == "" ? "2" : "1");
            XElement endereco = nfce ? null : E("enderDest", E("xLgr", Texto(tela.txtEnderecoDestinatario.Text, 60)),
                E("nro", Texto(tela.txtNumeroDestinatario.Text, 60) == "" ? "SN" : Texto(tela.txtNumeroDestinatario.Text, 60)),
                Opc("xCpl", Texto(tela.txtComplementoDestinatario.Text, 60)), E("xBairro", Texto(tela.txtBairroDestinatario.Text, 60)),
                E("cMun", exterior ? "9999999" : Numeros(Col(cliente, "codigo_municipio"))), E("xMun", exterior ? "EXTERIOR" : Texto(tela.cbCidadeDestinatario.Text, 60)),
                E("UF", exterior ? "EX" : ((string)tela.cbUFDestinatario.Text).Trim()), exterior ? null : Opc("CEP", Numeros(tela.txtCEPDestinatario.Text)),
                E("cPais", exterior ? "0000" : "1058"), E("xPais", exterior ? Texto(pais, 60) : "BRASIL"));
            // A foreign document is written as-is as idEstrangeiro, without being reduced to
            // digits; the IE tag appears only when indIEDest is 1.
            return E("dest", exterior ? E("idEstrangeiro", documento) : Doc(documento), E("xNome", nome), endereco, E("indIEDest", indIE),
                indIE == "1" ? E("IE", ie) : null, nfce ? null : Opc("ISUF", Numeros(tela.txtSuframa.Text)), nfce ? null : Opc("email", ((string)tela.txtEmailEnvio.Text).Trim()));
        }

        static XElement Item(DataRow dr, int n, ConfiguracoesNFe config, bool nfce)
        {
            string gtin = ColT(dr, "gtin");
            // Falls back to the barcode column when gtin is empty.
            if (gtin == "") gtin = ColT(dr, "codigo_barra");
            gtin = Numeros(gtin);
            // Only 8, 12, 13 or 14 digits count as a GTIN; anything else, for example a 7-digit
            // code, becomes "SEM GTIN".
            if (gtin.Length != 8 && gtin.Length != 12 && gtin.Length != 13 && gtin.Length != 14) gtin = "SEM GTIN";
            // The unit is "UN" when empty and otherwise is cut to 6 characters.
            string unidade = ColT(dr, "unidade") == "" ? "UN" : Texto(dr["unidade"], 6);
            string ncm = Numeros(Col(dr, "ncm"));
            bool servico = ColT(dr, "tipo_produto") == "3";
            decimal quantidade = Valor(dr["quantidade"]);
            object indtot = Col(dr, "indtot");
            XElement prod = E("prod", E("cProd", Texto(dr["codigo"], 60)), E("cEAN", gtin), E("xProd", Texto(dr["produto"], 120)),
                E("NCM", servico || ncm.Length != 8 ? (ncm.Length == 2 ? ncm : "00") : ncm), Opc("CEST", Numeros(Col(dr, "cest"))),
                Opc("EXTIPI", ColT(dr, "extipi")), E("CFOP", Numeros(dr["cfo"])), E("uCom", unidade), E("qCom", Dec(quantidade, 4)),
                E("vUnCom", Dec(dr["unitario"], 10)), E("vProd", Dec(dr["total"], 2)), E("cEANTrib", gtin), E("uTrib", unidade),
                E("qTrib", Dec(quantidade, 4)), E("vUnTrib", Dec(dr["unitario"], 10)), OpcV("vFrete", Col(dr, "item_frete")),
                OpcV("vSeg", Col(dr, "item_seguro")), OpcV("vDesc", Col(dr, "desconto")), OpcV("vOutro", Col(dr, "item_outras")),
                E("indTot", indtot == null || indtot == DBNull.Value || Convert.ToString(indtot) == "" || Convert.ToBoolean(indtot) ? "1" : "0"));

            XElement imposto = E("imposto", Valor(Col(dr, "valorTributo")) > 0 ? E("vTotTrib", Dec(Col(dr, "valorTributo"), 2)) : null,
                Icms(dr, config), nfce ? null : Ipi(dr), nfce ? null : Ii(dr), PisCofins(dr, "PIS"), PisCofins(dr, "COFINS"));
            string obs = Texto(Col(dr, "observacao"), 500);
            return E("det", new XAttribute("nItem", n), prod, imposto, Opc("infAdProd", obs));
        }

        static XElement Icms(DataRow dr, ConfiguracoesNFe config)
        {
            string orig = ColT(dr, "origem_cst");
            // Only the first character of the origin is used, and an empty origin is 0.
            orig = orig == "" ? "0" : orig.Substring(0, 1);
            // Regime 1 uses CSOSN groups; every other regime uses CST groups.
            if (config.Tipo_regime == 1)
            {
                string csosn = ColT(dr, "csosn");
                // Keeps the last three digits, so "0102" becomes "102".
                if (csosn.Length > 3) csosn = csosn.Substring(csosn.Length - 3);
                if (csosn == "") csosn = "102";
                if (csosn == "101")
                    return E("ICMS", E("ICMSSN101", E("orig", orig), E("CSOSN", csosn), E("pCredSN", Dec(Col(dr, "icms_percentual"), 4)), E("vCredICMSSN", Dec(Col(dr, "v_icms"), 2))));
                if (csosn == "500")
                    return E("ICMS", E("ICMSSN500", E("orig", orig), E("CSOSN", csosn)));
                if (csosn == "900")
                    return E("ICMS", E("ICMSSN900", E("orig", orig), E("CSOSN", csosn), E("modBC", "3"), E("vBC", Dec(Col(dr, "base_icms"), 2)),
                        E("pICMS", Dec(Col(dr, "icms_percentual"), 4)), E("vICMS", Dec(Col(dr, "v_icms"), 2))));
                // Codes starting with 2, plus 300, 400 and 103, are kept as they are; any other
                // unrecognised code is written as 102.
                return E("ICMS", E("ICMSSN102", E("orig", orig), E("CSOSN", csosn.StartsWith("2") || csosn == "300" || csosn == "400" || csosn == "103" ? csosn : "102")));
            }
            string cst = ColT(dr, "cst_icms");
            // A 3-digit value drops its leading digit, so "000" becomes "00".
            if (cst.Length == 3) cst = cst.Substring(1);
            if (cst == "") cst = "90";
            // These elements are built once and reused across the branches; each branch adds only
            // the ones its group needs.
            XElement vbc = E("vBC", Dec(Col(dr, "base_icms"), 2)), picms = E("pICMS", Dec(Col(dr, "icms_percentual"), 4)), vicms = E("vICMS", Dec(Col(dr, "v_icms"), 2));
            // The ST rate here reads the same icms_percentual column as the own-operation rate.
            XElement[] st = { E("modBCST", "4"), E("pMVAST", Dec(Col(dr, "iva"), 4)), E("vBCST", Dec(Col(dr, "base_icms_sub"), 2)),
                E("pICMSST", Dec(Col(dr, "icms_percentual"), 4)), E("vICMSST", Dec(Col(dr, "valor_substituicao"), 2)) };
            XElement red = E("pRedBC", Dec(Col(dr, "r_b_icms_per"), 4));
            switch (cst)
            {
                case "00": return E("ICMS", E("ICMS00", E("orig", orig), E("CST", cst), E("modBC", "3"), vbc, picms, vicms));
                case "10": return E("ICMS", E("ICMS10", E("orig", orig), E("CST", cst), E("modBC", "3"), vbc, picms, vicms, st));
                case "20": return E("ICMS", E("ICMS20", E("orig", orig), E("CST", cst), E("modBC", "3"), red, vbc, picms, vicms));
                case "30": return E("ICMS", E("ICMS30", E("orig", orig), E("CST", cst), st));
                case "40":
                case "41":
                case "50": return E("ICMS", E("ICMS40", E("orig", orig), E("CST", cst)));
                case "51": return E("ICMS", E("ICMS51", E("orig", orig), E("CST", cst)));
                case "60": return E("ICMS", E("ICMS60", E("orig", orig), E("CST", cst)));
                case "70": return E("ICMS", E("ICMS70", E("orig", orig), E("CST", cst), E("modBC", "3"), red, vbc, picms, vicms, st));
                // Any unknown CST, including an empty one, is written as CST 90.
                default: return E("ICMS", E("ICMS90", E("orig", orig), E("CST", "90"), E("modBC", "3"), vbc, picms, vicms));
            }
        }

        static XElement Ipi(DataRow dr)
        {
            // Padded to two digits, so an empty value would become "00"; the check below uses the
            // raw digits to catch that case.
            string cst = Numeros(Col(dr, "cst_ipi")).PadLeft(2, '0');
            // && binds tighter than ||, so the group is skipped when the CST is empty, or when it
            // is 00 with a zero rate.
            if (cst == "00" && Valor(Col(dr, "ipi_percentual")) == 0 || Numeros(Col(dr, "cst_ipi")) == "")
                return null;
            string cenq = Numeros(Col(dr, "cenq"));
            bool tributado = cst == "00" || cst == "49" || cst == "50" || cst == "99";
            // An empty cEnq becomes 999; the taxed group uses the item total as its base.
            return E("IPI", E("cEnq", cenq == "" ? "999" : cenq), tributado
                ? E("IPITrib", E("CST", cst), E("vBC", Dec(dr["total"], 2)), E("pIPI", Dec(Col(dr, "ipi_percentual"), 4)), E("vIPI", Dec(Col(dr, "valor_ipi"), 2)))
                : E("IPINT", E("CST", cst)));
        }

        static XElement Ii(DataRow dr)
        {
            // The II group is written only when the item has a non-zero imp_vii.
            if (Valor(Col(dr, "imp_vii")) == 0)
                return null;
            return E("II", E("vBC", Dec(Col(dr, "vBCII"), 2)), E("vDespAdu", Dec(Col(dr, "vDespAdu"), 2)), E("vII", Dec(Col(dr, "imp_vii"), 2)), E("vIOF", Dec(Col(dr, "vIOF"), 2)));
        }

        static XElement PisCofins(DataRow dr, string imposto)
        {
            string coluna = imposto == "PIS" ? "pis" : "cofins";
            // An empty CST pads to "00" and, like a real 00, is then written as 99.
            string cst = Numeros(Col(dr, "cst_" + coluna)).PadLeft(2, '0');
            if (cst == "00") cst = "99";
            XElement vbc = E("vBC", Dec(dr["total"], 2)), p = E("p" + imposto, Dec(Col(dr, "aliquota_" + coluna), 4)), v = E("v" + imposto, Dec(Col(dr, coluna), 2));
            // Codes 01 and 02 get the rate group with base, rate and value.
            if (cst == "01" || cst == "02")
                return E(imposto, E(imposto + "Aliq", E("CST", cst), vbc, p, v));
            // Codes listed in cst_sem_pis_cofins get only the CST; every other code gets the Outr
            // group with base, rate and value.
            if (cst_sem_pis_cofins.Contains(cst))
                return E(imposto, E(imposto + "NT", E("CST", cst)));
            return E(imposto, E(imposto + "Outr", E("CST", cst), vbc, p, v));
        }

        static XElement Transporte(dynamic tela)
        {
            // The first character of the combo text is used, and "9" when the text is empty.
            string modFrete = (((string)tela.cbFreteConta.Text).Trim() + "9").Substring(0, 1);
            XElement transp = E("transp", E("modFrete", modFrete));
            DataRow[] transportadora = tela.drTransportadora;
            // Only the first carrier row is used.
            if (transportadora != null && transportadora.Length > 0)
            {
                DataRow t = transportadora[0];
                string ie = Numeros(t["inscricao_estadual"]);
                transp.Add(E("transporta", Doc(t["cgc_cic"].ToString()), Opc("xNome", Texto(t["nome"], 60)), Opc("IE", ie == "" ? "ISENTO" : ie),
                    Opc("xEnder", Texto(t["endereco"] + " " + t["numero_imovel"], 60)), Opc("xMun", Texto(t["cidade"], 60)), Opc("UF", t["estado"].ToString().Trim())));
            }
            // Only the first non-deleted vehicle row is written; every trailer row is written.
            DataRow veiculo = Linhas((DataTable)tela.dtVeiculoTransp).FirstOrDefault();
            if (veiculo != null)
                transp.Add(E("veicTransp", E("placa", veiculo["placa"].ToString().Trim().ToUpper()), E("UF", veiculo["UF"].ToString().Trim()), Opc("RNTC", veiculo["RNTC"].ToString().Trim())));
            foreach (DataRow r in Linhas((DataTable)tela.dtReboqueTransp))
                transp.Add(E("reboque", E("placa", r["placa"].ToString().Trim().ToUpper()), E("UF", r["UF"].ToString().Trim()), Opc("RNTC", r["RNTC"].ToString().Trim())));
            DataTable lacres = tela.dtLacre;
            // Each volume gets the seals whose item column equals the volume's item, compared as
            // text.
            foreach (DataRow r in Linhas((DataTable)tela.dtVolumes))
                transp.Add(E("vol", Opc("qVol", Numeros(Math.Round(Valor(r["qVol"])))), Opc("esp", Texto(r["esp"], 60)), Opc("marca", Texto(r["marca"], 60)),
                    Opc("nVol", Texto(r["nVol"], 60)), Valor(r["pesoL"]) > 0 ? E("pesoL", Dec(r["pesoL"], 3)) : null, Valor(r["pesoB"]) > 0 ? E("pesoB", Dec(r["pesoB"], 3)) : null,
                    Linhas(lacres).Where(l => l["item"].ToString() == r["item"].ToString()).Select(l => E("lacres", E("nLacre", Texto(l["nLacre"], 60))))));
            return transp;
        }

        // fatura e duplicatas das parcelas a prazo
        static XElement Cobranca(dynamic tela, int numero, decimal vNF)
        {
            // Only installments due after today count as billing; those due today or earlier are
            // left out.
            List<DataRow> parcelas = Linhas((DataTable)tela.dtFinanceiro).Where(r => r["vencimento"] != DBNull.Value && Convert.ToDateTime(r["vencimento"]).Date > DateTime.Today).ToList();
            if (parcelas.Count == 0)
                return null;
            // The invoice total is the sum of these installments, not the note total, and no
            // discount is applied.
            decimal total = parcelas.Sum(r => Valor(r["valor"]));
            int n = 0;
            return E("cobr", E("fat", E("nFat", numero.ToString()), E("vOrig", Dec(total, 2)), E("vDesc", "0.00"), E("vLiq", Dec(total, 2))),
                parcelas.Select(r => E("dup", E("nDup", (++n).ToString().PadLeft(3, '0')), E("dVenc", Convert.ToDateTime(r["vencimento"]).ToString("yyyy-MM-dd")), E("vDup", Dec(r["valor"], 2)))));
        }

        // forma de pagamento pelo tipo de lançamento do caixa (tabelasitens 25)
        static string MeioPagamento(object tipo)
        {
            // Any type not listed, including an empty one, falls into the default code.
            switch (Convert.ToString(tipo).Trim())
            {
                case "1": return "01";
                case "2": return "02";
                case "3": return "03";
                case "4": return "15";
                case "5": return "04";
                default: return "99";
            }
        }

        static XElement Pagamento(dynamic tela, bool nfce, decimal vNF)
        {
            // Unlike billing, every financial row is used here, whatever its due date.
            List<DataRow> parcelas = Linhas((DataTable)tela.dtFinanceiro).ToList();
            XElement pag = E("pag");
            if (parcelas.Count == 0)
                pag.Add(nfce ? E("detPag", E("tPag", "01"), E("vPag", Dec(vNF, 2))) : E("detPag", E("tPag", "90"), E("vPag", "0.00")));
            foreach (DataRow r in parcelas)
            {
                string tPag = MeioPagamento(r["tipo"]);
                // An installment counts as deferred only when its due date is after today.
                bool prazo = r["vencimento"] != DBNull.Value && Convert.ToDateTime(r["vencimento"]).Date > DateTime.Today;
                // The default code requires a description, taken from tipo_string and set to
                // "OUTROS" when that is empty.
                pag.Add(E("detPag", E("indPag", prazo ? "1" : "0"), E("tPag", tPag), tPag == "99" ? E("xPag", Texto(Col(r, "tipo_string"), 60) == "" ? "OUTROS" : Texto(Col(r, "tipo_string"), 60)) : null,
                    E("vPag", Dec(r["valor"], 2))));
            }
            // The change is read from the screen as a double and written only when positive.
            double troco = tela.valor_troco;
            if (troco > 0)
                pag.Add(E("vTroco", Dec(troco, 2)));
            return pag;
        }

        // QR code da NFC-e, versão 2 (online): chave|2|tpAmb|idCSC|hash SHA-1 do texto com o CSC
        XElement InfNFeSupl(ConfiguracoesNFe config, string chave)
        {
            // Any ambient other than 1 uses the homologation addresses.
            string url = config.Ambiente_nota == 1 ? urlQRCodeP : urlQRCodeH;
            // The setting is read as "id|secret"; without a pipe the whole text is the secret and
            // the id is 1.
            string[] csc = (config.CodigoSegurancaConsumidor ?? "").Split('|');
            string idCSC = csc.Length > 1 ? Numeros(csc[0]) : "1";
            string segredo = csc.Length > 1 ? csc[1] : csc[0];
            // Parsing "0" plus the id drops leading zeros, so an id of "000001" is written as 1,
            // and an empty id as 0.
            string parametros = chave + "|2|" + config.Ambiente_nota + "|" + Convert.ToInt32("0" + idCSC);
            string hash;
            using (SHA1 sha = SHA1.Create())
                hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(parametros + segredo))).Replace("-", "").ToUpper();
            // The secret goes into the hash only, never into the URL.
            return E("infNFeSupl", E("qrCode", url + "?p=" + parametros + "|" + hash), E("urlChave", config.Ambiente_nota == 1 ? urlChaveP : urlChaveH));
        }

        // assina o elemento do arquivo com o certificado da empresa (nota_eletronica)
        void Assina(string arquivo, string elemento)
        {
            nota_eletronica nfe = new nota_eletronica(versao_xml);
            // With no certificate, the exception below propagates to the MontaXML wrapper, which
            // reports it and returns an empty path.
            nfe.oCertificado = pega_certificado();
            if (nfe.oCertificado == null)
                throw new Exception("Certificado digital não encontrado: " + Mestre.Properties.Settings.Default.certificado_nfe);
            nfe.Assinar(arquivo, elemento, nfe.oCertificado);
            // Any non-zero result from the signer is turned into an exception carrying its
            // message.
            if (nfe.vResultado != 0)
                throw new Exception(nfe.vResultadoString);
        }
        #endregion
    }
}
