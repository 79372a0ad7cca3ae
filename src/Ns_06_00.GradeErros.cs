/*
 * Handles clicks on the error grid by taking the user to the field behind each error. Each row
 * stores a tab page in "tabSelected" and a control in "controle". The handler switches to that tab
 * and focuses the control. For a few named controls it also opens the related search or form.
 */
using System;
using System.Windows.Forms;
using Meus_Controles;
using System.Reflection;
using Mestre;
using System.ComponentModel;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        #region Funcoes

        private void gridErros_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored when the grid is empty or the click is in the first column.
            if (gridErros.Rows.Count > 0 && e.ColumnIndex > 0)
            {
                //
                //## Cria variáveis locais
                //
                object objControle, objTabSelected, objtabSelected2;

                // Header clicks report a row index of -1, so they are skipped.
                if (e.RowIndex >= 0)
                {
                    // The values come from the current row and must hold a TabPage and a Control,
                    // or the casts below throw.
                    objControle = gridErros.CurrentRow.Cells["controle"].Value;
                    objTabSelected = gridErros.CurrentRow.Cells["tabSelected"].Value;
                    objtabSelected2 = gridErros.CurrentRow.Cells["tabSelected2"].Value;

                    if (objTabSelected != System.DBNull.Value)
                    {
                        tabMae.SelectedTab = (TabPage)objTabSelected;

                        if (objControle != System.DBNull.Value)
                        {
                            ((Control)objControle).Focus();

                            //## Redireciona para programa desejado
                            if (((Control)objControle).Name == "btnPesquisaTomador")
                            {
                                // The button handlers are called directly with a placeholder
                                // sender and empty event args.
                                btnPesquisaTomador_Click(new object(), new System.EventArgs());
                            }
                            if (((Control)objControle).Name == "btnFinanceiro")
                            {
                                btnFinanceiro_Click(new object(), new System.EventArgs());
                            }
                            if (((Control)objControle).Name == "btnLocServico")
                            {
                                btnLocServico_Click(new object(), new System.EventArgs());
                            }
                            if (((Control)objControle).Name == "lblCNPJTomador")
                            {
                                // The form is loaded from padrao.dll at runtime and created by its
                                // type name as an MDI child of the main form.
                                Assembly assembly = Assembly.LoadFrom("padrao.dll");
                                padrao.Ge_04_00 frm = (padrao.Ge_04_00)assembly.CreateInstance("padrao.Ge_04_00");
                                frm.MdiParent = Ge_00_00.mestre;
                                frm.Show();
                                // The text is filled in after Show. Validating is then raised by
                                // hand so the form processes the tomador's CNPJ.
                                frm.txtCgcCic.Text = padrao.utilitarios.RetornaNumeros(lblCNPJTomador.Text.Trim());
                                frm.txtCgcCic_Validating(new object(), new CancelEventArgs());
                            }
                            if (((Control)objControle).Name == "gridImpostos")
                            {
                                // The option is set before the modal dialog opens. After the
                                // dialog closes, validation runs again.
                                rbMostraContaContabil.Checked = true;
                                financeiro2.Fn_02_00 frm = new financeiro2.Fn_02_00(this.Name, 12);
                                frm.ShowDialog();
                                ChamandoValidacao_Validating(new object(), new CancelEventArgs());
                            }
                        }
                    }

                }
            }
        }
        #endregion
    }
   
}
