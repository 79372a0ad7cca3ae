/*
 * Clears and refills the invoice form's state in response to user actions. LimpaDados wipes
 * selected groups of tables, fields and flags, including controls on the Nt_02_30, Nt_02_40 and
 * Nt_04_00 forms, which it reaches through their static instances. The pickers and event handlers
 * load party data, check the CFOP and reapply tax settings. Most handlers end by calling shared
 * routines such as CalculosNota, CriarMensagem, CalcularTotais or ChamandoValidacao_Validating, so
 * that totals, the generated message and the validation state follow every change. Where field
 * text is put into a query, single quotes are doubled first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mestre;
using Mestre.classes;
using Mestre.Properties;
using Meus_Controles;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using Npgsql;
using NpgsqlTypes;
using System.Net.Http;
using padrao;

namespace nota
{
    public partial class Nt_02_00 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each flag clears one independent group, and the groups run in a fixed order: tabelas,
        /// campos_gerais, emitente, destinatario, transportadora, redespacho. A caller can
        /// therefore drop one party while keeping the rest; btnRemTransp_Click passes only
        /// transportadora. Some controls are reset by more than one group, for example cbFreteConta
        /// and the carrier retention fields, so the later group's value wins. Calling with every
        /// flag false changes nothing.
        /// </summary>
        public void LimpaDados(bool emitente, bool destinatario, bool transportadora, bool redespacho, bool outras, bool tabelas, bool campos_gerais)
        {
            // Only rows are removed; the columns stay, so grids bound to these tables keep their
            // layout. The tables on the other forms are reached through their static nt_02_40 and
            // nt_02_30 members.
            if (tabelas)
            {
                dsNotas.Rows.Clear();
                dtFinanceiro.Rows.Clear();
                dtErrosXML.Rows.Clear();
                dtPedido.Rows.Clear();
                dtDiversos.Rows.Clear();
                dtPedidoItem.Rows.Clear();
                dtNota.Rows.Clear();
                dtItensTroca.Rows.Clear();
                Nt_02_40.nt_02_40.dtNFref.Rows.Clear();
                Nt_02_40.nt_02_40.dtNFeref.Rows.Clear();
                Nt_02_40.nt_02_40.dtrefNFP.Rows.Clear();
                Nt_02_40.nt_02_40.dtrefECF.Rows.Clear();
                dtAvisos.Rows.Clear();
                Nt_02_40.nt_02_40.dtCombustiveis.Rows.Clear();
                Nt_02_40.nt_02_40.dtVeiculosNovos.Rows.Clear();
                Nt_02_40.nt_02_40.dtMedicamentos.Rows.Clear();
                Nt_02_40.nt_02_40.dtArmamento.Rows.Clear();
                Nt_02_40.nt_02_40.dtItensCompra.Rows.Clear();
                Nt_02_30.nt_02_30.dtImportacao.Rows.Clear();
                Nt_02_30.nt_02_30.dtImportProdutos.Rows.Clear();
                Nt_02_30.nt_02_30.dtAdicoesImp.Rows.Clear();
                Nt_02_30.nt_02_30.dtExportacao.Rows.Clear();
                dtVeiculoTransp.Rows.Clear();
                dtReboqueTransp.Rows.Clear();
                dtVolumes.Rows.Clear();
                dtLacre.Rows.Clear();
                dtCentrosCusto.Rows.Clear();
                dtCentroCustoFinal.Rows.Clear();
                dtDespesas.Rows.Clear();
            }

            // Resets the document-level state. Money fields go back to zero as text with a comma
            // decimal separator, and several combos take their defaults from Configuracoes rather
            // than from index 0.
            if (campos_gerais)
            {
                xml_gerado_Sat = "";
                valor_total_icms_desonerado = 0;
                tipo_endereco = 1;
                uso_nota = 9;
                nota_fechada = false;
                Nt_02_30.nt_02_30.ckPorProdImport.Checked = false;
                txtDadosAdicionais.Clear();
                txtDadosFisco.Clear();
                txtNNota.Text = "0";
                Nt_02_40.nt_02_40.txtNNfeRef.Text = "0";
                Nt_02_40.nt_02_40.txtNNfRef.Text = "0";
                ckEspelharCFOP.Checked = false;
                ckCalculosManuais.Checked = false;
                Nt_02_40.nt_02_40.ckCIDE.Checked = false;
                // SelectedIndex = 0 throws when cbTipo has no items, and the empty catch lets the
                // rest of the reset carry on in that case.
                try
                {
                    Nt_02_40.nt_02_40.cbTipo.SelectedIndex = 0;
                }
                catch
                {
                }
                Nt_02_40.nt_02_40.ckDefItensCompra.Checked = false;
                Nt_02_30.nt_02_30.ckImportacao.Checked = false;
                Nt_02_30.nt_02_30.ckExportacao.Checked = false;
                Nt_02_30.nt_02_30.pnImportacao.Visible = false;
                Nt_02_30.nt_02_30.ckPorProdImport.Checked = false;

                // These flags gate later steps. For example, picCertificado_Click only revalidates
                // when pedido_carregado is true, so a reset stops that until a new order is
                // loaded.
                nota_salva_ok = false;
                nota_enviada_ok = false;
                pedido_carregado = false;

                // Collapses the import panel, hides the per-product import grid and puts the
                // import grid back at a fixed left position and width.
                Nt_02_30.nt_02_30.pnImportacao.Height = 0;
                Nt_02_30.nt_02_30.gridImportProd.Visible = false;
                Nt_02_30.nt_02_30.gridImportacao.Left = 6;
                Nt_02_30.nt_02_30.gridImportacao.Width = 945;
                Nt_02_40.nt_02_40.gridCombustiveis.Visible = false;
                Nt_02_40.nt_02_40.gridVeiculosNovos.Visible = false;
                Nt_02_40.nt_02_40.gridMed.Visible = false;
                Nt_02_40.nt_02_40.gridArmamento.Visible = false;

                // Turns the print layout options on Nt_04_00 back on, so each new note starts with
                // all of them available.
                Nt_04_00.nt_04_00.rbRetratoArquivos.Enabled = true;
                Nt_04_00.nt_04_00.rbPaisagemArquivos.Enabled = true;
                Nt_04_00.nt_04_00.tbrNFCeA4.Enabled = true;
                Nt_04_00.nt_04_00.tbrNFCeContinuo.Enabled = true;
                cbFreteConta.SelectedIndex = 0;
                cbFreteRedespacho.SelectedIndex = 0;
                cbExigINSS.SelectedIndex = Configuracoes.Exigibilidade_ISSQN1;
                txtValServICMSTransp.Text = "0,00";
                txtBCRetICMSTransp.Text = "0,00";
                txtAliqRetTransp.Text = "0,00";
                txtValICMSRet.Text = "0,00";
                lblBaseICMS.Text = "0,00";
                lblValorICMS.Text = "0,00";
                lblBaseICMSSubst.Text = "0,00";
                lblValorSubst.Text = "0,00";
                lblValorIPI.Text = "0,00";
                lblValorTributo.Text = "0,00";
                lblTotalProdutos.Text = "0,00";

                txtFrete.Text = "0,00";
                txtSeguro.Text = "0,00";
                txtOutrasDespesas.Text = "0,00";
                txtDesconto.Text = "0,00";
                lblTotalPis.Text = "0,00";
                lblTotalCofins.Text = "0,00";
                txtTotalNota.Text = "0,00";

                lblTotalServico.Text = "0,00";
                lblBaseCalcISSQN.Text = "0,00";
                lblValISSQN.Text = "0,00";
                txtNumeroProcesso.Clear();
                cbIncentivoFiscal.SelectedIndex = Configuracoes.Incentivo_fiscal_ISSQN;
                txtValDeducoes.Text = "0,00";
                txtOutrasRetencoes.Text = "0,00";
                txtDescCond.Text = "0,00";
                txtDescInc.Text = "0,00";
                // The retained-ISS setting is converted to a number so it can be used directly as
                // the combo index.
                cbISSRetido.SelectedIndex = Convert.ToInt16(Configuracoes.ISS_Retido);
                txtValorRetido.Text = "0,00";
                lblTotalServico.Text = "0,00";
                lblBaseCalcISSQN.Text = "0,00";
                lblValISSQN.Text = "0,00";
                txtValServICMSTransp.Text = "0,00";
                valor_troco = 0;
                tabAvisos.Text = "Avisos(0)";
                tabErros.Text = "Erros(0)";
                pnTranspRetencao.Enabled = false;
                Nt_02_40.nt_02_40.txt_xPed.Clear();
                mensagem_tributo = "";
                codigo_numerico = "";
                chave_acesso = "";
                codigo_municipio_issqn = "";
                protocolo = "";
                caminho_xml = "";
                possui_nota = false;
                a_prazo = false;
                nota_estornada = true;
                nota_cancelada = false;
                total_peso = 0;
                // Drops the references to the loaded party rows. Any code that reads drEmitente,
                // drCliente or drTransportadora after a full reset needs them loaded again.
                drEmitente = null;
                drCliente = null;
                drTransportadora = null;
                // The lists are cleared in place rather than replaced, so any other holder of the
                // same list objects sees them empty.
                cfops_nota.Clear();
                ncms_nota.Clear();
                fcis_nota.Clear();
                possui_servico = false;
            }

            if (emitente)
            {
                lblCNPJEmitente.Text = "";
                lblIEEmitente.Text = "";
                lblRazaoEmitente.Text = "";
                lblEnderecoEmitente.Text = "";
                lblBairroEmitente.Text = "";
                lblCidadeEmitente.Text = "";
                lblUFEmitente.Text = "";
                lblCEPEmitente.Text = "";
                lblNumeroEmitente.Text = "";
                lblComplementoEmitente.Text = "";
            }
            // Besides the text fields, this removes every item from the city combo, not only the
            // selection, so the city list has to be filled again before a city can be picked.
            if (destinatario)
            {
                txtCNPJDestinatario.Text = "";
                txtInscricaoMunicipal.Text = "";
                txtIEDest.Text = "";
                txtSuframa.Clear();
                txtEmailEnvio.Clear();
                txtRazaoDestinatario.Text = "";
                txtEnderecoDestinatario.Text = "";
                txtBairroDestinatario.Text = "";
                cbCidadeDestinatario.Items.Clear();
                cbUFDestinatario.Text = "";
                txtCEPDestinatario.Text = "";
                txtNumeroDestinatario.Text = "";
                txtComplementoDestinatario.Text = "";
            }
            // Also sets the freight combo to its first entry, zeroes transportadora_id and
            // disables the volume button. A caller that needs a different freight option must set
            // it after calling this.
            if (transportadora)
            {
                lblCNPJTransportadora.Text = "";
                lblIETransportadora.Text = "";
                lblRazaoTransportadora.Text = "";
                lblEnderecoTransportadora.Text = "";
                lblBairroTransportadora.Text = "";
                lblCidadeTransportadora.Text = "";
                lblUFTransportadora.Text = "";
                cbFreteConta.SelectedIndex = 0;
                lblCEPTransportadora.Text = "";
                transportadora_id = 0;
                btnVolumeVeic.Enabled = false;
                lblNumeroTransportadora.Text = "";
                txtBCRetICMSTransp.Text = "0,00";
                txtAliqRetTransp.Text = "0,00";
                txtValICMSRet.Text = "0,00";
                txtValServICMSTransp.Text = "0,00";
            }
            if (redespacho)
            {
                lblCNPJRedespacho.Text = "";
                lblIERedespacho.Text = "";
                lblRazaoRedespacho.Text = "";
                lblEnderecoRedespacho.Text = "";
                lblBairroRedespacho.Text = "";
                lblCidadeRedespacho.Text = "";
                lblUFRedespacho.Text = "";
                lblCEPRedespacho.Text = "";
            }
        }

        /// <summary>
        /// Three paths. A non-empty code that exists in the cfo table updates the description and
        /// the dependent options, then recomputes. An unknown code is replaced by
        /// Configuracoes.Cfop_padrao with a blank description, recomputed and reported, and the
        /// default is not looked up. An empty field gets the default and is validated once more,
        /// but only if the default is itself non-empty, so an empty default ends the recursion.
        /// </summary>
        private void txtCFOP_Validating(object sender, CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtCFOP.Text.Trim()))
            {
                System.Data.DataTable dt = RetornaDescCFOP();
                if (dt.Rows.Count > 0)
                {
                    // The mirroring handler is called directly with placeholder sender and args,
                    // so it runs before the description and the recalculations.
                    if (ckEspelharCFOP.Checked) ckEspelharCFOP_Click(new Object(), new EventArgs());
                    lblDescNatOperacao.Text = dt.Rows[0]["descricao"].ToString();
                    ModificandoOpcoes();
                    CalculosNota();
                    CriarMensagem();
                    ChamandoValidacao_Validating(new Object(), new CancelEventArgs());
                }
                else
                {
                    // The description is left blank even though the field now holds the default
                    // code, because that code is not looked up on this path.
                    lblDescNatOperacao.Text = "";
                    txtCFOP.Text = Configuracoes.Cfop_padrao;
                    txtCFOP.Focus();
                    CalculosNota();
                    CriarMensagem();
                    ChamandoValidacao_Validating(new Object(), new CancelEventArgs());
                    MessageBox.Show("CFOP inválida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                txtCFOP.Text = Configuracoes.Cfop_padrao;
                if (!String.IsNullOrEmpty(txtCFOP.Text.Trim()))
                    txtCFOP_Validating(sender, e);
            }

        }

        /// <summary>
        /// Returns the first table of the result. It has no rows when the code is not in cfo, which
        /// is the case txtCFOP_Validating checks through Rows.Count.
        /// </summary>
        public System.Data.DataTable RetornaDescCFOP()
        {
            return ConsultaSQL.RetornaDataSet("SELECT descricao FROM cfo WHERE codigo = '" + txtCFOP.Text.Trim().Replace("'", "''") + "'").Tables[0];
        }

        /// <summary>
        /// Builds an SQL IN list from the item rows' cf_codigo values, each wrapped in quotes with
        /// inner quotes doubled. It then loads the matching classificacao_fiscal rows for
        /// empresa_id 1 into TableNCMS. For example, items with codes 1234 and 5678 give codigo in
        /// ('1234','5678').
        /// </summary>
        private void CarregaValoresNCM()
        {
            List<string> ncms = new List<string>();
            for (int i = 0; i < dsNotas.Rows.Count; i++)
            {
                if (!ncms.Contains(dsNotas.Rows[i]["cf_codigo"].ToString()))
                {
                    ncms.Add("'" + dsNotas.Rows[i]["cf_codigo"].ToString().Replace("'", "''") + "'");
                }
            }
            comandos_sql mCon = new comandos_sql();
            TableNCMS = mCon.RetornaDataSet("SELECT * FROM classificacao_fiscal WHERE empresa_id = 1 AND codigo in (" + String.Join(",", ncms.ToArray()) + ")").Tables[0];
        }


        private void gridItensNota_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {

            }
            catch
            {}
        }

        /// <summary>
        /// Turns on double buffering for the items grid each time it scrolls, through the shared
        /// helper.
        /// </summary>
        private void gridItensNota_Scroll(object sender, ScrollEventArgs e)
        {
            padrao.utilitarios.DoubleBufferedGrid(gridItensNota, true);
        }

        /// <summary>
        /// DoubleBuffered is a protected member of Control, so it can only be set from outside
        /// through reflection with the NonPublic and Instance flags. The same pattern appears in
        /// tabNota_Scroll and pnFundo_Scroll.
        /// </summary>
        private void pnEmitente_Scroll(object sender, ScrollEventArgs e)
        {
            Type dgvType = pnEmitente.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(pnEmitente, true, null);
        }

        /// <summary>
        /// Focus moves to the additional-data box before the ready-made message dialog opens with
        /// this form's Name. The dialog's result is not read here.
        /// </summary>
        private void btnMsgProntas_Click(object sender, EventArgs e)
        {
            txtDadosAdicionais.Focus();
            padrao.Ge_97_00 ge_97_00 = new padrao.Ge_97_00(Name);
            ge_97_00.ShowDialog();
        }

        /// <summary>
        /// Clears the carrier labels, then revalidates, then nulls drTransportadora and
        /// transportadora_id. The final SelectedIndex of 3 overrides the 0 that LimpaDados sets, so
        /// a removed carrier leaves the freight combo on its fourth option.
        /// </summary>
        private void btnRemTransp_Click(object sender, EventArgs e)
        {
            LimpaDados(false, false, true, false, false, false, false);
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            pnTransportadora.Focus();
            drTransportadora = null;
            transportadora_id = 0;
            pnTranspRetencao.Enabled = false;
            cbFreteConta.SelectedIndex = 3;
        }

        /// <summary>
        /// Opens the party search with the same TipoFiltro 5 as the carrier search. When a row
        /// comes back, its record_id is stored both in redespacho_id and in the CNPJ label's Tag.
        /// The address label joins street and number directly.
        /// </summary>
        private void btnLocRedespacho_Click(object sender, EventArgs e)
        {
            ge_63_00 = new padrao.Ge_63_00(Name);
            ge_63_00 = new padrao.Ge_63_00(Name);
            ge_63_00.TipoFiltro = 5;
            ge_63_00.label_Controles.Text = "PESQUISA REDESPACHO";
            ge_63_00.ShowDialog();
            // If the search is cancelled, drRetorno is null and the labels keep their previous
            // values, but focus and CriarMensagem still run.
            if (ge_63_00.drRetorno != null)
            {
                redespacho_id = Convert.ToInt32(ge_63_00.drRetorno["record_id"].ToString());
                lblCNPJRedespacho.Tag = ge_63_00.drRetorno["record_id"].ToString();
                lblCNPJRedespacho.Text = padrao.utilitarios.RetornaMascaraCPFCNPJ(ge_63_00.drRetorno["cgc_cic"].ToString());
                lblIERedespacho.Text = ge_63_00.drRetorno["inscricao_estadual"].ToString();
                lblRazaoRedespacho.Text = ge_63_00.drRetorno["nome"].ToString();
                lblEnderecoRedespacho.Text = ge_63_00.drRetorno["endereco"].ToString() + ge_63_00.drRetorno["numero_imovel"].ToString();
                lblBairroRedespacho.Text = ge_63_00.drRetorno["bairro"].ToString();
                lblCidadeRedespacho.Text = ge_63_00.drRetorno["cidade"].ToString();
                lblUFRedespacho.Text = ge_63_00.drRetorno["estado"].ToString();
                lblCEPRedespacho.Text = ge_63_00.drRetorno["cep"].ToString();
            }
            pnTransportadora.Focus();
            CriarMensagem();
        }

        /// <summary>
        /// Clears the redespacho labels, zeroes redespacho_id and rebuilds the message after the
        /// change.
        /// </summary>
        private void btnRemRedespacho_Click(object sender, EventArgs e)
        {
            LimpaDados(false, false, false, true, false, false, false);
            redespacho_id = 0;
            CriarMensagem();
            pnTransportadora.Focus();
        }

        /// <summary>
        /// Only changes in the cfo column are handled. For the one Empresa value checked here and
        /// item NCM 21050010, the CFOP chooses a fixed set of ICMS, PIS, COFINS and IPI codes and
        /// rates for the current row. Other CFOPs leave the row as it is, but totals are still
        /// recalculated.
        /// </summary>
        private void gridItensNota_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            switch (gridItensNota.Columns[e.ColumnIndex].Name)
            {
                case "cfo":
                    if (Empresa == 93823)
                    {
                        // Commits the pending edit so the cell values read below reflect what the
                        // user typed. All reads and writes then go through CurrentRow, not
                        // e.RowIndex.
                        gridItensNota.EndEdit();

                        if (gridItensNota.CurrentRow.Cells["ncm"].Value.ToString() == "21050010")
                        {
                            if (gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5101" ||
                                gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5102" ||
                                gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "6101" ||
                                gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "6102" ||
                                gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5910")
                            {
                                gridItensNota.CurrentRow.Cells["Colcst_icms"].Value = "000";
                                gridItensNota.CurrentRow.Cells["cst_pis"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_cofins"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_ipi"].Value = "50";
                                gridItensNota.CurrentRow.Cells["ipi_percentual"].Value = 3.25;
                                gridItensNota.CurrentRow.Cells["aliquota_pis"].Value = 0.65;
                                gridItensNota.CurrentRow.Cells["aliquota_cofins"].Value = "3";
                            }
                            else if (gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5401" || gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "6401")
                            {
                                gridItensNota.CurrentRow.Cells["Colcst_icms"].Value = "010";
                                gridItensNota.CurrentRow.Cells["cst_pis"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_cofins"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_ipi"].Value = "50";
                                gridItensNota.CurrentRow.Cells["ipi_percentual"].Value = 3.25;
                                gridItensNota.CurrentRow.Cells["aliquota_pis"].Value = 0.65;
                                gridItensNota.CurrentRow.Cells["aliquota_cofins"].Value = "3";
                            }
                            else if (gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5922")
                            {
                                gridItensNota.CurrentRow.Cells["Colcst_icms"].Value = "010";
                                gridItensNota.CurrentRow.Cells["cst_pis"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_cofins"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_ipi"].Value = "50";
                                gridItensNota.CurrentRow.Cells["ipi_percentual"].Value = 3.25;
                                gridItensNota.CurrentRow.Cells["aliquota_pis"].Value = 0.65;
                                gridItensNota.CurrentRow.Cells["aliquota_cofins"].Value = "3";
                            }
                            else if (gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5116")
                            {
                                // On this CFOP the ICMS code also depends on the item codigo: 199
                                // gets 040 and any other item gets 060.
                                if (gridItensNota.CurrentRow.Cells["codigo"].Value.ToString() == "199") gridItensNota.CurrentRow.Cells["Colcst_icms"].Value = "040";
                                else gridItensNota.CurrentRow.Cells["Colcst_icms"].Value = "060";

                                gridItensNota.CurrentRow.Cells["cst_pis"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_cofins"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_ipi"].Value = "50";
                                gridItensNota.CurrentRow.Cells["ipi_percentual"].Value = 3.25;
                                gridItensNota.CurrentRow.Cells["aliquota_pis"].Value = 0.65;
                                gridItensNota.CurrentRow.Cells["aliquota_cofins"].Value = "3";
                            }
                            else if (gridItensNota.CurrentRow.Cells["cfo"].Value.ToString() == "5405")
                            {
                                gridItensNota.CurrentRow.Cells["Colcst_icms"].Value = "060";
                                gridItensNota.CurrentRow.Cells["cst_pis"].Value = "01";
                                gridItensNota.CurrentRow.Cells["cst_cofins"].Value = "01";
                                // This CFOP branch differs from the others in its IPI code, 53
                                // instead of 50, and in its ICMS code 060.
                                gridItensNota.CurrentRow.Cells["cst_ipi"].Value = "53";
                                gridItensNota.CurrentRow.Cells["ipi_percentual"].Value = 3.25;
                                gridItensNota.CurrentRow.Cells["aliquota_pis"].Value = 0.65;
                                gridItensNota.CurrentRow.Cells["aliquota_cofins"].Value = "3";
                            }
                        }

                        // Commits the values just written, then recomputes the note totals from
                        // the grid.
                        gridItensNota.EndEdit();
                        CalcularTotais();
                    }
                    break;
                default:
                    break;
            }
        }

        private void btn_localizarCfo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the party search for carriers. The chosen row is cloned into a one-row table and
        /// merged into dtDiversos, with missing columns added, so drTransportadora is the result of
        /// a Select on dtDiversos rather than the dialog's own row. Names and addresses pass
        /// through RemoverAcentos and then a special-character filter before they are shown.
        /// </summary>
        private void btnLocTransp_Click(object sender, EventArgs e)
        {
            ge_63_00 = new padrao.Ge_63_00(Name);
            ge_63_00.TipoFiltro = 5;
            ge_63_00.label_Controles.Text = "PESQUISA TRANSPORTADORAS";
            ge_63_00.ShowDialog();
            if (ge_63_00.drRetorno != null)
            {
                System.Data.DataTable tab0 = new System.Data.DataTable();
                tab0 = ge_63_00.drRetorno.Table.Clone();
                tab0.Rows.Add(ge_63_00.drRetorno.ItemArray);
                dtDiversos.Merge(tab0, true, MissingSchemaAction.Add);
                // The filter is built from record_id, so drTransportadora is an array of every
                // dtDiversos row with that id.
                drTransportadora = dtDiversos.Select("record_id = " + ge_63_00.drRetorno["record_id"]);
                transportadora_id = Convert.ToInt32(ge_63_00.drRetorno["record_id"]);
                lblCNPJTransportadora.Tag = ge_63_00.drRetorno["record_id"].ToString();
                lblCNPJTransportadora.Text = padrao.utilitarios.RetornaMascaraCPFCNPJ(ge_63_00.drRetorno["cgc_cic"].ToString());
                lblIETransportadora.Text = ge_63_00.drRetorno["inscricao_estadual"].ToString();
                lblRazaoTransportadora.Text = padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["nome"].ToString()));
                lblCEPTransportadora.Text = padrao.utilitarios.RetornaMascaraCep(ge_63_00.drRetorno["cep"].ToString());
                lblEnderecoTransportadora.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["endereco"].ToString()));
                lblNumeroTransportadora.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["numero_imovel"].ToString()));
                lblBairroTransportadora.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["bairro"].ToString()));
                lblCidadeTransportadora.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["cidade"].ToString()));
                lblUFTransportadora.Text = ge_63_00.drRetorno["estado"].ToString();
                cbFreteConta.SelectedIndex = 0;
                btnVolumeVeic.Enabled = true;
                pnTranspRetencao.Enabled = true;
                cbFreteConta.SelectedIndex = 0;
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                pnTransportadora.Focus();

                //Gravando transportadora padrão
                if (drCliente[0]["transportadora_id"] == DBNull.Value || Convert.ToInt32(drCliente[0]["transportadora_id"]) == 0) //atualiza cliente somente se transp. não for selecionada
                {
                    if (MessageBox.Show("Deseja fixar a transportadora " + ge_63_00.drRetorno["nome"].ToString() + " como padrão?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The in-memory client row is updated before the UPDATE runs and keeps the
                        // new value even when the update reports zero rows.
                        drCliente[0]["transportadora_id"] = ge_63_00.drRetorno["record_id"].ToString();
                        long ret = ConsultaSQL.RetornaUpdate("UPDATE empresa_clientes SET transportadora_id = " + transportadora_id.ToString() + " WHERE empresa_id = " + Empresa.ToString() + " and cliente_id = " + Convert.ToInt64(drCliente[0]["record_id"]).ToString());
                        // A return of 0 means no empresa_clientes row matched the company and
                        // client, so nothing was stored.
                        if (ret == 0)
                        {
                            MessageBox.Show("Não foi possível salvar a transportadora padrão!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a certificate and, if they confirm, saves its Subject in the
        /// certificado_nfe setting. Save writes the setting so it persists. The tooltip then shows
        /// vencimento_certificado, which this method does not change, with "venceu" for a past date
        /// and "vence" otherwise.
        /// </summary>
        private void picCertificado_Click(object sender, EventArgs e)
        {
            nota_eletronica n_e = new nota_eletronica();
            if (n_e.SelecionarCertificado())
            {
                if (MessageBox.Show("DESEJA DEFINIR ESSE CERTIFICADO COMO PADRÃO ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Settings.Default["certificado_nfe"] = n_e.oCertificado.Subject;
                    Settings.Default.Save();
                }
            }
            toolTip1.ToolTipTitle = "Atenção!";
            toolTip1.Active = true;
            toolTip1.Show("Seu certificado " + (vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 0);
            // The second Show call displays the same text with a 3000 ms duration.
            toolTip1.Show("Seu certificado " + (vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 3000);
            // Revalidates only when an order has been loaded, since LimpaDados sets
            // pedido_carregado to false.
            if(pedido_carregado) ChamandoValidacao_Validating(new Object(), new CancelEventArgs());
        }


        /// <summary>
        /// Opens the order search in "pedido" mode. After the dialog closes, a Tab keystroke is
        /// sent to move focus on to the next control.
        /// </summary>
        private void btnLocalizaPedido_Click(object sender, EventArgs e)
        {
            financeiro.Ge_18_00 f18 = new financeiro.Ge_18_00(Name, "pedido");
            f18.ShowDialog();
            SendKeys.Send("{TAB}");
        }


        private void tabNota_Scroll(object sender, ScrollEventArgs e)
        {
            Type dgvType = tabNota.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(tabNota, true, null);
        }

        /// <summary>
        /// Besides enabling double buffering, this stores the latest scroll offset in X_Value or
        /// Y_Value depending on the scroll direction.
        /// </summary>
        private void pnFundo_Scroll(object sender, ScrollEventArgs e)
        {
            Type dgvType = pnFundo.GetType();
            PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(pnFundo, true, null);

            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                X_Value = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                Y_Value = e.NewValue;
            }
        }
    }
}
