/*
 * Drives a service-invoice (DPS/NFS-e) form. It builds SQL insert and update text from form
 * fields, the shared Empresa, numero_nfse and uso_nfse_nacional values and the dtFinanceiro table;
 * handles grid and toolbar events; starts a reversal through Mestre.classes.estorno and reloads
 * the screens afterwards; and validates the invoice. ChamandoValidacao_Validating is the
 * validation entry point: it recalculates taxes, then PrevalidacaoRPS clears dtErrosXML and
 * records each failed check through InserirErro. Only when no error row exists does GeraValidaXML
 * run; it builds, saves and validates the XML and adds the validator's messages as more error
 * rows. The save and send buttons follow whether dtErrosXML is empty.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Meus_Controles;
using padrao;
using System.Data.OleDb;

using System.IO;

using System.Xml.Serialization;
using Mestre.classes;
using financeiro;

using Mestre;


using dataset;
using System.Runtime.Remoting.Messaging;


namespace nota
{
    public partial class Ns_06_00 : Meus_Controles.Form_pai3
    {

        /// <summary>
        /// Returns SQL text only and runs nothing. It limits the update to the current Empresa; for
        /// example item 5, valor 1 and Empresa 2 give "UPDATE empresa_parametro SET campo_valor = 1
        /// WHERE item = 5 AND empresa_id = 2".
        /// </summary>
        public string AtualizaParametro(int item, int valor)
        {
            return "UPDATE empresa_parametro SET campo_valor = " + valor + " WHERE item = " + item + " AND empresa_id = " + Empresa;
        }

        /// <summary>
        /// Collects each distinct tipo value found in dtFinanceiro, once per value, and returns an
        /// empty list for an empty table. The foreach unboxes each object to int, so the column
        /// must hold Int32 values: a long or decimal column would throw InvalidCastException here.
        /// </summary>
        public List<int> PegaFormas()
        {
            List<int> valores = new List<int>();
            // The query selects raw boxed values, and Distinct compares them with Equals, so rows
            // with the same tipo collapse into one entry.
            var tiposQuery = from linha in dtFinanceiro.AsEnumerable().AsQueryable() select linha["tipo"];
            foreach (int tipo in tiposQuery.Distinct().ToList())
            {
                valores.Add(tipo);
            }
            return valores;
        }

        /// <summary>
        /// Sums valor over the dtFinanceiro rows whose tipo converts to forma. For example, rows
        /// (1, 100), (2, 50) and (1, 25.5) with forma 1 give 125.5, and no matching row gives 0. A
        /// DBNull in tipo or valor makes Convert throw.
        /// </summary>
        public double PegaTotalForma(int forma)
        {
            var result =
            from total in dtFinanceiro.AsEnumerable().AsQueryable()
            where Convert.ToInt32(total["tipo"]) == forma
            select Convert.ToDouble(total["valor"]);

            return result.Sum();

        }
        /// <summary>
        /// Returns the CORRENTE insert as text. Numbers and booleans are concatenated unquoted, and
        /// text fields pass through EscapaTexto. nome_conta is cut to 50 characters, so it must not
        /// be null: its Length is read before escaping. hora comes from the clock as HH:mm and
        /// lancamento from DateTime.Now. numero_bancario, cartao, operacao and convenio_id are
        /// fixed at 0. numero_nfse fills nota, and uso_nfse_nacional fills both uso and
        /// modelo_nota.
        /// </summary>
        public string CriaSQLCorrente(int historico_id, double valor, bool status, string complemento,
                                      int caixa_id, int aux_conta, int id_diversos, int auxCentroCusto, string historico,
                                      string nome_conta, int numero,
                                      string tipo, int pedido, bool contra, bool situacao, int titulo, int baixa, int nrocomum, DateTime data)
        {

            // The VALUES list matches the column list by position, so adding a column means
            // inserting its value at the same place. The valor conversion expects a comma decimal
            // separator: 1234.5 prints as "1234,5", the Replace turns it into "1234.5", and the
            // default double format adds no group dots.
            return "INSERT INTO CORRENTE(empresa_id,historico_id,valor,data,status,complemento,caixa_id,auxiliar_conta,diversos_id,auxiliar_centrocusto,historico,  hora,nome_conta,lancamento,numero,tipo,numero_banco,cartao,operacao,convenio_id,pedido,contra,situacao,titulo,baixa,nrocomum, nota, uso, modelo_nota) VALUES(" + Empresa + "," + historico_id + "," + valor.ToString().Replace(".", "").Replace(",", ".") + ",'" + data + "'," +
                          status + ",'" + EscapaTexto(complemento) + "'," + caixa_id + "," + aux_conta + "," + id_diversos +
                          "," + auxCentroCusto + ",'" + EscapaTexto(historico) + "','" + System.DateTime.Now.Hour.ToString("00") + ":" + System.DateTime.Now.Minute.ToString("00") + "','" + EscapaTexto(nome_conta.Length > 50 ? nome_conta.Substring(0, 50) : nome_conta) + "','" + System.DateTime.Now + "'," + numero + "," + tipo +
                          ",0, 0, 0, 0, " + pedido + "," + contra + "," + situacao + "," + titulo + "," + baixa + "," + nrocomum + ", " + numero_nfse + "," + uso_nfse_nacional + "," + uso_nfse_nacional + ")";
        }

        /// <summary>
        /// The partida argument is written to the conta column, and the row is tied to its group
        /// through nrocomum and Empresa.
        /// </summary>
        public string CriaSQLContraPartida(int partida, int contra, long nrocomum)
        {
            return "INSERT INTO contrapartida(empresa_id, conta, nrocomum, contra)  VALUES(" + Empresa + ", " + partida + ", " + nrocomum + ", " + contra + ")";
        }

        /// <summary>
        /// Builds the titulos insert for one installment. nrocomum fills both origem and nrocomum,
        /// and valor fills both valor and saldo, so a new title starts with its full amount open.
        /// situacao and posicao are true, sispag is false, and comissao, baixas and
        /// sequencia_duplicata are 0. The complemento text for pedido 12, numero_nfse 345, parcela
        /// 2 and parcelas 3 is "Venda - 12 DPS nº 345 - Parc: 2/3"; a pedido of 0 drops the "Venda"
        /// prefix.
        /// </summary>
        public string CriaSQLTitulos(int nrocomum, int seq_titulo,
                                     DateTime vencimento, double valor, int tipo,
                                     int parcela, string linha_digitavel,
                                     int seq_duplicata, int pedido, int parcelas)
        {

            return "INSERT INTO titulos(origem,vencimento,saldo,comissao,empresa_id,valor,situacao,baixas,complemento,nrocomum,titulo,posicao,sispag,sequencia_duplicata, pedido, nota, uso, modelo_nota) VALUES(" +
            nrocomum + ",'" + vencimento + "'," + valor.ToString().Replace(".", "").Replace(",", ".")
            + ",0," + Empresa + "," + valor.ToString().Replace(".", "").Replace(",", ".") + ",true "
            + ",0,'" + (pedido > 0 ? "Venda - " + pedido + " " : "") + "DPS nº " + numero_nfse + " - Parc: " + parcela + "/" + parcelas
            + "', " + nrocomum + "," + seq_titulo + ",true,false,0," + pedido + ", " + numero_nfse + "," + uso_nfse_nacional + "," + uso_nfse_nacional + ")";

        }

        /// <summary>
        /// Builds the caixa_movimento insert. parcelas is the current dtFinanceiro row count, so
        /// every installment must already be in that table when this is called. cnpj_cic is the
        /// output of RetornaNumeros for the tomador label. diversos_id is tomador_id written in
        /// quotes. nome_conta is the tomador label cut to 50 characters with quotes doubled.
        /// nrocomum fills numero and nrocomum, uso is 1, historico is 1, status is false, and
        /// modelo_nota is uso_nfse_nacional.
        /// </summary>
        public string CriaSQLCaixaMovimento(int Pedido, double total, long nrocomum, int nota, int cupom,
                                            DateTime vencimento,
                                            int caixa_id, int tipo, int titulo, int auxiliar, int parcela,
                                            string banco, string agencia, string conta, string cheque)
        {


            return "INSERT INTO caixa_movimento(empresa_id, caixa_id,tipo,vencimento,pedido,uso,parcela,parcelas,cnpj_cic,valor,  auxiliar,diversos_id,nome_conta, hora,nota,cupom,data,status,numero,nrocomum, titulo,modelo_nota,historico, banco, agencia,conta,cheque) VALUES( " + Empresa + "," + caixa_id +
                                    "," + tipo + "," +
                                    "'" + vencimento + "'" + "," + Pedido + "," + 1 + "," + parcela + "," + dtFinanceiro.Rows.Count + ",'" + padrao.utilitarios.RetornaNumeros(lblCNPJTomador.Text) + "'," + total.ToString().Replace(".", "").Replace(",", ".") + "," + auxiliar +
                                    ",'" + tomador_id + "','" + (lblNomeTomador.Text.Length > 50 ? lblNomeTomador.Text.Substring(0, 50) : lblNomeTomador.Text).Replace("'", "''") + "','" + System.DateTime.Now.ToString("HH:mm") + "'" + "," + nota + "," + cupom + ",'" + System.DateTime.Now + "'" + ",false," + nrocomum + "," + nrocomum + "," + titulo + "," + uso_nfse_nacional +
                                    ",1, '" + EscapaTexto(banco) + "','" + EscapaTexto(agencia) + "','" + EscapaTexto(conta) + "','" + EscapaTexto(cheque) + "')";
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a SQL string literal: "d'água" becomes
        /// "d''água". A null value becomes an empty string, so callers can pass nulls for bank
        /// fields.
        /// </summary>
        private static string EscapaTexto(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }


        /// <summary>
        /// Turns a Brazilian-formatted number into SQL form: "1.234,56" loses its dots and becomes
        /// "1234.56". Blank or whitespace-only text becomes "0". Other text keeps any surrounding
        /// spaces, because only the test uses Trim, and a null argument throws on Trim.
        /// </summary>
        public string ConverteValor(string valor)
        {
            if (string.IsNullOrEmpty(valor.Trim())) valor = "0";
            return valor.Replace(".", "").Replace(",", ".");
        }

        /// <summary>
        /// Show is non-modal and returns at once, so the period and "all" options are set after the
        /// search window is already visible. The Tab key goes to whichever window has focus at that
        /// moment.
        /// </summary>
        private void btnLocPedido_Click(object sender, EventArgs e)
        {
            Ge_18_00 find = new Ge_18_00(this.Name, "pedido");
            find.Show();
            SendKeys.Send("{TAB}");

            find.ckPorPeriodo.Checked = true;
            find.rbTodos.Checked = true;
        }


        private void btnVoltarP_Click(object sender, EventArgs e)
        {
        }

        private void txtPesqNFs_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
            }
        }



        private void btnAvancarP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Committing as soon as the combo cell becomes dirty makes CellEndEdit run right after a
        /// selection, without the user having to leave the cell.
        /// </summary>
        private void gridServAtividade_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gridServAtividade.Columns[gridServAtividade.CurrentCell.ColumnIndex].Name == "cbServAtivGrid")
            {
                gridServAtividade.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Reacts only to the cbServAtivGrid column and reads the current row's combo value, which
        /// must not be null. If the code before the hyphen exists in dtCodigosServicos, it sets
        /// valor_imposto to -1 and ends the edit again.
        /// </summary>
        private void gridServAtividade_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gridServAtividade.Columns[e.ColumnIndex].Name == "cbServAtivGrid")
            {
                string cod = gridServAtividade.CurrentRow.Cells["cbServAtivGrid"].Value.ToString();
                if (!string.IsNullOrEmpty(cod.Trim()))
                {

                    // Keeps the text before the first hyphen minus one character, the expected
                    // space. "0107 - Desenvolvimento" has its hyphen at index 5, which gives
                    // "0107". Text with no hyphen, or one that starts with a hyphen, gives a
                    // negative length, and Substring throws ArgumentOutOfRangeException.
                    cod = cod.Substring(0, cod.IndexOf('-') - 1);

                    DataRow[] achou = dtCodigosServicos.Select("codigo = '" + cod + "'");
                    if (achou.Length > 0)
                    {
                        gridServAtividade.CurrentRow.Cells["valor_imposto"].Value = -1;
                        gridServAtividade.EndEdit();
                    }
                }
            }
        }

        private void gridServAtividade_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, then reverses the DPS named in txtDPS with the current uso,
        /// Empresa and caixa_id. Any exception is shown as a message instead of propagating out of
        /// the click handler.
        /// </summary>
        public void tbrEstornarNFSe_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Deseja realmente estornar este DPS?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                try
                {
                    if (Verifica_Aberto("Ge_23_23"))
                    {
                        // Runs only when Ge_23_23 is open: it clears em_uso on the order in the
                        // first dtPedido row, for this company and uso 1, before the reversal
                        // starts.
                        if (dtPedido.Rows.Count > 0) ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 AND empresa_id = " + Empresa + " AND pedido = " + dtPedido.Rows[0]["pedido"]);
                        // caixa_id is refreshed from the order's id_caixa only when an order is
                        // loaded; otherwise it keeps whatever value the form already held.
                        if (dtPedido.Rows.Count > 0) caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                        Mestre.classes.estorno fForm = new Mestre.classes.estorno("Ns_06_00", txtDPS.Text, uso_nfse_nacional, Empresa, caixa_id);
                        // The only result read back from the estorno object is erro_ja_baixado,
                        // which triggers the message saying the DPS financials already have
                        // settlements.
                        if (fForm.erro_ja_baixado) MessageBox.Show("Não foi possível estornar pois o financeiro do DPS já possui baixas!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else
                    {
                        if (dtPedido.Rows.Count > 0) caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                        Mestre.classes.estorno fForm = new Mestre.classes.estorno("Ns_06_00", txtDPS.Text, uso_nfse_nacional, Empresa, caixa_id);
                        if (fForm.erro_ja_baixado) MessageBox.Show("Não foi possível estornar pois o financeiro do DPS já possui baixas!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }



        /// <summary>
        /// Refreshes the screens after a reversal: it puts numero_nfse in the DPS search box,
        /// reloads the order in Ge_23_23 when that form is open, reruns the search and returns to
        /// the RPS tab.
        /// </summary>
        public void EstornoConcluido()
        {
            txtPesqDPS.Text = numero_nfse.ToString();

            try
            {

                if (Verifica_Aberto("Ge_23_23"))
                {
                    if (!string.IsNullOrEmpty(txtPesqPedido.Text.Trim()))
                    {
                        // Copies the order number into the open ge_23_00 instance and resets its
                        // PedidoNumero to 0. It then calls its Validating handler directly with a
                        // fresh CancelEventArgs to force a reload. Any failure there is swallowed,
                        // so the local refresh below still runs.
                        financeiro.Ge_23_23.ge_23_00.txtPedido.Text = txtPesqPedido.Text;
                        financeiro.Ge_23_23.ge_23_00.PedidoNumero = 0;
                        financeiro.Ge_23_23.ge_23_00.txtPedido_Validating(financeiro.Ge_23_23.ge_23_00.txtPedido, new System.ComponentModel.CancelEventArgs());
                    }
                }
            }
            catch
            {

            }

            // Simulates pressing Return in the search handler, passing txtPesqDPS as the sender,
            // so the same lookup runs as if the user had typed it.
            txtPesqPedido_PreviewKeyDown(txtPesqDPS, new PreviewKeyDownEventArgs(Keys.Return));
            tabMae.SelectedTab = tabRPS;
        }

        /// <summary>
        /// Clears dtErrosXML first, so errors from the previous run do not pile up. It then runs
        /// every check without stopping at the first failure, so one pass reports all problems.
        /// Each error row points to a control and tab for navigation. Nothing here throws on a
        /// failed check, but the decimal conversion of txtTotalReceber throws FormatException on
        /// text that is not numeric.
        /// </summary>
        public void PrevalidacaoRPS()
        {
            dtErrosXML.Rows.Clear();
            if (!string.IsNullOrEmpty(txtChaveRejeitada.Text.Trim()))
            {
                // A rejected key is optional, but when filled it must be exactly 50 characters
                // after trimming.
                if (txtChaveRejeitada.Text.Trim().Length != 50)
                {
                    InserirErro("A chave rejeitada de ter 50 caracteres!", txtChaveRejeitada, tabRPS, null, null);
                }
            }



            // Trims the substitution key and treats "0" as empty, so a default zero is not taken
            // for a real key.
            txtChavesubst.Text = txtChavesubst.Text.Trim() == "0" ? "" : txtChavesubst.Text.Trim();
            // Compares dates only, so an emission later today still passes and only a later
            // calendar day fails.
            if (dtEmissao.Value.Date > DateTime.Now.Date) InserirErro("A data da emissão do DPS não poderá ser superior a data de hoje!", dtEmissao, tabRPS, null, null);
            if (tomador_id == 0) InserirErro("Inserir o tomador do serviço!", btnPesquisaTomador, tabRPS, null, null);
            // The financial rows are required only when ckGerarFinanceiro is unchecked.
            if (!ckGerarFinanceiro.Checked)
            {
                if (dtFinanceiro.Rows.Count == 0) InserirErro("Inserir o financeiro do DPS!", btnFinanceiro, tabRPS, null, null);
            }
            if (cbCodServico.SelectedIndex < 0) InserirErro("Inserir o codigo do serviço! Crie nas configurações!", cbCodServico, tabConfig, null, null);
            // The check is an exact text comparison: Conta_Credito_vendas 310 against "0310" or
            // "310 " still raises the error.
            if (Conta_Credito_vendas.ToString() != txtAuxContabil.Text)
            {
                InserirErro("Código da conta contábil(" + Conta_Credito_vendas + ") de DPS difere das configurações(" + txtAuxContabil.Text + ")!", txtAuxContabil, tabConfig, null, null);
            }
            if (string.IsNullOrEmpty(txtDescServico.Text.Trim())) InserirErro("Inserir a discriminação do serviço", txtDescServico, tabRPS, null, null);
            // A missing tomador row and a detached one, no longer in any table, both count as
            // invalid.
            if (drTomador == null) InserirErro("Dados do tomador inválido", btnPesquisaTomador, tabRPS, null, null);
            else
            {
                if (drTomador.RowState == DataRowState.Detached) InserirErro("Dados do tomador inválido", btnPesquisaTomador, tabRPS, null, null);
            }



            if (string.IsNullOrEmpty(cbUFPrestacao.Text.Trim()))
                InserirErro("Estado da Prestação de serviço não informado!", cbUFPrestacao, tabRPS, null, null);

            if (string.IsNullOrEmpty(cbCidadePrestacao.Text.Trim()))
                InserirErro("Cidade da Prestação de serviço não informada!", cbCidadePrestacao, tabRPS, null, null);
            else
            {
                // When dtCidade already holds rows it serves as a cache. A hit by name and UF
                // gives the code directly, and a miss falls back to a one-off database query in a
                // temporary table. When dtCidade is empty, the else branch fills it from the
                // database instead. In that case the incidence-city checks inside this branch do
                // not run in this call.
                if (dtCidade.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(cbCidadePrestacao.Text.Trim()))
                    {
                        // Single quotes are doubled because the names go inside a DataTable filter
                        // expression, where an apostrophe in a city name would otherwise end the
                        // literal.
                        DataRow[] achou = dtCidade.Select("nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "' AND uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "'");
                        if (achou.Length > 0)
                        {


                            codigo_municipio_servico_prestado = achou[0]["codigo_municipio"].ToString().Trim();
                        }
                        else
                        {
                            DataTable dtCidadeTemp = new DataTable();
                            // Merging into a new table with MissingSchemaAction.Add copies both
                            // the columns and the rows of the query result. A found city with a
                            // blank code sets an empty string, which the check after this block
                            // reports.
                            dtCidadeTemp.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                            if (dtCidadeTemp.Rows.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(dtCidadeTemp.Rows[0]["codigo_municipio"].ToString()))
                                    codigo_municipio_servico_prestado = dtCidadeTemp.Rows[0]["codigo_municipio"].ToString().Trim();
                                else
                                    codigo_municipio_servico_prestado = "";
                            }
                            else InserirErro("Cidade não encontrada: " + cbCidadePrestacao.Text, cbCidadePrestacao, tabRPS, null, null);

                        }
                    }
                    else InserirErro("Escolha uma cidade!", cbCidadePrestacao, tabRPS, null, null);


                    // The incidence city is needed only when at least one of the IBS UF, IBS
                    // municipal or CBS calculations is ticked. It uses the same
                    // cache-then-database lookup and stores the code in
                    // codigo_municipio_incidencia.
                    if (ckCalculaIBSUF.Checked || ckCalculaIBSMun.Checked || ckCalculaCBS.Checked)
                    {
                        if (!string.IsNullOrEmpty(cbCidadeIncIBS.Text.Trim()))
                        {
                            DataRow[] achou = dtCidade.Select("nome_cidade = '" + cbCidadeIncIBS.Text.Replace("'", "''") + "' AND uf = '" + cbUFIncIBS.Text.Replace("'", "''") + "'");
                            if (achou.Length > 0)
                            {
                                codigo_municipio_incidencia = achou[0]["codigo_municipio"].ToString().Trim();
                            }
                            else
                            {
                                DataTable dtCidadeTemp = new DataTable();
                                dtCidadeTemp.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + cbUFIncIBS.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadeIncIBS.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                                if (dtCidadeTemp.Rows.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(dtCidadeTemp.Rows[0]["codigo_municipio"].ToString()))
                                        codigo_municipio_incidencia = dtCidadeTemp.Rows[0]["codigo_municipio"].ToString().Trim();
                                    else
                                        codigo_municipio_incidencia = "";
                                }
                                else
                                {
                                    InserirErro("Cidade não encontrada: " + cbCidadeIncIBS.Text, cbCidadeIncIBS, tabRPS, null, null);
                                }
                            }
                        }
                        else
                        {
                            InserirErro("Escolha uma cidade de incidencia!", cbCidadeIncIBS, tabRPS, null, null);
                        }
                    }

                }
                else
                {
                    // Merges the result into dtCidade itself, so later runs find this city in the
                    // cache. The first row is used because dtCidade was empty before the merge.
                    dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                    if (dtCidade.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(dtCidade.Rows[0]["codigo_municipio"].ToString()))
                            codigo_municipio_servico_prestado = dtCidade.Rows[0]["codigo_municipio"].ToString().Trim();
                        else
                            codigo_municipio_servico_prestado = "";
                    }
                    else InserirErro("Cidade não encontrada!", cbCidadePrestacao, tabRPS, null, null);
                }

                if (string.IsNullOrEmpty(codigo_municipio_servico_prestado))
                    InserirErro("Código de município da cidade " + cbCidadePrestacao.Text + " está em branco! Informe a Welnozo!", cbCidadePrestacao, tabRPS, null, null);
            }


            if (drTomador != null)
            {
                // Counts only the digits the utility returns from the phone: "(11) 98765-4321"
                // holds 11 and passes, while a 12-digit number fails.
                if (padrao.utilitarios.RetornaNumeros(drTomador["fone"].ToString().Trim()).Length > 11) InserirErro("Inserir o telefone do tomador corretamente! Deve ter no máximo 11 caracteres!", lblCNPJTomador, tabRPS, null, null);
            }


            // Counts live service rows whose tipo_produto is "3". Deleted and detached rows are
            // skipped because their current values cannot be read. Each live row is checked for a
            // zero value and for an NBS that is not exactly 9 characters, so "123456789" passes
            // and "1.2345.67.89" fails. A blank NBS on a "3" row raises both NBS errors.
            int qtde_nbs_completo = 0;
            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    if (Convert.ToDouble(dtServicos.Rows[i]["valor"]) == 0)
                        InserirErro("O valor do serviço do item codigo = " + dtServicos.Rows[i]["codigo_servico"] + " está zerado! Verifique!", gridServicos, tabRPS, null, null);

                    if (string.IsNullOrEmpty(dtServicos.Rows[i]["nbs"].ToString()) && dtServicos.Rows[i]["tipo_produto"].ToString() == "3")
                        InserirErro("O serviço ''" + dtServicos.Rows[i]["codigo_servico"] + "'' não possui NBS, verifique no cadastro de produtos se está correto!", gridServicos, tabRPS, null, null);

                    if (dtServicos.Rows[i]["tipo_produto"].ToString() == "3") qtde_nbs_completo++;

                    if (dtServicos.Rows[i]["nbs"].ToString().Length != 9)
                    {
                        InserirErro("O serviço ''" + dtServicos.Rows[i]["codigo_servico"] + "'' possui um NBS inválido! Ele deve ter 9 números, acerte no cadastro de produtos e serviços!", gridServicos, tabRPS, null, null);
                    }
                }
            }
            // Even with rows present, the error still appears when none of the live rows has
            // tipo_produto "3".
            if (dtServicos.Rows.Count == 0 || qtde_nbs_completo == 0) InserirErro("Inserir o serviço! No cadastro de produto, o item deve estar cadastrado como serviço!", btnLocServico, tabRPS, null, null);
            if (Convert.ToDecimal(txtTotalReceber.Text) == 0) InserirErro("Total a receber dos serviços não pode ser igual a zero!", txtTotalReceber, tabRPS, null, null);


            // The financial total must match the amount to receive exactly in decimal. For
            // example, installments of 33.33, 33.33 and 33.34 match 100.00, but three of 33.33 sum
            // to 99.99 and fail.
            if (!ckGerarFinanceiro.Checked)
            {
                if (dtFinanceiro.Rows.Count == 0) InserirErro("Financeiro não gerado!", btnFinanceiro, tabRPS, null, null);
                decimal valor_tot_financ = 0;
                decimal totalReceber = Convert.ToDecimal(txtTotalReceber.Text);
                for (int i = 0; i < dtFinanceiro.Rows.Count; i++)
                {
                    valor_tot_financ += Convert.ToDecimal(dtFinanceiro.Rows[i]["valor"]);
                }
                if (valor_tot_financ != totalReceber) InserirErro("Valor do financeiro não bate com o total a receber! Acerte o financeiro!", btnFinanceiro, tabRPS, null, null);

            }

            txtChavesubst.Text = txtChavesubst.Text.Trim() == "0" ? "" : txtChavesubst.Text.Trim();
            // With the second type selected, SelectedIndex 1, a 50-character key of the note being
            // replaced is required.
            if (cbTipoNFSe.SelectedIndex == 1)
            {
                if (txtChavesubst.Text.Trim().Length != 50)
                    InserirErro("Digite a chave da NFS-e a ser substituída!", txtChavesubst, tabRPS, null, null);

            }

            // Applies the same three checks to ISS, IRRF, INSS, PIS, COFINS, CSLL, IBS and CBS in
            // turn. A missing row, an auxiliar_conta of "0" and a diversos_id of "0" each raise an
            // error. Only the first matching row is examined, and a DBNull value becomes "" and so
            // does not equal "0".
            if (ckFinanceiroEspecifico.Checked)
            {
                DataRow[] achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'ISS'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para ISS não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para ISS! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para ISS não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'IRRF'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para IRRF não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para IRRF! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para IRRF não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'INSS'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para INSS não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para INSS! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para INSS não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'PIS'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para PIS não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para PIS! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para PIS não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'COFINS'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para COFINS não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para COFINS! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para COFINS não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'CSLL'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para CSLL não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para CSLL! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para CSLL não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'IBS'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para IBS não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para IBS! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para IBS não existente!", gridImpostos, tabRPS, null, null);

                achou = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'CBS'");
                if (achou.Length > 0)
                {
                    if (achou[0]["auxiliar_conta"].ToString() == "0")
                        InserirErro("Auxiliar da conta contábil para CBS não pode ser zero! Defina uma conta!", gridImpostos, tabRPS, null, null);

                    if (achou[0]["diversos_id"].ToString() == "0")
                        InserirErro("Conta secundária não definida para CBS! Defina uma conta!", gridImpostos, tabRPS, null, null);
                }
                else InserirErro("Conta contábil para CBS não existente!", gridImpostos, tabRPS, null, null);
            }
        }

        /// <summary>
        /// Appends one error row. It adds an object-typed controle column on first use, so a
        /// control reference can be stored for navigation. dtErrosXML must already have the linha,
        /// coluna, descricao, nota, tabSelected and tabSelected2 columns, or the indexers throw.
        /// descricao must not be null. linha and coluna are set to 0, and the "O valor do elemento"
        /// fragment is removed from validator messages.
        /// </summary>
        public void InserirErro(string descricao, Object controle, Object tabControle, Object tabControle2, Object tabControle3)
        {
            if (!dtErrosXML.Columns.Contains("controle"))
            {
                dtErrosXML.Columns.Add("controle", typeof(object));
            }
            DataRow linha = dtErrosXML.NewRow();
            linha["linha"] = 0;
            linha["coluna"] = 0;
            linha["descricao"] = descricao.Replace("O valor do elemento", "");
            linha["nota"] = "999999";
            linha["controle"] = controle;
            linha["tabSelected"] = tabControle;
            linha["tabSelected2"] = tabControle2;

            dtErrosXML.Rows.Add(linha);
            try
            {
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs only when the RPS is not closed, a tomador row is set and the form is not being
        /// cleared. The order matters: taxes are recalculated first, and EndEdit pushes any pending
        /// grid edit into dtServicos before the checks read it. The XML step runs only on a clean
        /// pre-validation. The tab caption then shows the count, for example "Erros(3)". e.Cancel
        /// is never set, so focus is never held.
        /// </summary>
        public void ChamandoValidacao_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!rps_fechado && drTomador != null && !limpando_dados)
            {

                CalcularImpostosTotais();

                gridServicos.EndEdit();
                PrevalidacaoRPS();
                if (dtErrosXML.Rows.Count == 0) GeraValidaXML();
                else
                {
                    tbrSalvarNFSe.Enabled = false;
                    tbrEnviarNFSe.Enabled = false;
                }
                tabErros.Text = "Erros(" + dtErrosXML.Rows.Count + ")";
                try
                {

                    tabErros.Refresh();

                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Creates a new XML builder for each run and builds the XML. It shows the XML in wbXML,
        /// writes it to disk and validates the file. Each validator message becomes an error row,
        /// and the toolbar buttons are enabled only if no errors remain. drTomador must not be null
        /// here, which the caller's guard ensures.
        /// </summary>
        public void GeraValidaXML()
        {
            monta_xml_municipio = new classes.monta_xml_rps_municipio();

            DataTable dtValidarServico = new DataTable();

            dtValidarServico.Columns.Add("codigo_servico", typeof(string));
            dtValidarServico.Columns.Add("produto", typeof(string));
            dtValidarServico.Columns.Add("descricao_servico", typeof(string));
            dtValidarServico.Columns.Add("nbs", typeof(string));

            string nbs_servico = "";

            // The loop overwrites nbs_servico on every live row, so the value that remains comes
            // from the last non-deleted service row.
            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    nbs_servico = dtServicos.Rows[i]["nbs"].ToString();
                }
            }

            DataRow linha = dtValidarServico.NewRow();
            // For "0107 - Desenvolvimento" the code is "0107" and the description is
            // "Desenvolvimento". Split takes only the text between the first and second hyphens,
            // so "0107 - Dev - Web" gives "Dev". The hyphen rule from CellEndEdit applies here
            // too.
            linha["codigo_servico"] = cbCodServico.Text.Substring(0, cbCodServico.Text.IndexOf('-') - 1).Trim();
            linha["produto"] = txtDescServico.Text;
            linha["descricao_servico"] = cbCodServico.Text.Split('-')[1].Trim();
            linha["nbs"] = nbs_servico;

            dtValidarServico.Rows.Add(linha);



            string competencia = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + "";

            if (cbTipoNFSe.SelectedIndex == 1)
            {
                if (txtChavesubst.Text.Length != 50)
                {
                    // This error has no control to point at. It still counts toward the button
                    // state set at the end.
                    InserirErro("Chave de Acesso da nota a ser substituída está incorreta. Deve ter 50 caracteres.", null, null, null, null);

                }
            }


            string email_tomador = "";

            email_tomador = drTomador["email"].ToString().Trim();


            int intCodigoLC116 = 0;

            // One query, filtered by the service NBS and the emitente's state, feeds all three
            // RetornaAliquotaNCM calls, which differ only in their index argument.
            DataTable dtFis = ConsultaSQL.RetornaDataSet("SELECT * FROM classificacao_fiscal WHERE empresa_id = 1 and cf = '2' AND codigo in ('" + nbs_servico + "') AND uf = '" + dtEmitente.Rows[0]["estado"] + "'").Tables[0];
            decimal aliquotaICMS = RetornaAliquotaNCM(nbs_servico, 0, dtFis);
            decimal aliquotaICMSST = RetornaAliquotaNCM(nbs_servico, 1, dtFis);
            decimal aliquotaIPI = RetornaAliquotaNCM(nbs_servico, 2, dtFis);

            XMLGerado = monta_xml_municipio.CriarXMLNFSeNacional(false);

            wbXML.DocumentText = XMLGerado;
            // Message boxes are switched off and erros_validacao is cleared, so the list holds
            // only this run's messages, which are read back below.
            classes.nota_servico note = new classes.nota_servico();
            note.mostrar_msgbox = false;
            note.erros_validacao.Clear();
            note.CodigoMunicipioPrestador = lblCidadeEmitente.Tag.ToString();
            note.MunicipioPrestador = lblCidadeEmitente.Text;
            note.vAmbiente = ambiente_nfse;
            note.XmlNfeDadosMsg = XMLGerado;
            string arquivo_xml = txtDPS.Text + ".xml";
            // Saves the XML under the startup folder as nota_servico\envio\<DPS number>.xml.
            // CreateDirectory does nothing when the folder exists, and the StreamWriter overwrites
            // an earlier file with the same name. The writer is closed before validation, so the
            // file is complete on disk when ValidarXMLNFSe reads it.
            string path = Path.Combine(Application.StartupPath, "nota_servico", "envio", arquivo_xml);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            StreamWriter sw = new StreamWriter(path);
            sw.Write(XMLGerado);
            sw.Close();
            sw.Dispose();
            note.ValidarXMLNFSe(path, monta_xml_municipio.xml_nao_assinado);

            for (int chamar_numero_erros = 0; chamar_numero_erros < note.erros_validacao.Count; chamar_numero_erros++)
            {
                InserirErro(note.erros_validacao[chamar_numero_erros], null, null, null, null);
            }

            // Both buttons depend on the whole table, so any remaining error row, from
            // pre-validation or from the schema check, keeps saving and sending disabled.
            tbrSalvarNFSe.Enabled = dtErrosXML.Rows.Count == 0;
            tbrEnviarNFSe.Enabled = dtErrosXML.Rows.Count == 0;
        }
    }
}
