/*
 * Searches the registration records and returns the chosen one to the caller. When the form is
 * first shown, Ge_63_00_Shown sets the search mode and runs Pesquisar, which builds an SQL
 * condition with parameters from the typed text and TipoFiltro, loads dtDiversos and binds its
 * name-sorted view to the grid. Seleciona copies the current grid row into drRetorno and closes
 * the form. Escape closes it without a choice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Pesquisa de cadastros (diversos). A tela chamadora escolhe o vínculo em TipoFiltro
    /// (empresa_clientes.tipo_cadastro: 1 cliente, 3 condutor/proprietário, 5 transportadora; 0 todos),
    /// o título em label_Controles e, em Tipo_Consulta, a busca inicial (0 nome, 1 CNPJ/CPF).
    /// A linha escolhida (as colunas de sql_padrao1.CarregaDiversos, endereço tipo 1) volta em
    /// drRetorno; fechar sem escolher deixa drRetorno nulo.
    /// </summary>
    public partial class Ge_63_00 : Form_pai2
    {
        public int TipoFiltro = 0;
        public int Tipo_Consulta = 0;
        public DataRow drRetorno = null;

        string formulario;
        DataTable dtDiversos = new DataTable();
        sql_padrao1 sqlPadrao = new sql_padrao1();

        public Ge_63_00(string formulario)
        {
            InitializeComponent();
            this.formulario = formulario;
        }

        private void Ge_63_00_Shown(object sender, EventArgs e)
        {
            // Any Tipo_Consulta other than 1 falls back to name search. The mode is set before the
            // first Pesquisar so that query uses it, and with the box still empty it lists every
            // record allowed by TipoFiltro.
            cbTipoPesquisa.SelectedIndex = Tipo_Consulta == 1 ? 1 : 0;
            Pesquisar();
            txtPesquisa.Focus();
        }

        //nome pela parte digitada; CNPJ/CPF pelos dígitos digitados
        private void Pesquisar()
        {
            string filtro = "";
            List<NpgsqlParameter> parametros = new List<NpgsqlParameter>();
            // Blank or whitespace-only text adds no text condition, so the search returns every
            // record.
            if (txtPesquisa.Text.Trim().Length > 0)
            {
                if (cbTipoPesquisa.SelectedIndex == 1)
                {
                    filtro += " AND d.cgc_cic LIKE @texto";
                    // The term passes through utilitarios.RetornaNumeros and is wrapped in %
                    // wildcards, so it matches anywhere in cgc_cic. Only one branch runs, so the
                    // texto parameter is never added twice.
                    parametros.Add(new NpgsqlParameter("texto", "%" + utilitarios.RetornaNumeros(txtPesquisa.Text) + "%"));
                }
                else
                {
                    // ILIKE ignores case, while the CNPJ/CPF branch uses plain LIKE.
                    filtro += " AND d.nome ILIKE @texto";
                    parametros.Add(new NpgsqlParameter("texto", "%" + txtPesquisa.Text.Trim() + "%"));
                }
            }
            // Zero or a negative value adds no link condition.
            if (TipoFiltro > 0)
            {
                filtro += " AND ec.tipo_cadastro = @tipo";
                parametros.Add(new NpgsqlParameter("tipo", TipoFiltro));
            }
            dtDiversos = sqlPadrao.CarregaDiversos(filtro, new List<string> { "1" }, parametros.ToArray());
            // Sorting the view makes the grid show name order whatever order the query returns.
            dtDiversos.DefaultView.Sort = "nome";
            grid31.DataSource = dtDiversos.DefaultView;
        }

        private void Seleciona()
        {
            if (grid31.CurrentRow == null) return;
            // The grid is bound to DefaultView, so each bound item is a DataRowView, and Row gives
            // the underlying row of dtDiversos.
            drRetorno = ((DataRowView)grid31.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void txtPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the grid, so a row can be picked with the keyboard alone.
            if (e.KeyCode == Keys.Return) Pesquisar();
            if (e.KeyCode == Keys.Down) grid31.Focus();
        }

        private void grid31_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header selects nothing.
            if (e.RowIndex >= 0) Seleciona();
        }

        private void grid31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Without this, the grid would move to the next row on Enter before the row is
                // read.
                e.Handled = true;
                Seleciona();
            }
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            Seleciona();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees Escape before the focused control does, and closing here leaves
            // drRetorno null.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
