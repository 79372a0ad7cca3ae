/*
 * Loads one service invoice record (RPS number in nota, NFS-e number in numero) for the current
 * company and shows it on the form, or resets the form when nothing matches. PesquisaNota first
 * calls LimpaCampos, then runs a header query whose first row drives every text box, the button
 * and panel states, and the later queries for the linked order, cost-center split and
 * installments. Installments land in dtFinanceiro, with a copy kept in dtBkfinanceiro, and the
 * header rows in dtNFSe. LimpaCampos restores defaults from parametros_gerais and empties those
 * tables. InsereCidade, CarregaEstados and CarregaCidades fill the state and city tables the form
 * uses.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Meus_Controles;

namespace nota
{
    public partial class Ns_05_00 : Form_pai3
    {
        // Pesquisa e preenchimento dos dados da nota fiscal
        public void PesquisaNota(int id_nota, string filtro, int tipo_pesquisa)
        {
            // Reset happens first, so a search with no match or with a failing conversion leaves
            // the default empty form and not a mix of the old and new records.
            LimpaCampos();
            string filtro_nota = "";

            // An id_nota of zero or less adds no record_id condition, so only the caller's filtro
            // narrows the search; filtro is appended as raw SQL text and so must bring its own
            // leading AND.
            if (id_nota > 0) 
            {
                // Se foi informado o id da nota, filtra pelo record_id da nota
                filtro_nota = " AND n.record_id = " + id_nota;
            }

            // Busca as informações do cabecalho
            DataTable result = new DataTable();
            // The header joins nota to the client, its type 1 address and empresa_clientes for the
            // current Empresa and uso 28; n.* follows the named columns, and
            // MissingSchemaAction.Add creates all of them in the empty table. Only Rows[0] is read
            // later, so with several matches the first one is shown.
            result.Merge(ConsultaSQL.RetornaDataSet("SELECT n.record_id, d.record_id as idprestador, d.cgc_cic, d.nome, e.endereco, e.numero_imovel, e.complemento, e.bairro, e.cep, e.cidade, e.estado, n.* FROM empresa_clientes ec, nota n, diversos d, diversos_enderecos e WHERE n.cliente_id = d.record_id AND n.cliente_id = ec.cliente_id AND d.record_id = e.empresa_id AND n.empresa_id = ec.empresa_id AND e.tipo_endereco = 1 AND n.empresa_id = " + Empresa + " AND n.uso = 28" + filtro_nota + filtro).Tables[0], true, MissingSchemaAction.Add);

            // The query and these merges run before the try, so a database error here reaches the
            // caller instead of the message box below.
            dtNFSe.Rows.Clear();
            dtNFSe.Merge(result, true, MissingSchemaAction.Add);

            try
            {
                // Row count is never negative, so the second branch covers exactly the case of no
                // match.
                if (result.Rows.Count > 0)
                {
                    // Busca o pedido relacionado a NF 
                    DataTable pedido = ConsultaSQL.RetornaDataSet("SELECT pedido, nota FROM caixa_movimento WHERE uso = 28 and nota = " +
                                                                            result.Rows[0]["nota"] + " AND empresa_id = " + Empresa + "").Tables[0];

                    if (pedido.Rows.Count > 0)
                    {
                        // With no caixa_movimento row the box keeps the "0" set by LimpaCampos.
                        txtPedidoNF.Text = pedido.Rows[0]["pedido"].ToString();
                    }

                    // Auxiliar o armazenamento de informações no campo NFE_chave_acesso
                    string[] nfe_chave_acesso = result.Rows[0]["nfe_chave_acesso"].ToString().Split('|');

                    // Status o campo ISS retido
                    if (Convert.ToBoolean(result.Rows[0]["nota_paulista"]))
                    {
                        // A true nota_paulista selects index 0 of combISSRetido and false selects
                        // index 1, and base_icms_s is shown as the withheld value in both cases. A
                        // DBNull flag makes Convert.ToBoolean throw, which lands in the catch and
                        // clears the form.
                        this.combISSRetido.SelectedIndex = 0;
                        this.txtValorISSRetido.Text = Convert.ToDouble(result.Rows[0]["base_icms_s"]).ToString("n2");
                    }
                    else
                    {
                        this.combISSRetido.SelectedIndex = 1;
                        this.txtValorISSRetido.Text = Convert.ToDouble(result.Rows[0]["base_icms_s"]).ToString("n2");
                    }

                    // Insere a cidade do emitente no CB da aba Emissão
                    InsereCidade("" + nfe_chave_acesso[1].ToString() + "");

                    //  Carrega informações do prestador
                    lblCNPJCPFPrestador.Tag = result.Rows[0]["idprestador"].ToString();
                    // The Tag set just above holds the client record_id; the installments query
                    // reads it back as n.cliente_id, so it must be set before that query.
                    lblCNPJCPFPrestador.Text = result.Rows[0]["cgc_cic"].ToString();
                    lblRazaoSocialPrestador.Text = result.Rows[0]["nome"].ToString();
                    lblCEPPrestador.Text = result.Rows[0]["cep"].ToString();
                    lblEnderecoPrestador.Text = result.Rows[0]["endereco"].ToString();
                    lblNImovelPrestador.Text = result.Rows[0]["numero_imovel"].ToString();
                    lblComplementoPrestador.Text = result.Rows[0]["complemento"].ToString();
                    lblBairroPrestador.Text = result.Rows[0]["bairro"].ToString();
                    lblUFPrestador.Text = result.Rows[0]["estado"].ToString();
                    lblCidadePrestador.Text = result.Rows[0]["cidade"].ToString();

                    // ATUALIZA O CODIGO DO ITEM, PARA TRABALHAR COM A CLASSIFICAÇÃO FISCAL

                    this.txtCodigoItem.Text = result.Rows[0]["di"].ToString();

                    // Preenche o CB na aba TIPO DE PESQUISA
                    if (tipo_pesquisa == 0)
                    {
                        // Whatever tipo_pesquisa is, both search boxes end up with the stored
                        // NFS-e and RPS numbers, and txtPesqRPS then feeds the installments query
                        // below.
                        txtPesqNFs.Text = result.Rows[0]["numero"].ToString();
                        txtPesqRPS.Text = result.Rows[0]["nota"].ToString();
                    }
                    else if (tipo_pesquisa == 1)
                    {
                        txtPesqNFs.Text = result.Rows[0]["numero"].ToString();
                        txtPesqRPS.Text = result.Rows[0]["nota"].ToString();
                    }
                    else
                    {
                        txtPesqNFs.Text = result.Rows[0]["numero"].ToString();
                        txtPesqRPS.Text = result.Rows[0]["nota"].ToString();
                    }

                    // Habilita/Desabilita os botões 
                    string status = "";
                    // A note that is not reversed (estornada false) is shown as FECHADA: print,
                    // reverse and cancel are on, while save and the editing panels are off. A
                    // reversed note is ABERTA and editable again.
                    if (Convert.ToBoolean(result.Rows[0]["estornada"]) == false)
                    {
                        status = "FECHADA";
                        btnImprimirNFSe.Enabled = true;
                        btnEstornarNFSe.Enabled = true;
                        btnCancelarNFSe.Enabled = true;
                        btnSalvarNFSe.Enabled = false;
                        panel2.Enabled = false;
                        panel3.Enabled = false;
                        panel4.Enabled = false;
                        panel5.Enabled = false;
                        panel6.Enabled = false;
                        combDespesa.Enabled = false;
                        btnDefinirFinanceiro.Enabled = false;
                        btnPesquisaServico.Enabled = false;
                    }
                    else
                    {
                        status = "ABERTA";
                        btnImprimirNFSe.Enabled = false;
                        btnEstornarNFSe.Enabled = false;
                        btnCancelarNFSe.Enabled = false;
                        btnSalvarNFSe.Enabled = true;
                        btnDefinirFinanceiro.Enabled = true;
                        panel2.Enabled = true;
                        panel3.Enabled = true;
                        panel4.Enabled = true;
                        panel5.Enabled = true;
                        panel6.Enabled = true;
                        combDespesa.Enabled = true;
                        btnPesquisaServico.Enabled = true;
                    }

                    // CASO CANCELADA
                    if (Convert.ToBoolean(result.Rows[0]["status"]) == false)
                    {
                        // This test comes after the estornada one on purpose: a false status
                        // overrides whatever was set above and leaves only printing enabled.
                        status = "CANCELADA";
                        btnImprimirNFSe.Enabled = true;
                        btnEstornarNFSe.Enabled = false;
                        btnCancelarNFSe.Enabled = false;
                        btnSalvarNFSe.Enabled = false;
                        panel2.Enabled = false;
                        panel3.Enabled = false;
                        panel4.Enabled = false;
                        panel5.Enabled = false;
                        panel6.Enabled = false;
                        combDespesa.Enabled = false;
                        btnDefinirFinanceiro.Enabled = false;
                        btnPesquisaServico.Enabled = false;
                    }


                    // The label shows the last state assigned; for example estornada false and
                    // status false gives FECHADA first and then CANCELADA.
                    lblSituacao.Text = status;


                    // The RPS number comes from the nota column and the NFS-e number from the
                    // numero column.
                    txtNRPS.Text = result.Rows[0]["nota"].ToString();
                    txtNNFSe.Text = result.Rows[0]["numero"].ToString();

                    //Carrega as informações do prestador
                    combUF.Text = nfe_chave_acesso[0];
                    // nfe_chave_acesso holds UF and city separated by '|', part 0 and part 1. A
                    // value without the separator already throws at the InsereCidade call above,
                    // so the catch clears the form.
                    combCidade.Text = nfe_chave_acesso[1];

                    //Carrega informações sobre a Emissão da NF
                    dataEmissaoCompetencia.Value = Convert.ToDateTime(result.Rows[0]["data_emissao"]);

                    // A DBNull serie_sat turns into an empty string through ToString, so null and
                    // empty both fall back to serie.
                    if (!string.IsNullOrEmpty(result.Rows[0]["serie_sat"].ToString()))
                    {
                        txtNSerie.Text = result.Rows[0]["serie_sat"].ToString();
                    }
                    else
                    {
                        txtNSerie.Text = result.Rows[0]["serie"].ToString();
                    }

                    // Service code, activity code and description are kept in the recibo_nfe,
                    // inscricao_estadual and local_embarque columns of nota.
                    txtCodigoServico.Text = result.Rows[0]["recibo_nfe"].ToString();
                    txtCodigoAtividade.Text = result.Rows[0]["inscricao_estadual"].ToString();
                    txtDescricaoServico.Text = result.Rows[0]["local_embarque"].ToString();
                    // "n2" gives two decimals in the current culture, which matches the "0,00"
                    // defaults used by LimpaCampos.
                    double aliq_iss = Convert.ToDouble(result.Rows[0]["aliquota_iss"]);
                    txtAliquotaISS.Text = aliq_iss.ToString("n2");

                    // Carrega dados do financeiro
                    DataTable financeiro = new DataTable();
                    // Links each corrente entry of this nota to its titulos rows, its account name
                    // and its counterpart corrente entry through contrapartida, for the current
                    // company and uso 28.
                    financeiro.Merge(ConsultaSQL.RetornaDataSet("SELECT c.complemento, c.auxiliar_conta as auxiliar, " +
                                                                              " co.descricao as nome_conta, c.diversos_id, d.nome as nome_diveros, t.valor, t.vencimento, '' as tipo_imposto, " +
                                                                              " c1.auxiliar_conta as aux_despesa, c1.nome_conta as nome_despesa " +
                                                                              "FROM corrente c, diversos d, titulos t, contas co, corrente c1, contrapartida cp " +
                                                                              "WHERE " +
                                                                              "t.origem = c.numero AND t.empresa_id = c.empresa_id " +
                                                                              "AND c.nota = t.nota AND c.uso = c1.uso  AND c1.nota = c.nota " +
                                                                              "AND cp.conta = c.numero AND cp.contra = c1.numero AND cp.empresa_id = c1.empresa_id " +
                                                                              "AND cp.nrocomum = c1.nrocomum AND co.empresa_id = c.empresa_id " +
                                                                              "AND co.auxiliar = c.auxiliar_conta AND d.record_id = c.diversos_id " +
                                                                              "AND c.empresa_id = " + Empresa + " AND c.uso = 28 " +
                                                                              "AND c.nota =  " + result.Rows[0]["nota"] + "").Tables[0]);


                    // Busca as informações do rateio por classe no banco de dados

                    dtCentroFinal.Rows.Clear();

                    // The cost-center split is cleared and then filled with the rows saved for
                    // this nota, each row holding the center description, its auxiliary code and
                    // its value.
                    dtCentroFinal.Merge(ConsultaSQL.RetornaDataSet("SELECT cc.descricao as centro, ccm.auxiliar_c, ccm.valor "
                                                                    + "FROM centro_custo_m ccm, centro_custo cc "
                                                                    + "WHERE cc.empresa_id = ccm.empresa_id AND ccm.auxiliar = cc.auxiliar " +
                                                                    " AND ccm.nota =  " + result.Rows[0]["nota"] +
                                                                      " AND ccm.uso = 28 "
                                                                        + "AND ccm.empresa_id = " + Empresa).Tables[0]);

                    //Carrega inf sobre os impostos
                    txtAliquotaPIS.Text = Convert.ToDouble(result.Rows[0]["seguro"]).ToString("n2");
                    txtValorPIS.Text = Convert.ToDouble(result.Rows[0]["pis"]).ToString("n2");
                    txtAliquotaCofins.Text = Convert.ToDouble(result.Rows[0]["Peso_liquido"]).ToString("n2");
                    txtValorCofins.Text = Convert.ToDouble(result.Rows[0]["cofins"]).ToString("n2");
                    txtAliquotaIRRF.Text = Convert.ToDouble(result.Rows[0]["irrf"]).ToString("n2");
                    txtValorIRRF.Text = Convert.ToDouble(result.Rows[0]["imposto_renda"]).ToString("n2");
                    txtAliquotaInss.Text = Convert.ToDouble(result.Rows[0]["aliquota_inss"]).ToString("n2");
                    txtValorINSS.Text = Convert.ToDouble(result.Rows[0]["inss"]).ToString("n2");
                    txtValorISS.Text = Convert.ToDouble(result.Rows[0]["iss"]).ToString("n2");
                    txtAliquotaCSLL.Text = Convert.ToDouble(result.Rows[0]["ii"]).ToString("n2");
                    txtValorCSLL.Text = Convert.ToDouble(result.Rows[0]["csll"]).ToString("n2");
                    // outras is the deduction, icms_s the unconditional discount, icms the
                    // conditional discount, ipi other withholdings, base_icms the calculation base
                    // and servico the service total.
                    txtDeducao.Text = Convert.ToDouble(result.Rows[0]["outras"]).ToString("n2");
                    txtDescIncondicionado.Text = Convert.ToDouble(result.Rows[0]["icms_s"]).ToString("n2");
                    txtDescCondicionado.Text = Convert.ToDouble(result.Rows[0]["icms"]).ToString("n2");
                    txtOutrasRetencoes.Text = Convert.ToDouble(result.Rows[0]["ipi"]).ToString("n2");
                    txtBaseCalculo.Text = Convert.ToDouble(result.Rows[0]["base_icms"]).ToString("n2");
                    txtTotalServico.Text = Convert.ToDouble(result.Rows[0]["servico"]).ToString("n2");
                    // The flag's ToString gives "True" or "False", written over the combo after
                    // the index chosen above.
                    combISSRetido.Text = result.Rows[0]["nota_paulista"].ToString();
                    // The net value is read from mercadoria and the total to pay from total.
                    txtValorLiquido.Text = Convert.ToDouble(result.Rows[0]["mercadoria"]).ToString("n2");
                    txtTotalPagar.Text = Convert.ToDouble(result.Rows[0]["total"]).ToString("n2");

                    // Carrega IBS/CBS

                    txtAliqIBSUF.Text = Convert.ToDouble(result.Rows[0]["perc_ibs_uf"]).ToString("n2");
                    // IBS for the state, IBS for the city and CBS each have a rate column (perc_*)
                    // and an amount column (total_*).
                    txtValorIBSUF.Text = Convert.ToDouble(result.Rows[0]["total_ibs_uf"]).ToString("n2");

                    txtAliqIBSMun.Text = Convert.ToDouble(result.Rows[0]["perc_ibs_municipio"]).ToString("n2");
                    txtValIbsMun.Text = Convert.ToDouble(result.Rows[0]["total_ibs_municipio"]).ToString("n2");

                    txtAliqCBS.Text = Convert.ToDouble(result.Rows[0]["perc_cbs"]).ToString("n2");
                    txtValCBS.Text = Convert.ToDouble(result.Rows[0]["total_cbs"]).ToString("n2");


                    // Called only after every tax box above holds the stored values.
                    CalcularImpostosTotais();

                    //Envia para o DGV o resultado da consulta
                    dtFinanceiro.Rows.Clear();
                    // Depends on txtPesqRPS and the prestador Tag set earlier in this method. It
                    // joins caixa_movimento to nota by client, company, uso, modelo_nota and nota
                    // number, and takes the type text from tabelasitens table 25.
                    dtFinanceiro.Merge(ConsultaSQL.RetornaDataSet("SELECT cm.nrocomum, cm.parcela, cm.vencimento, cm.valor, cm.auxiliar, cm.tipo, cm.banco, cm.agencia," +
                                                                                  " cm.conta, cm.cheque, cm.record_id AS id_caixa_movimento, ti.descricao AS tipo_string, co.descricao AS nome_conta " +
                                                                                  " FROM nota n, caixa_movimento cm, tabelasitens ti, contas co" +
                                                                                  " WHERE cm.empresa_id = " + Empresa + " AND cm.tipo = ti.item AND ti.tabela_id = 25" +
                                                                                  " AND cm.uso = 28 AND cm.empresa_id = co.empresa_id" +
                                                                                  " AND n.cliente_id = cm.diversos_id AND n.empresa_id = cm.empresa_id" +
                                                                                  " AND n.uso = cm.uso AND cm.modelo_nota = n.modelo_nota" +
                                                                                  " AND cm.nota = n.nota AND co.auxiliar = cm.auxiliar" +
                                                                                  " AND cm.nota = " + this.txtPesqRPS.Text + "" +
                                                                                  " AND n.cliente_id = " + lblCNPJCPFPrestador.Tag + "").Tables[0], true, MissingSchemaAction.Add);

                    // Verifica se o valor da parcela é negativo, e converte esse valor para positivo
                    for (int i = 0; i < dtFinanceiro.Rows.Count; i++)
                    {
                        // Stored installment amounts may be negative; they are shown as positive,
                        // so -150,00 becomes 150,00 and the sign is not kept in dtFinanceiro.
                        if (Convert.ToDouble(dtFinanceiro.Rows[i]["valor"]) < 0)
                        {
                            dtFinanceiro.Rows[i]["valor"] = Convert.ToDouble(dtFinanceiro.Rows[i]["valor"]) * -1;
                        }
                    }

                    // Faz um backup das informações do Financeiro
                    dtBkfinanceiro.Rows.Clear();
                    // The copy is taken after the sign change, so dtBkfinanceiro also holds
                    // positive values, and the merge keeps dtFinanceiro's columns.
                    dtBkfinanceiro.Merge(dtFinanceiro, true, MissingSchemaAction.Add);

                    // Desabilita o pedido

                    if (Convert.ToInt32(result.Rows[0]["pedido"]) > 0)
                    {
                        // A stored order number above zero locks the order box; zero leaves it
                        // editable. A DBNull pedido throws and lands in the catch.
                        txtPedidoNF.Enabled = false;
                    }
                    else
                    {
                        txtPedidoNF.Enabled = true;
                    }
                }
                else if (result.Rows.Count == 0)
                {
                    //Verifica se o que foi pesquisado é numero de RPS ou NFS-e
                    if (tipo_pesquisa == 0)
                    {
                        // tipo_pesquisa 0 means an RPS search and 1 an NFS-e search; any other
                        // value clears the form without a message.
                        MessageBox.Show("O número de RPS pesquisado não existe!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPesqRPS.Focus();
                    }
                    else if (tipo_pesquisa == 1)
                    {
                        MessageBox.Show("O número de NFS-e pesquisado não existe!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPesqNFs.Focus();
                    }

                    // LimpaCampos also empties both search boxes, so the number the user typed is
                    // gone after the warning.
                    LimpaCampos();
                }
            }
            catch
            {
                // Any exception inside the try, including a missing column or a failed conversion,
                // ends here with one generic message, a full reset and focus on the RPS box.
                MessageBox.Show("Erro ao carregar informações sobre o RPS!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LimpaCampos();
                txtPesqRPS.Focus();
            }
        }

        // Definir metodo para inserir a cidade de emissao na aba de Emissao
        public void InsereCidade(string nome_cidade)
        {
            // Clearing first leaves dtCidades with exactly one row, the given city name, so the
            // city list shows only that name.
            dtCidades.Rows.Clear();
            DataRow linhaNova = dtCidades.NewRow();
            linhaNova["nome_cidade"] = nome_cidade;
            dtCidades.Rows.Add(linhaNova);
        }

        //Verifica o regime tributário
        public string VerificaRegime(string tipo_emp)
        {
            // Codes "1" to "4" map to a regime label; any other value, null included, returns an
            // empty string.
            switch (tipo_emp)
            {
                case "1":
                    return "NORMAL";
                case "2":
                    return "EPP";
                case "3":
                    return "MICRO";
                case "4":
                    return "SIMPLES NACIONAL";
                default:
                    return "";
            }
        }

        // Metodo de limpar campos
        public void LimpaCampos()
        {
            // These members go back to their empty values before the controls are reset.
            this.tem_dinheiro = false;
            this.DataEmissao = "";
            this.caixaid = 0;
            this.NumeroComum1 = 0;


            // Dividir o parametros
            string[] parametros_gerais_separados = this.parametros_gerais.Split(';');


            txtPedidoNF.Enabled = true;

            // parametros_gerais is split on ';': part 0 is the manual calculation flag and part 1
            // the default text for combISSRetido. With only one part the combo text is left as it
            // was.
            if (parametros_gerais_separados.Length > 1)
            {
                combISSRetido.Text = parametros_gerais_separados[1];
            }
            // bool.TryParse accepts "true" or "false" in any case, so "True;X" checks the box and
            // sets the combo to X, while a value such as "1" fails to parse and leaves it
            // unchecked.
            ckCalculosManuais.Checked = bool.TryParse(parametros_gerais_separados[0], out bool calculosManuais) && calculosManuais;

            // The defaults match a new, editable note: panels and financial setup are on, while
            // print, reverse, cancel and save are off until a record is loaded.
            combDespesa.Enabled = true;
            panel2.Enabled = true;
            panel3.Enabled = true;
            panel4.Enabled = true;
            panel5.Enabled = true;
            panel6.Enabled = true;
            btnDefinirFinanceiro.Enabled = true;
            btnImprimirNFSe.Enabled = false;
            btnEstornarNFSe.Enabled = false;
            btnCancelarNFSe.Enabled = false;
            btnSalvarNFSe.Enabled = false;
            // A Tag of "0" means that no client is loaded.
            lblCNPJCPFPrestador.Tag = "0";
            lblCNPJCPFPrestador.Text = "";
            lblRazaoSocialPrestador.Text = "";
            lblCEPPrestador.Text = "";
            lblEnderecoPrestador.Text = "";
            lblNImovelPrestador.Text = "";
            lblComplementoPrestador.Text = "";
            lblBairroPrestador.Text = "";
            lblUFPrestador.Text = "";
            lblCidadePrestador.Text = "";
            lblSituacao.Text = "ABERTA";
            dataEmissaoCompetencia.Value = System.DateTime.Now;
            txtNRPS.Text = "";
            txtNNFSe.Text = "";
            txtNSerie.Text = "";
            txtCodigoServico.Text = "";
            txtCodigoAtividade.Text = "";
            txtDescricaoServico.Text = "";
            // Money boxes default to "0,00" with a comma decimal separator, the form the rest of
            // the screen writes.
            txtAliquotaISS.Text = "0,00";
            txtValorISS.Text = "0,00";
            txtPesqRPS.Text = "";
            txtPesqNFs.Text = "";
            txtAliquotaPIS.Text = "0,00";
            txtValorPIS.Text = "0,00";
            txtAliquotaCofins.Text = "0,00";
            txtValorCofins.Text = "0,00";
            txtAliquotaIRRF.Text = "0,00";
            txtValorIRRF.Text = "0,00";
            txtAliquotaInss.Text = "0,00";
            txtValorINSS.Text = "0,00";
            txtAliquotaCSLL.Text = "0,00";
            txtValorCSLL.Text = "0,00";
            txtDeducao.Text = "0,00";
            txtDescIncondicionado.Text = "0,00";
            txtDescCondicionado.Text = "0,00";
            txtOutrasRetencoes.Text = "0,00";
            txtBaseCalculo.Text = "0,00";
            txtValorLiquido.Text = "0,00";
            txtTotalServico.Text = "0,00";
            txtValorISSRetido.Text = "0,00";
            txtTotalPagar.Text = "0,00";
            txtPedido.Text = "";
            // "0" in the order box means that no order is linked.
            txtPedidoNF.Text = "0";

            //Limpando campos IBS/UF/Municípios

            txtAliqCBS.Text = "0,00";
            txtAliqIBSUF.Text = "0,00";
            txtValCBS.Text = "0,00";
            txtValorIBSUF.Text = "0,00";
            txtAliqIBSMun.Text = "0,00";
            txtValIbsMun.Text = "0,00";

            // Limpa dtFinanceiro e dtBkFinanceiro

            dtFinanceiro.Rows.Clear();

            // The backup is cleared together with dtFinanceiro, so the two tables stay in step
            // when no note is loaded.
            dtBkfinanceiro.Rows.Clear();

            // dtNFSe is emptied here, and PesquisaNota clears it again before loading new header
            // rows.
            dtNFSe.Rows.Clear();


            // FORÇANDO O PREENCHIMENTO DOS COMBOBOX PARA PREENCHER AS CIDADES NO OUTRO COMBOBOX 
            combUF.Text = "SP";


            // dtCidades is not cleared here, so each call appends another row; only InsereCidade
            // and CarregaCidades empty it.
            DataRow linhaNova = dtCidades.NewRow();
            linhaNova["nome_cidade"] = "SAO CARLOS";
            dtCidades.Rows.Add(linhaNova);

            // LIMPAR DATATABLE DO RATEIO POR CENTRO DE CUSTO

            dtCentroCusto.Rows.Clear();

            // Both the working cost-center table and the final split are emptied.
            dtCentroFinal.Rows.Clear();
            // DI CAMPO CHAVE DA TABELA CODIGO FISCAL

            this.txtCodigoItem.Text = "";

            // The expense combo goes back to the account stored in conta_despesa_padrao.
            combDespesa.SelectedValue = conta_despesa_padrao;

            // Rebuilt last, after every tax box has its default value.
            CriarGridImpostos();
        }

        // Definir metodo de carregar estados
        public void CarregaEstados()
        {
            // Existing states are dropped first, and the table then holds the states of pais_id 31
            // ordered by abbreviation.
            dtEstados.Rows.Clear();
            dtEstados.Merge(ConsultaSQL.RetornaDataSet("SELECT uf, record_id FROM estados WHERE pais_id = 31 ORDER BY uf").Tables[0], true, MissingSchemaAction.Add);
        }

        /// <summary>
        /// Filters cities by combUF.SelectedValue, so it must run only after a state has been
        /// selected in combUF.
        /// </summary>
        public void CarregaCidades()
        {
            dtCidades.Rows.Clear();
            // The table is emptied first, so after the call it holds only the cities of the
            // selected state, ordered by name.
            dtCidades.Merge(ConsultaSQL.RetornaDataSet("SELECT nome_cidade FROM cidades WHERE estado_id = " + combUF.SelectedValue + " ORDER BY nome_cidade ").Tables[0], true, MissingSchemaAction.Add);
        }
    }
}
