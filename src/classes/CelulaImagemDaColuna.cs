using System.ComponentModel;
using System.Windows.Forms;

namespace nota.classes
{
    /// <summary>
    /// Célula de coluna de imagem que, sem valor próprio, mostra a imagem da coluna (os botões de
    /// ação do monitor das NFS-e). No .NET a coluna já faz isso; no Mono a célula sem valor mostra a
    /// imagem de "faltando".
    /// </summary>
    public class CelulaImagemDaColuna : DataGridViewImageCell
    {
        public override object DefaultNewRowValue
        {
            get { return (OwningColumn as DataGridViewImageColumn)?.Image ?? base.DefaultNewRowValue; }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value == null || value == System.DBNull.Value)
            {
                System.Drawing.Image imagem = (OwningColumn as DataGridViewImageColumn)?.Image;
                if (imagem != null) return imagem;
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }
}
