using System;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Coluna de grade editada com máscara (Mask, PromptChar, ValidatingType). IncludeLiterals e
    /// IncludePrompt dizem o que o valor guardado leva de literais e de caracteres de prompt.
    /// Campo_Validar só é guardado.
    /// </summary>
    public class MaskedTextBoxColumn : DataGridViewColumn
    {
        public MaskedTextBoxColumn() : base(new MaskedTextBoxCell())
        {
        }

        public string Mask { get; set; }
        public char PromptChar { get; set; } = '_';
        public Type ValidatingType { get; set; }
        public bool IncludeLiterals { get; set; }
        public bool IncludePrompt { get; set; }
        public string Campo_Validar { get; set; }

        public override object Clone()
        {
            MaskedTextBoxColumn coluna = (MaskedTextBoxColumn)base.Clone();
            coluna.Mask = Mask;
            coluna.PromptChar = PromptChar;
            coluna.ValidatingType = ValidatingType;
            coluna.IncludeLiterals = IncludeLiterals;
            coluna.IncludePrompt = IncludePrompt;
            coluna.Campo_Validar = Campo_Validar;
            return coluna;
        }
    }
}
