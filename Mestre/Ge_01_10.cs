using System.Windows.Forms;

namespace Mestre
{
    /// <summary>
    /// Lista das teclas de atalho de uma tela: cada AdicionaAtalho põe uma linha (tecla e função)
    /// em listView1; um par vazio separa os grupos.
    /// </summary>
    public partial class Ge_01_10 : Form
    {
        public Ge_01_10()
        {
            InitializeComponent();
        }

        public void AdicionaAtalho(string tecla, string funcao)
        {
            listView1.Items.Add(new ListViewItem(new string[] { tecla, funcao }));
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return) Close();
        }
    }
}
