/*
 * Edits the components, installments and bank data of one freight payment. Each grid is bound to a
 * DataView over one of Md_01_00's shared tables, so every addition or deletion lands straight in
 * those tables and nothing is copied back on close. Inclui creates rows tagged with id_reg.
 * grid_CellClick deletes rows, and confirming commits any pending cell edit before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    /// <summary>
    /// Detalhe de um pagamento do frete (infPag) do MDF-e: componentes, parcelas (só a prazo) e dados
    /// bancários, editados direto nas tabelas dtComp, dtInfPrazo e dtInfBanc da Md_01_00 para o
    /// pagamento id_reg.
    /// </summary>
    public partial class Md_01_50 : Form_pai2
    {
        /// <summary>
        /// Payment key that is stamped on every new row and used in all three view filters.
        /// </summary>
        int id_reg;

        public Md_01_50(int id_reg, bool aPrazo)
        {
            InitializeComponent();
            this.id_reg = id_reg;
            Md_01_00 md = Md_01_00.md_01_00;
            // CurrentRows leaves deleted rows out, so a row removed here disappears from the grid
            // at once.
            gridComp.DataSource = new DataView(md.dtComp, "id_reg = " + id_reg, "", DataViewRowState.CurrentRows);
            gridPrazo.DataSource = new DataView(md.dtInfPrazo, "id_reg = " + id_reg, "", DataViewRowState.CurrentRows);
            gridBanco.DataSource = new DataView(md.dtInfBanc, "id_reg = " + id_reg, "", DataViewRowState.CurrentRows);
            // Only disables the installments group. Any rows already stored for this payment stay
            // in the table.
            gbPrazo.Enabled = aPrazo;
        }

        /// <summary>
        /// valores holds alternating column names and values and must have an even count; ("vComp",
        /// 0) sets r["vComp"] to 0. id_reg is set after the pairs, so the pairs cannot change it.
        /// </summary>
        void Inclui(DataTable dt, params object[] valores)
        {
            DataRow r = dt.NewRow();
            for (int i = 0; i < valores.Length; i += 2) r[(string)valores[i]] = valores[i + 1];
            r["id_reg"] = id_reg;
            dt.Rows.Add(r);
        }

        private void btnIncluirComp_Click(object sender, EventArgs e)
        {
            // The default text must equal one of tpComp's items for the combo cell to show it.
            Inclui(Md_01_00.md_01_00.dtComp, "tpComp", "01 - Vale Pedágio", "vComp", 0);
        }

        private void btnIncluirPrazo_Click(object sender, EventArgs e)
        {
            DataTable dt = Md_01_00.md_01_00.dtInfPrazo;
            // The next installment number is the count of visible rows plus one, padded to three
            // digits. With two rows it gives "003".
            Inclui(dt, "nParcela", (((DataView)gridPrazo.DataSource).Count + 1).ToString().PadLeft(3, '0'), "dVenc", DateTime.Today.ToString("dd/MM/yyyy"), "vParcela", 0);
        }

        private void btnIncluirBanco_Click(object sender, EventArgs e)
        {
            // A payment holds at most one bank row. When one already exists, the button does
            // nothing.
            if (((DataView)gridBanco.DataSource).Count == 0)
                Inclui(Md_01_00.md_01_00.dtInfBanc);
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // Column 0 is the remove-image column in all three grids, and the header row (index
            // -1) is ignored. Delete marks the bound row as deleted in the shared table.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                ((DataRowView)grid.Rows[e.RowIndex].DataBoundItem).Delete();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // EndEdit pushes the value of any cell still being edited into its row, so that value
            // is not lost when the form closes.
            gridComp.EndEdit();
            gridPrazo.EndEdit();
            gridBanco.EndEdit();
            Close();
        }
    }
}
