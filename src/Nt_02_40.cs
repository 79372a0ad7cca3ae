/*
 * Maintains the tables behind several editing grids on a partial form: lists of referenced
 * documents and per-item detail tables for fuel, new vehicles, medicines and weapons. The Carrega
 * methods rebuild the detail tables from the item rows in Tela.dsNotas, keeping only rows whose
 * indtot flag is true. Add buttons, a lookup by number and delete clicks change the
 * referenced-document tables. Nearly every handler that changes data ends by calling
 * Tela.ChamandoValidacao_Validating, so the owning screen re-checks its state after each edit. Key
 * filtering is done by one shared KeyPress handler, which each grid attaches through
 * EditingControlShowing.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Mestre;
using Mestre.classes;
using Mestre.Properties;

#endregion

namespace nota
{
    public partial class Nt_02_40 : Form
    {
        /// <summary>
        /// Adds a referenced document row by looking up a document number typed in txtNNfRef. Only
        /// Enter or Tab with non-blank text triggers the lookup. Text that does not parse as a long
        /// never reaches the database: dt stays null, and the user sees the same "not found"
        /// message as for a number with no match.
        /// </summary>
        private void txtNNfRef_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (!string.IsNullOrEmpty(txtNNfRef.Text.Trim()))
                {
                    long numeroNota;
                    DataTable dt = null;
                    if (long.TryParse(txtNNfRef.Text.Trim(), out numeroNota))
                    {
                        // Joins the document to its customer and the customer's address to get the
                        // series, tax id and state. It filters by the current company
                        // (Tela.Empresa), uso = 1 and the parsed number. Both values are
                        // concatenated as numbers, so only a parsed long and the company value
                        // reach the SQL text.
                        string strSQL = "SELECT n.nota as nNF, n.data_emissao as AAMMM, n.serie, d.cgc_cic as cnpj, de.estado as cUF   FROM nota n, diversos d, diversos_enderecos de " +
                                        " WHERE d.record_id = n.cliente_id AND de.empresa_id = d.record_id " +
                                        " AND n.empresa_id = " + Tela.Empresa + " and n.uso = 1 and n.nota = " + numeroNota;
                        dt = Tela.ConsultaSQL.RetornaDataSet(strSQL).Tables[0];
                    }
                    // When the join returns several rows, for example a customer with more than
                    // one address, only the first row is used.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow dr = dtNFref.NewRow();
                        // Stores the text as typed, not the parsed number, so surrounding spaces
                        // or leading zeros stay in the row.
                        dr["nNF"] = txtNNfRef.Text;
                        dr["cUF"] = dt.Rows[0]["cUF"];
                        dr["mod"] = "01";
                        // Reduces the emission date to two-digit year and month; an emission date
                        // of 15 March 2024 becomes "2403".
                        dr["AAMM"] = Convert.ToDateTime(dt.Rows[0]["AAMMM"]).ToString("yyMM");
                        dr["CNPJ"] = dt.Rows[0]["cnpj"];
                        dr["serie"] = dt.Rows[0]["serie"];
                        dtNFref.Rows.Add(dr);
                        // Clearing and refocusing the box lets the user type the next number right
                        // away. Validation runs last, after the row has been added.
                        txtNNfRef.Clear();
                        txtNNfRef.Focus();
                        Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                    }else{
                        MessageBox.Show("Nota não encontrada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtNNfRef.Focus();
                        txtNNfRef.SelectAll();
                    }

                }
            }
        }

        /// <summary>
        /// Column 0 acts as a delete button. Delete on the current DataRowView either marks the row
        /// as deleted or, for a row added since the last AcceptChanges, removes it outright. In
        /// both cases the grid stops showing it, and validation then runs against the reduced list.
        /// </summary>
        private void gridNFRef_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 &&
                MessageBox.Show("Deseja remover esta linha?", "Atenção!", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.Yes)
            {
                ((DataRowView) bsNotaRed.Current).Delete();

                Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// Adds an empty producer-document reference row with state "SP" and model "04". The user
        /// fills in the remaining cells in gridNFRefPR.
        /// </summary>
        private void btnAddNFPR_Click(object sender, EventArgs e)
        {
            DataRow dr = dtrefNFP.NewRow();
            dr["cUF"] = "SP";
            dr["mod"] = "04";
            dtrefNFP.Rows.Add(dr);
            Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Same confirm-and-delete pattern as gridNFRef_CellClick, applied to the
        /// producer-reference rows through bsNfeRefPR.
        /// </summary>
        private void gridNFRefPR_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 &&
                MessageBox.Show("Deseja remover esta linha?", "Atenção!", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.Yes)
            {
                ((DataRowView) bsNfeRefPR.Current).Delete();

                Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
                
        }

        /// <summary>
        /// Adds a fiscal-coupon reference row preset to model "2B". The remaining fields are typed
        /// in gridNFRefCF, where gridKeyPress limits the number columns to digits.
        /// </summary>
        private void btnAddCF_Click(object sender, EventArgs e)
        {
            DataRow dr = dtrefECF.NewRow();
            dr["mod"] = "2B";
            dtrefECF.Rows.Add(dr);
            Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Same confirm-and-delete pattern as the other reference grids, here through bsrefECF.
        /// </summary>
        private void gridNFRefCF_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 &&
                MessageBox.Show("Deseja remover esta linha?", "Atenção!", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.Yes)
            {
                ((DataRowView) bsrefECF.Current).Delete();

                Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
                
        }

        /// <summary>
        /// The "veiculo" column opens the vehicle detail dialog for the clicked row. The
        /// "colRemVeic" column clears that row's cadastro flag after confirmation.
        /// </summary>
        private void gridVeiculosNovos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridVeiculosNovos.Columns[e.ColumnIndex].Name.Equals("veiculo"))
            {
                // Finds the vehicle row by its item number. The first match is passed to Nt_02_10,
                // which receives the DataRow itself, so edits made in the dialog land in
                // dtVeiculosNovos.
                DataRow[] dr = dtVeiculosNovos.Select("item = " + gridVeiculosNovos.CurrentRow.Cells["colItemVeiculo"].Value.ToString());
                Nt_02_10 frmVeiculo = new Nt_02_10("tabVeiculos", "CADASTRO DE VEÍCULOS NOVOS", dr[0]);
                frmVeiculo.ShowDialog();
            }
            else if (gridVeiculosNovos.Columns[e.ColumnIndex].Name.Equals("colRemVeic"))
            {
                if (MessageBox.Show("Deseja realmente remover o cadastro do veículo?", "Atenção",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Removal only sets cadastro to false and keeps the row. EndEdit commits the
                    // cell change to the bound table at once, without waiting for the user to
                    // leave the cell.
                    gridVeiculosNovos.CurrentRow.Cells["cadastro"].Value = false;

                    gridVeiculosNovos.EndEdit();
                }
            }
        }

        /// <summary>
        /// Rebuilds dtCombustiveis from scratch, so rows typed earlier are lost on each call. Only
        /// items that count toward the total (indtot) and whose cfo appears in
        /// monta_nfe.cfo_combustiveis get a fuel row.
        /// </summary>
        private void CarregaCombustiveis()
        {
            dtCombustiveis.Rows.Clear();

            for (int i = 0; i < Tela.dsNotas.Rows.Count; i++)
            {
                if (Convert.ToBoolean(Tela.dsNotas.Rows[i]["indtot"]))
                {
                    if (monta_nfe.cfo_combustiveis.Contains(Tela.dsNotas.Rows[i]["cfo"].ToString()))
                    {
                        DataRow dr = dtCombustiveis.NewRow();
                        dr["codigo"] = Tela.dsNotas.Rows[i]["codigo"];
                        dr["produto"] = Tela.dsNotas.Rows[i]["produto"];
                        dr["cProdANP"] = Tela.dsNotas.Rows[i]["codigo_anp"];
                        dr["descANP"] = Tela.dsNotas.Rows[i]["desc_anp"];
                        // Fields that have no source column in the item row start at fixed
                        // defaults: an empty CODIF, consumer state "SP", and zero for the CIDE
                        // base, rate, value and pMixGN.
                        dr["CODIF"] = "";
                        dr["qTemp"] = Tela.dsNotas.Rows[i]["qtemp_comb"];
                        dr["UFCons"] = "SP";
                        dr["qBCprod"] = 0;
                        dr["vAliqProd"] = 0;
                        dr["vCIDE"] = 0;
                        dr["pMixGN"] = 0;
                        dr["pGLP"] = Tela.dsNotas.Rows[i]["perc_gas_petroleo"];
                        dr["pGNn"] = Tela.dsNotas.Rows[i]["perc_gas_nacional"];
                        dr["pGNi"] = Tela.dsNotas.Rows[i]["perc_gas_import"];
                        dr["vPart"] = Tela.dsNotas.Rows[i]["val_part_comb"];

                        // The retained-ICMS base is the item's qtemp_comb quantity. The tax is
                        // quantity times ad rem rate, rounded to 2 decimals; 1000 times 0.1234
                        // gives 123.4. Math.Round works on doubles here and uses its default
                        // to-even rounding at midpoints.
                        dr["qBCMonoRet"] = Tela.dsNotas.Rows[i]["qtemp_comb"];
                        dr["dRemICMSRet"] = Tela.dsNotas.Rows[i]["adremicmsret"];
                        dr["vICMSMonoRet"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["qtemp_comb"]) *
                                                        Convert.ToDouble(Tela.dsNotas.Rows[i]["adremicmsret"]), 2);

                        // The IBS/CBS fields are computed only when either tax is switched on in
                        // Tela.Configuracoes. Otherwise every IBS/CBS column is set to zero in the
                        // else branch below.
                        if (Tela.Configuracoes.CalculaIBS > 0 || Tela.Configuracoes.CalculaCBS > 0)
                        {
                            // Looks up the item's cod_class_ibs_cbs code in Tela.dtDadosIBSCBS.
                            // The code is quoted as a string literal in the filter, and only the
                            // first matching row's flags are used.
                            DataRow[] drIbsCbs = Tela.dtDadosIBSCBS.Select("codigo = '" +
                                                                               Tela.dsNotas.Rows[i][
                                                                                       "cod_class_ibs_cbs"]
                                                                                   ?.ToString() + "'");

                            if (drIbsCbs.Length > 0)
                            {
                                // Each of the three flags ind_mono, ind_mono_reten and
                                // ind_mono_ret controls its own group of fields. A flag of "1"
                                // fills the group from the item's total and rates; any other value
                                // zeroes the group. The groups are independent, so any combination
                                // of the three can be filled.
                                if (drIbsCbs[0]["ind_mono"].ToString() == "1")
                                {
                                    // Unlike the ICMS fields, the IBS/CBS base is the item's
                                    // total. With a total of 500 and adremibs 0.1, vIBSMono is 50.
                                    dr["qBCMonoIBS"] = Tela.dsNotas.Rows[i]["total"];
                                    dr["adRemIBS"] = Tela.dsNotas.Rows[i]["adremibs"];
                                    dr["adRemCBS"] = Tela.dsNotas.Rows[i]["adremcbs"];
                                    dr["vIBSMono"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["total"]) *
                                                                Convert.ToDouble(Tela.dsNotas.Rows[i]["adRemIBS"]),
                                        2);
                                    dr["vCBSMono"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["total"]) *
                                                                Convert.ToDouble(Tela.dsNotas.Rows[i]["adRemCBS"]),
                                        2);
                                }
                                else
                                {
                                    dr["qBCMonoIBS"] = 0;
                                    dr["adRemIBS"] = 0;
                                    dr["adRemCBS"] = 0;
                                    dr["vIBSMono"] = 0;
                                    dr["vCBSMono"] = 0;
                                }

                                if (drIbsCbs[0]["ind_mono_reten"].ToString() == "1")
                                {
                                    dr["qBCMonoRetenIBS"] = Tela.dsNotas.Rows[i]["total"];
                                    dr["adRemIBSReten"] = Tela.dsNotas.Rows[i]["adremibs"];
                                    dr["vIBSMonoReten"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["total"]) *
                                                                     Convert.ToDouble(Tela.dsNotas.Rows[i][
                                                                         "adremibs"]), 2);

                                    dr["adRemCBSReten"] = Tela.dsNotas.Rows[i]["adremcbs"];
                                    dr["vCBSMonoReten"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["total"]) *
                                                                     Convert.ToDouble(Tela.dsNotas.Rows[i][
                                                                         "adremcbs"]), 2);
                                }
                                else
                                {
                                    dr["qBCMonoRetenIBS"] = 0;
                                    dr["adRemIBSReten"] = 0;
                                    dr["vIBSMonoReten"] = 0;
                                    dr["adRemCBSReten"] = 0;
                                    dr["vCBSMonoReten"] = 0;
                                }

                                if (drIbsCbs[0]["ind_mono_ret"].ToString() == "1")
                                {
                                    dr["qBCMonoRetIBS"] = Tela.dsNotas.Rows[i]["total"];
                                    dr["adRemIBSRet"] = Tela.dsNotas.Rows[i]["adremibs"];
                                    dr["vIBSMonoRet"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["total"]) *
                                                                   Convert.ToDouble(Tela.dsNotas.Rows[i][
                                                                       "adremibs"]), 2);

                                    dr["adRemCBSRet"] = Tela.dsNotas.Rows[i]["adremcbs"];
                                    dr["vCBSMonoRet"] = Math.Round(Convert.ToDouble(Tela.dsNotas.Rows[i]["total"]) *
                                                                   Convert.ToDouble(Tela.dsNotas.Rows[i][
                                                                       "adremcbs"]), 2);
                                }
                                else
                                {
                                    dr["qBCMonoRetIBS"] = 0;
                                    dr["adRemIBSRet"] = 0;
                                    dr["vIBSMonoRet"] = 0;
                                    dr["adRemCBSRet"] = 0;
                                    dr["vCBSMonoRet"] = 0;
                                }
                            }
                            else
                            {
                                // With no matching classification row, all three IBS/CBS groups
                                // are zeroed, the same as when the taxes are switched off.
                                dr["qBCMonoIBS"] = 0;
                                dr["adRemIBS"] = 0;
                                dr["adRemCBS"] = 0;
                                dr["vIBSMono"] = 0;
                                dr["vCBSMono"] = 0;

                                dr["qBCMonoRetIBS"] = 0;
                                dr["adRemIBSRet"] = 0;
                                dr["vIBSMonoRet"] = 0;
                                dr["adRemCBSRet"] = 0;
                                dr["vCBSMonoRet"] = 0;

                                dr["qBCMonoRetenIBS"] = 0;
                                dr["adRemIBSReten"] = 0;
                                dr["vIBSMonoReten"] = 0;
                                dr["adRemCBSReten"] = 0;
                                dr["vCBSMonoReten"] = 0;
                            }

                            // Whenever IBS/CBS is enabled, the deferral fields and the per-item
                            // totals always start at zero; this method never computes them.
                            dr["pDifIBS"] = 0;
                            dr["vIBSMonoDif"] = 0;

                            dr["pDifCBS"] = 0;
                            dr["vCBSMonoDif"] = 0;

                            dr["vTotIBSMonoItem"] = 0;
                            dr["vTotCBSMonoItem"] = 0;
                        }
                        else
                        {
                            dr["qBCMonoIBS"] = 0;
                            dr["adRemIBS"] = 0;
                            dr["adRemCBS"] = 0;
                            dr["vIBSMono"] = 0;
                            dr["vCBSMono"] = 0;

                            dr["qBCMonoRetIBS"] = 0;
                            dr["adRemIBSRet"] = 0;
                            dr["vIBSMonoRet"] = 0;
                            dr["adRemCBSRet"] = 0;
                            dr["vCBSMonoRet"] = 0;

                            dr["qBCMonoRetenIBS"] = 0;
                            dr["adRemIBSReten"] = 0;
                            dr["vIBSMonoReten"] = 0;
                            dr["adRemCBSReten"] = 0;
                            dr["vCBSMonoReten"] = 0;

                            dr["pDifIBS"] = 0;
                            dr["vIBSMonoDif"] = 0;

                            dr["pDifCBS"] = 0;
                            dr["vCBSMonoDif"] = 0;

                            dr["vTotIBSMonoItem"] = 0;
                            dr["vTotCBSMonoItem"] = 0;
                        }

                        // Each row is set in full before Rows.Add, because adding it fires the
                        // table and grid events.
                        dtCombustiveis.Rows.Add(dr);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds dtVeiculosNovos with one row per counted item, cadastro false. The item number
        /// is kept so gridVeiculosNovos_CellClick can find the row again. The direct (bool) cast
        /// requires indtot to hold a boolean value; DBNull would throw here, where the other
        /// loaders use Convert.ToBoolean.
        /// </summary>
        private void CarregaVeiculosNovos()
        {
            dtVeiculosNovos.Rows.Clear();

            for (int i = 0; i < Tela.dsNotas.Rows.Count; i++)
            {
                if (((bool) Tela.dsNotas.Rows[i]["indtot"]))
                {
                    DataRow dr = dtVeiculosNovos.NewRow();
                    dr["codigo_produto"] = Tela.dsNotas.Rows[i]["codigo"];
                    dr["produto"] = Tela.dsNotas.Rows[i]["produto"];
                    dr["cadastro"] = false;
                    dr["item"] = Tela.dsNotas.Rows[i]["item"];

                    dtVeiculosNovos.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Rebuilds dtMedicamentos with one selected row per counted item. Batch number "0" and the
        /// item's quantity fill the batch fields. The manufacture and expiry dates start as today's
        /// date in dd/MM/yyyy text, the format that gridMed_CellValidating also falls back to.
        /// </summary>
        private void CarregaMedicamentos()
        {
            dtMedicamentos.Rows.Clear();

            for (int i = 0; i < Tela.dsNotas.Rows.Count; i++)
            {
                if (Convert.ToBoolean(Tela.dsNotas.Rows[i]["indtot"]))
                {
                    DataRow dr = dtMedicamentos.NewRow();
                    dr["selecionar"] = true;
                    dr["codigo"] = Tela.dsNotas.Rows[i]["codigo"];
                    dr["produto"] = Tela.dsNotas.Rows[i]["produto"];
                    dr["nLote"] = "0";
                    dr["qLote"] = Tela.dsNotas.Rows[i]["quantidade"];
                    dr["dFab"] = DateTime.Now.ToString("dd/MM/yyyy");
                    dr["dVal"] = DateTime.Now.ToString("dd/MM/yyyy");
                    dr["vPMC"] = Tela.dsNotas.Rows[i]["item"];

                    dtMedicamentos.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Rebuilds dtArmamento with one row per counted item. The weapon type is stored as the
        /// full display text "0=Uso permitido", so the cell must hold that exact string.
        /// </summary>
        private void CarregaArmamento()
        {
            dtArmamento.Rows.Clear();

            for (int i = 0; i < Tela.dsNotas.Rows.Count; i++)
            {
                if ((bool) Tela.dsNotas.Rows[i]["indtot"])
                {
                    DataRow dr = dtArmamento.NewRow();
                    dr["codigo"] = Tela.dsNotas.Rows[i]["codigo"];
                    dr["produto"] = Tela.dsNotas.Rows[i]["produto"];
                    dr["tpArma"] = "0=Uso permitido";

                    dtArmamento.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Shows or hides the three CIDE columns in the fuel grid according to the checkbox, then
        /// runs validation again.
        /// </summary>
        private void ckCIDE_Click(object sender, EventArgs e)
        {
            gridCombustiveis.Columns["colCombBCCIDE"].Visible = ckCIDE.Checked;
            gridCombustiveis.Columns["colCombValAliqCIDE"].Visible = ckCIDE.Checked;
            gridCombustiveis.Columns["colCombValorCIDE"].Visible = ckCIDE.Checked;
            Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Shared KeyPress filter for the text editing controls of all grids. It dispatches on the
        /// name of the grid that owns the control and checks the current column by name. Setting
        /// e.Handled discards the key. Char 8 is backspace, 44 is comma and 47 is slash. Grids with
        /// an empty case, and grids not listed, accept every key.
        /// </summary>
        private void gridKeyPress(object sender, KeyPressEventArgs e)
        {
            string[] colunas = new string[10];

            switch (((DataGridViewTextBoxEditingControl) sender).EditingControlDataGridView.Name)
            {
                // Number and access-key columns of referenced e-documents accept only digits and
                // backspace.
                case "gridNFeRef":

                    colunas = new[] {"notaDataGridViewTextBoxColumn", "chaveDataGridViewTextBoxColumn"};
                    if (colunas.Contains(gridNFeRef.Columns[gridNFeRef.CurrentCell.ColumnIndex].Name))
                    {
                        if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) 8))
                        {
                            e.Handled = true;
                        }
                    }

                    break;
                case "gridNFRef":

                    // Inside each try block, any exception, for example no current cell, is
                    // ignored and the key goes through unfiltered.
                    try
                    {
                        // The year/month column also allows '/', so a date can be typed with
                        // separators.
                        colunas = new[] {"aAMMDataGridViewTextBoxColumn"};
                        if (colunas.Contains(gridNFRef.Columns[gridNFRef.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) 8) & (e.KeyChar != (char) 47))
                            {
                                e.Handled = true;
                            }
                        }

                        colunas = new[] {"cNPJDataGridViewTextBoxColumn", "serieDataGridViewTextBoxColumn", "nNFDataGridViewTextBoxColumn"};
                        if (colunas.Contains(gridNFRef.Columns[gridNFRef.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) 8))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch
                    {
                    }

                    break;
                case "gridNFRefPR":

                    try
                    {
                        // The date column allows digits, backspace and '/'. A further '/' is then
                        // refused only when the first slash in the cell text sits after position
                        // 2. For "2024/" the slash is at index 4, so another is refused; for "03/"
                        // it is at index 2, so another is allowed. While the text is "0,00",
                        // pos_barra stays 0 and slashes pass.
                        colunas = new[] { "aAMMDataGridViewTextBoxColumn1" };
                        if (colunas.Contains(gridNFRefPR.Columns[gridNFRefPR.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char)8) & (e.KeyChar != (char)47))
                            {
                                e.Handled = true;
                            }

                            int pos_barra = 0;
                            if (gridNFRefPR.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                pos_barra = gridNFRefPR.CurrentCell.EditedFormattedValue.ToString().IndexOf('/');

                            if (e.KeyChar == '/' & pos_barra > 2)
                            {
                                e.Handled = true;
                            }
                        }

                        // Tax id, registration, series, number and referenced document columns
                        // accept only digits and backspace.
                        colunas = new[] { "cNPJDataGridViewTextBoxColumn1", "iEDataGridViewTextBoxColumn", "serieDataGridViewTextBoxColumn1", "nNFDataGridViewTextBoxColumn1", "refCTeDataGridViewTextBoxColumn" };
                        if (colunas.Contains(gridNFRefPR.Columns[gridNFRefPR.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char)8))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch
                    {
                    }

                    break;
                case "gridNFRefCF":
                    // ECF and COO numbers in coupon references accept only digits and backspace.
                    colunas = new[] {"nECFDataGridViewTextBoxColumn", "nCOODataGridViewTextBoxColumn"};
                    if (colunas.Contains(gridNFRefCF.Columns[gridNFRefCF.CurrentCell.ColumnIndex].Name))
                    {
                        if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) 8))
                        {
                            e.Handled = true;
                        }
                    }
                    break;
                case "gridCombustiveis":

                    try
                    {
                        // Decimal columns accept digits, backspace and a comma as the decimal
                        // separator. A second comma is refused once the text already has one;
                        // "12,5" has a comma at index 2, so another is blocked. When the text is
                        // "0,00", pos_virgula keeps its start value 0, which is still above -1, so
                        // a comma is refused there as well.
                        colunas = new[] {"pMixGN", "qTempDataGridViewTextBoxColumn", "colCombBCCIDE", "colCombValAliqCIDE", "colCombValorCIDE"};
                        if (colunas.Contains(gridCombustiveis.Columns[gridCombustiveis.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & e.KeyChar != (char) 8 &
                                e.KeyChar != (char) 44)
                            {
                                e.Handled = true;
                            }

                            int pos_virgula = 0;
                            if (gridCombustiveis.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                pos_virgula = gridCombustiveis.CurrentCell.EditedFormattedValue.ToString()
                                    .IndexOf(',');
                            if (e.KeyChar == ',' && pos_virgula > -1)
                            {
                                e.Handled = true;
                            }
                        }

                        // ANP and CODIF codes allow digits, backspace and comma, but with no limit
                        // on the number of commas.
                        colunas = new[] {"cProdANPDataGridViewTextBoxColumn", "cODIFDataGridViewTextBoxColumn"};
                        if (colunas.Contains(gridCombustiveis.Columns[gridCombustiveis.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) 8) & (e.KeyChar != (char) 44))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch
                    {
                    }

                    break;
                case "gridVeiculosNovos":

                    break;
                case "gridMed":

                    try
                    {
                        // Price and batch quantity follow the same one-comma rule as the fuel
                        // decimal columns.
                        colunas = new[] { "vPMCDataGridViewTextBoxColumn", "qLoteDataGridViewTextBoxColumn" };
                        if (colunas.Contains(gridMed.Columns[gridMed.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & e.KeyChar != (char)8 &
                                e.KeyChar != (char)44)
                            {
                                e.Handled = true;
                            }

                            int pos_virgula = 0;
                            if (gridMed.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                pos_virgula = gridMed.CurrentCell.EditedFormattedValue.ToString()
                                    .IndexOf(',');
                            if (e.KeyChar == ',' && pos_virgula > -1)
                            {
                                e.Handled = true;
                            }
                        }

                        // In the date columns, pos_barra starts at -1 and stays there for empty
                        // text. A '/' is refused once the first slash is past index 2, so "10/"
                        // still accepts another but "2024/" does not.
                        colunas = new[] { "dFabDataGridViewTextBoxColumn", "dvalDataGridViewTextBoxColumn" };
                        if (colunas.Contains(gridMed.Columns[gridMed.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) & e.KeyChar != (char)8 &
                                e.KeyChar != (char)47)
                            {
                                e.Handled = true;
                            }
                            int pos_barra = -1;
                            if (gridMed.CurrentCell.EditedFormattedValue.ToString() != "")
                                pos_barra = gridMed.CurrentCell.EditedFormattedValue.ToString()
                                    .IndexOf('/');
                            if (e.KeyChar == (char) 47 && pos_barra > 2)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch
                    {
                    }

                    break;
                case "gridArmamento":

                    break;
                case "gridItensCompra":
                    colunas = new[]
                    {
                        "itemDataGridViewTextBoxColumn1"
                    };
                    // The item column of the purchase grid accepts only digits and backspace.
                    if (colunas.Contains(gridItensCompra.Columns[gridItensCompra.CurrentCell.ColumnIndex].Name))
                    {
                        if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) 8))
                        {
                            e.Handled = true;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Shared CellValidating handler for more than one grid, dispatched on the grid's name.
        /// After grid-specific fixes it always recalculates totals and runs validation again,
        /// whichever grid or cell fired it.
        /// </summary>
        private void gridMed_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            switch (((DataGridView) sender).Name)
            {
                case "gridNFRef":
                    // An eight-character year/month value is rewritten with slashes after the
                    // second and fourth characters: "15032024" becomes "15/03/2024". The handler
                    // reads the cell's committed Value, not the text being edited, so the check
                    // sees the value from before this edit.
                    if (((DataGridView) sender).Columns[e.ColumnIndex].Name == "aAMMDataGridViewTextBoxColumn")
                    {
                        if (((DataGridView) sender).CurrentRow.Cells["aAMMDataGridViewTextBoxColumn"].Value
                                .ToString().Length == 8)
                        {
                            string data = ((DataGridView) sender).CurrentRow.Cells["aAMMDataGridViewTextBoxColumn"].Value
                                .ToString();
                            ((DataGridView) sender).CurrentRow.Cells["aAMMDataGridViewTextBoxColumn"].Value = string
                                .Format("{0}/{1}/{2}", data.Substring(0, 2), data.Substring(2, 2), data.Substring(4));
                            ((DataGridView) sender).EndEdit();
                        }
                    }

                    break;
                case "gridMed":
                    // Empty price or quantity text is replaced with "0,00", the same text that
                    // gridKeyPress treats as the default value.
                    if (string.IsNullOrEmpty(((DataGridView) sender).CurrentRow.Cells["vPMCDataGridViewTextBoxColumn"]
                            .EditedFormattedValue.ToString()))
                        ((DataGridView) sender).CurrentRow.Cells["vPMCDataGridViewTextBoxColumn"].Value = "0,00";
                    if (string.IsNullOrEmpty(((DataGridView) sender).CurrentRow.Cells["qLoteDataGridViewTextBoxColumn"]
                            .EditedFormattedValue.ToString()))
                        ((DataGridView) sender).CurrentRow.Cells["qLoteDataGridViewTextBoxColumn"].Value = "0,00";
                    // A manufacture or expiry date that Convert.ToDateTime cannot read is replaced
                    // with today's date, so the row always keeps a parseable date.
                    try
                    {
                        Convert.ToDateTime(((DataGridView) sender).CurrentRow.Cells["dFabDataGridViewTextBoxColumn"]
                            .Value);
                    }
                    catch
                    {
                        ((DataGridView) sender).CurrentRow.Cells["dFabDataGridViewTextBoxColumn"].Value =
                            DateTime.Now.ToString("dd/MM/yyyy");
                    }

                    try
                    {
                        Convert.ToDateTime(((DataGridView) sender).CurrentRow.Cells["dvalDataGridViewTextBoxColumn"]
                            .Value);
                    }
                    catch
                    {
                        ((DataGridView) sender).CurrentRow.Cells["dvalDataGridViewTextBoxColumn"].Value =
                            DateTime.Now.ToString("dd/MM/yyyy");
                    }

                    break;
                default:
                    break;
            }

            // Any failure while recalculating totals is ignored, so validation still runs below
            // even when the totals could not be computed.
            try
            {
                Tela.CalcularTotais();
            }
            catch (Exception)
            {
            }

            Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// An empty DataError handler keeps the grid from showing its default error dialog when a
        /// typed value cannot be converted.
        /// </summary>
        private void gridCombustiveis_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void gridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Attaches gridKeyPress to each text editing control the grids show, which is how the
        /// per-column key filtering takes effect.
        /// </summary>
        private void gridControlShowing_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                e.Control.KeyPress += new KeyPressEventHandler(gridKeyPress);
            }
        }

        /// <summary>
        /// Adds a paper-document reference row preset to state "SP", model "01" and series 0. The
        /// CNPJ comes from the settings, left-padded with zeros to 14 digits, so "123" becomes
        /// eleven zeros followed by "123".
        /// </summary>
        private void btnAddNFRef_Click(object sender, EventArgs e)
        {
            DataRow dr = dtNFref.NewRow();
            dr["cUF"] = "SP";
            dr["mod"] = "01";
            dr["serie"] = 0;
            dr["CNPJ"] = Settings.Default.SettingCnpj.PadLeft(14, '0');
            dtNFref.Rows.Add(dr);
            Tela.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }
    }
}
