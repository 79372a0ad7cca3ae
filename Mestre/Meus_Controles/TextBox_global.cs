using System.Drawing;
using System.Windows.Forms;
using Meus_Controles.Validacao;

namespace Meus_Controles
{
    /// <summary>
    /// Caixa de texto padrão das telas. Tipo restringe o que pode ser digitado (só números, números
    /// com vírgula, CNPJ/CPF com pontuação ou texto livre).
    /// </summary>
    public class TextBox_global : System.Windows.Forms.TextBox
    {
        public enum TipoValida
        {
            Texto_Livre, Texto_, edit_texto,
            Inteiro, INTEIROS, MiniInteiro, edit_numero,
            Numerico, Númerico,
            CNPJ, INSCRICAO_CPF_CNPJ
        }

        public TipoValida Tipo { get; set; }

        /// <summary> Cor de fundo normal da caixa (só guardada). </summary>
        public Color Cor_padrao { get; set; } = SystemColors.Window;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Caracteres.Permitido(Tipo, e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
