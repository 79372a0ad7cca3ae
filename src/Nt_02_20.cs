using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Pré-parcelas da nota de um pedido que não passou pelo caixa: as datas de vencimento das
    /// parcelas do pedido (dtPedido da tela chamadora) com o total da nota (txtTotalNota) repartido
    /// entre elas; a última leva a diferença dos centavos. A tela mostra a tabela que
    /// RetornaPreParcelas devolve.
    /// </summary>
    public class Nt_02_20 : Form
    {
        readonly string formulario;
        public DataTable dtPreParcelas = new DataTable();
        DataGridView gridParcelas;

        public Nt_02_20(string formulario)
        {
            this.formulario = formulario;
            Name = "Nt_02_20";
            Text = "PRÉ-PARCELAS";
            Size = new Size(560, 300);
            foreach (string c in new[] { "parcela", "vencimento", "valor", "valor_anterior", "tipo", "tipo_string", "nome_conta", "auxiliar" })
                dtPreParcelas.Columns.Add(c, c == "parcela" ? typeof(int) : c == "vencimento" ? typeof(DateTime) : c == "valor" || c == "valor_anterior" ? typeof(decimal) : typeof(string));
            gridParcelas = new DataGridView { Dock = DockStyle.Fill, DataSource = dtPreParcelas, AllowUserToAddRows = false, ReadOnly = true };
            Controls.Add(gridParcelas);
        }

        public DataTable RetornaPreParcelas()
        {
            dtPreParcelas.Clear();
            dynamic tela = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formulario);
            if (tela == null)
                return dtPreParcelas;
            DataTable pedido = tela.dtPedido;
            if (pedido.Rows.Count == 0)
                return dtPreParcelas;
            decimal total;
            decimal.TryParse((string)tela.txtTotalNota.Text, out total);
            decimal parcela = Math.Round(total / pedido.Rows.Count, 2);
            for (int i = 0; i < pedido.Rows.Count; i++)
            {
                DataRow p = pedido.Rows[i];
                DataRow dr = dtPreParcelas.NewRow();
                dr["parcela"] = p["parcela"];
                dr["vencimento"] = p["vencimento"];
                dr["valor"] = i == pedido.Rows.Count - 1 ? total - parcela * (pedido.Rows.Count - 1) : parcela;
                dr["valor_anterior"] = p["valor"];
                dr["tipo"] = p["tipo"];
                dr["tipo_string"] = p["tipo_string"];
                dr["nome_conta"] = p["nome_conta"];
                dr["auxiliar"] = p["auxiliar"];
                dtPreParcelas.Rows.Add(dr);
            }
            return dtPreParcelas;
        }
    }
}
