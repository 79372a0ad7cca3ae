/*
 * Asks for a manager's user name and password and checks them against empresa_senhas for the
 * configured company, restricted to tipo 2. The caller reads libera after the dialog closes to
 * learn whether approval was given.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Liberação pelo gerente: usuário e senha de um usuário gerente (empresa_senhas.tipo 2) da
    /// empresa; libera fica true quando conferem.
    /// </summary>
    public partial class Pa_20_00 : Form
    {
        /// <summary>
        /// Stays false on cancel or when the window is closed, so only a matching row grants
        /// release.
        /// </summary>
        public bool libera = false;

        public Pa_20_00()
        {
            InitializeComponent();
        }

        private void btnLiberar_Click(object sender, EventArgs e)
        {
            // The user name is trimmed and compared without regard to case. The password is
            // compared exactly as typed.
            DataTable dt = new comandos_sql().RetornaDataSet("SELECT usuario FROM empresa_senhas WHERE empresa_id = @empresa AND upper(usuario) = upper(@usuario) AND senha = @senha AND tipo = 2",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                new NpgsqlParameter("usuario", txtUsuario.Text.Trim()), new NpgsqlParameter("senha", txtSenha.Text)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Usuário ou senha de gerente inválidos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSenha.Clear();
                txtSenha.Focus();
                return;
            }
            libera = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
