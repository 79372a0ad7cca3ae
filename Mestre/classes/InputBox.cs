using System.Windows.Forms;

namespace Mestre.classes
{
    /// <summary>
    /// Caixa de digitação: o construtor mostra a pergunta e espera. O texto digitado fica em
    /// FileName ("" quando cancelada) e o botão usado em dialogResult.
    /// </summary>
    public partial class InputBox : Form
    {
        public string FileName = "";
        public DialogResult dialogResult;

        public InputBox(string titulo, string pergunta, string padrao)
        {
            InitializeComponent();
            Text = titulo;
            lblPergunta.Text = pergunta;
            txtValor.Text = padrao;
            dialogResult = ShowDialog();
            if (dialogResult == DialogResult.OK) FileName = txtValor.Text;
        }
    }
}
