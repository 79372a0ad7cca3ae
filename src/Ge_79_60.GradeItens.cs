/*
 * Backs a grid of invoice items where the interstate destination ICMS, the poverty-fund (FCP)
 * amounts and related tax fields can be entered by hand, with text boxes and panels that mirror
 * the selected row. When a grid cell is validated, the form first copies the row into the text
 * boxes through PassaValoresTextBox, which also shows help for the current column through
 * CarregarInformacaoes. It then replaces blank inputs with zero, recalculates the row through
 * CalculaCampos and rebuilds the item's additional-information text. While a numeric cell is being
 * edited, key presses are filtered. Saving rejects any row over 2% for the destination FCP, then
 * writes totals, the manual-calculation flag and a copy of the rows into the shared
 * Ge_79_00.frmGe_79_00 form, and closes.
 */
using padrao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace nota
{
    public partial class Ge_79_60 : Meus_Controles.Form_pai3
    {
        #region RECALCULAR VALORES FORMULÁRIO MANUAL

        public void PassaValoresTextBox()
        {

            // Sets the help text for the column under the current cell before any value is read.
            CarregarInformacaoes(gridItens.Columns[gridItens.CurrentCell.ColumnIndex].Name);
            
            lblInfAdPro.Text = gridItens.CurrentRow.Cells["infAdProd"].Value.ToString();

            // Commits any pending edit, so the reads below see the value just typed.
            gridItens.EndEdit();

            // n2 adds group separators and two decimals, so 1234.5 shows as 1.234,50 in a culture
            // that uses a comma as the decimal separator.
            txtvBCUFDest.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vBCUFDest"].Value).ToString("n2");
            txtvBCFCPUFDest.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vBCFCPUFDest"].Value).ToString("n2");
            // Rates use n4, so 1.5 shows as 1,5000 with comma decimals.
            txtpFCPUFDest.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pFCPUFDest"].Value).ToString("n4");
            txtpICMSUFDest.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pICMSUFDest"].Value).ToString("n4");
            txtpICMSInter.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pICMSInter"].Value).ToString("n4");
            txtpICMSInterPart.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pICMSInterPart"].Value).ToString("n4");
            txtvFCPUFDest.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vFCPUFDest"].Value).ToString("n2");
            txtvICMSUFDest.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vICMSUFDest"].Value).ToString("n2");
            txtvICMSUFRemet.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vICMSUFRemet"].Value).ToString("n2");

            // FCP on the item's own ICMS: base and amount use n2, the rate uses n4.
            txtvBCFCPICMS.Text =
                 Convert.ToDouble(gridItens.CurrentRow.Cells["vBCFCP"].Value).ToString("n2");
            txtvFCPICMSPerc.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pFCP"].Value).ToString("n4");
            txtvFCPICMS_Valor.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vFCP"].Value).ToString("n2");

            //ST
            txtFCPBCICMS_ST.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vBCFCPST"].Value).ToString("n2");
            txtFCPPerICMS_ST.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pFCPST"].Value).ToString("n4");
            txtFCPValorICMS_ST.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vFCPST"].Value).ToString("n2");
            //ST Retido
            txtFCPBCRetido.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vBCFCPSTRet"].Value).ToString("n2");
            txtFCPPerRetido.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["pFCPSTRet"].Value).ToString("n4");
            txtFCPValorRet.Text =
                Convert.ToDouble(gridItens.CurrentRow.Cells["vFCPSTRet"].Value).ToString("n2");

            //out. icms que compoe BCICMSUFDest
            txtICMSVenda.Text = Convert.ToDouble(gridItens.CurrentRow.Cells["icms_venda"].Value).ToString("n2");

            // These cells are shown as their plain text. A DBNull cell becomes an empty string.
            txtpRedBCEfet.Text = gridItens.CurrentRow.Cells["pRedBCEfet"].Value.ToString();
            txtvBCEfet.Text = gridItens.CurrentRow.Cells["vBCEfet"].Value.ToString();
            txtpICMSEfet.Text = gridItens.CurrentRow.Cells["pICMSEfet"].Value.ToString();
            txtvICMSEfet.Text = gridItens.CurrentRow.Cells["vICMSEfet"].Value.ToString();
            // DBNull.ToString() is empty, so these four fields show the literal 0,00 instead of a
            // blank when the row has no value.
            txtpSt.Text = string.IsNullOrEmpty(gridItens.CurrentRow.Cells["pst"].Value.ToString()) ? "0,00" : gridItens.CurrentRow.Cells["pst"].Value.ToString();
            txtBCSTRetido.Text = string.IsNullOrEmpty(gridItens.CurrentRow.Cells["vBCSTRet"].Value.ToString()) ? "0,00" : gridItens.CurrentRow.Cells["vBCSTRet"].Value.ToString();
            txtvICMSSTRet.Text = string.IsNullOrEmpty(gridItens.CurrentRow.Cells["vICMSSTRet"].Value.ToString()) ? "0,00" : gridItens.CurrentRow.Cells["vICMSSTRet"].Value.ToString();
            txtValICMSSub.Text = string.IsNullOrEmpty(gridItens.CurrentRow.Cells["vICMSSubstituto"].Value.ToString()) ? "0,00" : gridItens.CurrentRow.Cells["vICMSSubstituto"].Value.ToString();
            txtvICMSSTDeson.Text = gridItens.CurrentRow.Cells["vICMSSTDeson"].Value.ToString();
            cbmotDesICMSST.Text = gridItens.CurrentRow.Cells["motDesICMSST"].Value.ToString();
            txtpFCPDif.Text = gridItens.CurrentRow.Cells["pFCPDif"].Value.ToString();
            txtvFCPDif.Text = gridItens.CurrentRow.Cells["vFCPDif"].Value.ToString();
            txtvFCPEfet.Text = gridItens.CurrentRow.Cells["vFCPEfet"].Value.ToString();

            //ICMSdesonerado
            txtValorICMSDesonerado.Text = gridItens.CurrentRow.Cells["vICMSDeson"].Value.ToString();
            cbMotivoICMSDes.Text = gridItens.CurrentRow.Cells["motDesICMS"].Value.ToString();

            //crédito presumido
            lblcCredPresumido.Text = gridItens.CurrentRow.Cells["cCredPresumido"].Value.ToString();
            txtpCredPresumido.Text = gridItens.CurrentRow.Cells["pCredPresumido"].Value.ToString();
            txtvCredPresumido.Text = gridItens.CurrentRow.Cells["vCredPresumido"].Value.ToString();
            cbindDeduzDeson.Text = gridItens.CurrentRow.Cells["indDeduzDeson"].Value.ToString();


            //IBS/CBS
            txtvBCCredPres.Text = gridItens.CurrentRow.Cells["vBCCredPres"].Value.ToString();

            // The IBS/CBS presumed credit, ZFM, credit transfer, tax refund, regular taxation and
            // deferral blocks below are copied the same way: one cell to one control, with no
            // formatting.
            cbCredPresIBS.Text = gridItens.CurrentRow.Cells["cCredPresumidoIBS"].Value.ToString();
            txtpCredPresIBS.Text = gridItens.CurrentRow.Cells["pCredPresumidoIBS"].Value.ToString();
            txtvCredPresIBS.Text = gridItens.CurrentRow.Cells["vCredPresumidoIBS"].Value.ToString();

            txtpCredPresCBS.Text = gridItens.CurrentRow.Cells["pCredPresumidoCBS"].Value.ToString();
            txtvCredPresCBS.Text = gridItens.CurrentRow.Cells["vCredPresumidoCBS"].Value.ToString();

            cbtpCredPresIBSZFM.Text = gridItens.CurrentRow.Cells["tpCredPresIBSZFM"].Value.ToString();
            txtpCredPresZFM.Text = gridItens.CurrentRow.Cells["pCredPresZFM"].Value.ToString();
            txtvCredPresIBSZFM.Text = gridItens.CurrentRow.Cells["vCredPresIBSZFM"].Value.ToString();

            //Transferencia de Crédito
            txtValorIBSTransfCred.Text = gridItens.CurrentRow.Cells["vIBSTransfCred"].Value.ToString();
            txtValorCBSTransfCred.Text = gridItens.CurrentRow.Cells["vCBSTransfCred"].Value.ToString();


            //Devolução Tributos
            txtDevTribIBSUF.Text = gridItens.CurrentRow.Cells["vDevTribIBSUF"].Value.ToString();
            txtDevTribIBSMunic.Text = gridItens.CurrentRow.Cells["vDevTribIBSMunic"].Value.ToString();
            txtDevTribCBS.Text = gridItens.CurrentRow.Cells["vDevTribCBS"].Value.ToString();
            txtvCredPresCondSusIBS.Text = gridItens.CurrentRow.Cells["vCredPresCondSusIBS"].Value.ToString();
            txtvCredPresCondSusCBS.Text = gridItens.CurrentRow.Cells["vCredPresCondSusCBS"].Value.ToString();

            //Tributação Regular
            txtpAliqEfetRegIBSUF.Text = gridItens.CurrentRow.Cells["pAliqEfetRegIBSUF"].Value.ToString();
            txtvTribRegIBSUF.Text = gridItens.CurrentRow.Cells["vTribRegIBSUF"].Value.ToString();

            txtpAliqEfetRegIBSMun.Text = gridItens.CurrentRow.Cells["pAliqEfetRegIBSMun"].Value.ToString();
            txtvTribRegIBSMun.Text = gridItens.CurrentRow.Cells["vTribRegIBSMun"].Value.ToString();

            txtpAliqEfetRegCBS.Text = gridItens.CurrentRow.Cells["pAliqEfetRegCBS"].Value.ToString();
            txtvTribRegCBS.Text = gridItens.CurrentRow.Cells["vTribRegCBS"].Value.ToString();

            //Informações das Operações Diferimento do IBS e da CBS
            txtCompApur.Text = gridItens.CurrentRow.Cells["competApur"].Value.ToString();
            txtIBSApur.Text = gridItens.CurrentRow.Cells["vIBSApur"].Value.ToString();
            txtCBSApur.Text = gridItens.CurrentRow.Cells["vCBSApur"].Value.ToString();
              
        }

        /// <summary>
        /// Puts a help text into lblInfo for the field named by campo. The string switch compares
        /// the whole name, case-sensitively. A name with no matching case leaves lblInfo showing
        /// whatever it held before.
        /// </summary>
        public void CarregarInformacaoes(string campo)
        {
            switch (campo)
            {
                case "colCodigo":
                    lblInfo.Text = "Código do Produto";
                    break;
                case "colDescricao":
                    lblInfo.Text = "Descrição do Produto";
                    break;
                case "vBCUFDest":
                    lblInfo.Text = "Valor da BC do ICMS na UF de destino";
                    break;
                case "pFCPUFDest":
                    lblInfo.Text = "Percentual do ICMS relativo ao Fundo de Combate à Pobreza (FCP) na UF de destino." + Environment.NewLine +
                        "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF." + Environment.NewLine +
                        "Nota: Percentual máximo de 2%, conforme a legislação ";
                    break;
                case "pICMSUFDest":
                    lblInfo.Text = "Alíquota interna da UF de destino." + Environment.NewLine +
                        "Alíquota adotada nas operações internas na UF de destino para o produto / mercadoria." + Environment.NewLine +
                        "A alíquota do Fundo de Combate a Pobreza, se existente para o produto / mercadoria, deve ser informada no campo próprio, não devendo ser somada à essa alíquota interna";
                    break;
                case "pICMSInter":
                    lblInfo.Text = "Alíquota interestadual das UF envolvidas:" + Environment.NewLine +
                        "4% alíquota interestadual para produtos importados; " + Environment.NewLine +
                        "7% para os Estados de origem do Sul e Sudeste (exceto ES), destinado para os Estados do Norte e Nordeste ou ES;" + Environment.NewLine +
                        "12% para os demais casos.";
                    break;
                case "pICMSInterPart":
                    lblInfo.Text = "Percentual provisório de partilha do ICMS Interestadual." + Environment.NewLine +
                        "Percentual de ICMS Interestadual para a UF de destino:" + Environment.NewLine +
                        "40% em 2016;" + Environment.NewLine +
                        "60% em 2017;" + Environment.NewLine +
                        "80% em 2018;" + Environment.NewLine +
                        "100% a partir de 2019.";
                    break;
                case "vFCPUFDest":
                    lblInfo.Text = "Valor do ICMS relativo ao Fundo de Combate à Pobreza (FCP) da UF de destino";
                    break;
                case "vICMSUFDest":
                    lblInfo.Text = "Valor do ICMS Interestadual para a UF de destino" + Environment.NewLine +
                        "Valor do ICMS Interestadual para a UF de destino, já considerando o valor do ICMS relativo ao Fundo de Combate à Pobreza naquela UF." + Environment.NewLine +
                        "Cálculo:" + Environment.NewLine +
                        "(Base do ICMS X % Interno da UF Dest) - ICMS VENDA * % Prov. ICMS Inter + Valor ICMS Comb Pob";
                    break;
                case "vICMSUFRemet":
                    lblInfo.Text = "Valor do ICMS Interestadual para a UF do remetente. Valor do ICMS Interestadual para a UF do remetente. Nota: A partir de 2019, este valor será zero." + Environment.NewLine +
                        "Cálculo:" + Environment.NewLine +
                        "BC ICMS UF Dest * % Interno da UF Dest - ICMS VENDA - Val ICMS Inter UF Dest";
                    break;
                case "infAdProd":
                    lblInfo.Text = "Informações Adicionais do Produto.";
                    break;

                case "vBCFCPST":
                    lblInfo.Text = "Substituição Tributária E N23.1 N 1 - 1 13v2 Informar o valor da Base de Cálculo do FCP retido por Substituição Tributária";
                    break;

                case "pFCPST":
                    lblInfo.Text = "Percentual do FCP retido por Substituição Tributária." + Environment.NewLine +
                        " Nota: Percentual máximo de 2%, conforme a legislação";
                    break;

                case "vFCPST":
                    lblInfo.Text = "Valor do FCP retido por Substituição Tributária";
                    break;

                case "vBCFCPSTRet":
                    lblInfo.Text = "Valor da Base de Cálculo do FCP retido anteriormente por ST";
                    break;

                case "pFCPSTRet":
                    lblInfo.Text = "Percentual do FCP retido anteriormente por Substituição Tributária. " + Environment.NewLine +
                        "Nota: Percentual máximo de 2%, conforme a legislação. ";
                    break;

                case "vFCPSTRet":
                    lblInfo.Text = "Valor do FCP retido anteriormente por Substituição Tributária";
                    break;

                case "vBCFCP":
                    lblInfo.Text = "Informar o valor da Base de Cálculo do FCP.";
                    break;
                case "pFCP":
                    lblInfo.Text = "Percentual do Fundo de Combate à Pobreza.";
                    break;
                case "vFCP":
                    lblInfo.Text = "Valor do Fundo de Combate à Pobreza.";
                    break;
                // This label is spelled pSt, so only a campo with exactly that casing selects it.
                case "pSt":
                    lblInfo.Text = "Deve ser informada a alíquota do cálculo do ICMS-ST, já incluso o FCP caso incida sobre a mercadoria. " + Environment.NewLine +
                        "Exemplo: alíquota da mercadoria na venda ao consumidor final = 18% e 2% de FCP. " + Environment.NewLine +
                        "A alíquota a ser informada no campo pST deve ser 20%.";
                    break;

                // From here the labels are names that start with cb or txt, not the grid column
                // names such as cCredPresumidoIBS.
                case "cbCredPresIBS":
                    lblInfo.Text = "Código de Classificação do Crédito Presumido";
                    break;
                case "txtpCredPresIBS":
                    lblInfo.Text = "Percentual do Crédito Presumido";
                    break;
                case "txtvCredPresIBS":
                    lblInfo.Text = "Valor do Crédito Presumido ";
                    break;
                case "txtvCredPresCondSusIBS":
                    lblInfo.Text = "Valor do Crédito Presumido Condição Suspensiva. Preencher apenas para cCredPres com indicação de Condição Suspensiva. ";
                    break;

                case "cbCredPresCBS":
                    lblInfo.Text = "Código de Classificação do Crédito Presumido";
                    break;
                case "txtpCredPresCBS":
                    lblInfo.Text = "Percentual do Crédito Presumido";
                    break;
                case "txtvCredPresCBS":
                    lblInfo.Text = "Valor do Crédito Presumido";
                    break;
                case "txtvCredPresCondSusCBS":
                    lblInfo.Text = "Valor do Crédito Presumido Condição Suspensiva. Preencher apenas para cCredPres com indicação de Condição Suspensiva. ";
                    break;
                case "txtDevTribIBSUF":
                    lblInfo.Text = "Valor do tributo devolvido(\"cashback\" de desconto na própria Nota Fiscal / Fatura)";
                    break;
                case "txtDevTribIBSMunic":
                    lblInfo.Text = "Valor do tributo devolvido(\"cashback\" de desconto na própria Nota Fiscal / Fatura)";
                    break;
                case "txtDevTribCBS":
                    lblInfo.Text = "Valor do tributo devolvido(\"cashback\" de desconto na própria Nota Fiscal / Fatura)";
                    break;

            }
        }

        /// <summary>
        /// Enables or disables the ICMS-related panels, with one argument per panel. Whatever the
        /// caller passes, pnICMSV is always disabled, and pnFCP and pnCredPres are always enabled.
        /// </summary>
        public void HabilitarPaineis(bool pnICMS, bool pnICMS_ST, bool pnRetAnt, bool pnAliqCF, bool pnEfet, bool pnICMSSTDesonerado, bool pnFCDiferimento, bool pnICSMDes, bool pnIndicaICMSdeson)
        {
            pnICMSV.Enabled = false;

            pnFCP.Enabled = true;

            pnFCP_ICMS.Enabled = pnICMS;

            pnFCP_ICMS_ST.Enabled = pnICMS_ST;

            pnFCP_RetAnt.Enabled = pnRetAnt;

            pnAliS_CF.Enabled = pnAliqCF;

            pnEfetivo.Enabled = pnEfet;

            pnICMSSTDeson.Enabled = pnICMSSTDesonerado;

            pnFCPDif.Enabled = pnFCDiferimento;

            pnICMSDeson.Enabled = pnICSMDes;

            pnCredPres.Enabled = true;

            pnIndicaICMSDeson.Enabled = pnIndicaICMSdeson;

        }

        /// <summary>
        /// Sets the four IBS/CBS panels straight from the arguments. No panel here is forced on or
        /// off.
        /// </summary>
        public void HabilitarPaineisIBSCBS(bool panCredPresIBS, bool panCredPresCBS, bool panCredPresZFM, bool panTransfCred)
        {
            pnCredPresIBS.Enabled = panCredPresIBS;
            pnCredPresCBS.Enabled = panCredPresCBS;
            pnCredPresZFM.Enabled = panCredPresZFM;
            pnTransfCred.Enabled = panTransfCred;
        }

        /// <summary>
        /// Runs each time a cell enters edit mode. Only text box editors get the key filter, and
        /// the filter itself decides per column whether to act, based on the bound column's data
        /// type.
        /// </summary>
        private void gridItens_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                e.Control.KeyPress += new KeyPressEventHandler(gridItens_KeyPress);
            }
        }

        /// <summary>
        /// Filters keys typed into numeric cells. The column type comes from dtICMSUFDest through
        /// the grid column's DataPropertyName. If no table column matches, the lookup returns null
        /// and the type read throws. The empty catch swallows that, so the key goes through
        /// unfiltered.
        /// </summary>
        private void gridItens_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string format = dtICMSUFDest.Columns[gridItens.Columns[gridItens.CurrentCell.ColumnIndex].DataPropertyName].DataType.ToString();
                if (format == "System.Double" | format == "System.Decimal")
                {
                    // Allows only digits, backspace (char 8), the comma and the minus sign.
                    // Setting Handled drops any other key.
                    if (!(char.IsNumber(e.KeyChar) | e.KeyChar == 8 | e.KeyChar == ',' | e.KeyChar == '-')) e.Handled = true;
                    // idx stays 0 while the text is exactly 0,00, so a comma is refused then too.
                    // Otherwise idx is the position of an existing comma, or -1. The text checked
                    // is the one before this key is applied: 12,5 gives 2, so another comma is
                    // refused, while 125 gives -1, so one comma is accepted.
                    int idx = 0;
                    if (gridItens.CurrentCell.EditedFormattedValue.ToString() != "0,00") idx = gridItens.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');
                    if (e.KeyChar == ',' & idx > -1) e.Handled = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads a cell value as decimal, treating null and DBNull as 0. Any other value goes to
        /// Convert.ToDecimal, which parses strings with the current culture and throws on text it
        /// cannot parse.
        /// </summary>
        private static decimal ValorDecimal(object valor)
        {
            return valor == null || valor == DBNull.Value ? 0 : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Copies the edited rows back to the invoice form and closes. Moving focus to ckCalcMan
        /// first makes the grid leave its current cell, so that cell is validated and recalculated
        /// before the rows are read. EndEdit then commits whatever edit is still pending.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            ckCalcMan.Focus();
            gridItens.EndEdit();
            for (int i = 0; i < dtICMSUFDest.Rows.Count; i++)
            {
                // Any row whose poverty-fund percentage is above 2 stops the save and keeps the
                // dialog open. A null or DBNull cell is read as 0, so that row passes the check.
                if (ValorDecimal(this.dtICMSUFDest.Rows[i]["pFCPUFDest"]) > 2)
                {
                    MessageBox.Show("Percentual de Fundo de Combate à Pobreza não pode ser maior que 2%!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The totals on the invoice form are zeroed before the loop adds to them. Every row
            // passes the 2% check above first, so a refused save leaves them untouched.
            Ge_79_00.frmGe_79_00.totalICMSPartUFDest = 0;
            Ge_79_00.frmGe_79_00.totalICMSPartUFRem = 0;
            Ge_79_00.frmGe_79_00.totalICMSCombPobre = 0;
            Ge_79_00.frmGe_79_00.total_vFCP = 0;
            Ge_79_00.frmGe_79_00.TotalvICMSDeson = 0;

            // Commits again just before the sums read the table.
            gridItens.EndEdit();
            for (int i = 0; i < dtICMSUFDest.Rows.Count; i++)
            {
                // Each total adds one column over all rows, and ValorDecimal turns empty cells
                // into 0. For example, two rows with vFCP 1,50 and 2,25 give total_vFCP 3,75.
                Ge_79_00.frmGe_79_00.totalICMSCombPobre += ValorDecimal(dtICMSUFDest.Rows[i]["vFCPUFDest"]);
                Ge_79_00.frmGe_79_00.totalICMSPartUFDest += ValorDecimal(this.dtICMSUFDest.Rows[i]["vICMSUFDest"]);
                Ge_79_00.frmGe_79_00.totalICMSPartUFRem += ValorDecimal(this.dtICMSUFDest.Rows[i]["vICMSUFRemet"]);
                Ge_79_00.frmGe_79_00.total_vFCP += ValorDecimal(dtICMSUFDest.Rows[i]["vFCP"]);
                Ge_79_00.frmGe_79_00.TotalvICMSDeson += dtICMSUFDest.Rows[i]["vICMSDeson"] == DBNull.Value ? 0 : Convert.ToDouble(dtICMSUFDest.Rows[i]["vICMSDeson"]);
            }
           
            // Records whether the values were set by hand, using the checkbox state at the moment
            // of saving.
            Ge_79_00.frmGe_79_00.Definiu_CalcManualICMS_Destino = ckCalcMan.Checked;
            // The target table is emptied first, so Merge adds every row of this table rather than
            // matching rows against old ones. MissingSchemaAction.Add also adds any column that
            // this table has and the target lacks.
            Ge_79_00.frmGe_79_00.dtICMSUFDest.Rows.Clear();
            Ge_79_00.frmGe_79_00.dtICMSUFDest.Merge(this.dtICMSUFDest, preserveChanges: true, missingSchemaAction: MissingSchemaAction.Add);
            this.Close();


        }

        #endregion













        /// <summary>
        /// Passes the grid and true to padrao.utilitarios.DoubleBufferedGrid on every scroll event,
        /// so that setting is reapplied each time the grid scrolls.
        /// </summary>
        private void gridItens_Scroll(object sender, ScrollEventArgs e)
        {
            padrao.utilitarios.DoubleBufferedGrid(this.gridItens, true);
        }

     
        // Under Mono the EndEdit calls in gridItens_CellValidating raise CellValidating again;
        // validando_grid keeps that nested call out.
        private bool validando_grid;

        /// <summary>
        /// Recalculates the current row whenever a cell is validated, which happens on leaving a
        /// cell, not only after an edit. The event is never cancelled, so focus always moves on.
        /// The flag is set before the first EndEdit and cleared in finally.
        /// </summary>
        private void gridItens_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (validando_grid) return;
            validando_grid = true;
            try
            {
            gridItens.EndEdit();
            // Refreshes the side controls from the row before the steps below change its cells.
            PassaValoresTextBox();

            // These five columns feed the calculation. A blank one is set to the text 0,00, so the
            // reads below get a number rather than an empty cell.
            List<string> campos = new List<string>()
            {
                "vBCUFDest",
                "pFCPUFDest",
                "pICMSUFDest",
                "pICMSInter",
                "pICMSInterPart"
            };

            foreach (string s in campos)
            {
                // A DBNull cell's text is empty, so it matches here just like an empty string.
                if (string.IsNullOrEmpty(gridItens.CurrentRow.Cells[s].Value.ToString())) gridItens.CurrentRow.Cells[s].Value = "0,00";
            }

            // Each input is read with the same empty-to-0 rule. Convert.ToDecimal parses text with
            // the current culture, and 0,00 reads as zero.
            decimal base_icms = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["vBCUFDest"].Value.ToString()) ? 0 : Convert.ToDecimal(gridItens.CurrentRow.Cells["vBCUFDest"].Value));
            decimal FCPUF = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["pFCPUFDest"].Value.ToString()) ? 0 : Convert.ToDecimal(gridItens.CurrentRow.Cells["pFCPUFDest"].Value));
            decimal ICMS_UF = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["pICMSUFDest"].Value.ToString()) ? 0 : Convert.ToDecimal(gridItens.CurrentRow.Cells["pICMSUFDest"].Value));
            decimal ICMS_PART = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["pICMSInterPart"].Value.ToString()) ? 0 : Convert.ToDecimal(gridItens.CurrentRow.Cells["pICMSInterPart"].Value));
            // This value is the item's icms_venda amount: the other ICMS that makes up the
            // destination base.
            decimal icms_venda = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["icms_venda"].Value.ToString()) ? 0 : Convert.ToDecimal(gridItens.CurrentRow.Cells["icms_venda"].Value));
            decimal ICMS_INTER = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["pICMSInter"].Value.ToString()) ? 0 : Convert.ToDecimal(gridItens.CurrentRow.Cells["pICMSInter"].Value));

            // Argument order is base, FCP rate, destination internal rate, sharing percentage,
            // icms_venda, row index, then interstate rate. The interstate rate comes last even
            // though it is read with the other inputs.
            CalculaCampos(base_icms, FCPUF, ICMS_UF, ICMS_PART, icms_venda, e.RowIndex, ICMS_INTER);

            // Commits any pending edit before the three result cells are read into the text.
            gridItens.EndEdit();
            // Overwrites infAdProd with the origin share, the destination share and the
            // destination FCP, each in n2. For example, vICMSUFRemet 0, vICMSUFDest 36 and
            // vFCPUFDest 20 give EC 87/2015: VLR.DIFAL UF ORIGEM: 0,00 VLR.DIFAL UF DEST: 36,00
            // VLR.FCP UF DEST: 20,00 with comma decimals.
            gridItens.CurrentRow.Cells["infAdProd"].Value =
            "EC 87/2015: VLR.DIFAL UF ORIGEM: " + Convert.ToDecimal(gridItens.CurrentRow.Cells["vICMSUFRemet"].Value).ToString("n2") + " VLR.DIFAL UF DEST: " + Convert.ToDecimal(gridItens.CurrentRow.Cells["vICMSUFDest"].Value).ToString("n2") + " VLR.FCP UF DEST: " + Convert.ToDecimal(gridItens.CurrentRow.Cells["vFCPUFDest"].Value).ToString("n2");
            gridItens.EndEdit();
            // PassaValoresTextBox set this label before the text was rebuilt, so it is refreshed
            // here with the new text.
            lblInfAdPro.Text = gridItens.CurrentRow.Cells["infAdProd"].Value.ToString();
            }
            finally
            {
                // Cleared even when the recalculation throws, so the next validation still runs.
                validando_grid = false;
            }
        }
    }
}
