/*
 * Lists the company's ready-made messages and inserts the chosen one into another open form. The
 * constructor loads the grid at once. Incluir stores a new message and reloads the grid. Escolhe
 * looks for an open form whose Name equals formulario, appends the message to its
 * txtDadosAdicionais control, and then closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Mensagens prontas da empresa (mensagens_prontas): a escolhida (duplo clique ou Enter) é
    /// acrescentada ao txtDadosAdicionais da tela aberta com o nome recebido; txtNova + Incluir
    /// grava uma mensagem nova.
    /// </summary>
    public partial class Ge_97_00 : Form
    {
        string formulario;
        comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Read from the settings on every use, so queries and inserts follow the current company.
        /// </summary>
        int Empresa { get { return Mestre.Properties.Settings.Default.SettingEmpresa; } }

        public Ge_97_00(string formulario)
        {
            InitializeComponent();
            this.formulario = formulario;
            CarregaMensagens();
        }

        private void CarregaMensagens()
        {
            grid31.DataSource = ConsultaSQL.RetornaDataSet("SELECT record_id, descricao FROM mensagens_prontas WHERE empresa_id = @empresa ORDER BY descricao",
                new NpgsqlParameter("empresa", Empresa)).Tables[0];
        }

        private void btnIncluir_Click(object sender, EventArgs e)
        {
            // Blank text is ignored and nothing is written.
            if (txtNova.Text.Trim().Length == 0) return;
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO mensagens_prontas(empresa_id, descricao) VALUES(@empresa, @descricao)");
            cmd.Parameters.AddWithValue("empresa", Empresa);
            cmd.Parameters.AddWithValue("descricao", txtNova.Text.Trim());
            ConsultaSQL.RetornaUpdate(new List<NpgsqlCommand> { cmd });
            txtNova.Clear();
            // Reloading shows the new message in its descricao position.
            CarregaMensagens();
        }

        private void Escolhe()
        {
            if (grid31.CurrentRow == null) return;
            string mensagem = grid31.CurrentRow.Cells["colDescricao"].Value.ToString();
            foreach (Form tela in Application.OpenForms)
            {
                // The match is on Form.Name, not on the form's caption.
                if (tela.Name != formulario) continue;
                Control[] campo = tela.Controls.Find("txtDadosAdicionais", true);
                if (campo.Length > 0)
                    campo[0].Text = (campo[0].Text.Trim() + " " + mensagem).Trim();
                // Only the first form with that name is used, even when it has no such field.
                break;
            }
            // The form closes even if no open form matched.
            Close();
        }

        private void grid31_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Escolhe();
        }

        private void grid31_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Marking the key handled keeps the grid from moving to the next row before the choice
            // is read.
            e.Handled = true;
            Escolhe();
        }
    }
}
