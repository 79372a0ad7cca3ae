/*
 * Builds the additional-information and warning texts for a nota from the loaded configuration,
 * the item rows, the customer rows and the form's controls, then writes them back into the form
 * and the header row. It first splits item totals by financial CFOP to set the financial and
 * duplicate checkboxes, then appends text blocks in a fixed order: other rules, grouped orders,
 * customer note, FCI, filtered configured messages, CFOP messages, credit permission, referenced
 * notes, addresses and IRRF. Finally it fills the authorized CNPJ list and the ISS fields of
 * drCabeca. Nothing is changed when Configuracoes.DsConfig is null.
 */
using Mestre.classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;


namespace nota
{
    public partial class Calculos_Nota
    {
        public void calculos_empresa_cabeca3()
        {
            if (Configuracoes.DsConfig != null)
            {
                // sbinformacoes_adicionais feeds txtMsgAdicionais and sbMsgAdvertencia feeds
                // txtMsgAdicionais2; the blocks below are appended in the order they appear, which
                // is the order they show in the final text.
                StringBuilder sbinformacoes_adicionais = new StringBuilder();
                StringBuilder sbMsgAdvertencia = new StringBuilder();

                // Hides the rate-saving controls, clears the previous text and raises
                // configuracoes_automaticas before anything is rebuilt.
                Ge_79_00.frmGe_79_00.btnSalvaAliquota.Visible = false;
                Ge_79_00.frmGe_79_00.label_textoFixo.Visible = false;
                Ge_79_00.frmGe_79_00.txtMsgAdicionais.Text = "";

                Ge_79_00.frmGe_79_00.configuracoes_automaticas = true;

                List<string> lCFOP = new List<string>();
                // The form's list is cleared first so repeated calls rebuild it rather than add
                // duplicate CFOPs; lCFOP holds the same values for the local lookup below.
                Ge_79_00.frmGe_79_00.cfops_nao_somam_financeiro.Clear();
                #region cfops especificos DO FINANCEIRO
                for (int i = 0; i < Configuracoes.DsConfig.dtCFOPFinanceiro.Rows.Count; i++)
                {
                    lCFOP.Add(Configuracoes.DsConfig.dtCFOPFinanceiro.Rows[i]["Cfop"].ToString());
                    Ge_79_00.frmGe_79_00.cfops_nao_somam_financeiro.Add(Configuracoes.DsConfig.dtCFOPFinanceiro.Rows[i]["Cfop"].ToString());
                }

                decimal totalProds = 0;
                // Items whose cfo is a financial CFOP add their total to total_itens_especificos
                // (double); all others go to totalProds (decimal). Example: items of 100 under a
                // listed CFOP and 250 under another give 100 and 250.
                for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                {
                    if (lCFOP.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        total_itens_especificos += System.Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                    else
                        totalProds += System.Convert.ToDecimal(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                }

                // Only the financial-CFOP sum is handed to the form as total_produtos_manual.
                Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                // With no items, or with every item under a financial CFOP, totalProds is zero and
                // both financial and duplicate printing are unchecked; otherwise both are checked
                // unless usuario_nao_duplicatas is set, in which case they keep their current
                // state.
                if (totalProds == 0)
                {
                    Ge_79_00.frmGe_79_00.checkBox_GeraFinanceiro.Checked = false;
                    Ge_79_00.frmGe_79_00.checkBox_imprimeDulicata.Checked = false;
                }
                else
                {
                    if (!Ge_79_00.frmGe_79_00.usuario_nao_duplicatas)
                    {
                        Ge_79_00.frmGe_79_00.checkBox_GeraFinanceiro.Checked = true;
                        Ge_79_00.frmGe_79_00.checkBox_imprimeDulicata.Checked = true;
                    }
                }


                #endregion

                #region outra regras especificas

                // Appended unconditionally, so the builder starts with at least a line break even
                // when mensagem_outras_regras is empty; the final Trim removes it.
                sbinformacoes_adicionais.AppendLine(mensagem_outras_regras);//outras regras

                // The default message goes to the warning text, not to the additional information.
                if (!string.IsNullOrEmpty(Configuracoes.Msg_padrao.Trim()))
                    sbMsgAdvertencia.AppendLine(Configuracoes.Msg_padrao);


                if (Configuracoes.Imprime_pedidos_Agrupapados)
                {
                    if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.pedidos_agrupados))
                    {
                        sbinformacoes_adicionais.AppendLine("Referente aos pedidos: " + Ge_79_00.frmGe_79_00.pedidos_agrupados);
                    }
                }
                //mensagem do cliente


                if (Configuracoes.Imprime_msg_cliente)
                {
                    if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows.Count > 0)
                    {
                        // The customer's observacao2 is cut to its first 1000 characters when
                        // longer; an empty value adds nothing.
                        if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["observacao2"].ToString() != "")
                            sbinformacoes_adicionais.AppendLine(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["observacao2"].ToString().Length > 1000 ? Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["observacao2"].ToString().Substring(0, 1000) : Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["observacao2"].ToString());
                    }
                }

                //fci nos itens
                if (Configuracoes.Imprimir_fci_dados_adicionais)
                {
                    // Non-empty FCI values are trimmed and kept in item order, duplicates
                    // included, then joined into a single line such as "FCI: A, B".
                    List<string> l_fci = new List<string>();
                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["fci"].ToString()))
                            l_fci.Add(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["fci"].ToString().Trim());

                    }
                    if (l_fci.Count > 0)
                    {
                        string separados_por_virgula = string.Join(", ", l_fci);
                        sbinformacoes_adicionais.AppendLine("FCI: " + separados_por_virgula);
                    }
                }



                // cfop_bloqueados is emptied and refilled from dtCFOPBloqueados on every call.
                cfop_bloqueados.Clear();
                for (int i = 0; i < Configuracoes.DsConfig.dtCFOPBloqueados.Rows.Count; i++)
                {
                    cfop_bloqueados.Add(Configuracoes.DsConfig.dtCFOPBloqueados.Rows[i]["cfop"].ToString());
                }

                string msgDinamica = "";
                string valorFinal = "";
                // Without an IEcliente row tipo_empresa stays "4", which the regime filter below
                // compares against "1" and "4".
                string tipo_empresa = "4";
                if (Ge_79_00.frmGe_79_00.IEcliente.Rows.Count > 0)
                {
                    tipo_empresa =
                      Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["tipo_empresa"].ToString();
                }

                // An empty customer table gives an empty document. A CPF has 11 digits once
                // punctuation is stripped, so any other length, CNPJ or empty, counts as a legal
                // person (2).
                string doc = Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows.Count > 0 ? padrao.utilitarios.RetornaNumeros(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString()) : "";
                Int32 PessoaFJ = doc.Length == 11 ? 1 : 2;
                monta_nfe m = new monta_nfe();
                // Each dtMensagens row is a set of filters; every filter that does not match
                // throws, and the empty catch skips the row, so only rows matching all their
                // filled criteria add their text. Any other exception in a row, such as Substring
                // on an empty field, also drops that message silently.
                for (int i = 0; i < Configuracoes.DsConfig.dtMensagens.Rows.Count; i++)
                {
                    try
                    {
                        #region regimes
                        // A regime starting with "0" applies to any company; "3" needs
                        // tipo_empresa "1" and "1" needs tipo_empresa "4".
                        if (Configuracoes.DsConfig.dtMensagens.Rows[i]["regime"].ToString().Substring(0, 1) != "0")
                        {
                            //1-Simples nacional
                            if (Configuracoes.DsConfig.dtMensagens.Rows[i]["regime"].ToString().Substring(0, 1) == "3" && tipo_empresa != "1")
                                throw new Exception();
                            //3-Normal
                            if (Configuracoes.DsConfig.dtMensagens.Rows[i]["regime"].ToString().Substring(0, 1) == "1" && tipo_empresa != "4")
                                throw new Exception();
                        }
                        #endregion
                        #region verifica cfop
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtMensagens.Rows[i]["cfop"].ToString()))
                        {
                            // tipo_cfop "0" compares against the CFOP typed in masked_cfo; any
                            // other value accepts the message when any item carries that CFOP.
                            if (Configuracoes.DsConfig.dtMensagens.Rows[i]["tipo_cfop"].ToString().Substring(0, 1) == "0")
                            {
                                if (Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim() !=
                                    Configuracoes.DsConfig.dtMensagens.Rows[i]["cfop"].ToString())
                                {
                                    throw new Exception();
                                }
                            }
                            else//qualquer cfop que estiver na nota
                            {
                                //verifica se esse cfop existe na nota
                                if (!VerificaItensNota("cfo", Configuracoes.DsConfig.dtMensagens.Rows[i]["cfop"].ToString())) throw new Exception();
                            }
                        }
                        #endregion
                        #region verifica NCM
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtMensagens.Rows[i]["ncm"].ToString()))
                        {
                            // Equals signs are removed from the configured NCM before it is looked
                            // up among the items.
                            if (!VerificaItensNota("ncm", Configuracoes.DsConfig.dtMensagens.Rows[i]["ncm"].ToString().Replace("=", ""))) throw new Exception();
                        }
                        #endregion
                        #region verifica CNPJ DEFINIDO
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtMensagens.Rows[i]["cnpj"].ToString()))
                        {
                            // The comparison is against the digits-only document, so a configured
                            // cnpj containing punctuation never matches.
                            if (doc != Configuracoes.DsConfig.dtMensagens.Rows[i]["cnpj"].ToString())
                                throw new Exception();
                        }
                        #endregion

                        #region vo de pessoa
                        if (Configuracoes.DsConfig.dtMensagens.Rows[i]["pessoa"].ToString().Substring(0, 1) != "0")
                        {
                            // The first character of pessoa must equal PessoaFJ: "1" for an
                            // 11-digit CPF, "2" otherwise.
                            if (PessoaFJ.ToString() != Configuracoes.DsConfig.dtMensagens.Rows[i]["pessoa"].ToString().Substring(0, 1))
                                throw new Exception();
                        }

                        #endregion
                        #region verifica uf
                        if (!string.IsNullOrEmpty(Configuracoes.DsConfig.dtMensagens.Rows[i]["uf"].ToString()))
                        {
                            // The customer's first row is read here without a count check; when
                            // the table is empty the index throws and the catch skips the message.
                            if (Configuracoes.DsConfig.dtMensagens.Rows[i]["uf"].ToString() !=
                                Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                                throw new Exception();
                        }
                        #endregion

                        #region origem
                        // An origem of "1" looks for items with nacional True, any other non-zero
                        // code looks for False; VerificaItensNota receives "True" or "False" from
                        // bool.ToString.
                        if (Configuracoes.DsConfig.dtMensagens.Rows[i]["origem"].ToString().Substring(0, 1) != "0")
                        {
                            //1 true 2 False
                            bool origem = Configuracoes.DsConfig.dtMensagens.Rows[i]["origem"].ToString().Substring(0, 1) == "1";
                            if (!VerificaItensNota("nacional", origem.ToString()))
                            {
                                throw new Exception();
                            }
                        }
                        #endregion

                        #region cst_icms

                        // An empty cst_icms imposes no filter; otherwise at least one item must
                        // have that situacao_tributaria.
                        if (Configuracoes.DsConfig.dtMensagens.Rows[i]["cst_icms"].ToString() != "")
                        {
                            if (!VerificaItensNota("situacao_tributaria", Configuracoes.DsConfig.dtMensagens.Rows[i]["cst_icms"].ToString()))
                            {
                                throw new Exception();
                            }

                        }

                        #endregion
                        // A header total or ISS rate that does not convert counts as zero. The
                        // fixed "0,00" fills the sixth formula argument.
                        decimal totalnota;
                        if (!decimal.TryParse(System.Convert.ToString(drCabeca["total"]), out totalnota)) totalnota = 0;
                        double percISS;
                        if (!double.TryParse(Ge_79_00.frmGe_79_00.masked_percentualISS.Text, out percISS)) percISS = 0;
                        // The formula dictionary is rebuilt for every message row that passes the
                        // filters, from the header totals and the computed ICMS, IPI, PIS and
                        // COFINS values.
                        Dictionary<string, string> dic = m.MontaFormulas(total_mercadoria.ToString()
                    , total_servico.ToString()
                    , totalnota.ToString()
                    , B_Icms_cabeca.ToString()
                    , V_Icms_cabeca.ToString()
                    , "0,00"
                    , B_Icms_s_cabeca.ToString()
                    , V_Icms_s_cabeca.ToString()
                    , total_ipi_cabeca.ToString()
                    , percISS.ToString()
                    , total_pis_cabeca.ToString()
                    , total_cofins_cabeca.ToString()
                            );
                        // Each dictionary key found in the message text is replaced by its value;
                        // numeric values are shown with two decimals, so a value of 1234.5 becomes
                        // 1,234.50 or 1.234,50 depending on culture.
                        msgDinamica = Configuracoes.DsConfig.dtMensagens.Rows[i]["mensagem"].ToString();
                        foreach (var a in dic)
                        {
                            try
                            {
                                valorFinal = System.Convert.ToDouble(a.Value).ToString("n2");
                            }
                            catch
                            {
                                // Values that do not convert to a number are substituted as they
                                // are.
                                valorFinal = a.Value.ToString();
                            }

                            // The #ERRO9999 key is never substituted, so that marker stays in the
                            // text if present.
                            if (a.Key != "#ERRO9999")
                            {
                                msgDinamica = msgDinamica.Replace(a.Key, valorFinal);
                            }
                        }
                        // A configured message whose text is empty adds no line.
                        if (!string.IsNullOrEmpty(msgDinamica))
                            sbinformacoes_adicionais.AppendLine(msgDinamica);
                    }
                    catch
                    {

                    }
                }

                #endregion
                #region mensagem CFop
                // The CFOP message table is queried only while the form's TableCfoMensagem is
                // null, so later calls reuse the rows loaded for the CFOP typed at that time;
                // masked_cfo must hold an integer or Convert.ToInt32 throws.
                if (Ge_79_00.frmGe_79_00.TableCfoMensagem == null)
                {
                    string comandoSQL = "SELECT * FROM mensagens " +
                    " WHERE empresa_id =" + Ge_79_00.frmGe_79_00.Empresa.ToString() +
                    "  AND tipo = '2'" +
                    "  AND numero =" + System.Convert.ToInt32(Ge_79_00.frmGe_79_00.masked_cfo.Text).ToString() +
                    "  ORDER BY sequencia";
                    Ge_79_00.frmGe_79_00.TableCfoMensagem = sql_.RetornaDataSet(comandoSQL).Tables[0];
                }
                // #1 in each CFOP message becomes total_mercadoria times the ICMS rate, rounded
                // half away from zero: 1000 at 18 gives 180.00; #2 becomes the rate text followed
                // by "% ".
                valor_especifico1 = (Math.Round((Convert.ToDouble(this.total_mercadoria)) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2, MidpointRounding.AwayFromZero).ToString("n2"));
                valor_especifico2 = Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% ";
                for (int i = 0; i < Ge_79_00.frmGe_79_00.TableCfoMensagem.Rows.Count; i++)
                {
                    sbinformacoes_adicionais.AppendLine(Ge_79_00.frmGe_79_00.TableCfoMensagem.Rows[i]["descricao"].ToString().Replace("#1", valor_especifico1).Replace("#2", valor_especifico2));
                }
                #endregion

                #region permissão de credito
                // A zero Possui_permissao computes the ICMS credit sentence; any other value
                // zeroes and hides the ICMS rate field instead.
                if (Configuracoes.Possui_permissao == 0)
                {
                    List<string> l_SituacaoTributariaPermmissaoCredito = new List<string>();
                    l_SituacaoTributariaPermmissaoCredito.AddRange(new string[] { "101", "201", "900" });
                    List<string> l_cfop_permissao = new List<string>();
                    List<string> l_aliqps = new List<string>();
                    // The credit total is reset here, so each call sums only the current items.
                    total_permissao_credito = 0;

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        // Only items with situacao_tributaria 101, 201 or 900 count, and only when
                        // their CFOP has a row in dtCFOPPerm; just the first matching row is used.
                        if (l_SituacaoTributariaPermmissaoCredito.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["situacao_tributaria"].ToString()))
                        {

                            DataRow[] drCFooCredito = Configuracoes.DsConfig.dtCFOPPerm.Select("CFOP = '" + Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString() + "'");
                            if (drCFooCredito.Length > 0)
                            {
                                // A positive percentual from dtCFOPPerm is used; otherwise the
                                // form's ICMS rate applies. Each item is rounded to cents before
                                // summing: items of 1000 at 1.25 and 500 at 2 give 12.50 + 10.00 =
                                // 22.50.
                                if (Convert.ToDouble(drCFooCredito[0]["percentual"]) > 0)
                                {
                                    total_permissao_credito += Math.Round(Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]) * (Convert.ToDouble(drCFooCredito[0]["percentual"]) / 100), 2, MidpointRounding.AwayFromZero);
                                    // Distinct rates are collected as two-decimal strings with a
                                    // percent sign, so each rate appears once in the sentence.
                                    if (!l_aliqps.Contains(Convert.ToDouble(drCFooCredito[0]["percentual"]).ToString("n2") + "%"))
                                    {
                                        l_aliqps.Add(Convert.ToDouble(drCFooCredito[0]["percentual"]).ToString("n2") + "%");
                                    }
                                }
                                else
                                {
                                    total_permissao_credito += Math.Round(Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2, MidpointRounding.AwayFromZero);
                                    if (!l_aliqps.Contains(Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text).ToString("n2") + "%"))
                                    {
                                        l_aliqps.Add(Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text).ToString("n2") + "%");
                                    }
                                }


                            }
                        }
                    }

                    if (total_permissao_credito > 0)
                    {
                        // The sentence is skipped when that phrase is already in the text, for
                        // example from a configured message. Two or more rates switch to the
                        // plural wording and are joined with " e ".
                        if (!sbinformacoes_adicionais.ToString().Contains("PERMITE O APROVEITAMENTO DE ICMS NO VALOR"))
                            sbinformacoes_adicionais.AppendLine("PERMITE O APROVEITAMENTO DE ICMS NO VALOR DE R$" + (total_permissao_credito.ToString("n2")) + " CORRESPONDENTE A" + (l_aliqps.Count > 1 ? "S" : "") + " ALÍQUOTA" + (l_aliqps.Count > 1 ? "S" : "") + " DE " + string.Join(" e ", l_aliqps) + " NOS TERMOS ART.23 DA L.C 123.");
                    }

                }
                else
                {
                    Ge_79_00.frmGe_79_00.masked_percentualICMS.Text = "0,00";
                    Ge_79_00.frmGe_79_00.masked_percentualICMS.Visible = false;
                    Ge_79_00.frmGe_79_00.label_percentual_icms.Visible = false;
                }

                #endregion
                #region NFref

                if (!Ge_79_00.frmGe_79_00.ckNaoNfeRef.Checked)
                {
                    List<string> l_nota = new List<string>();
                    // Unless ckNaoNfeRef is checked, each row's nota number from dtNfRefPesqProd
                    // is listed in one comma-joined line.
                    if (financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows.Count > 0)
                    {
                        for (int i = 0; i < (financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows.Count); i++)
                        {
                            l_nota.Add(financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows[i]["nota"].ToString());
                        }
                        if (l_nota.Count > 0)
                        {
                            // When the builder holds only whitespace, Append is used so no
                            // trailing line break follows; otherwise AppendLine.
                            if (string.IsNullOrEmpty(sbinformacoes_adicionais.ToString().Trim()))
                                sbinformacoes_adicionais.Append("REFERENTE À(S) NOTA(S) DE COMPRA(" + string.Join(",", l_nota) + ")");
                            else
                                sbinformacoes_adicionais.AppendLine("REFERENTE À(S) NOTA(S) DE COMPRA(" + string.Join(",", l_nota) + ")");
                        }
                    }
                }

                #endregion

                #region endereços no PDF

                StringBuilder sb_ent = new StringBuilder();
                StringBuilder sb_ret = new StringBuilder();

                if (Configuracoes.Imprime_enderecos_dadosAdicionais)
                {
                    // The delivery block needs only its checkbox; the pickup block also needs
                    // groupBox_retirada to be visible. Each block has the street line with its
                    // label renamed, then district and city.
                    if (Ge_79_00.frmGe_79_00.checkBox_entrega.Checked)
                    {
                        sb_ent.AppendLine(Ge_79_00.frmGe_79_00.label_entrega_rua.Text.Replace("ENDEREÇO:", "ENDEREÇO DE ENTREGA:") + Ge_79_00.frmGe_79_00.label_entrega_complemento.Text);
                        sb_ent.Append(Ge_79_00.frmGe_79_00.label_entrega_bairro.Text + " - " + Ge_79_00.frmGe_79_00.label_entrega_cidade.Text);
                    }
                    if (Ge_79_00.frmGe_79_00.checkBox_retirada.Checked && Ge_79_00.frmGe_79_00.groupBox_retirada.Visible)
                    {
                        sb_ret.AppendLine(Ge_79_00.frmGe_79_00.label_retirada_rua.Text.Replace("ENDEREÇO:", "ENDEREÇO DE RETIRADA:") + " " + Ge_79_00.frmGe_79_00.label_retirada_complemento.Text);
                        sb_ret.Append(Ge_79_00.frmGe_79_00.label_retirada_bairro.Text + " - " + Ge_79_00.frmGe_79_00.label_retirada_cidade.Text);
                    }

                    // Delivery text is added before pickup text, with the same empty-builder check
                    // as the referenced notes.
                    if (string.IsNullOrEmpty(sbinformacoes_adicionais.ToString().Trim()))
                    {
                        if (!string.IsNullOrEmpty(sb_ent.ToString())) sbinformacoes_adicionais.Append(sb_ent.ToString());
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(sb_ent.ToString())) sbinformacoes_adicionais.AppendLine(sb_ent.ToString());
                    }
                    if (string.IsNullOrEmpty(sbinformacoes_adicionais.ToString().Trim()))
                    {
                        if (!string.IsNullOrEmpty(sb_ret.ToString())) sbinformacoes_adicionais.Append(sb_ret.ToString());
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(sb_ret.ToString())) sbinformacoes_adicionais.AppendLine(sb_ret.ToString());
                    }

                }
                #endregion


                // txtIRRFRet must convert to a number or this throws outside any catch.
                // percentual_irrf is refreshed only at the end of this method, so the rate printed
                // is the value it held when the call began; the amount labeled VALOR is the header
                // total.
                if (System.Convert.ToDouble(Ge_79_00.frmGe_79_00.txtIRRFRet.Text) > 0)
                {
                    double base_ir = System.Convert.ToDouble(drCabeca["total"]);
                    sbinformacoes_adicionais.AppendLine(
                        "RETENCAO DE IRRF DE " + Ge_79_00.frmGe_79_00.percentual_irrf.ToString("n2") + "% =" +
                        System.Convert.ToDouble(Ge_79_00.frmGe_79_00.txtIRRFRet.Text).ToString("n2")
                        + " VALOR R$" + base_ir.ToString("n2")
                        );
                }
                // The trimmed result replaces txtMsgAdicionais, which was cleared at the start.
                if (!string.IsNullOrEmpty(sbinformacoes_adicionais.ToString()))
                {
                    Ge_79_00.frmGe_79_00.txtMsgAdicionais.Text = sbinformacoes_adicionais.ToString().Trim();
                }
                // The warning text is written only when txtMsgAdicionais2 is empty, so text
                // already in that field is kept.
                if (string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.txtMsgAdicionais2.Text.Trim()))
                {
                    if (!string.IsNullOrEmpty(sbMsgAdvertencia.ToString()))
                    {
                        Ge_79_00.frmGe_79_00.txtMsgAdicionais2.Text = sbMsgAdvertencia.ToString().Trim();
                    }
                }
                // The authorized CPF/CNPJ list is cleared and refilled from dtCNPJAut on each
                // call.
                Ge_79_00.frmGe_79_00.cpf_cnpj_autorizados_xml.Clear();
                for (int i = 0; i < Configuracoes.DsConfig.dtCNPJAut.Rows.Count; i++)
                {
                    Ge_79_00.frmGe_79_00.cpf_cnpj_autorizados_xml.Add(Configuracoes.DsConfig.dtCNPJAut.Rows[i]["cnpj"].ToString());
                }
                #region iss
                // With ISS checked, the header stores the typed rate and total_servico times that
                // rate rounded half away from zero: 500 at 5 gives 25.00. Unchecked, both header
                // fields are set to zero.
                if (Ge_79_00.frmGe_79_00.checkBox_calculaISS.Checked)
                {
                    decimal valor_iss = System.Math.Round(System.Convert.ToDecimal(total_servico) * (System.Convert.ToDecimal(Ge_79_00.frmGe_79_00.masked_percentualISS.Text) / 100), 2, MidpointRounding.AwayFromZero);
                    drCabeca["aliquota_iss"] = System.Convert.ToDecimal(Ge_79_00.frmGe_79_00.masked_percentualISS.Text);
                    drCabeca["iss"] = valor_iss;
                }
                else
                {
                    drCabeca["aliquota_iss"] = 0;
                    drCabeca["iss"] = 0;
                }
                // A PercentualIRRF that does not convert is ignored and percentual_irrf keeps its
                // previous value.
                try
                {
                    Ge_79_00.frmGe_79_00.percentual_irrf = System.Convert.ToDouble(Configuracoes.PercentualIRRF);
                }
                catch
                {
                }
            }
            else
            {
                // Without loaded configuration only this notice is shown and no form field or
                // header value is touched.
                MessageBox.Show("Configurações não carregadas!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }

}
