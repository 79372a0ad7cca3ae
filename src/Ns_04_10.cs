/*
 * Reads the calling screen's total and its dtFinanceiro table through reflection, fills the three
 * combo boxes from the database and builds an installment table that the user can edit. The
 * installments either start as a copy of the rows the caller already had or are generated from the
 * chosen plan. The fields total, dtParcelas and dtDestino are shared by every method. On confirm,
 * the sum is checked against total and the installments are written back into the caller's own
 * table, so the caller sees the change without any return value.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre.classes;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Plano de pagamento das telas de nota de serviço (Ns_04_00, Ns_05_00, Ns_06_00), do CT-e (Cp_06_00) e da
    /// NFC-e (Nt_08_20): gera as parcelas do total da tela (txtTotalReceber, txtTotalPagar, txtValReceber ou
    /// txtTotalNota) pelas condições do plano escolhido
    /// (planos_condicoes: dias a partir de hoje; sem plano, uma parcela à vista), com a forma de
    /// pagamento e a conta; as parcelas podem ser editadas e, ao confirmar, substituem as linhas da
    /// dtFinanceiro da tela aberta com o nome recebido (parcela, vencimento, valor, tipo,
    /// tipo_string, auxiliar, nome_conta).
    /// </summary>
    public partial class Ns_04_10 : Form
    {
        /// <summary>
        /// Null when no open form has the given name; then Campo returns null, total stays 0,
        /// dtDestino stays null and confirming only closes the form.
        /// </summary>
        Form tela;
        DataTable dtDestino;
        decimal total = 0;
        DataTable dtParcelas = new DataTable();
        comandos_sql ConsultaSQL = new comandos_sql();

        public Ns_04_10(string formulario)
        {
            InitializeComponent();
            tela = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formulario);
            dtDestino = Campo("dtFinanceiro") as DataTable;
            // The four names are tried in order with a recursive search, and the first match wins;
            // text that does not parse leaves total at 0.
            Control[] caixa = tela == null ? new Control[0] : tela.Controls.Find("txtTotalReceber", true);
            if (caixa.Length == 0 && tela != null) caixa = tela.Controls.Find("txtTotalPagar", true);
            if (caixa.Length == 0 && tela != null) caixa = tela.Controls.Find("txtValReceber", true);
            if (caixa.Length == 0 && tela != null) caixa = tela.Controls.Find("txtTotalNota", true);
            if (caixa.Length > 0) decimal.TryParse(caixa[0].Text, out total);
            lblTotal.Text = total.ToString("N2");

            NpgsqlParameter empresa = new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
            // The union adds a record_id 0 entry that is not in planos; for it GeraParcelas falls
            // back to one installment due today when planos_condicoes has no row for plan 0.
            DataTable planos = ConsultaSQL.RetornaDataSet("SELECT 0 AS record_id, 'À VISTA' AS descricao UNION ALL SELECT record_id, descricao FROM planos ORDER BY record_id").Tables[0];
            cbPlano.DataSource = planos;
            cbPlano.DisplayMember = "descricao";
            cbPlano.ValueMember = "record_id";
            cbForma.DataSource = ConsultaSQL.RetornaDataSet("SELECT item, descricao FROM tabelasitens WHERE tabela_id = 25 ORDER BY item").Tables[0];
            cbForma.DisplayMember = "descricao";
            cbForma.ValueMember = "item";
            cbConta.DataSource = ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao FROM contas WHERE empresa_id = @empresa ORDER BY descricao", empresa).Tables[0];
            cbConta.DisplayMember = "descricao";
            cbConta.ValueMember = "auxiliar";

            // Column names match those of dtDestino, because copying in both directions pairs
            // columns by name and skips any that the other table lacks.
            dtParcelas.Columns.Add("parcela", typeof(short));
            dtParcelas.Columns.Add("vencimento", typeof(DateTime));
            dtParcelas.Columns.Add("valor", typeof(decimal));
            dtParcelas.Columns.Add("tipo", typeof(int));
            dtParcelas.Columns.Add("tipo_string", typeof(string));
            dtParcelas.Columns.Add("auxiliar", typeof(long));
            dtParcelas.Columns.Add("nome_conta", typeof(string));
            grid31.DataSource = dtParcelas;

            //conta padrão da tela (débito de vendas) e o plano do cliente
            object conta = Campo("Conta_Debito_vendas");
            if (conta != null && Convert.ToInt64(conta) > 0) cbConta.SelectedValue = Convert.ToInt64(conta);
            object plano = Campo("plano_pagto_cliente");
            // The plan is selected only if it appears in the list; otherwise the first entry, À
            // VISTA, stays selected.
            if (plano != null && planos.Select("record_id = " + Convert.ToInt32(plano)).Length > 0) cbPlano.SelectedValue = Convert.ToInt32(plano);

            //as parcelas já definidas na tela, ou as do plano
            if (dtDestino != null && dtDestino.Rows.Count > 0)
            {
                // Null and empty values are skipped so the typed columns here are never handed an
                // empty string; skipped cells stay null.
                foreach (DataRow dr in dtDestino.Rows)
                {
                    DataRow nova = dtParcelas.NewRow();
                    foreach (DataColumn c in dtParcelas.Columns)
                        if (dtDestino.Columns.Contains(c.ColumnName) && dr[c.ColumnName] != DBNull.Value && dr[c.ColumnName].ToString() != "")
                            nova[c.ColumnName] = dr[c.ColumnName];
                    dtParcelas.Rows.Add(nova);
                }
            }
            else GeraParcelas();
        }

        //campo (público ou não) da tela chamadora; null se não houver
        private object Campo(string nome)
        {
            FieldInfo f = tela?.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return f?.GetValue(tela);
        }

        //divide o total pelas condições do plano; a diferença do arredondamento fica na primeira parcela
        private void GeraParcelas()
        {
            dtParcelas.Rows.Clear();
            int plano = cbPlano.SelectedValue == null ? 0 : Convert.ToInt32(cbPlano.SelectedValue);
            DataTable dias = ConsultaSQL.RetornaDataSet("SELECT dias FROM planos_condicoes WHERE plano_id = @plano ORDER BY dias",
                new NpgsqlParameter("plano", plano)).Tables[0];
            // With no conditions, one row of zero days gives a single installment due today for
            // the whole total.
            if (dias.Rows.Count == 0) dias.Rows.Add(0);
            // Example: total 100.00 over three conditions gives 33.33 each, and the first takes
            // 100.00 − 66.66 = 33.34, so the sum always equals total.
            decimal parcela = Math.Round(total / dias.Rows.Count, 2);
            for (int i = 0; i < dias.Rows.Count; i++)
            {
                DataRow nova = dtParcelas.NewRow();
                nova["parcela"] = i + 1;
                nova["vencimento"] = DateTime.Today.AddDays(Convert.ToInt32(dias.Rows[i]["dias"]));
                nova["valor"] = i == 0 ? total - parcela * (dias.Rows.Count - 1) : parcela;
                dtParcelas.Rows.Add(nova);
            }
            AplicaFormaConta();
        }

        private void AplicaFormaConta()
        {
            foreach (DataRow dr in dtParcelas.Rows)
            {
                // An empty combo gives a null SelectedValue, which is stored as DBNull because a
                // DataRow cannot hold null.
                dr["tipo"] = cbForma.SelectedValue ?? DBNull.Value;
                dr["tipo_string"] = cbForma.Text;
                dr["auxiliar"] = cbConta.SelectedValue ?? DBNull.Value;
                dr["nome_conta"] = cbConta.Text;
            }
        }

        private void btnGerar_Click(object sender, EventArgs e)
        {
            GeraParcelas();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so that Compute and AplicaFormaConta see its
            // value.
            grid31.EndEdit();
            // Form and account are applied again here, so a combo changed after generating still
            // reaches every row, including rows the user edited.
            AplicaFormaConta();
            object somado = dtParcelas.Compute("SUM(valor)", "");
            // Compute returns DBNull when there are no rows or every valor is null.
            decimal soma = somado == DBNull.Value ? 0 : Convert.ToDecimal(somado);
            // Any difference of a cent or more is refused, as is an empty table, and the form
            // stays open.
            if (dtParcelas.Rows.Count == 0 || Math.Abs(soma - total) >= 0.01m)
            {
                MessageBox.Show("A soma das parcelas (" + soma.ToString("N2") + ") difere do total (" + total.ToString("N2") + ")!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dtDestino != null)
            {
                // The caller's rows are replaced, not merged; where the caller's column is a
                // string, a DateTime is written as dd/MM/yyyy text.
                dtDestino.Rows.Clear();
                foreach (DataRow dr in dtParcelas.Rows)
                {
                    DataRow nova = dtDestino.NewRow();
                    foreach (DataColumn c in dtParcelas.Columns)
                        if (dtDestino.Columns.Contains(c.ColumnName))
                            nova[c.ColumnName] = dtDestino.Columns[c.ColumnName].DataType == typeof(string) && dr[c] is DateTime
                                ? ((DateTime)dr[c]).ToString("dd/MM/yyyy") : dr[c];
                    dtDestino.Rows.Add(nova);
                }
            }
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
