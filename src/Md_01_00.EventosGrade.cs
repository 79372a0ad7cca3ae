/*
 * Event handlers for the MDF-e form's grids and related controls. Each edit grid's text editor
 * gets a keystroke filter attached when it opens, which limits certain columns to digits, or
 * digits and a comma. Cell validation commits pending edits in every grid, may fill a NF-e row
 * from the local nota table, and then reruns the form-wide check through
 * ChamandoValidacao_Validating. The owner checkbox follows the same path into that check.
 * Double-clicking a row of gridErros takes the user to the tab and control stored in that row's
 * hidden cells.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Meus_Controles;
using Mestre;
using padrao;
using System.Data;
using System.Linq;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ionic.Zip;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Dynamic;

namespace nota
{
    public partial class Md_01_00 : Form_pai2
    {
        private void gridErros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as a description with no pair of apostrophes, ends the handler
            // with no message.
            try
            {
                // The hidden cells controle, tabSelected and tabSelected2 hold object references
                // to a control and tab pages, or DBNull when the error is not tied to a place on
                // the form.
                object Controle = gridErros.CurrentRow.Cells["controle"].Value;
                object tabSelected = gridErros.CurrentRow.Cells["tabSelected"].Value;
                object tabSelected2 = gridErros.CurrentRow.Cells["tabSelected2"].Value;

                // A row with no target tab only shows its description in a message box, in the
                // else branch.
                if (tabSelected != DBNull.Value)
                {
                    tabMae.SelectedTab = (TabPage)tabSelected;
                    if (Controle != DBNull.Value)
                    {
                        ((Control)Controle).Focus();

                        // The two chains below are independent: the first matches pages of
                        // tabControl5 and the second matches pages of tabDocumentos, so a name
                        // selects at most one inner tab.
                        if (tabSelected2 != DBNull.Value)
                        {
                            if (((TabPage)tabSelected2).Name == "tabValePedagio")
                                tabControl5.SelectedTab = tabValePedagio;

                            else if (((TabPage)tabSelected2).Name == "tabReboque")
                                tabControl5.SelectedTab = tabReboque;

                            else if (((TabPage)tabSelected2).Name == "tabCondutores")
                                tabControl5.SelectedTab = tabCondutores;

                            if (((TabPage)tabSelected2).Name == "tabCTe")
                                tabDocumentos.SelectedTab = tabCTe;

                            else if (((TabPage)tabSelected2).Name == "tabNF")
                                tabDocumentos.SelectedTab = tabNF;

                            else if (((TabPage)tabSelected2).Name == "tabLacres")
                                tabDocumentos.SelectedTab = tabLacres;
                        }

                        // An error on the issuer panel opens the registration form from padrao.dll
                        // through reflection. It fills that form's CNPJ box with the issuer's
                        // digits and calls its Validating handler directly so the record loads.
                        if (((Control)Controle).Name == "pnEmitente")
                        {
                            Assembly assemblyPadrao = Assembly.LoadFrom("padrao.dll");
                            Ge_04_00 formCadastro = (Ge_04_00)assemblyPadrao.CreateInstance("padrao.Ge_04_00");
                            formCadastro.MdiParent = Ge_00_00.mestre;
                            formCadastro.Show();
                            formCadastro.txtCgcCic.Text = utilitarios.RetornaNumeros(lblCNPJEmitente.Text.Trim());
                            formCadastro.txtCgcCic_Validating(new object(), new CancelEventArgs());
                        }

                        if (tabSelected == tabXML)
                        {
                            tabMae.SelectedTab = tabXML;
                            // Ctrl+F is sent twice to the XML view, which is expected to open its
                            // search box.
                            SendKeys.Send("^(f)");
                            SendKeys.Send("^(f)");

                            string descricao = gridErros.CurrentRow.Cells["descricaoDataGridViewTextBoxColumn"].Value.ToString();
                            if (descricao.Contains("O valor do elemento"))
                            {
                                // The element name is the text between the first two apostrophes.
                                // For a description with 'abc', ai and bi point at the two quotes
                                // and tagErro becomes "<abc".
                                int ai = descricao.IndexOf("'");
                                int bi = descricao.IndexOf("'", ai + 1);

                                string tagErro = "<" + descricao.Substring(ai + 1, bi - ai - 1);
                                Clipboard.Clear();
                                Clipboard.SetText(tagErro);
                                foreach (char c in tagErro)
                                {
                                    // Each character is wrapped in braces so SendKeys types it
                                    // literally, including characters such as + or ^ that SendKeys
                                    // would otherwise treat as key codes.
                                    SendKeys.Send("{" + c + "}");
                                }
                                Clipboard.Clear();
                            }
                            else if (descricao.Contains("O elemento"))
                            {

                                // Same extraction as the branch above, used for descriptions that
                                // start with the element text instead of the value text.
                                int ai = descricao.IndexOf("'");
                                int bi = descricao.IndexOf("'", ai + 1);

                                string tagErro = "<" + descricao.Substring(ai + 1, bi - ai - 1);
                                Clipboard.Clear();
                                Clipboard.SetText(tagErro);
                                foreach (char c in tagErro)
                                {
                                    SendKeys.Send("{" + c + "}");
                                }
                                Clipboard.Clear();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(gridErros.CurrentRow.Cells["descricaoDataGridViewTextBoxColumn"].Value.ToString(), "Mensagem", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }
        }

        private void gridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Conversion errors raised by any grid are added to the error list with only their
            // message, so their rows have no control or tab to jump to.
            InserirErro(e.Exception.Message, null, null, null, null);
        }

        private void ckProp_Click(object sender, EventArgs e)
        {
            // Unchecked means the vehicle owner differs from the company. The owner search opens,
            // and the owner type, RNTRC and search button are enabled.
            if (ckProp.Checked == false)
            {
                btnLocalizaProprietario_Click(new object(), new EventArgs());

                cbTpPropVeicPrinc.Enabled = true;
                txtRNTCOutroProp.Enabled = true;
                btnLocalizaProprietario.Enabled = true;
            }
            else
            {
                // Checking the box drops any previously chosen owner, so the tooltip below falls
                // back to the plain text.
                drProprietarioVeicPrincipal = null;

                cbTpPropVeicPrinc.Enabled = false;
                txtRNTCOutroProp.Enabled = false;
                btnLocalizaProprietario.Enabled = false;
            }

            if (drProprietarioVeicPrincipal != null)
                toolTip1.SetToolTip(btnLocalizaProprietario, "Localiza o proprietário quando este é diferente da Empresa" +
                    "\n" + drProprietarioVeicPrincipal["cgc_cic"]?.ToString() + "-" + drProprietarioVeicPrincipal["nome"]?.ToString());
            else
                toolTip1.SetToolTip(btnLocalizaProprietario, "Localiza o proprietário quando este é diferente da Empresa");

            // The form-wide check runs again because the owner fields it inspects have just
            // changed.
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The sender is the editing TextBox, so the grid being edited is found through its
            // EditingControlDataGridView.
            switch (((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name)
            {
                case "gridCondutores":
                    try
                    {
                        string[] colButton = { "colCPFCond" };

                        if (colButton.Contains(gridCondutores.Columns[gridCondutores.CurrentCell.ColumnIndex].Name))
                        {
                            // Key code 8 is Backspace. Blocking every other non-digit stops
                            // letters and separators from being typed in these columns.
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch { }

                    break;

                case "gridConhecimentos":
                    string[] ColConhecInt = { "chCTe", "nCT", "serieConhec", "subser" };
                    string[] ColConhecDouble = { "vCargaConh" };

                    try
                    {
                        if (ColConhecInt.Contains(gridConhecimentos.Columns[gridConhecimentos.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8))
                                e.Handled = true;
                        }

                        else if (ColConhecDouble.Contains(gridConhecimentos.Columns[gridConhecimentos.CurrentCell.ColumnIndex].Name))
                        {
                            // Decimal columns also accept a comma as the separator. A period is
                            // rejected.
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != ','))
                                e.Handled = true;
                        }
                    }
                    catch { }

                    break;

                case "gridNFe":
                    string[] ColNFeInt = { "nNota", "chAcessoNFe", "segCodBarNfe", "CNPJNFe", "serieNFe", "Pin" };
                    string[] ColNFeDouble = { "vNF" };

                    try
                    {
                        if (ColNFeInt.Contains(gridNFe.Columns[gridNFe.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8))
                                e.Handled = true;
                        }

                        else if (ColNFeDouble.Contains(gridNFe.Columns[gridNFe.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != ','))
                                e.Handled = true;
                        }
                    }
                    catch { }

                    break;

                case "gridReboques":
                    string[] Colsdoubles = { "tara", "capKGReb", "capM3reb", "colCNPJReb", "colRNTRCReb" };

                    try
                    {
                        // Although named for doubles, this list also holds the CNPJ and RNTRC
                        // columns, so all five accept digits and a comma.
                        if (Colsdoubles.Contains(gridReboques.Columns[gridReboques.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8) && (e.KeyChar != ','))
                                e.Handled = true;
                        }
                    }
                    catch { }

                    break;

                case "gridPedagios":
                    string[] colButton2 = { "CNPJForn", "CNPJPg", "nCompra" };

                    try
                    {
                        if (colButton2.Contains(gridPedagios.Columns[gridPedagios.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != 8))
                                e.Handled = true;
                        }
                    }
                    catch { }

                    break;
            }
        }

        private void gridEditControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors get the filter. Combo box and checkbox cells are left alone.
            if (e.Control is System.Windows.Forms.DataGridViewTextBoxEditingControl)
            {
                // The filter is attached every time an editor is shown.
                e.Control.KeyPress += new System.Windows.Forms.KeyPressEventHandler(grid_KeyPress);
            }
        }

        // Under Mono the EndEdit calls below (and those of Totalizadores) raise CellValidating again;
        // validando_grid keeps that nested call out.
        private bool validando_grid;

        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (validando_grid) return;
            // The flag is set before the EndEdit calls, which can raise this event again, and the
            // finally block below resets it even when the lookup throws.
            validando_grid = true;
            try
            {
            // Pending edits in all six grids are committed first, so the form-wide check sees
            // current cell values and not the text still being typed.
            gridCondutores.EndEdit();
            gridConhecimentos.EndEdit();
            gridNFe.EndEdit();
            gridPedagios.EndEdit();
            gridLacres.EndEdit();
            gridContratante.EndEdit();

            switch (((DataGridView)sender).Name)
            {
                case "gridNFe":
                    // Column 1 of gridNFe is the column that triggers the number lookup below.
                    if (e.ColumnIndex == 1)
                    {
                        gridNFe.EndEdit();

                        if (!string.IsNullOrEmpty(gridNFe.CurrentRow.Cells["nNota"].Value?.ToString()))
                        {
                            long numeroNota;
                            // Only a number that parses as long is looked up. Text that isn't
                            // numeric leaves the row unchanged.
                            if (long.TryParse(gridNFe.CurrentRow.Cells["nNota"].Value?.ToString(), out numeroNota))
                            {
                                // The query looks for the current company's note with that number,
                                // USO 6 and modelo_nota 9.
                                DataTable dtNota = ConsultaSQL.RetornaDataSet("SELECT nfe_chave_acesso, total, peso_bruto FROM nota WHERE empresa_id = " + Empresa + " and USO = 6 and modelo_nota = 9 AND nota = " + numeroNota).Tables[0];

                                // When rows are found, only the first fills the access key, total
                                // and gross weight. With no match the cells keep their values.
                                if (dtNota.Rows.Count > 0)
                                {
                                    gridNFe.CurrentRow.Cells["dataGridViewTextBoxColumn4"].Value = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
                                    gridNFe.CurrentRow.Cells["vNF"].Value = dtNota.Rows[0]["total"].ToString();
                                    gridNFe.CurrentRow.Cells["peso"].Value = dtNota.Rows[0]["peso_bruto"].ToString();
                                }
                            }
                        }

                    }
                    break;
                default:
                    break;
            }
            // Runs for every grid, including those with no case of their own.
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
            }
            finally
            {
                validando_grid = false;
            }
        }

        public void btnGerarMDFe_Click(object sender, EventArgs e)
        {

        }

        private void btnLocCondutor_Click(object sender, EventArgs e)
        {
            // A new search dialog is created each time, with filter type 3 and its own title.
            ge_63_00 = new padrao.Ge_63_00(Name) { TipoFiltro = 3 };
            ge_63_00.label_Controles.Text = "PESQUISA CONDUTORES";
            ge_63_00.ShowDialog();
            if (ge_63_00.drRetorno != null)
            {
                // Only a document of 11 characters, the length of a CPF, is accepted. The label
                // then shows "document - name", and a 14-digit CNPJ gets the warning.
                if (ge_63_00.drRetorno["cgc_cic"].ToString().Length == 11)
                    lblCondutorPadrao.Text = ge_63_00.drRetorno["cgc_cic"].ToString() + " - " + ge_63_00.drRetorno["nome"].ToString();
                else
                    MessageBox.Show("Não é possível selecionar este condutor pois não possui um CFP válido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cbCidadeDesc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtCidade2.Rows.Count > 0)
            {
                // Apostrophes in the city name are doubled so they don't end the DataTable.Select
                // string literal early.
                DataRow[] dr = dtCidade2.Select("nome_cidade = '" + cbCidadeDesc.Text.Replace("'", "''") + "'");

                // The first matching row's municipality code is kept. When nothing matches, the
                // earlier code remains.
                if (dr.Length > 0)
                    codigo_municipio_carregamento2 = dr[0]["codigo_municipio"].ToString();
            }
        }
    }
}
