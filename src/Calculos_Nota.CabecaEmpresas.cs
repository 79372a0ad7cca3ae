/*
 * Fills in company-specific fields of the note header row `drCabeca` and adjusts note item rows,
 * according to the company id and the note model. It reads totals already held by the class
 * (`total_servico`, `total_mercadoria`, `total_itens_especificos`) and values typed into the
 * `Ge_76_00` and `Ge_79_00` forms. It writes results back into the header row, into the
 * `nota_item` rows of the `Ge_79_00` dataset, or into fields of those forms. Several cases also
 * call `especificos` with the `pedido_item` table of `Ge_23_23`, so any state that call changes is
 * shared with the rest of the note calculation.
 */
using System;

namespace nota
{
    public partial class Calculos_Nota
    {
    private void calculos_empresa_cabeca(Int32 empresa_id, Int32 modelo_nota)
    {
        // Each section is independent, but `total_original`, `ext` and `valor` are declared in
        // case 636. C# scopes them to the whole switch block, so case 1233 assigns them again
        // instead of redeclaring them, which would not compile.
        switch (empresa_id)
        {

            // Only the header series is forced here; no tax or item field is touched.
            case 1708:
                this.drCabeca["serie"] = 2;
                break;

            case 25:

                // Model 1 reads the ISS rate from the `Ge_76_00` form without checking any
                // checkbox. Model 9 reads it from `Ge_79_00` only when its ISS checkbox is
                // checked. Any other model value does nothing for this company.
                if (modelo_nota == 1)
                {
                    // ISS is the service total times rate/100, rounded to 2 places. For example,
                    // `total_servico` 1000 and text "5" give `aliquota_iss` 5 and `iss` 50.00.
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }
                else if (modelo_nota == 9)
                {
                    // When the checkbox is unchecked, `aliquota_iss` and `iss` keep whatever the
                    // header row already held; they are not zeroed as in cases 636 and 1233.
                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                    }

                    // The `mercadoria` total is rounded to two decimals before it is stored in the
                    // header.
                    this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                    // Every item row whose `tipo_produto` is 2 or 3 gets `custo` set to false.
                    // Rows of any other type are left as they are.
                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                            Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                    }
                    
                }
                break;

            case 412:

                // Only this case passes the caller's `modelo_nota` to `especificos`; the other
                // callers pass a fixed 9 or 1. All of them pass the company from `SettingEmpresa`
                // rather than `empresa_id`.
                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, modelo_nota, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            // This company is listed but has no adjustment, which has the same effect as an
            // unlisted id.
            case 10081:

                break;

            case 10084:

                // Same call as case 412 but with the model fixed at 9, whatever `modelo_nota` was.
                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 11818:

                // `especificos` runs only when the CFO text is exactly one of these four strings.
                // The text is not trimmed here, unlike case 14493, so surrounding spaces make the
                // test fail.
                if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102")
                    especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 36:

                // Case 36 combines the conditional ISS, the rounded `mercadoria` total, the
                // `custo` reset for types 2 and 3, and then `especificos` with model 9.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                // This call comes after the `custo` reset, so whatever `especificos` does to item
                // rows happens on rows already reset.
                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);


                // A second pass after `especificos` again sets `custo` false for type 3 only.
                // Type-3 rows therefore end with `custo` false, while type-2 rows keep whatever
                // `especificos` left.
                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                break;

            case 275:

                // Same steps as the first part of case 36 (ISS, `mercadoria`, reset for types 2
                // and 3, then `especificos` with model 9), without the second pass.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);


                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 80:

                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    // Unlike case 275, only type 3 has `custo` reset here; type-2 rows keep their
                    // value.
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 39:
                // Same steps as case 80: conditional ISS, rounded `mercadoria`, reset for type 3
                // only, then `especificos` with model 9.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 22:

                // Same ISS, `mercadoria` and reset for types 2 and 3 as case 275, but
                // `especificos` is not called.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                break;

            case 127:

                // Only `especificos` with model 9 runs; no header field is written directly here.
                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 110:

                // Only the header series is set, to 1.
                this.drCabeca["serie"] = 1;

                break;

            case 24560:

                // Series is set to 1, then the same ISS, `mercadoria` and reset for types 2 and 3
                // as case 22 follow.
                this.drCabeca["serie"] = 1;

                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                break;

            case 24682:

                // Same steps as case 22, without setting the series.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                break;

            case 569:

                // Only the conditional ISS is applied; `mercadoria` and the item rows are
                // untouched.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                break;

            case 636:

                // Runs `especificos` with model 1 first, before the header fields are filled. The
                // INSS base below subtracts `total_itens_especificos`, which is presumably set by
                // it.
                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 1, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                // Both `servico` and `mercadoria` receive the unrounded service total.
                this.drCabeca["servico"] = total_servico;
                this.drCabeca["mercadoria"] = total_servico;


                // Each tax block in this case writes zero when its checkbox is unchecked, so the
                // total below always subtracts defined values.
                if (Ge_76_00.frmGe_76_00.checkBox_calculaINSS.Checked)
                {
                    this.drCabeca["aliquota_inss"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_percentualINSS.Text);
                    // The INSS base is the form's `total_original` minus
                    // `total_itens_especificos`, rounded to 3 places. For example, 1000 minus 200
                    // at rate 11 gives 88.000.
                    this.drCabeca["inss"] = Math.Round(((Ge_76_00.frmGe_76_00.total_original - total_itens_especificos) * (Convert.ToDouble(this.drCabeca["aliquota_inss"]) / 100)), 3);
                }
                else
                {
                    this.drCabeca["aliquota_inss"] = 0;
                    this.drCabeca["inss"] = 0;
                }

                // ISS, IRRF and `seguro` use the full `total_original` from the `Ge_76_00` form,
                // not `total_servico`, and round to 3 places rather than 2.
                Double total_original = Ge_76_00.frmGe_76_00.total_original;
                if (Ge_76_00.frmGe_76_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_original * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 3);
                }
                else
                {
                    this.drCabeca["aliquota_iss"] = 0;
                    this.drCabeca["iss"] = 0;
                }


                // `irrf` and `outras` receive the same amount, computed from the IRRF percentage
                // on the form.
                if (Ge_76_00.frmGe_76_00.checkBox_calculaIRRF.Checked)
                {
                    this.drCabeca["irrf"] = Math.Round(total_original * (Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_pertcentualIRRF.Text) / 100), 3);
                    this.drCabeca["outras"] = Math.Round(total_original * (Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_pertcentualIRRF.Text) / 100), 3);
                }
                else
                {
                    this.drCabeca["irrf"] = 0;
                    this.drCabeca["outras"] = 0;
                }

                // `seguro` uses the fixed rate 4.65 instead of a value typed on the form. For
                // example, a total of 1000 gives 46.500.
                if (Ge_76_00.frmGe_76_00.checkBox_calculaPisCofinsCsll.Checked)
                    this.drCabeca["seguro"] = Math.Round(total_original * (4.65) / 100, 3);
                else
                    this.drCabeca["seguro"] = 0;


                // The net total subtracts `inss`, `iss`, `outras` and `seguro`; `irrf` is not in
                // the sum, and its amount enters only through `outras`. Tracing the examples above
                // with ISS 50 and IRRF 1.5: 1000 - (88 + 50 + 15 + 46.5) = 800.50.
                this.drCabeca["total"] = Math.Round(total_original - (Convert.ToDouble(this.drCabeca["inss"]) + Convert.ToDouble(this.drCabeca["iss"]) + Convert.ToDouble(this.drCabeca["outras"]) + Convert.ToDouble(this.drCabeca["seguro"])), 2);

                Mestre.classes.gera_valor_extenso ext = new Mestre.classes.gera_valor_extenso();
                // `adicional1` gets the note number as text and `adicional2` gets the result of
                // `Extenso_Valor` for the net total.
                Ge_76_00.frmGe_76_00.adicional1 = Ge_76_00.frmGe_76_00.numero_nota.ToString();

                // Formats the total with "n2" in the current culture and parses it back. This
                // yields the two-decimal value handed to `Extenso_Valor` as a decimal; for
                // example, 800.5 becomes 800.50.
                double valor = Convert.ToDouble(Convert.ToDouble(this.drCabeca["total"]).ToString("n2"));
                Ge_76_00.frmGe_76_00.adicional2 = ext.Extenso_Valor(Convert.ToDecimal(valor));

                break;

            // Case 1233 repeats case 636 step by step, with the same rates, rounding and
            // `adicional1`/`adicional2` output.
            case 1233:

                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 1, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                this.drCabeca["servico"] = total_servico;
                this.drCabeca["mercadoria"] = total_servico;


                if (Ge_76_00.frmGe_76_00.checkBox_calculaINSS.Checked)
                {
                    this.drCabeca["aliquota_inss"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_percentualINSS.Text);
                    this.drCabeca["inss"] = Math.Round(((Ge_76_00.frmGe_76_00.total_original - total_itens_especificos) * (Convert.ToDouble(this.drCabeca["aliquota_inss"]) / 100)), 3);
                }
                else
                {
                    this.drCabeca["aliquota_inss"] = 0;
                    this.drCabeca["inss"] = 0;
                }

                // This is an assignment, not a declaration, because `total_original` is already in
                // scope from case 636.
                total_original = Ge_76_00.frmGe_76_00.total_original;
                if (Ge_76_00.frmGe_76_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_original * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 3);
                }
                else
                {
                    this.drCabeca["aliquota_iss"] = 0;
                    this.drCabeca["iss"] = 0;
                }


                if (Ge_76_00.frmGe_76_00.checkBox_calculaIRRF.Checked)
                {
                    this.drCabeca["irrf"] = Math.Round(total_original * (Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_pertcentualIRRF.Text) / 100), 3);
                    this.drCabeca["outras"] = Math.Round(total_original * (Convert.ToDouble(Ge_76_00.frmGe_76_00.masked_pertcentualIRRF.Text) / 100), 3);
                }
                else
                {
                    this.drCabeca["irrf"] = 0;
                    this.drCabeca["outras"] = 0;
                }

                if (Ge_76_00.frmGe_76_00.checkBox_calculaPisCofinsCsll.Checked)
                    this.drCabeca["seguro"] = Math.Round(total_original * (4.65) / 100, 3);
                else
                    this.drCabeca["seguro"] = 0;


                this.drCabeca["total"] = Math.Round(total_original - (Convert.ToDouble(this.drCabeca["inss"]) + Convert.ToDouble(this.drCabeca["iss"]) + Convert.ToDouble(this.drCabeca["outras"]) + Convert.ToDouble(this.drCabeca["seguro"])), 2);

                ext = new Mestre.classes.gera_valor_extenso();
                Ge_76_00.frmGe_76_00.adicional1 = Ge_76_00.frmGe_76_00.numero_nota.ToString();

                valor = Convert.ToDouble(Convert.ToDouble(this.drCabeca["total"]).ToString("n2"));
                Ge_76_00.frmGe_76_00.adicional2 = ext.Extenso_Valor(Convert.ToDecimal(valor));

                break;

                // Only the conditional ISS from `Ge_79_00` is applied, rounded to 2 places.
                case 38134:

                    if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                    {
                        this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                        this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                    }

                break;
            // ISS, `mercadoria` and a `custo` reset for type 3 only; `especificos` is not called.
            case 26112:

                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }
                break;

            case 9:

                // Same steps as case 80: conditional ISS, `mercadoria`, reset for type 3 only,
                // then `especificos` with model 9.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                especificos(Mestre.Properties.Settings.Default.SettingEmpresa, 9, financeiro.Ge_23_23.ge_23_00.dts4.pedido_item);

                break;

            case 30:

                // Same steps as case 22: conditional ISS, `mercadoria` and reset for types 2 and
                // 3, without `especificos`.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    this.drCabeca["aliquota_iss"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    this.drCabeca["iss"] = Math.Round(total_servico * (Convert.ToDouble(this.drCabeca["aliquota_iss"]) / 100), 2);
                }

                this.drCabeca["mercadoria"] = Math.Round(total_mercadoria, 2);

                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 3 || Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["tipo_produto"]) == 2)
                        Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["custo"] = false;
                }

                break;

            case 43199:

                // Unless the client document equals one of the three listed strings, the header
                // total already present is cut by 2.3% and rounded to 2 places. For example, 1000
                // becomes 977.00. The reduction applies to whatever total the row holds when this
                // runs.
                if (Ge_76_00.frmGe_76_00.cnpj_cpf_cliente != "71322150003185" && Ge_76_00.frmGe_76_00.cnpj_cpf_cliente != "71322150004408" && Ge_76_00.frmGe_76_00.cnpj_cpf_cliente != "71322150004580")
                    this.drCabeca["total"] = Math.Round(Convert.ToDouble(this.drCabeca["total"]) - (Convert.ToDouble(this.drCabeca["total"]) * 0.023), 2);

                break;


            case 14493:

                // The CFO text is trimmed before comparison. For any of the four listed values the
                // ICMS percentage text on the `Ge_79_00` form is overwritten with the same string.
                // Other values leave it unchanged, and no header field is written.
                if(Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() == "6102")
                    Ge_79_00.frmGe_79_00.masked_percentualICMS.Text = "3,97";
                else if(Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() == "5101" || Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() == "6101")
                    Ge_79_00.frmGe_79_00.masked_percentualICMS.Text = "3,97";


                break;


        }

    }
}
}
