using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Pesquisa de produtos e serviços do estoque da empresa (serviços: tipo 3). A lista fica em
    /// dtEstoque (codigo, nome, record_id, nbs, codigo_servico) e em grid31, com o código
    /// na primeira coluna; a tela chamadora liga o DoubleClick de grid31 e fecha a pesquisa.
    /// </summary>
    public partial class Re_05_00 : Form
    {
        public static Re_05_00 re_05_00;
        public DataTable dtEstoque = new DataTable();

        string formulario;
        comandos_sql ConsultaSQL = new comandos_sql();

        public Re_05_00(string formulario)
        {
            InitializeComponent();
            re_05_00 = this;
            this.formulario = formulario;
        }

        private void Re_05_00_Shown(object sender, EventArgs e)
        {
            Filtrar();
            txtFiltro.Focus();
        }

        //código ou nome pela parte digitada, dentro do tipo marcado
        private void Filtrar()
        {
            string sql = "SELECT codigo, nome, record_id, nbs, codigo_servico FROM estoque " +
                " WHERE empresa_id = @empresa AND (codigo ILIKE @texto OR nome ILIKE @texto)";
            if (rbServico.Checked) sql += " AND tipo = 3";
            if (rbProduto.Checked) sql += " AND tipo <> 3";
            dtEstoque = ConsultaSQL.RetornaDataSet(sql + " ORDER BY nome",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                new NpgsqlParameter("texto", "%" + txtFiltro.Text.Trim() + "%")).Tables[0];
            grid31.DataSource = dtEstoque;
        }

        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void rbTipo_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked && Visible) Filtrar();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) Filtrar();
            if (e.KeyCode == Keys.Down) grid31.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
