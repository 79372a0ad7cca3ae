/*
 * Loads a service document into this form from one of three search boxes: pedido number (tipo 0),
 * RPS number (tipo 1) or NFS-e number (tipo 2). It validates the chosen box and builds a SQL
 * filter from it. It then reads the matching caixa_movimento rows into dtPedido and calls the
 * form's loader methods to fill services, tomador and RPS data. Next it sets the toolbar, tabs and
 * situation label from the cancelled, reversed and sent flags, and rebuilds dtFinanceiro. Most
 * failures end in the single catch, which resets the form; an exception with an empty message
 * aborts silently, without logging or a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// Entry point for the three searches; tipo must be 0, 1 or 2. Any other value skips
        /// validation and leaves filter empty, so the query text ends in "AND " followed by
        /// nothing. The order matters: validate, clear the form with Novo(), query, fill the
        /// controls, decide how the pedido is closed, then build the financial grid.
        /// </summary>
        public void CarregarRPS(int tipo)
        {
            try
            {
                // Set only on the path where a pedido has no note yet. It makes the description
                // and validation calls near the end of the method run.
                Boolean carregar = false;
                // Starts as true. It is changed again only when dtRPS has a row, where it becomes
                // the opposite of nota_estornada.
                rps_fechado = true;

                // Records whether the first row carries a return-error reason. A true value stops
                // the automatic batch query at the end of the method.
                Boolean chk_motivo_erro = false;

                //Parte que verifica se os dados para pesquisa foram digitados corretamente
                //Verificação para Pedido
                if (tipo == 0)
                {
                    // Each tipo checks three cases in turn: empty text, the literal "0", and a
                    // value that Convert.ToInt32 parses to zero or less. Text such as "abc" makes
                    // Convert.ToInt32 throw a FormatException, and the catch shows that message.
                    if (String.IsNullOrEmpty(txtPesqPedido.Text.Trim())) throw new Exception("Digite o número do pedido!");
                    if (txtPesqPedido.Text.Trim() == "0")
                    {
                        // The box is cleared before throwing, so the user starts over with an
                        // empty field.
                        txtPesqPedido.Clear();
                        throw new Exception("O número do pedido não pode ser zero!");
                    }

                    if (Convert.ToInt32(txtPesqPedido.Text.Trim()) <= 0) throw new Exception("Número do pedido inválido!");
                }
                else if (tipo == 1) //Verificação para RPS
                {
                    if (String.IsNullOrEmpty(txtPesqRPS.Text.Trim())) throw new Exception("Digite o número do RPS gerado!");
                    if (txtPesqRPS.Text.Trim() == "0")
                    {
                        txtPesqRPS.Clear();
                        // An empty message makes the catch reset the form without logging or
                        // showing anything. A "0" in the RPS box therefore fails silently, unlike
                        // the other two boxes.
                        throw new Exception("");
                    }
                    if (Convert.ToInt32(txtPesqRPS.Text.Trim()) <= 0) throw new Exception("Número do RPS inválido!");
                }
                else if (tipo == 2) //Verificação para NFs-e
                {
                    if (String.IsNullOrEmpty(txtPesqNFs.Text.Trim())) throw new Exception("Digite o número da NFS-e gerada! Lembre-se, esse número é gerado pela prefeitura!");
                    if (txtPesqNFs.Text.Trim() == "0")
                    {
                        txtPesqNFs.Clear();
                        throw new Exception("O número do NFS-e não pode ser zero!  Lembre-se, esse número é gerado pela prefeitura!");
                    }
                    if (Convert.ToInt32(txtPesqNFs.Text.Trim()) <= 0) throw new Exception("Número do NFS-e inválido!");
                }
                // The filter is appended to both queries below. It selects on p.pedido, n.nota or
                // n.numero, so tipo 0 can only match through the pedido join of the first query.
                String filtro = "";

                //Define o tipo do filtro Pedido
                if (tipo == 0) filtro = " p.pedido = " + txtPesqPedido.Text;
                //Define o tipo do filtro RPS
                else if (tipo == 1) filtro = " n.nota = " + txtPesqRPS.Text;
                //Define o tipo do filtro NFsE
                else if (tipo == 2) filtro = " n.numero = " + txtPesqNFs.Text;


                // Runs before the queries, so a search that fails later still leaves the form in
                // the state Novo() produces.
                Novo();//Limpa os dados anteriores

                //Carrega os dados da tabela caixa e salva numa tabela temporaria
                // (sem a NFC-e, 21, o CF-e, 22, e as DPS da NFS-e nacional, 39, que numeram à parte: um RPS de mesmo número
                // traria o caixa deles; Ns_06_00 deixa de fora o modelo 12)
                dtPedido.Merge(ConsultaSQL.RetornaDataSet(
                    @"SELECT p.record_id, cx.record_id as id_caixa_movimento, p.cliente_id, cx.tipo, cx.vencimento, cx.pedido, cx.parcela,cx.valor, cx.diversos_id, cx.nota, cx.data,cx.modelo_nota, p.record_id as id_pedido, 
 p.emissao, p.situacao as situacao_pedido, p.caixa,
cx.caixa_id AS id_caixa,
n.transportadora AS rps_substituto,
   ec.cfo, ec.transportadora_id, ec.observacao,
p.plano_pagamento_id, tb.descricao as tipo_string, p.caixa, n.transportadora as transportadora_id_nota, p.lancamento, n.status, cx.auxiliar, c.descricao AS nome_conta, n.numero, n.motivo_erro_retorno_nfe
  FROM caixa_movimento cx LEFT JOIN nota n on n.empresa_id = cx.empresa_id AND n.nota = cx.nota and n.modelo_nota = cx.modelo_nota LEFT JOIN contas c ON c.empresa_id = cx.empresa_id 
   AND c.auxiliar = cx.auxiliar, 
pedido p, empresa_clientes ec, tabelasitens tb 
WHERE 
cx.pedido = p.pedido 
AND cx.empresa_id = p.empresa_id
AND cx.uso = p.uso  
  AND ec.empresa_id = p.empresa_id 
AND ec.cliente_id = p.cliente_id 
AND tb.tabela_id = 25
AND tb.item = cx.tipo 

 AND cx.empresa_id = " + Empresa + @" AND " + filtro + @"
 AND 
 cx.uso = 1 
and cx.modelo_nota not in(1,9,21,22,39)
ORDER BY parcela 
 ").Tables[0], true, MissingSchemaAction.Add);

                // This second query runs only when the first found nothing and the search is by
                // RPS or NFS-e number. It reaches caixa_movimento through the nota table instead
                // of pedido and takes only modelo_nota 12. It returns id_pedido as 0 and caixa as
                // false, so later checks on caixa treat these rows as not linked to a cash
                // register. Merge with MissingSchemaAction.Add adds any columns dtPedido does not
                // yet have.
                if (dtPedido.Rows.Count == 0 && tipo != 0)
                {
                    // This query has no record_id column and takes cliente_id and the emission
                    // date from the note. The code below reads only columns present in both
                    // queries, except the UPDATE on record_id, which runs only when the pedido is
                    // open.
                    dtPedido.Merge(ConsultaSQL.RetornaDataSet(
                        @"SELECT  cx.record_id as id_caixa_movimento, n.cliente_id, cx.tipo, cx.vencimento, cx.pedido, cx.parcela,cx.valor, cx.diversos_id, cx.nota, cx.data,cx.modelo_nota, cast(0 as bigint) as id_pedido, 
 n.data_emissao, n.estornada as situacao_pedido, n.transportadora AS rps_substituto, false as caixa,
   cx.caixa_id AS id_caixa, 
  ec.cfo, ec.transportadora_id, ec.observacao, 
 tb.descricao as tipo_string, 
 n.transportadora as transportadora_id_nota, 
 n.status, cx.auxiliar, c.descricao AS nome_conta, n.numero, n.motivo_erro_retorno_nfe
     FROM caixa_movimento cx LEFT JOIN nota n on n.empresa_id = cx.empresa_id AND n.nota = cx.nota and n.modelo_nota = cx.modelo_nota LEFT JOIN contas c ON c.empresa_id = cx.empresa_id 
   AND c.auxiliar = cx.auxiliar,  
  empresa_clientes ec, tabelasitens tb  
   WHERE cx.nota = n.nota 
   AND cx.empresa_id = n.empresa_id 
   AND cx.modelo_nota = cx.modelo_nota  
    AND ec.empresa_id = n.empresa_id 
   AND ec.cliente_id = n.cliente_id  
    AND tb.tabela_id = 25 
   AND tb.item = cx.tipo  
    AND cx.empresa_id = " + Empresa + @"  
 AND  " + filtro + @" 
 AND 
 cx.uso = 1  
   AND cx.modelo_nota = 12
    
ORDER BY parcela 
 ").Tables[0], true, MissingSchemaAction.Add);
                }



                //Caso encontre a abre o Rps para o pedido informado
                if (dtPedido.Rows.Count > 0)
                {
                    // Only the first row of dtPedido drives the header and state. All rows are
                    // used only when dtFinanceiro is rebuilt further down.
                    chk_motivo_erro = !string.IsNullOrEmpty(dtPedido.Rows[0]["motivo_erro_retorno_nfe"].ToString());
                    // Blocks rows whose model is 1 or 9 with a visible message. The
                    // non-short-circuit | evaluates both comparisons.
                    if (dtPedido.Rows[0]["modelo_nota"].ToString() == "1" | dtPedido.Rows[0]["modelo_nota"].ToString() == "9") throw new Exception("Esse pedido não pode ser importado ou carregado pois já possui uma nota de venda vinculada a ele!");
                    //Verifica se a nota foi cancelada
                    if (dtPedido.Rows[0]["status"] != DBNull.Value)
                    {
                        // A non-null status of false is treated as cancelled. Saving and sending
                        // are disabled, and the DANFE and XML tabs are removed. A null status,
                        // which happens when the LEFT JOIN found no nota, counts as not cancelled.
                        if (!Convert.ToBoolean(dtPedido.Rows[0]["status"]))
                        {
                            tbrEnviarRPS.Enabled = false;
                            tbrSalvarRPS.Enabled = false;
                            nota_cancelada = true;
                            nota_fechada = true;
                            tabMae.TabPages.Remove(tabDanfe);
                            tabMae.TabPages.Remove(tabXML);
                        }
                        else
                        {
                            nota_cancelada = false;
                            tbrEnviarRPS.Enabled = true;
                            tbrSalvarRPS.Enabled = true;
                        }
                    }
                    else
                    {
                        nota_cancelada = false;
                        tbrEnviarRPS.Enabled = true;
                        tbrSalvarRPS.Enabled = true;
                    }
                    //Verifica se possui nota na tabela de caixa_movimento, caso verdadeiro atribui os dados para as caixas de texto de Numero RPS e também para a variavel possui_nota
                    if (Convert.ToInt32(dtPedido.Rows[0]["nota"]) > 0)
                    {
                        possui_nota = true;
                        txtRPS.Text = dtPedido.Rows[0]["nota"].ToString();
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtNFs.Text = dtPedido.Rows[0]["numero"].ToString();
                        txtPesqRPS.Text = dtPedido.Rows[0]["nota"].ToString();
                        txtPesqPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtPesqNFs.Text = dtPedido.Rows[0]["numero"].ToString();
                        // Kept for the batch query at the end of the method, which passes it along
                        // with the receipt.
                        numero_RPS = Convert.ToInt32(dtPedido.Rows[0]["nota"]);
                        if (tipo == 1) txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                    }
                    else
                    {
                        // Without a note, the RPS and NFS-e boxes show "0". Only the pedido boxes
                        // are filled from the row.
                        possui_nota = false;
                        txtRPS.Text = "0";
                        txtPesqPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                        txtNFs.Text = "0";
                        txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                    }
                    // Must be set before the loaders run, since CarregarDadosTomador is called in
                    // both branches below.
                    tomador_id = Convert.ToInt32(dtPedido.Rows[0]["cliente_id"]);

                    // Stays true through the loaders and the control filling. It is turned off
                    // only briefly around the description and validation calls, and again at the
                    // very end of the method.
                    limpando_dados = true;
                    if (possui_nota == true)
                    {
                        // The task scheduler comes from the current synchronization context, so
                        // the loaders are scheduled on the UI thread that owns the controls.
                        // Parallel.Invoke returns only after every action has finished, so the
                        // code below sees their results.
                        ParallelOptions po = new ParallelOptions();
                        po.TaskScheduler = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
                        System.Threading.Tasks.Parallel.Invoke(po,
                         new Action(CarregarServicosNota),
                         new Action(CarregarDadosTomador),
                         new Action(CarregarNFSeRPS));
                    }
                    else
                    {
                        // Without a note, services come from the pedido rather than the note, and
                        // no RPS data is loaded.
                        ParallelOptions po = new ParallelOptions();
                        po.TaskScheduler = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
                        System.Threading.Tasks.Parallel.Invoke(po,
                               new Action(CarregarServicosPedido),
                               new Action(CarregarDadosTomador));
                        // Makes the final step run GeraDiscriminacao and the validation handler
                        // once the financial panel is set.
                        carregar = true;


                        // Fills each live service row's operador from the dtEspProduto row with
                        // the same code and imposto 'Total Serviço', defaulting to "+". Single
                        // quotes in the code are doubled for the Select expression, so A'B is
                        // searched as 'A''B'. Deleted and detached rows are skipped.
                        for (int i = 0; i < dtServicos.Rows.Count; i++)
                        {
                            if (dtServicos.Rows[i].RowState == DataRowState.Deleted | dtServicos.Rows[i].RowState == DataRowState.Detached) continue;
                            DataRow[] insercao = dtEspProduto.Select("codigo = '" + dtServicos.Rows[i]["codigo_servico"].ToString().Replace("'", "''") + "' and imposto = 'Total Serviço'");
                            if (insercao.Length > 0)
                                dtServicos.Rows[i]["operador"] = insercao[0]["operador"];
                            else
                                dtServicos.Rows[i]["operador"] = "+";
                        }
                    }
                    // The RPS branch. Each control is filled from the first dtRPS row; the else
                    // branch below handles a pedido without a stored RPS.
                    if (dtRPS.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtServicos.Rows.Count; i++)
                        {
                            if (dtServicos.Rows[i].RowState == DataRowState.Deleted | dtServicos.Rows[i].RowState == DataRowState.Detached) continue;

                            // Service rows loaded from the note may have an empty operador, which
                            // is replaced with "+". The pedido path already set it in the loop
                            // above.
                            if (string.IsNullOrEmpty(dtServicos.Rows[i]["operador"].ToString())) dtServicos.Rows[i]["operador"] = "+";

                        }

                        nota_estornada = Convert.ToBoolean(dtRPS.Rows[0]["estornada"]);
                        // A false status means cancelled. This overrides the value set earlier
                        // from dtPedido.
                        nota_cancelada = !Convert.ToBoolean(dtRPS.Rows[0]["status"]);
                        protocolo = dtRPS.Rows[0]["protocolo_nfe"].ToString();
                        recibo = dtRPS.Rows[0]["recibo_nfe"].ToString();

                        // The telefone column is split on '¢'. At least five parts are needed to
                        // fill CEP, address, number, district and complement. A sixth part sets
                        // the city and a seventh the UF, and fewer parts leave those two as they
                        // were.
                        string[] endereco_prest = dtRPS.Rows[0]["telefone"].ToString().Split('¢');

                        if (endereco_prest.Length > 4)
                        {
                            txtCEPPrestacao.Text = endereco_prest[0];
                            txtEnderecoPrestacao.Text = endereco_prest[1];
                            txtNumeroPrestacao.Text = endereco_prest[2];
                            txtBairroPrestacao.Text = endereco_prest[3];
                            txtComplementoPrestacao.Text = endereco_prest[4];
                            if (endereco_prest.Length > 5) cbCidadePrestacao.Text = endereco_prest[5];
                            if (endereco_prest.Length > 6) cbUFPrestacao.Text = endereco_prest[6];
                        }

                        dtEmissao.Value = Convert.ToDateTime(dtRPS.Rows[0]["data_emissao"]);

                        txtSerie.Text = dtRPS.Rows[0]["serie"].ToString();
                        // For São Paulo, the operation item is found by comparing the stored value
                        // with the first character of each item's text; no match leaves the
                        // selection unchanged. Elsewhere the stored value is a 1-based index, so
                        // "3" selects index 2.
                        if (lblCidadeEmitente.Text == "SAO PAULO")
                        {
                            //Defini Operação Selecionada
                            for (int i = 0; i < cbOperacao.Items.Count; i++)
                            {
                                if (dtRPS.Rows[0]["Descricao_cfop"].ToString() == cbOperacao.Items[i].ToString().Substring(0, 1))
                                {
                                    cbOperacao.SelectedIndex = i;
                                    break;
                                }
                            }
                            //Defini Opção Simples Selecionada
                            cbOpcaoSimples.SelectedIndex = Convert.ToInt32(dtRPS.Rows[0]["especie"]);
                        }
                        else
                        {
                            cbOpcaoSimples.SelectedIndex = dtRPS.Rows[0]["especie"].ToString() == "1" ? 0 : 1;
                            cbOperacao.SelectedIndex = Convert.ToInt32(dtRPS.Rows[0]["Descricao_cfop"].ToString()) - 1;
                        }


                        dtEmissao.Value = Convert.ToDateTime(dtRPS.Rows[0]["data_emissao"]);

                        if (lblCidadeEmitente.Text == "SAO PAULO")
                        {
                            for (int i = 0; i < cbTipo.Items.Count; i++)
                            {
                                // For São Paulo, an item matches when its text before the first
                                // '=', trimmed, equals Placa_veiculo. Other cities again treat the
                                // value as 1-based.
                                if (dtRPS.Rows[0]["Placa_veiculo"].ToString() == cbTipo.Items[i].ToString().Split('=')[0].Trim())
                                {
                                    cbTipo.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                        else
                            cbTipo.SelectedIndex = Convert.ToInt32(dtRPS.Rows[0]["Placa_veiculo"].ToString()) - 1;

                        // "1" selects index 0 and anything else selects index 1.
                        cbIncentivador.SelectedIndex = (dtRPS.Rows[0]["uf_veiculo"].ToString()) == "1" ? 0 : 1;

                        //Defini Tributação Selecionada
                        if (lblCidadeEmitente.Text == "PORTO BELO")
                        {
                            // Porto Belo stores the taxation index 0-based, so it is used as is.
                            // Other cities store it 1-based and subtract one, so "2" selects index
                            // 1.
                            cbTributacao.SelectedIndex = Convert.ToInt32(dtRPS.Rows[0]["di"].ToString());                            
                        }
                        else
                        {
                            cbTributacao.SelectedIndex = Convert.ToInt32(dtRPS.Rows[0]["di"].ToString()) - 1;
                        }



                        // Each tax box reads one fixed dtRPS column. Several column names differ
                        // from the boxes they fill; for example, the PIS rate comes from
                        // Peso_bruto and the CSLL rate from ii. The pairing has to be kept exactly
                        // as written here.
                        txtAliquotaISS.Text = ConverteDouble(dtRPS.Rows[0]["Aliquota_ISS"].ToString());
                        txtValorISS.Text = ConverteDouble(dtRPS.Rows[0]["iss"].ToString());
                        txtAliquotaPIS.Text = ConverteDouble(dtRPS.Rows[0]["Peso_bruto"].ToString());
                        txtValorPIS.Text = ConverteDouble(dtRPS.Rows[0]["pis"].ToString());
                        txtAliquotaCofins.Text = ConverteDouble(dtRPS.Rows[0]["Peso_liquido"].ToString());
                        txtValorCofins.Text = ConverteDouble(dtRPS.Rows[0]["cofins"].ToString());
                        txtAliquotaIRRF.Text = ConverteDouble(dtRPS.Rows[0]["irrf"].ToString());
                        txtValorIRRF.Text = ConverteDouble(dtRPS.Rows[0]["Imposto_renda"].ToString());
                        txtAliquotaInss.Text = ConverteDouble(dtRPS.Rows[0]["Aliquota_inss"].ToString());
                        txtValorINSS.Text = ConverteDouble(dtRPS.Rows[0]["inss"].ToString());
                        txtAliquotaCSLL.Text = ConverteDouble(dtRPS.Rows[0]["ii"].ToString());
                        txtValorCSLL.Text = ConverteDouble(dtRPS.Rows[0]["Csll"].ToString());
                        txtDeducao.Text = ConverteDouble(dtRPS.Rows[0]["Outras"].ToString());
                        txtDescIncondicionado.Text = ConverteDouble(dtRPS.Rows[0]["icms_s"].ToString());
                        txtDescCondicionado.Text = ConverteDouble(dtRPS.Rows[0]["Icms"].ToString());
                        txtOutrasRetencoes.Text = ConverteDouble(dtRPS.Rows[0]["Ipi"].ToString());
                        txtBaseCalculo.Text = ConverteDouble(dtRPS.Rows[0]["Base_icms"].ToString());
                        txtValorLiquido.Text = ConverteDouble(dtRPS.Rows[0]["Mercadoria"].ToString());
                        txtTotalServico.Text = ConverteDouble(dtRPS.Rows[0]["Servico"].ToString());
                        // A true nota_paulista selects index 0 in the ISS-withheld combo, and
                        // false selects index 1.
                        cbISSRetido.SelectedIndex = Convert.ToBoolean(dtRPS.Rows[0]["nota_paulista"]) ? 0 : 1;
                        txtValorISSRetido.Text = ConverteDouble(dtRPS.Rows[0]["Base_icms_s"].ToString());
                        txtTotalReceber.Text = ConverteDouble(dtRPS.Rows[0]["Total"].ToString());
                        // The substitute RPS number is shown as read, before empty values are
                        // normalized two steps below.
                        txtRPSubst.Text = dtPedido.Rows[0]["rps_substituto"].ToString();

                        // When present, this value is split on '|' into UF and city. The city
                        // combo is cleared and given only that city, which overrides any city set
                        // from the address split. Fewer than two parts throw, and the catch resets
                        // the form.
                        if (!String.IsNullOrEmpty(dtRPS.Rows[0]["nfe_chave_acesso"].ToString()))
                        {
                            String[] chave = dtRPS.Rows[0]["nfe_chave_acesso"].ToString().Split('|');
                            cbUFPrestacao.Text = chave[0];
                            cbCidadePrestacao.Items.Clear();
                            cbCidadePrestacao.Items.Add(chave[1]);
                            cbCidadePrestacao.Text = chave[1];
                        }
                        // Same '|' layout as the value above, applied to the incidence UF and
                        // city.
                        if (!String.IsNullOrEmpty(dtRPS.Rows[0]["inscricao_estadual_t"].ToString()))
                        {
                            String[] chave = dtRPS.Rows[0]["inscricao_estadual_t"].ToString().Split('|');
                            cbUFInc.Text = chave[0];
                            cbCidadeInc.Items.Clear();
                            cbCidadeInc.Items.Add(chave[1]);
                            cbCidadeInc.Text = chave[1];
                        }

                        rps_fechado = !nota_estornada;
                        // An empty substitute number is stored as "0" so the next Convert.ToInt32
                        // succeeds. A positive number selects index 1 of the RPS type combo.
                        dtPedido.Rows[0]["rps_substituto"] = String.IsNullOrEmpty(dtPedido.Rows[0]["rps_substituto"].ToString()) ? "0" : dtPedido.Rows[0]["rps_substituto"].ToString();
                        if (Convert.ToInt32(dtPedido.Rows[0]["rps_substituto"]) > 0)
                            cbTipoRPS.SelectedIndex = 1;
                        else
                            cbTipoRPS.SelectedIndex = 0;

                        // Later lines override earlier ones. A note with a protocol that is also
                        // cancelled shows "Cancelada". A reversed note with a protocol that is not
                        // cancelled shows "Enviada".
                        lblSituacao.Text = "Normal";
                        if (nota_estornada) lblSituacao.Text = "Estornada";
                        if (nota_cancelada) lblSituacao.Text = "Cancelada";
                        if (!String.IsNullOrEmpty(protocolo.Trim())) lblSituacao.Text = "Enviada";
                        if (!String.IsNullOrEmpty(protocolo.Trim()) && nota_cancelada) lblSituacao.Text = "Cancelada";

                        if (dtServicos.Rows.Count > 0)
                        {
                            // local_embarque is split on '¥' into description, work code and ART
                            // code. The empty catch stops at the first missing part, so "Texto"
                            // alone sets only the description and leaves the other two boxes
                            // unchanged.
                            String[] desc_local = dtRPS.Rows[0]["local_embarque"].ToString().Split('¥');

                            try { txtDiscServico.Text = desc_local[0]; txtCodigoObra.Text = desc_local[1]; txtCodigoArt.Text = desc_local[2]; }
                            catch { }

                            // The municipal code of the first service row is matched against each
                            // combo item's text before its first '-', trimmed. No match leaves the
                            // selection unchanged.
                            for (int i = 0; i < cbCodServico.Items.Count; i++)
                            {
                                String[] codigo_completo = cbCodServico.Items[i].ToString().Split('-');
                                if (dtServicos.Rows[0]["cod_serv_municipal"].ToString() == codigo_completo[0].Trim())
                                {
                                    cbCodServico.SelectedIndex = i;
                                    break;
                                }

                            }

                            cbAtividade.Text = dtRPS.Rows[0]["inscricao_estadual"].ToString();

                        }

                        //Situação
                        if (nota_cancelada)
                        {
                            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
                            HabilitarPaineis(true);
                            tbrSalvarRPS.Enabled = false;
                            tbrEnviarRPS.Enabled = false;
                            tbrImprimir.Visible = true;
                            tbrBaixar.Visible = true;
                        }
                        else if (nota_estornada) // Nota Estornada
                        {
                            // A reversed note is editable again. Saving and sending are on, and
                            // the estorno, cancel, substitute, print and download buttons are
                            // hidden.
                            if (!tabMae.Contains(tabDanfe)) tabMae.TabPages.Add(tabDanfe);
                            if (!tabMae.Contains(tabXML)) tabMae.TabPages.Add(tabXML);
                            HabilitarPaineis(true);
                            tbrEstornarRPS.Visible = false;
                            tbrCancelarRPS.Visible = false;
                            tbrSubstituir.Visible = false;
                            tbrSalvarRPS.Enabled = true;
                            tbrEnviarRPS.Enabled = true;
                            tbrImprimir.Visible = false;
                            tbrBaixar.Visible = false;
                            RetornaImposto();

                        }
                        else
                        {
                            // A normal note is shown read-only, and only estorno and sending are
                            // offered.
                            tabMae.TabPages.Remove(tabDanfe);
                            tabMae.TabPages.Remove(tabXML);
                            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);

                            HabilitarPaineis(false);
                            tbrEstornarRPS.Visible = true;
                            tbrCancelarRPS.Visible = false;
                            tbrSubstituir.Visible = false;
                            tbrSalvarRPS.Enabled = false;
                            tbrEnviarRPS.Enabled = true;
                            // With a protocol the note is treated as sent. Sending and estorno are
                            // replaced by cancel, print and download. Substitution is offered for
                            // every city except São Paulo and São Carlos.
                            if (!String.IsNullOrEmpty(protocolo))
                            {
                                tbrCancelarRPS.Visible = true;
                                switch (lblCidadeEmitente.Text)
                                {
                                    case "SAO PAULO":
                                    case "SAO CARLOS":
                                        tbrSubstituir.Visible = false;
                                        break;
                                    default:
                                        tbrSubstituir.Visible = true;
                                        break;
                                }
                                tbrEstornarRPS.Visible = false;
                                tbrEnviarRPS.Enabled = false;
                                tbrImprimir.Visible = true;
                                tbrBaixar.Visible = true;
                            }
                            RetornaImposto();
                            dtErrosXML.Rows.Clear();
                        }

                        // The previous arrows are enabled only for numbers above 1, the next ones for
                        // any number. A box that does not parse stops the remaining assignments.
                        try
                        {
                            picPedAnt.Enabled = Convert.ToInt32(txtPesqPedido.Text.Trim()) > 1;
                            picPedProx.Enabled = Convert.ToInt32(txtPesqPedido.Text.Trim()) > 0;
                            picRPSAnt.Enabled = Convert.ToInt32(txtPesqRPS.Text.Trim()) > 1;
                            picRPSProx.Enabled = Convert.ToInt32(txtPesqRPS.Text.Trim()) > 0;
                            picNFSeAnt.Enabled = Convert.ToInt32(txtPesqNFs.Text.Trim()) > 1;
                            picNFSeProx.Enabled = Convert.ToInt32(txtPesqNFs.Text.Trim()) > 0;
                        }
                        catch
                        {

                        }
                        // A reversed note that is not cancelled gets today's date as its new
                        // emission date. This runs after the earlier date assignments and
                        // overrides them.
                        if (nota_estornada && !nota_cancelada) dtEmissao.Value = DateTime.Now;
                    }
                    else
                    {
                        // Without a stored RPS, totals are computed first. GeraDiscriminacao and
                        // the validation handler then run with limpando_dados off, and the flag is
                        // set back to true afterward.
                        CalcularImpostosTotais();
                        limpando_dados = false;
                        GeraDiscriminacao();
                        ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                        limpando_dados = true;
                    }
                    //Caso não esteja cancelado, Fecha o pedido do RPS que está sendo atualizado
                    if (!nota_cancelada)
                    {
                        // Only a positive pedido number whose situacao_pedido is false leads into
                        // the closing flow. This flow does not run for cancelled notes.
                        if (Convert.ToInt32(dtPedido.Rows[0]["pedido"]) > 0)
                        {
                            if (!Convert.ToBoolean(dtPedido.Rows[0]["situacao_pedido"]))
                            {
                                // When the Ge_23_23 form is open on the same pedido with its close
                                // button enabled, the user can close it through that form's button
                                // handler. The load then aborts silently. Any other state of that
                                // open form blocks the load with a message.
                                if (Verifica_Aberto("Ge_23_23"))
                                {
                                    if (txtPedido.Text == financeiro.Ge_23_23.ge_23_00.txtPedido.Text && financeiro.Ge_23_23.ge_23_00.btnFechaPedido.Enabled)
                                    {
                                        if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Pedido Aberto! Deseja fechá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                        {
                                            financeiro.Ge_23_23.ge_23_00.btnFechaPedido_Click(new object(), new EventArgs());
                                            throw new Exception("");
                                        }
                                        else
                                            throw new Exception("Não é possível gerar a nota com o pedido aberto! Feche-o primeiro!");
                                    }
                                    else
                                        throw new Exception("Pedido Aberto! Feche o pedido para continuar!");

                                }
                                // When that form is not open, the pedido is closed here by a
                                // direct UPDATE after confirmation. Refusing aborts silently.
                                if (MessageBox.Show("O pedido está aberto, você pode fechá-lo agora mas ATENÇÃO, caso outro computador esteja utilizando este pedido pode causar inconsistências no sistema! Deseja continuar e fechar o pedido?", "Atenção",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    try
                                    {
                                        long executa = ConsultaSQL.RetornaUpdate("UPDATE pedido SET situacao = true WHERE record_id = " + dtPedido.Rows[0]["record_id"]);

                                        // After a successful update, the pedido number is put back
                                        // in its search box and that box's Enter key handler is
                                        // fired. Errors from the update are logged and shown but
                                        // do not stop this load.
                                        if (executa > 0)
                                        {
                                            if (dtPedido.Rows.Count > 0)
                                            {

                                                txtPesqPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
                                                txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Enter));
                                            }
                                        }


                                    }
                                    catch (Exception erro)
                                    {
                                        SQLPadrao.relata_erros(this.Name, erro.Message, "CarregarRPS()", erro.StackTrace);
                                        MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                    throw new Exception("");
                            }
                        }
                    }
                    else
                    {
                        // Cancelled notes end read-only: saving and sending are off, only print
                        // and download are visible, and the panels get HabilitarPaineis(false).
                        tbrSalvarRPS.Enabled = false;
                        tbrEnviarRPS.Enabled = false;
                        tbrEstornarRPS.Visible = false;
                        tbrCancelarRPS.Visible = false;
                        tbrSubstituir.Visible = false;
                        tbrImprimir.Visible = true;
                        tbrBaixar.Visible = true;
                        HabilitarPaineis(false);
                    }
                }
                else
                {
                    //Mensagem de erro caso o pedido seja incorreto
                    if (tipo == 0)
                    {
                        // The tooltip is shown twice, the second time for 3000 ms. The
                        // empty-message exception that follows resets the form without a message
                        // box, so the tooltip is the only feedback.
                        toolTip2.ToolTipTitle = "Pedido não econtrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Número de Pedido não encontrado ou vinculado com outra nota!", txtPesqPedido, 00);
                        toolTip2.Show("Número de Pedido não encontrado ou vinculado com outra nota!", txtPesqPedido, 3000);
                    }
                    //Caso seja o número do RPS
                    else if (tipo == 1)
                    {
                        toolTip2.ToolTipTitle = "RPS não econtrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Número de RPS não encontrado!", txtPesqRPS, 00);
                        toolTip2.Show("Número de RPS não encontrado!", txtPesqRPS, 3000);
                    }
                    //Caso seja o número da NFS-e
                    else if (tipo == 2)
                    {
                        toolTip2.ToolTipTitle = "NFS-e não econtrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Número de NFS-e não encontrado!", txtPesqNFs, 00);
                        toolTip2.Show("Número de NFS-e não encontrado!", txtPesqNFs, 3000);
                    }
                    throw new Exception("");
                }
                // True only for a pedido without a note.
                if (carregar)
                {
                    GeraDiscriminacao();
                    ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());

                }

                // The financial panel is locked when the row has a positive pedido and caixa is
                // true. Rows from the second query have caixa false, so they never lock it.
                pnTopoFinanceiro.Enabled = true;
                if (Convert.ToInt32(dtPedido.Rows[0]["pedido"]) > 0)
                {
                    if (Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
                    {
                        pnTopoFinanceiro.Enabled = false;
                    }
                }

                //Carrega do financeiro
                if (ckRemontarFinanceiro.Checked == true)
                {
                    // Copying the stored installments requires both a positive cash-movement id
                    // and caixa true; otherwise RemontaFinanceiro rebuilds the grid. Only the
                    // first row is tested.
                    Boolean flag_remontar_financeiro_2 = ((Convert.ToInt32(dtPedido.Rows[0]["id_caixa_movimento"]) > 0) && (Convert.ToBoolean(dtPedido.Rows[0]["caixa"])));
                    if (!flag_remontar_financeiro_2)
                        RemontaFinanceiro();
                    else if (flag_remontar_financeiro_2)
                    {
                        // One dtFinanceiro row is made per dtPedido row, in parcela order. The
                        // stored account is kept unless auxiliar is "0". In that case tipo 1 or 4
                        // gets the cash account and any other tipo the sales debit account, so a
                        // tipo 4 row with auxiliar 0 gets Conta_caixa.
                        dtFinanceiro.Rows.Clear();
                        for (int i = 0; i < dtPedido.Rows.Count; i++)
                        {
                            DataRow novalinha = dtFinanceiro.NewRow();
                            novalinha["parcela"] = dtPedido.Rows[i]["parcela"];
                            novalinha["vencimento"] = dtPedido.Rows[i]["vencimento"];
                            novalinha["valor"] = dtPedido.Rows[i]["valor"];
                            novalinha["tipo_string"] = dtPedido.Rows[i]["tipo_string"];
                            if (dtPedido.Rows[i]["auxiliar"].ToString() != "0")
                            {
                                novalinha["auxiliar"] = dtPedido.Rows[i]["auxiliar"];
                                novalinha["nome_conta"] = dtPedido.Rows[i]["nome_conta"];
                            }
                            else
                            {
                                if (dtPedido.Rows[i]["tipo"].ToString() == "1" || dtPedido.Rows[i]["tipo"].ToString() == "4")
                                {
                                    novalinha["auxiliar"] = Conta_caixa;
                                    novalinha["nome_conta"] = Nome_conta_caixa;
                                }
                                else
                                {
                                    novalinha["auxiliar"] = Conta_Debito_vendas;
                                    novalinha["nome_conta"] = Nome_Conta_Debito;
                                }
                            }
                            novalinha["tipo"] = dtPedido.Rows[i]["tipo"];
                            dtFinanceiro.Rows.Add(novalinha);
                        }
                    }
                }
                else
                {
                    // With the rebuild box unchecked, an existing cash movement turns financial
                    // generation off. The handler is called explicitly because changing Checked
                    // raises CheckedChanged only when the value actually changes.
                    Boolean remontar = Convert.ToInt32(dtPedido.Rows[0]["id_caixa_movimento"]) > 0;
                    if (remontar)
                    {
                        ckGerarFinanceiro.Checked = false;
                        ckGerarFinanceiro_CheckedChanged(new object(), new EventArgs());


                        dtFinanceiro.Rows.Clear();
                        // Same installment copy and account fallback as in the rebuild branch
                        // above.
                        for (int i = 0; i < dtPedido.Rows.Count; i++)
                        {
                            DataRow novalinha = dtFinanceiro.NewRow();
                            novalinha["parcela"] = dtPedido.Rows[i]["parcela"];
                            novalinha["vencimento"] = dtPedido.Rows[i]["vencimento"];
                            novalinha["valor"] = dtPedido.Rows[i]["valor"];
                            novalinha["tipo_string"] = dtPedido.Rows[i]["tipo_string"];
                            if (dtPedido.Rows[i]["auxiliar"].ToString() != "0")
                            {
                                novalinha["auxiliar"] = dtPedido.Rows[i]["auxiliar"];
                                novalinha["nome_conta"] = dtPedido.Rows[i]["nome_conta"];
                            }
                            else
                            {

                                if (dtPedido.Rows[i]["tipo"].ToString() == "1" || dtPedido.Rows[i]["tipo"].ToString() == "4")
                                {
                                    novalinha["auxiliar"] = Conta_caixa;
                                    novalinha["nome_conta"] = Nome_conta_caixa;
                                }
                                else
                                {
                                    novalinha["auxiliar"] = Conta_Debito_vendas;
                                    novalinha["nome_conta"] = Nome_Conta_Debito;
                                }
                            }
                            novalinha["tipo"] = dtPedido.Rows[i]["tipo"];
                            dtFinanceiro.Rows.Add(novalinha);
                        }

                    }
                    else
                    {
                        // With no cash movement, a single installment is created: parcela 1, due
                        // today, valued at the text in txtTotalReceber, tipo 5 "CREDIÁRIO", on the
                        // sales debit account.
                        DataRow novalinha = dtFinanceiro.NewRow();
                        novalinha["parcela"] = 1;
                        novalinha["vencimento"] = DateTime.Now.Date;
                        novalinha["valor"] = txtTotalReceber.Text;
                        novalinha["tipo_string"] = "CREDIÁRIO";
                        novalinha["auxiliar"] = Conta_Debito_vendas;
                        novalinha["nome_conta"] = Nome_Conta_Debito;
                        novalinha["tipo"] = 5;
                        dtFinanceiro.Rows.Add(novalinha);
                    }
                }
                // A receipt without a protocol means the batch was sent but not yet confirmed. A
                // batch query is started for it unless the note is reversed or a return error is
                // already recorded.
                if (!String.IsNullOrEmpty(recibo) && String.IsNullOrEmpty(protocolo) && !nota_estornada)
                {
                    if (!chk_motivo_erro)
                    {
                        // Set before calling ChamaConsultaLote, which is given the receipt and the
                        // RPS number saved earlier.
                        Ns_04_20.ns_04_20.esperar = false;
                        Ns_04_20.ns_04_20.ChamaConsultaLote(recibo, numero_RPS);
                    }
                }

                // Reached only when every step above succeeds, so a failed load does not switch to
                // the RPS tab.
                tabMae.SelectedTab = tabRPS;
            }
            catch (DuplicateWaitObjectException)
            {
            }
            catch (Exception e)
            {
                // Every other failure resets the form with Novo(), disables saving, removes the
                // DANFE and XML tabs and makes sure the monitoring tab is present. This holds for
                // the silent empty-message aborts as well.
                Novo();
                tbrSalvarRPS.Enabled = false;
                tabMae.TabPages.Remove(tabDanfe);
                tabMae.TabPages.Remove(tabXML);
                if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
                // Only non-empty messages are logged, under the tag "CarregarRPS()2", and shown.
                // Empty messages serve as silent aborts throughout the method.
                if (!String.IsNullOrEmpty(e.Message))
                {
                    SQLPadrao.relata_erros(this.Name, e.Message, "CarregarRPS()2", e.StackTrace);
                    MessageBox.Show(e.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Runs after the try and both catches, so the flag is cleared after a successful load
            // and after a handled failure alike.
            limpando_dados = false;
        }
    }
}
