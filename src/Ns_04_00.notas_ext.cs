/*
 * Rebuilds the receivable installments in dtFinanceiro, totals service items for a given tax,
 * builds the approximate-tax message and routes clicks in the error grid, all reading form state
 * shared across this partial class. RemontaFinanceiro either regenerates the schedule from the
 * customer's payment plan conditions or keeps a single installment in step with txtTotalReceber.
 * RetornaTotServEsp signs each live service line's amount by an operator taken from dtEspProduto
 * or from the line itself. RetornaImposto caches its classification lookup in dtImp, and an
 * activity rate can override it. gridErros_CellContentClick switches to the tab and control an
 * error row names and opens the matching search or dialog.
 */
using Ionic.Zip;
using MessagingToolkit.QRCode.Codec;
using Meus_Controles;
using Newtonsoft.Json;
using padrao;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web.Services;
using System.Windows.Forms;

namespace nota
{
    public partial class Ns_04_00
    {
        public void RemontaFinanceiro()
        {
            // When checked and a plan is set, every row is discarded and rebuilt; otherwise
            // existing rows are kept and at most a single row is adjusted.
            if (ckRemontarFinanceiro.Checked)
            {
                if (plano_pagto_cliente > 0)
                {
                    // Clearing first means any manual edits to the installments are lost whenever
                    // the plan drives the schedule.
                    dtFinanceiro.Rows.Clear();

                    // Each condition row yields one installment whose "dias" is an offset in days
                    // from today; row order sets the installment number.
                    DataTable pagamentos = ConsultaSQL.RetornaDataSet("SELECT dias FROM planos_condicoes WHERE plano_id = " + plano_pagto_cliente).Tables[0];
                    // The added row keeps num_parc at least 1, so the division below never divides
                    // by zero.
                    if (pagamentos.Rows.Count == 0) pagamentos.Rows.Add(0);

                    int num_parc = pagamentos.Rows.Count;

                    // Convert.ToDecimal parses with the current culture and throws FormatException
                    // when the text is not a number.
                    decimal valor_parcela = System.Convert.ToDecimal(txtTotalReceber.Text);

                    // Rounds each installment to cents; the rounding remainder is added to the
                    // first one below. Example: 100.00 over 3 conditions gives 33.33 each, a
                    // remainder of 0.01, and a first installment of 33.34. A plan with no condition
                    // rows gives one installment due today, as the payment plan screen (Ns_04_10) does.
                    valor_parcela = Math.Round(valor_parcela / num_parc, 2);

                    // The difference can be negative: 100.00 over 6 gives 16.67 each, 100.02 in
                    // all, a difference of -0.02 and a first installment of 16.65.
                    decimal valor_diferenca = System.Convert.ToDecimal(txtTotalReceber.Text) - (valor_parcela * ((decimal)num_parc));

                    for (int i = 0; i < pagamentos.Rows.Count; i++)
                    {
                        DataRow novarowr = dtFinanceiro.NewRow();
                        novarowr["parcela"] = i + 1;
                        // Due dates are stored as dd/MM/yyyy text computed from the current clock,
                        // not as DateTime values.
                        novarowr["vencimento"] = DateTime.Now.AddDays(System.Convert.ToInt32(pagamentos.Rows[i]["dias"])).ToString("dd/MM/yyyy");
                        novarowr["Valor"] = valor_parcela;
                        // Every plan-driven installment gets type 6 with its matching label and
                        // the same sales debit account.
                        novarowr["tipo"] = 6;
                        novarowr["tipo_string"] = "BOLETOS BANCARIOS";
                        novarowr["auxiliar"] = Conta_Debito_vendas;
                        novarowr["nome_conta"] = Nome_Conta_Debito;
                        dtFinanceiro.Rows.Add(novarowr);
                    }

                    if (dtFinanceiro.Rows.Count > 0)
                        dtFinanceiro.Rows[0]["valor"] = System.Convert.ToDecimal(dtFinanceiro.Rows[0]["valor"]) + valor_diferenca;
                }
                else
                {
                    // Without a plan, an installment is only created when the table is empty; with
                    // exactly one row its value follows the total; with two or more rows nothing
                    // changes.
                    if (dtFinanceiro.Rows.Count == 0)
                    {
                        DataRow novarowr = dtFinanceiro.NewRow();
                        novarowr["parcela"] = "1";
                        novarowr["vencimento"] = DateTime.Now.ToString("dd/MM/yyyy");
                        // This path stores Valor as a double, while the plan path stores a
                        // decimal.
                        novarowr["Valor"] = System.Convert.ToDouble(txtTotalReceber.Text);
                        novarowr["tipo"] = 6;
                        novarowr["tipo_string"] = "BOLETOS BANCARIOS";
                        novarowr["auxiliar"] = Conta_Debito_vendas;
                        novarowr["nome_conta"] = Nome_Conta_Debito;
                        dtFinanceiro.Rows.Add(novarowr);
                    }
                    else
                    {
                        if (dtFinanceiro.Rows.Count == 1)
                        {
                            dtFinanceiro.Rows[0]["Valor"] = System.Convert.ToDouble(txtTotalReceber.Text);
                        }
                    }
                }
            }
            else
            {
                // Unchecked takes the same single-row logic, but a new row is typed 5, CREDIÁRIO,
                // instead of bank slips.
                if (dtFinanceiro.Rows.Count == 0)
                {
                    DataRow novarowr = dtFinanceiro.NewRow();
                    novarowr["parcela"] = "1";
                    novarowr["vencimento"] = DateTime.Now.ToString("dd/MM/yyyy");
                    novarowr["Valor"] = System.Convert.ToDouble(txtTotalReceber.Text);
                    novarowr["tipo"] = 5;
                    novarowr["tipo_string"] = "CREDIÁRIO";
                    novarowr["auxiliar"] = Conta_Debito_vendas;
                    novarowr["nome_conta"] = Nome_Conta_Debito;
                    dtFinanceiro.Rows.Add(novarowr);
                }
                else
                {
                    if (dtFinanceiro.Rows.Count == 1)
                    {
                        dtFinanceiro.Rows[0]["Valor"] = System.Convert.ToDouble(txtTotalReceber.Text);
                    }
                }
            }

            // The button is disabled only when a plan is set and rebuilding is checked; a negative
            // plan with the box checked also disables it although no rebuild from the plan
            // happened.
            if (plano_pagto_cliente != 0)
                btnFinanceiro.Enabled = !ckRemontarFinanceiro.Checked;
            else
                btnFinanceiro.Enabled = true;
        }

        /// <summary>
        /// Sums quantity times valor over live service rows. A dtEspProduto match for this tax
        /// decides the sign; otherwise type "3" rows add or subtract by their own operator and
        /// other rows can only subtract. Example: quantity 2, valor 10.50, operator "-" gives
        /// -21.00; any other operator adds nothing.
        /// </summary>
        public decimal RetornaTotServEsp(string imposto)
        {
            decimal tot = 0;
            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                // Reading fields of a deleted row throws, so such rows are skipped.
                if ((dtServicos.Rows[i].RowState != DataRowState.Deleted) && (dtServicos.Rows[i].RowState != DataRowState.Detached))
                {
                    // Only the first matching rule is used; the service code has its quotes
                    // doubled but imposto is inserted as given.
                    DataRow[] drr = dtEspProduto.Select("imposto = '" + imposto + "' AND codigo = '" + dtServicos.Rows[i]["codigo_servico"].ToString().Replace("'", "''") + "'");

                    if (drr.Length > 0)
                    {
                        if (drr[0]["operador"].ToString() == "+")
                            tot = tot + (System.Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * System.Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                        else
                            if (drr[0]["operador"].ToString() == "-")
                            tot = tot - (System.Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * System.Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                    }
                    else
                    {
                        if (dtServicos.Rows[i]["tipo_produto"].ToString() == "3")
                        {
                            if (dtServicos.Rows[i]["operador"].ToString() == "+")
                                tot = tot + (System.Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * System.Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                            else
                                if (dtServicos.Rows[i]["operador"].ToString() == "-")
                                tot = tot - (System.Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * System.Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                        }
                        else
                            if (dtServicos.Rows[i]["operador"].ToString() == "-")
                            tot = tot - (System.Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * System.Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                    }
                }
            }

            return tot;
        }

        /// <summary>
        /// Blank or whitespace-only text becomes "0,00", written with a comma decimal separator;
        /// any other text is returned untrimmed.
        /// </summary>
        public string VerificaZero(string valor)
        {
            if (string.IsNullOrEmpty(valor.Trim()))
                return "0,00";
            else
                return valor;
        }

        private void cbISSRetido_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The limpando_dados flag keeps clearing the form from triggering a full revalidation.
            if (!limpando_dados)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        public void RetornaImposto()
        {
            // With the box unchecked, the message and valor_aprox_tributos are reset and nothing
            // else runs.
            if (ckImpostoAproximado.Checked == false)
            {
                txtMsgImposto.Text = "";
                valor_aprox_tributos = 0;
            }

            if (ckImpostoAproximado.Checked == true)
            {
                if (dtServicos.Rows.Count > 0)
                {
                    // dtImp is only queried while empty, so later calls reuse the first result;
                    // the lookup uses company 1, the emitter's state, cf '2' and the first
                    // service's code matched through its nbs.
                    if (dtImp.Rows.Count == 0)
                    {
                        Mestre.classes.comandos_sql Sql = new Mestre.classes.comandos_sql();
                        dtImp = Sql.RetornaDataSet("SELECT cf.* FROM classificacao_fiscal cf, estoque e  WHERE cf.empresa_id = 1 and cf.uf= '" + dtEmitente.Rows[0]["estado"].ToString().Replace("'", "''") + "' AND cf.cf = '2' AND e.nbs = cf.codigo and e.codigo = '" + dtServicos.Rows[0]["codigo_servico"].ToString().Replace("'", "''") + "'").Tables[0];
                    }
                    if (dtImp.Rows.Count > 0)
                    {
                        // Federal and municipal parts are each rounded to cents before summing: a
                        // total of 200.00 at 13.45% and 2% gives 26.90 plus 4.00, so 30.90.
                        valor_aprox_tributos = Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(dtImp.Rows[0]["percentual"]) / 100), 2) + Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(dtImp.Rows[0]["aliq_municipal"]) / 100), 2);
                        txtMsgImposto.Text = "Trib Aprox R$ " + Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(dtImp.Rows[0]["percentual"]) / 100), 2).ToString("n2")
                                                               + " Federal e R$" + Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(dtImp.Rows[0]["aliq_municipal"]) / 100), 2).ToString("n2")
                                                               + " Municipal. " + Environment.NewLine
                                                               + "Fonte: IBPT/FECOMERCIO SP " + dtImp.Rows[0]["chave"].ToString();
                    }
                    else
                    {
                        txtMsgImposto.Clear();
                    }
                }
                // This runs even with no service rows, and a matching activity overwrites the
                // classification result.
                DataRow[] atv = dtServAtividade.Select("servico = '" + cbCodServico.Text + "' AND atividade = '" + cbAtividade.Text + "'");
                if (atv.Length > 0)
                {
                    // A valor_imposto of -1 or lower leaves the earlier result in place.
                    if (System.Convert.ToDouble(atv[0]["valor_imposto"]) > -1)
                    {
                        valor_aprox_tributos = Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(atv[0]["valor_imposto"]) / 100), 2) + Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(atv[0]["valor_municipal"]) / 100), 2);
                        // Unlike the classification message, this one carries no source line.
                        txtMsgImposto.Text = "Trib Aprox R$ " + Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(atv[0]["valor_imposto"]) / 100), 2).ToString("n2")
                                                               + " Federal e R$" + Math.Round(System.Convert.ToDouble(txtTotalReceber.Text) * (System.Convert.ToDouble(atv[0]["valor_municipal"]) / 100), 2).ToString("n2")
                                                               + " Municipal. " + Environment.NewLine;
                    }
                }
            }
        }

        private void gridErros_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The first column and header clicks are ignored.
            if ((gridErros.Rows.Count > 0) && (e.ColumnIndex > 0) && (e.RowIndex >= 0))
            {
                object obj_controle = gridErros.CurrentRow.Cells["controle"].Value;
                object obj_tabSelected = gridErros.CurrentRow.Cells["tabSelected"].Value;
                object obj_tabSelected2 = gridErros.CurrentRow.Cells["tabSelected2"].Value;

                if (obj_tabSelected != DBNull.Value)
                {
                    // The tabSelected cell holds a TabPage object itself, not a name or index.
                    tabMae.SelectedTab = (TabPage)obj_tabSelected;

                    if (obj_controle != DBNull.Value)
                    {
                        ((Control)obj_controle).Focus();
                        // After focusing, certain controls also fire their own action, picked by
                        // the control's Name.
                        if (((Control)obj_controle).Name == "btnPesquisaTomador")
                        {
                            this.btnPesquisaTomador_Click(new object(), new EventArgs());
                        }
                        if (((Control)obj_controle).Name == "btnFinanceiro")
                        {
                            this.btnFinanceiro_Click(new object(), new EventArgs());
                        }
                        if (((Control)obj_controle).Name == "btnLocServico")
                        {
                            this.btnLocServico_Click(new object(), new EventArgs());
                        }
                        if (((Control)obj_controle).Name == "lblCNPJTomador")
                        {
                            // LoadFrom resolves the relative file name against the current
                            // directory; the created form is shown as an MDI child, gets the
                            // tomador's digits and validates them at once.
                            System.Reflection.Assembly dll = System.Reflection.Assembly.LoadFrom("padrao.dll");
                            Ge_04_00 form = (Ge_04_00)dll.CreateInstance("padrao.Ge_04_00");
                            form.MdiParent = Mestre.Ge_00_00.mestre;
                            form.Show();
                            form.txtCgcCic.Text = utilitarios.RetornaNumeros(this.lblCNPJTomador.Text.Trim());
                            form.txtCgcCic_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                        }
                        if (((Control)obj_controle).Name == "gridImpostos")
                        {
                            // The radio button is set before the modal Fn_02_00 opens, and
                            // validation reruns once it closes so the error grid reflects any
                            // changes.
                            rbMostraContaContabil.Checked = true;
                            financeiro2.Fn_02_00 Novo = new financeiro2.Fn_02_00(this.Name, 12);
                            Novo.ShowDialog();
                            this.ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                        }
                    }
                }

            }
        }
    }
}
