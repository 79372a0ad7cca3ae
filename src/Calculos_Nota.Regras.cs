/*
 * Applies a tax rule, picked in a form combo box, to the current item row dr: it finds the rule,
 * stops early if the item's CFOP, NCM or the client's state falls outside the rule's lists, then
 * writes the CST codes and computes IPI, ICMS, ICMS-ST, PIS and COFINS into the row while adding
 * to the running header totals. The order of steps matters: the ICMS base can include the row's
 * IPI value, and the ST value subtracts this row's ICMS. ChecagemBase decides, from the
 * tax-situation code, whether ICMS or ST applies. Every input comes from the shared form instance
 * Ge_79_00.frmGe_79_00.
 */
using System;
using System.Data;

namespace nota
{
    public partial class Calculos_Nota
    {
        /// <summary>
        /// dr must already hold the item row before this is called; when no rule matches or a
        /// filter rejects the item, the row and the totals are left untouched.
        /// </summary>
        public void CalculosRegras()
        {
            // The combo text is split on '-' and only the first piece is used as the rule number,
            // e.g. "3-Venda" gives the filter "numero = 3".
            string[] regra = Ge_79_00.frmGe_79_00.cbRegras.Text.Split('-');

            // Only the first matching row is read; if no row matches, the method does nothing.
            DataRow[] dw = Ge_79_00.frmGe_79_00.dtRegras.Select("numero = " + regra[0]);
            //busca as regras na table de regras
            if (dw.Length > 0)
            {
                string cst_icms_origem = dw[0]["cst_icms_origem"].ToString();
                string cst_icms = dw[0]["cst_icms"].ToString();
                if (Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "1" || Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "4")
                    cst_icms = dw[0]["cst_icms"].ToString();

                string cst_ipi = dw[0]["cst_ipi"].ToString();
                string cst_pis = dw[0]["cst_pis"].ToString();
                string cst_cofins = dw[0]["cst_cofins"].ToString();
                double ipi = Convert.ToDouble(dw[0]["ipi"]);
                double rbicms = Convert.ToDouble(dw[0]["redBaseICMS"]);
                double icms = Convert.ToDouble(dw[0]["icms"]);
                double mva = Convert.ToDouble(dw[0]["MVA"]);
                double aliqInterna = Convert.ToDouble(dw[0]["aliqInterna"]);
                // Rule lists separated by '|' become comma-joined text, and the tests below are
                // substring searches over that text, not element-by-element matches.
                string cfop_incluir = dw[0]["CFOP_incluir"].ToString().Replace("|", ",");
                string cfop_excluir = dw[0]["CFOP_excluir"].ToString().Replace("|", ",");
                string ncm_incluir = dw[0]["NCM_incluir"].ToString().Replace("|", ",");
                string ncm_excluir = dw[0]["NCM_excluir"].ToString().Replace("|", ",");
                string estados = dw[0]["estados"].ToString();


                // Each include list limits the rule only when it is non-empty; the include/exclude
                // checks for CFOP, NCM and state run in this order, and the first failure leaves
                // the method before any field is written.
                if (cfop_incluir.Length > 0)
                {
                    if (!cfop_incluir.Contains(dr["cfo"].ToString()))
                        return;//caso CFOP não esteja nas exceções, retorna a sub-rotina, sem aplicar as regras
                }
                if (cfop_excluir.Length > 0)
                {
                    if (cfop_excluir.Contains(dr["cfo"].ToString()))
                        return;//caso CFOP espec]ficado nas exceções exista, sai da sub-rotina sem aplicar as regras.
                }

                if (ncm_incluir.Length > 0)
                {
                    if (!ncm_incluir.Contains(dr["ncm"].ToString()))
                        return;//caso NCM não esteja nas exceções, retorna a sub-rotina, sem aplicar as regras
                }

                if (ncm_excluir.Length > 0)
                {
                    if (ncm_excluir.Contains(dr["ncm"].ToString()))
                        return;//caso NCM espec]ficado nas exceções exista, sai da sub-rotina sem aplicar as regras.
                }

                if (estados.Length > 0)
                {
                    // Reads the client's state from the first address row, so that table needs at
                    // least one row when a state list is set.
                    if (!estados.Contains(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString()))
                        return;//caso estado do cliente não esteja nas exceções, retorna a sub-rotina, sem aplicar as regras
                }

                // The origin digit and the ICMS code are joined, e.g. "0" + "10" gives "010";
                // ChecagemBase later tests the end of this string.
                dr["situacao_tributaria"] = cst_icms_origem + cst_icms;
                dr["cst_ipi"] = cst_ipi;
                dr["cst_pis"] = cst_pis;
                dr["cst_cofins"] = cst_cofins;

                // In automatic mode the rule message replaces mensagem_outras_regras, with a
                // leading newline added only when the message is non-empty.
                if (Ge_79_00.frmGe_79_00.configuracoes_automaticas)
                {
                    mensagem_outras_regras = (!string.IsNullOrEmpty(dw[0]["mensagem"].ToString()) ? "\n" : "") + dw[0]["mensagem"].ToString();
                }
                else
                {
                    // In manual mode the message is split over two 80-character boxes: a
                    // 120-character message puts 80 in box 5 and 40 in box 6; a short message
                    // leaves box 6 as it was.
                    if (dw[0]["mensagem"].ToString().Length <= 80)
                        Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = dw[0]["mensagem"].ToString();
                    else
                    {
                        Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = dw[0]["mensagem"].ToString().Substring(0, 80);
                        Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = dw[0]["mensagem"].ToString().Substring(80);
                    }
                }

                decimal frete = Convert.ToDecimal(dr["frete"]);
                decimal seguro = Convert.ToDecimal(dr["seguro"]);
                decimal outras_despesas = Convert.ToDecimal(dr["outras_despesas"]);

                //Cen q
                if (!string.IsNullOrEmpty(dw[0]["cenq"].ToString()))
                    dr["cenq"] = dw[0]["cenq"].ToString();


                #region ipi
                // The rule's IPI rate is used only when the form asks for IPI; the ipi flag
                // becomes 1 when a rate remains and 2 otherwise.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked)
                {
                    dr["ipi_percentual"] = ipi;
                }
                else dr["ipi_percentual"] = 0;

                if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                    dr["ipi"] = 1;
                else dr["ipi"] = 2;


                // The IPI base is the item total plus freight, insurance and other costs, each
                // only where the rule's flag is set; e.g. total 100 plus freight 10 gives 110, and
                // at 10% valor_ipi is 11.
                dr["base_ipi"] = Convert.ToDecimal(dr["total"]) + (!Convert.ToBoolean(dw[0]["frete_ipi"]) ? 0 : frete) + (!Convert.ToBoolean(dw[0]["seguro_ipi"]) ? 0 : seguro) + (!Convert.ToBoolean(dw[0]["outras_ipi"]) ? 0 : outras_despesas);
                dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["base_ipi"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100)), 2);
                total_ipi_cabeca = Math.Round(total_ipi_cabeca + Convert.ToDouble(dr["valor_ipi"]), 2);


                #endregion

                #region icms
                // An ICMS rate is set only when both the form checkbox is ticked and ChecagemBase
                // accepts the situation code for ICMS.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked)
                {
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        dr["icms_percentual"] = icms;
                    else dr["icms_percentual"] = 0;
                }
                else dr["icms_percentual"] = 0;



                if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                {
                    reducao_base = rbicms;
                    // The ICMS base may include the IPI value computed above, which is why the IPI
                    // block has to run first.
                    Base = Convert.ToDouble(dr["total"]) + (!Convert.ToBoolean(dw[0]["icms_base_ipi"]) ? 0 : Convert.ToDouble(dr["valor_ipi"])) + (!Convert.ToBoolean(dw[0]["frete_icms"]) ? 0 : Convert.ToDouble(frete)) + (!Convert.ToBoolean(dw[0]["seguro_icms"]) ? 0 : Convert.ToDouble(seguro)) + (!Convert.ToBoolean(dw[0]["outras_icms"]) ? 0 : Convert.ToDouble(outras_despesas));
                    // For Empresa 60 or 21 a positive reduction is taken as the share of the base
                    // kept: a base of 1000 with 40 gives 400, while the other branch gives 1000 -
                    // 400 = 600.
                    if (Ge_79_00.frmGe_79_00.Empresa == 60 || Ge_79_00.frmGe_79_00.Empresa == 21)
                    {
                        if (reducao_base > 0)
                            b_icms = Math.Round((Base * reducao_base / 100), 2);
                        else b_icms = Math.Round(Base - (Base * reducao_base / 100), 2);
                    }
                    else b_icms = Math.Round(Base - (Base * reducao_base / 100), 2);

                    // The line's ICMS stays unrounded here; only the header totals are rounded.
                    v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);
                    B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                    V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);
                    dr["v_icms"] = v_icms;
                    dr["r_b_icms_per"] = reducao_base;
                    dr["r_b_icms_valor"] = b_icms;
                }
                else
                {
                    // Zeroing v_icms keeps the ST step below from subtracting a value left over
                    // from an earlier row.
                    v_icms = 0;
                    dr["v_icms"] = 0;
                    dr["r_b_icms_per"] = 0;
                    dr["r_b_icms_valor"] = 0;
                }

                #endregion

                #region IVA

                // The ST step depends only on the situation code and the rule's MVA, not on the
                // ICMS checkbox.
                if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                {
                    if (mva > 0)
                    {
                        // The ST base is total plus IPI recomputed from base_ipi and rate, raised
                        // by MVA, minus discount: total 100 with 10% IPI on 100 gives 110, at MVA
                        // 40 adds 44, so 154 with no discount.
                        b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + Convert.ToDouble(dr["base_ipi"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) * (mva / 100)) + (Convert.ToDouble(dr["total"]) + Convert.ToDouble(dr["base_ipi"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);
                        // Substitution ICMS is the internal rate applied to the ST base, minus
                        // this line's own ICMS. For example, 150 at 18% is 27, and 27 - 12 = 15.
                        // When ICMS was not applied, v_icms is zero.
                        v_icms_s = Math.Round((b_icms_s * (aliqInterna / 100)) - v_icms, 2);
                        B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);
                        V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);
                        dr["valor_icms_st"] = v_icms_s;
                        dr["r_b_icms_s_valor"] = b_icms_s;
                        dr["r_b_icms_s_per"] = mva;
                    }
                    else
                    {
                        // Without an MVA, or when the code does not call for ST, the ST fields are
                        // zeroed in both branches.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                }
                else
                {
                    dr["valor_icms_st"] = 0;
                    dr["r_b_icms_s_per"] = 0;
                    dr["r_b_icms_s_valor"] = 0;
                }

                #endregion

                #region pis/cofins

                // PIS and COFINS bases add freight, insurance and other costs by their own rule
                // flags, independent of the IPI and ICMS flags.
                dr["base_pis"] = Convert.ToDecimal(dr["total"]) + (!Convert.ToBoolean(dw[0]["frete_pis"]) ? 0 : frete) + (!Convert.ToBoolean(dw[0]["seguro_pis"]) ? 0 : seguro) + (!Convert.ToBoolean(dw[0]["outras_pis"]) ? 0 : outras_despesas);
                dr["base_cofins"] = Convert.ToDecimal(dr["total"]) + (!Convert.ToBoolean(dw[0]["frete_cofins"]) ? 0 : frete) + (!Convert.ToBoolean(dw[0]["seguro_cofins"]) ? 0 : seguro) + (!Convert.ToBoolean(dw[0]["outras_cofins"]) ? 0 : outras_despesas);
                // The rates are stored as text in the row and converted back to decimal when the
                // values are computed below.
                dr["aliquota_pis"] = dw[0]["pis"].ToString();
                dr["aliquota_cofins"] = dw[0]["cofins"].ToString();
                // PadLeft makes a stored "4" compare as "04"; codes 04, 06, 07, 08 and 09 give
                // zero PIS and add nothing to the total.
                if (dr["cst_pis"].ToString().PadLeft(2, '0') == "04" || dr["cst_pis"].ToString().PadLeft(2, '0') == "06" || dr["cst_pis"].ToString().PadLeft(2, '0') == "07" || dr["cst_pis"].ToString().PadLeft(2, '0') == "08" || dr["cst_pis"].ToString().PadLeft(2, '0') == "09")
                {
                    dr["pis"] = 0;
                }
                else
                {
                    // The same rounded amount goes into the running total and into the row, e.g.
                    // base 110 at 1.65% gives 1.82.
                    total_pis_cabeca += Math.Round(Convert.ToDecimal(dr["base_pis"]) * (Convert.ToDecimal(dr["aliquota_pis"]) / 100), 2);
                    dr["pis"] = Math.Round(Convert.ToDecimal(dr["base_pis"]) * (Convert.ToDecimal(dr["aliquota_pis"]) / 100), 2);
                }
                // COFINS uses the same exempt code list as PIS, checked against the row's own
                // COFINS code.
                if (dr["cst_cofins"].ToString().PadLeft(2, '0') == "04" || dr["cst_cofins"].ToString().PadLeft(2, '0') == "06" || dr["cst_cofins"].ToString().PadLeft(2, '0') == "07" || dr["cst_cofins"].ToString().PadLeft(2, '0') == "08" || dr["cst_cofins"].ToString().PadLeft(2, '0') == "09")
                {
                    dr["cofins"] = 0;
                }
                else
                {
                    total_cofins_cabeca += Math.Round(Convert.ToDecimal(dr["base_cofins"]) * (Convert.ToDecimal(dr["aliquota_cofins"]) / 100), 2);
                    dr["cofins"] = Math.Round(Convert.ToDecimal(dr["base_cofins"]) * (Convert.ToDecimal(dr["aliquota_cofins"]) / 100), 2);
                }

                #endregion
            }
        }

        /// <summary>
        /// Reads the first character of comboBox_crt: for 2 or 3 it matches two-digit codes,
        /// otherwise three-digit codes; any tipo other than "ICMS" or "IVA" gives false.
        /// </summary>
        public bool ChecagemBase(string situacao, string tipo)
        {
            if(tipo == "ICMS")
            {
                if (Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "3" || Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "2")
                {
                    // Matching is by suffix of the joined origin+code string, so "010" is accepted
                    // as ending in "10".
                    if (situacao.EndsWith("00") || situacao.EndsWith("10") || situacao.EndsWith("20") || situacao.EndsWith("51") || situacao.EndsWith("70") || situacao.EndsWith("90"))
                        return true;
                    else return false;
                }
                else
                {
                    if (situacao.EndsWith("900"))
                        return true;
                    else return false;
                }
            }
            else if (tipo == "IVA")
            {
                if (Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "3" || Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "2")
                {
                    // For ST under CRT 2 or 3 some three-digit codes (201, 202, 900) are accepted
                    // as well as the two-digit ones.
                    if(situacao.EndsWith("10") || situacao.EndsWith("30") || situacao.EndsWith("70") || situacao.EndsWith("90") || situacao.EndsWith("201") || situacao.EndsWith("202") || situacao.EndsWith("900"))
                        return true;
                    else return false;
                }
                else
                {
                    if (situacao.EndsWith("201") || situacao.EndsWith("202") || situacao.EndsWith("203") || situacao.EndsWith("900"))
                        return true;
                    else return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same decision with the regime passed in: "0" selects the three-digit list and any other
        /// value the two-digit list, which, unlike the form-based overload, also accepts code 60
        /// for both ICMS and ST.
        /// </summary>
        public bool ChecagemBase(string regime, string situacao, string tipo)
        {
            if (tipo == "ICMS")
            {
                if (regime == "0")
                {
                    if (situacao.EndsWith("900"))
                        return true;
                    else return false;
                }
                else
                {
                    if (situacao.EndsWith("00") || situacao.EndsWith("10") || situacao.EndsWith("20") || situacao.EndsWith("51") || situacao.EndsWith("60") || situacao.EndsWith("70") || situacao.EndsWith("90"))
                        return true;
                    else return false;
                }

            }
            else if (tipo == "IVA")
            {
                if (regime == "0")
                {
                    if (situacao.EndsWith("201") || situacao.EndsWith("202") || situacao.EndsWith("203") || situacao.EndsWith("900"))
                        return true;
                    else return false;
                }
                else
                {
                    if (situacao.EndsWith("10") || situacao.EndsWith("30") || situacao.EndsWith("60") || situacao.EndsWith("70") || situacao.EndsWith("90") || situacao.EndsWith("201") || situacao.EndsWith("202") || situacao.EndsWith("900"))
                        return true;
                    else return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the shared mensagem_erro and returns false when cnae is null or empty; a valid cnae
        /// returns true without clearing any earlier message.
        /// </summary>
        public bool verifica_emissao_MT(string cnae)
        {
            if (string.IsNullOrEmpty(cnae))
            {
                Ge_79_00.frmGe_79_00.mensagem_erro = "Para clientes do estado do Mato Grosso, é necessário informar o CNAE!";
                return false;
            }
            else return true;
        }

    }
}
