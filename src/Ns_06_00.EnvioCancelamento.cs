/*
 * Handles the National NFS-e sending, reply errors and cancellation for this form, along with
 * several of its UI handlers. EnviaRPS loads the stored DPS XML from nota_calculos and passes it
 * to nota_servico_nacional.EnviarDPS. TrataErrosEnvio reads the JSON reply: code E0014 with a
 * saved reply file counts as success, and any other reply becomes error lines. Those lines are
 * written to nota.motivo_erro_retorno_nfe, and in single-send mode they are also added to
 * dtErrosXML, shown to the user and followed by the reversal handler. Cancelling goes from the
 * panel opened by tbrCancelarNFSe_Click to btnConfirmaCanc_Click, then CancelarNFSe, and on
 * success frees the order and creates an estorno. Many handlers re-run
 * ChamandoValidacao_Validating only while limpando_dados is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Mestre.classes;
using System.Resources;
using nota.classes;
using System.ComponentModel;
using Meus_Controles;
using System.Data;
using System.Xml.Serialization;
using System.Data.SqlClient;
using financeiro;
using padrao;
using System.Security.Cryptography.X509Certificates;
using MessagingToolkit.QRCode.Codec;

namespace nota {
    public partial class Ns_06_00 : Meus_Controles.Form_pai3 {

        /// <summary>
        /// Returns one of three texts: a success message, the error lines joined by newlines with
        /// single quotes doubled, or an exception message. envio_simples decides whether message
        /// boxes appear and whether dtErrosXML and the reversal are touched.
        /// </summary>
        public string TrataErrosEnvio(string envioResposta, int numero_dps, bool envio_simples) {
            string RetornosDoEnvio = "";
            try {
                // Parse throws on a reply that is not a JSON object, which drops to the outer
                // catch; the user then sees the exception message, and it is also returned.
                Newtonsoft.Json.Linq.JObject erroEnvio = Newtonsoft.Json.Linq.JObject.Parse(envioResposta);
                try {
                    // Code E0014 is treated as success: if a reply file of this DPS sits in the
                    // retorno folder, the first match is saved as the sent invoice. Any failure on
                    // this path, including a reply without "erros", is swallowed, and the reply is
                    // then read as an ordinary error list below.
                    if (Convert.ToString(erroEnvio["erros"][0]["Codigo"]) == "E0014") {
                        // The pattern needs the underscore after the number, so DPS 125 matches
                        // "DPS_125_x" and DPS 12 does not. A missing retorno folder makes GetFiles
                        // throw, and the empty catch below swallows it.
                        string[] fName = Directory.GetFiles(Path.Combine(Application.StartupPath, "nota_servico/retorno"), "DPS_" + numero_dps + "_*");
                        if (fName.Length > 0) {
                            using (var sr = new StreamReader(fName[0])) {
                                string txt = sr.ReadToEnd();
                                // Only the first matching file is read. Any result other than "ok"
                                // falls through to the ordinary error listing, as does finding no
                                // file at all.
                                string erro_retorno = ns_06_00.nfe_nacional.SalvarNotaEnviada(txt, numero_dps);
                                if (erro_retorno == "ok") {
                                    if (envio_simples) MessageBox.Show("DPS " + numero_dps + " transmitido com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    RetornosDoEnvio = "DPS " + numero_dps + " transmitido com sucesso!";
                                    return RetornosDoEnvio;
                                }
                            }
                        }
                    }

                } catch (Exception) {
                    // ignored
                }

                // If the reply has no "erros" array the cast gives null, both Select attempts
                // below throw, and the outer catch reports the exception.
                Newtonsoft.Json.Linq.JArray errosEnvio = (Newtonsoft.Json.Linq.JArray)erroEnvio["erros"];
                List<string> linhasErroReceiver = new List<string>();
                try {
                    linhasErroReceiver = errosEnvio.Select(ep => string.Format("{0} - {1}", ep["Codigo"], ep["Complemento"].ToString().Replace("http://www.sped.fazenda.gov.br/nfse:", "").Replace("http://www.sped.fazenda.gov.br/nfse", ""))).ToList<string>();
                } catch {
                    linhasErroReceiver = errosEnvio.Select(ep => string.Format("{0} - {1}", ep["Codigo"], ep["Descricao"].ToString().Replace("http://www.sped.fazenda.gov.br/nfse:", "").Replace("http://www.sped.fazenda.gov.br/nfse", ""))).ToList<string>();
                }

                comandos_sql consultaSQL = new comandos_sql();
                // The joined lines are stored with single quotes doubled for the SQL literal. Only
                // the note with uso 39, modelo_nota 39, the current company and this DPS number is
                // updated.
                long erro = consultaSQL.RetornaUpdate("UPDATE nota SET motivo_erro_retorno_nfe = '" + String.Join(Environment.NewLine, linhasErroReceiver).Replace("'", "''") +
                                                       "' WHERE uso = 39 AND modelo_nota = 39 AND empresa_id = " + Empresa + " AND nota = " + numero_dps);

                if (envio_simples) {
                    for (int i = 0; i < linhasErroReceiver.Count; i++) {
                        // Each error line becomes one row in dtErrosXML with linha and coluna
                        // fixed at 0 and the DPS number in nota.
                        DataRow drErro = dtErrosXML.NewRow();
                        drErro["linha"] = 0;
                        drErro["coluna"] = 0;
                        drErro["descricao"] = linhasErroReceiver[i];
                        drErro["nota"] = numero_dps;
                        dtErrosXML.Rows.Add(drErro);
                    }
                    // After the user closes this message the reversal handler runs for the note,
                    // then the same joined text is returned.
                    MessageBox.Show(String.Join(Environment.NewLine, linhasErroReceiver), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    //estornar nota
                    tbrEstornarNFSe_Click(tbrEstornarNFSe, new EventArgs());

                    RetornosDoEnvio = String.Join(Environment.NewLine, linhasErroReceiver).Replace("'", "''");
                    return RetornosDoEnvio;
                }
                // In batch mode nothing is shown and no reversal runs. The caller only gets the
                // joined text, with quotes doubled as in the stored value.
                RetornosDoEnvio = String.Join(Environment.NewLine, linhasErroReceiver).Replace("'", "''");

            } catch (Exception erro) {
                MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RetornosDoEnvio = erro.Message;
            }

            return RetornosDoEnvio;
        }

        /// <summary>
        /// Looks for an active nota_calculos row of tipo_nota '31' for the company and DPS number,
        /// where the XML is held in the descricao column. Returns EnviarDPS's result, or an empty
        /// string after a message when no row exists.
        /// </summary>
        public string EnviaRPS(int numero_dps) {
            nota_servico_nacional nota_nacional = new nota_servico_nacional();
            DataTable dtDps = ConsultaSQL.RetornaDataSet("SELECT numero, descricao as xml " +
                                                               " FROM nota_calculos " +
                                                               " WHERE ativo = true " +
                                                               " AND empresa_id = " + Empresa +
                                                               " AND tipo_nota = '31' "
                                                           + "AND numero = " + numero_dps).Tables[0];
            if (dtDps.Rows.Count > 0) {
                // Only the first matching row is sent, using the form's ambiente_nfse.
                return nota_nacional.EnviarDPS(dtDps.Rows[0]["xml"].ToString(), ambiente_nfse, numero_dps);
            } else {
                MessageBox.Show("XML não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return "";
            }
        }

        /// <summary>
        /// Opens the search dialog modally and passes this form's name through FORMULARIO.
        /// </summary>
        private void btnLocalizaRPS_Click(object sender, EventArgs e) {
            Ns_04_30 ns_04_30 = new Ns_04_30(uso_nfse_nacional);
            ns_04_30.FORMULARIO = this.Name;
            ns_04_30.ShowDialog();
        }

        private void tbrImprimir_Click(object sender, EventArgs e) {

        }

        public void tbrCancelarNFSe_Click(object sender, EventArgs e) {
            // Places the panel so its bottom edge sits at the middle of the form: with a form
            // height of 600 and a panel height of 200, Top becomes 100.
            this.pnCancelar.Top = this.Height / 2 - this.pnCancelar.Height;
            this.pnCancelar.Visible = true;
            this.cbTipoCancelamento.Visible = true;
        }

        /// <summary>
        /// Validation is skipped while limpando_dados is set, so clearing the form does not trigger
        /// it.
        /// </summary>
        private void cbCodServico_SelectionChangeCommitted(object sender, EventArgs e) {
            if (!limpando_dados)
                ChamandoValidacao_Validating(new object(), new CancelEventArgs());

        }

        private void btnLocPedido_Click_1(object sender, EventArgs e) {
            Ge_18_00 ge_18_00 = new Ge_18_00(this.Name, "pedido");
            ge_18_00.ShowDialog();

            // Once the modal dialog closes, a TAB keystroke is sent to move focus to the next
            // control.
            SendKeys.Send("{TAB}");
        }

        private void cbTipoRPS_SelectedIndexChanged(object sender, EventArgs e) {
            // Reads cbTipoNFSe. Index 0 hides the substitution key and reason. Any other index
            // shows them, focuses and selects the key text, and resets the reason to its first
            // item.
            if (cbTipoNFSe.SelectedIndex == 0) {
                this.label42.Visible = false;
                this.txtChavesubst.Visible = false;
                this.label23.Visible = false;
                this.cbMotivoSubst.Visible = false;
            } else {
                this.label42.Visible = true;
                this.txtChavesubst.Visible = true;
                this.txtChavesubst.Focus();
                this.txtChavesubst.SelectionStart = 0;
                txtChavesubst.SelectAll();
                this.cbMotivoSubst.SelectedIndex = 0;

                this.label23.Visible = true;
                this.cbMotivoSubst.Visible = true;
            }
            if (!limpando_dados) {
                // Re-validates only when a tomador row is loaded and rps_fechado is false.
                if (drTomador != null && !rps_fechado)
                    ChamandoValidacao_Validating(new object(), new CancelEventArgs());
            }
        }

        private void picFecharCancelar_Click(object sender, EventArgs e) {
            this.pnCancelar.Visible = false;
        }

        private void btnConfirmaCanc_Click(object sender, EventArgs e) {
            // The length is measured after Trim. "servico errado" has 14 characters and is
            // rejected, while one more character passes.
            if (txtCancelar.Text.Trim().Length < 15) {
                MessageBox.Show("Digite o motivo de cancelamento com no mínimo 15 caracteres!", "Atenção!",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                // The panel is hidden before the confirmation prompt, so answering No leaves it
                // closed with its text kept.
                this.pnCancelar.Visible = false;
                // The cancellation code sent is the first character of the selected cancellation
                // type text. An empty selection makes Substring throw.
                if (DialogResult.Yes ==
                    MessageBox.Show("Deseja realizar o cancelamento da NFS-e?", "Atenção!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    // Convert.ToInt32 on txtDPS throws if the field is empty or not numeric.
                    bool cancelou_nfse = CancelarNFSe(Convert.ToInt32(this.txtDPS.Text), this.txtChaveAcesso.Text.Trim(), cbTipoCancelamento.Text.Substring(0, 1), this.txtCancelar.Text.Trim());

                    if (cancelou_nfse) {
                        if (dtPedido.Rows.Count > 0) {
                            // When the DPS came from an order, that order is released by setting
                            // em_uso to false for this company.
                            ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE uso = 1 " +
                                                "AND empresa_id = " + Empresa +
                                                " AND pedido = " + dtPedido.Rows[0]["pedido"]);
                        }

                        // The caixa is taken from the linked order when there is one; otherwise the
                        // current caixa_id is kept. The estorno constructor performs the reversal
                        // for this DPS and caixa; it reverses nothing when a title already has a
                        // payment, and the user is told.
                        if (dtPedido.Rows.Count > 0)
                            caixa_id = Convert.ToInt32(dtPedido.Rows[0]["id_caixa"]);
                        estorno estorno = new estorno("Ns_06_00", this.txtDPS.Text, uso_nfse_nacional, Empresa, caixa_id);
                        if (estorno.erro_ja_baixado) MessageBox.Show("Não foi possível estornar pois o financeiro do DPS já possui baixas!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        MessageBox.Show("Falha ao cancelar NFS-e.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cancellation XML from the access key, code and reason, then sends it through
        /// a new nota_servico_nacional. Returns true only when the result is exactly "ok".
        /// </summary>
        public bool CancelarNFSe(int numero_dps, String chave_cesso, String cod_canc, String desc_canc) {
            string xml_enviar = monta_xml_municipio.CriaXMLCancelamentoNFSe(chave_cesso, cod_canc, desc_canc);

            nota_servico_nacional nota_nacional = new nota_servico_nacional();
            string resultado = nota_nacional.CancelarNFSe(xml_enviar, ambiente_nfse, chave_cesso, numero_dps);
            if (resultado == "ok") {
                return true;
            } else {
                return false;
            }
        }

        private void pnEnderecoPrestacao_Paint(object sender, PaintEventArgs e) {

        }

        private void cbTipoCancelamento_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void groupBoxCustom1_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Fills the intermediary block from the picked record. Text fields lose accents and
        /// special characters before display, and the municipality code goes into the city label's
        /// Tag for later use. Cancelling the dialog leaves drRetorno null and changes nothing.
        /// An empty plano_pagamento is taken as 0.
        /// </summary>
        private void btnPesqIntermed_Click(object sender, EventArgs e) {
            ge_63_00 = new Ge_63_00(this.Name);
            ge_63_00.TipoFiltro = 1;
            ge_63_00.label_Controles.Text = "PESQUISA TOMADOR";
            ge_63_00.ShowDialog();

            if (ge_63_00.drRetorno != null) {
                drIntermediador = ge_63_00.drRetorno;

                // The record_id is kept both as an int in intermediario_id and as a string in the
                // CNPJ label's Tag.
                intermediario_id = Convert.ToInt32(ge_63_00.drRetorno["record_id"]);
                lblCNPJIntermed.Tag = ge_63_00.drRetorno["record_id"].ToString();
                lblCNPJIntermed.Text = utilitarios.RetornaMascaraCPFCNPJ(ge_63_00.drRetorno["cgc_cic"].ToString());
                lblIMIntermed.Text = ge_63_00.drRetorno["inscricao_municipal"].ToString();
                lblRazaoIntermed.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["nome"].ToString()));
                lblCEPIntermed.Text = utilitarios.RetornaMascaraCep(ge_63_00.drRetorno["cep"].ToString());
                lblEnderecoIntermed.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["endereco"].ToString()));
                lblNroIntermed.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["numero_imovel"].ToString()));
                lblBairroIntermed.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["bairro"].ToString()));
                lblCidadeIntermed.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(ge_63_00.drRetorno["cidade"].ToString()));
                lblCidadeIntermed.Tag = ge_63_00.drRetorno["codigo_municipio"].ToString();
                lblUFIntermed.Text = ge_63_00.drRetorno["estado"].ToString();
                lblCompementoIntermed.Text = ge_63_00.drRetorno["complemento"].ToString();
                lblRegimeIntermed.Text = VerificaRegime(ge_63_00.drRetorno["tipo_empresa"].ToString());
                // A non-numeric plano_pagamento that is not blank makes Convert.ToInt32 throw.
                plano_pagto_cliente = string.IsNullOrEmpty(ge_63_00.drRetorno["plano_pagamento"].ToString().Trim()) ? 0 : Convert.ToInt32(ge_63_00.drRetorno["plano_pagamento"].ToString());
                // Re-validation runs right after the fields are filled, so the new intermediary is
                // checked at once.
                ChamandoValidacao_Validating(new object(), new CancelEventArgs());
            }
        }

        private void btnAddImposto_Click(object sender, EventArgs e) {
            DataRow dr = dtImpostos.NewRow();
            // ordem is the current row count plus one: with 3 rows the new rule gets 4. Rows.Count
            // also includes rows marked Deleted but not yet accepted.
            dr["ordem"] = dtImpostos.Rows.Count + 1;
            dr["imposto"] = "ISS";
            dr["operador1"] = ">";
            // Values are stored as strings with a comma decimal separator, matching the column
            // formats of the tax-rule grid.
            dr["valor1"] = "0,00";
            dr["operador2"] = "-";
            dr["valor2"] = "0";
            dr["percentual"] = "0,00";
            dr["cod_servico"] = "-";
            dr["tipo_pessoa"] = "-";
            dr["tipo_empresa"] = "-";
            dtImpostos.Rows.Add(dr);
        }

        private void cbLocalTrib_SelectedIndexChanged(object sender, EventArgs e) {
            // Reads cbLocalPrestacaoObra. Index 0 hides the city box and lblComplEventos. Any
            // other index shows them along with label92, which index 0 does not hide again.
            if (this.cbLocalPrestacaoObra.SelectedIndex == 0) {
                this.txtCidadeLocalObra.Visible = false;
                this.lblComplEventos.Visible = false;
            } else {
                this.txtCidadeLocalObra.Visible = true;
                this.lblComplEventos.Visible = true;
                this.label92.Visible = true;
            }

        }

        private void cbCSTPISCOFINS_SelectionChangeCommitted(object sender, EventArgs e) {
            // Unlike most handlers here, this one is not guarded by limpando_dados and passes its
            // own sender on.
            ChamandoValidacao_Validating(sender, new CancelEventArgs());

        }

        private void btnExcluirIntermed_Click(object sender, EventArgs e) {
            // Clears the intermediary row and the visible fields. The CNPJ label's Tag becomes the
            // int 0 rather than a string, while intermediario_id, the city and UF labels and the
            // city Tag are left as they are.
            drIntermediador = null;
            lblCNPJIntermed.Tag = 0;
            lblCNPJIntermed.Text = "";
            lblIMIntermed.Text = "";
            lblRazaoIntermed.Text = "";
            lblCEPIntermed.Text = "";
            lblEnderecoIntermed.Text = "";
            lblNroIntermed.Text = "";
            lblBairroIntermed.Text = "";
            lblCompementoIntermed.Text = "";
            lblRegimeIntermed.Text = "";
            txtNIFIntermed.Text = "";
            cbNaoNifIntermed.SelectedIndex = 0;
            txtEndeIntermed.Text = "";
        }

        private void label38_Click(object sender, EventArgs e) {

        }

        private void pnDadosGerais_Paint(object sender, PaintEventArgs e) {

        }

        private void label47_Click(object sender, EventArgs e) {

        }

        private void label46_Click(object sender, EventArgs e) {

        }

        private void txtCodigoObra_TextChanged(object sender, EventArgs e) {

        }

        private void label5_Click(object sender, EventArgs e) {

        }

        private void txtInscrImob_TextChanged(object sender, EventArgs e) {

        }

        private void label110_Click(object sender, EventArgs e) {

        }

        private void label111_Click(object sender, EventArgs e) {

        }

        private void label5_Click_1(object sender, EventArgs e) {

        }

        private void textBox_global16_TextChanged(object sender, EventArgs e) {

        }

        private void txtValorCSLL_TextChanged(object sender, EventArgs e) {

        }

        private void btnConsultarNFe_Click(object sender, EventArgs e) {
            // Convert.ToInt32 throws if the DPS field is empty or not numeric.
            nfe_nacional.ConsultaNFSe(txtChaveAcesso.Text, ambiente_nfse, Convert.ToInt32(this.txtDPS.Text));
        }

        private void cbUFIncIBS_SelectedIndexChanged(object sender, EventArgs e) {
            // Changing the state empties the city list and the IBS municipality code, so a code
            // from the previous state is not kept.
            cbCidadeIncIBS.Items.Clear();
            cbCidadeIncIBS.Text = "";
            codigo_municipio_servico_inc_ibs = "";

            if (!limpando_dados)
                ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void cbCidadeIncIBS_Click(object sender, EventArgs e) {
            // The city list is rebuilt on each click from cidades joined to estados for the chosen
            // UF with pais_id 31, ordered by name.
            if (!limpando_dados) {
                if (!string.IsNullOrEmpty(cbUFIncIBS.Text)) {
                    // The typed city is saved before the list is cleared and written back
                    // afterwards; a failure while setting it back is ignored.
                    string cidade = cbCidadeIncIBS.Text;
                    cbCidadeIncIBS.Items.Clear();

                    // dtCidade is cleared first so the merge holds only this UF's cities. The
                    // selection handler below uses it as a cache.
                    dtCidade.Rows.Clear();
                    dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e" +
                                                         " WHERE e.uf = '" + cbUFIncIBS.Text.Replace("'", "''") + "'" +
                                                         " AND c.estado_id = e.record_id" +
                                                         " AND e.pais_id = 31" +
                                                         " ORDER BY nome_cidade").Tables[0], true);

                    for (int i = 0; i < dtCidade.Rows.Count; i++) {
                        cbCidadeIncIBS.Items.Add(dtCidade.Rows[i]["nome_cidade"].ToString());
                    }

                    try {
                        cbCidadeIncIBS.Text = cidade;
                    } catch { }
                } else
                    MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void cbISSRetido_SelectionChangeCommitted_1(object sender, EventArgs e) {
            if (!limpando_dados)
                ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void gridCondImpostos_CellClick_1(object sender, DataGridViewCellEventArgs e) {
            // Negative indexes come from header clicks and are ignored. The row removed is
            // bsImpostos.Current, not one looked up by e.RowIndex.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0) {
                if (this.gridCondImpostos.Columns[e.ColumnIndex].Name == "colRemImp") {
                    ((DataRowView)bsImpostos.Current).Delete();
                }
            }
        }


        private void gridEspServ_CellClick_1(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex >= 0 && this.gridEspServ.Columns[e.ColumnIndex].Name == "colRemServEsp") {
                ((DataRowView)bsEspProd.Current).Delete();
            }
        }

        private void tbrImprimir_ButtonClick(object sender, EventArgs e) {
            // Prints the DANFSe for the trimmed access key.
            ImprimirDANFSe(txtChaveAcesso.Text.Trim());
        }

        private void cbCidadeIncIBS_SelectedIndexChanged(object sender, EventArgs e) {
            if (!limpando_dados) {
                try {
                    if (dtCidade.Rows.Count > 0) {
                        // Looks the city up in the cached dtCidade by name and uf, with quotes
                        // doubled for the filter expression. The uf column comes from the estados
                        // join loaded by the click handler.
                        DataRow[] drCidade = dtCidade.Select("nome_cidade = '" + cbCidadeIncIBS.Text.Replace("'", "''") + "' and uf = '" + cbUFIncIBS.Text.Replace("'", "''") + "'");
                        if (drCidade.Length > 0)
                            codigo_municipio_servico_inc_ibs = drCidade[0]["codigo_municipio"].ToString();
                        else {
                            // When the cache has no match, the municipality code is read straight
                            // from the database for the chosen UF and city name.
                            DataTable dtCidadeSelecionada = new DataTable();
                            dtCidadeSelecionada.Merge(ConsultaSQL.RetornaDataSet("SELECT c.codigo_municipio FROM cidades c, estados e " +
                                                                "WHERE e.uf = '" + this.cbUFIncIBS.Text.Replace("'", "''") + "' " +
                                                                "AND c.estado_id = e.record_id " +
                                                                "AND e.pais_id = 31 " +
                                                                "AND c.nome_cidade = '" + this.cbCidadeIncIBS.Text.Replace("'", "''") + "'").Tables[0], true);

                            // No row adds a "city not found" error tied to the city combo on the
                            // RPS tab. A row with an empty code clears the stored code, and any
                            // exception in this handler is swallowed.
                            if (dtCidadeSelecionada.Rows.Count > 0) {
                                if (!String.IsNullOrEmpty(dtCidadeSelecionada.Rows[0]["codigo_municipio"].ToString()))
                                    codigo_municipio_servico_inc_ibs = dtCidadeSelecionada.Rows[0]["codigo_municipio"].ToString().Trim();
                                else
                                    codigo_municipio_servico_inc_ibs = "";
                            } else
                                InserirErro("Cidade não encontrada: " + this.cbCidadeIncIBS.Text, this.cbCidadeIncIBS, this.tabRPS, null, null);
                        }

                    }
                } catch { }
            }
        }
    }
}
