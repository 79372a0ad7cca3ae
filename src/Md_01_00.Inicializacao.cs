/*
 * Sets up the form for building an MDF-e manifest. The constructor defines the columns of the
 * in-memory tables for documents, drivers, trailers, tolls, wagons and places, creates the mdfe
 * working folders and sets default choices. When the form is shown, five loaders run: company
 * data, settings, parameters, the schema download and the contract check. Shown then fills the
 * emitter labels and reads the email settings. LimparDados puts every field back to a new-manifest
 * state, using the emitter row. FormClosing decides whether closing needs confirmation, based on
 * the selected tab and the aut_fechar_tela flag.
 */
using Mestre.classes;
using MessagingToolkit.QRCode.Codec;
using padrao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using MColors = System.Drawing.Color;
using System.Threading.Tasks;
using Ionic.Zip;

namespace nota
{
    public partial class Md_01_00 : Meus_Controles.Form_pai2
    {
        #region Variáveis Globais
        /// <summary>
        /// Holds the construction time until a certificate is picked in picCertificado_Click. If
        /// none is picked, the tooltip there shows this value.
        /// </summary>
        DateTime vencimento_certificado = DateTime.Now;
        /// <summary>
        /// Read from settings once, when the form is built. Every query and filter in this form
        /// uses it to pick the company's rows.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        public comandos_sql ConsultaSQL = new comandos_sql();
        public sql_padrao1 sqlPadrao = new sql_padrao1();
        public csEmail ConfigEmail = new csEmail();
        public DataTable dtEstado = new DataTable();
        public DataTable dtCidade = new DataTable();
        public DataTable dtCidade2 = new DataTable();
        public DataTable dtCidade3 = new DataTable();
        public DataTable dtMDFe = new DataTable();
        public DataTable dtEmpresaParametros = new DataTable();
        /// <summary>
        /// The `nota_eletronica` field is kept on the form; picCertificado_Click creates its own
        /// local instance instead of using this one.
        /// </summary>
        public nota_eletronica nfe = new nota_eletronica();
        public string codigo_numerico = "";
        public string caminho_xml = "";
        public string chave_mdfe = "";
        public int modal_id = 1;
        public int numero_mdfe = 0;
        public int MDFeAnterior = 0;
        public int orientacao = 1;
        /// <summary>
        /// The three municipality codes start from the emitter's code in LimparDados. Only the
        /// first is later replaced, when a destination city is chosen.
        /// </summary>
        public string codigo_municipio_carregamento1 = "";
        public string codigo_municipio_carregamento2 = "";
        public string codigo_municipio_carregamento3 = "";
        public bool mdfe_existente = false;
        public bool mdfe_fechado = false;
        public bool possui_mdfe = false;
        /// <summary>
        /// When true, FormClosing lets the form close without asking. LimparDados sets it to false,
        /// so a form holding a manifest being edited asks before closing.
        /// </summary>
        public bool aut_fechar_tela = true;
        public string MeuXML = "";
        public string protocolo_mdfe = "";
        public string recibo_mdfe = "";
        public string justificativa_cancelamento = "";
        public string ErroEnvio = "";
        private DataSet dsMDFe = new DataSet();
        public DataTable dtSistemaContratado = new DataTable();
        /// <summary>
        /// Not read anywhere in this code.
        /// </summary>
        private string pesq_cid_est_sel = "";
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// The window is sized from the main window: it sits at the top, is 100 pixels shorter than
        /// the main window and is centred horizontally. The constructor then builds the table
        /// schemas and folders.
        /// </summary>
        public Md_01_00()
        {
            this.InitializeComponent();
            // Stores this instance in md_01_00; FormClosing sets that field back to null when the
            // user confirms closing.
            md_01_00 = this;
            md_02_00 = new Md_02_00();
            MontaMDFE = new Mestre.classes.mdfe();

            Top = 0;
            Height = Mestre.Ge_00_00.mestre.Height - 100;
            Left = Mestre.Ge_00_00.mestre.Width / 2 - this.Width / 2;
            // Places the floating city panel 100 pixels below the combined top offsets of the
            // documents grid, its tab and its panel, so it opens over the grid.
            pnCidade.Top = gridConhecimentos.Top + tabDocumentos.Top + pnDocs.Top+100;
            tabMae.Height = pnInferior.Top + tabMae.Top - 50;

            #region Tabelas DADOS
            // Columns are added once, here. LimparDados later clears only rows, so every later
            // step can rely on these column names and types.
            dtConhecimento.Columns.Add("modelo", typeof(string));
            dtConhecimento.Columns.Add("chCTe", typeof(string));
            dtConhecimento.Columns.Add("SegCodBarra", typeof(string));
            dtConhecimento.Columns.Add("nCT", typeof(int));
            dtConhecimento.Columns.Add("serie", typeof(string));
            dtConhecimento.Columns.Add("subser", typeof(string));
            dtConhecimento.Columns.Add("dEmi", typeof(DateTime));
            dtConhecimento.Columns.Add("vCarga", typeof(double));
            dtConhecimento.Columns.Add("peso", typeof(double));
            dtConhecimento.Columns.Add("cidade", typeof(string));

            dtNF.Columns.Add("nNF", typeof(int));
            dtNF.Columns.Add("modelo", typeof(string));
            dtNF.Columns.Add("chNFe", typeof(string));
            dtNF.Columns.Add("SegCodBarra", typeof(string));
            dtNF.Columns.Add("vNF", typeof(double));
            dtNF.Columns.Add("peso", typeof(double));
            dtNF.Columns.Add("cidade", typeof(string));

            dtLacres.Columns.Add("nLacre", typeof(string));

            dtCondutor.Columns.Add("xNome", typeof(string));
            dtCondutor.Columns.Add("CPF", typeof(string));
            dtCondutor.Columns.Add("decimaisq", typeof(Int16));
            dtCondutor.Columns.Add("tpRod", typeof(string));
            dtCondutor.Columns.Add("tpCar", typeof(string));
            dtCondutor.Columns.Add("UF", typeof(string));

            dtReboque.Columns.Add("cInt", typeof(string));
            dtReboque.Columns.Add("placa", typeof(string));
            dtReboque.Columns.Add("tara", typeof(double));
            dtReboque.Columns.Add("capKG", typeof(double));
            dtReboque.Columns.Add("capM3", typeof(double));
            dtReboque.Columns.Add("tpCar", typeof(string));
            dtReboque.Columns.Add("UF", typeof(string));
            dtReboque.Columns.Add("proprietario", typeof(Boolean));
            dtReboque.Columns.Add("CNPJ", typeof(string));
            dtReboque.Columns.Add("RNTRC", typeof(string));
            dtReboque.Columns.Add("xNome", typeof(string));
            dtReboque.Columns.Add("IE", typeof(string));
            dtReboque.Columns.Add("UFProp", typeof(string));
            dtReboque.Columns.Add("tpProp", typeof(string));

            dtPedagio.Columns.Add("CNPJForn", typeof(string));
            dtPedagio.Columns.Add("CNPJPg", typeof(string));
            dtPedagio.Columns.Add("nCompra", typeof(string));
            dtPedagio.Columns.Add("CPFPg", typeof(string));
            dtPedagio.Columns.Add("vValePed", typeof(double));

            dtVagoes.Columns.Add("pesoBC", typeof(double));
            dtVagoes.Columns.Add("pesoR", typeof(double));
            dtVagoes.Columns.Add("tpVag", typeof(string));
            dtVagoes.Columns.Add("serie", typeof(string));
            dtVagoes.Columns.Add("nVag", typeof(string));
            dtVagoes.Columns.Add("nSeq", typeof(string));
            dtVagoes.Columns.Add("TU", typeof(string));

            dtLocCarr.Columns.Add("codigo_municipio", typeof(string));
            dtLocCarr.Columns.Add("uf", typeof(string));
            dtLocCarr.Columns.Add("cidade", typeof(string));

            dtUFPercurso.Columns.Add("uf", typeof(string));

            dtLocDesc.Columns.Add("codigo_municipio", typeof(string));
            dtLocDesc.Columns.Add("uf", typeof(string));
            dtLocDesc.Columns.Add("cidade", typeof(string));
            #endregion

            #region Criacao de diretórios
            // Directory.CreateDirectory also creates missing parent folders, so the first call
            // also creates the mdfe folder.
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\envio\\");
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\envio\\temp\\");
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\enviados\\");
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\encerrados\\");
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\erros\\");
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\retorno\\");
            VerificaCriaDiretorio(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\lotes\\");
            #endregion

            // The XML and Danfe tabs, and every modal tab except road, start detached.
            // cbModal_SelectedIndexChanged attaches the tab that matches the chosen modal.
            tabMae.TabPages.Remove(tabXML);
            tabMae.TabPages.Remove(tabDanfe);
            tabModal.TabPages.Remove(tabAereo);
            tabModal.TabPages.Remove(tabMaritimo);
            tabModal.TabPages.Remove(tabFerroviario);

            // Defaults for the configuration fields. LimparDados copies series, emitter type and
            // modal from these into each new manifest.
            txtSerieConfig.Text = "0";
            cbTipoEmitConfig.SelectedIndex = 0;
            cbModalConfig.SelectedIndex = 0;
            cbOrientacao.SelectedIndex = 0;
            cbTipoCarroceria.SelectedIndex = 0;
            cbUFEncerramento.Text = "SP";
            cbTipoTransportador.SelectedIndex = 0;
            cbTipoRodado.SelectedIndex = 0;
            cbUFVeiculo.Text = "SP";
            TU.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            vNF.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            tara.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            capKGReb.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            capM3reb.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            peso.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            cbModal.SelectedIndex = 0;
            cbTipoEmissao.SelectedIndex = 0;
            cbTipoEmitente.SelectedIndex = 0;
            cbModal.SelectedIndex = 0;
            cbTpPropVeicPrinc.SelectedIndex = 0;
            cbTipoCargaProdPred.SelectedIndex = 0;

            pnCidade.Visible = false;
        }

        /// <summary>
        /// Shows the message only when Empresa equals 10892; for any other company the call does
        /// nothing.
        /// </summary>
        public void MostraMsg(string msg)
        {
            if (Empresa == 10892)
            {
                MessageBox.Show(msg, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs the loaders, then fills the emitter labels from the loaded data. It reads the email
        /// parameters and finally starts a blank manifest.
        /// </summary>
        private void Md_01_00_Shown(object sender, EventArgs e)
        {
            txtMDFe.Focus();

            // The actions use the UI thread's scheduler, so they can touch the form's tables and
            // controls. Parallel.Invoke returns only after all five have finished, so the lookups
            // below see filled tables.
            ParallelOptions options = new ParallelOptions();
            options.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            Parallel.Invoke(options, () =>
            CarregaDiversos(),
            () => CarregarConfiguracoes(),
            () => CarregaParametros(),
            () => VerificaArquivoSchemas(),
            () => VerificaContratado());

            // Picks the emitter from the company data by Empresa. LimparDados indexes
            // drEmitente[0], so it needs this to have found a row.
            drEmitente = dtDiversos.Select("record_id = " + Empresa.ToString());
            if (drEmitente.Length > 0)
            {
                lblCNPJEmitente.Text = utilitarios.RetornaMascaraCPFCNPJ(drEmitente[0]["cgc_cic"].ToString());
                lblIEEmitente.Text = drEmitente[0]["inscricao_estadual"].ToString();
                // Name, address, district and complement are cut to 59 characters by
                // VerificaTamanho. Accents and special characters are then removed.
                lblRazaoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["nome"].ToString(), 59)));
                lblCEPEmitente.Text = utilitarios.RetornaMascaraCep(drEmitente[0]["cep"].ToString());
                lblEnderecoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["endereco"].ToString(), 59)));
                lblNumeroEmitente.Text = drEmitente[0]["numero_imovel"].ToString();
                lblBairroEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["bairro"].ToString(), 59)));
                lblCidadeEmitente.Text = drEmitente[0]["cidade"].ToString();
                lblUFEmitente.Text = drEmitente[0]["estado"].ToString();
                lblComplementoEmitente.Text = utilitarios.RemoverCaracteresEspeciais(utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["complemento"].ToString(), 59)));
                // Replaces the instance made in the constructor with one built for the emitter's
                // state.
                MontaMDFE = new Mestre.classes.mdfe(drEmitente[0]["estado"].ToString());
            }

            // With no contract row, nothing changes. Only a row whose contratado value is false
            // forces homologation and locks both environment buttons.
            if (dtSistemaContratado.Rows.Count > 0)
            {
                if (!Convert.ToBoolean(dtSistemaContratado.Rows[0]["contratado"]))
                {
                    rbHomo.Checked = true;
                    rbHomo.Enabled = false;
                    rbProd.Enabled = false;
                }
            }

            #region Carregamento de Diversos
            try
            {
                // The parameters are checked in order 1, 48, 58. The first missing one throws, and
                // the catch shows its message, so the later ones, including the email settings,
                // are not read.
                DataRow[] drParametros = dtEmpresaParametros.Select("item = 1");
                if (drParametros.Length == 0)
                    throw new Exception("Falta parâmetro sequencial de MDFe! Parâmetro 1.");

                drParametros = dtEmpresaParametros.Select("item = 48");
                if (drParametros.Length == 0)
                    throw new Exception("Falta parâmetro do logotipo! Parâmetro 48.");
                drLogo = drParametros[0];

                drParametros = dtEmpresaParametros.Select("item = 58");
                // Expected layout is "smtp|port|ssl|email|password"; the port must parse as an int
                // and ssl as a bool. With fewer than five parts the settings are not read.
                string[] strDadosEmail = drParametros[0]["campo_string"].ToString().Split('|');
                if (strDadosEmail.Length > 4)
                {
                    ConfigEmail.Smtp = strDadosEmail[0];
                    ConfigEmail.Porta = Convert.ToInt32(strDadosEmail[1]);
                    ConfigEmail.Ssl = Convert.ToBoolean(strDadosEmail[2]);
                    ConfigEmail.Email = strDadosEmail[3];
                    ConfigEmail.Senha = strDadosEmail[4];
                }
            }
            catch (Exception ex)
            {
                sqlPadrao.relata_erros(this.Name, ex.Message, "Md_01_00_Shown()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion

            // Starts a new manifest through the toolbar handler, after every table it may use has
            // been loaded.
            tbrNovo_Click(new object(), new EventArgs());

            dtErrosXML.Rows.Clear();
            // Set back to true, so closing straight after opening does not ask for confirmation.
            aut_fechar_tela = true;
        }

        /// <summary>
        /// The tab is resized on every resize. In a normal window, choosing the monitoring or Danfe
        /// tab hides the panels and maximises the form. The resize that maximising causes does not
        /// repeat this, because the state is then Maximized.
        /// </summary>
        private void Md_01_00_Resize(object sender, EventArgs e)
        {
            tabMae.Height = pnInferior.Top + tabMae.Top - 80;
            md_02_00.Height = tabMonitoracao.Height;
            if (this.WindowState == FormWindowState.Normal)
            {
                if (tabMae.SelectedTab == tabMonitoracao || tabMae.SelectedTab == tabDanfe)
                {
                    painelGradiente_Controles.Visible = false;
                    pnInferior.Visible = false;
                    pnPedido.Visible = false;
                    painelGradiente_Controles.Visible = false;
                    pnInferior.Visible = false;
                    pnPedido.Visible = false;

                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    md_02_00.Width = this.Width - 20;
                }
            }
        }

        /// <summary>
        /// Closing from the Danfe or monitoring tab only switches back to the manifest tab.
        /// </summary>
        private void Md_01_00_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tabMae.SelectedTab == tabDanfe || tabMae.SelectedTab == tabMonitoracao)
            {
                e.Cancel = true;
                tabMae.SelectedTab = tabMDFe;
                return;
            }

            // Closing also goes ahead without a prompt when aut_fechar_tela is true, or when fewer
            // than three tabs are attached. In those cases the temp folder and md_02_00 are left
            // as they are.
            if (!aut_fechar_tela)
            {
                if (tabMae.TabCount < 3)
                    e.Cancel = false;
                else if (DialogResult.Yes == MessageBox.Show("Deseja realmente fechar a tela, se houve alterações, elas serão perdidas?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    try
                    {
                        // Removes the temp folder and everything in it; any failure, such as the
                        // folder being absent, is ignored.
                        Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "mdfe\\envio\\temp\\", true);
                    }
                    catch { }

                    md_01_00 = null;
                    md_02_00.Close();
                    md_02_00.Dispose();

                    Dispose();
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Enter or Tab loads the typed number. The navigation buttons are enabled only for a
        /// number above zero; for example "0" or an empty box disables them. Text that is not an
        /// integer makes Convert.ToInt32 throw.
        /// </summary>
        public void txtMDFe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                CarregarMDFe();

                if (!string.IsNullOrEmpty(txtMDFe.Text.Trim()))
                {
                    if (Convert.ToInt32(txtMDFe.Text.Trim()) > 0)
                    {
                        btnAvancarP.Enabled = true;
                        btnVoltarP.Enabled = true;
                    }
                    else
                    {
                        btnAvancarP.Enabled = false;
                        btnVoltarP.Enabled = false;
                    }
                }
                else
                {
                    btnAvancarP.Enabled = false;
                    btnVoltarP.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clears the rows before merging, so repeated calls do not pile up duplicates. The first
        /// merge adds the columns, because of MissingSchemaAction.Add. It loads the items 1, 48 and
        /// 58 that Shown checks.
        /// </summary>
        public void CarregaParametros()
        {
            dtEmpresaParametros.Rows.Clear();
            dtEmpresaParametros.Merge(ConsultaSQL.RetornaDataSet("SELECT * " +
                                                                 "FROM Empresa_parametro " +
                                                                 "WHERE item in(1, 48,58) " +
                                                                 "AND empresa_id = " + Empresa.ToString()).Tables[0], true, MissingSchemaAction.Add);
        }

        /// <summary>
        /// Looks up this company as a client under empresa_id 1. Shown reads the contratado column
        /// of the first row.
        /// </summary>
        public void VerificaContratado()
        {
            dtSistemaContratado.Rows.Clear();
            dtSistemaContratado.Merge(ConsultaSQL.RetornaDataSet("SELECT cliente_id, contratado FROM empresa_clientes WHERE empresa_id = 1 AND cliente_id = " + Empresa.ToString()).Tables[0], true, MissingSchemaAction.Add);
        }

        public void VerificaCriaDiretorio(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        private void picCertificado_Click(object sender, EventArgs e)
        {
            nota_eletronica nota = new nota_eletronica();

            if (nota.SelecionarCertificado())
            {
                if (MessageBox.Show("DESEJA DEFINIR ESSE CERTIFICADO COMO PADRÃO ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Mestre.Properties.Settings.Default["certificado_nfe"] = nota.oCertificado.Subject.ToString();
                    Mestre.Properties.Settings.Default.Save();
                }

                // The validity date is written as day/month/year text and converted back, so only
                // the date part is kept.
                string x = Convert.ToDateTime(nota.retorna_data_validade_certificado(Mestre.Properties.Settings.Default["certificado_nfe"].ToString())).ToString("dd/MM/yyyy");
                vencimento_certificado = Convert.ToDateTime(x);
            }


            toolTip1.ToolTipTitle = "Atenção!";
            toolTip1.Active = true;
            // "venceu" is shown when the date is before now, otherwise "vence". With no
            // certificate picked, the stored construction time is already past, so it reads
            // "venceu".
            toolTip1.Show("Seu certificado " + (vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 0);
            toolTip1.Show("Seu certificado " + (vencimento_certificado < DateTime.Now ? "venceu" : "vence") + " em " + vencimento_certificado.ToString("dd/MM/yyyy"), picCertificado, 3000);
        }

        private void btnGerarNFe_Click(object sender, EventArgs e)
        {
        }

        private void tabMDFe_Scroll(object sender, ScrollEventArgs e)
        {
            Type type = tabMDFe.GetType();
            // DoubleBuffered is a protected property of Control, so it is set by reflection. This
            // runs on every scroll event.
            PropertyInfo prop = type.GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
            prop.SetValue(this.tabMDFe, true, null);
        }

        /// <summary>
        /// Downloads the schema zip from the server address through redireciona.Endereco. The zip
        /// is unpacked into the mdfe folder and then deleted.
        /// </summary>
        public void VerificaArquivoSchemas()
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdfe");
                string urlArquivo = Path.Combine(utilitarios.endereco_servidor, "schemas_mdfe300.zip");
                string destino = Path.Combine(path, "schemas_mdfe300.zip");

                // Download and extraction happen only when the schemas folder under mdfe is
                // missing. Otherwise the method does no work.
                if (!Directory.Exists(Path.Combine(path, Path.GetFileNameWithoutExtension(destino))))
                {
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    WebClient webClient = new WebClient();
                    webClient = new WebClient();
                    Uri uri = new Uri(Mestre.classes.redireciona.Endereco(urlArquivo));
                    // A null proxy makes WebClient connect directly, ignoring any system proxy.
                    webClient.Proxy = null;
                    webClient.DownloadFile(uri, destino);
                    webClient.Dispose();

                    try
                    {
                        using (ZipFile zip = ZipFile.Read(destino))
                        {
                            // The root ends with a separator, so a sibling such as "mdfeX" does
                            // not pass the prefix test meant for "mdfe".
                            string raiz = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                            foreach (ZipEntry entrada in zip)
                            {
                                // Each entry is resolved to a full path before anything is
                                // extracted. An entry like "..\x.xsd" resolves outside the root
                                // and throws. The empty catch below then ends extraction with no
                                // message.
                                string alvo = Path.GetFullPath(Path.Combine(path, entrada.FileName));
                                if (!alvo.StartsWith(raiz, StringComparison.OrdinalIgnoreCase))
                                    throw new Exception("Arquivo compactado com caminho inválido: " + entrada.FileName);
                            }

                            zip.ExtractAll(path, ExtractExistingFileAction.OverwriteSilently);
                            zip.Dispose();

                            try
                            {
                                File.Delete(destino);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show("Erro ao tentar baixar o arquivo!\n" + ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                sqlPadrao.relata_erros(this.Name, ex.Message, "VerificaArquivoSchemas()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cuts info to at most tamanho_maximo characters. For example, "ABCDEF" with 4 gives
        /// "ABCD", and a shorter string is returned as it is.
        /// </summary>
        public string VerificaTamanho(string info, int tamanho_maximo)
        {
            return info.Length > tamanho_maximo ? info.Substring(0, tamanho_maximo) : info;
        }

        private void cbUFDestinatario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Emptying the list makes the next click on the city box reload the cities of the
            // newly chosen state.
            cbCidadeDestinatario.Items.Clear();
        }

        private void cbCidadeDestinatario_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtCidade.Rows.Count > 0)
            {
                // Quotes are doubled for the DataTable filter syntax. For example, A'B becomes
                // 'A''B' in the expression. Only the first match sets the loading municipality
                // code.
                DataRow[] dr = dtCidade.Select("nome_cidade = '" + cbCidadeDestinatario.Text.Replace("'", "''") + "'");
                if(dr.Length > 0)
                    codigo_municipio_carregamento1 = dr[0]["codigo_municipio"].ToString();
            }
        }

        /// <summary>
        /// Rebuilds the city list on every click, from the database, for the state typed in
        /// cbUFDestinatario. The text typed before the reload is then put back.
        /// </summary>
        private void cbCidadeDestinatario_Click(object sender, EventArgs e)
        {
            string cidade_ant = cbCidadeDestinatario.Text;
            if (!String.IsNullOrEmpty(cbUFDestinatario.Text))
            {
                dtCidade = new DataTable();
                cbCidadeDestinatario.Items.Clear();
                dtCidade.Rows.Clear();
                dtCidade.Merge(ConsultaSQL.RetornaDataSet("SELECT * " +
                                                          "FROM cidades c, estados e " +
                                                          "WHERE e.uf = '" + cbUFDestinatario.Text.Replace("'", "''") + "' " +
                                                          "AND c.estado_id = e.record_id " +
                                                          "AND e.pais_id = 31 " +
                                                          "ORDER BY nome_cidade").Tables[0], true, MissingSchemaAction.Add);

                for (int i = 0; i < dtCidade.Rows.Count; i++)
                {
                    cbCidadeDestinatario.Items.Add(dtCidade.Rows[i]["nome_cidade"].ToString());
                }

                try
                {
                    // Restoring the earlier text is wrapped so a failure leaves the freshly loaded
                    // list in place.
                    cbCidadeDestinatario.Text = cidade_ant;
                }
                catch { }
            }
            else
                MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Carregamento de Diversos
        public void CarregaDiversos()
        {
            string filtro = " AND d.record_id = " + Empresa.ToString();
            dtDiversos.Rows.Clear();
            // Clears and merges the same way as CarregaParametros. The filter limits the rows to
            // this company, which Shown then looks up by record_id.
            dtDiversos.Merge(sqlPadrao.CarregaDiversos(filtro, new List<string>() { "1" }), true, MissingSchemaAction.Add);
        }
        #endregion

        /// <summary>
        /// Only direct children of tabMDFe that are panels are affected. pnCidade is skipped, so
        /// its visibility is controlled only by the code that opens and closes it.
        /// </summary>
        public void EsconderMostrarPaineisNota(bool mostrar)
        {
            foreach (Control c in tabMDFe.Controls)
            {
                if (c is Panel)
                {
                    if (c.Name != "pnCidade")
                        c.Visible = mostrar;
                }
            }
        }

        /// <summary>
        /// Resets every field, flag and table to a new, unsent manifest. Defaults come from the
        /// configuration fields and the emitter row.
        /// </summary>
        public void LimparDados()
        {
            pnCidade.Visible = false;
            numero_mdfe = 0;
            possui_mdfe = false;
            dtErrosXML.Rows.Clear();
            dtAvisos.Rows.Clear();
            mdfe_fechado = false;
            mdfe_existente = false;
            txtMDFe.Text = "";
            txtNMDFe.Text = "0";
            // Series, emitter type and modal are copied from the configuration tab, so each new
            // manifest starts with those choices.
            txtSerie.Text = txtSerieConfig.Text;
            dtEmissao.Value = DateTime.Now;
            cbTipoEmitente.Text = cbTipoEmitConfig.Text;
            cbTipoEmissao.SelectedIndex = 0;
            cbUFDestinatario.Text = lblUFEmitente.Text;
            cbCidadeDestinatario.Text = lblCidadeEmitente.Text;
            cbUFPercurso.Text = lblUFEmitente.Text;
            cbUFDesc.Text = lblUFEmitente.Text;
            cbModal.Text = cbModalConfig.Text;
            txtRNTCRodo.Clear();
            txtCodIntRodo.Clear();
            txtPlacaRodo.Clear();
            txtTaraRodo.Text = "0,00";
            txtCapRodo.Text = "0,00";
            txtCapm3Rodo.Text = "0,00";
            ckProp.Checked = true;
            txtRNTCOutroProp.Clear();
            txtNacionalidade.Clear();
            txtMatricula.Clear();
            txtAerodromoEmb.Clear();
            dtDataVoo.Value = DateTime.Now;
            txtNroVoo.Clear();
            txtAerodromoDest.Clear();
            txtPrefixoTrem.Clear();
            dtDataLibTrem.Value = DateTime.Now;
            txtOrigemTrem.Clear();
            txtDestinoTrem.Clear();
            txtQtdVagoes.Text = "1";
            txtTotalCTEMani.Text = "0";
            txtTotalNFeMani.Text = "0";
            txtTotalMDFe.Text = "0";
            txtTotalValMerc.Text = "0,00";
            txtPesoBruto.Text = "0,00";
            cbUnidPesoBruto.SelectedIndex = 0;
            txtDadosAdicionais.Clear();
            txtDadosContribuinte.Clear();
            dtEmissao.Value = DateTime.Now;
            dtIniViagem.Value = DateTime.Now;
            txtChaveMDFE.Text = "";

            dtMDFe.Rows.Clear();
            dtCondutor.Rows.Clear();
            dtReboque.Rows.Clear();
            dtConhecimento.Rows.Clear();
            dtNF.Rows.Clear();
            dtLacres.Rows.Clear();
            dtVagoes.Rows.Clear();
            dtLocCarr.Rows.Clear();
            dtLocDesc.Rows.Clear();
            dtUFPercurso.Rows.Clear();
            dtPedagio.Rows.Clear();
            dtAvisos.Rows.Clear();
            dtMDFeDocs.Rows.Clear();
            dtCiot.Rows.Clear();
            dtSeguroCarga.Rows.Clear();
            dtContratante.Rows.Clear();
            dtiInfPag.Rows.Clear();
            dtComp.Rows.Clear();
            dtInfPrazo.Rows.Clear();
            dtInfBanc.Rows.Clear();
            dtindPrestacaoParcial.Rows.Clear();
            dtErrosXML.Rows.Clear();
            dtAvisos.Rows.Clear();

            // Requires drEmitente to hold the emitter row loaded in Shown. Each list is cleared
            // first, so it holds only the emitter's town.
            cbCidadeDestinatario.Items.Clear();
            cbCidadeDestinatario.Items.Add(drEmitente[0]["cidade"].ToString());
            cbCidadeDestinatario.SelectedIndex = 0;
            cbCidadeDesc.Items.Clear();
            cbCidadeDesc.Items.Add(drEmitente[0]["cidade"].ToString());
            cbCidadeDesc.SelectedIndex = 0;
            cbUFEncerramento.Text = "SP";

            cbCidadeEncerramento.Items.Clear();
            cbCidadeEncerramento.Items.Add(drEmitente[0]["cidade"].ToString());
            cbCidadeEncerramento.SelectedIndex = 0;

            cbTipoCargaProdPred.SelectedIndex = 0;
            txtProdutoPredominante.Clear();
            txtEanProdPred.Clear();
            txtNCMProdPred.Clear();
            txtCEPCarregamento.Clear();
            txtLatCarrProdPred.Clear();
            txtLongCarrProdPred.Clear();
            txtCEPDesc.Clear();
            txtLatDescarrProdPred.Clear();
            txtLongDescarrProdPred.Clear();
            txtRNTCOutroProp.Enabled = false;
            btnLocalizaProprietario.Enabled = false;
            cbTpPropVeicPrinc.Enabled = false;

            codigo_municipio_carregamento1 = drEmitente[0]["codigo_municipio"].ToString();
            codigo_municipio_carregamento2 = drEmitente[0]["codigo_municipio"].ToString();
            codigo_municipio_carregamento3 = drEmitente[0]["codigo_municipio"].ToString();
            // The policy number is taken from the configuration field txtApoliceSeguro.
            txtApoliceSeg.Text = txtApoliceSeguro.Text.Trim();
            txtAverbacaoSeg.Clear();

            protocolo_mdfe = "";
            recibo_mdfe = "";
            justificativa_cancelamento = "";
            ErroEnvio = "";
            lblStatusMDFe.Text = "Não Enviado";

            aut_fechar_tela = false;

            // Emitter type index 0 opens the CT-e documents tab; any other type opens the NF-e
            // tab.
            if (cbTipoEmitente.SelectedIndex == 0)
                tabDocumentos.SelectedTab = tabCTe;
            else
                tabDocumentos.SelectedTab = tabNF;

            tabAvisos.Text = "Avisos(0)";
        }

        /// <summary>
        /// Detaches all four modal tabs, then attaches the one for the chosen index. Indexes 0 to 3
        /// map to modal_id 1 to 4; for example, index 2 shows the maritime tab and sets 3. Any
        /// other index leaves no modal tab and keeps the previous modal_id.
        /// </summary>
        private void cbModal_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabModal.TabPages.Remove(tabRod);
            tabModal.TabPages.Remove(tabAereo);
            tabModal.TabPages.Remove(tabMaritimo);
            tabModal.TabPages.Remove(tabFerroviario);

            switch (cbModal.SelectedIndex)
            {
                case 0:
                    tabModal.TabPages.Add(tabRod);
                    modal_id = 1;
                    break;
                case 1:
                    tabModal.TabPages.Add(tabAereo);
                    modal_id = 2;
                    break;
                case 2:
                    tabModal.TabPages.Add(tabMaritimo);
                    modal_id = 3;
                    break;
                case 3:
                    tabModal.TabPages.Add(tabFerroviario);
                    modal_id = 4;
                    break;
                default:
                    break;
            }
        }
    }
}
