using System.Windows.Forms;
using Meus_Controles.TextBox;

namespace Meus_Controles
{
    /// <summary>
    /// Caixa de valor em pt-BR ("0,00"). Aceita só números, vírgula, ponto e sinal; ao sair formata
    /// o valor com as casas decimais de Casas_Decimais, ou numero_casas_decimais_manual quando
    /// casas_decimais_manual está ligado. Texto vazio ou inválido vira zero.
    /// </summary>
    public class TextBox_Monetario : System.Windows.Forms.TextBox
    {
        public enum NDecimais { uma_casas = 1, Duas_casas = 2, C2 = 2, _2 = 2, Quatro = 4 }

        public NDecimais Casas_Decimais { get; set; } = NDecimais.Duas_casas;

        public bool casas_decimais_manual { get; set; }

        public double numero_casas_decimais_manual { get; set; } = 2;

        public TextBox_Monetario()
        {
            Text = "0,00";
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!(char.IsControl(c) || char.IsDigit(c) || c == ',' || c == '.' || c == '-')) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            decimal valor;
            if (!Numero.Ler(Text, out valor)) valor = 0;
            string texto = Numero.Formata(valor, casas_decimais_manual ? (int)numero_casas_decimais_manual : (int)Casas_Decimais);
            if (Text != texto) Text = texto;
            base.OnLeave(e);
        }
    }
}
