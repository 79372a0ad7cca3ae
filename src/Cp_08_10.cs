/*
 * Lists the configured company's CT-e rows from nota with uso 37, optionally narrowed by the
 * taker's name, and passes the chosen number to the open Cp_06_00 form. The grid reloads when the
 * form is shown and on each search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Localiza um CT-e Simplificado da empresa pelo nome do tomador (vazio: todos) e o abre no
    /// Cp_06_00 (txtCTe e Enter), com duplo clique ou Enter na linha.
    /// </summary>
    public partial class Cp_08_10 : Form
    {
        comandos_sql ConsultaSQL = new comandos_sql();

        public Cp_08_10()
        {
            InitializeComponent();
        }

        private void Pesquisar()
        {
            List<NpgsqlParameter> parametros = new List<NpgsqlParameter> { new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa) };
            string sql = "SELECT n.nota AS numero, n.data_emissao AS data, d.nome, n.aliquota_inss AS total, n.nfe_chave_acesso AS chave " +
                " FROM nota n LEFT JOIN diversos d ON d.record_id = n.cliente_id WHERE n.empresa_id = @empresa AND n.uso = 37";
            if (txtTomador.Text.Trim().Length > 0)
            {
                // ILIKE matches case-insensitively. Rows whose LEFT JOIN found no diversos record
                // have a null name, so they drop out once a filter is typed.
                sql += " AND d.nome ILIKE @tomador";
                // "silva" becomes "%silva%", matching the text anywhere in the name.
                parametros.Add(new NpgsqlParameter("tomador", "%" + txtTomador.Text.Trim() + "%"));
            }
            // The SQL aliases match the columns' DataPropertyName values; the highest number comes
            // first.
            grid31.DataSource = ConsultaSQL.RetornaDataSet(sql + " ORDER BY n.nota DESC", parametros.ToArray()).Tables[0];
        }

        private void Escolhe()
        {
            // Does nothing when no row is current or Cp_06_00 is not open.
            if (grid31.CurrentRow == null || Cp_06_00.cp_06_00 == null) return;
            Cp_06_00.cp_06_00.txtCTe.Text = grid31.CurrentRow.Cells["colNumero"].Value.ToString();
            Close();
            // Simulates Enter on txtCTe so Cp_06_00 loads the number written above.
            Cp_06_00.cp_06_00.txtCTe_PreviewKeyDown(this, new PreviewKeyDownEventArgs(Keys.Return));
        }

        private void Cp_08_10_Shown(object sender, EventArgs e)
        {
            Pesquisar();
            txtTomador.Focus();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void grid31_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header.
            if (e.RowIndex >= 0) Escolhe();
        }

        private void grid31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Marking the key handled keeps the grid from moving to the next row before Escolhe
            // reads CurrentRow.
            e.Handled = true;
            Escolhe();
        }
    }
}
