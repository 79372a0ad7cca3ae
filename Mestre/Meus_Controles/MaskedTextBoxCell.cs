/*
 * Shows a cell's formatted value and prepares editing. The grid creates the editor from EditType,
 * then InitializeEditingControl copies the owning column's mask settings and the cell's formatted
 * text into it. KeyEntersEditMode decides which keystrokes open the editor, and Paint draws the
 * background, border and text itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Célula da MaskedTextBoxColumn: mostra o texto formatado e edita com um MaskedTextBoxEditingControl.
    /// Deriva de DataGridViewCell, e não de DataGridViewTextBoxCell, porque no Mono a célula de texto
    /// troca o controle de edição pela sua própria caixa de texto.
    /// </summary>
    public class MaskedTextBoxCell : DataGridViewCell
    {
        public override Type EditType { get { return typeof(MaskedTextBoxEditingControl); } }

        public override Type FormattedValueType { get { return typeof(string); } }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            MaskedTextBoxEditingControl controle = DataGridView.EditingControl as MaskedTextBoxEditingControl;
            MaskedTextBoxColumn coluna = OwningColumn as MaskedTextBoxColumn;
            // With no MaskedTextBoxEditingControl in place, only the base setup runs.
            if (controle == null) return;
            // The flag stays on while Text is filled in, so OnTextChanged does not mark the cell
            // dirty. It is cleared only after EditingControlValueChanged is reset.
            controle.iniciando = true;
            controle.EditingControlDataGridView = DataGridView;
            controle.EditingControlRowIndex = rowIndex;
            controle.BorderStyle = BorderStyle.None;
            // No column or a null mask gives an empty mask, so the control takes free text.
            controle.Mask = coluna == null || coluna.Mask == null ? "" : coluna.Mask;
            // A PromptChar of '\0' counts as unset and keeps the control's current prompt
            // character.
            if (coluna != null && coluna.PromptChar != '\0') controle.PromptChar = coluna.PromptChar;
            controle.ValidatingType = coluna == null ? null : coluna.ValidatingType;
            // Valor que não é texto (data, número) precisa dos literais para ser lido de volta.
            bool literais = coluna == null || coluna.IncludeLiterals || (ValueType != null && ValueType != typeof(string));
            bool prompt = coluna != null && coluna.IncludePrompt;
            // A string column with IncludeLiterals off and IncludePrompt on gets IncludePrompt. A
            // DateTime column with both off still gets IncludeLiterals, because literais is forced
            // true for non-string values.
            controle.TextMaskFormat = literais ? (prompt ? MaskFormat.IncludePromptAndLiterals : MaskFormat.IncludeLiterals)
                                               : (prompt ? MaskFormat.IncludePrompt : MaskFormat.ExcludePromptAndLiterals);
            controle.Text = initialFormattedValue == null ? "" : initialFormattedValue.ToString();
            controle.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            controle.EditingControlValueChanged = false;
            controle.iniciando = false;
        }

        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            if (e.Alt || e.Control) return false;
            // Alt or Ctrl combinations never start editing. Keys D0 to Z cover the digit and
            // letter keys. NumPad0 to Divide adds the keypad digits and the operator keys, and
            // Space also starts editing.
            return (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.Divide) || e.KeyCode == Keys.Space;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            bool selecionada = (cellState & DataGridViewElementStates.Selected) != 0;
            // Each part is drawn only when paintParts asks for it. The selected state switches
            // both fill and text to the selection colors.
            if ((paintParts & DataGridViewPaintParts.Background) != 0)
                using (SolidBrush fundo = new SolidBrush(selecionada ? cellStyle.SelectionBackColor : cellStyle.BackColor))
                    graphics.FillRectangle(fundo, cellBounds);
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            // The text is inset 2 pixels on each side, kept to one vertically centered line, and
            // cut with an ellipsis when too long.
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0 && formattedValue != null)
                TextRenderer.DrawText(graphics, formattedValue.ToString(), cellStyle.Font, Rectangle.Inflate(cellBounds, -2, 0),
                    selecionada ? cellStyle.SelectionForeColor : cellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
