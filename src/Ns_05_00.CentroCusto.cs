/*
 * Event handlers for a service output note form. Choosing an expense in the combo copies that
 * expense into every row of dtLancaImpostos. The cost-center button opens Ns_05_02 with a copy of
 * dtCentroCusto and a status that depends on whether the first dtNFSe row is reversed. A further
 * button opens Ns_05_01 with parametros_gerais.
 */
using Mestre;
using Meus_Controles;
using System;
using System.Data;
using System.Data.OleDb;
using System.Web.Services.Description;
using System.Windows.Forms;


//Nota de Saída para Serviços...

namespace nota
{
    public partial class Ns_05_00 : Form_pai3
    {
        private void imgPar_Click(object sender, EventArgs e)
        {
            Ns_05_01 ns_05_01 = new Ns_05_01(parametros_gerais);
            ns_05_01.ShowDialog();
        }

        #region Combo
        /// <summary>
        /// For each row, stores the selected key in aux_despesa and the displayed text in despesa.
        /// When nothing is selected, the rows are left as they are.
        /// </summary>
        private void combDespesa_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                    //verificar se esta em branco....
                    for (int linha = 0; linha < dtLancaImpostos.Rows.Count; linha++)
                    {
                        if (combDespesa.SelectedValue != null)
                        {
                          dtLancaImpostos.Rows[linha]["aux_despesa"] = combDespesa.SelectedValue;
                          dtLancaImpostos.Rows[linha]["despesa"] = combDespesa.Text;
                        }
                      
                    }
                    
               
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void btnCentroCusto_Click(object sender, EventArgs e)
        {
            // Status 2 is used only when a note row exists and it is not reversed. Otherwise
            // status 1 is used.
            if(dtNFSe.Rows.Count > 0)
            {
                int status = 0; // Padrão - edição de registros ativos

                // Verifica se a nota de serviço foi estornada
                if (!Convert.ToBoolean(dtNFSe.Rows[0]["estornada"]))
                {
                    status = 2; // Inserção - nota não foi estornada
                }
                else
                {
                    status = 1; // Edição de registros inativos - nota foi estornada
                }

                Ns_05_02 ns_05_02 = new Ns_05_02(base.Name, status);
                // With preserveChanges true, pending edits in dtCentros win for rows matched by
                // key. Columns missing from dtCentros are added before rows are copied.
                ns_05_02.dtCentros.Merge(dtCentroCusto, true, System.Data.MissingSchemaAction.Add); // Mesclar o conteúdo da dtCentro de Ns_05_00 para dtCentros de Ns_05_02
                ns_05_02.ShowDialog();
            }
            else
            {
                // With no note loaded, the dialog gets status 1, the same as for a reversed note.
                Ns_05_02 ns_05_02 = new Ns_05_02(base.Name, 1);
                ns_05_02.dtCentros.Merge(dtCentroCusto, true, System.Data.MissingSchemaAction.Add); // Mesclar o conteúdo da dtCentro de Ns_05_00 para dtCentros de Ns_05_02
                ns_05_02.ShowDialog();
            }
        }

        /// <summary>
        /// Left empty, so typing in this box triggers no action here.
        /// </summary>
        private void txtValorCBS_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtBaseCalculo_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAliquotaCofins_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtValImpSel_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtValorIBSUF_TextChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
