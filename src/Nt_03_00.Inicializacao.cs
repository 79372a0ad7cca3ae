/*
 * Configures the fiscal settings screen for one of three document types, picked from
 * Mestre.Ge_00_00.mestre.Tipo: 0 for SAT, 2 for NFC-e, and any other value for NF-e. The
 * constructor hides or removes the tabs and controls that don't apply to the chosen type, moves
 * some controls into the gaps, and sets the type-specific values campo_NCtipo_nota and
 * campo_NCnumero. When the form is first shown, Nt_03_00_Shown loads the stored configuration,
 * queues the CFOP and state loads, and fills the certificate, e-mail, calculation and device data.
 * E-mail settings round-trip through empresa_parametro item 58 as one pipe-separated string:
 * CarregaConfigEmail splits it into the text boxes and SalvarEmailEnvio rebuilds it as an UPDATE
 * statement for the caller to run.
 */
using Meus_Controles;
using Mestre.classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using MessagingToolkit.QRCode.Codec;
using System.Drawing.Printing;

namespace nota
{
    public partial class Nt_03_00 : Form_pai2
    {
        /// <summary>
        /// Read once from the application settings when the form is created; every query below
        /// filters empresa_id by this value except the SAT device list.
        /// </summary>
        private int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        private comandos_sql ConsultaSQL = new comandos_sql();
        /// <summary>
        /// Given a single Int16 "numero" column in the constructor.
        /// </summary>
        private DataTable dtConfiguracoes = new DataTable();
        public DataTable dtCfo = new DataTable();
        public AutoCompleteStringCollection colecao_cfop = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection autoNCM = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection autoCodProduto = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection autoNCMOrigem = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection autoUFOrigem = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection autoCFOPOrigem = new AutoCompleteStringCollection();
        public AutoCompleteStringCollection autoProdutoOrigem = new AutoCompleteStringCollection();
        public DataTable dtEstados = new DataTable();
        private string versaoXML = "1";
        /// <summary>
        /// Copied from mestre.Tipo in the constructor, so it holds 0, 2 or the NF-e value for the
        /// life of the form.
        /// </summary>
        private int tipo_documento_gravar = 0;
        /// <summary>
        /// The defaults 10 and 50 are the SAT values; the constructor sets 22/53 for NFC-e and
        /// 21/52 for NF-e.
        /// </summary>
        private int campo_NCtipo_nota = 10;
        private int campo_NCnumero = 50;
        /// <summary>
        /// Sixth field of the item 58 string, kept from loading and written back unchanged by
        /// SalvarEmailEnvio because no control on this form edits it.
        /// </summary>
        private string email_destinatario = "";
        /// <summary>
        /// Starts empty, becomes "CONFIG_SAT" in SAT mode, and is then replaced by the per-PC
        /// "sat_padrao" property when that can be read.
        /// </summary>
        private string nome_configuracao = "";
        /// <summary>
        /// Set by SalvarEmailEnvio so the caller can tell whether the returned string is SQL to run
        /// or an error message.
        /// </summary>
        private bool erro_email = false;
        /// <summary>
        /// Holds the nota_calculos rows with tipo_nota 9 for this company, refilled by
        /// CarregaCapmosNotaCalculoAntigo.
        /// </summary>
        private DataTable dtNotaCalculosAntigo = new DataTable();
        private IContainer components = null;

        public Nt_03_00()
        {
            InitializeComponent();
            nt_03_00 = this;
            // Calls the radio button's handler directly so its effects apply at construction,
            // before any user click.
            rbSimples_CheckedChanged(rbSimples, new EventArgs());
            cbTipoImpressoraSAT.SelectedIndex = 0;
            cbPortaImpressora.Text = "USB";
            cbVersaoQrcode.Text = "2";
            lblConfiguracao.Text = "";

            // Built from the form's Name; its "sat_padrao" property is read here in SAT mode and
            // again in Nt_03_00_Shown.
            configPC = new custom_settings(Name);
            // The blank first entry lets no printer be chosen; installed printers follow in the
            // order PrinterSettings enumerates them.
            cbImpressoras.Items.Add("");
            foreach (String impressoras in PrinterSettings.InstalledPrinters)
            {
                cbImpressoras.Items.Add(impressoras);
            }
            percpisDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            perccofinsDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            percsubstDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            mVADataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            reducaoDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            icmsvendaDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            redbaseicmsvendaDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            valorDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            valorDataGridViewTextBoxColumn1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            reducaoDataGridViewTextBoxColumn1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            perSobRed.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            cbTipoNotaPadrao.SelectedIndex = 0;

            cbOrientacao.SelectedIndex = 0;
            cbEnderecoPadrao.SelectedIndex = 0;
            cbExigINSS.SelectedIndex = 0;
            cbISSRetido.SelectedIndex = 0;
            cbIncentivoFiscal.SelectedIndex = 0;
            cbCodRegTribISSQN.SelectedIndex = 5;
            cbTipoTransmissao.SelectedIndex = 0;

            dtConfiguracoes.Columns.Add("numero", typeof(Int16));
            gridICMSporCFO.Max_de_linhas = 14;

            // Captures the type before the branch below, which reads mestre.Tipo again to lay out
            // the form.
            tipo_documento_gravar = Mestre.Ge_00_00.mestre.Tipo;

            // SAT mode: removes every tab but the parameter and SAT-related ones and hides the
            // NF-e-only fields.
            if (Mestre.Ge_00_00.mestre.Tipo == 0)
            {
                //remove abas e labels que nao se aplicam a nota fiscal
                tabControl1.Controls.Remove(tabFinanceiro);
                tabControl1.Controls.Remove(tabCSTs);
                tabControl1.Controls.Remove(tabFormulas);
                tabControl1.Controls.Remove(tabOutros);
                tabControl1.Controls.Remove(tabMsg);
                tabControl1.Controls.Remove(tabEmail);
                tabControl2.Controls.Remove(tabIPI);
                tabControl2.Controls.Remove(tabSubst);
                tabControl2.Controls.Remove(tabISSQN);
                tabControl2.Controls.Remove(tabPISCOFINS);
                ckImpressaoDireta.Visible = true;
                label93.Visible = false;
                cbOrientacao.Visible = false;
                label23.Visible = false;
                cbTipoNotaPadrao.Visible = false;
                ckEndRetirada.Visible = false;
                ckEndEntrega.Visible = false;
                ckImprimirEndDadosAdic.Checked = false;
                label27.Visible = false;
                cbEnderecoPadrao.Visible = false;
                label22.Visible = false;
                lblValidadeCertificado.Visible = false;
                btnLocCert.Visible = false;
                pnCNPJAut.Visible = false;
                label92.Visible = false;
                label38.Visible = false;
                label42.Visible = false;
                txtSerie.Visible = false;
                txtSerieNFCe.Visible = false;
                ckMonitoracao.Visible = false;
                ckGerarFinanceiro.Visible = false;
                ckImprimirVencimentos.Visible = false;
                ckDesabilitarEspCFOP.Visible = false;
                ckImprimirDataSaida.Visible = false;
                ckEnviarXMLPDF.Visible = true;
                txtCertificado.Visible = false;
                cbVersaoQrcode.Visible = false;
                lblVersaoQrcode.Visible = false;
                cbTipoSincrona.Visible = false;
                label72.Visible = false;
                ckImprimirEndDadosAdic.Visible = false;
                ckImpExport.Visible = false;
                ckSalvarPDFNFe.Visible = false;
                ckEnviarXMLPDF.Visible = false;
                label85.Visible = false;
                cbPresencaConsumidor.Visible = false;
                ckNaoEstornarPedidoSAT.Visible = true;
                ckImprimeMsgCliente.Visible = false;
                ckNMostrarMsgCFOP.Visible = false;
                ckImprimirEndEntrega.Visible = false;
                ckFCI.Visible = false;
                // Moves the CFOP label and box into the spot left by the hidden series fields so
                // the layout has no gap.
                label4.Location = label38.Location;
                txtCFOP.Location = txtSerie.Location;
                tabControl3.Visible = false;

                label_Controles.Text = "CONFIGURAÇÕES FISCAIS SAT";
                campo_NCtipo_nota = 10;
                campo_NCnumero = 50;
                tabNFe.Text = "Parâmetros";
                nome_configuracao = "CONFIG_SAT";
                rbICMSPers.Visible = false;
                panel38.Visible = false;
                btnICMSporCFOP.Visible = false;
                gridICMSporCFO.Visible = false;
                label21.Visible = false;
                label67.Visible = false;
                txtCSC.Visible = false;
                txtIDToken.Visible = false;
                btnConfiguracoes.Visible = true;
                lblConfiguracao.Visible = true;

                // The e-mail-for-accountant label and box take the positions of the hidden
                // monitoring and financial checkboxes.
                label25.Location = ckMonitoracao.Location;
                txtEmailContador.Location = ckGerarFinanceiro.Location;

                // Any exception, such as ToString on a missing property, is swallowed, and
                // nome_configuracao then keeps "CONFIG_SAT".
                try
                {
                    nome_configuracao = (configPC.RetornaPropriedade("sat_padrao")).ToString();
                }
                catch
                {

                }
            }
            else if (Mestre.Ge_00_00.mestre.Tipo == 2)
            {
                //remove abas e labels que nao se aplicam a nota fiscal
                tabControl1.Controls.Remove(tabFinanceiro);
                tabControl1.Controls.Remove(tabFormulas);
                tabControl1.Controls.Remove(tabOutros);
                tabControl1.Controls.Remove(tabMsg);
                tabControl1.Controls.Remove(tabEmail);
                tabSAT.Text = "NFC-e";
                // Hides every child of pnSAT first; only the printer-related controls turned back
                // on below stay visible.
                foreach (Control ctr in pnSAT.Controls)
                {
                    ctr.Visible = false;
                }

                ckAtivarSat.Visible = false;
                ckImpressaoDireta.Visible = true;
                label53.Visible = true;
                cbTipoImpressoraSAT.Visible = true;
                label54.Visible = true;
                cbPortaImpressora.Visible = true;
                lblImpressoraPadrao.Visible = true;
                cbImpressoras.Visible = true;
                pnSAT.Visible = true;
                pnSAT.Enabled = true;

                tabControl2.Controls.Remove(tabIPI);
                tabControl2.Controls.Remove(tabSubst);
                tabControl2.Controls.Remove(tabISSQN);
                ckImpressaoDireta.Visible = true;
                label93.Visible = true;
                cbOrientacao.Visible = true;
                label23.Visible = false;
                cbTipoNotaPadrao.Visible = false;
                ckEndRetirada.Visible = false;
                ckEndEntrega.Visible = false;
                ckImprimirEndDadosAdic.Checked = false;
                ckSalvarPDFNFe.Checked = false;
                ckMostrarCupom.Visible = false;
                ckNaoEstornarPedidoSAT.Visible = true;
                label27.Visible = false;
                cbEnderecoPadrao.Visible = false;
                label22.Visible = true;
                lblValidadeCertificado.Visible = true;
                btnLocCert.Visible = true;
                pnCNPJAut.Visible = false;
                label92.Visible = false;
                label38.Visible = false;
                label42.Visible = false;
                txtSerie.Visible = false;
                txtSerieNFCe.Visible = false;
                ckMonitoracao.Visible = false;
                ckGerarFinanceiro.Visible = false;
                ckImprimirVencimentos.Visible = false;
                ckDesabilitarEspCFOP.Visible = false;
                ckImprimirDataSaida.Visible = false;
                ckEnviarXMLPDF.Visible = true;
                txtCertificado.Visible = true;
                ckImprimirEndDadosAdic.Visible = false;
                ckImpExport.Visible = false;
                ckSalvarPDFNFe.Visible = false;
                ckEnviarXMLPDF.Visible = false;
                label85.Visible = false;
                cbPresencaConsumidor.Visible = false;
                cbVersaoQrcode.Visible = true;
                lblVersaoQrcode.Visible = true;
                ckImprimeMsgCliente.Visible = false;
                ckNMostrarMsgCFOP.Visible = false;
                ckImprimirEndEntrega.Visible = false;
                ckFCI.Visible = false;
                label4.Location = label38.Location;
                txtCFOP.Location = txtSerie.Location;
                tabControl3.Visible = false;

                label_Controles.Text = "CONFIGURAÇÕES FISCAIS NFC-e";
                // NFC-e values for the two type-specific fields.
                campo_NCtipo_nota = 22;
                campo_NCnumero = 53;
                tabNFe.Text = "Parâmetros";
                rbICMSPers.Visible = true;
                panel38.Visible = false;
                btnICMSporCFOP.Visible = true;
                gridICMSporCFO.Visible = true;
                label21.Visible = true;

                //NFce
                label67.Visible = true;
                txtCSC.Visible = true;
                txtIDToken.Visible = true;
                btnConfiguracoes.Visible = false;
                lblConfiguracao.Visible = false;

                // Unlike SAT mode, the accountant e-mail fields go one slot lower, into the places
                // of the financial and due-date checkboxes.
                label25.Location = ckGerarFinanceiro.Location;
                txtEmailContador.Location = ckImprimirVencimentos.Location;
            }
            else
            {
                // NF-e mode keeps the financial, CST, message and e-mail tabs and removes only the
                // SAT, formula and other tabs.
                label_Controles.Text = "CONFIGURAÇÕES FISCAIS NF-e";
                campo_NCtipo_nota = 21;
                campo_NCnumero = 52;
                tabControl1.Controls.Remove(tabSAT);
                tabControl1.Controls.Remove(tabFormulas);
                tabControl1.Controls.Remove(tabOutros);
                label23.Visible = false;
                cbTipoNotaPadrao.Visible = false;
                label27.Visible = false;
                cbEnderecoPadrao.Visible = false;
                label42.Visible = false;
                txtSerieNFCe.Visible = false;
                tabControl3.Controls.Remove(tabMsgFisco);
                label67.Visible = false;
                txtCSC.Visible = false;
                txtIDToken.Visible = false;
                // Only NF-e checks printing the address in the additional data by default; both
                // other branches uncheck it.
                ckImprimirEndDadosAdic.Checked = true;
                btnConfiguracoes.Visible = false;
                lblConfiguracao.Visible = false;
                ckMostrarCupom.Visible = false;
                ckImpressaoDireta.Visible = false;
                ckNaoEstornarPedidoSAT.Visible = false;
                cbVersaoQrcode.Visible = false;
                lblVersaoQrcode.Visible = false;
            }
        }

        /// <summary>
        /// CarregarConfiguracoes runs first and synchronously; CarregaCfo and CarregarUF are posted
        /// with BeginInvoke, so they run on the UI thread in that order after this handler returns,
        /// after the loads below it.
        /// </summary>
        public void Nt_03_00_Shown(object sender, EventArgs e)
        {
            CarregarConfiguracoes();
            BeginInvoke((MethodInvoker)(() => { CarregaCfo(); }));
            BeginInvoke((MethodInvoker)(() => { CarregarUF(); }));

            // The certificate path comes from application settings, not from the database.
            txtCertificado.Text = Mestre.Properties.Settings.Default.certificado_nfe;
            VerificaNotaAberta();
            CarregaCapmosNotaCalculoAntigo();
            CarregaCodEnqIPI();
            CarregaConfigEmail();
            carregaAparelhos();

            try
            {
                // Same pattern as the constructor: if the property can't be read, the combo keeps
                // its current text.
                cbConfigPadrao.Text = (configPC.RetornaPropriedade("sat_padrao")).ToString();
            }
            catch
            {

            }

            // Asks nota_eletronica for the certificate's expiry, converts it to DateTime and shows
            // it as dd/MM/yyyy; any failure leaves the label as it was.
            try
            {
                nota_eletronica nota_eletronica_1 = new nota_eletronica();
                string validade = Convert.ToDateTime(nota_eletronica_1.retorna_data_validade_certificado(Mestre.Properties.Settings.Default.certificado_nfe)).ToString("dd/MM/yyyy");
                lblValidadeCertificado.Text = "Validade: " + validade;
            }
            catch
            {
            }
        }

        /// <summary>
        /// One query fetches items 58 and 35 together, and DataTable.Select then splits them apart;
        /// with neither row present the controls keep their values.
        /// </summary>
        public void CarregaConfigEmail()
        {
            DataTable dtEmail = new DataTable();
            DataRow[] ajustesEmail;
            dtEmail.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM empresa_parametro WHERE empresa_id = " + Empresa.ToString() + " AND item in(58,35)").Tables[0], true, MissingSchemaAction.Add);

            if (dtEmail.Rows.Count > 0)
            {
                ajustesEmail = dtEmail.Select("item = 58");
                // An empty or whitespace string, as written by SalvarEmailEnvio when all fields
                // are blank, leaves the e-mail controls untouched.
                if (ajustesEmail.Length > 0 && !String.IsNullOrEmpty(ajustesEmail[0]["campo_string"].ToString().Trim()))
                {
                    // Field layout: 0 SMTP, 1 port, 2 SSL as "True"/"False", 3 user, 4 password, 5
                    // optional recipient; fields 0 to 4 must be present.
                    string[] campos = ajustesEmail[0]["campo_string"].ToString().Split('|');
                    txtPorta.Text = campos[1];
                    txtSenhaEmail.Text = campos[4];
                    txtUsuarioEmail.Text = campos[3];
                    // Convert.ToBoolean reads back the "True"/"False" text that concatenating
                    // ckSSL.Checked produces when saving.
                    ckSSL.Checked = Convert.ToBoolean(campos[2]);
                    txtSMTP.Text = campos[0];
                    if (campos.Length > 5)
                        email_destinatario = campos[5];
                }

                ajustesEmail = dtEmail.Select("item = 35");
                if (ajustesEmail.Length > 0)
                {
                    // The checkbox shows the inverse of the stored status: a true status leaves it
                    // unchecked.
                    ckContabilImpostos.Checked = !Convert.ToBoolean(ajustesEmail[0]["status"]);
                }
            }
        }

        /// <summary>
        /// Builds but does not run the UPDATE for item 58; the caller must check erro_email before
        /// using the returned text.
        /// </summary>
        public String SalvarEmailEnvio()
        {
            erro_email = false;
            try
            {
                // Validation runs when SMTP, port or user has text, or when the password has text;
                // only all four blank leads to clearing. Example: only a password typed enters
                // here and fails with "Digite o SMTP!".
                if (!(String.IsNullOrEmpty(txtSMTP.Text.Trim()) && String.IsNullOrEmpty(txtPorta.Text.Trim()) && String.IsNullOrEmpty(txtUsuarioEmail.Text.Trim())) || !String.IsNullOrEmpty(txtSenhaEmail.Text.Trim()))
                {
                    // Checks run in field order, so only the first missing value is reported.
                    if (String.IsNullOrEmpty(txtSMTP.Text.Trim()))
                        throw new Exception("Digite o SMTP!");

                    if (String.IsNullOrEmpty(txtPorta.Text.Trim()))
                        throw new Exception("Digite o número da porta!");

                    if (String.IsNullOrEmpty(txtUsuarioEmail.Text.Trim()))
                        throw new Exception("Digite o usuário!");

                    if (String.IsNullOrEmpty(txtSenhaEmail.Text.Trim()))
                        throw new Exception("Digite a senha!");

                    string result = txtSMTP.Text.Trim() + "|" + txtPorta.Text.Trim() + "|" + ckSSL.Checked + "|" + txtUsuarioEmail.Text.Trim() + "|" + txtSenhaEmail.Text.Trim() + "|" + email_destinatario;
                    erro_email = false;
                    // Doubling single quotes keeps the value a valid SQL string literal.
                    return "UPDATE empresa_parametro set campo_string ='" + result.Replace("'", "''") + "' WHERE item = 58 AND empresa_id = " + Empresa;
                }
                else
                {
                    // Stores an empty string, which CarregaConfigEmail later skips, so a blank
                    // form stays blank after reload.
                    return "UPDATE empresa_parametro set campo_string ='' WHERE item = 58 AND empresa_id = " + Empresa;
                }
            }
            catch (Exception erro)
            {
                // The flag tells the caller to discard the return value, which here is the message
                // already shown to the user.
                erro_email = true;
                MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return erro.Message;
            }
        }

        public void CarregaCapmosNotaCalculoAntigo()
        {
            // Clearing first means the table holds only the result of the latest query.
            dtNotaCalculosAntigo.Rows.Clear();
            dtNotaCalculosAntigo.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM nota_calculos WHERE empresa_id = " + Empresa.ToString() + " and tipo_nota = 9").Tables[0], true, MissingSchemaAction.Add);
        }

        public void VerificaNotaAberta()
        {
            if (Verifica_AbertoAntigo("Ge_79_00"))
            {
                foreach (TabPage tabPage in tabControl1.TabPages)
                {
                    foreach (Control ctr in tabPage.Controls)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Loads only while EquipSAT is empty, so later calls keep the cached rows and combo items
        /// as they are.
        /// </summary>
        public void CarregaEquipamentosSAT()
        {
            if (dsConfig.EquipSAT.Count == 0)
            {
                cbModeloSAT.Items.Clear();
                // Constraints are turned off before the merge and the in-place edits of the modelo
                // and dllFTP columns.
                dsConfig.EnforceConstraints = false;
                dsConfig.EquipSAT.Rows.Clear();
                // Reads the device list for empresa_id 1 rather than for the Empresa field, with
                // numero cast to text.
                dsConfig.EquipSAT.Merge(ConsultaSQL.RetornaDataSet("SELECT CAST(numero as text) as numero, descricao as modelo FROM mensagens WHERE tipo = '21' AND empresa_id = 1 ORDER BY modelo").Tables[0], true, MissingSchemaAction.Add);
                for (int i = 0; i < dsConfig.EquipSAT.Rows.Count; i++)
                {
                    // Each descricao is "model|dll": for a value "A|B", the model column and the
                    // combo get "A" and dllFTP gets "B"; a value without '|' has no second part.
                    String[] modelo = dsConfig.EquipSAT.Rows[i]["modelo"].ToString().Split('|');
                    dsConfig.EquipSAT.Rows[i]["modelo"] = modelo[0];
                    dsConfig.EquipSAT.Rows[i]["dllFTP"] = modelo[1];
                    cbModeloSAT.Items.Add(modelo[0]);
                }
            }
        }

        /// <summary>
        /// Runs through BeginInvoke from Nt_03_00_Shown and merges into dtEstados without clearing
        /// it first.
        /// </summary>
        private void CarregarUF()
        {
            Mestre.classes.monta_nfe nfe = new Mestre.classes.monta_nfe();
            dtEstados.Merge(nfe.CarregaUFAliquota(), true, MissingSchemaAction.Add);
        }
    }
}
