/*
 * Imports a simplified CT-e XML file into the form and holds several of the form's button, tab and
 * validation handlers. ImportarXML reads each CTeSimp element and fills the identification fields.
 * It adds one delivery row to dtEntregas per det, with its NF-e keys in dtNotas, looks up the
 * service taker by CNPJ in diversos and adds cargo rows to dtQtdCarga. It then sets the toolbar
 * and panels from the processing state in dtCTeXML and dtCTe. The other handlers save the company
 * settings under parameter item 115, open dialogs, switch the layout per tab and recompute ICMS on
 * validation, which enables saving only when Validar returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Meus_Controles;
using Mestre.classes;

namespace nota
{
    public partial class Cp_06_00 : Form_pai3
    {
        /// <summary>
        /// Fills the form from the file at fileName. Every exception, including the one for a file
        /// without CTeSimp, is caught at the end and shown as a message, so rows added to
        /// dtEntregas, dtNotas and dtQtdCarga before a failure stay in those tables.
        /// </summary>
        private void ImportarXML(string fileName)
        {            
           try
            {
                XmlDocument xmlDoc = new XmlDocument(); //* create an xml document object.                
                // With no resolver, Load does not fetch external DTDs or entities the file refers
                // to, so loading depends only on the file's own content.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);
               
                // GetElementsByTagName searches the whole document by element name, so CTeSimp
                // elements at any depth are found; when none is found the file is rejected below.
                XmlNodeList ctes = xmlDoc.GetElementsByTagName("CTeSimp");

                if (ctes.Count > 0)
                {
                    foreach (XmlNode cte in ctes)
                    {
                        XmlElement infCte = (XmlElement)cte;

                        #region Identificacao do CT-e
                        /*Identificação do CT-e*/
                        XmlNodeList ide = infCte.GetElementsByTagName("ide");
                        // The delivery, taker, cargo and state sections below sit inside this
                        // loop, so they run once for each ide element found in this CTeSimp
                        // element.
                        foreach (XmlNode nIde in ide)
                        {
                            XmlElement iIde = (XmlElement)nIde;

                            // Indexing [0] on an absent element yields null, so a missing nCT,
                            // serie, tpEmis, tpServ, UFEnv or xMunEnv ends the import with an
                            // exception that the outer handler shows.
                            txtNumeroCTe.Text = iIde.GetElementsByTagName("nCT")[0].InnerText;
                            txtSerie.Text = iIde.GetElementsByTagName("serie")[0].InnerText;

                            // The emission form (tpEmis) selects the combo item with the same
                            // leading code. Unlisted codes leave the combo unchanged.
                            switch (iIde.GetElementsByTagName("tpEmis")[0].InnerText)
                            {
                                case "1":
                                    cbTipoEmissao.Text = "1 - Normal";
                                    break;
                                case "3":
                                    cbTipoEmissao.Text = "3 - Regime Especial NFF";
                                    break;
                                case "4":
                                    cbTipoEmissao.Text = "4 - EPEC pela SVC";
                                    break;
                                case "7":
                                    cbTipoEmissao.Text = "7 - Autorização pela SVC-RS";
                                    break;
                                case "8":
                                    cbTipoEmissao.Text = "8 - Autorização pela SVC-SP ";
                                    break;
                            }

                            // Service type codes 0 to 2 pick the matching combo text; any other
                            // code leaves the combo as it was.
                            switch (iIde.GetElementsByTagName("tpServ")[0].InnerText)
                            {
                                case "0":
                                    cbTipoServico.Text = "0 - Normal";
                                    break;
                                case "1":
                                    cbTipoServico.Text = "1 - Subcontratação";
                                    break;
                                case "2":
                                    cbTipoServico.Text = "2 - Redespacho";
                                    break;
                            }

                            cbUFEnvioCTe.Text = iIde.GetElementsByTagName("UFEnv")[0].InnerText;
                            // The city combo is emptied and given the file's city as its only item
                            // before its text is set, so the text always matches an item.
                            cbCidadeEnvioCTe.Items.Clear();
                            cbCidadeEnvioCTe.Items.Add(iIde.GetElementsByTagName("xMunEnv")[0].InnerText);
                            cbCidadeEnvioCTe.Text = iIde.GetElementsByTagName("xMunEnv")[0].InnerText;

                        #endregion

                            #region Informações do Serviço
                            /*Informações do Serviço*/
                            XmlNodeList det = infCte.GetElementsByTagName("det");

                            foreach(XmlNode nDet in det)
                            {
                                XmlElement iDet = (XmlElement)nDet;
                                // Each det element becomes one delivery row; GetAttribute returns
                                // an empty string when nItem is absent, and that empty text is
                                // stored.
                                DataRow drwCte = dtEntregas.NewRow();
                                drwCte["nItem"] = iDet.GetAttribute("nItem");
                                drwCte["cMunIni"] = iDet.GetElementsByTagName("cMunIni")[0].InnerText;
                                drwCte["xMunIni"] = iDet.GetElementsByTagName("xMunIni")[0].InnerText;
                                drwCte["cMunFim"] = iDet.GetElementsByTagName("cMunFim")[0].InnerText;
                                drwCte["xMunFim"] = iDet.GetElementsByTagName("xMunFim")[0].InnerText;
                                // The file's amounts use a dot as the decimal mark, so they are
                                // read with the invariant culture.
                                drwCte["vPrest"] = Convert.ToDouble(iDet.GetElementsByTagName("vPrest")[0].InnerText.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                                // A vRec of "1500,75" becomes "1500.75" and is stored as 1500.75;
                                // text that still fails to parse throws and stops the import.
                                drwCte["vRec"] = Convert.ToDouble(iDet.GetElementsByTagName("vRec")[0].InnerText.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                                dtEntregas.Rows.Add(drwCte);
                                // The delivery's NF-e keys go to dtNotas under the new delivery's id.
                                foreach (XmlNode nNFe in iDet.GetElementsByTagName("chNFe"))
                                {
                                    DataRow drwNota = dtNotas.NewRow();
                                    drwNota["chave_acesso"] = nNFe.InnerText;
                                    // A 44-character NF-e access key carries the note number in
                                    // the nine characters starting at index 25 (positions 26 to
                                    // 34); a key of any other length gets a DBNull note number.
                                    drwNota["nota"] = nNFe.InnerText.Length == 44 ? (object)nNFe.InnerText.Substring(25, 9) : DBNull.Value;
                                    // The key row takes id_entrega from the delivery row just
                                    // added, which ties each key to the det it came from.
                                    drwNota["item_entrega"] = drwCte["id_entrega"];
                                    dtNotas.Rows.Add(drwNota);
                                }
                            }
                            #endregion

                            #region Tomador do Serviço
                            /*Tomador do Serviço*/

                            XmlNodeList toma = infCte.GetElementsByTagName("toma");
                            string tomaSub = "";

                            // The break below means only the first toma element in document order
                            // is read; the nested toma code element also matches the search but
                            // never gets its own iteration.
                            foreach (XmlNode node in toma)
                            {
                                XmlElement iToma = (XmlElement)node;
                                try {
                                    tomaSub = iToma.GetElementsByTagName("toma")[0].InnerText;
                                }
                                catch { }

                                DataTable dt = new DataTable();
                                // The taker is looked up by the CNPJ text in diversos; if several
                                // rows match, the first one supplies the id and the name.
                                dt = ConsultaSQL.RetornaDataSet(" SELECT record_id, nome " + 
                                    " FROM diversos " + 
                                    " WHERE cgc_cic = '" + iToma.GetElementsByTagName("CNPJ")[0].InnerText.Replace("'", "''") + "'").Tables[0];
                                
                                // When no row matches, the taker's CNPJ, id and name fields keep
                                // their previous values.
                                if (dt.Rows.Count > 0)
                                {
                                    txtCNPJTomador.Text = iToma.GetElementsByTagName("CNPJ")[0].InnerText;
                                    // Tag holds the taker's record_id as an int, separate from the
                                    // displayed CNPJ text.
                                    txtCNPJTomador.Tag = Convert.ToInt32(dt.Rows[0]["record_id"]);
                                    txtNomeTomador.Text = dt.Rows[0]["nome"].ToString();
                                }                            

                                tomaSub = iToma.GetElementsByTagName("toma")[0].InnerText;

                                break;
                            }
                            // The file's taker code is the leading code of the combo texts, for
                            // example code 3 selects "3-Destinatário".
                            switch (tomaSub)
                            {
                                case "0":
                                    cbTomador.Text = "0-Remetente";
                                    break;
                                case "1":
                                    cbTomador.Text = "1-Expedidor";
                                    break;
                                case "2":
                                    cbTomador.Text = "2-Recebedor";
                                    break;
                                case "3":
                                    cbTomador.Text = "3-Destinatário";
                                    break;
                                case "4":
                                    cbTomador.Text = "4-Terceiro";
                                    break;
                            }
                            #endregion

                            #region Informações da Carga
                            /*Informações da Carga*/
                            XmlNodeList infCarga = infCte.GetElementsByTagName("infCarga");

                            foreach (XmlNode nCarga in infCarga)
                            {
                                XmlElement iCarga = (XmlElement)nCarga;
                                // A missing element in an infCarga entry skips that entry
                                // silently: a failure before Rows.Add leaves no row, and the loop
                                // goes on with the next entry.
                                try
                                {
                                    DataRow drwCargas = dtQtdCarga.NewRow();
                                    // Unit codes 00 to 05 map to their code-and-name text; an
                                    // unlisted code leaves cod_unid_medido unset in the new row.
                                    switch (iCarga.GetElementsByTagName("cUnid")[0].InnerText)
                                    {
                                        case "00":
                                            drwCargas["cod_unid_medido"] = "00-M3";
                                            break;
                                        case "01":
                                            drwCargas["cod_unid_medido"] = "01-KG";
                                            break;
                                        case "02":
                                            drwCargas["cod_unid_medido"] = "02-TON";
                                            break;
                                        case "03":
                                            drwCargas["cod_unid_medido"] = "03-UNIDADE";
                                            break;
                                        case "04":
                                            drwCargas["cod_unid_medido"] = "04-LITROS";
                                            break;
                                        case "05":
                                            drwCargas["cod_unid_medido"] = "05-MMBTU";
                                            break;
                                    }
                                    drwCargas["unid_medida"] = iCarga.GetElementsByTagName("tpMed")[0].InnerText;
                                    // Cargo quantity goes the other way from vPrest: the dot
                                    // becomes a comma and the value is kept as text, so "150.7500"
                                    // becomes "150,7500".
                                    drwCargas["qtd_carga"] = iCarga.GetElementsByTagName("qCarga")[0].InnerText.Replace(".", ",");
                                    
                                    dtQtdCarga.Rows.Add(drwCargas);
                                    // Each infCarga overwrites the cargo value, so the last
                                    // entry's vCarga is the one shown; if vCarga is missing, the
                                    // row added above stays and the value is not changed.
                                    txtValCarga.Text = iCarga.GetElementsByTagName("vCarga")[0].InnerText.Replace(".", ",");
                                    try
                                    {
                                        // A missing proPred makes the indexer return null and
                                        // InnerText throw, and the catch turns that into an empty
                                        // product text.
                                        txtProdutoPred.Text = iCarga.GetElementsByTagName("proPred")[0].InnerText;
                                    }
                                    catch
                                    {
                                        txtProdutoPred.Text = "";
                                    }
                                }
                                catch
                                {
                                    
                                }
                                
                            }
                            #endregion

                            // The processing state comes from the first row of dtCTeXML and dtCTe; a
                            // file imported as a new CT-e has neither and is open. A state of 0
                            // counts as open only while no protocol is stored.
                            if (dtCTeXML.Rows.Count == 0 || dtCTe.Rows.Count == 0 ||
                                (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == 0 && string.IsNullOrEmpty(dtCTe.Rows[0]["protocolo_nfe"].ToString())))
                            {
                                // Open state: saving and panel editing are allowed, while import
                                // and cancel stay off.
                                tbrImportarCTe.Enabled = false;
                                tbrSalvarCTe.Enabled = true;
                                tbrCancelarCTe.Enabled = false;
                                lblSituacaoCTe.Text = "Aberto";
                                HabilitaPaineis(true);
                            }
                            else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Fechado)
                            {
                                // Closed state: only import and cancel are enabled and the panels
                                // are locked.
                                tbrImportarCTe.Enabled = true;
                                tbrSalvarCTe.Enabled = false;
                                tbrCancelarCTe.Enabled = true;
                                lblSituacaoCTe.Text = "Fechado";
                                HabilitaPaineis(false);
                            }
                            else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Cancelada)
                            {
                                // Cancelled state: all three toolbar buttons are off; any other
                                // state value matches no branch and leaves the toolbar and label
                                // unchanged.
                                tbrImportarCTe.Enabled = false;
                                tbrSalvarCTe.Enabled = false;
                                tbrCancelarCTe.Enabled = false;
                                lblSituacaoCTe.Text = "Cancelado";
                                HabilitaPaineis(false);
                            }
                        }
                    }                   
                    
                }
                else
                {
                    // This message is shown by the catch below, so the caller never sees the
                    // exception.
                    throw new Exception("Arquivo de XML inválido!");
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }

        /// <summary>
        /// An empty handler for this event keeps the grid from showing its default error dialog for
        /// values it cannot display or commit.
        /// </summary>
        private void gridEntregas_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void tbrSalvarCTe_Click(object sender, EventArgs e)
        {
            SalvarCTE();
        }
        /// <summary>
        /// Works in two steps: the first try checks the auxiliary account and sets ok, and the
        /// second writes only when ok is true, so a failed check shows one message and writes
        /// nothing.
        /// </summary>
        private void btnSalvarConfig_Click(object sender, EventArgs e)
        {
            bool ok = false;
            Int64 gravou = 0;
            Int64 auxiliar = 0;

            try
            {
                if (string.IsNullOrEmpty(txtContaAuxConh.Text.Trim()))
                    throw new Exception("Conta auxiliar inválida!");

                // A non-numeric value such as "12A" fails TryParse and gets the same message as an
                // empty field.
                if (!Int64.TryParse(txtContaAuxConh.Text.Trim(), out auxiliar))
                    throw new Exception("Conta auxiliar inválida!");

                DataTable dt = new DataTable();

                // The account must exist in contas for the current Empresa; the query only checks
                // that such a row exists.
                dt.Merge(ConsultaSQL.RetornaDataSet("SELECT auxiliar FROM contas WHERE empresa_id = " + Empresa.ToString() + " AND auxiliar = " + auxiliar.ToString()).Tables[0], true, MissingSchemaAction.Add);

                if (dt.Rows.Count == 0)
                {
                    throw new Exception("Auxiliar não existente!");
                }
                ok = true;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }
            try
            {
                if (ok)
                {
                    // The default CFOP comes first; the other settings follow in the same string,
                    // separated by " | ", in the order CarregaConfiguracoes reads them back.
                    List<string> configuracoes = new List<string>();                    
                    configuracoes.Add(txtCFOPadrao.Text);
                    configuracoes.AddRange(ConfiguracoesTela());
                    // The settings go into this company's existing parameter row, item 115: the
                    // account in campo_valor and the joined text in campo_string, so CFOP "5353"
                    // with settings "A" and "B" gives "5353 | A | B".
                    gravou = ConsultaSQL.RetornaUpdate("UPDATE empresa_parametro set campo_valor = " + auxiliar.ToString() + ", campo_string = '" + string.Join(" | ", configuracoes).Replace("'", "''") + "' WHERE empresa_id = " + Empresa.ToString() + " AND item = 115");
                    // An UPDATE that matches no row, as when item 115 does not exist for this
                    // company, saves nothing and shows no message.
                    if (gravou > 0)
                    {
                        MessageBox.Show("Configurações salvas com sucesso!");
                    }
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        private void btnLocalizaCTe_Click(object sender, EventArgs e)
        {
            // The search dialog is modal, and it is disposed explicitly because a form shown with
            // ShowDialog is not disposed when it closes.
            Cp_08_10 tela = new Cp_08_10();
            tela.ShowDialog();
            tela.Dispose();
        }

        private void btnChave_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtChaveAcesso.Text.Trim()))
            {
                // The trimmed key goes to the clipboard so it can be pasted into the consultation
                // page opened next in the default browser; an empty key does nothing.
                Clipboard.Clear();
                Clipboard.SetText(txtChaveAcesso.Text.Trim());
                Process.Start("http://www.cte.fazenda.gov.br/portal/consulta.aspx?tipoConsulta=completa&tipoConteudo=mCK/KoCqru0=");
            }
        }

        private void btnFinanceiro_Click(object sender, EventArgs e)
        {
            double valor_receber;
            // double.TryParse uses the current culture, so under a comma-decimal culture
            // "1.500,00" reads as 1500; text that fails to parse, or a value of zero or less, is
            // rejected.
            if (!double.TryParse(txtValReceber.Text, out valor_receber) || valor_receber <= 0)
            {
                MessageBox.Show("O Valor a Receber precisa ser maior que zero!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtValReceber.Focus();
                txtValReceber.SelectAll();
            }
            else if (string.IsNullOrEmpty(txtNomeTomador.Text) || string.IsNullOrEmpty(txtCNPJTomador.Text))
            {
                // Both the taker's name and CNPJ must be filled in before a payment plan can be
                // made.
                MessageBox.Show("Os campos Nome do Tomador e CPF/CNPJ precisam ser preenchidos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNomeTomador.Focus();
                txtNomeTomador.SelectAll();
            }
            else
            {
                // When ckNaoGerarFinanceiro is checked, nothing is generated and no message is shown.
                // The payment plan dialog fills dtFinanceiro from the amount to receive.
                if (!ckNaoGerarFinanceiro.Checked)
                {
                    // The dialog receives this form's Name, and once it closes the focus moves to
                    // the billing grid.
                    Ns_04_10 tela = new Ns_04_10(Name);
                    tela.ShowDialog();
                    tela.Dispose();
                    gridFaturamento.Focus();
                }
            }
            
        }

        private void tabMae_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The normal layout is restored first. It is then replaced by a full-screen view
            // only when the DACTE of a loaded document is shown.
            panel1.Visible = true;
            tabMae.Dock = DockStyle.Fill;
            toolStrip1.Visible = true;
            tabInferior.Visible = true;
            // The DACTE preview goes full screen only when dtCTe has rows; with none, the tab
            // shows in the normal layout restored above.
            if (tabMae.SelectedTab == tabPreview)
            {
                this.WindowState = FormWindowState.Normal;
                if (dtCTe.Rows.Count > 0)
                {
                    // The orientation passed is the combo index plus one, so the first item gives
                    // 1 and the second gives 2.
                    crPre.ReportSource = MontaDacte(cbOrientacao.SelectedIndex + 1, false, MontaDadosCTe());
                    panel1.Visible = false;
                    tabMae.Dock = DockStyle.Fill;
                    toolStrip1.Visible = false;
                    this.WindowState = FormWindowState.Maximized;
                }
            }
            else if (tabMae.SelectedTab == tabXML)
            {
                // The XML text is rebuilt by CriaXML each time this tab is selected, not cached.
                wbXML.DocumentText = CriaXML();
            }
            else if (tabMae.SelectedTab == tabMonitoracao)
            {
                // The monitoring panel is refreshed each time its tab is selected.
                cp_06_02.Atualiza();
            }
        }

        public void ChamandoValidacao_Validating(object sender, CancelEventArgs e)
        {
            // A closed CT-e is left as it is: no totals, no ICMS and no change to the save button.
            if (!cte_fechado)
            {
                // Totals are recomputed first; empty fields are then set to "0" so the decimal
                // conversions below do not fail on empty text.
                Somar();
                txtTotalPrestServico.Text = string.IsNullOrEmpty(txtTotalPrestServico.Text) ? "0" : txtTotalPrestServico.Text;
                txtBase.Text = string.IsNullOrEmpty(txtBase.Text) ? "0" : txtBase.Text;
                txtAliqICMS.Text = string.IsNullOrEmpty(txtAliqICMS.Text) ? "0" : txtAliqICMS.Text;

                // Convert.ToDecimal uses the current culture, so these fields must hold numbers in
                // its format; any other text throws out of this handler.
                decimal valorServico = Convert.ToDecimal(txtBase.Text);
                decimal porcentagICMS = Convert.ToDecimal(txtAliqICMS.Text);

                // Base 1000 and rate 12 give 1000 × 0.12 = 120, shown as 120.00 with the culture's
                // separators; Math.Round rounds midpoints to even, so 0.125 becomes 0.12.
                txtValICMS.Text = Math.Round(valorServico * (porcentagICMS / 100), 2).ToString("n2");

                // Saving is allowed only while the validation finds no error.
                tbrSalvarCTe.Enabled = Validar();
            }
        }
    }
}
