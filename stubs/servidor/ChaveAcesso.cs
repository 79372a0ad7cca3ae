// Servidor substituto (ver Program.cs): chave de acesso de 44 dígitos (NF-e, NFC-e, CT-e, MDF-e):
// cUF(2) AAMM(4) CNPJ/CPF(14) modelo(2) série(3) número(9) tpEmis(1) código numérico(8) DV(1).
using System.Linq;

namespace servidor
{
    public static class ChaveAcesso
    {
        /// <summary>Dígito verificador módulo 11 (pesos 2 a 9 da direita para a esquerda) de 43 dígitos.</summary>
        public static char Digito(string chave43)
        {
            int soma = 0, peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return resto < 2 ? '0' : (char)('0' + 11 - resto);
        }

        /// <summary>44 dígitos e dígito verificador certo.</summary>
        public static bool Valida(string chave)
        {
            return chave != null && chave.Length == 44 && chave.All(char.IsDigit) && Digito(chave.Substring(0, 43)) == chave[43];
        }

        /// <summary>A chave que os campos do documento formam (com o DV calculado).</summary>
        public static string Monta(string cUF, string aamm, string cnpj_cpf, string modelo, string serie, string numero, string tpEmis, string codigo)
        {
            string c = cUF.PadLeft(2, '0') + aamm + cnpj_cpf.PadLeft(14, '0') + modelo.PadLeft(2, '0') + serie.PadLeft(3, '0') +
                numero.PadLeft(9, '0') + tpEmis + codigo.PadLeft(8, '0');
            return c.Length == 43 && c.All(char.IsDigit) ? c + Digito(c) : c;
        }
    }
}
