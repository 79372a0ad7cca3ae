/*
 * Fills the settings screen from a configuration object that monta_nfe.CarregarConfiguracoes
 * builds. The values go into radio buttons, check boxes, text boxes, combo boxes and the dataset
 * dsConfig. Most groups of controls sit in their own try block with an empty catch, so an
 * exception skips only the rest of that group and later groups still load. The IBS, CBS, IS, SAT
 * and PIS/COFINS parts are not wrapped, so an exception there leaves the method. CarregaCfo and
 * CarregaNCM query the database to build autocomplete lists of CFOP and NCM codes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;

namespace nota
{
    public partial class Nt_03_00 : Meus_Controles.Form_pai2
    {
        //Configurações XML
        public void CarregarConfiguracoes()
        {
            var xml = new monta_nfe();
            var configsnfe = new ConfiguracoesNFe();
            // The lookup uses the form's campo_NCnumero, campo_NCtipo_nota and current
            // nome_configuracao. The object created on the line above is replaced by the returned
            // instance.
            configsnfe = xml.CarregarConfiguracoes("", campo_NCnumero, campo_NCtipo_nota, nome_configuracao);

            // When the load is incomplete, no control is touched and only the error message below
            // is shown.
            if (configsnfe.CarregouConfigCompleto)
            {
                // Only for number 50 with note type 10 is the configuration name taken from the
                // loaded result and shown in the label. Any other combination keeps the form's
                // existing nome_configuracao.
                if(campo_NCnumero == 50 && campo_NCtipo_nota == 10)
                {
                    nome_configuracao = configsnfe.nome_configuracao;
                    lblConfiguracao.Text = nome_configuracao;
                }

                var erro = xml.erros_configuracoes;

                // Clearing first stops rows from an earlier load from surviving. The merge uses
                // MissingSchemaAction.Add, so tables and columns that exist only in the loaded
                // dataset are added to dsConfig.
                dsConfig.Clear();
                dsConfig.Merge(configsnfe.DsConfig, true, MissingSchemaAction.Add);

                // Each of the four buttons is assigned true or false. For example, Tipo_regime 3
                // checks only rbLucroReal, and a value outside 1–4 leaves all four unchecked.
                rbSimples.Checked = configsnfe.Tipo_regime == 1;
                rbSimples2.Checked = configsnfe.Tipo_regime == 2;
                rbLucroReal.Checked = configsnfe.Tipo_regime == 3;
                rbMei.Checked = configsnfe.Tipo_regime == 4;

                // Convert.ToInt32, Convert.ToBoolean and SelectedIndex throw on values they cannot
                // convert or that are out of range. When that happens, the remaining assignments
                // in this block, including the CSC split, are skipped.
                try
                {
                    versaoXML = configsnfe.VersaoXML;
                    txtSerie.Text = configsnfe.Serie_nota;
                    txtCFOP.Text = configsnfe.Cfop_padrao;
                    cbOrientacao.SelectedIndex = Convert.ToInt32(configsnfe.Orientacao);
                    ckMonitoracao.Checked = Convert.ToBoolean(configsnfe.Monitoracao);
                    ckGerarFinanceiro.Checked = Convert.ToBoolean(configsnfe.Gera_financeiro);
                    ckImprimirVencimentos.Checked = Convert.ToBoolean(configsnfe.Imprimir_vencimentos);
                    ckEnviarXMLPDF.Checked = Convert.ToBoolean(configsnfe.Enviar_xml_pdf);
                    ckDesabilitarEspCFOP.Checked = Convert.ToBoolean(configsnfe.Espelhar_CFOP);
                    cbTipoNotaPadrao.SelectedIndex = Convert.ToInt32(configsnfe.ModeloNota);
                    ckImprimirDataSaida.Checked = Convert.ToBoolean(configsnfe.Imprimir_data_saida);
                    ckEndRetirada.Checked = Convert.ToBoolean(configsnfe.Endereco_retirada_xml);
                    ckEndEntrega.Checked = Convert.ToBoolean(configsnfe.Endereco_entrega_xml);
                    cbEnderecoPadrao.Text = configsnfe.Tipo_endereco_padrao;

                    txtEmailContador.Text = configsnfe.Email_contador;
                    txtSerieNFCe.Text = configsnfe.Serie_nfce;
                    ckSalvarPDFNFe.Checked = Convert.ToBoolean(configsnfe.Salvar_pdf_nfe);
                    ckMostrarCupom.Checked = Convert.ToBoolean(configsnfe.MostrarCupom);
                    ckNaoEstornarPedidoSAT.Checked = Convert.ToBoolean(configsnfe.naoEstornarPedido);
                    // The stored code holds two parts joined by a pipe. For example, "000001|ABC"
                    // puts "000001" in txtIDToken and "ABC" in txtCSC. Without a pipe, the whole
                    // string goes to txtCSC and txtIDToken keeps its previous text. With two or
                    // more pipes, only the first segment reaches txtCSC.
                    var txts = configsnfe.CodigoSegurancaConsumidor.Split('|');
                    if (txts.Length == 2)
                    {
                        txtIDToken.Text = txts[0];
                        txtCSC.Text = txts[1];
                    }
                    else
                    {
                        txtCSC.Text = txts[0];
                    }
                    ckImprimirEndDadosAdic.Checked = Convert.ToBoolean(configsnfe.Imprime_enderecos_dadosAdicionais);
                }
                catch { }

                try
                {
                    // A permission value of 0 checks rbSimPerm and enables the ICMS rate box. Any
                    // other value unchecks and disables it, but the rate text is still filled in.
                    rbSimPerm.Checked = configsnfe.Possui_permissao == 0;
                    txtAliquotaICMS.Enabled = configsnfe.Possui_permissao == 0;
                    txtAliquotaICMS.Text = configsnfe.Aliquota_icms_permissao.ToString();
                }
                catch { }

                try
                {
                    bsCFOPIPI.Sort = "item";

                    // Unlike the regime buttons, a value outside 0–2 assigns nothing, so the IPI
                    // buttons keep whatever state they already had.
                    if (configsnfe.Calcula_IPI == 0) rbNCalcIPI.Checked = true;
                    else if (configsnfe.Calcula_IPI == 1) rbCalcProd.Checked = true;
                    else if (configsnfe.Calcula_IPI == 2) rbIPIPers.Checked = true;

                    ckSomaDespBaseIPI.Checked = configsnfe.SomaDespIPI;
                    ckSubDescBaseIPI.Checked = configsnfe.SubDescIPI;

                }
                catch { }

                try
                {
                    if (configsnfe.Calcula_ICMS == 0) rbICMSNCalc.Checked = true;
                    else if (configsnfe.Calcula_ICMS == 1) rbICMSCalcProd.Checked = true;
                    else if (configsnfe.Calcula_ICMS == 2) rbICMSTabInt.Checked = true;
                    else if (configsnfe.Calcula_ICMS == 3) rbICMSCalcCFO.Checked = true;
                    else if (configsnfe.Calcula_ICMS == 4) rbICMSPers.Checked = true;

                    ckICMSPessoaFisica.Checked = configsnfe.DefinirICMSPessoaFisica;
                    // The "n2" format gives two decimals in the current culture, so 12.5 is shown
                    // as 12.50 with that culture's separators.
                    txtPercICMSPF.Text = configsnfe.PercICMSPessoaFisica.ToString("n2");

                    ckICMSIPI.Checked = configsnfe.AdicionarBaseICMSIPI;

                    ckSomaDespBaseICMS.Checked = configsnfe.SomaDespICMS;
                    ckSubDescBaseICMS.Checked = configsnfe.SubDescICMS;
                }
                catch { }

                try
                {
                    if (configsnfe.Calcula_ISSQN == 0) rbISSQNNC.Checked = true;
                    else if (configsnfe.Calcula_ISSQN == 1) rbISSQNCalc.Checked = true;

                    txtPercISSQN.Text = configsnfe.Percentual_issqn.ToString();
                    // These indexes come straight from stored integers. An index outside the
                    // combo's item range throws, and every later ISSQN, retention and NFC-e
                    // setting in this block is then left unset.
                    cbExigINSS.SelectedIndex = configsnfe.Exigibilidade_ISSQN1;
                    cbISSRetido.SelectedIndex = configsnfe.ISS_Retido;
                    cbIncentivoFiscal.SelectedIndex = configsnfe.Incentivo_fiscal_ISSQN;

                    //retenção tributária
                    txtPercINSS.Text = configsnfe.PercentualINSS.ToString();

                    rbNCINSS.Checked = configsnfe.CalculaINSS;
                    rbCalcINSS.Checked = !configsnfe.CalculaINSS;

                    txtIRRF.Text = configsnfe.PercentualIRRF.ToString();

                    rbNCIRRF.Checked = configsnfe.CalculaIRRF;
                    rbCalcIRRF.Checked = !configsnfe.CalculaIRRF;

                    txtPercCSLL.Text = configsnfe.PercentualCSLL.ToString();
                    rbNCCSLL.Checked = configsnfe.CalculaCSLL;
                    rbCalcCSLL.Checked = !configsnfe.CalculaCSLL;

                    cbCodRegTribISSQN.SelectedIndex = configsnfe.CRegTribISSQN;

                    //nat.Operção para ISSQN
                    cbNaturezaOperacao.Text = configsnfe.NatOpISSQN;
                    cbTipoTransmissao.SelectedIndex = configsnfe.Transmissao_Nfce;
                    ckImpExport.Checked = configsnfe.Imprime_val_comercial;
                    cbPresencaConsumidor.SelectedIndex = configsnfe.Presencao_consumidor;
                    cbTipoSincrona.SelectedIndex = Convert.ToInt32(configsnfe.tipo_transmissao);
                    cbVersaoQrcode.Text = configsnfe.VersaoQrcode;
                }
                catch { }

                try
                {
                    if (configsnfe.Calcula_substituicao == 0) rbSubstNCalc.Checked = true;
                    else if (configsnfe.Calcula_substituicao == 1) rbSubstCalcProd.Checked = true;
                    else if (configsnfe.Calcula_substituicao == 2) rbSubstCalcPers.Checked = true;

                    ckCNAEMT.Checked = configsnfe.UtilizarCNAE_MT;

                    ckSomaDespBaseSubst.Checked = configsnfe.SomaDespSubst;
                    ckSubDespBaseSubst.Checked = configsnfe.SubDescSubst;
                }
                catch { }

                // Reforma Tributária - IBS
                if (configsnfe.CalculaIBS == 0) rbNaoCalculaIBS.Checked = true;
                else if (configsnfe.CalculaIBS == 1) rbCalculaIBSProduto.Checked = true;
                else if (configsnfe.CalculaIBS == 2) rbIBSPersonalizado.Checked = true;

                // Reforma Tributária - CBS
                if (configsnfe.CalculaCBS == 0) rbNaoCalculaCBS.Checked = true;
                else if (configsnfe.CalculaCBS == 1) rbCalculaCBSProduto.Checked = true;
                else if (configsnfe.CalculaCBS == 2) rbCalculaCBSPersonalizado.Checked = true;

                // Reforma Tributária - Impostos Seletivos
                if (configsnfe.CalculaIS == 0) rbNaoCalcImpSel.Checked = true;
                else if (configsnfe.CalculaIS == 1) rbCalProdIS.Checked = true;
                else if (configsnfe.CalculaIS == 2) rbISPersonalizado.Checked = true;

                // These message and printing options are plain assignments. Their try block only
                // isolates failures coming from the configuration object itself.
                try
                {
                    txtMsgPadrao.Text = configsnfe.Msg_padrao;
                    ckImprimeMsgCliente.Checked = configsnfe.Imprime_msg_cliente;
                    ckNMostrarMsgCFOP.Checked = configsnfe.Nao_imprime_msg_cfop;
                    ckImprimirEndEntrega.Checked = configsnfe.Imprime_endereco_entrega;
                    txtMsgFisco.Text = configsnfe.Msg_fisco;
                    ckFCI.Checked = configsnfe.Imprimir_fci_dados_adicionais;
                    ckImprimirPedAgrup.Checked = configsnfe.Imprime_pedidos_Agrupapados;
                }
                catch { }

                try
                {
                    // Config_financ selects one of four options from 0 to 3. A value outside that
                    // range leaves all four unchecked.
                    ckFinNada.Checked = configsnfe.Config_financ == 0;
                    rbFinParcImp.Checked = configsnfe.Config_financ == 1;
                    rbValImp.Checked = configsnfe.Config_financ == 2;
                    rbFinSomaFrete.Checked = configsnfe.Config_financ == 3;

                    rbParValNota.Checked = configsnfe.TipoMontaParcela == 0;
                    rbParcPP.Checked = configsnfe.TipoMontaParcela == 1;
                    rbParcOF.Checked = configsnfe.TipoMontaParcela == 2;

                    // Only payment forms 1 and 5 have buttons. Any other value clears both.
                    rbFPPreAVista.Checked = configsnfe.FormaPagto == 1;
                    rbFPPreCrediario.Checked = configsnfe.FormaPagto == 5;
                }
                catch { }

                try
                {
                    // Clearing the rows first makes the merge replace the CST table instead of
                    // adding to what is already there.
                    dsConfig.dtCST.Rows.Clear();
                    dsConfig.dtCST.Merge(configsnfe.DsConfig.dtCST, true, MissingSchemaAction.Add);
                }
                catch { }

                // This merge and the SAT block below have no try, so a failure here leaves the
                // method with the PIS/COFINS controls not yet set.
                dsConfig.dtSAT.Merge(configsnfe.DsConfig.dtSAT, true, MissingSchemaAction.Add);

                // Only the first SAT row is read. With no row, every SAT control keeps its
                // previous value.
                if (dsConfig.dtSAT.Rows.Count > 0)
                {
                    txtCodAtivacaoSAT.Text = dsConfig.dtSAT.Rows[0]["codigo_ativacao"].ToString();
                    txtCaixaSAT.Text = dsConfig.dtSAT.Rows[0]["caixa_padrao"].ToString();
                    txtDadosAdicionaisCupom.Text = dsConfig.dtSAT.Rows[0]["dados_adicionais"].ToString();
                    txtVersaoSAT.Text = dsConfig.dtSAT.Rows[0]["versaoSAT"].ToString();
                    txtSerieSat.Text = dsConfig.dtSAT.Rows[0]["serieSAT"].ToString();
                    txtAssinaturaACSat.Text = dsConfig.dtSAT.Rows[0]["assinaturaSat"].ToString();

                    // The cell is converted to text before parsing, so only "True" or "False" (any
                    // case) are accepted. A DBNull becomes an empty string and throws
                    // FormatException out of the method.
                    ckAtivarSat.Checked = Convert.ToBoolean(dsConfig.dtSAT.Rows[0]["ativarSAT"].ToString());
                    cbPortaImpressora.Text = dsConfig.dtSAT.Rows[0]["porta_impressora"].ToString();
                    cbImpressoras.Text = dsConfig.dtSAT.Rows[0]["impressora_padrao"].ToString();

                    // Equipment models are loaded only when the EquipSAT table is still empty, so
                    // later calls reuse the rows already loaded.
                    if (dsConfig.EquipSAT.Rows.Count == 0)
                        CarregaEquipamentosSAT();

                    // The filter text is built by placing the stored model number inside quotes
                    // and matching it against the numero column. When nothing matches, the first
                    // model in the combo is selected.
                    var rows = dsConfig.EquipSAT.Select("numero = '" + dsConfig.dtSAT.Rows[0]["modeloSat"].ToString() + "'");
                    if (rows.Length > 0)
                        cbModeloSAT.Text = rows[0]["modelo"].ToString();
                    else
                        cbModeloSAT.SelectedIndex = 0;

                    ckImpressaoDireta.Checked = Convert.ToBoolean(dsConfig.dtSAT.Rows[0]["impressaoDireta"]);

                    txtSerieEquip.Text = dsConfig.dtSAT.Rows[0]["serieEquip"].ToString();

                    // The column is checked first because the merged schema may not contain it.
                    // When it is absent or its value is empty, the first printer type is selected.
                    if (dsConfig.dtSAT.Columns.Contains("tipo_impressoraSAT"))
                    {
                        if (!string.IsNullOrEmpty(dsConfig.dtSAT.Rows[0]["tipo_impressoraSAT"].ToString()))
                        {

                            for (int i = 0; i < cbTipoImpressoraSAT.Items.Count; i++)
                            {
                                // Each item's first four characters are compared with the stored
                                // value. An item shorter than four characters makes Substring
                                // throw. If no item matches, the current selection stays.
                                if(cbTipoImpressoraSAT.Items[i].ToString().Substring(0,4) == dsConfig.dtSAT.Rows[0]["tipo_impressoraSAT"].ToString())
                                {
                                    cbTipoImpressoraSAT.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                        else
                            cbTipoImpressoraSAT.SelectedIndex = 0;
                    }
                    else 
                    {
                        cbTipoImpressoraSAT.SelectedIndex = 0;                    
                    }
                }
                // PIS and COFINS each use 0 and 1. Any other value leaves both of that tax's
                // buttons unchecked.
                rbNaoCalcPIS.Checked = configsnfe.CalculaPIS == 0;
                rbNaoCalcCofins.Checked = configsnfe.CalculaCOFINS == 0;
                rbCalcPIS.Checked = configsnfe.CalculaPIS == 1;
                rbCalcCofins.Checked = configsnfe.CalculaCOFINS == 1;
                ckSomaDespBasePIS.Checked = configsnfe.SomaDespPIS;
                ckSubDespBasePIS.Checked = configsnfe.SubDescPIS;
                ckSomaDespBaseCOFINS.Checked = configsnfe.SomaDespCOFINS;
                ckSubDespBaseCOFINS.Checked = configsnfe.SubDescCOFINS;
                ckSubICMSPIS.Checked = configsnfe.subICMSBasePIS;
                ckSubICMSCofins.Checked = configsnfe.subICMSBaseCOFINS;
            }
            else
            {
                MessageBox.Show("Erro ao carregar configuracões!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void CarregaCfo()
        {
            // The query result replaces dtCfo, so this Clear affects only the table being
            // discarded. colecao_cfop is not cleared, so each call appends the codes again.
            dtCfo.Rows.Clear();
            dtCfo = ConsultaSQL.RetornaDataSet("SELECT codigo FROM CFO").Tables[0];
            for (int i = 0; i < dtCfo.Rows.Count; i++)
            {
                colecao_cfop.Add(dtCfo.Rows[i]["codigo"].ToString());
            }
            // The collection becomes the CFOP box's autocomplete source. This affects suggestions
            // only if the box's AutoCompleteSource is set to CustomSource.
            txtCFOP.AutoCompleteCustomSource = colecao_cfop;
        }

        public void CarregaNCM()
        {
            // Empresa is concatenated into the SQL text. DISTINCT returns each stock code of that
            // company once.
            DataTable data_table = ConsultaSQL.RetornaDataSet("SELECT DISTINCT cf_codigo FROM estoque WHERE empresa_id = " + Empresa).Tables[0];
            autoNCM.Clear();
            for (int i = 0; i < data_table.Rows.Count; i++)
            {
                // Dots are removed before adding, so "1234.56.78" is stored as "12345678". autoNCM
                // is cleared first, so repeated calls do not pile up entries.
                autoNCM.Add(data_table.Rows[i]["cf_codigo"].ToString().Replace(".", ""));
            }
        }
    }
}
