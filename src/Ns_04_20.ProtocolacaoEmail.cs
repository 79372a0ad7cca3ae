/*
 * Monitors service-invoice (NFS-e) RPS records on this form: it queues and protocols RPS batches
 * on a background worker, colours the monitoring grid by status, records a manually entered NFS-e
 * number, and emails invoice XMLs to customers or, as a zip, to the accountant. ChamaConsultaLote
 * fills the shared fields (receipt, RPS number, environment, TLS) and starts bgW1, or queues the
 * RPS in enviar_Lista_RPS when a run is in progress. bgW1_DoWork retries ConsultaLote up to
 * tentativas times. bgW1_RunWorkerCompleted handles a protocolled RPS that replaces a cancelled
 * one, then starts the next queued RPS. protocolandoRPS blocks closing the form while a run is
 * active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mime;
using System.Collections.Generic;
using System.Diagnostics;
using Mestre;
using System.Net.Mail;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;
using MessagingToolkit.QRCode.Codec;
using Meus_Controles.via_cep;
using System.Security.Cryptography;
using Npgsql;

namespace nota
{
    public partial class Ns_04_20 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Entry point for protocolling one RPS by its receipt number; the emitter's registration,
        /// city, environment and TLS choice are copied from the main Ns_04_00 form each call.
        /// </summary>
        public void ChamaConsultaLote(string recibo, int nroRPS)
        {
            this.im_emitente = Ns_04_00.ns_04_00.lblIEEmitente.Text;
            this.municipio_prestador = Ns_04_00.ns_04_00.lblCidadeEmitente.Text;
            this.numero_recibo = recibo;
            this.RPS_enviando = nroRPS;
            // Substitution fields are reset to zero so a previous run's replaced RPS and cash id
            // are not carried into this one.
            this.rps_substituido = 0;
            this.id_caixa_substituido = 0;
            nf_s.vAmbiente = Ns_04_00.ns_04_00.ambiente_nfse;
            nf_s.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
            // The shared fields above are overwritten before this busy check, so they are set
            // whether the worker starts now or the RPS only joins the queue.
            if (!bgW1.IsBusy)
            {
                bgW1.RunWorkerAsync();
            }
            else
            {
                // Queued RPS numbers are kept unique; a second call for the same number only
                // repeats the balloon notice.
                if (!enviar_Lista_RPS.Contains(nroRPS)) enviar_Lista_RPS.Add(nroRPS);
                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS " + nroRPS.ToString() + " foi adicionado à fila de envio, pois já existe um sendo enviado!", ToolTipIcon.Info);
            }
        }

        private void remove_arquivos(string arquivo)
        {
            // The delete runs once per row of the transmissao table, all on the same path, so when
            // that table has no rows the file is not removed; a missing file is simply skipped.
            for (int i = 0; i < dts.Tables["transmissao"].Rows.Count; i++)//remove os arquivos do recebimento
            {
                FileInfo fi1 = new FileInfo(arquivo.Trim());
                if (fi1.Exists) fi1.Delete();
            }
        }

        private void grid_monitoracao_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {

        }

        /// <summary>
        /// Later rules override earlier ones because each sets the same row style: error text gives
        /// yellow, a protocol gives green, an emailed flag gives orange, and status false gives
        /// red. For example, a row with an error message and a protocol ends green, and any row
        /// whose status is false ends red whatever else it has.
        /// </summary>
        public void ColorirGrid()
        {
            for (int i = 0; i < grid_monitoracao.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(grid_monitoracao.Rows[i].Cells["motivo_erro_retorno_nfe"].Value.ToString().Trim()))
                {
                    grid_monitoracao.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    grid_monitoracao.Rows[i].DefaultCellStyle.ForeColor = Color.DodgerBlue;
                }
                if (!string.IsNullOrEmpty(grid_monitoracao.Rows[i].Cells["colProtocolo"].Value.ToString().Trim()))
                {
                    grid_monitoracao.Rows[i].DefaultCellStyle.BackColor = Color.Green;
                    grid_monitoracao.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }

                object o = grid_monitoracao.Rows[i].Cells["ColEnviadoEmail"].Value;

                if (Convert.ToBoolean(grid_monitoracao.Rows[i].Cells["ColEnviadoEmail"].Value))
                {
                    grid_monitoracao.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                    grid_monitoracao.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
                if (!Convert.ToBoolean(grid_monitoracao.Rows[i].Cells["status"].Value.ToString()))
                {
                    grid_monitoracao.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    grid_monitoracao.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
            }
        }

        private void btnFecharAtRPS_Click(object sender, EventArgs e)
        {
            pnAtRSP.Visible = false;
        }
        private void btnSalvaConfig_Click(object sender, EventArgs e)
        {
            // The NFS-e number must parse as a long before the update; the verification code has
            // single quotes doubled so it can sit inside the SQL string literal.
            if (DialogResult.Yes == MessageBox.Show("Deseja salvar o número da NFS-e e o código de verificação para esse RPS?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                try
                {
                    if (string.IsNullOrEmpty(txtNFs.Text)) { throw new Exception("Digite o número da NFS-e que recebeu da prefeitura!"); }
                    long numeroNFs;
                    if (!long.TryParse(txtNFs.Text.Trim(), out numeroNFs)) { throw new Exception("Digite o número da NFS-e que recebeu da prefeitura!"); }
                    //chama sql
                    long ln = ConsultaSQL.RetornaUpdate("UPDATE nota SET " + //chama sql
                      " numero = " + numeroNFs.ToString() +
                      ", protocolo_nfe = " + "'" + txtCodigoVerificacao.Text.Trim().Replace("'", "''") + "'" +
                      " WHERE empresa_id = " + Empresa.ToString() + " AND uso =  12 AND nota =  " + grid_monitoracao.CurrentRow.Cells["nota"].Value?.ToString());

                    // The grid is reloaded and the panel closed only when the update touched at
                    // least one row; zero rows leaves the panel open with no message.
                    if (ln > 0)
                    {
                        btnPesquisar_Click(new object(), new System.EventArgs());
                        MessageBox.Show("Dados salvos com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        pnAtRSP.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void tbrEnviarListaEmail_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still being edited so its value is seen by the loop
            // below.
            grid_monitoracao.EndEdit();
            if (MessageBox.Show("Deseja enviar e-mail para as notas selecionadas", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int i = 0; i < grid_monitoracao.Rows.Count; i++)
                {
                    try
                    {
                        // Selection cells are normalised to booleans first; a value that cannot be
                        // converted is stored as false and that row is skipped.
                        grid_monitoracao.Rows[i].Cells["selecionar"].Value = Convert.ToBoolean(grid_monitoracao.Rows[i].Cells["selecionar"].Value);
                    }
                    catch (Exception) { grid_monitoracao.Rows[i].Cells["selecionar"].Value = false; }

                    if (Convert.ToBoolean(grid_monitoracao.Rows[i].Cells["selecionar"].Value))
                    {
                        // Each selected row is emailed with its RPS, NFS-e number, verification
                        // code and the customer address; the grid is refreshed once, after all
                        // rows.
                        EnviarEmail(grid_monitoracao.Rows[i].Cells["nota"].Value.ToString(), grid_monitoracao.Rows[i].Cells["numero"].Value.ToString(), grid_monitoracao.Rows[i].Cells["colProtocolo"].Value.ToString(), grid_monitoracao.Rows[i].Cells["colEmailDesc"].Value.ToString().Trim());
                    }
                }

                btnPesquisar_Click(new object(), new System.EventArgs());
            }
        }

        private void ckSelecionarTudo_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < grid_monitoracao.Rows.Count; i++)
            {
                // Setting every row's cell to the checkbox state selects or clears all rows at
                // once.
                grid_monitoracao.Rows[i].Cells["selecionar"].Value = ckSelecionarTudo.Checked;
            }
            grid_monitoracao.EndEdit();
        }

        private void btnEmailContador_Click(object sender, EventArgs e)
        {
            // Nothing happens when the accountant address is blank; the selection is read from the
            // monitoracao table rather than the grid cells.
            if (!string.IsNullOrEmpty(Ns_04_00.ns_04_00.txtEmailContador.Text.Trim()))
            {
                this.Cursor = Cursors.WaitCursor;
                int NCarquivos = 0;
                List<string> list_notas = new List<string>();
                List<string> list_xmlFiles = new List<string>();
                for (int i = 0; i < monitoracao.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(monitoracao.Rows[i]["selecionar"]))
                    {
                        // The XML is found by name, built from the RPS, the NFS-e number and the
                        // verification code, inside nota_servico/enviados under the startup path.
                        string Nome_Arquivo = "RPS_" + monitoracao.Rows[i]["nota"] + "_Nota" + monitoracao.Rows[i]["numero"] + "_codVerificacao_" + monitoracao.Rows[i]["protocolo_nfe"] + ".xml";
                        string caminho = Path.Combine(Application.StartupPath, "nota_servico", "enviados", Nome_Arquivo);
                        // RPS with no XML on disk are listed for the confirmation message and left
                        // out of the zip, so NCarquivos always equals the count of list_xmlFiles.
                        if (!File.Exists(caminho))
                        {
                            list_notas.Add(monitoracao.Rows[i]["nota"].ToString());
                            continue;
                        }
                        NCarquivos++;
                        list_xmlFiles.Add(caminho);
                    }
                }
                // With no file found, either because nothing is selected or none exist, the method
                // returns before asking anything.
                if (NCarquivos == 0)
                {
                    MessageBox.Show("Nenhuma nota selecionada ou nenhum arquivo encontrado referente às notas selecionadas!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Cursor = Cursors.Default; return;
                }
                string RPS = "";
                if (list_notas.Count > 0)
                {
                    RPS = "Porém não foram encontrados os XML das NFS-es(" + string.Join(",", list_notas) + ")";
                }
                if (DialogResult.Yes == MessageBox.Show("Deseja enviar os Email para o contador dos XMLs?" + Environment.NewLine + RPS, "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    //Monta pasta com os XMLs
                    string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_servico", "integradas", "temp");
                    bool resultado = false;
                    if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);
                    // The zip name carries a timestamp down to the second, so two sends in
                    // different seconds never reuse the same archive.
                    string mesExCompacto = Path.Combine(pasta, "nfse_" + DateTime.Now.ToString("ddMMyyyyHHmmss")) + ".zip";
                    //apaga o arquivo caso exista
                    if (File.Exists(mesExCompacto)) File.Delete(mesExCompacto);
                    using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                    {
                        resultado = true;
                        for (int i = 0; i < NCarquivos; i++)
                        {
                            try
                            {
                                // Each file is placed in an XML folder inside the archive; the
                                // first failure stops the loop and the zip is not saved.
                                zip.AddFile((string)list_xmlFiles[i], "XML");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Problemas ao compactar arquivos: \n\n" + ex);
                                resultado = false; this.Cursor = Cursors.Default;
                                break;
                            }
                        }
                        if (resultado) zip.Save(mesExCompacto);
                    }
                    if (resultado)
                    {
                        try
                        {
                            // ConfigEmail holds the mail setup by position: 0 SMTP server, 1 port,
                            // 2 SSL flag as text, 3 sender address and login, 4 password.
                            if (string.IsNullOrEmpty(Ns_04_00.ns_04_00.ConfigEmail[3].ToString().Trim())) throw new Exception("O E-mail do emitente não foi configurado corretamente!");
                            if (string.IsNullOrEmpty(Ns_04_00.ns_04_00.ConfigEmail[0].ToString().Trim())) throw new Exception("O servidor SMTP não foi configurado corretamente!");
                            if (string.IsNullOrEmpty(Ns_04_00.ns_04_00.ConfigEmail[1])) throw new Exception("A porta não foi configurada corretamente!");

                            MailAddress remetente = new MailAddress(Ns_04_00.ns_04_00.ConfigEmail[3].ToString().Trim());        //QUEM ENVIA
                            MailAddress destinatario = new MailAddress(Ns_04_00.ns_04_00.txtEmailContador.Text.Trim().ToLower()); //PARA QUEM É ENVIADO
                            MailMessage email = new MailMessage(remetente, destinatario);
                            email.Subject = "Arquivos de XML do NFse-e em " + DateTime.Now.ToString("dd/MM/yyyy");
                            email.Body = "Segue em anexo os arquivos do NFS-e\n\nAtenciosamente\n\n" + Ge_00_00.mestre.nome_empresa;
                            email.Attachments.Add(new Attachment(mesExCompacto));
                            SmtpClient smtp = new SmtpClient(Ns_04_00.ns_04_00.ConfigEmail[0].ToString().Trim());
                            // SSL is enabled only when the stored flag reads true, ignoring case
                            // and spaces; any other text disables it.
                            smtp.EnableSsl = (Ns_04_00.ns_04_00.ConfigEmail[2].ToString().Trim().ToLower() == "true" ? true : false);
                            smtp.Port = Convert.ToInt32(Ns_04_00.ns_04_00.ConfigEmail[1]);
                            smtp.Credentials = new NetworkCredential(Ns_04_00.ns_04_00.ConfigEmail[3].ToString().Trim(), Ns_04_00.ns_04_00.ConfigEmail[4].Trim());//Email e senha do remetente somente para autenticar
                            smtp.Send(email);
                            MessageBox.Show("E-mail dos arquivos XML enviado com sucesso!", "Sucesso!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            try
                            {
                                // The zip is removed only after a successful send; if sending
                                // fails it stays in the temp folder, and a failed delete is
                                // ignored.
                                File.Delete(mesExCompacto);
                            }
                            catch
                            {

                            }
                        }
                        catch (Exception ex)
                        {
                            // Send errors are logged through relata_erros under the name
                            // tbrEmailContador_Click before the user sees them.
                            Mestre.classes.sql_padrao1 comandos = new Mestre.classes.sql_padrao1();
                            comandos.relata_erros(Name, ex.Message, "tbrEmailContador_Click()", ex.StackTrace);
                            MessageBox.Show("Problemas ao tentar enviar E-mail !!!\n\n" + ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Problemas ao compactar arquivo!", "Atençao!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the worker thread. ConsultaLote is called once per attempt, and tentar_novamente
        /// is read after each call. With tentativas = 3 and every call asking to retry: i=1 calls
        /// twice, i=2 calls once more (2 &lt; 3), i=3 makes no call, so ConsultaLote runs three
        /// times and the RPS is reported as failed.
        /// </summary>
        private void bgW1_DoWork(object sender, DoWorkEventArgs e)
        {
            protocolandoRPS = true;
            bool protocolou = false;
            num_tentativa = 0;
            this.msg_erro = "";
            for (int i = 1; i <= tentativas; i++)
            {
                num_tentativa = i;
                if (i == 1) this.ConsultaLote();
                if (tentar_novamente)
                {
                    protocolou = false;
                    if (i < tentativas) this.ConsultaLote();
                }
                else
                {
                    // A call that does not ask to retry ends the loop as a success.
                    protocolou = true; break;
                }
            }
            if (!protocolou)
            {
                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "Foram feitas " + tentativas.ToString() + " de protocolação do RPS, mas falhou em todas, tente abrir o RPS mais tarde, o sistema tentará protocolar automaticamente.", ToolTipIcon.Warning);
                // A failed RPS is taken out of the queue so the completion handler does not start
                // it again.
                enviar_Lista_RPS.Remove(RPS_enviando);
            }
        }

        /// <summary>
        /// Raised after DoWork finishes; protocolandoRPS is cleared first so the form can close
        /// again.
        /// </summary>
        private void bgW1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            protocolandoRPS = false;
            if (rps_protocolado > 0)
            {
                // When the main form is showing the RPS just protocolled, it is reloaded by
                // simulating a Return key in the search box.
                if (Ns_04_00.ns_04_00.txtRPS.Text.Trim() == rps_protocolado.ToString())
                {
                    Ns_04_00.ns_04_00.txtPesqRPS.Text = rps_protocolado.ToString();
                    Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
                }
                //checa se o RPS protocolado substituiu um RPS cancelado na prefeitura
                DataTable tab = ConsultaSQL.RetornaDataSet("SELECT  transportadora AS rps_subst FROM nota WHERE uso = 12 AND empresa_id = " + Empresa.ToString() + " AND nota = " + rps_protocolado.ToString() + " AND modelo_nota = 12").Tables[0];
                if (tab.Rows.Count > 0)
                {
                    // The transportadora column of an RPS row holds the number of the RPS it
                    // replaces; a positive value starts the cleanup of that cancelled RPS.
                    if (Convert.ToInt32(tab.Rows[0]["rps_subst"]) > 0)
                    {
                        DataTable tb = ConsultaSQL.RetornaDataSet("SELECT  nota, pedido FROM nota WHERE uso = 12 AND empresa_id = " + Empresa.ToString() + " AND nota = " + tab.Rows[0]["rps_subst"]?.ToString() + " AND modelo_nota = 12").Tables[0];
                        //desmarca pedido da NFC-e substituida
                        if (Convert.ToInt32(tb.Rows[0]["pedido"]) > 0) ConsultaSQL.RetornaUpdate("UPDATE pedido SET em_uso = false WHERE empresa_id = " + Empresa.ToString() + " AND uso = 1 AND pedido = " + tb.Rows[0]["pedido"].ToString());
                        //faz o estorno da NFC-e substituida
                        Mestre.classes.estorno estorna = new Mestre.classes.estorno("Ns_04_00", tab.Rows[0]["rps_subst"].ToString(), 12, Empresa, id_caixa_substituido);
                        // The replaced RPS's order, if any, is released, and its reversal is
                        // created with the cash id kept in id_caixa_substituido.
                        string sms = "";
                        sms = "O RPS " + tab.Rows[0]["rps_subst"].ToString() + " foi cancelado na prefeitura! O RPS " + this.RPS_enviando.ToString() + " ficará em seu lugar. Será feito o estorno deste RPS no sistema!";
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS protocolado com sucesso! " + sms + ".", ToolTipIcon.Info);
                    }
                }
            }
            // The finished RPS leaves the queue, and the first one still waiting starts through
            // EnviarLote, so queued RPS are processed one at a time in arrival order.
            if (enviar_Lista_RPS.Contains(rps_protocolado)) enviar_Lista_RPS.Remove(rps_protocolado);
            if (enviar_Lista_RPS.Count > 0) this.EnviarLote(enviar_Lista_RPS[0]);
            try
            {
                // The financial form Ge_23_23, when open, has its order field revalidated; any
                // error there is ignored so it cannot affect the protocol result.
                if (Ns_04_00.ns_04_00.Verifica_Aberto("Ge_23_23"))
                {
                    financeiro.Ge_23_23.ge_23_00.txtPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text.Trim();
                    financeiro.Ge_23_23.ge_23_00.PedidoNumero = 0;
                    financeiro.Ge_23_23.ge_23_00.txtPedido_Validating(financeiro.Ge_23_23.ge_23_00.txtPedido, new CancelEventArgs());
                }
            }
            catch { }
        }

        private void Ns_04_20_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a protocol run is in progress.
            if (protocolandoRPS)
            {
                e.Cancel = true;
            }
        }

        private void rbTransmitidas_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
