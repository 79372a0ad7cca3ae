/*
 * Cancels a service-invoice RPS through a municipal service and, when the reply allows it, sets
 * status to false on the matching row of the nota table; the rest are monitoring-grid, menu and
 * toolbar handlers plus Dispose. CancelaRPS reads every input from the shared Ns_04_00.ns_04_00
 * form instance and branches on its GeradorXML value. Each branch uses its own cancellation call:
 * monta_xml_municipio.cria_xml, NFsePortoBelo.CancelarNFse, or the nf_s field's cancellation
 * method. It then reads that branch's reply format. A true result means the RPS is to be treated
 * as cancelled, while the error text is left in msg_erro or shown in a balloon. The grid
 * double-click loads an RPS by driving Ns_04_00's search handler, and tbrEnviar sets
 * Ns_04_00.numero_RPS before each EnviarLote call.
 */
using Meus_Controles;
using Mestre.classes;
using padrao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace nota
{
    public partial class Ns_04_20 : Form
    {
        /// <summary>
        /// Returns true when the cancellation is accepted or reported as already done, and false
        /// otherwise. Branch 7 catches its own exceptions and the final branch catches
        /// reply-reading errors, but the code before the first branch and branches 11 and 12 run
        /// outside any try, so their exceptions reach the caller.
        /// </summary>
        public Boolean CancelaRPS()
        {
            // One-row table holding the service code and description; it is only passed to
            // cria_xml in the GeradorXML 7 branch.
            DataTable dtProdutos = new DataTable();

            dtProdutos.Columns.Add("codigo_servico", typeof(String));
            dtProdutos.Columns.Add("produto", typeof(String));

            DataRow linha = dtProdutos.NewRow();

            // Takes the text before the first '-' minus one character, then trims it. For "0105 -
            // Servico", IndexOf gives 5, so Substring(0, 4) yields "0105". The '-' must be at
            // index 1 or later, or Substring throws, and that exception leaves the method because
            // no try is active yet.
            linha["codigo_servico"] = Ns_04_00.ns_04_00.cbCodServico.Text.Substring(0, Ns_04_00.ns_04_00.cbCodServico.Text.IndexOf('-') - 1).Trim();
            linha["produto"] = Ns_04_00.ns_04_00.txtDiscServico.Text;
            dtProdutos.Rows.Add(linha);

            String email_tomador = "";

            // The e-mail is used only as a cria_xml argument; ticking the checkbox sends an empty
            // address instead of the customer's one from drTomador.
            if (Ns_04_00.ns_04_00.ckNaoEmviaEmailPref.Checked)
                email_tomador = "";
            else
                email_tomador = Ns_04_00.ns_04_00.drTomador["email"].ToString().Trim();

            // Values 7, 11 and 12 have their own paths. Every other value goes to the final else,
            // which only reads replies for 1, 2, 5, 6, 8 and 13 and returns false for anything
            // else.
            if (Ns_04_00.ns_04_00.GeradorXML == 7)
            {
                try
                {
                    // Runs before the argument list is evaluated, so the tax text boxes read below
                    // reflect whatever this call computes.
                    Ns_04_00.ns_04_00.CalcularImpostosTotais();
                    Ns_04_00.ns_04_00.monta_xml_municipio.cria_xml(
                                utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.lblCNPJEmitente.Text),
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblRazaoEmitente.Text),
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblCidadeEmitente.Text),
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.dtEmitente.Rows[0]["fone"].ToString()),
                                Ns_04_00.ns_04_00.lblIEEmitente.Text,
                                Ns_04_00.ns_04_00.txtSerie.Text,
                                Ns_04_00.ns_04_00.txtRPS.Text.ToString(),
                                Ns_04_00.ns_04_00.cbTipo.Text,
                                Ns_04_00.ns_04_00.dtEmissao.Value,
                                Ns_04_00.ns_04_00.cbTributacao.Text.Substring(0, 1),
                                Ns_04_00.ns_04_00.cbOperacao.Text.Substring(0, 1),
                                Ns_04_00.ns_04_00.cbOpcaoSimples.Text.Substring(0, 1),
                                Ns_04_00.ns_04_00.cbIncentivador.Text.Substring(0, 1),
                                utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.lblCNPJTomador.Text),
                                utilitarios.RemoverAcentos(utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblNomeTomador.Text)).Replace(".","").Replace("-",""),
                                Ns_04_00.ns_04_00.lblIMTomador.Text,
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblEnderecoTomador.Text),
                                Ns_04_00.ns_04_00.lblNroTomador.Text,
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblComplementoTomador.Text),
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblBairroTomador.Text),
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblCidadeTomador.Text),
                                Ns_04_00.ns_04_00.lblUFTomador.Text,
                                utilitarios.RemoverCaracteresEspeciais(Ns_04_00.ns_04_00.lblCEPTomador.Text).Replace("-",""),
                                email_tomador,
                                utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.drTomador["fone"].ToString()).Trim(),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtTotalServico.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtBaseCalculo.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorLiquido.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtDescIncondicionado.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtDescCondicionado.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtDeducao.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtOutrasRetencoes.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorISS.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorPIS.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorCofins.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorINSS.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorIRRF.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorCSLL.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtAliquotaISS.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtAliquotaPIS.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtAliquotaCofins.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtAliquotaInss.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtAliquotaIRRF.Text),
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtAliquotaCSLL.Text),
                                Ns_04_00.ns_04_00.cbISSRetido.SelectedIndex == 0 ? "true" : "false",
                                Convert.ToDouble(Ns_04_00.ns_04_00.txtValorISSRetido.Text),
                                "N",
                                dtProdutos,
                                Ns_04_00.ns_04_00.cbAtividade.Text,
                                Ns_04_00.ns_04_00.txtMsgImposto.Text,
                                0,
                                Ns_04_00.ns_04_00.codigo_municipio_servico_prestado,
                                Ns_04_00.ns_04_00.txtCodigoObra.Text.Trim(),
                                Ns_04_00.ns_04_00.txtCodigoArt.Text.Trim(),
                                Ns_04_00.ns_04_00.drTomador["tipo_empresa"].ToString() == "4"?true:false,
                                Ns_04_00.ns_04_00.GeradorXML,
                                Ns_04_00.ns_04_00.dtEmitente.Rows[0]["cnae_fiscal"].ToString(),
                                Convert.ToInt32(Ns_04_00.ns_04_00.cbExigINSS.Text.Substring(0,1)), 
                                Ns_04_00.ns_04_00.codigo_municipio_incidencia,
                                Ns_04_00.ns_04_00.inscricao_estadual,
                                Ns_04_00.ns_04_00.valor_aprox_tributos,
                                Ns_04_00.ns_04_00.base_iss,
                                Ns_04_00.ns_04_00.base_irrf,
                                Ns_04_00.ns_04_00.base_pis,
                                Ns_04_00.ns_04_00.base_cofins,
                                Ns_04_00.ns_04_00.base_csll,
                                Ns_04_00.ns_04_00.base_inss,
                                Ns_04_00.ns_04_00.drTomador["pais"].ToString(),
                                true,
                                "",
                                Ns_04_00.ns_04_00.cbISSRetido.Text,
                                Convert.ToInt32(Ns_04_00.ns_04_00.txtNFs.Text),
                                Ns_04_00.ns_04_00.dtFinanceiro,
                                Ns_04_00.ns_04_00.txtCEPPrestacao.Text.Trim(),
                                Ns_04_00.ns_04_00.txtEnderecoPrestacao.Text.Trim(),
                                Ns_04_00.ns_04_00.txtNumeroPrestacao.Text.Trim(),
                                Ns_04_00.ns_04_00.txtBairroPrestacao.Text.Trim(),
                                Ns_04_00.ns_04_00.txtComplementoPrestacao.Text.Trim(),
                                Ns_04_00.ns_04_00.cbCidadePrestacao.Text,
                                Ns_04_00.ns_04_00.cbUFPrestacao.Text,
                                Ns_04_00.ns_04_00.dtServicos,
                                Ns_04_00.ns_04_00.lblCidadeEmitente.Tag.ToString());

                    // The database row is updated before the file is written, and it is matched on
                    // nota (the digits of txtRPS) only. The file is written only when
                    // RetornaUpdate returns a positive value; otherwise the method returns false
                    // and writes no file.
                    Int64 salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id = " + this.Empresa + " AND nota = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtRPS.Text));
                    if (salva > 0)
                    {
                        // File name is the RPS text plus "_cancelar.txt" in nota_servico\envio
                        // under the application folder. File.CreateText overwrites any earlier
                        // file with that name.
                        String arquivo_cancela = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\envio\" + Ns_04_00.ns_04_00.txtRPS.Text + "_cancelar.txt";
                        StreamWriter arq_cancela = File.CreateText(arquivo_cancela);
                        arq_cancela.Write(Ns_04_00.ns_04_00.monta_xml_municipio.xml_assinado);
                        arq_cancela.Close();
                        // Branch 7 never sets the wait cursor; this only restores the arrow on
                        // success.
                        Cursor = Cursors.Arrow;
                        return true;
                    }
                    else
                        return false;
                }
                catch (Exception erro)
                {
                    // Catches failures from cria_xml, the conversions, the update and the file
                    // write alike. A failure in the file write comes after the update has already
                    // run.
                    MessageBox.Show(erro.Message, "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else if (Ns_04_00.ns_04_00.GeradorXML == 11)
            {
                // Branch 11 hands the whole cancellation to this object: the configured CNPJ
                // setting, the login, RPS and NFS numbers, the trimmed reason text and the emitter
                // city.
                Mestre.classes.nfse.NFsePortoBelo objNFS = new Mestre.classes.nfse.NFsePortoBelo();
                Boolean retorno = objNFS.CancelarNFse(Mestre.Properties.Settings.Default.SettingCnpj,
                                                Ns_04_00.ns_04_00.txtLoginSistema.Text,
                                                Convert.ToInt32(Ns_04_00.ns_04_00.txtRPS.Text), 
                                                Convert.ToInt32(Ns_04_00.ns_04_00.txtNFs.Text), 
                                                Ns_04_00.ns_04_00.txtCancelar.Text.Trim(),
                                                Ns_04_00.ns_04_00.lblCidadeEmitente.Text);
                // The result is passed straight through; this branch makes no database update and
                // no cursor change of its own.
                return retorno;
            }
            else if (Ns_04_00.ns_04_00.GeradorXML == 12)
            {
                // The nf_s field must be configured with city, environment, generator and TLS
                // choice before cancelamento is called, because the call itself takes only the
                // document values.
                Cursor = Cursors.WaitCursor;
                nf_s.MunicipioPrestador = Ns_04_00.ns_04_00.lblCidadeEmitente.Text;
                nf_s.vAmbiente = Ns_04_00.ns_04_00.ambiente_nfse;
                nf_s.GeradorXML = Ns_04_00.ns_04_00.GeradorXML;
                nf_s.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
                // Unlike the final branch, this call passes the trimmed reason from txtCancelar.
                nf_s.cancelamento(Ns_04_00.ns_04_00.lblIEEmitente.Text,
                                Ns_04_00.ns_04_00.txtNFs.Text,
                                Ns_04_00.ns_04_00.drTomador["codigo_municipio"].ToString(),
                                Ns_04_00.ns_04_00.txtCancelar.Text.Trim(),
                                Mestre.Properties.Settings.Default.SettingCnpj);

                // ReadXml turns each repeating reply element into a table, so the reply's message
                // elements become a table named "messages".
                DataSet DadosCancelamento = new DataSet();
                XmlTextReader xDadosCancelamento = new XmlTextReader(new StringReader(nf_s.XMLRetorno));                                    
                DadosCancelamento.ReadXml(xDadosCancelamento);
                if (DadosCancelamento.Tables.Contains("messages"))
                {
                    // Only the first message row is checked; code "200" counts as success.
                    if (DadosCancelamento.Tables["messages"].Rows[0]["code"].ToString() == "200")
                    {
                        // This update matches both numero (NFS number) and nota (RPS number),
                        // unlike the final branch, which matches numero only.
                        String salva_sql = "UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = "
                                                + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text)
                                                + " AND nota = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtRPS.Text);

                        // The update count is not checked, so true is returned even when no row
                        // matched.
                        Int64 salva = ConsultaSQL.RetornaUpdate(salva_sql);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                        return true;
                    }
                    else
                    {
                        // A code other than "200" is shown as "code-message" in the tray balloon,
                        // and the method returns false.
                        String code = DadosCancelamento.Tables["messages"].Rows[0]["code"].ToString();
                        String message = DadosCancelamento.Tables["messages"].Rows[0]["message"].ToString();
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", code + "-" + message, ToolTipIcon.Warning);
                        Cursor = Cursors.Arrow;
                        return false;
                    }
                }
                else
                {
                    // A reply with no messages table cannot be read, so only a generic error is
                    // shown.
                    MessageBox.Show("Erro ao cancelar nota!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Cursor = Cursors.Arrow;
                    return false;
                }
            }
            else
            {
                #region Codigo Antigo
                // Only this branch calls localiza_certificado before sending.
                Cursor = Cursors.WaitCursor;
                localiza_certificado();
                nf_s.MunicipioPrestador = Ns_04_00.ns_04_00.lblCidadeEmitente.Text;
                nf_s.vAmbiente = Ns_04_00.ns_04_00.ambiente_nfse;
                nf_s.GeradorXML = Ns_04_00.ns_04_00.GeradorXML;
                nf_s.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
                // Cleared so that after the call msg_erro reflects only this cancellation.
                msg_erro = "";
                // This call passes an empty reason, unlike the GeradorXML 12 branch.
                nf_s.cancelamento(Ns_04_00.ns_04_00.lblIEEmitente.Text,
                                    Ns_04_00.ns_04_00.txtNFs.Text,
                                    Ns_04_00.ns_04_00.drTomador["codigo_municipio"].ToString(),
                                    "",
                                    Mestre.Properties.Settings.Default.SettingCnpj);
                
                msg_erro = nf_s.msg_erro;
                // The reply is read only when neither nf_s.msg_erro nor ErroRetorno holds text.
                // Otherwise execution falls to the end, returning false with msg_erro set to the
                // service's error.
                if (String.IsNullOrEmpty(msg_erro) & String.IsNullOrEmpty(nf_s.ErroRetorno))
                {
                    DataSet DadosCancelamento = new DataSet();

                    // The generator 8 reply is a delimited string rather than XML, so it is not
                    // loaded into the DataSet and is split further down instead.
                    if (nf_s.GeradorXML != 8)
                    {
                        XmlTextReader xDadosCancelamento = new XmlTextReader(new StringReader(nf_s.XMLRetorno));
                        DadosCancelamento.ReadXml(xDadosCancelamento);
                    }
                   
                    // Table and row lookups below throw when a table is missing (the indexer
                    // yields null) or has no rows. Those exceptions are caught at the end of this
                    // try, so the method returns false.
                    try
                    {
                        Int64 salva;
                        // Each generator value reads a different reply layout; a value with no
                        // matching block leaves the try without returning and ends in false.
                        if (nf_s.GeradorXML == 1)
                        {
                            // The string comparison is case-sensitive, so only "true" exactly
                            // counts as success.
                            if (DadosCancelamento.Tables["CancelarNfseResposta"].Rows[0]["Sucesso"].ToString() == "true")
                            {
                                // Marks the row by its NFS number alone; the RPS number is not
                                // part of this filter.
                                salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text));
                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                return true;
                            }
                            else
                            {
                                // Only the first returned message is read; its code, text and
                                // correction are combined into msg_erro for the caller.
                                String cod = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                String mens = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                String corr = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();
                                msg_erro = "Código: " + cod + "\n\nMensagem: " + mens + "\n\nCorreção: " + corr;
                                // Code E79 is treated as success, so true is returned with an
                                // "already cancelled" balloon. This path makes no database update.
                                if (cod == "E79")
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS já foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                    return true;
                                }
                                else
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", cod + "-" + mens + "\n" + corr, ToolTipIcon.Warning);
                                    return false;
                                }
                            }
                        }
                        else if (nf_s.GeradorXML == 2)
                        {
                            // Convert.ToBoolean parses "true"/"false" text; any other value throws
                            // FormatException and is handled by the catch below.
                            if (Convert.ToBoolean(DadosCancelamento.Tables["Cabecalho"].Rows[0]["Sucesso"]) == true)
                            {
                                salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text));
                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                return true;
                            }
                            else
                            {
                                // This layout reports errors in an Erro table with no correction
                                // field, so msg_erro carries only the code and message.
                                String cod = DadosCancelamento.Tables["Erro"].Rows[0]["Codigo"].ToString();
                                String mens = DadosCancelamento.Tables["Erro"].Rows[0]["Mensagem"].ToString();
                                msg_erro = "Código: " + cod + "\n\nMensagem: " + mens;
                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", cod + "-" + mens, ToolTipIcon.Warning);
                                return false;
                            }
                        }
                        else if (nf_s.GeradorXML == 5)
                        {
                            // Here success is signalled by message code K02 instead of a success
                            // flag. The lowercase "codigo" still resolves, because DataTable
                            // column lookup falls back to a case-insensitive match.
                            if (DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["codigo"].ToString() == "K02")
                            {
                                salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text));
                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                return true;
                            }
                            else
                            {
                                // Any message other than K02 is treated as an error, with E79
                                // again counted as already cancelled.
                                String cod = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                String mens = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                String corr = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();
                                msg_erro = "Código: " + cod + "\n\nMensagem: " + mens + "\n\nCorreção: " + corr;
                                if (cod == "E79")
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS já foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                    return true;
                                }
                                else
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", cod + "-" + mens + "\n" + corr, ToolTipIcon.Warning);
                                    return false;
                                }
                            }
                        }
                        else if (nf_s.GeradorXML == 6)
                        {
                            // The raw reply is saved to xmlCancelamento.xml before it is read,
                            // overwriting the previous one, so the last reply can be inspected.
                            using (FileStream fs = System.IO.File.Create(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\envio\xmlCancelamento.xml"))
                            {
                                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                                sw.Write(nf_s.XMLRetorno);
                                sw.Flush();
                                sw.Close();
                                fs.Close();
                            }

                            // Success needs the confirmation table and a Sucesso of "1". Any other
                            // value falls through to the message check below instead of returning.
                            if (DadosCancelamento.Tables.Contains("infConfirmacaoCancelamento"))
                            {
                                if (DadosCancelamento.Tables["infConfirmacaoCancelamento"].Rows[0]["Sucesso"].ToString() == "1")
                                {
                                    salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text));
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                    return true;
                                }
                            }

                            // With neither a confirmation nor a message table, false is returned
                            // and msg_erro stays empty.
                            if (DadosCancelamento.Tables.Contains("MensagemRetorno"))
                            {
                                String cod = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                String mens = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                String corr = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();
                                msg_erro = "Código: " + cod + "\n\nMensagem: " + mens + "\n\nCorreção: " + corr;
                                if (cod == "E79")
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS já foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                    return true;
                                }
                                else
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", cod + "-" + mens + "\n" + corr, ToolTipIcon.Warning);
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (nf_s.GeradorXML == 8)
                        {
                            // The reply is expected as code¢message¢correction; for
                            // "E79¢text¢hint", cod is "E79". Fewer than three parts throws
                            // IndexOutOfRangeException, which the catch handles.
                            String[] dadosretorno = nf_s.XMLRetorno.Split('¢');
                            String cod = dadosretorno[0];
                            String mens = dadosretorno[1];
                            String corr = dadosretorno[2];
                            msg_erro = "Código: " + cod + "\n\nMensagem: " + mens + "\n\nCorreção: " + corr;
                            // E1005 lets the user cancel locally: Yes updates the row and returns
                            // true. No falls through to the E79 test, which fails, so it shows the
                            // balloon and returns false.
                            if (cod == "E1005") {
                                if (MessageBox.Show("O serviço de cancelamento não está disponível neste município, deseja cancelar no sistema?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                    salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text));
                                    return true;
                                } 
                            }
                            // E79 is treated as already cancelled and returns true without
                            // updating the row.
                            if (cod == "E79")
                            {
                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS já foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                return true;
                            }
                            else
                            {
                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", cod + "-" + mens + "\n" + corr, ToolTipIcon.Warning);
                                return false;
                            }
                        }
                        else if (nf_s.GeradorXML == 13)
                        {
                            // Generator 13 is handled exactly like generator 6: the reply is saved
                            // first, then a confirmation with Sucesso "1" counts as success.
                            using (FileStream fs = System.IO.File.Create(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_servico\envio\xmlCancelamento.xml"))
                            {
                                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                                sw.Write(nf_s.XMLRetorno);
                                sw.Flush();
                                sw.Close();
                                fs.Close();
                            }
                            if (DadosCancelamento.Tables.Contains("infConfirmacaoCancelamento"))
                            {
                                if (DadosCancelamento.Tables["infConfirmacaoCancelamento"].Rows[0]["Sucesso"].ToString() == "1")
                                {
                                    salva = ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + this.Empresa + " AND numero = " + utilitarios.RetornaNumeros(Ns_04_00.ns_04_00.txtNFs.Text));
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                    return true;
                                }                             
                            }
                            // Without a confirmation, the first message decides the result: E79
                            // means already cancelled, and anything else is an error.
                            if (DadosCancelamento.Tables.Contains("MensagemRetorno"))
                            {
                                String cod = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                                String mens = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                                String corr = DadosCancelamento.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString();
                                msg_erro = "Código: " + cod + "\n\nMensagem: " + mens + "\n\nCorreção: " + corr;
                                if (cod == "E79")
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", "O RPS já foi cancelado na prefeitura! O sistema irá estorná-lo!", ToolTipIcon.Warning);
                                    return true;
                                }
                                else
                                {
                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Atenção!", cod + "-" + mens + "\n" + corr, ToolTipIcon.Warning);
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }

                    }
                    catch (Exception erro) {
                        // Reply-reading errors are logged with the form name, method name and
                        // stack trace, and msg_erro keeps the exception text for the caller.
                        sql_padrao1 atualiza = new sql_padrao1();
                        atualiza.relata_erros(this.Name, erro.Message, "CancelaRPS()", erro.StackTrace);
                        msg_erro = "Problemas ao ler arquivo de retorno do cancelamento !!!" + "\n\n[Erro]\n" + erro.Message;
                    }
                }

                // Common failure exit for service errors, caught exceptions and unhandled
                // generator values.
                Cursor = Cursors.Arrow;
                return false;

                #endregion
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void grid_monitoracao_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void grid_monitoracao_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits any pending cell edit before the row is read.
            grid_monitoracao.EndEdit();
            // Clicks on the row-header column or with no current row are ignored.
            if (e.ColumnIndex < 0 || grid_monitoracao.CurrentRow == null)
                return;
            // The RPS number comes from the current row's nota cell, not from e.RowIndex.
            int nota = Convert.ToInt32(Convert.ToInt32(grid_monitoracao.CurrentRow.Cells["nota"].Value));

            // Only these columns open the RPS; double-clicks on any other column, such as the
            // selection checkbox, do nothing.
            switch (grid_monitoracao.Columns[e.ColumnIndex].Name)
            {
                case "nota":
                case "numero":
                case "serieDataGridViewTextBoxColumn":
                case "emissaoDataGridViewTextBoxColumn":
                case "tomadorDataGridViewTextBoxColumn":
                case "totalDataGridViewTextBoxColumn":
                case "ColSituacao":
                case "motivo_erro_retorno_nfe":
                    // Loads the RPS in the main form by filling its search box and simulating a
                    // Return key press through its PreviewKeyDown handler.
                    Ns_04_00.ns_04_00.txtPesqRPS.Text = nota.ToString();
                    Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
                    break;
            }
        }

        private void grid_monitoracao_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A header click can re-sort the rows, so the row colouring is applied again.
            ColorirGrid();
        }

        /// <summary>
        /// Empty handler; showing the form runs no extra logic here.
        /// </summary>
        private void Ns_04_20_Shown(object sender, EventArgs e)
        {
        }

        private void arquivosParaEnvioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the path in caminho_envio through the shell, so a folder opens in the file
            // browser.
            Process.Start(caminho_envio);
        }

        private void arquivosEnviadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as above for the path held in caminho_enviados.
            Process.Start(caminho_enviados);
        }

        private void tbrEnviar_Click(object sender, EventArgs e)
        {
            // Commits the current checkbox edit so its value is in monitoracao before the rows are
            // scanned.
            grid_monitoracao.EndEdit();
            // This local list hides the nf_s field used by CancelaRPS; inside this method nf_s
            // means the list of RPS numbers.
            List<int> nf_s = new List<int>();
            for (int i = 0; i < monitoracao.Rows.Count; i++)
            {
                // Unset selections are normalised to false, because Convert.ToBoolean cannot
                // convert DBNull.
                if (monitoracao.Rows[i]["selecionar"] == null)
                {
                    monitoracao.Rows[i]["selecionar"] = false;
                }
                else if (monitoracao.Rows[i]["selecionar"] == DBNull.Value)
                {
                    monitoracao.Rows[i]["selecionar"] = false;
                }

                if (Convert.ToBoolean(monitoracao.Rows[i]["selecionar"]))
                {
                    // Only selected rows that have no NFS number yet ("0") and are not reversed
                    // are queued for sending.
                    if (monitoracao.Rows[i]["numero"].ToString()=="0" && !Convert.ToBoolean(monitoracao.Rows[i]["estornada"]))
                    {
                        nf_s.Add(Convert.ToInt32(monitoracao.Rows[i]["nota"]));
                    }
                }
            }
            // With nothing queued, only an information message is shown.
            if (nf_s.Count == 0) MessageBox.Show("Nenhum nota a ser enviada", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // Lists the queued RPS numbers comma-separated, for example "15,16,18", and sends
                // only if the user answers Yes.
                if (MessageBox.Show("As notas abaixo ainda não foram enviadas? Deseja enviá-las agora?\n\n" + String.Join(",", nf_s), "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int a = 0; a < nf_s.Count; a++)
                    {
                        // numero_RPS on the main form must be set before each EnviarLote call; the
                        // RPSs are sent one at a time in list order.
                        Ns_04_00.ns_04_00.numero_RPS = nf_s[a];
                        this.EnviarLote(nf_s[a]);
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer's components container, if present, before the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
