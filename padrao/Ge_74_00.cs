using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;

namespace padrao
{
    /// <summary>
    /// Pesquisa de CFOP (tabela cfo) em bsCFOP (codigo, descricao, abreviado), filtrada pelo começo
    /// do código digitado em txtCFOP. Com formulario preenchido, o duplo clique leva o código ao
    /// txtCFOP da tela aberta com esse nome; sem ele, a tela chamadora trata o duplo clique de grid31.
    /// </summary>
    public partial class Ge_74_00 : Form
    {
        public string formulario = "";

        public Ge_74_00()
        {
            InitializeComponent();
            bsCFOP.DataSource = new comandos_sql().RetornaDataSet("SELECT codigo, descricao, abreviado FROM cfo ORDER BY codigo").Tables[0];
            grid31.DataSource = bsCFOP;
        }

        private void txtCFOP_TextChanged(object sender, EventArgs e)
        {
            bsCFOP.Filter = "codigo LIKE '" + utilitarios.RetornaNumeros(txtCFOP.Text) + "%'";
        }

        private void grid31_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (string.IsNullOrEmpty(formulario) || bsCFOP.Current == null) return;
            foreach (Form tela in Application.OpenForms)
            {
                if (tela.Name != formulario) continue;
                Control[] campo = tela.Controls.Find("txtCFOP", true);
                if (campo.Length > 0)
                {
                    campo[0].Text = ((DataRowView)bsCFOP.Current)["codigo"].ToString();
                    campo[0].Focus();
                }
                break;
            }
            Close();
        }
    }
}
