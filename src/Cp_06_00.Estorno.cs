/*
 * Reverses or cancels a CT-e in the database, together with its financial entries, and maps
 * keyboard shortcuts for the form. estornarCTe builds a list of SQL statements, appends the ones
 * returned by EstornaFinanceiroCTe, and passes the whole list to ConsultaSQL.RetornaUpdate in one
 * call. On a positive result it reloads the CT-e by simulating Return on txtCTe, deletes the local
 * envio XML, and sends an email when cancelling. HabilitaPaineis re-enables the editing panels in
 * its finally block. ProcessCmdKey routes function keys and Alt/Ctrl combinations to existing
 * handlers, and two small helpers read a dataset value and label unit codes.
 */
using Ionic.Zip;
using Meus_Controles;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Encoder;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Media;
using Mestre.classes;
using System.Net.Http;
using Newtonsoft.Json;
using Mestre;

namespace nota
{
    public partial class Cp_06_00 : Form_pai3
    {
        /// <summary>
        /// Returns campo from the first row of tabela, or padrao when the table or column is
        /// missing or the table has no rows. A DBNull in row 0 becomes an empty string through
        /// ToString, not padrao.
        /// </summary>
        public string VerificaCampo(DataSet ds, string tabela, string campo, string padrao)
        {
            if (ds.Tables.Contains(tabela))
            {
                if (ds.Tables[tabela].Columns.Contains(campo))
                {
                    if (ds.Tables[tabela].Rows.Count > 0)
                        return ds.Tables[tabela].Rows[0][campo].ToString();
                    else
                        return padrao;
                }
                else
                    return padrao;
            }
            else
                return padrao;
        }

        /// <summary>
        /// Maps the two-digit codes "00" to "05" to labels that repeat the code, e.g. "02" gives
        /// "02-TON". Any other input, including "2" without the leading zero, returns an empty
        /// string.
        /// </summary>
        public string RetornaUnidMedida(string codigo)
        {
            switch (codigo)
            {
                case "00":
                    return "00-M3";
                case "01":
                    return "01-KG";
                case "02":
                    return "02-TON";
                case "03":
                    return "03-UNIDADE";
                case "04":
                    return "04-LITROS";
                case "05":
                    return "05-MMBTU";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Sets the enabled state of every data-entry panel and the transport type combo at once.
        /// </summary>
        public void HabilitaPaineis(bool habilita)
        {
            pnParticipantes.Enabled = habilita;
            pnDadosGerais.Enabled = habilita;
            pnCidades.Enabled = habilita;
            pnFaturamento.Enabled = habilita;
            pnRodoviario.Enabled = habilita;
            pnAereo.Enabled = habilita;
            pnAquaviario.Enabled = habilita;
            pnImpostos.Enabled = habilita;
            pnDadosAdicionais.Enabled = habilita;
            cbTipoTransp.Enabled = habilita;
        }

        public bool estornarCTe(bool cancela, string justificativa)
        {
            try
            {
                List<string> script = new List<string>();
                string cancelado = "";
                // Only a cancellation also sets status false and stores the justification. A null
                // justification becomes empty, and single quotes are doubled so the text stays
                // inside the SQL string literal.
                if (cancela) cancelado = ", status = false, motivo_cancelamento = '" + (justificativa ?? "").Replace("'", "''") + "'";

                long retorno = 0;

                // percentual takes the numeric value of Situacao_nfe.Cancelada when cancelling and
                // 0 when only reversing. The update is limited to rows with tipo_nota 33.
                script.Add("UPDATE nota_calculos SET percentual = " + (cancela ? (int)Situacao_nfe.Cancelada : 0).ToString() + " WHERE empresa_id = " + Empresa + " AND numero = " + numero_cte + " AND tipo_nota = 33");
                // Both modes clear recibo_nfe and mark the note as estornada. The optional
                // cancelado fragment is inserted just before WHERE.
                script.Add("UPDATE nota SET recibo_nfe = '', estornada = true " + cancelado + " WHERE empresa_id = " + Empresa + " AND nota = " + numero_cte + " AND uso = " + uso_cte);
                // nrocomum comes from the first row of dtCTe. An empty dtCTe throws here, before
                // any SQL runs, and the catch block reports the error.
                script.AddRange(EstornaFinanceiroCTe(Convert.ToInt32(dtCTe.Rows[0]["nrocomum"]), numero_cte));

                // Any value above 0 counts as success, and 0 takes the error branch.
                retorno = ConsultaSQL.RetornaUpdate(script);

                if (retorno > 0)
                {
                    // Simulating Return on the CT-e number field reloads the record, so the form
                    // shows its new state.
                    txtCTe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Return));

                    // File errors are swallowed, so a locked file cannot turn a completed database
                    // update into a reported failure.
                    try
                    {
                        if (File.Exists(Path.Combine("CTe\\envio", txtChaveAcesso.Text + "_cte.xml")))
                            File.Delete(Path.Combine("CTe\\envio", txtChaveAcesso.Text + "_cte.xml"));
                    }
                    catch { }

                    MessageBox.Show("CTe " + (cancela ? " cancelado " : " estornado ") + " com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The notification email is sent only for a cancellation, not for a plain
                    // reversal.
                    if (cancela) padrao.utilitarios.EnviarEmail("CT-e Cancelado", "<b>CT-e Cancelado: </b>" + txtCTe.Text + "<br><br> ", true);

                    return true;
                }
                else
                {
                    MessageBox.Show("Erro ao salvar dados!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception exc)
            {
                // Logs the form name, the method and the stack trace before showing the message to
                // the user.
                sqlPadrao.relata_erros(Name, exc.Message, "estornarCTe()", exc.StackTrace);
                MessageBox.Show(exc.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs after success, failure or an exception, so the panels never stay disabled.
                HabilitaPaineis(true);
            }
        }

        /// <summary>
        /// Only builds the financial reversal statements and does not execute them. It returns an
        /// empty list when dtFinanceiro has no rows, and its filters use the form fields Empresa
        /// and numero_cte.
        /// </summary>
        public List<string> EstornaFinanceiroCTe(int nrocomum, int cte)
        {
            List<string> script = new List<string>();
            if (dtFinanceiro.Rows.Count > 0)
            {
                #region Localizar e excluir caixa_movimento
                List<int> record_id = new List<int>();
                for (int i = 0; i < dtFinanceiro.Rows.Count; i++)
                {
                    record_id.Add(Convert.ToInt32(dtFinanceiro.Rows[i]["record_id"]));
                }

                // The IDs come from dtFinanceiro's record_id column. For example, IDs 5 and 9
                // produce "in(5,9)".
                script.Add("DELETE FROM caixa_movimento WHERE record_id in(" + string.Join(",", record_id) + ")");
                #endregion

                #region Realiza estorno - corrente - titulos
                // Marks the current-account entries with historico_id 27 that belong to this CT-e
                // as inactive.
                script.Add("UPDATE corrente SET situacao = false WHERE historico_id = " + 27 + " AND empresa_id  = " + Empresa + " AND pedido = " + numero_cte);

                comandos_sql ConsultaSQL1 = new comandos_sql();
                // This query runs immediately on a separate comandos_sql, before the queued
                // UPDATE, so it reads the rows while they are still unchanged. Its filter matches
                // that UPDATE.
                DataTable dtNrocomum = ConsultaSQL1.RetornaDataSet("SELECT DISTINCT nrocomum FROM corrente WHERE historico_id = " + 27 + " AND empresa_id  = " + Empresa + " AND pedido = " + numero_cte).Tables[0];
                List<int> nrocomums = new List<int>();
                for (int i = 0; i < dtNrocomum.Rows.Count; i++)
                {
                    nrocomums.Add(Convert.ToInt32(dtNrocomum.Rows[i]["nrocomum"]));
                }
                // Skips the titulos update when no nrocomum was found, because "in ()" would be
                // invalid SQL.
                if (nrocomums.Count > 0)
                {
                    script.Add("UPDATE titulos SET situacao = false WHERE empresa_id  = " + Empresa + " AND nrocomum in (" + string.Join(",",nrocomums) + ")");
                }
                #endregion
            }
            return script;
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them. Each handled key returns true, so
        /// it is consumed even when its guarded action does not run.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    tbrNovo_Click(new object(), new EventArgs());
                    return true;
                case Keys.F3:
                    // Moves focus to pnTransportadora, then opens the lookup with btnTomador as
                    // the sender.
                    if (btnTomador.Enabled)
                    {
                        pnTransportadora.Focus();
                        btnLocDiversos_Click(this.btnTomador, new EventArgs());
                    }
                    return true;
                case Keys.F5:
                    if (tabMae.Contains(tabPreview)) tabMae.SelectedTab = tabPreview;
                    return true;
                case Keys.F6:
                    if (tabMae.Contains(tabXML)) tabMae.SelectedTab = tabXML;
                    return true;
                case Keys.F7:
                    if (btnFinanceiro.Enabled) btnFinanceiro_Click(new object(), new EventArgs());
                    return true;
                case Keys.F8:
                    btnChave_Click(new object(), new EventArgs());
                    return true;
                case Keys.F10:
                    if (tbrSalvarCTe.Enabled) tbrSalvarCTe_Click(new object(), new EventArgs());
                    return true;                
                case Keys.F11:
                    if (tabMae.Contains(tabConfig)) tabMae.SelectedTab = tabConfig;
                    return true;
                case Keys.F12:
                    // The form closes only after the user confirms with Yes.
                    if (DialogResult.Yes == MessageBox.Show("Deseja fechar a tela?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                        Close();
                    return true;
                case Keys.Control | Keys.P: btnLocalizaCTe_Click(new object(), new EventArgs()); return true;
                // Increments the CT-e number and reloads it. Non-numeric text makes Convert throw,
                // and the exception is swallowed, so the key does nothing.
                case Keys.Alt | Keys.Right:
                    try
                    {
                        int numero = Convert.ToInt32(txtCTe.Text);
                        numero++;
                        txtCTe.Text = numero.ToString();
                        txtCTe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Return));
                    }
                    catch { }

                    return true;
                case Keys.Alt | Keys.Left:
                    try
                    {
                        int numero = Convert.ToInt32(txtCTe.Text);
                        // Stops at 1, so the number never goes below 1.
                        if (numero > 1)
                        {
                            numero--;
                            txtCTe.Text = numero.ToString();
                            txtCTe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Return));
                        }
                    }
                    catch { }
                    return true;
            }

            // Keys not listed above get the default processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
