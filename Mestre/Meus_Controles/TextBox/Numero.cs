using System;
using System.Globalization;

namespace Meus_Controles.TextBox
{
    /// <summary>
    /// Leitura e escrita de números no formato pt-BR ("1.234,56"), usada pelo TextBox_Monetario
    /// e pelas colunas decimais do Grid3.
    /// </summary>
    public static class Numero
    {
        public static readonly CultureInfo ptBR = new CultureInfo("pt-BR");

        /// <summary> Lê um número (tipo numérico ou texto pt-BR); false se não for número. </summary>
        public static bool Ler(object valor, out decimal numero)
        {
            numero = 0;
            if (valor == null || valor is DBNull || valor is bool) return false;
            if (valor is string)
                return decimal.TryParse(((string)valor).Trim(), NumberStyles.Number | NumberStyles.AllowCurrencySymbol, ptBR, out numero);
            if (!(valor is IConvertible)) return false;
            try { numero = Convert.ToDecimal(valor, ptBR); return true; }
            catch (Exception) { return false; }
        }

        public static string Formata(decimal numero, int casas)
        {
            return numero.ToString("N" + Math.Max(0, casas), ptBR);
        }
    }
}
