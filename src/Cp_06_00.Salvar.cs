/*
 * Saves a simplified CT-e, the Brazilian electronic freight document, together with its financial
 * entries. SalvarCTE prevalidates, generates the XML and checks the cash register. It then queues
 * every write as SQL text in one list: the nota and nota_calculos rows, the CORRENTE and
 * contrapartida ledger pairs, the caixa_movimento rows, the titulos rows and the updated sequence
 * parameters. That list goes to ConsultaSQL.RetornaUpdate in a single call. The CriaSQL helpers
 * and the PegaFormas/PegaTotalForma queries read form state shared with the rest of the class:
 * dtCTe (empty means a new CT-e), dtFinanceiro, dtErros, numero_cte, uso_cte and Empresa. After a
 * successful save, the CT-e is reloaded through txtCTe_PreviewKeyDown.
 */
using Mestre;
using Mestre.classes;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using Meus_Controles;
using CrystalDecisions.Shared;
using dataset;
using padrao;
using financeiro;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Ionic.Zip;

namespace nota
{
    public partial class Cp_06_00 : Form_pai3
    {
        /// <summary>
        /// Returns false when the cash register is closed, when the CT-e sequence is zero, or when
        /// anything throws. If dtErros still holds rows after validation, nothing is queued or
        /// written and execution reaches the final return true.
        /// </summary>
        public bool SalvarCTE()
        {
            // Any exception raised inside, including failed conversions of the typed amounts or
            // account, is logged, shown to the user and turned into a false result by the handler
            // at the end.
            try
            {
                // prevalidação do CTe
                PrevalidacaoCTe();
                conhecimento_eletronico conhecimentoeletronico = new conhecimento_eletronico();

                sqlPadrao.VerificaParametros(Empresa);
                //verificando o nome da conta contábil
                if (!string.IsNullOrEmpty(txtContaAuxConh.Text.Trim()))
                {
                    // Looks up the description of the ledger account typed in txtContaAuxConh.
                    // That description becomes the account name of the credit entry built later.
                    // When no row matches, nome_conta_ct keeps whatever it held before.
                    DataTable dtfinanceiro = ConsultaSQL.RetornaDataSet("SELECT auxiliar, descricao FROM contas WHERE auxiliar = '" + EscapaSQL(txtContaAuxConh.Text.Trim()) + "' AND empresa_id = " + Empresa.ToString()).Tables[0];
                    if (dtfinanceiro.Rows.Count > 0)
                    {
                        nome_conta_ct = dtfinanceiro.Rows[0]["descricao"].ToString();
                    }
                }

                //apagando a pasta temporária de validação
                try
                {
                    if (Directory.Exists("CTe\\simplificado\\envio\\temp"))
                        Directory.Delete("CTe\\envio\\simplificado\\temp", true);
                }
                catch { }

                // XML generation runs only if prevalidation added no errors. It can add rows to
                // dtErros itself, which is why the count is tested again before saving.
                if (dtErros.Rows.Count == 0)
                    GeraValidaXML(true);

                if (dtErros.Rows.Count == 0) //caso tenha sido possível gerar o XML com sucesso
                {
                    //verificando o caixa atual
                    Pa_08_00 frmCaixa = new Pa_08_00("Cp_06_00");
                    // With ckNaoGerarFinanceiro checked, caixa_id becomes -1 and passes the
                    // closed-register test. Otherwise, if no first cash entry is recorded, the
                    // cash form opens as a dialog. caixa_id is read from it only if that dialog
                    // recorded one; if not, caixa_id keeps its earlier value.
                    if (!ckNaoGerarFinanceiro.Checked)
                    {
                        if (string.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
                        {
                            frmCaixa.ShowDialog();
                            if (!string.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
                                caixa_id = frmCaixa.verifica_caixa();
                        }
                        else
                        {
                            caixa_id = frmCaixa.verifica_caixa();
                        }
                    }
                    else
                        caixa_id = -1;

                    //caso o caixa seja 0 - fechado, cancelar o fechamento da NF-e
                    if (caixa_id == 0)
                    {
                        // A caixa_id of 0 means the register is closed. The method stops here,
                        // before any statement is queued.
                        MessageBox.Show("Caixa não Aberto!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);						
						return false;
                    }
                    else id_caixa = caixa_id;

                    // Nothing reaches the database until RetornaUpdate near the end, so every
                    // return or throw before that point leaves the stored data unchanged.
                    List<string> Sqls = new List<string>();
                    long nrocomum = 0;
                    string comandoUpdate = "";
                    // ep is never changed, so updating an existing CT-e always writes nrocomum = 0
                    // on its nota row.
                    int ep = 0;
                    //alterações no cabeçalho
                    #region Nota normal
                    if (dtCTe.Rows.Count == 0)
                    {
                        //numero do CTe
                        numero_cte = sqlPadrao.NumeroMaximo(110);

                        //verificando número inválido
                        if (numero_cte == 0)
                        {
                            // A zero from NumeroMaximo(110) means no usable CT-e sequence. The
                            // save stops before the number is reserved.
                            MessageBox.Show("Sequência do CT-e inválida! Entre em contato com a Welnozo!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);							
							return false;
                        }

                        //atualizando o parametro do número do CT-e
                        Sqls.Add("UPDATE empresa_parametro SET campo_valor = " + numero_cte.ToString() + " WHERE item = 110 AND empresa_id = " + Empresa.ToString());

                        //gravando o número fiscal em nota_calculos
                        Sqls.Add("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) VALUES( " +
                            Empresa.ToString() + ", 33, '',true,1," + numero_cte.ToString() + ",true, '" + EscapaSQL(MeuXML) + "')");

                        // The new CT-e row reuses generic nota columns. By the VALUES order, iss
                        // holds the tomador index, imposto_renda the emission type, inss the
                        // service type, and pis the cbRetira index. aliquota_inss holds the
                        // service total, icms the amount to receive, telefone the observation and
                        // local_embarque the substitution key. The nature of operation is cut to
                        // 40 characters. Each amount is formatted and then has dots removed and
                        // commas turned into dots; under a comma-decimal culture, 1234,5 becomes
                        // 1234.5.
                        comandoUpdate = "INSERT INTO nota(nota, empresa_id, iss, imposto_renda, inss, pis, cofins, csll, itens, cliente_id, lancamento, status, " +
                        " uf_veiculo, aliquota_inss, aliquota_iss, peso_liquido, total_desconto, descricao_cfop, cfop, serie, servico, tipo, peso_bruto, quantidade, " +
                        " total, seguro, outras, di, gerou_financeiro, sequencia_duplicata, motivo_cancelamento, irrf, nfe_chave_acesso, recibo_nfe, protocolo_nfe, " +
                        " lote_nfe, motivo_erro_retorno_nfe, estornada, duplicata, email, destino, nrocomum, uf_embarque, local_embarque, ii, modelo_nota, " +
                        " nota_paulista, data_notapaulista, tipo_notapaulista, telefone, financeiro, frete, ipi, mercadoria, icms_s, icms, base_icms_s, uso, numero, " +
                        " marca, especie, placa_veiculo, frete_por_conta, inscricao_estadual, inscricao_estadual_t, base_icms, transportadora, hora_saida, data_saida, " +
                        " data_emissao, serie_sat, tipo_calculo) " +
                        " VALUES(" + numero_cte.ToString() + ", " + Empresa.ToString() + ", " + cbTomador.SelectedIndex.ToString() + ", " + cbTipoEmissao.SelectedIndex.ToString() + ", " + cbTipoServico.SelectedIndex.ToString() + ", " + cbRetira.SelectedIndex.ToString() + ", 0, 0, 0, " + txtCNPJTomador.Tag?.ToString() + ", '" + DateTime.Now.ToString() + "', true, " +
                            "'', " + Convert.ToDouble(txtTotalPrestServico.Text).ToString().Replace(".", "").Replace(",", ".") + ", 0, 0, 0, '" + EscapaSQL(txtNatOp.Text.Length > 40 ? txtNatOp.Text.Substring(0, 40) : txtNatOp.Text) + "', '" + EscapaSQL(txtCFOP.Text) +
                            "', '" + EscapaSQL(txtSerie.Text) + "', 0, " + cbTipoCTE.Text.Substring(0, 1) + ", 0, 0, 0, 0, 0, 0, " + (dtFinanceiro.Rows.Count > 0).ToString() + ", 0,'',0, '" + chave_cte +
                            "', '', '', 0, '', false, false, false, true, 0, '', '" + EscapaSQL(txtChaveAcessoSubstituicao.Text) + "', 0, " + uso_cte.ToString() + " , false, '" + DateTime.Now.ToString() + "', 0, '" + EscapaSQL(txtObs.Text.Trim()) + "', 0, 0, 0, 0, 0, " +
                            Convert.ToDouble(txtValReceber.Text).ToString().Replace(".", "").Replace(",", ".") + ", 0, " + uso_cte.ToString() + ", 0, '', '" + EscapaSQL(txtProdutoPred.Text) + "', '', 0, '', '', 0, 0, '" + DateTime.Now.TimeOfDay.ToString() + "', '" + DateTime.Now.ToString() +
                            "', '" + dtEmissao.Value.Date.ToString() + "','" + numero_cte.ToString() + "','')";
                        Sqls.Add(comandoUpdate);
                    }
                    else
                    {
                        #region Restaurar o número do CT-e
                        //numero do CTe
                        numero_cte = Convert.ToInt32(dtCTe.Rows[0]["nota"]);

                        //gravando o número fiscal em nota_calculos
                        Sqls.Add("UPDATE nota_calculos SET descricao = '" + EscapaSQL(MeuXML) + "', percentual = 1, nome_calculo = '' WHERE empresa_id = " + Empresa.ToString() + " AND numero = " + numero_cte.ToString() + " AND tipo_nota = 33");
                        #endregion

                        #region Nota normal
                        //alterando o CTe
                        comandoUpdate = "UPDATE nota SET  cliente_id = " + Convert.ToInt32(txtCNPJTomador.Tag).ToString() + ", status = true " +
                            ", aliquota_inss = " + Convert.ToDouble(txtTotalPrestServico.Text).ToString().Replace(".", "").Replace(",", ".") +
                            ", descricao_cfop = '" + EscapaSQL(txtNatOp.Text.Length > 40 ? txtNatOp.Text.Substring(0, 40) : txtNatOp.Text) + "', cfop = '" + EscapaSQL(txtCFOP.Text) + "', gerou_financeiro = " + (dtFinanceiro.Rows.Count > 0).ToString() +
                            ", nfe_chave_acesso = '" + chave_cte + "', duplicata = true " + ", nrocomum = " + ep.ToString() + ", imposto_renda = " + cbTipoEmissao.SelectedIndex.ToString() +
                            ", inss = " + cbTipoServico.SelectedIndex.ToString() + ", pis = " + cbRetira.SelectedIndex.ToString() + ", telefone = '" + EscapaSQL(txtObs.Text.Trim()) +
                            "', hora_saida = '" + DateTime.Now.ToString("HH:mm") + "', data_saida = '" + DateTime.Now.ToString() + "', data_emissao = '" + dtEmissao.Value.Date.ToString() + "', tipo = " + cbTipoCTE.Text.Substring(0, 1) +
                            ", local_embarque = '" + EscapaSQL(txtChaveAcessoSubstituicao.Text.Trim()) + "', icms = " + Convert.ToDouble(txtValReceber.Text).ToString().Replace(".", "").Replace(",", ".") +
                            " WHERE record_id = " + dtCTe.Rows[0]["record_id"];
                        // An existing CT-e keeps its number from dtCTe. Its nota_calculos row is
                        // updated instead of inserted, and percentual goes back to 1, which the
                        // monitoring query shows as FECHADO. The nota update writes the same
                        // reused columns as the insert above.
                        Sqls.Add(comandoUpdate);
                        #endregion
                    }
                    #endregion

                    //verificando se existem dados do caixa salvos no banco
                    List<int> lstCaixaSalvos = new List<int>();
                    // Next free numbers for cash titles (parameter 31) and ledger entries
                    // (parameter 19). Both are advanced while statements are built and are written
                    // back at the end.
                    int Nseq_caixa = sqlPadrao.PegaNumeroMaximo(31);
                    int NSequencia_conta = sqlPadrao.PegaNumeroMaximo(19);

                    // Only saved cash rows with a positive record_id are collected. All of them
                    // are deleted and then rebuilt from dtFinanceiro.
                    for (int i = 0; i < dtCaixaSalvo.Rows.Count; i++)
                    {
                        if (Convert.ToInt32(dtCaixaSalvo.Rows[i]["record_id"]) > 0)
                            lstCaixaSalvos.Add(Convert.ToInt32(dtCaixaSalvo.Rows[i]["record_id"]));
                    }

                    //apagando os lançamentos anteriores
                    if (lstCaixaSalvos.Count > 0)
                    {
                        comandoUpdate = "DELETE FROM caixa_movimento WHERE record_id in(" + string.Join(",", lstCaixaSalvos) + ")";
                        Sqls.Add(comandoUpdate);
                    }
                    //verificando forma de pagamentos
                    List<int> lstFormaPagtos = PegaFormas();

                    //criando os lançamentos no financeiro e no caixa
                    for (int i = 0; i < lstFormaPagtos.Count; i++)
                    {
                        // Installments in dtFinanceiro for the current payment form. The form
                        // numbers come from PegaFormas, so each form has at least one row here.
                        DataRow[] rowsFinanceiro = dtFinanceiro.Select("tipo = " + lstFormaPagtos[i].ToString());
                        int aux_conta = 0;
                        string nome_conta = "";

                        // Choosing the debit account by form: forms 2, 3, 19, 30, 31 and 32 take
                        // auxiliar and nome_conta from the first installment row. Form 1 uses the
                        // company cash account. Any other form takes the first row's auxiliar and
                        // the tomador name stripped of accents and special characters. That last
                        // branch keeps 0 and an empty name when no row exists.
                        if (lstFormaPagtos[i] == 2 || lstFormaPagtos[i] == 3)
                        {
                            //preenchendo a conta
                            aux_conta = Convert.ToInt32(rowsFinanceiro[0]["auxiliar"]); //conta da configuração de pagamento e recebimento
                            nome_conta = rowsFinanceiro[0]["nome_conta"].ToString(); //conta da conta de pagamento e recebimento
                        }
                        else
                            if (lstFormaPagtos[i] == 1)
                            {
                                aux_conta = aux_conta_caixa; //conta da empresa padrao para dinheiro
                                nome_conta = Nome_conta_caixa; // conta da empresa padrao
                            }
                            else
                                if (lstFormaPagtos[i] == 19 || lstFormaPagtos[i] == 30
                                    || lstFormaPagtos[i] == 31 || lstFormaPagtos[i] == 32)
                                {
                                    //preenchendo a conta
                                    aux_conta = Convert.ToInt32(rowsFinanceiro[0]["auxiliar"]); //conta da configuração de pagamento e recebimento
                                    nome_conta = rowsFinanceiro[0]["nome_conta"].ToString(); //conta da conta de pagamento e recebimento
                                }
                                else
                                {
                                    if (rowsFinanceiro.Length > 0)
                                    {
                                        aux_conta = Convert.ToInt32(rowsFinanceiro[0]["auxiliar"]); //conta da configuração de pagamento e recebimento
                                        nome_conta = padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverAcentos(txtNomeTomador.Text)).Trim();
                                    }
                                }
                        //salvando os títulos do financeiro
                        #region Financeiro
                        nrocomum = NSequencia_conta;
                        // Debit entry in CORRENTE with history 27, the total of this form and the
                        // tomador id. Form 1 is dated today; every other form takes the emission
                        // date.
                        comandoUpdate = CriaSQLCorrente(27, PegaTotalForma(lstFormaPagtos[i]), true,
                            "CONHECIMENTO N°" + numero_cte.ToString(), id_caixa,
                            aux_conta, Convert.ToInt32(txtCNPJTomador.Tag), 0, "CONHECIMENTO DE TRANSPORTE", nome_conta, NSequencia_conta,
                            lstFormaPagtos[i].ToString(), numero_cte, false, true, 0, 0, Convert.ToInt32(nrocomum),
                            (lstFormaPagtos[i] != 1 ? Convert.ToDateTime(dtEmissao.Text) : DateTime.Now.Date));
                        Sqls.Add(comandoUpdate);

                        // The credit entry uses the account typed in txtContaAuxConh, the same
                        // total negated, contra set to true and tipo "0". A blank or non-numeric
                        // account makes this conversion throw, which ends the save through the
                        // handler.
                        aux_conta = Convert.ToInt32(txtContaAuxConh.Text);
                        nome_conta = nome_conta_ct;
                        // Example: with NSequencia_conta at 500, the debit takes 500 and the
                        // credit 501. The contrapartidas link 500 and 501, and the next form
                        // starts at 502.
                        NSequencia_conta++;
                        comandoUpdate = CriaSQLCorrente(27, -PegaTotalForma(lstFormaPagtos[i]), true,
                        "CONHECIMENTO N° " + numero_cte.ToString(), id_caixa,
                        aux_conta, 0, 0, "CONHECIMENTO DE TRANSPORTE", nome_conta, NSequencia_conta,
                        "0", numero_cte, true, true, 0, 0, Convert.ToInt32(nrocomum),
                        (lstFormaPagtos[i] != 1 ? Convert.ToDateTime(dtEmissao.Text) : DateTime.Now.Date));
                        Sqls.Add(comandoUpdate);

                        //criando contrapartida
                        comandoUpdate = CriaSQLContraPartida(Convert.ToInt32(nrocomum), NSequencia_conta, Convert.ToInt32(nrocomum));
                        // Two contrapartida rows are written, each entry pointing to the other,
                        // both grouped under nrocomum, the debit's number.
                        Sqls.Add(comandoUpdate);

                        comandoUpdate = CriaSQLContraPartida(NSequencia_conta, Convert.ToInt32(nrocomum), Convert.ToInt32(nrocomum));
                        Sqls.Add(comandoUpdate);

                        NSequencia_conta++;

                        // criando dados do caixa_movimento
                        DataView dtFinanc = dtFinanceiro.DefaultView;
                        // The filter is set on dtFinanceiro's shared DefaultView. Each ToTable()
                        // call below builds a fresh copy of the filtered rows.
                        dtFinanc.RowFilter = "tipo = " + lstFormaPagtos[i].ToString();
                        for (int x = 0; x < dtFinanc.ToTable().Rows.Count; x++)
                        {
                            int numero_titulo = Nseq_caixa; //sequencia dos títulos
                            // Forms 1 and 4 get title 0 and no titulos row. Every other
                            // installment takes the current Nseq_caixa, which advances once per
                            // installment. For example, three installments of form 2 starting at
                            // 80 get titles 80, 81 and 82, and parameter 31 is saved as 83.
                            if (Convert.ToInt32(dtFinanc.ToTable().Rows[x]["tipo"]) == 1 || Convert.ToInt32(dtFinanc.ToTable().Rows[x]["tipo"]) == 4)
                                numero_titulo = 0;
                            else
                                numero_titulo = Nseq_caixa;

                            // One caixa_movimento row per installment, carrying its value, due
                            // date, form, account, parcel number and bank, branch, account and
                            // cheque fields.
                            comandoUpdate = CriaSQLCaixaMovimento(numero_cte, Convert.ToDouble(dtFinanc.ToTable().Rows[x]["valor"]),
                                Convert.ToInt32(nrocomum), numero_cte, 0, Convert.ToDateTime(dtFinanc.ToTable().Rows[x]["vencimento"]), id_caixa,
                                Convert.ToInt32(dtFinanc.ToTable().Rows[x]["tipo"]), numero_titulo, Convert.ToInt32(dtFinanc.ToTable().Rows[x]["auxiliar"]), Convert.ToInt32(dtFinanc.ToTable().Rows[x]["parcela"]),
                                dtFinanc.ToTable().Rows[x]["banco"].ToString(), dtFinanc.ToTable().Rows[x]["agencia"].ToString(), dtFinanc.ToTable().Rows[x]["conta"].ToString(),
                                dtFinanc.ToTable().Rows[x]["cheque"].ToString());
                            Sqls.Add(comandoUpdate);

                            if (Convert.ToInt32(dtFinanc.ToTable().Rows[x]["tipo"]) != 1 && Convert.ToInt32(dtFinanc.ToTable().Rows[x]["tipo"]) != 4)
                            {
                                // The number of installments of the same form becomes the total in
                                // the title complement, for example "Parc: 2/3".
                                DataRow[] parcelas = dtFinanc.ToTable().Select("tipo = " + dtFinanc.ToTable().Rows[x]["tipo"]?.ToString());
                                //criando os títulos dos contas a receber
                                comandoUpdate = CriaSQLTitulos(Convert.ToInt32(nrocomum), numero_titulo, Convert.ToDateTime(dtFinanc.ToTable().Rows[x]["vencimento"]),
                                     Convert.ToDouble(dtFinanc.ToTable().Rows[x]["valor"]), Convert.ToInt32(dtFinanc.ToTable().Rows[x]["tipo"]), Convert.ToInt32(dtFinanc.ToTable().Rows[x]["parcela"]), "",
                                     0, numero_cte, parcelas.Length);
                                Sqls.Add(comandoUpdate);
                                Nseq_caixa++;
                            }
                        }

                        #endregion
                    }

                    if (dtCTe.Rows.Count == 0)
                    {
                        //atualizando os parametros do cte
                        Sqls.Add("UPDATE empresa_parametro SET campo_valor = " + numero_cte.ToString() + " WHERE empresa_id = " + Empresa.ToString() + " AND item = 110");
                    }
                    //as sequências dos lançamentos e dos títulos usadas acima, também no CT-e já existente
                    Sqls.Add("UPDATE empresa_parametro SET campo_valor = " + NSequencia_conta.ToString() + " WHERE empresa_id = " + Empresa.ToString() + " AND item = 19");
                    // Parameters 19 and 31 receive the first numbers left unused, so the next save
                    // continues from them. For a new CT-e, parameter 110 is also set to the number
                    // just used.
                    Sqls.Add("UPDATE empresa_parametro SET campo_valor = " + Nseq_caixa.ToString() + " WHERE empresa_id = " + Empresa.ToString() + " AND item = 31");

                    //salvando os dados no banco
                    long gravou = ConsultaSQL.RetornaUpdate(Sqls);

                    //caso gravou
                    if (gravou > 0)
                    {
                        //desabilitando o salvar CTe pelo OR do get_set
                        cte_fechado = true;
                        // After a successful write, the number is put back in the search box and
                        // Enter is simulated. The CT-e then reloads from the database through
                        // CarregarCTe.
                        txtCTe.Text = numero_cte.ToString();
                        txtCTe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                    }
                    else
                    {
                        // A zero result from RetornaUpdate is turned into an exception, so the
                        // handler below reports it and returns false.
                        throw new Exception("Erro ao salvar dados!");
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the form name, the method name and the stack trace
                // before being shown.
                sqlPadrao.relata_erros(this.Name, ex.Message, "SalvarCTE()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        //funções do CTe
        #region SQLs CTE
        private static string EscapaSQL(string valor)
        {
            // Doubles every single quote so a typed value stays inside its SQL string literal. A
            // null value returns null, which concatenates as empty text.
            return valor?.Replace("'", "''");
        }
        public string CriaSQLCaixaMovimento(int Pedido, double total, long nrocomum, int nota, int cupom, DateTime vencimento,
            int caixa_id, int tipo, int titulo, int auxiliar, int parcela, string banco, string agencia, string conta, string cheque)
        {
            // The parcelas column gets the row count of all of dtFinanceiro, not of this form. The
            // CNPJ keeps digits only, and the tomador name is cut to 50 characters. nrocomum fills
            // both numero and nrocomum, and status is stored as false.
            return "INSERT INTO caixa_movimento(empresa_id, caixa_id,tipo,vencimento,pedido,uso,parcela,parcelas,cnpj_cic,valor, " +
        " auxiliar,diversos_id,nome_conta, hora,nota,cupom,data,status,numero,nrocomum, titulo,modelo_nota," +
        "historico, banco, agencia,conta,cheque)" +
        " VALUES( " + Empresa.ToString() + "," + caixa_id.ToString() + "," + tipo.ToString() + ",'" + vencimento.ToString() + "'," + Pedido.ToString() + "," + uso_cte.ToString() +
        "," + parcela.ToString() + "," + dtFinanceiro.Rows.Count.ToString() + ",'" + padrao.utilitarios.RetornaNumeros(txtCNPJTomador.Text) + "'," + total.ToString().Replace(".", "").Replace(",", ".") + "," + auxiliar.ToString() + ",'" + txtCNPJTomador.Tag?.ToString() +
        "','" + EscapaSQL(txtNomeTomador.Text.Length > 50 ? txtNomeTomador.Text.Substring(0, 50) : txtNomeTomador.Text) + "','" + DateTime.Now.ToString("HH:mm") + "'," + nota.ToString() + "," + cupom.ToString() + ",'" + DateTime.Now.ToString() +
        "',false," + nrocomum.ToString() + "," + nrocomum.ToString() + "," + titulo.ToString() + "," + uso_cte.ToString() + ",1, '" + EscapaSQL(banco) + "','" + EscapaSQL(agencia) + "','" + EscapaSQL(conta) + "','" + EscapaSQL(cheque) + "')";
        }
        public string CriaSQLCorrente(int historico_id, double valor,
        bool status, string complemento, int caixa_id, int aux_conta, int id_diversos, int auxCentroCusto, string historico,
        string nome_conta, int numero, string tipo, int pedido, bool contra, bool situacao, int titulo, int baixa, int nrocomum, DateTime data)
        {
            // tipo is inserted without quotes, so it must be numeric text. nome_conta must not be
            // null because its Length is read. hora is built as HH:mm from the current time, and
            // uso and modelo_nota both receive uso_cte.
            return "INSERT INTO CORRENTE(empresa_id,historico_id,valor,data,status,complemento,caixa_id,auxiliar_conta,diversos_id,auxiliar_centrocusto,historico, " +
            " hora,nome_conta,lancamento,numero,tipo,numero_banco,cartao,operacao,convenio_id,pedido,contra,situacao,titulo,baixa,nrocomum, uso, modelo_nota) " +
            "VALUES(" + Empresa.ToString() + "," + historico_id.ToString() + "," + valor.ToString().Replace(".", "").Replace(",", ".") + ",'" + data.ToString() + "'," +
            status.ToString() + ",'" + EscapaSQL(complemento) + "'," + caixa_id.ToString() + "," + aux_conta.ToString() + "," + id_diversos.ToString() + "," +
            auxCentroCusto.ToString() + ",'" + EscapaSQL(historico) + "','" + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + "','" + EscapaSQL(nome_conta.Length > 50 ? nome_conta.Substring(0, 50) : nome_conta) + "','" +
            DateTime.Now.ToString() + "'," + numero.ToString() + "," + tipo + ",0, 0, 0, 0, " + pedido.ToString() + "," + contra.ToString() + "," + situacao.ToString() + "," +
            titulo.ToString() + "," + baixa.ToString() + "," + nrocomum.ToString() + ", " + uso_cte.ToString() + "," + uso_cte.ToString() + ")";
        }
        public string CriaSQLContraPartida(int partida, int contra, long nrocomum)
        {
            // One contrapartida row records that account entry partida is balanced by entry contra
            // within the group nrocomum.
            return "INSERT INTO contrapartida(empresa_id, conta, nrocomum, contra) " +
                    " VALUES(" + Empresa.ToString() + ", " + partida.ToString() + ", " + nrocomum.ToString() + ", " + contra.ToString() + ")";
        }
        public string CriaSQLTitulos(int nrocomum, int seq_titulo, DateTime vencimento, double valor, int tipo, int parcela
            , string linha_digitavel, int seq_duplicata, int pedido, int parcelas)
        {
            // origem and nrocomum get the same value, and saldo starts equal to valor. The
            // complement reads like "CONHECIMENTO N°: 12 Parc: 2/3", using the pedido, the parcel
            // number and the parcel count.
            return "INSERT INTO titulos(origem,vencimento,saldo,comissao,empresa_id,valor,situacao,baixas,complemento," +
                                "nrocomum,titulo,posicao,sispag,sequencia_duplicata, uso, modelo_nota) " +
                "VALUES(" + nrocomum.ToString() + ",'" + vencimento.ToString() + "'," + valor.ToString().Replace(".", "").Replace(",", ".") + ",0," +
                Empresa.ToString() + "," + valor.ToString().Replace(".", "").Replace(",", ".") + ",true ,0,'CONHECIMENTO N°: " + pedido.ToString() +
                " Parc: " + parcela.ToString() + "/" + parcelas.ToString() + "', " + nrocomum.ToString() + "," + seq_titulo.ToString() + ",true,false,0," + uso_cte.ToString() + ", " + uso_cte.ToString() + ")";
        }
        #endregion

        #region formas de pagamento e contas para débito e crédito
        public List<int> PegaFormas()
        {
            List<int> lstTipoPagto = new List<int>();
            // Distinct tipo values of dtFinanceiro, in order of first appearance. The foreach
            // casts each value to int. An empty table gives an empty list, and then no ledger,
            // cash or title statements are queued.
            var TipoPagamento = (from total in dtFinanceiro.AsEnumerable()
                                 select total["tipo"]).Distinct().AsQueryable();

            foreach (int Tipos in TipoPagamento.AsEnumerable().Distinct().AsQueryable())
            {
                lstTipoPagto.Add(Tipos);
            }

            return lstTipoPagto;
        }
        public double PegaTotalForma(int forma)
        {
            // Sums valor over the rows whose tipo equals forma. The result is 0 when no row
            // matches.
            return (from total in dtFinanceiro.AsEnumerable()
                         let a = total
                         where Convert.ToInt32(a["tipo"]) == forma
                         select Convert.ToDouble(a["valor"])).Sum();
        }
        #endregion

        #region Txtt KeyPress
        public void txtCTe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Return or Tab act. Non-numeric text makes Convert.ToInt32 throw here, since
            // nothing catches it. A positive number enables the navigation buttons and loads the
            // CT-e; zero, a negative number or blank text disables both buttons.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (!string.IsNullOrEmpty(txtCTe.Text.Trim()))
                {
                    //teste se o número do pedido é inválido
                    if (Convert.ToInt32(txtCTe.Text.Trim()) > 0)
                    {
                        btnAvancarP.Enabled = true;
                        btnVoltarP.Enabled = true;
                        CarregarCTe();
                    }
                    else
                    {
                        btnAvancarP.Enabled = false;
                        btnVoltarP.Enabled = false;
                    }
                }
                else
                {
                    btnAvancarP.Enabled = false;
                    btnVoltarP.Enabled = false;
                }
            }
        }
        #endregion
    }
}
