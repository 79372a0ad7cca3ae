/*
 * Builds SQL text for the financial postings of an RPS, reverses an RPS, and pre-checks the form
 * before its XML is generated. The CriaSQL* builders only return INSERT or UPDATE strings and do
 * not run them. Numbers are turned into text with ToString, then dots are removed and commas
 * become dots, so they expect a culture whose decimal separator is a comma. PrevalidacaoRPS
 * empties dtErrosXML and adds one row through InserirErro for each failed check.
 * ChamandoValidacao_Validating calls GeraValidaXML only when no row was added.
 * tbrEstornarRPS_Click creates the estorno object and deletes the sent XML file, and
 * EstornoConcluido puts the screen back on the RPS tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Mestre;
using Mestre.classes;
using Meus_Controles;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using Npgsql;
using padrao;


namespace nota
{
    public partial class Ns_04_00 : System.Windows.Forms.Form
    {
        #region Funçoes
       
        public string AtualizaParametro(int item, int valor)
        {
            // Returns the statement without running it. For example, item 3, valor 10 and Empresa
            // 1 give "UPDATE empresa_parametro SET campo_valor = 10 WHERE item = 3 AND empresa_id
            // = 1".
            return "UPDATE empresa_parametro SET campo_valor = " + valor.ToString() + " WHERE item = " + item.ToString() + " AND empresa_id = " + this.Empresa.ToString();
        }
        /// <summary>
        /// Retorna a lista de formas de pagamentos top na geração da nota
        /// </summary>
        /// <returns></returns>
        public List<int> PegaFormas()
        {
            // Collects each distinct "tipo" of dtFinanceiro once. Rows with tipos 1, 1, 3 give the
            // list [1, 3].
            List<int> formas = new List<int>();
            // Distinct on the DataRows compares references, so the Distinct on the selected tipo
            // values in the loop below is the one that removes repeats. Boxed ints compare by
            // value.
            IQueryable<object> temp = dtFinanceiro.AsEnumerable().AsQueryable().Distinct().Select(f => f["tipo"]);
            // The foreach unboxes each object to int, so a tipo cell holding DBNull or a non-Int32
            // type throws InvalidCastException here.
            foreach (int forma in temp.Distinct().AsQueryable().AsEnumerable())
            {
                formas.Add(forma);
            }
            return formas;
        }

        /// <summary>
        /// retorna o total da forma 
        /// </summary>
        /// <param name="forma"></param>
        /// <returns></returns>
        public double PegaTotalForma(int forma)
        {
            // Sums "valor" over the rows whose "tipo" converts to forma, and gives 0 when no row
            // matches. For rows (1, 100), (3, 50) and (1, 25), forma 1 gives 125.
            return dtFinanceiro.AsEnumerable().AsQueryable().Where(total => Convert.ToInt32(total["tipo"]) == forma).Select(total => Convert.ToDouble(total["valor"])).Sum();
        }

        public string CriaSQLCorrente(int historico_id, double valor, bool status, string complemento, int caixa_id,
                                      int aux_conta, int id_diversos, int auxCentroCusto, string historico,
                                      string nome_conta, int numero, string tipo, int pedido, bool contra,
                                      bool situacao, int titulo, int baixa, int nrocomum, DateTime? data)
        {
            // valor relies on the comma-decimal culture: under it 1234.5 prints "1234,5" and
            // becomes "1234.5". A null data prints as an empty string, so the literal becomes ''.
            // The bools print as True or False without quotes. tipo is written without quotes, so
            // it must already be a valid SQL literal. nome_conta is cut to 50 characters before
            // escaping, and because its Length is read first it must not be null. The hour is
            // written as two-digit "HH:MM", for example "09:05", and nota takes numero_RPS.
            string sql = "INSERT INTO CORRENTE(empresa_id,historico_id,valor,data,status,complemento,caixa_id,auxiliar_conta,diversos_id,auxiliar_centrocusto,historico," +
                         "  hora,nome_conta,lancamento,numero,tipo,numero_banco,cartao,operacao,convenio_id,pedido,contra,situacao,titulo,baixa,nrocomum, nota, uso, modelo_nota) VALUES(" +
                         this.Empresa.ToString() + ","+ historico_id.ToString() + "," + valor.ToString().Replace(".", "").Replace(",", ".") + ",'" + data.ToString() + "'," +
                         status.ToString() + ",'" + EscapaTexto(complemento) + "'," + caixa_id.ToString() + "," + aux_conta.ToString() + "," + id_diversos.ToString() + "," + auxCentroCusto.ToString() + ",'" +
                         EscapaTexto(historico) + "','" + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + "','" + EscapaTexto(nome_conta.Length > 50 ? nome_conta.Substring(0, 50) : nome_conta) + "','" + DateTime.Now.ToString() + "'," +
                         numero.ToString() + "," + tipo + ",0, 0, 0, 0, " + pedido.ToString() + "," + contra.ToString() + "," + situacao.ToString() + "," + titulo.ToString() + "," +
                         baixa.ToString() + "," + nrocomum.ToString() + ", " + this.numero_RPS.ToString() + ",12,12)";
            // Only the text is returned; the caller decides when and in which transaction to run
            // it.
            return sql;
        }

        private static string EscapaTexto(string valor)
        {
            // Turns null into an empty string and doubles each single quote so the value stays
            // inside its SQL literal. For example, "D'Ávila" becomes "D''Ávila".
            return (valor ?? string.Empty).Replace("'", "''");
        }

        public string CriaSQLContraPartida(int partida, int contra, long nrocomum)
        {
            // Writes one row that links the partida account and the contra account through the
            // same nrocomum. For example, (10, 20, 500) with Empresa 1 gives "VALUES(1, 10, 500,
            // 20)".
            string sql = "INSERT INTO contrapartida(empresa_id, conta, nrocomum, contra) " +
                         " VALUES(" + this.Empresa.ToString() + ", " + partida.ToString() + ", " + nrocomum.ToString() + ", " + contra.ToString() + ")";
            return sql;
        }

        public string CriaSQLTitulos(int nrocomum, int seq_titulo, DateTime vencimento, double valor, int tipo,
                                 int parcela, string linha_digitavel, int seq_duplicata, int pedido, int parcelas)
        {
            // origem and nrocomum both receive nrocomum, and saldo and valor receive the same
            // converted amount, so a new title starts with its full balance open. With pedido 55,
            // numero_RPS 120, parcela 2 and parcelas 3, complemento is "Venda - 55 RPS nº 120 -
            // Parc: 2/3". When pedido is 0 or less, the "Venda - …" prefix is left out. vencimento
            // is formatted with the current culture.
            string sql = "INSERT INTO titulos(origem,vencimento,saldo,comissao,empresa_id,valor,situacao,baixas,complemento,nrocomum,titulo,posicao,sispag,sequencia_duplicata, pedido, nota, uso, modelo_nota)" +
                         " VALUES(" + nrocomum.ToString() + ",'" + vencimento.ToString() + "'," + valor.ToString().Replace(".", "").Replace(",", ".") + ",0," + this.Empresa.ToString() + ","
                         + valor.ToString().Replace(".", "").Replace(",", ".") + ",true" + " ,0,'" + (pedido > 0 ? "Venda - " + pedido.ToString() + " " : "") + "RPS nº " +
                         this.numero_RPS.ToString() + " - Parc: " + parcela.ToString() + "/" + parcelas.ToString() + "', " + nrocomum.ToString() +
                         "," + seq_titulo.ToString() + ",true,false,0," + pedido.ToString() + ", " + this.numero_RPS + ",12,12)";
            // Returns only the text; nothing is run here.
            return sql;
        }

        public string CriaSQLCaixaMovimento(int Pedido, double total, long nrocomum, int nota, int cupom, DateTime vencimento,
                                     int caixa_id, int tipo, int titulo, int auxiliar, int parcela, string banco,
                                     string agencia, string conta, string cheque)
        {

            // Several values come from form state instead of parameters. parcelas is the row count
            // of dtFinanceiro. cnpj_cic keeps only the digits of lblCNPJTomador. diversos_id is
            // tomador_id written in quotes. nome_conta is lblNomeTomador cut to 50 characters with
            // its quotes doubled. numero and nrocomum both receive nrocomum, and status is always
            // false. The bank fields go through EscapaTexto, so null bank values become empty
            // strings.
            string sql = "INSERT INTO caixa_movimento(" +
                                "empresa_id, " +
                                "caixa_id," +
                                "tipo," +
                                "vencimento," +
                                "pedido," +
                                "uso," +
                                "parcela," +
                                "parcelas," +
                                "cnpj_cic," +
                                "valor," +
                                "auxiliar," +
                                "diversos_id," +
                                "nome_conta," +
                                "hora," +
                                "nota," +
                                "cupom," +
                                "data," +
                                "status," +
                                "numero," +
                                "nrocomum," +
                                "titulo," +
                                "modelo_nota," +
                                "historico, " +
                                "banco, " +
                                "agencia," +
                                "conta," +
                                "cheque)" +
                        " VALUES( " +
                                "" + this.Empresa.ToString() + "," +
                                caixa_id.ToString() + "," +
                                tipo.ToString() + "," +
                                "'" + vencimento.ToString() + "'," +
                                Pedido.ToString() + "," +
                                "1," +
                                parcela.ToString() + "," +
                                this.dtFinanceiro.Rows.Count.ToString() + "," +
                                "'" + padrao.utilitarios.RetornaNumeros(lblCNPJTomador.Text) + "'," +
                                total.ToString().Replace(".", "").Replace(",", ".") + "," +
                                auxiliar.ToString() + "," +
                                "'" + this.tomador_id.ToString() + "'," +
                                "'" + (this.lblNomeTomador.Text.Length > 50 ? this.lblNomeTomador.Text.Substring(0, 50) : this.lblNomeTomador.Text).Replace("'", "''") + "'," +
                                "'" + DateTime.Now.ToString("HH:mm") + "'," +
                                nota.ToString() + "," +
                                cupom.ToString() + "," +
                                "'" + DateTime.Now.ToString() + "'," +
                                "false," +
                                nrocomum.ToString() + "," +
                                nrocomum.ToString() + "," +
                                titulo.ToString() + "," +
                                "12," +
                                "1, " +
                                "'" + EscapaTexto(banco) + "'," +
                                "'" + EscapaTexto(agencia) + "'," +
                                "'" + EscapaTexto(conta) + "'," +
                                "'" + EscapaTexto(cheque) + "')";
            // Like the other builders, this returns SQL text and runs nothing.
            return sql;
        }

        public string ConverteValor(string valor)
        {

            // A blank or whitespace-only input becomes "0". A null input throws on Trim.
            if (string.IsNullOrEmpty(valor.Trim())) valor = "0";
            // Strips thousand dots and turns the decimal comma into a dot, so "1.234,56" becomes
            // "1234.56". A non-blank value is returned untrimmed, so " 5 " stays " 5 ".
            return valor.Replace(".", "").Replace(",", ".");
        }

        #endregion

        #region Eventos

        private void btnLocPedido_Click(object sender, EventArgs e)
        {
            // Opens the search form with this form's name and "pedido".
            financeiro.Ge_18_00 GE_18 = new financeiro.Ge_18_00(this.Name, "pedido");
            // Show is non-modal, so the lines below run right away while the new form is already
            // open.
            GE_18.Show();
            // SendKeys sends TAB to whichever window is active at this moment, which after Show is
            // normally the new form.
            SendKeys.Send("{TAB}");
            // The period filter and the "all" option are set after the form is shown, so they
            // replace whatever the form set up on its own.
            GE_18.ckPorPeriodo.Checked = true;
            GE_18.rbTodos.Checked = true;
        }

        private void btnVoltarP_Click(object sender, EventArgs e)
        {

        }

        private void txtPesqRPS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {

            }
        }

        private void btnAvancarP_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// gerencia checks dos servicos/atividades
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridServAtividade_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the combobox choice as soon as it changes. Without this, the value stays
            // pending until the cell loses focus, and CellEndEdit would not see it yet.
            if (gridServAtividade.Columns[gridServAtividade.CurrentCell.ColumnIndex].Name == "cbServAtivGrid")
            {
                // avisa que foi alterado o combobox na linha do grid 
                gridServAtividade.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void gridServAtividade_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the service/activity combobox column.
            if (gridServAtividade.Columns[e.ColumnIndex].Name == "cbServAtivGrid")
            {
                // A null cell value throws here, because ToString is called on it directly.
                string codigo = gridServAtividade.CurrentRow.Cells["cbServAtivGrid"].Value.ToString();
                if (!string.IsNullOrEmpty(codigo.Trim()))
                {
                    // Keeps the text before the character that comes just before the first '-'.
                    // "1401 - Serviço" has '-' at index 5 and gives "1401". A text with no '-', or
                    // with '-' at index 0, makes the length negative and Substring throws.
                    codigo = codigo.Substring(0, codigo.IndexOf('-') - 1);
                    // The code is matched in dtCodigosServicos as a quoted string.
                    DataRow[] dr = dtCodigosServicos.Select("codigo = '" + codigo + "'");
                    if (dr.Length > 0)
                    {
                        // When the code exists, valor_imposto is set to -1 and the edit is
                        // committed so the grid shows the new value.
                        gridServAtividade.CurrentRow.Cells["valor_imposto"].Value = -1;
                        gridServAtividade.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// With this handler attached, the grid does not show its default error dialog, so bad cell
        /// values are dropped silently.
        /// </summary>
        private void gridServAtividade_DataError(object sender,
        DataGridViewDataErrorEventArgs e)
        {
        }
        #region Estorno
        public void tbrEstornarRPS_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (MessageBox.Show("Deseja realmente estornar este RPS?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {


                // This is the path of the XML already sent for this RPS: caminho_envio plus, for
                // RPS 123, "123-env-RPS.xml".
                string txtFileSent = System.IO.Path.Combine(Ns_04_20.ns_04_20.caminho_envio, txtRPS.Text + "-env-RPS.xml");
                try
                {
                    // verifica se o caixa os RPS esta gerado ainda!
                    if (this.Verifica_Aberto("Ge_23_23"))
                    {
                        // Releases the pedido's in-use flag only when a pedido is loaded.
                        if (dtPedido.Rows.Count > 0)
                            ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 AND empresa_id = " + Empresa.ToString() + " AND pedido = " + dtPedido.Rows[0]["pedido"]);

                        // Both branches read dtPedido.Rows[0]. With an empty dtPedido this throws,
                        // the empty catch swallows it, and no estorno is created and no file is
                        // deleted.
                        caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                        // The new estorno object is stored in estorno_, and EstornoConcluido later
                        // reads its erro_ja_baixado flag.
                        estorno_ = new estorno("Ns_04_00", txtRPS.Text, 12, Empresa, caixa_id);

                        // The file is deleted only after the estorno object has been created, and
                        // only if it exists.
                        if (File.Exists(txtFileSent))
                            File.Delete(txtFileSent);
                    }
                    else
                    {
                        // Same steps as above, but the pedido's in-use flag is left as it is.
                        caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                        estorno_ = new estorno("Ns_04_00", txtRPS.Text, 12, Empresa, caixa_id);

                        if (File.Exists(txtFileSent))
                            File.Delete(txtFileSent);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Finishes a reversal. It can mark only the nota as reversed, clears the substitution
        /// state, reloads the pedido in Ge_23_23 if that form is open, and returns to the RPS tab.
        /// </summary>
        public void EstornoConcluido()
        {
            // The prompt appears only when the estorno object reports erro_ja_baixado.
            if (this.estorno_ != null && this.estorno_.erro_ja_baixado)
            {
                if (DialogResult.Yes == MessageBox.Show("Deseja estornar somente a nota", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {

                    // Answering Yes marks just the nota row as estornada, matching it by the RPS
                    // text, Empresa and the fixed uso and modelo_nota values.
                    long l2 = this.ConsultaSQL.RetornaUpdate("UPDATE nota SET estornada = true WHERE empresa_id = " + Empresa.ToString() + " AND uso = 12 AND modelo_nota = 12 AND nota = '" + EscapaTexto(txtRPS.Text) + "'");
                    if (l2 > 0)
                    {
                    }
                }
            }
            // Puts numero_RPS in the search box so the lookup at the end of this method reloads
            // this RPS.
            txtPesqRPS.Text = numero_RPS.ToString();
            // Clears the substitution values kept on the shared Ns_04_20 instance, so a later RPS
            // does not carry them over.
            if (Ns_04_20.ns_04_20.rps_substituido > 0)
            {
                Ns_04_20.ns_04_20.rps_substituido = 0;
                Ns_04_20.ns_04_20.id_caixa_substituido = 0;
            }
            // Any failure while refreshing the other form is swallowed, and this method still goes
            // on to the reload below.
            try
            {
                // Runs only when Ge_23_23 is open and a pedido number has been typed.
                if (this.Verifica_Aberto("Ge_23_23"))
                {
                    if (!string.IsNullOrEmpty(txtPesqPedido.Text.Trim()))
                    {
                        // PedidoNumero is reset to 0 before its Validating handler is called, so
                        // the other form reloads the pedido.
                        financeiro.Ge_23_23.ge_23_00.txtPedido.Text = txtPesqPedido.Text;
                        financeiro.Ge_23_23.ge_23_00.PedidoNumero = 0;
                        financeiro.Ge_23_23.ge_23_00.txtPedido_Validating(financeiro.Ge_23_23.ge_23_00.txtPedido, new System.ComponentModel.CancelEventArgs());
                    }
                }
            }
            catch { }

            // Calls the pedido search as if Return had been pressed, passing txtPesqRPS as the
            // sender, so the form reloads its data.
            txtPesqPedido_PreviewKeyDown(txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
            // Leaves the user on the RPS tab after the reversal.
            tabMae.SelectedTab = tabRPS;
        }



        #endregion

        #region Prevalidação
        /// <summary>
        /// Função que pre-valida o XML,para não gerar erro na hora de confeccionálo!
        /// </summary>
        public void PrevalidacaoRPS()
        {
            // Clearing first keeps errors from earlier runs out of the list. No check returns
            // early, so one run collects every problem it finds.
            dtErrosXML.Rows.Clear();
            // Validações dos campos de data

            if (dtEmissao.Value.Date > DateTime.Now.Date)
                this.InserirErro("A data da emissão do RPS não poderá ser superior a data de hoje!", dtEmissao, tabRPS, null, null);



            // A tomador_id of 0 means no tomador has been chosen.
            if (tomador_id == 0)
                this.InserirErro("Inserir o tomador do serviço!", btnPesquisaTomador, tabRPS, null, null);
            // When ckGerarFinanceiro is unchecked and dtFinanceiro is empty, this check and the
            // one further down both add a row, so the same problem is listed twice.
            if (!ckGerarFinanceiro.Checked)
            {
                if (dtFinanceiro.Rows.Count == 0)
                    this.InserirErro("Inserir o financeiro do RPS!", btnFinanceiro, tabRPS, null, null);
            }
            // A SelectedIndex of -1 means nothing is selected in the combobox.
            if (cbCodServico.SelectedIndex < 0)
                this.InserirErro("Inserir o codigo do serviço! Crie nas configurações!", cbCodServico, tabConfig, null, null);
            // verifica atividade vazia
            if (cbAtividade.SelectedIndex < 0)
                this.InserirErro("Inserir o codigo da atividade! Crie nas configurações!", cbAtividade, tabRPS, null, null);
            // verifica a conta de vendas na tela de configurações
            if (Conta_Credito_vendas.ToString() != this.txtAuxContabil.Text)
            {
                // The comparison is done as text, so "0123" in the box does not match an account
                // of 123.
                this.InserirErro("Código da conta contábil(" + this.Conta_Credito_vendas.ToString() + ") de RPS difere das configurações(" + txtAuxContabil.Text + ")!", txtAuxContabil, tabConfig, null, null);
            }
            // discriminação
            if (string.IsNullOrEmpty(this.txtDiscServico.Text.Trim()))
                this.InserirErro("Inserir a discriminação do serviço", txtDiscServico, tabRPS, null, null);

            // A missing tomador row and a detached one give the same message.
            if (drTomador == null)
                this.InserirErro("Dados do tomador inválido", btnPesquisaTomador, tabRPS, null, null);
            else if (drTomador.RowState == DataRowState.Detached)
                this.InserirErro("Dados do tomador inválido", btnPesquisaTomador, tabRPS, null, null);


            // cidade da prestacao
            if (string.IsNullOrEmpty(cbUFPrestacao.Text.Trim()))
                this.InserirErro("Estado da Prestação de serviço não informado!", cbUFPrestacao, tabRPS, null, null);
            // The city code is looked up only when a city name is filled in.
            if (string.IsNullOrEmpty(cbCidadePrestacao.Text.Trim()))
                this.InserirErro("Cidade da Prestação de serviço não informada!", cbCidadePrestacao, tabRPS, null, null);
            else
            {
                // When dtCidade already has rows, it is used as a cache that is searched by city
                // name and UF.
                if (dtCidade.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(this.cbCidadePrestacao.Text.Trim()))
                    {
                        // City names and UF are quoted and escaped inside the DataTable filter
                        // expression.
                        DataRow[] dr2 = dtCidade.Select("nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "' AND uf = '" + EscapaTexto(cbUFPrestacao.Text) + "'");
                        if (dr2.Length > 0)
                        {
                            // The first cached match supplies the municipality code, with spaces
                            // trimmed.
                            codigo_municipio_servico_prestado = (dr2[0]["codigo_municipio"].ToString().Trim());
                        }
                        else
                        {
                            // On a cache miss, the query result goes into a temporary table and is
                            // not added to dtCidade.
                            DataTable dtt = new DataTable();
                            // Cities are filtered by UF, by name and by pais_id 31.
                            dtt.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + EscapaTexto(cbUFPrestacao.Text) + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);
                            if (dtt.Rows.Count > 0)
                            {
                                // When the city exists but has no code, the code is set to an
                                // empty string, and the blank-code check further down reports it.
                                if (!string.IsNullOrEmpty(dtt.Rows[0]["codigo_municipio"].ToString()))
                                    codigo_municipio_servico_prestado = (dtt.Rows[0]["codigo_municipio"].ToString().Trim());
                                else
                                    codigo_municipio_servico_prestado = "";
                            }
                            else
                                this.InserirErro("Cidade não encontrada: " + cbCidadePrestacao.Text, cbCidadePrestacao, tabRPS, null, null);

                        }
                    }
                    else
                        this.InserirErro("Escolha uma cidade!", cbCidadePrestacao, tabRPS, null, null);

                    // local de incidencia
                    if ((GeradorXML == 5) || (this.GeradorXML == 13))
                    {
                        // The incidence city is checked only when GeradorXML is 5 or 13, using the
                        // same cache-then-query steps as the service city.
                        if (!string.IsNullOrEmpty(this.cbCidadeInc.Text.Trim()))
                        {
                            // The lookup uses cbCidadeInc and cbUFInc in place of the prestação
                            // controls.
                            DataRow[] dr2 = dtCidade.Select("nome_cidade = '" + cbCidadeInc.Text.Replace("'", "''") + "' AND uf = '" + EscapaTexto(cbUFInc.Text) + "'");
                            if (dr2.Length > 0)
                            {
                                // The first cached match supplies the incidence municipality code.
                                codigo_municipio_incidencia = (dr2[0]["codigo_municipio"].ToString().Trim());
                            }
                            else
                            {
                                // On a cache miss, the query result goes into a temporary table
                                // and is not added to dtCidade.
                                DataTable dtt = new DataTable();
                                dtt.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + EscapaTexto(cbUFInc.Text) + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadeInc.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);
                                // If no row comes back, an error is added and
                                // codigo_municipio_incidencia keeps its old value.
                                if (dtt.Rows.Count > 0)
                                {
                                    if (!string.IsNullOrEmpty(dtt.Rows[0]["codigo_municipio"].ToString()))
                                        codigo_municipio_incidencia = (dtt.Rows[0]["codigo_municipio"].ToString().Trim());
                                    else
                                        codigo_municipio_incidencia = "";
                                }
                                else
                                    InserirErro("Cidade não encontrada: " + cbCidadeInc.Text, cbCidadeInc, tabRPS, null, null);
                            }
                        }
                        else
                            this.InserirErro("Escolha uma cidade de incidencia!", cbCidadeInc, tabRPS, null, null);
                    }
                }
                else
                {
                    // When dtCidade is empty, the query result is merged into dtCidade, so the
                    // next run can use it as the cache.
                    this.dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + EscapaTexto(cbUFPrestacao.Text) + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);
                    // The check looks at the whole of dtCidade after the merge and reads the code
                    // from its first row.
                    if (dtCidade.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(dtCidade.Rows[0]["codigo_municipio"].ToString()))
                            codigo_municipio_servico_prestado = (dtCidade.Rows[0]["codigo_municipio"].ToString().Trim());
                        else
                            codigo_municipio_servico_prestado = "";
                    }
                    else
                        this.InserirErro("Cidade não encontrada!", cbCidadePrestacao, tabRPS, null, null);
                    // In this branch the incidence city is loaded only when GeradorXML is 5.
                    if (GeradorXML == 5)
                    {
                        // The incidence city is merged into dtCidade as well, and then found by
                        // name and UF.
                        this.dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + EscapaTexto(cbUFInc.Text) + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadeInc.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);
                        DataRow[] drInc = dtCidade.Select("nome_cidade = '" + cbCidadeInc.Text.Replace("'", "''") + "' AND uf = '" + EscapaTexto(cbUFInc.Text) + "'");
                        if (drInc.Length > 0)
                        {
                            // A matching row with an empty code leaves codigo_municipio_incidencia
                            // empty, which the check below reports.
                            if (!string.IsNullOrEmpty(drInc[0]["codigo_municipio"].ToString()))
                                codigo_municipio_incidencia = (drInc[0]["codigo_municipio"].ToString().Trim());
                            else
                                codigo_municipio_incidencia = "";
                        }
                        else
                            this.InserirErro("Cidade não encontrada!", cbCidadeInc, tabRPS, null, null);
                    }

                }
                // verifica se na cidade esta o codigo municipio correto
                if (string.IsNullOrEmpty(codigo_municipio_servico_prestado))
                    this.InserirErro("Código de município da cidade " + cbCidadePrestacao.Text + " está em branco! Informe a Welnozo!", cbCidadePrestacao, tabRPS, null, null);
                // A blank incidence code is reported only when GeradorXML is 5.
                if (GeradorXML == 5)
                {
                    // An empty codigo_municipio_incidencia adds an error row.
                    if (string.IsNullOrEmpty(codigo_municipio_incidencia))
                        this.InserirErro("Código de município da cidade " + cbCidadeInc.Text + " está em branco! Informe a Welnozo!", cbCidadeInc, tabRPS, null, null);
                }

            }
            // com servico/produto, melhor/mais facil fazer o servico primeiro

            if (this.drTomador != null)
            {
                // Only the digits of the phone are counted. "(11) 98765-4321" has 11 digits and
                // passes, while 12 or more digits fail.
                if (utilitarios.RetornaNumeros(drTomador["fone"].ToString().Trim()).Length > 11)
                    this.InserirErro("Inserir o telefone do tomador corretamente! Deve ter no máximo 11 caracteres!", lblCNPJTomador, tabRPS, null, null);
            }
            // Counts the lines whose tipo_produto is "3". At least one is needed.
            int tipo_servico = 0;
            // Each line of dtServicos is checked, and the checks are skipped for rows that are
            // deleted or detached.
            for (int i = 0; i < dtServicos.Rows.Count; i++)
            {
                // Deleted or detached rows are skipped, because the checks below read their
                // columns.
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    // A line with a value of 0 is reported with its codigo_servico.
                    if (Convert.ToDouble(dtServicos.Rows[i]["valor"]) == 0)
                        this.InserirErro("O valor do serviço do item codigo = " + dtServicos.Rows[i]["codigo_servico"].ToString() + " está zerado! Verifique!", gridServicos, tabRPS, null, null);
                    // An NBS is required only for lines of type "3".
                    if (string.IsNullOrEmpty(dtServicos.Rows[i]["nbs"].ToString()) && dtServicos.Rows[i]["tipo_produto"].ToString() == "3")
                        this.InserirErro("O serviço ''" + dtServicos.Rows[i]["codigo_servico"].ToString() + "'' não possui NBS, verifique no cadastro de produtos se está correto!", gridServicos, tabRPS, null, null);
                    // The count is raised for each line of type "3".
                    if (dtServicos.Rows[i]["tipo_produto"].ToString() == "3") tipo_servico++;

                }
            }

            // An error is added when dtServicos has no rows or none of its lines is of type "3".
            if (dtServicos.Rows.Count == 0 || tipo_servico == 0)
                this.InserirErro("Inserir o serviço! No cadastro de produto, o item deve estar cadastrado como serviço!", btnLocServico, tabRPS, null, null);
            // valida o total a receber
            if (Convert.ToDecimal(txtTotalReceber.Text) == 0)
                this.InserirErro("Total a receber dos serviços não pode ser igual a zero!", txtTotalReceber, tabRPS, null, null);
            // The financial checks below run only when ckGerarFinanceiro is unchecked.
            if (!ckGerarFinanceiro.Checked)
            {
                if (dtFinanceiro.Rows.Count == 0)
                    this.InserirErro("Financeiro não gerado!", btnFinanceiro, tabRPS, null, null);
                // Convert.ToDecimal uses the current culture, and a text that is not a number
                // throws here.
                decimal totalReceber = Convert.ToDecimal(txtTotalReceber.Text);
                decimal totalFinanceiro = 0;
                // The loop adds up every financial row as a decimal, so no floating-point rounding
                // gets into the comparison.
                for (int e = 0; e < dtFinanceiro.Rows.Count; e++)
                {
                    totalFinanceiro = totalFinanceiro + Convert.ToDecimal(dtFinanceiro.Rows[e]["valor"]);
                }
                // The two totals must match exactly. For example, 100.00 against 99.99 is
                // reported.
                if (totalFinanceiro != totalReceber)
                    this.InserirErro("Valor do financeiro não bate com o total a receber! Acerte o financeiro!", btnFinanceiro, tabRPS, null, null);
            }
            // A blank substitution field is set to "0", so the substitution check below only has
            // to look for "0".
            this.txtRPSubst.Text = string.IsNullOrEmpty(this.txtRPSubst.Text.Trim()) ? "0" : this.txtRPSubst.Text.Trim();
            // When cbTipoRPS is on index 1, a substituted RPS number other than 0 is required.
            if (this.cbTipoRPS.SelectedIndex == 1)
            {
                // After the line above, a blank field has already become "0", so this check
                // catches it as "0".
                if (string.IsNullOrEmpty(this.txtRPSubst.Text.Trim()) || this.txtRPSubst.Text.Trim() == "0")
                    this.InserirErro("Digite o RPS a ser substituído!", this.txtRPSubst, tabRPS, null, null);
            }
            // validações do financeiro específico

            if (this.ckFinanceiroEspecifico.Checked)
            {
                // This block runs only when ckFinanceiroEspecifico is checked.
                DataRow[] dr;
                // Each of the six taxes, ISS, IRRF, INSS, PIS, COFINS and CSLL, needs its own
                // parameter row. Only the first matching row is checked, and its auxiliar_conta
                // and diversos_id must not be "0".
                dr = this.dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'ISS'");
                if (dr.Length > 0)
                {
                    // An auxiliar_conta of "0" means no accounting account has been set for ISS.
                    if (dr[0]["auxiliar_conta"].ToString() == "0")
                        this.InserirErro("Auxiliar da conta contábil para ISS não pode ser zero! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                    if (dr[0]["diversos_id"].ToString() == "0")
                        this.InserirErro("Conta secundária não definida para ISS! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                }
                else
                    this.InserirErro("Conta contábil para ISS não existente!", this.gridImpostos, this.tabRPS, null, null);

                // IRRF goes through the same checks as ISS.
                dr = this.dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'IRRF'");
                if (dr.Length > 0)
                {
                    if (dr[0]["auxiliar_conta"].ToString() == "0")
                        this.InserirErro("Auxiliar da conta contábil para IRRF não pode ser zero! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                    if (dr[0]["diversos_id"].ToString() == "0")
                        this.InserirErro("Conta secundária não definida para IRRF! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                }
                else
                    this.InserirErro("Conta contábil para IRRF não existente!", this.gridImpostos, this.tabRPS, null, null);

                // INSS goes through the same checks as ISS.
                dr = this.dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'INSS'");
                if (dr.Length > 0)
                {
                    if (dr[0]["auxiliar_conta"].ToString() == "0")
                        this.InserirErro("Auxiliar da conta contábil para INSS não pode ser zero! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                    if (dr[0]["diversos_id"].ToString() == "0")
                        this.InserirErro("Conta secundária não definida para INSS! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                }
                else
                    this.InserirErro("Conta contábil para INSS não existente!", this.gridImpostos, this.tabRPS, null, null);

                // PIS goes through the same checks as ISS.
                dr = this.dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'PIS'");
                if (dr.Length > 0)
                {
                    if (dr[0]["auxiliar_conta"].ToString() == "0")
                        this.InserirErro("Auxiliar da conta contábil para PIS não pode ser zero! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                    if (dr[0]["diversos_id"].ToString() == "0")
                        this.InserirErro("Conta secundária não definida para PIS! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                }
                else
                    this.InserirErro("Conta contábil para PIS não existente!", this.gridImpostos, this.tabRPS, null, null);

                // COFINS goes through the same checks as ISS.
                dr = this.dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'COFINS'");
                if (dr.Length > 0)
                {
                    if (dr[0]["auxiliar_conta"].ToString() == "0")
                        this.InserirErro("Auxiliar da conta contábil para COFINS não pode ser zero! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                    if (dr[0]["diversos_id"].ToString() == "0")
                        this.InserirErro("Conta secundária não definida para COFINS! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                }
                else
                    this.InserirErro("Conta contábil para COFINS não existente!", this.gridImpostos, this.tabRPS, null, null);

                // CSLL goes through the same checks as ISS.
                dr = this.dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'CSLL'");
                if (dr.Length > 0)
                {
                    if (dr[0]["auxiliar_conta"].ToString() == "0")
                        this.InserirErro("Auxiliar da conta contábil para CSLL não pode ser zero! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                    if (dr[0]["diversos_id"].ToString() == "0")
                        this.InserirErro("Conta secundária não definida para CSLL! Defina uma conta!", this.gridImpostos, this.tabRPS, null, null);
                }
                else
                    this.InserirErro("Conta contábil para CSLL não existente!", this.gridImpostos, this.tabRPS, null, null);

            }
        }

        /// <summary>
        /// adiciona item no dtErrosXML
        /// </summary>
        /// <param name="descricao"></param>
        /// <param name="controle"></param>
        /// <param name="tabControle"></param>
        public void InserirErro(string descricao, object controle, object tabControle, object tabControle2, object tabControle3)
        {
            // Each call adds one row to dtErrosXML. The number of rows is what
            // ChamandoValidacao_Validating uses to decide whether the XML is generated.
            DataRow dr = dtErrosXML.NewRow();
            // Errors from this pre-check have no XML position, so linha and coluna are 0.
            dr["linha"] = 0;
            dr["coluna"] = 0;
            // Removes the text "O valor do elemento" wherever it appears in the message.
            dr["descricao"] = descricao.Replace("O valor do elemento", "");
            // nota always gets the fixed text "999999".
            dr["nota"] = "999999";
            // The control and tab objects are stored in the row as they are, so these columns must
            // accept object values.
            dr["controle"] = controle;
            dr["tabSelected"] = tabControle;
            dr["tabSelected2"] = tabControle2;
            // The row is added at once, so the count seen by the caller goes up with each call.
            dtErrosXML.Rows.Add(dr);
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// Gera os erros correspondentes na XSD para validação dos campos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ChamandoValidacao_Validating(object sender, CancelEventArgs e)
        {
            // Does nothing when the RPS is closed, when no tomador row is loaded, or while
            // limpando_dados is set.
            if (!rps_fechado && drTomador != null && !limpando_dados)
            {
                // Taxes and totals are recalculated before the pre-check, so the total checks read
                // current values.
                this.CalcularImpostosTotais();
                // EndEdit commits any pending grid edit into dtServicos before the service lines
                // are checked.
                gridServicos.EndEdit();
                this.PrevalidacaoRPS();
                // The XML is generated and validated only when the pre-check added no rows.
                if (this.dtErrosXML.Rows.Count == 0)
                    GeraValidaXML();
                else
                {
                    // When errors were found, saving and sending are both turned off. They are not
                    // turned back on here when validation passes.
                    tbrSalvarRPS.Enabled = false;
                    tbrEnviarRPS.Enabled = false;

                }
                // The count is read after GeraValidaXML has run, so the tab caption, for example
                // "Erros(3)", shows whatever dtErrosXML holds at that point.
                tabErros.Text = "Erros(" + this.dtErrosXML.Rows.Count.ToString() + ")";
                try
                {
                    // Any exception from the refresh is swallowed.
                    tabErros.Refresh();
                }
                catch
                { }

            }
        }
        #endregion
        #endregion
    }


}
