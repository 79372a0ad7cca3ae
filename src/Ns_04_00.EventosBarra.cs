/*
 * Handles the toolbar and field events of the service-invoice (RPS/NFS-e) form. These cover
 * showing or downloading an issued note, cancelling it, starting a substitute RPS, and keeping
 * city lookups, tax rows, works rows and validation in step as the user edits. Most note actions
 * branch on two shared fields: ambiente_nfse (1 or 2) and GeradorXML, which select the
 * per-municipality behaviour. Usually that behaviour is a web address built from the note number,
 * the municipal registration and the protocol_nfe of the first dtRPS row, opened with
 * Process.Start. Edits to combos and grids funnel into ChamandoValidacao_Validating, mostly
 * guarded by limpando_dados so that clearing the form does not fire validation. Cancellation goes
 * through Ns_04_20.ns_04_20.CancelaRPS, then releases the linked order, creates an estorno and
 * deletes the sent RPS file.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using dataset;
using System.Diagnostics;
using Mestre;
using padrao;
using Mestre.classes.nfse;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ionic.Zip;
using MessagingToolkit.QRCode.Codec;
using Mestre.classes;
using nota.classes;
using financeiro;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
        /// <summary>
        /// Shows the issued note for the current generator. Each case either opens an address in
        /// the default handler through Process.Start, asks the web service for a viewer address,
        /// reads a saved XML, or builds the document locally. A generator value with no case, or an
        /// ambiente_nfse other than 1 or 2, makes the click do nothing.
        /// </summary>
        private void tbrImprimir_Click(object sender, EventArgs e)
        {
            // The two environment branches use different addresses for the same generator numbers.
            // The second branch uses test or homologation hosts and covers only generators 1, 2,
            // 5, 11 and 12.
            if (ambiente_nfse == 1)
            {
                switch (GeradorXML)
                {
                    // The address joins the protocol from dtRPS row 0 with the trimmed note
                    // number; the ?. only guards a null object, so a DBNull protocol becomes an
                    // empty string.
                    case 1:
                        {
                            // GINFES
                            Process.Start("http://visualizar.ginfes.com.br/report/consultarNota?__report=nfs_ver15&cdVerificacao=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString() + "&numNota=" + txtNFs.Text.Trim() + "&cnpjPrestador=null");
                            break;
                        }
                    case 2:
                        {
                            // http://nfe.prefeitura.sp.gov.br/consultarAutenticidade.aspx
                            Process.Start("https://nfe.prefeitura.sp.gov.br/contribuinte/notaprint.aspx?ccm=" + lblIEEmitente.Text + "&nf=" + txtNFs.Text + "&cod=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString());
                            break;
                        }
                    case 4:
                        {
                            // http://notacarioca.rio.gov.br/LegislacaoFiscal/SolicitacaoServlet?acao=consultarXMLNFe
                            Process.Start("https://notacarioca.rio.gov.br/nfse.aspx?ccm=" + lblIEEmitente.Text + "&nf=" + txtNFs.Text + "&cod=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString());
                            break;
                        }
                    case 5:
                        {
                            // São Manuel
                            Process.Start("http://saomanuel.4rtec.com.br/CS/Em_Impressao_Nfe.aspx?id=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString());
                            break;
                        }
                    case 6:
                        {
                            // Generator 6 builds no address itself. A nota_servico gets the
                            // generator, environment, TLS choice, the emitter's municipality code
                            // and the certificate, and then impressao_nfe fetches the note.
                            var oServicoNFSE = new classes.nota_servico();

                            oServicoNFSE.GeradorXML = ns_04_00.GeradorXML;
                            oServicoNFSE.vAmbiente = ns_04_00.ambiente_nfse;

                            oServicoNFSE.utilizar_tls = ckTLS.Checked;

                            oServicoNFSE.CodigoMunicipioPrestador = ns_04_00.dtEmitente.Rows[0]["codigo_municipio"].ToString();
                            // localiza_certificado has to run first so that nf_s.oCertificado
                            // holds the certificate copied on the next line.
                            Ns_04_20.ns_04_20.localiza_certificado();
                            oServicoNFSE.oCertificado = Ns_04_20.ns_04_20.nf_s.oCertificado;
                            // txtNFs must hold a whole number, because Convert.ToInt32 throws
                            // here, outside the try that follows.
                            oServicoNFSE.impressao_nfe(ns_04_00.dtEmitente.Rows[0]["inscricao_municipal"].ToString(), Convert.ToInt32(txtNFs.Text));
                            try
                            {
                                // Cuts the viewer address out of the reply. i and j are the
                                // positions of the opening and closing UrlVisualizacao tags,
                                // Substring keeps the opening tag plus the address, and Replace
                                // strips the tag. For example, tags at 10 and 40 give
                                // Substring(10, 30): 17 tag characters and a 13-character address.
                                // If a tag is missing, IndexOf returns -1, Substring or
                                // Process.Start throws, and the empty catch makes the click do
                                // nothing.
                                int i = oServicoNFSE.XMLRetorno.IndexOf("<UrlVisualizacao>");
                                int j = oServicoNFSE.XMLRetorno.IndexOf("</UrlVisualizacao>");
                                string Url = oServicoNFSE.XMLRetorno.Substring(i, j - i).Replace("<UrlVisualizacao>", "").Replace("</UrlVisualizacao>", "");
                                Process.Start(Url);
                            }
                            catch (Exception )
                            {
                            }

                            break;
                        }

                    case 7:
                        {
                            // São João Arcos

                            break;
                        }
                    case 8:
                        {
                            // Builds the address from the company CNPJ in the application settings
                            // and the stored protocol.
                            Process.Start("https://saojoao.simplissweb.com.br/contrib/app/nfse/rel/rp_nfse?s=5578078&e=" + Mestre.Properties.Settings.Default.SettingCnpj + "&f=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString());

                            break;
                        }

                    case 11:
                        {
                            // PORTO BELO
                            var Arquivo = Path.Combine(Ns_04_20.ns_04_20.caminho_enviados, "nfe_" + dtRPS.Rows[0]["numero"] + ".xml");

                            // Generator 11 prefers the XML saved in the sent folder as
                            // nfe_<numero>.xml and lets NFsePortoBelo.LeXML handle it. Without
                            // that file, the text stored in resposta_situacao is passed to
                            // Process.Start as the thing to open.
                            if (File.Exists(Arquivo))
                            {
                                NFsePortoBelo oNota = new NFsePortoBelo();
                                oNota.LeXML(Arquivo);
                            }
                            else
                            {
                                var protocolo = dtRPS.Rows[0]["resposta_situacao"].ToString();
                                Process.Start(protocolo);
                            }

                            break;
                        }
                    // Generator 12 builds the document locally with MontaDanfeGeral, in both
                    // environments, instead of opening a web page.
                    case 12:
                        {
                            // Joinville - SC
                            MontaDanfeGeral(0);

                            break;
                        }
                }
            }
            else if (ambiente_nfse == 2)
            {

                switch (GeradorXML)
                {
                    case 1:
                        {
                            // GINFES
                            Process.Start("http://saocarlos.ginfesh.com.br/report/consultarNota?__report=nfs_ver4&cdVerificacao=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString() + "&numNota=" + txtNFs.Text + "&cnpjPrestador=null");

                            break;
                        }
                    case 2:
                        {
                            Process.Start("https://testenfe.prefeitura.sp.gov.br/contribuinte/notaprint.aspx?ccm=" + lblIEEmitente.Text + "&nf=" + txtNFs.Text + "&cod=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString());

                            break;
                        }
                    case 5:
                        {
                            // https://saomanuel.sistemas4r.com.br/CS/Em_Impressao_NfeHomologa.aspx?id=nnnnn
                            Process.Start("https://saomanuel.sistemas4r.com.br/CS/Em_Impressao_NfeHomologa.aspx?id=" + dtRPS.Rows[0]["protocolo_nfe"]?.ToString());

                            break;
                        }
                    case 11:
                        {
                            // PORTO BELO
                            var protocolo = dtRPS.Rows[0]["resposta_situacao"].ToString();
                            Process.Start(protocolo);

                            break;
                        }
                    case 12:
                        {
                            // Joinville - SC
                            MontaDanfeGeral(0);

                            break;
                        }
                }
            }
            return;
        }

        /// <summary>
        /// Cancel button. Generators 11, 12 and 13 only show pnCancelar and leave the work to
        /// btnConfirmaCanc_Click, which asks for a reason and a confirmation. Every other generator
        /// calls CancelaRPS at once, with no prompt.
        /// </summary>
        public void tbrCancelarRPS_Click(object sender, EventArgs e)
        {
            // Puts the panel's bottom edge at the form's vertical middle: for a 600-pixel form and
            // a 200-pixel panel, Top becomes 300 - 200 = 100.
            pnCancelar.Top = Height / 2 - pnCancelar.Height;
            if (GeradorXML == 11)
            {
                // PORTO BELO
                pnCancelar.Visible = true;
                txtCancelar.Focus();
            }
            else if (GeradorXML == 12 || GeradorXML == 13) // Joinville - SC
            {
                // For 12 and 13 the reason comes from cbTipoCancelamento, whose handler copies its
                // text into txtCancelar. Making txtCancelar read-only keeps the user from typing
                // over the chosen type.
                cbTipoCancelamento.Visible = true;
                pnCancelar.Visible = true;
                cbTipoCancelamento.Focus();
                txtCancelar.ReadOnly = true;
            }
            else
            {
                // Only a true result from CancelaRPS leads to the follow-up steps: releasing the
                // order, creating the estorno and deleting the sent file.
                bool ok1 = Ns_04_20.ns_04_20.CancelaRPS();
                if (ok1)
                {
                    // Clears em_uso on the order linked to this note so that it can be used again.
                    if (dtPedido.Rows.Count > 0)
                    {
                        // se estiver preenchido, libera pedido associado e grava log
                        ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 AND empresa_id = " + Empresa + " AND pedido = " + dtPedido.Rows[0]["pedido"]?.ToString() + "");
                    }

                    // The sent RPS file is named <RPS number>-env-RPS.xml inside caminho_envio; it
                    // is deleted only if it exists.
                    var arquivo = Path.Combine(Ns_04_20.ns_04_20.caminho_envio, txtRPS.Text + "-env-RPS.xml");
                    // caixa_id comes from the order's id_caixa and goes to the estorno constructor
                    // with the form name, the RPS number, the value 12 and the company.
                    caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                    var oEvento = new Mestre.classes.estorno("Ns_04_00", txtRPS.Text, 12, Empresa, caixa_id);

                    if (File.Exists(arquivo))
                        File.Delete(arquivo);
                }
            }
        }

        /// <summary>
        /// Picking a service code reruns the form validation, except while the form is being
        /// cleared.
        /// </summary>
        private void cbCodServico_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (limpando_dados == false)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Opens the search dialog for orders modally, then sends TAB so that focus moves on from
        /// the current field as if the user had tabbed out.
        /// </summary>
        private void btnLocPedido_Click_1(object sender, EventArgs e)
        {
            var f = new Ge_18_00(Name, "pedido");
            f.ShowDialog();
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Index 0 hides the substituted-RPS field. Any other index shows it and selects its whole
        /// text so that the original number can be typed straight over it.
        /// </summary>
        private void cbTipoRPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoRPS.SelectedIndex == 0) // Notas 
            {
                label42.Visible = false;
                txtRPSubst.Visible = false;
            }
            else // Notas Complementares 
            {
                label42.Visible = true;
                txtRPSubst.Visible = true;
                txtRPSubst.Focus();
                txtRPSubst.SelectionStart = 0;
                txtRPSubst.SelectAll();
            }

            // Validation reruns only when the form is not being cleared, a tomador row is loaded
            // and the RPS is not closed.
            if (limpando_dados == false)
            {
                if (drTomador != null)
                {
                    if (rps_fechado == false)
                        ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                }
            }
        }

        /// <summary>
        /// Hides the cancel panel without cancelling anything.
        /// </summary>
        private void picFecharCancelar_Click(object sender, EventArgs e)
        {
            pnCancelar.Visible = false;
        }

        /// <summary>
        /// Confirms a cancellation started from the panel. The trimmed reason must be at least 10
        /// characters, and the user must answer Yes before CancelaRPS runs. The panel is hidden
        /// before the question, so answering No closes it without cancelling. A successful
        /// cancellation then runs the same follow-up steps as tbrCancelarRPS_Click.
        /// </summary>
        private void btnConfirmaCanc_Click(object sender, EventArgs e)
        {
            // For example, "  abcdefghi " trims to 9 characters and is rejected; a reason of ten
            // or more characters passes.
            if (txtCancelar.Text.Trim().Length < 10)
            {
                MessageBox.Show("Digite o motivo de cancelamento com no mínimo 10 caracteres!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                pnCancelar.Visible = false;
                if (DialogResult.Yes == MessageBox.Show("Deseja realizar o cancelamento da NFS-e?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    bool CancelarNota = Ns_04_20.ns_04_20.CancelaRPS();
                    // A false result only shows the failure message; the order, the estorno and
                    // the sent file are left untouched.
                    if (CancelarNota)
                    {
                        if (dtPedido.Rows.Count > 0)
                        {
                            // se estiver preenchido, libera pedido associado e grava log
                            ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 AND empresa_id = " + Empresa + " AND pedido = " + dtPedido.Rows[0]["pedido"]?.ToString() + "");
                        }

                        var arquivo = Path.Combine(Ns_04_20.ns_04_20.caminho_envio, txtRPS.Text + "-env-RPS.xml");
                        caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                        var oEvento = new Mestre.classes.estorno("Ns_04_00", txtRPS.Text, 12, Empresa, caixa_id);
                        if (File.Exists(arquivo))
                            File.Delete(arquivo);
                    }
                    else
                    {
                        MessageBox.Show("Falha ao cancelar NFS-e.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
        private void pnEnderecoPrestacao_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Copies the chosen cancellation type into txtCancelar, which is the text checked against
        /// the 10-character minimum.
        /// </summary>
        private void cbTipoCancelamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCancelar.Text = cbTipoCancelamento.Text;
        }

        /// <summary>
        /// Download button. Only environment 1 is handled, and there only generator 12 does
        /// anything; every other value, including unlisted ones through default, shows the "not
        /// available" message. In environment 2 the click does nothing.
        /// </summary>
        private void tbrBaixar_Click(object sender, EventArgs e)
        {
            if (ambiente_nfse == 1)
            {
                switch (GeradorXML)
                {
                    case 1:
                        {
                            // GINFES
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            break;
                        }
                    case 2:
                        {
                            // PREF S.PAULO
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            break;
                        }
                    case 4:
                        {
                            // http://notacarioca.rio.gov.br/LegislacaoFiscal/SolicitacaoServlet?acao=consultarXMLNFe
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    case 5:
                        {
                            // São Manuel
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    case 6:
                        {
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    case 7:
                        {
                            // S.J.Arcos
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    case 8:
                        {
                            // São João Barra
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    case 11:
                        {
                            // PORTO BELO
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                    case 12:
                        {
                            // Joinville - SC
                            var URL = "https://scarlos.giap.com.br/ords/scarlos02/f?p=1602:26:13407744302823:EMITE_NFE::RP:P26_LIVR_ID:" + dtRPS.Rows[0]["protocolo_nfe"].ToString().Substring(0, 8);
                            Process.Start(URL);
                            break;
                        }
                    default:
                        {
                            MessageBox.Show("Não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Adds a tax-condition row with defaults. ordem is the next position (3 when two rows
        /// exist), the tax is ISS, the first operator is "&gt;" with 0,00, and the second operator,
        /// service code, person type and company type hold "-". Amounts are strings with a decimal
        /// comma.
        /// </summary>
        private void btnAddImposto_Click(object sender, EventArgs e)
        {
            var v1 = dtImpostos.NewRow();
            v1["ordem"] = dtImpostos.Rows.Count + 1;
            v1["imposto"] = "ISS";
            v1["operador1"] = ">";
            v1["valor1"] = "0,00";
            v1["operador2"] = "-";
            v1["valor2"] = "0";
            v1["percentual"] = "0,00";
            v1["cod_servico"] = "-";
            v1["tipo_pessoa"] = "-";
            v1["tipo_empresa"] = "-";
            dtImpostos.Rows.Add(v1);
        }
        private void gridCondImpostos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 indexes and are ignored. A click in colRemImp deletes the
            // row that bsImpostos currently points at.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (gridCondImpostos.Columns[e.ColumnIndex].Name == "colRemImp")
                {
                    ((DataRowView)bsImpostos.Current).Delete();
                }
            }
        }
        /// <summary>
        /// Refills the incidence-city list for the chosen state each time the combo is clicked,
        /// keeping what was shown. The text is saved, the items and the shared dtCidade cache are
        /// cleared, the cities for the state (pais_id 31) are loaded by name, and the text is put
        /// back.
        /// </summary>
        private void cbCidadeInc_Click(object sender, EventArgs e)
        {
            if (limpando_dados == false)
            {
                if (!string.IsNullOrEmpty(cbUFInc.Text))
                {
                    {
                        var withBlock = cbCidadeInc;
                        string text_cidadeInc = withBlock.Text;
                        withBlock.Items.Clear();
                        dtCidade.Rows.Clear();
                        // SELECT * over cities and states plus MissingSchemaAction.Add lets
                        // dtCidade take on the uf column. The Select in the SelectedIndexChanged
                        // handlers filters on that column.
                        dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + cbUFInc.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 ORDER BY nome_cidade").Tables[0], true, MissingSchemaAction.Add);
                        for (int i = 0, loopTo = dtCidade.Rows.Count - 1; i <= loopTo; i++)
                            withBlock.Items.Add(dtCidade.Rows[i]["nome_cidade"].ToString());
                        try
                        {
                            withBlock.Text = text_cidadeInc;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                    MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Resolves the chosen incidence city to its municipality code. It looks first in the
        /// cached dtCidade by name and state, then falls back to a database query. A city found
        /// nowhere is reported through InserirErro on the RPS tab, and any exception is swallowed.
        /// </summary>
        private void cbCidadeInc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (limpando_dados == false)
            {
                try
                {
                    // With an empty cache nothing is looked up, so codigo_municipio_incidencia
                    // keeps its previous value.
                    if (dtCidade.Rows.Count > 0)
                    {
                        var cidades = dtCidade.Select("nome_cidade = '" + cbCidadeInc.Text.Replace("'", "''") + "' and uf = '" + cbUFInc.Text.Replace("'", "''") + "'");
                        if (cidades.Length > 0)
                        {
                            codigo_municipio_incidencia = cidades[0]["codigo_municipio"].ToString();
                        }
                        else
                        {
                            // This local dtCidade hides the form field of the same name, so the
                            // fallback query does not replace the cached city list.
                            var dtCidade = new DataTable();
                            dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + cbUFInc.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadeInc.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                            if (dtCidade.Rows.Count > 0)
                            {
                                // A blank code in the database clears codigo_municipio_incidencia
                                // instead of keeping the previous value.
                                if (!string.IsNullOrEmpty(dtCidade.Rows[0]["codigo_municipio"].ToString()))
                                    codigo_municipio_incidencia = dtCidade.Rows[0]["codigo_municipio"].ToString().Trim();
                                else
                                    codigo_municipio_incidencia = "";
                            }
                            else
                                InserirErro("Cidade não encontrada: " + cbCidadeInc.Text, cbCidadeInc, tabRPS, null, null);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Committing a city choice reruns validation, except while the form is being cleared.
        /// </summary>
        private void cbCidadeInc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (limpando_dados == false)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Changing the state makes the city invalid, so the list, the text and the code are
        /// cleared before validation. The list is filled again on the next click of the city combo.
        /// </summary>
        private void cbUFInc_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCidadeInc.Items.Clear();
            cbCidadeInc.Text = "";
            codigo_municipio_incidencia = "";
            if (limpando_dados == false)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Runs while a grid cell is being edited; only the operador column matters. A change there
        /// recalculates the totals, rebuilds the description and then validates, so that the
        /// description and the validation use the new totals.
        /// </summary>
        private void gridServicos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            switch (gridServicos.Columns[gridServicos.CurrentCell.ColumnIndex].Name)
            {
                case "colOperador":
                    {
                        CalcularImpostosTotais();
                        GeraDiscriminacao();

                        ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());

                        break;
                    }
            }
        }

        /// <summary>
        /// Checks the substituted RPS number when Enter or Tab is pressed. The value returned by
        /// VerificaZero must parse as an integer. A number of 0 is not checked. The number is
        /// refused if it equals the note number of the linked order, has no nota row for this
        /// company with uso 12, or has a false status.
        /// </summary>
        private void txtRPSubst_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                txtRPSubst.Text = VerificaZero(txtRPSubst.Text.Trim());
                if (Convert.ToInt32(txtRPSubst.Text.Trim()) > 0)
                {
                    int nota_pedido = 0;

                    if (dtPedido.Rows.Count > 0)
                    {
                        nota_pedido = Convert.ToInt32(dtPedido.Rows[0]["nota"]);
                    }
                    if (nota_pedido == Convert.ToInt32(txtRPSubst.Text.Trim()))
                    {
                        MessageBox.Show("Não é possível gerar uma RPS de substituição com o mesmo número do que será emitido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The uso = 12 filter matches the one used when tbrSubstituir_Click reloads
                    // the items of the original note.
                    DataTable dtNotaOrigin = ConsultaSQL.RetornaDataSet("SELECT nota, status FROM nota WHERE nota = " + Convert.ToInt32(txtRPSubst.Text.Trim()) + " and empresa_id = " + Empresa + " and uso = 12").Tables[0];

                    if (dtNotaOrigin.Rows.Count == 0)
                    {
                        txtRPSubst.Text = "0";
                        MessageBox.Show("RPS não existente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtRPSubst.Focus();
                    }
                    else
                    {
                        // A false status means, as the message says, that the RPS was cancelled.
                        // The field is reset to 0 and refocused so that the refused origin is not
                        // kept.
                        if (Convert.ToBoolean(dtNotaOrigin.Rows[0]["status"]) == false)
                        {
                            txtRPSubst.Text = "0";
                            MessageBox.Show("O RPS já foi cancelado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtRPSubst.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by several checkboxes: the sender turns maroon when checked and royal blue when
        /// not. Only ckRemontarFinanceiro also controls btnFinanceiro. With a client payment plan
        /// (plano_pagto_cliente not 0), checking the box disables the button; without one, the
        /// button stays enabled.
        /// </summary>
        private void ckNaoGerarFinanceiroPadrao_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).ForeColor = ((CheckBox)sender).Checked ? Color.Maroon : Color.RoyalBlue;

            if (((CheckBox)sender).Name == ckRemontarFinanceiro.Name)
            {
                if (plano_pagto_cliente != 0)
                    btnFinanceiro.Enabled = !((CheckBox)sender).Checked;
                else
                    btnFinanceiro.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a substitute RPS from the note on screen. The original note number and the
        /// tomador are saved first because Novo resets the form. The original's items are then
        /// reloaded as new rows, and the form is switched to the second RPS type pointing at the
        /// original.
        /// </summary>
        private void tbrSubstituir_Click(object sender, EventArgs e)
        {
            int nota_original = Convert.ToInt32(dtRPS.Rows[0]["nota"]);
            int cliente_atual = tomador_id;

            Novo();

            dtServicos.Rows.Clear();
            // Loads the original note's items joined with estoque by company and code, aliasing
            // the columns to the names dtServicos uses, such as operador and cod_serv_municipal.
            dtServicos.Merge(ConsultaSQL.RetornaDataSet(@"SELECT ni.record_id, ni.codigo as codigo_servico, ni.produto, ni.total as valor, ni.estoque_id, 
ni.quantidade, ni.unidade, ni.unidade_nro, ni.dados_issqn as operador, e.nbs, e.tipo as tipo_produto, ni.codigo_servico as cod_serv_municipal 
 FROM nota_item ni, estoque e WHERE ni.empresa_id = e.empresa_id AND ni.codigo = e.codigo 
 AND ni.empresa_id = " + Empresa + " and ni.nota = " + nota_original + " and ni.uso = 12 ").Tables[0], true, MissingSchemaAction.Add);

            // Selects the service-code entry whose text before the first "-" matches the first
            // item's municipal code; for example, item code 1.07 selects "1.07 - ...". With no
            // match the selection is left unchanged.
            for (int p = 0, loopTo = cbCodServico.Items.Count - 1; p <= loopTo; p++)
            {
                var codTemp = cbCodServico.Items[p].ToString().Split('-');
                if (codTemp[0].Trim() == dtServicos.Rows[0]["cod_serv_municipal"].ToString().Trim())
                {
                    cbCodServico.SelectedIndex = p;
                    break;
                }
            }
            for (int i = 0, loopTo1 = dtServicos.Rows.Count - 1; i <= loopTo1; i++)
            {
                if (dtServicos.Rows[i].RowState != DataRowState.Deleted && dtServicos.Rows[i].RowState != DataRowState.Detached)
                {
                    // Gives the copied items record_id values -1, -2, -3 and so on. This is the
                    // same negative-id convention that gridObras_CellClick relies on, where only
                    // positive ids are deleted in the database.
                    dtServicos.Rows[i]["record_id"] = (i + 1) * -1;
                    if (string.IsNullOrEmpty(dtServicos.Rows[i]["operador"].ToString()))
                    {
                        // Items stored without an operator default to "+".
                        dtServicos.Rows[i]["operador"] = "+";
                    }
                }
            }

            GeraDiscriminacao();

            // tomador_id is restored after Novo so that CarregarDadosTomador reloads the same
            // client.
            tomador_id = cliente_atual;
            CarregarDadosTomador();

            // Setting index 1 fires cbTipoRPS_SelectedIndexChanged, which shows txtRPSubst before
            // it receives the original number.
            cbTipoRPS.SelectedIndex = 1; // Nota Complementar
            txtRPSubst.Text = nota_original.ToString();

            // The description is rebuilt once the tomador and type are set, and the form is
            // validated last.
            GeraDiscriminacao();
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void gridCondImpostos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void tabMae_Selected(object sender, TabControlEventArgs e)
        {
            // Paints the selected tab page white; the Deselected handler below paints the page
            // being left Gainsboro. Any exception, such as a sender of another type, is ignored.
            try
            {
                ((Meus_Controles.FlatTabControl)sender).TabPages[e.TabPageIndex].BackColor = Color.White;
            }
            catch
            {
            }
        }

        private void tabMae_Deselected(object sender, TabControlEventArgs e)
        {
            try
            {
                ((Meus_Controles.FlatTabControl)sender).TabPages[e.TabPageIndex].BackColor = Color.Gainsboro;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the import form modally; this form waits until it closes.
        /// </summary>
        private void tbrImportar_Click(object sender, EventArgs e)
        {
            var frmEntrada = new nota.Ns_04_50();

            frmEntrada.ShowDialog();
        }

        /// <summary>
        /// Same refill as cbCidadeInc_Click, but for the place where the service was provided. It
        /// clears and reloads the same shared dtCidade cache, so the cache holds whichever state
        /// was loaded last; a cache miss falls back to the database query.
        /// </summary>
        private void cbCidadePrestacao_Click(object sender, EventArgs e)
        {
            if (limpando_dados == false)
            {
                if (!string.IsNullOrEmpty(cbUFPrestacao.Text))
                {
                    {
                        var withBlock = cbCidadePrestacao;
                        string text_cidadeInc = withBlock.Text;
                        withBlock.Items.Clear();
                        dtCidade.Rows.Clear();
                        dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 ORDER BY nome_cidade").Tables[0], true, MissingSchemaAction.Add);
                        for (int i = 0, loopTo = dtCidade.Rows.Count - 1; i <= loopTo; i++)
                            withBlock.Items.Add(dtCidade.Rows[i]["nome_cidade"].ToString());
                        try
                        {
                            withBlock.Text = text_cidadeInc;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                    MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Resolves codigo_municipio_servico_prestado the same way cbCidadeInc_SelectedIndexChanged
        /// resolves the incidence code. That includes the local dtCidade that hides the field in
        /// the fallback query, and InserirErro when the city is not found.
        /// </summary>
        private void cbCidadePrestacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (limpando_dados == false)
            {
                try
                {
                    if (dtCidade.Rows.Count > 0)
                    {
                        var cidades = dtCidade.Select("nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "' and uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "'");
                        if (cidades.Length > 0)
                        {
                            codigo_municipio_servico_prestado = cidades[0]["codigo_municipio"].ToString();
                        }
                        else
                        {
                            var dtCidade = new DataTable();
                            dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e WHERE e.uf = '" + cbUFPrestacao.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 AND c.nome_cidade = '" + cbCidadePrestacao.Text.Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                            if (dtCidade.Rows.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(dtCidade.Rows[0]["codigo_municipio"].ToString()))
                                    codigo_municipio_servico_prestado = dtCidade.Rows[0]["codigo_municipio"].ToString().Trim();
                                else
                                    codigo_municipio_servico_prestado = "";
                            }
                            else
                                InserirErro("Cidade não encontrada: " + cbCidadePrestacao.Text, cbCidadePrestacao, tabRPS, null, null);
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Changing the operation reruns validation unless the form is being cleared.
        /// </summary>
        private void cbOperacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (limpando_dados == false)
            {
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
        }

        /// <summary>
        /// Clears the service-place city list, its text and its code when the state changes, then
        /// validates. The list is rebuilt on the next click of the city combo.
        /// </summary>
        private void cbUFPrestacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCidadePrestacao.Items.Clear();
            cbCidadePrestacao.Text = "";
            codigo_municipio_servico_prestado = "";
            if (limpando_dados == false)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// A change of the retained-ISS option reruns validation unless the form is being cleared.
        /// </summary>
        private void cbISSRetido_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (limpando_dados == false)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        /// <summary>
        /// Adds an empty works row with record_id = (count + 1) * -1, so a table with 2 rows gets
        /// -3. The negative id tells gridObras_CellClick to remove the row from memory only.
        /// </summary>
        private void btnAddObras_Click(object sender, EventArgs e)
        {
            var v1 = dtObras.NewRow();
            v1["record_id"] = (dtObras.Rows.Count + 1) * -1;
            v1["codigo_obra"] = "";
            v1["codigo_art"] = "";
            dtObras.Rows.Add(v1);
        }

        private void gridObras_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row removal. A positive colIDObras is first deleted in the database by record_id,
            // and the grid row goes only if the DELETE reports affected rows. Zero or negative ids
            // are removed from the bound table only.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && gridObras.Columns[e.ColumnIndex].Name == "colRemObra")
            {
                // apagar fisicamente
                if (Convert.ToInt32(gridObras.CurrentRow.Cells["colIDObras"].Value) > 0)
                {
                    long retorno = ConsultaSQL.RetornaUpdate("DELETE FROM mensagens WHERE record_id = " + gridObras.CurrentRow.Cells["colIDObras"].Value?.ToString() + "");
                    if (retorno > 0)
                        ((DataRowView)bsObras.Current).Delete();
                }
                else
                {
                    ((DataRowView)bsObras.Current).Delete();
                }
            }
        }

        /// <summary>
        /// Fills txtCodigoObra and txtCodigoArt from the first dtObras row whose descricao equals
        /// the chosen text; with no match both boxes keep their values.
        /// </summary>
        private void cbDescObra_SelectedIndexChanged(object sender, EventArgs e)
        {
            var drObra = dtObras.Select("descricao = '" + cbDescObra.Text.Replace("'", "''") + "'");
            if (drObra.Length > 0)
            {
                txtCodigoObra.Text = drObra[0]["codigo_obra"].ToString();
                txtCodigoArt.Text = drObra[0]["codigo_art"].ToString();
            }
            else
            {
            }
        }

        /// <summary>
        /// Opens the search form preset to services. tipo_busca_servico is set to 2 before the
        /// dialog opens so that gridbusca_DoubleClick, attached to its grid here, can read it when
        /// a row is double-clicked.
        /// </summary>
        private void btnAddEspProd_Click(object sender, EventArgs e)
        {
            tipo_busca_servico = 2;
            re_05_00 = new padrao.Re_05_00(Name); // Chama busca
            re_05_00.rbServico.Checked = true;
            re_05_00.grid31.DoubleClick += new System.EventHandler(gridbusca_DoubleClick);
            re_05_00.ShowDialog();
        }

        /// <summary>
        /// Unlike most handlers here, this one validates even while limpando_dados is set.
        /// </summary>
        private void ckCalculosManuais_CheckedChanged(object sender, EventArgs e)
        {
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void gridEspServ_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void gridEspServ_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click in colRemServEsp deletes the row that bsEspProd currently points at; header
            // clicks are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && gridEspServ.Columns[e.ColumnIndex].Name == "colRemServEsp")
            {
                ((DataRowView)bsEspProd.Current).Delete();
            }
        }

        /// <summary>
        /// Copies the XML shown in wbXML to the clipboard. When the browser shows a local file, the
        /// file is read from disk and its text is copied. Otherwise the browser's DocumentText is
        /// used. Clipboard.SetText throws when given an empty string.
        /// </summary>
        private void tbrCopiar_Click(object sender, EventArgs e)
        {
            string xml = wbXML.Url.AbsoluteUri;
            if (xml.Contains("file:///"))
            {
                var resposta = new StreamReader(wbXML.Url.LocalPath);
                var rps_xml = resposta.ReadToEnd();
                Clipboard.Clear();
                Clipboard.SetText(rps_xml);
                resposta.Close();
                resposta.Dispose();
            }
            else
            {
                Clipboard.Clear();
                Clipboard.SetText(wbXML.DocumentText);
            }
        }
        /// <summary>
        /// Focuses the browser and sends Ctrl+F so that its find box opens.
        /// </summary>
        private void tbrLocalizar_Click(object sender, EventArgs e)
        {
            wbXML.Focus();
            SendKeys.Send("^(f)");
        }

        private void tabConfig_Click(object sender, EventArgs e)
        {
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// Switches between the financial grid and the tax grid. The shown grid is docked to fill
        /// the area, and the hidden one is docked to a side. If neither radio button is checked,
        /// nothing changes.
        /// </summary>
        private void rbMostraFinanceiro_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMostraFinanceiro.Checked)
            {
                gridImpostos.Visible = false;
                gridImpostos.Dock = DockStyle.Right;
                gridFaturamento.Visible = true;
                gridFaturamento.Dock = DockStyle.Fill;
            }
            else if (rbMostraContaContabil.Checked)
            {
                gridFaturamento.Visible = false;
                gridFaturamento.Dock = DockStyle.Left;
                gridImpostos.Visible = true;
                gridImpostos.Dock = DockStyle.Fill;
            }
        }
    }
}
