using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles.TextBox;
using Meus_Controles.Validacao;

namespace Meus_Controles
{
    /// <summary>
    /// Grade padrão das telas. As colunas de colunas_decimais (nome ou DataPropertyName) mostram o
    /// valor em pt-BR com duas casas ("1.234,50") e só aceitam números e vírgula; as de
    /// colunas_numerico só aceitam números; com texto_maiusculo o texto digitado vai em maiúsculas.
    /// Tamanho() ajusta a altura para mostrar até Max_de_linhas linhas. As cores de cabeçalho e de
    /// linha alternada são aplicadas como cores simples dos estilos. Colunas ligadas por
    /// DataPropertyName a uma tabela que só ganha colunas depois da ligação (telas que criam as
    /// colunas no construtor) são religadas, o que o DataGridView do Mono não faz sozinho.
    /// </summary>
    public class Grid3 : DataGridView
    {
        public Color AlternateRowColor { get; set; }
        public Color ColumnHeaderCor_Inicial { get; set; }
        public Color ColumnHeaderCor_Final { get; set; }
        public Color ColumnHeaderForeColor { get; set; }
        public Color RowHeaderCor_Inicial { get; set; }
        public Color RowHeaderCor_Final { get; set; }
        public int Max_de_linhas { get; set; } = 10;
        public string[] colunas_decimais { get; set; }
        public string[] colunas_numerico { get; set; }
        public bool texto_maiusculo { get; set; }

        private System.Windows.Forms.TextBox controle_edicao;
        private IBindingList lista_ligada;
        private bool religar;

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        /// <summary> Altura para o cabeçalho e até Max_de_linhas linhas (no mínimo uma). </summary>
        public void Tamanho()
        {
            int linhas = Math.Max(1, Math.Min(Rows.Count, Max_de_linhas > 0 ? Max_de_linhas : Rows.Count));
            int altura = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
            for (int i = 0; i < linhas; i++) altura += i < Rows.Count ? Rows[i].Height : RowTemplate.Height;
            Height = altura + (BorderStyle == BorderStyle.None ? 0 : 2) + 1;
        }

        private static bool NaLista(string[] lista, DataGridViewColumn coluna)
        {
            if (lista == null || coluna == null) return false;
            foreach (string nome in lista)
                if (string.Equals(nome, coluna.Name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(nome, coluna.DataPropertyName, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!AlternateRowColor.IsEmpty) AlternatingRowsDefaultCellStyle.BackColor = AlternateRowColor;
            if (!ColumnHeaderCor_Inicial.IsEmpty || !RowHeaderCor_Inicial.IsEmpty) EnableHeadersVisualStyles = false;
            if (!ColumnHeaderCor_Inicial.IsEmpty) ColumnHeadersDefaultCellStyle.BackColor = ColumnHeaderCor_Inicial;
            if (!ColumnHeaderForeColor.IsEmpty) ColumnHeadersDefaultCellStyle.ForeColor = ColumnHeaderForeColor;
            if (!RowHeaderCor_Inicial.IsEmpty) RowHeadersDefaultCellStyle.BackColor = RowHeaderCor_Inicial;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (lista_ligada != null) lista_ligada.ListChanged -= lista_ligada_ListChanged;
            lista_ligada = DataSource as IBindingList;
            if (lista_ligada != null) lista_ligada.ListChanged += lista_ligada_ListChanged;
            base.OnDataSourceChanged(e);
        }

        private void lista_ligada_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded) return;
            if (IsHandleCreated) Religa();
            else religar = true;
        }

        private void Religa()
        {
            religar = false;
            object fonte = DataSource;
            DataSource = null;
            DataSource = fonte;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (religar) Religa();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            decimal valor;
            if (e.ColumnIndex >= 0 && NaLista(colunas_decimais, Columns[e.ColumnIndex]) && Numero.Ler(e.Value, out valor))
            {
                e.Value = Numero.Formata(valor, 2);
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            System.Windows.Forms.TextBox caixa = e.Control as System.Windows.Forms.TextBox;
            if (caixa != null)
            {
                DataGridViewColumn coluna = CurrentCell == null ? null : Columns[CurrentCell.ColumnIndex];
                bool numerica = NaLista(colunas_decimais, coluna) || NaLista(colunas_numerico, coluna);
                caixa.CharacterCasing = texto_maiusculo && !numerica ? CharacterCasing.Upper : CharacterCasing.Normal;
                if (controle_edicao != caixa)
                {
                    caixa.KeyPress += controle_edicao_KeyPress;
                    controle_edicao = caixa;
                }
            }
            base.OnEditingControlShowing(e);
        }

        private void controle_edicao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CurrentCell == null || sender != EditingControl) return;
            DataGridViewColumn coluna = Columns[CurrentCell.ColumnIndex];
            if (NaLista(colunas_decimais, coluna)) e.Handled = !Caracteres.Permitido(TextBox_global.TipoValida.Numerico, e.KeyChar);
            else if (NaLista(colunas_numerico, coluna)) e.Handled = !Caracteres.Permitido(TextBox_global.TipoValida.Inteiro, e.KeyChar);
        }
    }
}
