/*
 * Computes item taxes from the configuration's rule tables and sums the note totals, then builds
 * the DANFE, NFC-e and CF-e reports and sends the note e-mail. CalculosNota walks the items and
 * calls CalculaItem unless the values are manual. CalculaItem applies the matching rule rows, then
 * derives ICMS, IPI, ST, PIS and COFINS in that order, because later bases read earlier values.
 * The report methods read the open screen through Tela(), load the XML and add the QR image as a
 * one-row table named banco.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using MessagingToolkit.QRCode.Codec;
using dataset;
using nota;

namespace Mestre.classes
{
    public partial class monta_nfe
    {
        #region Cálculo dos itens
        // CSTs de ICMS com base de cálculo e com substituição tributária
        static readonly string[] cst_tributados = { "00", "10", "20", "51", "70", "90" };
        static readonly string[] cst_substituicao = { "10", "30", "70" };
        /// <summary>
        /// PIS or COFINS CSTs with one of these codes force that tax to zero, whatever the rate.
        /// </summary>
        static readonly string[] cst_sem_pis_cofins = { "04", "05", "06", "07", "08", "09" };

        /// <summary>
        /// Calcula os impostos dos itens pela configuração fiscal (regras de CST, ICMS por CFOP, IPI por
        /// CFOP e substituição) e devolve os totais. Com cálculos manuais os valores dos itens ficam como
        /// o usuário digitou e só os totais são somados. itens_troca são os itens de troca/devolução do
        /// pedido (Total_troca).
        /// </summary>
        public csTotaisNota CalculosNota(DataTable itens, bool manuais, ConfiguracoesNFe config, DataRow cliente, DataTable itens_troca, int modelo)
        {
            dynamic tela = Tela();
            // Without a screen the note CFOP is empty. Rules matched against it then apply only
            // when their own CFOP is empty.
            string cfop_nota = tela == null ? "" : ((string)tela.txtCFOP.Text).Trim();
            csTotaisNota totais = new csTotaisNota();
            foreach (DataRow dr in Linhas(itens))
            {
                if (!manuais)
                    CalculaItem(dr, config, cliente, cfop_nota, modelo);
                // Read after CalculaItem, so it is the recomputed quantity times unit price,
                // unless the values are manual.
                decimal total = Valor(dr["total"]);
                // Items with tipo_produto "3" count as services; all others count as products.
                if (ColT(dr, "tipo_produto") == "3") totais.Total_servicos += total; else totais.Total_produtos += total;
                totais.Base_icms_venda += Valor(Col(dr, "base_icms"));
                totais.Valor_icms_venda += Valor(Col(dr, "v_icms"));
                totais.Base_icms_subst += Valor(Col(dr, "base_icms_sub"));
                totais.Valor_icms_subst += Valor(Col(dr, "valor_substituicao"));
                totais.Valor_ipi += Valor(Col(dr, "valor_ipi"));
                totais.Valor_pis += Valor(Col(dr, "pis"));
                totais.Valor_cofins += Valor(Col(dr, "cofins"));
                totais.Total_frete += Valor(Col(dr, "item_frete"));
                totais.Total_seguro += Valor(Col(dr, "item_seguro"));
                totais.Total_outras += Valor(Col(dr, "item_outras"));
                totais.Total_desconto += Valor(Col(dr, "desconto"));
                // Each item is rounded before it is summed. For example, total 100, freight 10,
                // IPI 5, ST 3, discount 8 and no exempted ICMS add 110.00.
                totais.Total_nota += Math.Round(total + Valor(Col(dr, "item_frete")) + Valor(Col(dr, "item_seguro")) + Valor(Col(dr, "item_outras")) +
                    Valor(Col(dr, "valor_ipi")) + Valor(Col(dr, "valor_substituicao")) - Valor(Col(dr, "desconto")) - Valor(Col(dr, "vICMSDeson")), 2);
            }
            foreach (DataRow dr in Linhas(itens_troca))
                totais.Total_troca += Math.Abs(Valor(dr["total"]));
            return totais;
        }

        void CalculaItem(DataRow dr, ConfiguracoesNFe config, DataRow cliente, string cfop_nota, int modelo)
        {
            // Rounds half away from zero: 3 × 0.335 = 1.005 becomes 1.01, not 1.00.
            decimal total = Math.Round(Valor(dr["quantidade"]) * Valor(dr["unitario"]), 2, MidpointRounding.AwayFromZero);
            dr["total"] = total;
            decimal despesas = Valor(Col(dr, "item_frete")) + Valor(Col(dr, "item_seguro")) + Valor(Col(dr, "item_outras"));
            decimal desconto = Valor(Col(dr, "desconto"));

            DataSet1 regras = config.DsConfig;
            // Every matching row is applied in order, and only its non-empty columns overwrite the
            // item, so the last matching row wins per column.
            foreach (DataRow r in regras.dtCST.Rows.Cast<DataRow>().Where(r => Aplica(r, dr, cliente, config, cfop_nota, "cfop", "produto")))
            {
                if (ColT(r, "origem_cstICMS") != "") dr["origem_cst"] = ColT(r, "origem_cstICMS").Substring(0, 1);
                if (ColT(r, "cst_icms") != "") Grava(dr, config.Tipo_regime == 1 ? "csosn" : "cst_icms", ColT(r, "cst_icms"));
                if (ColT(r, "cenq") != "") Grava(dr, "cenq", ColT(r, "cenq"));
                // CSTs are padded to two digits, so "1" becomes "01".
                if (ColT(r, "cst_ipi") != "") dr["cst_ipi"] = ColT(r, "cst_ipi").PadLeft(2, '0');
                if (ColT(r, "cst_pis") != "") dr["cst_pis"] = ColT(r, "cst_pis").PadLeft(2, '0');
                if (ColT(r, "cst_cofins") != "") dr["cst_cofins"] = ColT(r, "cst_cofins").PadLeft(2, '0');
                if (Valor(Col(r, "perc_pis")) > 0) dr["aliquota_pis"] = Valor(r["perc_pis"]);
                if (Valor(Col(r, "perc_cofins")) > 0) dr["aliquota_cofins"] = Valor(r["perc_cofins"]);
            }
            foreach (DataRow r in regras.dtICMSporCFO.Rows.Cast<DataRow>().Where(r => Aplica(r, dr, cliente, config, cfop_nota, "cfo", "cod_produto")))
            {
                dr["icms_percentual"] = Valor(r["valor"]);
                Grava(dr, "r_b_icms_per", Valor(r["reducao"]));
            }
            foreach (DataRow r in regras.dtCFOPIPI.Rows.Cast<DataRow>().Where(r => Aplica(r, dr, cliente, config, cfop_nota, "cfop", "produto")))
                dr["ipi_percentual"] = Valor(r["valor"]);

            // A three-character CST carries the origin digit, so "010" is tested as "10".
            string cst = ColT(dr, "cst_icms");
            if (cst.Length == 3) cst = cst.Substring(1);
            bool calcula_icms = config.Calcula_ICMS != 0 && (config.Tipo_regime == 1 ? ColT(dr, "csosn") == "900" : cst_tributados.Contains(cst));
            decimal reducao = Valor(Col(dr, "r_b_icms_per"));
            // Base after reduction. For example, total 200, expenses 20, discount 10 and reduction
            // 33.33 give 210 × 0.6667 = 140.01. At 18% that yields 25.20 of ICMS.
            decimal base_icms = calcula_icms ? Math.Round((total + despesas - desconto) * (1 - reducao / 100), 2) : 0;
            decimal v_icms = Math.Round(base_icms * Valor(dr["icms_percentual"]) / 100, 2);
            Grava(dr, "base_icms", base_icms);
            dr["v_icms"] = v_icms;
            // The reduced amount is taken from the product total alone, e.g. 200 at 33.33% gives
            // 66.66.
            Grava(dr, "r_b_icms_valor", Math.Round(total * reducao / 100, 2));

            string cst_ipi = Numeros(Col(dr, "cst_ipi")).PadLeft(2, '0');
            bool calcula_ipi = modelo == 9 && config.Calcula_IPI != 0 && (cst_ipi == "50" || cst_ipi == "00" || cst_ipi == "49" || cst_ipi == "99");
            // The IPI base is the product total only, without expenses or discount.
            decimal v_ipi = calcula_ipi ? Math.Round(total * Valor(Col(dr, "ipi_percentual")) / 100, 2) : 0;
            Grava(dr, "valor_ipi", v_ipi);

            decimal base_st = 0, v_st = 0, mva = 0;
            if (config.Calcula_substituicao != 0 && cst_substituicao.Contains(cst))
            {
                // Only the last matching substitution row is used.
                DataRow st = regras.dtSubstituicao.Rows.Cast<DataRow>().LastOrDefault(r => Aplica(r, dr, cliente, config, cfop_nota, "cfop", "produto"));
                if (st != null)
                {
                    mva = Valor(st["MVA"]);
                    // For example, total 100, IPI 10 and MVA 40 give a base of 154.00. At an
                    // icms_venda of 18 that is 27.72, less the item's own ICMS of 18.00, leaving
                    // 9.72. A negative result becomes 0.
                    base_st = Math.Round((total + v_ipi + despesas - desconto) * (1 + mva / 100), 2);
                    v_st = Math.Max(0, Math.Round(base_st * Valor(st["icms_venda"]) / 100 - v_icms, 2));
                }
            }
            // These are written even when no substitution applies, so earlier values are replaced
            // by zero.
            Grava(dr, "iva", mva);
            Grava(dr, "base_icms_sub", base_st);
            Grava(dr, "valor_substituicao", v_st);

            decimal base_pis = total - (config.SubDescPIS ? desconto : 0) + (config.SomaDespPIS ? despesas : 0) - (config.subICMSBasePIS ? v_icms : 0);
            decimal base_cofins = total - (config.SubDescCOFINS ? desconto : 0) + (config.SomaDespCOFINS ? despesas : 0) - (config.subICMSBaseCOFINS ? v_icms : 0);
            dr["pis"] = config.CalculaPIS == 0 || cst_sem_pis_cofins.Contains(ColT(dr, "cst_pis").PadLeft(2, '0')) ? 0 : Math.Round(base_pis * Valor(dr["aliquota_pis"]) / 100, 2);
            dr["cofins"] = config.CalculaCOFINS == 0 || cst_sem_pis_cofins.Contains(ColT(dr, "cst_cofins").PadLeft(2, '0')) ? 0 : Math.Round(base_cofins * Valor(dr["aliquota_cofins"]) / 100, 2);
        }

        /// <summary>
        /// Skips columns the item table lacks, so tables without optional columns still compute.
        /// </summary>
        static void Grava(DataRow dr, string coluna, object valor)
        {
            if (dr.Table.Columns.Contains(coluna)) dr[coluna] = valor;
        }

        // filtro de uma linha de regra da configuração: produto e NCM com os marcadores [ ] = # !,
        // estado, pessoa (1 física, 2 jurídica), regime, contribuinte e a CFOP (da nota ou do item)
        static bool Aplica(DataRow regra, DataRow item, DataRow cliente, ConfiguracoesNFe config, string cfop_nota, string coluna_cfop, string coluna_produto)
        {
            // Each filter that is empty, or "0" for single-digit codes, matches anything. The
            // first filter that fails rejects the rule.
            if (!Marcador(ColT(regra, coluna_produto), ColT(item, "codigo"))) return false;
            if (ColT(item, "ncm") != "" && !Marcador(ColT(regra, "ncm"), Numeros(item["ncm"]))) return false;
            string estado = ColT(regra, "estado");
            if (estado != "" && estado != ColT(cliente, "estado")) return false;
            string pessoa = (ColT(regra, "pessoa") + "0").Substring(0, 1);
            // A client document of 11 characters counts as person type 1 and anything else as 2,
            // so a rule with pessoa "1" skips a 14-character CNPJ.
            if (pessoa != "0" && pessoa != (Numeros(Col(cliente, "cgc_cic")).Length == 11 ? "1" : "2")) return false;
            string regime = (ColT(regra, "regime") + "0").Substring(0, 1);
            if (regime != "0" && regime != config.Tipo_regime.ToString()) return false;
            // Only the first character counts. "9" is treated like "0", and a client without
            // contribuinte counts as "0".
            string contribuinte = (ColT(regra, "contribuinteICMS") + " ").Substring(0, 1).Trim();
            if (contribuinte == "9") contribuinte = "0";
            if (contribuinte != "" && contribuinte != (ColT(cliente, "contribuinte") == "" ? "0" : ColT(cliente, "contribuinte"))) return false;
            string cfop = ColT(regra, coluna_cfop);
            // tipo_cfop "1" compares the rule's CFOP with the item's cfo; any other value compares
            // it with the note CFOP.
            string cfop_comparada = (ColT(regra, "tipo_cfop") + "0").Substring(0, 1) == "1" ? ColT(item, "cfo") : cfop_nota;
            return cfop == "" || cfop == cfop_comparada;
        }

        /// <summary>
        /// Markers are tested in the order [ ] # !, and only the first one found applies. "[2106"
        /// means starts with 2106, "]00" ends with 00, "#85" contains 85, "!123" anything but 123,
        /// and "123" or "=123" exactly 123.
        /// </summary>
        static bool Marcador(string padrao, string valor)
        {
            if (padrao == "") return true;
            if (padrao.Contains("[")) return valor.StartsWith(padrao.Replace("[", ""));
            if (padrao.Contains("]")) return valor.EndsWith(padrao.Replace("]", ""));
            if (padrao.Contains("#")) return valor.Contains(padrao.Replace("#", ""));
            if (padrao.Contains("!")) return valor != padrao.Replace("!", "");
            return valor == padrao.Replace("=", "");
        }
        #endregion

        #region DANFE, extrato e e-mail
        /// <summary> QR code do texto, em PNG. </summary>
        public byte[] CriarQrCode(string texto)
        {
            QRCodeEncoder codificador = new QRCodeEncoder();
            // Each QR module is drawn 4 pixels wide.
            codificador.QRCodeScale = 4;
            using (Bitmap imagem = codificador.Encode(texto, Encoding.UTF8))
            using (MemoryStream ms = new MemoryStream())
            {
                imagem.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        // a imagem do QR code na coluna logotipo da tabela banco, como os relatórios a leem
        DataTable TabelaQrCode(string texto)
        {
            // The reports read the QR image from the logotipo column of their banco table, so that
            // name and column must match.
            DataTable banco = new DataTable("banco");
            banco.Columns.Add("logotipo", typeof(byte[]));
            banco.Rows.Add(CriarQrCode(texto));
            return banco;
        }

        // XML da nota em um DataSet: o autorizado (atividade_economica), o assinado ou a prévia
        DataSet XmlDaNota(string chave, int modelo, out string protocolo)
        {
            protocolo = "";
            string xml = "";
            // A 44-character key is looked up in atividade_economica, newest record first. Without
            // a row, the file at path_arq is read instead, and if neither exists the DataSet stays
            // empty.
            if (chave.Length == 44)
            {
                DataTable dt = new comandos_sql().RetornaDataSet("SELECT ae.xml, n.protocolo_nfe FROM atividade_economica ae JOIN nota n ON n.empresa_id = ae.empresa_id AND n.nota = ae.nota AND n.modelo_nota = ae.modelo_nota " +
                    " WHERE ae.empresa_id = @empresa AND n.nfe_chave_acesso = @chave AND ae.situacao = 8 ORDER BY ae.record_id DESC",
                    new Npgsql.NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa), new Npgsql.NpgsqlParameter("chave", chave)).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    xml = dt.Rows[0]["xml"].ToString();
                    protocolo = dt.Rows[0]["protocolo_nfe"].ToString();
                }
            }
            if (xml == "" && File.Exists(path_arq))
                xml = File.ReadAllText(path_arq);
            DataSet ds = new DataSet();
            if (xml != "")
                ds.ReadXml(new StringReader(xml.StartsWith("<?xml") ? xml.Substring(xml.IndexOf("?>") + 2) : xml));
            return ds;
        }

        /// <summary> DANFE da NF-e da tela (orientação 0 retrato, 1 paisagem). </summary>
        public ReportDocument MontaDanfeVenda(int orientacao)
        {
            dynamic tela = Tela();
            string protocolo;
            string chave = tela.chave_acesso;
            DataSet ds = XmlDaNota(chave, 9, out protocolo);
            Danfe danfe = new Danfe();
            danfe.SetDataSource(ds);
            danfe.SetParameterValue("chave_acesso", chave);
            danfe.SetParameterValue("protocolo", protocolo);
            return danfe;
        }

        /// <summary>
        /// DANFE da NFC-e (tipo 0 da tela de pedidos, 2 folha A4, 3 bobina contínua), com o QR code da
        /// consulta pela chave.
        /// </summary>
        public ReportDocument MontaDanfeNFCe(int tipo)
        {
            dynamic tela = Tela();
            string protocolo;
            string chave = tela.chave_acesso;
            DataSet ds = XmlDaNota(chave, 21, out protocolo);
            DanfeNFCe danfe = new DanfeNFCe();
            danfe.SetDataSource(ds);
            // Uses the qrCode from the XML's supplementary block. When that block is missing, the
            // key itself is encoded.
            string qr = ds.Tables.Contains("infNFeSupl") ? ds.Tables["infNFeSupl"].Rows[0]["qrCode"].ToString() : chave;
            danfe.Database.Tables["banco"].SetDataSource(TabelaQrCode(qr));
            danfe.SetParameterValue("chave_acesso", chave);
            danfe.SetParameterValue("protocolo", protocolo);
            // Type 3 selects CONTINUO; any other type, 0 or 2, prints A4.
            danfe.SetParameterValue("formato", tipo == 3 ? "CONTINUO" : "A4");
            return danfe;
        }

        /// <summary> Extrato do CF-e SAT da tela (o XML que o SAT devolveu), com o QR code do cupom. </summary>
        public ReportDocument MontaDanfeCFe(int tipo)
        {
            dynamic tela = Tela();
            // The XML returned by SAT is preferred. Otherwise the first file named "CFe" plus the
            // key is searched in all subfolders, and with no file the extract has no data.
            string xml = tela.xml_gerado_Sat;
            string chave = tela.chave_acesso;
            if (string.IsNullOrEmpty(xml))
            {
                string pasta = Pasta(@"cfe\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj + @"\");
                string arquivo = Directory.GetFiles(pasta, "CFe" + chave + ".xml", SearchOption.AllDirectories).FirstOrDefault();
                xml = arquivo == null ? "" : File.ReadAllText(arquivo);
            }
            DataSet ds = new DataSet();
            if (xml != "")
                ds.ReadXml(new StringReader(xml));
            ExtratoCFe extrato = new ExtratoCFe();
            extrato.SetDataSource(ds);
            // QR text is the key, a pipe, then the signature, or just the key and a pipe when the
            // ide table lacks assinaturaQRCODE.
            string assinatura = ds.Tables.Contains("ide") && ds.Tables["ide"].Columns.Contains("assinaturaQRCODE") ? ds.Tables["ide"].Rows[0]["assinaturaQRCODE"].ToString() : "";
            extrato.Database.Tables["banco"].SetDataSource(TabelaQrCode(chave + "|" + assinatura));
            extrato.SetParameterValue("chave_acesso", chave);
            return extrato;
        }

        /// <summary> Corpo HTML do e-mail da nota. </summary>
        public string MontaMensagem(string mensagem)
        {
            // HtmlEncode keeps characters such as < or & in company names from breaking the HTML.
            return "<html><body><p>" + WebUtility.HtmlEncode(mensagem) + "</p><p>Este e-mail foi enviado automaticamente.</p></body></html>";
        }

        /// <summary>
        /// Envia o e-mail com os anexos pela conta da empresa da tela (ConfigEmail, parâmetro 58); falso
        /// (com a mensagem ao usuário) se não enviou.
        /// </summary>
        public bool EnviarEmail(string de, string para, string assunto, string mensagem, string[] anexos, string formulario)
        {
            dynamic tela = Tela();
            csEmail conta = tela.ConfigEmail;
            try
            {
                // Semicolons become commas so a list like "a@x;b@y" reaches both recipients
                // through MailMessage.
                using (MailMessage email = new MailMessage(de, para.Replace(";", ","), assunto, mensagem))
                using (SmtpClient smtp = new SmtpClient(conta.Smtp, conta.Porta))
                {
                    email.IsBodyHtml = true;
                    foreach (string anexo in anexos.Where(File.Exists))
                        email.Attachments.Add(new Attachment(anexo));
                    smtp.EnableSsl = conta.Ssl;
                    // Logs in with Usuario, falling back to the account e-mail when Usuario is
                    // empty.
                    smtp.Credentials = new NetworkCredential(string.IsNullOrEmpty(conta.Usuario) ? conta.Email : conta.Usuario, conta.Senha);
                    smtp.Send(email);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad address or an SMTP error, is logged and shown here,
                // and the caller just gets false.
                new sql_padrao1().relata_erros(formulario, ex.Message, "monta_nfe.EnviarEmail()", ex.StackTrace);
                System.Windows.Forms.MessageBox.Show("Não foi possível enviar o e-mail!\n" + ex.Message, "Atenção!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
        }
        #endregion
    }
}
