/*
 * Builds the report for the current RPS from the form's fields, dtRPS, the first row of dtEmitente
 * and drTomador, and either shows it on screen or exports it as a PDF. It also checks the
 * configured certificate's CNPJ against the company CNPJ. The grid handlers filter keystrokes in
 * gridServicos and gridServAtividade and keep blank gridServicos values from staying blank. After
 * a value edit they recalculate totals, regenerate the description and rerun validation. Sending
 * saves the RPS first when tbrSalvarRPS is enabled, then hands the RPS number to
 * Ns_04_20.ns_04_20.EnviarLote, or takes a substitution path for one GeradorXML value. drTomador,
 * dtRPS, dtEmitente and the application settings are the state these methods share.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ionic.Zip;
using MessagingToolkit.QRCode.Codec;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using Mestre.Properties;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Linq;
using padrao;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// With tipo_relatorio 0 the report opens on screen and the method returns "". Any other
        /// value exports a PDF and returns its path. Every exception is logged, shown in a message
        /// box and turned into "", so callers can't tell a failure from the on-screen case by the
        /// return value alone.
        /// </summary>
        public string MontaDanfeGeral(int tipo_relatorio)
        {
            try
            {
                // With no tomador selected, the RPS tab is brought forward and the throw lands in
                // the catch below, so the user sees the message and the method returns "".
                if (drTomador == null)
                {
                    tabMae.SelectedTab = tabRPS;
                    throw new Exception("Selecione o Tomador!");
                }

                Ns_01_40 f = new Ns_01_40();
                // The report's "nota" table reads dtRPS, which must hold at least one row: Rows[0]
                // supplies verificacao and cancelada, and an empty table throws into the catch.
                f.Database.Tables["nota"].SetDataSource(dtRPS);
                crPre.ShowPrintButton = true;
                crPre.ShowExportButton = true;

                f.DataDefinition.ParameterFields["rps"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtRPS.Text.Trim()));
                f.DataDefinition.ParameterFields["nota"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtNFs.Text.Trim()));
                f.DataDefinition.ParameterFields["data"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmissao.Value.ToString("dd/MM/yyyy")));
                f.DataDefinition.ParameterFields["verificacao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtRPS.Rows[0]["protocolo_nfe"].ToString()));
                // Prestador values come from settings, Ge_00_00.mestre and row 0 of dtEmitente,
                // and tomador values come from drTomador. Every column named here must exist in
                // those rows, or the indexer throws and no report is produced.
                f.DataDefinition.ParameterFields["cnpj_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCPFCNPJ(Mestre.Properties.Settings.Default.SettingCnpj)));
                f.DataDefinition.ParameterFields["nome_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(Ge_00_00.mestre.nome_empresa));
                f.DataDefinition.ParameterFields["im__prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["inscricao_municipal"].ToString()));
                f.DataDefinition.ParameterFields["endereco_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["endereco"].ToString()));
                f.DataDefinition.ParameterFields["municipio_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["cidade"].ToString() + " - " + dtEmitente.Rows[0]["estado"].ToString()));
                f.DataDefinition.ParameterFields["telefone_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["fone"].ToString()));
                f.DataDefinition.ParameterFields["cnpj_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCPFCNPJ(drTomador["cgc_cic"].ToString())));
                f.DataDefinition.ParameterFields["nome_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["nome"].ToString()));
                f.DataDefinition.ParameterFields["im_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["inscricao_municipal"].ToString()));
                f.DataDefinition.ParameterFields["endereco_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["endereco"].ToString()));
                f.DataDefinition.ParameterFields["telefone_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["fone"].ToString()));
                f.DataDefinition.ParameterFields["municipio_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["cidade"].ToString() + " - " + drTomador["estado"].ToString()));
                f.DataDefinition.ParameterFields["cep_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["cep"].ToString())));
                f.DataDefinition.ParameterFields["ie_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["inscricao_estadual"].ToString()));
                f.DataDefinition.ParameterFields["complemento_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["complemento"].ToString()));
                f.DataDefinition.ParameterFields["bairro_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["bairro"].ToString()));
                f.DataDefinition.ParameterFields["uf_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["estado"].ToString()));
                f.DataDefinition.ParameterFields["cep_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(utilitarios.RetornaMascaraCep(drTomador["cep"].ToString())));
                f.DataDefinition.ParameterFields["ie_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["inscricao_estadual"].ToString()));
                f.DataDefinition.ParameterFields["complemento_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["complemento"].ToString()));
                f.DataDefinition.ParameterFields["bairro_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["bairro"].ToString()));
                f.DataDefinition.ParameterFields["uf_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["estado"].ToString()));
                f.DataDefinition.ParameterFields["codigo_servico"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(cbCodServico.Text));
                f.DataDefinition.ParameterFields["competencia"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmissao.Value.ToString("MM/yy")));
                f.DataDefinition.ParameterFields["descricao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtDiscServico.Text.Trim() + "\n" + txtMsgImposto.Text.Trim()));
                // Each blank amount box is passed as "0", so the report never gets an empty
                // numeric parameter. Any other text goes to CrystalFuncoes.DefinirParametros
                // exactly as typed.
                f.DataDefinition.ParameterFields["pis"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorPIS.Text.Trim()) ? "0" : txtValorPIS.Text.Trim())));
                f.DataDefinition.ParameterFields["cofins"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorCofins.Text.Trim()) ? "0" : txtValorCofins.Text.Trim())));
                f.DataDefinition.ParameterFields["ir"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorIRRF.Text.Trim()) ? "0" : txtValorIRRF.Text.Trim())));
                f.DataDefinition.ParameterFields["inss"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorINSS.Text.Trim()) ? "0" : txtValorINSS.Text.Trim())));
                f.DataDefinition.ParameterFields["iss"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorISS.Text.Trim()) ? "0" : txtValorISS.Text.Trim())));
                f.DataDefinition.ParameterFields["valor_deducao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtDeducao.Text.Trim()) ? "0" : txtDeducao.Text.Trim())));
                f.DataDefinition.ParameterFields["desc_incondicionados"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtDescIncondicionado.Text.Trim()) ? "0" : txtDescIncondicionado.Text.Trim())));
                f.DataDefinition.ParameterFields["desc_condicionados"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtDescCondicionado.Text.Trim()) ? "0" : txtDescCondicionado.Text.Trim())));
                // Only the first cbISSRetido item marks Sim. Any other index, including -1 when
                // nothing is selected, marks Não.
                f.DataDefinition.ParameterFields["iss_reter"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((cbISSRetido.SelectedIndex == 0 ? "(X) Sim ( )Não" : "( ) Sim (X)Não")));
                // Only the first cbOpcaoSimples item prints the SIMPLES line, and other items
                // leave this parameter empty. regime_tributacao below still gets the combo's text
                // either way.
                f.DataDefinition.ParameterFields["simples"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((cbOpcaoSimples.SelectedIndex == 0 ? "Empresa Optante pelo SIMPLES NACIONAL" : "")));
                f.DataDefinition.ParameterFields["csll"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorCSLL.Text.Trim()) ? "0" : txtValorCSLL.Text.Trim())));
                f.DataDefinition.ParameterFields["valor_nota"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtTotalServico.Text.Trim()) ? "0" : txtTotalServico.Text.Trim())));
                f.DataDefinition.ParameterFields["val_liquido"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtValorLiquido.Text.Trim()) ? "0" : txtValorLiquido.Text.Trim())));
                f.DataDefinition.ParameterFields["base_calculo"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtBaseCalculo.Text.Trim()) ? "0" : txtBaseCalculo.Text.Trim())));
                f.DataDefinition.ParameterFields["aliquota_iss"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtAliquotaISS.Text.Trim()) ? "0" : txtAliquotaISS.Text.Trim())));
                f.DataDefinition.ParameterFields["outras_retencoes"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((string.IsNullOrEmpty(txtOutrasRetencoes.Text.Trim()) ? "0" : txtOutrasRetencoes.Text.Trim())));
                f.DataDefinition.ParameterFields["codigo_obra"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtCodigoObra.Text.Trim()));
                f.DataDefinition.ParameterFields["codigo_art"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtCodigoArt.Text.Trim()));
                f.DataDefinition.ParameterFields["cidade_prestacao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(cbCidadePrestacao.Text + "-" + cbUFPrestacao.Text));
                f.DataDefinition.ParameterFields["email_prestador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["email"].ToString()));
                f.DataDefinition.ParameterFields["email_tomador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(drTomador["email"].ToString()));
                f.DataDefinition.ParameterFields["iss_retido"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtValorISSRetido.Text));
                f.DataDefinition.ParameterFields["incentivador"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(cbIncentivador.Text));
                f.DataDefinition.ParameterFields["regime_tributacao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(cbOpcaoSimples.Text));
                f.DataDefinition.ParameterFields["natureza_operacao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(cbOperacao.Text));
                // Convert.ToBoolean needs status to be a convertible value. A DBNull status throws
                // InvalidCastException and ends in the catch.
                f.DataDefinition.ParameterFields["cancelada"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(Convert.ToBoolean(dtRPS.Rows[0]["status"])));
                f.DataDefinition.ParameterFields["total_servico"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((Convert.ToDouble(txtTotalServico.Text).ToString("n2"))));

                // 0 means preview. Every other value, whatever it is, takes the export branch.
                if (tipo_relatorio == 0)
                {
                    relatorios_crystal.AbreTela(f);
                    return "";
                }
                else
                {
                    ExportOptions exportarRel;

                    DiskFileDestinationOptions opcaoArquivo = new DiskFileDestinationOptions();
                    PdfRtfWordFormatOptions opcaoPDF = new PdfRtfWordFormatOptions();
                    // The folder sits under the executable's base directory and is created before
                    // Export so the export has a destination. CreateDirectory also builds any
                    // missing parent folders.
                    if (!System.IO.Directory.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\enviados\\pdf"))
                    {
                        System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\enviados\\pdf");
                    }
                    // For example, RPS "15" and NFS "230" give
                    // ...\nota_servico\enviados\pdf\rps_15_nfse_230.pdf. The name depends only on
                    // those two boxes, so the same pair always maps to the same path.
                    string caminho_pdf = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\enviados\\pdf\\rps_" + txtRPS.Text.Trim()
                        + "_nfse_" + txtNFs.Text.Trim() + ".pdf";
                    opcaoArquivo.DiskFileName = caminho_pdf;
                    // The options object belongs to the report and is changed in place, so
                    // destination type, format type and both option objects are all set before
                    // Export runs.
                    exportarRel = f.ExportOptions;
                    exportarRel.ExportDestinationType = ExportDestinationType.DiskFile;
                    exportarRel.ExportFormatType = ExportFormatType.PortableDocFormat;
                    exportarRel.DestinationOptions = opcaoArquivo;
                    exportarRel.FormatOptions = opcaoPDF;
                    f.Export();
                    return caminho_pdf;
                }
            }
            catch (Exception exc)
            {
                // The error is logged under the label "MontaPreDanfe()", not under this method's
                // name.
                SQLPadrao.relata_erros(Name, exc.Message, "MontaPreDanfe()", exc.StackTrace);
                MessageBox.Show(exc.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }

        /// <summary>
        /// Shows the configured certificate in picCertificado's tooltip, copies it into
        /// nome_certificado, and enables tbrNovo and tbrImportar only when a certificate is set. It
        /// then compares the CNPJ embedded in the setting with SettingCnpj and warns on a mismatch.
        /// </summary>
        public void VerificaCertificado()
        {
            //validação no certificado digital
            if (string.IsNullOrEmpty(Mestre.Properties.Settings.Default.certificado_nfe))
            {
                toolTip2.SetToolTip(picCertificado, "Nenhum certificado selecionado !!!");

                // The balloon is shown for 5000 ms.
                toolTip2.Show("Nenhum certificado selecionado !!!", picCertificado, 5000);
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

            try
            {
                string[] retorno = null;
                string cnpjCertificado = "";
                // The CNPJ is the text between the first ':' and the following ','. For example,
                // "A:123,B" gives "123". A setting with no ':' (including an empty one) makes
                // retorno[1] throw; the empty catch swallows it and no warning appears.
                retorno = Mestre.Properties.Settings.Default.certificado_nfe.Split(':');
                cnpjCertificado = retorno[1].Split(',')[0];

                // A mismatch here only warns: the buttons stay enabled. tbrEnviarRPS_Click repeats
                // this check and blocks sending instead.
                if (Mestre.Properties.Settings.Default.SettingCnpj != cnpjCertificado)
                {
                    MessageBox.Show("O CNPJ do Certificado não coincide com o CNPJ da empresa! Troque o certificado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When attached to a grid's DataError event, even an empty handler keeps DataGridView from
        /// showing its default error dialog.
        /// </summary>
        private void gridServicos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void gridControlShowing_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors receive the handlers. The same three handlers serve every grid
            // wired to this event and choose their behaviour by the grid's Name.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {

                // The handlers are detached before being attached, so a reused editing control
                // runs each keystroke or validation once.
                e.Control.KeyPress -= new KeyPressEventHandler(gridKeyPress);
                e.Control.PreviewKeyDown -= new PreviewKeyDownEventHandler(gridKeyDown);
                e.Control.Validating -= new CancelEventHandler(gridEditValidating);
                e.Control.KeyPress += new KeyPressEventHandler(gridKeyPress);
                e.Control.PreviewKeyDown += new PreviewKeyDownEventHandler(gridKeyDown);
                e.Control.Validating += new CancelEventHandler(gridEditValidating);
            }
        }

        private void gridKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The cast holds because these handlers are attached only to
            // DataGridViewTextBoxEditingControl instances. Grids other than gridServicos fall
            // through with no action.
            switch (((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name)
            {
                case "gridServicos":

                    // Keys.Return and Keys.Enter are the same value, so the last test lets Enter
                    // qualify even with Alt, Control or Shift held. Tab also qualifies.
                    if ((e.KeyCode == Keys.Return && !e.Alt && !e.Control && !e.Shift) || (e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Enter))
                    {
                        // An empty colValor is turned into "0,00" before EndEdit, so the
                        // description and validation below never see a blank value. A null Value
                        // counts as empty.
                        if (string.IsNullOrEmpty(Convert.ToString(gridServicos.CurrentRow.Cells["colValor"].Value).Trim()))
                        {
                            gridServicos.CurrentRow.Cells["colValor"].Value = "0,00";
                        }
                        // An EndEdit failure is swallowed so the description and validation still
                        // run on whatever the cell holds.
                        try
                        {
                            gridServicos.EndEdit();
                        }
                        catch
                        {
                        }
                        GeraDiscriminacao();
                        // The sender and CancelEventArgs are throwaway objects, so any Cancel the
                        // validation sets is never read here.
                        ChamandoValidacao_Validating(new object(), new CancelEventArgs());

                    }

                    break;
            }
        }

        private void gridEditValidating(object sender, CancelEventArgs e)
        {
            try
            {
                // Unlike gridKeyDown, Value.ToString() throws on a null cell value. The catch
                // swallows that and leaves the cell unchanged, whereas a DBNull value prints as ""
                // and is filled with "0,00".
                switch (((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name)
                {
                    case "gridServicos":
                        if (string.IsNullOrEmpty(gridServicos.CurrentRow.Cells["colValor"].Value.ToString().Trim()))
                        {
                            gridServicos.CurrentRow.Cells["colValor"].Value = "0,00";
                            gridServicos.EndEdit();
                        }


                        break;
                }
            }
            catch
            {
            }
        }
        private void gridKeyPress(object sender, KeyPressEventArgs e)
        {
            string[] disablecolumns = new string[10];
            string[] enablecolumns = new string[10];

            switch (((DataGridViewTextBoxEditingControl)sender).EditingControlDataGridView.Name)
            {
                case "gridServicos":
                    // If CurrentCell is null, the column lookup throws, the empty catch swallows
                    // it, and the key goes through unfiltered.
                    try
                    {
                        // In gridServicos only colValor and colQtde are filtered, letting through
                        // digits, Backspace and ','. Other columns accept any key.
                        enablecolumns = new string[2] { "colValor", "colQtde" };
                        if (enablecolumns.Contains(gridServicos.Columns[gridServicos.CurrentCell.ColumnIndex].Name))
                        {
                            // char.IsNumber accepts any Unicode numeric character, not only 0 to
                            // 9.
                            if (!char.IsNumber(e.KeyChar) && e.KeyChar != ((char)Keys.Back) && e.KeyChar != ',')
                            {
                                e.Handled = true;
                            }
                            int pos;
                            // pos is the comma's index in the text as it was before this
                            // keystroke. "12" gives -1, so a comma is let through; "12,5" gives 2,
                            // so a second comma is rejected. The "0,00" case sets 0, which also
                            // rejects a comma.
                            if (gridServicos.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                pos = gridServicos.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');
                            else
                                pos = 0;

                            // Both checks only ever set Handled to true and neither clears it, so
                            // a key rejected by the first check stays rejected.
                            if ((e.KeyChar == ',') && (pos > -1))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;

                case "gridServAtividade":
                    try
                    {
                        // In gridServAtividade three columns are filtered, and '-' is also
                        // allowed. It is accepted at any position and any number of times, so the
                        // sign is not checked while typing.
                        enablecolumns = new string[3] { "atividadeDataGridViewTextBoxColumn", "valor_imposto", "valor_municipal" };
                        if (enablecolumns.Contains(gridServAtividade.Columns[gridServAtividade.CurrentCell.ColumnIndex].Name))
                        {
                            if (!char.IsNumber(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != ((char)Keys.Back) && e.KeyChar != '-')
                            {
                                e.Handled = true;
                            }
                            int pos;
                            if (gridServAtividade.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                                pos = gridServAtividade.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');
                            else
                                pos = 0;

                            if ((e.KeyChar == ',') && (pos > -1))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        // Under Mono the EndEdit calls below raise CellValidating again; this flag keeps that nested call out.
        private bool validando_servicos;

        private void gridServicos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The flag is set before the try and cleared after it, and the catch swallows every
            // exception, so the flag is always cleared before the recalculation below.
            if (validando_servicos) return;
            validando_servicos = true;
            try
            {
                // This reads colValor of the current row whichever column is being validated. A
                // blank or single "0" entry is replaced by "0,00", so typing "0" ends as "0,00".
                if (string.IsNullOrEmpty(gridServicos.CurrentRow.Cells["colValor"].EditedFormattedValue.ToString().Trim()) ||
                    gridServicos.CurrentRow.Cells["colValor"].EditedFormattedValue.ToString().Trim() == "0")
                {
                    gridServicos.CurrentRow.Cells["colValor"].Value = "0,00";
                    gridServicos.EndEdit();
                }

                // This second pass turns blank edited text into "0,00" again. Any other text keeps
                // the cell's current Value.
                gridServicos.CurrentRow.Cells["colValor"].Value =
                    string.IsNullOrEmpty(gridServicos.CurrentRow.Cells["colValor"].EditedFormattedValue.ToString().Trim()) ? "0,00" : gridServicos.CurrentRow.Cells["colValor"].Value;

                gridServicos.EndEdit();
            }
            catch
            {
            }
            validando_servicos = false;

            // This runs outside the guard, so a nested call returns at the flag check and never
            // gets here. Taxes, description and validation therefore run once per outer
            // validation, and only for colValor, not colQtde.
            switch (gridServicos.Columns[e.ColumnIndex].Name)
            {
                case "colValor":
                    CalcularImpostosTotais();
                    GeraDiscriminacao();
                    ChamandoValidacao_Validating(new object(), new CancelEventArgs());
                    break;
            }
        }

        private void tbrEnviarRPS_Click(object sender, EventArgs e)
        {
            // While ckEnviaArqTxt is checked, nothing is sent and only this message appears.
            if (ckEnviaArqTxt.Checked)
            {
                MessageBox.Show("Não é possível enviar o arquivo pois está marcado para ser enviado novamente! Verifique as configurações!", "Atenção!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                try
                {
                    string[] result = null;
                    string cnpjCertificado = "";

                    // This is the same CNPJ extraction as in VerificaCertificado, but a mismatch
                    // stops the send. A setting that can't be parsed is swallowed and sending
                    // continues.
                    result = Mestre.Properties.Settings.Default.certificado_nfe.Split(':');
                    cnpjCertificado = result[1].Split(',')[0];

                    if (Mestre.Properties.Settings.Default.SettingCnpj != cnpjCertificado)
                    {
                        MessageBox.Show("O CNPJ do Certificado não coincide com o CNPJ da empresa! Troque o certificado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                catch
                {
                }

                // Any GeradorXML other than 13 goes through EnviaRPS. For 13, cbTipoRPS index 0
                // uses EnviaRPS and every other index uses substituir_nfe_especifica.
                if (GeradorXML != 13)
                {
                    EnviaRPS();
                }
                else
                {
                    if (cbTipoRPS.SelectedIndex == 0)
                    {
                        EnviaRPS();
                    }
                    else
                    {
                        // This path reads lblIEEmitente, txtRPSubst and drTomador through ns_04_00
                        // rather than through this form. A null drTomador there throws, and no
                        // catch surrounds the call.
                        Ns_04_20.ns_04_20.nf_s.substituir_nfe_especifica(ns_04_00.lblIEEmitente.Text, ns_04_00.txtRPSubst.Text, ns_04_00.drTomador["codigo_municipio"].ToString(), "", Settings.Default.SettingCnpj, "");
                    }
                }
            }
        }
        /// <summary>
        /// When tbrSalvarRPS is enabled, the data is saved first, and the batch is sent only if
        /// SalvarDados returns exactly "RPS gerado com sucesso!". When the button is disabled, the
        /// RPS is sent without saving.
        /// </summary>
        public void EnviaRPS()
        {
            if (tbrSalvarRPS.Enabled)
            {
                string retorno = SalvarDados();
                if (retorno == "RPS gerado com sucesso!")
                {
                    // A blank txtRPS skips the send. Non-numeric text such as "12A" makes
                    // Convert.ToInt32 throw FormatException, and nothing here catches it.
                    if (!string.IsNullOrEmpty(txtRPS.Text.Trim()))
                        Ns_04_20.ns_04_20.EnviarLote(Convert.ToInt32(txtRPS.Text));
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(txtRPS.Text.Trim()))
                    Ns_04_20.ns_04_20.EnviarLote(Convert.ToInt32(txtRPS.Text));
            }

        }
        private void btnLocalizaRPS_Click(object sender, EventArgs e)
        {
            // The window opens modally, so this form waits until it closes. Nothing from it is
            // read back in this method.
            Ns_04_30 ilp = new Ns_04_30(12);
            ilp.ShowDialog();
        }


    }

}
