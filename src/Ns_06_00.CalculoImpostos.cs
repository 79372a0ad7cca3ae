/*
 * Recalculates a service invoice screen's totals, tax rates, tax bases, withholdings, net amount,
 * approximate-tax notice and installment table, and rearranges the layout when the top tab
 * changes. CalcularImpostosTotais drives the work. It sums the service rows, picks rates from the
 * rule table dtImpostos, builds one base per tax through RetornaTotServEsp and derives the net
 * amount. It then calls RetornaImposto, which reads txtTotalReceber, and, unless ckGerarFinanceiro
 * is checked, RemontaFinanceiro, which splits that total into installments. The steps share their
 * state through the form's text boxes, the base_* fields and the cached table dtImp, so their
 * order matters.
 */
using System.Data;
using System;
using System.Windows.Forms;
using Meus_Controles;
using Mestre;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        /// <summary>
        /// Restores the default layout first: panels visible, lower tab shown, window normal. Only
        /// the DANFE and monitoring branches then hide the side panels, fill the form and maximize
        /// it. The RPS tab keeps the default layout.
        /// </summary>
        private void tabMae_SelectedIndexChanged(object sender, EventArgs e)
        {
            panel1.Visible = true;
            tabMae.Dock = DockStyle.None;
            tabInferior.Visible = true;
            PnPesquisas.Visible = true;
            this.WindowState = FormWindowState.Normal;
            if (tabMae.SelectedTab == tabRPS) { }
            else if (tabMae.SelectedTab == tabDanfe)
            {
                panel1.Visible = false;
                tabMae.Dock = DockStyle.Fill;
                tabInferior.Visible = false;
                PnPesquisas.Visible = false;
                this.WindowState = FormWindowState.Maximized;
                MontaPreDanfe();
            }
            else if (tabMae.SelectedTab == tabXML)
            {
                tabXML.BringToFront();
                wbXML.BringToFront();
                tabXML.Refresh();
                // Calls the validation handler directly with a placeholder sender and fresh
                // CancelEventArgs, so the XML view is refreshed each time the tab is entered. The
                // Cancel flag it may set is not read here.
                ChamandoValidacao_Validating(new Object(), new System.ComponentModel.CancelEventArgs());
                tabMae.Refresh();
            }
            else if (tabMae.SelectedTab == tabMonitoracao)
            {
                // The monitoring form is embedded only once. TopLevel must be false before a Form
                // can be added to another control's Controls collection, because WinForms rejects
                // adding a top-level control. The Contains check keeps later visits from adding it
                // again.
                if (!tabMonitoracao.Controls.Contains(nt_08_30))
                {
                    nt_08_30.TopLevel = false;
                    nt_08_30.AutoScroll = true;
                    tabMonitoracao.Controls.Add(nt_08_30);
                    nt_08_30.Show();
                }

                nt_08_30.Height = 200;
                nt_08_30.Height = 600;
                
                panel1.Visible = false;
                tabMae.Dock = DockStyle.Fill;
                tabInferior.Visible = false;
                panel1.Visible = false;
                tabMae.Dock = DockStyle.Fill;
                tabInferior.Visible = false;
                PnPesquisas.Visible = false;
                this.WindowState = FormWindowState.Maximized;
                // Runs after WindowState is set to Maximized, so the embedded form's width follows
                // the maximized window width minus 20 pixels.
                nt_08_30.Width = this.Width - 20;

            }
            // Runs after every tab change, whichever branch was taken, so the delete column always
            // ends up 25 wide.
            colExcluirProduto.Width = 25;
            colExcluirProduto.FillWeight = 25;
        }
        private void gridErros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Works in stages, and each stage feeds the next. First it sums the service total. Next it
        /// chooses rates, then builds the per-tax bases and computes the withholdings. After that
        /// it sets the ISS-retained state and the net amount. Last it produces the approximate-tax
        /// notice and the installments. With ckCalculosManuais checked, the rates and values typed
        /// by the user are kept, and only the totals, bases and net amount are recomputed.
        /// </summary>
        public void CalcularImpostosTotais()
        {
            var total_servicos = default(decimal);
            bool aliq_visivel = false;
            string operador1 = "";
            string operador2 = "";
            decimal valor1 = 0;
            decimal valor2 = 0;
            decimal percentual = 0;
            string[] cod_servico = new string[2];
            string codigo1 = "";
            int tipo_pessoa = 0;
            bool tipo_pessoa_filtro = true;
            bool cod_serv_filtro = true;
            bool tipo_empresa_filtro = true;
            // These base fields belong to the form and are zeroed on every call before they are
            // recomputed below, so no value from an earlier call carries over.
            base_iss = 0;
            base_irrf = 0;
            base_pis = 0;
            base_cofins = 0;
            base_csll = 0;
            base_inss = 0;
            // In automatic mode every rate starts from its default box and every amount from zero.
            // The rules below then only override a default, so a tax with no matching rule keeps
            // its default rate.
            if (!ckCalculosManuais.Checked)
            {
                txtAliquotaIRRF.Text = txtIRRFPadrao.Text;
                txtAliquotaPIS.Text = txtPisPadrao.Text;
                txtAliquotaCofins.Text = txtCofinsPadrao.Text;
                txtAliquotaCSLL.Text = txtCSLLPadrao.Text;
                txtAliquotaInss.Text = txtInssPadrao.Text;
                txtAliquotaISS.Text = txtISSPadrao.Text;
                txtValorIRRF.Text = "0,00";
                txtValorPIS.Text = "0,00";
                txtValorCofins.Text = "0,00";
                txtValorCSLL.Text = "0,00";
                txtValorINSS.Text = "0,00";
                txtValorAlqISS.Text = "0,00";
            }
            // Only rows with tipo_produto "3" count. Each adds or subtracts quantidade × valor
            // according to its own operador, and any other operador contributes nothing. Example:
            // rows (2 × 50, "+") and (1 × 30, "-") give 100 − 30 = 70.
            for (int x = 0; x < dtServicos.Rows.Count; x++)
            {
                // Reading a field of a Deleted row throws DeletedRowInaccessibleException, so
                // those rows are skipped before any column is read.
                if (dtServicos.Rows[x].RowState != DataRowState.Deleted && dtServicos.Rows[x].RowState != DataRowState.Detached)
                {
                    if (dtServicos.Rows[x]["tipo_produto"].ToString() == "3")
                    {
                        if (dtServicos.Rows[x]["operador"].ToString() == "+") total_servicos += Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                        else if (dtServicos.Rows[x]["operador"].ToString() == "-") total_servicos = total_servicos - Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                    }
                }
            }
            txtTotalServico.Text = total_servicos.ToString("n2");
            if (!ckCalculosManuais.Checked)
            {
                // The loop below indexes dtImpostos.Rows directly, and the view's sort does not
                // change that order. When several matching rules set the same tax, the last one in
                // row order wins.
                DataView view = dtImpostos.DefaultView;
                view.Sort = "ordem";
                for (int x = 0; x < dtImpostos.Rows.Count; x++)
                {
                    if (dtImpostos.Rows[x].RowState != DataRowState.Deleted)
                    {
                        operador1 = dtImpostos.Rows[x]["operador1"].ToString();
                        operador2 = dtImpostos.Rows[x]["operador2"].ToString();
                        valor1 = Convert.ToDecimal(dtImpostos.Rows[x]["valor1"]);
                        valor2 = Convert.ToDecimal(dtImpostos.Rows[x]["valor2"]);
                        percentual = Convert.ToDecimal(dtImpostos.Rows[x]["percentual"]);
                        // A cod_servico of "-" matches any service. Otherwise the text before the
                        // first '-' in the rule is compared, trimmed, with the text before the
                        // first '-' in cbCodServico.Text. Example: a rule "01.07 - X" matches a
                        // combo text "01.07 - Y".
                        if (dtImpostos.Rows[x]["cod_servico"].ToString() != "-")
                        {
                            cod_servico = dtImpostos.Rows[x]["cod_servico"].ToString().Split(new [] {'-'});
                            codigo1 = cod_servico[0].Trim();
                            string[] Partes1 = cbCodServico.Text.Split(new [] {'-'});
                            if (codigo1.Trim() == Partes1[0].Trim())
                                cod_serv_filtro = true;
                            else
                                cod_serv_filtro = false;
                        }
                        else
                            cod_serv_filtro = true;
                        // The person type is judged from the taker row. An 11-character cgc_cic
                        // counts as a natural person, a 14-character one as a legal entity, and
                        // atividade_id "9" as a rural producer. tipo_pessoa is not reset for each
                        // row, so a label outside the three cases keeps the value from an earlier
                        // row (0 at first), and 0 never matches.
                        if (dtImpostos.Rows[x]["tipo_pessoa"].ToString() != "-")
                        {
                            tipo_pessoa_filtro = false;
                            switch (dtImpostos.Rows[x]["tipo_pessoa"].ToString())
                            {
                                case "Pessoa Física":
                                    tipo_pessoa = 1;
                                    break;
                                case "Pessoa Jurídica":
                                    tipo_pessoa = 2;
                                    break;
                                case "Produtor Rural":
                                    tipo_pessoa = 9;
                                    break;
                            }

                            if (tipo_pessoa == 1 && drTomador["cgc_cic"].ToString().Length == 11)
                                tipo_pessoa_filtro = true;
                            else if (tipo_pessoa == 2 && drTomador["cgc_cic"].ToString().Length == 14)
                                tipo_pessoa_filtro = true;
                            else if (tipo_pessoa == 9 && drTomador["atividade_id"].ToString() == "9")
                                tipo_pessoa_filtro = true;   
                            else
                                tipo_pessoa_filtro = false; 
                        }
                        else
                            tipo_pessoa_filtro = true; 
                        // Any value other than "-" must equal lblTipoRegime.Text exactly,
                        // character for character, for the rule to apply.
                        if (dtImpostos.Rows[x]["tipo_empresa"].ToString() != "-")
                        {
                            tipo_empresa_filtro = false;
                            if (dtImpostos.Rows[x]["tipo_empresa"].ToString() == lblTipoRegime.Text)
                            {
                                tipo_empresa_filtro = true;
                            }
                        }
                        else
                            tipo_empresa_filtro = true; 
                        aliq_visivel = false;
                        // A rule applies only when all three filters pass and the service total
                        // falls inside its range. Pairs are tested first, then single operators on
                        // valor1 alone. Example: ">=" 0 with "<=" 5000 matches a total of 5000,
                        // while ">" 0 with "<" 5000 does not. A pair not listed, such as "<" with
                        // "<=", falls through to the single "<" test. An unknown operador1 never
                        // matches.
                        if (tipo_pessoa_filtro &&  cod_serv_filtro && tipo_empresa_filtro)
                        {
                            if ((operador1 == ">") && (operador2 == "<"))
                            {
                                if ((total_servicos > valor1) && (total_servicos < valor2))
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == ">") && (operador2 == "<="))
                            {
                                if ((total_servicos > valor1) && (total_servicos <= valor2))
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == ">=") && (operador2 == "<"))
                            {
                                if ((total_servicos >= valor1) && (total_servicos < valor2))
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == ">=") && (operador2 == "<="))
                            {
                                if ((total_servicos >= valor1) && (total_servicos <= valor2))
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == ">") && (operador2 == "-"))
                            {
                                if (total_servicos > valor1)
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == "<") && (operador2 == "-"))
                            {
                                if (total_servicos < valor1)
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == "<"))
                            {
                                if (total_servicos < valor1)
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == "<="))
                            {
                                if (total_servicos <= valor1)
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == "="))
                            {
                                if (total_servicos == valor1)
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == ">"))
                            {
                                if (total_servicos > valor1)
                                    aliq_visivel = true;
                            }
                            else if ((operador1 == ">="))
                            {
                                if (total_servicos >= valor1)
                                    aliq_visivel = true;
                            }
                        }
                        else
                            aliq_visivel = false;
                        if (aliq_visivel)
                        {
                            // Maps the rule's imposto name to its rate box. Any other name is
                            // ignored, so the rule has no effect.
                            switch (dtImpostos.Rows[x]["imposto"].ToString())
                            {
                                case "ISS":
                                    txtAliquotaISS.Text = percentual.ToString("n2");
                                    break;
                                case "IRRF":
                                    txtAliquotaIRRF.Text = percentual.ToString("n2");
                                    break;
                                case "INSS":
                                    txtAliquotaInss.Text = percentual.ToString("n2");
                                    break;
                                case "PIS":
                                    txtAliquotaPIS.Text = percentual.ToString("n2");
                                    break;
                                case "COFINS":
                                    txtAliquotaCofins.Text = percentual.ToString("n2");
                                    break;
                                case "CSLL":
                                    txtAliquotaCSLL.Text = percentual.ToString("n2");
                                    break;
                            }
                        }
                    }
                }
            }
            // Blank rates become "0,00" because Convert.ToDecimal throws FormatException on an
            // empty string.
            txtAliquotaIRRF.Text = VerificaZero(txtAliquotaIRRF.Text);
            txtAliquotaPIS.Text = VerificaZero(txtAliquotaPIS.Text);
            txtAliquotaCofins.Text = VerificaZero(txtAliquotaCofins.Text);
            txtAliquotaCSLL.Text = VerificaZero(txtAliquotaCSLL.Text);
            txtAliquotaInss.Text = VerificaZero(txtAliquotaInss.Text);
            txtAliquotaISS.Text = VerificaZero(txtAliquotaISS.Text);
            // The displayed base is the service total minus the deduction/reduction and the
            // unconditional discount, rounded to 2 places. Example: 1000,00 − 100,00 − 50,00 =
            // 850,00.
            txtBaseCalculo.Text = Math.Round(Convert.ToDecimal(txtTotalServico.Text)
                - Convert.ToDecimal(txtPDeducaoReducao.Text)
                - Convert.ToDecimal(txtDescIncondicionado.Text), 2).ToString("n2");
            var base_calc = Convert.ToDecimal(txtBaseCalculo.Text);
            // Each tax gets its own base from RetornaTotServEsp, which applies the per-product
            // overrides in dtEspProduto. A product can therefore enter one tax's base and not
            // another's, and each base can differ from txtBaseCalculo.
            base_iss = Math.Round(RetornaTotServEsp("ISS")
                - Convert.ToDecimal(txtPDeducaoReducao.Text)
                - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_irrf = Math.Round(RetornaTotServEsp("IRRF")
                - Convert.ToDecimal(txtPDeducaoReducao.Text)
                - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_pis = Math.Round(RetornaTotServEsp("PIS")
                - Convert.ToDecimal(txtPDeducaoReducao.Text)
                - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_cofins = Math.Round(RetornaTotServEsp("COFINS")
                - Convert.ToDecimal(txtPDeducaoReducao.Text)
                - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_csll = Math.Round(RetornaTotServEsp("CSLL")
                - Convert.ToDecimal(txtPDeducaoReducao.Text)
                - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            // For Empresa 25, the INSS base is the raw special total, without the deduction and
            // discount that the other bases subtract.
            if (Empresa == 25)
            {
                base_inss = Math.Round(RetornaTotServEsp("INSS"), 2);
            }
            else
            {
                base_inss = Math.Round(RetornaTotServEsp("INSS")
                    - Convert.ToDecimal(txtPDeducaoReducao.Text)
                    - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            }
            // CALCULO DAS RETENÇOES
            if (!ckCalculosManuais.Checked)
            {
                // Withholding = rate / 100 × that tax's base. Example: IRRF 1,50 on a base of
                // 850,00 gives 12,75. The checkboxes after this zero a tax's rate and value after
                // it has been computed, so an unchecked tax ends at "0,00" whatever its rule gave.
                txtValorIRRF.Text = ((Convert.ToDecimal(txtAliquotaIRRF.Text) / 100) * base_irrf).ToString("n2");
                txtValorPIS.Text = ((Convert.ToDecimal(txtAliquotaPIS.Text) / 100) * base_pis).ToString("n2");
                txtValorCofins.Text = ((Convert.ToDecimal(txtAliquotaCofins.Text) / 100) * base_cofins).ToString("n2");
                txtValorCSLL.Text = ((Convert.ToDecimal(txtAliquotaCSLL.Text) / 100) * base_csll).ToString("n2");
                txtValorINSS.Text = ((Convert.ToDecimal(txtAliquotaInss.Text) / 100) * base_inss).ToString("n2");
                // When ckDestacarIss is checked, the ISS amount is set to zero instead of being
                // computed.
                if (!ckDestacarIss.Checked)
                    txtValorAlqISS.Text = (base_iss * (Convert.ToDecimal(txtAliquotaISS.Text) / 100)).ToString("n2");
                else
                    txtValorAlqISS.Text = "0,00";
                if (!ckCalculaIRRF.Checked)
                {
                    txtAliquotaIRRF.Text = "0,00";
                    txtValorIRRF.Text = "0,00";
                }
                if (!ckCalculaISS.Checked)
                {
                    txtAliquotaISS.Text = "0,00";
                    // Zeroing ISS here also clears the retained ISS box, which the net-amount step
                    // below subtracts.
                    txtValorISSRetido.Text = "0,00";
                    txtValorAlqISS.Text = "0,00";
                }
                if (!ckCalculaPIS.Checked)
                {
                    txtAliquotaPIS.Text = "0,00";
                    txtValorPIS.Text = "0,00";
                }
                if (!ckCalculaCofins.Checked)
                {
                    txtAliquotaCofins.Text = "0,00";
                    txtValorCofins.Text = "0,00";
                }
                if (!ckCalculaCSLL.Checked)
                {
                    txtAliquotaCSLL.Text = "0,00";
                    txtValorCSLL.Text = "0,00";
                }
                if (!ckCalculaINSS.Checked)
                {
                    txtAliquotaInss.Text = "0,00";
                    txtValorINSS.Text = "0,00";
                }
            }
            // A positive threshold overrides the user's ISS-retained choice: index 1 when the
            // total reaches the threshold, 0 below it. A threshold of 0 leaves the combo as the
            // user set it. Example: threshold 500 with a total of 500 gives index 1.
            if (Convert.ToDecimal(txtReterISSApartir.Text.Trim()) > 0)
            {
                if (total_servicos >= Convert.ToDecimal(txtReterISSApartir.Text.Trim()))
                {
                    this.cbISSRetido.SelectedIndex = 1;
                }
                else this.cbISSRetido.SelectedIndex = 0;
            }
            if (cbISSRetido.SelectedIndex == 0)
                txtValorISSRetido.Text = "0,00";

            // With index 0, the retained ISS is zero. PIS and COFINS are subtracted only when
            // cbPISCofinsRetido is at index 0. The net amount is computed in double and rounded to
            // 2 places. Example: 1000 − (10 + 30) − 0 − 15 − 10 = 935 when the other boxes are 0.
            if (cbISSRetido.SelectedIndex == 0)
            {
                label_valor_iss_retido.Visible = false;
                txtValorISSRetido.Visible = false;
                txtValorISSRetido.Text = "0,00";
                double valor_pis_cofins = Convert.ToDouble(txtValorPIS.Text) + Convert.ToDouble(txtValorCofins.Text);
                txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text)
                    - (cbPISCofinsRetido.SelectedIndex == 0 ? valor_pis_cofins : 0)
                    - Convert.ToDouble(txtValorINSS.Text)
                    - Convert.ToDouble(txtValorIRRF.Text)
                    - Convert.ToDouble(txtValorCSLL.Text)
                    - Convert.ToDouble(txtTotalRetencoes.Text)
                    - Convert.ToDouble(txtValorISSRetido.Text)
                    - Convert.ToDouble(txtDescIncondicionado.Text)
                    - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
                txtTotalReceber.Text = txtValorLiquido.Text;
            }
            else
            {
                // With ISS retained, the retained ISS equals the computed ISS amount, and PIS and
                // COFINS are always subtracted, whatever cbPISCofinsRetido says.
                label_valor_iss_retido.Visible = true;
                txtValorISSRetido.Visible = true;
                txtValorISSRetido.Text = txtValorAlqISS.Text;
                txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text)
                    - Convert.ToDouble(txtValorPIS.Text)
                    - Convert.ToDouble(txtValorCofins.Text)
                    - Convert.ToDouble(txtValorINSS.Text)
                    - Convert.ToDouble(txtValorIRRF.Text)
                    - Convert.ToDouble(txtValorCSLL.Text)
                    - Convert.ToDouble(txtTotalRetencoes.Text)
                    - Convert.ToDouble(txtValorISSRetido.Text)
                    - Convert.ToDouble(txtDescIncondicionado.Text)
                    - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
                txtTotalReceber.Text = txtValorLiquido.Text;
            }
            // Must run after txtTotalReceber is set, because the approximate-tax values are
            // percentages of that box.
            RetornaImposto();
            if (!ckGerarFinanceiro.Checked)
            {
                RemontaFinanceiro();
            }
        }
        /// <summary>
        /// Rebuilds or adjusts dtFinanceiro from txtTotalReceber. Only with ckRemontarFinanceiro
        /// checked and a payment plan set are existing rows discarded. Otherwise a single
        /// installment is created when the table is empty, or updated when the table has exactly
        /// one row. With two or more rows, the table is left untouched.
        /// </summary>
        public void RemontaFinanceiro()
        {
            if (ckRemontarFinanceiro.Checked)
            {
                // With a customer payment plan, the installments are rebuilt from scratch, one per
                // planos_condicoes row. A plan with no condition rows gives one installment due
                // today, as the payment plan screen (Ns_04_10) does.
                if (plano_pagto_cliente > 0)
                {
                    dtFinanceiro.Rows.Clear();
                    DataTable dtcondpag = ConsultaSQL.RetornaDataSet("SELECT dias FROM planos_condicoes WHERE plano_id = " + this.plano_pagto_cliente).Tables[0];
                    if (dtcondpag.Rows.Count == 0) dtcondpag.Rows.Add(0);
                    int total_parcela = dtcondpag.Rows.Count;
                    var valor_total = Convert.ToDecimal(txtTotalReceber.Text);
                    // The rounding remainder goes to the first installment, so the installments
                    // add up to the total. Example: 100,00 over 3 gives 33,33 each with 0,01 left
                    // over, so the first installment is 33,34.
                    var valor_parcela = Math.Round(valor_total / total_parcela, 2);
                    var dif_valores = Convert.ToDecimal(txtTotalReceber.Text) - valor_parcela * total_parcela;
                    for (int j = 0; j < dtcondpag.Rows.Count; j++)
                    {
                        DataRow linha = dtFinanceiro.NewRow();
                        linha["parcela"] = j + 1;
                        // The due date is today plus the condition's dias, stored as dd/MM/yyyy
                        // text. A plan with no conditions thus gets today's date.
                        linha["vencimento"] = DateTime.Now.AddDays(Convert.ToInt32(dtcondpag.Rows[j]["dias"])).ToString("dd/MM/yyyy"); 
                        linha["Valor"] = valor_parcela;
                        linha["tipo"] = 6;
                        linha["tipo_string"] = "BOLETOS BANCARIOS";
                        linha["auxiliar"] = Conta_Debito_vendas;
                        linha["nome_conta"] = Nome_Conta_Debito;
                        dtFinanceiro.Rows.Add(linha);
                    }
                    if (dtFinanceiro.Rows.Count > 0)
                        dtFinanceiro.Rows[0]["valor"] = Convert.ToDecimal(dtFinanceiro.Rows[0]["valor"]) + dif_valores;
                } else
                {
                    // Without a plan, an empty table gets one bank-slip installment (tipo 6) due
                    // today for the full total. A single existing row only has its value replaced.
                    if (dtFinanceiro.Rows.Count == 0)
                    {
                        DataRow linha = dtFinanceiro.NewRow();
                        linha["parcela"] = "1";
                        linha["vencimento"] = DateTime.Now.ToString("dd/MM/yyyy");
                        linha["Valor"] = Convert.ToDouble(txtTotalReceber.Text);
                        linha["tipo"] = 6;
                        linha["tipo_string"] = "BOLETOS BANCARIOS";
                        linha["auxiliar"] = Conta_Debito_vendas;
                        linha["nome_conta"] = Nome_Conta_Debito;
                        dtFinanceiro.Rows.Add(linha);
                    }
                    else
                    {
                        if (dtFinanceiro.Rows.Count == 1)
                        {
                            dtFinanceiro.Rows[0]["Valor"] = Convert.ToDouble(txtTotalReceber.Text);

                        }
                    }
                }
            } else { 
                // Same rule as the branch without a plan, but the new installment is tipo 5,
                // "CREDIÁRIO".
                if (dtFinanceiro.Rows.Count == 0)
                {
                    DataRow linha = dtFinanceiro.NewRow();
                    linha["parcela"] = "1";
                    linha["vencimento"] = DateTime.Now.ToString("dd/MM/yyyy");
                    linha["Valor"] = Convert.ToDouble(txtTotalReceber.Text);
                    linha["tipo"] = 5;
                    linha["tipo_string"] = "CREDIÁRIO";
                    linha["auxiliar"] = Conta_Debito_vendas;
                    linha["nome_conta"] = Nome_Conta_Debito;
                    dtFinanceiro.Rows.Add(linha);
                }
                else
                {
                    if (dtFinanceiro.Rows.Count == 1)
                    {
                        dtFinanceiro.Rows[0]["Valor"] = Convert.ToDouble(txtTotalReceber.Text);

                    }
                }
            }
            // The button is disabled only when a plan is set and rebuilding is on, since the
            // installments then come from the plan.
            if((this.plano_pagto_cliente != 0))
                btnFinanceiro.Enabled = !ckRemontarFinanceiro.Checked;
            else
                btnFinanceiro.Enabled = true;

        }
        /// <summary>
        /// Sums quantidade × valor per service row for one tax. When dtEspProduto has a rule for
        /// this tax and the row's codigo_servico, the first such rule's operador decides add or
        /// subtract, whatever tipo_produto is. Otherwise a tipo_produto "3" row uses its own
        /// operador, and any other row counts only when it subtracts. Example: a tipo 1 row (1 ×
        /// 200, "+") adds 200 only when a "+" rule lists its code.
        /// </summary>
        public decimal RetornaTotServEsp(string imposto)
        {
            decimal calculado = 0;
            for (int x = 0; x < dtServicos.Rows.Count; x++)
            {
                if (dtServicos.Rows[x].RowState != DataRowState.Deleted && dtServicos.Rows[x].RowState != DataRowState.Detached)
                {
                    DataRow[] dr1 = dtEspProduto.Select("imposto = '" + imposto + "' AND codigo = '" + dtServicos.Rows[x]["codigo_servico"]?.ToString() + "'");
                    if (dr1.Length != 0)
                    {
                        if (dr1[0]["operador"].ToString() == "+")
                            calculado += Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                        else if (dr1[0]["operador"].ToString() == "-") calculado = calculado - Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                    }
                    else
                    {
                        if (dtServicos.Rows[x]["tipo_produto"].ToString() == "3")
                        {
                            if (dtServicos.Rows[x]["operador"].ToString() == "+")
                                calculado += Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                            else if (dtServicos.Rows[x]["operador"].ToString() == "-") calculado = calculado - Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                        }
                        else
                        {
                            if (dtServicos.Rows[x]["operador"].ToString() == "-") calculado = calculado - Convert.ToDecimal(dtServicos.Rows[x]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[x]["valor"]);
                        }
                    }
                }
            }
            return calculado;

        }
        /// <summary>
        /// Whitespace-only text also counts as empty and becomes "0,00". Other text is returned
        /// unchanged, not reformatted. A null argument throws at Trim before the check.
        /// </summary>
        public string VerificaZero(string valor)
        {
            if (string.IsNullOrEmpty(valor.Trim()))
                return "0,00";
            else return valor;
        }
        private void cbISSRetido_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Recalculation is skipped while limpando_dados is true.
            if (!limpando_dados)
                ChamandoValidacao_Validating(new Object(), new System.ComponentModel.CancelEventArgs());
        }
        /// <summary>
        /// With ckImpostoAproximado off, the notice and all approximate-tax fields are zeroed. With
        /// it on, federal, state and municipal amounts are percentages of txtTotalReceber, each
        /// rounded to 2 places and then added. Example: 1000 × 10 % + 1000 × 0 % + 1000 × 2 % =
        /// 120.
        /// </summary>
        public void RetornaImposto()
        {
            if (!ckImpostoAproximado.Checked)
            {
                txtMsgImposto.Text = "";
                valor_aprox_tributos = 0;
                valor_trib_estadual = 0;
                valor_trib_municipal = 0;
                valor_trib_federal = 0;
                perc_trib_estadual = 0;
                perc_trib_municipal = 0;
                perc_trib_federal = 0;
            }
            else
            {
                // With no service rows, this block is skipped and the notice keeps its previous
                // text.
                if (dtServicos.Rows.Count > 0)
                {
                    // The query runs only while dtImp is empty. Once filled, later calls reuse it,
                    // even after the first service row or the emitter's state changes.
                    if (dtImp.Rows.Count == 0)
                    {
                        Mestre.classes.comandos_sql sql_ = new Mestre.classes.comandos_sql();
                        // The classification is looked up only for the first service row's code
                        // and the emitter's state. Single quotes in both values are doubled before
                        // they go into the SQL text.
                        dtImp = sql_.RetornaDataSet("SELECT cf.* FROM classificacao_fiscal cf, estoque e "
                                                    + " WHERE cf.empresa_id = 1 and cf.uf= '" + dtEmitente.Rows[0]["estado"]?.ToString().Replace("'", "''") + "' AND cf.cf = '2' "
                                                    + " AND e.nbs = cf.codigo and e.codigo = '" + dtServicos.Rows[0]["codigo_servico"]?.ToString().Replace("'", "''") + "'").Tables[0];
                    }
                    if (dtImp.Rows.Count > 0)
                    {
                        perc_trib_estadual = Convert.ToDouble(dtImp.Rows[0]["aliq_estadual"]);
                        perc_trib_municipal = Convert.ToDouble(dtImp.Rows[0]["aliq_municipal"]);
                        perc_trib_federal = Convert.ToDouble(dtImp.Rows[0]["percentual"]);
                        valor_trib_estadual = Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (perc_trib_estadual / 100), 2);
                        valor_trib_municipal = Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (perc_trib_municipal / 100), 2);
                        valor_trib_federal = Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (perc_trib_federal / 100), 2);
                        valor_aprox_tributos = valor_trib_federal + valor_trib_estadual + valor_trib_municipal;
                        txtMsgImposto.Text = "Trib Aprox R$ " + valor_aprox_tributos.ToString("n2") + " Federal e R$"
                            + valor_trib_federal.ToString("n2") + "Estadual: "
                            + valor_trib_estadual.ToString("n2")
                            + " Municipal: " + valor_trib_municipal.ToString("n2") + Environment.NewLine
                            + "Fonte: IBPT/FECOMERCIO SP " + dtImp.Rows[0]["chave"];
                    }
                    else
                    {
                        // No classification row clears the notice. The fields valor_aprox_tributos
                        // and the percentages keep their earlier values.
                        txtMsgImposto.Clear();
                    }
                }

                // A service-activity row whose valor_imposto is greater than -1 overrides the
                // notice and the total. A value of -1 or less leaves the classification result in
                // place. The total here is federal plus municipal, taken from dtImp.Rows[0], so
                // the override needs a classification row; the displayed amounts use the activity
                // row's own percentages.
                DataRow[] dr = dtServAtividade.Select("servico = '" + cbCodServico.Text + "'");
                if (dr.Length != 0 && dtImp.Rows.Count > 0)
                {
                    if (Convert.ToDouble(dr[0]["valor_imposto"]) > -1)
                    {
                        valor_aprox_tributos = Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (Convert.ToDouble(dtImp.Rows[0]["percentual"]) / 100), 2)
                            + Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (Convert.ToDouble(dtImp.Rows[0]["aliq_municipal"]) / 100), 2);
                        txtMsgImposto.Text = "Trib Aprox R$ " + Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (Convert.ToDouble(dr[0]["valor_imposto"]) / 100), 2).ToString("n2") + " Federal e R$"
                            + Math.Round(Convert.ToDouble(txtTotalReceber.Text) * (Convert.ToDouble(dr[0]["valor_municipal"]) / 100), 2).ToString("n2") + " Municipal. " + Environment.NewLine;
                    }
                }
            }
        }
    }
}
