/*
 * Saves the NFS-e on screen as one batch of SQL statements. It inserts or updates the nota row and
 * flags the linked pedido. When the financial grid has rows, it also replaces the earlier
 * financial entries with paired corrente lines, contra-partida links, caixa_movimento rows,
 * titulos, tax entries and cost-centre rows, then stores the advanced counters 19 and 31. All
 * statements are collected in list order and handed to a single RetornaUpdate call. The method
 * reads shared form state (Empresa, ConsultaSQL, dtNFSe, dtFinanceiro, dtBkfinanceiro,
 * dtLancaImpostos, dtCentroCusto, dtXML, NumeroComum1) and writes numero_RPS, conta_financeira and
 * StrSQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace nota
{
    public partial class Ns_05_00 : Meus_Controles.Form_pai3
    {

        /// <summary>
        /// Does nothing when ValidaDados returns false. Any exception while the batch is built or
        /// sent, such as a failed Convert or a missing row, is caught below and shown as a warning,
        /// and the fields are not cleared.
        /// </summary>
        public void SalvaDados()
        {
            List<string> sqlList = new List<string>();
            long ret = 0;
            if (ValidaDados())
            {
                // Financial statements are built only when gridFinanceiro has at least one row;
                // the same flag is written to pedido.caixa.
                bool CriaCorrente = (gridFinanceiro.Rows.Count > 0) ? true : false;

                // VerificaParametros(Empresa) runs before counters 19 and 31 are read.
                Mestre.classes.sql_padrao1 VerificaSQL = new Mestre.classes.sql_padrao1();
                VerificaSQL.VerificaParametros(Empresa);

                try
                {
                    // These counters start at zero and stay there when there are no financial
                    // rows. With financial rows, nrocomum and NumeroComumInteiro both start at
                    // item 19 plus one and NroTitulo at item 31 plus one; stored values 500 and 80
                    // give 501 and 81.
                    int nrocomum = 0;
                    int NumeroComumInteiro = 0;
                    int NroTitulo = 0;
                    int TotalRegistros = 0;


                    // An empty pedido becomes 0, so the Convert.ToInt32 calls below succeed and
                    // the pedido update is skipped.
                    if ((txtPedidoNF.Text.Trim().ToString() == string.Empty) || (txtPedidoNF.Text.Trim().ToString() == ""))
                    {
                        txtPedidoNF.Text = "0";
                    }
                    else
                    {
                        txtPedidoNF.Text = txtPedidoNF.Text.Trim();
                    }
                    // A non-numeric RPS throws here and ends in the catch's message box.
                    numero_RPS = Convert.ToInt32(txtNRPS.Text);

                    if (CriaCorrente == true)
                    {
                        // One query reads both counters; a missing item leaves its counter at
                        // zero.
                        DataTable dtParametroCorr = ConsultaSQL.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE item in (19,31) and empresa_id = " + Empresa).Tables[0];
                        DataRow[] drCampoValor = dtParametroCorr.Select("item = 19");
                        if (drCampoValor.Length > 0)
                        {
                            nrocomum = Convert.ToInt32(drCampoValor[0]["campo_valor"]) + 1;
                            NumeroComumInteiro = Convert.ToInt32(drCampoValor[0]["campo_valor"]) + 1;
                            TotalRegistros = Convert.ToInt32(drCampoValor[0]["campo_valor"]) + 1;
                        }
                        drCampoValor = dtParametroCorr.Select("item = 31");
                        if (drCampoValor.Length > 0)
                        {
                            NroTitulo = Convert.ToInt32(drCampoValor[0]["campo_valor"]) + 1;
                        }

                        // The first dtFinanceiro row's auxiliar becomes conta_financeira, which is
                        // written to nota.lote_nfe. An empty dtFinanceiro throws here.
                        conta_financeira = Convert.ToInt32(dtFinanceiro.Rows[0]["auxiliar"]);
                    }

                    String codigo = txtCodigoItem.Text;
                    DataTable dtEstoque = new DataTable();
                    // Merging into an empty table takes the query's schema. Rows[0] is read later,
                    // so an item code with no estoque row stops the save with an exception;
                    // otherwise its unidade is written to nota.cfop.
                    dtEstoque.Merge(ConsultaSQL.RetornaDataSet("SELECT e.unidade FROM estoque e WHERE e.empresa_id = " + Empresa + " AND e.codigo = '" + codigo.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                    String serie = "0";

                    // The serie is normalised through int: "007" becomes "7", and text that is not
                    // a number leaves "0".
                    try
                    {
                        serie = Convert.ToInt32(txtNSerie.Text).ToString();
                    }
                    catch { }

                    //--0 - Insere no banco
                    if (dtNFSe.Rows.Count == 0)
                    {

                        // Runs when dtNFSe holds no row for this RPS. Many values go into columns
                        // by position rather than by name, and the UPDATE below keeps the same
                        // mapping. For example, aliquota Cofins goes to peso_liquido, combDespesa
                        // to peso_bruto, and UF and city joined by a pipe ('SP|Santos') to
                        // nfe_chave_acesso. The service code goes to recibo_nfe, the ISS-retained
                        // choice to email (index 1) and nota_paulista (index 0), and the cleaned
                        // description, cut to 1000 characters, to local_embarque. uso and
                        // modelo_nota are both 28, and protocolo_nfe starts empty.
                        sqlList.Add("INSERT INTO nota(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, lancamento, status,  uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade,  total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe,  lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, uf_embarque, local_embarque, ii, modelo_nota,  nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, ipi, mercadoria, icms_s, icms, base_icms_s, uso, numero,  marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, base_icms, transportadora, hora_saida, data_saida,  data_emissao, pedido, serie_sat, perc_ibs_uf, total_ibs_uf, perc_ibs_municipio, total_ibs_municipio, perc_cbs, total_cbs) " +
                                         " VALUES(" + numero_RPS + ", " + Empresa + ", " + ConverteValor(txtValorISS.Text) + ", " + ConverteValor(txtValorIRRF.Text) + ", " + ConverteValor(txtValorINSS.Text) + ", " + ConverteValor(txtValorPIS.Text) +
                                         ", " + ConverteValor(txtValorCofins.Text) + ", " + ConverteValor(txtValorCSLL.Text) + ", 1, " + lblCNPJCPFPrestador.Tag + ", '" + DateTime.Now + "', true, '', " + ConverteValor(txtAliquotaInss.Text) + ", " + ConverteValor(txtAliquotaISS.Text) + ", " + ConverteValor(txtAliquotaCofins.Text) + ", 0, '', " + dtEstoque.Rows[0]["unidade"] + ", " + serie.Trim() + ", " + ConverteValor(txtTotalServico.Text) +
                                         ", 0, " + combDespesa.SelectedValue + ", 0, " + ConverteValor(txtTotalPagar.Text) + ", " + ConverteValor(txtAliquotaPIS.Text) + ", " + ConverteValor(txtDeducao.Text) + ",'" + txtCodigoItem.Text.Replace("'", "''") + "', true, " + 0 + ",''," + ConverteValor(txtAliquotaIRRF.Text) + ", '" + combUF.Text.Replace("'", "''") + "|" + combCidade.Text.Replace("'", "''") + "', '" + ConverteValor(txtCodigoServico.Text) +
                                         "', '', " + conta_financeira + ", '', false, true, " + (combISSRetido.SelectedIndex == 1).ToString() + ", true, " + nrocomum + ", '', '" + (txtDescricaoServico.Text.Trim().Length > 1000 ? padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverCaracteresEspeciais(txtDescricaoServico.Text.Trim())).Substring(0, 1000) : padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverCaracteresEspeciais(txtDescricaoServico.Text.Trim()))) + "', " + ConverteValor(txtAliquotaCSLL.Text) +
                                         " , 28, " + (combISSRetido.SelectedIndex == 0) + ", '" + DateTime.Now + "', 0, '', 0, " + 0 + ", " + ConverteValor(txtOutrasRetencoes.Text) + ", " + ConverteValor(txtValorLiquido.Text) + ", " + ConverteValor(txtDescIncondicionado.Text) + ", " + ConverteValor(txtDescCondicionado.Text) + ", " + ConverteValor(txtValorISSRetido.Text) + ", 28, " + Convert.ToInt64(txtNNFSe.Text) + "," +
                                         "' ', '', '', 0, '" + txtCodigoAtividade.Text.Replace("'", "''") + "', '', " + ConverteValor(txtBaseCalculo.Text) + ", 0, '" + DateTime.Now.ToString("HH:mm") + "', now(), '" + dataEmissaoCompetencia.Value.ToString() + "', " + Convert.ToInt32(txtPedidoNF.Text) + ", '" + txtNSerie.Text.Trim().Replace("'", "''") + "', " + ConverteValor(txtAliqIBSUF.Text) + ", " + ConverteValor(txtValorIBSUF.Text) + ", " + ConverteValor(txtAliqIBSMun.Text) + ", " + ConverteValor(txtValIbsMun.Text) + ", " + ConverteValor(txtAliqCBS.Text) + ", " + ConverteValor(txtValCBS.Text) + ")");

                    }
                    else
                    {
                        // Overwrites the row found by dtNFSe's record_id, using the same column
                        // mapping as the INSERT. It reactivates the row (status true, estornada
                        // false) and rewrites nota and numero from the fields, but leaves
                        // protocolo_nfe untouched. Without financial rows, nrocomum is 0 here and
                        // that value is written.
                        sqlList.Add("UPDATE nota SET pis = " + ConverteValor(txtValorPIS.Text) + ", cofins = " + ConverteValor(txtValorCofins.Text) + ", cliente_id = " + lblCNPJCPFPrestador.Tag + ", transportadora = 0, duplicata = true , email = " + (combISSRetido.SelectedIndex == 1).ToString() + ", status = true , estornada = false , aliquota_inss = " + ConverteValor(txtAliquotaInss.Text) + ", aliquota_iss = " + ConverteValor(txtAliquotaISS.Text) + ", peso_liquido = " + ConverteValor(txtAliquotaCofins.Text) + ", peso_bruto = " + combDespesa.SelectedValue + ", total = " + ConverteValor(txtTotalPagar.Text) + ", outras = " + ConverteValor(txtDeducao.Text) +
                                          ", nrocomum = " + nrocomum + ", ipi = " + ConverteValor(txtOutrasRetencoes.Text) + ", mercadoria = " + ConverteValor(txtValorLiquido.Text) + ", icms_s = " + ConverteValor(txtDescIncondicionado.Text) + ", icms = " + ConverteValor(txtDescCondicionado.Text) + ", base_icms_s = " + ConverteValor(txtValorISSRetido.Text) +
                                          ", serie = '" + serie.Trim() + "', base_icms = " + ConverteValor(txtBaseCalculo.Text) + ", hora_saida = '" + DateTime.Now.ToString("HH:mm") + "', data_emissao = '" + dataEmissaoCompetencia.Value.ToString() + "', data_saida = now(), nota_paulista = " + (combISSRetido.SelectedIndex == 0).ToString() + ", iss = " + ConverteValor(txtValorISS.Text) + ", irrf = " + ConverteValor(txtAliquotaIRRF.Text) + ", Imposto_renda = " + ConverteValor(txtValorIRRF.Text) + ", inss = " + ConverteValor(txtValorINSS.Text) + ", ii = " + ConverteValor(txtAliquotaCSLL.Text) + ", Csll = " + ConverteValor(txtValorCSLL.Text) + ", servico = " + ConverteValor(txtTotalServico.Text) + ", recibo_nfe = " + ConverteValor(txtCodigoServico.Text) + ", lote_nfe = " + conta_financeira +
                                          ", numero = " + ConverteValor(txtNNFSe.Text) + ", nota = " + ConverteValor(txtNRPS.Text) + ", di = '" + txtCodigoItem.Text.Replace("'", "''") + "', pedido = " + ConverteValor(txtPedidoNF.Text) + ", inscricao_estadual = '" + txtCodigoAtividade.Text.Replace("'", "''") + "', nfe_chave_acesso = '" + combUF.Text.Replace("'", "''") + "|" + combCidade.Text.Replace("'", "''") + "', cfop = " + dtEstoque.Rows[0]["unidade"] +
                                          " , local_embarque = '" + (padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverCaracteresEspeciais(txtDescricaoServico.Text.Trim())).Length > 1000 ? padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverCaracteresEspeciais(txtDescricaoServico.Text.Trim())).Substring(0, 1000) : padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverCaracteresEspeciais(txtDescricaoServico.Text.Trim()))) + "' , serie_sat = '" + txtNSerie.Text.Trim().Replace("'", "''") + "', seguro = " + ConverteValor(txtAliquotaPIS.Text) +
                                          ", perc_ibs_uf = " + ConverteValor(txtAliqIBSUF.Text) + ", total_ibs_uf = " + ConverteValor(txtValorIBSUF.Text) + ", perc_ibs_municipio = " + ConverteValor(txtAliqIBSMun.Text) + ", total_ibs_municipio = " + ConverteValor(txtValIbsMun.Text) + ", perc_cbs = " + ConverteValor(txtAliqCBS.Text) + ", total_cbs = " + ConverteValor(txtValCBS.Text) +
                                          " WHERE record_id = " + dtNFSe.Rows[0]["record_id"]);
                    }

                    if (Convert.ToInt32(txtPedidoNF.Text) > 0)
                    {
                        // Pedidos are stored under uso 7. The bool renders as True or False, which
                        // PostgreSQL accepts as a boolean literal.
                        sqlList.Add("UPDATE pedido SET caixa = " + CriaCorrente + ", possui_nota = true WHERE empresa_id = " + Empresa + " AND uso = 7 AND pedido = " + Convert.ToInt32(txtPedidoNF.Text) + " ");
                    }

                    if (CriaCorrente == true)
                    {
                        // When NumeroComum1 is positive, corrente and titulos rows with that
                        // nrocomum are deactivated and its uso 7 caixa_movimento rows are deleted,
                        // all in the same batch and ahead of the new entries.
                        if (NumeroComum1 > 0)
                        {
                            sqlList.Add("UPDATE corrente SET situacao = false WHERE empresa_id = " + Empresa + " AND nrocomum = " + NumeroComum1 + " ");
                            sqlList.Add("UPDATE titulos SET situacao = false WHERE empresa_id = " + Empresa + " AND nrocomum = " + NumeroComum1 + " ");
                            sqlList.Add("DELETE FROM caixa_movimento WHERE empresa_id = " + Empresa + " AND nrocomum = " + NumeroComum1 + " AND uso = 7 ");
                        }


                        List<int> dtBKNroIncrementoCorrente = new List<int>();
                        for (int i = 0; i < dtBkfinanceiro.Rows.Count; i++)
                        {
                            dtBKNroIncrementoCorrente.Add(Convert.ToInt32(dtBkfinanceiro.Rows[i]["id_caixa_movimento"]));
                        }
                        // The guard avoids an empty IN() list, which would be invalid SQL; the
                        // id_caixa_movimento values from dtBkfinanceiro name the rows removed.
                        if(dtBKNroIncrementoCorrente.Count > 0)
                        {
                            StrSQL = "DELETE FROM caixa_movimento WHERE record_id in(" + string.Join(",", dtBKNroIncrementoCorrente) + ")";
                            sqlList.Add(StrSQL);
                        }

                        // The counters are read again. Nrocomum takes item 19 plus one, but is
                        // reassigned from nrocomum for each payment form below.
                        DataTable dtParametroCorr = ConsultaSQL.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE item in (31,19) AND empresa_id =  " + Empresa).Tables[0];
                        int nrocomumCaixa = 0;
                        int nrocomumCaixaContra = 0;
                        int Nrocomum = 0;
                        if (dtParametroCorr.Rows.Count > 0)
                        {
                            DataRow[] drCampoValor = dtParametroCorr.Select("item = 19");
                            if (drCampoValor.Length > 0)
                            {
                                nrocomumCaixa = Convert.ToInt32(drCampoValor[0]["campo_valor"]) + 1;
                                Nrocomum = nrocomumCaixa;
                            }
                            drCampoValor = dtParametroCorr.Select("item = 31");
                            if (drCampoValor.Length > 0)
                            {
                                nrocomumCaixaContra = Convert.ToInt32(drCampoValor[0]["campo_valor"]) + 1;
                            }
                        }

                        // Each value from PegaFormas is matched against the tipo column of
                        // dtFinanceiro; tipo 1 uses the cash account fields instead of a
                        // dtFinanceiro row.
                        List<int> FormasPagamento = PegaFormas();
                        for (int j = 0; j < FormasPagamento.Count; j++)
                        {
                            long Auxiliar = 0;
                            String Nome = "";
                            if (FormasPagamento[j] != 1)
                            {
                                // Only the first row of that tipo supplies the account; when there
                                // is none, Auxiliar stays 0 and Nome stays empty.
                                DataRow[] drCampoValor = dtFinanceiro.Select("tipo = " + FormasPagamento[j].ToString());
                                if (drCampoValor.Length > 0)
                                {
                                    Auxiliar = Convert.ToInt64(drCampoValor[0]["auxiliar"]);
                                    Nome = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(lblRazaoSocialPrestador.Text)).Trim();
                                }
                            }
                            else
                            {
                                Auxiliar = auxiliar_de_caixa;
                                Nome = conta_caixa;
                            }

                            // Each form yields a pair of lines. With nrocomum 501, the first line
                            // gets 501 and minus the form's total on Auxiliar. nrocomum then
                            // becomes 502 for the positive line on the combDespesa account. The
                            // two contra-partidas link 501 to 502 and 502 to 501, and the
                            // increment at the end of the loop leaves 503 for the next form.
                            Nrocomum = nrocomum;
                            StrSQL = CriaSQLCorrente(23, (-Convert.ToDouble(PegaTotalForma(FormasPagamento[j]))), true, "RPS N°" + numero_RPS.ToString() + " NOTA Nº " + txtNNFSe.Text, FormasPagamento[j].ToString() == "1" ? caixa_id : -1, Auxiliar, Convert.ToInt32(lblCNPJCPFPrestador.Tag), 0, "ENTRADA NFSE", Nome, nrocomum, FormasPagamento[j].ToString(), Convert.ToInt32(txtPedidoNF.Text), false, true, 0, 0, NumeroComumInteiro, Convert.ToDateTime(dataEmissaoCompetencia.Text), numero_RPS, Convert.ToInt32(txtNRPS.Text), 28, 28);
                            sqlList.Add(StrSQL);

                            Auxiliar = Convert.ToInt32(combDespesa.SelectedValue);
                            Nome = combDespesa.Text;

                            nrocomum++;
                            // The credit line is dated today for tipo 1 and at the competence date
                            // for every other form.
                            StrSQL = CriaSQLCorrente(23, Convert.ToDouble(PegaTotalForma(FormasPagamento[j])), true, "RPS N°" + numero_RPS.ToString() + " NOTA Nº " + txtNNFSe.Text, FormasPagamento[j].ToString() == "1" ? caixa_id : -1, Auxiliar, 0, 0, "ENTRADA NFSE", Nome, nrocomum, FormasPagamento[j].ToString(), Convert.ToInt32(txtPedidoNF.Text), true, true, 0, 0, NumeroComumInteiro, (FormasPagamento[j] == 1) ? DateTime.Now.Date : Convert.ToDateTime(dataEmissaoCompetencia.Text), numero_RPS, Convert.ToInt32(txtNRPS.Text), 28, 28);
                            sqlList.Add(StrSQL);

                            StrSQL = CriaSQLContraPartida(Nrocomum, nrocomum, NumeroComumInteiro);
                            sqlList.Add(StrSQL);

                            StrSQL = CriaSQLContraPartida(nrocomum, Nrocomum, NumeroComumInteiro);
                            sqlList.Add(StrSQL);


                            // Setting RowFilter on DefaultView changes the default view of
                            // dtFinanceiro itself, and the filter stays set after this method
                            // returns.
                            DataView dtView = dtFinanceiro.DefaultView;
                            dtView.RowFilter = "tipo = " + FormasPagamento[j].ToString();

                            for (int i = 0; i < dtView.ToTable().Rows.Count; i++)
                            {
                                int NrocomumTit = NroTitulo;
                                int AuxiliarTit = 0;
                                double Valor = 0;
                                // Tipo 1 installments go to caixa_id with no title number and a
                                // negative value; other tipos use -1, the current NroTitulo and a
                                // positive value.
                                if (Convert.ToInt32(dtView.ToTable().Rows[i]["tipo"]) == 1)
                                {
                                    AuxiliarTit = caixa_id;
                                    NrocomumTit = 0;
                                    Valor = (-Convert.ToDouble(dtView.ToTable().Rows[i]["valor"]));
                                }
                                else
                                {
                                    AuxiliarTit = -1;
                                    NrocomumTit = Convert.ToInt32(NroTitulo);
                                    Valor = Convert.ToDouble(dtView.ToTable().Rows[i]["valor"]);
                                }

                                StrSQL = CriaSQLCaixaMovimento(Convert.ToInt32(txtPedidoNF.Text), Valor, NumeroComumInteiro, Convert.ToInt32(numero_RPS), 0, Convert.ToDateTime(dtView.ToTable().Rows[i]["vencimento"]), AuxiliarTit, Convert.ToInt32(dtView.ToTable().Rows[i]["tipo"]), NrocomumTit, Convert.ToInt32(dtView.ToTable().Rows[i]["auxiliar"]), Convert.ToInt32(dtView.ToTable().Rows[i]["parcela"]), dtView.ToTable().Rows[i]["banco"].ToString(), dtView.ToTable().Rows[i]["agencia"].ToString(), dtView.ToTable().Rows[i]["conta"].ToString(), dtView.ToTable().Rows[i]["cheque"].ToString());
                                sqlList.Add(StrSQL);

                                if (Convert.ToInt32(dtView.ToTable().Rows[i]["tipo"]) != 1)
                                {
                                    // dr counts the installments of this tipo to build the 'Parc:
                                    // x/n' text. NroTitulo then advances, so three installments
                                    // starting at 81 get titles 81, 82 and 83 and leave 84.
                                    DataRow[] dr = dtView.ToTable().Select("tipo = " + dtView.ToTable().Rows[i]["tipo"]);
                                    String historico = "RPS nº " + numero_RPS.ToString() + "NOTA Nº " + txtNNFSe.Text + " - Parc: " + Convert.ToInt32(dtView.ToTable().Rows[i]["parcela"]) + "/" + dr.Length;
                                    // The title is tied to Nrocomum, the first number of this
                                    // form's pair.
                                    StrSQL = CriaSQLTitulos(Nrocomum, NumeroComumInteiro, NrocomumTit, Convert.ToDateTime(dtView.ToTable().Rows[i]["vencimento"]), Convert.ToDouble(dtView.ToTable().Rows[i]["valor"]), Convert.ToInt32(dtView.ToTable().Rows[i]["tipo"]), Convert.ToInt32(dtView.ToTable().Rows[i]["parcela"]), "", 0, 0, dr.Length, historico);
                                    sqlList.Add(StrSQL);
                                    NroTitulo++;
                                }
                            }
                            // Moves past the credit line's number, so each form uses two numbers.
                            nrocomum++;
                        }

                        int nrocomumImpostos = 0;
                        for (int i = 0; i < dtLancaImpostos.Rows.Count; i++)
                        {
                            // Only taxes with a positive value are posted. nrocomumImpostos keeps
                            // the debit's number, so the title and both contra-partidas can refer
                            // to it after nrocomum moves on to the credit line.
                            if (Convert.ToDouble(dtLancaImpostos.Rows[i]["valor"]) > 0)
                            {
                                // Tax lines use form "8", and the debit goes to the tax's
                                // diversos_id account under its nome_diversos.
                                StrSQL = CriaSQLCorrente(23, (-Convert.ToDouble(dtLancaImpostos.Rows[i]["valor"])), true, "IMPOSTO " + dtLancaImpostos.Rows[i]["tipo_imposto"] + " RPS N°" + numero_RPS.ToString() + " NOTA Nº " + txtNNFSe.Text, -1, Convert.ToInt64(dtLancaImpostos.Rows[i]["auxiliar"]), Convert.ToInt32(dtLancaImpostos.Rows[i]["diversos_id"]), 0, "ENTRADA NFSE", dtLancaImpostos.Rows[i]["nome_diversos"].ToString(), nrocomum, "8", Convert.ToInt32(txtPedidoNF.Text), false, true, 0, 0, NumeroComumInteiro, Convert.ToDateTime(dataEmissaoCompetencia.Text), numero_RPS, Convert.ToInt32(txtNRPS.Text), 28, 28);
                                sqlList.Add(StrSQL);
                                nrocomumImpostos = nrocomum;

                                nrocomum++;
                                StrSQL = CriaSQLCorrente(23, Convert.ToDouble(dtLancaImpostos.Rows[i]["valor"]), true, "IMPOSTO " + dtLancaImpostos.Rows[i]["tipo_imposto"] + " RPS N°" + numero_RPS.ToString() + " NOTA Nº " + txtNNFSe.Text, -1, Convert.ToInt64(dtLancaImpostos.Rows[i]["aux_despesa"]), 0, 0, "ENTRADA NFSE", dtLancaImpostos.Rows[i]["despesa"].ToString(), nrocomum, "8", Convert.ToInt32(txtPedidoNF.Text), true, true, 0, 0, NumeroComumInteiro, Convert.ToDateTime(dataEmissaoCompetencia.Text), numero_RPS, Convert.ToInt32(txtNRPS.Text), 28, 28);
                                sqlList.Add(StrSQL);

                                // NroTitulo advances before the tax title is built, so if the
                                // installments left it at 84, the first tax title uses 85.
                                NroTitulo++;

                                StrSQL = CriaSQLTitulos(nrocomumImpostos, NumeroComumInteiro, NroTitulo, Convert.ToDateTime(dtLancaImpostos.Rows[i]["vencimento"]), Convert.ToDouble(dtLancaImpostos.Rows[i]["VALOR"]), 8, 1, "", 0, 0, 1, "RPS N°" + numero_RPS.ToString() + " NOTA Nº " + txtNNFSe.Text + " - IMPOSTO " + dtLancaImpostos.Rows[i]["tipo_imposto"]);
                                sqlList.Add(StrSQL);

                                StrSQL = CriaSQLContraPartida(nrocomumImpostos, nrocomum, NumeroComumInteiro);
                                sqlList.Add(StrSQL);

                                StrSQL = CriaSQLContraPartida(nrocomum, nrocomumImpostos, NumeroComumInteiro);
                                sqlList.Add(StrSQL);

                                nrocomum++;
                            }
                        }

                        for (int i = 0; i < dtCentroCusto.Rows.Count; i++)
                        {
                            // The value goes through "n2" format, then its '.' characters are
                            // removed and ',' becomes '.'. Under a culture with '.' groups and ','
                            // decimals, 1234.5 becomes 1.234,50 and then 1234.50. The date is
                            // written as dd/MM/yyyy text.
                            sqlList.Add("INSERT INTO centro_custo_m(empresa_id, auxiliar, auxiliar_c, valor, data, nrocomum, tipo, id_pedido, quantidade, pedido, nota, uso, modelo_nota, id_seq, item_pedido, situacao)" +
                                                   "\tVALUES (" + Empresa + "," + dtCentroCusto.Rows[i]["auxiliar"] + "," + dtCentroCusto.Rows[i]["auxiliar_conta"] + "," + Convert.ToDecimal(dtCentroCusto.Rows[i]["valor"]).ToString("n2").Replace(".", "").Replace(",", ".") + ",'" + dataEmissaoCompetencia.Value.ToString("dd/MM/yyyy") + "'," + NumeroComumInteiro + ",3,0,1," + Convert.ToInt32(txtPedidoNF.Text) + "," + Convert.ToInt32(txtNRPS.Text) + ",28,28,0,1,false);");
                        }


                        // Both counters are stored in the same batch with the values reached here;
                        // the next save reads them back and adds one.
                        sqlList.Add(AtualizaParametro(19, nrocomum));
                        sqlList.Add(AtualizaParametro(31, NroTitulo));
                    }

                    // The whole list goes in one call; a result of zero is turned into an
                    // exception and shown by the catch.
                    ret = ConsultaSQL.RetornaUpdate(sqlList);

                    if (ret > 0)
                    {
                        if (dtXML.Rows.Count > 0)
                        {
                            // After a successful save, the RPS is removed from the pending import
                            // list dtXML, and the remaining count is shown in a tooltip over
                            // panel8 for five seconds.
                            DataRow[] dr = dtXML.Select("nota = " + txtNRPS.Text);
                            if (dr.Length > 0)
                            {
                                dr[0].Delete();
                            }
                            if (dtXML.Rows.Count > 0)
                            {
                                this.toolTip1.ToolTipTitle = "Importação de NFS-e...";
                                this.toolTip1.Active = true;
                                this.toolTip1.Show("Há " + dtXML.Rows.Count.ToString() + " notas a serem importadas", panel8, 0);
                                this.toolTip1.Show("Há " + dtXML.Rows.Count.ToString() + " notas a serem importadas", panel8, 5000);
                            }
                        }
                        // Reads txtNNFSe.Text before LimpaCampos clears the fields; focus then
                        // returns to the RPS box for the next note.
                        MessageBox.Show("NFS-e " + txtNNFSe.Text + " salva com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        LimpaCampos();
                        txtNRPS.Focus();
                    }
                    else
                    {
                        throw new Exception("Erro ao salvar dados!");
                    }
                }
                catch (Exception ex)
                {
                    // Only shows the message. The fields stay as entered, except txtPedidoNF,
                    // which may already have been set to 0 or trimmed.
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Only builds the statement for the batch. Item 19 with valor 512 and Empresa 1 gives
        /// UPDATE empresa_parametro SET campo_valor = 512 WHERE item = 19 AND empresa_id = 1.
        /// </summary>
        public String AtualizaParametro(int item, int valor)
        {
            String strUpdateSQL = "UPDATE empresa_parametro SET campo_valor = " + valor +
                " WHERE item = " + item + " AND empresa_id = " + Empresa + "";

            return (strUpdateSQL);
        }
    }
}
