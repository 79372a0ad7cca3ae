/*
 * Handles clicks on the cells of many configuration grids that share a single CellClick handler,
 * and chooses what to do from the clicked grid's Name and the clicked column. In most grids a
 * delete column asks for confirmation and then deletes the row that the grid's binding source
 * holds as current. Other columns open the Nt_02_10 lookup dialog for a product or NCM code, open
 * the Ge_63_00 client picker and write its result into a cell, or open editors for message,
 * somatória and fórmula rows. The NCM autocomplete list autoNCM is shared by every NCM lookup and
 * is filled by CarregaNCM only the first time it is needed. After a lookup dialog closes, EndEdit
 * is called on the binding source and then on the grid to commit the edit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Ionic.Zip;
using System.Drawing;
using dataset;
using System.Drawing.Printing;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Encoder;
using Npgsql;
using System.Linq;
using padrao;
using Mestre;
using Meus_Controles;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Security.Authentication;

namespace nota
{
	public partial class Nt_03_00: Form_pai2
    {
        /// <summary>
        /// Every grid wired to this handler passes itself as sender, so the switch below keys on
        /// the control's Name. A grid whose name has no case here does nothing on click.
        /// </summary>
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the column header was clicked. Skipping it keeps sorting and
            // header clicks from deleting rows or opening dialogs.
            if (e.RowIndex >= 0)
            {
                // A ColumnIndex of -1 is the row header cell. Without this guard the
                // Columns[e.ColumnIndex] lookups below would throw.
                if (e.ColumnIndex >= 0)
                {
                    // Each case matches a grid's designer Name, so renaming a grid in the designer
                    // silently disconnects it from this handler.
                    switch (((DataGridView)sender).Name)
                    {
                        // Authorised CNPJ list: its only action is deleting through the first
                        // column.
                        case "gridCNPJAut":
                            if (e.ColumnIndex == 0)
                            {
                                // Only a Yes answer deletes. Deleting the DataRowView marks the
                                // underlying DataRow as Deleted, so the removal persists only when
                                // the table's changes are saved.
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover este CNPJ?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCNPJAut.Current).Delete();
                                }
                            }
                            break;
                        // This grid finds its delete column by the designer column's Index, not by
                        // a fixed position, so moving that column keeps it working.
                        case "gridCFOPPerm":
                            if (e.ColumnIndex == dataGridViewImageColumn1.Index)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CFOP?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCFOPPerm.Current).Delete();
                                }
                            }
                            break;
                        // Substitution grid. Column 0 deletes. The product, NCM and client columns
                        // open pickers that fill the current row.
                        case "gridSubstTrib":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta linha sobre Subst. Tributária?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsSubst.Current).Delete();
                                }
                            }
                            // This test runs even after a column-0 delete, but it only matches
                            // when the clicked column is the named one, so the two actions never
                            // overlap.
                            if (gridSubstTrib.Columns[e.ColumnIndex].Name == "colProdSubst")
                            {
                                // Product lookup: the dialog gets the tab name "tabDados", a title
                                // and the grid's current row. It is the current row, not
                                // e.RowIndex, that is passed on.
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridSubstTrib.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                // The clicked column's name goes into campo_enviado_dado together
                                // with the row. The NCM and product lookups further down follow
                                // the same pattern, each with its own column name.
                                fCod.campo_enviado_dado = "colProdSubst";
                                fCod.ShowDialog();
                                // ShowDialog blocks until the dialog closes, so these EndEdit
                                // calls run only afterwards. They commit whatever pending edit the
                                // dialog left on the binding source and on the grid.
                                this.bsICMSporCFO.EndEdit();
                                this.gridSubstTrib.EndEdit();
                            }
                            else if (gridSubstTrib.Columns[e.ColumnIndex].Name == "colNCMSub")
                            {
                                // The NCM list is loaded only on first use. Every later NCM lookup
                                // in any grid reuses the same filled autoNCM collection.
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridSubstTrib.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "colNCMSub";
                                // NCM codes have eight digits, so the text box is capped at that
                                // length. The Localizar button is hidden because NCM is picked
                                // from the autocomplete list.
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsICMSporCFO.EndEdit();
                                this.gridSubstTrib.EndEdit();
                            }
                            else if (gridSubstTrib.Columns[e.ColumnIndex].Name == "colClienteSubst")
                            {
                                // Client picker. If the user closes it without choosing, drRetorno
                                // stays null and the cell is left unchanged.
                                var fCliente = new Ge_63_00(this.Name);
                                fCliente.ShowDialog();
                                if (fCliente.drRetorno != null)
                                {
                                    // Stores id and name joined by a dash. For example, record_id
                                    // 15 and nome "X" produce "15-X". The other client pickers
                                    // store only cgc_cic.
                                    gridSubstTrib.CurrentRow.Cells["colClienteSubst"].Value = fCliente.drRetorno["record_id"].ToString() + "-" + fCliente.drRetorno["nome"].ToString();
                                }
                            }
                            break;
                        // IPI-permitted CFOP list: its only action is a confirmed delete through
                        // column 0.
                        case "gridCFOPPermIpi":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CFOP?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCFOPPermIPI.Current).Delete();
                                }
                            }
                            break;
                        // IPI-by-CFOP grid. It follows the same pattern as the substitution grid:
                        // column 0 deletes, and the product or NCM column opens Nt_02_10 with that
                        // column's name.
                        case "gridCFOPIPI":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CFOP?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCFOPIPI.Current).Delete();
                                }
                            }
                            // The product column here is named "produto", and that name is also
                            // what the dialog receives in campo_enviado_dado.
                            if (gridCFOPIPI.Columns[e.ColumnIndex].Name == "produto")
                            {
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridCFOPIPI.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                fCod.campo_enviado_dado = "produto";
                                fCod.ShowDialog();
                                this.bsCFOPIPI.EndEdit();
                                this.gridCFOPIPI.EndEdit();
                            }
                            else if (gridCFOPIPI.Columns[e.ColumnIndex].Name == "ncmDataGridViewTextBoxColumn3")
                            {
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                // Same NCM lookup, bound to this grid's current row and column
                                // "ncmDataGridViewTextBoxColumn3". Afterwards bsCFOPIPI and
                                // gridCFOPIPI are committed.
                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridCFOPIPI.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "ncmDataGridViewTextBoxColumn3";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsCFOPIPI.EndEdit();
                                this.gridCFOPIPI.EndEdit();
                            }
                            break;
                        // ICMS CFOP list: its only action is a confirmed delete through column 0.
                        case "gridCFOPICMS":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CFOP?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCFOPICMS.Current).Delete();
                                }
                            }
                            break;
                        // ICMS-by-CFOP grid: column 0 deletes, "cod_produto" opens the product
                        // lookup and "ncmDataGridViewTextBoxColumn4" opens the NCM lookup.
                        case "gridICMSporCFO":
                            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CFOP?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsICMSporCFO.Current).Delete();
                                }
                            }
                            // Product lookup for this grid. The edit is committed on bsICMSporCFO
                            // and gridICMSporCFO after the dialog closes.
                            if (gridICMSporCFO.Columns[e.ColumnIndex].Name == "cod_produto")
                            {
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridICMSporCFO.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                fCod.campo_enviado_dado = "cod_produto";
                                fCod.ShowDialog();
                                this.bsICMSporCFO.EndEdit();
                                this.gridICMSporCFO.EndEdit();
                            }
                            else if (gridICMSporCFO.Columns[e.ColumnIndex].Name == "ncmDataGridViewTextBoxColumn4")
                            {
                                // Loads the NCM autocomplete on first use, as in the other grids.
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridICMSporCFO.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "ncmDataGridViewTextBoxColumn4";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsICMSporCFO.EndEdit();
                                this.gridICMSporCFO.EndEdit();
                            }
                            break;
                        // IBS grid: it has the same three actions as the ICMS-by-CFOP grid, using
                        // its own binding source bsIBS and its own column names.
                        case "gridIBS":
                            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta linha?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsIBS.Current).Delete();
                                }
                            }
                            // Product lookup writing through column "codprodibs2"; bsIBS and
                            // gridIBS are committed afterwards.
                            if (gridIBS.Columns[e.ColumnIndex].Name == "codprodibs2")
                            {
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridIBS.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                fCod.campo_enviado_dado = "codprodibs2";
                                fCod.ShowDialog();
                                this.bsIBS.EndEdit();
                                this.gridIBS.EndEdit();
                            }
                            else if (gridIBS.Columns[e.ColumnIndex].Name == "colncmibs")
                            {
                                // NCM lookup for column "colncmibs", sharing the lazily loaded
                                // autoNCM list.
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridIBS.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "colncmibs";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsIBS.EndEdit();
                                this.gridIBS.EndEdit();
                            }
                            break;
                        // CBS grid: it follows the IBS layout with bsCBS, "codprodcbs" and
                        // "colncmcbs".
                        case "gridCBS":
                            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta linha?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCBS.Current).Delete();
                                }
                            }
                            // Product lookup for the CBS grid; it commits bsCBS and gridCBS after
                            // the dialog closes.
                            if (gridCBS.Columns[e.ColumnIndex].Name == "codprodcbs")
                            {
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridCBS.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                fCod.campo_enviado_dado = "codprodcbs";
                                fCod.ShowDialog();
                                this.bsCBS.EndEdit();
                                this.gridCBS.EndEdit();
                            }
                            else if (gridCBS.Columns[e.ColumnIndex].Name == "colncmcbs")
                            {
                                // NCM lookup for the CBS grid, also loading autoNCM only if it is
                                // still empty.
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridCBS.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "colncmcbs";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsCBS.EndEdit();
                                this.gridCBS.EndEdit();
                            }
                            break;
                        // Grid for Imposto Seletivo, which the binding source name bsIS
                        // abbreviates: column 0 deletes, "colProdIS" picks a product and
                        // "colNCMIS" picks an NCM.
                        case "gridImpSel":
                            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta linha?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsIS.Current).Delete();
                                }
                            }
                            // Product lookup bound to the current row of gridImpSel; bsIS and
                            // gridImpSel are committed afterwards.
                            if (gridImpSel.Columns[e.ColumnIndex].Name == "colProdIS")
                            {
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridImpSel.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                fCod.campo_enviado_dado = "colProdIS";
                                fCod.ShowDialog();
                                this.bsIS.EndEdit();
                                this.gridImpSel.EndEdit();
                            }
                            else if (gridImpSel.Columns[e.ColumnIndex].Name == "colNCMIS")
                            {
                                // NCM lookup for gridImpSel, sharing the autoNCM list with the
                                // other grids.
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridImpSel.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "colNCMIS";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsIS.EndEdit();
                                this.gridImpSel.EndEdit();
                            }
                            break;
                        // Message grid. It can delete a row, pick an NCM, pick a client CNPJ, or
                        // open a full editor for the message text. The three column checks are
                        // separate ifs, but only one can match a given column.
                        case "gridMsgCFOP":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta mensagem?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsMensagens.Current).Delete();
                                }
                            }
                            // The NCM lookup here also sets SuggestAppend on the dialog's txtCFOPs
                            // box, which the other NCM lookups leave as it is.
                            if (gridMsgCFOP.Columns[e.ColumnIndex].Name == "nCMDataGridViewTextBoxColumn")
                            {
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridMsgCFOP.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "nCMDataGridViewTextBoxColumn";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.txtCFOPs.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                fNCMPr.ShowDialog();
                                this.bsMensagens.EndEdit();
                                this.gridMsgCFOP.EndEdit();

                            }
                            // Writes the chosen client's cgc_cic into the "cnpj" cell. Nothing
                            // changes when the picker returns no row.
                            if (gridMsgCFOP.Columns[e.ColumnIndex].Name == "cnpj")
                            {
                                var fCliente = new Ge_63_00(this.Name);
                                fCliente.ShowDialog();
                                if (fCliente.drRetorno != null)
                                {
                                    gridMsgCFOP.CurrentRow.Cells["cnpj"].Value = fCliente.drRetorno["cgc_cic"].ToString();
                                }
                            }
                            // Opens the message editor only when the clicked row can be matched to
                            // a dtMensagens row by its "item" value.
                            if (gridMsgCFOP.Columns[e.ColumnIndex].Name == "mensagemDataGridViewTextBoxColumn")
                            {
                                string itemMsg = gridMsgCFOP.CurrentRow.Cells["item"].Value?.ToString();
                                // A row with no item value has no table row to edit. Leaving
                                // through break ends the switch without opening the editor.
                                if (string.IsNullOrEmpty(itemMsg))
                                    break;
                                // Builds a DataTable.Select filter such as "item = 7" from the
                                // cell text, so the item is compared as a number.
                                DataRow[] dr = dsConfig.dtMensagens.Select("item = " + itemMsg);
                                // If no row has that item, the editor is not opened, so dr[0]
                                // below always exists.
                                if (dr.Length == 0)
                                    break;
                                // The Pa_15_00 editor is reused as a plain text editor: toolbar
                                // buttons for documents, opening, fonts, preview, new and
                                // alignment are hidden, and saving stays enabled.
                                var f = new Pa_15_00();
                                f.pnDocs.Visible = false;
                                f.tbrFecharPnDocs.Visible = false;
                                f.txt.Enabled = true;
                                f.tbrAbrir.Visible = false;
                                f.tbrFecharPnCampos.Visible = false;
                                f.tbrFonte.Visible = false;
                                f.tbrSalvar.Enabled = true;
                                f.tbrVisualizar.Visible = false;
                                // The matched dtMensagens row goes in drItem and tipo is set to 1,
                                // both before the dialog is shown.
                                f.drItem = dr[0];
                                f.tipo = 1;
                                f.tbrNovo.Visible = false;
                                f.tbrAlinhar.Visible = false; 

                                f.Size = new Size(800, 400);
                                f.txt.Font = new Font("Arial", 10, FontStyle.Bold);
                                // The editor starts with the message text currently shown in the
                                // grid cell, not with a value read from the DataRow.
                                f.txt.Text = gridMsgCFOP.CurrentRow.Cells["mensagemDataGridViewTextBoxColumn"].Value.ToString();
                                f.txt.ForeColor = Color.Navy;
                                f.label_Controles.Text = "EDITAR MENSAGEM DE DADOS ADICIONAIS";


                                // The side tree is rebuilt from scratch on every open. It has
                                // three branches: fixed note-total fields, somatórias and
                                // fórmulas.
                                f.tv.Nodes.Clear();
                                TreeNode tnCondicoes = new TreeNode();
                                tnCondicoes = new TreeNode("Totais Nota");
                                tnCondicoes.NodeFont = new Font("Verdana", 8, FontStyle.Bold);
                                // The first branch lists the entries of
                                // Mestre.classes.monta_nfe.campos_formula as they are, without a
                                // prefix.
                                for (int i = 0; i < Mestre.classes.monta_nfe.campos_formula.Count; i++)
                                {
                                    tnCondicoes.Nodes.Add(new TreeNode(Mestre.classes.monta_nfe.campos_formula[i]));
                                }
                                f.tv.Nodes.Add(tnCondicoes);

                                TreeNode tnSomatorias = new TreeNode();
                                tnSomatorias = new TreeNode("Somatórias");
                                tnSomatorias.NodeFont = new Font("Verdana", 8, FontStyle.Bold);
                                // Somatória and fórmula names get a "#" prefix. For example, a
                                // somatória named "TOTAL" appears as "#TOTAL".
                                for (int i = 0; i < dsConfig.dtSomatoria.Rows.Count; i++)
                                {
                                    tnSomatorias.Nodes.Add(new TreeNode("#" + dsConfig.dtSomatoria.Rows[i]["nome"].ToString()));
                                }
                                f.tv.Nodes.Add(tnSomatorias);

                                TreeNode tnFormulas = new TreeNode();
                                tnFormulas = new TreeNode("Fórmulas");
                                tnFormulas.NodeFont = new Font("Verdana", 8, FontStyle.Bold);
                                for (int i = 0; i < dsConfig.dtFormula.Rows.Count; i++)
                                {
                                    tnFormulas.Nodes.Add(new TreeNode("#" + dsConfig.dtFormula.Rows[i]["nome"].ToString()));
                                }
                                f.tv.Nodes.Add(tnFormulas);

                                // Every branch is expanded and focus goes to the text box before
                                // the modal dialog opens.
                                f.tv.ExpandAll();
                                f.txt.Focus();
                                f.ShowDialog();

                            }
                            break;
                        // Financial CFOP grid: clicking column 0 deletes the current row right
                        // away.
                        case "gridCFOPFinanceiro":
                            // Unlike the other grids, this delete shows no confirmation prompt.
                            if (e.ColumnIndex == 0)
                            {
                                ((DataRowView)bsCFOFin.Current).Delete();
                            }
                            break;
                        // CST grid: every action here is chosen by column name, not by index,
                        // including the delete column "colExcluirCSt".
                        case "gridCSTs":
                            if (gridCSTs.Columns[e.ColumnIndex].Name == "colExcluirCSt")
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CST?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCST.Current).Delete();
                                }
                            }
                            // NCM lookup for the CST grid; it commits bsCST and gridCSTs after the
                            // dialog closes.
                            if (gridCSTs.Columns[e.ColumnIndex].Name == "nCMDataGridViewTextBoxColumn1")
                            {
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                var fNCMPr = new Nt_02_10("tabDados", "SELECIONE O NCM", gridCSTs.CurrentRow);
                                fNCMPr.lblDado.Text = "NCM do Produto";
                                fNCMPr.txtDado.Focus();
                                fNCMPr.btnLocalizar.Visible = false;
                                fNCMPr.Size = new Size(487, 267);
                                fNCMPr.campo_enviado_dado = "nCMDataGridViewTextBoxColumn1";
                                fNCMPr.txtDado.MaxLength = 8;
                                fNCMPr.txtDado.AutoCompleteCustomSource = autoNCM;
                                fNCMPr.ShowDialog();
                                this.bsCST.EndEdit();
                                this.gridCSTs.EndEdit();

                            }
                            // The product lookup is attached to a button column, and that column's
                            // name is what goes in campo_enviado_dado.
                            if (gridCSTs.Columns[e.ColumnIndex].Name == "dataGridViewButtonColumn1")
                            {
                                var fCod = new Nt_02_10("tabDados", "SELECIONE O PRODUTO", gridCSTs.CurrentRow);
                                fCod.lblDado.Text = "Código do Produto";
                                fCod.txtDado.Focus();
                                fCod.Size = new Size(487, 267);
                                fCod.campo_enviado_dado = "dataGridViewButtonColumn1";
                                fCod.ShowDialog();
                                this.bsCST.EndEdit();
                                this.gridCSTs.EndEdit();
                            }
                            break;
                        // Somatória grid: column 0 deletes after confirmation, and column 1 opens
                        // the somatória editor for that row.
                        case "gridSomatoria":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta somatória?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsSomatoria.Current).Delete();
                                }
                            }
                            else if (e.ColumnIndex == 1)
                            {
                                // Finds the dtSomatoria row whose item equals the clicked row's
                                // colItemSomaCFOPs value, using a numeric filter such as "item =
                                // 3".
                                DataRow[] dr = dsConfig.dtSomatoria.Select("item = " + gridSomatoria.CurrentRow.Cells["colItemSomaCFOPs"].Value.ToString());

                                // The somatória editor has an NCM box with autocomplete, so the
                                // shared NCM list is loaded first if it is still empty.
                                if (autoNCM.Count == 0)
                                    this.CarregaNCM();

                                // Opens Nt_02_10 on its "tabSomatoria" tab and passes the item
                                // value of the first matching row instead of a grid row.
                                var fSoma = new Nt_02_10("tabSomatoria","CRIAR SOMATÓRIA", dr[0]["item"]);
                                fSoma.txtCFOPs.Focus();
                                fSoma.txtSomaNCM.AutoCompleteCustomSource = autoNCM;
                                fSoma.txtSomaNCM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                                fSoma.ShowDialog();

                            }
                            break;
                        // Fórmula grid: the delete column removes the row, and clicking the
                        // formula, name or condition column opens the formula editor.
                        case "gridFormulas":
                            // Columns are matched by name, so the three editor columns can be
                            // reordered without affecting this handler.
                            if (gridFormulas.Columns[e.ColumnIndex].Name == "colRemFormula")
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta fórmula?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsFormula.Current).Delete();
                                }
                            }
                            else if (gridFormulas.Columns[e.ColumnIndex].Name == "colFormula" ||
                                gridFormulas.Columns[e.ColumnIndex].Name == "nomeDataGridViewTextBoxColumn1" ||
                                gridFormulas.Columns[e.ColumnIndex].Name == "condicao")
                            {
                                // Finds the dtFormula row by the clicked row's colItemFormula
                                // value, built into a filter such as "item = 4".
                                DataRow[] dr = dsConfig.dtFormula.Select("item = " + gridFormulas.CurrentRow.Cells["colItemFormula"].Value.ToString());

                                // "ITEM" reaches the "item" column because DataRow column lookup
                                // falls back to a case-insensitive match. The editor opens on its
                                // "tabFormulas" tab at a larger size.
                                var fFor = new Nt_02_10("tabFormulas", "CRIAR FÓRMULAS", dr[0]["ITEM"]);
                                fFor.Size = new Size(847, 430);
                                fFor.txtCFOPs.Focus();
                                fFor.ShowDialog();
                            }
                            break;
                        // Options grid: column 0 deletes after confirmation, and "colCNPJOpt"
                        // picks a client.
                        case "gridOpcoes":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta opção?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsOpcoes.Current).Delete();
                                }
                            }
                            // base.Name and this.Name read the same Name property, so the picker
                            // gets this form's name as in the other cases.
                            if (gridOpcoes.Columns[e.ColumnIndex].Name == "colCNPJOpt")
                            {
                                var fCliente = new Ge_63_00(base.Name);
                                fCliente.ShowDialog();
                                if (fCliente.drRetorno != null)
                                {
                                    // Stores only the chosen client's cgc_cic in the option row,
                                    // and only when a client was returned.
                                    gridOpcoes.CurrentRow.Cells["colCNPJOpt"].Value = fCliente.drRetorno["cgc_cic"].ToString();
                                }
                            }

                            break;
                        // Blocked CFOP list: its only action is a confirmed delete of the current
                        // binding-source row.
                        case "gridCFOPsBloqueados":
                            if (e.ColumnIndex == 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Deseja remover esta CFOP?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                {
                                    ((DataRowView)bsCFOPBloq.Current).Delete();
                                }
                            }
                            break;

                    }
                }
            }
        }
    }
}
