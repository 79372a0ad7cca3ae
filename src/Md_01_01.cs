/*
 * Edits the NF-e keys recorded for one CT-e number. When shown, it makes sure the caller's table
 * has chNFe and cte columns and loads the keys whose row matches nCT into the list. Incluir and
 * Remover change only the list. Confirmar deletes the matching rows in Md_01_00.md_01_00's table
 * and adds one row per listed key. The caller must fill dtindPrestacaoParcial before the form is
 * shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
    /// <summary>
    /// Entrega parcial de um CT-e do MDF-e: as chaves das NF-e entregues (indPrestacaoParcial). A
    /// Md_01_00 passa em dtindPrestacaoParcial as chaves de todos os CT-e; a tela mostra as do CT-e
    /// nCT e, ao confirmar, devolve-as à tabela da Md_01_00.
    /// </summary>
    public partial class Md_01_01 : Form_pai2
    {
        public DataTable dtindPrestacaoParcial = new DataTable();
        int nCT;

        public Md_01_01(int nCT)
        {
            InitializeComponent();
            this.nCT = nCT;
            label_Controles.Text = "ENTREGA PARCIAL - CT-e " + nCT;
        }

        /// <summary>
        /// Deleted rows are skipped first because reading their fields throws. The cte value keeps
        /// only its digits and loses leading zeros, so "000000123" matches nCT 123.
        /// </summary>
        bool DoCTe(DataRow r)
        {
            return r.RowState != DataRowState.Deleted && padrao.utilitarios.RetornaNumeros(r["cte"].ToString()).TrimStart('0') == nCT.ToString();
        }

        private void Md_01_01_Shown(object sender, EventArgs e)
        {
            if (!dtindPrestacaoParcial.Columns.Contains("chNFe")) dtindPrestacaoParcial.Columns.Add("chNFe", typeof(string));
            if (!dtindPrestacaoParcial.Columns.Contains("cte")) dtindPrestacaoParcial.Columns.Add("cte", typeof(string));
            foreach (DataRow r in dtindPrestacaoParcial.Rows.Cast<DataRow>().Where(DoCTe))
                lstChaves.Items.Add(r["chNFe"].ToString());
            txtChave.Focus();
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            string chave = padrao.utilitarios.RetornaNumeros(txtChave.Text);
            // Non-digits are stripped before counting, so 44 digits are required.
            if (chave.Length != 44)
                MessageBox.Show("A chave da NF-e deve ter 44 números!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (lstChaves.Items.Contains(chave))
                MessageBox.Show("NF-e já informada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                lstChaves.Items.Add(chave);
                txtChave.Clear();
            }
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (lstChaves.SelectedIndex >= 0)
                lstChaves.Items.RemoveAt(lstChaves.SelectedIndex);
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            DataTable destino = Md_01_00.md_01_00.dtindPrestacaoParcial;
            // ToList takes a snapshot, so deleting rows does not disturb the enumeration.
            foreach (DataRow r in destino.Rows.Cast<DataRow>().Where(DoCTe).ToList())
                r.Delete();
            foreach (object chave in lstChaves.Items)
                destino.Rows.Add(chave.ToString(), nCT.ToString().PadLeft(9, '0'));
            Close();
        }
    }
}
