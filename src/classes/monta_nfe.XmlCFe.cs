/*
 * Builds the SAT CF-e input XML from the screen's data and writes it to a file, either for a sale
 * or for cancelling the current coupon. MontaXMLCFe assembles ide, emit and dest. For a sale it
 * also adds one det per note row through ItemCFe, then the totals, payments and additional
 * information. ItemCFe picks the ICMS group from the tax regime and the row's CSOSN or CST, and
 * PisCofinsCFe picks the PIS or COFINS group from the row's CST. Optional elements are passed as
 * null, which LINQ to XML skips, so a missing value produces no tag.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Mestre.classes
{
    public partial class monta_nfe
    {
        /// <summary>
        /// Monta o CF-e do SAT (leiaute de entrada, sem namespace) com os dados da tela: tipo 0 é a venda
        /// (CFe, que o SAT completa, numera e assina), tipo 1 o pedido de cancelamento do cupom da tela
        /// (CFeCanc, chCanc = chave do cupom). caixa é o número do caixa (numeroCaixa). Grava em
        /// cfe\envio\ (sem definitivo, em cfe\envio\temp\) e devolve o caminho.
        /// </summary>
        public string MontaXMLCFe(bool definitivo, int caixa, int tipo)
        {
            modelo_documento = 22;
            dynamic tela = Tela();
            ConfiguracoesNFe config = tela.Configuracoes;
            ConfiguracoesSAT sat = tela.ConfigSAT;
            DataRow emit = ((DataRow[])tela.drEmitente)[0];
            // The document already sent, when there is one, takes precedence over the destination
            // field on screen.
            string documento = Numeros(string.IsNullOrEmpty((string)tela.cnpj_cfp_enviado) ? tela.txtCNPJDestinatario.Text : tela.cnpj_cfp_enviado);
            string ie = Numeros(emit["inscricao_estadual"]);

            // Numbers are zero-padded, so a CNPJ that lost leading zeros gets 14 digits again and
            // caixa 7 becomes "007".
            XElement ide = new XElement("ide", new XElement("CNPJ", Numeros(Mestre.Properties.Settings.Default.SettingCnpj).PadLeft(14, '0')),
                new XElement("signAC", sat.assinatura_ac), new XElement("numeroCaixa", caixa.ToString().PadLeft(3, '0')));
            XElement emitente = new XElement("emit", new XElement("CNPJ", Numeros(emit["cgc_cic"]).PadLeft(14, '0')), new XElement("IE", ie),
                tipo == 0 ? new XElement("indRatISSQN", "N") : null);
            // Eleven digits give a CPF element and any other length a CNPJ element; with no
            // document, dest stays empty. The name is only added to a sale that has both document
            // and name, cut to 60 characters.
            XElement dest = new XElement("dest", documento == "" ? null : new XElement(documento.Length == 11 ? "CPF" : "CNPJ", documento),
                tipo == 0 && documento != "" && ((string)tela.txtRazaoDestinatario.Text).Trim() != "" ? new XElement("xNome", Texto(tela.txtRazaoDestinatario.Text, 60)) : null);

            XElement infCFe;
            string nome;
            if (tipo == 1)
            {
                // The cancellation carries only the "CFe"-prefixed coupon key plus empty total and
                // infAdic elements.
                infCFe = new XElement("infCFe", new XAttribute("chCanc", "CFe" + (string)tela.chave_acesso), ide, emitente, dest, new XElement("total"), new XElement("infAdic"));
                nome = (string)tela.chave_acesso + "-ped-can.xml";
            }
            else
            {
                infCFe = new XElement("infCFe", new XAttribute("versaoDadosEnt", sat.versao), ide, emitente, dest);
                int n = 0;
                foreach (DataRow dr in Linhas((DataTable)tela.dsNotas))
                    infCFe.Add(ItemCFe(dr, ++n, config));
                // Total per row is total − desconto + item_outras, e.g. 10.00 − 1.00 + 0.50 =
                // 9.50; missing columns count as zero.
                decimal total = Linhas((DataTable)tela.dsNotas).Sum(r => Valor(r["total"]) - Valor(Col(r, "desconto")) + Valor(Col(r, "item_outras")));
                // The tax-estimate total is only written when the screen shows a positive value.
                infCFe.Add(new XElement("total", Valor(tela.lblValorTributo.Text) > 0 ? new XElement("vCFeLei12741", Dec(tela.lblValorTributo.Text, 2)) : null));
                XElement pgto = new XElement("pgto");
                foreach (DataRow r in Linhas((DataTable)tela.dtFinanceiro))
                    pgto.Add(new XElement("MP", new XElement("cMP", MeioPagamento(r["tipo"])), new XElement("vMP", Dec(r["valor"], 2))));
                // With no financial rows, a single payment of type "01" is written for the total
                // plus change, e.g. 9.50 + 0.50 = 10.00.
                if (!pgto.HasElements)
                    pgto.Add(new XElement("MP", new XElement("cMP", "01"), new XElement("vMP", Dec(total + (decimal)(double)tela.valor_troco, 2))));
                infCFe.Add(pgto);
                // Line breaks become spaces and the text is cut to 5000 characters; empty text
                // leaves infAdic without infCpl.
                string adicionais = Texto(((string)tela.txtDadosAdicionais.Text).Replace("\r", " ").Replace("\n", " "), 5000);
                infCFe.Add(new XElement("infAdic", adicionais == "" ? null : new XElement("infCpl", adicionais)));
                nome = ((string)tela.txtPedido.Text).Trim() + "-cfe.xml";
            }

            XElement raiz = new XElement(tipo == 1 ? "CFeCanc" : "CFe", infCFe);
            // Non-final builds go to the temp subfolder, so they do not replace the file that will
            // be sent.
            string arquivo = Pasta(@"cfe\envio\" + (definitivo ? "" : @"temp\")) + nome;
            // Written on a single line, without indentation, as UTF-8 without a byte order mark;
            // path_arq then points to the file.
            File.WriteAllText(arquivo, raiz.ToString(SaveOptions.DisableFormatting), new UTF8Encoding(false));
            path_arq = arquivo;
            return arquivo;
        }

        static XElement ItemCFe(DataRow dr, int n, ConfiguracoesNFe config)
        {
            // The gtin column is used when filled, otherwise the barcode, and cEAN is only written
            // when it has at least 8 digits.
            string gtin = Numeros(ColT(dr, "gtin") == "" ? ColT(dr, "codigo_barra") : ColT(dr, "gtin"));
            // Appending "0" makes an empty origin become "0" and keeps only the first character of
            // longer values.
            string orig = (ColT(dr, "origem_cst") + "0").Substring(0, 1);
            XElement icms;
            if (config.Tipo_regime == 1)
            {
                string csosn = ColT(dr, "csosn");
                // Under regime 1, CSOSN 900 gets ICMSSN900 with its rate, and every other value
                // gets ICMSSN102, with an empty CSOSN sent as "102".
                icms = csosn == "900" ? new XElement("ICMSSN900", new XElement("Orig", orig), new XElement("CSOSN", csosn), new XElement("pICMS", Dec(Col(dr, "icms_percentual"), 2)))
                    : new XElement("ICMSSN102", new XElement("Orig", orig), new XElement("CSOSN", csosn == "" ? "102" : csosn));
            }
            else
            {
                string cst = ColT(dr, "cst_icms");
                // A three-character CST keeps only its last two characters, e.g. "020" becomes
                // "20".
                if (cst.Length == 3) cst = cst.Substring(1);
                // CSTs 00, 20 and 90 get ICMS00 with a rate; every other value gets ICMS40, with
                // an empty CST sent as "60".
                icms = cst == "00" || cst == "20" || cst == "90"
                    ? new XElement("ICMS00", new XElement("Orig", orig), new XElement("CST", cst), new XElement("pICMS", Dec(Col(dr, "icms_percentual"), 2)))
                    : new XElement("ICMS40", new XElement("Orig", orig), new XElement("CST", cst == "" ? "60" : cst));
            }
            // NCM is only written with exactly 8 digits, unit defaults to "UN" (max 6 characters),
            // and discount and other charges are only written when positive.
            return new XElement("det", new XAttribute("nItem", n),
                new XElement("prod", new XElement("cProd", Texto(dr["codigo"], 44)), gtin.Length >= 8 ? new XElement("cEAN", gtin) : null,
                    new XElement("xProd", Texto(dr["produto"], 120)), Numeros(Col(dr, "ncm")).Length == 8 ? new XElement("NCM", Numeros(dr["ncm"])) : null,
                    new XElement("CFOP", Numeros(dr["cfo"])), new XElement("uCom", ColT(dr, "unidade") == "" ? "UN" : Texto(dr["unidade"], 6)),
                    new XElement("qCom", Dec(dr["quantidade"], 4)), new XElement("vUnCom", Dec(dr["unitario"], 2)), new XElement("indRegra", "A"),
                    Valor(Col(dr, "desconto")) > 0 ? new XElement("vDesc", Dec(dr["desconto"], 2)) : null,
                    Valor(Col(dr, "item_outras")) > 0 ? new XElement("vOutro", Dec(dr["item_outras"], 2)) : null),
                new XElement("imposto", Valor(Col(dr, "valorTributo")) > 0 ? new XElement("vItem12741", Dec(dr["valorTributo"], 2)) : null,
                    new XElement("ICMS", icms), PisCofinsCFe(dr, "PIS"), PisCofinsCFe(dr, "COFINS")));
        }

        static XElement PisCofinsCFe(DataRow dr, string imposto)
        {
            string coluna = imposto == "PIS" ? "pis" : "cofins";
            // Left-padding makes a CST stored as "1" compare as "01".
            string cst = Numeros(Col(dr, "cst_" + coluna)).PadLeft(2, '0');
            // CSTs 01 and 02 use the item total as base and the stored percentage divided by 100,
            // e.g. 1.65 becomes 0.0165.
            if (cst == "01" || cst == "02")
                return new XElement(imposto, new XElement(imposto + "Aliq", new XElement("CST", cst), new XElement("vBC", Dec(dr["total"], 2)),
                    new XElement("p" + imposto, Dec(Valor(Col(dr, "aliquota_" + coluna)) / 100, 4))));
            if (cst == "49")
                return new XElement(imposto, new XElement(imposto + "SN", new XElement("CST", cst)));
            // CSTs in cst_sem_pis_cofins get the NT group with their own code.
            if (cst_sem_pis_cofins.Contains(cst))
                return new XElement(imposto, new XElement(imposto + "NT", new XElement("CST", cst)));
            // Any other CST is written as the Outr group with CST forced to "99", taking base and
            // rate the same way as the Aliq group.
            return new XElement(imposto, new XElement(imposto + "Outr", new XElement("CST", "99"), new XElement("vBC", Dec(dr["total"], 2)),
                new XElement("p" + imposto, Dec(Valor(Col(dr, "aliquota_" + coluna)) / 100, 4))));
        }
    }
}
