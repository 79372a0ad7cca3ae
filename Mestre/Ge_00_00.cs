using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;

namespace Mestre
{
    /// <summary>
    /// Janela principal (MDI). Lê o nome da empresa e os itens de menu do usuário e abre as telas
    /// do módulo de notas (nota.dll) como filhas.
    /// </summary>
    public partial class Ge_00_00 : Form
    {
        public static Ge_00_00 mestre;

        public string nome_empresa = "";
        public string primeira_entrada_caixa;
        // Tipo do item de menu aberto por último; as telas leem para saber o documento a tratar.
        public int Tipo;
        public DataTable dt_menus_itens;
        // tipo do usuário (empresa_senhas.tipo; 2 = gerente) e o vendedor ligado a ele
        public int TipoUsuario;
        public classes.configuracao_usuario configUsuario = new classes.configuracao_usuario();

        public MenuStrip menu;
        public ToolStripMenuItem menu_modulos;

        public Ge_00_00()
        {
            mestre = this;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1200, 850);
            WindowState = FormWindowState.Maximized;
            menu = new MenuStrip();
            menu_modulos = new ToolStripMenuItem("Módulos");
            menu.Items.Add(menu_modulos);
            MainMenuStrip = menu;
            Controls.Add(menu);
            CarregaDados();
        }

        // Empresa e permissões do usuário das configurações.
        private void CarregaDados()
        {
            int empresa = Properties.Settings.Default.SettingEmpresa;
            string usuario = Properties.Settings.Default.SettingUsuario;
            classes.comandos_sql sql_ = new classes.comandos_sql();
            DataTable empresa_ = sql_.RetornaDataSet("SELECT nome FROM diversos WHERE record_id = @empresa",
                new NpgsqlParameter("empresa", empresa)).Tables[0];
            nome_empresa = empresa_.Rows.Count > 0 ? empresa_.Rows[0]["nome"].ToString() : "";
            dt_menus_itens = sql_.RetornaDataSet("SELECT programa, tipo, descricao FROM menus_itens WHERE empresa_id = @empresa AND usuario = @usuario ORDER BY descricao",
                new NpgsqlParameter("empresa", empresa), new NpgsqlParameter("usuario", usuario)).Tables[0];
            Text = nome_empresa + " - " + usuario;
            DataTable senha = sql_.RetornaDataSet("SELECT tipo, vendedor FROM empresa_senhas WHERE empresa_id = @empresa AND usuario = @usuario",
                new NpgsqlParameter("empresa", empresa), new NpgsqlParameter("usuario", usuario)).Tables[0];
            if (senha.Rows.Count > 0)
            {
                TipoUsuario = senha.Rows[0]["tipo"] == DBNull.Value ? 0 : Convert.ToInt32(senha.Rows[0]["tipo"]);
                configUsuario.Vendedor = senha.Rows[0]["vendedor"] == DBNull.Value ? 0 : Convert.ToInt32(senha.Rows[0]["vendedor"]);
            }
            foreach (DataRow dr in dt_menus_itens.Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(dr["descricao"].ToString()) { Tag = dr };
                item.Click += menu_item_Click;
                menu_modulos.DropDownItems.Add(item);
            }
        }

        // Abre a tela do item como filha MDI, criada a partir de nota.dll.
        private void menu_item_Click(object sender, EventArgs e)
        {
            DataRow dr = (DataRow)((ToolStripMenuItem)sender).Tag;
            Tipo = Convert.ToInt32(dr["tipo"]);
            Form tela = Assembly.LoadFrom("nota.dll").CreateInstance("nota." + dr["programa"]) as Form;
            if (tela == null)
            {
                MessageBox.Show("Programa " + dr["programa"] + " não disponível.", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            tela.MdiParent = this;
            tela.Show();
        }
    }
}
