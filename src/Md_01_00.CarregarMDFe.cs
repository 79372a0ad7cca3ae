/*
 * Loads a stored MDF-e into the form. The number typed in txtMDFe selects a row of nota_calculos
 * for the current Empresa: its descricao column holds the manifest XML, nome_calculo holds
 * pipe-separated extra values and percentual holds a status code. The XML is parsed twice. The
 * DataSet dsMDFe, with its inferred tables and parent-id relation columns, feeds most fields and
 * grids. An XmlDocument is used only to map each carried document key to its unloading city. After
 * the data is loaded, the status code decides which panels, toolbar buttons and tabs are
 * available, and an exception inside that part is shown, logged and followed by LimparDados.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Meus_Controles;
using padrao;
using System.Collections.Generic;
using Npgsql;

namespace nota
{
    public partial class Md_01_00 : Form_pai2
    {
        public void CarregarMDFe()
        {
            // Focus moves to the emitter panel before the tab pages are taken out and put back.
            pnEmitente.Focus();
            // The XML and DANFE tabs are removed on every call and only put back further down
            // after a successful load. A blank number, a "0", an unknown number or a failed load
            // therefore leaves them hidden.
            tabMae.TabPages.Remove(tabXML);
            tabMae.TabPages.Remove(tabDanfe);
            // Blank input or the text "0" skips the whole load; only the tab removal above and the
            // refresh at the end take effect.
            if (!string.IsNullOrEmpty(txtMDFe.Text.Trim()))
            {
                if (txtMDFe.Text != "0")
                {
                    // The typed number is saved before LimparDados and written back afterwards, so
                    // the field still shows it whatever the reset does to txtMDFe.
                    string mdfe = txtMDFe.Text.Trim();
                    LimparDados();
                    txtMDFe.Text = mdfe;
                    tabMae.SelectedTab = tabMDFe;
                    // Errors, warnings and the lookup table are emptied so nothing from a
                    // previously loaded manifest is merged into this one.
                    dtErrosXML.Rows.Clear();
                    dtAvisos.Rows.Clear();
                    dtMDFe.Rows.Clear();
                    long numeroMDFe;
                    // The parse result is ignored: text that is not a number, such as "12a",
                    // leaves numeroMDFe at 0, and the query then looks for number 0.
                    long.TryParse(txtMDFe.Text.Trim(), out numeroMDFe);
                    // The row is filtered by the current Empresa, by tipo_nota 12 and by the
                    // number. Only the first returned row is used below.
                    dtMDFe.Merge(ConsultaSQL.RetornaDataSet("SELECT numero, descricao, percentual, nome_calculo " +
                        " FROM nota_calculos WHERE empresa_id = " + Empresa + " AND tipo_nota = 12 AND numero = " + numeroMDFe.ToString()).Tables[0]);

                    // With no matching row, the else branch at the end reports "MDFe não
                    // encontrado!" and clears the number field.
                    if (dtMDFe.Rows.Count > 0)
                    {
                        // nome_calculo holds pipe-separated values: index 1 closing state, 2
                        // closing city, 3 receipt, 4 cancel reason, 5 loading city code, and an
                        // optional 6 with the last send error. Example:
                        // "x|SP|Campinas|R1|J|3509502" fills fields 1 to 5 and skips the error.
                        // A value with fewer parts (two to five) fills only the fields it has;
                        // the others keep what LimparDados gave them.
                        string[] nome_calculo = dtMDFe.Rows[0]["nome_calculo"].ToString().Split('|');
                        // Index 0 of the split is never read. A value without any pipe skips this
                        // block entirely, so the closing state and city are not touched.
                        if (nome_calculo.Length > 1)
                        {
                            cbUFEncerramento.Text = nome_calculo[1];
                            // The closing-city combo is rebuilt with exactly one item, the stored
                            // city, and that item is selected so the text appears. With only two
                            // parts the single item is an empty string.
                            cbCidadeEncerramento.Items.Clear();
                            cbCidadeEncerramento.Items.Add(nome_calculo.Length > 2 ? nome_calculo[2] : "");
                            cbCidadeEncerramento.SelectedIndex = 0;
                            if (nome_calculo.Length > 3) recibo_mdfe = nome_calculo[3];
                            if (nome_calculo.Length > 4) justificativa_cancelamento = nome_calculo[4];
                            if (nome_calculo.Length > 5) codigo_municipio_carregamento3 = nome_calculo[5];
                            // The error text is kept in ErroEnvio. A non-empty error is also
                            // passed to InserirAvisos together with the reversal toolbar button
                            // and the NF tab.
                            if (nome_calculo.Length > 6)
                            {
                                ErroEnvio = nome_calculo[6];
                                if (!string.IsNullOrEmpty(ErroEnvio))
                                    InserirAvisos(ErroEnvio, tbrEstornarMDFe, tabNF, null, null);
                            }
                            cbCidadeEncerramento.Enabled = true;
                        }
                        // XmlResolver is set to null so no external resource referenced by the
                        // stored XML is fetched while the DataSet reads it.
                        XmlTextReader xmlTestProd = new XmlTextReader(new StringReader(dtMDFe.Rows[0]["descricao"].ToString().Trim()));
                        xmlTestProd.XmlResolver = null;
                        // A new DataSet is created on each load. ReadXml infers one table per
                        // repeating element, such as infMunCarrega, infPag or prop, and adds
                        // integer relation columns such as infPag_Id that link child rows to their
                        // parent.
                        dsMDFe = new DataSet();

                        // Define limpa o dataset 
                        dsMDFe.Clear();
                        // Carrega o XML e lê 
                        dsMDFe.ReadXml(xmlTestProd);

                        // ReadXml and LoadXml run before the try below, so malformed XML in
                        // descricao is not handled by that catch and leaves the method.
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(dtMDFe.Rows[0]["descricao"].ToString().Trim());
                        // Newlines are stripped from the document. The document is only used for
                        // the element lookups by tag name further down.
                        doc.InnerXml = doc.InnerXml.Replace("\n", "");
                        mdfe_existente = true;

                        try
                        {
                            // dhEmi is parsed with Convert.ToDateTime. When the date carries a
                            // time-zone offset, the parsed value is converted to local time.
                            dtEmissao.Value = Convert.ToDateTime(VerificaCampo(dsMDFe, "ide", "dhEmi", DateTime.Now.ToString()));
                            // tpEmit, tpEmis and modal are 1-based codes while the combos are 0-based;
                            // for example tpEmis "2" selects index 1. A code beyond the item count
                            // throws and is handled by the catch below.
                            cbTipoEmitente.SelectedIndex = Convert.ToInt16(VerificaCampo(dsMDFe, "ide", "tpEmit", "1")) - 1;
                            cbTipoEmissao.SelectedIndex = Convert.ToInt16(VerificaCampo(dsMDFe, "ide", "tpEmis", "1")) - 1;
                            cbModal.SelectedIndex = Convert.ToInt16(VerificaCampo(dsMDFe, "ide", "modal", "1")) - 1;
                            txtSerie.Text = VerificaCampo(dsMDFe, "ide", "serie", "0");
                            txtNMDFe.Text = VerificaCampo(dsMDFe, "ide", "nMDF", "0");

                            // dhIniViagem goes through the same lookup. A null result is replaced
                            // by the current time before the conversion.
                            object inicio_viagem = VerificaCampo(dsMDFe, "ide", "dhIniViagem", DateTime.Now.ToString());
                            dtIniViagem.Value = Convert.ToDateTime(inicio_viagem == null ? DateTime.Now : inicio_viagem);

                            codigo_numerico = VerificaCampo(dsMDFe, "ide", "cMDF", "0");
                            numero_mdfe = Convert.ToInt32(VerificaCampo(dsMDFe, "ide", "nMDF", "0"));
                            // The infMDFe Id attribute is "MDFe" followed by the access key, so
                            // removing that prefix leaves the bare key shown in txtChaveMDFE.
                            chave_mdfe = VerificaCampo(dsMDFe, "infMDFe", "Id", "").Replace("MDFe", "");
                            txtChaveMDFE.Text = chave_mdfe;

                            // Each infMunDescarga element is walked with its own children, so
                            // every CTe, NFe and MDFe key inside it is paired with that element's
                            // xMunDescarga city. The resulting dtCteNoXML is looked up later to
                            // fill the cidade column of the document grids.
                            XmlNodeList MDescarga = doc.GetElementsByTagName("infMunDescarga");

                            DataTable dtCteNoXML = new DataTable();
                            dtCteNoXML.Columns.Add("cidade", typeof(string));
                            dtCteNoXML.Columns.Add("chave", typeof(string));
                            foreach (XmlNode node in MDescarga)
                            {
                                XmlElement fElement = (XmlElement)node;
                                // A missing xMunDescarga or key child makes the [0] indexer return
                                // null. The InnerText access then throws and the catch clears the
                                // screen.
                                string cidade = fElement.GetElementsByTagName("xMunDescarga")[0].InnerText;
                                XmlNodeList listaInfCte = fElement.GetElementsByTagName("infCTe");
                                foreach (XmlNode info in listaInfCte)
                                {
                                    XmlElement info2 = (XmlElement)info;
                                    DataRow DtRow = dtCteNoXML.NewRow();
                                    DtRow["cidade"] = cidade;
                                    DtRow["chave"] = info2.GetElementsByTagName("chCTe")[0].InnerText;
                                    dtCteNoXML.Rows.Add(DtRow);
                                }
                                XmlNodeList listaInfNFe = fElement.GetElementsByTagName("infNFe");
                                foreach (XmlNode info in listaInfNFe)
                                {
                                    XmlElement info2 = (XmlElement)info;
                                    DataRow DtRow = dtCteNoXML.NewRow();
                                    DtRow["cidade"] = cidade;
                                    DtRow["chave"] = info2.GetElementsByTagName("chNFe")[0].InnerText;
                                    dtCteNoXML.Rows.Add(DtRow);
                                }
                                // Rows.Add with values fills the columns in their order, city
                                // first and key second, like the two loops above.
                                foreach (XmlNode info in fElement.GetElementsByTagName("infMDFeTransp"))
                                    dtCteNoXML.Rows.Add(cidade, ((XmlElement)info).GetElementsByTagName("chMDFe")[0].InnerText);
                            }

                            dtLocCarr.Rows.Clear();
                            // infMunCarrega is read without a Contains check, so an XML without
                            // loading places throws here and the catch clears the screen.
                            for (int b = 0; b < dsMDFe.Tables["infMunCarrega"].Rows.Count; b++)
                            {
                                DataRow DR = dtLocCarr.NewRow();
                                DR["codigo_municipio"] = dsMDFe.Tables["infMunCarrega"].Rows[b]["cMunCarrega"].ToString();
                                // The first two digits of the municipality code ("35" for
                                // "3509502") are passed to BuscaSiglaEstado to fill the uf column.
                                DR["uf"] = MontaMDFE.BuscaSiglaEstado(dsMDFe.Tables["infMunCarrega"].Rows[b]["cMunCarrega"].ToString().Substring(0, 2));
                                DR["cidade"] = dsMDFe.Tables["infMunCarrega"].Rows[b]["xMunCarrega"].ToString();
                                dtLocCarr.Rows.Add(DR);
                            }
                            // The route states are optional in the XML. Without infPercurso the
                            // grid is left empty after the clear.
                            dtUFPercurso.Rows.Clear();
                            if (dsMDFe.Tables.Contains("infPercurso"))
                            {
                                for (int b = 0; b < dsMDFe.Tables["infPercurso"].Rows.Count; b++)
                                {
                                    DataRow DR = dtUFPercurso.NewRow();
                                    DR["uf"] = dsMDFe.Tables["infPercurso"].Rows[b]["ufPer"].ToString();
                                    dtUFPercurso.Rows.Add(DR);
                                }
                            }
                            dtLocDesc.Rows.Clear();
                            // infMunDescarga is also read without a Contains check. The uf of its
                            // first row is appended later to every document's city.
                            for (int b = 0; b < dsMDFe.Tables["infMunDescarga"].Rows.Count; b++)
                            {
                                DataRow DR = dtLocDesc.NewRow();
                                DR["codigo_municipio"] = dsMDFe.Tables["infMunDescarga"].Rows[b]["cMunDescarga"].ToString();
                                DR["uf"] = MontaMDFE.BuscaSiglaEstado(dsMDFe.Tables["infMunDescarga"].Rows[b]["cMunDescarga"].ToString().Substring(0, 2));
                                DR["cidade"] = dsMDFe.Tables["infMunDescarga"].Rows[b]["xMunDescarga"].ToString();
                                dtLocDesc.Rows.Add(DR);
                            }
                            txtRNTCRodo.Text = VerificaCampo(dsMDFe, "infAntt", "RNTRC", "");

                            // Each CIOT and contractor is a row of its own; one with a CPF has an
                            // empty CNPJ column when another row has a CNPJ.
                            if (dsMDFe.Tables.Contains("infCiot"))
                            {
                                // Each XML row adds one dtCiot row. The CPF is read only when the
                                // table has a CPF column, otherwise the CNPJ column stays unset.
                                for (int b = 0; b < dsMDFe.Tables["infCiot"].Rows.Count; b++)
                                {
                                    DataRow DR = dtCiot.NewRow();
                                    DR["ciot"] = VerificaCampo(dsMDFe, "infCiot", "ciot", "", b);
                                    if (VerificaCampo(dsMDFe, "infCiot", "CNPJ", "", b) != "")
                                        DR["CNPJ"] = VerificaCampo(dsMDFe, "infCiot", "CNPJ", "", b);
                                    else if (dsMDFe.Tables["infCiot"].Columns.Contains("CPF"))
                                        DR["CNPJ"] = VerificaCampo(dsMDFe, "infCiot", "CPF", "", b);
                                    dtCiot.Rows.Add(DR);
                                }
                            }

                            if (dsMDFe.Tables.Contains("infContratante"))
                            {
                                // Contractors follow the same CNPJ-or-CPF rule as the CIOT rows
                                // and share the single CNPJ column of dtContratante.
                                for (int b = 0; b < dsMDFe.Tables["infContratante"].Rows.Count; b++)
                                {
                                    DataRow DR = dtContratante.NewRow();
                                    if (VerificaCampo(dsMDFe, "infContratante", "CNPJ", "", b) != "")
                                        DR["CNPJ"] = VerificaCampo(dsMDFe, "infContratante", "CNPJ", "", b);
                                    else if (dsMDFe.Tables["infContratante"].Columns.Contains("CPF"))
                                        DR["CNPJ"] = VerificaCampo(dsMDFe, "infContratante", "CPF", "", b);
                                    dtContratante.Rows.Add(DR);
                                }
                            }

                            // The traction vehicle fields are read without a row index. The tare
                            // and capacities are given "0" as their default string.
                            txtCodIntRodo.Text = VerificaCampo(dsMDFe, "veicTracao", "cInt", "");
                            txtPlacaRodo.Text = VerificaCampo(dsMDFe, "veicTracao", "placa", "");
                            txtTaraRodo.Text = VerificaCampo(dsMDFe, "veicTracao", "tara", "0");
                            txtCapRodo.Text = VerificaCampo(dsMDFe, "veicTracao", "capKG", "0");
                            txtCapm3Rodo.Text = VerificaCampo(dsMDFe, "veicTracao", "capM3", "0");

                            // ReadXml puts every prop element, whether under veicTracao or under
                            // veicReboque, into one prop table. Each row carries the id of the
                            // parent it came from, and the other parent's column is null.
                            if (dsMDFe.Tables.Contains("prop"))
                            {
                                if (dsMDFe.Tables["prop"].Columns.Contains("VeicTracao_ID"))
                                {
                                    // The manifest has one traction vehicle, whose inferred id is
                                    // 0, so this selects the owner given for it. When the traction
                                    // vehicle has no owner, nothing below runs and the owner
                                    // controls keep their state.
                                    DataRow[] propVeic = dsMDFe.Tables["prop"].Select("VeicTracao_ID = 0");
                                    if (propVeic.Length > 0)
                                    {
                                        // A one-row table is built only so that
                                        // drProprietarioVeicPrincipal has these columns. The row
                                        // stays in that field after the method returns.
                                        DataTable dtProprietarioVeicPrincipal = new DataTable();
                                        dtProprietarioVeicPrincipal.Columns.Add("cgc_cic", typeof(string));
                                        dtProprietarioVeicPrincipal.Columns.Add("RNTRC", typeof(string));
                                        dtProprietarioVeicPrincipal.Columns.Add("nome", typeof(string));
                                        dtProprietarioVeicPrincipal.Columns.Add("inscricao_estadual", typeof(string));
                                        dtProprietarioVeicPrincipal.Columns.Add("estado", typeof(string));
                                        dtProprietarioVeicPrincipal.Columns.Add("tpProp", typeof(string));
                                        ckProp.Checked = false;
                                        drProprietarioVeicPrincipal = dtProprietarioVeicPrincipal.NewRow();
                                        // The owner is identified by CNPJ or CPF; the column
                                        // exists if some prop in the XML (a trailer's too) had
                                        // that tag, so an owner with a CPF has it empty.
                                        if (dsMDFe.Tables["prop"].Columns.Contains("CNPJ") && propVeic[0]["CNPJ"].ToString() != "")
                                        {
                                            drProprietarioVeicPrincipal["cgc_cic"] = propVeic[0]["CNPJ"];
                                        }
                                        else
                                        {
                                            drProprietarioVeicPrincipal["cgc_cic"] = propVeic[0]["CPF"];
                                        }
                                        txtRNTCOutroProp.Text = propVeic[0]["RNTRC"].ToString();
                                        drProprietarioVeicPrincipal["RNTRC"] = propVeic[0]["RNTRC"];
                                        // The owner's name has its accents and special characters
                                        // removed before being stored.
                                        drProprietarioVeicPrincipal["nome"] = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(propVeic[0]["xNome"].ToString()));
                                        drProprietarioVeicPrincipal["inscricao_estadual"] = propVeic[0]["IE"];
                                        drProprietarioVeicPrincipal["estado"] = propVeic[0]["UF"];
                                        drProprietarioVeicPrincipal["tpProp"] = propVeic[0]["tpProp"];
                                        dtProprietarioVeicPrincipal.Rows.Add(drProprietarioVeicPrincipal);
                                        // The tooltip appends the owner's document and name,
                                        // joined by a hyphen, to the button's fixed text.
                                        toolTip1.SetToolTip(btnLocalizaProprietario, "Localiza o proprietário quando este é diferente da Empresa\n" + drProprietarioVeicPrincipal["cgc_cic"]?.ToString() + "-" + drProprietarioVeicPrincipal["nome"]?.ToString());
                                        txtRNTCOutroProp.Enabled = true;
                                        btnLocalizaProprietario.Enabled = true;
                                        cbTpPropVeicPrinc.Enabled = true;
                                    }
                                }
                            }

                            // Each driver row copies the name and CPF. decimaisq is set to 1 for
                            // every row.
                            dtCondutor.Rows.Clear();
                            if (dsMDFe.Tables.Contains("condutor"))
                            {
                                for (int b = 0; b < dsMDFe.Tables["condutor"].Rows.Count; b++)
                                {
                                    DataRow DR = dtCondutor.NewRow();
                                    DR["xnome"] = dsMDFe.Tables["condutor"].Rows[b]["xnome"].ToString();
                                    DR["CPF"] = dsMDFe.Tables["condutor"].Rows[b]["CPF"].ToString();
                                    DR["decimaisq"] = 1;
                                    dtCondutor.Rows.Add(DR);
                                }
                            }

                            // Only the first veicTracao row is read. The body type, wheel type and
                            // vehicle state are mapped to combo text through PegaValorCombo.
                            if (dsMDFe.Tables.Contains("veicTracao"))
                            {
                                cbTipoCarroceria.Text = PegaValorCombo(cbTipoCarroceria, 2, dsMDFe.Tables["veicTracao"].Rows[0]["tpCar"].ToString());
                                cbTipoRodado.Text = PegaValorCombo(cbTipoRodado, 2, dsMDFe.Tables["veicTracao"].Rows[0]["tpRod"].ToString());
                                cbUFVeiculo.Text = PegaValorCombo(cbUFVeiculo, 2, dsMDFe.Tables["veicTracao"].Rows[0]["uf"].ToString());
                            }

                            dtReboque.Rows.Clear();
                            if (dsMDFe.Tables.Contains("veicReboque"))
                            {
                                // Each trailer row b becomes one dtReboque row. proprietario
                                // starts as true and becomes false only when an owner is found for
                                // that trailer.
                                for (int b = 0; b < dsMDFe.Tables["veicReboque"].Rows.Count; b++)
                                {
                                    DataRow DR = dtReboque.NewRow();
                                    // cInt, capKG, capM3, tpCar and UF go through VerificaCampo
                                    // with the row index b, as they may be missing from the XML,
                                    // while placa and tara read row b directly.
                                    DR["cInt"] = VerificaCampo(dsMDFe, "veicReboque", "cInt", "", b);
                                    DR["placa"] = dsMDFe.Tables["veicReboque"].Rows[b]["placa"].ToString();
                                    // The XML uses a dot as the decimal separator and the grid
                                    // expects a comma, so for example "1500.50" becomes "1500,50".
                                    DR["tara"] = dsMDFe.Tables["veicReboque"].Rows[b]["tara"].ToString().Replace(".", ",");
                                    DR["capKG"] = VerificaCampo(dsMDFe, "veicReboque", "capKG", "0", b);
                                    DR["capM3"] = VerificaCampo(dsMDFe, "veicReboque", "capM3", "0", b);
                                    DR["proprietario"] = true;
                                    string carroce = "";
                                    // The trailer body code is matched against the first two
                                    // characters of each coCarro item, for example "02" picks the
                                    // item whose text starts with "02". The last match wins, and
                                    // no match leaves an empty string.
                                    for (int i = 0; i < coCarro.Items.Count; i += 1)
                                    {
                                        if (VerificaCampo(dsMDFe, "veicReboque", "tpCar", "0", b) == coCarro.Items[i].ToString().Substring(0, 2))
                                        {
                                            carroce = coCarro.Items[i].ToString();
                                        }
                                    }
                                    DR["tpCar"] = carroce;
                                    // When the trailer has no UF, the emitter's state is passed as
                                    // the default.
                                    DR["UF"] = VerificaCampo(dsMDFe, "veicReboque", "UF", drEmitente[0]["estado"].ToString(), b);
                                    if (dsMDFe.Tables.Contains("prop"))
                                    {
                                        if (dsMDFe.Tables["prop"].Columns.Contains("veicReboque_id"))
                                        {
                                            // ReadXml numbers the veicReboque rows from 0 in
                                            // document order, so the prop rows whose
                                            // veicReboque_id equals b belong to trailer b.
                                            DataRow[] drProp = dsMDFe.Tables["prop"].Select("veicReboque_id = " + b.ToString());
                                            if (drProp.Length > 0)
                                            {
                                                DR["proprietario"] = false;

                                                if (dsMDFe.Tables["prop"].Columns.Contains("CNPJ"))
                                                {
                                                    // A 14-character CNPJ is taken as the owner
                                                    // document. Otherwise the CPF column is read, which
                                                    // throws when the table has no CPF column, and the
                                                    // catch then clears the screen.
                                                    if (drProp[0]["CNPJ"].ToString().Length == 14)
                                                        DR["CNPJ"] = drProp[0]["CNPJ"].ToString();
                                                    else
                                                        DR["CNPJ"] = drProp[0]["CPF"].ToString();
                                                }
                                                else if (dsMDFe.Tables["prop"].Columns.Contains("CPF"))
                                                {
                                                    if (drProp[0]["CPF"].ToString().Length == 14)
                                                        DR["CNPJ"] = drProp[0]["CNPJ"].ToString();
                                                    else
                                                        DR["CNPJ"] = drProp[0]["CPF"].ToString();
                                                }
                                                DR["RNTRC"] = drProp[0]["RNTRC"];
                                                DR["xNome"] = drProp[0]["xNome"];
                                                DR["IE"] = drProp[0]["IE"];
                                                DR["UFProp"] = drProp[0]["UF"];
                                                string tprod = "";
                                                // The owner type is matched on the first character
                                                // of each colTpProReb item. The last match is kept,
                                                // and no match leaves the column empty.
                                                for (int i = 0; i < colTpProReb.Items.Count; i += 1)
                                                {
                                                    if (drProp[0]["tpProp"].ToString() == colTpProReb.Items[i].ToString().Substring(0, 1))
                                                    {
                                                        tprod = colTpProReb.Items[i].ToString();
                                                    }
                                                }
                                                DR["tpProp"] = tprod;
                                            }
                                        }
                                    }
                                    dtReboque.Rows.Add(DR);
                                }
                            }

                            dtPedagio.Rows.Clear();
                            if (dsMDFe.Tables.Contains("disp"))
                            {
                                for (int b = 0; b < dsMDFe.Tables["disp"].Rows.Count; b++)
                                {
                                    // Each toll voucher row copies the supplier CNPJ and the
                                    // payer's CNPJ or CPF. The purchase number is copied as it is,
                                    // and the value has its decimal dot turned into a comma.
                                    DataRow DR = dtPedagio.NewRow();
                                    DR["CNPJForn"] = dsMDFe.Tables["disp"].Rows[b]["CNPJForn"].ToString();
                                    if (dsMDFe.Tables["disp"].Columns.Contains("CNPJpg"))
                                        DR["CNPJPg"] = dsMDFe.Tables["disp"].Rows[b]["CNPJPg"].ToString();
                                    else if (dsMDFe.Tables["disp"].Columns.Contains("CPFpg"))
                                        DR["CNPJPg"] = dsMDFe.Tables["disp"].Rows[b]["CPFpg"].ToString();
                                    DR["nCompra"] = dsMDFe.Tables["disp"].Rows[b]["nCompra"].ToString();
                                    DR["vValePed"] = dsMDFe.Tables["disp"].Rows[b]["vValePed"].ToString().Replace(".", ",");
                                    dtPedagio.Rows.Add(DR);
                                }
                            }

                            dtLacres.Rows.Clear();
                            if (dsMDFe.Tables.Contains("lacres"))
                            {
                                for (int b = 0; b < dsMDFe.Tables["lacres"].Rows.Count; b++)
                                {
                                    DataRow DR = dtLacres.NewRow();
                                    // Each seal number becomes one dtLacres row. Without a lacres
                                    // table the grid stays empty.
                                    DR["nLacre"] = dsMDFe.Tables["lacres"].Rows[b]["nLacre"].ToString();
                                    dtLacres.Rows.Add(DR);
                                }
                            }
                            if (dsMDFe.Tables.Contains("prodPred"))
                            {
                                // tpCarga is a 1-based code mapped to the 0-based combo index, so
                                // "5" selects index 4. A code of 0 or beyond the item count
                                // throws.
                                cbTipoCargaProdPred.SelectedIndex = Convert.ToInt32(VerificaCampo(dsMDFe, "prodPred", "tpCarga", "0")) - 1;
                                txtProdutoPredominante.Text = VerificaCampo(dsMDFe, "prodPred", "xProd", "");
                                txtEanProdPred.Text = VerificaCampo(dsMDFe, "prodPred", "cEAN", "");
                                txtNCMProdPred.Text = VerificaCampo(dsMDFe, "prodPred", "NCM", "");
                            }
                            if (dsMDFe.Tables.Contains("infLocalCarrega"))
                            {
                                txtCEPCarregamento.Text = VerificaCampo(dsMDFe, "infLocalCarrega", "CEP", "");
                            }
                            if (dsMDFe.Tables.Contains("infLocalDescarrega"))
                            {
                                txtCEPDesc.Text = VerificaCampo(dsMDFe, "infLocalDescarrega", "CEP", "");
                            }
                            // The four payment grids are cleared together because their rows are
                            // linked through id_reg. Rows from another manifest would point at
                            // payments that are no longer shown.
                            dtiInfPag.Rows.Clear();
                            dtComp.Rows.Clear();
                            dtInfPrazo.Rows.Clear();
                            dtInfBanc.Rows.Clear();
                            if (dsMDFe.Tables.Contains("infPag"))
                            {
                                for (int ii = 0; ii < dsMDFe.Tables["infPag"].Rows.Count; ii++)
                                {
                                    DataRow DR = dtiInfPag.NewRow();

                                    // A payee with a CPF has an empty CNPJ column when another
                                    // payee has a CNPJ.
                                    if (VerificaCampo(dsMDFe, "infPag", "CNPJ", "", ii) != "")
                                    {
                                        // When none of CNPJ, CPF or idEstrangeiro applies, the
                                        // cnpj column stays unset.
                                        DR["cnpj"] = dsMDFe.Tables["infPag"].Rows[ii]["CNPJ"];
                                    }
                                    else if (dsMDFe.Tables["infPag"].Columns.Contains("CPF"))
                                    {
                                        DR["cnpj"] = dsMDFe.Tables["infPag"].Rows[ii]["CPF"];
                                    }
                                    else if (dsMDFe.Tables["infPag"].Columns.Contains("idEstrangeiro"))
                                    {
                                        DR["cnpj"] = dsMDFe.Tables["infPag"].Rows[ii]["idEstrangeiro"];
                                    }

                                    // xNome and xComp are optional in the XML, so a column may be
                                    // missing when no payment or component has it.
                                    DR["nome"] = VerificaCampo(dsMDFe, "infPag", "xNome", "", ii);
                                    DR["vContrato"] = dsMDFe.Tables["infPag"].Rows[ii]["vContrato"].ToString().Replace(".", ",");
                                    // The "as string" cast gives null for a non-string value.
                                    // Together with any code other than "0" or "1", that falls to
                                    // the default and shows "à Vista".
                                    switch (dsMDFe.Tables["infPag"].Rows[ii]["indPag"] as string)
                                    {
                                        case "0":
                                            DR["indPag"] = "0-Pagamento à Vista";
                                            break;
                                        case "1":
                                            DR["indPag"] = "1-Pagamento à Prazo";
                                            break;
                                        default:
                                            DR["indPag"] = "0-Pagamento à Vista";
                                            break;
                                    }
                                    // id_reg takes the infPag_id that ReadXml assigned to this
                                    // payment. The component, installment and bank rows below
                                    // store the same id, which ties them to this payment in the
                                    // grids.
                                    DR["id_reg"] = dsMDFe.Tables["infPag"].Rows[ii]["infPag_id"];
                                    dtiInfPag.Rows.Add(DR);
                                    // Comp and infBanc are read without a Contains check, so an
                                    // infPag without one of these child groups throws and the catch
                                    // clears the screen; infPrazo exists only for payments in
                                    // installments.
                                    DataRow[] drComp = dsMDFe.Tables["Comp"].Select("infPag_id =" + dsMDFe.Tables["infPag"].Rows[ii]["infPag_id"]?.ToString());
                                    for (int jj = 0; jj < drComp.Length; jj++)
                                    {
                                        DataRow DR2 = dtComp.NewRow();
                                        // The component code is kept with its two digits. Any code
                                        // other than "01", "02" or "03", including a missing one,
                                        // is shown as "99 – Outros".
                                        switch (drComp[jj]["tpComp"] as string)
                                        {
                                            case "01":
                                                DR2["tpComp"] = "01 - Vale Pedágio";
                                                break;
                                            case "02":
                                                DR2["tpComp"] = "02 - Impostos, taxas e contribuições";
                                                break;
                                            case "03":
                                                DR2["tpComp"] = "03 - Despesas(bancárias, meios de pagamento, outras)";
                                                break;
                                            case "99":
                                                DR2["tpComp"] = "99 – Outros";
                                                break;
                                            default:
                                                DR2["tpComp"] = "99 – Outros";
                                                break;
                                        }

                                        // The component value has its decimal dot turned into a
                                        // comma. xComp is copied only when some component in the
                                        // XML had it.
                                        DR2["vComp"] = drComp[jj]["vComp"].ToString().Replace(".", ",");
                                        if (dsMDFe.Tables["Comp"].Columns.Contains("xComp"))
                                            DR2["xComp"] = drComp[jj]["xComp"];
                                        DR2["id_reg"] = drComp[jj]["infPag_id"];
                                        dtComp.Rows.Add(DR2);
                                    }

                                    // Without an infPrazo table an empty array is used, so a cash
                                    // payment adds no installment rows.
                                    DataRow[] drInfPrazo = !dsMDFe.Tables.Contains("infPrazo") ? new DataRow[0] : dsMDFe.Tables["infPrazo"].Select("infPag_id =" + dsMDFe.Tables["infPag"].Rows[ii]["infPag_id"]?.ToString());
                                    for (int jj = 0; jj < drInfPrazo.Length; jj++)
                                    {
                                        DataRow DR3 = dtInfPrazo.NewRow();
                                        DR3["nParcela"] = drInfPrazo[jj]["nParcela"];
                                        // The due date is parsed and written back as
                                        // day/month/year text for the grid.
                                        DR3["dVenc"] = Convert.ToDateTime(drInfPrazo[jj]["dVenc"]).ToString("dd/MM/yyyy");
                                        DR3["vParcela"] = drInfPrazo[jj]["vParcela"].ToString().Replace(".", ",");
                                        DR3["id_reg"] = drInfPrazo[jj]["infPag_id"];
                                        dtInfPrazo.Rows.Add(DR3);
                                    }

                                    DataRow[] drInfBanc = dsMDFe.Tables["infBanc"].Select("infPag_id =" + dsMDFe.Tables["infPag"].Rows[ii]["infPag_id"]?.ToString());
                                    for (int jj = 0; jj < drInfBanc.Length; jj++)
                                    {
                                        DataRow DR4 = dtInfBanc.NewRow();
                                        // codBanco, codAgencia and CNPJIPEF each exist as columns
                                        // only if some infBanc in the XML had them, so each one is
                                        // checked separately.
                                        if (dsMDFe.Tables["infBanc"].Columns.Contains("codBanco"))
                                        {
                                            DR4["codBanco"] = drInfBanc[jj]["codBanco"];
                                        }
                                        if (dsMDFe.Tables["infBanc"].Columns.Contains("codAgencia"))
                                        {
                                            DR4["codAgencia"] = drInfBanc[jj]["codAgencia"];
                                        }
                                        if (dsMDFe.Tables["infBanc"].Columns.Contains("CNPJIPEF"))
                                        {
                                            DR4["CNPJIPEF"] = drInfBanc[jj]["CNPJIPEF"];
                                        }
                                        DR4["id_reg"] = drInfBanc[jj]["infPag_id"];
                                        dtInfBanc.Rows.Add(DR4);
                                    }
                                }

                            }

                            // The waterway fields are written through md_01_00 rather than
                            // directly, and only when an aquav group exists.
                            if (dsMDFe.Tables.Contains("aquav"))
                            {
                                md_01_00.txtIrinNavio.Text = VerificaCampo(dsMDFe, "aquav", "irin", "");
                                md_01_00.txtCodTipoEmb.Text = VerificaCampo(dsMDFe, "aquav", "tpEmb", "");
                                md_01_00.txtEmbarcacaoNavio.Text = VerificaCampo(dsMDFe, "aquav", "cEmbar", "");
                                md_01_00.txtNomeEmbarcacao.Text = VerificaCampo(dsMDFe, "aquav", "xEmbar", "");
                                md_01_00.txtViagemNavio.Text = VerificaCampo(dsMDFe, "aquav", "nViag", "");
                                md_01_00.txtCodPortoEmbarque.Text = VerificaCampo(dsMDFe, "aquav", "cPrtEmb", "");
                                md_01_00.txtCodPortoDestino.Text = VerificaCampo(dsMDFe, "aquav", "cPrtDest", "");
                            }

                            // The air modal fields are filled only when an aereo group exists. The
                            // flight date is given the current time as its default string.
                            if (dsMDFe.Tables.Contains("aereo"))
                            {
                                md_01_00.txtNacionalidade.Text = VerificaCampo(dsMDFe, "aereo", "nac", "");
                                md_01_00.txtMatricula.Text = VerificaCampo(dsMDFe, "aereo", "matr", "");
                                md_01_00.txtAerodromoEmb.Text = VerificaCampo(dsMDFe, "aereo", "cAerEmb", "");
                                md_01_00.dtDataVoo.Value = Convert.ToDateTime(VerificaCampo(dsMDFe, "aereo", "dVoo", DateTime.Now.ToString()));
                                md_01_00.txtNroVoo.Text = VerificaCampo(dsMDFe, "aereo", "nVoo", "");
                                md_01_00.txtAerodromoDest.Text = VerificaCampo(dsMDFe, "aereo", "cAerDes", "");
                            }

                            // The rail fields are filled only for a trem group. The release date
                            // is given the current time as its default string, and the wagon count
                            // "0".
                            if (dsMDFe.Tables.Contains("trem"))
                            {
                                txtPrefixoTrem.Text = VerificaCampo(dsMDFe, "trem", "xPref", "");
                                dtDataLibTrem.Value = Convert.ToDateTime(VerificaCampo(dsMDFe, "trem", "dhTrem", DateTime.Now.ToString()));
                                txtOrigemTrem.Text = VerificaCampo(dsMDFe, "trem", "xOri", "");
                                txtDestinoTrem.Text = VerificaCampo(dsMDFe, "trem", "xDest", "");
                                txtQtdVagoes.Text = VerificaCampo(dsMDFe, "trem", "qVag", "0");
                            }

                            if (dsMDFe.Tables.Contains("vag"))
                            {
                                // Each wagon row turns the decimal dots of the weights and TU into
                                // commas. tpVag and nSeq are read with the row index, while serie
                                // and nVag are read directly.
                                for (int ii = 0; ii < dsMDFe.Tables["vag"].Rows.Count; ii++)
                                {
                                    DataRow DR = dtVagoes.NewRow();
                                    DR["pesoBC"] = dsMDFe.Tables["vag"].Rows[ii]["pesoBC"].ToString().Replace(".", ",");
                                    DR["pesoR"] = dsMDFe.Tables["vag"].Rows[ii]["pesoR"].ToString().Replace(".", ",");
                                    DR["tpVag"] = VerificaCampo(dsMDFe, "vag", "tpVag", "", ii);
                                    DR["serie"] = dsMDFe.Tables["vag"].Rows[ii]["serie"];
                                    DR["nVag"] = dsMDFe.Tables["vag"].Rows[ii]["nVag"];
                                    DR["nSeq"] = VerificaCampo(dsMDFe, "vag", "nSeq", "", ii);
                                    DR["TU"] = dsMDFe.Tables["vag"].Rows[ii]["TU"].ToString().Replace(".", ",");
                                    dtVagoes.Rows.Add(DR);
                                }
                            }
                            dtConhecimento.Rows.Clear();
                            if (dsMDFe.Tables.Contains("infCTe"))
                            {
                                for (int ii = 0; ii < dsMDFe.Tables["infCTe"].Rows.Count; ii++)
                                {
                                    DataRow DR = dtConhecimento.NewRow();
                                    // The grid number is taken from the access key. Characters 26
                                    // to 34 of the 44-digit key hold the document number, hence
                                    // Substring(25, 9).
                                    DR["chCTe"] = dsMDFe.Tables["infCTe"].Rows[ii]["chCTe"].ToString();
                                    DR["modelo"] = "E";
                                    DR["ncT"] = dsMDFe.Tables["infCTe"].Rows[ii]["chCTe"].ToString().Substring(25, 9);
                                    // The key is looked up in the city map built from the
                                    // XmlDocument. A CTe not found there keeps an empty cidade.
                                    DataRow[] localizaCidade = dtCteNoXML.Select("chave = '" + dsMDFe.Tables["infCTe"].Rows[ii]["chCTe"].ToString() + "'");
                                    if (localizaCidade.Length > 0)
                                    {
                                        // The city is joined to the uf of the first unloading
                                        // place, giving for example "Campinas/SP" when that row's
                                        // uf is "SP".
                                        DR["cidade"] = localizaCidade[0]["cidade"]?.ToString() + "/" + dtLocDesc.Rows[0]["uf"]?.ToString();
                                    }
                                    dtConhecimento.Rows.Add(DR);
                                }
                            }

                            if (dsMDFe.Tables.Contains("infNFePrestParcial"))
                            {
                                for (int ii = 0; ii < dsMDFe.Tables["infNFePrestParcial"].Rows.Count; ii++)
                                {
                                    // Partial-delivery NFe rows are linked to their CTe through
                                    // the infCTe_Id relation column, so infCTe must exist whenever
                                    // infNFePrestParcial does.
                                    DataRow[] drCte = dsMDFe.Tables["infCTe"].Select("infCTe_Id = " + dsMDFe.Tables["infNFePrestParcial"].Rows[ii]["infCTe_Id"]?.ToString());
                                    if (drCte.Length > 0)
                                    {
                                        // The CTe number is cut from its key the same way as for
                                        // the CTe grid and stored next to the NF-e key.
                                        string nCte = drCte[0]["chCte"].ToString().Substring(25, 9);
                                        DataRow dR = dtindPrestacaoParcial.NewRow();
                                        dR["chNFe"] = dsMDFe.Tables["infNFePrestParcial"].Rows[ii]["chNFe"];
                                        dR["cte"] = nCte;
                                        dtindPrestacaoParcial.Rows.Add(dR);
                                    }
                                }
                            }

                            dtNF.Rows.Clear();
                            if (dsMDFe.Tables.Contains("infNFe"))
                            {
                                for (int ii = 0; ii < dsMDFe.Tables["infNFe"].Rows.Count; ii++)
                                {
                                    DataRow DR = dtNF.NewRow();
                                    DR["chNFe"] = dsMDFe.Tables["infNFe"].Rows[ii]["chNFe"].ToString();
                                    // Converting the nine key digits to an integer drops leading
                                    // zeros, so "000001234" becomes 1234.
                                    DR["nNF"] = Convert.ToInt32(dsMDFe.Tables["infNFe"].Rows[ii]["chNFe"].ToString().Substring(25, 9));
                                    DR["modelo"] = "E";
                                    // The XML keeps no value or weight per NF-e; they are read again from the invoice by its key.
                                    DataTable dtNota = ConsultaSQL.RetornaDataSet("SELECT total, peso_bruto FROM nota WHERE empresa_id = @empresa AND uso = 6 AND modelo_nota = 9 AND nfe_chave_acesso = @chave",
                                        new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("chave", DR["chNFe"].ToString())).Tables[0];
                                    // When no invoice with this key exists for the company, vNF
                                    // and peso stay unset.
                                    if (dtNota.Rows.Count > 0)
                                    {
                                        DR["vNF"] = dtNota.Rows[0]["total"];
                                        DR["peso"] = dtNota.Rows[0]["peso_bruto"];
                                    }
                                    DataRow[] localizaCidade = dtCteNoXML.Select("chave = '" + dsMDFe.Tables["infNFe"].Rows[ii]["chNFe"].ToString() + "'");
                                    if (localizaCidade.Length > 0)
                                    {
                                        DR["cidade"] = localizaCidade[0]["cidade"]?.ToString() + "/" + dtLocDesc.Rows[0]["uf"]?.ToString();
                                    }
                                    dtNF.Rows.Add(DR);
                                }
                            }

                            dtMDFeDocs.Rows.Clear();
                            if (dsMDFe.Tables.Contains("infMDFeTransp"))
                            {
                                for (int j = 0; j < dsMDFe.Tables["infMDFeTransp"].Rows.Count; j++)
                                {

                                    DataRow DR = dtMDFeDocs.NewRow();
                                    DR["chMDFe"] = dsMDFe.Tables["infMDFeTransp"].Rows[j]["chMDFe"].ToString();
                                    // The number of the referenced MDF-e is cut from positions 26
                                    // to 34 of its key and converted to an integer. A key shorter
                                    // than 34 characters throws.
                                    DR["mdfe"] = Convert.ToInt32(dsMDFe.Tables["infMDFeTransp"].Rows[j]["chMDFe"].ToString().Substring(25, 9));
                                    DR["indReentrega"] = VerificaCampo(dsMDFe, "infMDFeTransp", "indReentrega", "", j);
                                    dtMDFeDocs.Rows.Add(DR);
                                    // The city is set after the row has been added, which still
                                    // works because DR is the row now held by the table.
                                    DataRow[] localizaCidade = dtCteNoXML.Select("chave = '" + dsMDFe.Tables["infMDFeTransp"].Rows[j]["chMDFe"].ToString() + "'");
                                    if (localizaCidade.Length > 0)
                                    {
                                        DR["cidade"] = localizaCidade[0]["cidade"]?.ToString() + "/" + dtLocDesc.Rows[0]["uf"]?.ToString();
                                    }
                                }
                            }

                            if (dsMDFe.Tables.Contains("seg"))
                            {
                                // One seguro row is added for each seg row of the XML.
                                for (int ii = 0; ii < dsMDFe.Tables["seg"].Rows.Count; ii++)
                                {
                                    DataRow DR = dtSeguroCarga.NewRow();
                                    // Only the exact text "1" selects the emitter. Any other value
                                    // selects the contractor, including the passed default text if
                                    // it is what comes back.
                                    if (VerificaCampo(dsMDFe, "infResp", "respSeg", "1- Emitente do MDF-e", ii) == "1")
                                        DR["respSeg"] = "1-Emitente do MDF-e";
                                    else
                                        DR["respSeg"] = "2-Responsável pela contratação do serviço de transporte (contratante)";
                                    // Each seg has one infResp and one infSeg, so row ii of those
                                    // tables belongs to seg row ii. A CPF responsible party has an
                                    // empty CNPJ column when another row has a CNPJ.
                                    if (VerificaCampo(dsMDFe, "infResp", "CNPJ", "", ii) != "")
                                        DR["CNPJ"] = VerificaCampo(dsMDFe, "infResp", "CNPJ", "", ii);
                                    else if (dsMDFe.Tables["infResp"].Columns.Contains("CPF"))
                                        DR["CNPJ"] = VerificaCampo(dsMDFe, "infResp", "CPF", "", ii);
                                    DR["xSeg"] = VerificaCampo(dsMDFe, "infSeg", "xSeg", "", ii);
                                    DR["CNPJ_Seguradora"] = VerificaCampo(dsMDFe, "infSeg", "CNPJ", "", ii);
                                    dtSeguroCarga.Rows.Add(DR);
                                }
                                // The policy and endorsement numbers are read without a row index,
                                // so a single value is shown even when there are several seg rows.
                                txtApoliceSeg.Text = VerificaCampo(dsMDFe, "seg", "nApol", "");
                                txtAverbacaoSeg.Text = VerificaCampo(dsMDFe, "seg", "nAver", "");
                            }

                            txtTotalCTEMani.Text = VerificaCampo(dsMDFe, "tot", "qCTe", "0");
                            txtTotalNFeMani.Text = VerificaCampo(dsMDFe, "tot", "qNFe", "0");
                            txtTotalMDFe.Text = VerificaCampo(dsMDFe, "tot", "qMDFe", "0");
                            // The totals come from the tot group. The cargo value and weight have
                            // their decimal dot turned into a comma, for example "12.50" shows as
                            // "12,50".
                            txtTotalValMerc.Text = VerificaCampo(dsMDFe, "tot", "vCarga", "0,00").Replace(".", ",");
                            // cUnid is 1-based and the unit combo is 0-based, so "1" selects index
                            // 0.
                            cbUnidPesoBruto.SelectedIndex = Convert.ToInt32(VerificaCampo(dsMDFe, "tot", "cUnid", "1")) - 1;
                            txtPesoBruto.Text = VerificaCampo(dsMDFe, "tot", "qCarga", "0,00").Replace(".", ",");

                            txtDadosAdicionais.Text = VerificaCampo(dsMDFe, "infAdic", "infAdFisco", "").Trim();
                            txtDadosContribuinte.Text = VerificaCampo(dsMDFe, "infAdic", "infCpl", "").Trim();

                            // The authorization protocol is taken from the first infProt row. In
                            // the "Fechado" branch an empty protocol keeps sending enabled, and a
                            // protocol shows the close-out button instead.
                            if (dsMDFe.Tables.Contains("infProt"))
                            {
                                if (dsMDFe.Tables["infProt"].Rows.Count > 0)
                                    protocolo_mdfe = dsMDFe.Tables["infProt"].Rows[0]["nProt"].ToString();
                            }

                            // percentual selects the status shown: 0 "Estornado", 1 "Fechado", 2
                            // "Cancelado", 3 "Enviado", 4 "Encerrado". Any other value leaves the
                            // panels and buttons as they were.
                            if (Convert.ToInt32(dtMDFe.Rows[0]["percentual"]) == 0)
                            {
                                // Status 0 is the only one that leaves the panels editable and
                                // enables saving and sending. It also hides the reversal,
                                // close-out and cancel buttons.
                                mdfe_fechado = false;
                                HabilitaPaineis(true);
                                tbrSalvarMDFe.Enabled = true;
                                tbrEnviarMDFe.Enabled = true;
                                possui_mdfe = true;
                                tbrEstornarMDFe.Visible = false;
                                tbrEncerrarMDFe.Visible = false;
                                tbrCancelarMDFe.Visible = false;
                                // The XML tab is put back at index 1 before the DANFE tab is
                                // inserted at index 2, so the two keep that order.
                                if (!tabMae.Contains(tabXML))
                                    tabMae.TabPages.Insert(1, tabXML);
                                lblStatusMDFe.Text = "Estornado";

                                // aut_fechar_tela is set to false before the validation handler is
                                // called directly, with a new sender and event args.
                                aut_fechar_tela = false;
                                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());

                            }
                            else if (Convert.ToInt32(dtMDFe.Rows[0]["percentual"]) == 1)
                            {
                                // A closed manifest locks the panels and shows the reversal
                                // button. tbrEncerrarMDFe is hidden first, then shown again below
                                // only when a protocol exists.
                                mdfe_fechado = true;

                                tbrEncerrarMDFe.Visible = false;
                                HabilitaPaineis(false);
                                tbrEnviarMDFe.Enabled = string.IsNullOrEmpty(protocolo_mdfe);
                                tbrSalvarMDFe.Enabled = false;
                                tbrEstornarMDFe.Visible = true;
                                tbrEncerrarMDFe.Visible = !string.IsNullOrEmpty(protocolo_mdfe);
                                tbrCancelarMDFe.Visible = false;
                                possui_mdfe = true;

                                aut_fechar_tela = true;

                                if (!tabMae.Contains(tabXML))
                                    tabMae.TabPages.Insert(1, tabXML);
                                lblStatusMDFe.Text = "Fechado";
                            }
                            else if (Convert.ToInt32(dtMDFe.Rows[0]["percentual"]) == 2)
                            {
                                // A cancelled manifest disables every action and, unlike the other
                                // statuses, does not put the XML tab back.
                                mdfe_fechado = true;
                                HabilitaPaineis(false);
                                tbrSalvarMDFe.Enabled = false;
                                tbrEnviarMDFe.Enabled = false;
                                tbrEstornarMDFe.Visible = false;
                                tbrEncerrarMDFe.Visible = false;
                                tbrCancelarMDFe.Visible = false;
                                possui_mdfe = true;

                                aut_fechar_tela = true;

                                lblStatusMDFe.Text = "Cancelado";
                            }
                            else if (Convert.ToInt32(dtMDFe.Rows[0]["percentual"]) == 3)
                            {
                                // A sent manifest locks editing and sending but offers close-out
                                // and cancel.
                                mdfe_fechado = true;
                                tbrEncerrarMDFe.Visible = true;
                                tbrEnviarMDFe.Enabled = false;
                                tbrSalvarMDFe.Enabled = false;
                                HabilitaPaineis(false);
                                tbrEstornarMDFe.Visible = false;
                                tbrCancelarMDFe.Visible = true;
                                possui_mdfe = true;

                                aut_fechar_tela = true;

                                if (!tabMae.Contains(tabXML))
                                    tabMae.TabPages.Insert(1, tabXML);
                                lblStatusMDFe.Text = "Enviado";
                            }
                            else if (Convert.ToInt32(dtMDFe.Rows[0]["percentual"]) == 4)
                            {
                                // A closed-out manifest locks the panels and hides all of the
                                // MDF-e action buttons.
                                mdfe_fechado = true;

                                tbrEncerrarMDFe.Visible = false;
                                tbrEnviarMDFe.Enabled = false;
                                tbrSalvarMDFe.Enabled = false;
                                HabilitaPaineis(false);
                                tbrEstornarMDFe.Visible = false;
                                tbrCancelarMDFe.Visible = false;
                                possui_mdfe = true;

                                aut_fechar_tela = true;

                                if (!tabMae.Contains(tabXML))
                                    tabMae.TabPages.Insert(1, tabXML);
                                lblStatusMDFe.Text = "Encerrado";
                            }

                            // The DANFE tab is put back for every status, including one that
                            // matched no branch above.
                            if (!tabMae.Contains(tabDanfe))
                                tabMae.TabPages.Insert(2, tabDanfe);
                            btnPesquisaSefaz.Enabled = true;
                            // These last steps run only when the whole load succeeded. The city
                            // panel is hidden once a manifest is shown.
                            EsconderMostrarPaineisNota(true);
                            pnCidade.Visible = false;
                        }
                        catch (Exception e)
                        {
                            // Any exception in the load, such as a bad date, a combo index out of
                            // range or a missing table, is shown, logged with the form name, the
                            // method name and the stack trace, and then LimparDados resets the
                            // form.
                            MessageBox.Show(e.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            sqlPadrao.relata_erros(Name, e.Message, "CarregarMDFe()", e.StackTrace);
                            LimparDados();
                        }
                    }
                    else
                    {
                        // The not-found case clears the typed number and marks that no manifest is
                        // loaded.
                        mdfe_existente = false;
                        txtMDFe.Clear();
                        MessageBox.Show("MDFe não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
            // The tab control is redrawn on every call, including when the input was blank or the
            // number was not found.
            tabMae.Refresh();
        }
    }
}
