using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Meus_Controles;
using Mestre.classes;
using Mestre.componentes;
using nota;

namespace nota
{
    public partial class Cp_08_00 : Form_pai3
    {
        private void ImportarXML(string fileName)
        {            
           try
            {
                XmlDocument xmlDoc = new XmlDocument(); //* create an xml document object.                
                // Clearing the resolver keeps Load from fetching external DTDs or entities named
                // in the imported file, so only the file's own content is read.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);
               
                // Only CTeSimp elements count as content; a file without any is reported as
                // invalid through the catch below, so nothing on the form is changed.
                XmlNodeList ctes = xmlDoc.GetElementsByTagName("CTeSimp");

                if (ctes.Count > 0)
                {
                    foreach (XmlNode cte in ctes)
                    {
                        XmlElement infCte = (XmlElement)cte;

                        #region Identificacao do CT-e
                        /*Identificação do CT-e*/
                        XmlNodeList ide = infCte.GetElementsByTagName("ide");
                        foreach (XmlNode nIde in ide)
                        {
                            XmlElement iIde = (XmlElement)nIde;

                            txtCte.Text = iIde.GetElementsByTagName("nCT")[0].InnerText;
                            txtSerie.Text = iIde.GetElementsByTagName("serie")[0].InnerText;

                            // The file's code and the combo's leading number differ, for example
                            // code 2 selects "3 - Regime Especial NFF". Unlisted codes leave the
                            // combo unchanged.
                            switch (iIde.GetElementsByTagName("tpCTe")[0].InnerText)
                            {
                                case "1":
                                    cbEmissao.Text = "1 - Normal";
                                    break;
                                case "2":
                                    cbEmissao.Text = "3 - Regime Especial NFF";
                                    break;
                                case "3":
                                    cbEmissao.Text = "4 - EPEC pela SVC";
                                    break;
                                case "4":
                                    cbEmissao.Text = "7 - Autorização pela SVC-RS";
                                    break;
                                case "5":
                                    cbEmissao.Text = "8 - Autorização pela SVC-SP";
                                    break;
                            }

                            // Unlisted service codes leave the previous selection in place.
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

                            cbUfEnvio.Text = iIde.GetElementsByTagName("UFEnv")[0].InnerText;
                            // The city list is replaced by the single imported name so that
                            // setting Text selects an existing item.
                            cbCidadeEnvio.Items.Clear();
                            cbCidadeEnvio.Items.Add(iIde.GetElementsByTagName("xMunEnv")[0].InnerText);
                            cbCidadeEnvio.Text = iIde.GetElementsByTagName("xMunEnv")[0].InnerText;

                        #endregion

                            #region Informações do Serviço
                            /*Informações do Serviço*/
                            XmlNodeList det = infCte.GetElementsByTagName("det");

                            // Rows are appended to dtEntregas without clearing it, so importing
                            // twice keeps the earlier deliveries.
                            foreach(XmlNode nDet in det)
                            {
                                XmlElement iDet = (XmlElement)nDet;
                                DataRow drwCte = dtEntregas.NewRow();
                                drwCte["item"] = iDet.GetAttribute("nItem");
                                drwCte["cidade_inicial"] = iDet.GetElementsByTagName("xMunIni")[0].InnerText;
                                drwCte["cidade_final"] = iDet.GetElementsByTagName("xMunFim")[0].InnerText;
                                // Commas become dots here, so amounts are stored with a dot
                                // decimal separator.
                                drwCte["valor_prestacao"] = iDet.GetElementsByTagName("vPrest")[0].InnerText.Replace(",", ".");
                                drwCte["valor_receber"] = iDet.GetElementsByTagName("vRec")[0].InnerText.Replace(",", ".");
                                dtEntregas.Rows.Add(drwCte);
                            }
                            #endregion

                            #region Tomador do Serviço
                            /*Tomador do Serviço*/

                            XmlNodeList toma = infCte.GetElementsByTagName("toma");
                            // Starts empty so that, with no toma block, the switch below matches
                            // nothing and cbTomador is left unchanged.
                            string tomaSub = "";

                            foreach (XmlNode node in toma)
                            {
                                XmlElement iToma = (XmlElement)node;
                                try {
                                    tomaSub = iToma.GetElementsByTagName("toma")[0].InnerText;
                                }
                                catch { }

                                // The customer is looked up by CNPJ with quotes doubled inside the
                                // literal. When no match is found, the document and name fields
                                // keep their previous values.
                                DataTable dt = new DataTable();
                                dt = Consulta.RetornaDataSet(" SELECT record_id, nome " + 
                                    " FROM diversos " + 
                                    " WHERE cgc_cic = '" + iToma.GetElementsByTagName("CNPJ")[0].InnerText.Replace("'", "''") + "'").Tables[0];
                                
                                if (dt.Rows.Count > 0)
                                {
                                    txtCgcCicTomador.Text = iToma.GetElementsByTagName("CNPJ")[0].InnerText;
                                    txtTomador.Text = dt.Rows[0]["nome"].ToString();
                                }                            

                                // This second read has no guard, so a toma block without an inner
                                // toma element ends the whole import with an error, even though
                                // the guarded read above tolerated it.
                                tomaSub = iToma.GetElementsByTagName("toma")[0].InnerText;

                                // Only the first toma block is used; later ones are ignored.
                                break;
                            }
                            // The file's customer code is zero-based while the combo texts are
                            // one-based, for example code 2 selects "3 - Destinatário".
                            switch (tomaSub)
                            {
                                case "0":
                                    cbTomador.Text = "1 - Expedidor";
                                    break;
                                case "1":
                                    cbTomador.Text = "2 - Recebedor";
                                    break;
                                case "2":
                                    cbTomador.Text = "3 - Destinatário";
                                    break;
                                case "3":
                                    cbTomador.Text = "4 - Terceiro";
                                    break;
                            }
                            #endregion

                            #region Informações da Carga
                            /*Informações da Carga*/
                            XmlNodeList infCarga = infCte.GetElementsByTagName("infCarga");

                            foreach (XmlNode nCarga in infCarga)
                            {
                                XmlElement iCarga = (XmlElement)nCarga;
                                // A failure in any cargo block is swallowed, so that block is
                                // skipped and the import goes on; a row is added only if every
                                // mandatory field before Rows.Add was read.
                                try
                                {
                                    DataRow drwCargas = dtCargas.NewRow();
                                    switch (iCarga.GetElementsByTagName("cUnid")[0].InnerText)
                                    {
                                        case "00":
                                            drwCargas["cod_unid_med"] = "00-M3";
                                            break;
                                        case "01":
                                            drwCargas["cod_unid_med"] = "01-KG";
                                            break;
                                        case "02":
                                            drwCargas["cod_unid_med"] = "02-TON";
                                            break;
                                        case "03":
                                            drwCargas["cod_unid_med"] = "03-UNIDADE";
                                            break;
                                        case "04":
                                            drwCargas["cod_unid_med"] = "04-LITROS";
                                            break;
                                        case "05":
                                            drwCargas["cod_unid_med"] = "05-MMBTU ";
                                            break;
                                    }
                                    drwCargas["cod_unid_med"] = iCarga.GetElementsByTagName("cUnid")[0].InnerText;
                                    drwCargas["tipo_medida"] = iCarga.GetElementsByTagName("tpMed")[0].InnerText;
                                    // Dots become commas here, so quantities and cargo value use a
                                    // comma decimal separator.
                                    drwCargas["qtde_carga"] = iCarga.GetElementsByTagName("qCarga")[0].InnerText.Replace(".", ",");
                                    
                                    dtCargas.Rows.Add(drwCargas);
                                    // With several cargo blocks, the last one that succeeds sets
                                    // the cargo value and predominant product.
                                    txtValorCarga.Text = iCarga.GetElementsByTagName("vCarga")[0].InnerText.Replace(".", ",");
                                    try
                                    {
                                        // The predominant product is optional; when it is absent
                                        // the field is blanked instead of keeping an earlier
                                        // value.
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

                            // The processing state comes from the first row of dtCTeXML and dtCTe,
                            // so both tables must already hold a row before an import; otherwise
                            // the indexer throws and the catch shows the message. A state of 0
                            // counts as open only while no protocol is stored.
                            if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == 0 && string.IsNullOrEmpty(dtCTe.Rows[0]["protocolo_nfe"].ToString()))
                            {
                                tbrImportarCte.Enabled = false;
                                tbrSalvarCte.Enabled = true;
                                tbrCancelarCte.Enabled = false;
                                lblSituacao.Text = "Aberto";
                                HabilitaPaineis(true);
                            }
                            else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == 1)
                            {
                                tbrImportarCte.Enabled = true;
                                tbrSalvarCte.Enabled = false;
                                tbrCancelarCte.Enabled = true;
                                lblSituacao.Text = "Fechado";
                                HabilitaPaineis(false);
                            }
                            else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == 3)
                            {
                                tbrImportarCte.Enabled = false;
                                tbrSalvarCte.Enabled = false;
                                tbrCancelarCte.Enabled = false;
                                lblSituacao.Text = "Cancelado";
                                HabilitaPaineis(false);
                            }
                        }
                    }                   
                    
                }
                else
                {
                    throw new Exception("Arquivo de XML inválido!");
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }

        private void gridOutrosDados_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void tbrSalvar_Click(object sender, EventArgs e)
        {
            Salvar();
        }
        /// <summary>
        /// Saving happens in two phases: the first checks the auxiliary account and sets ok, and
        /// the second writes only when that check passed.
        /// </summary>
        private void btnSalvarConfig_Click(object sender, EventArgs e)
        {
            bool ok = false;
            Int64 x = 0;
            Int64 auxiliar = 0;

            try
            {
                if (string.IsNullOrEmpty(txtContaAuxDebito.Text.Trim()))
                    throw new Exception("Conta auxiliar inválida!");

                // The account must be a 64-bit integer, so it can be placed in the SQL without
                // quoting.
                if (!Int64.TryParse(txtContaAuxDebito.Text.Trim(), out auxiliar))
                    throw new Exception("Conta auxiliar inválida!");

                DataTable dt = new DataTable();

                dt.Merge(Consulta.RetornaDataSet("SELECT auxiliar FROM contas WHERE empresa_id = " + Empresa.ToString() + " AND auxiliar = " + auxiliar.ToString()).Tables[0], true, MissingSchemaAction.Add);

                // The account must exist for the current company before it is saved.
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
                    // Only the default CFOP is joined for now; further entries would be stored in
                    // the same string, separated by " | ".
                    List<string> lstSql = new List<string>();                    
                    lstSql.Add(txtCFOPPadrao.Text);
                    // Parameter item 115 of the company holds the account as a number and the CFOP
                    // text as a string. Success is reported only when at least one row is updated.
                    x = Consulta.RetornaUpdate("UPDATE empresa_parametro set campo_valor = " + auxiliar.ToString() + ", campo_string = '" + string.Join(" | ", lstSql).Replace("'", "''") + "' WHERE empresa_id = " + Empresa.ToString() + " AND item = 115");
                    if (x > 0)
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
            Cp_08_10 tela = new Cp_08_10();
            tela.ShowDialog();
        }

        private void btnChave_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtChaveAcesso.Text.Trim()))
            {
                // The key is put on the clipboard so it can be pasted into the portal page that
                // opens next.
                Clipboard.Clear();
                Clipboard.SetText(txtChaveAcesso.Text.Trim());
                Process.Start("http://www.cte.fazenda.gov.br/portal/consulta.aspx?tipoConsulta=completa&tipoConteudo=mCK/KoCqru0=");
            }
        }

        private void btnDefinir_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtValorReceber.Text) || Convert.ToDouble(txtValorReceber.Text) <= 0)
            {
                MessageBox.Show("O Valor a Receber precisa ser maior que zero!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtValorReceber.Focus();
                txtValorReceber.SelectAll();
            }
            else if (string.IsNullOrEmpty(txtTomador.Text) || string.IsNullOrEmpty(txtCgcCicTomador.Text))
            {
                MessageBox.Show("Os campos Nome do Tomador e CPF/CNPJ precisam ser preenchidos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTomador.Focus();
                txtTomador.SelectAll();
            }
            else
            {
                // When ckNaoGerar is checked, nothing is generated and no message is shown.
                if (!ckNaoGerar.Checked)
                {
                    Cp_08_20 tela = new Cp_08_20();
                    tela.ShowDialog();
                    gridFinanceiro.Focus();
                }
            }
            
        }

        public void txtPesquisaCte_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (!string.IsNullOrEmpty(txtPesquisaCte.Text.Trim()))
                {
                    // Non-numeric input makes Convert.ToInt32 throw, and zero or negative numbers
                    // are ignored.
                    if (Convert.ToInt32(txtPesquisaCte.Text.Trim()) > 0)
                    {
                        CarregarCte();
                    }
                }
            }
        }

        private void tabMae_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current data is saved on every tab change, before the layout is switched.
            Salvar();
            if (tabMae.SelectedTab == tabDacte)
            {
                // The normal layout is restored first. It is then replaced by a full-screen view
                // only when a document is loaded.
                panel1.Visible = true;
                tabMae.Dock = DockStyle.None;
                this.WindowState = FormWindowState.Normal;
                toolStrip1.Visible = true;
                if (dtCTe.Rows.Count > 0)
                {
                    conhecimento_eletronico cte = new conhecimento_eletronico();
                    panel1.Visible = false;
                    tabMae.Dock = DockStyle.Fill;
                    toolStrip1.Visible = false;
                    this.WindowState = FormWindowState.Maximized;
                }
            }
            else if (tabMae.SelectedTab == tabXML)
            {
                string strXMl = CriaXML();

            }
        }
        
        /// <summary>
        /// Releases the designer components before the base form is disposed.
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
