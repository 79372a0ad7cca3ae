/*
 * Lets the user copy existing tax-rule rows from one key value to several others. The key kind
 * (NCM, CFOP, product or UF) is chosen in cbCampoClonar, which resets the destination list and
 * refills the origin choices from collections held by Nt_03_00.nt_03_00. Destination values are
 * gathered in lstDestino by the add button, the Enter key, or, for products, a search dialog whose
 * grid double-click fills the box. btnClonar_Click then uses ObjetoEnviado to pick one of the
 * dsConfig tables (IPI, ICMS, substitution or CST). For each destination, it adds a copy of every
 * row that matches the origin value. Numeric fields can be overridden with values from
 * dtCloneValor, which MontaTabCloneValores fills, unless ckClonePadroes is checked.
 */
using Meus_Controles;
using Mestre.classes;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    public partial class Nt_02_10 : Form_pai2
    {
        /// <summary>
        /// Attached to the search dialog's grid in txtNCMDestino_Click. It copies the first cell of
        /// the grid's current row into txtDado or txtNCMDestino, depending on the selected tab,
        /// then closes the dialog so ShowDialog returns. On the clone tab this only fills the box,
        /// and the user still has to add the value to the list. If neither tab is selected, nothing
        /// is copied and the dialog stays open.
        /// </summary>
        private void gridbusca_DoubleClick(object sender, EventArgs e)
        {
            if (tabGeral.SelectedTab == tabDados)
            {
                // CurrentRow must be set when the double-click arrives; column 0 holds the value
                // that is taken.
                this.txtDado.Text = re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value.ToString();
                re_05_00.Close();
            }
            else if (tabGeral.SelectedTab == tabClonar)
            {
                // Same copy as above, but into the destination box used by btnAddNCMDest_Click.
                this.txtNCMDestino.Text = re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value.ToString();
                re_05_00.Close();
            }

        }

        private void groupBoxCustom3_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The checks run in a fixed order: the value is already in the list, then origin and
        /// destination are equal, then the UF exists, then the box is not empty. Only the UF check
        /// can veto the add after the first two pass. A value that passes all of them is added
        /// trimmed.
        /// </summary>
        private void btnAddNCMDest_Click(object sender, EventArgs e)
        {
            //Verifica se já esta na lista
            if (lstDestino.Items.Contains(txtNCMDestino.Text.Trim()))
            {
                // The duplicate test compares the trimmed text with the stored items exactly, so
                // "84713012" and "84713012=" count as different entries.
                MessageBox.Show("Não e possível selecionar este item pois está adiconado a lista!",
              "Atenção!",
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
            }
            else if (cbNCMOrigem.Text.Replace("=", "")
                .Replace("[", "")
                .Replace("]", "")
                .Replace("!", "")
                .Replace("#", "") == txtNCMDestino.Text.Replace("=", "")
                .Replace("[", "")
                .Replace("]", "")
                .Replace("!", "")
                .Replace("#", ""))
            {
                // Reached when origin and destination match after =, [, ], ! and # are stripped
                // from both and neither is trimmed. For example, origin "84713012#" and
                // destination "84713012" both become "84713012" and are refused.
                MessageBox.Show("Não e possível selecionar este item pois o de origem e o destino são iguais!",
              "Atenção!",
              MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
            }
            else
            {
                // A flag lets the UF lookup block the add without nesting the rest of the logic
                // inside it.
                bool podeAdicionar = true;
                //confere se é uma UF
                if (cbCampoClonar.Text == "UF")
                {
                    // Looks the typed UF up in the states table. Single quotes are doubled so the
                    // text stays one literal inside the filter expression.
                    DataRow[] estado = Nt_03_00.nt_03_00.dtEstados.Select("uf = '" + txtNCMDestino.Text.Trim().Replace("'", "''") + "'");
                    if (estado.Length == 0)
                    {
                        podeAdicionar = false;
                        MessageBox.Show("Esse estado não existe!",
                     "Atenção!",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
                    }
                }
                if (podeAdicionar)
                {
                    // Empty or whitespace-only text is ignored silently, with no message.
                    if (!string.IsNullOrEmpty(txtNCMDestino.Text.Trim()))
                    {
                        // Clearing and refocusing the box lets the user type the next value
                        // straight away.
                        lstDestino.Items.Add(txtNCMDestino.Text.Trim());
                        txtNCMDestino.Clear();
                        txtNCMDestino.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Pressing Enter in the destination box runs the add button's logic. Placeholder sender
        /// and args are passed because the handler reads neither.
        /// </summary>
        private void txtNCMDestino_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The same validations and messages as a button click apply.
                btnAddNCMDest_Click(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// The two guards throw, so their messages go through the catch block at the end, which
        /// logs them and shows them. A destination count of D and S matching source rows produce D
        /// × S new rows. For example, 2 destinations and 3 source rows add 6 rows. Rows are only
        /// added to the DataTables; no save call is made here.
        /// </summary>
        private void btnClonar_Click(object sender, EventArgs e)
        {
            try
            {

                // Focus moves to the origin combo before the throw, so the user lands on the field
                // to fix after closing the message.
                if (string.IsNullOrEmpty(cbNCMOrigem.Text))
                {
                    cbNCMOrigem.Focus();
                    throw new Exception("Selecione o valor do campo de origem");
                }
                // The message names the chosen key kind, for example "Não há CFOP para clonar!".
                if (lstDestino.Items.Count == 0) throw new Exception("Não há " + cbCampoClonar.Text + " para clonar!");
                DataRow[] dr = null;
                // The string in ObjetoEnviado selects the target table. An unrecognised value
                // reaches default, adds nothing and leaves the form open.
                switch (ObjetoEnviado.ToString())
                {
                    case "ipi":
                        // The filter column depends on the key kind. Column names differ between
                        // tables, for example cfop here but cfo in the ICMS table. The origin text
                        // is trimmed and its quotes escaped before it is placed in the filter.
                        if (cbCampoClonar.Text == "NCM")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCFOPIPI.Select("ncm = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "CFOP")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCFOPIPI.Select("cfop = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "Produto")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCFOPIPI.Select("produto = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "UF")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCFOPIPI.Select("estado = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        // When no source row matches, nothing is added, but the form still closes
                        // below.
                        if (dr.Length > 0)
                        {
                            // The outer loop runs over destinations and the inner loop over source
                            // rows, so new rows are grouped by destination in the table.
                            for (int i = 0; i < lstDestino.Items.Count; i++)
                            {
                                foreach (DataRow dr1 in dr)
                                {
                                    if (ObjetoEnviado.ToString() == "ipi")
                                    {
                                        DataRow drtemp = Nt_03_00.nt_03_00.dsConfig.dtCFOPIPI.NewRow();
                                        // For NCM, operator characters are stripped from the
                                        // destination and the operator chosen in cbOperadorDestino
                                        // is appended. For example, "8471=" with "#" chosen
                                        // becomes "8471#". The other key columns keep the source
                                        // row's values.
                                        if (cbCampoClonar.Text == "NCM")
                                            drtemp["NCM"] = lstDestino.Items[i].ToString()
                                                .Replace("=", "")
                                                .Replace("[", "")
                                                .Replace("]", "")
                                                .Replace("!", "")
                                                .Replace("#", "") + cbOperadorDestino.Text;
                                        else drtemp["NCM"] = dr1["NCM"];
                                        // CFOP, product and state destinations are stored exactly
                                        // as listed, with no stripping.
                                        if (cbCampoClonar.Text == "CFOP")
                                            drtemp["CFOP"] = lstDestino.Items[i].ToString();
                                        else drtemp["CFOP"] = dr1["CFOP"];
                                        if (cbCampoClonar.Text == "Produto")
                                            drtemp["Produto"] = lstDestino.Items[i].ToString();
                                        else drtemp["Produto"] = dr1["Produto"];
                                        if (cbCampoClonar.Text == "UF")
                                            drtemp["estado"] = lstDestino.Items[i].ToString();
                                        else drtemp["estado"] = dr1["estado"];
                                        // When ckClonePadroes is unchecked, the dtCloneValor row
                                        // whose original is 'valor' decides the value. A stored -1
                                        // keeps the source value, and any other number replaces it
                                        // on every clone. For example, 5 gives each new row valor
                                        // 5. With no such row, the source value is copied.
                                        if (!ckClonePadroes.Checked)
                                        {
                                            DataRow[] drvalor = dtCloneValor.Select("original = 'valor'");
                                            if (drvalor.Length > 0)
                                            {
                                                // Only the first matching dtCloneValor row is read,
                                                // so a duplicate entry for the same original has no
                                                // effect.
                                                if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                    drtemp["valor"] = dr1["valor"];
                                                else drtemp["valor"] = Convert.ToDouble(drvalor[0]["valor"]);

                                            }
                                            else
                                                drtemp["valor"] = dr1["valor"];
                                        }
                                        else
                                        {
                                            drtemp["valor"] = dr1["valor"];
                                        }
                                        // Columns that are neither key nor overridable are always
                                        // copied unchanged from the source row.
                                        drtemp["pessoa"] = dr1["pessoa"];
                                        drtemp["regime"] = dr1["regime"];
                                        drtemp["tipo_cfop"] = dr1["tipo_cfop"];
                                        // NewRow only builds a detached row with the table's
                                        // schema; the row joins the table here. An exception
                                        // partway through leaves the rows already added in place.
                                        Nt_03_00.nt_03_00.dsConfig.dtCFOPIPI.Rows.Add(drtemp);
                                    }
                                }
                            }
                        }
                        // Closes the form after the IPI copy, even if nothing matched.
                        base.Close();
                        break;

                    // The ICMS branch follows the same pattern on dtICMSporCFO, filtering on cfo
                    // and cod_produto for the CFOP and product kinds.
                    case "icms":
                        if (cbCampoClonar.Text == "NCM")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtICMSporCFO.Select("ncm = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "CFOP")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtICMSporCFO.Select("cfo = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "Produto")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtICMSporCFO.Select("cod_produto = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "UF")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtICMSporCFO.Select("estado = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < lstDestino.Items.Count; i++)
                            {
                                foreach (DataRow dr1 in dr)
                                {
                                    //para o ICMS
                                    if (ObjetoEnviado.ToString() == "icms")
                                    {
                                        DataRow drtemp = Nt_03_00.nt_03_00.dsConfig.dtICMSporCFO.NewRow();
                                        // NCM destinations get the same stripping and operator
                                        // suffix as in the IPI branch.
                                        if (cbCampoClonar.Text == "NCM")
                                            drtemp["NCM"] = lstDestino.Items[i].ToString()
                                                .Replace("=", "")
                                                .Replace("[", "")
                                                .Replace("]", "")
                                                .Replace("!", "")
                                                .Replace("#", "") + cbOperadorDestino.Text;
                                        else drtemp["NCM"] = dr1["NCM"];
                                        // This table names its CFOP column CFO and its product
                                        // column cod_produto, and the destination is written to
                                        // those columns.
                                        if (cbCampoClonar.Text == "CFOP")
                                            drtemp["CFO"] = lstDestino.Items[i].ToString();
                                        else drtemp["CFO"] = dr1["CFO"];
                                        if (cbCampoClonar.Text == "Produto")
                                            drtemp["cod_produto"] = lstDestino.Items[i].ToString();
                                        else drtemp["cod_produto"] = dr1["cod_produto"];
                                        if (cbCampoClonar.Text == "UF")
                                            drtemp["estado"] = lstDestino.Items[i].ToString();
                                        else drtemp["estado"] = dr1["estado"];
                                        // Three fields are overridden independently: reducao,
                                        // perSobRed and valor. Each has its own lookup in
                                        // dtCloneValor, with the same -1 rule and the same
                                        // fallback to the source row.
                                        if (!ckClonePadroes.Checked)
                                        {
                                            DataRow[] drvalor = dtCloneValor.Select("original = 'reducao'");
                                            if (drvalor.Length > 0)
                                            {
                                                if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                    drtemp["reducao"] = dr1["reducao"];
                                                else drtemp["reducao"] = Convert.ToDouble(drvalor[0]["valor"]);

                                            }
                                            else
                                                drtemp["reducao"] = dr1["reducao"];
                                            // The array is reused for the next key. A missing row
                                            // for perSobRed does not affect the reducao result
                                            // above.
                                            drvalor = dtCloneValor.Select("original = 'perSobRed'");
                                            if (drvalor.Length > 0)
                                            {
                                                if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                    drtemp["perSobRed"] = dr1["perSobRed"];
                                                else drtemp["perSobRed"] = Convert.ToDouble(drvalor[0]["valor"]);

                                            }
                                            else
                                                drtemp["perSobRed"] = dr1["perSobRed"];
                                            drvalor = dtCloneValor.Select("original = 'valor'");
                                            if (drvalor.Length > 0)
                                            {
                                                if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                    drtemp["valor"] = dr1["valor"];
                                                else drtemp["valor"] = Convert.ToDouble(drvalor[0]["valor"]);

                                            }
                                            else
                                                drtemp["valor"] = dr1["valor"];
                                        }
                                        else
                                        {
                                            // With defaults chosen, all three fields come straight
                                            // from the source row.
                                            drtemp["reducao"] = dr1["reducao"];
                                            drtemp["perSobRed"] = dr1["perSobRed"];
                                            drtemp["valor"] = dr1["valor"];
                                        }
                                        // The contributor, person, regime and CFOP-type columns
                                        // are always copied.
                                        drtemp["contribuinte"] = dr1["contribuinte"];
                                        drtemp["pessoa"] = dr1["pessoa"];
                                        drtemp["regime"] = dr1["regime"];
                                        drtemp["tipo_cfop"] = dr1["tipo_cfop"];
                                        Nt_03_00.nt_03_00.dsConfig.dtICMSporCFO.Rows.Add(drtemp);
                                    }
                                }
                            }
                        }
                        // Closes the form after the ICMS copy.
                        base.Close();
                        break;
                    // The substitution branch copies into dtSubstituicao. Here the state column is
                    // set after the overrides, at the end of the row.
                    case "substituicao":
                        if (cbCampoClonar.Text == "NCM")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtSubstituicao.Select("ncm = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "CFOP")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtSubstituicao.Select("cfop = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "Produto")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtSubstituicao.Select("produto = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "UF")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtSubstituicao.Select("estado = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");

                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < lstDestino.Items.Count; i++)
                            {
                                foreach (DataRow dr1 in dr)
                                {
                                    // A new row with the substitution table's schema receives the
                                    // values built below.
                                    DataRow drtemp = Nt_03_00.nt_03_00.dsConfig.dtSubstituicao.NewRow();
                                    // These two are set from the source first and then assigned
                                    // again in both branches of the override block.
                                    drtemp["perc_subst"] = dr1["perc_subst"];
                                    drtemp["MVA"] = dr1["MVA"];
                                    // NCM destinations get the same stripping and operator suffix
                                    // as in the other tables.
                                    if (cbCampoClonar.Text == "NCM")
                                        drtemp["NCM"] = lstDestino.Items[i].ToString()
                                            .Replace("=", "")
                                            .Replace("[", "")
                                            .Replace("]", "")
                                            .Replace("!", "")
                                            .Replace("#", "") + cbOperadorDestino.Text;
                                    else drtemp["NCM"] = dr1["NCM"];
                                    if (cbCampoClonar.Text == "CFOP")
                                        drtemp["CFOP"] = lstDestino.Items[i].ToString();
                                    else drtemp["CFOP"] = dr1["CFOP"];
                                    if (cbCampoClonar.Text == "Produto")
                                        drtemp["produto"] = lstDestino.Items[i].ToString();
                                    else drtemp["produto"] = dr1["produto"];
                                    // Five fields can be overridden: MVA, Reducao, perc_subst,
                                    // red_base_icms_venda and icms_venda. Each uses its own
                                    // dtCloneValor key, and a value of -1 or a missing key keeps
                                    // the source value.
                                    if (!ckClonePadroes.Checked)
                                    {
                                        DataRow[] drvalor = dtCloneValor.Select("original = 'MVA'");
                                        if (drvalor.Length > 0)
                                        {
                                            if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                drtemp["MVA"] = dr1["MVA"];
                                            else drtemp["MVA"] = Convert.ToDouble(drvalor[0]["valor"]);

                                        }
                                        else
                                            drtemp["MVA"] = dr1["MVA"];
                                        // The key here is 'Reducao', while the ICMS branch looks
                                        // up 'reducao'. The strings must match what
                                        // MontaTabCloneValores stored as original.
                                        drvalor = dtCloneValor.Select("original = 'Reducao'");
                                        if (drvalor.Length > 0)
                                        {
                                            if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                drtemp["Reducao"] = dr1["Reducao"];
                                            else drtemp["Reducao"] = Convert.ToDouble(drvalor[0]["valor"]);

                                        }
                                        else
                                            drtemp["Reducao"] = dr1["Reducao"];
                                        drvalor = dtCloneValor.Select("original = 'perc_subst'");
                                        if (drvalor.Length > 0)
                                        {
                                            if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                drtemp["perc_subst"] = dr1["perc_subst"];
                                            else drtemp["perc_subst"] = Convert.ToDouble(drvalor[0]["valor"]);

                                        }
                                        else
                                            drtemp["perc_subst"] = dr1["perc_subst"];
                                        drvalor = dtCloneValor.Select("original = 'red_base_icms_venda'");
                                        if (drvalor.Length > 0)
                                        {
                                            if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                drtemp["red_base_icms_venda"] = dr1["red_base_icms_venda"];
                                            else drtemp["red_base_icms_venda"] = Convert.ToDouble(drvalor[0]["valor"]);

                                        }
                                        else
                                            drtemp["red_base_icms_venda"] = dr1["red_base_icms_venda"];
                                        drvalor = dtCloneValor.Select("original = 'icms_venda'");
                                        if (drvalor.Length > 0)
                                        {
                                            if (Convert.ToDouble(drvalor[0]["valor"]) == -1)
                                                drtemp["icms_venda"] = dr1["icms_venda"];
                                            else drtemp["icms_venda"] = Convert.ToDouble(drvalor[0]["valor"]);

                                        }
                                        else
                                            drtemp["icms_venda"] = dr1["icms_venda"];
                                    }
                                    else
                                    {
                                        // With defaults chosen, all five fields are copied from
                                        // the source row unchanged.
                                        drtemp["MVA"] = dr1["MVA"];
                                        drtemp["Reducao"] = dr1["Reducao"];
                                        drtemp["perc_subst"] = dr1["perc_subst"];
                                        drtemp["red_base_icms_venda"] = dr1["red_base_icms_venda"];
                                        drtemp["icms_venda"] = dr1["icms_venda"];
                                    }
                                    drtemp["contribuinte"] = dr1["contribuinte"];
                                    drtemp["pessoa"] = dr1["pessoa"];
                                    drtemp["regime"] = dr1["regime"];
                                    // For UF cloning the destination becomes the state; otherwise
                                    // the source state is kept.
                                    if (cbCampoClonar.Text == "UF")
                                        drtemp["estado"] = lstDestino.Items[i].ToString();
                                    else drtemp["estado"] = dr1["estado"];
                                    Nt_03_00.nt_03_00.dsConfig.dtSubstituicao.Rows.Add(drtemp);
                                }
                            }
                        }
                        // Closes the form after the substitution copy.
                        base.Close();
                        break;
                    // The CST branch has no value overrides; only the key column is replaced, and
                    // every code and percentage is copied.
                    case "cst":
                        if (cbCampoClonar.Text == "NCM")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCST.Select("ncm = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "CFOP")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCST.Select("cfop = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "Produto")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCST.Select("produto = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        else if (cbCampoClonar.Text == "UF")
                            dr = Nt_03_00.nt_03_00.dsConfig.dtCST.Select("estado = '" + cbNCMOrigem.Text.Trim().Replace("'", "''") + "'");
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < lstDestino.Items.Count; i++)
                            {
                                foreach (DataRow dr1 in dr)
                                {
                                    if (ObjetoEnviado.ToString() == "cst")
                                    {
                                        DataRow drtemp = Nt_03_00.nt_03_00.dsConfig.dtCST.NewRow();
                                        if (cbCampoClonar.Text == "NCM")
                                            drtemp["NCM"] = lstDestino.Items[i].ToString()
                                                .Replace("=", "")
                                                .Replace("[", "")
                                                .Replace("]", "")
                                                .Replace("!", "")
                                                .Replace("#", "") + cbOperadorDestino.Text;
                                        else drtemp["NCM"] = dr1["NCM"];
                                        if (cbCampoClonar.Text == "CFOP")
                                            drtemp["CFOP"] = lstDestino.Items[i].ToString();
                                        else drtemp["CFOP"] = dr1["CFOP"];
                                        if (cbCampoClonar.Text == "Produto")
                                            drtemp["produto"] = lstDestino.Items[i].ToString();
                                        else drtemp["produto"] = dr1["produto"];
                                        // This table's state column is written as Estado.
                                        if (cbCampoClonar.Text == "UF")
                                            drtemp["Estado"] = lstDestino.Items[i].ToString();
                                        else drtemp["Estado"] = dr1["Estado"];
                                        // The ICMS, IPI, PIS and COFINS codes, the rates, the
                                        // origin, the national flag and the CFOP type are copied
                                        // as they are, so each clone carries the same tax codes as
                                        // its source.
                                        drtemp["cst_icms"] = dr1["cst_icms"];
                                        drtemp["cst_ipi"] = dr1["cst_ipi"];
                                        drtemp["cst_pis"] = dr1["cst_pis"];
                                        drtemp["perc_pis"] = dr1["perc_pis"];
                                        drtemp["cst_cofins"] = dr1["cst_cofins"];
                                        drtemp["perc_cofins"] = dr1["perc_cofins"];
                                        drtemp["origem_CstICMS"] = dr1["origem_CstICMS"];
                                        drtemp["nacional"] = dr1["nacional"];
                                        drtemp["tipo_cfop"] = dr1["tipo_cfop"];
                                        Nt_03_00.nt_03_00.dsConfig.dtCST.Rows.Add(drtemp);

                                    }
                                }
                            }
                        }
                        // Closes the form after the CST copy.
                        base.Close();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception er)
            {
                // Every exception raised in the try, including the two guard messages, is logged
                // with the form name, the message, the method name and the stack trace, then shown
                // to the user. The form stays open in that case.
                Mestre.classes.sql_padrao1 s = new Mestre.classes.sql_padrao1();
                s.relata_erros(this.Name, er.Message, "btnClonar_Click()", er.StackTrace);
                MessageBox.Show(er.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


        }

        /// <summary>
        /// Shows either the literal-value text box or the second-field combo, never both, according
        /// to the check box.
        /// </summary>
        private void ckValCondicao_Click(object sender, EventArgs e)
        {
            txtValorCondicao.Visible = ckValCondicao.Checked;
            cbCampo2Condicao.Visible = !ckValCondicao.Checked;
        }

        /// <summary>
        /// Changing the key kind empties the destination list and the box, because values of one
        /// kind do not fit another. It then sets the box's length, validation type and
        /// autocomplete, the labels, and the origin choices for the new kind.
        /// </summary>
        private void cbCampoClonar_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstDestino.Items.Clear();
            txtNCMDestino.Clear();
            txtNCMDestino.Clear();
            switch (cbCampoClonar.Text)
            {
                case "NCM":
                    // An NCM is 8 digits. Dots are removed from origin entries, so "8471.30.12" is
                    // listed as "84713012", the same form the box accepts.
                    txtNCMDestino.MaxLength = 8;
                    txtNCMDestino.AutoCompleteCustomSource = Nt_03_00.nt_03_00.autoNCM;
                    txtNCMDestino.Tipo = TextBox_global.TipoValida.edit_numero;
                    lblNCMOrigem.Text = "NCM origem";
                    lblNCMDestino.Text = "NCMs destino";
                    cbNCMOrigem.Items.Clear();
                    for (int i = 0; i < Nt_03_00.nt_03_00.autoNCMOrigem.Count; i++)
                        cbNCMOrigem.Items.Add(Nt_03_00.nt_03_00.autoNCMOrigem[i].Replace(".", ""));
                    break;
                case "CFOP":
                    // A CFOP is 4 characters, with autocomplete from the shared CFOP collection.
                    txtNCMDestino.MaxLength = 4;
                    txtNCMDestino.AutoCompleteCustomSource = Nt_03_00.nt_03_00.colecao_cfop;
                    txtNCMDestino.CharacterCasing = CharacterCasing.Upper;
                    lblNCMOrigem.Text = "CFOP origem";
                    lblNCMDestino.Text = "CFOPs destino";
                    txtNCMDestino.Tipo = TextBox_global.TipoValida.edit_numero;
                    cbNCMOrigem.Items.Clear();
                    for (int i = 0; i < Nt_03_00.nt_03_00.autoCFOPOrigem.Count; i++)
                        cbNCMOrigem.Items.Add(Nt_03_00.nt_03_00.autoCFOPOrigem[i]);
                    break;
                case "Produto":
                    // Product codes allow up to 24 characters with free text. Values usually come
                    // from the search dialog opened by txtNCMDestino_Click.
                    txtNCMDestino.MaxLength = 24;
                    txtNCMDestino.AutoCompleteCustomSource = null;
                    lblNCMOrigem.Text = "Produto origem";
                    lblNCMDestino.Text = "Produto destino";
                    txtNCMDestino.CharacterCasing = CharacterCasing.Upper;
                    txtNCMDestino.Tipo = TextBox_global.TipoValida.edit_texto;
                    cbNCMOrigem.Items.Clear();
                    for (int i = 0; i < Nt_03_00.nt_03_00.autoProdutoOrigem.Count; i++)
                        cbNCMOrigem.Items.Add(Nt_03_00.nt_03_00.autoProdutoOrigem[i]);
                    break;
                case "UF":
                    // A UF is 2 upper-case letters.
                    txtNCMDestino.MaxLength = 2;
                    txtNCMDestino.AutoCompleteCustomSource = null;
                    lblNCMOrigem.Text = "UF origem";
                    lblNCMDestino.Text = "UF destino";
                    txtNCMDestino.CharacterCasing = CharacterCasing.Upper;
                    txtNCMDestino.Tipo = TextBox_global.TipoValida.edit_texto;
                    cbNCMOrigem.Items.Clear();
                    for (int i = 0; i < Nt_03_00.nt_03_00.autoUFOrigem.Count; i++)
                        cbNCMOrigem.Items.Add(Nt_03_00.nt_03_00.autoUFOrigem[i]);
                    // The autocomplete list is rebuilt from the uf column of dtEstados each time
                    // UF is chosen, the same table that btnAddNCMDest_Click checks against.
                    AutoCompleteStringCollection ter = new AutoCompleteStringCollection();
                    for (int i = 0; i < Nt_03_00.nt_03_00.dtEstados.Rows.Count; i++)
                    {
                        ter.Add(Nt_03_00.nt_03_00.dtEstados.Rows[i]["uf"].ToString());
                    }
                    txtNCMDestino.AutoCompleteCustomSource = ter;
                    break;
                default:
                    break;
            }
        }

        private void cbCampoClonar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbCampoClonar.Text == "NCM")
            {

            }
            else if (cbCampoClonar.Text == "CFOP")
            {

            }
        }

        /// <summary>
        /// The Delete key removes the selected destination. With no selection, SelectedIndex is -1
        /// and nothing happens.
        /// </summary>
        private void lstDestino_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (lstDestino.SelectedIndex >= 0)
                    lstDestino.Items.RemoveAt(lstDestino.SelectedIndex);
            }

        }

        /// <summary>
        /// Only for the product kind does clicking the box open a search dialog. A new dialog is
        /// created on each click.
        /// </summary>
        private void txtNCMDestino_Click(object sender, EventArgs e)
        {
            //Abrir tela de pesquisa de produtos
            if (cbCampoClonar.Text == "Produto")
            {
                re_05_00 = new padrao.Re_05_00(this.Name);
                // The handler is hooked before ShowDialog, so a grid double-click fills the box
                // and closes the dialog, and ShowDialog blocks until then.
                re_05_00.grid31.DoubleClick += new EventHandler(gridbusca_DoubleClick);
                re_05_00.ShowDialog();
            }
        }

        /// <summary>
        /// Disabling the override grid matches btnClonar_Click, which ignores dtCloneValor while
        /// this box is checked.
        /// </summary>
        private void ckClonePadroes_Click(object sender, EventArgs e)
        {
            gridCloneValores.Enabled = !ckClonePadroes.Checked;
        }
        /// <summary>
        /// Appends one override entry. Original is the key that btnClonar_Click filters on, for
        /// example 'valor', 'perSobRed' or 'MVA'. Valor is the number applied to clones, with -1
        /// meaning keep each source row's value. Campo is stored but not read in this file. If the
        /// same original is added twice, only the first row is ever used.
        /// </summary>
        public void MontaTabCloneValores(string campo, double valor, string original)
        {
            DataRow dr = dtCloneValor.NewRow();
            dr["campo"] = campo;
            dr["valor"] = valor;
            dr["original"] = original;
            dtCloneValor.Rows.Add(dr);
        }

        private void gridCloneValores_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void cbTipoConta_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void gridErros_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
