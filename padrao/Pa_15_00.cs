using System;
using System.Windows.Forms;
using Meus_Controles;

namespace padrao
{
    /// <summary>
    /// Editor de texto das mensagens: o texto em txt e, em tv, os campos que podem ser citados (um
    /// duplo clique num campo o insere no cursor). Salvar devolve o texto conforme o tipo: 1 = a
    /// coluna "mensagem" da linha drItem; 2 = a célula "justificativa" da linha atual da grade
    /// gridArquivos da tela Chamado, a que o abriu.
    /// </summary>
    public partial class Pa_15_00 : Form_pai2
    {
        public System.Data.DataRow drItem;
        public int tipo = 0;
        public Form Chamado;

        public Pa_15_00()
        {
            InitializeComponent();
        }

        private void tbrSalvar_Click(object sender, EventArgs e)
        {
            if (tipo == 1 && drItem != null)
                drItem["mensagem"] = txt.Text;
            else if (tipo == 2)
            {
                foreach (Form f in Application.OpenForms)
                {
                    Control[] grade = f == Chamado ? f.Controls.Find("gridArquivos", true) : new Control[0];
                    if (grade.Length > 0 && ((DataGridView)grade[0]).CurrentRow != null)
                    {
                        ((DataGridView)grade[0]).CurrentRow.Cells["justificativa"].Value = txt.Text;
                        break;
                    }
                }
            }
            Close();
        }

        private void tv_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count == 0)
            {
                txt.SelectedText = e.Node.Text;
                txt.Focus();
            }
        }

        private void tbrFecharPnDocs_Click(object sender, EventArgs e)
        {
            pnDocs.Visible = false;
        }

        private void tbrFecharPnCampos_Click(object sender, EventArgs e)
        {
            panel2.Visible = false;
        }
    }
}
