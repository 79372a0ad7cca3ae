using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Mestre.classes;
using Mestre;
using Meus_Controles;
using padrao;
using financeiro;
using CrystalDecisions.Shared;

namespace nota
{   
    public partial class Nt_08_00 : Form_pai3
    {
        #region Carrega Controles Globais

        #region configura form
        private void Nt_08_00_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // Monitoring and preview tabs use the full main-window area and hide the order,
                // note and lower panels; other tabs use a fixed 1001-pixel width centred on the
                // main window.
                if (tabMae.SelectedTab == tabMonitoracao || tabMae.SelectedTab == tabPreview)
                {
                    this.Left = 15;
                    this.Width = Ge_00_00.mestre.Width - 50;
                    this.Height = Ge_00_00.mestre.Height - 100;

                    panel1.Visible = false;
                    tabMae.Dock = DockStyle.Fill;
                    tabInferior.Visible = false;
                    pnPedido.Visible = false;
                    pnNota.Visible = false;
                    panel1.Visible = false;
                    tabMae.Dock = DockStyle.Fill;
                    tabInferior.Visible = false;
                    pnPedido.Visible = false;
                    pnNota.Visible = false;
                    nt_04_00.Width = this.Width - 20;
                    
                }
                else
                {
                    this.Width = 1001;
                    this.Height = Ge_00_00.mestre.Height - 100;

                    panel1.Visible = true;
                    tabMae.Dock = DockStyle.Fill;
                    tabInferior.Visible = true;
                    pnPedido.Visible = true;
                    pnNota.Visible = true;
                    nt_04_00.Width = this.Width - 20;

                    this.Left = (Ge_00_00.mestre.Width / 2) - (this.Width / 2);
                }
            }

            // Runs on every resize, also when maximised or minimised, to keep the tab area above
            // the lower tab strip.
            tabMae.Height = (tabInferior.Top + tabMae.Top) - 80;
            nt_04_00.Height = tabMonitoracao.Height;
            nt_02_30.Height = 60;
            // Keeps the cancelled-note label centred on the form.
            lblNotaCancelada.Location = new Point((this.Width / 2) - (lblNotaCancelada.Width / 2), (this.Height / 2) - (lblNotaCancelada.Height / 2));
        }
        #endregion

        #region financeiro
        private void btnFinanceiro_Click(object sender, EventArgs e)
        {
            Nt_08_20 frm = new Nt_08_20(this.Name);

            frm.ShowDialog();

            nt_08_00.gridFaturamento.Focus();
        }
        #endregion

        #region imgStatusSefaz_Click
        private void imgStatusSefaz_Click(object sender, EventArgs e)
        {
            DataTable dtCodigo = new DataTable();

            // Only the company's address of tipo_endereco 1 is read; with no such row no status
            // query is made and no message is shown.
            dtCodigo.Merge(ConsultaSQL.RetornaDataSet("SELECT estado FROM diversos_enderecos WHERE empresa_id = " + Empresa.ToString() + " and tipo_endereco = 1").Tables[0], true, MissingSchemaAction.Add);

            int vUF = 0;

            if (dtCodigo.Rows.Count > 0)
            {
                // The first two digits of the municipality code returned by codigo_municipio are
                // taken as the state code passed to the status service, so the result must have at
                // least two digits.
                vUF = Convert.ToInt16(nfe.codigo_municipio(dtCodigo.Rows[0]["estado"].ToString()).ToString().Substring(0, 2));

                this.Cursor = Cursors.WaitCursor;

                StringBuilder sb = new StringBuilder();
                // A failed status call is reported in the message instead of raising, so the wait
                // cursor is always reset below.
                try
                {
                    sb.AppendLine("Servidor Normal: " + MontaNFe.consulta_statusNFCe(1, Configuracoes.Ambiente_nota, vUF).ToLower());
                }
                catch
                {
                    sb.AppendLine("Servidor Normal: Erro ao tentar obter informação.");
                }

                this.Cursor = Cursors.Default;

                MessageBox.Show(sb.ToString(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Resets the cursor also on the path where no address row was found.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region rbRetrato_Click
        private void rbRetrato_Click(object sender, EventArgs e)
        {
            // Each toolbar button chooses a receipt layout; the same number is stored in
            // Configuracoes.Orientacao so later previews keep it.
            switch (((ToolStripButton)sender).Name)
            {
                case "tbrNFCeA4":
                    
                    crPre.ReportSource = MontaNFe.MontaDanfeNFCe(2);
                    Configuracoes.Orientacao = 2;
                    break;

                case "tbrNFCeContinuo":
                   
                    crPre.ReportSource = MontaNFe.MontaDanfeNFCe(3);
                    Configuracoes.Orientacao = 3;
                    break;
            }

            // Validation is rerun after the preview layout changes.
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }
        #endregion

        #region cbFinalidade_SelectedIndexChanged
        private void cbFinalidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region picCertificado_Click
        private void picCertificado_Click(object sender, EventArgs e)
        {
            nota_eletronica_nfce nfe = new nota_eletronica_nfce();
            //abrir janela de validação do certificado

            if(nfe.SelecionarCertificado())
            {
                if (MessageBox.Show("DESEJA DEFINIR ESSE CERTIFICADO COMO PADRÃO ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Mestre.Properties.Settings.Default["certificado_nfe"] = nfe.oCertificado.Subject;
                    Mestre.Properties.Settings.Default.Save();
                }
            }

            toolTip1.ToolTipTitle = "Atenção!";
            toolTip1.Active = true;
            // The tooltip says "venceu" once the expiry date is past, otherwise "vence".
            toolTip1.Show("Seu certificado " + ((vencimento_certificado < DateTime.Now) ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 0);
            toolTip1.Show("Seu certificado " + ((vencimento_certificado < DateTime.Now) ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 3000);

            // Revalidation only runs when an order is loaded, since a new certificate can change
            // the result.
            if (pedido_carregado)
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }
        #endregion

        #region imgAtalhos_Click
        private void imgAtalhos_Click(object sender, EventArgs e)
        {
            Ge_01_10 frm = new Ge_01_10();

            frm.listView1.Items.Clear();
            frm.AdicionaAtalho("F1", "Digitar Novo Pedido");
            frm.AdicionaAtalho("F3", "Localizar Transportadora");
            frm.AdicionaAtalho("", "");
            frm.AdicionaAtalho("F5", "Pré_Danfe");
            frm.AdicionaAtalho("F6", "Abrir XML");
            frm.AdicionaAtalho("F7", "Definir Financeiro");
            frm.AdicionaAtalho("F8", "Outros Dados");
            frm.AdicionaAtalho("", "");
            frm.AdicionaAtalho("F10", "Gera a NFCe");
            frm.AdicionaAtalho("F11", "Configurações da Nota");
            frm.AdicionaAtalho("F12", "Fecha a Tela");
            frm.AdicionaAtalho("", "");
            frm.AdicionaAtalho("Ctrl + P", "Localizar um Pedido de Venda");
            frm.AdicionaAtalho("Ctrl + N", "Localizar uma Nota de Venda");
            frm.AdicionaAtalho("Ctrl + L", "Localizar uma Nota no Sefaz");

            frm.ShowDialog();
        }
        #endregion

        #region ProcessCmdKey
        /// <summary>
        /// Shortcut keys are handled here so they work whichever control has focus; handled keys
        /// return true and are not passed on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    txtPedido.Focus();
                    txtPedido.SelectAll();
                    return true;

                case Keys.F3:
                    // Each shortcut respects the enabled state of its button, or whether the tab
                    // is still present, so hidden or disabled actions cannot be reached by
                    // keyboard.
                    if (btnLocTransp.Enabled)
                    {
                        pnTransportadoraDados.Focus();
                        btnLocTransp_Click(new object(), new EventArgs());
                    }
                    return true;

                case Keys.F5:
                    if (tabMae.Contains(tabPreview))
                        tabMae.SelectedTab = tabPreview;
                    return true;

                case Keys.F6:
                    if (tabMae.Contains(tabXML))
                        tabMae.SelectedTab = tabXML;
                    return true;

                case Keys.F7:
                    if (btnFinanceiro.Enabled)
                        btnFinanceiro_Click(new object(), new EventArgs());
                    return true;

                case Keys.F8:
                    if (tabMae.Contains(tabOutros))
                        tabMae.SelectedTab = tabOutros;
                    return true;

                case Keys.F10:
                    if (btnGerarNFe.Enabled)
                        btnGerarNFe_Click(new object(), new EventArgs());

                    return true;

                case Keys.F11:
                    if (tabMae.Contains(tabConfig))
                        tabMae.SelectedTab = tabConfig;

                    return true;

                case Keys.F12:
                    if (DialogResult.Yes == MessageBox.Show("Deseja fechar a tela?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        this.Close();
                        // F12 is always consumed, whether or not the user confirms closing.
                        return true;

                case Keys.P | (Keys.Control):
                    btnLocalizaPedido_Click(new object(), new EventArgs());
                    return true;

                case Keys.N | (Keys.Control):
                    btnLocalizaNota_Click(new object(), new EventArgs());
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        private void gridItensNota_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void btnLocalizaNota_Click(object sender, EventArgs e)
        {
            Ge_18_00 frm = new Ge_18_00(this.Name, "nota");
            frm.ShowDialog();
            // After the search dialog closes, a Tab moves focus on so the chosen value is
            // validated by the next control.
            SendKeys.Send("{TAB}");
        }


        private void btnLocTransp_Click(object sender, EventArgs e)
        {
            this.ge_63_00 = new Ge_63_00(this.Name);

            //Definir o tipo de entidade
            this.ge_63_00.TipoFiltro = 5; //Transportadora

            //Mudo a descrição dos filtros
            this.ge_63_00.label_Controles.Text = "PESQUISA TRANSPORTADORAS";

            this.ge_63_00.ShowDialog(); //Chamo a tela

            if (ge_63_00.drRetorno != null)
            {
                //Importante clonar a estrutura para que não haja problemas no enviar a tabela
                DataTable dt = new DataTable();
                dt = this.ge_63_00.drRetorno.Table.Clone();
                dt.Rows.Add(this.ge_63_00.drRetorno.ItemArray);

                dtDiversos.Merge(dt, true, MissingSchemaAction.Add);
                // drTransportadora is read back from dtDiversos after the merge so it points at
                // the merged row rather than the search form's row.
                drTransportadora = dtDiversos.Select("record_id = " + ge_63_00.drRetorno["record_id"]?.ToString());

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

                cbFreteConta.SelectedIndex = 0;

                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                pnTransportadoraDados.Focus();

                // The offer to make this carrier the default appears only when the customer has
                // none yet (transportadora_id 0); drCliente must already be loaded.
                if (Convert.ToInt32(drCliente[0]["transportadora_id"]) == 0)
                {
                    if (DialogResult.Yes == MessageBox.Show("Deseja fixar a transportadora " + ge_63_00.drRetorno["nome"].ToString() + " como padrão?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The in-memory customer row is updated before the database, so it keeps
                        // the new value even if the UPDATE affects no rows.
                        drCliente[0]["transportadora_id"] = ge_63_00.drRetorno["record_id"].ToString();

                        long result = ConsultaSQL.RetornaUpdate("UPDATE empresa_clientes SET transportadora_id = " + ge_63_00.drRetorno["record_id"].ToString() + " WHERE empresa_id = " + Empresa.ToString() + " and cliente_id = " + drCliente[0]["record_id"]?.ToString());

                        // A zero row count means the customer link was not found for this company,
                        // and the user is told the default was not saved.
                        if (result == 0L)
                        {
                            MessageBox.Show("Não foi possível salvar a transportadora padrão!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        private void txtCNPJDestinatario_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (txtCNPJDestinatario.Text.Trim() != "")
                {
                    // Single quotes are doubled so a tax id typed with a quote stays inside the
                    // SQL string literal.
                    DataTable dtCliente = sqlPadrao.CarregaDiversos(" AND d.cgc_cic = '" + txtCNPJDestinatario.Text.Trim().Replace("'", "''") + "'", new List<string> { "1" });

                    if (dtCliente.Rows.Count > 0)
                    {
                        drCliente = dtCliente.Select("cgc_cic = '" + txtCNPJDestinatario.Text.Trim().Replace("'", "''") + "'");
                        // An empty state registration after keeping only digits is written as
                        // ISENTO.
                        this.txtIEDest.Text = String.IsNullOrEmpty(padrao.utilitarios.RetornaNumeros(dtCliente.Rows[0]["inscricao_estadual"].ToString())) ? "ISENTO" : padrao.utilitarios.RetornaNumeros(dtCliente.Rows[0]["inscricao_estadual"].ToString());
                        this.txtInscricaoMunicipal.Text = padrao.utilitarios.RetornaNumeros(dtCliente.Rows[0]["inscricao_municipal"].ToString());
                        this.txtSuframa.Text = padrao.utilitarios.RetornaNumeros(dtCliente.Rows[0]["suframa"].ToString());
                        this.txtEmailEnvio.Text = padrao.utilitarios.RetornaNumeros(dtCliente.Rows[0]["email_nfe"].ToString());
                        // The name comes from the loaded order, not from the customer lookup, and
                        // is cut to 59 characters like the address fields.
                        this.txtRazaoDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverAcentos(VerificaTamanho(dtPedido.Rows[0]["nome_cliente"].ToString(), 59)));
                        this.txtCEPDestinatario.Text = padrao.utilitarios.RetornaNumeros(dtCliente.Rows[0]["cep"].ToString());
                        this.txtEnderecoDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(dtCliente.Rows[0]["endereco"].ToString(), 59)));
                        this.txtBairroDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(dtCliente.Rows[0]["bairro"].ToString(), 59)));
                        this.cbPaisDestinatario.Text = dtCliente.Rows[0]["pais"].ToString();
                        this.cbUFDestinatario.Text = dtCliente.Rows[0]["estado"].ToString();                        
                        this.txtComplementoDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(dtCliente.Rows[0]["complemento"].ToString(), 59)));
                        this.txtNumeroDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtCliente.Rows[0]["numero_imovel"].ToString()));
                        // This replaces the digits-only value set a few lines above with the
                        // accent-free e-mail text.
                        this.txtEmailEnvio.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(dtCliente.Rows[0]["email_nfe"].ToString()));
                    }
                }
            }
        }

        private void btnInutilizar_Click(object sender, EventArgs e)
        {
            // Monitoring is switched off before the generation routine is reused, and
            // gerando_documento is cleared once it returns.
            ckMonitoracao.Checked = false;
            btnInutilizar.Enabled = false;
            btnGerarNFe_Click(new object(), new EventArgs());

            gerando_documento = false;
        }

        private void gridItensNota_Scroll(object sender, ScrollEventArgs e)
        {
            // Double buffering is applied to the grid on scrolling to reduce flicker.
            padrao.utilitarios.DoubleBufferedGrid(gridItensNota, true);
        }

        private void btn_localizarCfo_Click(object sender, EventArgs e)
        {
            Ge_74_00 frm = new Ge_74_00();
            frm.formulario = this.Name;
            frm.ShowDialog();
        }

        private void txtCFOP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty CFOP is replaced by the configured default and validated again; if that
            // default is also empty the field is left empty.
            if (String.IsNullOrEmpty(txtCFOP.Text.Trim()) == false)
            {
                DataTable dtCFOP = RetornaDescCFOP();
                if (dtCFOP.Rows.Count > 0)
                {
                    // With mirroring on, the new CFOP is copied to every item before the totals
                    // are recomputed.
                    if (ckEspelharCFOP.Checked)
                        ckEspelharCFOP_Click(new object(), new EventArgs());

                    lblDescNatOperacao.Text = dtCFOP.Rows[0]["descricao"].ToString();

                    ModificandoOpcoes();
                    CalculosNota();
                    CriarMensagem();
                    ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                }
                else
                {
                    lblDescNatOperacao.Text = "";

                    // An unknown CFOP is reset to the default and focus returned, and totals and
                    // messages are recalculated before the warning is shown.
                    txtCFOP.Text = Configuracoes.Cfop_padrao;
                    txtCFOP.Focus();

                    CalculosNota();
                    CriarMensagem();
                    ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());

                    MessageBox.Show("CFOP inválida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                txtCFOP.Text = Configuracoes.Cfop_padrao;
                if (String.IsNullOrEmpty(txtCFOP.Text.Trim()) == false)
                    txtCFOP_Validating(sender, e);
            }
        }

        private void ckEspelharCFOP_Click(object sender, EventArgs e)
        {
            if (ckEspelharCFOP.Checked)
            {
                if (DialogResult.Yes == MessageBox.Show("Deseja espelhar a cfop " + txtCFOP.Text + " para todos os produtos?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Every item gets the header CFOP; an empty header falls back to the default
                    // first.
                    for (int CAMPO = 0; CAMPO < dsNotas.Rows.Count; CAMPO++)
                    {
                        if (String.IsNullOrEmpty(txtCFOP.Text))
                            txtCFOP.Text = Configuracoes.Cfop_padrao;

                        dsNotas.Rows[CAMPO]["cfo"] = txtCFOP.Text;
                    }
                }
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("Deseja remover o espelhamento dos itens?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    for (int CAMPO = 0; CAMPO < dsNotas.Rows.Count; CAMPO++)
                    {
                        // Undoing the mirror restores each item's value saved in cfo_antiga.
                        dsNotas.Rows[CAMPO]["cfo"] = dsNotas.Rows[CAMPO]["cfo_antiga"];
                    }
                }
            }
                        
            // Totals, message text and validation are rerun whether or not the user confirmed the
            // change.
            CalculosNota();
            CriarMensagem();
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }

        private void btnRemTransp_Click(object sender, EventArgs e)
        {
            LimpaDados(false, false, false, true, false, false, false);
            CriarMensagem();
            pnTransportadoraDados.Focus();
        }

        private void gridFaturamento_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void btnChave_Click(object sender, EventArgs e)
        {
            // Without a note number there is nothing to match in atividade_economica, so no query
            // is sent.
            if (String.IsNullOrEmpty(txtNota.Text.Trim()))
                return;

            nota_eletronica_nfce nfe = new nota_eletronica_nfce();
            nfe.oCertificado = MontaNFe.pega_certificado();

            nfe.vAmbiente = Configuracoes.Ambiente_nota;
            // The state code is the first two digits of the emitter's municipality code, as in
            // imgStatusSefaz_Click.
            nfe.vUF = Convert.ToInt32(nfe.codigo_municipio(drEmitente[0]["estado"].ToString()).ToString().Substring(0, 2));
            nfe.Consulta(txtChaveAcesso.Text);
            
            string xmlNfe = nfe.vStrXmlRetorno;

            // A matching row here means the note is already stored with situacao 8; only when no
            // such row exists is the returned protocol applied through VerificaProtocolaXMLNFCe.
            DataTable dtApuracao = ConsultaSQL.RetornaDataSet("SELECT nota, xml " +
                                                                " FROM public.atividade_economica " +
                                                                " WHERE empresa_id =  " + Empresa.ToString() + " " +
                                                                " AND  nota = " + padrao.utilitarios.RetornaNumeros(txtNota.Text) + " " +
                                                                " AND uso = 21 " + 
                                                                " AND modelo_nota = 21 " + 
                                                                " AND situacao = 8").Tables[0];

            DataSet dsXml = new DataSet();
            // The external resolver is disabled so the returned XML cannot pull in external
            // entities while it is read.
            XmlTextReader xReader = new XmlTextReader(new StringReader(xmlNfe.Trim()));
            xReader.XmlResolver = null;
            // ReadXml turns each XML element into a table, which is why the reply is tested by the
            // table names infProt and retConsSitNFe.
            dsXml.ReadXml(xReader);

            if (dtApuracao.Rows.Count == 0)
            {
                if (dsXml.Tables.Contains("infProt"))
                {
                    MessageBox.Show(dsXml.Tables["infProt"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    MontaNFe.VerificaProtocolaXMLNFCe(dsXml);
                }
                else if (dsXml.Tables.Contains("retConsSitNFe"))
                {
                    MessageBox.Show(dsXml.Tables["retConsSitNFe"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (dsXml.Tables.Contains("infProt"))
                {
                    MessageBox.Show(dsXml.Tables["infProt"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dsXml.Tables.Contains("retConsSitNFe"))
                {
                    MessageBox.Show(dsXml.Tables["retConsSitNFe"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void gridErros_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void btnLocalizaPedido_Click(object sender, EventArgs e)
        {
            Ge_18_00 frm = new Ge_18_00(this.Name, "pedido");
            frm.ShowDialog();
            SendKeys.Send("{TAB}");
        }
        #endregion
    }
}
