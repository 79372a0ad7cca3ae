/*
 * Loads a closed purchase order into a service-invoice form and recomputes its taxes. Pressing Tab
 * or Enter in the order box runs several lookups: the order header, any invoice it is already
 * linked to, the order items with their service code, and the client and company records. It then
 * fills the provider, service and tax fields and calls CalcularImpostosTotais. That method derives
 * the calculation base, the tax values and the net amount, then copies each tax value into
 * dtLancaImpostos through ColocaImposto. The per-tax account and party choices in that table are
 * read from parametros_contas by CriarLinhaImpostos and written back to a company parameter by
 * btnSalvarContas_Click, both in the same "type;account;party|..." format.
 */
using Meus_Controles;
using Mestre.classes;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.IO.Compression;

using MessagingToolkit.QRCode.Codec;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using Newtonsoft.Json;
using System.Resources;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ionic.Zip;
using padrao;

namespace nota
{
    public partial class Ns_05_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Runs the lookup only on Tab or Return. An empty box just clears the form. LimpaCampos
        /// runs before any query, so an order that is not found, is still open, or is already
        /// linked leaves the fields cleared.
        /// </summary>
        public void txtPedido_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                if (!String.IsNullOrEmpty(txtPedido.Text.Trim()))
                {
                    // The KeyPress filter lets only numeric characters, Enter and Backspace be
                    // typed, so the text is normally a plain integer here.
                    int Pedido = Convert.ToInt32(txtPedido.Text.Trim());
                    LimpaCampos();
                    // Purchase orders are the pedido rows with uso = 7 for the current company; no
                    // row ends the lookup with a warning.
                    DataTable dt_buscaPedido = ConsultaSQL.RetornaDataSet("SELECT * FROM pedido WHERE uso = 7 AND empresa_id = " + Empresa + " AND pedido = " + Pedido + "").Tables[0];
                    if (dt_buscaPedido.Rows.Count == 0)
                    {
                        MessageBox.Show("O número de Pedido de Compra pesquisado não existe!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        // A false situacao means the order is still open, and only closed orders
                        // may be loaded.
                        if (!Convert.ToBoolean(dt_buscaPedido.Rows[0]["situacao"]))
                        {
                            MessageBox.Show("O número de Pedido de Compra pesquisado está aberto. Só será possível integrar pedido de compra fechado. Verifique!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // A caixa_movimento row with uso = 28 for this order means it already has
                        // an invoice. In that case the form shows that invoice through the RPS
                        // search and stops without loading the order.
                        DataTable dt_rps = ConsultaSQL.RetornaDataSet("SELECT pedido, nota FROM caixa_movimento WHERE uso = 28 and pedido = " + Pedido + " AND empresa_id = " + Empresa).Tables[0];
                        if (dt_rps.Rows.Count > 0)
                        {
                            txtPesqRPS.Text = dt_rps.Rows[0]["nota"].ToString();
                            // Calls the RPS search handler as if Enter had been pressed in its
                            // box, so the existing invoice is shown before the warning.
                            txtPesqRPS_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Return));
                            MessageBox.Show("O pedido " + txtPedido.Text + " já está vinculado ao RPS " + dt_rps.Rows[0]["nota"] + "!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        sql_padrao1 consultas = new sql_padrao1();
                        // Each item row gets its service code from estoque and a computed total of
                        // unitario * quantidade. All the fields filled below read only Rows[0].
                        DataTable dt_PedidoSelecionado = ConsultaSQL.RetornaDataSet("SELECT pi.*, e.codigo_servico, (pi.unitario * pi.quantidade) as total FROM pedido_item pi, estoque e WHERE e.codigo = pi.codigo AND e.empresa_id = pi.empresa_id AND pi.uso = 7 AND pi.empresa_id = " + Empresa + " AND pi.pedido = " + Pedido).Tables[0];
                        // Loads the records of both the company and the order's client in one
                        // call, then splits them by record_id on the next lines.
                        DataTable dt_consulta = consultas.CarregaDiversos(" AND d.record_id in(" + Empresa + "," + dt_buscaPedido.Rows[0]["cliente_id"] + ")", new List<string> { "1" });
                        var dr = dt_consulta.Select("record_id = " + dt_buscaPedido.Rows[0]["cliente_id"]);
                        var rowEmpresa = dt_consulta.Select("record_id = " + Empresa);

                        // The provider block is filled from the order's client record, and the
                        // label Tag keeps that record's id.
                        lblCNPJCPFPrestador.Tag = dr[0]["record_id"].ToString();
                        lblCNPJCPFPrestador.Text = dr[0]["cgc_cic"].ToString();
                        lblRazaoSocialPrestador.Text = dr[0]["nome"].ToString();
                        lblCEPPrestador.Text = dr[0]["cep"].ToString();
                        lblEnderecoPrestador.Text = dr[0]["endereco"].ToString();
                        lblNImovelPrestador.Text = dr[0]["numero_imovel"].ToString();
                        lblComplementoPrestador.Text = dr[0]["complemento"].ToString();
                        lblBairroPrestador.Text = dr[0]["bairro"].ToString();
                        lblUFPrestador.Text = dr[0]["estado"].ToString();
                        lblCidadePrestador.Text = dr[0]["cidade"].ToString();

                        txtCodigoServico.Text = dt_PedidoSelecionado.Rows[0]["codigo_servico"].ToString();
                        lblSituacao.Text = "ABERTA";
                        txtCodigoItem.Text = dt_PedidoSelecionado.Rows[0]["codigo"].ToString();
                        // The invoice and series numbers start at zero for a new document.
                        txtNRPS.Text = "0";
                        txtNNFSe.Text = "0";
                        combUF.Text = dr[0]["estado"].ToString();
                        combCidade.Text = dr[0]["cidade"].ToString();
                        dataEmissaoCompetencia.Value = Convert.ToDateTime(dt_buscaPedido.Rows[0]["emissao"]);
                        txtNSerie.Text = "0";
                        txtCodigoAtividade.Text = "";
                        txtDescricaoServico.Text = dt_PedidoSelecionado.Rows[0]["produto"].ToString();
                        txtAliquotaISS.Text = "0";
                        // The item's pis and cofins values fill both the rate and the value boxes.
                        // Unless manual calculation is checked, CalcularImpostosTotais then
                        // replaces each value with base * rate / 100. For example, pis 1,65 on a
                        // total of 1000,00 ends as a value of 16,50.
                        txtAliquotaPIS.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["pis"]).ToString("n2");
                        txtAliquotaCofins.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["cofins"]).ToString("n2");
                        txtValorISS.Text = Convert.ToDouble(0).ToString("n2");
                        txtValorPIS.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["pis"]).ToString("n2");
                        txtValorCofins.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["cofins"]).ToString("n2");
                        txtValorIRRF.Text = Convert.ToDouble(0).ToString("n2");
                        txtValorINSS.Text = Convert.ToDouble(0).ToString("n2");
                        txtValorCSLL.Text = Convert.ToDouble(0).ToString("n2");
                        txtDeducao.Text = Convert.ToDouble(0).ToString("n2");
                        txtDescIncondicionado.Text = Convert.ToDouble(0).ToString("n2");
                        txtDescCondicionado.Text = Convert.ToDouble(0).ToString("n2");
                        txtOutrasRetencoes.Text = Convert.ToDouble(0).ToString("n2");
                        // Base, total, net and amount to pay all start at the first item's total;
                        // the recalculation below adjusts base, net and amount to pay.
                        txtBaseCalculo.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["total"]).ToString("n2");
                        txtTotalServico.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["total"]).ToString("n2");
                        // Index 1 is the option that CalcularImpostosTotais does not treat as
                        // retained, since only index 0 copies ISS into the retained field. If the
                        // index actually changes, SelectedIndexChanged also fires and runs a
                        // recalculation.
                        combISSRetido.SelectedIndex = 1;
                        txtValorLiquido.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["total"]).ToString("n2");
                        txtTotalPagar.Text = Convert.ToDouble(dt_PedidoSelecionado.Rows[0]["total"]).ToString("n2");
                        txtPedidoNF.Text = Pedido.ToString();

                        // Recalculates with the loaded rates, which also fills the tax values in
                        // dtLancaImpostos.
                        CalcularImpostosTotais();

                        // Saving is enabled only after an order has been fully loaded.
                        btnSalvarNFSe.Enabled = true;
                    }
                }
                else
                {
                    LimpaCampos();
                }
            }
        }
        /// <summary>
        /// Blocks every key except numeric characters, Enter and Backspace. Char.IsNumber also
        /// accepts non-ASCII numeric characters. The same filter is repeated for the other numeric
        /// boxes below.
        /// </summary>
        private void txtPedido_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !(e.KeyChar == (char)Keys.Enter) && !(e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        private void txtNRPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !(e.KeyChar == (char)Keys.Enter) && !(e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        private void txtNNFSe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !(e.KeyChar == (char)Keys.Enter) && !(e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        /// <summary>
        /// Has no filter, so the series box accepts any character.
        /// </summary>
        private void txtNSerie_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void txtPedidoNF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !(e.KeyChar == (char)Keys.Enter) && !(e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        private void txtCodigoServico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !(e.KeyChar == (char)Keys.Enter) && !(e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        private void txtCodigoAtividade_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !(e.KeyChar == (char)Keys.Enter) && !(e.KeyChar == (char)Keys.Back))
                e.Handled = true;
        }
        /// <summary>
        /// "SIM" copies the current ISS value into the retained ISS box and "NÃO" sets it to zero.
        /// Any other text leaves it unchanged. The totals are recomputed in every case.
        /// </summary>
        private void combISSRetido_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combISSRetido.Text == "SIM")
            {
                txtValorISSRetido.Text = txtValorISS.Text;
            }
            else if (combISSRetido.Text == "NÃO")
            {
                txtValorISSRetido.Text = "0,00";
            }
            CalcularImpostosTotais();
        }
        private void txtTotalServico_TextChanged(object sender, EventArgs e)
        {
        }
        private void gridNotas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Opens the service search dialog modally, with this form's handlers attached to its grid
        /// so that a double-click or key press there can send the choice back.
        /// </summary>
        private void btnPesquisaServico_Click(object sender, EventArgs e)
        {
            re_05_00 = new padrao.Re_05_00(this.Name);
            re_05_00.grid31.DoubleClick += new EventHandler(gridbusca_DoubleClick);
            re_05_00.grid31.PreviewKeyDown += new PreviewKeyDownEventHandler(gridbusca_PreviewKeyDown);
            re_05_00.ShowDialog();
        }
        /// <summary>
        /// The blank checks below write "0,00", which parses only where the current culture uses a
        /// comma as the decimal separator. Boxes such as deduction, discounts and other
        /// withholdings are not defaulted here, so they must already hold a number.
        /// </summary>
        public void CalcularImpostosTotais()
        {
            // VERIFICANDO CAMPOS 
            txtTotalServico.Text = string.IsNullOrEmpty(txtTotalServico.Text) ? "0,00" : txtTotalServico.Text;
            txtAliquotaIRRF.Text = string.IsNullOrEmpty(txtAliquotaIRRF.Text) ? "0,00" : txtAliquotaIRRF.Text;
            txtAliquotaCofins.Text = string.IsNullOrEmpty(txtAliquotaCofins.Text) ? "0,00" : txtAliquotaCofins.Text;
            txtAliquotaCSLL.Text = string.IsNullOrEmpty(txtAliquotaCSLL.Text) ? "0,00" : txtAliquotaCSLL.Text;
            txtAliquotaInss.Text = string.IsNullOrEmpty(txtAliquotaInss.Text) ? "0,00" : txtAliquotaInss.Text;
            txtValorISS.Text = string.IsNullOrEmpty(txtValorISS.Text) ? "0,00" : txtValorISS.Text;
            txtAliquotaPIS.Text = string.IsNullOrEmpty(txtAliquotaPIS.Text) ? "0,00" : txtAliquotaPIS.Text;
            txtAliquotaISS.Text = string.IsNullOrEmpty(txtAliquotaISS.Text) ? "0,00" : txtAliquotaISS.Text;
            txtAliqIBSUF.Text = string.IsNullOrEmpty(txtAliqIBSUF.Text) ? "0,00" : txtAliqIBSUF.Text;
            txtValorIBSUF.Text = string.IsNullOrEmpty(txtValorIBSUF.Text) ? "0,00" : txtValorIBSUF.Text;
            txtAliqIBSMun.Text = string.IsNullOrEmpty(txtAliqIBSMun.Text) ? "0,00" : txtAliqIBSMun.Text;
            txtValIbsMun.Text = string.IsNullOrEmpty(txtValIbsMun.Text) ? "0,00" : txtValIbsMun.Text;
            txtAliqCBS.Text = string.IsNullOrEmpty(txtAliqCBS.Text) ? "0,00" : txtAliqCBS.Text;
            txtValCBS.Text = string.IsNullOrEmpty(txtValCBS.Text) ? "0,00" : txtValCBS.Text;

            // The base is the service total minus the deduction and the unconditional discount.
            // For example, 1000,00 − 50,00 − 0,00 = 950,00.
            decimal valorBase = (Convert.ToDecimal(txtTotalServico.Text) - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text));
            txtBaseCalculo.Text = Math.Round((Convert.ToDecimal(txtTotalServico.Text) - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text)), 2).ToString("n2");

            // With manual calculation checked, the typed tax values are kept. The base, net and
            // tax table are still updated.
            if (!ckCalculosManuais.Checked)
            {
                // Each tax is base * rate / 100, rounded to two places. For example, 950,00 at 2%
                // ISS gives 19,00.
                txtValorISS.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliquotaISS.Text)) / 100), 2).ToString("n2");
                // Index 0 of the retention combo copies the new ISS value into the retained box;
                // otherwise the retained value stays as set before.
                if (combISSRetido.SelectedIndex == 0)
                {
                    txtValorISSRetido.Text = txtValorISS.Text;
                }
                txtValorIRRF.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliquotaIRRF.Text)) / 100), 2).ToString("n2");
                txtValorPIS.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliquotaPIS.Text)) / 100), 2).ToString("n2");
                txtValorCofins.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliquotaCofins.Text)) / 100), 2).ToString("n2");
                txtValorCSLL.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliquotaCSLL.Text)) / 100), 2).ToString("n2");
                txtValorINSS.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliquotaInss.Text)) / 100), 2).ToString("n2");
                txtValorIBSUF.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliqIBSUF.Text)) / 100), 2).ToString("n2");
                txtValCBS.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliqCBS.Text)) / 100), 2).ToString("n2");
                txtValIbsMun.Text = Math.Round(((valorBase * Convert.ToDecimal(txtAliqIBSMun.Text)) / 100), 2).ToString("n2");
            }

            // Net is the service total minus PIS, COFINS, INSS, IRRF, CSLL, other withholdings,
            // retained ISS and both discounts, computed in double. The deduction is not subtracted
            // here, and ISS counts only through its retained value. For example, 1000,00 − 6,50 −
            // 30,00 = 963,50 when the rest are zero.
            txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text) - Convert.ToDouble(txtValorPIS.Text) - Convert.ToDouble(txtValorCofins.Text) - Convert.ToDouble(txtValorINSS.Text) - Convert.ToDouble(txtValorIRRF.Text) - Convert.ToDouble(txtValorCSLL.Text) - Convert.ToDouble(txtOutrasRetencoes.Text) - Convert.ToDouble(txtValorISSRetido.Text) - Convert.ToDouble(txtDescIncondicionado.Text) - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
            txtTotalPagar.Text = txtValorLiquido.Text;


            // Writes each value into its row of the tax table. ISS takes the retained amount, not
            // the computed ISS.
            ColocaImposto("ISS", txtValorISSRetido);
            ColocaImposto("INSS", txtValorINSS);
            ColocaImposto("IRRF", txtValorIRRF);
            ColocaImposto("CSLL", txtValorCSLL);
            ColocaImposto("PIS", txtValorPIS);
            ColocaImposto("COFINS", txtValorCofins);
            ColocaImposto("IBS UF" ,txtValorIBSUF);
            // The key "IBS Mun" differs in case from the "IBS MUN" row created in
            // CriarGridImpostos, so whether it matches depends on the table's CaseSensitive
            // setting.
            ColocaImposto("IBS Mun", txtValIbsMun);
            ColocaImposto("CBS", txtValCBS);
        }

        /// <summary>
        /// Sets the valor of the first row whose tipo_imposto equals the given type. When no row
        /// matches, nothing is written.
        /// </summary>
        public void ColocaImposto(string tipo_imposto, TextBox txtImposto)
        {
            var dr = dtLancaImpostos.Select("tipo_imposto = '" + tipo_imposto + "'");
            if (dr.Length > 0)
            {
                dr[0]["valor"] = txtImposto.Text;
            }
        }
        /// <summary>
        /// Leaving the ISS rate box recomputes everything, so the new rate takes effect without
        /// another action.
        /// </summary>
        private void txtAliquotaISS_Validating(object sender, CancelEventArgs e)
        {
            CalcularImpostosTotais();
        }

        /// <summary>
        /// Only a click in the "launch to" column opens the party selection dialog. When a row is
        /// returned, its id and name go into the current grid row, and EndEdit commits the change
        /// to the bound table.
        /// </summary>
        private void gridImpostos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colLancarImpPara.Index)
            {
                ge_63_00 = new padrao.Ge_63_00(this.Name);
                ge_63_00.ShowDialog();
                if (ge_63_00.drRetorno != null)
                {
                    gridImpostos.CurrentRow.Cells["diversosidDataGridViewTextBoxColumn"].Value = ge_63_00.drRetorno["record_id"].ToString();
                    gridImpostos.CurrentRow.Cells["colLancarImpPara"].Value = ge_63_00.drRetorno["nome"].ToString();
                    gridImpostos.EndEdit();
                }
            }
        }

        /// <summary>
        /// Rebuilds the tax table from scratch with nine rows, in the order the taxes are listed.
        /// Each row starts with zero value, account name "NENHUM", no party and today as due date,
        /// before the saved parameters are applied.
        /// </summary>
        public void CriarGridImpostos()
        {
            dtLancaImpostos.Rows.Clear();
            CriarLinhaImpostos("ISS", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("INSS", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("IRRF", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("CSLL", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("PIS", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("COFINS", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("IBS UF", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("IBS MUN", 0, "NENHUM", 0, "", 0, DateTime.Now);
            CriarLinhaImpostos("CBS", 0, "NENHUM", 0, "", 0, DateTime.Now);
        }

        /// <summary>
        /// Applies the saved configuration in parametros_contas, whose entries look like
        /// "PIS;3050;12". For a matching type, a positive account number replaces aux and takes its
        /// description from the dtCt row with that auxiliar. A positive party id replaces
        /// diversos_id and takes its name from dtDiv. The second and third parts must be numeric,
        /// or the conversion throws.
        /// </summary>
        public void CriarLinhaImpostos(string tipo_imposto, long aux, string nome_conta, int diversos_id, string nome_div, double valor, DateTime vencimento )
        {
            string[] groupParam = parametros_contas.Split('|');
            if (groupParam.Length > 0)
            {
                for (int i = 0; i < groupParam.Length; i++)
                {
                    string[] itemGroupParam = groupParam[i].Split(';');
                    if (itemGroupParam[0] == tipo_imposto)
                    {
                        if (Convert.ToInt64(itemGroupParam[1]) > 0)
                        {
                            aux = Convert.ToInt64(itemGroupParam[1]);
                            var dr = dtCt.Select("auxiliar = " + aux);
                            if (dr.Length > 0)
                            {
                                nome_conta = dr[0]["descricao"].ToString();
                            }
                        }
                        if (Convert.ToInt64(itemGroupParam[2]) > 0)
                        {
                            diversos_id = Convert.ToInt32(itemGroupParam[2]);
                            var dr = dtDiv.Select("record_id = " + diversos_id);
                            if (dr.Length > 0)
                            {
                                nome_div = dr[0]["nome"].ToString();
                            }
                        }
                    }
                }
            }
            
            // Resolves the party name for any positive id, including one passed in by the caller
            // and not found in the parameters.
            if (diversos_id > 0)
            {
                var work = dtDiv.Select("record_id = " + diversos_id);
                if (work.Length > 0)
                {
                    nome_div = work[0]["nome"].ToString();
                }
            }

            DataRow linha = dtLancaImpostos.NewRow();

            linha["tipo_imposto"] = tipo_imposto;
            linha["auxiliar"] = aux;
            linha["nome_conta"] = nome_conta;
            linha["diversos_id"] = diversos_id;
            linha["nome_diversos"] = nome_div;
            linha["valor"] = valor;
            // The due date is stored as dd/MM/yyyy text, not as a date value.
            linha["vencimento"] = vencimento.ToString("dd/MM/yyyy");
            // A row takes the expense currently selected in combDespesa. No selection stores 0 as
            // the id and the combo's text as the name.
            linha["aux_despesa"] = combDespesa.SelectedValue == null ? 0 : Convert.ToInt32(combDespesa.SelectedValue);
            linha["despesa"] = combDespesa.Text;

            dtLancaImpostos.Rows.Add(linha);
        }
        private void gridImpostos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// Serializes every tax row as "type;account;party" joined by "|", the format
        /// CriarLinhaImpostos reads back. Single quotes are doubled so they stay inside the SQL
        /// string literal.
        /// </summary>
        private void btnSalvarContas_Click(object sender, EventArgs e)
        {
            //colocando em string os valores das contas envolvidas;
            List<string> lstDados = new List<string>();
            for (int y = 0; y < dtLancaImpostos.Rows.Count; y++)
            {
                lstDados.Add(dtLancaImpostos.Rows[y]["tipo_imposto"].ToString() + ";" + dtLancaImpostos.Rows[y]["auxiliar"].ToString() + ";" + dtLancaImpostos.Rows[y]["diversos_id"].ToString());
            }
            string parametrosContas = string.Join("|", lstDados);

            // Only updates the existing item 121 parameter of the company. If no such row exists,
            // zero rows change and the error message is shown.
            var lines = ConsultaSQL.RetornaUpdate("UPDATE empresa_parametro SET campo_string = '" + parametrosContas.Replace("'", "''") + "' WHERE item = 121 AND empresa_id = " + Empresa);
            if (lines > 0)
            {
                MessageBox.Show("Dados atualizados com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Erro ao atualizar dados", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// When the bound account selection changes, the current grid row takes the auxiliar of the
        /// dtImposto2 row with the same description. Any exception, such as no matching row or no
        /// current row, is ignored and the cell is left as it was.
        /// </summary>
        private void bsImp2_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                var dr = dtImposto2.Select("descricao ='" + ((DataRowView)bsImp2.Current)["descricao"] + "'");
                gridImpostos.CurrentRow.Cells["auxiliarDataGridViewTextBoxColumn"].Value = dr[0]["auxiliar"];
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reloads the invoice list on every click, even when the click hides the integration
        /// panel.
        /// </summary>
        private void importarNFSeWelnozoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CarregaNotas();
            pnIntegra.Visible = !pnIntegra.Visible;
        }
    }
}
