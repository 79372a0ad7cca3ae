/*
 * Edits a masked grid cell. The cell fills it while iniciando is on; after that, each text change
 * marks the grid's current cell dirty. On commit the grid reads EditingControlFormattedValue,
 * which is the text in the TextMaskFormat chosen by the cell.
 */
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary> Controle de edição da MaskedTextBoxCell; o valor é o texto no TextMaskFormat da coluna. </summary>
    public class MaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        /// <summary> Ligado enquanto a célula preenche o controle, para não marcar a célula como alterada. </summary>
        internal bool iniciando;

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            // With a mask set and no edit position filled, an untouched cell returns "" instead of
            // a text made only of literals or prompt characters.
            get { return MaskedTextProvider != null && MaskedTextProvider.AssignedEditPositionCount == 0 && Mask.Length > 0 ? "" : Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle estilo)
        {
            if (estilo.Font != null) Font = estilo.Font;
            ForeColor = estilo.ForeColor;
            // A translucent cell back color is replaced with the system window color, because a
            // text box cannot take a non-opaque BackColor.
            BackColor = estilo.BackColor.A == 255 ? estilo.BackColor : System.Drawing.SystemColors.Window;
        }

        public bool EditingControlWantsInputKey(Keys tecla, bool dataGridViewWantsInputKey)
        {
            switch (tecla & Keys.KeyCode)
            {
                // Caret movement and Delete stay inside the control. Other keys go to the grid
                // whenever it wants them, such as Tab or Enter.
                case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Without selectAll, the caret goes after the last character.
            if (selectAll) SelectAll(); else Select(Text.Length, 0);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (iniciando) return;
            EditingControlValueChanged = true;
            // This tells the grid the cell value changed, so the new text is committed when the
            // cell is left.
            if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
