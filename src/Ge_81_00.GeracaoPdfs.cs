/*
 * Handles several actions of the electronic invoice screen. It sends the cancellation of a
 * financial reconciliation event and saves the accepted return XML, and it checks saved event
 * files to decide which reconciliation buttons to show. It also batch-generates PDFs for invoices
 * in a date range: the button click loads rows into dtBackupPDF and sets up the progress bar, the
 * bgPDF worker calls GeraPDFPasta to write any missing XML and PDF files while reporting each row,
 * and the completion handler restores the controls. Other handlers save bound edits, choose the
 * signing certificate, offer a reversal for a typed invoice number and color grid rows by status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using MessagingToolkit.QRCode.Codec;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Mestre;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Converters;
using System.Linq;
using System.Web.Services.Protocols;
using System.Net.Http;
using padrao;
using Mestre.Properties;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Drawing.Imaging;
using CrystalDecisions.Shared;

namespace nota
{
    public partial class Ge_81_00 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Keeps the receiver panel editable only while the checkbox is ticked.
        /// </summary>
        private void ckHabRec_Click(object sender, EventArgs e)
        {
            pnRec.Enabled = ckHabRec.Checked;
        }
       
        private void pictureBox_ajuda_nfe_Click(object sender, EventArgs e)
        {
           Nt_01_00 tela = new Nt_01_00();
            tela.ShowDialog();
        }

        /// <summary>
        /// Each validation failure throws, and the catch at the end shows the message, so the event
        /// is sent only with a 44-character access key and a non-empty protocol, and only after the
        /// user confirms.
        /// </summary>
        private void btnCancelarConciliacao_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtChaveConc.Text.Trim().Length != 44)
                {
                    txtChaveConc.Focus();
                    txtChaveConc.SelectAll();
                    throw new Exception("Chave de acesso inválida!");
                }
                if (string.IsNullOrEmpty(txtProtocoloConciliacao.Text.Trim()))
                {
                    txtChaveConc.Focus();
                    txtChaveConc.SelectAll();
                    throw new Exception("Procolo inválido!");
                }
                if (DialogResult.Yes == MessageBox.Show("Deseja cancelar a conciliação financeira da nota selecionada?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The outcome is read back from nf_e's fields sucesso_cancelamento_eventos and
                    // vStrXmlRetorno, not from a return value, so both must be set by this call
                    // before they are checked.
                    nf_e.eventoCancelarConciliacao(txtChaveConc.Text.Trim(), txtProtocoloConciliacao.Text.Trim(), 1, Settings.Default.SettingCnpj);
                    if (nf_e.sucesso_cancelamento_eventos)
                    {
                        System.Data.DataSet dsRetorno = new DataSet();
                        XmlTextReader reader = new XmlTextReader(new StringReader(nf_e.vStrXmlRetorno.Trim()));
                        // Document type declarations in the returned XML are refused rather than
                        // processed.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        // The folder uses the current month (DateTime.Now), not the invoice's
                        // emission month; VerificarCancelamentoEventoConciliacao searches the same
                        // current-month folder, so both paths must change together.
                        string pastaXmlNota = System.IO.Path.Combine(Application.StartupPath, "nota_eletronica", "enviados", Mestre.Properties.Settings.Default.SettingCnpj, System.DateTime.Now.ToString("yyyyMM"));
                        // VerificarCancelamentoEventoConciliacao matches this exact suffix to
                        // decide that the reconciliation was cancelled.
                        string xAux = txtChaveConc.Text.Trim() + "_110750_cancelar_conciliacao.xml";

                        if (!System.IO.Directory.Exists(pastaXmlNota))
                        {
                            System.IO.Directory.CreateDirectory(pastaXmlNota);
                        }

                        // ReadXml makes one table per element level, so the branch below depends
                        // on which tables appear: infEvento, then retEnvEvento, and otherwise the
                        // raw return text is shown.
                        dsRetorno.ReadXml(reader);

                        if (dsRetorno.Tables.Contains("infEvento"))
                        {
                            // Only the first infEvento row is examined.
                            if (dsRetorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135")//Evento Registrado com Sucesso
                            {
                                // The return XML is saved only on status 135, so the file's later
                                // presence means a registered cancellation.
                                System.IO.StreamWriter sw = new StreamWriter(System.IO.Path.Combine(pastaXmlNota, xAux));
                                sw.WriteLine(nf_e.vStrXmlRetorno.Trim());
                                sw.Close();
                                sw.Dispose();

                                MessageBox.Show("Evento registrado com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // Clears the reconciliation inputs for the next invoice, putting
                                // both UF combos back to "SP" and the card brand to its first
                                // entry.
                                dtConciliacao.Rows.Clear();
                                txtChaveConc.Clear();
                                txtNFeConc.Clear();
                                txtConsCNPJPag.Clear();
                                txtNomeTransportadora.Clear();
                                txtProtocoloConciliacao.Clear();
                                txtConsNomePag.Clear();
                                cbUFPagador.Text = "SP";
                                cbBandeiraCartao.SelectedIndex = 0; ;
                                txtNumAut.Clear();
                                txtConsCNPJInstFin.Clear();
                                txtConsCNPJRec.Clear();
                                txtConsNomeReceb.Clear();
                                cbUFRecebedor.Text = "SP";

                            }
                            else
                            {
                                MessageBox.Show(dsRetorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            if (dsRetorno.Tables.Contains("retEnvEvento"))
                            {
                                MessageBox.Show(dsRetorno.Tables["retEnvEvento"].Rows[0]["cStat"].ToString() + " - " + dsRetorno.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(nf_e.vStrXmlRetorno.Trim(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                           
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Filters on fixed uso, modelo_nota and situacao values and on the current company. The
        /// end bound is the final day plus one day minus one second, so a final date of day 10
        /// becomes 23:59:59 on day 10 and the whole last day is included.
        /// </summary>
        private void btnGerarPDFs_Click(object sender, EventArgs e)
        {
            dtBackupPDF.Rows.Clear();
            dtBackupPDF = sql_.RetornaDataSet(@"SELECT ae.nota, ae.xml, n.data_emissao as emissao, n.total as valor, n.nfe_chave_acesso as chave, d.cgc_cic, d.nome as cliente, n.protocolo_nfe as protocolo, ae.situacao " +
                " FROM atividade_economica ae, nota n, diversos d " +
                " WHERE d.record_id = n.cliente_id AND n.nota = ae.nota AND n.empresa_id = ae.empresa_id AND n.uso = 6 and n.modelo_nota = 9 " +
                " AND ae.situacao IN(8,25,26) AND n.empresa_id = " + Empresa + " AND n.data_emissao between '" + dataInicial.Value.Date.ToString() + "' and '" + dataFinal.Value.Date.AddDays(1).AddSeconds(-1) + "'").Tables[0];

            prbPdf.Visible = true;
            // The bar's maximum equals the row count, because the progress handler adds exactly
            // one per processed row.
            prbPdf.Maximum = dtBackupPDF.Rows.Count;
            lblProgresso.Visible = true;
            lblProgresso.Text = "0 de " + dtBackupPDF.Rows.Count.ToString();
            btnGerarPDFs.Enabled = false;
            btnBaixarNotas.Enabled = false;
            // GeraPDFPasta runs off the UI thread; both buttons stay disabled until
            // bgPDF_RunWorkerCompleted turns them back on.
            bgPDF.RunWorkerAsync();
        }

        /// <summary>
        /// For each row, it makes sure the "&lt;chave&gt;-procNFe.xml" file exists in
        /// enviados\&lt;CNPJ&gt;\&lt;yyyyMM of emission&gt;, writing the xml column when it is
        /// missing, and then builds the PDF unless one already exists. Existing files are never
        /// overwritten, so running the batch again only fills the gaps.
        /// </summary>
        public void GeraPDFPasta(DataTable dtBackup)
        {
            string pastaXmlNota = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados\" + Mestre.Properties.Settings.Default.SettingCnpj;
            string pastaPDF = System.IO.Path.Combine(Application.StartupPath, "nota_eletronica", "pdf", Mestre.Properties.Settings.Default.SettingCnpj);
            if (!System.IO.Directory.Exists(pastaPDF))
            {
                System.IO.Directory.CreateDirectory(pastaPDF);
            }
            for (int i = 0; i < dtBackup.Rows.Count; i++)
            {
                string nomeArquivo = dtBackup.Rows[i]["chave"].ToString() + "-procNFe.xml";
                string filepath = Path.Combine(pastaXmlNota, Convert.ToDateTime(dtBackup.Rows[i]["emissao"]).ToString("yyyyMM"), nomeArquivo);
                if (!Directory.Exists(System.IO.Path.Combine(pastaXmlNota, Convert.ToDateTime(dtBackup.Rows[i]["emissao"]).ToString("yyyyMM")))) Directory.CreateDirectory(System.IO.Path.Combine(pastaXmlNota, Convert.ToDateTime(dtBackup.Rows[i]["emissao"]).ToString("yyyyMM")));

                if (!File.Exists(filepath))
                {
                    // The XML text is written as UTF-8.
                    using (FileStream fs = File.Create(filepath)) //cria o arquivo XML
                    {
                        StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                        sw.Write(dtBackup.Rows[i]["xml"].ToString());
                        sw.Flush();
                        sw.Close();
                        fs.Close();
                    }
                }

                String pastaPDFAno = System.IO.Path.Combine(pastaPDF, Convert.ToDateTime(dtBackup.Rows[i]["emissao"]).ToString("yyyyMM"));

                if (!System.IO.Directory.Exists(pastaPDFAno))
                {
                    System.IO.Directory.CreateDirectory(pastaPDFAno);
                }

                // The name joins nota, cgc_cic, the client name filtered by
                // RemoveInvalidosNomeArquivo and the emission month, for example
                // NFe_123_<cgc_cic>_<cliente>_<yyyyMM>.pdf.
                string nomeArquivoPDF = System.IO.Path.Combine(pastaPDFAno, "NFe_" + dtBackup.Rows[i]["nota"]?.ToString() +
                    "_" + dtBackup.Rows[i]["cgc_cic"].ToString() + "_" + utilitarios.RemoveInvalidosNomeArquivo(dtBackup.Rows[i]["cliente"].ToString()) + "_" + Convert.ToDateTime(dtBackup.Rows[i]["emissao"]).ToString("yyyyMM") + ".pdf");
                if (!File.Exists(nomeArquivoPDF))
                {
                    CriaPDF(0, dtBackup.Rows[i]["xml"].ToString(), Convert.ToInt32(dtBackup.Rows[i]["nota"].ToString()), dtBackup.Rows[i]["chave"].ToString(), new List<string>(), nomeArquivoPDF);
                }
                // Every row reports progress, including rows whose files already existed, so the
                // bar reaches its maximum; the value i itself is not used by the handler.
                bgPDF.ReportProgress(i);
            }
        }

        /// <summary>
        /// An exception thrown in GeraPDFPasta ends the worker and reaches bgPDF_RunWorkerCompleted
        /// through e.Error.
        /// </summary>
        private void bgPDF_DoWork(object sender, DoWorkEventArgs e)
        {
            if (dtBackupPDF.Rows.Count == 0)
            {
                MessageBox.Show("Não existe XML dentro deste período!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                GeraPDFPasta(dtBackupPDF);
            }
        }

        /// <summary>
        /// The controls are reset before the outcome is checked, so they come back on after either
        /// an error or success; the early return keeps the success message from following an error.
        /// </summary>
        private void bgPDF_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            prbPdf.Visible = false;
            prbPdf.Value = 0;
            lblProgresso.Visible = false;
            lblProgresso.Text = "0 de 0";
            btnGerarPDFs.Enabled = true;
            btnBaixarNotas.Enabled = true;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("PDFs criados com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void bgPDF_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage uses integer division before conversion: 2 of 3 rows gives 200 / 3 =
            // 66, shown with two decimals as 66.00 (or 66,00, depending on culture).
            prbPdf.Value += 1;
            lblProgresso.Text = prbPdf.Value.ToString() + " de " + dtBackupPDF.Rows.Count.ToString() + "(" + Convert.ToDouble(prbPdf.Value * 100 / dtBackupPDF.Rows.Count).ToString("n2") + "%)";
        }

        /// <summary>
        /// EndEdit pushes any pending edits from the bound controls into dts3 before the update
        /// statements are built from dts3.nota and dts3.empresa_parametro.
        /// </summary>
        private void atualiza_banco_dados()
        {
            this.notaBindingSource.EndEdit();
            this.empresa_parametroBindingSource.EndEdit();

            try
            {
                List<String> sqlLista = new List<string>();
                sqlLista.AddRange(sql_padrao_.UpdateNota(dts3.nota));
                sqlLista.AddRange(sql_padrao_.UpdateEmpresaParametro(dts3.empresa_parametro));

                long linhas = sql_.RetornaUpdate(sqlLista);
                // Zero affected rows is treated as a failure, so it is logged through relata_erros
                // and shown like any other exception.
                if (linhas == 0) throw new Exception("Não foi possível salvar!");
            }
            catch (Exception Erro)
            {
                sql_padrao_.relata_erros(this.Name, Erro.Message, "atualiza_banco_dados()", Erro.StackTrace);
                MessageBox.Show("Problemas ao atualizar no banco de dados!!!\n" + Erro.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {           
            nota_eletronica nfe = new nota_eletronica();
        }

        /// <summary>
        /// SelecionarCertificado returns true once a certificate is chosen. The tooltip then shows
        /// its subject, and it can be stored as the default in the certificado_nfe setting before
        /// pega_certificado reloads the screen's certificate.
        /// </summary>
        private void pictureBox_certificado_Click(object sender, EventArgs e)
        {
            nota_eletronica nfe = new nota_eletronica();
            if (nfe.SelecionarCertificado())
            {
                toolTip1.SetToolTip(pictureBox_certificado, nfe.oCertificado.SubjectName.Name);
                if (MessageBox.Show("DESEJA DEFINIR ESSE CERTIFICADO COMO PADRÃO ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Mestre.Properties.Settings.Default["certificado_nfe"] = nfe.oCertificado.Subject.ToString();
                    Mestre.Properties.Settings.Default.Save();
                }
                pega_certificado();
            }
        }

        /// <summary>
        /// Runs only when the text parses as a number. If the note with uso 6 has status false and
        /// estornada false, it offers a reversal. The event is never cancelled, so focus can always
        /// leave the field.
        /// </summary>
        private void txt_inutilizar_inicio_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            long numeroNota;
            if (!string.IsNullOrEmpty(txt_inutilizar_inicio.Text.Trim()) && long.TryParse(txt_inutilizar_inicio.Text.Trim(), out numeroNota))
            {
                System.Data.DataTable dtImportar = sql_.RetornaDataSet("SELECT nota,status, estornada, nfe_chave_acesso FROM nota WHERE nota = " + numeroNota.ToString() + " and uso = 6").Tables[0];
                if (dtImportar.Rows.Count > 0)
                {
                    if (!Convert.ToBoolean(dtImportar.Rows[0]["status"]) && !Convert.ToBoolean(dtImportar.Rows[0]["estornada"]))
                    {
                        if (DialogResult.Yes == MessageBox.Show("A nota está inutilizada, porém a nota não foi estornada, deseja estorná-lo agora?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // The reversal is requested only by constructing this object; the
                            // instance is not used afterwards.
                            Mestre.classes.estorno estorno = new Mestre.classes.estorno("Ge_81_00", dtImportar.Rows[0]["nota"].ToString(), 9, Empresa, caixa_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the tutorial address through the shell's default handler.
        /// </summary>
        private void btnTutorial_Click(object sender, EventArgs e)
        {
            Process myProcess = new Process();
            myProcess.StartInfo = new ProcessStartInfo("http://tutorial.example/tutorial/");
            myProcess.Start();
        }

        /// <summary>
        /// Every row is reset to white with blue text first, so a row whose situacao no longer
        /// equals 27 loses its earlier red highlight.
        /// </summary>
        public void ColorirGrid()
        {
            grid31.Refresh();
            for (int i = 0; i < grid31.Rows.Count; i++)
            {
                grid31.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.White;
                grid31.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.DeepSkyBlue;
                if (Convert.ToInt32(grid31.Rows[i].Cells["col_situacao_n"].Value) == 27)
                {
                    grid31.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                    grid31.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Starts in the "send" state, then checks the current month's event folder for this access
        /// key. A conciliation file with status 135 shows its nProt and the cancel button. A
        /// cancellation file restores the send state and ends the loop.
        /// </summary>
        public void VerificarCancelamentoEventoConciliacao()
        {
            txtProtocoloConciliacao.Visible = false;
            lblProtocoloConciliacao.Visible = false;
            btnEnviarConciliacao.Visible = true;

            if (txtChaveConc.Text.Trim().Length == 44)
            {
                string pastaXmlEvento = System.IO.Path.Combine(Application.StartupPath, "nota_eletronica", "enviados", Mestre.Properties.Settings.Default.SettingCnpj, System.DateTime.Now.ToString("yyyyMM"));
                string filepath = System.IO.Path.Combine(pastaXmlEvento, txtChaveConc.Text.Trim() + "_110750_conciliacao.xml");
                string filepath2 = System.IO.Path.Combine(pastaXmlEvento, txtChaveConc.Text.Trim() + "_110750_cancelar_conciliacao.xml");

                List<string> listaDeArquivos = new List<string>();
                if (Directory.Exists(pastaXmlEvento))
                {
                    // AllDirectories includes subfolders, and the matching below compares file
                    // names only, so a matching file in any subfolder counts.
                    listaDeArquivos.AddRange(Directory.GetFiles(pastaXmlEvento, "*.*", SearchOption.AllDirectories).ToArray());
                }

                if (listaDeArquivos.Count > 0)
                {
                    for (int i = 0; i < listaDeArquivos.Count; i++)
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(listaDeArquivos[i]);

                        if (fileInfo.Name == System.IO.Path.GetFileName(filepath))
                        {
                            System.IO.StreamReader sr = new System.IO.StreamReader(listaDeArquivos[i]);
                            string sRet1 = sr.ReadToEnd();
                            sr.Close();
                            sr.Dispose();
                            DataSet dsRetorno = new DataSet();
                            XmlTextReader reader = new XmlTextReader(new StringReader(sRet1.Trim()));
                            reader.DtdProcessing = DtdProcessing.Prohibit;
                            dsRetorno.ReadXml(reader);
                            if (dsRetorno.Tables.Contains("infEvento"))
                            {
                                if (dsRetorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135")//Evento Registrado com Sucesso
                                {
                                    txtProtocoloConciliacao.Visible = true;
                                    lblProtocoloConciliacao.Visible = true;
                                    btnEnviarConciliacao.Visible = false;
                                    btnCancelarConciliacao.Visible = true;
                                    txtProtocoloConciliacao.Text = dsRetorno.Tables["infEvento"].Rows[0]["nProt"].ToString();
                                }
                            }
                        }
                        // Whatever order the files come in, a cancellation file wins: if it comes
                        // first, the break stops the loop before the conciliation file is read,
                        // and if it comes later, it undoes what the conciliation file set.
                        if (fileInfo.Name == System.IO.Path.GetFileName(filepath2)) //evento de cancelamento de conciliacao.
                        {
                            txtProtocoloConciliacao.Visible = false;
                            lblProtocoloConciliacao.Visible = false;
                            btnEnviarConciliacao.Visible = true;
                            btnCancelarConciliacao.Visible = false;
                            
                            
                            break;
                        }
                    }

                        
                }
            }

        }

        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
