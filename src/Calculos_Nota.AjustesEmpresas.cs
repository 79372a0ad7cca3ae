/*
 * Applies per-company adjustments to a note being built, choosing the adjustment by the numeric
 * company id. It writes to the shared header row drCabeca and to dr, and changes rows of the
 * form's nota_item table. It also sets text on the message boxes of Ge_79_00.frmGe_79_00, and
 * reads the first row of the order table in financeiro.Ge_23_23.ge_23_00.dts4. Two of the cases
 * compute per-item IPI, ICMS and ICMS-ST and add them into the running header totals, so each call
 * for those ids adds one item's values once. Ids without a case change nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
   public partial class Calculos_Nota
    {
        /// <summary>
        /// Reads the fields total_servico, total_mercadoria, dr, drCabeca and the _cabeca
        /// accumulators, which must already hold values for the current note before it is called.
        /// The cases do not fall through, so exactly one block runs per call. The same company id
        /// always gets the same kind of work: header fixes, item flag changes, message text, a call
        /// to especificos2, or the per-item tax computation.
        /// </summary>
        private void calculos_empresa_cabeca2(int empresa_id, int modelo_nota)
        {
            // Matching is on the exact integer. Several ids share a block through stacked case
            // labels. Any id not listed reaches default and leaves all state as it was.
            switch (empresa_id)
            {
                case 7807:
                    // ISS is only written when the form's ISS checkbox is ticked. Otherwise
                    // aliquota_iss and iss keep whatever the header row already held.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        // The rate is read back from the header column just set, so the two stay
                        // consistent. For example, total_servico 1000 and rate 5 give 1000 * 0.05
                        // = 50.00.
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    // Merchandise total is stored rounded to two decimals, whatever precision
                    // total_mercadoria carries.
                    drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    // Walks every item row of the form's note item table, not only the current
                    // item.
                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        // Items whose tipo_produto is 2 or 3 get custo cleared. A DBNull
                        // tipo_produto makes Convert.ToInt32 throw InvalidCastException.
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        {
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                        }
                    }


                    // The empty branch skips the message when the order's caixa flag is true and
                    // the note is already emitted. Reading Rows[0] requires the order table to
                    // hold at least one row.
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        // DataTable.Select returns every item row whose situacao_tributaria equals
                        // 101. An empty array means no message is written.
                        DataRow[] vs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria = 101");

                        if (vs.Length > 0)
                        {

                            // The amount is total_mercadoria times the typed ICMS percent, rounded
                            // and formatted "n2" in the current culture. For example, 1000 at 2,5
                            // gives 25.00. Any earlier text in textBox_mensagem1 is replaced.
                            Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                            // The percent goes into the second line exactly as typed, without
                            // parsing or reformatting.
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                        }
                    }

                    // Delivery lines are only written when the delivery checkbox is ticked.
                    // Otherwise message boxes 3 to 5 are left untouched.
                    if (Ge_79_00.frmGe_79_00.checkBox_entrega.Checked)
                    {
                        Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "ENDEREÇO DO LOCAL DE ENTREGA: ";

                        // Street and complement are joined with one space, so an empty complement
                        // leaves a trailing space.
                        Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = Ge_79_00.frmGe_79_00.label_entrega_rua.Text + " " + Ge_79_00.frmGe_79_00.label_entrega_complemento.Text;

                        // Writes to textBox_mensagem5, the same box the SUFRAMA cases use, but
                        // those cases never run in the same call.
                        Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = Ge_79_00.frmGe_79_00.label_entrega_bairro.Text + " " + Ge_79_00.frmGe_79_00.label_entrega_cidade.Text;
                    }

                    break;

                case 93823:
                    // Passes the company setting, the constant 9 and the order item table to
                    // especificos2. Nothing else on the note is changed here.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                    break;

                case 12629:

                    // Same ISS, merchandise rounding and custo-clearing steps as the first case,
                    // but with no message or delivery text.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        {
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                        }
                    }

                    break;

                case 49616:

                    // Identical to the 12629 block.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        {
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                        }
                    }

                    break;

                case 19975:

                    // Identical to the 12629 block.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        {
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                        }
                    }

                    break;

                case 60474:

                    // Identical to the 12629 block.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        {
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                        }
                    }

                    break;

                case 70246:

                    // ISS is set first, then serie is forced to 1, then especificos2 runs. The
                    // merchandise total is not rounded here.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    // Overwrites any series already on the header row.
                    drCabeca["serie"] = 1;

                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 75335:

                    // Only clients whose first address row has uf "RR" can get the IPI message. An
                    // empty address table throws on Rows[0].
                    if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "RR")
                    {
                        // Guards the Rows[0] read, because the client's IE table may have no rows.
                        if (Ge_79_00.frmGe_79_00.IEcliente.Rows.Count > 0)
                        {
                            // A DBNull suframa turns into an empty string through ToString. In
                            // that case the message box keeps its previous text.
                            if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["suframa"].ToString()))
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "IPI SUSPENSO CONFORME ARTIGO 96 DO DECRETO Nº 7.212/2010 – INSCRIÇÃO SUFRAMA " + Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["suframa"].ToString();
                        }
                    }

                    break;

                case 1364:

                    // Identical to the 93823 case.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 76726:

                    // Identical to the 93823 case.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 75549:

                    // Identical to the 12629 block.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        {
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                        }
                    }
                    break;

                case 77573:

                    // Computes taxes for the single item in dr, taking percentages from the stock
                    // row currently selected in estoqueBindingSource. That binding source must
                    // have a current row, or the cast and index fail.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else dr["ipi_percentual"] = 0;

                    // The ipi column is 1 when a positive percent applies and 2 otherwise, so a
                    // zero or negative percent gives 2.
                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0) dr["ipi"] = 1; else dr["ipi"] = 2;

                    // The expression reduces to total * percent / 100. For example, total 200 and
                    // 10 percent give 2000 / 100 = 20.00.
                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100 * 100) / 100, 2);

                    // Adds this item's IPI to the running header total, rounding after each
                    // addition. Calling this case twice for one item counts its IPI twice.
                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100 * 100) / 100, 2);



                    //ICMS
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked)
                    {
                        // The percent comes from the client's first address row and is only used
                        // when ChecagemBase returns true for the item's situacao_tributaria with
                        // "ICMS".
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS")) dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else dr["icms_percentual"] = 0;
                    }
                    else dr["icms_percentual"] = 0;


                    // A zero percent, from an unticked checkbox or a failed ChecagemBase, takes
                    // the else branch and zeroes the ICMS columns.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        // The base reduction percent comes from the current stock row, not from
                        // dr.
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        // For example, total 100 with 20 percent reduction gives a base of 100 -
                        // 20 = 80.00.
                        b_icms = Math.Round((Base - (Base * reducao_base / 100)), 2);

                        // Not rounded here, so dr["v_icms"] can carry more than two decimals. With
                        // base 80 and 18 percent it is 14.4.
                        v_icms = (b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100));

                        // Header totals are rounded after each addition, so they can differ
                        // slightly from rounding the sum of the stored item values.
                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        // The field v_icms is reset in this branch, as are the row's columns.
                        v_icms = 0;
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    //ICMS ST

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // ST is only computed when ChecagemBase accepts the item's
                        // situacao_tributaria with "IVA" and the current stock row has a positive
                        // iva.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {


                            // Base is (total plus IPI) increased by iva percent, minus the item
                            // discount. For example, total 100, IPI 10 percent, iva 40 and
                            // discount 5 give 110 * 0.4 + 110 - 5 = 149.00.
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"])) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100) + ((Convert.ToDouble(dr["total"])) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) - Convert.ToDouble(dr["desconto"])), 2);

                            // Subtracts the v_icms computed above, so the ICMS block must run
                            // first. Continuing the example at 18 percent gives 149 * 0.18 - 14.4
                            // = 12.42.
                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            // Added to the header totals after rounding, in the same way as the
                            // ICMS totals.
                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);
                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
                            // Stores the iva percent itself in the column, not a computed value.
                            dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                        }
                        else
                        {
                            // A zero iva zeroes all three ST columns, so stale values from an
                            // earlier calculation do not remain.
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                        }
                    }
                    else
                    {
                        // Same zeroing when ChecagemBase rejects the item for "IVA".
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }


                    break;

                case 14460:

                    // Only the header series changes for this id.
                    drCabeca["serie"] = 1;

                    break;

                case 80001:
                    // Only the header series changes for this id.
                    drCabeca["serie"] = 1;
                    break;

                case 51040:
                    // Same ISS step as the 7807 case, followed by series 1 and the especificos2
                    // call.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        drCabeca["iss"] = Math.Round((Convert.ToDouble(total_servico)) * (Convert.ToDouble(drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 60991:
                    // Only the header series changes for this id.
                    drCabeca["serie"] = 1;
                    break;

                case 90998:
                    // Identical to the 93823 case.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 125092:
                    // Identical to the 93823 case.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 93041:
                    // Series is set before especificos2 is called.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 6952:
                    // This id is the only one that uses series 3.
                    drCabeca["serie"] = 3;

                    break;

                case 95004:

                    // Same RR and SUFRAMA message logic as the 75335 case.
                    if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "RR")
                    {
                        if (Ge_79_00.frmGe_79_00.IEcliente.Rows.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["suframa"].ToString()))
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "IPI SUSPENSO CONFORME ARTIGO 96 DO DECRETO Nº 7.212/2010 – INSCRIÇÃO SUFRAMA " + Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["suframa"].ToString();
                        }
                    }

                    break;

                case 3405:

                    // Identical to the 93823 case.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                    break;

                case 7097:
                case 10356:
                case 12435:
                case 105052:
                    // The four stacked ids share one block: series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 35:
                    // Series 1, then especificos2, like the stacked group above.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 108154:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 107189:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 107971:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 24590:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 14376:
                    // Calls especificos2 without changing the series.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 38318:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 38300:
                    // Calls especificos2 without changing the series.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 21:
                case 60:
                    // The ids 21 and 60 share this block.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 94:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;


                case 139681:

                    #region IPI e ICMS e ICMS-ST
                    // Same per-item IPI, ICMS and ICMS-ST computation as the 77573 case, with the
                    // same accumulation into the header totals.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0) dr["ipi"] = 1; else dr["ipi"] = 2;

                    // Same arithmetic as the 77573 case: total * percent / 100, rounded to two
                    // decimals.
                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100 * 100) / 100, 2);

                    // Adds to the header IPI total. Repeating the call for one item counts it
                    // again.
                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100 * 100) / 100, 2);



                    //ICMS
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked)
                    {
                        // An ICMS percent from the client's first address row is only used when
                        // ChecagemBase accepts the item with "ICMS".
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS")) dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else dr["icms_percentual"] = 0;
                    }
                    else dr["icms_percentual"] = 0;


                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        // Reduction percent is read from the current stock row.
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round((Base - (Base * reducao_base / 100)), 2);

                        // Left unrounded so the ST step below can subtract the exact amount.
                        v_icms = (b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100));

                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        // Zeroing the shared v_icms keeps an earlier item's ICMS from being
                        // subtracted in the ST step below.
                        v_icms = 0;
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    //ICMS ST

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // ST applies only when the current stock row has a positive iva.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {


                            // Same base formula as in the 77573 case: (total + IPI) * (1 +
                            // iva/100) - discount.
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"])) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100) + ((Convert.ToDouble(dr["total"])) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) - Convert.ToDouble(dr["desconto"])), 2);

                            // Relies on v_icms set or zeroed just above.
                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);
                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
                            // The iva percent is stored as is.
                            dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                        }
                    }
                    else
                    {
                        // Zeroes the ST columns when ChecagemBase rejects the item for "IVA".
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    #endregion

                    break;

                case 125396:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 61264:
                    // Series 1 and especificos2 come first, then the same 101 message check as the
                    // 7807 case.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                    // Skipped when the order is marked caixa and the note is already emitted.
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        // At least one item with situacao_tributaria 101 triggers the ICMS message
                        // lines.
                        DataRow[] vs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria = 101");

                        if (vs.Length > 0)
                        {

                            Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                        }
                    }

                    break;

                case 19219:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;
                case 22345:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                    break;

                case 152520:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                    break;

                case 161975:
                    // Series 1, then especificos2.
                    drCabeca["serie"] = 1;
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                    break;

                case 22563:
                    // Same caixa and emitted skip as the other message cases.
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        // Matches items with either 101 or 201, a wider filter than the other
                        // message cases.
                        DataRow[] vs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria in(101, 201)");
                        if (vs.Length > 0)
                        {
                            // A fixed contact line goes into the third box, but only when the
                            // filter matched.
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "WWW.LOJA-EXEMPLO.EXAMPLE - EMAIL: CONTATO@LOJA-EXEMPLO.EXAMPLE";
                            Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                        }
                    }

                    break;

                // Two independent filters must both match: some item with one of the listed cfo
                // values and some item with 101. They need not be the same row.
                case 68787:
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        // Only the cfo values in this list count.
                        DataRow[] vs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("cfo in (5102, 6102, 5405)");

                        if (vs.Length > 0)
                        {

                            // The second Select searches the whole table again, not only the rows
                            // found by the first one.
                            DataRow[] rs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria = 101");

                            if (rs.Length > 0)
                            {
                                Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                                Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                            }
                        }
                    }

                    break;

                case 89799:
                    // Same 101 message logic as the 7807 case, without the delivery lines.
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        DataRow[] js = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria = 101");

                        if (js.Length > 0)
                        {

                            Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                        }
                    }

                    break;

                case 27510:

                    // Same 101 message logic as the 89799 case.
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        DataRow[] vs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria = 101");

                        if (vs.Length > 0)
                        {

                            Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                        }
                    }

                    break;

                case 164664:

                    // Series 2 is set whether or not the message is written.
                    drCabeca["serie"] = 2;
                    if (Convert.ToBoolean(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"]) && Ge_79_00.frmGe_79_00.nota_emitida) { }
                    else
                    {
                        // Checks for any item carrying one of these six cfo values.
                        DataRow[] vs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("cfo in (5101, 6101, 6107, 5201, 6201,5124)");

                        if (vs.Length > 0)
                        {

                            // Independent of the cfo match, like the 68787 case.
                            DataRow[] rs = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("situacao_tributaria in(101)");

                            if (rs.Length > 0)
                            {
                                // Same amount formula and formatting as the other message cases.
                                Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2)).ToString("n2") + " CORRESPONDENTE";
                                Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "A ALÍQUOTA DE " + Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% NOS TERMOS ART.23 DA L.C 123.";
                            }

                        }
                    }

                    break;

                case 167088:
                    // Only the header series changes for this id.
                    drCabeca["serie"] = 1;

                    break;

                case 42991:
                    // Identical to the 93823 case.
                    especificos2(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);
                    break;

                case 26389:
                    {
                        // Only when the trimmed CFO box reads 5102 or 6102 is the ICMS percent box
                        // overwritten with "3,69". That string uses a comma decimal, so it parses
                        // as 3.69 only under a culture with comma decimals. Other CFO values leave
                        // the box as typed.
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() == "6102") Ge_79_00.frmGe_79_00.masked_percentualICMS.Text = "3,69";



                    }
                    break;


                // Unlisted ids make no change to the note or the form.
                default:
                    break;
            }
        }
    }
}
