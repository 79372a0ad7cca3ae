/*
 * Computes the service total, tax rates, tax bases and tax values shown on the RPS form, then
 * builds the municipal XML from those values and validates it. CalcularImpostosTotais sums the
 * service rows, picks rates from the dtImpostos rule table, and stores the per-tax bases in the
 * base_iss, base_irrf, base_pis, base_cofins, base_csll and base_inss fields. GeraValidaXML reads
 * those fields and the form's text boxes and passes them to cria_xml, so the totals should be
 * recalculated before the XML is generated. Errors go into dtErrosXML, whose row count decides
 * whether saving and sending are enabled. The tab handler switches the layout between a normal and
 * a maximized view per tab and runs the matching preview or validation step.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using Mestre;
using padrao;
using nota.classes;
using CrystalDecisions.Shared;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using Ionic.Zip;
using Newtonsoft.Json;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// Passes the form's current values into cria_xml, then reads back the generator-specific
        /// result selected by GeradorXML. Only generators other than 8 and 9 go through the
        /// nota_servico validation step.
        /// </summary>
        public void GeraValidaXML()
        {
            // A new builder is created on each call, so the outputs read below (xml_assinado and
            // the generator-specific data) come only from this call's cria_xml.
            monta_xml_municipio = new nota.classes.monta_xml_rps_municipio();

            DataTable dtServicosGeraXML = new DataTable();
            dtServicosGeraXML.Columns.Add("codigo_servico", typeof(string));
            dtServicosGeraXML.Columns.Add("produto", typeof(string));
            dtServicosGeraXML.Columns.Add("descricao_servico", typeof(string));
            dtServicosGeraXML.Columns.Add("nbs", typeof(string));

            string nbs = "";
            // Each live row overwrites nbs, so the NBS of the last non-deleted row wins. With no
            // live rows nbs stays empty.
            for (int i2 = 0; i2 < dtServicos.Rows.Count; i2++)
            {
                // Rows marked Deleted cannot be read through their current version in ADO.NET, so
                // they are skipped before the field access.
                if (dtServicos.Rows[i2].RowState != DataRowState.Deleted && dtServicos.Rows[i2].RowState != DataRowState.Detached)
                {
                    nbs = dtServicos.Rows[i2]["nbs"].ToString();
                }
            }
            DataRow dr3GeraXML = dtServicosGeraXML.NewRow();
            // Takes the characters before the first '-' minus one more, which assumes a space
            // before the dash. For example, "1.05 - X" has IndexOf 5, so Substring(0, 4) gives
            // "1.05". A combo text without '-' makes Substring throw.
            dr3GeraXML["codigo_servico"] = cbCodServico.Text.Substring(0, cbCodServico.Text.IndexOf('-') - 1).Trim();
            dr3GeraXML["produto"] = txtDiscServico.Text;
            // Only the part between the first and second '-' is taken, so a description that
            // itself contains '-' is cut at that dash.
            dr3GeraXML["descricao_servico"] = cbCodServico.Text.Split('-')[1].Trim();
            dr3GeraXML["nbs"] = nbs;
            dtServicosGeraXML.Rows.Add(dr3GeraXML);

            string referencia = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0');
            int substituido = 0;

            // A non-empty value must be a valid integer, or Convert.ToInt32 throws. Blank leaves
            // zero.
            if (!(string.IsNullOrEmpty(txtRPSubst.Text.Trim())))
            {
                substituido = Convert.ToInt32(txtRPSubst.Text);
            }

            // With the first RPS type selected, any typed substitute number is discarded and zero
            // is sent.
            if (cbTipoRPS.SelectedIndex == 0)
            {
                substituido = 0;
            }

            string email_prestador = "";
            // When the box is checked, an empty e-mail goes to the XML. Otherwise the tomador's
            // stored e-mail is used.
            if (ckNaoEmviaEmailPref.Checked)
            {
                email_prestador = "";
            }
            else
            {
                email_prestador = drTomador["email"].ToString().Trim();
            }

            monta_xml_municipio.cria_xml(utilitarios.RetornaNumeros(lblCNPJEmitente.Text), utilitarios.RemoverCaracteresEspeciais(lblRazaoEmitente.Text), utilitarios.RemoverCaracteresEspeciais(lblCidadeEmitente.Text), utilitarios.RemoverCaracteresEspeciais(dtEmitente.Rows[0]["fone"].ToString()), lblIEEmitente.Text, txtSerie.Text, numero_RPS.ToString(), cbTipo.Text, dtEmissao.Value, cbTributacao.Text.Substring(0, 1), cbOperacao.Text.Substring(0, 1), cbOpcaoSimples.Text.Substring(0, 1), cbIncentivador.Text.Substring(0, 1), utilitarios.RetornaNumeros(lblCNPJTomador.Text), utilitarios.RemoverAcentos(utilitarios.RemoverCaracteresEspeciais(lblNomeTomador.Text)).Replace(".", "").Replace("-", ""), lblIMTomador.Text, utilitarios.RemoverCaracteresEspeciais(lblEnderecoTomador.Text), lblNroTomador.Text, utilitarios.RemoverCaracteresEspeciais(lblComplementoTomador.Text), utilitarios.RemoverCaracteresEspeciais(lblBairroTomador.Text), utilitarios.RemoverCaracteresEspeciais(lblCidadeTomador.Text), lblUFTomador.Text, utilitarios.RemoverCaracteresEspeciais(lblCEPTomador.Text).Replace("-", ""), email_prestador, utilitarios.RetornaNumeros(drTomador["fone"].ToString()).Trim(), Convert.ToDouble(txtTotalServico.Text), Convert.ToDouble(txtBaseCalculo.Text), Convert.ToDouble(txtValorLiquido.Text), Convert.ToDouble(txtDescIncondicionado.Text), Convert.ToDouble(txtDescCondicionado.Text), Convert.ToDouble(txtDeducao.Text), Convert.ToDouble(txtOutrasRetencoes.Text), Convert.ToDouble(txtValorISS.Text), Convert.ToDouble(txtValorPIS.Text), Convert.ToDouble(txtValorCofins.Text), Convert.ToDouble(txtValorINSS.Text), Convert.ToDouble(txtValorIRRF.Text), Convert.ToDouble(txtValorCSLL.Text), Convert.ToDouble(txtAliquotaISS.Text), Convert.ToDouble(txtAliquotaPIS.Text), Convert.ToDouble(txtAliquotaCofins.Text), Convert.ToDouble(txtAliquotaInss.Text), Convert.ToDouble(txtAliquotaIRRF.Text), Convert.ToDouble(txtAliquotaCSLL.Text), cbISSRetido.SelectedIndex == 0 ? "true" : "false", Convert.ToDouble(txtValorISSRetido.Text), "N", dtServicosGeraXML, cbAtividade.Text, txtMsgImposto.Text, substituido, codigo_municipio_servico_prestado, txtCodigoObra.Text.Trim(), txtCodigoArt.Text.Trim(), drTomador["tipo_empresa"].ToString() == "4", GeradorXML, dtEmitente.Rows[0]["cnae_fiscal"].ToString(), Convert.ToInt32(cbExigINSS.Text.Substring(0, 1)), codigo_municipio_incidencia, inscricao_estadual, valor_aprox_tributos, base_iss, base_irrf, base_pis, base_cofins, base_csll, base_inss, drTomador["pais"].ToString(), false, "", cbISSRetido.Text, 0, dtFinanceiro, txtCEPPrestacao.Text.Trim(), txtEnderecoPrestacao.Text.Trim(), txtNumeroPrestacao.Text.Trim(), txtBairroPrestacao.Text.Trim(), txtComplementoPrestacao.Text.Trim(), cbCidadePrestacao.Text, cbUFPrestacao.Text, dtServicos, lblCidadeEmitente.Tag.ToString());

            // Generator 9 only picks up its web-service object, with no XML display and no
            // validation. Generator 8 shows the signed XML but does not validate it. Every other
            // generator shows the XML and validates it.
            if (GeradorXML == 9)
            {
                WsNFSeItirapina = monta_xml_municipio.WsNFSeItirapina;
            }
            else if (GeradorXML == 8)
            {
                dadosNFSimpliss = monta_xml_municipio.dadosNFSeSimpliss;
                idPrestadorSimpliss = monta_xml_municipio.idPrestadorSimpliss;
                XMLGerado = monta_xml_municipio.xml_assinado;
                wbXML.DocumentText = XMLGerado;
            }
            else
            {
                XMLGerado = monta_xml_municipio.xml_assinado;
                wbXML.DocumentText = XMLGerado;

                // mostrar_msgbox is false so problems are collected in erros_validacao rather than
                // shown. The list is cleared first, and all settings are assigned before
                // XmlNfeDadosMsg, after which the errors are read.
                nota_servico gerarxml_validacao = new nota_servico();                
                gerarxml_validacao.mostrar_msgbox = false;
                gerarxml_validacao.erros_validacao.Clear();
                gerarxml_validacao.CodigoMunicipioPrestador = lblCidadeEmitente.Tag.ToString();
                gerarxml_validacao.MunicipioPrestador = lblCidadeEmitente.Text;
                gerarxml_validacao.vAmbiente = ambiente_nfse;
                gerarxml_validacao.GeradorXML = GeradorXML;
                gerarxml_validacao.utilizar_tls = ckTLS.Checked;

                gerarxml_validacao.XmlNfeDadosMsg = XMLGerado;

                // Each validation message becomes one row of the error list, with no field or row
                // reference attached.
                for (int i = 0; i < gerarxml_validacao.erros_validacao.Count; i++)
                {
                    InserirErro(gerarxml_validacao.erros_validacao[i], null, null, null, null);
                }
            }

            // Both buttons depend on every row currently in dtErrosXML, not only on the rows added
            // by this call. For generators 8 and 9 nothing is added here.
            tbrSalvarRPS.Enabled = (dtErrosXML.Rows.Count == 0);
            tbrEnviarRPS.Enabled = (dtErrosXML.Rows.Count == 0);
        }

        /// <summary>
        /// Every tab change first restores the normal layout. Only the DANFE and monitoring tabs
        /// then switch to the maximized, full-fill view, and the RPS tab keeps the defaults.
        /// </summary>
        private void tabMae_SelectedIndexChanged(object sender, EventArgs e)
        {
            painelGradiente_Controles.Visible = true;
            tabMae.Dock = DockStyle.None;
            pnInferior.Visible = true;
            PnPesquisas.Visible = true;
            WindowState = FormWindowState.Normal;

            if (tabMae.SelectedTab == tabRPS)
            {
            }
            else if (tabMae.SelectedTab == tabDanfe)
            {
                painelGradiente_Controles.Visible = false;
                tabMae.Dock = DockStyle.Fill;
                pnInferior.Visible = false;
                PnPesquisas.Visible = false;
                WindowState = FormWindowState.Maximized;
                // The preview is built after the form is maximized and the tab fills the window.
                MontaPreDanfe();
            }
            else if (tabMae.SelectedTab == tabXML)
            {
                // The validation handler is invoked directly with a placeholder sender and a fresh
                // CancelEventArgs. Its Cancel result is not read here.
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
            else if (tabMae.SelectedTab == tabMonitoracao)
            {
                // The child form is embedded only once. TopLevel must be false before a Form can
                // be added to another control's Controls collection, otherwise WinForms throws.
                if (!tabMonitoracao.Controls.Contains(ns_04_20))
                {
                    ns_04_20.TopLevel = false;
                    ns_04_20.AutoScroll = true;
                    tabMonitoracao.Controls.Add(ns_04_20);
                    ns_04_20.Show();
                }
                ns_04_20.Height = 200;
                ns_04_20.Height = 600;

                painelGradiente_Controles.Visible = false;
                tabMae.Dock = DockStyle.Fill;
                pnInferior.Visible = false;
                painelGradiente_Controles.Visible = false;
                tabMae.Dock = DockStyle.Fill;
                pnInferior.Visible = false;
                PnPesquisas.Visible = false;
                WindowState = FormWindowState.Maximized;
                // The width is taken after maximizing, so the child follows the maximized form
                // width minus 20 pixels.
                ns_04_20.Width = Width - 20;
            }

            // The delete-product column's width and fill weight are reset to 25 on every tab
            // change, whichever tab was chosen.
            colExcluirProduto.Width = 25;
            colExcluirProduto.FillWeight = 25;
        }

        private void gridErros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Recalculates totals and taxes in a fixed order: service total, rates (automatic mode
        /// only), rates through VerificaZero, company-specific ISS overrides, bases, tax values,
        /// ISS retention, net value, then RetornaImposto and, when ckGerarFinanceiro is unchecked,
        /// RemontaFinanceiro. Later steps read the text boxes written by earlier ones.
        /// </summary>
        public void CalcularImpostosTotais()
        {
            decimal total_geral = 0;
            bool calcula = false;
            string operador1 = "";
            string operador2 = "";
            decimal valor1 = 0;
            decimal valor2 = 0;
            decimal valor_calculo = 0;
            string[] codigo_servico_array = new string[2];
            string codigo_servico = "";
            int TipoPessoa = 0;
            bool validado_valor = true, validado_servico = true, validado_pessoa = true, validado_empresa = true;

            // The bases are fields shared with GeraValidaXML and are zeroed before being rebuilt
            // below.
            base_iss = 0;
            base_irrf = 0;
            base_pis = 0;
            base_cofins = 0;
            base_csll = 0;
            base_inss = 0;

            // In automatic mode the rates go back to the default boxes and the values to zero
            // before the rules are applied. In manual mode the typed rates and values are kept.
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
                txtValorISS.Text = "0,00";
            }

            // Only rows with tipo_produto "3" count, except for Empresa 636 or 1233, where every
            // live row counts. "+" adds quantity times value, "-" subtracts it, and any other
            // operator is ignored. For example, rows 2×50 "+" and 1×30 "-" give 70.
            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    if (dtServicos.Rows[i]["tipo_produto"].ToString() == "3")
                    {
                        if (dtServicos.Rows[i]["operador"].ToString() == "+")
                            total_geral = total_geral + (Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                        else if (dtServicos.Rows[i]["operador"].ToString() == "-")
                            total_geral = total_geral - (Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                     }
                    else
                    {
                        if (Empresa == 636 || Empresa == 1233)
                        {
                            if (dtServicos.Rows[i]["operador"].ToString() == "+")
                                total_geral = total_geral + (Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                            else if (dtServicos.Rows[i]["operador"].ToString() == "-")
                                total_geral = total_geral - (Convert.ToDecimal(dtServicos.Rows[i]["quantidade"]) * Convert.ToDecimal(dtServicos.Rows[i]["valor"]));
                        }
                    }
                }
            }
            
            // The total is written in "n2" format and parsed back later with Convert.ToDecimal, so
            // it relies on the same culture for the round trip.
            txtTotalServico.Text = total_geral.ToString("n2");

            // calculo do imposto
            if (!ckCalculosManuais.Checked)
            {
                DataView dv = dtImpostos.DefaultView;
                // The loop below visits rules ordered by "ordem". Matching rules overwrite each
                // other, so the last matching row in that order decides a tax's rate.
                dv.Sort = "ordem";
                DataRow[] linhasImpostos = dtImpostos.Select("", "ordem");

                for (int x = 0; x < linhasImpostos.Length; x++)
                {
                    if (linhasImpostos[x].RowState != DataRowState.Deleted)
                    {
                        operador1 = linhasImpostos[x]["operador1"].ToString();
                        operador2 = linhasImpostos[x]["operador2"].ToString();
                        valor1 = Convert.ToDecimal(linhasImpostos[x]["valor1"]);
                        valor2 = Convert.ToDecimal(linhasImpostos[x]["valor2"]);
                        valor_calculo = Convert.ToDecimal(linhasImpostos[x]["percentual"]);

                        // "-" means the rule applies to any service. Otherwise the code before the
                        // rule's first '-' must equal the code before the selected service's first
                        // '-'.
                        if (linhasImpostos[x]["cod_servico"].ToString() != "-")
                        {
                            codigo_servico_array = linhasImpostos[x]["cod_servico"].ToString().Split('-');
                            codigo_servico = codigo_servico_array[0].Trim();
                            string[] cod_serv_principal = cbCodServico.Text.Split('-');
                            if (codigo_servico.Trim() == cod_serv_principal[0].Trim()) validado_servico = true; else validado_servico = false;
                        }
                        else validado_servico = true;

                        if (linhasImpostos[x]["tipo_pessoa"].ToString() != "-")
                        {
                            validado_pessoa = false;

                            // TipoPessoa is declared outside the loop, so a tipo_pessoa text other
                            // than these three keeps the value set by an earlier rule.
                            switch (linhasImpostos[x]["tipo_pessoa"].ToString())
                            {
                                case "Pessoa Física":
                                    TipoPessoa = 1;
                                    break;
                                case "Pessoa Jurídica":
                                    TipoPessoa = 2;
                                    break;
                                case "Produtor Rural":
                                    TipoPessoa = 9;
                                    break;
                            }

                            // Matching uses the stored cgc_cic length: 11 characters for "Pessoa
                            // Física" and 14 for "Pessoa Jurídica". "Produtor Rural" instead needs
                            // atividade_id "9".
                            if (TipoPessoa == 1 && drTomador["cgc_cic"].ToString().Length == 11) validado_pessoa = true;
                            else if (TipoPessoa == 2 && drTomador["cgc_cic"].ToString().Length == 14) validado_pessoa = true;
                            else if (TipoPessoa == 9 && drTomador["atividade_id"].ToString() == "9") validado_pessoa = true;
                            else validado_pessoa = false;
                        }
                        else validado_pessoa = true;

                        if (linhasImpostos[x]["tipo_empresa"].ToString() != "-")
                        {
                            validado_empresa = false;

                            // The rule's company type must equal the regime label's text exactly.
                            if (linhasImpostos[x]["tipo_empresa"].ToString() == lblTipoRegime.Text)
                            {
                                validado_empresa = true;
                            }
                        }
                        else validado_empresa = true;

                        if (validado_pessoa && validado_servico && validado_empresa)
                        {
                            // A rule fires when the total lies in the range its operators
                            // describe. For example, ">=" 0 with "<=" 1000 fires for a total of
                            // 500. Operator pairs not listed fall through to the single-bound test
                            // on operador1 alone, which ignores valor2. An unknown operador1 never
                            // fires.
                            calcula = false;
                            if (operador1 == ">" && operador2 == "<") { if (total_geral > valor1 && total_geral < valor2) calcula = true; }
                            else if (operador1 == ">" && operador2 == "<=") { if (total_geral > valor1 && total_geral <= valor2) calcula = true; }
                            else if (operador1 == ">=" && operador2 == "<") { if (total_geral >= valor1 && total_geral < valor2) calcula = true; }
                            else if (operador1 == ">=" && operador2 == "<=") { if (total_geral >= valor1 && total_geral <= valor2) calcula = true; }
                            else if (operador1 == ">" && operador2 == "-") { if (total_geral > valor1) calcula = true; }
                            else if (operador1 == "<" && operador2 == "-") { if (total_geral < valor1) calcula = true; }
                            else if (operador1 == "<") { if (total_geral < valor1) calcula = true; }
                            else if (operador1 == "<=") { if (total_geral <= valor1) calcula = true; }
                            else if (operador1 == "=") { if (total_geral == valor1) calcula = true; }
                            else if (operador1 == ">") { if (total_geral > valor1) calcula = true; }
                            else if (operador1 == ">=") { if (total_geral >= valor1) calcula = true; }
                        }
                        else calcula = false;

                        if (calcula)
                        {
                            // Only these six tax names set a rate. Any other imposto value is
                            // ignored, even when the rule fires.
                            switch (linhasImpostos[x]["imposto"].ToString())
                            {
                                case "ISS":
                                    txtAliquotaISS.Text = valor_calculo.ToString("n2");
                                    break;
                                case "IRRF":
                                    txtAliquotaIRRF.Text = valor_calculo.ToString("n2");
                                    break;
                                case "INSS":
                                    txtAliquotaInss.Text = valor_calculo.ToString("n2");
                                    break;
                                case "PIS":
                                    txtAliquotaPIS.Text = valor_calculo.ToString("n2");
                                    break;
                                case "COFINS":
                                    txtAliquotaCofins.Text = valor_calculo.ToString("n2");
                                    break;
                                case "CSLL":
                                    txtAliquotaCSLL.Text = valor_calculo.ToString("n2");
                                    break;
                            }
                        }
                    }
                }
            }
            
            // These six calls run in both automatic and manual mode, after the rule loop.
            txtAliquotaIRRF.Text = VerificaZero(txtAliquotaIRRF.Text);
            txtAliquotaPIS.Text = VerificaZero(txtAliquotaPIS.Text);
            txtAliquotaCofins.Text = VerificaZero(txtAliquotaCofins.Text);
            txtAliquotaCSLL.Text = VerificaZero(txtAliquotaCSLL.Text);
            txtAliquotaInss.Text = VerificaZero(txtAliquotaInss.Text);
            txtAliquotaISS.Text = VerificaZero(txtAliquotaISS.Text);

            if (!ckCalculosManuais.Checked)
            {
                // For Empresa 636 or 1233 in automatic mode, operation index 1 zeroes the ISS rate
                // and value and selects retention index 1. Any other operation selects index 0.
                // The threshold check below can still change this choice.
                if (Empresa == 636 || Empresa == 1233)
                {
                    if(cbOperacao.SelectedIndex == 1)
                    {
                        txtAliquotaISS.Text = "0,00";
                        txtValorISS.Text = "0,00";
                        cbISSRetido.SelectedIndex = 1;
                    }
                    else
                    {
                        cbISSRetido.SelectedIndex = 0;
                    }
                }
            }

            // Base = total − deduction − unconditional discount, rounded to 2 places. For example,
            // 1000 − 100 − 50 gives 850,00.
            txtBaseCalculo.Text = Math.Round((Convert.ToDecimal(txtTotalServico.Text) - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text)), 2).ToString("n2");
            decimal baseCalculo = Convert.ToDecimal(txtBaseCalculo.Text);

            // Each tax base starts from RetornaTotServEsp for that tax and subtracts the same
            // deduction and discount. The INSS base for Empresa 25 is the only one that is not
            // reduced.
            base_iss = Math.Round(RetornaTotServEsp("ISS") - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_irrf = Math.Round(RetornaTotServEsp("IRRF") - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_pis = Math.Round(RetornaTotServEsp("PIS") - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_cofins = Math.Round(RetornaTotServEsp("COFINS") - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            base_csll = Math.Round(RetornaTotServEsp("CSLL") - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text), 2);

            if (Empresa == 25)
            {
                base_inss = Math.Round(RetornaTotServEsp("INSS"), 2);
            }
            else
            {
                base_inss = Math.Round(RetornaTotServEsp("INSS") - Convert.ToDecimal(txtDeducao.Text) - Convert.ToDecimal(txtDescIncondicionado.Text), 2);
            }

            // Each value is rate / 100 × its base. For example, 1,50 on a base of 850 gives 12,75.
            // In manual mode the typed values stay, and ckDestacarIss forces the ISS value to
            // zero.
            if (!ckCalculosManuais.Checked)
            {
                txtValorIRRF.Text = ((Convert.ToDecimal(txtAliquotaIRRF.Text) / 100 * base_irrf)).ToString("n2");
                txtValorPIS.Text = ((Convert.ToDecimal(txtAliquotaPIS.Text) / 100 * base_pis)).ToString("n2");
                txtValorCofins.Text = ((Convert.ToDecimal(txtAliquotaCofins.Text) / 100 * base_cofins)).ToString("n2");
                txtValorCSLL.Text = ((Convert.ToDecimal(txtAliquotaCSLL.Text) / 100 * base_csll)).ToString("n2");
                txtValorINSS.Text = ((Convert.ToDecimal(txtAliquotaInss.Text) / 100 * base_inss)).ToString("n2");

                if (!ckDestacarIss.Checked)
                    txtValorISS.Text = (base_iss * (Convert.ToDecimal(txtAliquotaISS.Text) / 100)).ToString("n2");
                else
                    txtValorISS.Text = "0,00";
            }

            // A positive threshold overrides the retention choice. A total at or above the
            // threshold selects index 0, and anything below selects index 1. For example, with a
            // threshold of 500, a total of 499,99 gives index 1. A zero threshold leaves the
            // choice alone, and a non-numeric one throws.
            if (Convert.ToDecimal(txtReterISSApartir.Text.Trim()) > 0)
            {
                if (total_geral >= Convert.ToDecimal(txtReterISSApartir.Text.Trim()))
                {
                    cbISSRetido.SelectedIndex = 0;
                }
                else
                    cbISSRetido.SelectedIndex = 1;
            }

            if (cbISSRetido.SelectedIndex == 0)
                txtValorISSRetido.Text = "0,00";

            // For generator 7, retention indices 1 to 3 mean ISS is withheld, while 0 and 4 mean
            // it is not. Other indices leave the net untouched. Every other generator treats only
            // index 0 as withheld.
            if (GeradorXML == 7)
            {
                if (cbISSRetido.SelectedIndex == 1 || cbISSRetido.SelectedIndex == 2 || cbISSRetido.SelectedIndex == 3)
                {
                    label_valor_iss_retido.Visible = true;
                    txtValorISSRetido.Visible = true;
                    txtValorISSRetido.Text = txtValorISS.Text;
                    // Net = total − PIS − COFINS − INSS − IRRF − CSLL − other retentions −
                    // withheld ISS − both discounts, computed in double and rounded to 2 places.
                    // For example, 1000 − 6,50 − 30 − 15 − 50 gives 898,50. The amount to receive
                    // mirrors the net.
                    txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text) - Convert.ToDouble(txtValorPIS.Text) - Convert.ToDouble(txtValorCofins.Text) - Convert.ToDouble(txtValorINSS.Text) - Convert.ToDouble(txtValorIRRF.Text) - Convert.ToDouble(txtValorCSLL.Text) - Convert.ToDouble(txtOutrasRetencoes.Text) - Convert.ToDouble(txtValorISSRetido.Text) - Convert.ToDouble(txtDescIncondicionado.Text) - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
                    txtTotalReceber.Text = txtValorLiquido.Text;
                }
                else if (cbISSRetido.SelectedIndex == 0 || cbISSRetido.SelectedIndex == 4)
                {
                    label_valor_iss_retido.Visible = false;
                    txtValorISSRetido.Visible = false;
                    txtValorISSRetido.Text = "0,00";
                    txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text) - Convert.ToDouble(txtValorPIS.Text) - Convert.ToDouble(txtValorCofins.Text) - Convert.ToDouble(txtValorINSS.Text) - Convert.ToDouble(txtValorIRRF.Text) - Convert.ToDouble(txtValorCSLL.Text) - Convert.ToDouble(txtOutrasRetencoes.Text) - Convert.ToDouble(txtValorISSRetido.Text) - Convert.ToDouble(txtDescIncondicionado.Text) - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
                    txtTotalReceber.Text = txtValorLiquido.Text;
                }
            }
            else
            {
                if (cbISSRetido.SelectedIndex == 0)
                {
                    label_valor_iss_retido.Visible = true;
                    txtValorISSRetido.Visible = true;
                    // The withheld ISS copies the computed ISS value, which replaces the zero
                    // written just above for index 0.
                    txtValorISSRetido.Text = txtValorISS.Text;
                    txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text) - Convert.ToDouble(txtValorPIS.Text) - Convert.ToDouble(txtValorCofins.Text) - Convert.ToDouble(txtValorINSS.Text) - Convert.ToDouble(txtValorIRRF.Text) - Convert.ToDouble(txtValorCSLL.Text) - Convert.ToDouble(txtOutrasRetencoes.Text) - Convert.ToDouble(txtValorISSRetido.Text) - Convert.ToDouble(txtDescIncondicionado.Text) - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
                    txtTotalReceber.Text = txtValorLiquido.Text;
                }
                else
                {
                    label_valor_iss_retido.Visible = false;
                    txtValorISSRetido.Visible = false;
                    txtValorISSRetido.Text = "0,00";
                    txtValorLiquido.Text = Math.Round(Convert.ToDouble(txtTotalServico.Text) - Convert.ToDouble(txtValorPIS.Text) - Convert.ToDouble(txtValorCofins.Text) - Convert.ToDouble(txtValorINSS.Text) - Convert.ToDouble(txtValorIRRF.Text) - Convert.ToDouble(txtValorCSLL.Text) - Convert.ToDouble(txtOutrasRetencoes.Text) - Convert.ToDouble(txtValorISSRetido.Text) - Convert.ToDouble(txtDescIncondicionado.Text) - Convert.ToDouble(txtDescCondicionado.Text), 2).ToString("n2");
                    txtTotalReceber.Text = txtValorLiquido.Text;
                }
            }

            // RetornaImposto runs after every value and the net are final. The financial schedule
            // is rebuilt only while ckGerarFinanceiro is unchecked.
            RetornaImposto();

            if (!ckGerarFinanceiro.Checked)
            {
                RemontaFinanceiro();
            }
        }
    }
}
