/*
 * Validates and saves whatever the tab currently selected in tabGeral is editing, then closes the
 * dialog. Each tab is handled on its own, and each writes to a different target. Summation and
 * formula tabs add or update rows in the shared dsConfig of Nt_03_00.nt_03_00. The data tab writes
 * a coded filter into a grid cell passed in through ObjetoEnviado. Fuel data goes to the current
 * row of Ge_79_00's gridCombustiveis, while import additions, transport vehicle, vehicle product
 * and account tabs push their data into Nt_02_00, Nt_02_30 or drProduto. A failed check throws an
 * Exception whose message is logged through relata_erros and shown in a MessageBox, and the form
 * then stays open.
 */
namespace nota
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class Nt_02_10 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Save-button handler that dispatches on tabGeral.SelectedTab. Every validation failure is
        /// raised as an Exception carrying the user-facing message, so the first failing check
        /// stops the save before anything is written. The outer catch turns that message into a
        /// dialog. The vehicle tab has its own inner catch.
        /// </summary>
        private void btnSalvaDados_Click(object sender, EventArgs e)
        {
            try
            {
                // Summation tab: the CFOP, NCM and UF grids are backed by dtSomaCFOP, dtSomaNCM
                // and dtSomaUF. Each is saved as one comma-separated column on a dtSomatoria row.
                if (this.tabGeral.SelectedTab == this.tabSomatoria)
                {
                    // Trim only affects the emptiness test; the untrimmed text is what gets stored
                    // in "nome".
                    if (string.IsNullOrEmpty(this.txtNomeSomatoria.Text.Trim()))
                        throw new Exception("Digite um nome para a somatória!");
                    // At least one condition table must have rows. For example, 0 CFOP, 0 NCM and
                    // 0 UF rows are rejected here.
                    if (this.dtSomaCFOP.Rows.Count == 0 && this.dtSomaNCM.Rows.Count == 0 && this.dtSomaUF.Rows.Count == 0)
                        throw new Exception("Favor inserir as condições: CFOP e/ou NCM e/ou Estado!");
                    // A state filter alone is not enough. With 0 CFOP, 0 NCM and 2 UF rows, this
                    // message is raised, but 1 CFOP row with 2 UF rows passes.
                    if (this.dtSomaCFOP.Rows.Count == 0 && this.dtSomaNCM.Rows.Count == 0 && this.dtSomaUF.Rows.Count > 0)
                        throw new Exception("Quando inserir estado, é obrigatório inserir CFOP ou NCM!");
                    // A non-null ObjetoEnviado means an existing summation is being edited, and
                    // its value is the "item" key. Null means a new row is created.
                    if (this.ObjetoEnviado != null)
                    {
                        // Builds a DataTable.Select filter by concatenating the item value into
                        // "item = ...". Only the first match, rowArray[0], is updated.
                        DataRow[] rowArray = Nt_03_00.nt_03_00.dsConfig.dtSomatoria.Select("item = " + this.ObjetoEnviado);
                        // When no row has that item, nothing is written, but the form still closes
                        // below.
                        if (rowArray.Length != 0)
                        {
                            // In this branch "source" collects CFOPs, "values2" NCMs and "values"
                            // UFs; the else branch swaps the names of the last two lists. Each
                            // list takes the column value of every row in order, including empty
                            // ones.
                            System.Collections.Generic.List<string> source = new System.Collections.Generic.List<string>();
                            System.Collections.Generic.List<string> values2 = new System.Collections.Generic.List<string>();
                            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                            for (int i = 0; i < this.dtSomaCFOP.Rows.Count; i++)
                            {
                                source.Add(this.dtSomaCFOP.Rows[i]["cfop"].ToString());
                            }
                            for (int i = 0; i < this.dtSomaNCM.Rows.Count; i++)
                            {
                                values2.Add(this.dtSomaNCM.Rows[i]["ncm"].ToString());
                            }
                            for (int i = 0; i < this.dtSomaUF.Rows.Count; i++)
                            {
                                values.Add(this.dtSomaUF.Rows[i]["uf"].ToString());
                            }
                            // Rows holding "5102" and "6102" produce "5102,6102". With zero rows,
                            // string.Join yields an empty string, so that column is cleared.
                            rowArray[0]["cfops"] = string.Join(",", (string[])source.ToArray());
                            rowArray[0]["nome"] = this.txtNomeSomatoria.Text;
                            rowArray[0]["ncm"] = string.Join(",", (System.Collections.Generic.IEnumerable<string>)values2.ToArray());
                            rowArray[0]["estado"] = string.Join(",", (System.Collections.Generic.IEnumerable<string>)values.ToArray());
                            // The regime is stored as the combo's display text, not its
                            // SelectedValue.
                            rowArray[0]["regime"] = this.cbRegimeTribSoma.Text;
                        }
                    }
                    else
                    {
                        // In this branch "values" holds NCMs and "values2" holds UFs, the reverse
                        // of the edit branch. The columns written below still match, "ncm" from
                        // values and "estado" from values2.
                        System.Collections.Generic.List<string> source = new System.Collections.Generic.List<string>();
                        System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                        System.Collections.Generic.List<string> values2 = new System.Collections.Generic.List<string>();
                        for (int i = 0; i < this.dtSomaCFOP.Rows.Count; i++)
                        {
                            source.Add(this.dtSomaCFOP.Rows[i]["cfop"].ToString());
                        }
                        for (int i = 0; i < this.dtSomaNCM.Rows.Count; i++)
                        {
                            values.Add(this.dtSomaNCM.Rows[i]["ncm"].ToString());
                        }
                        for (int i = 0; i < this.dtSomaUF.Rows.Count; i++)
                        {
                            values2.Add(this.dtSomaUF.Rows[i]["uf"].ToString());
                        }
                        // A new dtSomatoria row gets only these five columns. Any "item" value
                        // comes from the table's own defaults or autoincrement setup, since it is
                        // not set here.
                        DataRow row = Nt_03_00.nt_03_00.dsConfig.dtSomatoria.NewRow();
                        row["cfops"] = string.Join(",", (System.Collections.Generic.IEnumerable<string>)source.ToArray());
                        row["ncm"] = string.Join(",", (System.Collections.Generic.IEnumerable<string>)values.ToArray());
                        row["estado"] = string.Join(",", (System.Collections.Generic.IEnumerable<string>)values2.ToArray());
                        row["nome"] = this.txtNomeSomatoria.Text;
                        row["regime"] = this.cbRegimeTribSoma.Text;
                        Nt_03_00.nt_03_00.dsConfig.dtSomatoria.Rows.Add(row);
                    }
                    // Reached only when every check above passed; any throw skips the Close so the
                    // user can correct the input.
                    this.Close();
                }
                else if (this.tabGeral.SelectedTab == this.tabFormulas)
                {
                    // Formula tab: the name and the formula text in txtFormula are required, and
                    // both are stored trimmed.
                    if (string.IsNullOrEmpty(this.txtNomeFormula.Text.Trim()))
                        throw new Exception("Digite um nome para a fórmula!");
                    if (string.IsNullOrEmpty(this.txtFormula.Text.Trim()))
                        throw new Exception("Escolha os campos para efetuar as fórmulas!");
                    // The check relies on the exact label text "Cálculo inválido!". If the wording
                    // set elsewhere changes, this guard stops matching.
                    if (this.lblCalculo.Text == "Cálculo inválido!")
                        throw new Exception("Fórmula inválida!");
                    // Editing an existing formula: ObjetoEnviado holds its "item" key, used the
                    // same way as in the summation branch.
                    if (this.ObjetoEnviado != null)
                    {
                        DataRow[] rowArray = Nt_03_00.nt_03_00.dsConfig.dtFormula.Select("item = " + this.ObjetoEnviado);
                        if (rowArray.Length != 0)
                        {
                            rowArray[0]["nome"] = this.txtNomeFormula.Text.Trim();
                            rowArray[0]["descricao"] = this.txtFormula.Text.Trim();
                            // The condition is encoded as three parts joined by '$': field,
                            // operator and either a second field or a literal value. If it cannot
                            // be built, str stays empty and "condicao" is cleared.
                            string str = "";
                            // An empty value box is overwritten with "0,00" in the UI itself
                            // before use, so the encoded literal is never blank.
                            if (string.IsNullOrEmpty(this.txtValorCondicao.Text))
                                this.txtValorCondicao.Text = "0,00";
                            // When comparing against a literal value, the second-field combo is
                            // reset to index 0. The literal from txtValorCondicao is what gets
                            // stored.
                            if (this.ckValCondicao.Checked)
                                this.cbCampo2Condicao.SelectedIndex = 0;
                            // A field-to-field condition needs a selection in both field combos.
                            // If either SelectedIndex is -1, the condition is stored as an empty
                            // string.
                            if (!this.ckValCondicao.Checked)
                            {
                                if (this.cbCampoCondicao.SelectedIndex > -1 && this.cbCampo2Condicao.SelectedIndex > -1)
                                {
                                    str = this.cbCampoCondicao.Text + "$" + this.cbCondicao.Text + "$" + this.cbCampo2Condicao.Text;
                                }
                            }
                            else
                            {
                                // For field "A", operator ">" and the default value, this yields
                                // "A$>$0,00". cbCondicao is not checked for a selection here.
                                str = this.cbCampoCondicao.Text + "$" + this.cbCondicao.Text + "$" + this.txtValorCondicao.Text;
                            }
                            rowArray[0]["condicao"] = str;
                        }
                    }
                    else
                    {
                        // A new formula row receives only "nome" and "descricao"; the condition
                        // controls are not read on this path.
                        DataRow row = Nt_03_00.nt_03_00.dsConfig.dtFormula.NewRow();
                        row["nome"] = this.txtNomeFormula.Text.Trim();
                        row["descricao"] = this.txtFormula.Text.Trim();
                        Nt_03_00.nt_03_00.dsConfig.dtFormula.Rows.Add(row);
                    }
                    this.Close();
                }
                else if (this.tabGeral.SelectedTab == this.tabDados)
                {
                    // Data tab: the typed text gets a one-character suffix naming the match mode.
                    // '[' means starts with, ']' ends with, '#' contains, '=' exactly and '!'
                    // different. For example "ABC" with rbContem checked becomes "ABC#". If no
                    // radio is checked, the result stays "".
                    string comparador = "";
                    if (this.rbComecaCom.Checked)
                        comparador = this.txtDado.Text + "[";
                    else if (this.tbTerminaCom.Checked)
                        comparador = this.txtDado.Text + "]";
                    else if (this.rbContem.Checked)
                        comparador = this.txtDado.Text + "#";
                    else if (this.rbExatamente.Checked)
                        comparador = this.txtDado.Text + "=";
                    else if (this.rbDiferente.Checked)
                        comparador = this.txtDado.Text + "!";
                    // Blank or whitespace-only input clears the filter whatever mode is chosen.
                    // The result is written to the campo_enviado_dado cell of the DataGridViewRow
                    // passed as ObjetoEnviado. That cast throws if ObjetoEnviado holds anything
                    // else, and the outer catch reports it.
                    if (string.IsNullOrEmpty(this.txtDado.Text.Trim()))
                        comparador = "";
                    ((DataGridViewRow)this.ObjetoEnviado).Cells[campo_enviado_dado].Value = comparador;
                    this.Close();
                }
                else if (this.tabGeral.SelectedTab == this.tabCombustiveis)
                {
                    // Fuel tab: copies every field's raw text into the current row of
                    // gridCombustiveis on the static Ge_79_00.frmGe_79_00 instance, with no
                    // validation or number parsing. If that grid has no current row, the first
                    // assignment throws and the outer catch reports it.
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["codigoProdComb"].Value = this.txtCodProdComb.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["colCombproduto"].Value = this.txtProdutoComb.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["cODIFDataGridViewTextBoxColumn"].Value = this.txtCodAutorizacao.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["cProdANPDataGridViewTextBoxColumn"].Value = this.txtCodANP.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["descANP"].Value = this.txtDescANP.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["colCombBCCIDE"].Value = this.txtBCCID.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["colCombValAliqCIDE"].Value = this.txtAliqCid.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["colCombValorCIDE"].Value = this.txtValCID.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pGLP"].Value = this.txtPerGLP.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pGNn"].Value = this.txtPercGas.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pGNi"].Value = this.txtGasImp.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vPart"].Value = this.txtValPartilha.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vBCSTRet"].Value = this.txtvBCSTRet.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSSTRet"].Value = this.txtvICMSSTRet.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vBCSTDest"].Value = this.txtvBCSTDest.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSSTDest"].Value = this.txtvICMSSTDest.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pst"].Value = this.txtpst.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSSubstituto"].Value = this.txtvICMSSubstituto.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMono"].Value = this.txtqBCMono.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoReten"].Value = this.txtqBCMonoReten.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoDif"].Value = this.txtqBCMonoDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemICMSReten"].Value = this.txtadRemICMSReten.Text;
                    // motRedAdRem takes the combo's display text, unlike the vehicle tab, which
                    // stores only leading code characters.
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["motRedAdRem"].Value = this.cbmotRedAdRem.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vBCFCPSTRet"].Value = this.txtBCSTRetFCP.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pFCPSTRet"].Value = this.txtPercSTRetFCP.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vFCPSTRet"].Value = this.txtValorSTRetFCP.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSMonoReten"].Value = this.txtvICMSMonoReten.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pRedAdRem"].Value = this.txtpRedAdRem.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoDif"].Value = this.txtqBCMonoDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoRet"].Value = this.txtqBCMonoRet.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemICMS"].Value = this.txtadRemICMS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSMono"].Value = this.txtvICMSMono.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemICMSDif"].Value = this.txtadRemICMSDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSMonoDif"].Value = this.txtvICMSMonoDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemICMSRet"].Value = this.txtadRemICMSRet.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSMonoRet"].Value = this.txtvICMSMonoRet.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["col_pDif"].Value = this.txtpDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vICMSMonoOp"].Value = this.txtvICMSMonoOp.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoIBSCBS"].Value = this.txtQtdeMonofasica.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemIBSMono"].Value = this.txtadRemIBSMono.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vIBSMono"].Value = this.txtvIBSMono.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemCBSMono"].Value = this.txtadRemCBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vCBSMono"].Value = this.txtvCBSMono.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoRetenIBSCBS"].Value = this.txtQtdeRetencaoMonoIBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemIBSReten"].Value = this.txtadRemIBSREten.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vIBSMonoReten"].Value = this.txtvIBSMonoReten.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemCBSReten"].Value = this.txtadRemCBSREten.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vCBSMonoReten"].Value = this.txtvCBSMonoReten.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["qBCMonoRetIBSCBS"].Value = this.txtQtdeRetida.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemIBSRet"].Value = this.txtAdRemRetidaIBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vIBSMonoRet"].Value = this.txtVRetidaIBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["adRemCBSRet"].Value = this.txtAdRemRetidaCBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vCBSMonoRet"].Value = this.txtVRetidaCBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pDifIBS"].Value = this.txtpDifIBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vIBSMonoDif"].Value = this.txtvIBSMonoDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["pDifCBS"].Value = this.txtpDifCBS.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vCBSMonoDif"].Value = this.txtvCBSMonoDif.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vTotIBSMono"].Value = this.txtvTotIBSMono.Text;
                    Ge_79_00.frmGe_79_00.gridCombustiveis.CurrentRow.Cells["vTotCBSMono"].Value = this.txtvTotCBSMono.Text;
                    // EndEdit commits the cell values just assigned so the other form's data
                    // source sees them before this dialog closes.
                    Ge_79_00.frmGe_79_00.gridCombustiveis.EndEdit();
                    this.Close();
                }
                else
                {
                    // The remaining tabs share one else block so that ChamandoValidacao_Validating
                    // at the end runs after any of them.
                    if (this.tabGeral.SelectedTab == this.tabAdicionaisImp)
                    {
                        // EndEdit pushes any cell still being edited into dtAdicoesImp, so the
                        // checks below see the value the user just typed.
                        this.gridImportacaoAdicioanis.EndEdit();
                        for (int i = 0; i < this.dtAdicoesImp.Rows.Count; i++)
                        {
                            // Rows the user deleted are skipped. Reading their fields would throw
                            // DeletedRowInaccessibleException, and AcceptChanges below removes
                            // them anyway.
                            if (this.dtAdicoesImp.Rows[i].RowState == DataRowState.Deleted)
                                continue;
                            // nAdicao, nSeqAdicC and cFabricante must be non-empty on every
                            // remaining row. The first row missing one aborts the whole save.
                            if (string.IsNullOrEmpty(this.dtAdicoesImp.Rows[i]["nAdicao"].ToString()))
                                throw new Exception("Informar o número da adição");
                            if (string.IsNullOrEmpty(this.dtAdicoesImp.Rows[i]["nSeqAdicC"].ToString()))
                                throw new Exception("Informar o número sequencial da adição");
                            if (string.IsNullOrEmpty(this.dtAdicoesImp.Rows[i]["cFabricante"].ToString()))
                                throw new Exception("Informar o código do fabricante da adição");
                        }
                        // AcceptChanges drops deleted rows and marks the rest Unchanged, so the
                        // merge copies only the surviving rows as plain data.
                        this.dtAdicoesImp.AcceptChanges();
                        // Clearing the target first makes the merge below a full replacement of
                        // Nt_02_30's additions, not a combination with the old rows.
                        Nt_02_30.nt_02_30.dtAdicoesImp.Rows.Clear();
                        // preserveChanges is true and MissingSchemaAction.Add adds any column
                        // present here but absent in the target table.
                        Nt_02_30.nt_02_30.dtAdicoesImp.Merge(this.dtAdicoesImp, true, MissingSchemaAction.Add);
                        this.Close();
                    }
                    else if (this.tabGeral.SelectedTab == this.tabVeicTransporte)
                    {
                        // Commits pending edits in the three grids before their tables are
                        // validated and copied.
                        this.gridReboques.EndEdit();
                        this.gridVolumes.EndEdit();
                        this.gridLacres.EndEdit();
                        // The main plate is checked with EPlacaValida. Focus moves to the plate
                        // box before the throw, so after the message the cursor is on the bad
                        // field.
                        if (!this.EPlacaValida(this.txtPlacaVeiculo.Text.Trim()))
                        {
                            this.txtPlacaVeiculo.Focus();
                            throw new Exception("Placa do veículo inválida!");
                        }
                        // Every non-deleted trailer row must also have a valid plate. The reported
                        // item number is i + 1, so the first row is "item: 1", and deleted rows
                        // still count toward the index.
                        for (int i = 0; i < this.dtReboqueTransp.Rows.Count; i++)
                        {
                            if (this.dtReboqueTransp.Rows[i].RowState != DataRowState.Deleted && !this.EPlacaValida(this.dtReboqueTransp.Rows[i]["placa"].ToString()))
                            {
                                this.gridReboques.Focus();
                                throw new Exception("Placa do veículo inválida! Reboque item: " + (i + 1));
                            }
                        }
                        // Each non-deleted seal row needs a non-empty nLacre. Volume rows in
                        // dtVolumes are copied without any check.
                        for (int i = 0; i < this.dtLacre.Rows.Count; i++)
                        {
                            if (this.dtLacre.Rows[i].RowState != DataRowState.Deleted && string.IsNullOrEmpty(this.dtLacre.Rows[i]["nLacre"].ToString()))
                                throw new Exception("Número de lacre inválido! Lacre item: " + (i + 1));
                        }
                        // All four target tables in Nt_02_00 are emptied only after every check
                        // has passed. A failed validation therefore leaves the previous transport
                        // data intact.
                        Nt_02_00.nt_02_00.dtVeiculoTransp.Rows.Clear();
                        Nt_02_00.nt_02_00.dtReboqueTransp.Rows.Clear();
                        Nt_02_00.nt_02_00.dtVolumes.Rows.Clear();
                        Nt_02_00.nt_02_00.dtLacre.Rows.Clear();
                        // The vehicle table is rebuilt as exactly one row from the three text
                        // inputs, replacing whatever it held before.
                        this.dtVeiculoTransp.Rows.Clear();
                        DataRow row = this.dtVeiculoTransp.NewRow();
                        row["placa"] = this.txtPlacaVeiculo.Text.Trim();
                        row["uf"] = this.cbUFVeicTransp.Text;
                        row["rntc"] = this.txtRNTCVeiculo.Text.Trim();
                        this.dtVeiculoTransp.Rows.Add(row);
                        // AcceptChanges on all four local tables removes deleted rows and clears
                        // row states, so each merge copies only current rows.
                        this.dtVeiculoTransp.AcceptChanges();
                        this.dtReboqueTransp.AcceptChanges();
                        this.dtVolumes.AcceptChanges();
                        this.dtLacre.AcceptChanges();
                        // Each merge adds columns missing in the target, as the import-additions
                        // merge does.
                        Nt_02_00.nt_02_00.dtVeiculoTransp.Merge(this.dtVeiculoTransp, true, MissingSchemaAction.Add);
                        Nt_02_00.nt_02_00.dtReboqueTransp.Merge(this.dtReboqueTransp, true, MissingSchemaAction.Add);
                        Nt_02_00.nt_02_00.dtVolumes.Merge(this.dtVolumes, true, MissingSchemaAction.Add);
                        Nt_02_00.nt_02_00.dtLacre.Merge(this.dtLacre, true, MissingSchemaAction.Add);
                        this.Close();
                    }
                    else if (this.tabGeral.SelectedTab == this.tabVeiculos)
                    {
                        // The vehicle tab has its own catch. A failure here is logged and shown
                        // with an exclamation icon, and execution then continues to
                        // ChamandoValidacao_Validating below instead of leaving through the outer
                        // catch.
                        try
                        {
                            if (string.IsNullOrEmpty(this.txtChassi.Text.Trim()))
                            {
                                this.txtChassi.Focus();
                                this.txtChassi.SelectAll();
                                throw new Exception("Preencha o número do Chassi!");
                            }
                            // The chassis must be exactly 17 characters after trimming. Checks run
                            // top to bottom, and the first failing field gets focus with its text
                            // selected.
                            if (this.txtChassi.Text.Trim().Length != 17)
                            {
                                this.txtChassi.Focus();
                                this.txtChassi.SelectAll();
                                throw new Exception("O número do chassi deve ter 17 caracteres!");
                            }
                            if (string.IsNullOrEmpty(this.txtCodCor.Text.Trim()))
                            {
                                this.txtCodCor.Focus();
                                this.txtCodCor.SelectAll();
                                throw new Exception("Preencha o código da cor!");
                            }
                            if (this.txtCodCor.Text.Trim().Length != 4)
                            {
                                this.txtCodCor.Focus();
                                this.txtCodCor.SelectAll();
                                throw new Exception("O código da cor deve ter 4 caracteres!");
                            }
                            if (string.IsNullOrEmpty(this.txtDescCorDenatram.Text.Trim()))
                            {
                                this.txtDescCorDenatram.Focus();
                                this.txtDescCorDenatram.SelectAll();
                                throw new Exception("Preencha a descrição da cor!");
                            }
                            if (string.IsNullOrEmpty(this.txtPotenciaMotor.Text.Trim()))
                            {
                                this.txtPotenciaMotor.Focus();
                                this.txtPotenciaMotor.SelectAll();
                                throw new Exception("Preencha a potência do motor!");
                            }
                            if (string.IsNullOrEmpty(this.txtCilindradas.Text.Trim()))
                            {
                                this.txtCilindradas.Focus();
                                this.txtCilindradas.SelectAll();
                                throw new Exception("Preencha as cilindradas!");
                            }
                            if (string.IsNullOrEmpty(this.txtPesoLiquido.Text.Trim()))
                            {
                                this.txtPesoLiquido.Focus();
                                this.txtPesoLiquido.SelectAll();
                                throw new Exception("Preencha o peso líquido!");
                            }
                            if (string.IsNullOrEmpty(this.txtPesoBruto.Text.Trim()))
                            {
                                this.txtPesoBruto.Focus();
                                this.txtPesoBruto.SelectAll();
                                throw new Exception("Preencha o peso bruto!");
                            }
                            if (string.IsNullOrEmpty(this.txtSerial.Text.Trim()))
                            {
                                this.txtSerial.Focus();
                                this.txtSerial.SelectAll();
                                throw new Exception("Preencha o serial!");
                            }
                            if (this.txtSerial.Text.Trim().Length != 9)
                            {
                                this.txtSerial.Focus();
                                this.txtSerial.SelectAll();
                                throw new Exception("O serial deve ter 9 caracteres!");
                            }
                            if (string.IsNullOrEmpty(this.txtNumeroMotor.Text.Trim()))
                            {
                                this.txtNumeroMotor.Focus();
                                this.txtNumeroMotor.SelectAll();
                                throw new Exception("Preencha o número do motor!");
                            }
                            if (string.IsNullOrEmpty(this.txtCMT.Text.Trim()))
                            {
                                this.txtCMT.Focus();
                                this.txtCMT.SelectAll();
                                throw new Exception("Preencha a capacidade máxima de tração!");
                            }
                            if (string.IsNullOrEmpty(this.txtDistanciaEixos.Text.Trim()))
                            {
                                this.txtDistanciaEixos.Focus();
                                this.txtDistanciaEixos.SelectAll();
                                throw new Exception("Preencha a distância dos eixos!");
                            }
                            if (string.IsNullOrEmpty(this.txtTipoPintura.Text.Trim()))
                            {
                                this.txtTipoPintura.Focus();
                                this.txtTipoPintura.SelectAll();
                                throw new Exception("Preencha o tipo de pintura!");
                            }
                            if (string.IsNullOrEmpty(this.txtAnoModelo.Text.Trim()))
                            {
                                this.txtAnoModelo.Focus();
                                this.txtAnoModelo.SelectAll();
                                throw new Exception("Preencha o ano do modelo!");
                            }
                            // 0x708 is 1800 and 0x834 is 2100, so the model year must lie in
                            // 1800..2100 inclusive. Text that is not an integer makes
                            // Convert.ToInt32 throw FormatException, and that message is shown
                            // instead.
                            if (Convert.ToInt32(this.txtAnoModelo.Text.Trim()) < 0x708 || Convert.ToInt32(this.txtAnoModelo.Text.Trim()) > 0x834)
                            {
                                this.txtAnoModelo.Focus();
                                this.txtAnoModelo.SelectAll();
                                throw new Exception("Ano inválido!");
                            }
                            if (string.IsNullOrEmpty(this.txtAnoFabricacao.Text.Trim()))
                            {
                                this.txtAnoFabricacao.Focus();
                                this.txtAnoFabricacao.SelectAll();
                                throw new Exception("Preencha o ano de fabricação!");
                            }
                            if (Convert.ToInt32(this.txtAnoFabricacao.Text.Trim()) < 0x708 || Convert.ToInt32(this.txtAnoFabricacao.Text.Trim()) > 0x834)
                            {
                                this.txtAnoFabricacao.Focus();
                                this.txtAnoFabricacao.SelectAll();
                                throw new Exception("Ano inválido!");
                            }
                            if (string.IsNullOrEmpty(this.txtCapacidadeMaxima.Text.Trim()))
                            {
                                this.txtCapacidadeMaxima.Focus();
                                this.txtCapacidadeMaxima.SelectAll();
                                throw new Exception("Preencha a capacidade máxima!");
                            }
                            if (string.IsNullOrEmpty(this.txtMarcaModelo.Text.Trim()))
                            {
                                this.txtMarcaModelo.Focus();
                                this.txtMarcaModelo.SelectAll();
                                throw new Exception("Preencha a marca ou o modelo!");
                            }
                            // Capacity must parse as an integer greater than zero. "0" or "-5" is
                            // rejected, and a decimal such as "1,5" throws FormatException in
                            // Convert.ToInt32.
                            if (Convert.ToInt32(this.txtCapacidadeMaxima.Text.Trim()) <= 0)
                            {
                                this.txtCapacidadeMaxima.Focus();
                                this.txtCapacidadeMaxima.SelectAll();
                                throw new Exception("Capacidade inválida");
                            }
                            // Combo-based fields store only a leading code taken from the selected
                            // item text, one or two characters depending on the field. A null
                            // SelectedItem or a shorter item text throws, and the inner catch
                            // reports it.
                            this.drProduto["tipo_operacao"] = this.cbTipoOperacao.SelectedItem.ToString().Substring(0, 1);
                            this.drProduto["chassi_veiculo"] = this.txtChassi.Text;
                            this.drProduto["cor_veiculo"] = this.txtCodCor.Text;
                            this.drProduto["descricao_cor"] = this.txtDescCorDenatram.Text;
                            this.drProduto["potencia_motor"] = this.txtPotenciaMotor.Text;
                            this.drProduto["cilindradas"] = this.txtCilindradas.Text;
                            this.drProduto["peso_liquido"] = this.txtPesoLiquido.Text;
                            this.drProduto["peso_bruto"] = this.txtPesoBruto.Text;
                            this.drProduto["serial"] = this.txtSerial.Text;
                            // Fuel type, vehicle type and color code keep two characters. For an
                            // item text such as "16 - X", the stored code is "16".
                            this.drProduto["tipo_combustivel"] = this.cbTipoCombustivel.SelectedItem.ToString().Substring(0, 2);
                            this.drProduto["numero_motor"] = this.txtNumeroMotor.Text;
                            this.drProduto["cap_max_tracao"] = this.txtCMT.Text;
                            this.drProduto["distancia_eixos"] = this.txtDistanciaEixos.Text;
                            this.drProduto["tipo_pintura"] = this.txtTipoPintura.Text;
                            this.drProduto["ano_modelo"] = this.txtAnoModelo.Text;
                            this.drProduto["ano_fabricacao"] = this.txtAnoFabricacao.Text;
                            this.drProduto["tipo_veiculo"] = this.cbTipoVeiculo.SelectedItem.ToString().Substring(0, 2);
                            this.drProduto["especie_veiculo"] = this.cbEspecie.SelectedItem.ToString().Substring(0, 1);
                            this.drProduto["condicao_vin"] = this.cbCondicaoVIN.SelectedItem.ToString().Substring(0, 1);
                            this.drProduto["codigo_cor"] = this.cbCorDenatran.SelectedItem.ToString().Substring(0, 2);
                            this.drProduto["condicao_veiculo"] = this.cbCondicaoVeiculo.SelectedItem.ToString().Substring(0, 1);
                            this.drProduto["condicao_marca"] = this.txtMarcaModelo.Text.Trim();
                            this.drProduto["capacidade_maxima"] = this.txtCapacidadeMaxima.Text.Trim();
                            this.drProduto["restricao"] = this.cbRestricao.SelectedItem.ToString().Substring(0, 1);
                            // Flags drProduto as filled in. Only this flag and the fields above
                            // are set, and drProduto is not added to any table here.
                            this.drProduto["cadastro"] = true;
                            this.Close();
                        }
                        catch (Exception exception)
                        {
                            // Reported as "btnSalvaDados_Click()", while the outer catch reports
                            // "btnSalvaDados_Click()2", so the log shows which handler caught the
                            // error.
                            new Mestre.classes.sql_padrao1().relata_erros(base.Name, exception.Message, "btnSalvaDados_Click()", exception.StackTrace);
                            MessageBox.Show(exception.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else if (this.tabGeral.SelectedTab == this.tabContas)
                    {
                        // Convert.ToInt32 of a null SelectedValue gives 0. With no account
                        // selected, the credit account is set to 0 with the combo's current text
                        // as its name.
                        Nt_02_00.nt_02_00.Configuracoes.Conta_Credito_vendas = Convert.ToInt32(this.cbTipoConta.SelectedValue);
                        Nt_02_00.nt_02_00.Configuracoes.Nome_Conta_Credito = this.cbTipoConta.Text;
                        this.Close();
                    }
                    // Runs after any of the inner branches, including after Close and after the
                    // vehicle tab's caught error, and also when the selected tab matches none of
                    // them. It is skipped only when an exception reaches the outer catch.
                    Nt_02_00.nt_02_00.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
                }
            }
            catch (Exception exception2)
            {
                // Any exception not caught by the vehicle tab's handler ends here, including
                // validation messages and runtime errors. It is logged and shown, and the form
                // stays open.
                new Mestre.classes.sql_padrao1().relata_erros(base.Name, exception2.Message, "btnSalvaDados_Click()2", exception2.StackTrace);
                MessageBox.Show(exception2.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
