/*
 * Saves the service-invoice (DPS) form. It first recalculates the tax totals and runs
 * pre-validation. It then reads numbering counters from empresa_parametro and queues SQL
 * statements in a list. These insert or update the nota row and its items, create or sync the
 * linked pedido, post cash movements, titles and tax entries, and add cost-center rows. They also
 * write the advanced counters back and store the generated XML. Nothing reaches the database until
 * the whole list is handed to ConsultaSQL.RetornaUpdate at the end, so any exception while
 * building it leaves the database untouched. The method reads and writes many fields of the
 * partial class, such as dtRPS, dtPedido, dtServicos, dtFinanceiro, numero_nfse and caixa_id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Meus_Controles;

namespace nota
{
    public partial class Ns_06_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Returns a user-facing status message: a success text, a failure text, the text of a
        /// caught exception, "Caixa não Aberto!" when no cash box is available, or an empty string
        /// when pre-validation left errors in dtErrosXML.
        /// </summary>
        public string SalvarDados()
        {
            string sql = "";
            // These counters stay 0 when their empresa_parametro rows are missing, and that
            // 0-based numbering is then used and written back unchanged.
            int pedido = 0, pedido_sequencia = 0, cupom_sequencia = 0, nota_sequencia = 0, caixa_movimento_sequencia = 0, nucleo = 0;

            // Totals and taxes are recalculated first because every statement below reads the tax
            // and total text boxes directly.
            CalcularImpostosTotais();
            // Commits any cell still being edited in gridServicos before the service data is read.
            gridServicos.EndEdit();

            // Pre-validation is expected to fill dtErrosXML. Any row there skips the whole save,
            // and the method returns an empty string.
            PrevalidacaoRPS();

            if (dtErrosXML.Rows.Count == 0)
            {
                // The cash-box check only applies when ckGerarFinanceiro is unchecked. When it is
                // checked, caixa_id becomes -1, which is never treated as "not open".
                padrao.Pa_08_00 pa_08_00 = new padrao.Pa_08_00("Ns_06_00");
                if (!ckGerarFinanceiro.Checked)
                {
                    // If no first cash entry is recorded yet, the Pa_08_00 dialog is shown so one
                    // can be made before the check below.
                    if (string.IsNullOrEmpty(Mestre.Ge_00_00.mestre.primeira_entrada_caixa))
                    {
                        pa_08_00.ShowDialog();
                    }
                    // The value is checked again after the dialog. If it is still empty, caixa_id
                    // keeps whatever value the field already held.
                    if (!string.IsNullOrEmpty(Mestre.Ge_00_00.mestre.primeira_entrada_caixa))
                        caixa_id = pa_08_00.verifica_caixa();
                }
                else caixa_id = -1;

                // A caixa_id of 0 from verifica_caixa stops the save before any SQL is built.
                if (caixa_id == 0)
                {
                    return "Caixa não Aberto!";
                }

                // comando_sql is used only for reads here. All writes go through the list executed
                // by ConsultaSQL.RetornaUpdate.
                Mestre.classes.comandos_sql comando_sql = new Mestre.classes.comandos_sql();
                // Reads counter items 19 and 31 for this company in one query. The rows are then
                // picked out by item number with DataTable.Select.
                DataTable dtEmpresaParametro = comando_sql.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE item in (19,31) and empresa_id = " + Empresa).Tables[0];
                DataRow[] dr;
                dr = dtEmpresaParametro.Select("item = 19");
                if (dr.Length != 0)
                {
                    // Three sequences all start at item 19 plus one. For example, a stored 120
                    // gives 121 to each. cupom_sequencia and nota_sequencia keep 121, while
                    // caixa_movimento_sequencia is advanced as entries are posted.
                    caixa_movimento_sequencia = Convert.ToInt32(dr[0]["campo_valor"]) + 1;
                    cupom_sequencia = Convert.ToInt32(dr[0]["campo_valor"]) + 1;
                    nota_sequencia = Convert.ToInt32(dr[0]["campo_valor"]) + 1;
                }
                dr = dtEmpresaParametro.Select("item = 31");
                // pedido_sequencia starts at item 31 plus one and is advanced once per title and
                // per tax entry below.
                if (dr.Length != 0) pedido_sequencia = Convert.ToInt32(dr[0]["campo_valor"]) + 1;

                // When an existing RPS is loaded, its stored number is reused. A new RPS gets its
                // number from item 105 further down.
                if (dtRPS.Rows.Count > 0) numero_nfse = Convert.ToInt32(dtRPS.Rows[0]["nota"]);

                try
                {
                    // Statements are appended in execution order. Deletes are queued before the
                    // inserts that replace them, so this order matters.
                    List<String> listaSQLsSalvar = new List<String>();
                    // For a loaded pedido this is its number. Otherwise pedido stays 0 here, and
                    // the nota INSERT below embeds that value.
                    if (dtPedido.Rows.Count > 0) pedido = Convert.ToInt32(dtPedido.Rows[0]["pedido"]);

                    // Only the first character of the combo text is stored. Substring(0, 1) throws
                    // on empty text, and the catch below turns that into the returned message.
                    string tipo_op = cbTipoNFSe.Text.Substring(0, 1);
                    if (dtRPS.Rows.Count == 0)
                    {
                        // A new RPS number is item 105 plus one. If the row is missing,
                        // numero_nfse keeps its current field value.
                        DataTable dtmax_nfse = comando_sql.RetornaDataSet("SELECT * FROM empresa_parametro WHERE item = 105  AND empresa_id = " + Empresa).Tables[0];
                        if (dtmax_nfse.Rows.Count > 0)
                            numero_nfse = Convert.ToInt32(dtmax_nfse.Rows[0]["campo_valor"]) + 1;

                        // Values are positional against the column list, so adding or moving a
                        // column means editing both lists in step. Several columns hold NFS-e
                        // data: uf_veiculo and di get the first character of cbTribISSNPadrao,
                        // peso_liquido the COFINS rate, and peso_bruto the PIS rate.
                        // local_embarque holds the description (trimmed, capped at 1000
                        // characters), the work code and the property registration joined by "¥".
                        // telefone holds the service UF and city joined by "¢", and
                        // inscricao_estadual_t holds the IBS UF and city joined by "|". Both
                        // modelo_nota and uso receive uso_nfse_nacional, and serie_sat receives
                        // the number again.
                        sql = "INSERT INTO nota" +
                            "(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, " +
                              "lancamento, status,  uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, " +
                              "total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade, " +
                              "total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, " +
                              "irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe, " +
                              "lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, " +
                              "uf_embarque, local_embarque, ii, modelo_nota, " +
                              "nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, " +
                              "ipi, mercadoria, icms_s, icms, " +
                              "base_icms_s, uso, numero," +
                              " marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, " +
                              "base_icms, transportadora, hora_saida, data_saida, " +
                              "data_emissao, " +
                              "pedido, serie_sat" +
                              ")" +
                            " VALUES(" + numero_nfse + "," +
                            Empresa + ", " +
                            ConverteValor(txtValorAlqISS.Text) + ", " +
                            ConverteValor(txtValorIRRF.Text) + ", " +
                            ConverteValor(txtValorINSS.Text) + ", " +
                            ConverteValor(txtValorPIS.Text) + ", " +
                            ConverteValor(txtValorCofins.Text) + ", " +
                            ConverteValor(txtValorCSLL.Text) + ", " +
                            dtServicos.Rows.Count + ", " +
                            tomador_id + ", '" +
                            DateTime.Now + "', true, '" +
                            cbTribISSNPadrao.Text.Substring(0, 1) + "', " +
                            ConverteValor(txtAliquotaInss.Text) + ", " +
                            ConverteValor(txtAliquotaISS.Text) + ", " +
                            ConverteValor(txtAliquotaCofins.Text) + ", " + 0 + ", '" +
                            cbOperacaoPadrao.Text.Substring(0, 1) + "', 0000, " + Convert.ToInt32(txtSerie.Text) + ", " +
                            ConverteValor(txtTotalServico.Text) + ", " + 0 + ", " +
                            ConverteValor(txtAliquotaPIS.Text) + ", " +
                            0 + ", " +
                            ConverteValor(txtTotalReceber.Text) + ", " +
                            0 + ", " +
                            ConverteValor(txtPDeducaoReducao.Text) + ", " +
                            cbTribISSNPadrao.Text.Substring(0, 1) + ", " +
                            !ckGerarFinanceiro.Checked + ", " +
                            intermediario_id + ",''," +
                            ConverteValor(txtAliquotaIRRF.Text) + ", '', '" +
                            txtChavesubst.Text.Replace("'", "''") + "', '', 0, '', false, " +
                            "true, false, true, " +
                            nota_sequencia + ", '', '" + (txtDescServico.Text.Trim().Length > 1000 ? txtDescServico.Text.Replace("'", "''").Trim().Substring(0, 1000) : txtDescServico.Text.Replace("'", "''").Trim()) + "¥" + txtCodigoObra.Text.Trim().Replace("'", "''") + "¥" + txtInscrImob.Text.Trim().Replace("'", "''") + "', " +
                            ConverteValor(txtAliquotaCSLL.Text) + ", " + uso_nfse_nacional + ", false, '" + DateTime.Now + "', " +
                            cbISSRetido.Text.Substring(0, 1) + ", '" +
                            cbUFPrestacao.Text.Replace("'", "''") + "¢" +
                            cbCidadePrestacao.Text.Replace("'", "''") + "', 0, " +
                            0 + ", " + ConverteValor(txtTotalRetencoes.Text) + ", " + ConverteValor(txtValorLiquido.Text) + ", " +
                            ConverteValor(txtDescIncondicionado.Text) + ", " + ConverteValor(txtDescCondicionado.Text) + ", " + ConverteValor(txtValorISSRetido.Text) + ", " +
                            uso_nfse_nacional + ", 0, '" + txtSerie.Text.Replace("'", "''") + "', '" +
                            cbOpcSimplesPadrao.Text.Substring(0, 1) + "', '" + tipo_op + "', 0, '', '" +
                            cbUFIncIBS.Text.Replace("'", "''") + "|" + cbCidadeIncIBS.Text.Replace("'", "''") + "', " +
                            ConverteValor(txtBaseCalculo.Text) + ", 0, '" +
                            DateTime.Now.TimeOfDay + "', '" + dtCompetencia.Value + "', '" + dtEmissao.Value + "', " + pedido + ", '" + numero_nfse + "')";
                    }
                    else
                    {
                        // Rewrites the same mapped columns on the row identified by the loaded
                        // record_id, using the same separators as the insert. The number, company,
                        // lancamento, modelo_nota, uso and pedido keep their stored values.
                        // nrocomum is replaced by the newly derived nota_sequencia. Here the item
                        // count comes from gridServicos.RowCount, whereas the insert counts
                        // dtServicos rows.
                        sql = "UPDATE nota SET pis = " + ConverteValor(txtValorPIS.Text) +
                       ", cofins = " + ConverteValor(txtValorCofins.Text) +
                       ", itens = " + gridServicos.RowCount +
                       ", cliente_id = " + tomador_id +
                       ", status = true " +
                       ", estornada = false " +
                       ", uf_veiculo = '" + cbTribISSNPadrao.Text.Substring(0, 1) +
                       "', aliquota_inss = " + ConverteValor(txtAliquotaInss.Text) +
                       ", aliquota_iss = " + ConverteValor(txtAliquotaISS.Text) +
                       ", peso_liquido = " + ConverteValor(txtAliquotaCofins.Text) +
                       ", descricao_cfop = '" + cbOperacaoPadrao.Text.Substring(0, 1) +
                       "', peso_bruto = " + ConverteValor(txtAliquotaPIS.Text) +
                       ", total = " + ConverteValor(txtTotalReceber.Text) +
                       ", outras = " + ConverteValor(txtPDeducaoReducao.Text) +
                       ", gerou_financeiro = " + !ckGerarFinanceiro.Checked +
                       ", nrocomum = " + nota_sequencia +
                       ", ipi = " + ConverteValor(txtTotalRetencoes.Text) +
                       ", mercadoria = " + ConverteValor(txtValorLiquido.Text) +
                       ", icms_s = " + ConverteValor(txtDescIncondicionado.Text) +
                       ", icms = " + ConverteValor(txtDescCondicionado.Text) +
                       ", base_icms_s = " + ConverteValor(txtValorISSRetido.Text) +
                       ", marca = '" + txtSerie.Text.Replace("'", "''") +
                       "', especie = '" + cbOpcSimplesPadrao.Text.Substring(0, 1) +
                       "', placa_veiculo = '" + tipo_op +
                       "', base_icms = " + ConverteValor(txtBaseCalculo.Text) +
                       ", hora_saida = '" + DateTime.Now.ToString("HH:mm") +
                       "', data_saida = '" + dtCompetencia.Value +
                       "', data_emissao = '" + dtEmissao.Value +
                       "', tipo_notapaulista = " + cbISSRetido.Text.Substring(0, 1) +
                       ", iss = " + ConverteValor(txtValorAlqISS.Text) +
                       ", irrf = " + ConverteValor(txtAliquotaIRRF.Text) +
                       ", Imposto_renda = " + ConverteValor(txtValorIRRF.Text) +
                       ", inss = " + ConverteValor(txtValorINSS.Text) +
                       ", ii = " + ConverteValor(txtAliquotaCSLL.Text) + /*Aliquota do ii recebe acliquota do csll - na explicação da situação tributária - COFINS*/
                       ", Csll = " + ConverteValor(txtValorCSLL.Text) +
                       ", di = " + cbTribISSNPadrao.Text.Substring(0, 1) + // Indicador de imoveis
                       ",inscricao_estadual_t = '" + cbUFIncIBS.Text.Replace("'", "''") + "|" + cbCidadeIncIBS.Text.Replace("'", "''") +
                       "', servico = " + ConverteValor(txtTotalServico.Text) +
                       ", recibo_nfe = '" + txtChavesubst.Text.Trim().Replace("'", "''") +
                       "', local_embarque = '" + (txtDescServico.Text.Trim().Length > 1000 ? txtDescServico.Text.Replace("'", "''").Trim().Substring(0, 1000) : txtDescServico.Text.Replace("'", "''").Trim()) + "¥" + txtCodigoObra.Text.Trim().Replace("'", "''") + "¥" + txtInscrImob.Text.Trim().Replace("'", "''") +
                       "', telefone = '" + cbUFPrestacao.Text.Replace("'", "''") + "¢" + cbCidadePrestacao.Text.Replace("'", "''") +
                       "', sequencia_duplicata = " + intermediario_id +
                       ", serie = " + Convert.ToInt32(txtSerie.Text.Trim()) +
                       " WHERE record_id = " + dtRPS.Rows[0]["record_id"];
                    }
                    // The nota statement is always first in the list, before its items and all
                    // financial entries.
                    listaSQLsSalvar.Add(sql);

                    if (dtRPS.Rows.Count > 0)
                    {
                        // For an existing RPS, all of its stored items are deleted and every
                        // current row is inserted again. Items are replaced as a whole, not
                        // merged.
                        listaSQLsSalvar.Add("DELETE FROM nota_item WHERE empresa_id = " + Empresa +
                                    " AND nota = " + numero_nfse + " AND uso = " + uso_nfse_nacional);
                    }

                    for (int i = 0; i < dtServicos.Rows.Count; i++)
                    {
                        // Deleted and detached rows are skipped. Reading field values from a
                        // deleted row throws DeletedRowInaccessibleException.
                        if ((dtServicos.Rows[i].RowState != DataRowState.Deleted) && (dtServicos.Rows[i].RowState != DataRowState.Detached))
                        {
                            // The service code comes from the combo box, not from the row, so
                            // every item gets the same code. The text before the first '-' is
                            // used, for example "0107 - Suporte" gives "0107". It is inserted
                            // unquoted, so that part must be numeric.
                            string[] dadosc = cbCodServico.Text.Split('-');
                            // The item total is quantidade times valor as a double. Its
                            // culture-formatted text has "." removed and "," turned into ".".
                            // Under a comma-decimal culture, 2 × 617.25 prints as "1234,5" and
                            // becomes "1234.5". Item numbers use the table index plus one. The
                            // operador column is stored in dados_issqn, and Codigo_servico in
                            // codigo.
                            sql = "INSERT INTO nota_item" +
                                      "(cofins, pis, codigo_servico, cliente_id, centro_custo, conta_despesa, r_b_icms_s_valor, cst_ipi, v_icms, total, " +
                                       " valor_icms_st, modelo_nota, valor_ipi, imp_vii, cupom, nota, custo, operacao, desconto, unitario, icms_percentual, ipi_percentual, quantidade, " +
                                       " estoque_id, ipi, destino, icms, unidade_nro, ncm, marca, status, tipo_produto, cf, cfo, produto, unidade, situacao_tributaria, atualizou_estoque, " +
                                       " item, uso, empresa_id,  r_b_icms_s_per, r_b_icms_valor, r_b_icms_per, aliquota_cofins, cst_cofins, aliquota_pis, cst_pis, decimaisu, " +
                                       " decimaisq, codigo, dados_issqn)" +
                                       " VALUES(0, 0, " + dadosc[0].Trim() + ", " + tomador_id + ", 0, 0, 0, '0', 0, " +
                                       (Convert.ToDouble(dtServicos.Rows[i]["quantidade"]) * Convert.ToDouble(dtServicos.Rows[i]["valor"])).ToString().Replace(".", "").Replace(",", ".") + ", 0, " +
                                       uso_nfse_nacional + ", 0, 0, 0, " + numero_nfse + ", false, " + false + ", 0, " + ConverteValor(dtServicos.Rows[i]["valor"].ToString()) + ", 0, 0, " +
                                       ConverteValor(dtServicos.Rows[i]["quantidade"].ToString()) + ", " + dtServicos.Rows[i]["Estoque_id"] + ", 0, 0, 0, " + dtServicos.Rows[i]["unidade_nro"] + ", '', '', true, 3, '', '', " +
                                       "'" + dtServicos.Rows[i]["Produto"].ToString().Replace("'", "''") + "'" + ", '" + dtServicos.Rows[i]["unidade"] + "', '', " +
                                       "false, " + (i + 1) + ", " + uso_nfse_nacional + "," + Empresa + ", 0, 0, 0, 0, 0, 0, 0, 0, 0, '" + dtServicos.Rows[i]["Codigo_servico"].ToString().Replace("'", "''") + "','" + dtServicos.Rows[i]["operador"].ToString().Replace("'", "''") + "')";
                            // One INSERT is queued per live service row.
                            listaSQLsSalvar.Add(sql);
                        }
                    }

                    // When ckNaoPedido is checked, no pedido or pedido_item statement is produced,
                    // and parameter item 5 is not advanced.
                    if (!ckNaoPedido.Checked)
                    {
                        // No loaded pedido means a new one is created. Its number is item 5 plus
                        // one, and nucleo (stored as vendedor) comes from item 9. From here on,
                        // pedido holds this number for the item, cash and cost-center statements.
                        if (dtPedido.Rows.Count == 0)
                        {
                            DataTable dtItem_parametro = comando_sql.RetornaDataSet("SELECT item, campo_valor FROM empresa_parametro WHERE item in (5,9) AND empresa_id =  " + Empresa).Tables[0];
                            if (dtItem_parametro.Rows.Count > 0)
                            {
                                dr = dtItem_parametro.Select("item = 5");
                                if (dr.Length != 0) pedido = Convert.ToInt32(dr[0]["campo_valor"]) + 1;

                                dr = dtItem_parametro.Select("item = 9");
                                if (dr.Length != 0) nucleo = Convert.ToInt32(dr[0]["campo_valor"]);
                            }

                            // The new pedido is marked as already having a nota (possui_nota true)
                            // and is linked through nrocomum to nota_sequencia. Its caixa flag is
                            // the inverse of ckGerarFinanceiro.
                            sql = "INSERT INTO pedido(atualizou_estoque,  cliente_id,  destino, em_uso, emissao, empresa_id, entrega, hora, itens, " +
                                    "lancamento, n_os, nrocomum, pedido,  plano_pagamento_id, possui_cupom, possui_nota, situacao, " +
                                    "status, total_pedido, transferencia, transporte_id, uso, vendedor, pedido_original,tipo, caixa) " +
                                    "VALUES(" + false + ", '" + drTomador["record_id"] + "', 1, false, '" + dtEmissao.Value.Date + "', " + Empresa + ", '" +
                                    DateTime.Now + "', '" + DateTime.Now.ToString("HH:mm:ss") + "'," + dtServicos.Rows.Count + ", '" +
                                    DateTime.Now + "', 0, " + nota_sequencia + ", " + pedido + ", 0, false, true, true, true, " +
                                    ConverteValor(txtTotalReceber.Text) + ", 0, 0, 1, " + nucleo + ",''," + 1 + ", " +
                                    !ckGerarFinanceiro.Checked + ")";
                            listaSQLsSalvar.Add(sql);
                        }
                        else
                        {
                            // An existing pedido is released (em_uso false), marked as having a
                            // nota and relinked to the new nota_sequencia. Its total is refreshed
                            // from txtTotalReceber.
                            sql = "UPDATE pedido SET em_uso = false, situacao = true, " +
                                "nrocomum = " + nota_sequencia + ", " +
                                " possui_nota = true" +
                                ", caixa = " + !ckGerarFinanceiro.Checked +
                                ", total_pedido = " + ConverteValor(txtTotalReceber.Text) +
                                " WHERE record_id = " + dtPedido.Rows[0]["record_id"];
                            listaSQLsSalvar.Add(sql);
                        }
                        for (int i = 0; i < dtServicos.Rows.Count; i++)
                        {
                            if ((dtServicos.Rows[i].RowState != DataRowState.Deleted) && (dtServicos.Rows[i].RowState != DataRowState.Detached))
                            {
                                // A negative record_id is treated as a service row not yet in
                                // pedido_item and is inserted. Any other row updates the stored
                                // item.
                                if (Convert.ToInt32(dtServicos.Rows[i]["record_id"]) < 0)
                                {
                                    // Inserted items use a fixed cfo of '5101'. produto_id and
                                    // estoque_id both take the row's estoque_id, and item numbers
                                    // use the table index plus one.
                                    sql = "INSERT INTO pedido_item" +
                                  "(atualizou_estoque, centro_custo, cfo, codigo, cofins, conta_despesa, custo, desconto, despesa, empresa_id, " +
                                   "estoque_id, grade, imp_vii, ipi, item, lotes, marca, n_os, observacao, operacao, pedido, " +
                                   "pis, produto, produto_id, quantidade, status, tabela, teto, tipo, tipo_produto, unidade, unidade_nro, " +
                                   "unitario, uso)" +
                                   " VALUES(false, 0, '5101', '" + dtServicos.Rows[i]["Codigo_servico"].ToString().Replace("'", "''") + "', 0, 0, false, 0, 0, " + Empresa + ", " + dtServicos.Rows[i]["Estoque_id"] +
                                   ", 0, 0, 0, " + (i + 1) + ", '', '', 0, '', false, " + pedido + ", 0, '" + dtServicos.Rows[i]["Produto"].ToString().Replace("'", "''") + "', " + dtServicos.Rows[i]["estoque_id"] + ", " + ConverteValor(dtServicos.Rows[i]["quantidade"].ToString()) +
                                   ", true, 1, 0, 1, 3, '" + dtServicos.Rows[i]["unidade"] + "', " + dtServicos.Rows[i]["unidade_nro"] + ", " + ConverteValor(dtServicos.Rows[i]["valor"].ToString()) + ", 1)";
                                    listaSQLsSalvar.Add(sql);
                                }
                                else
                                {
                                    // Stored items are matched by pedido, uso 1, company and
                                    // service code, not by record_id. Two rows with the same
                                    // codigo_servico update the same stored items, and the later
                                    // row's values win. Numbers get the same "."/"," swap as the
                                    // nota items.
                                    sql = "UPDATE pedido_item " +
                                        " SET unitario = " + dtServicos.Rows[i]["valor"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                       "quantidade = " + dtServicos.Rows[i]["quantidade"].ToString().Replace(".", "").Replace(",", ".") +
                                       " WHERE pedido = " + dtPedido.Rows[0]["pedido"] + " AND uso = 1 AND empresa_id = " + Empresa +
                                       " AND codigo = '" + dtServicos.Rows[i]["codigo_servico"].ToString().Replace("'", "''") + "'";
                                    listaSQLsSalvar.Add(sql);
                                }
                            }
                        }
                    }
                    // The loaded pedido's caixa column decides the branch below. An empty value
                    // counts as false, and a new pedido always counts as false.
                    bool caixa = false;
                    if (dtPedido.Rows.Count > 0)
                        caixa = Convert.ToBoolean((!string.IsNullOrEmpty(dtPedido.Rows[0]["caixa"].ToString())) ? Convert.ToBoolean(dtPedido.Rows[0]["caixa"].ToString()) : false);

                    //Inserir no caixa
                    if (!caixa)
                    {
                        // Before reposting, any cash movements referenced by the loaded pedido
                        // rows are deleted, so a repeated save does not duplicate them. With no
                        // pedido, nothing is deleted.
                        List<int> deletar_caixa_movimento = new List<int>();
                        for (int ip = 0; ip < dtPedido.Rows.Count; ip++)
                        {
                            deletar_caixa_movimento.Add(Convert.ToInt32(dtPedido.Rows[ip]["id_caixa_movimento"]));
                        }
                        if (deletar_caixa_movimento.Count > 0)
                        {
                            sql = "DELETE FROM caixa_movimento WHERE record_id in(" + String.Join(",", deletar_caixa_movimento) + ")";
                            listaSQLsSalvar.Add(sql);
                        }

                        // con_deb holds the sequence of the current debit entry. It pairs entries
                        // and titles, and after the loop it feeds the centro_custo_m update.
                        int con_deb = caixa_movimento_sequencia;
                        if (!ckGerarFinanceiro.Checked)
                        {
                            // One pair of entries is posted per payment form from PegaFormas.
                            // Forms 1 and 4 debit the cash account. Other forms debit the auxiliar
                            // account of the first dtFinanceiro row with that tipo, named after
                            // the tomador without accents or special characters. If there is no
                            // such row, the account id is 0 and the name is empty.
                            List<int> lista_forma = PegaFormas();
                            for (int i = 0; i < lista_forma.Count; i++)
                            {
                                int conta_id = 0;
                                string conta_nome = "";
                                if (lista_forma[i] != 1 && lista_forma[i] != 4)
                                {
                                    DataRow[] linhas_filtradas = dtFinanceiro.Select("tipo = " + lista_forma[i]);
                                    if (linhas_filtradas.Length != 0)
                                    {
                                        conta_id = Convert.ToInt32(linhas_filtradas[0]["auxiliar"]);
                                        conta_nome = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(lblNomeTomador.Text)).Trim();
                                    }
                                }
                                else
                                {
                                    conta_id = Conta_caixa;
                                    conta_nome = Nome_conta_caixa;
                                }
                                con_deb = caixa_movimento_sequencia;
                                sql = CriaSQLCorrente(1, Convert.ToDouble(PegaTotalForma(lista_forma[i])), true, "DPS N°" + numero_nfse + (pedido > 0 ? " PEDIDO N°" + pedido : ""), caixa_id, conta_id, tomador_id, 0, "VENDA", conta_nome, caixa_movimento_sequencia, lista_forma[i].ToString(), pedido, false, true, 0, 0, con_deb, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);

                                conta_id = Conta_Credito_vendas;
                                conta_nome = Nome_Conta_Credito;
                                caixa_movimento_sequencia++;
                                // The credit entry has no tomador. It is dated from dtEmissao for
                                // forms other than 1, and today for form 1.
                                sql = CriaSQLCorrente(1, -Convert.ToDouble(PegaTotalForma(lista_forma[i])), true, "DPS N°" + numero_nfse + (pedido > 0 ? " PEDIDO N°" + pedido : ""), caixa_id, conta_id, 0, 0, "VENDA", conta_nome, caixa_movimento_sequencia, "0", pedido, true, true, 0, 0, con_deb, (lista_forma[i] != 1 ? Convert.ToDateTime(dtEmissao.Text) : System.DateTime.Now.Date));
                                listaSQLsSalvar.Add(sql);

                                //Criar lançamento reverso
                                sql = CriaSQLContraPartida(con_deb, caixa_movimento_sequencia, con_deb);
                                listaSQLsSalvar.Add(sql);

                                //Criar lançamento reverso
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, con_deb, con_deb);
                                listaSQLsSalvar.Add(sql);

                                //Criar título a pagar/cobrar
                                DataView dvForma = dtFinanceiro.DefaultView;
                                dvForma.RowFilter = "tipo = " + lista_forma[i];
                                // ToTable() builds a new copy of the filtered rows on every call.
                                // The rows come out in the same view order each time, so index y
                                // points to the same installment.
                                for (int y = 0; y < dvForma.ToTable().Rows.Count; y++)
                                {
                                    int caixa_movimento_sequencia2 = 0;
                                    // Forms 1 and 4 get no title sequence (0). Other forms use the
                                    // current pedido_sequencia, which is advanced per title, so
                                    // item 31 = 50 gives titles 51, 52 and so on.
                                    if (Convert.ToInt32(dvForma.ToTable().Rows[y]["tipo"]) == 1 || Convert.ToInt32(dvForma.ToTable().Rows[y]["tipo"]) == 4) caixa_movimento_sequencia2 = 0;
                                    else caixa_movimento_sequencia2 = Convert.ToInt32(pedido_sequencia);

                                    // One cash movement is queued per installment of this form,
                                    // with its own value, due date, parcela and bank, branch,
                                    // account and cheque data.
                                    sql = CriaSQLCaixaMovimento(pedido, Convert.ToDouble(dvForma.ToTable().Rows[y]["valor"]), nota_sequencia, numero_nfse, 0, Convert.ToDateTime(dvForma.ToTable().Rows[y]["vencimento"]), caixa_id, Convert.ToInt32(dvForma.ToTable().Rows[y]["tipo"]), caixa_movimento_sequencia2, Convert.ToInt32(dvForma.ToTable().Rows[y]["auxiliar"]), Convert.ToInt32(dvForma.ToTable().Rows[y]["parcela"]), dvForma.ToTable().Rows[y]["banco"].ToString(), dvForma.ToTable().Rows[y]["agencia"].ToString(), dvForma.ToTable().Rows[y]["conta"].ToString(), dvForma.ToTable().Rows[y]["cheque"].ToString());
                                    listaSQLsSalvar.Add(sql);

                                    if (Convert.ToInt32(dvForma.ToTable().Rows[y]["tipo"]) != 1 && Convert.ToInt32(dvForma.ToTable().Rows[y]["tipo"]) != 4)
                                    {
                                        // Linhas counts this form's installments. That count is
                                        // passed to CriaSQLTitulos along with con_deb, which ties
                                        // each title to the form's debit entry.
                                        DataRow[] Linhas = dvForma.ToTable().Select("tipo = " + dvForma.ToTable().Rows[y]["tipo"]);
                                        sql = CriaSQLTitulos(con_deb, caixa_movimento_sequencia2, Convert.ToDateTime(dvForma.ToTable().Rows[y]["vencimento"]), Convert.ToDouble(dvForma.ToTable().Rows[y]["valor"]), Convert.ToInt32(dvForma.ToTable().Rows[y]["tipo"]), Convert.ToInt32(dvForma.ToTable().Rows[y]["parcela"]), "", 0, pedido, Linhas.Length);
                                        listaSQLsSalvar.Add(sql);
                                        pedido_sequencia++;
                                    }
                                }
                                // This second increment, together with the one before the credit
                                // entry, makes each payment form use two sequence numbers.
                                caixa_movimento_sequencia++;
                            }
                        }
                        else
                        {
                            // When ckGerarFinanceiro is checked, a single movement for the whole
                            // txtTotalReceber is queued with cash box -1 and form 1, dated now.
                            // con_deb, still at the starting sequence, goes in the position where
                            // the installment path passes nota_sequencia. Both start from the same
                            // parameter value.
                            sql = CriaSQLCaixaMovimento(pedido, Convert.ToDouble(txtTotalReceber.Text), con_deb, numero_nfse, 0, System.DateTime.Now, -1, 1, 0, 0, 1, "", "", "", "");
                            listaSQLsSalvar.Add(sql);
                        }
                        // For a loaded pedido, type-2 cost-center rows keyed by the pedido number
                        // that have no credit account yet are relinked. They get con_deb (the last
                        // form's debit sequence) and the sales credit account.
                        if (dtPedido.Rows.Count > 0)
                            listaSQLsSalvar.Add("UPDATE centro_custo_m SET nrocomum=" + con_deb + ", auxiliar_c =" + Conta_Credito_vendas +
                                " WHERE empresa_id =" + Empresa + " AND nrocomum = " + dtPedido.Rows[0]["pedido"] + " AND auxiliar_c=0 AND tipo = 2");
                    }
                    else
                    {
                        // When the pedido already has its cash entries, no new entries are made.
                        // The referenced movements are only tagged with the nota number and
                        // uso_nfse_nacional.
                        for (int i = 0; i < dtPedido.Rows.Count; i++)
                        {
                            listaSQLsSalvar.Add("UPDATE caixa_movimento SET cupom = " + numero_nfse + ", nota = " + numero_nfse + ", modelo_nota = " + uso_nfse_nacional +
                                " WHERE record_id = " + dtPedido.Rows[i]["id_caixa_movimento"]);
                        }
                    }

                    //Financeiro especifico
                    if (ckFinanceiroEspecifico.Checked)
                    {
                        // The tax postings run only when ckFinanceiroEspecifico is checked and
                        // parameter rows exist. Each Select(...)[0] throws when its
                        // descricaoimposto row is missing, and the catch then aborts the save.
                        if (dtParametrosFinanceirosEspecificos.Rows.Count > 0)
                        {
                            DateTime pvencimento1 = dtFinanceiro.Rows.Count == 0 ? DateTime.Now : Convert.ToDateTime(dtFinanceiro.Rows[0]["vencimento"]);
                            // The sequence is advanced before the general tax entry. For example,
                            // starting at 121 with one payment form, the loop ends at 123, the
                            // general entry takes 124 and the first individual tax takes 125.
                            caixa_movimento_sequencia++;
                            // The six tax boxes are parsed with the current culture. Empty or
                            // non-numeric text throws FormatException, which the catch turns into
                            // the returned message.
                            double valor_imposto = Convert.ToDouble(txtValorISSRetido.Text) + Convert.ToDouble(txtValorIRRF.Text) + Convert.ToDouble(txtValorINSS.Text) +
                                Convert.ToDouble(txtValorPIS.Text) + Convert.ToDouble(txtValorCofins.Text) + Convert.ToDouble(txtValorCSLL.Text);

                            // The sum of all taxes is posted as one negative entry to the
                            // 'IMPOSTOS' account, with form "5" and nota_sequencia.
                            sql = CriaSQLCorrente(2, -Convert.ToDouble(valor_imposto), true, "IMPOSTO GERAL NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IMPOSTOS'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IMPOSTOS'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, 0, 0, nota_sequencia, System.DateTime.Now);
                            listaSQLsSalvar.Add(sql);

                            caixa_movimento_sequencia++;
                            // Each nonzero tax gets a positive entry on its own account at the
                            // next sequence. It is cross-linked both ways with cupom_sequencia,
                            // the starting sequence, and advances both counters. Taxes that are
                            // zero or negative use no numbers.
                            if (Convert.ToDouble(txtValorISSRetido.Text) > 0)
                            {
                                sql = CriaSQLCorrente(2, Convert.ToDouble(txtValorISSRetido.Text), true, "IMP. ISS NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'ISS'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'ISS'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, pedido_sequencia, 0, nota_sequencia, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(cupom_sequencia, caixa_movimento_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, cupom_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                caixa_movimento_sequencia++; pedido_sequencia++;
                            }

                            if (Convert.ToDouble(txtValorIRRF.Text) > 0)
                            {
                                // Unlike the other taxes, the IRRF account name gets an "IMP. "
                                // prefix.
                                sql = CriaSQLCorrente(2, Convert.ToDouble(txtValorIRRF.Text), true, "IMP. IRRF NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IRRF'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", "IMP. " + dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'IRRF'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, pedido_sequencia, 0, nota_sequencia, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(cupom_sequencia, caixa_movimento_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, cupom_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                caixa_movimento_sequencia++; pedido_sequencia++;
                            }

                            if (Convert.ToDouble(txtValorINSS.Text) > 0)
                            {
                                sql = CriaSQLCorrente(2, Convert.ToDouble(txtValorINSS.Text), true, "IMP. INSS NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'INSS'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'INSS'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, pedido_sequencia, 0, nota_sequencia, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(cupom_sequencia, caixa_movimento_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, cupom_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                caixa_movimento_sequencia++; pedido_sequencia++;
                            }

                            if (Convert.ToDouble(txtValorPIS.Text) > 0)
                            {
                                sql = CriaSQLCorrente(2, Convert.ToDouble(txtValorPIS.Text), true, "IMP. PIS NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'PIS'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'PIS'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, pedido_sequencia, 0, nota_sequencia, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(cupom_sequencia, caixa_movimento_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, cupom_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                caixa_movimento_sequencia++; pedido_sequencia++;
                            }

                            if (Convert.ToDouble(txtValorCofins.Text) > 0)
                            {
                                sql = CriaSQLCorrente(2, Convert.ToDouble(txtValorCofins.Text), true, "IMP. COFINS NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'COFINS'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'COFINS'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, pedido_sequencia, 0, nota_sequencia, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(cupom_sequencia, caixa_movimento_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, cupom_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                caixa_movimento_sequencia++; pedido_sequencia++;
                            }

                            if (Convert.ToDouble(txtValorCSLL.Text) > 0)
                            {
                                sql = CriaSQLCorrente(2, Convert.ToDouble(txtValorCSLL.Text), true, "IMP. CSLL NOTA DE SERVIÇO " + numero_nfse, caixa_id, Convert.ToInt32(dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'CSLL'")[0]["auxiliar_conta"].ToString()), tomador_id, 0, "GERAL", dtParametrosFinanceirosEspecificos.Select("descricaoimposto = 'CSLL'")[0]["conta"].ToString(), caixa_movimento_sequencia, "5", pedido, false, true, pedido_sequencia, 0, nota_sequencia, System.DateTime.Now);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(cupom_sequencia, caixa_movimento_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                sql = CriaSQLContraPartida(caixa_movimento_sequencia, cupom_sequencia, nota_sequencia);
                                listaSQLsSalvar.Add(sql);
                                caixa_movimento_sequencia++; pedido_sequencia++;
                            }
                        }
                    }

                    // One cost-center row is queued per dtCentroCusto row. The value is formatted
                    // with "n2" and its separators swapped, so under a comma-decimal culture
                    // 1234.5 becomes "1.234,50" and then "1234.50". The date is written as
                    // dd/MM/yyyy.
                    for (int x = 0; x < dtCentroCusto.Rows.Count; x++)
                    {
                        listaSQLsSalvar.Add("INSERT INTO centro_custo_m(" +
                        "empresa_id, auxiliar, auxiliar_c, valor, data, nrocomum, tipo, id_pedido, quantidade, pedido, nota, uso, modelo_nota, id_seq, item_pedido, situacao)" +
                        "\tVALUES (" + Empresa + "," + dtCentroCusto.Rows[x]["auxiliar"] + "," + dtCentroCusto.Rows[x]["auxiliar_conta"] + "," + Convert.ToDecimal(dtCentroCusto.Rows[x]["valor"]).ToString("n2").Replace(".", "").Replace(",", ".") +
                         ",'" + dtEmissao.Value.ToString("dd/MM/yyyy") + "'," + nota_sequencia + ",3" + ",0" + ",1" + "," + pedido + "," + numero_nfse + ",39,39,0,1,false);");
                    }

                    // Item 19 receives the final sequence, which the next save reads and adds one
                    // to. After 121–122 for one form, 123 is stored and the next save starts at
                    // 124. Item 31 receives pedido_sequencia, which is stored as item 31 plus one
                    // even when no titles were made.
                    listaSQLsSalvar.Add(AtualizaParametro(19, caixa_movimento_sequencia));
                    listaSQLsSalvar.Add(AtualizaParametro(31, pedido_sequencia));

                    // Item 105 only advances when a new RPS number was drawn. A reloaded RPS keeps
                    // its number.
                    if (dtRPS.Rows.Count == 0)
                        listaSQLsSalvar.Add(AtualizaParametro(105, numero_nfse));

                    // Item 5 only advances when a new pedido was created in this save.
                    if (!ckNaoPedido.Checked)
                    {
                        if (dtPedido.Rows.Count == 0)
                            listaSQLsSalvar.Add(AtualizaParametro(5, pedido));
                    }

                    // The number is shown on the form before the XML is built.
                    txtDPS.Text = numero_nfse.ToString();

                    // The XML is built before anything is executed, from the current form state. A
                    // null result is stored as an empty string.
                    XMLGerado = monta_xml_municipio.CriarXMLNFSeNacional(true); //Guardar oq tá na coluna xml;
                    // The previous active row for this number is deleted first, so after the save
                    // only the newly inserted XML row remains active for it.
                    listaSQLsSalvar.Add("DELETE FROM nota_calculos WHERE ativo = true AND empresa_id =  " + Empresa + " AND tipo_nota = 31 AND numero = " + numero_nfse);
                    listaSQLsSalvar.Add("INSERT INTO nota_calculos(empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao" +
                        ")VALUES (" + Empresa + ", 31, '', true, 0, " + numero_nfse + ", true,'" + (XMLGerado ?? "").Replace("'", "''") + "')");

                    // The whole list is executed in one call. A result above zero counts as
                    // success, and anything else returns the generic error text.
                    long executar = ConsultaSQL.RetornaUpdate(listaSQLsSalvar);
                    if (executar > 0)
                    {
                        // The saved DPS is reloaded through the search field, so the form then
                        // shows the stored data.
                        txtPesqDPS.Text = numero_nfse.ToString();
                        CarregarNFSe(1);
                        return "DPS gerado com sucesso!";
                    }
                    else
                        return "Erro ao tentar salvar os dados!";
                }
                catch (Exception x)
                {
                    // The exception is logged with the form name, the method name and the stack
                    // trace, and its message is returned as the status text.
                    SQLPadrao.relata_erros(Name, x.Message, "SalvarDados()", x.StackTrace);
                    return x.Message;
                }
            }
            // Reached only when dtErrosXML had rows, and the caller gets an empty string.
            return "";
        }
    }
}
