/*
 * Recalculates the interstate ICMS difference (DIFAL) and poverty-fund (FCP) amounts for every
 * item row and shows them in gridItens, and shows help text for the tax fields. When Return or Tab
 * is pressed in a rate field, the typed percentage goes into one column of every row of
 * dtICMSUFDest through CalculaValor. CalculaValor reads each row's inputs and passes them to
 * CalculaCampos, which computes the amounts and writes them and a note into the grid row with the
 * same index, unless manual calculation is checked. Leaving the base field reruns the same loop
 * without changing any percentage. CalculaTotalText is a standalone base-times-percent helper.
 */
using System;
using System.Windows.Forms;
using Drawing = System.Drawing;
using dataset;
using Meus_Controles;
using System.ComponentModel;
using System.Xml.Serialization;

namespace nota

{
    public partial class Ge_79_60 : Form_pai3
    {
        /// <summary>
        /// Only Return or Tab do any work; other keys pass through. The sender's Name decides which
        /// column of dtICMSUFDest receives the typed value, so one handler can serve several
        /// fields.
        /// </summary>
        private void txtPerComPob_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                TextBox nome_campo_edit = (TextBox)sender;

                // A name not listed here falls to default, and only the EndEdit below runs.
                switch (nome_campo_edit.Name)
                {
                    case "txtPerComPob":
                        CalculaValor("pFCPUFDest", "vFCPUFDest", nome_campo_edit);
                        break;
                    case "txtICMSInter":
                        CalculaValor("pICMSInter", "vICMSUFDest", nome_campo_edit);
                        break;
                    case "txtProvIcms":
                        CalculaValor("pICMSInterPart", "vICMSUFRemet", nome_campo_edit);
                        break;
                    case "txtAliqInterna":
                        // The internal rate has no amount of its own, but changing it changes both
                        // DIFAL shares and the origin share.
                        CalculaValor("pICMSUFDest", "", nome_campo_edit);
                        break;
                    case "txtICMSDeson":
                        txtICMSDeson.Text = string.IsNullOrEmpty(txtICMSDeson.Text) ? "0" : txtICMSDeson.Text; 
                        // Each row gets vICMSDeson = total × percent / 100, rounded to two places.
                        // For example, a total of 250 at 10 gives 25.00. This path does not go
                        // through CalculaCampos, so the DIFAL amounts are left as they were.
                        for (int i = 0; i < dtICMSUFDest.Rows.Count; i++)
                            dtICMSUFDest.Rows[i]["vICMSDeson"] = Math.Round(Convert.ToDouble(dtICMSUFDest.Rows[i]["total"]) * (Convert.ToDouble(txtICMSDeson.Text) / 100),2);
                        gridItens.EndEdit();
                        break;
                    default:
                        break;
                }
                // Commits any cell edit still in progress in the grid once the row values have
                // been rewritten.
                gridItens.EndEdit();
            }
        }
        /// <summary>
        /// Every row receives the same percentage in column campo_perc when txt has text, and then
        /// row i is recomputed from its stored inputs. Row i of dtICMSUFDest drives row i of
        /// gridItens, so both must hold the same items in the same order and count.
        /// </summary>
        public void CalculaValor(string campo_perc, string campo_valor, TextBox txt)
        {
            decimal vBCUFDest_ = 0;
            decimal pFCPUFDest_ = 0;
            decimal pICMSUFDest_ = 0;
            decimal icms_venda_ = 0;
            decimal pICMSInter = 0;
            decimal pICMSInterPart_ = 0;

            for (int i = 0; i < dtICMSUFDest.Rows.Count; i++)
            {

                // An empty base is stored as "0" so the conversion below succeeds. The other five
                // columns get no such default, so an empty (DBNull) value in any of them makes
                // Convert.ToDecimal throw.
                dtICMSUFDest.Rows[i]["vBCUFDest"] = string.IsNullOrEmpty(dtICMSUFDest.Rows[i]["vBCUFDest"].ToString()) ? "0" : dtICMSUFDest.Rows[i]["vBCUFDest"].ToString();

                // When the field is empty, the stored percentages stay as they are, so a call with
                // an empty TextBox only recalculates.
                if (txt.Text != "")
                {
                    txt.Text = string.IsNullOrEmpty(txt.Text) ? "0,00" : txt.Text;
                    // Convert.ToDecimal parses with the current culture, so "2,5" means two and a
                    // half under a comma-decimal culture. Non-numeric text throws a
                    // FormatException and stops the loop partway through the rows.
                    dtICMSUFDest.Rows[i][campo_perc] = Convert.ToDecimal(txt.Text);
                }

                vBCUFDest_ = Convert.ToDecimal(dtICMSUFDest.Rows[i]["vBCUFDest"]);
                pFCPUFDest_ = Convert.ToDecimal(dtICMSUFDest.Rows[i]["pFCPUFDest"]);
                pICMSUFDest_ = Convert.ToDecimal( dtICMSUFDest.Rows[i]["pICMSUFDest"]);
                pICMSInterPart_ = Convert.ToDecimal(dtICMSUFDest.Rows[i]["pICMSInterPart"]);
                icms_venda_= Convert.ToDecimal(dtICMSUFDest.Rows[i]["icms_venda"]);
                pICMSInter = Convert.ToDecimal(dtICMSUFDest.Rows[i]["pICMSInter"]);

                CalculaCampos(vBCUFDest_, pFCPUFDest_, pICMSUFDest_, pICMSInterPart_, icms_venda_, i, pICMSInter);
            }
        }
        
        private void gridItens_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        
        /// <summary>
        /// Turns one row's base and rates into the FCP amount and the destination and origin DIFAL
        /// shares. It writes them into grid row indice, builds the note from them and then calls
        /// PassaValoresTextBox.
        /// </summary>
        public void CalculaCampos(decimal vBCUFDest_, decimal pFCPUFDest_, decimal pICMSUFDest_, decimal pICMSInterPart_, decimal icms_venda_, int indice, decimal pICMSInter)
        {
            // With ckCalcMan checked, nothing is written and manually typed amounts stay in the
            // grid. The percentages already stored by CalculaValor are still changed.
            if (!ckCalcMan.Checked)
            {
                decimal vICMSUFDest_ = 0;
                decimal vICMSUFRemet_ = 0;
                decimal vFCPUFDest_ = 0;

                // FCP amount = 1000 × 2 / 100 = 20 for a base of 1000 and a 2% fund rate.
                vFCPUFDest_ = vBCUFDest_ * (pFCPUFDest_ / 100);
                // Destination share = 1000 × (18 − 12)/100 × 40/100 = 24: pICMSInterPart is the
                // destination's part (40% in 2016 up to 100% from 2019), so it goes to cell
                // vICMSUFDest below. With an internal rate below the interstate rate, it is negative.
                vICMSUFDest_ = vBCUFDest_ * ((pICMSUFDest_ - pICMSInter) / 100) * (pICMSInterPart_ / 100);
                // Origin share = 1000 × 0.18 − 120 − 24 = 36, the rest of the difference, which goes
                // to cell vICMSUFRemet (zero from 2019).
                vICMSUFRemet_ = (vBCUFDest_ * (pICMSUFDest_ / 100) - icms_venda_) - vICMSUFDest_;

                // The base is written back so that a base defaulted to 0 also shows as 0 in the
                // grid.
                gridItens.Rows[indice].Cells["vBCUFDest"].Value = vBCUFDest_; ;
                gridItens.Rows[indice].Cells["vICMSUFDest"].Value = vICMSUFDest_;
                gridItens.Rows[indice].Cells["vICMSUFRemet"].Value = vICMSUFRemet_;
                gridItens.Rows[indice].Cells["vFCPUFDest"].Value = vFCPUFDest_;
                // The note text reads its three amounts from the row given by indice.
                gridItens.Rows[indice].Cells["infAdProd"].Value = "EC 87/2015: VLR.DIFAL UF ORIGEM: " + Convert.ToDecimal(gridItens.Rows[indice].Cells["vICMSUFRemet"].Value).ToString("n2") + " VLR.DIFAL UF DEST: " + Convert.ToDecimal(gridItens.Rows[indice].Cells["vICMSUFDest"].Value).ToString("n2") + " VLR.FCP UF DEST: " + Convert.ToDecimal(gridItens.Rows[indice].Cells["vFCPUFDest"].Value).ToString("n2");
                // Because CalculaValor calls this method once per row, the label ends up holding
                // the note of the last row.
                lblInfAdPro.Text = gridItens.Rows[indice].Cells["infAdProd"].Value.ToString();

                PassaValoresTextBox();
            }

        }

        /// <summary>
        /// Writes base × percent / 100 into txtResult, treating an empty base or percentage as 0,
        /// which makes the result 0.00.
        /// </summary>
        public void CalculaTotalText(string base_calc, string percentual, TextBox txtResult)
        {

            if (string.IsNullOrEmpty(base_calc)) base_calc = "0";
            if (string.IsNullOrEmpty(percentual)) percentual = "0";

            // Uses double rather than decimal. For example, "500" and "12" give 60, shown as
            // "60.00" or "60,00" depending on the culture. Text that is not numeric throws a
            // FormatException.
            txtResult.Text = (Convert.ToDouble(base_calc) * (Convert.ToDouble(percentual) / 100)).ToString("N2");
        }
        private void txtvBCFCP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A new TextBox has empty Text, so no percentage is written; each row is recomputed
            // from the values already in dtICMSUFDest when the field is left.
            CalculaValor("pICMSUFDest", "", new TextBox());
        }
        private void txtvBCFCP_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter handler shared by the tax fields; the sender's Name selects the help text shown in
        /// lblInfo. A name that matches no case leaves the previous help text in place.
        /// </summary>
        private void txtvBCUFDest_Enter(object sender, EventArgs e)
        {
            TextBox _txt = (TextBox)sender;

            switch (_txt.Name)
            {
                case "txtvBCUFDest":
                    lblInfo.Text = "Valor da Base de Cálculo do ICMS na UF de destino.";
                    break;
                case "txtvBCFCPUFDest":
                    lblInfo.Text = "Valor da Base de Cálculo do FCP na UF de destino.";
                    break;
                case "txtpFCPUFDest":
                    lblInfo.Text = "Percentual adicinal inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF. Nota: Percentual máximo de 2%, conforme a legislação.";
                    break;
                case "txtpICMSUFDest":
                    lblInfo.Text = "Alíquota adotada nas operações internas na UF de destino para o produto / mercadoria. A alíquota do Fundo de Combate à Pobreza, se existente para o produto / mercadoria, deve ser informada no campo próprio (pFCPUFDest) não devendo ser somada a essa alíquota interna.";
                    break;
                case "txtpICMSInter":
                    lblInfo.Text = "Alíquota interestadual das UF envolvidas: - 4% alíquota interestadual para produtos importados; - 7% para os Estados de origem do Sul e Sudeste (exceto ES), destinado para os Estados do Norte, Nordeste, Centro-Oeste e Espírito Santo; - 12% para os demais casos.";
                    break;
                case "txtpICMSInterPart":
                    lblInfo.Text = "Percentual de ICMS Interestadual para a UF de destino: - 40% em 2016; - 60% em 2017; - 80% em 2018; - 100% a partir de 2019.";
                    break;
                case "txtvFCPUFDest":
                    lblInfo.Text = "Valor do ICMS relativo ao Fundo de Combate à Pobreza (FCP) da UF de destino.";
                    break;
                case "txtvICMSUFDest":
                    lblInfo.Text = "Valor do ICMS Interestadual para a UF de destino (sem o valor do ICMS relativo ao FCP).";
                    break;
                case "txtvICMSUFRemet":
                    lblInfo.Text = "Valor do ICMS Interestadual para a UF do remetente. " + Environment.NewLine + "Nota: A partir de 2019, este valor será zero.";
                    break;
                case "txtvBCFCPICMS":
                    lblInfo.Text = "Informar o valor da Base de Cálculo do FCP.";
                    break;
                case "txtvFCPICMSPerc":
                    lblInfo.Text = "Percentual do Fundo de Combate à Pobreza.";
                    break;
                case "txtvFCPICMS_Valor":
                    lblInfo.Text = "Valor do Fundo de Combate à Pobreza.";
                    break;
                case "txtFCPBCICMS_ST":
                    lblInfo.Text = "Valor da Base de Cálculo do FCP retido por Substituição Tributária.";
                    break;
                case "txtFCPPerICMS_ST":
                    lblInfo.Text = "Percentual do FCP retido por Substituição Tributária." + Environment.NewLine + "Nota: Percentual máximo de 2%, conforme a legislação.";
                    break;
                case "txtFCPValorICMS_ST":
                    lblInfo.Text = "Valor do FCP retido por Substituição Tributária.";
                    break;
                case "txtFCPBCRetido":
                    lblInfo.Text = "Valor da Base de Cálculo do FCP retido anteriormente por ST.";
                    break;
                case "txtFCPPerRetido":
                    lblInfo.Text = "Percentual do FCP retido anteriormente por Substituição Tributária.";
                    break;
                case "txtFCPValorRet":
                    lblInfo.Text = "Valor do FCP retido por Substituição Tributária.";
                    break;
                case "txtpSt":
                    lblInfo.Text = "Deve ser informada a alíquota do cálculo do ICMS-ST, já incluso o FCP caso incida sobre a mercadoria. " + Environment.NewLine + "Exemplo: alíquota da mercadoria na venda ao consumidor final = 18% e 2% de FCP. " + Environment.NewLine + "A alíquota a ser informada no campo pST deve ser 20%.";
                    break;
                case "txtpRedBCEfet":
                    lblInfo.Text = "Percentual de redução, caso estivesse submetida ao regime comum de tributação, para obtenção da base de cálculo efetiva(vBCEfet). Obs.: opcional a critério da UF.";
                    break;
                case "txtvBCEfet":
                    lblInfo.Text = "Valor da base de cálculo que seria atribuída à operação própria do contribuinte substituído, caso estivesse.";
                    break;
                case "txtpICMSEfet":
                    lblInfo.Text = "Alíquota do ICMS na operação a consumidor final, casoestivesse submetida ao regime comum de tributação. Obs.: opcional a critério da UF.";
                    break;
                case "txtvICMSEfet":
                    lblInfo.Text = "Obtido pelo produto do valor do campo pICMSEfet pelo valor do campo vBCEfet, caso estivesse submetida ao regime comum de tributação. Obs.: opcional a critério da UF.";
                    break;
                case "txtValICMSSub":
                    lblInfo.Text = "Valor do ICMS próprio do Substituto";
                    break;
                case "txtvICMSSTDeson":
                    lblInfo.Text = "Valor do ICMS- ST desonerado";
                    break;
                case "cbmotDesICMSST":
                    lblInfo.Text = "Motivo da desoneração do ICMS- ST";
                    break;
                case "txtpFCPDif":
                    lblInfo.Text = "Percentual do diferimento do ICMS relativo ao Fundo de Combate à Pobreza (FCP)";
                    break;
                case "txtvFCPDif":
                    lblInfo.Text = "Valor do ICMS relativo ao Fundo de Combate à Pobreza (FCP) diferido";
                    break;
                case "txtvFCPEfet":
                    lblInfo.Text = "Valor efetivo do ICMS relativo ao Fundo de Combate à Pobreza (FCP)";
                    break;
            }
            
                
        }
    }
    
}
