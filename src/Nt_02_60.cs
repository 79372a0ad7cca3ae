using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace nota
{
    /// <summary>
    /// Escolha do pedido quando a pesquisa da tela de emissão acha mais de um (dtPedido com pedidos
    /// diferentes, por exemplo a mesma nota em séries diferentes): lista um pedido por linha e, com o
    /// duplo clique ou Enter, põe o escolhido no txtPedido da tela dona da dtPedido e o carrega, depois
    /// que a pesquisa que abriu esta tela terminou.
    /// </summary>
    public class Nt_02_60 : Form
    {
        DataTable dtPedido;
        DataGridView gridPedidos = new DataGridView();

        public Nt_02_60(DataTable dtPedido)
        {
            this.dtPedido = dtPedido;
            Text = "ESCOLHA O PEDIDO";
            Size = new System.Drawing.Size(600, 300);
            StartPosition = FormStartPosition.CenterScreen;
            gridPedidos.Dock = DockStyle.Fill;
            gridPedidos.ReadOnly = true;
            gridPedidos.AllowUserToAddRows = false;
            gridPedidos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridPedidos.DataSource = new DataView(dtPedido).ToTable(true, "pedido", "nota", "emissao", "nome_cliente");
            gridPedidos.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Escolhe(); };
            gridPedidos.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Escolhe(); } };
            Controls.Add(gridPedidos);
        }

        private void Escolhe()
        {
            if (gridPedidos.CurrentRow == null) return;
            string pedido = gridPedidos.CurrentRow.Cells["pedido"].Value.ToString();
            foreach (Form tela in Application.OpenForms)
            {
                FieldInfo campo = tela.GetType().GetField("dtPedido");
                if (campo == null || campo.GetValue(tela) != dtPedido) continue;
                Control[] txtPedido = tela.Controls.Find("txtPedido", true);
                MethodInfo carrega = tela.GetType().GetMethod("txtPedido_PreviewKeyDown", new Type[] { typeof(object), typeof(PreviewKeyDownEventArgs) });
                if (txtPedido.Length == 0 || carrega == null) break;
                txtPedido[0].Text = pedido;
                tela.BeginInvoke((MethodInvoker)delegate { carrega.Invoke(tela, new object[] { txtPedido[0], new PreviewKeyDownEventArgs(Keys.Enter) }); });
                break;
            }
            Close();
        }
    }
}
