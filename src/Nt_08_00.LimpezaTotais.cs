/*
 * Resets and recalculates the state of an invoice form that is spread across this form and the
 * Nt_02_30, Nt_02_40 and Nt_04_00 forms. LimpaDados clears groups of fields and tables chosen by
 * flags. CalcularTotais normalises each item row through VerificaNotaGridItens, sums the item and
 * fuel tables, and writes the totals to labels and text boxes. ColocandoValores then reads those
 * texts back into plain fields, turning "1.234,56" into "1234.56", so it should run after the
 * totals are calculated. Other methods resolve the cash register id and load supporting rows
 * (CarregaDiversos, CarregarNota) into the form's DataTables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;
using Newtonsoft.Json;
using Mestre;
using System.Linq.Expressions;
using System.Security.Policy;
using Npgsql;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Permissions;
using System.Security.Cryptography;

namespace nota
{
    public partial class Nt_08_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Each flag clears one group of state on its own, so a caller can reset only the recipient
        /// or only the tables. Groups run in a fixed order: tables, general fields, issuer,
        /// recipient, carrier.
        /// </summary>
        public void LimpaDados(bool emitente, bool destinatario, bool transportadora, bool redespacho, bool outras, bool tabelas, bool campos_gerais)
        {
            if (tabelas == true)
            {
                dsNotas.Rows.Clear();
                dtFinanceiro.Rows.Clear();
                dtErrosXML.Rows.Clear();
                dtPedido.Rows.Clear();
                dtDiversos.Rows.Clear();
                dtPedidoItem.Rows.Clear();
                dtNota.Rows.Clear();
                // These tables belong to the Nt_02_40 and Nt_02_30 instances reached through their
                // static fields, so clearing here also empties what those forms show.
                Nt_02_40.nt_02_40.dtNFref.Rows.Clear();
                Nt_02_40.nt_02_40.dtNFeref.Rows.Clear();
                Nt_02_40.nt_02_40.dtrefNFP.Rows.Clear();
                Nt_02_40.nt_02_40.dtrefECF.Rows.Clear();
                dtAvisos.Rows.Clear();
                Nt_02_40.nt_02_40.dtCombustiveis.Rows.Clear();
                Nt_02_40.nt_02_40.dtVeiculosNovos.Rows.Clear();
                Nt_02_40.nt_02_40.dtMedicamentos.Rows.Clear();
                Nt_02_40.nt_02_40.dtArmamento.Rows.Clear();
                Nt_02_40.nt_02_40.dtItensCompra.Rows.Clear();
                Nt_02_30.nt_02_30.dtImportacao.Rows.Clear();
                Nt_02_30.nt_02_30.dtImportProdutos.Rows.Clear();
                Nt_02_30.nt_02_30.dtAdicoesImp.Rows.Clear();
                Nt_02_30.nt_02_30.dtExportacao.Rows.Clear();
                dtVeiculoTransp.Rows.Clear();
                dtReboqueTransp.Rows.Clear();
                dtVolumes.Rows.Clear();
                dtLacre.Rows.Clear();
                dtCentrosCusto.Rows.Clear();
                dtDespesas.Rows.Clear();
            }

            // Puts the note back to a new, unsaved state: numbers to "0", money fields to "0,00",
            // save/send/order flags off, and the status label to "A gerar".
            if (campos_gerais == true)
            {
                xml_gerado_Sat = "";
                valor_total_icms_desonerado = 0;
                tipo_endereco = 1;
                uso_nota = 9;
                nota_fechada = false;
                Nt_02_30.nt_02_30.ckPorProdImport.Checked = false;

                txtDadosAdicionais.Clear();
                txtNNota.Text = "0";
                Nt_02_40.nt_02_40.txtNNfeRef.Text = "0";
                Nt_02_40.nt_02_40.txtNNfRef.Text = "0";
                ckEspelharCFOP.Checked = false;
                ckCalculosManuais.Checked = false;
                Nt_02_40.nt_02_40.ckCIDE.Checked = false;
                try
                {
                    // Setting SelectedIndex to 0 throws when the combo has no items; the empty
                    // catch lets the reset go on in that case.
                    Nt_02_40.nt_02_40.cbTipo.SelectedIndex = 0;
                }
                catch { }
                Nt_02_40.nt_02_40.ckDefItensCompra.Checked = false;

                Nt_02_30.nt_02_30.ckImportacao.Checked = false;
                Nt_02_30.nt_02_30.ckExportacao.Checked = false;
                Nt_02_30.nt_02_30.pnImportacao.Visible = false;
                Nt_02_30.nt_02_30.ckPorProdImport.Checked = false;
                nota_salva_ok = false;
                nota_enviada_ok = false;
                pedido_carregado = false;
                // Collapses the import panel and puts the import grid back at left 6 and width
                // 945. The product-specific grids (fuel, new vehicles, medicines, weapons) are
                // hidden.
                Nt_02_30.nt_02_30.pnImportacao.Height = 0;
                Nt_02_30.nt_02_30.gridImportProd.Visible = false;
                Nt_02_30.nt_02_30.gridImportacao.Left = 6;
                Nt_02_30.nt_02_30.gridImportacao.Width = 945;
                Nt_02_40.nt_02_40.gridCombustiveis.Visible = false;
                Nt_02_40.nt_02_40.gridVeiculosNovos.Visible = false;
                Nt_02_40.nt_02_40.gridMed.Visible = false;
                Nt_02_40.nt_02_40.gridArmamento.Visible = false;

                Nt_04_00.nt_04_00.rbRetratoArquivos.Enabled = false;
                Nt_04_00.nt_04_00.rbPaisagemArquivos.Enabled = false;
                Nt_04_00.nt_04_00.tbrNFCeA4.Enabled = true;
                Nt_04_00.nt_04_00.tbrNFCeContinuo.Enabled = true;
                Nt_04_00.nt_04_00.tbImpMP4200.Enabled = true;

                lblBaseICMS.Text = "0,00";
                lblValorICMS.Text = "0,00";
                lblValorTributo.Text = "0,00";
                lblTotalProdutos.Text = "0,00";
                txtFrete.Text = "0,00";
                txtSeguro.Text = "0,00";
                txtOutrasDespesas.Text = "0,00";
                txtDesconto.Text = "0,00";
                lblTotalPis.Text = "0,00";
                lblTotalCofins.Text = "0,00";
                txtTotalNota.Text = "0,00";
                valor_troco = 0;
                txtTroco.Text = "0,00";
                tabErros.Text = "Erros(0)";
                Nt_02_40.nt_02_40.txt_xPed.Clear();
                mensagem_tributo = "";
                codigo_numerico = "";
                chave_acesso = "";
                codigo_municipio_issqn = "";
                protocolo = "";
                caminho_xml = "";
                possui_nota = false;
                a_prazo = false;
                nota_estornada = true;
                nota_cancelada = false;
                total_peso = 0;
                drCliente = null;
                cfops_nota.Clear();
                ncms_nota.Clear();
                fcis_nota.Clear();
                possui_servico = false;
                lblSituacao.Text = "A gerar";
            }

            if (emitente == true)
            {
                lblCNPJEmitente.Text = "";
                lblIEEmitente.Text = "";
                lblRazaoEmitente.Text = "";
                lblEnderecoEmitente.Text = "";
                lblBairroEmitente.Text = "";
                lblCidadeEmitente.Text = "";
                lblUFEmitente.Text = "";
                lblCEPEmitente.Text = "";
                lblNumeroEmitente.Text = "";
                lblComplementoEmitente.Text = "";
            }

            if (destinatario == true)
            {
                txtCNPJDestinatario.Text = "";
                txtInscricaoMunicipal.Text = "";
                txtIEDest.Text = "";
                txtSuframa.Clear();
                txtEmailEnvio.Clear();
                txtRazaoDestinatario.Text = "";
                txtEnderecoDestinatario.Text = "";
                txtBairroDestinatario.Text = "";
                // Clears the city list itself, not just the selected text, so the list must be
                // refilled before a city can be chosen again.
                cbCidadeDestinatario.Items.Clear();
                cbUFDestinatario.Text = "";
                txtCEPDestinatario.Text = "";
                txtNumeroDestinatario.Text = "";
                txtComplementoDestinatario.Text = "";
            }

            // Besides the carrier labels, resets the freight-payer combo to its first entry and
            // transportadora_id to 0.
            if (transportadora == true)
            {
                lblCNPJTransportadora.Text = "";
                lblIETransportadora.Text = "";
                lblRazaoTransportadora.Text = "";
                lblEnderecoTransportadora.Text = "";
                lblBairroTransportadora.Text = "";
                lblCidadeTransportadora.Text = "";
                lblUFTransportadora.Text = "";
                cbFreteConta.SelectedIndex = 0;
                lblCEPTransportadora.Text = "";
                transportadora_id = 0;
                lblNumeroTransportadora.Text = "";
            }
        }
        /// <summary>
        /// Rebuilds every total from scratch on each call. Local and field accumulators start at
        /// zero, each dsNotas row is normalised and added up, fuel rows from dtCombustiveis are
        /// summed, and the results are written as "n2" text. With no item rows, every label shows
        /// zero.
        /// </summary>
        public void CalcularTotais()
        {
            decimal valor_ipi = 0;
            decimal base_icms = 0;
            decimal valor_icms = 0;
            decimal base_sub = 0;
            decimal valor_sub = 0;
            decimal total_pis = 0;
            decimal total_cofins = 0;
            decimal total_frete = 0;
            decimal total_seguro = 0;
            decimal total_outras = 0;
            decimal total_desconto = 0;
            decimal produtos_mercadoria = 0;
            decimal produtos_servico = 0;
            decimal total_nota = 0;
            decimal val_deducoes = 0;
            decimal val_outras_ret = 0;
            decimal desc_cond = 0;
            decimal desc_incon = 0;
            decimal val_retido = 0;
            decimal total_ii = 0;
            // valor_total_icms_desonerado is a field, not a local; it is reset here so the loop
            // below does not add to an earlier call's value.
            valor_total_icms_desonerado = 0;
            decimal total_base_importacao = 0;
            decimal total_desp_aduaneiras = 0;
            decimal total_iof = 0;

            total_qBCMono = 0;
            total_icms_mono = 0;
            total_icms_mono_retencao = 0;
            total_qBCMonoRet = 0;
            total_icms_mono_ret_ant = 0;
            total_peso = 0;

            total_imposto_seletivo = 0;
            total_ibs = 0;
            total_cbs = 0;
            total_bc_is = 0;
            total_bc_ibs_cbs = 0;
            total_dev_trib_ibs_uf = 0;
            total_diferimento_ibs_uf = 0;
            total_desoneracao_ibs_uf = 0;
            total_ibs_uf = 0;
            total_diferimento_mun_ibs = 0;
            total_dev_trib_mun_ibs = 0;
            total_ibs_mun = 0;
            total_desoneracao_ibs_mun = 0;
            total_cred_pres_cbs = 0;
            total_cred_pres_cond_sus_cbs = 0;
            total_diferimento_cbs = 0;
            total_dev_trib_cbs = 0;
            total_desoneracao_cbs = 0;
            total_ibs_mono = 0;
            total_cbs_mono = 0;
            total_cred_pres_ibs = 0;
            total_cred_pres_cond_sus_ibs = 0;
            total_ibs_mono_reten = 0;
            total_cbs_mono_reten = 0;
            total_ibs_mono_ret = 0;
            total_cbs_mono_ret = 0;
            total_nfe_ibs_cbs_is = 0;


            // Commits any cell still being edited so the values typed in reach the dsNotas rows
            // before they are read.
            gridItensNota.EndEdit();
            for (int i = 0; i < dsNotas.Rows.Count; i++)
            {
                // Tipo 0 rewrites blank values in the listed item columns as "0" before the
                // Convert.ToDecimal calls below.
                VerificaNotaGridItens(i, 0);
                valor_ipi += Convert.ToDecimal(dsNotas.Rows[i]["valor_ipi"]);
                base_icms += Convert.ToDecimal(dsNotas.Rows[i]["base_icms"]);
                valor_icms += Convert.ToDecimal(dsNotas.Rows[i]["v_icms"]);
                base_sub += Convert.ToDecimal(dsNotas.Rows[i]["base_icms_sub"]);
                valor_sub += Convert.ToDecimal(dsNotas.Rows[i]["valor_substituicao"]);
                total_pis += Convert.ToDecimal(dsNotas.Rows[i]["pis"]);
                total_cofins += Convert.ToDecimal(dsNotas.Rows[i]["cofins"]);
                total_frete += Convert.ToDecimal(dsNotas.Rows[i]["item_frete"]);
                total_seguro += Convert.ToDecimal(dsNotas.Rows[i]["item_seguro"]);
                total_outras += Convert.ToDecimal(dsNotas.Rows[i]["item_outras"]);
                total_desconto += Convert.ToDecimal(dsNotas.Rows[i]["desconto"]);
                // total_peso is reset at the start of this method, so each call sums the item
                // weights afresh. LimpaDados with campos_gerais also sets it back to 0.
                total_peso += Convert.ToDecimal(dsNotas.Rows[i]["peso"]);
                total_ii += Convert.ToDecimal(dsNotas.Rows[i]["imp_vii"]);
                valor_total_icms_desonerado += Convert.ToDecimal(dsNotas.Rows[i]["vICMSDeson"]);
                // These columns go through RetornaZero, so a null or DBNull cell counts as zero
                // instead of making Convert.ToDecimal fail.
                val_deducoes += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["val_deducoes"]));
                val_outras_ret += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["outras_retencoes"]));
                desc_cond += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["desc_cond"]));
                desc_incon += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["desc_indcond"]));
                val_retido += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["val_retido"]));
                total_base_importacao += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vBCII"]));
                total_desp_aduaneiras += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vDespAdu"]));
                total_iof += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vIOF"]));
                // The selective-tax label total is the tax (vImpSel); its base (vBCImpSel) feeds
                // total_bc_is.
                total_imposto_seletivo += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vImpSel"]));
                // total_ibs adds the state and municipal IBS of the item; total_ibs_uf and
                // total_ibs_mun keep the two parts apart.
                total_ibs += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["valor_ibs_uf"])) + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["valor_ibs_municipio"]));
                total_cbs += Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["valor_cbs"]));
                total_bc_is = total_bc_is + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vBCImpSel"]));
                total_bc_ibs_cbs = total_bc_ibs_cbs + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["bc_ibs_cbs"]));
                total_diferimento_ibs_uf = total_diferimento_ibs_uf + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vDifEstadualIBS"]));
                total_ibs_uf = total_ibs_uf + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["valor_ibs_uf"]));
                total_diferimento_mun_ibs = total_diferimento_mun_ibs + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vDifMunicipalIBS"]));
                total_ibs_mun = total_ibs_mun + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["valor_ibs_municipio"]));
                total_diferimento_cbs = total_diferimento_cbs + Convert.ToDecimal(RetornaZero(dsNotas.Rows[i]["vDifCBS"]));
                
                // Items with tipo_produto "3" are summed as services; all other items are goods.
                // Only the goods sum is written to lblTotalProdutos.
                if (dsNotas.Rows[i]["tipo_produto"].ToString() == "3")
                    produtos_servico += Convert.ToDecimal(dsNotas.Rows[i]["total"]);
                else produtos_mercadoria += Convert.ToDecimal(dsNotas.Rows[i]["total"]);
                // Each item's total is rounded to 2 places before it is added. Example: total 100,
                // freight 10, IPI 5, ST 0, insurance 0, other 2, discount 7, relieved ICMS 0 gives
                // 110.
                total_nota += Math.Round(Convert.ToDecimal(dsNotas.Rows[i]["total"]) + Convert.ToDecimal(dsNotas.Rows[i]["item_frete"])
                    + Convert.ToDecimal(dsNotas.Rows[i]["valor_ipi"]) + Convert.ToDecimal(dsNotas.Rows[i]["valor_substituicao"])
                    + Convert.ToDecimal(dsNotas.Rows[i]["item_seguro"]) + Convert.ToDecimal(dsNotas.Rows[i]["item_outras"])
                    - Convert.ToDecimal(dsNotas.Rows[i]["desconto"]) - Convert.ToDecimal(dsNotas.Rows[i]["vICMSDeson"]), 2);
                // Reassigned on every pass from the running totals, so after the last row it holds
                // note total plus selective tax, IBS and CBS. With no rows it stays at the 0 set
                // above.
                total_nfe_ibs_cbs_is = total_nota + total_imposto_seletivo + total_ibs + total_cbs;
            }

            // Fuel monophase totals come from Nt_02_40's fuel table, not from the item rows. The
            // ...Reten and ...Ret IBS/CBS columns go through RetornaZero; the others are converted
            // directly.
            for (int i = 0; i < nt_02_40.dtCombustiveis.Rows.Count; i++)
            {
                total_ibs_mono += Convert.ToDecimal(nt_02_40.dtCombustiveis.Rows[i]["vIBSMono"]);
                total_cbs_mono += Convert.ToDecimal(nt_02_40.dtCombustiveis.Rows[i]["vCBSMono"]);
                total_icms_mono_retencao += Convert.ToDouble(nt_02_40.dtCombustiveis.Rows[i]["vICMSMonoRet"]);
                total_qBCMonoRet += Convert.ToDouble(nt_02_40.dtCombustiveis.Rows[i]["qBCMonoRet"]);
                total_icms_mono_ret_ant += Convert.ToDouble(nt_02_40.dtCombustiveis.Rows[i]["vICMSMonoRet"]);
                total_ibs_mono_reten += Convert.ToDecimal(RetornaZero(nt_02_40.dtCombustiveis.Rows[i]["vIBSMonoReten"]));
                total_cbs_mono_reten += Convert.ToDecimal(RetornaZero(nt_02_40.dtCombustiveis.Rows[i]["vCBSMonoReten"]));
                total_ibs_mono_ret += Convert.ToDecimal(RetornaZero(nt_02_40.dtCombustiveis.Rows[i]["vIBSMonoRet"]));
                total_cbs_mono_ret += Convert.ToDecimal(RetornaZero(nt_02_40.dtCombustiveis.Rows[i]["vCBSMonoRet"]));
            }

            // "n2" formats with the current culture's group and decimal separators;
            // ColocandoValores later strips "." and turns "," into "." when it reads these texts
            // back.
            lblBaseICMS.Text = base_icms.ToString("n2");
            lblValorICMS.Text = valor_icms.ToString("n2");
            lblTotalPis.Text = total_pis.ToString("n2");
            lblTotalCofins.Text = total_cofins.ToString("n2");
            txtFrete.Text = total_frete.ToString("n2");
            txtSeguro.Text = total_seguro.ToString("n2");
            txtOutrasDespesas.Text = total_outras.ToString("n2");
            lblTotalProdutos.Text = produtos_mercadoria.ToString("n2");
            txtDesconto.Text = total_desconto.ToString("n2");
            lblTotalIS.Text = total_imposto_seletivo.ToString("n2");
            lblTotalIBS.Text = total_ibs.ToString("n2");
            lblTotalCBS.Text = total_cbs.ToString("n2");
            txtTotalNota.Text = total_nota.ToString("n2");
            // The import totals are written to text boxes on the Nt_02_30 form.
            nt_02_30.txtDespAduaneiras.Text = total_desp_aduaneiras.ToString("n2");
            nt_02_30.txtValIOF.Text = total_iof.ToString("n2");
            nt_02_30.txtValBaseImp.Text = total_base_importacao.ToString("n2");
            nt_02_30.txtValorTotalII.Text = total_ii.ToString("n2");
        }
        /// <summary>
        /// Makes sure the columns named in lista_coluna_itens hold a usable number for one item.
        /// Tipo 0 works on the dsNotas row and tipo 1 on the grid cells. Any exception ends the
        /// pass for that row and is discarded.
        /// </summary>
        private void VerificaNotaGridItens(int indice, int tipo)
        {
            try
            {
                if (tipo == 0)
                {
                    foreach (string n in lista_coluna_itens)
                    {
                        if (dsNotas.Rows[indice][n] == null) dsNotas.Rows[indice][n] = 0;
                        // Blank values become the string "0". Other values are parsed and written
                        // back as "n2" text, so 1234.5 is stored as its two-decimal formatted
                        // string.
                        dsNotas.Rows[indice][n] = string.IsNullOrEmpty(dsNotas.Rows[indice][n].ToString()) ? "0" : Convert.ToDecimal(dsNotas.Rows[indice][n]).ToString("n2");
                    }
                }
                else if (tipo == 1)
                {
                    // Reads EditedFormattedValue so that text still being typed in a cell is
                    // checked, and sets the cell Value to 0 when it is empty.
                    foreach (string n in lista_coluna_itens)
                    {
                        if (gridItensNota.Rows[indice].Cells[n].EditedFormattedValue == null) gridItensNota.Rows[indice].Cells[n].Value = 0;
                        if (string.IsNullOrEmpty(gridItensNota.Rows[indice].Cells[n].EditedFormattedValue.ToString())) gridItensNota.Rows[indice].Cells[n].Value = 0;
                    }
                }
                // Ends the grid edit so the values set above are committed.
                gridItensNota.EndEdit();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Turns a null value, or one whose text is empty such as DBNull, into "0,00", so
        /// Convert.ToDecimal yields zero; any other value is returned as its own text.
        /// </summary>
        private string RetornaZero(object valor)
        {
            if (valor == null) return "0,00";
            if (string.IsNullOrEmpty(valor.ToString())) return "0,00";
            return valor.ToString();
        }
        /// <summary>
        /// Sets id_caixa. When the company uses a cash register, it comes from
        /// Pa_08_00.verifica_caixa; otherwise it is -1.
        /// </summary>
        public void AbrirCaixa()
        {
            if (temCaixa == true)
            {
                padrao.Pa_08_00 tl = new padrao.Pa_08_00("Nt_08_00");
                // If no first cash entry is recorded yet, the Pa_08_00 dialog opens modally.
                // id_caixa is only read if the dialog recorded one; if not, id_caixa keeps its
                // previous value.
                if (string.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
                {
                    tl.ShowDialog();
                    if (!string.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
                        id_caixa = tl.verifica_caixa();
                }
                else
                {
                    // A cash entry already exists, so the register id is checked directly and 0 is
                    // reported as a register that is not open.
                    id_caixa = tl.verifica_caixa();
                    if (id_caixa == 0)
                    {
                        MessageBox.Show("Caixa não Aberto!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                id_caixa = -1;
            }
        }
        /// <summary>
        /// Reloads dtDiversos with the rows of the company, the order's diversos record and both
        /// carrier ids. Needs at least one row in dtPedido.
        /// </summary>
        public void CarregaDiversos()
        {
            // Blank carrier ids become "0", and the closing parenthesis is added to the last
            // element. Example: company 1, diversos 57, blank carrier, note carrier 9 gives " AND
            // d.record_id in (1,57,0,9)".
            string filtro_aux = " AND d.record_id in (" + string.Join(",", new string[]{
                    Empresa.ToString(),
                dtPedido.Rows[0]["diversos_id"].ToString(),
                string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id"].ToString())?"0": dtPedido.Rows[0]["transportadora_id"].ToString(),
                (string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id_nota"].ToString())?"0":dtPedido.Rows[0]["transportadora_id_nota"].ToString())+")" });
            dtDiversos.Rows.Clear();
            // Merge with MissingSchemaAction.Add adds any columns the result has that dtDiversos
            // lacks; the rows were cleared just before, so old rows are not mixed in.
            dtDiversos.Merge(sqlPadrao.CarregaDiversos(filtro_aux, new List<string>() { "1", "2", "3", "4", "5" }), true, MissingSchemaAction.Add);
        }
        /// <summary>
        /// Only runs when possui_nota is set. It reloads dtNota with the saved note whose number is
        /// in txtNota, for this company with uso and modelo_nota 21.
        /// </summary>
        public void CarregarNota()
        {
            if (possui_nota == true)
            {
                string aux= "";
                if (dtPedido.Rows.Count > 0)
                {
                    // Adds a serie_sat filter when the order has one, doubling single quotes so
                    // the value stays one SQL string literal.
                    if(!string.IsNullOrEmpty(dtPedido.Rows[0]["serie_sat"].ToString().Trim()))
                    {
                        aux = " AND serie_sat = '"+ dtPedido.Rows[0]["serie_sat"].ToString().Replace("'", "''")+"'";
                    }
                }

                long numero_nota;
                // If txtNota does not parse as a number, numero_nota stays 0 and the query looks
                // for note 0.
                long.TryParse(txtNota.Text.Trim(), out numero_nota);

                Mestre.classes.comandos_sql sqlPadrao = new Mestre.classes.comandos_sql();
                dtNota.Rows.Clear();
                dtNota.Merge(sqlPadrao.RetornaDataSet(" SELECT record_id, nota, transportadora, frete_por_conta, placa_veiculo,especie,marca,numero, " +
                                                      " quantidade, peso_bruto, peso_liquido, cfop, descricao_cfop, serie, estornada,status,gerou_financeiro, nfe_chave_acesso, " +
                                                      " protocolo_nfe, uf_veiculo, recibo_nfe,lote_nfe,hora_saida, destino, nrocomum, motivo_erro_retorno_nfe, data_saida," +
                                                      " data_emissao, local_embarque, numero,serie_sat   FROM nota WHERE empresa_id = " + Empresa.ToString() + " and uso = 21 and nota = " + numero_nota.ToString()
                                                      + " AND modelo_nota = 21 "+aux).Tables[0], true, MissingSchemaAction.Add);
            }
        }
        /// <summary>
        /// Copies the form's current values into the fields used later when the note is built.
        /// Money texts are turned into dot-decimal strings, for example "1.234,56" becomes
        /// "1234.56".
        /// </summary>
        public void ColocandoValores()
        {
            // The emission type is taken from the first character of the combo text, so that text
            // must start with a digit or the conversion throws.
            tipo_emissao = Convert.ToInt32(cbTipoEmissao.Text.Substring(0, 1));
            tipo_produto_especifico = Nt_02_40.nt_02_40.cbTipo.SelectedIndex;
            total_pis = lblTotalPis.Text.Replace(".", "").Replace(",", ".");
            total_cofins = lblTotalCofins.Text.Replace(".", "").Replace(",", ".");
            total_desconto = txtDesconto.Text.Replace(".", "").Replace(",", ".");
            total_nota = txtTotalNota.Text.Replace(".", "").Replace(",", ".");
            total_seguro = txtSeguro.Text.Replace(".", "").Replace(",", ".");
            total_outras = txtOutrasDespesas.Text.Replace(".", "").Replace(",", ".");
            total_frete = txtFrete.Text.Replace(".", "").Replace(",", ".");
            total_produtos = lblTotalProdutos.Text.Replace(".", "").Replace(",", ".");
            valor_icms_t = lblValorICMS.Text.Replace(".", "").Replace(",", ".");
            base_icms_venda = lblBaseICMS.Text.Replace(".", "").Replace(",", ".");
            // Counted from the grid rows, not from dsNotas.
            total_itens = gridItensNota.RowCount;
            // 0 when the financial records are to be generated, -2 otherwise.
            sequencia_duplicata = ckGerarFinanceiro.Checked?0:-2;
            // The nature-of-operation description is cut to its first 40 characters.
            desc_nat_operacao = lblDescNatOperacao.Text.Length>40? lblDescNatOperacao.Text.Substring(0, 40) : lblDescNatOperacao.Text;
            codigo_cfop = txtCFOP.Text;
            serie = txtSérie.Text;
            inscricao_est_destinatario = padrao.utilitarios.RetornaNumeros(txtIEDest.Text);
            inscricao_municipal = txtInscricaoMunicipal.Text.Trim();
            email_nfe = txtEmailEnvio.Text.Trim();
            // gerou_financeiro is the inverse of the checkbox, while gerar_financeiro below holds
            // the checkbox value itself.
            gerou_financeiro = ckGerarFinanceiro.Checked == true ? false : true;
            data_saida = dtDataSaida.Value;
            data_emissao = dtEmissao.Value;
            // The automatic and manual additional-data texts are joined into one string with "¥"
            // between them, so both parts can be told apart later.
            dados_adicionais = txtDadosAdicionais.Text.Trim()+"¥"+txtDadosManuais.Text.Trim();
            // Accents and special characters are removed from the recipient name before it goes
            // through VerificaTamanho with 59.
            razao_destinatario = VerificaTamanho(padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverAcentos(txtRazaoDestinatario.Text.Trim())), 59);
            cep_destinatario = padrao.utilitarios.RetornaNumeros(txtCEPDestinatario.Text.Trim());
            endereco_destinatario = txtEnderecoDestinatario.Text.Trim();
            nro_destinatario = txtNumeroDestinatario.Text.Trim();
            complemento_destinatario = txtComplementoDestinatario.Text.Trim();
            bairro_destinario = txtBairroDestinatario.Text.Trim();
            pais_destinatario = cbPaisDestinatario.Text.Trim();
            uf_destinatario = cbUFDestinatario.Text.Trim();
            cidade_destinatario = cbCidadeDestinatario.Text.Trim();
            tipo_endereco_endereco = cbTipoEndereco.Text;
            modelo_nota = cbModelo.SelectedIndex;
            finalidade_nota = cbFinalidade.SelectedIndex;
            destino_operacao = cbDestinoOperacao.SelectedIndex;
            presencao_consumidor = cbPresencaConsumidor.SelectedIndex;
            imprime_dt_saida = cbDataSaida.SelectedIndex;
            gerar_financeiro = ckGerarFinanceiro.Checked;
            calc_manuais = ckCalculosManuais.Checked;
            // uso_nota is set to 9 again here, the same value that LimpaDados gives it.
            uso_nota = 9;

        }
    }
}
