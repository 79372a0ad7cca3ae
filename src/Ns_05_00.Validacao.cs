/*
 * Checks the service invoice entry form before it is saved and returns true only when every rule
 * passes. ValidaDados runs its rules in a fixed order. It first checks required fields and
 * positive numbers on the form. It then queries the database about the linked purchase order,
 * duplicate RPS numbers, settled titles and a closed cash register. Finally it checks the tax and
 * cost-centre grids. The first failing rule throws an exception whose message appears in a warning
 * box, usually after focus moves to the offending control, and the method returns false. Along the
 * way it writes NumeroComum1, DataEmissao, caixaid and tem_dinheiro from the linked order.
 */
using Mestre;
using Meus_Controles;
using System;
using System.Data;
using System.Windows.Forms;

namespace nota
{
    public partial class Ns_05_00 : Form_pai3
    {
        /// <summary>
        /// Every rule signals failure by throwing, so the single catch at the end decides the
        /// result. Some steps also change the form by filling blank fields with defaults, so the
        /// form can differ after a call even when it returns false.
        /// </summary>
        public bool ValidaDados()
        {
            try
            {
                if (string.IsNullOrEmpty(txtCodigoItem.Text))
                {
                    throw new Exception("Selecione o código do item relacionado a descrição do serviço!");
                }
                if (string.IsNullOrEmpty(txtPedidoNF.Text))
                {
                    // A blank order number becomes "0". Later conversions then parse instead of
                    // throwing, and 0 means no purchase order is linked, so the order checks are
                    // skipped.
                    txtPedidoNF.Text = "0";
                }
                if (string.IsNullOrEmpty(txtNRPS.Text))
                {
                    txtNRPS.Focus();
                    throw new Exception("Preencha o campo Nº RPS!");
                }
                if (string.IsNullOrEmpty(txtNNFSe.Text))
                {
                    txtNNFSe.Focus();
                    throw new Exception("Preencha o campo Nº NFS-e!");
                }
                // Convert.ToInt32 throws a FormatException for text that is not an integer. That
                // exception lands in the catch like any rule failure, and its own message is
                // shown.
                if (Convert.ToInt32(txtNRPS.Text) <= 0)
                {
                    txtNRPS.Focus();
                    throw new Exception("O campo Nº RPS deverá ser maior que 0(zero)!");
                }
                if (Convert.ToInt32(txtNNFSe.Text) <= 0)
                {
                    txtNNFSe.Focus();
                    throw new Exception("O campo Nº NFS-e deverá ser maior que 0(zero)!");
                }
                // The retained ISS amount is parsed here even when the combo says something else,
                // so non-numeric text in that box fails validation at this point.
                if (combISSRetido.Text == "SIM" && Convert.ToDouble(txtValorISSRetido.Text) <= 0.0)
                {
                    throw new Exception("Se opção de ISS retido SIM, então o valor de ISS retido deverá ser maior que 0!");
                }
                // Each lookup merges a query result into an empty DataTable.
                // MissingSchemaAction.Add copies the result's columns, so no schema has to be
                // declared beforehand.
                DataTable dtCheckNota = new DataTable();
                DataTable dtCheckPedido = new DataTable();
                string pedidoNF = txtPedidoNF.Text;
                string nrps = txtNRPS.Text;
                int pedido1 = 0;
                int nota1 = 0;
                // Only a positive order number is looked up. For example, "-3" skips the query and
                // leaves dtCheckNota empty. It is not 0, so the next check throws the "does not
                // exist" message.
                if (Convert.ToInt32(pedidoNF) > 0)
                {
                    dtCheckNota.Merge(ConsultaSQL.RetornaDataSet("SELECT pedido FROM pedido WHERE empresa_id = " + Empresa + " AND uso = 7 AND pedido = " + pedidoNF).Tables[0], true, MissingSchemaAction.Add);
                }
                if (dtCheckNota.Rows.Count <= 0 && Convert.ToInt32(pedidoNF) != 0)
                {
                    throw new Exception("O número de Pedido de Compra " + pedidoNF + " que você está tentando vincular ao número de RPS " + nrps + " não existe!");
                }
                if (Convert.ToInt32(pedidoNF) > 0)
                {
                    // All notes of uso 7 or 28 for the company are loaded, and the rows are then
                    // filtered in memory by comparing their order column as text.
                    dtCheckPedido.Merge(ConsultaSQL.RetornaDataSet("SELECT nota, pedido FROM nota WHERE empresa_id = " + Empresa + " AND uso IN(7,28)").Tables[0], true, MissingSchemaAction.Add);
                    if (dtCheckPedido.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtCheckPedido.Rows.Count; i++)
                        {
                            // When several notes carry the same order, the last matching row wins.
                            // With rows (nota 100, pedido 15) and (nota 120, pedido 15) and the
                            // order "15", nota1 ends as 120.
                            if (dtCheckPedido.Rows[i]["pedido"].ToString() == pedidoNF)
                            {
                                pedido1 = Convert.ToInt32(dtCheckPedido.Rows[i]["pedido"]);
                                nota1 = Convert.ToInt32(dtCheckPedido.Rows[i]["nota"]);
                            }
                        }
                    }
                }
                if (dtCheckPedido.Rows.Count > 0 && Convert.ToInt32(pedido1) > 0 && Convert.ToInt32(nota1) > 0)
                {
                    // pedido1 is only ever taken from rows whose order equals pedidoNF. The
                    // exception therefore fires exactly when the order is already linked to a
                    // different note number. With nota1 120 and an RPS of "100", it reports that
                    // 120 is linked to order 15.
                    if (pedido1.ToString() != pedidoNF || nota1.ToString() != nrps)
                    {
                        if (pedido1.ToString() == pedidoNF && nota1.ToString() != nrps)
                        {
                            throw new Exception("O número de Nota Fiscal de Compra / RPS " + nota1.ToString() + " já está vinculado ao número de Pedido de Compra " + pedido1.ToString() + "!");
                        }
                    }
                }
                // The provider's fields are labels filled by the provider search, so focus goes to
                // the search button rather than a text box.
                if (string.IsNullOrEmpty(lblCNPJCPFPrestador.Text))
                {
                    btnPesquisarPrestador.Focus();
                    throw new Exception("Preencha o campo CNPJ/CPF do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblRazaoSocialPrestador.Text))
                {
                    throw new Exception("Preencha o campo Razão Social do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblCEPPrestador.Text))
                {
                    throw new Exception("Preencha o campo CEP do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblEnderecoPrestador.Text))
                {
                    throw new Exception("Preencha o campo Endereço do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblNImovelPrestador.Text))
                {
                    throw new Exception("Preencha o campo Nº Imóvel do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblBairroPrestador.Text))
                {
                    throw new Exception("Preencha o campo Bairro do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblUFPrestador.Text))
                {
                    throw new Exception("Preencha o campo UF do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(lblCidadePrestador.Text))
                {
                    throw new Exception("Preencha o campo Cidade do prestador de serviço!");
                }
                if (string.IsNullOrEmpty(combCidade.Text))
                {
                    throw new Exception("Selecione a cidade onde o serviço será prestado!");
                }
                if (string.IsNullOrEmpty(txtNSerie.Text))
                {
                    // A blank series becomes "0", like the order number, instead of failing
                    // validation.
                    txtNSerie.Text = "0";
                }
                if (string.IsNullOrEmpty(txtCodigoServico.Text))
                {
                    txtCodigoServico.Focus();
                    throw new Exception("Preencha o campo Código do Serviço!");
                }
                if (string.IsNullOrEmpty(txtCodigoAtividade.Text))
                {
                    txtCodigoAtividade.Text = "";
                }
                if (string.IsNullOrEmpty(txtDescricaoServico.Text))
                {
                    txtDescricaoServico.Focus();
                    throw new Exception("Preencha o campo Informe abaixo a descrição do serviço!");
                }
                if (string.IsNullOrEmpty(txtValorLiquido.Text))
                {
                    txtValorLiquido.Focus();
                    throw new Exception("Preencha o campo Valor Líq. da NFS-e!");
                }
                if (string.IsNullOrEmpty(txtTotalServico.Text))
                {
                    txtTotalServico.Focus();
                    throw new Exception("Preencha o campo Valor Total da NFS-e!");
                }
                if (string.IsNullOrEmpty(combISSRetido.Text))
                {
                    combISSRetido.Focus();
                    throw new Exception("Selecione a opção SIM ou NÂO no campo ISS Retido !");
                }
                if (string.IsNullOrEmpty(txtTotalPagar.Text))
                {
                    txtTotalPagar.Focus();
                    throw new Exception("Preencha o campo Total à Pagar!");
                }
                if (Convert.ToDouble(txtAliquotaISS.Text) < 0.0)
                {
                    txtAliquotaISS.Focus();
                    throw new Exception("O valor do campo ISS(%) deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorISS.Text) < 0.0)
                {
                    txtValorISS.Focus();
                    throw new Exception("O valor do campo Valor ISS deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorPIS.Text) < 0.0)
                {
                    txtValorPIS.Focus();
                    throw new Exception("O valor do campo Valor PIS deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorCofins.Text) < 0.0)
                {
                    txtValorCofins.Focus();
                    throw new Exception("O valor do campo Valor COFINS deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorIRRF.Text) < 0.0)
                {
                    txtValorIRRF.Focus();
                    throw new Exception("O valor do campo Valor IRRF deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorINSS.Text) < 0.0)
                {
                    txtValorINSS.Focus();
                    throw new Exception("O valor do campo Valor INSS deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorCSLL.Text) < 0.0)
                {
                    txtValorCSLL.Focus();
                    throw new Exception("O valor do campo Valor CSLL deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtDeducao.Text) < 0.0)
                {
                    txtDeducao.Focus();
                    throw new Exception("O valor do campo Dedução(R$) deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtDescIncondicionado.Text) < 0.0)
                {
                    txtDescIncondicionado.Focus();
                    throw new Exception("O valor do campo Desc. Incond.(R$) deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtDescCondicionado.Text) < 0.0)
                {
                    txtDescCondicionado.Focus();
                    throw new Exception("O valor do campo Desc. Cond.(R$) deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtOutrasRetencoes.Text) < 0.0)
                {
                    txtOutrasRetencoes.Focus();
                    throw new Exception("O valor do campo Outr. Retenções deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtBaseCalculo.Text) < 0.0)
                {
                    txtBaseCalculo.Focus();
                    throw new Exception("O valor do campo Base de Cálculo deverá ser igual ou maior que zero!");
                }
                if (Convert.ToDouble(txtValorISSRetido.Text) < 0.0)
                {
                    txtValorISSRetido.Focus();
                    throw new Exception("O valor do campo Valor do ISS Retido deverá ser igual ou maior que zero!");
                }
                // Taxes, deductions and discounts above may be zero, but the total, the net value
                // and the amount to pay must be strictly positive. For example, a total of 0.00
                // fails here.
                if (Convert.ToDouble(txtTotalServico.Text) <= 0.0)
                {
                    txtTotalServico.Focus();
                    throw new Exception("O valor do campo Valor Total da NFS-e deverá ser maior que zero!");
                }
                if (Convert.ToDouble(txtValorLiquido.Text) <= 0.0)
                {
                    txtValorLiquido.Focus();
                    throw new Exception("O valor do campo Valor Líq. da NFS-e deverá ser maior que zero!");
                }
                if (Convert.ToDouble(txtTotalPagar.Text) <= 0.0)
                {
                    txtTotalPagar.Focus();
                    throw new Exception("O valor do campo Total à Pagar deverá ser maior que zero!");
                }
                // When dtNFSe holds a row, its record_id is excluded from both duplicate queries,
                // so the note being saved is not counted as its own duplicate.
                string filtro2 = "";
                if (dtNFSe.Rows.Count > 0)
                {
                    filtro2 = " AND n.record_id <>" + dtNFSe.Rows[0]["record_id"];
                }
                DataTable dtCheckNota2 = new DataTable();
                dtCheckNota2.Rows.Clear();
                string filtro3 = "";
                filtro3 = " AND n.nota = " + txtNRPS.Text;
                // The first duplicate check limits the RPS number to the provider whose id is
                // stored in the Tag of the CNPJ/CPF label. The same number under another provider
                // passes this check.
                dtCheckNota2.Merge(ConsultaSQL.RetornaDataSet("SELECT n.cliente_id, n.nota, n.data_emissao FROM nota n WHERE n.empresa_id = " + Empresa + " AND n.uso = 28 AND n.cliente_id = " + lblCNPJCPFPrestador.Tag + filtro2 + filtro3).Tables[0], true, MissingSchemaAction.Add);
                if (dtCheckNota2.Rows.Count > 0)
                {
                    throw new Exception("O Prestador já possuí o número " + txtNRPS.Text + " de RPS cadastrado no banco de dados!");
                }
                dtCheckNota2.Rows.Clear();
                // The second check ignores the provider and rejects the same RPS number on the
                // same emission date. It compares against the default string form of the picker's
                // DateTime value.
                dtCheckNota2.Merge(ConsultaSQL.RetornaDataSet("SELECT n.nota, n.data_emissao FROM nota n WHERE n.empresa_id = " + Empresa + " AND n.uso = 28 AND n.data_emissao = '" + dataEmissaoCompetencia.Value.ToString() + "'" + filtro2 + filtro3).Tables[0], true, MissingSchemaAction.Add);
                if (dtCheckNota2.Rows.Count > 0)
                {
                    throw new Exception("O número " + txtNRPS.Text + " de RPS que você informou já existe. Se mesmo assim deseja utilizar esse número de RPS, por favor, altere a data de emissão para, pelo menos, um dia à frente!");
                }
                DataTable dtNumeroComum = new DataTable();
                // This runs even when the order is "0". If no row comes back, NumeroComum1 and
                // DataEmissao keep whatever values they already had, and the title and cash checks
                // below use that NumeroComum1.
                dtNumeroComum.Merge(ConsultaSQL.RetornaDataSet("SELECT nrocomum, emissao FROM pedido WHERE empresa_id = " + Empresa + " AND uso = 7 AND pedido = " + txtPedidoNF.Text).Tables[0], true, MissingSchemaAction.Add);
                if (dtNumeroComum.Rows.Count > 0)
                {
                    NumeroComum1 = Convert.ToInt32(dtNumeroComum.Rows[0]["nrocomum"]);
                    DataEmissao = Convert.ToDateTime(dtNumeroComum.Rows[0]["emissao"]).ToString("dd/MM/yyyy");
                }
                DataTable dtCheckTitulos = new DataTable();
                dtCheckTitulos.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM titulos WHERE empresa_id = " + Empresa + " AND nrocomum = " + NumeroComum1 + " ").Tables[0], true, MissingSchemaAction.Add);
                if (dtCheckTitulos.Rows.Count > 0)
                {
                    for (int i3 = 0; i3 < dtCheckTitulos.Rows.Count; i3++)
                    {
                        // A title counts as settled when its balance differs from its value and
                        // some settlement is recorded. For example, valor 500, saldo 200 and
                        // baixas 300 throws, while saldo 500 with baixas 0 passes.
                        if (dtCheckTitulos.Rows[i3].RowState != DataRowState.Deleted && dtCheckTitulos.Rows[i3].RowState != DataRowState.Detached && Convert.ToDouble(dtCheckTitulos.Rows[i3]["saldo"]) != Convert.ToDouble(dtCheckTitulos.Rows[i3]["valor"]) && Convert.ToDouble(dtCheckTitulos.Rows[i3]["baixas"]) > 0.0)
                        {
                            throw new Exception("O pedido de compra de número " + txtPedidoNF.Text + " que está sendo vinculado possui título(s) baixado(s). Para salvar esta nota será necessário estornar a(s) baixa(s) referente(s) ao pedido de compra de número " + txtPedidoNF.Text + "!");
                        }
                    }
                }
                DataTable dtCheckCaixa = new DataTable();
                dtCheckCaixa.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM caixa_movimento WHERE empresa_id = " + Empresa + " AND nrocomum = " + NumeroComum1 + " ").Tables[0], true, MissingSchemaAction.Add);
                if (dtCheckCaixa.Rows.Count > 0)
                {
                    // Only the first movement row's order is compared with the form, and caixaid
                    // always comes from that first row. The loop then looks for any type "1"
                    // movement tied to an order.
                    if (dtCheckCaixa.Rows[0]["pedido"].ToString() == txtPedidoNF.Text)
                    {
                        caixaid = Convert.ToInt32(dtCheckCaixa.Rows[0]["caixa_id"]);
                        for (int i4 = 0; i4 < dtCheckCaixa.Rows.Count; i4++)
                        {
                            if (dtCheckCaixa.Rows[i4].RowState != DataRowState.Deleted && dtCheckCaixa.Rows[i4].RowState != DataRowState.Detached && dtCheckCaixa.Rows[i4]["tipo"].ToString() == "1" && Convert.ToInt32(dtCheckCaixa.Rows[i4]["pedido"]) > 0)
                            {
                                // tem_dinheiro is only set to true in this method and is never
                                // cleared here.
                                tem_dinheiro = true;
                            }
                        }
                    }
                }
                if (tem_dinheiro)
                {
                    DataTable dtCheckCaixa2 = new DataTable();
                    // The register is looked up by caixaid among registers whose usuario is
                    // 'CAIXA'. A false status stops the save, and the message always takes its
                    // date from the first returned row.
                    dtCheckCaixa2.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM caixa WHERE empresa_id = " + Empresa + " AND (usuario = 'CAIXA') AND record_id = " + caixaid + " ").Tables[0], true, MissingSchemaAction.Add);
                    if (dtCheckCaixa2.Rows.Count > 0)
                    {
                        for (int i5 = 0; i5 < dtCheckCaixa2.Rows.Count; i5++)
                        {
                            if (dtCheckCaixa2.Rows[i5].RowState != DataRowState.Deleted && dtCheckCaixa2.Rows[i5].RowState != DataRowState.Detached && caixaid == Convert.ToInt32(dtCheckCaixa2.Rows[i5]["record_id"]) && !Convert.ToBoolean(dtCheckCaixa2.Rows[i5]["status"]))
                            {
                                throw new Exception("O pedido de compra de número " + txtPedidoNF.Text + " que está sendo vinculado possui título no caixa do dia " + Convert.ToDateTime(dtCheckCaixa2.Rows[0]["abertura_dia"]).ToString("dd/MM/yyyy") + ", o caixa está fechado. Para salvar esta nota será necessário reabrir o caixa do dia " + Convert.ToDateTime(dtCheckCaixa2.Rows[0]["abertura_dia"]).ToString("dd/MM/yyyy") + "!");
                            }
                        }
                    }
                }
                // Only tax rows with a positive value are checked, so zero-value taxes may leave
                // their account and target unset. Both checks convert the ids to numbers, so a
                // null or non-numeric cell throws during conversion.
                for (int i6 = 0; i6 < dtLancaImpostos.Rows.Count; i6++)
                {
                    if (Convert.ToDouble(dtLancaImpostos.Rows[i6]["valor"]) > 0.0)
                    {
                        if (Convert.ToInt64(dtLancaImpostos.Rows[i6]["auxiliar"]) == 0)
                        {
                            throw new Exception("A conta do imposto " + dtLancaImpostos.Rows[i6]["tipo_imposto"]?.ToString() + " não foi definida!");
                        }
                        if (Convert.ToInt32(dtLancaImpostos.Rows[i6]["diversos_id"]) == 0)
                        {
                            throw new Exception("Defina para quem será lançada a conta do imposto " + dtLancaImpostos.Rows[i6]["tipo_imposto"]?.ToString());
                        }
                    }
                }
                // The second pass over the same rows adds checks for the due date and the expense
                // account. Its auxiliar and diversos_id checks compare text with "0". Numeric zero
                // was already rejected in the first loop, so those messages only appear for values
                // that convert to non-zero numbers yet print as "0".
                for (int i7 = 0; i7 < dtLancaImpostos.Rows.Count; i7++)
                {
                    if (Convert.ToDecimal(dtLancaImpostos.Rows[i7]["valor"]) > 0m)
                    {
                        if (string.IsNullOrEmpty(dtLancaImpostos.Rows[i7]["vencimento"].ToString()))
                        {
                            throw new Exception("Vencimento inválido!");
                        }
                        if (dtLancaImpostos.Rows[i7]["diversos_id"].ToString() == "0")
                        {
                            throw new Exception("Selecione para que será lançado o imposto" + dtLancaImpostos.Rows[i7]["tipo_imposto"].ToString());
                        }
                        if (dtLancaImpostos.Rows[i7]["auxiliar"].ToString() == "0")
                        {
                            throw new Exception("Selecione a conta contábil do imposto" + dtLancaImpostos.Rows[i7]["tipo_imposto"].ToString());
                        }
                        if (dtLancaImpostos.Rows[i7]["aux_despesa"].ToString() == "0")
                        {
                            throw new Exception("Selecione a despesa do imposto " + dtLancaImpostos.Rows[i7]["tipo_imposto"].ToString() + ".");
                        }
                    }
                }
                // Every cost-centre row is checked, with no value filter. A row whose value is
                // exactly zero or whose account is zero blocks the save.
                for (int i8 = 0; i8 < dtCentroCusto.Rows.Count; i8++)
                {
                    if (Convert.ToDecimal(dtCentroCusto.Rows[i8]["valor"]) == 0m)
                    {
                        throw new Exception("O valor do centro de custo não pode ser zero!");
                    }
                    if (Convert.ToInt32(dtCentroCusto.Rows[i8]["auxiliar"]) == 0)
                    {
                        throw new Exception("Centro de custo inválido! Verifique");
                    }
                }
                // This is reached only after every rule above has passed.
                return true;
            }
            catch (Exception Ex)
            {
                // A message box appears only when the exception carries text, and the method
                // returns false either way.
                if (!string.IsNullOrEmpty(Ex.Message))
                {
                    MessageBox.Show(Ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
        }
    }
}
