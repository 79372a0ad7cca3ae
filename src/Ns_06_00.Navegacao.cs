/*
 * Loads and shows a service invoice on this form, moving between records and building a preview
 * report. Enter or Tab in any of the three search boxes calls CarregarNFSe with mode 0, 1 or 2.
 * The arrow pictures step the number held in dtPedido's first row up or down, then replay that
 * same key path. The loaders share form state such as Empresa, uso_nfse_nacional and tomador_id,
 * and each clears its table before merging in a fresh query result. MontaPreDanfe reads drTomador,
 * set by CarregarDadosTomador, and drEmitente, so both rows must be filled before a preview is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mestre;
using Meus_Controles;
using financeiro;
using CrystalDecisions.Shared;
using MessagingToolkit.QRCode;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;
using dataset;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {


        /// <summary>
        /// Parses with the current culture and formats with "n2", giving group separators and two
        /// decimals. For example, "1234,5" under a comma-decimal culture becomes "1.234,50". Text
        /// that is not a number throws FormatException to the caller.
        /// </summary>
        public string ConverteDouble(string valor)
        {
            double v = Convert.ToDouble(valor);
            return (v.ToString("n2"));
        }

        /// <summary>
        /// Only text that trims and parses as a long reaches the SQL string, so " 42 " gives "42"
        /// and "-5" stays "-5". Anything else, including null, empty or "4a", becomes the literal
        /// NULL. A condition such as "nota = NULL" matches no rows, so the query returns an empty
        /// table instead of failing.
        /// </summary>
        private static string FiltrarNumeroSql(string texto)
        {
            long numero_sql;
            if (texto != null && long.TryParse(texto.Trim(), out numero_sql))
                return numero_sql.ToString();
            return "NULL";
        }

        /// <summary>
        /// Switches the eight editing panels together, so the whole form becomes editable or
        /// read-only at once.
        /// </summary>
        public void HabilitarPaineis(bool habilitar)
        {

            pnEmitente.Enabled = habilitar;
            pnDadosTomador.Enabled = habilitar;
            pnDadosGerais.Enabled = habilitar;
            pnTopoFinanceiro.Enabled = habilitar;
            pnTopoServicos.Enabled = habilitar;
            pnServicos.Enabled = habilitar;
            pnTotalizadores.Enabled = habilitar;
            pnFinanceiro.Enabled = habilitar;
        }
        /// <summary>
        /// Scans the main window's MDI children by Name and returns true at the first match, or
        /// false when none matches. For Ge_23_23 it also keeps the found instance in ge_23_00, so
        /// the caller can reuse the open window instead of creating another.
        /// </summary>
        public bool Verifica_Aberto(string nome_form)
        {

            for (int x = 0; x < Mestre.Ge_00_00.mestre.MdiChildren.GetLength(0); x++)
            {
                if (Mestre.Ge_00_00.mestre.MdiChildren[x].Name.ToString() == nome_form)
                {
                    if (nome_form == "Ge_23_23")
                    {
                        ge_23_00 = (Ge_23_23)Mestre.Ge_00_00.mestre.MdiChildren[x];
                    }

                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Fills dtServicos with the lines of the saved note whose number is typed in txtPesqDPS,
        /// joined to stock by company and product code. The operator column comes from the line's
        /// dados_issqn, and the lines are ordered by item. Merge with MissingSchemaAction.Add adds
        /// any column the table lacks, so the aliases here set the grid's column names. A
        /// non-numeric search number leaves the table empty.
        /// </summary>
        public void CarregarServicosNota()
        {
            Mestre.classes.comandos_sql sql = new Mestre.classes.comandos_sql();
            dtServicos.Rows.Clear();
            dtServicos.Merge(sql.RetornaDataSet(" SELECT ni.record_id, ni.codigo as codigo_servico, ni.produto, ni.unitario as valor, ni.estoque_id, ni.quantidade, ni.unidade, ni.unidade_nro, ni.dados_issqn as operador, e.nbs, e.tipo as tipo_produto, ni.codigo_servico as cod_serv_municipal "
                                                + " FROM nota_item ni, estoque e "
                                                + " WHERE ni.empresa_id = e.empresa_id AND ni.codigo = e.codigo "
                                                + " AND ni.empresa_id = " + Empresa.ToString() + " and ni.nota = " + FiltrarNumeroSql(txtPesqDPS.Text) + " and ni.uso = " + uso_nfse_nacional.ToString() + " ORDER by ni.item").Tables[0], true, MissingSchemaAction.Add);


        }
        /// <summary>
        /// Same column set as CarregarServicosNota, but the rows come from the order lines for
        /// txtPesqPedido, joined to stock by estoque_id. Here the operator is always '+', only uso
        /// = 1 lines are read, and the municipal service code comes from stock rather than from the
        /// line. Because both loaders use the same aliases, the grid and later totals read these
        /// lines the same way.
        /// </summary>
        public void CarregarServicosPedido()
        {
            Mestre.classes.comandos_sql sql = new Mestre.classes.comandos_sql();
            dtServicos.Rows.Clear();
            dtServicos.Merge(sql.RetornaDataSet(
                             " SELECT pi.record_id, pi.codigo as codigo_servico,produto, pi.unitario as valor, pi.estoque_id, pi.quantidade, pi.unidade,pi.unidade_nro, '+' AS operador, e.nbs, e.tipo as tipo_produto, e.codigo_servico as cod_serv_municipal  "
                             + " FROM pedido_item  pi, estoque e "
                             + " WHERE  pi.estoque_id = e.record_id"
                             + " AND pi.empresa_id = " + Empresa.ToString() + " and pi.pedido = " + FiltrarNumeroSql(txtPesqPedido.Text) + " and pi.uso = 1 ORDER BY pi.item").Tables[0], true, MissingSchemaAction.Add);
        }
        public void CarregarDadosTomador()
        {

            // Address type "1" is passed to CarregaDiversos together with the extra filter on the
            // taker's record id.
            List<string> tipo_endereco = new List<string>() { "1" };
            DataTable dtpessoa = SQLPadrao.CarregaDiversos(" AND d.record_id = " + tomador_id.ToString(), tipo_endereco);
            // Only the first returned row is used. With no row, every label and field below keeps
            // its previous value, including drTomador.
            if (dtpessoa.Rows.Count > 0)
            {

                drTomador = dtpessoa.Rows[0];
                tomador_id = Convert.ToInt32(dtpessoa.Rows[0]["record_id"].ToString());
                lblCNPJTomador.Tag = dtpessoa.Rows[0]["record_id"].ToString();
                lblCNPJTomador.Text = padrao.utilitarios.RetornaMascaraCPFCNPJ(dtpessoa.Rows[0]["cgc_cic"].ToString());
                lblIMTomador.Text = dtpessoa.Rows[0]["inscricao_municipal"].ToString();
                inscricao_estadual = dtpessoa.Rows[0]["inscricao_estadual"].ToString();
                // Name and address parts have accents and special characters stripped before
                // display.
                lblNomeTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtpessoa.Rows[0]["nome"].ToString()));
                lblCEPTomador.Text = padrao.utilitarios.RetornaMascaraCep(dtpessoa.Rows[0]["cep"].ToString());
                lblEnderecoTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtpessoa.Rows[0]["endereco"].ToString()));
                lblNroTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtpessoa.Rows[0]["numero_imovel"].ToString()));
                lblBairroTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtpessoa.Rows[0]["bairro"].ToString()));
                lblCidadeTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtpessoa.Rows[0]["cidade"].ToString()));
                lblUFTomador.Text = dtpessoa.Rows[0]["estado"].ToString();
                lblComplementoTomador.Text = dtpessoa.Rows[0]["complemento"].ToString();
                // The taker's state also becomes the default state of service provision.
                cbUFPrestacao.Text = dtpessoa.Rows[0]["estado"].ToString();
                lblTipoRegime.Text = VerificaRegime(dtpessoa.Rows[0]["tipo_empresa"].ToString());


                // The payment plan column must hold an integer text, since Convert.ToInt32 throws
                // on anything else.
                plano_pagto_cliente = Convert.ToInt32(dtpessoa.Rows[0]["plano_pagamento"].ToString());

                // When the taker's city is not in the list, the list is replaced by that single
                // city so the combo can show it. Any cities loaded earlier are dropped.
                if (cbCidadePrestacao.Items.Contains(dtpessoa.Rows[0]["cidade"].ToString()))
                    cbCidadePrestacao.Text = dtpessoa.Rows[0]["cidade"].ToString();
                else
                {
                    cbCidadePrestacao.Items.Clear();
                    cbCidadePrestacao.Items.Add(dtpessoa.Rows[0]["cidade"].ToString());
                    cbCidadePrestacao.Text = dtpessoa.Rows[0]["cidade"].ToString();
                }
            }



        }
        /// <summary>
        /// Shared PreviewKeyDown handler for the three search boxes, and also called directly by
        /// the arrow handler below. The sender is cast to TextBox_global, and its Name picks the
        /// load mode: order 0, DPS 1, NFS-e 2. An unknown name does nothing.
        /// </summary>
        public void txtPesqPedido_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                switch (((Meus_Controles.TextBox_global)sender).Name)
                {

                    case "txtPesqPedido":
                        CarregarNFSe(0);
                        break;

                    case "txtPesqDPS":
                        CarregarNFSe(1);
                        break;

                    case "txtPesqNFs":

                        CarregarNFSe(2);
                        break;



                }
            }

        }
        /// <summary>
        /// Click handler shared by six arrow pictures. It takes the current number from the first
        /// row of dtPedido, writes the number plus or minus one into the matching search box, and
        /// passes a synthetic Return to the key handler so loading runs as if the user typed it.
        /// The outer empty catch means any failure, such as a missing column or a failed cast,
        /// leaves the form silently unchanged.
        /// </summary>
        private void picPedAnt_Click(object sender, EventArgs e)
        {
            try
            {
                int pedido = 0;
                int proximo = 0;
                if (dtPedido.Rows.Count > 0)
                {
                    switch (((System.Windows.Forms.PictureBox)sender).Name)
                    {
                        case "picPedAnt":
                            // The direct int cast needs the column to hold a boxed Int32,
                            // otherwise the outer catch swallows the error. For example, order 15
                            // loads 14, while at 1 the arrow is disabled instead of going to 0.
                            pedido = (int)dtPedido.Rows[0]["pedido"];

                            if (pedido > 1)
                            {
                                txtPesqPedido.Text = (Convert.ToInt32(dtPedido.Rows[0]["pedido"]) - 1).ToString();
                                txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                            }
                            else
                            {
                                picPedAnt.Enabled = false;
                            }
                            break;
                        case "picPedProx":

                            if (dtPedido.Rows.Count > 0)
                            {
                                // Keeps the current number so the fallback below can reload it.
                                proximo = (int)dtPedido.Rows[0]["pedido"];
                                // If loading the next number throws, the catch reloads the current
                                // number, so the form still shows a record. For example, current
                                // 15 tries 16 and falls back to 15.
                                try
                                {
                                    pedido = Convert.ToInt32(dtPedido.Rows[0]["pedido"]) + 1;
                                    txtPesqPedido.Text = (Convert.ToInt32(dtPedido.Rows[0]["pedido"]) + 1).ToString();
                                    txtPesqPedido.Text = pedido.ToString();
                                    txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                                }
                                catch
                                {
                                    pedido = proximo;
                                    txtPesqPedido.Text = proximo.ToString();
                                    txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                                }
                            }
                            break;
                        // Steps the DPS number by the same rule, reading the nota column and
                        // loading through txtPesqDPS.
                        case "picRPSAnt":
                            pedido = (int)dtPedido.Rows[0]["nota"];

                            if (pedido > 1)
                            {
                                txtPesqDPS.Text = (Convert.ToInt32(dtPedido.Rows[0]["nota"]) - 1).ToString();
                                txtPesqPedido_PreviewKeyDown(txtPesqDPS, new PreviewKeyDownEventArgs(Keys.Return));
                            }
                            else
                            {
                                picPedAnt.Enabled = false;
                            }
                            break;
                        case "picRPSProx":

                            if (dtPedido.Rows.Count > 0)
                            {
                                proximo = (int)dtPedido.Rows[0]["nota"];
                                try
                                {
                                    pedido = Convert.ToInt32(dtPedido.Rows[0]["nota"]) + 1;
                                    txtPesqDPS.Text = (Convert.ToInt32(dtPedido.Rows[0]["nota"]) + 1).ToString();
                                    txtPesqDPS.Text = pedido.ToString();
                                    txtPesqPedido_PreviewKeyDown(txtPesqDPS, new PreviewKeyDownEventArgs(Keys.Return));
                                }
                                catch
                                {
                                    pedido = proximo;
                                    txtPesqPedido.Text = proximo.ToString();
                                    txtPesqPedido_PreviewKeyDown(txtPesqPedido, new PreviewKeyDownEventArgs(Keys.Return));
                                }
                            }
                            break;
                        // Steps the NFS-e number by the same rule, reading the numero column and
                        // loading through txtPesqNFs.
                        case "picNFSeAnt":
                            pedido = (int)dtPedido.Rows[0]["numero"];

                            if (pedido > 1)
                            {
                                txtPesqNFs.Text = (Convert.ToInt32(dtPedido.Rows[0]["numero"]) - 1).ToString();
                                txtPesqPedido_PreviewKeyDown(txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Return));
                            }
                            else
                            {
                                picPedAnt.Enabled = false;
                            }
                            break;
                        case "picNFSeProx":

                            if (dtPedido.Rows.Count > 0)
                            {
                                proximo = (int)dtPedido.Rows[0]["numero"];
                                try
                                {
                                    pedido = Convert.ToInt32(dtPedido.Rows[0]["numero"]) + 1;
                                    txtPesqNFs.Text = (Convert.ToInt32(dtPedido.Rows[0]["numero"]) + 1).ToString();
                                    txtPesqNFs.Text = pedido.ToString();
                                    txtPesqPedido_PreviewKeyDown(txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Return));
                                }
                                catch
                                {
                                    pedido = proximo;
                                    txtPesqNFs.Text = proximo.ToString();
                                    txtPesqPedido_PreviewKeyDown(txtPesqNFs, new PreviewKeyDownEventArgs(Keys.Return));
                                }
                            }
                            break;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the note header row for the DPS number typed in txtPesqDPS. When possui_nota is
        /// false, it returns before the clear, so dtRPS keeps whatever it held. uso_nfse_nacional
        /// filters both uso and modelo_nota.
        /// </summary>
        private void CarregarNFSeRPS()
        {


            if (possui_nota == false)
                return;

            Mestre.classes.comandos_sql sql = new Mestre.classes.comandos_sql();
            dtRPS.Rows.Clear();
            dtRPS.Merge(sql.RetornaDataSet(" SELECT * "
                   + " FROM nota WHERE empresa_id = " + Empresa.ToString() + " and uso = " + uso_nfse_nacional.ToString() + " and nota = " + FiltrarNumeroSql(txtPesqDPS.Text) + " AND modelo_nota = " + uso_nfse_nacional.ToString()
                   ).Tables[0], true, MissingSchemaAction.Add);

        }
        /// <summary>
        /// Fetches the stored XML for the DPS number shown in txtDPS, from active nota_calculos
        /// rows of tipo_nota 31. Only the first row is used. With no row, XMLGerado keeps its
        /// earlier value.
        /// </summary>
        private void CarregarXML()
        {

            Mestre.classes.comandos_sql sql = new Mestre.classes.comandos_sql();
            dtXML.Rows.Clear();
            dtXML.Merge(sql.RetornaDataSet
                ("SELECT * FROM nota_calculos  " +
                "WHERE ativo = true AND tipo_nota = 31 "+
                " AND empresa_id = " + Empresa.ToString() + " AND numero =  " + FiltrarNumeroSql(txtDPS.Text) + "").Tables[0], true, MissingSchemaAction.Add);
            if (dtXML.Rows.Count > 0)
            {
                // A percentual of 0 marks descricao as plain text. Any other value means it holds
                // GZip data that DescompactarGZip turns back into text.
                if (Convert.ToInt32(dtXML.Rows[0]["percentual"]) == 0)
                {
                    XMLGerado = dtXML.Rows[0]["descricao"].ToString();
                }
                else
                {
                    XMLGerado = nfe_nacional.DescompactarGZip(dtXML.Rows[0]["descricao"].ToString());
                }

            }

        }
        /// <summary>
        /// Builds a one-row table with taker, issuer and tax fields and binds it, with a QR code,
        /// to the Ns_06_60 report shown in crPre. drTomador and drEmitente must already hold rows,
        /// or the indexers throw before the try block.
        /// </summary>
        public void MontaPreDanfe()
        {
            dtRelatorio.Rows.Clear();

            DataRow row = dtRelatorio.NewRow();

            row["cnpj_cpf_nif_tomador"] = drTomador["cgc_cic"];
            row["nome_tomador"] = drTomador["nome"];
            row["inscricao_mun_tomador"] = drTomador["inscricao_municipal"];
            row["cep_tomador"] = drTomador["cep"];
            // The taker's address is assembled as "street, number - district". The issuer's
            // address below uses the same layout, without a space after the comma.
            row["endereco_tomador"] = drTomador["endereco"]?.ToString() + ", " + drTomador["numero_imovel"]?.ToString() + " - " + drTomador["bairro"]?.ToString();
            row["telefone_tomador"] = drTomador["fone"];
            row["email_tomador"] = drTomador["email"];
            row["mun_tomador"] = drTomador["cidade"];
            row["cnpj_cpf_nif_emitente"] = padrao.utilitarios.RetornaMascaraCPFCNPJ(drEmitente["cgc_cic"].ToString());
            row["nome_emitente"] = drEmitente["nome"].ToString();
            row["inscricao_municipal_emit"] = "";
            row["cep_emit"] = drEmitente["cep"].ToString();
            row["endereco_emitente"] = drEmitente["endereco"].ToString() + "," + drEmitente["numero_imovel"].ToString() + " - " + drEmitente["bairro"].ToString();
            row["telefone_emit"] = drEmitente["fone"].ToString();
            row["email_emit"] = "";
            row["municipio_emit"] = drEmitente["cidade"].ToString();
            row["cod_tributacao_nac"] = cbCodServico.Text;
            row["status"] = false;
            row["nfe_chave_acesso"] = txtChaveAcesso.Text;
            // All three date fields take only the date part of dtEmissao, formatted as dd/MM/yyyy.
            row["data_emissao"] = dtEmissao.Value.Date.ToString("dd/MM/yyyy");
            row["data_hora_nfs"] = dtEmissao.Value.Date.ToString("dd/MM/yyyy");
            row["data_hora_dps"] = dtEmissao.Value.Date.ToString("dd/MM/yyyy");
            row["serie"] = txtSerie.Text;
            row["municipio_incid_issqn"] = cbCidadeIncIBS.Text;
            row["cod_tributacao_mun"] = txtCodTribMunicipal.Text;
            row["pais_prestacao"] = "BRASIL";
            row["local_prestacao"] = cbCidadePrestacao.Text;
            row["trib_issqn"] = cbTribISSNPadrao.Text;
            // Currency formatting uses the current culture. This conversion sits outside the try
            // block, so a non-numeric total throws to the caller rather than showing the message
            // box.
            row["valor_servico"] = Convert.ToDouble(txtTotalServico.Text).ToString("C2");
            row["tipo_imunidade"] = cbTipoImunidadeIss.Text;
            row["regime_esp_trib"] = cbTribISSNPadrao.Text;
            row["susp_issqn"] = "";
            row["nro_proc_susp"] = txtNumeroProcessoISS.Text.Trim();
            row["benef_mun"] = txtValorBenefMunicipal.Text;
            row["calculo_bm"] = txtValorBenefMunicipal.Text;
            row["bc_issqn"] = txtBaseCalculo.Text;
            row["aliq_aplicada"] = txtAliquotaISS.Text;
            row["retencao_issqn"] = cbISSRetido.Text;
            // These tax amounts are fixed zero texts in comma-decimal form, not values computed
            // from the form.
            row["issqn_apurado"] = "0,00";
            row["ret_pis_cofins"] = "0,00";
            row["cp"] = txtValorINSS.Text;
            row["total_trib_federal"] = "0,00";
            row["desc_condicionado"] = txtDescCondicionado.Text;
            // From here on, a conversion error in any field is shown as a message and the report
            // is not assigned.
            try
            {
                row["desc_incond"] = Convert.ToDouble(txtDescIncondicionado.Text).ToString("C2");
                row["issqn_ret"] = "0,00";
                row["irrf_iss_csll_ret"] = txtValorIRRF.Text;
                row["pis_cofins_ret"] = txtValorPIS.Text;
                row["valor_liquido"] = Convert.ToDouble(txtValorLiquido.Text).ToString("c2");
                row["val_federais"] = Convert.ToDouble(0).ToString("c2");
                row["val_estaduais"] = Convert.ToDouble(0).ToString("c2");
                row["val_municipais"] = Convert.ToDouble(0).ToString("c2");
                row["simples_data_compet"] = cbOpcSimplesPadrao.Text;
                row["reg_apuracao_trib"] = cbApuracaoTribSN.Text;
                row["tot_deduc_reduc"] = "0,00";
                row["info_compl"] = "NBS:" + nbs_padrao;
                row["desc_servico"] = txtDescServico.Text;
                row["nota"] = txtDPS.Text;
                row["numero"] = txtNFs.Text;
                row["pis"] = txtValorPIS.Text;
                row["cofins"] = txtValorCofins.Text;
                row["csll"] = txtValorCSLL.Text;
                row["irrf"] = txtValorIRRF.Text;
                // These three columns are set a second time with the same sources as above, so
                // their values do not change.
                row["municipio_emit"] = drEmitente["cidade"];
                row["mun_tomador"] = drTomador["cidade"];
                row["municipio_incid_issqn"] = cbCidadeIncIBS.Text;

                dtRelatorio.Rows.Add(row);

                // The QR code encodes the public NFS-e consultation page with the trimmed access
                // key appended as the chave parameter.
                string url = "https://www.nfse.gov.br/ConsultaPublica/?tpc=1&chave=" + txtChaveAcesso.Text.Trim();

                Mestre.classes.monta_nfe monta_nfEstatico = new Mestre.classes.monta_nfe();
                byte[] qrcode = monta_nfEstatico.CriarQrCode(url);

                // The QR image bytes go into the logotipo column of a one-row banco table, which
                // the report binds as its image source.
                dts1.bancoDataTable banco = new dts1.bancoDataTable();
                DataRow r = banco.NewRow();
                r["logotipo"] = qrcode;
                banco.Rows.Add(r);

                Ns_06_60 relatorio = new Ns_06_60();
                relatorio.Database.Tables["nota"].SetDataSource(dtRelatorio);
                relatorio.Database.Tables["banco"].SetDataSource(banco);
                // The situacao_nota parameter marks the printout as having no fiscal value, since
                // this is only a preview.
                relatorio.DataDefinition.ParameterFields["situacao_nota"].ApplyCurrentValues(Mestre.classes.CrystalFuncoes.DefinirParametros("SEM VALOR FISCAL"));


                crPre.ReportSource = relatorio;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

          
        }
    }
}
