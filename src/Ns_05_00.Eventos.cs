/*
 * Builds the SQL text that records a service invoice in the ledger tables, and handles the events
 * of the service invoice form. The SQL builders read shared form state: Empresa, the RPS number in
 * txtNRPS, the provider labels filled by the provider search, and the payment plan in
 * dtFinanceiro. The plan's row count and its totals per payment type feed the cash movement rows.
 * Loading the form reads company parameters into the account and supplier fields, closes the form
 * if a required one is absent, and can fill dtXML with notes awaiting import. Saving is allowed
 * only when the plan's installments add up to the amount to pay, and both search boxes accept only
 * whole numbers before calling PesquisaNota.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using padrao;
using Mestre;
using Meus_Controles;
using Newtonsoft.Json;
using Ionic.Zip;

namespace nota
{
    public partial class Ns_05_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Returns each distinct payment type found in the tipo column of dtFinanceiro, so one cash
        /// movement can be written per type; an empty plan gives an empty list.
        /// </summary>
        public List<int> PegaFormas()
        {
            //Verifica as formas de pagamento (tipo) usadas no plano para inserir o registro na tabela movimento de caixa.
            List<int> tipos = new List<int>();
            // The column is read as dynamic, so the Add below binds at run time and each value
            // must convert to int there.
            var foo = from t in dtFinanceiro.AsEnumerable() select t.Field<dynamic>("tipo");
            foreach (var item in foo.AsQueryable().Distinct())
            {
                tipos.Add(item);
            }
            return tipos;
        }
        /// <summary>
        /// Sums the valor column over the plan rows whose tipo equals forma: with rows (tipo 1,
        /// 50), (2, 30) and (1, 20) and forma 1 it returns 70, and no matching row gives 0.
        /// </summary>
        public double PegaTotalForma(int forma)
        {
            return (from total in dtFinanceiro.AsEnumerable() where Convert.ToInt32(total["tipo"]) == forma select Convert.ToDouble(total["valor"])).AsQueryable().Sum();
        }
        private static string EscapaAspas(string valor)
        {
            // Doubles each single quote so the text can sit between quotes in the SQL built below,
            // turning a'b into a''b; null stays null, and string concatenation then writes it as
            // an empty quoted value.
            return valor?.Replace("'", "''");
        }
        /// <summary>
        /// Returns one INSERT for the CORRENTE table without running it; its 29 values follow the
        /// column list in the same order.
        /// </summary>
        public string CriaSQLCorrente(int historico_id, double valor, bool status, string complemento,
                                     int caixa_id, long aux_conta, int id_diversos, int auxCentroCusto, string historico,
                                     string nome_conta, int numero, string tipo, int pedido, bool contra, bool situacao, int titulo,
                                     int baixa, int nrocomum, DateTime data, int rps, int nota, int uso, int modelo_nota) // Inclui os valores no historico
        {
            string sql = "INSERT INTO CORRENTE(empresa_id,historico_id,valor,data,status,complemento,caixa_id,"; //continua...
            sql = String.Concat(sql, "auxiliar_conta,diversos_id,auxiliar_centrocusto,historico,  hora,"); //continua...
            sql = String.Concat(sql, "nome_conta,lancamento,numero,tipo,numero_banco,");
            sql = String.Concat(sql, "cartao,operacao,convenio_id,pedido,contra,situacao,titulo,baixa,nrocomum, nota, uso, modelo_nota) VALUES("); //continua...                                                        
            sql = String.Concat(sql, Empresa.ToString() + ",");
            sql = String.Concat(sql, historico_id.ToString() + ",");
            // Removes dots and then swaps the comma for a dot, so under a comma-decimal culture
            // 1234,5 is written as 1234.5.
            sql = String.Concat(sql, valor.ToString().Replace(".", "").Replace(",", ".") + ",");
            // Dates go in quoted, in the current culture's default format, so the database must
            // accept that format.
            sql = String.Concat(sql, "'" + data.ToString() + "'" + ",");
            // bool.ToString writes True or False unquoted.
            sql = String.Concat(sql, status.ToString() + ",");
            sql = String.Concat(sql, "'" + EscapaAspas(complemento) + "'" + ",");
            sql = String.Concat(sql, caixa_id.ToString() + ",");
            sql = String.Concat(sql, aux_conta.ToString() + ",");
            sql = String.Concat(sql, id_diversos.ToString() + ",");
            sql = String.Concat(sql, auxCentroCusto.ToString() + ",");
            sql = String.Concat(sql, "'" + EscapaAspas(historico) + "'" + ",");
            // hora holds only the current hour and minute, zero padded, such as 09:05.
            sql = String.Concat(sql, "'" + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + "'" + ",");
            // The account name is cut to its first 50 characters before quoting; a null name
            // throws here because Length is read first.
            sql = String.Concat(sql, "'" + EscapaAspas(nome_conta.Length > 50 ? nome_conta.Substring(0, 50) : nome_conta) + "'" + ",");
            // lancamento gets the current date and time, separate from the data argument.
            sql = String.Concat(sql, "'" + DateTime.Now.ToString() + "'" + ",");
            sql = String.Concat(sql, numero.ToString() + ",");
            // tipo is written without quotes, so the caller has to pass text that is already a
            // valid SQL value.
            sql = String.Concat(sql, tipo + ",");
            // The rps argument fills numero_banco, and the next three zeros fill cartao, operacao
            // and convenio_id.
            sql = String.Concat(sql, rps.ToString() + ",");
            sql = String.Concat(sql, " 0" + ",");
            sql = String.Concat(sql, " 0" + ",");
            sql = String.Concat(sql, " 0" + ", ");
            sql = String.Concat(sql, pedido.ToString() + ",");
            sql = String.Concat(sql, contra.ToString() + ",");
            sql = String.Concat(sql, situacao.ToString() + ",");
            sql = String.Concat(sql, titulo.ToString() + ",");
            sql = String.Concat(sql, baixa.ToString() + ",");
            sql = String.Concat(sql, nrocomum.ToString() + ",");
            // The nota column takes the RPS number parsed from txtNRPS, so that box must hold a
            // whole number or long.Parse throws; uso and modelo_nota then get the literal 28.
            sql = String.Concat(sql, long.Parse(txtNRPS.Text).ToString() + ",");
            sql = String.Concat(sql, "28" + ",");
            sql = String.Concat(sql, " 28" + ")");
            return sql;
        }
        /// <summary>
        /// Returns an INSERT that links account partida to account contra under the shared
        /// nrocomum, for the current Empresa.
        /// </summary>
        public string CriaSQLContraPartida(int partida, int contra, long nrocomum)
        {
            // Inclui o Id da Conta que deu origem ao Id desta e para cada partida um ID na Tabela Contra partida
            string sql = "INSERT INTO contrapartida(empresa_id, conta, nrocomum, contra) ";
            sql = string.Concat(sql, " VALUES(");
            sql = string.Concat(sql, Empresa.ToString() + ", ");
            sql = string.Concat(sql, partida.ToString() + ", ");
            sql = string.Concat(sql, nrocomum.ToString() + ", ");
            sql = String.Concat(sql, contra.ToString() + ")");
            return sql;
        }
        /// <summary>
        /// Returns an INSERT for one title; its 18 values follow the column list in order.
        /// </summary>
        public string CriaSQLTitulos(int origem, int nrocomum, int seq_titulo, DateTime vencimento, double valor, int tipo, int parcela,
                                        string linha_digitavel, int seq_duplicata, int pedido, int parcelas, string complemento)
        {
            // Inclui os valores em titulos ...

            string sql = "INSERT INTO titulos(origem,vencimento,saldo,comissao,empresa_id,valor,situacao,baixas,";
            sql = string.Concat(sql, "complemento,nrocomum,titulo,posicao,sispag,sequencia_duplicata, nota, uso, modelo_nota, pedido) ");
            sql = string.Concat(sql, "VALUES(");
            sql = string.Concat(sql, origem.ToString() + ",");
            sql = string.Concat(sql, "'" + vencimento.ToString() + "'" + ",");
            // saldo starts equal to valor and comissao at 0, so a new title is fully open.
            sql = string.Concat(sql, valor.ToString().Replace(".", "").Replace(",", ".") + ",0,");
            sql = string.Concat(sql, Empresa.ToString() + ",");
            sql = string.Concat(sql, valor.ToString().Replace(".", "").Replace(",", ".") + ",");
            // situacao is true and baixas starts at 0.
            sql = string.Concat(sql, "true ,");
            sql = string.Concat(sql, "0,");
            sql = string.Concat(sql, "'" + EscapaAspas(complemento) + "'" + ",");
            sql = string.Concat(sql, nrocomum.ToString() + ",");
            sql = string.Concat(sql, seq_titulo.ToString() + ",");
            // posicao and sispag are false and sequencia_duplicata is 0.
            sql = string.Concat(sql, "false,");
            sql = string.Concat(sql, "false,");
            sql = string.Concat(sql, "0,");
            // As in CORRENTE, nota comes from the RPS box, uso and modelo_nota get 28, and pedido
            // comes last.
            sql = string.Concat(sql, long.Parse(txtNRPS.Text).ToString() + ",");
            sql = string.Concat(sql, "28,");
            sql = string.Concat(sql, "28,");
            sql = string.Concat(sql, pedido + ")");

            return sql;
        }
        /// <summary>
        /// Returns an INSERT for one cash movement with 27 values; the provider data come from the
        /// labels filled by the provider search, not from arguments.
        /// </summary>
        public string CriaSQLCaixaMovimento(int Pedido, double total, long nrocomum, int nota, int cupom, DateTime vencimento,
                                                int caixa_id, int tipo, int titulo, int auxiliar, int parcela,
                                                string banco, string agencia, string conta, string cheque)
        {
            //Inclui no movimento de caixa o recebimento ...
            string sql = "INSERT INTO caixa_movimento(empresa_id, caixa_id,tipo,vencimento,pedido,uso,parcela,parcelas,";
            sql = string.Concat(sql, "cnpj_cic,valor,  auxiliar,diversos_id,nome_conta, hora,nota,cupom,");
            sql = string.Concat(sql, "data,status,numero,nrocomum, titulo,modelo_nota,historico, banco, agencia,conta,cheque) ");
            sql = string.Concat(sql, "VALUES( ");
            sql = string.Concat(sql, Empresa + ",");
            // caixa_id is kept only when tipo is 1; any other payment type writes -1.
            sql = string.Concat(sql, (tipo.ToString() == "1" ? caixa_id : -1) + ",");
            sql = string.Concat(sql, tipo.ToString() + ",");
            sql = string.Concat(sql, "'" + vencimento.ToString() + "'" + ",");
            sql = string.Concat(sql, Pedido.ToString() + ",");
            sql = string.Concat(sql, "28" + ",");
            sql = string.Concat(sql, parcela.ToString() + ",");
            // parcelas is the total number of rows in the plan, so every movement written in one
            // save carries the same count.
            sql = string.Concat(sql, dtFinanceiro.Rows.Count.ToString() + ",");
            // Only the digits of the provider's CNPJ/CPF label are stored.
            sql = string.Concat(sql, "'" + utilitarios.RetornaNumeros(lblCNPJCPFPrestador.Text) + "'" + ",");
            sql = string.Concat(sql, total.ToString().Replace(".", "").Replace(",", ".") + ",");
            sql = string.Concat(sql, auxiliar.ToString() + ",");
            // diversos_id comes from the Tag set to the provider's record_id; with no provider
            // chosen, the null Tag becomes an empty quoted value.
            sql = string.Concat(sql, "'" + EscapaAspas(lblCNPJCPFPrestador.Tag?.ToString()) + "'" + ",");
            // nome_conta is the provider name, cut to 50 characters.
            sql = string.Concat(sql, "'" + EscapaAspas(lblRazaoSocialPrestador.Text.Length > 50 ? lblRazaoSocialPrestador.Text.Substring(0, 50) : lblRazaoSocialPrestador.Text) + "'" + ",");
            sql = string.Concat(sql, "'" + DateTime.Now.ToString("HH:mm") + "'" + ",");
            sql = string.Concat(sql, nota.ToString() + ",");
            sql = string.Concat(sql, cupom.ToString() + ",");
            sql = string.Concat(sql, "'" + DateTime.Now.ToString() + "'" + ",");
            sql = string.Concat(sql, "false" + ",");
            // nrocomum fills both numero and nrocomum; after titulo come the literals 28 for
            // modelo_nota and 23 for historico.
            sql = string.Concat(sql, nrocomum.ToString() + ",");
            sql = string.Concat(sql, nrocomum.ToString() + ",");
            sql = string.Concat(sql, titulo.ToString() + ",");
            sql = string.Concat(sql, "28" + ",");
            sql = string.Concat(sql, "23" + ", ");
            sql = string.Concat(sql, "'" + EscapaAspas(banco) + "'" + ",");
            sql = string.Concat(sql, "'" + EscapaAspas(agencia) + "'" + ",");
            sql = string.Concat(sql, "'" + EscapaAspas(conta) + "'" + ",");
            sql = string.Concat(sql, "'" + EscapaAspas(cheque) + "')");
            return sql;
        }
        /// <summary>
        /// Converts typed currency text to a dot-decimal literal: blank text gives 0 and 1.234,56
        /// gives 1234.56. The argument must not be null, since Trim runs before the emptiness
        /// check.
        /// </summary>
        public string ConverteValor(string valor)
        {
            if (string.IsNullOrEmpty(valor.Trim())) valor = "0";
            return valor.Replace(".", "").Replace(",", ".");
        }
        /// <summary>
        /// Refills dtXML, ordered by number, with the notes of uso 12 issued to this company that
        /// are active, numbered and not reversed, and that this company has not yet recorded under
        /// uso 28 for the same issuer.
        /// </summary>
        public void CarregaNotas()
        {
            dtXML.Rows.Clear();
            // MissingSchemaAction.Add lets the merge add any column that dtXML lacks instead of
            // failing.
            dtXML.Merge(ConsultaSQL.RetornaDataSet("SELECT n.nota, n.data_emissao as emissao, d.nome, n.empresa_id, n.cliente_id, n.empresa_id, n.pedido " +
                                                 "FROM nota n, diversos d  WHERE n.empresa_id = d.record_id " +
                                                 "AND n.cliente_id = " + Empresa +
                                               " AND n.uso = 12 " +
                                                 "AND n.nota > 0 and n.estornada = false and n.status = true " +
                                                 " AND n.nota not in (SELECT n2.nota FROM nota n2 WHERE n2.empresa_id = " +
                                                                        Empresa + " and n2.cliente_id = n.empresa_id and n2.uso = 28) " +
                                                 " Order by n.nota").Tables[0], true, MissingSchemaAction.Add);
        }
        public void Ns_05_00_Shown(object sender, EventArgs e)
        {
            CarregaDadosEmpresa();
        }
        private void combCidade_Click(object sender, EventArgs e)
        {
            CarregaCidades();
        }
        /// <summary>
        /// Clicking the state box empties the city table before a new state is picked.
        /// </summary>
        private void combUF_Click(object sender, EventArgs e)
        {
            dtCidades.Rows.Clear();
        }
        /// <summary>
        /// Resets taxes, expenses and fields, enables saving and the service search, then opens the
        /// provider search at once by calling its click handler directly.
        /// </summary>
        private void btnNovaNFSe_Click(object sender, EventArgs e)
        {
            CarregaImposto();
            CarregaDespesa();
            LimpaCampos();
            btnSalvarNFSe.Enabled = true;
            btnPesquisaServico.Enabled = true;
            btnPesquisarPrestador_Click(new object(), new EventArgs());
        }
        /// <summary>
        /// Opens the provider search as a modal dialog; a null drRetorno means nothing was chosen
        /// and the fields stay as they were, though saving stays enabled.
        /// </summary>
        private void btnPesquisarPrestador_Click(object sender, EventArgs e)
        {
            btnSalvarNFSe.Enabled = true;
            ge_63_00 = new Ge_63_00(Name);
            ge_63_00.label_Controles.Text = "PESQUISA PRESTADOR";
            ge_63_00.ShowDialog();
            if (ge_63_00.drRetorno != null)
            {
                // The Tag keeps the provider's record_id, which CriaSQLCaixaMovimento later writes
                // as diversos_id.
                lblCNPJCPFPrestador.Tag = ge_63_00.drRetorno["record_id"].ToString();
                // The number is masked and then stripped of dots, dashes and slashes, leaving
                // digits only.
                lblCNPJCPFPrestador.Text = utilitarios.RetornaMascaraCPFCNPJ(ge_63_00.drRetorno["cgc_cic"].ToString()).Replace(".", "").Replace("-", "").Replace("/", "");
                lblRazaoSocialPrestador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["nome"].ToString()));
                lblCEPPrestador.Text = utilitarios.RetornaMascaraCep(ge_63_00.drRetorno["cep"].ToString());
                lblEnderecoPrestador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["endereco"].ToString()));
                lblNImovelPrestador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["numero_imovel"].ToString()));
                lblBairroPrestador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["bairro"].ToString()));
                lblCidadePrestador.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["cidade"].ToString()));
                lblUFPrestador.Text = ge_63_00.drRetorno["estado"].ToString();
                lblComplementoPrestador.Text = ge_63_00.drRetorno["complemento"].ToString();
                combUF.Text = ge_63_00.drRetorno["estado"].ToString();
                combCidade.Text = ge_63_00.drRetorno["cidade"].ToString();
                // Focus moves to the RPS number, the next field to fill.
                txtNRPS.Focus();
            }
        }
        /// <summary>
        /// Saves only when the installments in the plan grid add up to the amount to pay; with an
        /// empty grid it saves without that check.
        /// </summary>
        private void btnSalvarNFSe_Click(object sender, EventArgs e)
        {
            decimal totalParcelas = 0;

            for(int i=0; i < gridFinanceiro.RowCount; i++)
            {
                // Each installment is rounded to two decimals before summing, so 33.33 + 33.33 +
                // 33.34 gives 100.00, which must equal the Total à Pagar box exactly.
                totalParcelas += Math.Round(Convert.ToDecimal(gridFinanceiro.Rows[i].Cells["Valor"].Value), 2);
            }

            if(gridFinanceiro.RowCount > 0)
            {
                // The box text is parsed in the current culture, so text that is not a number
                // throws here.
                if(totalParcelas != Convert.ToDecimal(txtTotalPagar.Text))
                {
                    MessageBox.Show("O valor do campo Total à Pagar não coincide com o valor total das parcelas definidas no plano de pagamento!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    SalvaDados();
                    // After a save, the expense and tax lists are loaded again.
                    CarregaDespesa();
                    CarregaImposto();
                }
            }
            else
            {
                SalvaDados();
                CarregaDespesa();
                CarregaImposto();
            }
        }
        /// <summary>
        /// Opens the payment plan dialog only when the amount to pay is above zero; in both cases
        /// focus returns to that amount.
        /// </summary>
        private void btnDefinirFinanceiro_Click(object sender, EventArgs e)
        {
            if(Convert.ToDouble(txtTotalPagar.Text) > 0)
            {
                DataTable dt = new DataTable();
                dt.Rows.Clear();
                dt.Merge(dtFinanceiro, true, MissingSchemaAction.Add);

                Ns_04_10 ns_04_10 = new Ns_04_10(Name);
                ns_04_10.ShowDialog();
            }
            else
                MessageBox.Show("Não será possível gerar o plano de pagamento com o campo Total à Pagar igual ou menor que zero!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtTotalPagar.Focus();
        }
        /// <summary>
        /// Runs start-up in order: first the lists and parameters, then the required accounts, then
        /// the optional parameter rows, and last the import notice.
        /// </summary>
        private void Ns_05_00_Load(object sender, EventArgs e)
        {
            lblSituacao.Text = "ABERTA";
            CarregaImposto();
            CarregaDespesa();
            CarregaEstados();
            CarregarParametros();
            combUF.Text = "SP";
            // Temporario para carga inicial
            DataRow drCid = dtCidades.NewRow();
            drCid["nome_cidade"] = "SAO CARLOS";
            dtCidades.Rows.Add(drCid);

            try
            {
                // Parameter 26 gives the cash account and its auxiliary number; without it the
                // form cannot continue.
                DataRow[] lcConta = dtParametros.Select("item = 26");
                if (lcConta.Length > 0)
                {
                    conta_caixa = lcConta[0]["descricao"].ToString();
                    auxiliar_de_caixa = Convert.ToInt32(lcConta[0]["auxiliar"]);
                }
                else
                {
                    // Thrown to the catch below, which shows the message and closes the form.
                    throw new Exception("Conta analítica caixa não localizada. Verifique se a conta caixa consta no plano de contas analítico e " +
                                        "se o número auxiliar dessa conta está configurado no parâmetro 26!");
                }

                // Parameter 66 gives the supplier account and its auxiliary number in the same
                // way.
                lcConta = dtParametros.Select("item = 66");
                if (lcConta.Length > 0)
                {
                    conta_credito = lcConta[0]["descricao"].ToString();
                    auxiliar_de_credito = Convert.ToInt32(lcConta[0]["auxiliar"]);
                }
                else
                {
                    throw new Exception("Conta fornecedor não localizada. Verifique se a conta fornecedor consta no plano de contas analítico e " +
                                        "se o número auxiliar dessa conta está configurado no parâmetro 66!");
                }

                lcConta = dtParametros.Select("item = 121");
                // A missing row 121 is created empty in the database; dtParametros is not
                // reloaded, so nothing is read from it in this run.
                if (lcConta.Length == 0)
                {
                    long ret = ConsultaSQL.RetornaUpdate("INSERT INTO empresa_parametro(empresa_id, item, campo_string) VALUES (" + Empresa + ", 121,'')");
                }
                else
                {
                    parametros_contas = lcConta[0]["campo_string"].ToString();
                    List<long> aux_contas = new List<long>();
                    List<int> div_contas = new List<int>();
                    if (!string.IsNullOrEmpty(parametros_contas))
                    {
                        // Records are split by | and fields by ;. Field 1 is a contas auxiliary
                        // number and field 2 a diversos record_id, and only values above zero are
                        // kept, so "a;101;7|b;0;9" gives auxiliary 101 and record ids 7 and 9.
                        string[] linha = parametros_contas.Split('|');
                        for (int i = 0; i < linha.Length; i++)
                        {
                            string[] coluna = linha[i].Split(';');
                            // A record with fewer than three fields, or with a non-numeric one,
                            // throws and ends in the catch that closes the form.
                            if (Convert.ToInt64(coluna[1]) > 0) aux_contas.Add(Convert.ToInt64(coluna[1]));
                            if (Convert.ToInt32(coluna[2]) > 0) div_contas.Add(Convert.ToInt32(coluna[2]));
                        }
                        if (aux_contas.Count > 0)
                        {
                            dtCt.Rows.Clear();
                            // Loads only this company's accounts that have those auxiliary
                            // numbers.
                            dtCt.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM contas WHERE empresa_id = " + Empresa +
                                                                  " AND  auxiliar in(" + string.Join(",", aux_contas) + ")").Tables[0]);
                        }

                        if (div_contas.Count > 0)
                        {
                            dtDiv.Rows.Clear();
                            // Loads the diversos rows with those record ids.
                            dtDiv.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM diversos WHERE record_id IN(" +
                                                                    string.Join(",", div_contas) + ")").Tables[0]);
                        }
                    }
                }

                lcConta = dtParametros.Select("item = 122");
                if (lcConta.Length == 0)
                {
                    long ret = ConsultaSQL.RetornaUpdate("INSERT INTO empresa_parametro(empresa_id, item, campo_string) VALUES (" + Empresa + ", 122,'')");
                }
                else
                {
                    parametros_gerais = lcConta[0]["campo_string"].ToString();
                    // Row 122 is split by ; into four fields: the manual calculations flag, the
                    // ISS withheld choice, whether to load pending notes, and the default expense
                    // account.
                    string[] linha = parametros_gerais.Split(';');
                    // Each field is read in its own try, so a missing or bad field leaves its
                    // control unchanged instead of stopping the load.
                    try
                    {
                        ckCalculosManuais.Checked = Convert.ToBoolean(linha[0]);

                    }
                    catch { }
                    try
                    {
                        combISSRetido.Text = linha[1];
                    }
                    catch { }
                    // The load-notes flag stays true when the field is missing or is not a
                    // boolean.
                    bool op = true;
                    try
                    {
                        op = Convert.ToBoolean(linha[2]);
                    }
                    catch
                    {
                        op = true;
                    }
                    try
                    {
                        // A bad account field may already have set the combo before
                        // Convert.ToInt64 throws, and conta_despesa_padrao then keeps its earlier
                        // value.
                        combDespesa.SelectedValue = linha[3];
                        conta_despesa_padrao = Convert.ToInt64(linha[3]);
                    }
                    catch
                    {
                    }
                    if (op)
                    {
                        // Pending notes are loaded only when this flag is on, and the import panel
                        // is shown only when at least one note exists.
                        CarregaNotas();
                        if (dtXML.Rows.Count > 0)
                        {
                            pnIntegra.Visible = true;
                        }
                    }
                }

                // Fields are cleared last, after every parameter has been applied.
                LimpaCampos();

            }
            catch (Exception ex)
            {
                // Any failure above ends here; the return skips the import notice and parameter
                // 71.
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            if (dtXML.Rows.Count > 0)
            {
                toolTip1.ToolTipTitle = "Importação de NFS-e...";
                toolTip1.Active = true;
                // The notice is shown twice over panel8, the second call with a 5000 ms duration.
                toolTip1.Show("Há " + dtXML.Rows.Count + " notas a serem importadas", panel8, 0);
                toolTip1.Show("Há " + dtXML.Rows.Count + " notas a serem importadas", panel8, 5000);
            }

            // Makes sure a row for parameter 71 exists, inserting an empty one when it is absent.
            DataRow[] linhax = dtParametros.Select("item = 71");
            {
                if (linhax.Length == 0)
                {
                    long ret = ConsultaSQL.RetornaUpdate("INSERT INTO empresa_parametro(empresa_id, item, campo_string) VALUES (" + Empresa + ", 71,'')");
                }
            }
        }
        private void btnImportaXml_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns false when an MDI child of the main window already has that name and true
        /// otherwise, so true means no open form has that name.
        /// </summary>
        public bool verifica_form(string lcNomeForm)
        {
            for (int i = 0; i < Ge_00_00.mestre.MdiChildren.GetLength(0); i++)
            {
                if (Ge_00_00.mestre.MdiChildren[i].Name.ToString() == lcNomeForm)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// On Enter or Tab, searches by RPS number; empty or non-numeric text clears the form and
        /// shows a warning instead.
        /// </summary>
        private void txtPesqRPS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                long numeroRPS;
                if (string.IsNullOrEmpty(txtPesqRPS.Text) || !long.TryParse(txtPesqRPS.Text, out numeroRPS))
                {
                    MessageBox.Show("Informe um número de RPS para a pesquisa!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LimpaCampos();
                    txtPesqRPS.Focus();
                    return;
                }

                // The filter is built from the parsed number, so only digits reach the SQL; this
                // search passes 0 as the last argument, and the NFS-e search passes 1.
                PesquisaNota(0, " AND n.nota = " + numeroRPS.ToString(), 0);
            }
        }
        /// <summary>
        /// Same steps as the RPS box, but the filter is on n.numero.
        /// </summary>
        private void txtPesqNFs_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                long numeroNFs;
                if (string.IsNullOrEmpty(txtPesqNFs.Text) || !long.TryParse(txtPesqNFs.Text, out numeroNFs))
                {
                    MessageBox.Show("Informe um número de NFS-e para a pesquisa!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LimpaCampos();
                    txtPesqNFs.Focus();
                    return;
                }

                PesquisaNota(0, " AND n.numero = " + numeroNFs.ToString(), 1);
            }
        }
        /// <summary>
        /// Clears the form before opening the RPS locator as a modal dialog.
        /// </summary>
        private void btnLocalizaRPS_Click(object sender, EventArgs e)
        {
            LimpaCampos();
            Ns_05_10 ns_05_10 = new Ns_05_10();
            ns_05_10.ShowDialog();
        }
        private void btnEstornarNFSe_Click(object sender, EventArgs e)
        {
            Estornar();
        }
        private void btnCancelarNFSe_Click(object sender, EventArgs e)
        {
            Cancelar();
        }
        private void btnImprimirNFSe_Click_1(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void Ns_05_00_Resize(object sender, EventArgs e)
        {
            // Keeps the form 110 pixels shorter than the main window; maximised (after a maximised
            // window over it closes) it stays so, or Mono maximises it again here until the stack overflows.
            if (WindowState == FormWindowState.Normal) Height = Ge_00_00.mestre.Height - 110;
        }
        /// <summary>
        /// Lets through only number characters, Enter and Backspace; char.IsNumber also admits
        /// other Unicode digits, which the TryParse in the key-down handler rejects.
        /// </summary>
        private void txtPesqRPS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        private void picFechaPn_Click(object sender, EventArgs e)
        {
            pnIntegra.Visible = false;
        }
        /// <summary>
        /// Acts only on clicks in the note column: it loads that note's header and items of uso 12
        /// for the issuer on the row and copies them into the form fields.
        /// </summary>
        private void gridNotas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colNota.Index)
            {
                try
                {
                   
                    ns_05_00.BringToFront();
                    ns_05_00.LimpaCampos();
                    int empresa = Convert.ToInt32(gridNotas.CurrentRow.Cells["empresa_id"].Value);
                    int nota = Convert.ToInt32(gridNotas.CurrentRow.Cells["colNota"].Value);
                    // The provider comes from diversos joined to its address of type 1, so a
                    // provider without such an address returns no row and nothing is filled.
                    DataTable dt = ConsultaSQL.RetornaDataSet("SELECT n.*, d.record_id as id_prestador, d.nome, d.cgc_cic, de.endereco, de.numero_imovel, de.complemento, de.cep, de.cidade, de.bairro, de.estado " +
                                                     " FROM nota n, diversos d, diversos_enderecos de " +
                                                     " WHERE d.record_id = de.empresa_id AND de.tipo_endereco = 1 " +
                                                     "AND d.record_id = n.empresa_id AND n.empresa_id = " + empresa +
                                                     " AND n.uso = 12 AND " +
                                                     " nota = " + (nota)).Tables[0];

                    DataTable dtItem = ConsultaSQL.RetornaDataSet("SELECT ni.record_id, ni.codigo as codigo_servico, ni.produto, ni.unitario as valor," +
                                                                    "ni.quantidade, ni.unidade,ni.dados_issqn as operador, ni.codigo_servico as cod_serv_municipal  " +
                                                                    "FROM nota_item ni WHERE empresa_id = " + empresa +
                                                                    " AND uso = 12 AND nota = " + (nota)).Tables[0];

                    if (dt.Rows.Count > 0)
                    {
                        ns_05_00.txtNRPS.Text = dt.Rows[0]["nota"].ToString();

                        // With no serie_sat the plain serie is used; otherwise a numeric serie_sat
                        // loses its leading zeros, so 001 shows as 1, and any other text is kept
                        // as it is.
                        if (string.IsNullOrEmpty(dt.Rows[0]["serie_sat"].ToString()))
                        {
                            txtNSerie.Text = dt.Rows[0]["serie"].ToString();
                        }
                        else
                        {
                            string sSerie = "";
                            try
                            {
                                sSerie = Convert.ToInt32(dt.Rows[0]["serie_sat"]).ToString();
                            }
                            catch (Exception)
                            {
                                sSerie = dt.Rows[0]["serie_sat"].ToString();
                            }
                            txtNSerie.Text = sSerie;
                        }

                        ns_05_00.txtNNFSe.Text = dt.Rows[0]["numero"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[0]["nfe_chave_acesso"].ToString()))
                        {
                            // nfe_chave_acesso holds the state and the city separated by |; a
                            // value without | throws here and the catch reports it.
                            string[] uf_cidade = dt.Rows[0]["nfe_chave_acesso"].ToString().Split('|');
                            ns_05_00.combUF.Text = uf_cidade[0];
                            ns_05_00.combCidade.Text = uf_cidade[1];
                        }
                        ns_05_00.dataEmissaoCompetencia.Value = Convert.ToDateTime(dt.Rows[0]["data_emissao"]);
                        ns_05_00.txtDescricaoServico.Text = dt.Rows[0]["local_embarque"].ToString();
                        // Each box shows, with two decimals in the current culture, the column
                        // named on its line; for example the PIS rate comes from Peso_bruto and
                        // the Cofins rate from Peso_liquido.
                        ns_05_00.txtAliquotaISS.Text = Convert.ToDouble(dt.Rows[0]["aliquota_iss"]).ToString("n2");
                        ns_05_00.txtValorISS.Text = Convert.ToDouble(dt.Rows[0]["iss"]).ToString("n2");
                        ns_05_00.txtAliquotaPIS.Text = Convert.ToDouble(dt.Rows[0]["Peso_bruto"]).ToString("n2");
                        ns_05_00.txtValorPIS.Text = Convert.ToDouble(dt.Rows[0]["pis"]).ToString("n2");
                        ns_05_00.txtAliquotaCofins.Text = Convert.ToDouble(dt.Rows[0]["Peso_liquido"]).ToString("n2");
                        ns_05_00.txtValorCofins.Text = Convert.ToDouble(dt.Rows[0]["cofins"]).ToString("n2");
                        ns_05_00.txtAliquotaIRRF.Text = Convert.ToDouble(dt.Rows[0]["Irrf"]).ToString("n2");
                        ns_05_00.txtValorIRRF.Text = Convert.ToDouble(dt.Rows[0]["imposto_renda"]).ToString("n2");
                        ns_05_00.txtAliquotaInss.Text = Convert.ToDouble(dt.Rows[0]["aliquota_inss"]).ToString("n2");
                        ns_05_00.txtValorINSS.Text = Convert.ToDouble(dt.Rows[0]["inss"]).ToString("n2");
                        ns_05_00.txtAliquotaCSLL.Text = Convert.ToDouble(dt.Rows[0]["Ii"]).ToString("n2");
                        ns_05_00.txtValorCSLL.Text = Convert.ToDouble(dt.Rows[0]["Csll"]).ToString("n2");
                        ns_05_00.txtDeducao.Text = Convert.ToDouble(dt.Rows[0]["outras"]).ToString("n2");
                        ns_05_00.txtDescIncondicionado.Text = Convert.ToDouble(dt.Rows[0]["Icms_s"]).ToString("n2");
                        ns_05_00.txtDescCondicionado.Text = Convert.ToDouble(dt.Rows[0]["Icms"]).ToString("n2");
                        ns_05_00.txtOutrasRetencoes.Text = Convert.ToDouble(dt.Rows[0]["Ipi"]).ToString("n2");
                        ns_05_00.txtBaseCalculo.Text = Convert.ToDouble(dt.Rows[0]["Base_icms"]).ToString("n2");
                        ns_05_00.txtTotalServico.Text = Convert.ToDouble(dt.Rows[0]["Servico"]).ToString("n2");
                        // A true Nota_paulista picks the first ISS withheld option, and false
                        // picks the second.
                        ns_05_00.combISSRetido.SelectedIndex = (Convert.ToBoolean(dt.Rows[0]["Nota_paulista"]) ? 0 : 1);
                        ns_05_00.txtValorISSRetido.Text = Convert.ToDouble(dt.Rows[0]["Base_icms_s"]).ToString("n2");
                        ns_05_00.txtValorLiquido.Text = Convert.ToDouble(dt.Rows[0]["Mercadoria"]).ToString("n2");
                        ns_05_00.txtTotalPagar.Text = Convert.ToDouble(dt.Rows[0]["total"]).ToString("n2");
                        ns_05_00.lblCNPJCPFPrestador.Tag = dt.Rows[0]["id_prestador"].ToString();
                        ns_05_00.lblCNPJCPFPrestador.Text = dt.Rows[0]["cgc_cic"].ToString();
                        ns_05_00.lblRazaoSocialPrestador.Text = dt.Rows[0]["nome"].ToString();
                        ns_05_00.lblCEPPrestador.Text = dt.Rows[0]["cep"].ToString();
                        ns_05_00.lblEnderecoPrestador.Text = dt.Rows[0]["endereco"].ToString();
                        ns_05_00.lblNImovelPrestador.Text = dt.Rows[0]["numero_imovel"].ToString();
                        ns_05_00.lblComplementoPrestador.Text = dt.Rows[0]["complemento"].ToString();
                        ns_05_00.lblBairroPrestador.Text = dt.Rows[0]["bairro"].ToString();
                        ns_05_00.lblUFPrestador.Text = dt.Rows[0]["estado"].ToString();
                        ns_05_00.lblCidadePrestador.Text = dt.Rows[0]["cidade"].ToString();
                        // The municipal service code comes from the first item; a note with no
                        // items throws here and the catch shows the message.
                        ns_05_00.txtCodigoServico.Text = dtItem.Rows[0]["cod_serv_municipal"].ToString();
                        ns_05_00.txtCodigoAtividade.Text = dt.Rows[0]["Inscricao_estadual"].ToString();

                        // Once the fields are filled, saving is enabled and the import panel
                        // closes.
                        ns_05_00.btnSalvarNFSe.Enabled = true;
                        pnIntegra.Visible = false;
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Paints the note column of every row blue with white text so the clickable cells stand
        /// out; it goes through all rows each time one row is painted.
        /// </summary>
        private void gridNotas_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            for (int i = 0; i < gridNotas.Rows.Count; i++)
            {

                gridNotas.Rows[i].Cells["colNota"].Style.BackColor = System.Drawing.Color.DodgerBlue;
                gridNotas.Rows[i].Cells["colNota"].Style.ForeColor = System.Drawing.Color.White;
            }
        }

        private void btnIntegrarNFSe_Click(object sender, EventArgs e)
        {
            
        }
    }
}
