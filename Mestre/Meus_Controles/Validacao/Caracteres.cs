namespace Meus_Controles.Validacao
{
    /// <summary>
    /// Teclas aceitas por cada TextBox_global.TipoValida (também nas colunas numéricas do Grid3).
    /// Teclas de controle (apagar, colar, copiar) passam sempre.
    /// </summary>
    public static class Caracteres
    {
        public static bool Permitido(TextBox_global.TipoValida tipo, char c)
        {
            if (char.IsControl(c) || char.IsDigit(c)) return true;
            switch (tipo)
            {
                case TextBox_global.TipoValida.Inteiro:
                case TextBox_global.TipoValida.INTEIROS:
                case TextBox_global.TipoValida.MiniInteiro:
                case TextBox_global.TipoValida.edit_numero:
                    return false;
                case TextBox_global.TipoValida.Numerico:
                case TextBox_global.TipoValida.Númerico:
                    return c == ',';
                case TextBox_global.TipoValida.CNPJ:
                case TextBox_global.TipoValida.INSCRICAO_CPF_CNPJ:
                    return c == '.' || c == '/' || c == '-';
                default:
                    return true;
            }
        }
    }
}
