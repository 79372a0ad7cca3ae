/*
 * Builds the XML that a city's service-invoice system receives and signs it with the company
 * certificate from the current user's store. cria_xml first checks cancelamento and then gerador:
 * a cancellation request, the text-built RPS for gerador 2 or 11, or otherwise a namespaced RPS
 * whose InfRps is signed by its Id. The result is left in xml_assinado for the caller.
 * CriarXMLNFSeNacional and CriaXMLCancelamentoNFSe read their data from the open Ns_06_00 instance
 * and return the national DPS or cancellation event, signed through the same Assinar. Certificado
 * runs a store search on every signing call.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota.classes
{
    /// <summary>
    /// Monta o RPS da prefeitura (layout do gerador da cidade, GeradorXML) e o assina com o
    /// certificado da empresa. O resultado fica em xml_assinado: a tela o grava na pasta envio e
    /// nota_servico o junta ao lote na hora do envio.
    /// Geradores atendidos: 1 (GINFES, ABRASF 1.0, versão 3 dos esquemas), 2 (São Paulo: o RPS com a
    /// assinatura da cadeia de campos do leiaute) e 11 (Porto Belo: o arquivo da NFS-e). Com
    /// cancelamento = true monta o pedido de cancelamento da NFS-e (usado pelo gerador 7, que envia
    /// por arquivo).
    /// </summary>
    public class monta_xml_rps_municipio
    {
        /// <summary>
        /// ns_tipos qualifies every RPS element; ns_envio_lote is only declared as the default
        /// namespace on the RPS root and no element is created in it.
        /// </summary>
        public const string ns_tipos = "http://www.ginfes.com.br/tipos_v03.xsd";
        public const string ns_envio_lote = "http://www.ginfes.com.br/servico_enviar_lote_rps_envio_v03.xsd";
        /// <summary>
        /// In the cancellation request the root and NumeroNfse go in ns_cancelar, while the
        /// prestador's Cnpj and InscricaoMunicipal go in ns_tipos_cancelar under the tipos prefix.
        /// </summary>
        public const string ns_cancelar = "http://www.ginfes.com.br/servico_cancelar_nfse_envio";
        public const string ns_tipos_cancelar = "http://www.ginfes.com.br/tipos";

        /// <summary>
        /// Reset at the start of every cria_xml call, so afterwards it holds only that call's
        /// result, and it stays empty if the call throws before signing.
        /// </summary>
        public string xml_assinado = "";
        public nota.wsNFSeItirapina.Sdt_ProcessarpsIn WsNFSeItirapina = new nota.wsNFSeItirapina.Sdt_ProcessarpsIn();
        public nota.wsSimplissNFSe.GerarNovaNfseEnvio dadosNFSeSimpliss = new nota.wsSimplissNFSe.GerarNovaNfseEnvio();
        public nota.wsSimplissNFSe.tcIdentificacaoPrestador idPrestadorSimpliss = new nota.wsSimplissNFSe.tcIdentificacaoPrestador();

        /// <summary>
        /// Invariant culture makes amounts always use a dot whatever the machine's regional
        /// settings, e.g. 1500 → "1500.00", never "1500,00".
        /// </summary>
        static readonly CultureInfo ci = CultureInfo.InvariantCulture;

        /// <summary>
        /// Each branch builds its own document, assigns xml_assinado and returns; only the code
        /// after the gerador checks builds the default RPS. Every non-cancellation branch reads
        /// servicos.Rows[0] without checking, so servicos needs at least one row, and only that
        /// first row is used.
        /// </summary>
        public void cria_xml(string cnpj_prestador, string razao_prestador, string cidade_prestador, string fone_prestador, string im_prestador,
            string serie, string numero_rps, string tipo_rps, DateTime data_emissao, string tributacao, string operacao, string opcao_simples,
            string incentivador, string cnpj_tomador, string nome_tomador, string im_tomador, string endereco_tomador, string numero_tomador,
            string complemento_tomador, string bairro_tomador, string cidade_tomador, string uf_tomador, string cep_tomador, string email_tomador,
            string fone_tomador, double total_servico, double base_calculo, double valor_liquido, double desconto_incondicionado,
            double desconto_condicionado, double deducao, double outras_retencoes, double valor_iss, double valor_pis, double valor_cofins,
            double valor_inss, double valor_irrf, double valor_csll, double aliquota_iss, double aliquota_pis, double aliquota_cofins,
            double aliquota_inss, double aliquota_irrf, double aliquota_csll, string iss_retido, double valor_iss_retido, string status_rps,
            DataTable servicos, string atividade, string mensagem_imposto, int rps_substituido, string codigo_municipio_prestacao,
            string codigo_obra, string codigo_art, bool tomador_simples, int gerador, string cnae, int exigibilidade_iss,
            string codigo_municipio_incidencia, string inscricao_estadual, double valor_aprox_tributos, decimal base_iss, decimal base_irrf,
            decimal base_pis, decimal base_cofins, decimal base_csll, decimal base_inss, string pais_tomador, bool cancelamento,
            string motivo_cancelamento, string texto_iss_retido, int numero_nfse, DataTable financeiro, string cep_prestacao,
            string endereco_prestacao, string numero_prestacao, string bairro_prestacao, string complemento_prestacao,
            string cidade_prestacao, string uf_prestacao, DataTable todos_servicos, string codigo_municipio_prestador)
        {
            xml_assinado = "";
            XmlDocument doc = new XmlDocument();

            if (cancelamento)
            {
                // pedido de cancelamento da NFS-e já emitida, assinado inteiro (Reference URI="")
                XmlElement raiz = doc.CreateElement("CancelarNfseEnvio", ns_cancelar);
                // Declaring the tipos prefix on the root lets the prefixed children reuse it
                // instead of each carrying its own declaration.
                raiz.SetAttribute("xmlns:tipos", ns_tipos_cancelar);
                doc.AppendChild(raiz);
                XmlElement prest = Elemento(doc, raiz, "Prestador", null, ns_cancelar);
                Elemento(doc, prest, "tipos:Cnpj", cnpj_prestador, ns_tipos_cancelar);
                Elemento(doc, prest, "tipos:InscricaoMunicipal", im_prestador, ns_tipos_cancelar);
                Elemento(doc, raiz, "NumeroNfse", numero_nfse.ToString(), ns_cancelar);
                // An empty reference URI signs the whole document; the Signature is appended as
                // the root's last child, after NumeroNfse, and the enveloped transform keeps it
                // out of its own digest.
                xml_assinado = Assinar(doc, raiz, "");
                return;
            }

            if (gerador == 2)
            {
                // iss_retido arrives as text and counts as retained only when it is exactly
                // "true". operacao is passed as the tributação code and atividade as the service
                // code. The discriminação joins the first service's product text with the tax
                // message on a new line.
                xml_assinado = RpsSaoPaulo(im_prestador, serie, numero_rps, tipo_rps, data_emissao, operacao, iss_retido == "true", total_servico, deducao,
                    valor_pis, valor_cofins, valor_inss, valor_irrf, valor_csll, atividade, aliquota_iss, cnpj_tomador, nome_tomador, endereco_tomador,
                    numero_tomador, complemento_tomador, bairro_tomador, cidade_tomador, uf_tomador, cep_tomador, email_tomador,
                    servicos.Rows[0]["produto"].ToString().Trim() + (string.IsNullOrEmpty(mensagem_imposto.Trim()) ? "" : "\n" + mensagem_imposto.Trim()));
                return;
            }
            if (gerador == 11)
            {
                // This file gets no XML signature, and only the first service row supplies the
                // item code and description.
                xml_assinado = NfsePortoBelo(cnpj_prestador, cidade_prestador, operacao, tributacao, total_servico, desconto_incondicionado, valor_irrf,
                    valor_inss, valor_csll, valor_pis, valor_cofins, valor_iss_retido, deducao, aliquota_iss, servicos.Rows[0]["codigo_servico"].ToString(),
                    servicos.Rows[0]["produto"].ToString().Trim(), codigo_municipio_prestacao, cnpj_tomador, nome_tomador, inscricao_estadual, endereco_tomador,
                    numero_tomador, complemento_tomador, bairro_tomador, cidade_tomador, cep_tomador, email_tomador, fone_tomador);
                return;
            }

            // RPS com as mesmas declarações de namespace que terá dentro do lote (EnviarLoteRpsEnvio),
            // para que a assinatura continue válida quando nota_servico o juntar ao lote
            XmlElement rps = doc.CreateElement("tipos:Rps", ns_tipos);
            // These SetAttribute calls only add namespace declarations; the element itself stays
            // in ns_tipos with the tipos prefix given to CreateElement.
            rps.SetAttribute("xmlns", ns_envio_lote);
            rps.SetAttribute("xmlns:tipos", ns_tipos);
            doc.AppendChild(rps);
            XmlElement inf = Elemento(doc, rps, "tipos:InfRps", null, ns_tipos);
            // The signature reference below points at this Id, so RPS number 15 gives Id "rps15"
            // and reference "#rps15".
            inf.SetAttribute("Id", "rps" + numero_rps);

            // Elements are appended in the order the schema sequence expects, and XmlElement keeps
            // append order, so moving an Elemento call reorders the output.
            XmlElement ident = Elemento(doc, inf, "tipos:IdentificacaoRps", null, ns_tipos);
            Elemento(doc, ident, "tipos:Numero", numero_rps, ns_tipos);
            Elemento(doc, ident, "tipos:Serie", serie, ns_tipos);
            // Codigo takes the leading digit of the combo text and falls back to "1" when the text
            // does not start with a digit.
            Elemento(doc, ident, "tipos:Tipo", Codigo(tipo_rps, "1"), ns_tipos);
            // Local time with seconds precision and no UTC offset.
            Elemento(doc, inf, "tipos:DataEmissao", data_emissao.ToString("yyyy-MM-ddTHH:mm:ss"), ns_tipos);
            Elemento(doc, inf, "tipos:NaturezaOperacao", operacao, ns_tipos);
            Elemento(doc, inf, "tipos:RegimeEspecialTributacao", tributacao, ns_tipos);
            Elemento(doc, inf, "tipos:OptanteSimplesNacional", opcao_simples, ns_tipos);
            Elemento(doc, inf, "tipos:IncentivadorCultural", incentivador, ns_tipos);
            Elemento(doc, inf, "tipos:Status", "1", ns_tipos);
            // The substitution block is written only for a positive number, and it reuses the
            // current serie and type for the replaced RPS.
            if (rps_substituido > 0)
            {
                XmlElement subst = Elemento(doc, inf, "tipos:RpsSubstituido", null, ns_tipos);
                Elemento(doc, subst, "tipos:Numero", rps_substituido.ToString(), ns_tipos);
                Elemento(doc, subst, "tipos:Serie", serie, ns_tipos);
                Elemento(doc, subst, "tipos:Tipo", Codigo(tipo_rps, "1"), ns_tipos);
            }

            XmlElement serv = Elemento(doc, inf, "tipos:Servico", null, ns_tipos);
            XmlElement val = Elemento(doc, serv, "tipos:Valores", null, ns_tipos);
            // Valor rounds to two places and prints with a dot, e.g. 1234.5 → "1234.50".
            Elemento(doc, val, "tipos:ValorServicos", Valor(total_servico), ns_tipos);
            Elemento(doc, val, "tipos:ValorDeducoes", Valor(deducao), ns_tipos);
            Elemento(doc, val, "tipos:ValorPis", Valor(valor_pis), ns_tipos);
            Elemento(doc, val, "tipos:ValorCofins", Valor(valor_cofins), ns_tipos);
            Elemento(doc, val, "tipos:ValorInss", Valor(valor_inss), ns_tipos);
            Elemento(doc, val, "tipos:ValorIr", Valor(valor_irrf), ns_tipos);
            Elemento(doc, val, "tipos:ValorCsll", Valor(valor_csll), ns_tipos);
            // Any other value, including "True" or an empty string, yields "2".
            Elemento(doc, val, "tipos:IssRetido", iss_retido == "true" ? "1" : "2", ns_tipos);
            Elemento(doc, val, "tipos:ValorIss", Valor(valor_iss), ns_tipos);
            Elemento(doc, val, "tipos:ValorIssRetido", Valor(valor_iss_retido), ns_tipos);
            Elemento(doc, val, "tipos:OutrasRetencoes", Valor(outras_retencoes), ns_tipos);
            Elemento(doc, val, "tipos:BaseCalculo", Valor(base_calculo), ns_tipos);
            // The percentage is written as a fraction with four places: 2.5 → 0.025 → "0.0250".
            Elemento(doc, val, "tipos:Aliquota", (aliquota_iss / 100).ToString("0.0000", ci), ns_tipos);
            Elemento(doc, val, "tipos:ValorLiquidoNfse", Valor(valor_liquido), ns_tipos);
            Elemento(doc, val, "tipos:DescontoIncondicionado", Valor(desconto_incondicionado), ns_tipos);
            Elemento(doc, val, "tipos:DescontoCondicionado", Valor(desconto_condicionado), ns_tipos);

            DataRow item = servicos.Rows[0];
            Elemento(doc, serv, "tipos:ItemListaServico", item["codigo_servico"].ToString(), ns_tipos);
            // CNAE and the municipal tax code are optional: blank or whitespace-only values leave
            // the element out instead of writing it empty.
            if (!string.IsNullOrEmpty(cnae.Trim()))
                Elemento(doc, serv, "tipos:CodigoCnae", cnae.Trim(), ns_tipos);
            if (!string.IsNullOrEmpty(atividade.Trim()))
                Elemento(doc, serv, "tipos:CodigoTributacaoMunicipio", atividade.Trim(), ns_tipos);
            // Product "Consultoria" with message "Tributos aprox." gives "Consultoria\nTributos
            // aprox."; a blank message adds no line break.
            string discriminacao = item["produto"].ToString().Trim();
            if (!string.IsNullOrEmpty(mensagem_imposto.Trim()))
                discriminacao += "\n" + mensagem_imposto.Trim();
            Elemento(doc, serv, "tipos:Discriminacao", discriminacao, ns_tipos);
            // The place of service falls back to the prestador's municipality when the prestação
            // code is null or empty.
            Elemento(doc, serv, "tipos:CodigoMunicipio", string.IsNullOrEmpty(codigo_municipio_prestacao) ? codigo_municipio_prestador : codigo_municipio_prestacao, ns_tipos);

            XmlElement prestador = Elemento(doc, inf, "tipos:Prestador", null, ns_tipos);
            Elemento(doc, prestador, "tipos:Cnpj", cnpj_prestador, ns_tipos);
            Elemento(doc, prestador, "tipos:InscricaoMunicipal", im_prestador, ns_tipos);

            XmlElement tomador = Elemento(doc, inf, "tipos:Tomador", null, ns_tipos);
            XmlElement identTom = Elemento(doc, tomador, "tipos:IdentificacaoTomador", null, ns_tipos);
            XmlElement cpfCnpj = Elemento(doc, identTom, "tipos:CpfCnpj", null, ns_tipos);
            // An 11-character document is written as Cpf; any other length, including empty,
            // becomes Cnpj.
            Elemento(doc, cpfCnpj, cnpj_tomador.Length == 11 ? "tipos:Cpf" : "tipos:Cnpj", cnpj_tomador, ns_tipos);
            if (!string.IsNullOrEmpty(im_tomador.Trim()))
                Elemento(doc, identTom, "tipos:InscricaoMunicipal", im_tomador.Trim(), ns_tipos);
            Elemento(doc, tomador, "tipos:RazaoSocial", nome_tomador, ns_tipos);
            XmlElement end = Elemento(doc, tomador, "tipos:Endereco", null, ns_tipos);
            Elemento(doc, end, "tipos:Endereco", endereco_tomador, ns_tipos);
            Elemento(doc, end, "tipos:Numero", numero_tomador, ns_tipos);
            if (!string.IsNullOrEmpty(complemento_tomador.Trim()))
                Elemento(doc, end, "tipos:Complemento", complemento_tomador.Trim(), ns_tipos);
            Elemento(doc, end, "tipos:Bairro", bairro_tomador, ns_tipos);
            // The municipal code is looked up by city name and UF in the database; an unknown city
            // leaves this element empty.
            Elemento(doc, end, "tipos:CodigoMunicipio", CodigoMunicipio(cidade_tomador, uf_tomador), ns_tipos);
            Elemento(doc, end, "tipos:Uf", uf_tomador, ns_tipos);
            Elemento(doc, end, "tipos:Cep", cep_tomador, ns_tipos);
            // Contato is written only when the phone or e-mail is non-empty, and each child is
            // written only for its own value.
            if (!string.IsNullOrEmpty(fone_tomador) || !string.IsNullOrEmpty(email_tomador))
            {
                XmlElement contato = Elemento(doc, tomador, "tipos:Contato", null, ns_tipos);
                if (!string.IsNullOrEmpty(fone_tomador)) Elemento(doc, contato, "tipos:Telefone", fone_tomador, ns_tipos);
                if (!string.IsNullOrEmpty(email_tomador)) Elemento(doc, contato, "tipos:Email", email_tomador, ns_tipos);
            }
            // ConstrucaoCivil needs both codes; with only one of them the block is left out.
            if (!string.IsNullOrEmpty(codigo_obra) && !string.IsNullOrEmpty(codigo_art))
            {
                XmlElement obra = Elemento(doc, inf, "tipos:ConstrucaoCivil", null, ns_tipos);
                Elemento(doc, obra, "tipos:CodigoObra", codigo_obra, ns_tipos);
                Elemento(doc, obra, "tipos:Art", codigo_art, ns_tipos);
            }

            // Signs InfRps through its Id and appends the Signature after InfRps, inside Rps.
            xml_assinado = Assinar(doc, rps, "#rps" + numero_rps);
        }

        // RPS de São Paulo (sem namespace, como dentro do PedidoEnvioLoteRPS), com a Assinatura: a
        // cadeia de 86 caracteres do leiaute assinada em RSA-SHA1 com o certificado da empresa
        static string RpsSaoPaulo(string im, string serie, string numero, string tipo, DateTime emissao, string tributacao, bool iss_retido,
            double valor, double deducao, double pis, double cofins, double inss, double ir, double csll, string codigo_servico, double aliquota,
            string documento_tomador, string nome, string endereco, string numero_endereco, string complemento, string bairro, string cidade,
            string uf, string cep, string email, string discriminacao)
        {
            // Keeps the text before the first '=', so "RPS=Recibo" gives "RPS"; null or empty
            // gives "", and the element then falls back to "RPS".
            string tipoRps = (tipo ?? "").Split('=')[0].Trim();
            // Only the digits of the service code go into both the signed string and
            // CodigoServico, e.g. "1.23" → "123".
            string codigo = new string((codigo_servico ?? "").Where(char.IsDigit).ToArray());
            // The signed string is built from the same values the elements carry, so changing one
            // without the other makes Assinatura no longer match the element values.
            string cadeia = CadeiaRpsSaoPaulo(im, serie, numero, emissao, tributacao, iss_retido, valor, deducao, codigo, documento_tomador);
            // Assinatura is the first child, and XElement keeps children in the order given.
            XElement rps = new XElement("RPS",
                new XElement("Assinatura", Convert.ToBase64String(AssinaCadeia(cadeia))),
                new XElement("ChaveRPS", new XElement("InscricaoPrestador", im), new XElement("SerieRPS", serie), new XElement("NumeroRPS", numero)),
                new XElement("TipoRPS", tipoRps == "" ? "RPS" : tipoRps),
                new XElement("DataEmissao", emissao.ToString("yyyy-MM-dd")),
                new XElement("StatusRPS", "N"),
                new XElement("TributacaoRPS", tributacao),
                new XElement("ValorServicos", Valor(valor)), new XElement("ValorDeducoes", Valor(deducao)),
                new XElement("ValorPIS", Valor(pis)), new XElement("ValorCOFINS", Valor(cofins)), new XElement("ValorINSS", Valor(inss)),
                new XElement("ValorIR", Valor(ir)), new XElement("ValorCSLL", Valor(csll)),
                new XElement("CodigoServico", codigo),
                new XElement("AliquotaServicos", (aliquota / 100).ToString("0.0000", ci)),
                new XElement("ISSRetido", iss_retido ? "true" : "false"),
                new XElement("CPFCNPJTomador", new XElement(documento_tomador.Length == 11 ? "CPF" : "CNPJ", documento_tomador)),
                new XElement("RazaoSocialTomador", nome),
                new XElement("EnderecoTomador", new XElement("Logradouro", endereco), new XElement("NumeroEndereco", numero_endereco),
                    new XElement("ComplementoEndereco", complemento), new XElement("Bairro", bairro), new XElement("Cidade", CodigoMunicipio(cidade, uf)),
                    new XElement("UF", uf), new XElement("CEP", cep)),
                new XElement("EmailTomador", email),
                new XElement("Discriminacao", discriminacao));
            // DisableFormatting keeps the element on one line with no added whitespace, and
            // XElement.ToString writes no declaration, so the text can be placed into a batch as
            // it is.
            return rps.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Cadeia que a assinatura do RPS de São Paulo cobre: inscrição (8), série (5), número (12),
        /// data AAAAMMDD, tributação, situação N, ISS retido S/N, valor e deduções em centavos (15),
        /// código do serviço (5), tipo do documento do tomador (1 CPF, 2 CNPJ, 3 nenhum) e documento (14).
        /// </summary>
        public static string CadeiaRpsSaoPaulo(string im, string serie, string numero, DateTime emissao, string tributacao, bool iss_retido,
            double valor, double deducao, string codigo_servico, string documento_tomador)
        {
            // The widths are 8+5+12+8, one character each for tributação, "N" and S/N, then 15+15,
            // 5, 1 and 14, which totals 86 when tributacao is one character. PadLeft and PadRight
            // never truncate, so longer inputs lengthen the string. Amounts are in cents: 1234.5 →
            // 123450 → "000000000123450". A document that is neither 11 nor 14 characters gets
            // type "3", and an empty one becomes fourteen zeros.
            return im.PadLeft(8, '0') + serie.PadRight(5, ' ') + numero.PadLeft(12, '0') + emissao.ToString("yyyyMMdd") + tributacao + "N" +
                (iss_retido ? "S" : "N") + Math.Round(valor * 100).ToString("000000000000000", ci) + Math.Round(deducao * 100).ToString("000000000000000", ci) +
                codigo_servico.PadLeft(5, '0') + (documento_tomador.Length == 11 ? "1" : documento_tomador.Length == 14 ? "2" : "3") + documento_tomador.PadLeft(14, '0');
        }

        /// <summary> RSA-SHA1 da cadeia (ASCII) com a chave do certificado da empresa. </summary>
        public static byte[] AssinaCadeia(string cadeia)
        {
            // The key must be RSA or the cast fails. ASCII encoding turns any non-ASCII character
            // into '?' before signing.
            RSA chave = (RSA)Certificado().PrivateKey;
            // Uses PKCS#1 v1.5 padding with SHA-1 and returns the raw signature bytes, which
            // RpsSaoPaulo Base64-encodes.
            return chave.SignData(Encoding.ASCII.GetBytes(cadeia), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
        }

        // arquivo da NFS-e de Porto Belo: nota, prestador, tomador e o item do serviço
        static string NfsePortoBelo(string cnpj_prestador, string cidade_prestador, string operacao, string tributacao, double valor, double desconto,
            double ir, double inss, double csll, double pis, double cofins, double iss_retido, double deducao, double aliquota, string item_lista,
            string descricao, string codigo_municipio_prestacao, string documento_tomador, string nome, string ie, string endereco, string numero,
            string complemento, string bairro, string cidade, string cep, string email, string fone)
        {
            // Values here use pt-BR formatting with a decimal comma: 1234.5 → "1234,50", with no
            // thousands separator because the format is "0.00".
            string v(double x) => Math.Round(x, 2).ToString("0.00", CultureInfo.GetCultureInfo("pt-BR"));
            // tipo is "F" for an 11-character document and "J" otherwise.
            // tributa_municipio_prestador is "S" only when operacao is "1". valor_tributavel is
            // valor minus deducao, e.g. 1000 and 200 → "800,00".
            XElement nfse = new XElement("nfse",
                new XElement("nf", new XElement("valor_total", v(valor)), new XElement("valor_desconto", v(desconto)), new XElement("valor_ir", v(ir)),
                    new XElement("valor_inss", v(inss)), new XElement("valor_contribuicao_social", v(csll)), new XElement("valor_pis", v(pis)),
                    new XElement("valor_cofins", v(cofins)), new XElement("observacao", descricao)),
                new XElement("prestador", new XElement("cpfcnpj", cnpj_prestador), new XElement("cidade", cidade_prestador)),
                new XElement("tomador", new XElement("tipo", documento_tomador.Length == 11 ? "F" : "J"), new XElement("cpfcnpj", documento_tomador),
                    new XElement("ie", ie), new XElement("nome_razao_social", nome), new XElement("logradouro", endereco), new XElement("email", email),
                    new XElement("numero_residencia", numero), new XElement("complemento", complemento), new XElement("bairro", bairro),
                    new XElement("cidade", cidade), new XElement("cep", cep), new XElement("fone_comercial", fone)),
                new XElement("itens", new XElement("lista",
                    new XElement("tributa_municipio_prestador", operacao == "1" ? "S" : "N"),
                    new XElement("codigo_local_prestacao_servico", codigo_municipio_prestacao),
                    new XElement("codigo_item_lista_servico", item_lista), new XElement("descritivo", descricao),
                    new XElement("aliquota_item_lista_servico", v(aliquota)), new XElement("situacao_tributaria", tributacao),
                    new XElement("valor_tributavel", v(valor - deducao)), new XElement("valor_deducao", v(deducao)), new XElement("valor_issrf", v(iss_retido)))));
            // Unlike the other layouts, this text is not signed.
            return new XDocument(new XDeclaration("1.0", "utf-8", null), nfse).ToString();
        }

        /// <summary>
        /// Creates the element in ns under the qualified name given, so "tipos:Numero" gets the
        /// tipos prefix. Null text leaves it as a container to fill later. The element is appended
        /// as pai's last child and returned.
        /// </summary>
        static XmlElement Elemento(XmlDocument doc, XmlElement pai, string nome, string texto, string ns)
        {
            XmlElement e = doc.CreateElement(nome, ns);
            if (texto != null) e.InnerText = texto;
            pai.AppendChild(e);
            return e;
        }

        /// <summary>
        /// The "0.00" format with invariant culture always gives a dot and exactly two decimals,
        /// and negative values keep their minus sign.
        /// </summary>
        static string Valor(double v) { return Math.Round(v, 2).ToString("0.00", ci); }

        // primeiro caractere do texto do combo ("1 - RPS" → "1")
        static string Codigo(string texto, string padrao)
        {
            // Null, blank, or text not starting with a digit returns padrao.
            texto = (texto ?? "").Trim();
            return texto.Length > 0 && char.IsDigit(texto[0]) ? texto.Substring(0, 1) : padrao;
        }

        // código IBGE do município do tomador, pela tabela de cidades
        static string CodigoMunicipio(string cidade, string uf)
        {
            // uf and cidade go in as query parameters, with null becoming empty. The name must
            // match nome_cidade exactly, and when several rows match, the first row returned is
            // used. Each call runs its own query.
            DataTable dt = new comandos_sql().RetornaDataSet("SELECT c.codigo_municipio FROM cidades c JOIN estados e ON e.record_id = c.estado_id " +
                "WHERE e.uf = @uf AND c.nome_cidade = @cidade", new NpgsqlParameter("uf", uf ?? ""), new NpgsqlParameter("cidade", cidade ?? "")).Tables[0];
            return dt.Rows.Count > 0 ? dt.Rows[0]["codigo_municipio"].ToString() : "";
        }

        /// <summary> Certificado da empresa (configuração certificado_nfe) no repositório pessoal do usuário. </summary>
        public static X509Certificate2 Certificado()
        {
            // OpenExistingOnly makes Open fail instead of creating the store. validOnly false also
            // returns expired or untrusted certificates, and with several matches the first one is
            // used.
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection lista = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName,
                Mestre.Properties.Settings.Default.certificado_nfe, false);
            // The store is closed before the certificate is returned; the certificate already
            // found is still returned.
            store.Close();
            // No match raises an exception naming the configured subject, which stops any signing
            // that called this method.
            if (lista.Count == 0) throw new Exception("Certificado " + Mestre.Properties.Settings.Default.certificado_nfe + " não localizado!");
            return lista[0];
        }

        /// <summary>
        /// Assinatura XMLDSig (RSA-SHA1, C14N, enveloped) da referência dada, acrescentada ao fim do
        /// elemento pai; devolve o documento sem a declaração XML.
        /// </summary>
        public static string Assinar(XmlDocument doc, XmlElement pai, string referencia)
        {
            // Reference URI "" covers the whole document, and "#x" covers the element whose Id
            // attribute is x. The enveloped transform drops the Signature from that digest, which
            // is why the Signature can sit inside the signed element.
            X509Certificate2 cert = Certificado();
            SignedXml sx = new SignedXml(doc);
            sx.SigningKey = cert.PrivateKey;
            sx.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
            sx.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            Reference r = new Reference(referencia);
            r.DigestMethod = SignedXml.XmlDsigSHA1Url;
            r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            r.AddTransform(new XmlDsigC14NTransform());
            sx.AddReference(r);
            KeyInfo ki = new KeyInfo();
            // KeyInfo carries the signing certificate, so the receiver gets the public key
            // together with the signature.
            ki.AddClause(new KeyInfoX509Data(cert));
            sx.KeyInfo = ki;
            // ComputeSignature must run before the Signature is appended. doc is changed in place,
            // so callers can also read doc afterwards instead of the returned string.
            sx.ComputeSignature();
            pai.AppendChild(doc.ImportNode(sx.GetXml(), true));
            return doc.OuterXml;
        }

        // --- NFS-e nacional (Ns_06_00): DPS e pedido de cancelamento, leiaute nacional 1.00 ---
        const string ns_nfse_nacional = "http://www.sped.fazenda.gov.br/nfse";

        // DPS sem assinatura da última chamada de CriarXMLNFSeNacional (para a validação).
        public string xml_nao_assinado = "";

        /// <summary>
        /// Monta a DPS da tela Ns_06_00 aberta (prestador, tomador, intermediário, serviço, valores,
        /// tributos e IBS/CBS); com assinado, a devolve assinada com o certificado da empresa.
        /// </summary>
        public string CriarXMLNFSeNacional(bool assinado)
        {
            // Reads directly from the static Ns_06_00.ns_06_00 instance, so that form must be open
            // and filled; nothing is passed in.
            Ns_06_00 t = Ns_06_00.ns_06_00;
            CultureInfo pt = new CultureInfo("pt-BR");
            // v parses form text as pt-BR and writes it with a dot: "1.234,5" → "1234.50". Blank
            // or unparseable text becomes "0.00", and that value also decides which optional
            // groups are written below.
            Func<string, string> v = s => { decimal d; return decimal.TryParse(s, NumberStyles.Number, pt, out d) ? d.ToString("0.00", CultureInfo.InvariantCulture) : "0.00"; };
            // cod keeps the text before the first '-', en dash or '=': "01 - Normal" → "01". Text
            // without a separator comes back whole, trimmed.
            Func<ComboBox, string> cod = c => c.Text.Split(new[] { '-', '–', '=' }, 2)[0].Trim();
            // num keeps digits only, with null giving an empty string: "12.345-6" → "123456".
            Func<string, string> num = s => new string((s ?? "").Where(char.IsDigit).ToArray());

            string cnpj_prest = num(t.drEmitente["cgc_cic"].ToString());
            string serie = num(t.txtSerie.Text), ndps = num(t.txtDPS.Text);
            // The Id joins "DPS", the emitter city code from the label Tag, 1 for CPF or 2 for
            // CNPJ, the document padded to 14, the series padded to 5 and the number padded to 15.
            // With a seven-character city code that makes 45 characters, and the same id is the
            // signature reference below.
            string id = "DPS" + t.lblCidadeEmitente.Tag + (cnpj_prest.Length == 11 ? "1" : "2") + cnpj_prest.PadLeft(14, '0') + serie.PadLeft(5, '0') + ndps.PadLeft(15, '0');

            XmlDocument doc = new XmlDocument();
            XmlElement dps = doc.CreateElement("DPS", ns_nfse_nacional);
            dps.SetAttribute("versao", "1.00");
            doc.AppendChild(dps);
            XmlElement inf = Filho(dps, "infDPS");
            inf.SetAttribute("Id", id);
            // ambiente_nfse 1 maps to "1"; any other value maps to "2".
            Filho(inf, "tpAmb", t.ambiente_nfse == 1 ? "1" : "2");
            // zzz adds the local UTC offset, such as "-03:00".
            Filho(inf, "dhEmi", t.dtEmissao.Value.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture));
            Filho(inf, "verAplic", "NOTA_1.00");
            Filho(inf, "serie", serie);
            Filho(inf, "nDPS", ndps);
            Filho(inf, "dCompet", t.dtCompetencia.Value.ToString("yyyy-MM-dd"));
            Filho(inf, "tpEmit", "1");
            // Index 0 of the motive combo means none, so cMotivoEmisTI is written only for a later
            // choice.
            if (t.cbMotvEmissao.SelectedIndex > 0) Filho(inf, "cMotivoEmisTI", cod(t.cbMotvEmissao));
            if (t.txtChaveRejeitada.Text.Trim() != "") Filho(inf, "chNFSeRej", t.txtChaveRejeitada.Text.Trim());
            Filho(inf, "cLocEmi", t.lblCidadeEmitente.Tag.ToString());
            // The subst group is written only when the type combo is on its second entry, and
            // xMotivo is written only for motive code "99".
            if (t.cbTipoNFSe.SelectedIndex == 1)
            {
                XmlElement subst = Filho(inf, "subst");
                Filho(subst, "chSubstda", t.txtChavesubst.Text.Trim());
                Filho(subst, "cMotivo", cod(t.cbMotivoSubst));
                if (cod(t.cbMotivoSubst) == "99") Filho(subst, "xMotivo", t.txtOutroMotivoSubst.Text.Trim());
            }

            XmlElement prest = Filho(inf, "prest");
            // An 11-digit document is written as CPF; otherwise it is written as CNPJ.
            Filho(prest, cnpj_prest.Length == 11 ? "CPF" : "CNPJ", cnpj_prest);
            if (t.inscricao_municipal_prestador.Trim() != "") Filho(prest, "IM", num(t.inscricao_municipal_prestador));
            Filho(prest, "xNome", t.lblRazaoEmitente.Text.Trim());
            Endereco(prest, t.drEmitente["codigo_municipio"].ToString(), t.drEmitente["cep"].ToString(), t.lblEnderecoEmitente.Text, t.lblNumeroEmitente.Text, t.lblComplementoEmitente.Text, t.lblBairroEmitente.Text);
            XmlElement regTrib = Filho(prest, "regTrib");
            Filho(regTrib, "opSimpNac", cod(t.cbOpcSimplesPadrao));
            // regApTribSN is written only when opSimpNac is "3".
            if (cod(t.cbOpcSimplesPadrao) == "3") Filho(regTrib, "regApTribSN", cod(t.cbApuracaoTribSN));
            Filho(regTrib, "regEspTrib", cod(t.cbOperacaoPadrao));

            // The tomador is always written; the intermediário only when the form holds a row for
            // it.
            Pessoa(inf, "toma", t.drTomador, t.txtNIFTomador.Text, t.cbNaoNifTomador, t.txtCaepfTomador.Text, t.txtEndPostalTomador.Text, num);
            if (t.drIntermediador != null)
                Pessoa(inf, "interm", t.drIntermediador, t.txtNIFIntermed.Text, t.cbNaoNifIntermed, t.txtCaepfIntermed.Text, t.txtEndeIntermed.Text, num);

            XmlElement serv = Filho(inf, "serv");
            Filho(Filho(serv, "locPrest"), "cLocPrestacao", t.codigo_municipio_servico_prestado);
            XmlElement cServ = Filho(serv, "cServ");
            Filho(cServ, "cTribNac", cod(t.cbSubItemServico));
            if (t.txtCodTribMunicipal.Text.Trim() != "") Filho(cServ, "cTribMun", t.txtCodTribMunicipal.Text.Trim());
            Filho(cServ, "xDescServ", t.txtDescServico.Text.Trim());
            // Takes the first non-empty nbs among the non-deleted service rows. Deleted rows must
            // be skipped because reading their values throws. When no row qualifies, cNBS is left
            // out.
            string nbs = t.dtServicos.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r["nbs"].ToString()).FirstOrDefault(n => n != "") ?? "";
            if (nbs != "") Filho(cServ, "cNBS", nbs);

            XmlElement valores = Filho(inf, "valores");
            Filho(Filho(valores, "vServPrest"), "vServ", v(t.txtTotalServico.Text));
            // Both discount fields are written once either is nonzero: "10,00" and blank give
            // vDescIncond 10.00 and vDescCond 0.00.
            if (v(t.txtDescIncondicionado.Text) != "0.00" || v(t.txtDescCondicionado.Text) != "0.00")
            {
                XmlElement desc = Filho(valores, "vDescCondIncond");
                Filho(desc, "vDescIncond", v(t.txtDescIncondicionado.Text));
                Filho(desc, "vDescCond", v(t.txtDescCondicionado.Text));
            }
            // vDedRed is written only for a nonzero deduction.
            if (v(t.txtPDeducaoReducao.Text) != "0.00") Filho(Filho(valores, "vDedRed"), "vDR", v(t.txtPDeducaoReducao.Text));
            XmlElement trib = Filho(valores, "trib");
            XmlElement tribMun = Filho(trib, "tribMun");
            Filho(tribMun, "tribISSQN", cod(t.cbTribISSNPadrao));
            // tpImunidade only for code "2" with an immunity type chosen; pAliq only for code "1".
            if (cod(t.cbTribISSNPadrao) == "2" && t.cbTipoImunidadeIss.Text.Trim() != "") Filho(tribMun, "tpImunidade", cod(t.cbTipoImunidadeIss));
            if (cod(t.cbTribISSNPadrao) == "1") Filho(tribMun, "pAliq", v(t.txtAliquotaISS.Text));
            Filho(tribMun, "tpRetISSQN", cod(t.cbISSRetido));
            XmlElement tribFed = Filho(trib, "tribFed");
            XmlElement piscofins = Filho(tribFed, "piscofins");
            Filho(piscofins, "CST", cod(t.cbCSTPISCOFINS));
            Filho(piscofins, "vBCPisCofins", v(t.txtBCPISCofins.Text));
            Filho(piscofins, "pAliqPis", v(t.txtAliquotaPIS.Text));
            Filho(piscofins, "pAliqCofins", v(t.txtAliquotaCofins.Text));
            Filho(piscofins, "vPis", v(t.txtValorPIS.Text));
            Filho(piscofins, "vCofins", v(t.txtValorCofins.Text));
            Filho(piscofins, "tpRetPisCofins", cod(t.cbPISCofinsRetido));
            // Federal withholdings are always written, as "0.00" when blank.
            Filho(tribFed, "vRetCP", v(t.txtValorINSS.Text));
            Filho(tribFed, "vRetIRRF", v(t.txtValorIRRF.Text));
            Filho(tribFed, "vRetCSLL", v(t.txtValorCSLL.Text));
            XmlElement vTotTrib = Filho(Filho(trib, "totTrib"), "vTotTrib");
            // The approximate tax totals come from the form's numeric fields, formatted with
            // invariant culture.
            Filho(vTotTrib, "vTotTribFed", t.valor_trib_federal.ToString("0.00", CultureInfo.InvariantCulture));
            Filho(vTotTrib, "vTotTribEst", t.valor_trib_estadual.ToString("0.00", CultureInfo.InvariantCulture));
            Filho(vTotTrib, "vTotTribMun", t.valor_trib_municipal.ToString("0.00", CultureInfo.InvariantCulture));

            // The IBSCBS group is written only when any of the three calculation boxes is checked.
            // All its rates are then written, blank ones as "0.00".
            if (t.ckCalculaIBSUF.Checked || t.ckCalculaIBSMun.Checked || t.ckCalculaCBS.Checked)
            {
                XmlElement ibscbs = Filho(inf, "IBSCBS");
                Filho(ibscbs, "finNFSe", cod(t.cbFinalidadeEmiIBSCBS));
                Filho(ibscbs, "indFinal", cod(t.cbOpUsoConsumoIBSCBS));
                Filho(ibscbs, "cIndOp", cod(t.cbIndicOpFornIBSCBS));
                Filho(ibscbs, "indDest", cod(t.cbDestServicoIBSCBS));
                XmlElement tribIbs = Filho(Filho(ibscbs, "valores"), "trib");
                XmlElement g = Filho(tribIbs, "gIBSCBS");
                Filho(g, "CST", cod(t.cbCstIBSCBS));
                Filho(g, "cClassTrib", cod(t.cbClassCBSIBS));
                Filho(g, "pIBSUF", v(t.txtPercIBSUF.Text));
                Filho(g, "pRedAliqUF", v(t.txtReducaoIBSUf.Text));
                Filho(g, "pIBSMun", v(t.txtPercIBSMun.Text));
                Filho(g, "pRedAliqMun", v(t.txtReducaoIBSMun.Text));
                Filho(g, "pCBS", v(t.txtPercCBS.Text));
                Filho(g, "pRedAliqCBS", v(t.txtReducaoCBS.Text));
            }

            // Snapshot taken before signing, since Assinar changes doc in place; it is set even
            // when assinado is false.
            xml_nao_assinado = doc.OuterXml;
            // The Signature goes after infDPS inside DPS. Assinar's returned string is not needed
            // because doc already holds the signature.
            if (assinado) Assinar(doc, dps, "#" + id);
            return doc.OuterXml;
        }

        /// <summary>
        /// Pedido de registro do evento de cancelamento (e101101) da NFS-e da chave, assinado.
        /// </summary>
        public string CriaXMLCancelamentoNFSe(string chave, string codigo, string descricao)
        {
            // The author document comes from the open form's emitter row, reduced to digits.
            Ns_06_00 t = Ns_06_00.ns_06_00;
            string cnpj = new string(t.drEmitente["cgc_cic"].ToString().Where(char.IsDigit).ToArray());
            XmlDocument doc = new XmlDocument();
            XmlElement ped = doc.CreateElement("pedRegEvento", ns_nfse_nacional);
            ped.SetAttribute("versao", "1.00");
            doc.AppendChild(ped);
            XmlElement inf = Filho(ped, "infPedReg");
            // The Id joins "PRE", the access key, the event code and a three-digit sequence, and
            // the signature below references it.
            inf.SetAttribute("Id", "PRE" + chave + "101101" + "001");
            Filho(inf, "tpAmb", t.ambiente_nfse == 1 ? "1" : "2");
            Filho(inf, "verAplic", "NOTA_1.00");
            // The event time is the machine's current local time with its offset.
            Filho(inf, "dhEvento", DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture));
            Filho(inf, cnpj.Length == 11 ? "CPFAutor" : "CNPJAutor", cnpj);
            Filho(inf, "chNFSe", chave);
            Filho(inf, "nPedRegEvento", "1");
            XmlElement canc = Filho(inf, "e101101");
            Filho(canc, "xDesc", "Cancelamento de NFS-e");
            Filho(canc, "cMotivo", codigo);
            Filho(canc, "xMotivo", descricao);
            // The Signature is appended inside pedRegEvento, after infPedReg.
            Assinar(doc, ped, "#" + inf.GetAttribute("Id"));
            return doc.OuterXml;
        }

        // Tomador ou intermediário: CNPJ/CPF do cadastro, NIF ou o motivo de não ter NIF (só do
        // estrangeiro, com endereço no exterior), inscrição municipal, nome, endereço e contatos.
        void Pessoa(XmlElement inf, string nome, DataRow dr, string nif, ComboBox naoNif, string caepf, string exterior, Func<string, string> num)
        {
            // nome is the element name, "toma" or "interm", and the children are appended in
            // schema order.
            XmlElement p = Filho(inf, nome);
            string doc = num(dr["cgc_cic"].ToString());
            // Identification precedence: 14 digits gives CNPJ, 11 gives CPF, otherwise NIF if
            // filled, otherwise cNaoNIF only with a foreign address, taken from the first
            // character of the combo text. With none of these, no identification element is
            // written.
            if (doc.Length == 14) Filho(p, "CNPJ", doc);
            else if (doc.Length == 11) Filho(p, "CPF", doc);
            else if (nif.Trim() != "") Filho(p, "NIF", nif.Trim());
            else if (exterior.Trim() != "") Filho(p, "cNaoNIF", naoNif.Text.Substring(0, 1));
            if (caepf.Trim() != "") Filho(p, "CAEPF", num(caepf));
            if (num(dr["inscricao_municipal"].ToString()) != "") Filho(p, "IM", num(dr["inscricao_municipal"].ToString()));
            // The name is written without accents.
            Filho(p, "xNome", padrao.utilitarios.RemoverAcentos(dr["nome"].ToString().Trim()));
            // A blank foreign address means a national address taken from the row; otherwise only
            // the postal text is written under endExt.
            if (exterior.Trim() == "")
                Endereco(p, dr["codigo_municipio"].ToString(), dr["cep"].ToString(), dr["endereco"].ToString(), dr["numero_imovel"].ToString(), dr["complemento"].ToString(), dr["bairro"].ToString());
            else
                Filho(Filho(Filho(p, "end"), "endExt"), "xEndPost", exterior.Trim());
            // The phone is written as digits only and left out when it has none.
            if (num(dr["fone"].ToString()) != "") Filho(p, "fone", num(dr["fone"].ToString()));
            if (dr["email"].ToString().Trim() != "") Filho(p, "email", dr["email"].ToString().Trim());
        }

        void Endereco(XmlElement pai, string cMun, string cep, string xLgr, string nro, string xCpl, string xBairro)
        {
            // The CEP is reduced to digits, "12345-678" → "12345678". A blank number becomes
            // "S/N", and a blank complement is left out.
            XmlElement end = Filho(pai, "end");
            XmlElement endNac = Filho(end, "endNac");
            Filho(endNac, "cMun", cMun);
            Filho(endNac, "CEP", new string(cep.Where(char.IsDigit).ToArray()));
            Filho(end, "xLgr", xLgr.Trim());
            Filho(end, "nro", nro.Trim() == "" ? "S/N" : nro.Trim());
            if (xCpl.Trim() != "") Filho(end, "xCpl", xCpl.Trim());
            Filho(end, "xBairro", xBairro.Trim());
        }

        static XmlElement Filho(XmlElement pai, string nome, string texto = null)
        {
            // Every element goes in ns_nfse_nacional, the root's namespace, so the children are
            // serialized without a prefix or a repeated xmlns. pai must already belong to a
            // document.
            XmlElement e = pai.OwnerDocument.CreateElement(nome, ns_nfse_nacional);
            if (texto != null) e.InnerText = texto;
            pai.AppendChild(e);
            return e;
        }
    }
}
