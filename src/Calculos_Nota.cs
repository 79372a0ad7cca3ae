/*
 * Turns the rows of an order body into invoice item rows and one invoice header row, then adds
 * them to the typed dataset of one of two screens, Ge_76_00 or Ge_79_00, chosen by form_. For each
 * active body row it moves that screen's stock binding source to the product and copies tax codes
 * and rates from it. It then computes line totals and PIS/COFINS bases and runs the per-item
 * routine picked by a company parameter or by screen settings, while the row is held in the shared
 * field dr. Running totals are class fields that restart at zero on each call and feed the header
 * row. The header row then goes through the matching header routine and any manual overrides.
 * Validation problems are written to mensagem_erro on the Ge_79_00 screen instead of being thrown.
 */
using Mestre;
using MessagingToolkit.QRCode.Codec;
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace nota
{
    public partial class Calculos_Nota
    {
        /// <summary>
        /// Each corpo row must supply the columns read below, such as status, estoque_id, item,
        /// unidade, quantidade, unitario, desconto, frete, tipo_produto, pis, cofins, ipi and
        /// icms_percentual. form_ should be exactly one of the two screen names. Some tests compare
        /// against "Ge_79_00" and others against "Ge_76_00", so any other text would send different
        /// steps to different screens. uso_ is stored unchanged in both the item rows and the
        /// header.
        /// </summary>
        public void calculos(int empresa_id, int modelo_nota, DataTable cabeca, DataTable corpo, DataTable EmpresaParametroNota, int uso_, string form_)
        {
            // All running totals are fields shared across the partial class, so they must be
            // cleared at the start of each call. Without this step, a second invoice would keep
            // adding to the totals of the one before.
            total_mercadoria = 0;
            reducao_base = 0;
            Base = 0;
            b_icms = 0;
            v_icms = 0;
            b_icms_s = 0;
            v_icms_s = 0;

            B_Icms_cabeca = 0;
            V_Icms_cabeca = 0;
            B_Icms_s_cabeca = 0;
            V_Icms_s_cabeca = 0;
            total_ipi_cabeca = 0;
            total_pis_cabeca = 0;
            total_cofins_cabeca = 0;
            total_servico = 0;
            frete_cabeca = form_ == "Ge_79_00" ? Convert.ToDouble(Ge_79_00.frmGe_79_00.txtValorFrete.Text) : Convert.ToDouble(Ge_76_00.frmGe_76_00.txtValorFrete.Text);
            total_ii_cabeca = 0;
            V_Icms_cabeca_complementar = 0;
            V_Icms_s_cabeca_complementar = 0;
            total_itens_especificos = 0;

            #region Calculos reforma tributária ibs cbs
            total_base_ibs_cbs = 0;
            total_imposto_seletivo = 0;
            total_ibs_estadual = 0;
            total_ibs_municipal = 0;
            total_ibs = 0;
            total_cbs = 0;
            total_ibs_cbs = 0;
            #endregion

            // cont numbers the staged item rows, so each call produces record ids 0, 1, 2 and so
            // on.
            cont = 0;
            // At this point formulario still holds the screen name from the previous call, because
            // it is reassigned only on the next line. So the Ge_79_00 manual product total is
            // reset when the previous call was for that screen.
            if (formulario == "Ge_79_00")
                Ge_79_00.frmGe_79_00.total_produtos_manual = 0;

            formulario = form_;
            // Clone copies the columns and constraints of the screen's nota_item table but none of
            // its rows. NotaItem3 is therefore an empty staging table with the same shape. Its
            // rows are sorted and merged into the screen's table after the loop.
            NotaItem3 = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.dts3.nota_item.Clone() : Ge_79_00.frmGe_79_00.dts3.nota_item.Clone();
            // Every item below writes observacao, so the column is added when the screen's table
            // does not define it.
            if (!NotaItem3.Columns.Contains("observacao"))
                NotaItem3.Columns.Add("observacao", typeof(string));
            mensagem_outras_regras = "";

            foreach (DataRow row in corpo.Rows)
            {
                // Skipped rows add nothing to any total and do not use up a record_id number from
                // cont.
                if (Convert.ToBoolean(row["status"]) == false) //Linha excluida, está falsa.
                    continue;

                // dr is a class field rather than a local. This keeps the row under construction
                // reachable from the rest of the partial class while the per-item routines run
                // further down.
                dr = NotaItem3.NewRow();

                if (formulario == "Ge_76_00")
                {
                    // Find returns the position of the stock row whose record_id equals the item's
                    // estoque_id, and setting Position makes that row Current. Every later read of
                    // estoqueBindingSource.Current in this iteration depends on this step,
                    // including estoque_atual, icms, ncm, st, csosn, cst_ipi and codigo_servico.
                    Ge_76_00.frmGe_76_00.estoqueBindingSource.Position = Ge_76_00.frmGe_76_00.estoqueBindingSource.Find("record_id", Convert.ToInt32(row["estoque_id"]));
                    cod_pis = Convert.ToInt32(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cst_pis"]);
                    cod_cofins = Convert.ToInt32(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cst_cofins"]);
                }
                else
                {
                    Ge_79_00.frmGe_79_00.estoqueBindingSource.Position = Ge_79_00.frmGe_79_00.estoqueBindingSource.Find("record_id", Convert.ToInt32(row["estoque_id"]));
                    cod_pis = Convert.ToInt32(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cst_pis"]);
                    cod_cofins = Convert.ToInt32(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cst_cofins"]);
                }

                // Stored PIS codes from 49 to 98 are used as their own number text, for example 50
                // becomes "50". Codes 1 to 10 go through the switch to two-digit strings, for
                // example 3 becomes "03", 5 becomes "06" and 10 becomes "05". Any other value
                // matches no case, so cst_pis keeps the value it already had, which may come from
                // an earlier item.
                if (Convert.ToInt32(cod_pis) > 48 & Convert.ToInt32(cod_pis) < 99)
                    cst_pis = cod_pis.ToString();
                else
                {
                    switch (cod_pis)
                    {
                        case 1:
                            cst_pis = "01";
                            break;
                        case 2:
                            cst_pis = "02";
                            break;
                        case 3:
                            cst_pis = "03";
                            break;
                        case 4:
                            cst_pis = "04";
                            break;
                        case 5:
                            cst_pis = "06";
                            break;
                        case 6:
                            cst_pis = "07";
                            break;
                        case 7:
                            cst_pis = "08";
                            break;
                        case 8:
                            cst_pis = "09";
                            break;
                        case 9:
                            cst_pis = "99";
                            break;
                        case 10:
                            cst_pis = "05";
                            break;
                    }
                }

                // COFINS uses the same mapping as PIS, for example 9 becomes "99" and 6 becomes
                // "07". A stored value outside both ranges leaves cst_cofins at its previous
                // value.
                if (Convert.ToInt32(cod_cofins) > 48 & Convert.ToInt32(cod_cofins) < 99)
                    cst_cofins = cod_cofins.ToString();
                else
                {
                    switch (cod_cofins)
                    {
                        case 1:
                            cst_cofins = "01";
                            break;
                        case 2:
                            cst_cofins = "02";
                            break;
                        case 3:
                            cst_cofins = "03";
                            break;
                        case 4:
                            cst_cofins = "04";
                            break;
                        case 5:
                            cst_cofins = "06";
                            break;
                        case 6:
                            cst_cofins = "07";
                            break;
                        case 7:
                            cst_cofins = "08";
                            break;
                        case 8:
                            cst_cofins = "09";
                            break;
                        case 9:
                            cst_cofins = "99";
                            break;
                        case 10:
                            cst_cofins = "05";
                            break;
                    }
                }
                //Campos reforma tributária
                #region Campos reforma tributária
                DataRowView estoque_atual = formulario == "Ge_76_00" ? (DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current : (DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current;
                // estoque_atual is the stock row positioned by Find above. ToString turns a DBNull
                // column into empty text, so a missing code is stored as "" instead of null.
                dr["cst_imp_sel"] = estoque_atual["cst_imp_sel"].ToString();
                // The tax-reform fields come from the stock binding of the form in use. Their
                // percentages are copied here, and every value field starts at zero for the later
                // calculation or manual entry to fill.
                dr["cod_class_imp_sel"] = estoque_atual["cod_class_imp_sel"].ToString();
                dr["vBCImpSel"] = 0;
                dr["perc_imp_sel"] = estoque_atual["perc_imp_sel"].ToString();
                dr["perc_imp_sel_especifico"] = estoque_atual["perc_imp_sel_especifico"].ToString();
                // uTrib and qTrib take the body unit and quantity as text exactly as given. The
                // later change from UNID to UN touches only dr["unidade"], so uTrib keeps the
                // original unit text.
                dr["uTrib"] = row["unidade"].ToString();
                dr["qTrib"] = row["quantidade"].ToString();
                dr["valor_imposto_seletivo"] = 0;
                dr["cst_ibs_cbs"] = estoque_atual["cst_ibs_cbs"].ToString();
                dr["cod_class_ibs_cbs"] = estoque_atual["cod_class_ibs_cbs"].ToString();
                dr["bc_ibs_cbs"] = 0;
                dr["perc_ibs_uf"] = estoque_atual["perc_ibs_uf"].ToString();
                dr["pRedAliqEstadual"] = 0;
                dr["pAliqEfetEstadual"] = 0;
                dr["pRedAliqMunicipal"] = 0;
                dr["pAliqEfetMunicipal"] = 0;
                dr["valor_ibs_uf"] = 0;
                dr["perc_ibs_municipio"] = estoque_atual["perc_ibs_municipal"].ToString();
                dr["valor_ibs_municipio"] = 0;
                dr["cCredPres"] = "1"; //1 - Credito presumido de IBS ZFM; 2 - Credito presumido de IBS ZFM de Redução da BC
                dr["pCredPres"] = 0;
                dr["vCredPres"] = 0;
                dr["perc_cbs"] = estoque_atual["perc_cbs"].ToString();
                dr["valor_cbs"] = 0;
                dr["pDifEstadualIBS"] = 0;
                dr["pDifMunicipalIBS"] = 0;
                dr["vDifEstadualIBS"] = 0;
                dr["vDifMunicipalIBS"] = 0;
                dr["pDifCBS"] = 0;
                dr["vDifCBS"] = 0;
                dr["vIBSMonoDif"] = 0;
                dr["pRedAliqCBS"] = 0;
                dr["pAliqEfetCBS"] = 0;
                dr["vIBS"] = 0;
                #endregion

                //Colocando o CFOP corrigido
                if (formulario == "Ge_76_00")
                    cfo_item = Ge_76_00.frmGe_76_00.checkBox_espelharCFO.Checked ? Ge_76_00.frmGe_76_00.masked_cfo.Text : row["cfo"].ToString();
                else
                    cfo_item = Ge_79_00.frmGe_79_00.checkBox_espelharCFO.Checked ? Ge_79_00.frmGe_79_00.masked_cfo.Text : row["cfo"].ToString();

                // The post-increment stores the current count before adding one: the first kept
                // row gets 0, the next 1, and so on.
                dr["record_id"] = cont++;
                dr["empresa_id"] = empresa_id;
                dr["uso"] = uso_;
                dr["item"] = Convert.ToInt32(row["item"]);
                dr["unidade"] = row["unidade"].ToString();
                dr["unid_comercial"] = row["unidade"].ToString();
                // cfo_item is the screen's CFOP when its mirror checkbox is ticked, otherwise the
                // body row's own CFOP. Ticking the checkbox therefore gives every item the same
                // CFOP.
                dr["cfo"] = cfo_item;
                dr["cf"] = "";
                dr["tipo_produto"] = Convert.ToInt32(row["tipo_produto"]);
                dr["status"] = (bool)row["status"];
                dr["marca"] = row["marca"].ToString();
                dr["unidade_nro"] = Convert.ToInt32(row["unidade_nro"]);
                // icms and estoque_id come from the positioned stock row, not from the body row.
                // estoque_id therefore holds the record_id that Find actually matched.
                dr["icms"] = formulario == "Ge_76_00" ? Convert.ToInt32(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["icms"]) : Convert.ToInt32(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["icms"]);
                dr["destino"] = 0;
                dr["estoque_id"] = formulario == "Ge_76_00" ? Convert.ToInt32(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["record_id"]) : Convert.ToInt32(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["record_id"]);
                dr["quantidade"] = Convert.ToDouble(row["quantidade"]);
                dr["qtde_comercial"] = Convert.ToDouble(row["quantidade"]);
                dr["unitario"] = Convert.ToDouble(row["unitario"]);
                dr["valor_comercial"] = Convert.ToDouble(row["unitario"]);
                dr["desconto"] = Convert.ToDouble(row["desconto"]);
                dr["operacao"] = false;
                dr["frete"] = Convert.ToDouble(row["frete"]);
                // Services (tipo_produto 3) start with custo false and every other type with true.
                // Type 2 is set back to false in the totals block below, and manual mode can
                // overwrite this value with the manual soma_total column.
                if (Convert.ToInt32(row["tipo_produto"]) == 3)
                {
                    dr["custo"] = false;
                }
                else
                {
                    dr["custo"] = true;
                }
                // nacional is true only when the body's custo column is non-null and true. DBNull
                // gives false without calling Convert.
                dr["nacional"] = (row["custo"] != DBNull.Value) && Convert.ToBoolean(row["custo"]);
                dr["nota"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.numero_nota : Ge_79_00.frmGe_79_00.numero_nota;
                dr["cupom"] = 0;
                dr["codigo"] = row["codigo"].ToString();
                dr["decimaisq"] = Convert.ToInt32(row["decimaisq"]);
                dr["decimaisu"] = Convert.ToInt32(row["decimaisu"]);
                dr["atualizou_estoque"] = (bool)row["atualizou_estoque"];

                dr["aliquota_pis"] = Convert.ToDouble(row["pis"]);
                dr["aliquota_cofins"] = Convert.ToDouble(row["cofins"]);
                dr["cst_pis"] = cst_pis;
                dr["cst_cofins"] = cst_cofins;
                dr["conta_despesa"] = 0;
                dr["centro_custo"] = 0;
                dr["modelo_nota"] = modelo_nota;
                // The client id is taken from the first row of the pedido table in the ge_23_00
                // dataset. That table must contain at least one row, or the index throws.
                dr["cliente_id"] = Convert.ToInt32(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["cliente_id"]);
                dr["imp_vii"] = 0.00;
                dr["valor_ipi"] = 0;
                // Ge_76_00 keeps the classification code exactly as stored, while Ge_79_00 removes
                // its dots. For Ge_79_00 the value is rebuilt later from digits only during NCM
                // validation.
                dr["ncm"] = formulario == "Ge_76_00" ? ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString() : ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cf_codigo"].ToString().Replace(".", "");
                dr["observacao"] = row["observacao"];
                dr["vICMSDeson"] = 0;
                dr["motDesICMS"] = "3=Uso na agropecuária;"; //Campos que identificam o motivo da desoneração do ICMS;
                dr["indDeduzDeson"] = "-1=Nenhum";           //Campos que identificam o motivo da desoneração do ICMS;
                dr["pDif"] = 0;
                dr["vICMSDif"] = 0;
                dr["vICMSOp"] = 0;
                // Each try block falls back to empty text when the column is missing or the read
                // throws. On Ge_76_00, indEscala is always empty. cnpj_fabricante is read from the
                // Ge_79_00 binding source for both screens.
                try { dr["indEscala"] = formulario == "Ge_76_00" ? "" : ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["indescala"].ToString(); } catch { dr["indEscala"] = ""; }
                try { dr["cnpj_fabricante"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cnpj_fabricante"].ToString(); } catch { dr["cnpj_fabricante"] = ""; }
                if (formulario == "Ge_79_00")
                    dr["modalidadeST"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["modalidade_st"];


                // For CFOPs that begin with 7, a unit of "UNID" in any letter case is shortened to
                // "UN". Only dr["unidade"] changes; unid_comercial and uTrib keep the original
                // text.
                if (dr["cfo"].ToString().StartsWith("7") && dr["unidade"].ToString().ToUpper() == "UNID")
                {
                    dr["unidade"] = "UN";
                }

                if (formulario == "Ge_76_00")
                    dr["produto"] = row["produto"].ToString();
                else
                {
                    // On Ge_79_00, a product description longer than 120 characters after trimming
                    // is cut to its first 120 characters, and shorter ones are stored trimmed.
                    // Ge_76_00 copies the description unchanged.
                    dr["produto"] = row["produto"].ToString().Trim().Length > 120 ? row["produto"].ToString().Substring(0, 120) : row["produto"].ToString().Trim();
                }

                if (formulario == "Ge_79_00")
                {
                    dr["fci"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["fci"].ToString();
                    dr["CEST"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cest"].ToString();
                    // An empty or null cenq in the stock row is replaced by "999".
                    dr["cenq"] = string.IsNullOrEmpty(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cenq"].ToString()) ? "999" : ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cenq"].ToString();
                }

                // The IPI rate comes from the body row. The fixed code 2 and a zero value are
                // placeholders that the per-item routines can fill later.
                dr["ipi_percentual"] = row["ipi"];
                dr["ipi"] = 2;
                dr["valor_ipi"] = 0;

                dr["icms_percentual"] = row["icms_percentual"];

                dr["v_icms"] = 0;
                dr["r_b_icms_per"] = 0;
                dr["r_b_icms_valor"] = 0;

                dr["valor_icms_st"] = 0;
                dr["r_b_icms_s_per"] = 0;
                dr["r_b_icms_s_valor"] = 0;
                // cst_ipi stays empty on Ge_76_00 and for services. Only Ge_79_00 goods take it
                // from the stock row.
                if (formulario == "Ge_76_00")
                    dr["cst_ipi"] = string.Empty;
                else
                {
                    if (dr["tipo_produto"].ToString() != "3")
                        dr["cst_ipi"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cst_ipi"].ToString();
                    else
                        dr["cst_ipi"] = string.Empty;
                }




                if (formulario == "Ge_76_00")
                    dr["situacao_tributaria"] = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["st"].ToString();
                else
                {
                    // The goods origin is the first character of the stock row's st code.
                    // Substring throws if st is empty.
                    Ge_79_00.frmGe_79_00.origem_mercadoria = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["st"].ToString().Substring(0, 1);

                    // When the tax-regime combo text starts with 1 or 4, the stock CSOSN becomes
                    // situacao_tributaria. A missing CSOSN sets the error message and leaves
                    // situacao_tributaria unset for this item. Each assignment to mensagem_erro
                    // replaces the earlier text, so only the latest problem is kept.
                    if (Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "1" || Ge_79_00.frmGe_79_00.comboBox_crt.Text.Substring(0, 1) == "4") //Simples nacional;
                    {
                        if (string.IsNullOrEmpty(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["csosn"].ToString()))
                            Ge_79_00.frmGe_79_00.mensagem_erro = "Produto: " + dr["produto"].ToString().Trim() + " não possui código CSOSN !!!\n";
                        else
                            dr["situacao_tributaria"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["csosn"].ToString();
                    }
                    else
                        dr["situacao_tributaria"] = ((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["st"].ToString();
                }

                // An empty service code is stored as 0. Any other value is converted to Int16, so
                // text that is not a number within the Int16 range throws.
                if (formulario == "Ge_76_00")
                    dr["codigo_servico"] = !string.IsNullOrEmpty(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["codigo_servico"].ToString()) ? Convert.ToInt16(((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["codigo_servico"]) : 0;
                else
                    dr["codigo_servico"] = !string.IsNullOrEmpty(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo_servico"].ToString()) ? Convert.ToInt16(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["codigo_servico"]) : 0;

                // The line total is unit price times quantity rounded to two places: 1.333 × 2.5 =
                // 3.3325 gives 3.33. Company 2375 is the exception and keeps the unrounded
                // product. Company 125 is tested on its own but gets the same rounding as the
                // default.
                if (empresa_id == 125)
                    dr["total"] = Math.Round(Convert.ToDouble(dr["unitario"]) * Convert.ToDouble(dr["quantidade"]), 2);
                else if (empresa_id == 2375)
                    dr["total"] = Convert.ToDouble(dr["unitario"]) * Convert.ToDouble(dr["quantidade"]);
                else
                    dr["total"] = Math.Round(Convert.ToDouble(dr["unitario"]) * Convert.ToDouble(dr["quantidade"]), 2);

                if (formulario == "Ge_79_00")
                {
                    // Insurance and other expenses come from the first pedido_item row and are
                    // copied onto every item alike. The header takes its own insurance and other
                    // values from the screen's text boxes instead.
                    dr["seguro"] = financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[0]["seguro"];
                    dr["outras_despesas"] = financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[0]["outras_despesas"];
                }

                //Descrição do PIS;
                #region Descrição PIS
                if (formulario == "Ge_79_00")
                {
                    // The PIS base is the line total, minus the discount when subDescontoPIS is
                    // set. When soma_despesas_bases_PIS is set, freight, insurance and other
                    // expenses are added as well. Example: total 100, freight 10, insurance 5,
                    // other 2, discount 3 gives 114 with both flags set, or 97 with only the
                    // discount flag.
                    if (!soma_despesas_bases_PIS)
                    {
                        dr["base_pis"] = Convert.ToDouble(dr["total"]) - (subDescontoPIS ? Convert.ToDouble(dr["desconto"]) : 0);
                    }
                    else
                        dr["base_pis"] = Convert.ToDouble(dr["total"]) + Convert.ToDouble(dr["frete"]) + Convert.ToDouble(dr["seguro"]) + Convert.ToDouble(dr["outras_despesas"]) - (subDescontoPIS ? Convert.ToDouble(dr["desconto"]) : 0);

                }
                #endregion

                //Descrição COFINS;
                #region Descrição COFINS
                if (formulario == "Ge_79_00")
                {
                    // The COFINS base follows the PIS rule but uses its own flags,
                    // soma_despesas_bases_COFINS and subDescontoCofins. The two bases can
                    // therefore differ for the same item.
                    if (!soma_despesas_bases_COFINS)
                    {
                        dr["base_cofins"] = Convert.ToDouble(dr["total"]) - (subDescontoCofins ? Convert.ToDouble(dr["desconto"]) : 0);
                    }
                    else
                        dr["base_cofins"] = Convert.ToDouble(dr["total"]) + Convert.ToDouble(dr["frete"]) + Convert.ToDouble(dr["seguro"]) + Convert.ToDouble(dr["outras_despesas"]) - (subDescontoCofins ? Convert.ToDouble(dr["desconto"]) : 0);

                }
                #endregion

                #region Descrição IPI
                if (formulario == "Ge_79_00")
                {
                    // The IPI base is the line total as it stands, before any discount, freight or
                    // expenses.
                    dr["base_ipi"] = dr["total"];
                }
                #endregion
                #region Campos novos de simples nacional
                if (formulario == "Ge_79_00")
                {
                    //PercentualICMSSN
                    dr["pCredSN"] = Ge_79_00.frmGe_79_00.masked_percentualICMS.Text;
                    // The Simples Nacional credit is the line total times the screen's percentage:
                    // 200 at 1.25 gives 200 × 0.0125 = 2.50. Convert.ToDecimal throws if the
                    // masked box does not hold a number.
                    dr["vCredICMSSN"] = Convert.ToDecimal(dr["total"]) * (Convert.ToDecimal(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100);
                }
                #endregion

                //Calculos da Cabeça da Nota

                #region SOMANDO TOTAIS "MERCADORIA E SERVIÇO": "SE FAZ NECESSÁRIO SOMAR O TOTAL ANTES DE FAZER A VERIFICAÇÃO DO IPI E OS CÁLCULOS DA NOTA"
                if (!(Convert.ToInt32(dr["tipo_produto"]) != 1 && Convert.ToInt32(dr["tipo_produto"]) != 4 && Convert.ToInt32(dr["tipo_produto"]) != 5) || (Convert.ToInt32(dr["tipo_produto"]) == 7))
                {
                    if (empresa_id == 2375)
                    {
                        total_mercadoria = total_mercadoria + Convert.ToDouble(Convert.ToDecimal(dr["total"]));
                    }
                    else
                    {
                        // The goods total is rounded to two places after each addition, so any
                        // rounding error cannot build up across items. Company 2375 is the only
                        // one that keeps the unrounded sum.
                        total_mercadoria = Math.Round(total_mercadoria + Convert.ToDouble(Convert.ToDecimal(dr["total"])), 2);
                    }
                }
                else
                {
                    // On Ge_76_00, a service adds to total_servico only when its stock local is
                    // not "ICMS". On Ge_79_00, every service adds to it.
                    if (Convert.ToInt32(dr["tipo_produto"]) == 3)
                    {
                        if (formulario == "Ge_76_00")
                        {
                            if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["local"].ToString() != "ICMS") //Se ICMS o Serviço sempre é calculado em cima do ICMS;
                                total_servico += Convert.ToDouble(dr["total"]);
                        }
                        else
                            total_servico += Convert.ToDouble(dr["total"]);
                    }
                    else
                    {
                        if (Convert.ToInt32(dr["tipo_produto"]) == 2)
                        {
                            dr["custo"] = false;
                        }
                    }
                }
                #endregion

                // Only the rule-based branch below clears this flag, which skips the PIS/COFINS
                // block that follows.
                bool calcular_PIS_COFINS = true;
                //Corpo da Nota;
                if (formulario == "Ge_76_00")
                {
                    // Ge_76_00 picks its per-item routine from nota_calculo_acessar: 0 runs
                    // calculos_empresa_corpo and any other value runs calculos_empresa_corpo2.
                    if (Convert.ToInt32(Ge_76_00.frmGe_76_00.nota_calculo_acessar) == 0)
                        calculos_empresa_corpo(empresa_id, modelo_nota);
                    else
                        calculos_empresa_corpo2(empresa_id, modelo_nota);
                }
                else //Ge_79_00;
                {
                    if (dr["tipo_produto"].ToString() != "3")
                    {
                        // Company parameter item 48 chooses the calculation mode. The code indexes
                        // dr2[0] without checking, so the parameter row must exist for Ge_79_00
                        // invoices.
                        DataRow[] dr2 = Ge_79_00.frmGe_79_00.dts3.empresa_parametro.Select("item = 48");

                        // When a tax rule is selected in cbRegras, the company mode is ignored and
                        // PIS/COFINS are not computed here. If configuracoes_automaticas is set,
                        // calculos_empresa_corpo3 runs first. CalculosRegras then runs unless
                        // manual calculation is ticked.
                        if (Ge_79_00.frmGe_79_00.cbRegras.SelectedIndex > 0)
                        {
                            if (Ge_79_00.frmGe_79_00.configuracoes_automaticas)
                            {
                                calculos_empresa_corpo3();
                                // After corpo3 runs on the rule path, the header IPI and ICMS
                                // totals are set back to zero, so only what CalculosRegras adds
                                // afterwards remains.
                                total_ipi_cabeca = 0;
                                B_Icms_cabeca = 0;
                                V_Icms_cabeca = 0;
                                B_Icms_s_cabeca = 0;
                                V_Icms_s_cabeca = 0;
                            }
                            if (!Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                                CalculosRegras();
                            calcular_PIS_COFINS = false;

                        }
                        else
                        {
                            // Mode 0 runs calculos_empresa_corpo, mode 1 runs
                            // calculos_empresa_corpo2 and mode 2 runs calculos_empresa_corpo3. Any
                            // other value runs no per-item routine, but PIS/COFINS are still
                            // computed below.
                            if (Convert.ToInt16(dr2[0]["campo_valor"]) == 0)
                                calculos_empresa_corpo(empresa_id, modelo_nota);
                            else if (Convert.ToInt16(dr2[0]["campo_valor"]) == 1)
                                calculos_empresa_corpo2(empresa_id, modelo_nota);
                            else if (Convert.ToInt16(dr2[0]["campo_valor"]) == 2)
                                calculos_empresa_corpo3();
                            calcular_PIS_COFINS = true;
                        }

                    }
                    else //Serviço não é calculado nada;
                    {
                        // Services get no per-item calculation unless the company uses mode 2, in
                        // which case calculos_empresa_corpo3 runs for them too.
                        DataRow[] dr2 = Ge_79_00.frmGe_79_00.dts3.empresa_parametro.Select("item = 48");
                        if (Convert.ToInt16(dr2[0]["campo_valor"]) == 2)
                            calculos_empresa_corpo3();
                    }
                }

                if (formulario == "Ge_79_00")
                {
                    //PIS
                    #region Cálculos novos PIS
                    if (calcular_PIS_COFINS)
                    {
                        // CSTs 04, 06, 07, 08 and 09 carry no PIS, so the row value is zero and
                        // nothing is added to the header. PadLeft makes a one-digit code such as
                        // "6" compare as "06".
                        if (
                                (dr["cst_pis"].ToString().PadLeft(2, '0') == "04") ||
                                (dr["cst_pis"].ToString().PadLeft(2, '0').PadLeft(2, '0') == "06") ||
                                (dr["cst_pis"].ToString().PadLeft(2, '0') == "07") ||
                                (dr["cst_pis"].ToString().PadLeft(2, '0') == "08") ||
                                (dr["cst_pis"].ToString().PadLeft(2, '0') == "09")
                           )
                        {
                            dr["pis"] = 0;
                        }
                        else
                        {
                            // With manual calculation ticked, nothing is computed here. PIS values
                            // come from the matching manual row further down.
                            if (Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                            {
                                //Cálculos internos;
                            }
                            else //Cálculo normal ;
                            {
                                //Esse subICMSBasePIS foi solicitada essa função igual ao do (subDescontoCofins e subDescontoPIS) para serem usados conforme a necessidade.
                                //04/04/2017;
                                dr["base_pis"] = Convert.ToDouble(dr["base_pis"]) - (subICMSBasePIS ? Convert.ToDouble(dr["v_icms"]) : 0);
                                // The header total adds each item's PIS rounded to cents in
                                // decimal, so it equals the sum of the row values rather than one
                                // rounding of the summed base.
                                total_pis_cabeca = total_pis_cabeca + Math.Round(Convert.ToDecimal(dr["base_pis"]) * (Convert.ToDecimal(dr["aliquota_pis"]) / 100), 2, MidpointRounding.AwayFromZero);
                                dr["pis"] = Math.Round(Convert.ToDouble(dr["base_pis"]) * (Convert.ToDouble(dr["aliquota_pis"]) / 100), 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        //COFINS
                        if (
                            (dr["cst_cofins"].ToString().PadLeft(2, '0') == "04") ||
                            (dr["cst_cofins"].ToString().PadLeft(2, '0') == "06") ||
                            (dr["cst_cofins"].ToString().PadLeft(2, '0') == "07") ||
                            (dr["cst_cofins"].ToString().PadLeft(2, '0') == "08") ||
                            (dr["cst_cofins"].ToString().PadLeft(2, '0') == "09")
                       )
                        {
                            // Exempt COFINS CSTs give a zero value and add nothing to the header
                            // total.
                            dr["cofins"] = 0;
                        }
                        else
                        {
                            if (Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                            {
                                //tratamento na interna;
                            }
                            else //tratamento normal;
                            {
                                // The ICMS deduction works as for PIS but is controlled by
                                // subICMSBaseCOFINS. Example: base 820 at 7.6 gives 820 × 0.076 =
                                // 62.32.
                                dr["base_cofins"] = Convert.ToDouble(dr["base_cofins"]) - (subICMSBaseCOFINS ? Convert.ToDouble(dr["v_icms"]) : 0);
                                total_cofins_cabeca = total_cofins_cabeca + Math.Round(Convert.ToDecimal(dr["base_cofins"]) * (Convert.ToDecimal(dr["aliquota_cofins"]) / 100), 2);

                                dr["cofins"] = Math.Round((Convert.ToDecimal(dr["base_cofins"])) * (Convert.ToDecimal(dr["aliquota_cofins"]) / 100), 2, MidpointRounding.AwayFromZero);
                            }
                        }




                    }
                    #endregion
                    #region Alteracao para manual alteracao em (29-06-2020)
                    // Outside manual mode, turning off calcula_vpis or calcula_vcofins clears the
                    // item's base, rate and value. It also resets the header total, so the header
                    // shows zero for that tax.
                    if (!Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                    {
                        if (!calcula_vpis)
                        {
                            dr["base_pis"] = 0;
                            dr["aliquota_pis"] = 0;
                            dr["pis"] = 0;
                            total_pis_cabeca = 0;
                        }
                        if (!calcula_vcofins)
                        {
                            dr["base_cofins"] = 0;
                            dr["aliquota_cofins"] = 0;
                            dr["cofins"] = 0;
                            total_cofins_cabeca = 0;
                        }
                    }
                    #endregion
                    #region Alteração Manual para canais e informações ICMS gerais (01/07/2020)
                    if (Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                    {
                        total_base_ibs_cbs = 0;
                        total_ibs = 0;
                        total_cbs = 0;
                        total_ibs_estadual = 0;
                        total_ibs_municipal = 0;

                        // Manual rows are matched to the item by both codigo and item. A matching
                        // row overwrites the codes, bases, rates and values computed above, and
                        // its taxes are added to the header totals. An item with no match keeps
                        // its computed values.
                        for (int x = 0; x < Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows.Count; x++)
                        {
                            if ((Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["codigo"].ToString() == dr["codigo"].ToString()) && (Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["item"].ToString() == dr["item"].ToString()))
                            {
                                dr["cfo"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cfo"];
                                dr["ncm"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["ncm"];
                                dr["fci"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["fci"];
                                if (Ge_79_00.frmGe_79_00.comboBox_crt.SelectedIndex == 0 || Ge_79_00.frmGe_79_00.comboBox_crt.SelectedIndex == 3)
                                    dr["situacao_tributaria"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["csosn"];
                                else
                                    dr["situacao_tributaria"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cst"];
                                dr["cst_ipi"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cst_ipi"];
                                dr["cst_pis"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cst_pis"];
                                dr["cst_cofins"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cst_cofins"];
                                // An empty manual PIS or COFINS rate is stored as "0", so the
                                // numeric conversions in later steps do not fail on blank text.
                                dr["aliquota_pis"] = string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["aliq_pis"].ToString().Trim()) ? Convert.ToString(0) : Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["aliq_pis"].ToString().Trim();
                                dr["aliquota_cofins"] = string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["aliq_cofins"].ToString().Trim()) ? Convert.ToString(0) : Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["aliq_cofins"].ToString().Trim();
                                dr["base_pis"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["base_pis"];
                                dr["base_cofins"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["base_cofins"];
                                dr["base_ipi"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["base_ipi"];
                                // Only the first three characters of the manual cenq are kept.
                                // Substring throws if the text is shorter than three characters.
                                dr["cenq"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cenq"].ToString().Substring(0, 3);
                                dr["unid_comercial"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["unid_comercial"].ToString();
                                dr["total"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["total"];
                                // A manual line total of zero also clears the unit price.
                                if (Convert.ToDouble(Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["total"]) == 0)
                                {
                                    dr["unitario"] = 0;
                                }
                                dr["valor_comercial"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["valor_comercial"].ToString();
                                dr["qtde_comercial"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["qtde_comercial"].ToString();
                                dr["r_b_icms_valor"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["bc_icms"];
                                dr["v_icms"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["v_icms"];
                                dr["r_b_icms_s_valor"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["bc_icms_s"];
                                dr["valor_icms_st"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["v_icms_s"];
                                dr["perc_icms_st"] = 0;
                                dr["icms_percentual"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["aliquota_icms"];
                                dr["ipi_percentual"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["aliquota_ipi"];
                                dr["valor_ipi"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["ipi"];
                                dr["pis"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["pis"];
                                dr["cofins"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["cofins"];
                                dr["imp_vii"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["ii"];
                                dr["vDespAdu"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vDespAdu"];
                                dr["vIOF"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vIOF"];
                                dr["base_ii"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["base_ii"];
                                dr["origem_cst"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["origem_cst"];
                                // The manual soma_total column replaces the custo flag set earlier
                                // from tipo_produto.
                                dr["custo"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["soma_total"];
                                dr["vICMSDeson"] = string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vICMSDeson"].ToString()) ? "0" : Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vICMSDeson"].ToString();
                                dr["motDesICMS"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["motDesICMS"];

                                #region Informaçòes dos cálculos IBS CBS
                                dr["bc_ibs_cbs"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vBCIBSCBS"];
                                dr["perc_ibs_uf"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["pIBSUF"];
                                dr["valor_ibs_uf"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vIBSUF"];
                                dr["perc_ibs_municipio"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["pIBSMun"];
                                dr["valor_ibs_municipio"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vIBSMun"];
                                dr["vIBS"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vIBS"];
                                dr["perc_cbs"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["pCBS"];
                                dr["valor_cbs"] = Ge_79_00.frmGe_79_00.dsManual.Tables["manual"].Rows[x]["vCBS"];
                                #endregion
                                // These totals take the manual values as entered, with no
                                // rounding, and they feed the header row below.
                                total_ii_cabeca = total_ii_cabeca + Convert.ToDouble(dr["imp_vii"]);
                                total_pis_cabeca = total_pis_cabeca + Convert.ToDecimal(dr["pis"]);
                                total_cofins_cabeca = total_cofins_cabeca + Convert.ToDecimal(dr["cofins"]);
                                total_base_ibs_cbs = total_base_ibs_cbs + Convert.ToDouble(dr["bc_ibs_cbs"]);
                                total_ibs = total_ibs + (Convert.ToDouble(dr["vIBS"]));
                                total_cbs = total_cbs + Convert.ToDouble(dr["valor_cbs"]);
                                total_ibs_estadual = total_ibs_estadual + Convert.ToDouble(dr["valor_ibs_uf"]);
                                total_ibs_municipal = total_ibs_municipal + Convert.ToDouble(dr["valor_ibs_municipio"]);
                            }
                        }

                    }
                    #endregion
                    #region Alteração tipo de saída para custo 29-06-2020
                    // For combo_finalidade index 1, unit price and quantity are set to zero. If
                    // the item carries an ICMS ST value, its ST reduction percentage is set to
                    // 100.
                    if (Ge_79_00.frmGe_79_00.combo_finalidade.SelectedIndex == 1)//Devolução
                    {
                        dr["unitario"] = 0;
                        dr["quantidade"] = 0;
                        if (Convert.ToDouble(dr["valor_icms_st"]) > 0)
                            dr["r_b_icms_s_per"] = 100;
                    }
                    #endregion

                    // The NCM is checked using only the digits of the stock classification code,
                    // so "1234.56.78" becomes "12345678". In manual mode the manually entered NCM
                    // is used instead.
                    string NCM = System.Text.RegularExpressions.Regex.Replace(((DataRowView)Ge_79_00.frmGe_79_00.estoqueBindingSource.Current)["cf_codigo"].ToString(), @"[^\d]", "");
                    if (Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                    {
                        NCM = dr["ncm"].ToString();
                    }
                    // An NCM with fewer than two digits is reported as an error, and dr["ncm"] is
                    // left with the value set earlier.
                    if (NCM.Length < 2)
                        Ge_79_00.frmGe_79_00.mensagem_erro = "Código NCM do produto " + dr["produto"].ToString().Trim() + " inválido !!!" + "\n" + "Tamanho do código tem que ser maior que 2 !!!";
                    else
                    {
                        bool calculo_ipi = false;
                        if (Ge_79_00.frmGe_79_00.checkBox_calculaIPI.Checked) calculo_ipi = true;

                        // When IPI calculation, export or XML import is on, goods must have an
                        // 8-digit NCM. Any other length sets an error and leaves dr["ncm"]
                        // unchanged. Services get "00".
                        if (calculo_ipi || (Ge_79_00.frmGe_79_00.ckExportacao.Checked) || (Ge_79_00.frmGe_79_00.xml_importacao))
                        {
                            //verifica se o tipo de produto é diferente de serviço
                            if (dr["tipo_produto"].ToString() != "3")
                            {
                                if (NCM.Length == 8)
                                {
                                    dr["ncm"] = NCM;
                                }
                                else
                                    Ge_79_00.frmGe_79_00.mensagem_erro = "Quando for comércio exterior (importação/ exportação) ou o produto seja tributado pelo IPI, o tamanho do código NCM obrigatoriamente terá que ser igual a 8\n(Ex: 99999999)" + "\n\nProduto: " + dr["produto"].ToString().Trim() + "\nNCM: " + NCM;
                                if (dr["tipo_produto"].ToString() == "3") dr["ncm"] = "00";
                            }
                            else
                                dr["ncm"] = "00";
                        }
                        else
                        {
                            // Without IPI, export or import, an NCM of either 2 or 8 digits is
                            // accepted and stored. Any other length sets an error message.
                            if (NCM.Length == 2 || NCM.Length == 8)
                            {
                                if (dr["tipo_produto"].ToString() == "3")
                                {
                                    dr["ncm"] = "00";
                                }
                                else
                                {
                                    dr["ncm"] = NCM.Trim();
                                }

                            }
                            else
                            {
                                Ge_79_00.frmGe_79_00.mensagem_erro = "O tamanho do código NCM obrigatoriamente tem que ser igual a dois ou oito !!!\nVerifique no cadastro de produto !!!)";
                            }
                        }

                        // Services always end with NCM "00", whichever branch ran above.
                        if (dr["tipo_produto"].ToString() == "3") dr["ncm"] = "00";
                    }
                }

                // The staged row joins NotaItem3 only after every step above. An exception in any
                // step stops the whole call before the merge.
                NotaItem3.Rows.Add(dr);
            }

            // The PIS total is rounded to cents again. This matters in manual mode, where
            // unrounded manual values were added to it.
            total_pis_cabeca = Math.Round(total_pis_cabeca, 2, MidpointRounding.AwayFromZero);
            // The default view sorts the staged items by tipo_produto ascending. ToTable makes a
            // sorted copy, and that copy is merged into the screen's nota_item table, so items
            // arrive grouped by type.
            var view = NotaItem3.DefaultView;
            view.Sort = "tipo_produto Asc";

            if (formulario == "Ge_76_00")
                Ge_76_00.frmGe_76_00.dts3.nota_item.Merge(view.ToTable());
            else
                Ge_79_00.frmGe_79_00.dts3.nota_item.Merge(view.ToTable());


            // The header row is created from the screen's typed nota table. It is filled here but
            // added to the table only at the very end of the method.
            drCabeca = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.dts3.nota.NewnotaRow() : Ge_79_00.frmGe_79_00.dts3.nota.NewnotaRow();

            drCabeca["empresa_id"] = empresa_id;
            drCabeca["serie"] = 0;
            drCabeca["nota"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.numero_nota : Ge_79_00.frmGe_79_00.numero_nota;
            drCabeca["data_emissao"] = Ge_79_00.frmGe_79_00.dtEmissaoNFe.Value;

            drCabeca["descricao_cfop"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.label_naturezaOperacao.Text : Ge_79_00.frmGe_79_00.txtNatOperacao.Text;
            drCabeca["cfop"] = formulario == "Ge_76_00" ? Convert.ToInt32(Ge_76_00.frmGe_76_00.masked_cfo.Text) : Convert.ToInt32(Ge_79_00.frmGe_79_00.masked_cfo.Text);
            // The series set to 0 above is replaced by serie_nota_definida. It can be changed
            // again in the SCAN block below.
            drCabeca["serie"] = serie_nota_definida;
            drCabeca["estornada"] = false;
            drCabeca["duplicata"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.imprimir_duplicata : Ge_79_00.frmGe_79_00.imprimir_duplicata;
            drCabeca["transportadora"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.id_transportadora : Ge_79_00.frmGe_79_00.id_transportadora;
            drCabeca["email"] = false;
            drCabeca["destino"] = true;
            drCabeca["modelo_nota"] = modelo_nota;
            drCabeca["gerou_financeiro"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.checkBox_GeraFinanceiro.Checked : Ge_79_00.frmGe_79_00.checkBox_GeraFinanceiro.Checked;
            if (formulario == "Ge_76_00")
                this.drCabeca["di"] = null;
            else
            {
                // The import document number is stored only for Ge_79_00 invoices flagged as XML
                // import. Otherwise di is set to null.
                if (Ge_79_00.frmGe_79_00.xml_importacao)
                    this.drCabeca["di"] = Ge_79_00.frmGe_79_00.txt_n_doc_importacao.Text.Trim();
                else
                    this.drCabeca["di"] = null;
            }


            if (formulario == "Ge_76_00")
            {
                // Ge_76_00 always uses the current date and time for exit. Ge_79_00 sets them only
                // when comboDataSaida reads "SIM", and then stores the date as dd/MM/yyyy text.
                drCabeca["data_saida"] = DateTime.Now;
                drCabeca["hora_saida"] = DateTime.Now.TimeOfDay;
            }
            else
            {
                if (Ge_79_00.frmGe_79_00.comboDataSaida.Text == "SIM")
                {
                    drCabeca["data_saida"] = Ge_79_00.frmGe_79_00.dtDataSaida.Value.ToString("dd/MM/yyyy");
                    drCabeca["hora_saida"] = Ge_79_00.frmGe_79_00.dtDataSaida.Value.TimeOfDay;
                }
            }


            if (formulario == "Ge_76_00")
            {
                // tipo is 2 for a CFOP below 4000 and 1 otherwise. Example: 1102 gives 2, and 5102
                // gives 1. Convert.ToInt32 throws if the masked CFOP box is empty.
                if (Convert.ToInt32(Ge_76_00.frmGe_76_00.masked_cfo.Text) < 4000)
                    drCabeca["tipo"] = 2;
                else
                    drCabeca["tipo"] = 1;
            }
            else
            {
                if (Convert.ToInt32(Ge_79_00.frmGe_79_00.masked_cfo.Text) < 4000)
                    drCabeca["tipo"] = 2;
                else
                    drCabeca["tipo"] = 1;
            }


            if (formulario == "Ge_76_00")
            {
                drCabeca["uf_embarque"] = "";
                drCabeca["local_embarque"] = "";
            }
            else
            {
                // Shipping state and place are filled only for export invoices. In every other
                // case they are empty.
                drCabeca["uf_embarque"] = Ge_79_00.frmGe_79_00.ckExportacao.Checked ? Ge_79_00.frmGe_79_00.combo_uf_embarque.Text : "";
                drCabeca["local_embarque"] = Ge_79_00.frmGe_79_00.ckExportacao.Checked ? Ge_79_00.frmGe_79_00.txt_local_embarque.Text : "";
            }


            if (formulario == "Ge_76_00")
            {
                // Phone text longer than 30 characters is cut to its first 29 characters, so a
                // 35-character value keeps 29. Ge_76_00 reads the fone column and Ge_79_00 reads
                // the contato column.
                if (Ge_76_00.frmGe_76_00.ClienteEnderecotelefone.Rows.Count > 0)
                    if (Ge_76_00.frmGe_76_00.ClienteEnderecotelefone.Rows[0]["fone"].ToString().Length > 30)
                        drCabeca["telefone"] = Ge_76_00.frmGe_76_00.ClienteEnderecotelefone.Rows[0]["fone"].ToString().Substring(0, 29);
                    else
                        drCabeca["telefone"] = Ge_76_00.frmGe_76_00.ClienteEnderecotelefone.Rows[0]["fone"].ToString();
                // Ge_76_00 looks up the state registration only when the client document has 14
                // characters, while Ge_79_00 does so for any non-empty document. Found values keep
                // digits only, and anything else becomes "ISENTO".
                if (Ge_76_00.frmGe_76_00.cnpj_cpf_cliente.Length == 14)
                {
                    if (Ge_76_00.frmGe_76_00.IEcliente.Rows.Count > 0)
                        drCabeca["inscricao_estadual"] = System.Text.RegularExpressions.Regex.Replace(Ge_76_00.frmGe_76_00.IEcliente.Rows[0]["inscricao_estadual"].ToString(), @"[^\d]", "");
                    else
                        drCabeca["inscricao_estadual"] = "ISENTO";
                }
                else
                    drCabeca["inscricao_estadual"] = "ISENTO";
            }
            else
            {
                if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows.Count > 0)
                    if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contato"].ToString().Length > 30)
                        drCabeca["telefone"] = Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contato"].ToString().Substring(0, 29);
                    else
                        drCabeca["telefone"] = Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["contato"].ToString();
                if (Ge_79_00.frmGe_79_00.cnpj_cpf_cliente.Length > 0)
                {
                    if (Ge_79_00.frmGe_79_00.IEcliente.Rows.Count > 0)
                        drCabeca["inscricao_estadual"] = System.Text.RegularExpressions.Regex.Replace(Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["inscricao_estadual"].ToString(), @"[^\d]", "");
                    else
                        drCabeca["inscricao_estadual"] = "ISENTO";
                }
                else
                    drCabeca["inscricao_estadual"] = "ISENTO";

            }


            if (formulario == "Ge_76_00")
            {
                // Ge_76_00 uses 2 when its freight box is empty. Ge_79_00 stores the first
                // character of the freight combo text.
                if (Ge_76_00.frmGe_76_00.masked_freteporconta.Text != string.Empty)
                    drCabeca["frete_por_conta"] = Convert.ToInt32(Ge_76_00.frmGe_76_00.masked_freteporconta.Text);
                else
                    drCabeca["frete_por_conta"] = 2;
            }
            else
                drCabeca["frete_por_conta"] = Ge_79_00.frmGe_79_00.comboBox_frete_por_conta.Text.Substring(0, 1);

            string nometransportadora = string.Empty;
            nometransportadora = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.label_nomeTransportadora.Text : Ge_79_00.frmGe_79_00.label_nomeTransportadora.Text;

            // Carrier details are copied only when a carrier name is shown on the screen.
            if (nometransportadora != string.Empty)
            {
                drCabeca["inscricao_estadual_t"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.label_ieTransportadora.Text : Ge_79_00.frmGe_79_00.label_ieTransportadora.Text;
                drCabeca["placa_veiculo"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.textBox_placaTransportadora.Text : Ge_79_00.frmGe_79_00.textBox_placaTransportadora.Text;
                drCabeca["uf_veiculo"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.comboBox_ufVeiculo.Text : Ge_79_00.frmGe_79_00.comboBox_ufVeiculo.Text;
                drCabeca["especie"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.textBox_especieTransportadora.Text : Ge_79_00.frmGe_79_00.textBox_especieTransportadora.Text;
                drCabeca["marca"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.textBox_marcaTransportadora.Text : Ge_79_00.frmGe_79_00.textBox_marcaTransportadora.Text;

                if (formulario == "Ge_76_00")
                {
                    if (Ge_76_00.frmGe_76_00.masked_numeroTransportadora.Text != string.Empty)
                        drCabeca["numero"] = Convert.ToInt32(Ge_76_00.frmGe_76_00.masked_numeroTransportadora.Text);
                    else
                        drCabeca["numero"] = 0;

                    if (Ge_76_00.frmGe_76_00.textBox_quantidadeTransportadora.Text != string.Empty)
                        drCabeca["quantidade"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.textBox_quantidadeTransportadora.Text);
                    else
                        drCabeca["quantidade"] = 0;

                    if (Ge_76_00.frmGe_76_00.textBox_pesobrutoTransportadora.Text != string.Empty)
                        drCabeca["peso_bruto"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.textBox_pesobrutoTransportadora.Text);
                    else
                        drCabeca["peso_bruto"] = 0;

                    if (Ge_76_00.frmGe_76_00.textBox_pesoliquidotransportadora.Text != string.Empty)
                        drCabeca["peso_liquido"] = Convert.ToDouble(Ge_76_00.frmGe_76_00.textBox_pesoliquidotransportadora.Text);
                    else
                        drCabeca["peso_liquido"] = 0;
                }
                else
                {
                    if (Ge_79_00.frmGe_79_00.masked_numeroTransportadora.Text != string.Empty)
                        drCabeca["numero"] = Convert.ToInt32(Ge_79_00.frmGe_79_00.masked_numeroTransportadora.Text);
                    else
                        drCabeca["numero"] = 0;

                    // Ge_79_00 parses the package quantity as an integer, so text with decimals
                    // throws here. Ge_76_00 parses it as a double.
                    if (Ge_79_00.frmGe_79_00.textBox_quantidadeTransportadora.Text != string.Empty)
                        drCabeca["quantidade"] = Convert.ToInt32(Ge_79_00.frmGe_79_00.textBox_quantidadeTransportadora.Text);
                    else
                        drCabeca["quantidade"] = 0;

                    if (Ge_79_00.frmGe_79_00.textBox_pesobrutoTransportadora.Text != string.Empty)
                        drCabeca["peso_bruto"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.textBox_pesobrutoTransportadora.Text);
                    else
                        drCabeca["peso_bruto"] = 0;

                    if (Ge_79_00.frmGe_79_00.textBox_pesoliquidotransportadora.Text != string.Empty)
                        drCabeca["peso_liquido"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.textBox_pesoliquidotransportadora.Text);
                    else
                        drCabeca["peso_liquido"] = 0;
                }
            }
            else
            {
                drCabeca["inscricao_estadual_t"] = null;
                if (Ge_79_00.frmGe_79_00.masked_numeroTransportadora.Text != string.Empty)
                    drCabeca["numero"] = Convert.ToInt32(Ge_79_00.frmGe_79_00.masked_numeroTransportadora.Text);
                else
                    drCabeca["numero"] = 0;

                if (Ge_79_00.frmGe_79_00.textBox_quantidadeTransportadora.Text != string.Empty)
                    drCabeca["quantidade"] = Convert.ToInt32(Ge_79_00.frmGe_79_00.textBox_quantidadeTransportadora.Text);
                else
                    drCabeca["quantidade"] = 0;

                if (Ge_79_00.frmGe_79_00.textBox_pesobrutoTransportadora.Text != string.Empty)
                    drCabeca["peso_bruto"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.textBox_pesobrutoTransportadora.Text);
                else
                    drCabeca["peso_bruto"] = 0;

                if (Ge_79_00.frmGe_79_00.textBox_pesoliquidotransportadora.Text != string.Empty)
                    drCabeca["peso_liquido"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.textBox_pesoliquidotransportadora.Text);
                else
                    drCabeca["peso_liquido"] = 0;

                drCabeca["inscricao_estadual_t"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.label_ieTransportadora.Text : Ge_79_00.frmGe_79_00.label_ieTransportadora.Text;
                drCabeca["placa_veiculo"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.textBox_placaTransportadora.Text : Ge_79_00.frmGe_79_00.textBox_placaTransportadora.Text;
                drCabeca["uf_veiculo"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.comboBox_ufVeiculo.Text : Ge_79_00.frmGe_79_00.comboBox_ufVeiculo.Text;
                drCabeca["especie"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.textBox_especieTransportadora.Text : Ge_79_00.frmGe_79_00.textBox_especieTransportadora.Text;
                drCabeca["marca"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.textBox_marcaTransportadora.Text : Ge_79_00.frmGe_79_00.textBox_marcaTransportadora.Text;
            }

            drCabeca["nota_paulista"] = false;
            drCabeca["tipo_notapaulista"] = formulario == "Ge_76_00" ? 0 : Ge_79_00.frmGe_79_00.tpEmis;
            drCabeca["uso"] = uso_;
            drCabeca["financeiro"] = 0;
            // The item count and client id come from the first row of the pedido table, not from
            // the items built in this call.
            drCabeca["itens"] = Convert.ToInt32(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["itens"]);
            drCabeca["cliente_id"] = Convert.ToInt32(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["cliente_id"]);
            drCabeca["lancamento"] = DateTime.Now;
            drCabeca["status"] = true;
            drCabeca["total_desconto"] = formulario == "Ge_76_00" ? Ge_76_00.frmGe_76_00.valor_desconto : Ge_79_00.frmGe_79_00.valor_desconto;
            drCabeca["servico"] = total_servico;
            drCabeca["aliquota_inss"] = 0;
            drCabeca["inss"] = 0;
            drCabeca["aliquota_iss"] = 0;
            drCabeca["iss"] = 0;
            drCabeca["imposto_renda"] = 0;
            // PIS and COFINS totals are decimal fields assigned directly. Their value reflects
            // whichever path (computed, cleared or manual) ran last for each item.
            drCabeca["pis"] = total_pis_cabeca;
            drCabeca["cofins"] = total_cofins_cabeca;
            drCabeca["csll"] = 0;
            drCabeca["irrf"] = 0;
            drCabeca["base_icms"] = B_Icms_cabeca;
            drCabeca["base_icms_s"] = B_Icms_s_cabeca;
            drCabeca["icms"] = V_Icms_cabeca;
            drCabeca["icms_s"] = V_Icms_s_cabeca;
            // The goods total is rounded to cents with midpoint values rounded away from zero, so
            // 10.005 would become 10.01.
            drCabeca["mercadoria"] = Math.Round(Convert.ToDecimal(total_mercadoria), 2, MidpointRounding.AwayFromZero);
            drCabeca["frete"] = frete_cabeca;
            drCabeca["seguro"] = formulario == "Ge_76_00" ? Convert.ToDouble(Ge_76_00.frmGe_76_00.txt_seguro.Text) : Convert.ToDouble(Ge_79_00.frmGe_79_00.txt_seguro.Text);
            drCabeca["outras"] = formulario == "Ge_76_00" ? Convert.ToDouble(Ge_76_00.frmGe_76_00.txt_outras.Text) : Convert.ToDouble(Ge_79_00.frmGe_79_00.txt_outras.Text);
            drCabeca["ipi"] = total_ipi_cabeca;
            drCabeca["ii"] = total_ii_cabeca;

            #region Insert campos cálculo IBS CBS inserindo na tag totais na nota;
            // In this method, the IBS/CBS totals change only in the manual branch. Every other
            // total in this block is stored as zero.
            drCabeca["vImpSel"] = total_imposto_seletivo;
            drCabeca["vBCIBSCBS"] = total_base_ibs_cbs;
            drCabeca["vIBSUF"] = total_ibs_estadual;
            drCabeca["vIBSMun"] = total_ibs_municipal;
            drCabeca["vIBSTot"] = total_ibs;
            drCabeca["vCresPres"] = 0;
            drCabeca["vCredPresCondSus"] = 0;
            drCabeca["vCBSTot"] = total_cbs;
            drCabeca["vTotIBSMono"] = 0;
            drCabeca["vTotCBSMono"] = 0;
            drCabeca["vDifEstadualIBS"] = 0;
            drCabeca["vDifMunicipalIBS"] = 0;
            drCabeca["vDifCBS"] = 0;
            drCabeca["vIBSMonoReten"] = 0;
            drCabeca["vCBSMonoReten"] = 0;
            drCabeca["vIBSMonoRet"] = 0;
            drCabeca["vCBSMonoRet"] = 0;
            drCabeca["vDevTribCBS"] = 0;
            drCabeca["vDevTribEstadualIBS"] = 0;
            drCabeca["vDevTribMunicipalIBS"] = 0;
            #endregion

            #region Setando o Icms Deson na tag totais NFe total do produtos;
            // The invoice total is computed from the running totals as they stand before the
            // header routines below. Example: goods 1000 + freight 50 + IPI 100 + ST 30 +
            // insurance 10 + other 5 − discount 20 = 1175. Ge_79_00 also subtracts TotalvICMSDeson
            // and rounds midpoints away from zero.
            if (formulario == "Ge_76_00")
                drCabeca["total"] = Math.Round(total_mercadoria + total_servico + frete_cabeca + total_ipi_cabeca + V_Icms_s_cabeca + Convert.ToDouble(drCabeca["seguro"]) + Convert.ToDouble(drCabeca["outras"]) - Ge_76_00.frmGe_76_00.valor_desconto, 2);
            else
                drCabeca["total"] = Math.Round(total_mercadoria + total_servico + frete_cabeca + total_ipi_cabeca + V_Icms_s_cabeca + Convert.ToDouble(drCabeca["seguro"]) + Convert.ToDouble(drCabeca["outras"]) - Ge_79_00.frmGe_79_00.valor_desconto - Ge_79_00.frmGe_79_00.TotalvICMSDeson, 2, MidpointRounding.AwayFromZero);
            #endregion

            //Cabeca da Nota.
            if (formulario == "Ge_76_00")
            {
                // The header routine is chosen with the same switches as the per-item routines, so
                // both halves of the invoice use the same mode.
                if (Convert.ToInt32(Ge_76_00.frmGe_76_00.nota_calculo_acessar) == 0)
                    calculos_empresa_cabeca(empresa_id, modelo_nota);
                else
                    calculos_empresa_cabeca2(empresa_id, modelo_nota);
            }
            else
            {
                DataRow[] dr2 = Ge_79_00.frmGe_79_00.dts3.empresa_parametro.Select("item = 48");
                if (Convert.ToInt16(dr2[0]["campo_valor"]) == 0)
                    calculos_empresa_cabeca(empresa_id, modelo_nota);
                else if (Convert.ToInt16(dr2[0]["campo_valor"]) == 1)
                    calculos_empresa_cabeca2(empresa_id, modelo_nota);
                else if (Convert.ToInt16(dr2[0]["campo_valor"]) == 2)
                {
                    // In mode 2, the header routine is skipped under manual calculation. The
                    // header then keeps the manual totals set below.
                    if (!Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                        calculos_empresa_cabeca3();
                }
            }
            #region Sempre que a calculos manual for selecionado e deve ser colocado para calcular;
            if (formulario == "Ge_76_00")
            {
                // On Ge_76_00, each manual field equal to -1 means "not entered" and keeps the
                // computed value. Any other value replaces it: a manual freight of 40 overrides a
                // computed 50, while -1 leaves 50.
                if (Ge_76_00.frmGe_76_00.radioButton_calculo_manual.Checked)
                {
                    drCabeca["base_icms"] = Ge_76_00.frmGe_76_00.base_calculo_icms_manual == -1 ? Convert.ToDouble(drCabeca["base_icms"]) : Ge_76_00.frmGe_76_00.base_calculo_icms_manual;
                    drCabeca["base_icms_s"] = Ge_76_00.frmGe_76_00.base_calculo_icms_s_manual == -1 ? Convert.ToDouble(drCabeca["base_icms_s"]) : Ge_76_00.frmGe_76_00.base_calculo_icms_s_manual;
                    drCabeca["icms"] = Ge_76_00.frmGe_76_00.valor_icms_manual == -1 ? Convert.ToDouble(drCabeca["icms"]) : Ge_76_00.frmGe_76_00.valor_icms_manual;
                    drCabeca["icms_s"] = Ge_76_00.frmGe_76_00.valor_icms_s_manual == -1 ? Convert.ToDouble(drCabeca["icms_s"]) : Ge_76_00.frmGe_76_00.valor_icms_s_manual;
                    drCabeca["mercadoria"] = Ge_76_00.frmGe_76_00.total_produtos_manual == -1 ? Convert.ToDouble(drCabeca["mercadoria"]) : Ge_76_00.frmGe_76_00.total_produtos_manual;
                    drCabeca["frete"] = Ge_76_00.frmGe_76_00.frete_manual == -1 ? Convert.ToDouble(drCabeca["frete"]) : Ge_76_00.frmGe_76_00.frete_manual;
                    drCabeca["seguro"] = Ge_76_00.frmGe_76_00.seguro_manual == -1 ? Convert.ToDouble(drCabeca["seguro"]) : Ge_76_00.frmGe_76_00.seguro_manual;
                    drCabeca["outras"] = Ge_76_00.frmGe_76_00.outras_despesas_manual == -1 ? Convert.ToDouble(drCabeca["outras"]) : Ge_76_00.frmGe_76_00.outras_despesas_manual;
                    drCabeca["ipi"] = Ge_76_00.frmGe_76_00.total_ipi_manual == -1 ? Convert.ToDouble(drCabeca["ipi"]) : Ge_76_00.frmGe_76_00.total_ipi_manual;
                    drCabeca["total"] = Ge_76_00.frmGe_76_00.total_nota_manual == -1 ? Convert.ToDouble(drCabeca["total"]) : Ge_76_00.frmGe_76_00.total_nota_manual;
                }
            }
            else
            {
                if (Ge_79_00.frmGe_79_00.checkBox_calculo_manual.Checked)
                {
                    // Ge_79_00 manual totals are parsed from the screen labels and stored as "n2"
                    // text. That format gives two decimals with the current culture's group
                    // separators, so parsing fails if a label is empty or not a number.
                    drCabeca["base_icms"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.label_manual_total_base_icms.Text).ToString("n2");
                    drCabeca["base_icms_s"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.label_manual_total_base_st.Text).ToString("n2");
                    drCabeca["icms"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.label_manual_total_icms.Text).ToString("n2");
                    drCabeca["icms_s"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.label_manual_total_icms_st.Text).ToString("n2");
                    drCabeca["mercadoria"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.label_manual_total_item.Text).ToString("n2");
                    drCabeca["frete"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.txt_manual_total_frete.Text).ToString("n2");
                    drCabeca["seguro"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.txt_manual_total_seguro.Text).ToString("n2");
                    drCabeca["outras"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.txt_manual_outras.Text).ToString("n2");
                    drCabeca["ipi"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.label_manual_total_ipi.Text).ToString("n2");
                    drCabeca["total"] = Convert.ToDouble(Ge_79_00.frmGe_79_00.txt_manual_total_final.Text).ToString("n2");
                }
            }


            #endregion

            #region Alteração em 09/09/2023 - Serie SCAN para a RS;

            if (formulario == "Ge_79_00")
            {
                // For tipo_emissao index 2, the series comes from company parameter item 58. A
                // stored value below 900 gives 900, and any higher value gives the next number, so
                // 905 gives 906. Without the parameter, an error message is set and the earlier
                // series stays.
                if (Ge_79_00.frmGe_79_00.comboBox_tipo_emissao.SelectedIndex == 2) // SCAN;
                {
                    var pID = "SELECT * FROM empresa_parametro WHERE empresa_id =" + Ge_79_00.frmGe_79_00.Empresa + " AND item=58";
                    DataTable pt = Ge_79_00.frmGe_79_00.sql_.RetornaDataSet(pID).Tables[0];

                    if (pt.Rows.Count > 0)
                    {
                        if (Convert.ToInt32(pt.Rows[0]["campo_valor"]) < 900)
                            drCabeca["serie"] = 900;
                        else
                            drCabeca["serie"] = (Convert.ToInt32(pt.Rows[0]["campo_valor"]) + 1);
                    }
                    else
                    {
                        Ge_79_00.frmGe_79_00.mensagem_erro = "Parâmetro - 58, sequência do SCAN não liberado !!! Entre em contato com a Welnozo !!!";
                    }

                }
            }

            #endregion

            // The header row is added last, after the items have been merged, so it carries every
            // total and override set above.
            if (formulario == "Ge_76_00")
                Ge_76_00.frmGe_76_00.dts3.nota.Rows.Add(drCabeca);
            else
                Ge_79_00.frmGe_79_00.dts3.nota.Rows.Add(drCabeca);
        }
    }
}
