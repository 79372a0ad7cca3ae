/*
 * Builds a Crystal Reports document for a service invoice from the form's tables and fields, and
 * drives the grid editing and sending steps of the same form. MontaDanfeGeral binds dtRPS to the
 * report and fills its named parameters from the first row of dtEmitente, the selected tomador row
 * drTomador and the form controls. It then either opens the report on screen or exports it to a
 * PDF whose path it returns. The grid handlers filter keys in numeric columns, default empty value
 * cells to "0,00" and, after value edits in gridServicos, rerun totals, discriminação and
 * validation. tbrEnviarNFSe_Click saves first when saving is enabled, sends the DPS by number,
 * reloads it and can email the tomador.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using padrao;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    public partial class Ns_06_00 : Meus_Controles.Form_pai3
    {
        /// <summary>
        /// Returns "" after opening the report on screen (tipo_relatorio 0) or after any failure,
        /// and the full PDF path for any other value. For example, tipo_relatorio 1 with DPS 15 and
        /// NFS-e 120 returns the base directory plus nota_servico\enviados\pdf\dps_15_nfse_120.pdf.
        /// </summary>
        public string MontaDanfeGeral(int tipo_relatorio)
        {
            // Declared outside the try so the catch block can close and dispose a report that was
            // already created when an error occurs.
            Ns_01_40 BASEnota = null;
            try
            {
                // Without a tomador the form switches to the RPS tab so the user sees where to
                // pick one, and the thrown message reaches the user through the catch block's
                // MessageBox.
                if (drTomador == null)
                {
                    tabMae.SelectedTab = tabRPS;

                    throw new Exception("Selecione o Tomador!");
                }


                BASEnota = new Ns_01_40();
                // The report's "nota" table reads from dtRPS. Its first row also supplies the
                // protocol and status below, so an empty dtRPS makes Rows[0] throw and the method
                // ends in the catch with "".
                BASEnota.Database.Tables["nota"].SetDataSource(dtRPS);

                crPre.ShowPrintButton = true;
                crPre.ShowExportButton = true;

                // Each parameter receives a value wrapped by CrystalFuncoes.DefinirParametros.
                // Text taken from the form is trimmed so stray spaces do not reach the printed
                // document.
                BASEnota.DataDefinition.ParameterFields["rps"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(txtDPS.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["nota"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(txtNFs.Text.Trim()));
                // The emission date is formatted as day/month/four-digit year here, while
                // competencia below uses only month/two-digit year from the same picker.
                BASEnota.DataDefinition.ParameterFields["data"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmissao.Value.ToString("dd/MM/yyyy")));

                BASEnota.DataDefinition.ParameterFields["verificacao"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros("" + dtRPS.Rows[0]["protocolo_nfe"].ToString()));

                // Prestador data comes from three sources: the CNPJ setting in application
                // settings, the company name from Mestre.Ge_00_00.mestre, and the remaining fields
                // from the first row of dtEmitente. dtEmitente must therefore hold at least one
                // row.
                BASEnota.DataDefinition.ParameterFields["cnpj_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCPFCNPJ(Mestre.Properties.Settings.Default.SettingCnpj)));
                BASEnota.DataDefinition.ParameterFields["nome_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(Mestre.Ge_00_00.mestre.nome_empresa));
                BASEnota.DataDefinition.ParameterFields["im__prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["inscricao_municipal"].ToString()));

                BASEnota.DataDefinition.ParameterFields["endereco_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["endereco"].ToString()));
                BASEnota.DataDefinition.ParameterFields["municipio_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["cidade"].ToString() + " - " + dtEmitente.Rows[0]["estado"].ToString()));
                BASEnota.DataDefinition.ParameterFields["telefone_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["fone"].ToString()));

                // Tomador fields are read by column name from drTomador. An unknown column name
                // makes the DataRow indexer throw, and DBNull values print as empty text through
                // ToString.
                BASEnota.DataDefinition.ParameterFields["cnpj_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCPFCNPJ(drTomador["cgc_cic"].ToString())));
                BASEnota.DataDefinition.ParameterFields["nome_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["nome"].ToString()));
                BASEnota.DataDefinition.ParameterFields["im_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["inscricao_municipal"].ToString()));
                BASEnota.DataDefinition.ParameterFields["endereco_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["endereco"].ToString()));
                BASEnota.DataDefinition.ParameterFields["telefone_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["fone"].ToString()));
                BASEnota.DataDefinition.ParameterFields["municipio_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["cidade"].ToString() + " - " + drTomador["estado"].ToString()));

                BASEnota.DataDefinition.ParameterFields["cep_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["cep"].ToString())));
                BASEnota.DataDefinition.ParameterFields["ie_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["inscricao_estadual"].ToString()));
                BASEnota.DataDefinition.ParameterFields["complemento_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["complemento"].ToString()));
                BASEnota.DataDefinition.ParameterFields["bairro_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["bairro"].ToString()));
                BASEnota.DataDefinition.ParameterFields["uf_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["estado"].ToString()));

                BASEnota.DataDefinition.ParameterFields["cep_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCep(drTomador["cep"].ToString())));
                BASEnota.DataDefinition.ParameterFields["ie_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["inscricao_estadual"].ToString()));
                BASEnota.DataDefinition.ParameterFields["complemento_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["complemento"].ToString()));
                BASEnota.DataDefinition.ParameterFields["bairro_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["bairro"].ToString()));
                BASEnota.DataDefinition.ParameterFields["uf_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["estado"].ToString()));

                BASEnota.DataDefinition.ParameterFields["codigo_servico"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(cbCodServico.Text));
                BASEnota.DataDefinition.ParameterFields["competencia"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmissao.Value.ToString("MM/yy")));

                // The service description and the tax message are joined with a newline, so the
                // report shows them on separate lines.
                BASEnota.DataDefinition.ParameterFields["descricao"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(txtDescServico.Text.Trim() + "\n" + txtMsgImposto.Text.Trim()));
                // Empty monetary boxes are sent as "0" so the report gets a numeric text instead
                // of a blank. Non-empty text is passed exactly as typed, including its decimal
                // comma.
                BASEnota.DataDefinition.ParameterFields["pis"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorPIS.Text.Trim()) ? "0" : txtValorPIS.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["cofins"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorCofins.Text.Trim()) ? "0" : txtValorCofins.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["ir"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorIRRF.Text.Trim()) ? "0" : txtValorIRRF.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["inss"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorINSS.Text.Trim()) ? "0" : txtValorINSS.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["iss"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorAlqISS.Text.Trim()) ? "0" : txtValorAlqISS.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["valor_deducao"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtPDeducaoReducao.Text.Trim()) ? "0" : txtPDeducaoReducao.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["desc_incondicionados"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtDescIncondicionado.Text.Trim()) ? "0" : txtDescIncondicionado.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["desc_condicionados"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtDescCondicionado.Text.Trim()) ? "0" : txtDescCondicionado.Text.Trim()));

                // Index 0 of cbISSRetido marks the X in the Sim box; any other index marks Não.
                BASEnota.DataDefinition.ParameterFields["iss_reter"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(cbISSRetido.SelectedIndex == 0 ? "(X) Sim ( )Não" : "( ) Sim (X)Não"));
                // Only index 0 prints the Simples Nacional line; any other index passes an empty
                // string.
                BASEnota.DataDefinition.ParameterFields["simples"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(cbOpcSimplesPadrao.SelectedIndex == 0 ? "Empresa Optante pelo SIMPLES NACIONAL" : ""));
                BASEnota.DataDefinition.ParameterFields["csll"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorCSLL.Text.Trim()) ? "0" : txtValorCSLL.Text.Trim()));

                BASEnota.DataDefinition.ParameterFields["valor_nota"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtTotalServico.Text.Trim()) ? "0" : txtTotalServico.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["val_liquido"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtValorLiquido.Text.Trim()) ? "0" : txtValorLiquido.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["base_calculo"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtBaseCalculo.Text.Trim()) ? "0" : txtBaseCalculo.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["aliquota_iss"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtAliquotaISS.Text.Trim()) ? "0" : txtAliquotaISS.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["outras_retencoes"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(String.IsNullOrEmpty(txtTotalRetencoes.Text.Trim()) ? "0" : txtTotalRetencoes.Text.Trim()));

                BASEnota.DataDefinition.ParameterFields["codigo_obra"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(txtCodigoObra.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["codigo_art"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(txtInscrImob.Text.Trim()));
                BASEnota.DataDefinition.ParameterFields["cidade_prestacao"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(cbCidadePrestacao.Text + "-" + cbUFPrestacao.Text));

                BASEnota.DataDefinition.ParameterFields["email_prestador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["email"].ToString()));
                BASEnota.DataDefinition.ParameterFields["email_tomador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(drTomador["email"].ToString()));

                // Unlike the tax values above, this text goes through untrimmed and without a "0"
                // default.
                BASEnota.DataDefinition.ParameterFields["iss_retido"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(txtValorISSRetido.Text));
                // The incentivador parameter is always sent blank.
                BASEnota.DataDefinition.ParameterFields["incentivador"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(""));

                BASEnota.DataDefinition.ParameterFields["regime_tributacao"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(cbOpcSimplesPadrao.Text));
                BASEnota.DataDefinition.ParameterFields["natureza_operacao"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(cbOperacaoPadrao.Text));
                // The cancelled flag comes from the status column of dtRPS's first row.
                // Convert.ToBoolean throws on DBNull, which ends in the catch.
                BASEnota.DataDefinition.ParameterFields["cancelada"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(Convert.ToBoolean(dtRPS.Rows[0]["status"])));

                BASEnota.DataDefinition.ParameterFields["total_servico"].ApplyCurrentValues(
                        Mestre.classes.CrystalFuncoes.DefinirParametros(Convert.ToDouble(txtTotalServico.Text).ToString("n2")));


                // In screen mode the report object is handed to relatorios_crystal.AbreTela and is
                // not closed here.
                if (tipo_relatorio == 0)
                {
                    Mestre.classes.relatorios_crystal.AbreTela(BASEnota);
                    return "";
                }
                else
                {
                    ExportOptions CrExportOptions;
                    DiskFileDestinationOptions CrDiskFileDestinationOptions = new DiskFileDestinationOptions();
                    PdfRtfWordFormatOptions CrFormatTypeOptions = new PdfRtfWordFormatOptions();
                    // The output folder under the application base directory is created when
                    // missing, so the export has a target.
                    if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\enviados\pdf"))
                    {
                        System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\enviados\pdf");
                    }
                    // The file name is built from the trimmed DPS and NFS-e numbers, so exporting
                    // the same pair again reuses the same path.
                    string caminho = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\enviados\pdf\dps_" + txtDPS.Text.Trim() + "_nfse_" + txtNFs.Text.Trim() + ".pdf";
                    CrDiskFileDestinationOptions.DiskFileName = caminho;
                    // The report's own ExportOptions are set to a disk file in PDF format, and the
                    // destination and format objects are attached before Export is called.
                    CrExportOptions = BASEnota.ExportOptions;
                    CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                    CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                    CrExportOptions.FormatOptions = CrFormatTypeOptions;
                    BASEnota.Export();
                    // The report is closed and disposed after the export because only the path
                    // leaves this method.
                    BASEnota.Close();
                    BASEnota.Dispose();
                    return caminho;

                }

               
            }
            catch (Exception erro)
            {
                // BASEnota is still null when the failure came before creation, such as a missing
                // tomador.
                if (BASEnota != null)
                {
                    BASEnota.Close();
                    BASEnota.Dispose();
                }
                // The error is logged with the form name, message and stack trace, then shown. The
                // method returns "", the same value as screen mode, so the return value alone does
                // not tell a preview from a failure.
                SQLPadrao.relata_erros(this.Name, erro.Message, "MontaPreDanfe()", erro.StackTrace);
                MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }

        /// <summary>
        /// Reads the certificado_nfe setting. An empty value shows a five-second tooltip over
        /// picCertificado and disables the new and import buttons. Otherwise the name goes into the
        /// tooltip and nome_certificado, and both buttons are enabled.
        /// </summary>
        public void VerificaCertificado()
        {
            if (String.IsNullOrEmpty(Mestre.Properties.Settings.Default.certificado_nfe))
            {
                toolTip2.SetToolTip(picCertificado, "Nenhum certificado selecionado !!!");
                toolTip2.Show(
                          "Nenhum certificado selecionado !!!",
                          picCertificado, 5000);
                tbrNovo.Enabled = false;
                tbrImportar.Enabled = false;
            }
            else
            {
                toolTip2.SetToolTip(picCertificado, Mestre.Properties.Settings.Default.certificado_nfe);
                nome_certificado = Mestre.Properties.Settings.Default.certificado_nfe;
                tbrNovo.Enabled = true;
                tbrImportar.Enabled = true;
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, keeps the DataGridView from showing its
        /// default error dialog for bad cell values.
        /// </summary>
        private void gridServicos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #region Cellmousee

        /// <summary>
        /// The grid reuses its editing control between cells, so the handlers are removed before
        /// being added. Without the removals each edit session would stack another subscription and
        /// run every handler several times per key. The removal works because delegates to the same
        /// instance method compare equal.
        /// </summary>
        private void gridControlShowing_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                e.Control.KeyPress -= new KeyPressEventHandler(gridKeyPress);
                e.Control.PreviewKeyDown -= new PreviewKeyDownEventHandler(gridKeyDown);
                e.Control.Validating -= new CancelEventHandler(gridEditValidating);
                e.Control.KeyPress += new KeyPressEventHandler(gridKeyPress);
                e.Control.PreviewKeyDown += new PreviewKeyDownEventHandler(gridKeyDown);
                e.Control.Validating += new CancelEventHandler(gridEditValidating);
            }

        }
        /// <summary>
        /// In gridServicos, Enter, Return or Tab fills an empty colValor with "0,00", commits the
        /// edit, rebuilds the discriminação and runs validation with a dummy sender. Other grids
        /// ignore these keys here.
        /// </summary>
        private void gridKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            var grid = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name; ;
            switch (grid)
            {
                case "gridServicos":
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                    {
                        // Convert.ToString turns a null cell value into "", so an empty cell is
                        // caught here without throwing.
                        if (String.IsNullOrEmpty(Convert.ToString(gridServicos.CurrentRow.Cells["colValor"].Value).Trim()))
                        {
                            gridServicos.CurrentRow.Cells["colValor"].Value = "0,00";
                        }
                        try
                        {
                            // Commit failures are swallowed so GeraDiscriminacao and the
                            // validation still run.
                            gridServicos.EndEdit();
                        }
                        catch { }
                        GeraDiscriminacao();
                        ChamandoValidacao_Validating(new object(), new CancelEventArgs());
                    }
                    break;
            }

        }
        /// <summary>
        /// When the text editor loses focus in gridServicos, an empty colValor is set to "0,00" and
        /// committed. A null cell value makes ToString throw, and the empty catch absorbs it,
        /// leaving the cell unchanged.
        /// </summary>
        private void gridEditValidating(object sender, CancelEventArgs e)
        {
            var grid = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name; ;

            try
            {
                switch (grid)
                {
                    case "gridServicos":
                        {
                            if (String.IsNullOrEmpty(gridServicos.CurrentRow.Cells["colValor"].Value.ToString().Trim()))
                            {
                                gridServicos.CurrentRow.Cells["colValor"].Value = "0,00";
                                gridServicos.EndEdit();
                            }
                        }
                        break;
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// In the listed columns only digits, backspace (char 8) and the comma get through.
        /// gridServAtividade also lets '-' through, and setting Handled drops any other character.
        /// </summary>
        private void gridKeyPress(object sender, KeyPressEventArgs e)
        {
            var colunas = new string[10];
            var grid = ((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name; ;
            switch (grid)
            {
                case "gridServicos":
                    try
                    {
                        colunas = new string[] { "colValor", "colQtde" };
                        if (colunas.Contains(gridServicos.Columns[gridServicos.CurrentCell.ColumnIndex].Name))
                        {
                            if (!Char.IsNumber(e.KeyChar) & e.KeyChar != (char)8 & e.KeyChar != ',')
                            {
                                e.Handled = true;
                            }
                            // Only one comma is allowed per value. indiceSeparador starts at 0, so
                            // a cell still showing exactly "0,00" rejects a comma. Otherwise the
                            // position of an existing comma decides, where -1 means none: "12"
                            // accepts ',' but "12,5" rejects a second one.
                            var indiceSeparador = 0;
                            if (gridServicos.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                indiceSeparador = gridServicos.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');
                            if ((e.KeyChar == ',') && indiceSeparador > -1)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch { }
                    break;
                case "gridServAtividade":
                    try
                    {
                        colunas = new string[] { "atividadeDataGridViewTextBoxColumn", "valor_imposto", "valor_municipal" };
                        if (colunas.Contains(gridServAtividade.Columns[gridServAtividade.CurrentCell.ColumnIndex].Name))
                        {
                            if (!Char.IsNumber(e.KeyChar) & e.KeyChar != (char)8 & e.KeyChar != ',' & e.KeyChar != (char)8 & e.KeyChar != '-')
                            {
                                e.Handled = true;
                            }
                            var indiceSeparador = 0;
                            if (gridServAtividade.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                indiceSeparador = gridServAtividade.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');
                            if ((e.KeyChar == ',') && indiceSeparador > -1)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch { }
                    break;
            }

        }



        #endregion

        /// <summary>
        /// Reentrancy flag for gridServicos_CellValidating. It is set while the normalization runs
        /// and cleared in finally, so an exception cannot leave it stuck.
        /// </summary>
        bool validandoServico;

        /// <summary>
        /// Any validating cell in gridServicos normalizes the current row's colValor: empty text or
        /// "0" becomes "0,00". Recalculation happens only when the validated cell itself is in
        /// colValor.
        /// </summary>
        private void gridServicos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // Under Mono the EndEdit calls below raise CellValidating again; the nested call returns.
            if (validandoServico) return;
            validandoServico = true;
            try
            {
                if (String.IsNullOrEmpty(gridServicos.CurrentRow.Cells["colValor"].EditedFormattedValue.ToString().Trim()) || gridServicos.CurrentRow.Cells["colValor"].EditedFormattedValue.ToString().Trim() == "0")
                {
                    gridServicos.CurrentRow.Cells["colValor"].Value = "0,00";
                    gridServicos.EndEdit();
                }
                // Non-empty text keeps the cell's existing Value, and empty text is replaced by
                // "0,00" before the edit is committed.
                gridServicos.CurrentRow.Cells["colValor"].Value = String.IsNullOrEmpty(gridServicos.CurrentRow.Cells["colValor"].EditedFormattedValue.ToString().Trim()) ? "0,00" : gridServicos.CurrentRow.Cells["colValor"].Value;
                gridServicos.EndEdit();
            }
            catch { }
            finally { validandoServico = false; }

            // This runs after the guard is cleared. It calls CalcularImpostosTotais,
            // GeraDiscriminacao and the validation in that order, only for colValor cells.
            switch (gridServicos.Columns[e.ColumnIndex].Name)
            {
                case "colValor":
                    CalcularImpostosTotais();
                    GeraDiscriminacao();
                    ChamandoValidacao_Validating(new object(), new CancelEventArgs());
                    break;
            }
        }

        private void tbrEnviarNFSe_Click(object sender, EventArgs e)
        {
            // When the save button is enabled, SalvarDados runs first. Any result other than its
            // exact success text is shown, and the send is stopped.
            if (tbrSalvarNFSe.Enabled)
            {
               var resp = SalvarDados();
                if (resp != "DPS gerado com sucesso!")
                {
                    MessageBox.Show(resp, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The DPS number must be present. Convert.ToInt32 throws on non-numeric text, and
            // nothing in this handler catches that.
            if (!String.IsNullOrEmpty(txtDPS.Text.Trim()))
            {
                var resposta = EnviaRPS(Convert.ToInt32(txtDPS.Text.Trim()));
                // Only the exact reply "ok" counts as success. Any other reply goes to
                // TrataErrosEnvio with the DPS number and true.
                if (resposta == "ok")
                {
                    // After a successful send, the search box is set to the DPS and
                    // CarregarNFSe(1) reloads it. The email step below then reads txtChaveAcesso
                    // as it stands after that reload.
                    txtPesqDPS.Text = txtDPS.Text.Trim();
                    CarregarNFSe(1);
                    var mensagem = "";
                    // Emailing is optional. mensagem is appended to the success text and stays
                    // empty when the box is unchecked or CriaEnviaEMail returns false.
                    if (ckEnviaEmailPref.Checked)
                    {

                        try
                        {
                            if (!String.IsNullOrEmpty(drTomador["email"].ToString()))
                            {
                                if (!utilitarios.ValidaEmail(drTomador["email"].ToString()))
                                {
                                    mensagem = "E-mail não pode ser enviado pois o endereço do e-mail é inválido!";
                                }
                                else
                                {
                                    // The XML path is pasta_enviados, then a year-and-month folder
                                    // taken from DateTime.Now rather than dtEmissao, then the
                                    // access key followed by "-procNFSe.xml".
                                    var procNFSe = Path.Combine(ns_06_00.pasta_enviados, DateTime.Now.ToString("yyyyMM"), txtChaveAcesso.Text + "-procNFSe" + ".xml");
                                    var results = Ns_06_30.nt_08_30.CriaEnviaEMail(txtChaveAcesso.Text, procNFSe, drTomador["email"].ToString());
                                    if (results)
                                    {
                                        mensagem = "E-mail enviado com sucesso!";
                                    }
                                }

                            }
                            else
                            {
                                mensagem = "E-mail não pode ser enviado pois o endereço do e-mail está em branco!";
                            }
                        }
                        catch (Exception erro)
                        {
                            // An email failure is reported after the success text, because the
                            // note itself has already been sent.
                            mensagem = erro.Message;
                        }

                    }
                    MessageBox.Show("Nota enviada com sucesso!" + Environment.NewLine + mensagem, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    TrataErrosEnvio(resposta, Convert.ToInt32(txtDPS.Text.Trim()), true);
                }

            }
            else
            {
                MessageBox.Show("Digite o número do DPS!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
