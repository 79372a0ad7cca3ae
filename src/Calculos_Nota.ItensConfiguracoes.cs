/*
 * Computes an item's taxes: it reads the total, CFOP, NCM, product code and tax codes from dr,
 * along with the shared Configuracoes object and the controls and bound rows of the Ge_79_00 form,
 * and writes each result back into dr. On the first call it loads the tax configuration and pushes
 * its options onto the form, and later calls reuse that object. It then runs the CST, IPI, ICMS,
 * ICMS ST, Simples credit, IBS, CBS and IS steps in that order: ICMS feeds the ST step and the IBS
 * base feeds CBS. In the CST, IPI, ICMS, ST, IBS and CBS rule tables the last matching row
 * decides. Running header totals live in class fields that each call adds to, so they must be
 * cleared before the first item.
 */
using dataset;
using Mestre;
using Mestre.classes;
using nota.classes;
using padrao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    public partial class Calculos_Nota
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller must set dr, the customer rows and
        /// the form's current product before each call. estoqueBindingSource.Current is read on
        /// every call by the IBS/CBS class lookup, so it must point at a row; a null Current cast
        /// to DataRowView throws on the indexer. Only the contribuinteICMS and pDif reads are
        /// wrapped in try/catch. Any other failed conversion, empty rule column or missing row
        /// throws and stops the item partway, leaving some columns of dr and some header totals
        /// already updated.
        /// </summary>
        public void calculos_empresa_corpo3()
        {
            // total is read once and used for the ICMS reduction, the ICMS base and the ST
            // operation value. Other steps read dr["total"] again and get the same amount, because
            // nothing in this method writes that column. A DBNull total throws
            // InvalidCastException here, before any tax is touched.
            decimal total = Convert.ToDecimal(dr["total"]);
            // desconto must also convert to a number even when it is zero. The IPI, ICMS and ST
            // bases read dr["desconto"] again, and only when their own SubDesc switch is on.
            decimal desconto = Convert.ToDecimal(dr["desconto"]);
            // These flags are shared by all the rule loops below rather than declared per loop.
            // Most loops set them back to true at the top of each rule row. A criterion that a
            // table does not test therefore stays true, so only the tested criteria can reject a
            // row. dtrow has two uses: it holds the IPI CFOP-list result and, later, the classTrib
            // test in the IBS, CBS and IS loops.
            Boolean bolestado = true, bolncm = true, bolnacional = true, bolregime = true,
                bolpessoa = true, bolcfop = true, bolproduto = true, bolcontriICMS = true, dtrow = true;
            // One customer row is assumed throughout: Rows[0] is read many times below and throws
            // if ClienteEnderecotelefone is empty. Only digits count, so a formatted document
            // still gives length 11 for a person.
            int tipo_pessoa = (utilitarios.RetornaNumeros(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString()).Length == 11 ? 1 : 2);
            // The first character of the CRT combo chooses between CSOSN style ("1") and CST style
            // codes below. An empty combo text throws.
            string csosn = Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1);
            string tipoEmpresa = "0";
            string ncm = "";
            // CFOP_digitado starts empty and is not cleared between CST rows. Example: if the
            // first CST row has tipo_cfop "2" and cfop "5102", the comparison is "" against
            // "5102", so that row does not match.
            string CFOP_digitado = "";
            string estadoemp = "";
            List<string> CSTPis = new List<string>() { "04", "06", "07", "08", "09" };
            List<string> Estados = new List<string>() { "AC", "AL", "AM", "AP", "BA", "CE", "DF", "ES", "GO", "MA", "MG", "MS", "MT", "PA", "PB", "PE", "PI", "PR", "RJ", "RN", "RO", "RR", "RS", "SC", "SE", "SP", "TO" };

            string dftipo_contribuinte = Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString();

            // monta_nfe is only used to call CarregarConfiguracoes, and only on the first call,
            // while the configuration is not yet marked complete.
            monta_nfe m_nota = new monta_nfe();

            // Freight, insurance and other expenses are summed once here. Each base adds the sum
            // only when its own switch is on: SomaDespIPI for IPI, SomaDespICMS for ICMS and the
            // ST own-operation base, and SomaDespSubst for the ST operation value. Example: frete
            // 10.00, seguro 2.00 and outras_despesas 3.00 give 15.00. Any of the three being
            // DBNull throws here.
            Decimal desp_acessorias = Convert.ToDecimal(dr["frete"]) + Convert.ToDecimal(dr["seguro"]) + Convert.ToDecimal(dr["outras_despesas"]);
            // ICMS_DIF is the deferral percent. It stays 0 unless an ICMS-by-CFOP rule matches in
            // mode 4, and it is written to dr only for a CST ending in 51.
            Decimal ICMS_DIF = 0;

            if (Ge_79_00.frmGe_79_00.IEcliente.Rows.Count > 0)
            {
                // tipo_empresa 4 maps to "1" and every other value to "2". With no IE row,
                // tipoEmpresa stays "0", which the regime checks treat like "2".
                tipoEmpresa = Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["tipo_empresa"].ToString() == "4" ? "1" : "2";
            }

            // Configuration is loaded and pushed onto the form only on the first line of the
            // invoice while CarregouConfigCompleto is false. Later lines reuse Configuracoes and
            // whatever the user changed on the form.
            if (!Configuracoes.CarregouConfigCompleto)
            {
                Configuracoes.DsConfig = new DataSet1();
                // Configuracoes must already exist before the first call, because its
                // CarregouConfigCompleto flag is read above. It is then replaced by the object
                // CarregarConfiguracoes returns, and every rule table used below (dtCST,
                // dtCFOPIPI, dtICMSporCFO, dtSubstituicao, dtIBS, dtCBS, dtIS and the CFOP lists)
                // comes from that object's DsConfig.
                Configuracoes = m_nota.CarregarConfiguracoes("", 52, 21, "");
                // serie_nota_definida is filled only on this first load. Later calls leave the
                // field as it is.
                serie_nota_definida = Configuracoes.Serie_nota;

                // Imprimir_data_saida true selects the first entry of comboDataSaida, and false
                // selects the second.
                if (Configuracoes.Imprimir_data_saida) Ge_79_00.frmGe_79_00.comboDataSaida.SelectedIndex = 0;
                else Ge_79_00.frmGe_79_00.comboDataSaida.SelectedIndex = 1;

                // Any positive value ticks these three boxes. The IBS, CBS and IS steps below test
                // Configuracoes.CalculaIBS, CalculaCBS and CalculaIS directly, so unticking a box
                // on the form does not change those calculations.
                Ge_79_00.frmGe_79_00.ckCalcularIBS.Checked = Configuracoes.CalculaIBS > 0;
                Ge_79_00.frmGe_79_00.ckCalcularCBS.Checked = Configuracoes.CalculaCBS > 0;
                Ge_79_00.frmGe_79_00.ckCalcularIS.Checked = Configuracoes.CalculaIS > 0;
                // Any nonzero IPI or ICMS mode ticks its box. Unlike the IBS boxes, these two are
                // read again by the IPI and ICMS steps on every call. They decide whether those
                // taxes are computed at all, and ticking one can change the mode stored in
                // Configuracoes.
                Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked = (Configuracoes.Calcula_IPI == 0 ? false : true);
                Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked = (Configuracoes.Calcula_ICMS == 0 ? false : true);
                Ge_79_00.frmGe_79_00.checkBox_retirada.Checked = Configuracoes.Endereco_retirada_xml;
                Ge_79_00.frmGe_79_00.checkBox_entrega.Checked = Configuracoes.Endereco_entrega_xml;
                // Orientacao, Incentivo_fiscal_ISSQN and Exigibilidade_ISSQN1 are used directly as
                // combo indexes. A value below -1 or at or above a combo's item count makes
                // SelectedIndex throw ArgumentOutOfRangeException, which aborts the first call.
                Ge_79_00.frmGe_79_00.comboBox_formato_impressao.SelectedIndex = Configuracoes.Orientacao;
                Ge_79_00.frmGe_79_00.checkBox_imprimeDulicata.Checked = Configuracoes.Imprimir_vencimentos;
                Ge_79_00.frmGe_79_00.checkBox_GeraFinanceiro.Checked = Configuracoes.Gera_financeiro;
                // The permission percent is written with the n2 format of the current culture. The
                // Simples credit step later parses this same text back with Convert.ToDecimal when
                // a CFOP row has no percent of its own, so the text must stay numeric.
                Ge_79_00.frmGe_79_00.masked_percentualICMS.Text = Convert.ToDouble(Configuracoes.Aliquota_icms_permissao).ToString("n2");
                Ge_79_00.frmGe_79_00.envia_emailPDFAuto = Configuracoes.Enviar_xml_pdf;
                Ge_79_00.frmGe_79_00.cbIndIncentivo.SelectedIndex = (int)Configuracoes.Incentivo_fiscal_ISSQN;
                Ge_79_00.frmGe_79_00.cbExigINSS.SelectedIndex = Configuracoes.Exigibilidade_ISSQN1;
                // The PIS and COFINS boxes are always shown and are ticked only for a setting of
                // exactly 1. Later in this method calcula_vpis and calcula_vcofins follow these
                // boxes, so a change the user makes on the form wins over the configuration.
                Ge_79_00.frmGe_79_00.ckCalculaPis.Visible = true;
                Ge_79_00.frmGe_79_00.ckCalculaCofins.Visible = true;
                Ge_79_00.frmGe_79_00.ckCalculaPis.Checked = Configuracoes.CalculaPIS == 1;
                Ge_79_00.frmGe_79_00.ckCalculaCofins.Checked = Configuracoes.CalculaCOFINS == 1;
                Ge_79_00.frmGe_79_00.salvar_pdf_nfe = Configuracoes.Salvar_pdf_nfe;
                // string.Format receives the value as its format string with no placeholders, so
                // the text comes back unchanged and PadLeft only fills it to five characters.
                // Example: mode 0 gives "00000", and mode 1 with a rate of 2.5 gives "002.5" or
                // "002,5" depending on the culture's decimal separator. Any other Calcula_ISSQN
                // value leaves the ISS controls as they were.
                if (Configuracoes.Calcula_ISSQN == 0)
                {
                    Ge_79_00.frmGe_79_00.checkBox_calculaISS.Visible = false;
                    Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked = false;
                    Ge_79_00.frmGe_79_00.label_percentualISS.Visible = false;
                    Ge_79_00.frmGe_79_00.masked_percentualISS.Visible = false;
                    Ge_79_00.frmGe_79_00.masked_percentualISS.Text = string.Format("0".ToString(), "0#.##").PadLeft(5, '0');
                }
                else if (Configuracoes.Calcula_ISSQN == 1)
                {
                    Ge_79_00.frmGe_79_00.checkBox_calculaISS.Visible = true;
                    Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked = true;
                    Ge_79_00.frmGe_79_00.label_percentualISS.Visible = true;
                    Ge_79_00.frmGe_79_00.masked_percentualISS.Visible = true;
                    Ge_79_00.frmGe_79_00.masked_percentualISS.Text = string.Format(Configuracoes.Percentual_issqn.ToString(), "0#.##").PadLeft(5, '0');
                }
                // Monitoracao ticks the transmit box. Espelhar_CFOP on hides the mirror-CFOP box,
                // and off shows it.
                Ge_79_00.frmGe_79_00.checkBox_transmitir_nota.Checked = Configuracoes.Monitoracao;
                Ge_79_00.frmGe_79_00.checkBox_espelharCFO.Visible = !Configuracoes.Espelhar_CFOP;
                Ge_79_00.frmGe_79_00.txtMsgAdicionais.Visible = true;
                Ge_79_00.frmGe_79_00.txtMsgAdicionais2.Visible = true;
                Ge_79_00.frmGe_79_00.textBox_mensagem7.Visible = false;
                Ge_79_00.frmGe_79_00.txtMsgAdicionais.Size = new Size(613, 162);
                Ge_79_00.frmGe_79_00.label_mensagem1.Text = "Mensagens Automáticas";
                Ge_79_00.frmGe_79_00.label_mensagem5.Text = "Mensagens Manuais";

                // -1 means "not set" and is replaced by index 5. The second check below covers any
                // value the combo rejects and that leaves it at -1.
                if (Configuracoes.Presencao_consumidor == -1)
                {
                    Configuracoes.Presencao_consumidor = 5;
                }

                Ge_79_00.frmGe_79_00.cbPresencaConsumidor.SelectedIndex = Configuracoes.Presencao_consumidor;

                if (Ge_79_00.frmGe_79_00.cbPresencaConsumidor.SelectedIndex == -1)
                {
                    Ge_79_00.frmGe_79_00.cbPresencaConsumidor.SelectedIndex = 5;
                }


            }

            #region Rodar os cst      
            // With an empty dtCST, the ICMS, IPI, PIS and COFINS codes already in dr are kept, and
            // the CFOP filter loop is skipped as well.
            if (Configuracoes.DsConfig.dtCST.Rows.Count > 0)
            {
                // Each CST rule row is tested against the product code, customer state, NCM,
                // origin, regime, person type, CFOP and ICMS contributor status. A matching row
                // writes the ICMS, IPI, PIS and COFINS codes and the PIS and COFINS amounts into
                // dr. Any code column the row leaves empty keeps dr's earlier value, which may
                // come from a previous matching row or from before this call.
                for (int i = 0; i < Configuracoes.DsConfig.dtCST.Rows.Count; i++)
                {
                    bolestado = true;
                    bolpessoa = true;
                    bolcfop = true;
                    bolproduto = true;
                    bolnacional = true;
                    bolregime = true;
                    bolcontriICMS = true;


                    // The product code is read again for each rule row. The pattern markers below
                    // compare it with ordinary, case-sensitive string methods.
                    String cod_produto = dr["codigo"].ToString();
                    String cstproduto = Configuracoes.DsConfig.dtCST.Rows[i]["produto"].ToString();
                    // Product pattern syntax, shared by every rule table here: a leading "[" means
                    // starts-with, "]" ends-with, "=" exact, "#" contains and "!" not-equal. Only
                    // the first marker found is used, and its characters are removed before
                    // comparing. A pattern with no marker, including an empty one, leaves the flag
                    // true, so it matches any product.
                    if (cstproduto.Contains("["))
                        bolproduto = cod_produto.StartsWith(cstproduto.Replace("[", ""));
                    else if (cstproduto.Contains("]"))
                        bolproduto = cod_produto.EndsWith(cstproduto.Replace("]", ""));
                    else if (cstproduto.Contains("="))
                        bolproduto = cod_produto.Equals(cstproduto.Replace("=", ""));
                    else if (cstproduto.Contains("#"))
                        bolproduto = cod_produto.Contains(cstproduto.Replace("#", ""));
                    else if (cstproduto.Contains("!"))
                        bolproduto = !cod_produto.Equals(cstproduto.Replace("!", ""));


                    // An empty estado matches every customer. Otherwise the customer's uf must
                    // equal it exactly, letter case included, so "sp" does not match "SP".
                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString()))
                        bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtCST.Rows[i]["estado"].ToString());
                    else bolestado = true;

                    // When dr has no NCM, the rule's ncm column is never examined and bolncm keeps
                    // its initial true for every CST row, so no NCM pattern can exclude the item.
                    // This loop runs first and does not reset bolncm per row.
                    if (!String.IsNullOrEmpty(dr["ncm"].ToString()))
                    {
                        ncm = dr["ncm"].ToString();
                        string ncmCST = Configuracoes.DsConfig.dtCST.Rows[i]["ncm"].ToString();

                        if (ncmCST.Contains("["))
                            bolncm = ncm.StartsWith(ncmCST.Replace("[", ""));
                        else if (ncmCST.Contains("]"))
                            bolncm = ncm.EndsWith(ncmCST.Replace("]", ""));
                        else if (ncmCST.Contains("="))
                            bolncm = ncm.Equals(ncmCST.Replace("=", ""));
                        else if (ncmCST.Contains("#"))
                            bolncm = ncm.Contains(ncmCST.Replace("#", ""));
                        else if (ncmCST.Contains("!"))
                            bolncm = !ncm.Equals(ncmCST.Replace("!", ""));
                    }
                    // The first character of nacional is a three-way switch: "0" ignores origin,
                    // "1" requires a national product, and anything else requires an imported one.
                    // dr["nacional"] must parse as a boolean. An empty rule column throws on
                    // Substring.
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["nacional"].ToString().Substring(0, 1) != "0")
                        bolnacional = Convert.ToBoolean(dr["nacional"].ToString()) == (Configuracoes.DsConfig.dtCST.Rows[i]["nacional"].ToString().Substring(0, 1) == "1" ? true : false);
                    else bolnacional = true;

                    // Regime "0" ignores the regime. When tipoEmpresa is "1" (tipo_empresa 4),
                    // only regime "1" matches. Otherwise any non-"1" regime matches.
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                    {
                        if (tipoEmpresa == "1")
                            bolregime = Configuracoes.DsConfig.dtCST.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                        else
                            bolregime = Configuracoes.DsConfig.dtCST.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                    }
                    else bolregime = true;

                    // tipo_pessoa is 1 for an 11-digit document number and 2 for any other length.
                    // The rule's first character must equal that digit unless it is "0".
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                        bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtCST.Rows[i]["pessoa"].ToString().Substring(0, 1);
                    else bolpessoa = true;

                    // tipo_cfop "0" compares against the CFOP typed on the form, and "1" against
                    // the line's own CFOP. Any other value keeps the CFOP from the previous row,
                    // since CFOP_digitado is not reset per row.
                    if (Configuracoes.DsConfig.dtCST.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                        CFOP_digitado = Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim();
                    else if (Configuracoes.DsConfig.dtCST.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                        CFOP_digitado = dr["cfo"].ToString();

                    // The CFOP comparison is plain string equality. The form's masked_cfo text is
                    // trimmed, but dr["cfo"] and the rule's cfop are used as stored, so a stray
                    // space on either side stops a match.
                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cfop"].ToString()))
                        bolcfop = CFOP_digitado == Configuracoes.DsConfig.dtCST.Rows[i]["cfop"].ToString();
                    else bolcfop = true;

                    // A contribuinteICMS code of "9" is treated as "0" before comparing with the
                    // customer's contribuinte value. An empty column leaves the row matching.
                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["contribuinteICMS"].ToString()))
                    {
                        // Only the first character is kept, so a stored value such as "1-..."
                        // compares as "1". The customer's contribuinte text must then be exactly
                        // that one character. Because of the IsNullOrEmpty guard above, Substring
                        // cannot fail here.
                        string ConIcmsdt = Configuracoes.DsConfig.dtCST.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);

                        if (ConIcmsdt == "9")
                            ConIcmsdt = "0";

                        if (ConIcmsdt == Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString())
                            bolcontriICMS = true;
                        else
                            bolcontriICMS = false;
                    }

                    // Every rule in dtCST is tested and nothing stops the loop on a match, so when
                    // several rows match the last one wins for each field it sets. Row order in
                    // the table therefore decides the codes.
                    if (bolestado && bolncm != false && bolnacional != false && bolcfop != false &&
                        bolproduto != false && bolpessoa != false && bolregime && bolcontriICMS)
                    {
                        // With CSOSN style the rule's cst_icms is stored as is. Otherwise the
                        // origin digit (default "0") is prefixed to it. An empty cst_icms leaves
                        // situacao_tributaria unchanged in both cases.
                        if (csosn == "1")
                        {
                            String mostra_csosn = "";
                            //enquanto nao for modificado vai usar o cst
                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString()))
                                mostra_csosn = Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString();
                            else
                                mostra_csosn = "0";

                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString()))
                                dr["situacao_tributaria"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString();
                        }
                        else
                        {
                            String mostra_cst = "";
                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString()))
                                mostra_cst = Configuracoes.DsConfig.dtCST.Rows[i]["origem_cstICMS"].ToString();
                            else
                                mostra_cst = "0";

                            // Example: origem_cstICMS "2" and cst_icms "10" store "210". With an
                            // empty origin, "0" is used, giving "010".
                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString()))
                                dr["situacao_tributaria"] = mostra_cst + Configuracoes.DsConfig.dtCST.Rows[i]["cst_icms"].ToString();
                        }

                        // cenq and cst_ipi are copied as stored. An empty column keeps dr's
                        // earlier value. The cst_ipi left here is what VerificaCSTIPI tests in the
                        // IPI step, so CST row order also decides whether IPI is charged.
                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cenq"].ToString()))
                            dr["cenq"] = Configuracoes.DsConfig.dtCST.Rows[i]["cenq"];

                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_ipi"].ToString()))
                            dr["cst_ipi"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_ipi"];

                        // PIS and COFINS CSTs are left-padded to two digits so they compare with
                        // the "04"…"09" entries in CSTPis.
                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_pis"].ToString()))
                            dr["cst_pis"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_pis"].ToString().PadLeft(2, '0');

                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[i]["cst_cofins"].ToString()))
                            dr["cst_cofins"] = Configuracoes.DsConfig.dtCST.Rows[i]["cst_cofins"].ToString().PadLeft(2, '0');

                        if (Convert.ToDouble(Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"]) > 0)
                        {
                            // Example: perc_pis 1.65 on a total of 200.00 gives 3.30. It is not
                            // rounded here.
                            dr["pis"] = (Convert.ToDecimal(Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"]) / 100) * Convert.ToDecimal(dr["total"]);
                            dr["aliquota_pis"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"];
                        }

                        if (Convert.ToDouble(Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"]) > 0)
                        {
                            dr["aliquota_cofins"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"];
                            // COFINS follows the same steps as PIS. Example: perc_cofins 7.6 on a
                            // total of 200.00 gives 15.20, stored unrounded.
                            dr["cofins"] = (Convert.ToDecimal(Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"]) / 100) * Convert.ToDecimal(dr["total"]);
                        }

                        // For the CST codes in CSTPis the tax value is forced to zero while the
                        // rate column still gets the rule's percentage.
                        if (CSTPis.Contains(dr["cst_pis"].ToString()))
                        {
                            dr["aliquota_pis"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_pis"];
                            dr["pis"] = 0;
                        }
                        // The test uses dr's cst_cofins after this rule. When the rule's
                        // cst_cofins is empty, that is the earlier value, so an old exempt code
                        // can still zero the amount just computed.
                        if (CSTPis.Contains(dr["cst_cofins"].ToString()))
                        {
                            dr["aliquota_cofins"] = Configuracoes.DsConfig.dtCST.Rows[i]["perc_cofins"];
                            dr["cofins"] = 0;
                        }
                    }
                }

                #region adicionar cfop no historico
                // This builds filter fragments for each rule row. The list is discarded at the end
                // of every iteration, so nothing outside the loop sees it.
                for (int k = 0; k < Configuracoes.DsConfig.dtCST.Rows.Count; k++)
                {
                    List<string> linhas = new List<string>();
                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[k]["cfop"].ToString()))
                        linhas.Add("CFOP = '" + dr["cfo"] + "'");
                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[k]["ncm"].ToString()))
                        linhas.Add(" ncm = '" + dr["ncm"] + "'");

                    // For a customer UF outside the 27 Brazilian codes, only rules marked EX-E or
                    // EX-I add an estado fragment.
                    if (Estados.Contains(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString()))
                    {
                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCST.Rows[k]["estado"].ToString()))
                            linhas.Add(" estado = '" + (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString()) + "'");
                    }
                    else
                    {
                        if (Configuracoes.DsConfig.dtCST.Rows[k]["estado"].ToString() == "EX-E")
                            linhas.Add(" estado = 'EX-E'");
                        else if (Configuracoes.DsConfig.dtCST.Rows[k]["estado"].ToString() == "EX-I")
                            linhas.Add(" estado = 'EX-I'");
                    }
                }
                #endregion
            }
            else
            {
            }
            #endregion
            #region Rodar o IPI   
            // IPI, ICMS, ICMS ST and their header totals run only for tipo_produto "1". For other
            // products these fields on dr are left as they were.
            if (dr["tipo_produto"].ToString() == "1")
            {

                // All three start at zero. When the IPI box is unticked nothing recomputes them,
                // so zeros are written to base_ipi, ipi_percentual and valor_ipi, and the ST
                // operation value later adds a V_IPI of zero.
                decimal B_IPI = 0, P_IPI = 0, V_IPI = 0;
                dtrow = true;
                // An empty dtCFOPPermIPI means every CFOP is allowed. Otherwise the line's CFOP
                // must appear in it. The result is kept in dtrow but does not gate the IPI
                // calculation below.
                if (Configuracoes.DsConfig.dtCFOPPermIPI.Rows.Count > 0)
                {
                    DataRow[] s = Configuracoes.DsConfig.dtCFOPPermIPI.Select("cfop = '" + dr["cfo"] + "'");
                    if (s.Length == 0)
                        dtrow = false;
                }
                // Ticking the form box while the configuration says "no IPI" switches the shared
                // configuration to mode 1, and that persists for later lines.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked && Configuracoes.Calcula_IPI == 0)
                {
                    Configuracoes.Calcula_IPI = 1;
                }
                if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked)
                {
                    if (Configuracoes.Calcula_IPI == 0)
                        P_IPI = 0;
                    else if (Configuracoes.Calcula_IPI == 1)
                    {
                        // VerificaCSTIPI decides whether the CST carries IPI. When it does not,
                        // the rate is zero in every mode.
                        if (VerificaCSTIPI(dr["cst_ipi"].ToString()))
                            P_IPI = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        else
                            P_IPI = 0;
                    }
                    else if (Configuracoes.Calcula_IPI == 2)
                    {
                        // The IPI rule loop has no origin or contribuinteICMS criterion. When cfop
                        // is set, tipo_cfop "1" compares it with dr's trimmed CFO and "0" with the
                        // form's trimmed CFOP. Any other tipo_cfop leaves bolcfop true, so the
                        // rule matches every CFOP.
                        for (int i = 0; i < Configuracoes.DsConfig.dtCFOPIPI.Rows.Count; i++)
                        {
                            bolestado = true;
                            bolpessoa = true;
                            bolregime = true;
                            bolncm = true;
                            bolproduto = true;
                            bolcfop = true;

                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["estado"].ToString()))
                                bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["estado"].ToString());
                            else bolestado = true;

                            // regime and pessoa are cut with Substring(0, 1) with no guard or try,
                            // so an empty value in either column of any IPI rule row throws. Every
                            // row must fill both.
                            if (Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                            {
                                if (tipoEmpresa == "1")
                                    bolregime = Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                                else
                                    bolregime = Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                            }
                            else bolregime = true;

                            if (Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                                bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["pessoa"].ToString().Substring(0, 1);
                            else bolpessoa = true;

                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["cfop"].ToString()))
                            {
                                if (Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                                {
                                    if (Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["cfop"].ToString() != dr["CFO"].ToString().Trim())
                                        bolcfop = false;
                                    else bolcfop = true;
                                }
                                else if (Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                                {
                                    if (Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["cfop"].ToString() != Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())
                                        bolcfop = false;
                                    else bolcfop = true;
                                }
                            }
                            else bolcfop = true;

                            // Unlike the CST loop, the NCM is compared even when dr has none.
                            // Example: an empty NCM fails the patterns "[84", "]84", "=84" and
                            // "#84", but passes "!84", because "" is not equal to "84".
                            ncm = dr["ncm"].ToString();
                            string ncmCST = Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["ncm"].ToString();

                            if (ncmCST.Contains("["))
                                bolncm = ncm.StartsWith(ncmCST.Replace("[", ""));
                            else if (ncmCST.Contains("]"))
                                bolncm = ncm.EndsWith(ncmCST.Replace("]", ""));
                            else if (ncmCST.Contains("="))
                                bolncm = ncm.Equals(ncmCST.Replace("=", ""));
                            else if (ncmCST.Contains("#"))
                                bolncm = ncm.Contains(ncmCST.Replace("#", ""));
                            else if (ncmCST.Contains("!"))
                                bolncm = !ncm.Equals(ncmCST.Replace("!", ""));

                            String cod_produto = dr["codigo"].ToString();
                            String cstipi = Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["produto"].ToString();
                            if (cstipi.Contains("["))
                                bolproduto = cod_produto.StartsWith(cstipi.Replace("[", ""));
                            else if (cstipi.Contains("]"))
                                bolproduto = cod_produto.EndsWith(cstipi.Replace("]", ""));
                            else if (cstipi.Contains("="))
                                bolproduto = cod_produto.Equals(cstipi.Replace("=", ""));
                            else if (cstipi.Contains("#"))
                                bolproduto = cod_produto.Contains(cstipi.Replace("#", ""));
                            else if (cstipi.Contains("!"))
                                bolproduto = !cod_produto.Equals(cstipi.Replace("!", ""));



                            if (bolestado && bolregime != false && bolpessoa != false && bolncm != false
                                && bolproduto != false && bolcfop)
                            {
                                if (VerificaCSTIPI(dr["cst_ipi"].ToString()))
                                {
                                    // valor is read only when VerificaCSTIPI accepts dr's cst_ipi,
                                    // and it must convert to decimal. When several rows match,
                                    // P_IPI holds the value from the last one.
                                    decimal aliqdt = Convert.ToDecimal(Configuracoes.DsConfig.dtCFOPIPI.Rows[i]["valor"]);
                                    // A rule value of -1 means "keep the rate already on the line"
                                    // (ipi_percentual). Any other value is the percent itself.
                                    // Later matching rows override earlier ones.
                                    if (aliqdt == -1)
                                        P_IPI = Convert.ToDecimal(dr["ipi_percentual"]);
                                    else
                                        P_IPI = aliqdt;
                                }
                            }
                        }
                    }
                    // IPI base example: total 100.00, expenses 10.00, discount 5.00 with both
                    // switches on gives 105.00. At 10% V_IPI is 10.50, rounded away from zero.
                    B_IPI = Convert.ToDecimal(dr["total"]) + (Configuracoes.SomaDespIPI ? desp_acessorias : 0) -
                        (Configuracoes.SubDescIPI ? Convert.ToDecimal(dr["desconto"]) : 0);

                    V_IPI = Math.Round((B_IPI * (P_IPI / 100)), 2, MidpointRounding.AwayFromZero);
                }
                // This runs even when the IPI box is unticked, so a non-IPI CST always ends with
                // zero rate and value.
                if (!VerificaCSTIPI(dr["cst_ipi"].ToString()))
                {
                    P_IPI = 0;
                    V_IPI = 0;
                }

                // B_IPI is written even when the CST forced rate and value to zero. With the box
                // ticked and a non-IPI CST, base_ipi can therefore hold a base while valor_ipi is
                // 0.
                dr["base_ipi"] = B_IPI;
                dr["ipi_percentual"] = P_IPI;
                dr["valor_ipi"] = V_IPI;

                // The header total accumulates across lines and is never reset here. Whoever owns
                // total_ipi_cabeca must clear it before the first line.
                total_ipi_cabeca += Math.Round(Convert.ToDouble(V_IPI), 2, MidpointRounding.AwayFromZero);
            #endregion
            #region Rodar o ICMS 

            // Total_IPI is the IPI amount added to this item's ICMS base, not a running total. It
            // is zero unless AdicionarBaseICMSIPI is on.
            Decimal ICMS_B_C = 0, ICMS_V_C = 0, Perc_icms = 0, Total_IPI = 0;

            // IPI enters the ICMS base only when configured. valor_ipi was written just above, so
            // it is the current line's IPI.
            Total_IPI = Configuracoes.AdicionarBaseICMSIPI ? Convert.ToDecimal(dr["valor_ipi"]) : 0;
            Decimal ICMS_PER_BC = 0, ICMS_VALOR = 0;
            Decimal Icms_per_reducao = 0;
            // AliqDefBredICMS is a fraction (persobred divided by 100), set only when an ICMS mode
            // 4 rule matches. A positive value multiplies the ICMS base after the deferred part is
            // computed. ST modes 0 and 1 also reset it to zero.
            Decimal AliqDefBredICMS = 0;
            // As with IPI, ticking ICMS while configured off forces mode 2 into the shared
            // configuration for later lines.
            if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked && Configuracoes.Calcula_ICMS == 0)
            {
                Configuracoes.Calcula_ICMS = 2;
            }

            // With the ICMS box unticked, rate, base, reduction and value all stay zero. The
            // CST-specific writes below then store those zeros, including vICMSOp and vICMSDif for
            // CST 51.
            if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked)
            {

                // Tipo_regime is stored one-based. ChecagemBase receives it zero-based, together
                // with the CST and the tax kind.
                int reg_tributario = Configuracoes.Tipo_regime - 1;

                // ChecagemBase is asked with kind "ICMS" here and with "IVA" in the ST step. A
                // false result sends control to the else branch, which zeroes reduction and rate,
                // so Perc_icms reaching the ST step is also zero unless an ST rule replaces it.
                if (ChecagemBase(reg_tributario.ToString(), dr["situacao_tributaria"].ToString(), "ICMS"))
                {

                    // Modes: 0 gives no rate, 1 takes base reduction and rate from the product, 2
                    // takes the reduction from the product and the rate from the customer, 4 takes
                    // them from the dtICMSporCFO rules. Mode 3 or anything else leaves both at
                    // zero.
                    if (Configuracoes.Calcula_ICMS == 0)
                    {
                        Perc_icms = 0;
                        // Mode 0 writes the permission rate back onto the form as the decimal's
                        // plain ToString text, not in the n2 format used when the configuration
                        // was loaded.
                        Ge_79_00.frmGe_79_00.masked_percentualICMS.Text = Configuracoes.Aliquota_icms_permissao.ToString();
                    }
                    else if (Configuracoes.Calcula_ICMS == 1)
                    {
                        // Mode 1 takes both the base reduction (r_b_icms) and the rate (icmsv)
                        // from the form's current product row.
                        ICMS_PER_BC = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);
                        Perc_icms = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                    }
                    else if (Configuracoes.Calcula_ICMS == 2)
                    {
                        ICMS_PER_BC = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);
                        // Mode 2 keeps the product's reduction but takes the rate from the icms
                        // column of the first customer row.
                        Perc_icms = Convert.ToDecimal(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                    }
                    else if (Configuracoes.Calcula_ICMS == 4)
                    {
                        // This table names its columns differently from the CST table: the CFOP is
                        // in cfo, the product pattern in cod_produto and the origin in origem.
                        // Reduction, rate, deferral and persobred all come from the last matching
                        // row.
                        for (int i = 0; i < Configuracoes.DsConfig.dtICMSporCFO.Rows.Count; i++)
                        {
                            bolestado = true;
                            bolpessoa = true;
                            bolregime = true;
                            bolncm = true;
                            bolproduto = true;
                            bolcontriICMS = true;
                            bolcfop = true;
                            bolnacional = true;

                            // Errors while reading contribuinteICMS are swallowed, leaving the row
                            // matching on that criterion.
                            try
                            {
                                if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["contribuinteICMS"].ToString()))
                                {
                                    string ConIcmsdt = Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);

                                    if (ConIcmsdt == "9")
                                        ConIcmsdt = "0";

                                    if (ConIcmsdt == Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString())
                                        bolcontriICMS = true;
                                    else
                                        bolcontriICMS = false;
                                }
                            }
                            catch { }

                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["estado"].ToString()))
                                bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["estado"].ToString());
                            else bolestado = true;

                            if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                            {
                                if (tipoEmpresa == "1")
                                    bolregime = Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                                else
                                    bolregime = Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                            }
                            else bolregime = true;

                            if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                                bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["pessoa"].ToString().Substring(0, 1);
                            else bolpessoa = true;

                            // Origin is compared as text: dr["nacional"] in lower case must equal
                            // "true" or "false". A boolean column gives those strings, but a
                            // stored "1" or "0" never matches a rule with origem "1" or "2".
                            if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["origem"].ToString().Substring(0, 1) != "0")
                            {
                                var origem = dr["nacional"].ToString().ToLower();
                                string origem_icms = Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["origem"].ToString().Substring(0, 1);
                                bolnacional = dr["nacional"].ToString().ToLower() == (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["origem"].ToString().Substring(0, 1) == "1" ? "true" : "false");
                            }
                            else bolnacional = true;

                            if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["cfo"].ToString()))
                            {
                                if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                                {
                                    if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["cfo"].ToString() != dr["CFO"].ToString().Trim())
                                        bolcfop = false;
                                    else bolcfop = true;
                                }
                                else if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                                {
                                    if (Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["cfo"].ToString() != Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())
                                        bolcfop = false;
                                    else bolcfop = true;
                                }
                            }
                            else bolcfop = true;

                            ncm = dr["ncm"].ToString();
                            string ncmCST = Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["ncm"].ToString();

                            if (ncmCST.Contains("["))
                                bolncm = ncm.StartsWith(ncmCST.Replace("[", ""));
                            else if (ncmCST.Contains("]"))
                                bolncm = ncm.EndsWith(ncmCST.Replace("]", ""));
                            else if (ncmCST.Contains("="))
                                bolncm = ncm.Equals(ncmCST.Replace("=", ""));
                            else if (ncmCST.Contains("#"))
                                bolncm = ncm.Contains(ncmCST.Replace("#", ""));
                            else if (ncmCST.Contains("!"))
                                bolncm = !ncm.Equals(ncmCST.Replace("!", ""));

                            String cod_produto = dr["codigo"].ToString();
                            String picms = Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["cod_produto"].ToString();

                            if (picms.Contains("["))
                                bolproduto = cod_produto.StartsWith(picms.Replace("[", ""));
                            else if (picms.Contains("]"))
                                bolproduto = cod_produto.EndsWith(picms.Replace("]", ""));
                            else if (picms.Contains("="))
                                bolproduto = cod_produto.Equals(picms.Replace("=", ""));
                            else if (picms.Contains("#"))
                                bolproduto = cod_produto.Contains(picms.Replace("#", ""));
                            else if (picms.Contains("!"))
                                bolproduto = !cod_produto.Equals(picms.Replace("!", ""));

                            if (bolestado && bolregime != false && bolpessoa != false && bolncm != false
                                && bolproduto != false && bolcontriICMS != false && bolcfop != false && bolnacional)
                            {

                                // A missing or unconvertible pDif gives zero deferral. The
                                // variable keeps the last matched row's value and is zero when
                                // nothing matches.
                                try
                                {
                                    ICMS_DIF = Convert.ToDecimal(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["pDif"]);
                                }
                                catch
                                {
                                    ICMS_DIF = 0;
                                }

                                // reducao, valor and persobred have no try around them, unlike
                                // pDif. A DBNull or non-numeric value in any of them throws once
                                // the row matches.
                                Decimal dtredu = Convert.ToDecimal(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["reducao"]);
                                Decimal dticms = Convert.ToDecimal(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["valor"]);
                                // -1 means "reduction from the product". For the rate, -1 takes
                                // the product rate, -2 the customer rate, and anything else is a
                                // literal percent.
                                if (dtredu == -1)
                                    ICMS_PER_BC = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);
                                else
                                    ICMS_PER_BC = Convert.ToDecimal(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["reducao"]);

                                if (dticms == -1)
                                    Perc_icms = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                                else if (dticms == -2)
                                    Perc_icms = Convert.ToDecimal(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                                else
                                    Perc_icms = Convert.ToDecimal(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["valor"]);

                                // persobred is kept as a fraction. Example: 60 becomes 0.6, so a
                                // base of 80.00 is cut to 48.00 before ICMS_VALOR is computed.
                                AliqDefBredICMS = Convert.ToDecimal(Configuracoes.DsConfig.dtICMSporCFO.Rows[i]["persobred"]) / 100;
                            }
                        }
                    }
                    // This overrides any rate found above for 11-digit documents. As with
                    // tipo_pessoa, only digits are counted, so punctuation does not change the
                    // result.
                    if (Configuracoes.DefinirICMSPessoaFisica)
                    {
                        if (utilitarios.RetornaNumeros(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString()).Length == 11)
                            Perc_icms = Convert.ToDecimal(Configuracoes.PercICMSPessoaFisica);
                    }
                }
                else
                {
                    ICMS_PER_BC = 0;
                    Perc_icms = 0;
                }
                // ICMS_PER_BC is a percentage of the line total that is taken off the base.
                // Example: total 100.00 with 20% gives Icms_per_reducao 20.00, so the base starts
                // at 80.00 before IPI, expenses and discount are added or removed.
                Icms_per_reducao = Math.Round((total * (ICMS_PER_BC / 100)), 2, MidpointRounding.AwayFromZero);

                // A zero rate leaves base, deferral and value at zero, although the reduction
                // amount is still computed.
                if (Perc_icms > 0)
                {
                    // Example: total 100.00, IPI 5.00 included, expenses 10.00 added, discount
                    // 5.00 subtracted and a reduction amount of 20.00 give a base of 90.00. The
                    // reduction is taken from the total alone, not from the base with expenses.
                    ICMS_B_C = Math.Round(((total + Total_IPI +
                              (Configuracoes.SomaDespICMS ? desp_acessorias : 0) -
                              (Configuracoes.SubDescICMS ? Convert.ToDecimal(dr["desconto"]) : 0)) - Icms_per_reducao), 2, MidpointRounding.AwayFromZero);

                    // The deferred part is taken from the base before the persobred factor below
                    // is applied, while ICMS_VALOR uses the factor-applied base. Example: base
                    // 80.00, 18% and pDif 33.33 give ICMS_V_C = round(80 × 0.18 × 0.3333) = 4.80.
                    // With no persobred, ICMS_VALOR = 14.40 − 4.80 = 9.60.
                    ICMS_V_C = Math.Round(((ICMS_B_C * (Perc_icms / 100)) * (ICMS_DIF / 100)), 2, MidpointRounding.AwayFromZero);
                    if (AliqDefBredICMS > 0)
                        ICMS_B_C = ICMS_B_C * AliqDefBredICMS;
                    ICMS_VALOR = Math.Round(((ICMS_B_C * (Perc_icms / 100)) - ICMS_V_C), 2, MidpointRounding.AwayFromZero);
                }
            }
            var cst = dr["situacao_tributaria"].ToString();
            // CST ending in 51 also records operation ICMS, deferral rate and deferred value for
            // the XML. vICMSOp uses the base after any persobred factor.
            if (dr["situacao_tributaria"].ToString().EndsWith("51"))
            {
                dr["vICMSOp"] = Math.Round((ICMS_B_C * (Perc_icms / 100)), 2, MidpointRounding.AwayFromZero);
                dr["pDif"] = ICMS_DIF;
                dr["vICMSDif"] = ICMS_V_C;
                dr["v_icms"] = ICMS_VALOR;
            }
            // CST ending in 60 stores the rate and value but zeroes reduction and base, and adds
            // nothing to the header base and value totals.
            if (dr["situacao_tributaria"].ToString().EndsWith("60"))
            {

                dr["r_b_icms_per"] = 0;
                dr["r_b_icms_valor"] = 0;
                dr["icms_percentual"] = Perc_icms;
                dr["v_icms"] = ICMS_VALOR;

                // Adding zero and rounding only re-rounds the running total to two decimals.
                B_Icms_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(B_Icms_cabeca) + Convert.ToDecimal(0), 2, MidpointRounding.AwayFromZero));
                V_Icms_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(V_Icms_cabeca) + Convert.ToDecimal(0), 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                // Every CST not ending in 60, including 51, stores reduction percent, base, rate
                // and value, and adds base and value to the header totals.
                dr["r_b_icms_per"] = ICMS_PER_BC;
                dr["r_b_icms_valor"] = ICMS_B_C;
                dr["icms_percentual"] = Perc_icms;
                dr["v_icms"] = ICMS_VALOR;

                // Rounding is applied to the running sum, not to the item. ICMS_B_C can carry more
                // than two decimals after the persobred factor. Example: a header base of 100.00
                // plus 83.33 × 0.6 = 49.998 gives 149.998, stored as 150.00.
                B_Icms_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(B_Icms_cabeca) + Convert.ToDecimal(ICMS_B_C), 2, MidpointRounding.AwayFromZero));
                V_Icms_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(V_Icms_cabeca) + Convert.ToDecimal(ICMS_VALOR), 2, MidpointRounding.AwayFromZero));
            }

            #endregion
            #region Rodar ICMS ST
            Decimal ICMS_ST_BC = 0, ICMS_ST_VALOR = 0, Aliquota_icms_substituto = 0, Reducao_icms = 0,
                MVA_ST_ORIGINAL = 0, Aliquota_icms_interna_substituto = 0, MVA_ST_AJUSTADO = 0, ICMS_ST_OP_BC = 0,
                Reducao_icms_uf = 0, BC_ICMS_ST = 0,
                Aliquota_substituicao = 0, Reducao_sob_base = 0;

            Boolean TemValoripi = true;
            // Calculation mode 0 skips the whole block, so the mode 0 branch inside never runs.
            // The values then stay zero.
            if (Configuracoes.Calcula_substituicao != 0)
            {
                // The same zero-based regime goes to ChecagemBase, this time with kind "IVA". A
                // false result skips all ST inputs, so MVA_ST_AJUSTADO stays 0 and the ST values
                // below come out zero.
                int reg_tributario = Configuracoes.Tipo_regime - 1;
                // primeiro situacao do ICMS ST
                if (ChecagemBase(reg_tributario.ToString(), dr["situacao_tributaria"].ToString(), "IVA"))
                {
                    // An empty dtCFOPSubst allows every CFOP. Otherwise the CFOP must be listed,
                    // or all ST inputs are cleared.
                    if (Configuracoes.DsConfig.dtCFOPSubst.Rows.Count > 0)
                    {
                        DataRow[] s = Configuracoes.DsConfig.dtCFOPSubst.Select("cfop = '" + dr["cfo"] + "'");
                        if (s.Length == 0)
                            TemValoripi = false;
                    }
                    if (TemValoripi)
                    {
                        if (Configuracoes.Calcula_substituicao == 0)
                        {
                            ICMS_ST_OP_BC = 0;
                            Reducao_icms = 0;
                            Aliquota_icms_interna_substituto = 0;
                            Aliquota_substituicao = 0;
                            MVA_ST_AJUSTADO = 0;
                            ICMS_ST_BC = 0;
                            Reducao_icms_uf = 0;
                            AliqDefBredICMS = 0;
                        }
                        else if (Configuracoes.Calcula_substituicao == 1)
                        {
                            // Mode 1 takes both ST rates from Perc_icms and the margin from the
                            // product's iva column, with no reductions. Example: Perc_icms 18, iva
                            // 40 and an operation value of 100.00 give a base of 140.00 and 25.20
                            // gross. With own ICMS of 18.00, that leaves 7.20.
                            AliqDefBredICMS = 0;
                            Reducao_icms = 0;
                            Aliquota_icms_interna_substituto = Convert.ToDecimal(Perc_icms);
                            Aliquota_substituicao = Convert.ToDecimal(Perc_icms);
                            MVA_ST_AJUSTADO = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                        }
                        else if (Configuracoes.Calcula_substituicao == 2)
                        {
                            Aliquota_icms_interna_substituto = Perc_icms;
                            // Substitution rules add a client criterion to the usual state,
                            // regime, person, NCM, product, CFOP and contributor tests. The last
                            // matching row supplies reductions, rates and MVA, and also replaces
                            // Perc_icms for the own-operation calculation.
                            for (int i = 0; i < Configuracoes.DsConfig.dtSubstituicao.Rows.Count; i++)
                            {
                                bolestado = true;
                                bolpessoa = true;
                                bolregime = true;
                                bolncm = true;
                                bolproduto = true;
                                // bolCliente is declared inside the loop, so each rule row starts
                                // with a fresh true value.
                                Boolean bolCliente = true;
                                bolcfop = true;
                                bolcontriICMS = true;

                                try
                                {
                                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["contribuinteICMS"].ToString()))
                                    {
                                        string ConIcmsdt = Configuracoes.DsConfig.dtSubstituicao.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);

                                        if (ConIcmsdt == "9")
                                            ConIcmsdt = "0";

                                        if (ConIcmsdt == Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString())
                                            bolcontriICMS = true;
                                        else
                                            bolcontriICMS = false;
                                    }
                                }
                                catch { }

                                if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["estado"].ToString()))
                                    bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtSubstituicao.Rows[i]["estado"].ToString());
                                else bolestado = true;

                                if (Configuracoes.DsConfig.dtSubstituicao.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                                {
                                    if (tipoEmpresa == "1")
                                        bolregime = Configuracoes.DsConfig.dtSubstituicao.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                                    else
                                        bolregime = Configuracoes.DsConfig.dtSubstituicao.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                                }
                                else bolregime = true;

                                if (Configuracoes.DsConfig.dtSubstituicao.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                                    bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtSubstituicao.Rows[i]["pessoa"].ToString().Substring(0, 1);
                                else bolpessoa = true;

                                // The cliente column holds an id followed by "-" and more text.
                                // Only the part before the first "-" is compared with empty-id.
                                if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["cliente"].ToString()))
                                {
                                    // Example: a cliente value of "57-Loja" matches only a
                                    // customer whose empresa_id text is exactly "57". A value with
                                    // no "-" is compared whole.
                                    string[] cli = Configuracoes.DsConfig.dtSubstituicao.Rows[i]["cliente"].ToString().Split('-');
                                    bolCliente = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["empresa_id"].ToString() == cli[0]);
                                }
                                else bolCliente = true;

                                ncm = dr["ncm"].ToString();
                                var ncm_cst = Configuracoes.DsConfig.dtSubstituicao.Rows[i]["ncm"].ToString();
                                if (ncm_cst.Contains("["))
                                    bolncm = ncm.StartsWith(ncm_cst.Replace("[", ""));
                                else if (ncm_cst.Contains("]"))
                                    bolncm = ncm.EndsWith(ncm_cst.Replace("]", ""));
                                else if (ncm_cst.Contains("="))
                                    bolncm = ncm.Equals(ncm_cst.Replace("=", ""));
                                else if (ncm_cst.Contains("#"))
                                    bolncm = ncm.Contains(ncm_cst.Replace("#", ""));
                                else if (ncm_cst.Contains("!"))
                                    bolncm = !ncm.Equals(ncm_cst.Replace("!", ""));

                                String cod_produto = dr["codigo"].ToString();
                                String cstico = Configuracoes.DsConfig.dtSubstituicao.Rows[i]["produto"].ToString();
                                if (cstico.Contains("["))
                                    bolproduto = cod_produto.StartsWith(cstico.Replace("[", ""));
                                else if (cstico.Contains("]"))
                                    bolproduto = cod_produto.EndsWith(cstico.Replace("]", ""));
                                else if (cstico.Contains("="))
                                    bolproduto = cod_produto.Equals(cstico.Replace("=", ""));
                                else if (cstico.Contains("#"))
                                    bolproduto = cod_produto.Contains(cstico.Replace("#", ""));
                                else if (cstico.Contains("!"))
                                    bolproduto = !cod_produto.Equals(cstico.Replace("!", ""));

                                if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["cfop"].ToString()))
                                {
                                    if (Configuracoes.DsConfig.dtSubstituicao.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                                    {
                                        if (Configuracoes.DsConfig.dtSubstituicao.Rows[i]["cfop"].ToString() != dr["CFO"].ToString().Trim())
                                            bolcfop = false;
                                        else bolcfop = true;
                                    }
                                    else if (Configuracoes.DsConfig.dtSubstituicao.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                                    {
                                        if (Configuracoes.DsConfig.dtSubstituicao.Rows[i]["cfop"].ToString() != Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())
                                            bolcfop = false;
                                        else bolcfop = true;
                                    }
                                }
                                else bolcfop = true;


                                if (bolestado && bolregime != false && bolpessoa != false
                                        && bolncm != false && bolproduto != false
                                        && bolCliente && bolcfop && bolcontriICMS)
                                {

                                    // The matching rule drives the form's aggregation checkbox, so
                                    // it reflects the last matched row.
                                    Ge_79_00.frmGe_79_00.checkBox_tipo_agregacao.Checked = (Convert.ToBoolean(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["tipo_agregado"].ToString()));
                                    // Three reductions come from the rule. reducao takes a share
                                    // off the ST base. red_base_icms_venda takes a share off the
                                    // own-operation base. red_sob_base keeps a share of that base,
                                    // and is used only when red_base_icms_venda is not positive.
                                    // Every one of these columns must convert to decimal.
                                    Reducao_icms = Convert.ToDecimal(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["reducao"]);
                                    Reducao_icms_uf = Convert.ToDecimal(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["red_base_icms_venda"]);
                                    Reducao_sob_base = Convert.ToDecimal(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["red_sob_base"]);
                                    
                                    Aliquota_icms_substituto = Convert.ToDecimal(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["icms_venda"]);
                                    Aliquota_substituicao = Convert.ToDecimal(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["perc_subst"]);
                                    MVA_ST_AJUSTADO = Convert.ToDecimal(Configuracoes.DsConfig.dtSubstituicao.Rows[i]["MVA"]);

                                    // A value of -1 means "take the base reduction from the
                                    // product record" rather than from the rule.
                                    if (Reducao_icms_uf == -1)
                                        Reducao_icms_uf = Convert.ToDecimal(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);
                             

                                    // -1 and -2 are sentinels for the product's own ICMS rate and
                                    // the interstate rate. Any other value is used as a literal
                                    // percent.
                                    if (Aliquota_icms_substituto == -1)//ICMS da tabela
                                        Aliquota_icms_substituto = Convert.ToDecimal(dr["icms_produto"]);
                                    else if (Aliquota_icms_substituto == -2)//ICMS Interestadual
                                        Aliquota_icms_substituto = Convert.ToDecimal(dr["aliquota_interestadual"]);
                                    // The matched rule overwrites Perc_icms here. The ST section
                                    // below then uses this rate for its own-operation ICMS, but
                                    // the normal ICMS fields were already written above with the
                                    // earlier rate.
                                    Perc_icms = Aliquota_icms_substituto;

                                    // MVA_ST_ORIGINAL still holds its initial zero at this point.
                                    // A matched rule with an MVA of zero or below therefore ends
                                    // with MVA_ST_AJUSTADO 0, and no ST is computed unless the MT
                                    // CNAE lookup supplies a margin.
                                    if (MVA_ST_AJUSTADO > 0)
                                    { }
                                    else
                                        MVA_ST_AJUSTADO = MVA_ST_ORIGINAL;
                                }
                            }
                        }
                        // For MT customers the CNAE lookup replaces any MVA chosen by the rules,
                        // unless manual calculation is ticked. This needs at least one row in
                        // IEcliente, or Rows[0] throws.
                        if (Configuracoes.UtilizarCNAE_MT && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "MT" && !Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                        {
                            // Retorna_Cnae receives only the digits of the customer's CNAE, and
                            // its result must convert to decimal. It replaces any MVA from the
                            // rules or the product.
                            nota.classes.busca_aliquota_cnae busca_aliquota_Cnae = new busca_aliquota_cnae();
                            MVA_ST_AJUSTADO = Convert.ToDecimal(busca_aliquota_Cnae.Retorna_Cnae(utilitarios.RetornaNumeros(Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["cnae_fiscal"].ToString())));
                        }


                    }
                    else
                    {
                        ICMS_ST_OP_BC = 0;
                        Reducao_icms = 0;
                        Aliquota_icms_interna_substituto = 0;
                        Aliquota_substituicao = 0;
                        MVA_ST_AJUSTADO = 0;
                        ICMS_ST_BC = 0;
                        Reducao_icms_uf = 0;
                    }
                }
            }

            // Substitution is only computed when a margin was found. A rule with MVA 0 and no CNAE
            // margin leaves every ST figure at zero, even if an ST rate was matched.
            if (MVA_ST_AJUSTADO > 0)
            {

                Decimal optotal = 0;
                // Calcular a base e o valor do ICMS
                if (Configuracoes.Calcula_ICMS == 0)
                {
                    // Calcula_ICMS can only be 0 here when the ICMS box is unticked, because
                    // ticking it switches the mode to 2. Perc_icms is then zero unless a
                    // substitution rule replaced it. Example: icms_venda 12, total 100.00 and
                    // red_base_icms_venda 10 give 90.00, and 10.80 of own ICMS.
                    Decimal icm = total + (Configuracoes.AdicionarBaseICMSIPI ? Total_IPI : 0)
                        + (Configuracoes.SomaDespICMS ? desp_acessorias : 0) -
                        (Configuracoes.SubDescICMS ? Convert.ToDecimal(dr["desconto"]) : 0);
                    // Reductions are exclusive. A positive UF reduction takes a percent off, and
                    // otherwise red_sob_base keeps that percent of the base. The final else
                    // subtracts a zero or negative UF reduction.
                    if (Reducao_icms_uf > 0)
                    {
                        icm = icm - (icm * (Reducao_icms_uf / 100));
                    }
                    else if (Reducao_sob_base > 0)
                    {
                        icm = icm * (Reducao_sob_base / 100);

                    }
                    else
                        icm = icm - (icm * (Convert.ToDecimal(Reducao_icms_uf) / 100));

                    // This uses banker's rounding (the Math.Round default), unlike the
                    // AwayFromZero rounding used for the other tax values.
                    ICMS_ST_OP_BC = Math.Round(icm * (Perc_icms / 100), 2);
                }
                else
                {
                    // icms normal
                    int reg_tributario = Configuracoes.Tipo_regime - 1;

                    // When the CST takes the normal ICMS base, the own-operation value is the ICMS
                    // already computed above. Otherwise it is rebuilt here from the line total
                    // using Perc_icms, which may have been replaced by the ST rule.
                    if (ChecagemBase(reg_tributario.ToString(), dr["situacao_tributaria"].ToString(), "ICMS"))
                    {
                        ICMS_ST_OP_BC = ICMS_VALOR;
                    }
                    else
                    {
                        // This rebuilds the own-operation ICMS the same way as the mode 0 branch.
                        // Example: total 200.00 with no IPI or expenses, red_base_icms_venda 0 and
                        // red_sob_base 60 keep 120.00, and at 12% that is 14.40.
                        Decimal icm = total + (Configuracoes.AdicionarBaseICMSIPI ? Total_IPI : 0)
                            + (Configuracoes.SomaDespICMS ? desp_acessorias : 0) -
                            (Configuracoes.SubDescICMS ? Convert.ToDecimal(dr["desconto"]) : 0);
                        if (Reducao_icms_uf > 0)
                        {
                            icm = icm - (icm * (Reducao_icms_uf / 100));
                        }
                        else if (Reducao_sob_base > 0)
                        {
                            icm = icm * (Reducao_sob_base / 100);

                        }
                        else
                            icm = icm - (icm * (Convert.ToDecimal(Reducao_icms_uf) / 100));

                        
                        ICMS_ST_OP_BC = Math.Round(icm * (Perc_icms / 100), 2);
                    }
                }

                // The ST operation value always adds V_IPI, whatever AdicionarBaseICMSIPI says,
                // and has its own expense and discount switches.
                Decimal vip = total + V_IPI +
                    (Configuracoes.SomaDespSubst ? desp_acessorias : 0) -
                    (Configuracoes.SubDescSubst ? Convert.ToDecimal(dr["desconto"]) : 0);

                // ST base is the operation value plus the MVA margin. A share of Reducao_icms
                // percent is then taken off. Example: vip 100.00 with MVA 40 gives 140.00, and a
                // 10% reduction removes 14.00, leaving 126.00. At 18% that is 22.68, minus own
                // ICMS 12.00, so ICMS_ST_VALOR is 10.68.
                ICMS_ST_BC = Math.Round(vip + (vip * (MVA_ST_AJUSTADO / 100)), 2, MidpointRounding.AwayFromZero);
                // BC_ICMS_ST holds the amount removed by the reducao percent, not a base. After
                // the subtraction, ICMS_ST_BC is the reduced base that is stored and taxed.
                BC_ICMS_ST = Math.Round(ICMS_ST_BC * (Reducao_icms / 100), 2, MidpointRounding.AwayFromZero);
                ICMS_ST_BC = ICMS_ST_BC - BC_ICMS_ST;

                // The own-operation ICMS is subtracted from the gross ST tax. If ICMS_ST_OP_BC
                // exceeds the gross amount, the result is negative and is stored and totalled as
                // such.
                ICMS_ST_VALOR = Math.Round(((ICMS_ST_BC * (Aliquota_substituicao / 100)) - ICMS_ST_OP_BC), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // This clears the values whenever no margin was found, including when the ST step
                // was skipped by mode 0, ChecagemBase or the CFOP list. The ST columns of dr then
                // always receive zeros.
                ICMS_ST_OP_BC = 0;
                ICMS_ST_BC = 0;
                ICMS_ST_VALOR = 0;
                ICMS_ST_BC = 0;
                ICMS_ST_VALOR = 0;
            }
            // As for ICMS, CST ending in 60 keeps its ST values on the line but adds nothing to
            // the header ST totals.
            if (dr["situacao_tributaria"].ToString().EndsWith("60"))
            {

                B_Icms_s_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(B_Icms_s_cabeca) + Convert.ToDecimal(0), 2, MidpointRounding.AwayFromZero));
                V_Icms_s_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(V_Icms_s_cabeca) + Convert.ToDecimal(0), 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                B_Icms_s_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(B_Icms_s_cabeca) + Convert.ToDecimal(ICMS_ST_BC), 2, MidpointRounding.AwayFromZero));
                V_Icms_s_cabeca = Convert.ToDouble(Math.Round(Convert.ToDecimal(V_Icms_s_cabeca) + Convert.ToDecimal(ICMS_ST_VALOR), 2, MidpointRounding.AwayFromZero));
            }

            // The MVA margin is stored in r_b_icms_s_per, and the rate stored is
            // Aliquota_substituicao. Aliquota_icms_substituto, which replaced Perc_icms, is not
            // written to any ST column.
            dr["r_b_icms_s_per"] = MVA_ST_AJUSTADO;
            dr["r_b_icms_s_valor"] = ICMS_ST_BC;
            dr["valor_icms_st"] = ICMS_ST_VALOR;
            dr["perc_icms_st"] = Aliquota_substituicao;

            #endregion
            }
            #region Rodar o Pis efetivo

            // PIS and COFINS settings are copied to class fields for use elsewhere. The form
            // checkboxes then override the configured calculate flags.
            soma_despesas_bases_PIS = Configuracoes.SomaDespPIS;
            soma_despesas_bases_COFINS = Configuracoes.SomaDespCOFINS;
            subDescontoPIS = Configuracoes.SubDescPIS;
            subDescontoCofins = Configuracoes.SubDescCOFINS;
            subICMSBasePIS = Configuracoes.subICMSBasePIS;
            subICMSBaseCOFINS = Configuracoes.subICMSBaseCOFINS;
            calcula_vpis = Configuracoes.CalculaPIS == 1;
            calcula_vcofins = Configuracoes.CalculaCOFINS == 1;

            if (!Ge_79_00.frmGe_79_00.ckCalculaPis.Checked)
                calcula_vpis = false;
            else
                calcula_vpis = true;

            if (!Ge_79_00.frmGe_79_00.ckCalculaCofins.Checked)
                calcula_vcofins = false;
            else calcula_vcofins = true;

            // Simples Nacional credit is handled only when there is no permission. It applies to
            // CSOSN 101, 201 and 900. The CFOP must be in dtCFOPPerm, and otherwise the credit is
            // zero.
            if (Configuracoes.Possui_permissao == 0)
            {
                List<string> lista_csosn = new List<string>();
                lista_csosn.AddRange(new string[] { "101", "201", "900" });
                // situacao_tributaria must equal one of the three codes exactly. A stored code
                // with an origin prefix, as the CST-style branch produces, is not in the list.
                if (lista_csosn.Contains(dr["situacao_tributaria"].ToString()))
                {
                    // Only the first CFOP row found is used. If dtCFOPPerm has no row for the
                    // item's CFOP, the credit columns are set to zero.
                    DataRow[] cpa = Configuracoes.DsConfig.dtCFOPPerm.Select("CFOP = '" + dr["cfo"].ToString() + "'");
                    if (cpa.Length != 0)
                    {
                        // The CFOP row's percent wins when positive. Otherwise the form's ICMS
                        // permission percent is used. Example: 2.5% of 400.00 gives 10.00.
                        if (Convert.ToDouble(cpa[0]["percentual"]) > 0)
                        {
                            dr["pCredSN"] = cpa[0]["percentual"];
                            dr["vCredICMSSN"] = Convert.ToDecimal(dr["total"]) *
                                (Convert.ToDecimal(cpa[0]["percentual"]) / 100);
                        }
                        else
                        {
                            // pCredSN receives the form's text as is, and the value parses that
                            // same text with Convert.ToDecimal in the current culture. Non-numeric
                            // text throws. Example: "3,00" on a total of 500.00 gives 15.00 under
                            // a comma-decimal culture.
                            dr["pCredSN"] = Ge_79_00.frmGe_79_00.masked_percentualICMS.Text;
                            dr["vCredICMSSN"] = Convert.ToDecimal(dr["total"]) *
                                (Convert.ToDecimal(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100);
                        }
                    }
                    else
                    {
                        dr["pCredSN"] = 0;
                        dr["vCredICMSSN"] = 0;
                    }
                }
            }

            #endregion
            #region Calculo IBS CBS
            // The product's class code selects the IBS/CBS classification. With no match the
            // reduction percents stay 0 and the base stays the line total.
            DataRow[] dtrow_class = Ge_79_00.frmGe_79_00.dtDadosIBSCBS.Select("codigo = '" + ((System.Data.DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cod_class_ibs_cbs"].ToString() + "'");
            // From here on, IBS, CBS and IS arithmetic uses double, while ICMS and IPI use
            // decimal. Math.Round with two places uses banker's rounding, so 0.125 becomes 0.12.
            double total_despesa = 0;
            double perc_ibs_uf_classtrib = 0;
            double perc_ibs_municipal_classtrib = 0;
            double perc_red_fed = 0;
            double perc_red_municipal = 0;

            total_despesa = Convert.ToDouble(dr["total"]);

            if (dtrow_class.Length > 0)
            {
                // pred_ibs feeds both the state and the municipal reductions, and pred_cbs the CBS
                // one. Without a class row all three stay 0. In mode 2, rules may replace them
                // with their own values.
                perc_ibs_uf_classtrib = Convert.ToDouble(dtrow_class[0]["pred_ibs"]);
                perc_ibs_municipal_classtrib = Convert.ToDouble(dtrow_class[0]["pred_ibs"]);
                perc_red_fed = Convert.ToDouble(dtrow_class[0]["pred_cbs"]);

                // When the class says the base reducer applies, the product's percent comes off
                // the base. Example: 1,000.00 with 20% gives 800.00. The same reduced base feeds
                // IBS and vDifCBS.
                if (dtrow_class[0]["ind_redutorbc"].ToString() == "S")
                {
                    perc_red_municipal = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_red_base_ibs_cbs"].ToString());
                    total_despesa = Math.Round(total_despesa - (total_despesa * (perc_red_municipal / 100)), 2);
                }
            }

            // bc_ibs_cbs is set before the mode switch. IBS mode 0 clears it, mode 2 replaces it
            // with the unreduced total, and a single-phase class in IBS mode 1 or CBS mode 1
            // clears it again.
            dr["bc_ibs_cbs"] = total_despesa;

            // Mode 0 clears every IBS field including the shared base. Mode 1 uses product rates,
            // and mode 2 uses dtIBS rules.
            if (Configuracoes.CalculaIBS == 0)
            {
                // Mode 0 leaves the CBS and IS fields to their own switches below, so CBS can
                // still be computed from total_despesa while the stored shared base is 0.
                dr["bc_ibs_cbs"] = 0;
                dr["perc_ibs_uf"] = 0;
                dr["valor_ibs_uf"] = 0;
                dr["perc_ibs_municipio"] = 0;
                dr["valor_ibs_municipio"] = 0;
                dr["pRedAliqEstadual"] = 0;
                dr["pAliqEfetEstadual"] = 0;
                dr["pRedAliqMunicipal"] = 0;
                dr["pAliqEfetMunicipal"] = 0;
                dr["perc_ibs_uf"] = 0;
                dr["perc_ibs_municipio"] = 0;
                dr["valor_ibs_uf"] = 0;
                dr["valor_ibs_municipio"] = 0;

            }
            else if (Configuracoes.CalculaIBS == 1)
            {
                // Mode 1 takes both IBS rates from the form's current product. The government
                // reducer comes from a MaskedTextBox on the form, whose text must be numeric on
                // every call in this mode.
                double ibs_uf = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_ibs_uf"]);
                double perc_ibs_uf_ef = 0;
                // The government purchase reducer is typed as a percent and turned into a fraction
                // here. Non-numeric text throws.
                double desconto_producao = Convert.ToDouble(((MaskedTextBox)Ge_79_00.frmGe_79_00.txtpRedutorCompraGov).Text) / 100;

                if (perc_ibs_uf_classtrib <= 0)
                {
                    perc_ibs_uf_ef = ibs_uf;
                }
                else
                {
                    // The class reduction applies first, then the government reducer to what is
                    // left. Example: 0.10% with 60% reduction gives 0.04, and a 50% reducer then
                    // gives 0.02. The reducer is skipped when there is no class reduction.
                    perc_ibs_uf_ef = ibs_uf - (ibs_uf * (perc_ibs_uf_classtrib / 100));
                    if (desconto_producao > 0)
                    {
                        perc_ibs_uf_ef -= (perc_ibs_uf_ef * desconto_producao);
                    }
                    ibs_uf = perc_ibs_uf_ef;
                }

                double ibs_municipal = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_ibs_municipal"]);
                double perc_ibs_municipal_ef = 0;
                // The municipal rate follows the same steps with the same pred_ibs. Example: 0.05%
                // with no class reduction stays 0.05, and the government reducer is not applied.
                if (perc_ibs_municipal_classtrib <= 0)
                {
                    perc_ibs_municipal_ef = ibs_municipal;
                }
                else
                {
                    perc_ibs_municipal_ef = ibs_municipal - (ibs_municipal * (perc_ibs_municipal_classtrib / 100));
                    if (desconto_producao > 0)
                    {
                        perc_ibs_municipal_ef -= (perc_ibs_municipal_ef * desconto_producao);
                    }
                    ibs_municipal = perc_ibs_municipal_ef;
                }

                double valor_ibs_uf = 0;
                double valor_ibs_municipal = 0;
                double vDevTribIBSUF = 0;
                double vDevTribIBSMunic = 0;

                // Amounts already returned for this item, found by code and item number, are
                // subtracted from the IBS values.
                if (Ge_79_00.frmGe_79_00.dtICMSUFDest.Rows.Count > 0)
                {
                    // The filter joins the item code in quotes and the item number unquoted, so
                    // dr["item"] must be numeric. Only the first matching row's returned amounts
                    // are used.
                    DataRow[] rows = Ge_79_00.frmGe_79_00.dtICMSUFDest.Select("codigo = '" + dr["codigo"] + "' and item = " + dr["item"]);
                    if (rows.Length != 0)
                    {
                        vDevTribIBSUF = Convert.ToDouble(rows[0]["vDevTribIBSUF"]);
                        vDevTribIBSMunic = Convert.ToDouble(rows[0]["vDevTribIBSMunic"]);
                    }
                }

                // Example: a base of 800.00 at 0.02% gives 0.16. With 0.05 already returned, the
                // stored value is 0.11. A returned amount larger than the tax leaves a negative
                // value.
                valor_ibs_uf = total_despesa * (ibs_uf / 100);
                valor_ibs_uf -= vDevTribIBSUF;

                valor_ibs_municipal = total_despesa * (ibs_municipal / 100);
                valor_ibs_municipal -= vDevTribIBSMunic;

                // In mode 1 the pRed columns get the class reduction and the pAliqEfet columns get
                // the effective rate. With no class reduction, the effective rate equals the
                // product rate.
                dr["pRedAliqEstadual"] = perc_ibs_uf_classtrib;
                dr["pAliqEfetEstadual"] = perc_ibs_uf_ef;
                dr["pRedAliqMunicipal"] = perc_ibs_municipal_classtrib;
                dr["pAliqEfetMunicipal"] = perc_ibs_municipal_ef;
                // The stored rates are the product's unreduced rates. The effective rates go to
                // the pAliqEfet columns.
                dr["perc_ibs_uf"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_ibs_uf"].ToString();
                dr["perc_ibs_municipio"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_ibs_municipal"].ToString();
                dr["valor_ibs_uf"] = Math.Round(valor_ibs_uf, 2);
                dr["valor_ibs_municipio"] = Math.Round(valor_ibs_municipal, 2);
                if (dtrow_class.Length > 0)
                {
                    // Any single-phase (monofásico) flag on the class zeroes IBS and the shared
                    // base after they were computed.
                    if (Convert.ToInt32(dtrow_class[0]["ind_mono"]) == 1 ||
                        Convert.ToInt32(dtrow_class[0]["ind_mono_ret"]) == 1 ||
                        Convert.ToInt32(dtrow_class[0]["ind_mono_reten"]) == 1)
                    {
                        dr["pRedAliqEstadual"] = 0;
                        dr["pAliqEfetEstadual"] = 0;
                        dr["pRedAliqMunicipal"] = 0;
                        dr["pAliqEfetMunicipal"] = 0;
                        dr["perc_ibs_uf"] = 0;
                        dr["perc_ibs_municipio"] = 0;
                        dr["valor_ibs_uf"] = 0;
                        dr["valor_ibs_municipio"] = 0;
                        dr["bc_ibs_cbs"] = 0;
                    }
                }
            }
            else if (Configuracoes.CalculaIBS == 2)
            {
                // Mode 2 starts from the unreduced total for the stored base, while the values
                // below still use the reduced total_despesa.
                dr["bc_ibs_cbs"] = Convert.ToDecimal(dr["total"]);

                // IBS rules add a classTrib criterion. A non-empty classTrib must equal dr's
                // classTrib exactly, and the result is tracked in dtrow. The other criteria and
                // their column names follow the ICMS mode 4 table.
                for (int i = 0; i < Configuracoes.DsConfig.dtIBS.Rows.Count; i++)
                {
                    bolestado = true;
                    bolpessoa = true;
                    bolregime = true;
                    bolncm = true;
                    bolproduto = true;
                    bolcontriICMS = true;
                    bolcfop = true;
                    bolnacional = true;
                    dtrow = true;

                    try
                    {
                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIBS.Rows[i]["contribuinteICMS"].ToString()))
                        {
                            string ConIcmsdt = Configuracoes.DsConfig.dtIBS.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);

                            if (ConIcmsdt == "9")
                                ConIcmsdt = "0";

                            if (ConIcmsdt == Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString())
                                bolcontriICMS = true;
                            else
                                bolcontriICMS = false;
                        }
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIBS.Rows[i]["estado"].ToString()))
                        bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtIBS.Rows[i]["estado"].ToString());
                    else bolestado = true;

                    if (Configuracoes.DsConfig.dtIBS.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                    {
                        if (tipoEmpresa == "1")
                            bolregime = Configuracoes.DsConfig.dtIBS.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                        else
                            bolregime = Configuracoes.DsConfig.dtIBS.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                    }
                    else bolregime = true;

                    if (Configuracoes.DsConfig.dtIBS.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                        bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtIBS.Rows[i]["pessoa"].ToString().Substring(0, 1);
                    else bolpessoa = true;

                    if (Configuracoes.DsConfig.dtIBS.Rows[i]["origem"].ToString().Substring(0, 1) != "0")
                    {
                        bolnacional = dr["nacional"].ToString().ToLower() == (Configuracoes.DsConfig.dtIBS.Rows[i]["origem"].ToString().Substring(0, 1) == "1" ? "true" : "false");
                    }
                    else bolnacional = true;

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIBS.Rows[i]["cfo"].ToString()))
                    {
                        if (Configuracoes.DsConfig.dtIBS.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                        {
                            if (Configuracoes.DsConfig.dtIBS.Rows[i]["cfo"].ToString() != dr["CFO"].ToString().Trim())
                                bolcfop = false;
                            else bolcfop = true;
                        }
                        else if (Configuracoes.DsConfig.dtIBS.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                        {
                            if (Configuracoes.DsConfig.dtIBS.Rows[i]["cfo"].ToString() != Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())
                                bolcfop = false;
                            else bolcfop = true;
                        }
                    }
                    else bolcfop = true;

                    ncm = dr["ncm"].ToString();
                    string ncmCST = Configuracoes.DsConfig.dtIBS.Rows[i]["ncm"].ToString();

                    if (ncmCST.Contains("["))
                        bolncm = ncm.StartsWith(ncmCST.Replace("[", ""));
                    else if (ncmCST.Contains("]"))
                        bolncm = ncm.EndsWith(ncmCST.Replace("]", ""));
                    else if (ncmCST.Contains("="))
                        bolncm = ncm.Equals(ncmCST.Replace("=", ""));
                    else if (ncmCST.Contains("#"))
                        bolncm = ncm.Contains(ncmCST.Replace("#", ""));
                    else if (ncmCST.Contains("!"))
                        bolncm = !ncm.Equals(ncmCST.Replace("!", ""));

                    String cod_produto = dr["codigo"].ToString();
                    String picms = Configuracoes.DsConfig.dtIBS.Rows[i]["cod_produto"].ToString();

                    if (picms.Contains("["))
                        bolproduto = cod_produto.StartsWith(picms.Replace("[", ""));
                    else if (picms.Contains("]"))
                        bolproduto = cod_produto.EndsWith(picms.Replace("]", ""));
                    else if (picms.Contains("="))
                        bolproduto = cod_produto.Equals(picms.Replace("=", ""));
                    else if (picms.Contains("#"))
                        bolproduto = cod_produto.Contains(picms.Replace("#", ""));
                    else if (picms.Contains("!"))
                        bolproduto = !cod_produto.Equals(picms.Replace("!", ""));

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIBS.Rows[i]["classTrib"].ToString()))
                    {
                        if (dr["classTrib"].ToString() != Configuracoes.DsConfig.dtIBS.Rows[i]["classTrib"].ToString())
                        {
                            dtrow = false;
                        }
                    }

                    // Only a matching row writes rates and values. When no row matches, dr keeps
                    // whatever IBS rates and values it already had, while bc_ibs_cbs was already
                    // replaced above.
                    if (bolestado && bolregime != false && bolpessoa != false && bolncm != false && bolproduto != false && bolcontriICMS != false && bolcfop != false && bolnacional && dtrow)
                    {
                        double percenIBSUf = 0;
                        double perc_ibs_uf_ef = 0;
                        // The government reducer is parsed again for each matching row, so the
                        // form text must be numeric whenever any IBS rule matches.
                        double desconto_producao = Convert.ToDouble(((MaskedTextBox)Ge_79_00.frmGe_79_00.txtpRedutorCompraGov).Text) / 100;

                        // A rule rate of -1 means "use the product rate". A reduction of -2 means
                        // "use the class reduction", which needs a class row or dtrow_class[0]
                        // throws.
                        if (Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pIBSUF"]) == -1)
                        {
                            percenIBSUf = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_ibs_uf"]);
                        }
                        else
                        {
                            percenIBSUf = Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pIBSUF"]);
                        }

                        if (Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pRedAliqEstadual"]) == -2)
                        {
                            perc_ibs_uf_classtrib = Convert.ToDouble(dtrow_class[0]["pred_ibs"]);
                        }
                        else
                        {
                            perc_ibs_uf_classtrib = Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pRedAliqEstadual"]);
                        }

                        // In mode 2 the effective-rate variables start at 0 and are set only for a
                        // positive reduction. A rule without a reduction therefore stores
                        // pAliqEfet as 0, while perc_ibs_uf or perc_ibs_municipio gets the plain
                        // rule rate.
                        if (perc_ibs_uf_classtrib > 0)
                        {
                            perc_ibs_uf_ef = percenIBSUf - (percenIBSUf * (perc_ibs_uf_classtrib / 100));
                            if (desconto_producao > 0)
                            {
                                perc_ibs_uf_ef -= (perc_ibs_uf_ef * desconto_producao);
                            }
                            percenIBSUf = perc_ibs_uf_ef;
                        }

                        double percenIBSMun = 0;
                        double perc_ibs_municipal_ef = 0;
                        if (Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pIBSMun"]) == -1)
                        {
                            percenIBSMun = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_ibs_municipal"]);
                        }
                        else
                        {
                            percenIBSMun = Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pIBSMun"]);
                        }

                        if (Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pRedAliqMunicipal"]) == -2)
                        {
                            perc_ibs_municipal_classtrib = Convert.ToDouble(dtrow_class[0]["pred_ibs"]);
                        }
                        else
                        {
                            perc_ibs_municipal_classtrib = Convert.ToDouble(Configuracoes.DsConfig.dtIBS.Rows[i]["pRedAliqMunicipal"]);
                        }

                        if (perc_ibs_municipal_classtrib > 0)
                        {
                            perc_ibs_municipal_ef = percenIBSMun - (percenIBSMun * (perc_ibs_municipal_classtrib / 100));
                            if (desconto_producao > 0)
                            {
                                perc_ibs_municipal_ef -= (perc_ibs_municipal_ef * desconto_producao);
                            }
                            percenIBSMun = perc_ibs_municipal_ef;
                        }

                        double valor_ibs_uf = 0;
                        double valor_ibs_municipal = 0;
                        double vDevTribIBSUF = 0;
                        double vDevTribIBSMun = 0;
                        if (Ge_79_00.frmGe_79_00.dtICMSUFDest.Rows.Count > 0)
                        {
                            DataRow[] rows = Ge_79_00.frmGe_79_00.dtICMSUFDest.Select("codigo = '" + dr["codigo"] + "' and item = " + dr["item"]);
                            if (rows.Length != 0)
                            {
                                vDevTribIBSUF = Convert.ToDouble(rows[0]["vDevTribIBSUF"]);
                                vDevTribIBSMun = Convert.ToDouble(rows[0]["vDevTribIBSMunic"]);
                            }
                        }

                        valor_ibs_uf = total_despesa * (percenIBSUf / 100);
                        valor_ibs_uf -= vDevTribIBSUF;

                        valor_ibs_municipal = total_despesa * (percenIBSMun / 100);
                        valor_ibs_municipal -= vDevTribIBSMun;

                        dr["pRedAliqEstadual"] = perc_ibs_uf_classtrib;
                        dr["pAliqEfetEstadual"] = perc_ibs_uf_ef;
                        dr["pRedAliqMunicipal"] = perc_ibs_municipal_classtrib;
                        dr["pAliqEfetMunicipal"] = perc_ibs_municipal_ef;
                        dr["perc_ibs_uf"] = percenIBSUf;
                        dr["perc_ibs_municipio"] = percenIBSMun;
                        dr["valor_ibs_uf"] = Math.Round(valor_ibs_uf, 2);
                        dr["valor_ibs_municipio"] = Math.Round(valor_ibs_municipal, 2);
                    }
                }
            }
            #region Calculo IBS CBS

            // Mode 0 clears only the CBS columns. bc_ibs_cbs keeps the value set by the IBS step,
            // and pAliqEfetCBS is not touched.
            if (Configuracoes.CalculaCBS == 0)
            {
                dr["pRedAliqCBS"] = 0;
                dr["pDifCBS"] = 0;
                dr["vDifCBS"] = 0;
                dr["perc_cbs"] = 0;
                dr["valor_cbs"] = 0;
            }

            else if (Configuracoes.CalculaCBS == 1)
            {
                double GBCProduto_total = Convert.ToDouble(dr["total"]);
                double perc_cbs = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_cbs"]);
                double desconto_producao = Convert.ToDouble(((MaskedTextBox)Ge_79_00.frmGe_79_00.txtpRedutorCompraGov).Text) / 100;
                double percentual_efetivo_cbs = 0;
                double valor_cbs = 0;
                double vDevTribCBS = 0;

                // CBS always applies both reductions, even when perc_red_fed is zero. Example:
                // 0.90% with 60% reduction gives 0.36, and 3.60 on a total of 1,000.00.
                percentual_efetivo_cbs = perc_cbs - (perc_cbs * (perc_red_fed / 100));
                // desconto_producao is a fraction, so a reducer of 50 typed on the form halves the
                // already reduced rate. Example: 0.36% becomes 0.18%.
                percentual_efetivo_cbs -= percentual_efetivo_cbs * desconto_producao;

                if (Ge_79_00.frmGe_79_00.dtICMSUFDest.Rows.Count > 0)
                {
                    DataRow[] rows = Ge_79_00.frmGe_79_00.dtICMSUFDest.Select("codigo = '" + dr["codigo"] + "' and item = " + dr["item"]);
                    if (rows.Length != 0)
                    {
                        vDevTribCBS = Convert.ToDouble(rows[0]["vDevTribCBS"]);
                    }
                }

                // The value uses the reduced base, as IBS and vDifCBS below do.
                valor_cbs = total_despesa * (percentual_efetivo_cbs / 100);
                valor_cbs -= vDevTribCBS;

                dr["pRedAliqCBS"] = perc_red_fed;
                dr["pDifCBS"] = 0;
                dr["vDifCBS"] = 0;
                dr["perc_cbs"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_cbs"].ToString();
                dr["valor_cbs"] = Math.Round(valor_cbs, 2);
                // pDifCBS is first zeroed and then replaced by the product's perc_dif_cbs. vDifCBS
                // is the deferred share. Example: a base of 800.00 at 0.36% is 2.88, and 50%
                // deferral gives 1.44, rounded to two places.
                dr["pDifCBS"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_dif_cbs"].ToString();
                dr["vDifCBS"] = Math.Round(total_despesa * (percentual_efetivo_cbs / 100) * (Convert.ToDouble(dr["pDifCBS"]) / 100), 2);
                // pAliqEfetCBS is written only in CBS mode 1. Rule mode 2 and mode 0 leave the
                // column as it was.
                dr["pAliqEfetCBS"] = percentual_efetivo_cbs;
                if (dtrow_class.Length > 0)
                {
                    // A single-phase class clears the CBS columns and also bc_ibs_cbs, even when
                    // the IBS step kept a base.
                    if (Convert.ToInt32(dtrow_class[0]["ind_mono"]) == 1 ||
                        Convert.ToInt32(dtrow_class[0]["ind_mono_ret"]) == 1 ||
                        Convert.ToInt32(dtrow_class[0]["ind_mono_reten"]) == 1)
                    {
                        dr["pRedAliqCBS"] = 0;
                        dr["pDifCBS"] = 0;
                        dr["vDifCBS"] = 0;
                        dr["perc_cbs"] = 0;
                        dr["valor_cbs"] = 0;
                        dr["pDifCBS"] = 0;
                        dr["vDifCBS"] = 0;
                        dr["bc_ibs_cbs"] = 0;
                    }
                }
            }

            else if (Configuracoes.CalculaCBS == 2)
            {
                // CBS rules use the same criteria as the IBS rules, including classTrib. Only a
                // matching row writes pRedAliqCBS, perc_cbs, valor_cbs, pDifCBS and vDifCBS, so an
                // unmatched item keeps its earlier CBS values.
                for (int i = 0; i < Configuracoes.DsConfig.dtCBS.Rows.Count; i++)
                {
                    bolestado = true;
                    bolpessoa = true;
                    bolregime = true;
                    bolncm = true;
                    bolproduto = true;
                    bolcontriICMS = true;
                    bolcfop = true;
                    bolnacional = true;
                    dtrow = true;

                    try
                    {
                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCBS.Rows[i]["contribuinteICMS"].ToString()))
                        {
                            string ConIcmsdt = Configuracoes.DsConfig.dtCBS.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);

                            if (ConIcmsdt == "9")
                                ConIcmsdt = "0";

                            if (ConIcmsdt == Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString())
                                bolcontriICMS = true;
                            else
                                bolcontriICMS = false;
                        }
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCBS.Rows[i]["estado"].ToString()))
                        bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtCBS.Rows[i]["estado"].ToString());
                    else bolestado = true;

                    if (Configuracoes.DsConfig.dtCBS.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                    {
                        if (tipoEmpresa == "1")
                            bolregime = Configuracoes.DsConfig.dtCBS.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                        else
                            bolregime = Configuracoes.DsConfig.dtCBS.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                    }
                    else bolregime = true;

                    if (Configuracoes.DsConfig.dtCBS.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                        bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtCBS.Rows[i]["pessoa"].ToString().Substring(0, 1);
                    else bolpessoa = true;

                    if (Configuracoes.DsConfig.dtCBS.Rows[i]["origem"].ToString().Substring(0, 1) != "0")
                    {
                        bolnacional = dr["nacional"].ToString().ToLower() == (Configuracoes.DsConfig.dtCBS.Rows[i]["origem"].ToString().Substring(0, 1) == "1" ? "true" : "false");
                    }
                    else bolnacional = true;

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCBS.Rows[i]["cfo"].ToString()))
                    {
                        if (Configuracoes.DsConfig.dtCBS.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                        {
                            if (Configuracoes.DsConfig.dtCBS.Rows[i]["cfo"].ToString() != dr["CFO"].ToString().Trim())
                                bolcfop = false;
                            else bolcfop = true;
                        }
                        else if (Configuracoes.DsConfig.dtCBS.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                        {
                            if (Configuracoes.DsConfig.dtCBS.Rows[i]["cfo"].ToString() != Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())
                                bolcfop = false;
                            else bolcfop = true;
                        }
                    }
                    else bolcfop = true;

                    ncm = dr["ncm"].ToString();
                    string ncmCST = Configuracoes.DsConfig.dtCBS.Rows[i]["ncm"].ToString();

                    if (ncmCST.Contains("["))
                        bolncm = ncm.StartsWith(ncmCST.Replace("[", ""));
                    else if (ncmCST.Contains("]"))
                        bolncm = ncm.EndsWith(ncmCST.Replace("]", ""));
                    else if (ncmCST.Contains("="))
                        bolncm = ncm.Equals(ncmCST.Replace("=", ""));
                    else if (ncmCST.Contains("#"))
                        bolncm = ncm.Contains(ncmCST.Replace("#", ""));
                    else if (ncmCST.Contains("!"))
                        bolncm = !ncm.Equals(ncmCST.Replace("!", ""));

                    String cod_produto = dr["codigo"].ToString();
                    String picms = Configuracoes.DsConfig.dtCBS.Rows[i]["cod_produto"].ToString();

                    if (picms.Contains("["))
                        bolproduto = cod_produto.StartsWith(picms.Replace("[", ""));
                    else if (picms.Contains("]"))
                        bolproduto = cod_produto.EndsWith(picms.Replace("]", ""));
                    else if (picms.Contains("="))
                        bolproduto = cod_produto.Equals(picms.Replace("=", ""));
                    else if (picms.Contains("#"))
                        bolproduto = cod_produto.Contains(picms.Replace("#", ""));
                    else if (picms.Contains("!"))
                        bolproduto = !cod_produto.Equals(picms.Replace("!", ""));

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtCBS.Rows[i]["classTrib"].ToString()))
                    {
                        if (dr["classTrib"].ToString() != Configuracoes.DsConfig.dtCBS.Rows[i]["classTrib"].ToString())
                        {
                            dtrow = false;
                        }
                    }

                    if (bolestado && bolregime != false && bolpessoa != false && bolncm != false && bolproduto != false && bolcontriICMS != false && bolcfop != false && bolnacional && dtrow)
                    {
                        double dt_total = Convert.ToDouble(dr["total"]);
                        double percCBSBC = 0;
                        double desconto_producao = Convert.ToDouble(((MaskedTextBox)Ge_79_00.frmGe_79_00.txtpRedutorCompraGov).Text) / 100;
                        double percentual_efetivo_cbs = 0;
                        double valor_cbs = 0;
                        double vDevTribCBS = 0;

                        if (Convert.ToDouble(Configuracoes.DsConfig.dtCBS.Rows[i]["pCBS"]) == -1)
                        {
                            percCBSBC = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_cbs"]);
                        }
                        else
                        {
                            percCBSBC = Convert.ToDouble(Configuracoes.DsConfig.dtCBS.Rows[i]["pCBS"]);
                        }

                        // -2 takes the class CBS reduction and needs a class row. The chosen value
                        // also replaces perc_red_fed for later rows.
                        if (Convert.ToDouble(Configuracoes.DsConfig.dtCBS.Rows[i]["pRedAliq"]) == -2)
                        {
                            perc_red_fed = Convert.ToDouble(dtrow_class[0]["pred_cbs"]);
                        }
                        else
                        {
                            perc_red_fed = Convert.ToDouble(Configuracoes.DsConfig.dtCBS.Rows[i]["pRedAliq"]);
                        }


                        percentual_efetivo_cbs = percCBSBC - (percCBSBC * (perc_red_fed / 100));
                        percentual_efetivo_cbs -= percentual_efetivo_cbs * desconto_producao;

                        if (Ge_79_00.frmGe_79_00.dtICMSUFDest.Rows.Count > 0)
                        {
                            DataRow[] rows = Ge_79_00.frmGe_79_00.dtICMSUFDest.Select("codigo = '" + dr["codigo"] + "' and item = " + dr["item"]);
                            if (rows.Length != 0)
                            {
                                vDevTribCBS = Convert.ToDouble(rows[0]["vDevTribCBS"]);
                            }
                        }

                        // Example: a reduced base of 800.00 at an effective 0.18% gives 1.44.
                        // Subtracting a returned 0.40 stores 1.04, and a larger return makes the
                        // value negative.
                        valor_cbs = total_despesa * (percentual_efetivo_cbs / 100);
                        valor_cbs -= vDevTribCBS;

                        dr["pRedAliqCBS"] = perc_red_fed;
                        dr["perc_cbs"] = percCBSBC;
                        dr["valor_cbs"] = Math.Round(valor_cbs, 2);
                        dr["pDifCBS"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_dif_cbs"].ToString();
                        dr["vDifCBS"] = Math.Round(total_despesa * (percentual_efetivo_cbs / 100) * (Convert.ToDouble(dr["pDifCBS"]) / 100), 2);
                    }
                }
            }

            #endregion
            #region Imposto seletivo



            // Mode 0 zeroes the IS base, both IS rates and the IS value, so the running IS total
            // below adds nothing for this item.
            if (Configuracoes.CalculaIS == 0)
            {
                dr["vBCImpSel"] = 0;
                dr["perc_imp_sel"] = 0;
                dr["perc_imp_sel_especifico"] = 0;
                dr["valor_imposto_seletivo"] = 0;
            }

            else if (Configuracoes.CalculaIS == 1)
            {
                // The IS base is the full line total. The rate is a plain percent, with no class
                // or government reductions.
                dr["vBCImpSel"] = dr["total"];
                dr["perc_imp_sel"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_imp_sel"].ToString();
                dr["perc_imp_sel_especifico"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_imp_sel_especifico"].ToString();
                // The value uses perc_imp_sel only. Example: a total of 500.00 at 2% gives 10.00.
                // perc_imp_sel_especifico is copied to dr but does not enter this calculation.
                double valor_IS = Convert.ToDouble(dr["total"]) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["perc_imp_sel"]) / 100);
                dr["valor_imposto_seletivo"] = Math.Round(valor_IS, 2);
            }

            else if (Configuracoes.CalculaIS == 2)
            {
                for (int i = 0; i < Configuracoes.DsConfig.dtIS.Rows.Count; i++)
                {
                    bolestado = true;
                    bolpessoa = true;
                    bolregime = true;
                    bolncm = true;
                    bolproduto = true;
                    bolcontriICMS = true;
                    bolcfop = true;
                    bolnacional = true;
                    dtrow = true;

                    try
                    {
                        if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIS.Rows[i]["contribuinteICMS"].ToString()))
                        {
                            string ConIcmsdt = Configuracoes.DsConfig.dtIS.Rows[i]["contribuinteICMS"].ToString().Substring(0, 1);

                            if (ConIcmsdt == "9")
                                ConIcmsdt = "0";

                            if (ConIcmsdt == Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contribuinte"].ToString())
                                bolcontriICMS = true;
                            else
                                bolcontriICMS = false;
                        }
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIS.Rows[i]["estado"].ToString()))
                        bolestado = (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == Configuracoes.DsConfig.dtIS.Rows[i]["estado"].ToString());
                    else bolestado = true;

                    if (Configuracoes.DsConfig.dtIS.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                    {
                        if (tipoEmpresa == "1")
                            bolregime = Configuracoes.DsConfig.dtIS.Rows[i]["regime"].ToString().Substring(0, 1) == "1";
                        else
                            bolregime = Configuracoes.DsConfig.dtIS.Rows[i]["regime"].ToString().Substring(0, 1) != "1";
                    }
                    else bolregime = true;

                    if (Configuracoes.DsConfig.dtIS.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                        bolpessoa = tipo_pessoa.ToString() == Configuracoes.DsConfig.dtIS.Rows[i]["pessoa"].ToString().Substring(0, 1);
                    else bolpessoa = true;

                    if (Configuracoes.DsConfig.dtIS.Rows[i]["origem"].ToString().Substring(0, 1) != "0")
                    {
                        bolnacional = dr["nacional"].ToString().ToLower() == (Configuracoes.DsConfig.dtIS.Rows[i]["origem"].ToString().Substring(0, 1) == "1" ? "true" : "false");
                    }
                    else bolnacional = true;

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIS.Rows[i]["cfo"].ToString()))
                    {
                        if (Configuracoes.DsConfig.dtIS.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "1")
                        {
                            if (Configuracoes.DsConfig.dtIS.Rows[i]["cfo"].ToString() != dr["CFO"].ToString().Trim())
                                bolcfop = false;
                            else bolcfop = true;
                        }
                        else if (Configuracoes.DsConfig.dtIS.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                        {
                            if (Configuracoes.DsConfig.dtIS.Rows[i]["cfo"].ToString() != Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())
                                bolcfop = false;
                            else bolcfop = true;
                        }
                    }
                    else bolcfop = true;

                    ncm = dr["ncm"].ToString();
                    string ncmCST = Configuracoes.DsConfig.dtIS.Rows[i]["ncm"].ToString();

                    if (ncmCST.Contains("["))
                        bolncm = ncm.StartsWith(ncmCST.Replace("[", ""));
                    else if (ncmCST.Contains("]"))
                        bolncm = ncm.EndsWith(ncmCST.Replace("]", ""));
                    else if (ncmCST.Contains("="))
                        bolncm = ncm.Equals(ncmCST.Replace("=", ""));
                    else if (ncmCST.Contains("#"))
                        bolncm = ncm.Contains(ncmCST.Replace("#", ""));
                    else if (ncmCST.Contains("!"))
                        bolncm = !ncm.Equals(ncmCST.Replace("!", ""));

                    String cod_produto = dr["codigo"].ToString();
                    String picms = Configuracoes.DsConfig.dtIS.Rows[i]["cod_produto"].ToString();

                    if (picms.Contains("["))
                        bolproduto = cod_produto.StartsWith(picms.Replace("[", ""));
                    else if (picms.Contains("]"))
                        bolproduto = cod_produto.EndsWith(picms.Replace("]", ""));
                    else if (picms.Contains("="))
                        bolproduto = cod_produto.Equals(picms.Replace("=", ""));
                    else if (picms.Contains("#"))
                        bolproduto = cod_produto.Contains(picms.Replace("#", ""));
                    else if (picms.Contains("!"))
                        bolproduto = !cod_produto.Equals(picms.Replace("!", ""));

                    if (!String.IsNullOrEmpty(Configuracoes.DsConfig.dtIS.Rows[i]["classTrib"].ToString()))
                    {
                        if (dr["classTrib"].ToString() != Configuracoes.DsConfig.dtIS.Rows[i]["classTrib"].ToString())
                        {
                            dtrow = false;
                        }
                    }

                    if (bolestado && bolregime != false && bolpessoa != false && bolncm != false && bolproduto != false && bolcontriICMS != false && bolcfop != false && bolnacional && dtrow)
                    {

                    }
                }
            }

            #endregion
            #endregion Calculo IBS CBS

            // These totals accumulate across lines and must be cleared by the owner before the
            // first line. The columns read here must hold numbers, or the conversion throws.
            total_base_ibs_cbs += Convert.ToDouble(dr["bc_ibs_cbs"]);
            // In IS mode 2, valor_imposto_seletivo is whatever dr already held. A DBNull there
            // makes this conversion throw.
            total_imposto_seletivo += Convert.ToDouble(dr["valor_imposto_seletivo"]);

            // State and municipal IBS are also kept as separate running totals, alongside their
            // sum in total_ibs.
            total_ibs_estadual += Convert.ToDouble(dr["valor_ibs_uf"]);
            total_ibs_municipal += Convert.ToDouble(dr["valor_ibs_municipio"]);

            total_ibs += Convert.ToDouble(dr["valor_ibs_uf"]) + Convert.ToDouble(dr["valor_ibs_municipio"]);
            total_cbs += Convert.ToDouble(dr["valor_cbs"]);

            // total_ibs_cbs is reassigned from the two running totals rather than added to. After
            // each call it equals total_ibs plus total_cbs, whatever value it held before.
            total_ibs_cbs = total_ibs + total_cbs;


        }
    }
}
