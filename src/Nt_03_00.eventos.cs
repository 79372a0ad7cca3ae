/*
 * Holds the event handlers of the note configuration screen. Saving validates the input and fills
 * the dtSAT row of dsConfig. CriarXML then turns the controls and the dsConfig tables into one XML
 * text, and a single batch replaces the nota_calculos row for the company, campo_NCtipo_nota and
 * campo_NCnumero. The other handlers add rows to the dsConfig grids, push one rate into every IBS
 * or CBS row, or open the Nt_02_10 editor for sums, formulas and cloning. They also pick the
 * signing certificate and manage the named SAT configurations. Those configurations are tracked
 * through nome_configuracao, which decides which row a save replaces.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Mestre.classes;
using Meus_Controles;
using Npgsql;

namespace nota
{
    public partial class Nt_03_00 : Form_pai2
    {
        // A permissão de crédito de ICMS (CSOSN 101) só existe no Simples Nacional.
        private void rbSimples_CheckedChanged(object sender, EventArgs e)
        {
            // The three panels follow the Simples radio button. Unchecking it only disables them,
            // so the values they hold are still written by CriarXML.
            pnTopoSN.Enabled = rbSimples.Checked;
            pnPermSN.Enabled = rbSimples.Checked;
            pnCFOPPerm.Enabled = rbSimples.Checked;
        }

        // Códigos de enquadramento legal do IPI para a coluna cEnq da grade de CSTs.
        private void CarregaCodEnqIPI()
        {
            // The list is rebuilt from scratch with a blank first entry, so a cEnq cell can be
            // left empty. Codes already present are skipped, so duplicates returned by
            // MontaEnquadramento show up once.
            cbCodEnq.Items.Clear();
            cbCodEnq.Items.Add("");
            foreach (string codigo in new enquadramento_ipi().MontaEnquadramento())
                if (!cbCodEnq.Items.Contains(codigo)) cbCodEnq.Items.Add(codigo);
        }

        // Aparelhos SAT: os modelos (mensagens tipo 21) e as configurações gravadas, uma por aparelho.
        private void carregaAparelhos()
        {
            // The rows read here are the saved SAT configurations, the same rows that
            // grid31_CellClick deletes. Clearing first and then merging with
            // MissingSchemaAction.Ignore replaces the content but keeps the table's own columns,
            // dropping any extra column the query returns.
            CarregaEquipamentosSAT();
            dtConfigSat.Rows.Clear();
            dtConfigSat.Merge(ConsultaSQL.RetornaDataSet("SELECT nome_calculo, record_id FROM nota_calculos WHERE empresa_id = @empresa AND tipo_nota = 10 AND numero = 50 ORDER BY nome_calculo",
                new NpgsqlParameter("@empresa", Empresa)).Tables[0], true, MissingSchemaAction.Ignore);
            // The default-configuration combo is refilled in the query's nome_calculo order, one
            // entry per saved configuration.
            cbConfigPadrao.Items.Clear();
            foreach (DataRow dr in dtConfigSat.Rows)
                cbConfigPadrao.Items.Add(dr["nome_calculo"].ToString());
        }

        #region Salvar
        private void btnSalvaConfig_Click(object sender, EventArgs e)
        {
            // Nothing is written when validation fails. SalvarEmailEnvio returns SQL text and
            // reports its own failure through erro_email, so both checks run before the batch is
            // built.
            if (!ValidandoDados())
                return;
            string sql_email = SalvarEmailEnvio();
            if (erro_email)
                return;
            try
            {
                // SAT e NFC-e (impressora): uma linha de dtSAT; o modelo é gravado pelo número do equipamento.
                DataRow[] equipamento = dsConfig.EquipSAT.Select("modelo = '" + cbModeloSAT.Text.Replace("'", "''") + "'");
                // dtSAT is always emptied. For campo_NCtipo_nota 21 it stays empty, so the saved
                // XML carries no SAT row. The printer type keeps only its first four characters,
                // and a text shorter than four gives an empty value.
                dsConfig.dtSAT.Rows.Clear();
                if (campo_NCtipo_nota != 21)
                    dsConfig.dtSAT.Rows.Add(txtCodAtivacaoSAT.Text.Trim(), txtCaixaSAT.Text.Trim(), txtDadosAdicionaisCupom.Text.Trim(), txtVersaoSAT.Text.Trim(),
                    txtSerieSat.Text.Trim(), txtAssinaturaACSat.Text.Trim(), ckAtivarSat.Checked.ToString(), cbPortaImpressora.Text, cbImpressoras.Text,
                    equipamento.Length > 0 ? equipamento[0]["numero"].ToString() : "", ckImpressaoDireta.Checked.ToString(), txtSerieEquip.Text.Trim(),
                    cbTipoImpressoraSAT.Text.Length >= 4 ? cbTipoImpressoraSAT.Text.Substring(0, 4) : "");

                // An explicit configuration name wins. Otherwise type 22 is saved as CONFIG_NFCE
                // and every other type as CONFIG_NFE.
                string nome = !string.IsNullOrEmpty(nome_configuracao) ? nome_configuracao : (campo_NCtipo_nota == 22 ? "CONFIG_NFCE" : "CONFIG_NFE");
                List<NpgsqlCommand> comandos = new List<NpgsqlCommand>();
                // Saving is a delete followed by an insert. Without a configuration name, every
                // row for this company, type and number is removed. With a name, only that named
                // row goes, so the other SAT configurations survive. @nome is bound in both cases
                // even when the clause is absent.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM nota_calculos WHERE empresa_id = @empresa AND tipo_nota = @tipo AND numero = @numero" +
                    (string.IsNullOrEmpty(nome_configuracao) ? "" : " AND nome_calculo = @nome"));
                cmd.Parameters.AddWithValue("@empresa", Empresa);
                cmd.Parameters.AddWithValue("@tipo", campo_NCtipo_nota);
                cmd.Parameters.AddWithValue("@numero", campo_NCnumero);
                cmd.Parameters.AddWithValue("@nome", nome);
                comandos.Add(cmd);
                // The new row is always active and selected, with percentual 0. The whole
                // configuration travels as the XML text in descricao.
                cmd = new NpgsqlCommand("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado,descricao) VALUES(@empresa, @tipo, @nome, true, 0, @numero, true, @descricao)");
                cmd.Parameters.AddWithValue("@empresa", Empresa);
                cmd.Parameters.AddWithValue("@tipo", campo_NCtipo_nota);
                cmd.Parameters.AddWithValue("@nome", nome);
                cmd.Parameters.AddWithValue("@numero", campo_NCnumero);
                cmd.Parameters.AddWithValue("@descricao", CriarXML());
                comandos.Add(cmd);
                // The e-mail SQL from SalvarEmailEnvio goes into the batch as raw text, after the
                // delete and the insert.
                comandos.Add(new NpgsqlCommand(sql_email));
                // O item 35 guarda o inverso da caixa "impostos à contabilidade" (CarregaConfigEmail).
                cmd = new NpgsqlCommand("UPDATE empresa_parametro SET status = @status WHERE empresa_id = @empresa AND item = 35");
                // The stored status is the negation of the checkbox. For example, a checked box is
                // written as false.
                cmd.Parameters.AddWithValue("@status", !ckContabilImpostos.Checked);
                cmd.Parameters.AddWithValue("@empresa", Empresa);
                comandos.Add(cmd);
                // All four commands are handed over in one call, in list order: delete, insert,
                // e-mail SQL, then the parameter update.
                ConsultaSQL.RetornaUpdate(comandos);

                // Only type 10 keeps and shows the saved name, then reloads the device list so a
                // new configuration appears. Other types clear the label and leave
                // nome_configuracao unchanged.
                nome_configuracao = campo_NCtipo_nota == 10 ? nome : nome_configuracao;
                lblConfiguracao.Text = campo_NCtipo_nota == 10 ? nome : "";
                if (campo_NCtipo_nota == 10)
                    carregaAparelhos();
                MessageBox.Show("Configurações gravadas com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception erro)
            {
                // Failures are logged with the method name and shown to the user. The dtSAT row
                // built above is left in place.
                new sql_padrao1().relata_erros(Name, erro.Message, "btnSalvaConfig_Click()", erro.StackTrace);
                MessageBox.Show("Erro ao gravar as configurações!\n" + erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // A configuração como monta_nfe.CarregarConfiguracoes lê: cada elemento de parametros tem o
        // nome do campo de ConfiguracoesNFe; as grades vão em DataSet1.
        private string CriarXML()
        {
            // The output shape is configuracoes, holding a parametros element followed by the
            // dsConfig tables. Each dictionary entry becomes one element named by its key, with
            // value.ToString() as text: checkboxes give True or False, radio groups give numbers,
            // and text boxes give their raw text. For example, rbSimples2 checked yields
            // Tipo_regime 2, no regime checked yields 0, and rbFPPreCrediario yields FormaPagto 5.
            // Possui_permissao is inverted: 0 when rbSimPerm is checked, 1 otherwise. Keys must
            // stay distinct, because the collection initializer throws on a duplicate key.
            StringWriter texto = new StringWriter();
            XmlTextWriter xml = new XmlTextWriter(texto);
            xml.WriteStartElement("configuracoes");
            xml.WriteStartElement("parametros");
            Dictionary<string, object> campos = new Dictionary<string, object>
            {
                {"VersaoXML", versaoXML},
                {"Tipo_regime", rbSimples.Checked ? 1 : rbSimples2.Checked ? 2 : rbLucroReal.Checked ? 3 : rbMei.Checked ? 4 : 0},
                {"Serie_nota", txtSerie.Text.Trim()},
                {"Serie_nfce", txtSerieNFCe.Text.Trim()},
                {"Cfop_padrao", txtCFOP.Text.Trim()},
                {"Orientacao", cbOrientacao.SelectedIndex},
                {"Monitoracao", ckMonitoracao.Checked},
                {"Gera_financeiro", ckGerarFinanceiro.Checked},
                {"Imprimir_vencimentos", ckImprimirVencimentos.Checked},
                {"Enviar_xml_pdf", ckEnviarXMLPDF.Checked},
                {"Espelhar_CFOP", ckDesabilitarEspCFOP.Checked},
                {"ModeloNota", cbTipoNotaPadrao.SelectedIndex},
                {"Imprimir_data_saida", ckImprimirDataSaida.Checked},
                {"Endereco_retirada_xml", ckEndRetirada.Checked},
                {"Endereco_entrega_xml", ckEndEntrega.Checked},
                {"Tipo_endereco_padrao", cbEnderecoPadrao.Text},
                {"Email_contador", txtEmailContador.Text.Trim()},
                {"Salvar_pdf_nfe", ckSalvarPDFNFe.Checked},
                {"MostrarCupom", ckMostrarCupom.Checked},
                {"naoEstornarPedido", ckNaoEstornarPedidoSAT.Checked},
                {"CodigoSegurancaConsumidor", txtIDToken.Text.Trim() + "|" + txtCSC.Text.Trim()},
                {"Imprime_enderecos_dadosAdicionais", ckImprimirEndDadosAdic.Checked},
                {"Possui_permissao", rbSimPerm.Checked ? 0 : 1},
                {"Aliquota_icms_permissao", txtAliquotaICMS.Text},
                {"Calcula_IPI", rbCalcProd.Checked ? 1 : rbIPIPers.Checked ? 2 : 0},
                {"SomaDespIPI", ckSomaDespBaseIPI.Checked},
                {"SubDescIPI", ckSubDescBaseIPI.Checked},
                {"Calcula_ICMS", rbICMSCalcProd.Checked ? 1 : rbICMSTabInt.Checked ? 2 : rbICMSCalcCFO.Checked ? 3 : rbICMSPers.Checked ? 4 : 0},
                {"DefinirICMSPessoaFisica", ckICMSPessoaFisica.Checked},
                {"PercICMSPessoaFisica", txtPercICMSPF.Text},
                {"AdicionarBaseICMSIPI", ckICMSIPI.Checked},
                {"SomaDespICMS", ckSomaDespBaseICMS.Checked},
                {"SubDescICMS", ckSubDescBaseICMS.Checked},
                {"Calcula_ISSQN", rbISSQNCalc.Checked ? 1 : 0},
                {"Percentual_issqn", txtPercISSQN.Text},
                {"Exigibilidade_ISSQN1", cbExigINSS.SelectedIndex},
                {"ISS_Retido", cbISSRetido.SelectedIndex},
                {"Incentivo_fiscal_ISSQN", cbIncentivoFiscal.SelectedIndex},
                // gravados como a carga os mostra: o rádio "não calcula" marcado quando o campo é verdadeiro
                {"PercentualINSS", txtPercINSS.Text},
                {"CalculaINSS", rbNCINSS.Checked},
                {"PercentualIRRF", txtIRRF.Text},
                {"CalculaIRRF", rbNCIRRF.Checked},
                {"PercentualCSLL", txtPercCSLL.Text},
                {"CalculaCSLL", rbNCCSLL.Checked},
                {"CRegTribISSQN", cbCodRegTribISSQN.SelectedIndex},
                {"NatOpISSQN", cbNaturezaOperacao.Text},
                {"Transmissao_Nfce", cbTipoTransmissao.SelectedIndex},
                {"Imprime_val_comercial", ckImpExport.Checked},
                {"Presencao_consumidor", cbPresencaConsumidor.SelectedIndex},
                {"tipo_transmissao", cbTipoSincrona.SelectedIndex},
                {"VersaoQrcode", cbVersaoQrcode.Text},
                {"Calcula_substituicao", rbSubstCalcProd.Checked ? 1 : rbSubstCalcPers.Checked ? 2 : 0},
                {"UtilizarCNAE_MT", ckCNAEMT.Checked},
                {"SomaDespSubst", ckSomaDespBaseSubst.Checked},
                {"SubDescSubst", ckSubDespBaseSubst.Checked},
                {"CalculaIBS", rbCalculaIBSProduto.Checked ? 1 : rbIBSPersonalizado.Checked ? 2 : 0},
                {"CalculaCBS", rbCalculaCBSProduto.Checked ? 1 : rbCalculaCBSPersonalizado.Checked ? 2 : 0},
                {"CalculaIS", rbCalProdIS.Checked ? 1 : rbISPersonalizado.Checked ? 2 : 0},
                {"Msg_padrao", txtMsgPadrao.Text},
                {"Imprime_msg_cliente", ckImprimeMsgCliente.Checked},
                {"Nao_imprime_msg_cfop", ckNMostrarMsgCFOP.Checked},
                {"Imprime_endereco_entrega", ckImprimirEndEntrega.Checked},
                {"Msg_fisco", txtMsgFisco.Text},
                {"Imprimir_fci_dados_adicionais", ckFCI.Checked},
                {"Imprime_pedidos_Agrupapados", ckImprimirPedAgrup.Checked},
                {"Config_financ", rbFinParcImp.Checked ? 1 : rbValImp.Checked ? 2 : rbFinSomaFrete.Checked ? 3 : 0},
                {"TipoMontaParcela", rbParcPP.Checked ? 1 : rbParcOF.Checked ? 2 : 0},
                {"FormaPagto", rbFPPreAVista.Checked ? 1 : rbFPPreCrediario.Checked ? 5 : 0},
                {"CalculaPIS", rbCalcPIS.Checked ? 1 : 0},
                {"CalculaCOFINS", rbCalcCofins.Checked ? 1 : 0},
                {"SomaDespPIS", ckSomaDespBasePIS.Checked},
                {"SubDescPIS", ckSubDespBasePIS.Checked},
                {"SomaDespCOFINS", ckSomaDespBaseCOFINS.Checked},
                {"SubDescCOFINS", ckSubDespBaseCOFINS.Checked},
                {"subICMSBasePIS", ckSubICMSPIS.Checked},
                {"subICMSBaseCOFINS", ckSubICMSCofins.Checked},
            };
            // Each value is written as element text, and the writer escapes characters such as <
            // and & found in user-typed messages.
            foreach (KeyValuePair<string, object> campo in campos)
                xml.WriteElementString(campo.Key, campo.Value.ToString());
            // This closes parametros, so the tables that follow sit beside it inside
            // configuracoes.
            xml.WriteEndElement();
            // A lista de modelos de SAT vem do banco a cada abertura e não é gravada.
            dataset.DataSet1 tabelas = (dataset.DataSet1)dsConfig.Copy();
            tabelas.EquipSAT.Clear();
            tabelas.WriteXml(xml, XmlWriteMode.IgnoreSchema);
            xml.WriteEndElement();
            // The writer may hold buffered output, and flushing makes sure the StringWriter has
            // the full text before it is returned.
            xml.Flush();
            return texto.ToString();
        }
        #endregion

        #region Linhas das grades
        private void NovaLinha(BindingSource bs, DataGridView grid)
        {
            // bs.DataMember must name a table of dsConfig. A row with column defaults is added
            // there, and the binding source then moves to its last position, which is the new row
            // while the view is unsorted.
            DataTable tabela = dsConfig.Tables[bs.DataMember];
            tabela.Rows.Add(tabela.NewRow());
            bs.Position = bs.Count - 1;
            grid.Focus();
        }

        /// <summary>
        /// Every add button passes its own binding source and grid pair to NovaLinha.
        /// </summary>
        private void btnAutCNPJAut_Click(object sender, EventArgs e) { NovaLinha(bsCNPJAut, gridCNPJAut); }
        private void btnAddCFOPerm_Click(object sender, EventArgs e) { NovaLinha(bsCFOPPerm, gridCFOPPerm); }
        private void btnAddPermIPI_Click(object sender, EventArgs e) { NovaLinha(bsCFOPPermIPI, gridCFOPPermIpi); }
        private void btnAddCFOPIPI_Click(object sender, EventArgs e) { NovaLinha(bsCFOPIPI, gridCFOPIPI); }
        private void btnAddCFOPICMS_Click(object sender, EventArgs e) { NovaLinha(bsCFOPICMS, gridCFOPICMS); }
        private void btnICMSporCFOP_Click(object sender, EventArgs e) { NovaLinha(bsICMSporCFO, gridICMSporCFO); }
        private void btnAddSubst_Click(object sender, EventArgs e) { NovaLinha(bsSubst, gridSubstTrib); }
        private void btnCFOPSubst_Click(object sender, EventArgs e) { NovaLinha(bsCFOPSubst, gridCFOPSubst); }
        private void btnAddCFOPFinanceiro_Click(object sender, EventArgs e) { NovaLinha(bsCFOFin, gridCFOPFinanceiro); }
        private void btnAddCst_Click(object sender, EventArgs e) { NovaLinha(bsCST, gridCSTs); }
        private void btnAddMsgCFOP_Click(object sender, EventArgs e) { NovaLinha(bsMensagens, gridMsgCFOP); }
        private void btnAddOpcoes_Click(object sender, EventArgs e) { NovaLinha(bsOpcoes, gridOpcoes); }
        private void btnAddCFOPBloq_Click(object sender, EventArgs e) { NovaLinha(bsCFOPBloq, gridCFOPsBloqueados); }
        private void btnImpIBS_Click(object sender, EventArgs e) { NovaLinha(bsIBS, gridIBS); }
        private void btnImpCBS_Click(object sender, EventArgs e) { NovaLinha(bsCBS, gridCBS); }
        private void btnImpSel_Click(object sender, EventArgs e) { NovaLinha(bsIS, gridImpSel); }

        // Somatória e fórmula novas: o editor (Nt_02_10) acrescenta a linha em dsConfig.
        private void btnNovaSoma_Click(object sender, EventArgs e)
        {
            // The NCM list is loaded on first use only, then reused for the autocomplete.
            if (autoNCM.Count == 0)
                CarregaNCM();
            // The tab name picks the editor page. The third argument is the clone type, so it is
            // null for sums and formulas.
            var fSoma = new Nt_02_10("tabSomatoria", "CRIAR SOMATÓRIA", null);
            fSoma.txtSomaNCM.AutoCompleteCustomSource = autoNCM;
            fSoma.txtSomaNCM.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            fSoma.ShowDialog();
        }

        private void btnAddFormula_Click(object sender, EventArgs e)
        {
            var fFor = new Nt_02_10("tabFormulas", "CRIAR FÓRMULAS", null);
            // The formulas page is opened at a larger fixed size than the other pages.
            fFor.Size = new System.Drawing.Size(847, 430);
            fFor.ShowDialog();
        }

        // Alíquota geral: o percentual digitado vai para todas as linhas da grade.
        private void btnAtualizaAliqGeral_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so the loop sees it and a later commit
            // does not overwrite the new rate. Deleted rows are skipped because their fields
            // cannot be read or written. The rate text is assigned as typed to every remaining
            // row.
            gridIBS.EndEdit();
            foreach (DataRow dr in dsConfig.dtIBS.Rows)
                if (dr.RowState != DataRowState.Deleted) dr["pIBSUF"] = textBox_Monetario1.Text;
        }

        private void botaoGrad21_Click(object sender, EventArgs e)
        {
            // This applies the same bulk update to pCBS in dtCBS, taking the rate from
            // textBox_Monetario2.
            gridCBS.EndEdit();
            foreach (DataRow dr in dsConfig.dtCBS.Rows)
                if (dr.RowState != DataRowState.Deleted) dr["pCBS"] = textBox_Monetario2.Text;
        }
        #endregion

        #region Clonar
        // A aba de clonagem de Nt_02_10 oferece como origem os NCMs, CFOPs, produtos e UFs das linhas da grade.
        private void Clonar(DataTable tabela, string coluna_cfop, string coluna_produto, string tipo, string titulo)
        {
            // The four origin lists are cleared so the clone dialog offers values from this grid
            // alone.
            autoNCMOrigem.Clear();
            autoCFOPOrigem.Clear();
            autoProdutoOrigem.Clear();
            autoUFOrigem.Clear();
            foreach (DataRow dr in tabela.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                // ncm and estado are fixed column names. The CFOP and product column names vary by
                // table, for example cfo and cod_produto for the ICMS grid.
                AdicionaOrigem(autoNCMOrigem, dr["ncm"]);
                AdicionaOrigem(autoCFOPOrigem, dr[coluna_cfop]);
                AdicionaOrigem(autoProdutoOrigem, dr[coluna_produto]);
                AdicionaOrigem(autoUFOrigem, dr["estado"]);
            }
            if (autoNCM.Count == 0)
                CarregaNCM();
            var fClone = new Nt_02_10("tabClonar", titulo, tipo);
            fClone.ShowDialog();
        }

        private static void AdicionaOrigem(AutoCompleteStringCollection lista, object valor)
        {
            // An empty cell, including DBNull, whose text is empty, adds nothing. Trimmed
            // duplicates are also added only once.
            string texto = valor.ToString().Trim();
            if (texto != "" && !lista.Contains(texto))
                lista.Add(texto);
        }

        /// <summary>
        /// Each clone button commits the pending grid edit first, so the row being typed counts as
        /// an origin.
        /// </summary>
        private void btnClonarIPI_Click(object sender, EventArgs e) { gridCFOPIPI.EndEdit(); Clonar(dsConfig.dtCFOPIPI, "cfop", "produto", "ipi", "CLONAR REGRAS DE IPI"); }
        private void btnClonarIcms_Click(object sender, EventArgs e) { gridICMSporCFO.EndEdit(); Clonar(dsConfig.dtICMSporCFO, "cfo", "cod_produto", "icms", "CLONAR REGRAS DE ICMS"); }
        private void btnClonarSubst_Click(object sender, EventArgs e) { gridSubstTrib.EndEdit(); Clonar(dsConfig.dtSubstituicao, "cfop", "produto", "substituicao", "CLONAR REGRAS DE SUBSTITUIÇÃO"); }
        private void btnClonarCST_Click(object sender, EventArgs e) { gridCSTs.EndEdit(); Clonar(dsConfig.dtCST, "cfop", "produto", "cst", "CLONAR REGRAS DE CST"); }
        #endregion

        #region Certificado, navegação do IPI e aparelhos SAT
        private void btnLocCert_Click(object sender, EventArgs e)
        {
            // Only a selected certificate changes anything. Its subject is saved in the user
            // settings and shown. If reading the expiry date fails, the error is swallowed and the
            // validity label keeps its previous text.
            nota_eletronica nfe = new nota_eletronica();
            if (nfe.SelecionarCertificado())
            {
                Mestre.Properties.Settings.Default["certificado_nfe"] = nfe.oCertificado.Subject;
                Mestre.Properties.Settings.Default.Save();
                txtCertificado.Text = Mestre.Properties.Settings.Default.certificado_nfe;
                try
                {
                    lblValidadeCertificado.Text = "Validade: " + Convert.ToDateTime(nfe.retorna_data_validade_certificado(txtCertificado.Text)).ToString("dd/MM/yyyy");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// These buttons only move the current row of the IPI CFOP binding source.
        /// </summary>
        private void tbrPrimeiroIPI_Click(object sender, EventArgs e) { bsCFOPIPI.MoveFirst(); }
        private void tbrAnteriorIPI_Click(object sender, EventArgs e) { bsCFOPIPI.MovePrevious(); }
        private void tbrProximoIPI_Click(object sender, EventArgs e) { bsCFOPIPI.MoveNext(); }
        private void tbrUltimoIPI_Click(object sender, EventArgs e) { bsCFOPIPI.MoveLast(); }

        private void btnConfiguracoes_Click(object sender, EventArgs e)
        {
            // The list is reloaded each time the panel opens, and the combo is preset to the
            // configuration being edited.
            carregaAparelhos();
            cbConfigPadrao.Text = nome_configuracao;
            pnAparelhosSat.Visible = true;
            pnAparelhosSat.BringToFront();
        }

        private void btnFecharPnSat_Click(object sender, EventArgs e)
        {
            pnAparelhosSat.Visible = false;
        }

        // Nova configuração de SAT: a tela passa a editar e gravar com este nome.
        private void btnAddNewSat_Click(object sender, EventArgs e)
        {
            // FileName carries the typed text, and a blank answer cancels. The name is upper-cased
            // and only marks the screen; nothing is written until the save button is pressed.
            InputBox nome = new InputBox("Nova configuração", "Nome da configuração do aparelho SAT:", "");
            if (string.IsNullOrEmpty(nome.FileName.Trim()))
                return;
            nome_configuracao = nome.FileName.Trim().ToUpper();
            lblConfiguracao.Text = nome_configuracao;
            pnAparelhosSat.Visible = false;
        }

        private void grid31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and an empty list are ignored. The action uses the binding source's
            // current row.
            if (e.RowIndex < 0 || bsSats.Current == null)
                return;
            DataRowView linha = (DataRowView)bsSats.Current;
            if (e.ColumnIndex == colExcluiSat.Index)
            {
                if (DialogResult.Yes == MessageBox.Show("Deseja excluir a configuração " + linha["nome_calculo"] + "?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    // The delete is limited to this company's SAT configuration rows and targets
                    // the record_id of the chosen row. The list is reloaded afterwards.
                    ConsultaSQL.RetornaUpdate(new List<NpgsqlCommand> { new NpgsqlCommand("DELETE FROM nota_calculos WHERE empresa_id = @empresa AND tipo_nota = 10 AND numero = 50 AND record_id = @id")
                        { Parameters = { new NpgsqlParameter("@empresa", Empresa), new NpgsqlParameter("@id", linha["record_id"]) } } });
                    carregaAparelhos();
                }
            }
            else if (e.ColumnIndex == colEditarCalc.Index)
            {
                // Editing switches the screen to the chosen name, so CarregarConfiguracoes loads
                // it and a later save replaces that same row.
                nome_configuracao = linha["nome_calculo"].ToString();
                pnAparelhosSat.Visible = false;
                CarregarConfiguracoes();
            }
        }

        // A configuração de SAT padrão é deste computador (custom_settings), lida ao abrir a tela.
        private void cbConfigPadrao_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The chosen default goes to this computer's settings under sat_padrao, not to the
            // database.
            configPC.SalvarCofig(new List<DictionaryEntry> { new DictionaryEntry("sat_padrao", cbConfigPadrao.Text) });
        }
        #endregion
    }
}
