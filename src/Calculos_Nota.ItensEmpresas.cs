/*
 * Works out the IPI, own ICMS and ICMS substitution figures of one invoice item, with a separate
 * rule set for each issuing company picked by a switch on empresa_id. Nearly every case runs the
 * same three steps in a fixed order: the IPI rate, flag and value, then the ICMS rate, reduced
 * base and value, and last the substitution base and tax, which subtracts the own ICMS found in
 * the step before it. Rates are read from the checkboxes and current product row of either the
 * Ge_79_00 or the Ge_76_00 screen, chosen per company or by modelo_nota, and from the first
 * customer row on Ge_79_00. Results go into the columns of the shared row dr and into class fields
 * that carry the header totals from one item to the next.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    #region Emissão de Nota
    public partial class Calculos_Nota
    {        
        /// <summary>
        /// Grava os dados tributários da nota fiscal Corpo, Produtos
        /// </summary>       

        private void calculos_empresa_corpo(int empresa_id, int modelo_nota)
        {
            // Works out the taxes of one invoice item held in dr for the issuing company
            // empresa_id, writes them to dr's columns and adds them into the header accumulators
            // total_ipi_cabeca, B_Icms_cabeca, V_Icms_cabeca, B_Icms_s_cabeca and V_Icms_s_cabeca.
            // Those accumulators are only ever added to here, never reset, so the method must run
            // exactly once per item for each calculation pass; a second call for the same item
            // counts it twice in the header. An empresa_id with no case below falls out of the
            // switch with dr and the totals untouched. Rates come from the checkboxes of the open
            // screen, from the product row that estoqueBindingSource.Current points at, and from
            // the first row of ClienteEnderecotelefone, so all three must describe this item and
            // this customer at the moment of the call. v_icms starts at zero for each item, so
            // an item without its own ICMS does not subtract the previous item's ICMS from its
            // substitution amount.
            v_icms = 0;
            // A C# switch cannot fall through, so each company's block is complete on its own and
            // ends in break, and a rule changed in one case reaches no other company. Many blocks
            // are near copies of each other. They differ in where the ICMS rate comes from,
            // whether the base nets out the discount and whether substitution runs, so a change
            // meant for several companies has to be repeated in each of their blocks.
            switch (empresa_id)
            {
                // Company 991 reads only Ge_79_00, so modelo_nota plays no part. Its CFO tests use
                // masked_cfo, the one CFO shown on the screen, rather than dr["cfo"], so every
                // item of the same invoice takes the same CFO branches. The rate source, the
                // 1352/2352 diversion of the reduced base and the 5401/6401 substitution are
                // therefore decided once for the whole invoice, while the rates themselves still
                // come from each item's own product.
                case 991:
                    // Comparing Checked with true is the same test as reading Checked. With the
                    // box cleared the product's percentual_ipi is never read and the rate becomes
                    // 0. The flag below then becomes 2, the item's valor_ipi is 0.00, and
                    // total_ipi_cabeca grows by nothing for this item.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    // ipi is a two-value flag: 1 when the item has an IPI rate above zero, 2
                    // otherwise. A zero rate and a negative rate both give 2.
                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    // IPI value on the gross item total, rounded to cents with Math.Round's
                    // default round-half-to-even. Worked example: total 250.00 at 5% gives 12.50.
                    // An exact midpoint such as 0.125 becomes 0.12, not 0.13.
                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // Adds this item's IPI into the header total and rounds the running sum after
                    // every item.
                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // The ICMS rate is forced to zero when the box is unchecked or
                    // ChecagemBase(situacao_tributaria, "ICMS") returns false. Everything below
                    // keys off icms_percentual being above zero.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // A rate is looked up only when ChecagemBase returns true for the item's
                        // situacao_tributaria and "ICMS". A false answer ends in the zero of the
                        // else branch, whatever the customer's state or the screen CFO. The
                        // situation code is passed as the text the row holds.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        {
                            // Rate source: CFO 5949 takes the product's icmsv. Any other CFO takes
                            // the customer's icms for customers outside SP and the product's icmsv
                            // for SP customers. The uf test is an exact, case-sensitive string
                            // comparison.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949")
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                            {
                                // Rows[0] throws IndexOutOfRangeException when
                                // ClienteEnderecotelefone is empty, so a customer row must be
                                // loaded before any item is calculated.
                                if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() != "SP")
                                    dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                                else
                                    dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            }

                        }
                        else
                        {
                            // A zero rate here carries through the rest of the case. The ICMS step
                            // clears the base columns and leaves the header alone. If substitution
                            // later runs, its tax is the zero rate times the ST base, less a
                            // v_icms of zero, so valor_icms_st is 0.00 while the ST base is still
                            // built and added to B_Icms_s_cabeca.
                            dr["icms_percentual"] = 0;
                        }
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // A zero rate means no ICMS base. v_icms stays at zero and the else branch
                    // clears the base columns, and the header ICMS totals are not touched.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        // reducao_base and Base are not locals of this method. Within this case
                        // each is assigned immediately before it is used, so no value from the
                        // previous item enters these steps. r_b_icms is a percent taken off the
                        // total: 0 keeps the full total, 100 gives a base of zero, and a value
                        // above 100 makes the base negative.
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        // The ICMS base starts from the gross item total. dr["desconto"] is not
                        // taken off here, while the ST base below does subtract it. Worked
                        // example: total 500.00 with a discount of 50.00 and r_b_icms 0 gives an
                        // ICMS base of 500.00, not 450.00.
                        Base = Convert.ToDouble(dr["total"]);

                        // Base reduction: r_b_icms is a percent taken off the item total before
                        // the rate applies. Worked example: total 1000.00 and r_b_icms 33.33 give
                        // a base of 666.70; at 18% v_icms is 120.006.
                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        // v_icms is left unrounded, so the item column keeps all decimals and only
                        // the header sum is rounded. In the example above the row holds 120.006
                        // and V_Icms_cabeca grows by 120.01.
                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        // For CFO 1352 and 2352 the item's reduced base goes to the substitution
                        // columns and its own ICMS columns are zeroed. Every other CFO keeps base
                        // and value in the normal ICMS columns and clears the substitution ones.
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "2352")
                        {
                            // Worked example for screen CFO 1352: total 1000.00, r_b_icms 0 and a
                            // rate of 12. The base 1000.00 and the tax 120.00 are added to the
                            // substitution header totals, and the item's v_icms column is set to
                            // 0. The v_icms variable still holds 120.00 for any substitution step
                            // that follows in this call.
                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms, 2);
                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms, 2);
                            // The item's own ICMS value and both own-base columns are zeroed
                            // together, so on this path the taxed base appears on the row only in
                            // the substitution columns written two lines further on.
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                            // On this path r_b_icms_s_per receives the base reduction percent. On
                            // the substitution path further down, the same column receives the
                            // product's iva markup, so anything reading the column has to know
                            // which path filled it.
                            dr["r_b_icms_s_per"] = reducao_base;
                            dr["r_b_icms_s_valor"] = b_icms;
                        }
                        else
                        {
                            // This is the ordinary path, taken by every screen CFO except 1352 and
                            // 2352, including 5401 and 6401. Worked example: total 200.00,
                            // r_b_icms 10 and rate 18 give a base of 180.00 and v_icms 32.40. The
                            // header totals grow by 180.00 and 32.40, each rounded after the add.
                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);
                            // The row receives the unrounded v_icms. A sum of this column over all
                            // items can therefore differ by a cent or more from V_Icms_cabeca,
                            // which is rounded after every addition.
                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                            // Clearing the substitution columns here means values left by an
                            // earlier pass under screen CFO 1352 or 2352 do not survive on the
                            // item. The substitution step below may fill them again with the ST
                            // base and markup.
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                        }
                    }
                    else
                    {
                        // This branch leaves r_b_icms_s_per and r_b_icms_s_valor as they are.
                        // Every branch of the substitution step below writes both of them, so they
                        // still end the call with a value set during this call.
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // Substitution (ST) step. It must stay after the ICMS step, because v_icms_s
                    // subtracts the v_icms worked out just above for this item.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // ST values are worked out only when the product has a positive iva and
                        // the screen CFO is 5401 or 6401. Every other combination zeroes the four
                        // ST columns.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            // masked_cfo.Text is compared as the screen shows it, without
                            // trimming, so the mask has to produce exactly "5401" or "6401" for
                            // substitution to run. Any other screen CFO takes the zeroing branch
                            // below even though the product has a positive iva.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401")
                            {
                                // ST base is the total plus its IPI, marked up by the product's
                                // iva, minus the discount, rounded to cents. The discount comes
                                // off after the markup, so it is not marked up. Worked example:
                                // total 1000.00, IPI 10%, iva 40%, discount 0 gives 1100.00 × 1.40
                                // = 1540.00.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                // ST tax is the rate applied to the ST base, minus the item's own
                                // ICMS. Continuing the example with 18% and no base reduction:
                                // 1540.00 × 0.18 = 277.20, less v_icms 180.00, gives 97.20. The
                                // result is negative when v_icms is the larger, and is added to
                                // the header total as it is.
                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                // Because masked_cfo holds one value for the whole screen, an item
                                // that reaches this line never went through the 1352/2352
                                // diversion above. Here the substitution header totals therefore
                                // receive only ST bases and ST taxes. With the numbers of the
                                // example above, 1540.00 and 97.20 are added, each sum rounded to
                                // cents after the add.
                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                // valor_icms_st stores the difference already rounded to cents, so
                                // the item column and its share of V_Icms_s_cabeca agree to the
                                // cent. The item's own v_icms column, by contrast, keeps every
                                // decimal.
                                dr["valor_icms_st"] = v_icms_s;
                                // The product's iva is converted again here rather than reusing
                                // the value tested above. The binding source does not move in
                                // between, so both reads see the same product row.
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                                // perc_icms_st is written only in some branches and cases. Where a
                                // path leaves it out, the row keeps whatever it held before.
                                dr["perc_icms_st"] = dr["icms_percentual"];
                            }
                            else
                            {
                                // Positive iva with a screen CFO other than 5401 or 6401: no ST
                                // base is built and the substitution header totals are not touched
                                // for this item, whatever the situation code says. perc_icms_st is
                                // zeroed along with the other three columns.
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            // For screen CFO 1352 or 2352 this zeroing also clears the
                            // r_b_icms_s_per and r_b_icms_s_valor that the ICMS step wrote for the
                            // item. The amounts that step added to B_Icms_s_cabeca and
                            // V_Icms_s_cabeca stay in the header. Company 1385 keeps those columns
                            // in the matching situation.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "2352")
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                    }
                    else
                    {
                        // When ChecagemBase rejects "IVA", the four ST columns end at zero for
                        // every screen CFO, again including the 1352/2352 values written by the
                        // ICMS step. The header substitution totals are not reduced to match.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // Company 125 reads only Ge_79_00 and ignores modelo_nota. It first rewrites the
                // item's situation and its PIS and COFINS codes from dr["cfo"], the item's own CFO
                // rather than the screen's. It then takes the product's icmsv as the ICMS rate on
                // the gross total and never computes substitution.
                case 125:

                    // These lists decide situacao_tributaria from the item's own CFO. A CFO in
                    // none of them leaves the situation as the row already had it. Convert.ToInt32
                    // throws FormatException when dr["cfo"] is empty or not numeric.
                    List<int> cf1 = new List<int> { 5101, 5102, 5103, 5107, 5124, 5125 };
                    // Worked example: an item with cfo 5152 is found in cf2 and leaves with
                    // situation "400". cfo 5102 is in cf1 and gets "101", and cfo 5902 is in cf3
                    // and gets "900". cfo 6102 is in no list and keeps the situation it arrived
                    // with. The three lists are built anew on each call.
                    List<int> cf2 = new List<int> { 5151, 5152, 5911, 5912, 5914, 5915, 5916, 5201, 5202, 5949, 7101, 7102 };
                    // dr["cfo"] is converted up to three times, once per list tested.
                    // Convert.ToInt32 on a string accepts leading and trailing white space and a
                    // sign, so " 5101 " still matches cf1. A value beyond the int range throws
                    // OverflowException.
                    List<int> cf3 = new List<int> { 5901, 5902, 5904 };

                    // The situation is set before ChecagemBase reads it below, so the ICMS and IVA
                    // tests see the code chosen here rather than the one the item arrived with.
                    // The three lists share no CFO, so the order of the tests does not change the
                    // result.
                    if (cf1.Contains(Convert.ToInt32(dr["cfo"].ToString())))
                        dr["situacao_tributaria"] = "101";
                    else
                       if (cf2.Contains(Convert.ToInt32(dr["cfo"].ToString())))
                        dr["situacao_tributaria"] = "400";
                    else
                       if (cf3.Contains(Convert.ToInt32(dr["cfo"].ToString())))
                        dr["situacao_tributaria"] = "900";

                    // Every item of this company gets PIS and COFINS CST "08", whatever its CFO.
                    dr["cst_pis"] = "08";
                    // The CST columns receive strings, unlike the numeric IPI and ICMS columns.
                    // Both are set on every call for this company, so any code stored earlier on
                    // the item is replaced.
                    dr["cst_cofins"] = "08";

                    // The IPI step of this company is the common one. It takes the product's
                    // percentual_ipi when the Ge_79_00 box is checked and zero otherwise, and
                    // works out the item value and the header addition from the same expression.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    // Worked example: total 333.33 at 15% IPI gives 49.9995, which rounds to 50.00
                    // in the item column. The same 50.00 is added to total_ipi_cabeca on the next
                    // line, because both lines evaluate the same expression.
                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // The header is rounded after each addition, so it is the sum of values
                    // rounded one at a time. Three items each with 0.333 of IPI give 0.33, then
                    // 0.66, then 0.99, not the 1.00 that rounding the plain sum of 0.999 would
                    // give.
                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // Only the ICMS checkbox and ChecagemBase decide the rate here. The customer's
                    // state and the screen CFO have no effect for this company.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // For this company the rate always comes from the product's icmsv, never
                        // from the customer row.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: total 400.00, icmsv 18 and r_b_icms 0 give a base of 400.00
                    // and v_icms 72.00. With icmsv 0 the else branch clears the item's ICMS
                    // columns and the header ICMS totals are not touched.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        // r_b_icms is read only once a positive rate is known, so a DBNull in that
                        // product column throws only for items that are actually taxed.
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        // Nothing later in this case reads v_icms, because company 125 has no
                        // substitution step. The value only reaches the item column and the header
                        // sum.
                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                       
                    }
                    else
                    {
                        // A zero rate clears the item's own ICMS columns. The substitution columns
                        // are left to the step below, which zeroes three of them on either answer
                        // and does not write perc_icms_st.
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // This company writes no ST values: the three ST columns end at zero whichever
                    // way ChecagemBase answers, and perc_icms_st is left as it was.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 1385 follows company 991 with three differences. Only screen CFO 1352
                // diverts the reduced base into the substitution totals. A zero ICMS rate also
                // clears the substitution base columns. A 1352 item whose product has no positive
                // iva keeps those columns through the substitution step. This company never writes
                // perc_icms_st.
                case 1385:

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        {
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949")
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                            {
                                // Worked example for the rate source: screen CFO 5102 and a
                                // customer row with uf "MG" and icms 12 give icms_percentual 12.
                                // The same CFO to an "SP" customer takes the product's icmsv
                                // instead. Screen CFO 5949 takes icmsv for any state, so the
                                // customer row is not read at all then.
                                if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() != "SP")
                                    dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                                else
                                    dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            }

                        }
                        else
                        {
                            dr["icms_percentual"] = 0;
                        }
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Everything below depends on the icms_percentual written just above. With a
                    // rate of zero the product's r_b_icms is never read, and the else branch
                    // clears both the own and the substitution base columns.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        // In this company only CFO 1352 moves the reduced base into the
                        // substitution columns. CFO 2352 goes through the normal ICMS columns
                        // here, unlike company 991.
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352")
                        {
                            // Worked example for screen CFO 1352: total 800.00, r_b_icms 25 and
                            // rate 12. The base 600.00 and the tax 72.00 go to the substitution
                            // header totals. The item gets v_icms 0, r_b_icms_s_per 25 and
                            // r_b_icms_s_valor 600.00.
                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms, 2);
                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms, 2);
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                            dr["r_b_icms_s_per"] = reducao_base;
                            dr["r_b_icms_s_valor"] = b_icms;
                        }
                        else
                        {
                            // Screen CFO 2352 lands here in this company, so its ICMS goes to
                            // B_Icms_cabeca and V_Icms_cabeca and to the item's own columns.
                            // Companies 991 and 10892 send the same CFO to the substitution totals
                            // instead.
                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);
                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                        }
                    }
                    else
                    {
                        // With no ICMS rate the substitution base columns are cleared as well. The
                        // ST step below then starts from zero for this item.
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    // The substitution step reads the v_icms left by the ICMS step. For screen CFO
                    // 1352 that is the diverted tax, but no ST base is built for 1352, because
                    // substitution itself needs screen CFO 5401 or 6401.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            // Worked example: screen CFO 6401, total 500.00, no IPI or discount,
                            // iva 50, rate 12 and r_b_icms 0. v_icms is 60.00 and the ST base
                            // 750.00, so v_icms_s = 90.00 − 60.00 = 30.00.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401")
                            {
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                // Unlike company 991, this path does not set perc_icms_st. The
                                // column keeps whatever the row held before, on every path of this
                                // company.
                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                            }
                            else
                            {
                                // Positive iva with any screen CFO other than 5401 or 6401 clears
                                // the three ST columns, CFO 1352 included. The 1352 base survives
                                // only through the non-positive iva branch below.
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                            }
                        }
                        else
                        {
                            // When the product has no iva, CFO 1352 skips this zeroing. The
                            // substitution columns filled by the ICMS step above for 1352
                            // therefore survive; every other CFO has them cleared.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text != "1352")
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                            }
                        }
                    }
                    else
                    {
                        // A situation rejected for "IVA" clears the three ST columns for every
                        // CFO, 1352 included. The amounts the 1352 diversion added to the header
                        // substitution totals remain.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Same steps as company 125 without the CFO mapping: product IPI and icmsv, the
                // full total as ICMS base, and no substitution.
                case 30:
                    // Company 30 reads only Ge_79_00 and ignores modelo_nota. The product's
                    // percentual_ipi is used when the IPI box is checked; otherwise the rate is 0.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;


                    // Worked example: total 99.99 at 10% IPI gives 9.999, stored as 10.00 in the
                    // item and added as 10.00 to total_ipi_cabeca.
                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: total 1200.00, icmsv 12 and r_b_icms 41.67. The reduction is
                    // 500.04 and the base 699.96. v_icms is 83.9952, which the row keeps as it is,
                    // while V_Icms_cabeca grows by 84.00 when it held a whole number of cents
                    // before.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // Neither answer of ChecagemBase yields substitution values for this company.
                    // perc_icms_st is not written on either branch, so it keeps the row's earlier
                    // value.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 1708 reads only Ge_79_00. It skips the IPI value and header addition for
                // invoices flagged by xml_importacao, uses a fixed base factor for five product
                // codes, and writes no substitution values.
                case 1708:
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    // When the invoice comes from an XML import (xml_importacao), neither the item
                    // IPI value nor the header IPI total is computed. dr["valor_ipi"] keeps the
                    // value it arrived with and total_ipi_cabeca does not grow for this item,
                    // while the ipi flag above is still set from the rate.
                    if (!Ge_79_00.frmGe_79_00.xml_importacao)
                    {
                        // Worked example with xml_importacao false: total 1500.00 at 5% IPI adds
                        // 75.00 to the header and writes 75.00 to the item. With the flag true
                        // neither line runs, so an imported item holding valor_ipi 80.00 keeps
                        // 80.00 and the header total does not include it.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);
                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);
                    }

                    // The ICMS and substitution steps below run the same way whether or not
                    // xml_importacao is set. Only the IPI amounts depend on that flag.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        // These five product codes use a fixed base factor instead of the
                        // product's r_b_icms. The comparison is an exact string match, so a code
                        // that differs in spacing or letter case takes the normal path.
                        if (((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo"].ToString() == "572.000.G01" ||
                            ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo"].ToString() == "572.000.G03" ||
                            ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo"].ToString() == "572.000.G04" ||
                            ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo"].ToString() == "572.000.G05" ||
                            ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo"].ToString() == "572.000.G06")
                        {
                            // The base is the total less 61.11% of it, not rounded. Worked
                            // example: total 1000.00 gives 388.90, and total 0.10 gives 0.03889,
                            // kept with all decimals. Math.Abs turns the result positive when the
                            // total is negative.
                            reducao_base = 61.11;
                            // This base is not rounded and uses the factor 0.6111 directly. Worked
                            // example: total 123.45 gives 48.009705. The row keeps every decimal,
                            // and B_Icms_cabeca grows by 48.01 when it held a whole number of
                            // cents before.
                            b_icms = Math.Abs(Convert.ToDouble(dr["total"]) - (Convert.ToDouble(dr["total"]) * 0.6111));
                        }
                        else
                        {
                            // Every other product takes its own r_b_icms, with the base rounded to
                            // cents as in the other companies.
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);
                        }

                        // v_icms follows from whichever base was chosen above. Worked example for
                        // a listed code: a base of 388.90 at 12% gives 46.668, stored as it is in
                        // the row and added to V_Icms_cabeca as 46.67.
                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        // For the five listed codes r_b_icms_per receives 61.11, so the stored
                        // percent matches the factor used. r_b_icms_valor holds the unrounded base
                        // from the Math.Abs line.
                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // This company writes no substitution values. Both answers of ChecagemBase
                    // zero the same three columns, and perc_icms_st is not written.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 25 is split by modelo_nota. The model 1 and model 2 blocks below run
                // identical statements, so a change meant for both has to be made in both. Model 9
                // has its own situation mapping, a customer-row ICMS rate and substitution for any
                // CFO.
                case 25:
                    // modelo_nota picks the screen read. Models 1 and 2 use Ge_76_00 and model 9
                    // uses Ge_79_00; any other model writes nothing for this company and adds
                    // nothing to the header.
                    if (modelo_nota == 1)
                    {
                        // Models 1 and 2 read the checkboxes and the current product of Ge_76_00,
                        // so that screen's binding source must sit on the product of the item
                        // being calculated. Ge_79_00 is not consulted in these two branches.
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // In models 1 and 2 only the header IPI total is updated. dr["valor_ipi"]
                        // and dr["v_icms"] are not written and keep their previous values, and the
                        // ICMS rate is not filtered by ChecagemBase.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            // The rate is the product's icmsv whenever the Ge_76_00 box is
                            // checked. ChecagemBase is not called, so the item's situation code
                            // has no effect on ICMS in models 1 and 2.
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 300.00, icmsv 12 and r_b_icms 0 give a base of
                        // 300.00. V_Icms_cabeca grows by 36.00, while the row receives only
                        // r_b_icms_per 0 and r_b_icms_valor 300.00.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        // Models 1 and 2 never compute substitution; the three ST columns are
                        // always cleared and perc_icms_st is left as it was.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 2)
                    {
                        // This block uses the same Ge_76_00 checkbox and product row as model 1,
                        // and the same statements from here to its end.
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 2 takes the same steps as model 1: Ge_76_00 rates, header-only IPI
                        // and ICMS values, and no substitution.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 2; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 9)
                    {
                        // Only CFO 5405 and 5102 change the tax situation, and they do so before
                        // ChecagemBase reads it. Other CFOs keep the situation the item arrived
                        // with.
                        if (dr["cfo"].ToString() == "5405")
                            dr["situacao_tributaria"] = "060";
                        else if (dr["cfo"].ToString() == "5102")
                            dr["situacao_tributaria"] = "000";

                        // In model 9 the IPI box and product come from Ge_79_00, and the IPI value
                        // is written to the item as well as added to the header.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;


                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        // ChecagemBase tests the situation set above for CFO 5405 and 5102. Items
                        // mapped to "060" or "000" therefore take or skip the rate on those codes
                        // alone.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            // In model 9 the ICMS rate comes from the customer's row (icms), not
                            // from the product.
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                            else
                                dr["icms_percentual"] = 0;
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 1000.00, customer icms 7 and r_b_icms 0 give a
                        // base of 1000.00 and v_icms 70.00. The customer's rate applies to every
                        // item of the invoice alike, whatever its product.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        // The substitution tax here uses icms_percentual, the customer's rate
                        // chosen above, and subtracts the v_icms of the ICMS step. With the ICMS
                        // box unchecked both are 0, so the ST tax is 0.00 though the base is still
                        // built and added to the header.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                // In this company the ST step does not filter by CFO: any item
                                // whose situation passes the IVA test and whose product has a
                                // positive iva gets substitution.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                // Worked example, continuing: no IPI or discount and iva 35 give
                                // an ST base of 1350.00. At the customer's 7% that is 94.50, less
                                // the own 70.00, so v_icms_s is 24.50.
                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                // perc_icms_st is not written on any path of model 9 in this
                                // company, so it keeps the row's earlier value.
                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;

                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);

                            }
                            else
                            {
                                // A product iva of zero or below gives no substitution, even
                                // though the situation passed the IVA test.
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
                    }

                    // Any modelo_nota other than 1, 2 or 9 reaches this break with dr untouched
                    // and nothing added to the header totals for the item.
                    break;

                // Company 33 handles models 1 and 9. Model 1 uses Ge_76_00 and the gross total as
                // ICMS base. Model 9 uses Ge_79_00, a base net of the discount, and substitution
                // with the product's iva for any CFO.
                case 33:

                    // Model 1 reads Ge_76_00 and model 9 reads Ge_79_00. Any other model leaves
                    // the item and the totals untouched for this company.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;


                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        // In model 1 the Ge_76_00 rate is applied without ChecagemBase, so the
                        // situation code does not filter ICMS.
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 750.00, icmsv 18 and r_b_icms 20 give a base of
                        // 600.00 and a tax of 108.00. Only the base reaches the row.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;

                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 9)
                    {

                        // From here on model 9 reads Ge_79_00 only, and the Ge_76_00 screen plays
                        // no part.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                                dr["icms_percentual"] = 0;
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // The product's icmsv is taken after the ChecagemBase test. A zero rate
                        // skips the discount-net base below and leaves the item's ICMS columns at
                        // zero.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // Here the ICMS base is the total net of the discount. Worked example:
                            // total 500.00, discount 20.00, r_b_icms 0 gives a base of 480.00.
                            Base = Convert.ToDouble(dr["total"]) - Convert.ToDouble(dr["desconto"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                // Continuing the example with iva 40, no IPI and an 18% rate: own
                                // ICMS is 480.00 × 18% = 86.40. ST base is 500.00 × 1.40 − 20.00 =
                                // 680.00, and v_icms_s = 122.40 − 86.40 = 36.00.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                // The discount lowers the ICMS base by its full amount before the
                                // reduction, and lowers the ST base by the same amount after the
                                // markup, not by a marked-up amount. In the example above that
                                // gives 480.00 against 680.00.
                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;

                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                // perc_icms_st takes the ICMS rate on this path and is zeroed when
                                // iva is not positive. The rejected-situation branch below does
                                // not write it.
                                dr["perc_icms_st"] = dr["icms_percentual"];
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            // perc_icms_st is not written in this branch, unlike the two branches
                            // above, so a value left from an earlier pass remains on the item.
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                        }
                    }

                    break;

                // Company 412 splits model 1 from every other model. Model 1 uses Ge_76_00 and a
                // base net of the discount. The other branch uses Ge_79_00, adds freight to the
                // ICMS base, fixes the rate at 12 for item CFO 6949 to MG, and computes
                // substitution with the product's iva for any CFO.
                case 412:

                    // Model 1 reads Ge_76_00; every other model, not only 9, takes the Ge_79_00
                    // path below.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // The item's ncm column is overwritten with its cfo value on every model 1
                        // call, whatever the rates. The other branch of this company leaves ncm
                        // alone.
                        dr["ncm"] = dr["cfo"];

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // In model 1 the ICMS base is the total net of the discount.
                            Base = Convert.ToDouble(dr["total"]) - Convert.ToDouble(dr["desconto"]);
                            // Worked example: total 500.00, discount 25.00, r_b_icms 0 and icmsv
                            // 12 give a base of 475.00 and a tax of 57.00, which reaches only the
                            // header.
                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    {
                        // Every modelo_nota except 1 runs this block, 2 and 9 included.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        // ChecagemBase gates the product rate first. The CFO 6949 rule that
                        // follows can still set a rate after it answered false.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                                dr["icms_percentual"] = 0;

                            // For CFO 6949 to MG customers the rate is fixed at 12. It is set
                            // after the lookup so it wins, and it applies even when ChecagemBase
                            // set the rate to zero. The state is read from column "UF"; DataTable
                            // column lookup ignores case, so it finds the same column as "uf".
                            if (dr["cfo"].ToString() == "6949")
                            {
                                // The switch has a single label, so any state other than MG keeps
                                // the rate found by the lookup. In this branch the customer row is
                                // read only for items whose cfo is 6949.
                                switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["UF"].ToString())
                                {
                                    case "MG":
                                        // Worked example: a 6949 item of 1000.00 to an MG
                                        // customer, with no freight and r_b_icms 0, gets v_icms
                                        // 120.00 whether its product's icmsv was 0 or 18.
                                        dr["icms_percentual"] = 12;
                                        break;
                                }
                            }
                        }
                        else
                            dr["icms_percentual"] = 0;

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            // The item's freight (dr["frete"]) is added to the ICMS base. Worked
                            // example: total 1000.00, freight 50.00, r_b_icms 0, rate 12% gives
                            // base 1050.00 and v_icms 126.00. The ST base below does not include
                            // the freight.
                            lc = Convert.ToDouble(dr["frete"]);
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // lc is not declared in this method. It is set on the line before and
                            // read only here, so its value does not depend on earlier items.
                            Base = Convert.ToDouble(dr["total"]) + lc;
                            // The reduction applies to the total and the freight together. Worked
                            // example: total 1000.00, freight 50.00 and r_b_icms 20 give a base of
                            // 840.00.
                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        // The substitution step does not look at any CFO or at the ICMS checkbox.
                        // With the box unchecked icms_percentual is 0, so v_icms_s is 0.00 while
                        // the ST base is still built and added to B_Icms_s_cabeca.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                // Worked example: total 1000.00, freight 50.00, no IPI or
                                // discount, iva 40 and rate 12. v_icms is 126.00 because it
                                // includes the freight, and the ST base is 1400.00 without it, so
                                // v_icms_s = 168.00 − 126.00 = 42.00.
                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;

                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                // perc_icms_st is written on all three paths of this branch: the
                                // rate when substitution runs and 0 otherwise.
                                dr["perc_icms_st"] = dr["icms_percentual"];
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }

                    break;

                // The IPI and ICMS steps read Ge_79_00 regardless of modelo_nota. The ICMS rate
                // comes from the customer row.
                case 465:
                    // Company 465 reads Ge_79_00 for every model and takes the customer's icms as
                    // the rate. It uses a fixed 7 and a fixed 40% markup for screen CFO 6401 to
                    // DF.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        {
                            // The customer's icms rate is replaced by 7 for CFO 6401 to DF
                            // customers. The override comes after the lookup so it wins.
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);

                            // Both the screen CFO and the customer state must match; CFO 6401 to
                            // any other state keeps the customer's icms. This override runs only
                            // when ChecagemBase accepted "ICMS".
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401" && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "DF")
                            {
                                dr["icms_percentual"] = 7;
                            }
                        }
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: CFO 6401 to DF with total 1000.00 and r_b_icms 0 gives a
                    // base of 1000.00 and v_icms 70.00 at the fixed 7.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // Both CFO tests below use & rather than &&, so the product's iva is converted
                    // even when the CFO does not match. A DBNull iva therefore throws for any CFO
                    // once the situation passes the IVA test and the ICMS box is checked.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Substitution here also requires the ICMS box to be checked; with it
                        // unchecked the ST columns stay at zero.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            // Two ST paths. CFO 5401 with a positive product iva uses that iva as
                            // the markup. CFO 6401 to a DF customer with a positive iva uses a
                            // fixed 40% markup. Anything else zeroes the ST columns.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" & Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                // Worked example for CFO 5401: total 1000.00, IPI 10, iva 30,
                                // discount 20.00, customer icms 18 and r_b_icms 0. v_icms is
                                // 180.00, and the ST base is 1100.00 × 1.30 − 20.00 = 1410.00. 18%
                                // of that is 253.80, so v_icms_s is 73.80.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                            }
                            else
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401" & Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0 && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "DF")
                            {
                                // Worked example for the fixed markup: total 1000.00, no IPI or
                                // discount gives a base of 1400.00. With the 7% rate set above and
                                // v_icms 70.00, v_icms_s = 98.00 − 70.00 = 28.00.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(40) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                // r_b_icms_s_per records the product's iva, not the fixed 40 used
                                // for the base. A product iva of 30 stores 30, although the base
                                // was built with 40.
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                            }
                            else
                            {
                                // This branch is reached for screen CFO 6401 to any state but DF,
                                // for any CFO other than 5401 and 6401, and for a non-positive
                                // iva. perc_icms_st is never written in this company.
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
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // This company always reads Ge_76_00, whatever modelo_nota is. It writes the
                // item's v_icms but not valor_ipi, and has no substitution.
                case 46:

                    // Company 46 reads Ge_76_00's IPI box and current product whatever modelo_nota
                    // is. That screen must therefore be positioned on the item's product whenever
                    // this company calculates.
                    if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    // IPI feeds only the header here; the item's valor_ipi is not written for this
                    // company.
                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // ChecagemBase is not called, so every situation code gets the product's icmsv
                    // when the box is checked.
                    if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                    {
                        dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: total 640.00, icmsv 12 and r_b_icms 50 give a base of 320.00
                    // and v_icms 38.40. Both are written to the row and added to the header.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        // Unlike the model 1 blocks of the other Ge_76_00 companies, this one
                        // writes v_icms to the item, so row and header agree apart from the
                        // header's rounding.
                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }
                    // This company never computes substitution; the ST columns are cleared for
                    // every item.
                    dr["valor_icms_st"] = 0;
                    dr["r_b_icms_s_per"] = 0;
                    dr["r_b_icms_s_valor"] = 0;

                    break;

                // Company 9048 handles models 1 and 9, and both build the ICMS base net of the
                // discount. Model 1 reads Ge_76_00, copies cfo into ncm and has no substitution.
                // Model 9 reads Ge_79_00 and computes substitution with the product's iva for any
                // CFO.
                case 9048:
                    // Model 1 reads Ge_76_00 and model 9 reads Ge_79_00; any other model writes
                    // nothing.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        // As in model 1 of company 412, ncm receives the cfo value before ICMS is
                        // worked out. The model 9 branch below leaves ncm alone.
                        dr["ncm"] = dr["cfo"];

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // In model 1 the ICMS base is the total net of the discount.
                            Base = Convert.ToDouble(dr["total"]) - Convert.ToDouble(dr["desconto"]);
                            // Worked example: total 1000.00, discount 100.00, r_b_icms 10 and
                            // icmsv 18. The net base of 900.00 is reduced to 810.00, and a tax of
                            // 145.80 goes to the header only.
                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 9)
                    {
                        // Model 9 repeats the common Ge_79_00 IPI step and writes valor_ipi to the
                        // item as well as to the header.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);


                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                                dr["icms_percentual"] = 0;
                        }
                        else
                            dr["icms_percentual"] = 0;

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // In model 9 too the ICMS base is net of the discount, while the ST
                            // base below starts from the gross total and subtracts the discount
                            // after the markup.
                            Base = Convert.ToDouble(dr["total"]) - Convert.ToDouble(dr["desconto"]);
                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                // Worked example for model 9: total 1000.00, discount 100.00, no
                                // IPI, iva 40, icmsv 18 and r_b_icms 10. v_icms is 145.80, and the
                                // ST base is 1400.00 − 100.00 = 1300.00. 18% of that is 234.00, so
                                // v_icms_s is 88.20.
                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;

                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["perc_icms_st"] = dr["icms_percentual"];
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            // Unlike company 33, the rejected-situation branch here also zeroes
                            // perc_icms_st.
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }

                    break;

                case 109:

                    // Model 1 reads Ge_76_00 with the full total as ICMS base and no substitution;
                    // model 9 reads Ge_79_00 and can add ST. Other models write nothing.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 900.00, icmsv 7 and r_b_icms 0 give a base of
                        // 900.00, and 63.00 is added to V_Icms_cabeca while the row receives only
                        // the base.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 9)
                    {

                        // Model 9 reads Ge_79_00 from here on and writes valor_ipi to the item as
                        // well as to the header.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                                dr["icms_percentual"] = 0;
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // The ICMS base is the gross total in this company; the discount enters
                        // only the ST base.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                // Worked example: total 800.00, no IPI or discount, iva 50, rate
                                // 12, no base reduction. Base 1200.00; v_icms_s = 144.00 − 96.00 =
                                // 48.00.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                // Unlike model 9 of company 33, both zeroing branches here also
                                // clear perc_icms_st.
                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;

                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["perc_icms_st"] = dr["icms_percentual"];
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }
                    break;

                case 36:

                    // Model 1 reads Ge_76_00 and model 9 reads Ge_79_00; any other model leaves
                    // the item untouched.
                    if (modelo_nota == 1)
                    {
                        // Model 1 of this company runs the same steps as model 1 of companies 636
                        // and 1233, including the local "ICMS" rule for untaxed items.
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 250.00, icmsv 18 and r_b_icms 0 give a base of
                        // 250.00, and 45.00 is added to the header only.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;

                        }
                        else
                        {
                            // The item's base columns are cleared first, and the rule below can
                            // still raise V_Icms_cabeca although the item shows no ICMS. Worked
                            // example: with the box unchecked, a product with local "ICMS", total
                            // 250.00 and tipo_produto 3 adds 250.00 to V_Icms_cabeca, while
                            // B_Icms_cabeca stays the same.
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;

                            // With no ICMS rate, a product whose local is "ICMS" and whose
                            // tipo_produto is 3 adds its whole item total to the header ICMS value
                            // (not to the base), unrounded. Because & evaluates both sides,
                            // tipo_produto is converted even when local differs, and a DBNull
                            // there throws.
                            if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["local"].ToString() == "ICMS" & Convert.ToInt32(dr["tipo_produto"]) == 3)
                                V_Icms_cabeca = V_Icms_cabeca + Convert.ToDouble(dr["total"]);
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 9)
                    {

                        // Model 9 reads Ge_79_00's IPI box and product and writes valor_ipi to the
                        // item.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            // With the ICMS box checked, only CFO 5102 and 6102 set a rate. Any
                            // other CFO leaves icms_percentual as the row already held it, and the
                            // ICMS step below uses that value.
                            if (dr["cfo"].ToString() == "5102" || dr["cfo"].ToString() == "6102")
                            {
                                if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                    dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                                else
                                    dr["icms_percentual"] = 0;
                            }
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // For CFOs other than 5102 and 6102 this test sees whatever
                        // icms_percentual held when the call began. A positive leftover rate still
                        // builds a base, a tax and header additions.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Worked example: cfo 5102, total 400.00, icmsv 18 and r_b_icms 0 give
                            // v_icms 72.00 in the row and in the header.
                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        // Model 9 of this company writes no substitution: the ST columns and
                        // perc_icms_st end at zero on both branches.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }

                    break;

                // Company 10718 runs the same steps as company 33: a gross-total base in model 1,
                // and in model 9 a base net of the discount with product-iva substitution. The one
                // difference is that its model 9 rejected-situation branch also zeroes
                // perc_icms_st.
                case 10718:

                    // Model 1 reads Ge_76_00 and model 9 reads Ge_79_00; any other model leaves
                    // the item untouched.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // Worked example: total 1500.00, icmsv 12 and r_b_icms 0 give a base
                            // of 1500.00, and 180.00 is added only to the header.
                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    if (modelo_nota == 9)
                    {

                        // Model 9 reads Ge_79_00 from here on.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                                dr["icms_percentual"] = 0;
                        }
                        else
                            dr["icms_percentual"] = 0;

                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                            // In model 9 the ICMS base is the total net of the discount.
                            Base = Convert.ToDouble(dr["total"]) - Convert.ToDouble(dr["desconto"]);

                            // With the discount already taken off, the reduction applies to the
                            // net amount. Worked example: total 1000.00, discount 100.00 and
                            // r_b_icms 20 give 720.00.
                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                // Worked example: total 1000.00, discount 100.00, no IPI, iva 30,
                                // rate 12, no reduction. ICMS base 900.00 and v_icms 108.00. ST
                                // base 1300.00 − 100.00 = 1200.00, and v_icms_s = 144.00 − 108.00
                                // = 36.00.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                // perc_icms_st takes the ICMS rate here, and both zeroing branches
                                // below clear it.
                                dr["perc_icms_st"] = dr["icms_percentual"];
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }

                    break;

                // Company 83 keys everything on the screen CFO. Some CFOs switch off both
                // calculation boxes and the financial box, and the situation code is chosen from
                // the CFO. The ICMS rate comes from the customer row. Substitution for screen CFO
                // 5401/6401 uses fixed markups and destination rates looked up by NCM and customer
                // state.
                case 83:

                    // For these CFOs both calculation checkboxes are unchecked before any rate is
                    // read, so this item gets zero IPI and ICMS. The boxes stay unchecked on the
                    // screen afterwards, so every item calculated later, on this invoice or the
                    // next, also sees them off until someone checks them again.
                    if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5124" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5125" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6124" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6125" ||
                        Ge_79_00.frmGe_79_00.masked_cfo.Text == "5902" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6902" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5925" ||
                        Ge_79_00.frmGe_79_00.masked_cfo.Text == "6925" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5921" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6921")
                    {
                        // Setting Checked on a WinForms CheckBox raises its CheckedChanged event
                        // when the value changes. Any handler attached on the screen therefore
                        // runs here, in the middle of the item calculation.
                        Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked = false;
                        Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked = false;
                    }

                    // The tax situation here is chosen from the screen's CFO (masked_cfo), not
                    // from dr["cfo"]. CFOs not named in the chain keep the situation the item
                    // arrived with. The choice must stay before the ChecagemBase calls below,
                    // which read situacao_tributaria.
                    if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101")
                        dr["situacao_tributaria"] = "000";
                    else if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401")
                        dr["situacao_tributaria"] = "010";
                    else
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5124" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5125" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6124" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6125")
                        dr["situacao_tributaria"] = "051";
                    else
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5902" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5925" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6902" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6925")
                        dr["situacao_tributaria"] = "050";
                    else
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5921" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6921")
                        dr["situacao_tributaria"] = "040";

                    // Runs after the chain, so CFO 5903 and 6903 always end with situation "050"
                    // whatever the chain did.
                    if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5903" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6903")
                        dr["situacao_tributaria"] = "050";

                    // verifica se não gera financeiro

                    try
                    {
                        // For these CFOs the invoice is set not to generate financial entries by
                        // unchecking GeraFinanceiro. If masked_cfo is empty or not numeric,
                        // Convert.ToInt32 throws and the empty catch leaves the box as it was, so
                        // the rest of the item is still calculated.
                        List<int> cfopVerifica = new List<int>() { 5902, 5903, 5925, 5911, 5915, 5949, 5921, 6902, 6903, 6925, 6911, 6915, 6949, 6921 };
                        // Trim removes spaces around the screen value, so " 5902" still matches.
                        // Screen CFO 5949 turns off GeraFinanceiro but is not in the list that
                        // unchecks the calculation boxes, so IPI and ICMS are still worked out for
                        // it.
                        if (cfopVerifica.Contains(Convert.ToInt32(Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim())))
                            Ge_79_00.frmGe_79_00.checkBox_GeraFinanceiro.Checked = false;
                    }
                    catch { }

                    // For the CFOs that unchecked the box above this reads false, so their IPI
                    // rate is zero whatever the product holds.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    // Worked example: screen CFO 5101, total 800.00 and percentual_ipi 5 give
                    // valor_ipi 40.00, and the same 40.00 is added to the header.
                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // The ICMS rate comes from the customer's row. CFOs that unchecked the box
                        // above always end at zero here.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: screen CFO 5101 sets situation "000". If ChecagemBase
                    // accepts it and the customer's icms is 12, total 1000.00 with r_b_icms 0
                    // gives v_icms 120.00.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // The ST tables below apply only for screen CFO 5401 or 6401 with the ICMS box
                    // still checked.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // For the CFOs that unchecked the ICMS box at the top of this case this
                        // test is false. They reach the branch that writes only three of the four
                        // ST columns.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            // ok is not a local of this method. Setting it to true here on every
                            // pass discards what an earlier item left, so only this item's table
                            // lookup decides.
                            ok = true;

                            // The CFO here is the screen's, so on a 5401 or 6401 invoice every
                            // item goes to the NCM tables, each with its own ncm.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401")
                            {
                                // Both rates are percents. _aliquota_acrescimo is the markup on
                                // the ST base and _aliquota_reducao is the destination rate
                                // applied to it. They stay 0 when no table entry matches, but ok
                                // then stays true and they are never used.
                                double _aliquota_acrescimo = 0;
                                double _aliquota_reducao = 0;

                                // Markup (_aliquota_acrescimo) and destination rate
                                // (_aliquota_reducao) are looked up by trimmed NCM and customer
                                // state. The three NCM blocks test different values of the same
                                // field, so at most one of them can set the rates.
                                if (dr["ncm"].ToString().Trim() == "39229000")
                                {
                                    // The state is matched exactly against the labels, so it must
                                    // be stored in the same upper-case form. A state with no label
                                    // leaves ok true and the item gets no substitution.
                                    switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                    {
                                        case "AC":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            // Each matching label sets ok to false and leaves the
                                            // switch. The next NCM block cannot match as well,
                                            // because the item's ncm equals at most one of the
                                            // three codes.
                                            ok = false;
                                            break;
                                        case "AL":
                                            _aliquota_acrescimo = 66.95;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "AP":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "BA":
                                            _aliquota_acrescimo = 66.95;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "DF":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "ES":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "GO":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "MA":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        // Worked example for MG: total 1000.00, no IPI or
                                        // discount, icms_percentual 12. The ST base is 1513.20,
                                        // and 18% of it is 272.376. Less the own 120.00 that gives
                                        // v_icms_s 152.38.
                                        case "MG":
                                            _aliquota_acrescimo = 51.32;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                        case "MT":
                                            _aliquota_acrescimo = 56.87;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "PR":
                                            _aliquota_acrescimo = 51.32;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                        case "PE":
                                            _aliquota_acrescimo = 58.00;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "RJ":
                                            _aliquota_acrescimo = 53.19;
                                            _aliquota_reducao = 19;
                                            ok = false;
                                            break;
                                        case "RS":
                                            _aliquota_acrescimo = 49.49;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "SC":
                                            // For SC customers the rates also depend on the first
                                            // row of IEcliente: tipo_empresa "4" takes the lower
                                            // markup, anything else the higher one. IEcliente must
                                            // hold a row here or Rows[0] throws.
                                            if (Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["tipo_empresa"].ToString() == "4")
                                            {
                                                // Worked example for an SC customer whose IEcliente
                                                // row has tipo_empresa "4": total 2000.00, no IPI or
                                                // discount, icms_percentual 12. The ST base is
                                                // 2297.00, and 17% of it is 390.49. Less the own
                                                // 240.00 that gives v_icms_s 150.49.
                                                _aliquota_acrescimo = 14.85;
                                                _aliquota_reducao = 17;
                                            }
                                            else
                                            {
                                                _aliquota_acrescimo = 49.49;
                                                _aliquota_reducao = 17;
                                            }
                                            ok = false;
                                            break;
                                        case "SE":
                                            _aliquota_acrescimo = 57.99;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "SP":
                                            _aliquota_acrescimo = 49.00;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                    }
                                }

                                if (dr["ncm"].ToString().Trim() == "39162000")
                                {
                                    // This table has no ES label, unlike the table for 39229000,
                                    // so an ES customer gets no substitution on NCM 39162000.
                                    switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                    {
                                        case "AC":
                                            _aliquota_acrescimo = 61.35;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "AL":
                                            _aliquota_acrescimo = 75.92;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "AP":
                                            _aliquota_acrescimo = 61.35;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "BA":
                                            _aliquota_acrescimo = 75.92;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "DF":
                                            _aliquota_acrescimo = 61.35;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "GO":
                                            _aliquota_acrescimo = 61.35;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "MA":
                                            _aliquota_acrescimo = 61.35;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "MG":
                                            _aliquota_acrescimo = 54.54;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                        case "MT":
                                            _aliquota_acrescimo = 56.87;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "PE":
                                            _aliquota_acrescimo = 61.30;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "PR":
                                            // Worked example for PR: total 500.00, no IPI or
                                            // discount, icms_percentual 12. The ST base is 720.00,
                                            // and 18% of it is 129.60. Less the own 60.00 that
                                            // gives v_icms_s 69.60.
                                            _aliquota_acrescimo = 44.00;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                        case "RJ":
                                            _aliquota_acrescimo = 53.19;
                                            _aliquota_reducao = 19;
                                            ok = false;
                                            break;
                                        case "RS":
                                            _aliquota_acrescimo = 66.46;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "SC":
                                            if (Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["tipo_empresa"].ToString() == "4")
                                            {
                                                _aliquota_acrescimo = 15.80;
                                                _aliquota_reducao = 17;
                                            }
                                            else
                                            {
                                                _aliquota_acrescimo = 52.67;
                                                _aliquota_reducao = 17;
                                            }
                                            ok = false;
                                            break;
                                        case "SE":
                                            _aliquota_acrescimo = 61.35;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "SP":
                                            _aliquota_acrescimo = 58;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                    }
                                }

                                if (dr["ncm"].ToString().Trim() == "39259090")
                                {
                                    // Only BA and SP have labels for NCM 39259090. Every other
                                    // state leaves ok true and the item without substitution.
                                    switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                    {
                                        case "BA":
                                            _aliquota_acrescimo = 63.59;
                                            _aliquota_reducao = 17;
                                            ok = false;
                                            break;
                                        case "SP":
                                            _aliquota_acrescimo = 46.00;
                                            _aliquota_reducao = 18;
                                            ok = false;
                                            break;
                                    }
                                }

                                // ok starts true and only a matching NCM and customer state entry
                                // in the tables above sets it false. ST is computed only when ok
                                // is false, so an NCM or a state missing from the tables gives the
                                // item no substitution at all, with its four ST columns zeroed.
                                if (ok == false)
                                {
                                    // The own ICMS subtracted here is recomputed on the full item
                                    // total at icms_percentual and rounded to cents. It does not
                                    // use the product's base reduction that produced v_icms above,
                                    // so with r_b_icms above zero the two values differ.
                                    double _valor_icms = Math.Round(Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["icms_percentual"]) / 100), 2);
                                    b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (_aliquota_acrescimo / 100))
                                       + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                       * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                    // Worked example for an SP customer and NCM 39229000: total
                                    // 1000.00, no IPI, no discount, icms_percentual 12. ST base is
                                    // 1000.00 × 1.49 = 1490.00. At the 18% destination rate that
                                    // is 268.20; less the 120.00 own ICMS gives v_icms_s 148.20.
                                    v_icms_s = Math.Round((b_icms_s * (_aliquota_reducao / 100)) - _valor_icms, 2);

                                    // Only items whose NCM and state matched a table entry add to
                                    // the substitution header totals; a miss adds nothing.
                                    B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                    V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                    dr["valor_icms_st"] = v_icms_s;
                                    // r_b_icms_s_per keeps the markup actually used from the
                                    // table, and perc_icms_st keeps icms_percentual.
                                    dr["r_b_icms_s_per"] = _aliquota_acrescimo;
                                    dr["r_b_icms_s_valor"] = b_icms_s;
                                    dr["perc_icms_st"] = dr["icms_percentual"];
                                }
                                else
                                {
                                    // ok is still true, so the NCM or the state had no table
                                    // entry. The four ST columns are cleared and nothing is added
                                    // to the header.
                                    dr["valor_icms_st"] = 0;
                                    dr["r_b_icms_s_per"] = 0;
                                    dr["r_b_icms_s_valor"] = 0;
                                    dr["perc_icms_st"] = 0;
                                }
                            }
                            else
                            {
                                // Screen CFO other than 5401 or 6401: no table lookup is done, and
                                // ok stays at the true set above.
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            // This branch is reached when the ICMS box is unchecked, which
                            // includes every CFO that unchecked it at the top of this case.
                            // valor_icms_st is not written here, so it keeps the value the row
                            // held before.
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }
                    else
                    {
                        // A situation rejected for "IVA" clears all four ST columns, whatever the
                        // boxes show.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // IPI here only feeds the header total; dr["valor_ipi"] is not written. The ICMS
                // rate comes from the customer row, and there is no substitution.
                case 11818:

                    // Company 11818 reads Ge_79_00 for every model, with the customer's icms rate
                    // and an ICMS base net of the discount.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    // As in company 11818, IPI feeds only the header; the item's valor_ipi column
                    // is not written.
                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // The rate comes from the customer's row rather than the product, so every
                        // item to the same customer gets the same ICMS rate.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        // The ICMS base is the total net of the discount. Worked example: total
                        // 300.00, discount 30.00, r_b_icms 10 gives a base of 243.00.
                        Base = Convert.ToDouble(dr["total"]) - Convert.ToDouble(dr["desconto"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        // Continuing the example above with a customer icms of 12: v_icms is
                        // 29.16, written to the row and added to V_Icms_cabeca.
                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // Company 9312 reads Ge_79_00 for every model. Its one special rule gives
                // situation "900" to listed NCMs on item CFO 5102 for SP customers. After that it
                // runs the common IPI step and a product-icmsv ICMS step, and it writes no
                // substitution.
                case 9312:

                    // NCMs for which SP customers on CFO 5102 get situation "900". The match is an
                    // exact string comparison without trimming, so dr["ncm"] must hold the code
                    // exactly as listed.
                    List<String> ncms = new List<String>();
                    // The list is rebuilt on each call. ClienteEnderecotelefone.Rows[0] is read
                    // for every item of this company, even when the cfo is not 5102, so a customer
                    // row must be loaded first.
                    ncms.Add("61000000");
                    ncms.Add("61061000");
                    ncms.Add("62045300");
                    ncms.Add("61044300");
                    ncms.Add("62044400");
                    ncms.Add("91139113");
                    ncms.Add("64051025");
                    ncms.Add("90041000");
                    ncms.Add("42022100");
                    ncms.Add("62111200");

                    // Decided before ChecagemBase reads the situation, so the ICMS and IVA tests
                    // below see "900" for these items.
                    if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "SP")
                    {
                        if (dr["cfo"].ToString() == "5102")
                        {
                            // Worked example: an SP customer, item cfo 5102 and ncm 62045300 give
                            // "900". The same item to an RJ customer, or with cfo 5405, keeps the
                            // situation it arrived with.
                            if (ncms.Contains(dr["ncm"].ToString()))
                            {
                                dr["situacao_tributaria"] = "900";
                            }
                        }
                    }

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);


                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // The ICMS rate comes from the product's icmsv. Substitution columns and
                    // perc_icms_st are always zeroed for this company.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: total 1000.00, icmsv 18 and r_b_icms 0 give v_icms 180.00.
                    // An item set to "900" above gets this only if ChecagemBase accepts "900" for
                    // ICMS.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // The ICMS rate comes from the customer row. Substitution runs for any CFO when
                // the situation passes the IVA test and the product iva is positive; perc_icms_st
                // is not written.
                case 2220:

                    // Company 2220 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        // Worked example: total 600.00, customer icms 12 and r_b_icms 0 give a
                        // base of 600.00 and v_icms 72.00.
                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // With the ICMS box unchecked the rate is 0, so a substitution that still runs
                    // here adds its ST base to the header with a tax of 0.00.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            // Worked example, continuing: IPI 5, iva 40 and no discount give an ST
                            // base of 630.00 × 1.40 = 882.00. 12% of that is 105.84, less 72.00,
                            // so v_icms_s is 33.84.
                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }


                    break;

                // Same as company 2220, except that perc_icms_st is set to the ICMS rate when ST
                // applies and zeroed otherwise.
                case 13318:

                    // Company 13318 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example: total 1000.00, no IPI or discount, iva 50, customer icms
                        // 17 and r_b_icms 0. v_icms is 170.00 and the ST base 1500.00, so v_icms_s
                        // = 255.00 − 170.00 = 85.00.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
                            dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                            dr["perc_icms_st"] = dr["icms_percentual"];

                        }
                        else
                        {
                            // Non-positive iva: the ST columns and perc_icms_st are all zeroed,
                            // and the header substitution totals are unchanged.
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // Company 12198 reads Ge_79_00 for every model. The ICMS rate comes from the digit
                // count of the customer's cgc_cic and from the customer's state, not from the
                // product, and no substitution is written.
                case 12198:
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        {
                            // The rate depends on the number of digits in cgc_cic. 14 digits use
                            // the state table: 12 for RS, SC, PR, MG and RJ, 18 for SP, 7 for any
                            // other state. 11 digits take 18. Any other length, including an
                            // empty value, leaves icms_percentual as the row already held it.
                            if (Convert.ToInt32(padrao.utilitarios.RetornaNumeros(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString()).Length) == 14)
                            {
                                // Worked example with 14 digits, total 1000.00 and r_b_icms 0: an
                                // RS customer gets 12 and v_icms 120.00, an SP customer 18 and
                                // 180.00, and a BA customer the default 7 and 70.00.
                                switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                {
                                    case "RS":
                                        dr["icms_percentual"] = 12;
                                        break;
                                    case "SC":
                                        dr["icms_percentual"] = 12;
                                        break;
                                    case "PR":
                                        dr["icms_percentual"] = 12;
                                        break;
                                    case "MG":
                                        dr["icms_percentual"] = 12;
                                        break;
                                    case "RJ":
                                        dr["icms_percentual"] = 12;
                                        break;
                                    case "SP":
                                        dr["icms_percentual"] = 18;
                                        break;
                                    default:
                                        // default covers every state without its own label,
                                        // whatever the string holds.
                                        dr["icms_percentual"] = 7;
                                        break;

                                }
                            }
                            else
                               if (Convert.ToInt32(padrao.utilitarios.RetornaNumeros(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString()).Length) == 11)
                                dr["icms_percentual"] = 18;

                        }
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // With an 11-digit cgc_cic the rate is 18 in any state. Worked example: total
                    // 500.00 and r_b_icms 0 give v_icms 90.00.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // This company writes no substitution: the ST columns and perc_icms_st end at
                    // zero on both branches.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }
                    break;

                // The ICMS rate comes from the product's icmsv, with the full total as base and no
                // substitution.
                case 275:
                    // Company 275 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: total 2500.00, icmsv 4 and r_b_icms 0 give a base of 2500.00
                    // and v_icms 100.00.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // Both answers of ChecagemBase zero all four ST columns, perc_icms_st
                    // included.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // Company 80 reads Ge_79_00 for every model. ICMS applies only to four item CFOs,
                // at the customer's icms rate on the gross total, and no substitution is written.
                case 80:
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // With the box checked, ICMS applies only to these four CFOs. For any
                        // other CFO icms_percentual is not assigned and keeps the row's earlier
                        // value.
                        List<String> cfopIcms = new List<string>() { "5949", "6949", "5212", "6212" };

                        // cfo is compared as text, so it must equal one of the four strings
                        // exactly. "6949 " with a trailing space misses the list and keeps the
                        // row's earlier rate.
                        if (cfopIcms.Contains(dr["cfo"].ToString()))
                        {
                            if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                                dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                            else
                                dr["icms_percentual"] = 0;
                        }
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: cfo 6949, customer icms 12, total 300.00 and r_b_icms 0 give
                    // v_icms 36.00.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // The ICMS rate comes from the product's icmsv. Substitution uses the product iva
                // for any CFO and sets perc_icms_st to the ICMS rate.
                case 39:

                    // Company 39 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example: total 1000.00, no IPI or discount, iva 20, icmsv 18 and
                        // r_b_icms 0. v_icms is 180.00 and the ST base 1200.00, so v_icms_s =
                        // 216.00 − 180.00 = 36.00.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                              + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                              * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
                            dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                            dr["perc_icms_st"] = dr["icms_percentual"];

                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                // The ICMS rate comes from the customer row. Substitution uses the product iva for
                // any CFO; perc_icms_st is not written.
                case 22:

                    // Company 22 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example: total 500.00, IPI 10, iva 30, no discount, customer icms
                        // 12 and r_b_icms 0. v_icms is 60.00, and the ST base is 550.00 × 1.30 =
                        // 715.00. 12% of that is 85.80, so v_icms_s is 25.80.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                case 110:
                    // Company 110 reads Ge_79_00 for every model, takes the customer's icms as the
                    // ICMS rate, and runs substitution whenever the situation passes the IVA test.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    // Substitution runs whenever ChecagemBase says "IVA", with no check that iva
                    // is positive; the ST rate is the customer's icms. Worked example: iva 0,
                    // total 1000.00, no IPI or discount, customer icms 12, v_icms 120.00 gives
                    // base 1000.00 and v_icms_s 0.00.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // A negative iva lowers the ST base below the total plus IPI. Total
                        // 1000.00 with iva −10 and no IPI or discount gives 900.00, and an iva of
                        // 0 gives the plain 1000.00.
                        b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                            + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                            * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                        // The ST rate is read again from the customer row, not from
                        // icms_percentual. With the ICMS box unchecked v_icms is 0 and the whole
                        // ST tax is charged: total 1000.00, iva 30 and customer icms 12 give a
                        // base of 1300.00 and v_icms_s 156.00.
                        v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]) / 100)) - v_icms, 2);

                        B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                        V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                        dr["valor_icms_st"] = v_icms_s;
                        // perc_icms_st is not written by this company on either branch.
                        dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                        dr["r_b_icms_s_valor"] = b_icms_s;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // The ICMS rate comes from the customer row. Substitution uses the product iva
                // when it is positive, for any CFO.
                case 127:

                    // Company 127 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example: total 2000.00, no IPI, discount 50.00, iva 25, customer
                        // icms 12 and r_b_icms 0. v_icms is 240.00 on the gross total, and the ST
                        // base is 2500.00 − 50.00 = 2450.00. 12% of that is 294.00, so v_icms_s is
                        // 54.00.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Same steps as company 127: customer ICMS rate, full total as base, and ST on a
                // positive product iva.
                case 24682:
                    // Company 24682 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example: total 100.00, no IPI or discount, iva 60, customer icms
                        // 18 and r_b_icms 0. v_icms is 18.00 and the ST base 160.00, so v_icms_s =
                        // 28.80 − 18.00 = 10.80.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Same steps as company 127: customer ICMS rate, full total as base, and ST on a
                // positive product iva.
                case 9:
                    // Company 9 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example with a base reduction: total 1000.00, no IPI or discount,
                        // iva 40, customer icms 12 and r_b_icms 20. v_icms is 96.00 on the reduced
                        // base of 800.00, while the ST base is 1400.00 unreduced, so v_icms_s =
                        // 168.00 − 96.00 = 72.00.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 14493 reads Ge_79_00 for every model. NCM 39162000 forces its situation
                // and CST codes, and the ICMS rate is the product's icmsv. Substitution runs only
                // for item cfo 6404 to AL customers on that NCM.
                case 14493:

                    // Items with NCM 39162000 are forced to situation "900" and to CST "99" for
                    // PIS, COFINS and IPI. This happens before ChecagemBase reads the situation,
                    // so the ICMS and IVA tests below see "900".
                    if (dr["ncm"].ToString() == "39162000")
                    {
                        dr["situacao_tributaria"] = "900";
                        // These three CST codes are set only for NCM 39162000; items with any
                        // other NCM keep the codes they arrived with.
                        dr["cst_pis"] = "99";
                        dr["cst_cofins"] = "99";
                        dr["cst_ipi"] = "99";
                    }

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // cfop_st holds one code and is rebuilt on every call. It is tested
                        // against the item's cfo, not the screen CFO.
                        List<String> cfop_st = new List<String>();
                        cfop_st.Add("6404");


                        // Substitution here applies only when dr["cfo"] is 6404. Within that, only
                        // an AL customer with NCM 39162000 gets a markup; every other state leaves
                        // _aliquota_acrescimo at 0, and the ST columns are zeroed below.
                        if (cfop_st.Contains(dr["cfo"].ToString()))
                        {
                            double _aliquota_acrescimo = 0;
                            double _aliquota_reducao = 0;
                            double _valor_icms = 0;
                            double _aliquota_st = 17;

                            // Only an AL customer can set a markup. Every other state leaves
                            // _aliquota_acrescimo at 0 and reaches the zeroing branch below.
                            switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                            {
                                case "AL":
                                    // The NCM is compared without trimming, in the same way as at
                                    // the top of this case.
                                    if (dr["ncm"].ToString() == "39162000")
                                    {
                                        _aliquota_acrescimo = 57;
                                        _aliquota_st = 17;
                                    }
                                    break;
                            }

                            // This ST path ignores the product's iva and icms_percentual. The
                            // markup, the ST rate and the own ICMS all come from this block and
                            // from the customer row.
                            if (_aliquota_acrescimo > 0)
                            {
                                // Kept as a fraction here (r_b_icms / 100), not as a percent,
                                // because it is multiplied in directly below.
                                _aliquota_reducao = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]) / 100;

                                // Own ICMS to subtract: the item total less the product's base
                                // reduction, rounded to cents, at the customer's icms rate. The
                                // product is not rounded again.
                                _valor_icms = Math.Round(Convert.ToDouble(dr["total"]) - (Convert.ToDouble(dr["total"]) * Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]) / 100), 2)
                                    * (Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]) / 100);

                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (_aliquota_acrescimo / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                // Unlike the other ST paths, the product's base reduction is
                                // applied to the ST base too. Worked example: total 1000.00, no
                                // IPI or discount, r_b_icms 10, customer icms 12. Own ICMS is
                                // 900.00 × 12% = 108.00. ST base 1000.00 × 1.57 = 1570.00, reduced
                                // by 10% to 1413.00. At 17% that is 240.21, less 108.00 gives
                                // v_icms_s 132.21.
                                b_icms_s = Math.Round(b_icms_s - (b_icms_s * _aliquota_reducao), 2);

                                // The ST tax uses the fixed 17 held in _aliquota_st, not
                                // icms_percentual or the customer's icms.
                                v_icms_s = Math.Round((b_icms_s * (_aliquota_st / 100)) - _valor_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_valor"] = b_icms_s;
                                dr["r_b_icms_s_per"] = _aliquota_acrescimo;
                                // Every item reaching this line stores 57 in r_b_icms_s_per and 17
                                // in perc_icms_st.
                                dr["perc_icms_st"] = _aliquota_st;
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                        dr["perc_icms_st"] = 0;
                    }

                    break;

                case 636:
                    // Only model 1 is handled for this company; any other modelo_nota leaves the
                    // item and the header untouched.
                    if (modelo_nota == 1)
                    {
                        // Model 1 reads the Ge_76_00 box and product. This block runs the same
                        // statements as model 1 of company 1233.
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 120.00, icmsv 18 and r_b_icms 0 give a base of
                        // 120.00, and 21.60 is added only to the header.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;

                            // With no ICMS rate, a product whose local is "ICMS" and whose
                            // tipo_produto is 3 adds its whole item total to the header ICMS
                            // value, unrounded. Both conditions are evaluated, so a DBNull
                            // tipo_produto throws even when local differs.
                            if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["local"].ToString() == "ICMS" & Convert.ToInt32(dr["tipo_produto"]) == 3)
                                V_Icms_cabeca = V_Icms_cabeca + Convert.ToDouble(dr["total"]);

                        }

                        // Model 1 of this company never computes substitution; the ST columns are
                        // cleared.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;  

                case 1233:
                    // Only model 1 is handled for this company; any other modelo_nota leaves the
                    // item and the header untouched.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds IPI only to the header; dr["valor_ipi"] keeps its earlier
                        // value.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example with a reduction: total 1000.00, icmsv 12 and r_b_icms
                        // 41.67 give a base of 583.30 and a tax of 69.996, which adds 70.00 to
                        // V_Icms_cabeca.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // Only the base columns reach the item in model 1; v_icms goes only
                            // into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;

                            // Same rule as company 636: with no rate, a product with local "ICMS"
                            // and tipo_produto 3 adds its total to the header ICMS value.
                            if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["local"].ToString() == "ICMS" & Convert.ToInt32(dr["tipo_produto"]) == 3)
                                V_Icms_cabeca = V_Icms_cabeca + Convert.ToDouble(dr["total"]);

                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    break;

                // Company 26111 reads Ge_79_00 for every model.
                case 26111:

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // The ICMS rate comes from the product's icmsv. This company writes no
                    // substitution and never touches perc_icms_st.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    // Worked example: total 75.00, icmsv 12 and r_b_icms 0 give a base of 75.00
                    // and v_icms 9.00.
                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 27458 reads Ge_79_00 for every model. It rewrites the situation and the
                // PIS and COFINS codes from the item's cfo, NCM and the customer's state, then
                // runs the common IPI step. It has no own ICMS step and builds substitution from a
                // state table of markups and destination rates.
                case 27458:
                    {
                        // CST choice by CFO, NCM and customer state. CFO 5401/6401 with NCM
                        // 21069030 to RJ, SC or SP becomes situation "201" with PIS and COFINS CST
                        // "70". CFO 5101/6101 with one of the three listed NCMs to those states
                        // becomes "101" with CST "70". Every other combination keeps the codes the
                        // item arrived with.
                        if (dr["cfo"].ToString() == "5401" || dr["cfo"].ToString() == "6401")
                        {
                            if (dr["ncm"].ToString() == "21069030")
                            {
                                // Only RJ, SC and SP change the codes, and the three labels write
                                // the same three values. Any other state keeps the codes the item
                                // arrived with.
                                switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                {
                                    case "RJ":
                                        dr["situacao_tributaria"] = "201";
                                        dr["cst_pis"] = "70";
                                        dr["cst_cofins"] = "70";
                                        break;
                                    case "SC":
                                        dr["situacao_tributaria"] = "201";
                                        dr["cst_pis"] = "70";
                                        dr["cst_cofins"] = "70";
                                        break;
                                    case "SP":
                                        dr["situacao_tributaria"] = "201";
                                        dr["cst_pis"] = "70";
                                        dr["cst_cofins"] = "70";
                                        break;
                                }

                            }
                        }
                        else
                            if (dr["cfo"].ToString() == "5101" || dr["cfo"].ToString() == "6101")
                        {
                            // The list named cst holds NCM values. It is rebuilt on each call and
                            // matched exactly, without trimming.
                            List<String> cst = new List<String>()
                            {
                                "04049000",
                                "29224990",
                                "35011000"
                            };

                            if (cst.Contains(dr["ncm"].ToString()))
                            {
                                switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                {
                                    case "RJ":
                                    case "SC":
                                    case "SP":
                                        dr["situacao_tributaria"] = "101";
                                        dr["cst_pis"] = "70";
                                        dr["cst_cofins"] = "70";
                                        break;
                                }
                            }
                        }

                        // IPI here is the common Ge_79_00 step and does not depend on the
                        // situation code set above.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        // This company has no ICMS step. v_icms is set only inside the ST path
                        // below, and the ICMS base columns and the ICMS header totals are not
                        // touched for its items.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                        {
                            // _aliquota_reducao is the rate applied to the ST base. _aliquota_st,
                            // when above 0, is the percent of the ST base that is kept, and only
                            // SC sets it.
                            double _aliquota_acrescimo = 0;
                            double _aliquota_reducao = 0;
                            double _aliquota_st = 0;

                            // NCM 04049000 and 29224990 skip the state table and always take the
                            // product's iva and the customer's icms. Any other NCM, 35011000
                            // included, goes through the table.
                            if (dr["ncm"].ToString() != "04049000" && dr["ncm"].ToString() != "29224990")
                            {
                                switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                {
                                    // Worked example for RJ with item cfo 5401: total 1000.00, no
                                    // IPI or discount, customer icms 12. v_icms is 120.00 and the
                                    // ST base 1546.30. 18% of that is 278.334, and less 120.00
                                    // gives v_icms_s 158.33.
                                    case "RJ":
                                        _aliquota_acrescimo = 54.63;
                                        _aliquota_reducao = 18;
                                        break;
                                    case "SC":
                                        _aliquota_acrescimo = 45.25;
                                        _aliquota_reducao = 18;
                                        _aliquota_st = 70;
                                        break;
                                    case "SP":
                                        _aliquota_acrescimo = 42.33;
                                        _aliquota_reducao = 18;
                                        break;
                                    case "RS":
                                        _aliquota_acrescimo = 37;
                                        _aliquota_reducao = 18;
                                        break;
                                    case "MG":
                                        _aliquota_acrescimo = 37;
                                        _aliquota_reducao = 18;
                                        break;
                                    // States without a label take the product's iva and the
                                    // customer's icms, so a product with iva 0 gives no
                                    // substitution there.
                                    default:
                                        _aliquota_acrescimo = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                        _aliquota_reducao = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                                        break;
                                }
                            }
                            else
                            {
                                // Worked example: NCM 04049000, item cfo 6401, iva 40, customer
                                // icms 12, total 1000.00, no IPI or discount. v_icms is 120.00 and
                                // the ST base 1400.00, so v_icms_s = 168.00 − 120.00 = 48.00.
                                _aliquota_acrescimo = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                _aliquota_reducao = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                            }

                            // Substitution values are written only for CFO 5401 or 6401 with a
                            // positive markup; every other CFO gets zeroed ST columns.
                            if (dr["cfo"].ToString() == "5401" || dr["cfo"].ToString() == "6401")
                            {
                                // An item with cfo 5101 or 6101 never reaches this line, whatever
                                // situation it was given above.
                                if (_aliquota_acrescimo > 0)
                                {
                                    // Own ICMS here is the full item total at the customer's icms
                                    // rate, rounded to cents, with no base reduction. It replaces
                                    // whatever v_icms held before.
                                    v_icms = Math.Round((Convert.ToDouble(dr["total"]) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]) / 100)), 2);

                                    b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (_aliquota_acrescimo / 100))
                                       + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                       * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                    // For SC only, _aliquota_st scales the ST base down to that
                                    // percent. Worked example: total 2000.00, no IPI or discount,
                                    // customer icms 12. Own ICMS 240.00. Base 2000.00 × 1.4525 =
                                    // 2905.00, times 70% = 2033.50. At 18% that is 366.03, less
                                    // 240.00 gives v_icms_s 126.03.
                                    if (_aliquota_st > 0)
                                        b_icms_s = Math.Round(b_icms_s * (_aliquota_st / 100), 2);

                                    // The ST rate is _aliquota_reducao from the table, not
                                    // icms_percentual. The item's icms_percentual, v_icms and ICMS
                                    // base columns are not written anywhere in this case.
                                    v_icms_s = Math.Round((b_icms_s * (_aliquota_reducao / 100)) - v_icms, 2);

                                    dr["valor_icms_st"] = v_icms_s;
                                    // r_b_icms_s_per stores the markup, and perc_icms_st stores
                                    // the destination rate used for the ST tax.
                                    dr["r_b_icms_s_per"] = _aliquota_acrescimo;
                                    dr["r_b_icms_s_valor"] = b_icms_s;
                                    dr["perc_icms_st"] = _aliquota_reducao;

                                    // Only paths that wrote valor_icms_st add to the substitution
                                    // header totals; every zeroing branch leaves them alone.
                                    B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                    V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);
                                }
                                else
                                {
                                    dr["valor_icms_st"] = 0;
                                    dr["r_b_icms_s_per"] = 0;
                                    dr["r_b_icms_s_valor"] = 0;
                                    dr["perc_icms_st"] = 0;
                                }
                            }
                            else
                            {
                                dr["valor_icms_st"] = 0;
                                dr["r_b_icms_s_per"] = 0;
                                dr["r_b_icms_s_valor"] = 0;
                                dr["perc_icms_st"] = 0;
                            }
                        }
                        else
                        {
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["perc_icms_st"] = 0;
                        }

                        break;

                    }

                // Company 38134 reads Ge_79_00 for every model and has no own ICMS step. The
                // item's icms_percentual, v_icms and ICMS base columns are not written, and the
                // ICMS header totals get nothing from it.
                case 38134:

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    // This company has no ICMS step. Substitution does not depend on the ICMS
                    // checkbox, and both the own ICMS and the ST tax use the customer's icms rate.
                    // Worked example: total 1000.00, iva 30, no IPI or discount, customer icms 12.
                    // v_icms is 120.00, base 1300.00, and v_icms_s = 156.00 − 120.00 = 36.00.
                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // A non-positive product iva gives no substitution, even when the
                        // situation passes the IVA test.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            // Own ICMS is the full total at the customer's rate, rounded to cents,
                            // with no base reduction. It replaces v_icms for the ST step below.
                            v_icms = Math.Round((Convert.ToDouble(dr["total"]) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]) / 100)), 2);

                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            // Both the subtracted own ICMS and the ST rate come from the customer
                            // row. A customer icms of 0 gives v_icms 0 and v_icms_s 0.00, with the
                            // base still added to the header.
                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
                            dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                        }
                        else
                        {
                            // perc_icms_st is not written on any path of this company.
                            dr["valor_icms_st"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                            dr["r_b_icms_s_per"] = 0;
                        }
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 41610 reads Ge_79_00 for every model. It follows company 465 step by
                // step, except that the ICMS rate comes from the product's icmsv.
                case 41610:

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // The ICMS rate comes from the product's icmsv, unlike company 465, which
                        // uses the customer row.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        {
                            // The rate comes from the product's icmsv and is replaced by 7 for CFO
                            // 6401 to DF customers. The override comes after the lookup so it
                            // wins.
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);

                            // Worked example: screen CFO 6401 to DF with a product icmsv of 12
                            // still gets 7, while to SP it keeps the 12.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401" && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "DF")
                            {
                                dr["icms_percentual"] = 7;
                            }
                        }
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;

                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Substitution requires the ICMS box. CFO 5401 with a positive iva uses
                        // the product iva; CFO 6401 to DF with a positive iva uses a fixed 40%
                        // markup. Anything else zeroes the ST columns.
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                        {
                            // As in company 465, & evaluates both sides, so iva is converted
                            // before the CFO result is known. A DBNull iva throws for any CFO once
                            // the situation passes the IVA test and the ICMS box is checked.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" & Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                            {
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                            }
                            else
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401" & Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0 && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "DF")
                            {
                                // Worked example for CFO 6401 to DF: total 500.00, IPI 10, no
                                // discount and r_b_icms 0. The fixed 40% markup gives 550.00 ×
                                // 1.40 = 770.00, and at the rate 7 that is 53.90. Less v_icms
                                // 35.00 it gives 18.90.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(40) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                            }
                            else
                            {
                                // Any other combination clears the three ST columns; perc_icms_st
                                // is never written in this company.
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
                    }
                    else
                    {
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Company 10892 reads Ge_79_00 for every model. It follows company 991's rate and
                // CFO rules, including the 1352/2352 diversion, but never writes perc_icms_st.
                case 10892:

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);


                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                        {
                            // Same rate rule as company 991: CFO 5949 and SP customers take the
                            // product's icmsv, and other customers take their own icms.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949")
                                dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            else
                            {
                                if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() != "SP")
                                    dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                                else
                                    dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icmsv"]);
                            }

                        }
                        else
                        {
                            dr["icms_percentual"] = 0;
                        }
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                        // For CFO 1352 and 2352 the reduced base goes to the substitution columns
                        // and the item's own ICMS columns are zeroed. Other CFOs keep the normal
                        // ICMS columns.
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "2352")
                        {
                            // Worked example for screen CFO 2352: total 500.00, r_b_icms 0 and
                            // rate 12 send 500.00 and 60.00 to the substitution header totals, and
                            // the row's own ICMS columns get 0.
                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms, 2);
                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms, 2);
                            dr["v_icms"] = 0;
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                            dr["r_b_icms_s_per"] = reducao_base;
                            dr["r_b_icms_s_valor"] = b_icms;
                        }
                        else
                        {
                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);
                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);
                            dr["v_icms"] = v_icms;
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                            dr["r_b_icms_s_per"] = 0;
                            dr["r_b_icms_s_valor"] = 0;
                        }
                    }
                    else
                    {
                        // With no rate the substitution base columns are left for the step below,
                        // which writes them on every branch.
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            // ST values are written only for a positive product iva and screen CFO
                            // 5401 or 6401.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5401" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401")
                            {
                                // Worked example: screen CFO 5401, total 1000.00, no IPI or
                                // discount, iva 40, rate 12 and r_b_icms 0. v_icms is 120.00 and
                                // the ST base 1400.00, so v_icms_s = 168.00 − 120.00 = 48.00.
                                b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                    + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                    * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                                v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                                B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                                V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                                dr["valor_icms_st"] = v_icms_s;
                                dr["r_b_icms_s_per"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]);
                                dr["r_b_icms_s_valor"] = b_icms_s;
                            }
                            else
                            {
                                // Positive iva with a screen CFO other than 5401 or 6401,
                                // including 1352 and 2352, clears the ST columns that the
                                // diversion above may have filled.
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
                    }
                    else
                    {
                        // A rejected situation clears the ST columns too, while the header totals
                        // keep any diverted amounts.
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // The ICMS rate comes from the customer row. Substitution uses the product iva for
                // any CFO when it is positive; perc_icms_st is not written.
                case 26112:

                    // Company 26112 reads Ge_79_00 for every model.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // The rate comes from the customer's row, so every item to the same
                        // customer gets the same ICMS rate.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example: total 300.00, IPI 10, iva 50, discount 30.00, customer
                        // icms 12 and r_b_icms 0. v_icms is 36.00 on the gross total, and the ST
                        // base is 330.00 × 1.50 − 30.00 = 465.00. 12% of that is 55.80, so
                        // v_icms_s is 19.80.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                case 43199:
                    // Only model 1 is handled for this company. It reads Ge_76_00, updates only
                    // the header for IPI and ICMS values, and has no substitution.
                    if (modelo_nota == 1)
                    {
                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIPI.Checked == true)
                        {
                            dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["percentual_ipi"]);
                        }
                        else
                            dr["ipi_percentual"] = 0;

                        if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                            dr["ipi"] = 1;
                        else
                            dr["ipi"] = 2;

                        // Model 1 adds the IPI to the header only. dr["valor_ipi"] is not written
                        // here.
                        total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                        if (Ge_76_00.frmGe_76_00.checkBox_calculaIcms.Checked == true)
                        {
                            dr["icms_percentual"] = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icmsv"]);
                        }
                        else
                            dr["icms_percentual"] = 0;

                        // Worked example: total 1000.00, icmsv 18 and r_b_icms 0 give a base of
                        // 1000.00, and 180.00 is added only to the header.
                        if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                        {
                            reducao_base = Convert.ToDouble(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["r_b_icms"]);

                            Base = Convert.ToDouble(dr["total"]);

                            b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                            v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);

                            B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                            V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                            // In model 1 only the ICMS base columns are written to the item;
                            // v_icms goes only into the header total.
                            dr["r_b_icms_per"] = reducao_base;
                            dr["r_b_icms_valor"] = b_icms;
                        }
                        else
                        {
                            dr["r_b_icms_per"] = 0;
                            dr["r_b_icms_valor"] = 0;
                        }

                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;

                // Same steps as company 26112: customer ICMS rate, full total as base, and ST on a
                // positive product iva.
                case 43216:

                    // Company 43216 reads Ge_79_00 for every model, and its statements match those
                    // of company 26112.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked == true)
                    {
                        dr["ipi_percentual"] = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["percentual_ipi"]);
                    }
                    else
                        dr["ipi_percentual"] = 0;

                    if (Convert.ToDouble(dr["ipi_percentual"]) > 0)
                        dr["ipi"] = 1;
                    else
                        dr["ipi"] = 2;

                    dr["valor_ipi"] = Math.Round((Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    total_ipi_cabeca = Math.Round(total_ipi_cabeca + (Convert.ToDouble(dr["total"]) * Convert.ToDouble(dr["ipi_percentual"]) / 100) * 100 / 100, 2);

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked == true)
                    {
                        // The rate comes from the customer's row, so every item to the same
                        // customer gets the same ICMS rate.
                        if (ChecagemBase(dr["situacao_tributaria"].ToString(), "ICMS"))
                            dr["icms_percentual"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["icms"]);
                        else
                            dr["icms_percentual"] = 0;
                    }
                    else
                        dr["icms_percentual"] = 0;

                    if (Convert.ToDouble(dr["icms_percentual"]) > 0)
                    {
                        reducao_base = Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["r_b_icms"]);

                        Base = Convert.ToDouble(dr["total"]);

                        b_icms = Math.Round(Base - (Base * reducao_base) / 100, 2);

                        v_icms = b_icms * (Convert.ToDouble(dr["icms_percentual"]) / 100);


                        B_Icms_cabeca = Math.Round(B_Icms_cabeca + b_icms, 2);

                        V_Icms_cabeca = Math.Round(V_Icms_cabeca + v_icms, 2);

                        dr["v_icms"] = v_icms;
                        dr["r_b_icms_per"] = reducao_base;
                        dr["r_b_icms_valor"] = b_icms;
                    }
                    else
                    {
                        dr["v_icms"] = 0;
                        dr["r_b_icms_per"] = 0;
                        dr["r_b_icms_valor"] = 0;
                    }

                    if (ChecagemBase(dr["situacao_tributaria"].ToString(), "IVA"))
                    {
                        // Worked example with a reduction: total 1000.00, no IPI or discount, iva
                        // 30, customer icms 12 and r_b_icms 50. v_icms is 60.00 on the base of
                        // 500.00, while the ST base is 1300.00 unreduced, so v_icms_s = 156.00 −
                        // 60.00 = 96.00.
                        if (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) > 0)
                        {
                            b_icms_s = Math.Round((((Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"]) * (Convert.ToDouble(dr["ipi_percentual"]) / 100))) * (Convert.ToDouble(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["iva"]) / 100))
                                + Convert.ToDouble(dr["total"]) + (Convert.ToDouble(dr["total"])
                                * (Convert.ToDouble(dr["ipi_percentual"]) / 100)) - Convert.ToDouble(dr["desconto"])), 2);

                            v_icms_s = Math.Round((b_icms_s * (Convert.ToDouble(dr["icms_percentual"]) / 100)) - v_icms, 2);

                            B_Icms_s_cabeca = Math.Round(B_Icms_s_cabeca + b_icms_s, 2);

                            V_Icms_s_cabeca = Math.Round(V_Icms_s_cabeca + v_icms_s, 2);

                            dr["valor_icms_st"] = v_icms_s;
                            dr["r_b_icms_s_valor"] = b_icms_s;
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
                        dr["valor_icms_st"] = 0;
                        dr["r_b_icms_s_per"] = 0;
                        dr["r_b_icms_s_valor"] = 0;
                    }

                    break;
            }
        }
    }

    #endregion
}
