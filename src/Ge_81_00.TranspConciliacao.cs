/*
 * Runs two electronic-invoice events, carrier notification and financial reconciliation, and keeps
 * the stored returned XML for each invoice. For either event the user first looks up an invoice,
 * which fills the access key and the related documents. Then a button checks the fields, asks for
 * confirmation, calls nf_e and reads nf_e.sucesso_cancelamento_eventos and nf_e.vStrXmlRetorno,
 * which are only meaningful after that call. A separate path imports a returned invoice XML file
 * into atividade_economica and drops the older rows for that invoice. A verification tab lists the
 * archived rows for a date range, keeping one row per invoice in dtVerArquivos. Every query is
 * limited to the company in Empresa.
 */
namespace nota
{
    using Meus_Controles;
    using Mestre;
    using Mestre.classes;
    using Mestre.Properties;
    using padrao;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Ge_81_00 : Form_pai2
    {
        /// <summary>
        /// Walks the MDI children of Ge_00_00.mestre and returns true at the first one whose Name
        /// equals nome_form, or false when none match. When the match is "Cc_01_00", that child is
        /// also stored in the cc_01_00 field so the caller can reuse the open form. If nothing
        /// matches, cc_01_00 keeps whatever it held before.
        /// </summary>
        public bool VerificaCCeAberto(string nome_form)
        {
            for(int i = 0; i < Ge_00_00.mestre.MdiChildren.GetLength(0); ++i)
            {
                if(Ge_00_00.mestre.MdiChildren[i].Name.ToString() == nome_form)
                {
                    if(nome_form == "Cc_01_00")
                    {
                        cc_01_00 = (Cc_01_00) Ge_00_00.mestre.MdiChildren[i];
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Every click on the SSL check box saves through SalvarVersao. Nothing else happens here,
        /// so any persistence rules live in that method.
        /// </summary>
        private void ckUtilizarSSL_Click(object sender, EventArgs e)
        {
            SalvarVersao();
        }

        private void btnLocTransp_Click(object sender, EventArgs e)
        {
            // A new search dialog is created on every click, so no earlier selection carries over.
            ge_63_00 = new Ge_63_00(this.Name);
            // Tipo_Consulta 1 and TipoFiltro 5 are passed as given. What they select is decided
            // inside Ge_63_00.
            ge_63_00.Tipo_Consulta = 1;
            ge_63_00.TipoFiltro = 5;
            ge_63_00.ShowDialog();

            // drRetorno stays null when the user closes the dialog without choosing a row. In that
            // case the carrier fields keep their previous values.
            if(ge_63_00.drRetorno != null)
            {
                // The record id goes into Tag, not Text. Tag is the value that other code resets
                // to "0" when no carrier is selected.
                txtCNPJTransp.Tag = ge_63_00.drRetorno["record_id"];
                txtCNPJTransp.Text = ge_63_00.drRetorno["cgc_cic"].ToString();
                txtNomeTransportadora.Text = ge_63_00.drRetorno["nome"].ToString();
            }
        }

        /// <summary>
        /// Only Return or Tab starts the lookup, so typing a document does nothing until the user
        /// confirms it.
        /// </summary>
        private void txtCNPJTransp_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                try
                {
                    if(string.IsNullOrEmpty(txtCNPJTransp.Text.Trim()))
                    {
                        throw new Exception("Digite um CNPJ ou CPF!");
                    }

                    // Only the trimmed length is checked: 11 characters for a CPF or 14 for a
                    // CNPJ. Digits and check digits are not tested here.
                    if(txtCNPJTransp.Text.Trim().Length != 11 && txtCNPJTransp.Text.Trim().Length != 14)
                    {
                        throw new Exception("O CPF deve ter 11 número e o CNPJ deve ter 14 números. Verifique!");
                    }

                    DataTable dtTransportadora = new DataTable();
                    comandos_sql sql = new comandos_sql();
                    // Merging into an empty table with MissingSchemaAction.Add copies the result's
                    // columns. Single quotes are doubled before the document is placed in the SQL
                    // text.
                    dtTransportadora.Merge(sql.RetornaDataSet("SELECT record_id, cgc_cic, nome FROM diversos WHERE cgc_cic = '" + txtCNPJTransp.Text.Trim().Replace("'", "''") + "'").Tables[0], true, MissingSchemaAction.Add);

                    // When no row matches, no message is shown. Tag and the carrier name keep
                    // whatever they held before.
                    if(dtTransportadora.Rows.Count > 0)
                    {
                        // Only the first row is used, even if several entries in diversos share
                        // the same document.
                        txtCNPJTransp.Tag = dtTransportadora.Rows[0]["record_id"];
                        txtCNPJTransp.Text = dtTransportadora.Rows[0]["cgc_cic"].ToString();
                        txtNomeTransportadora.Text = dtTransportadora.Rows[0]["nome"].ToString();
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On any failure, including the two validation errors above, Tag is reset to
                    // "0". This marks that no carrier is linked.
                    txtCNPJTransp.Tag = "0";
                }
            }
        }

        private void btnLocalizarNotaTransp_Click(object sender, EventArgs e)
        {
            // The button passes true. The author combo handler calls the same method with false.
            LocalizarNotaTransp(true);
        }

        /// <summary>
        /// Fills the access key and the event author's document for the invoice typed in
        /// txtNumeroNotaTransp. It returns silently when the text is blank or does not parse as a
        /// long. The invoice is read from nota joined to diversos for the client's document. It
        /// stops with a message when a carrier is already set or when protocolo_nfe is empty, so
        /// only protocolled invoices without a carrier get through.
        /// </summary>
        public void LocalizarNotaTransp(bool mostrar_msg)
        {
            comandos_sql sql = new comandos_sql();

            if(string.IsNullOrWhiteSpace(txtNumeroNotaTransp.Text.Trim()) == true) return;

            long numeroNota;
            // Parsing to a long before building the SQL means only digits and a sign reach the
            // query text.
            if(!long.TryParse(txtNumeroNotaTransp.Text.Trim(), out numeroNota)) return;

            // uso is 6 when ckTransNotaSaida is checked and 7 otherwise. Empresa limits the search
            // to the current company.
            DataTable dtTransportadora = sql.RetornaDataSet(@"SELECT n.nota, n.uso, n.transportadora, n.nfe_chave_acesso, n.protocolo_nfe, d.cgc_cic as cnpj_cliente 
                                                                 FROM nota n, diversos d 
                                                                 WHERE n.cliente_id = d.record_id 
                                                                 AND nota = " + numeroNota.ToString() + @"
                                                                 AND uso = " + (ckTransNotaSaida.Checked ? "6" : "7") + @"
                                                                 AND empresa_id = " + Empresa.ToString()).Tables[0];

            if(dtTransportadora.Rows.Count > 0)
            {
                // Any value above zero in the transportadora column blocks the event, and the key
                // fields are left untouched.
                if(Convert.ToInt32(dtTransportadora.Rows[0]["transportadora"]) > 0)
                {
                    MessageBox.Show("Transportadora já informada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if(string.IsNullOrEmpty(dtTransportadora.Rows[0]["protocolo_nfe"].ToString().Trim()))
                {
                    MessageBox.Show("Essa nota ainda não foi enviada ao sefaz!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                txtChaveAcessoTransp.Text = dtTransportadora.Rows[0]["nfe_chave_acesso"].ToString();

                // The author document depends on the combo index: 0 takes the company CNPJ from
                // Settings, 1 takes the client's document, and 2 copies the carrier text box. Any
                // other index leaves txtCNPJAutTransp as it was.
                if(cbAutorEventoTransp.SelectedIndex == 0)
                {
                    txtCNPJAutTransp.Text = Settings.Default.SettingCnpj;
                }
                else if(cbAutorEventoTransp.SelectedIndex == 1)
                {
                    txtCNPJAutTransp.Text = dtTransportadora.Rows[0]["cnpj_cliente"].ToString();
                }
                else if(cbAutorEventoTransp.SelectedIndex == 2)
                {
                    txtCNPJAutTransp.Text = txtCNPJTransp.Text;
                }
            }
            else
            {
                MessageBox.Show("Nota não localzada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnEnviarTransportadora_Click(object sender, EventArgs e)
        {
            // The key must be exactly 44 characters after trimming. The empty test only adds a
            // check for blank text.
            if(string.IsNullOrEmpty(txtChaveAcessoTransp.Text.Trim()) || txtChaveAcessoTransp.Text.Trim().Length != 44)
            {
                MessageBox.Show("Chave de acesso inválida! Deve ter 44 números!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The carrier document must be present and have 11 or 14 characters. A blank field and
            // a wrong length show the same message.
            if(!string.IsNullOrEmpty(txtCNPJTransp.Text.Trim()))
            {
                if(txtCNPJTransp.Text.Trim().Length != 14 && txtCNPJTransp.Text.Trim().Length != 11)
                {
                    MessageBox.Show("CNPJ inválido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                MessageBox.Show("CNPJ inválido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Nothing is sent unless the user answers Yes.
            if(DialogResult.Yes == MessageBox.Show("Deseja informar a transportadora ao SEFAZ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // The carrier document goes untrimmed and the author is the one the author combo
                // chose. Both combo values contribute only their first character as a code.
                nf_e.eventoTransportadora(txtChaveAcessoTransp.Text.Trim(), 1, txtCondUsoTransp.Text.Trim(), txtCNPJTransp.Text, txtCNPJAutTransp.Text.Trim(), cbTipoAutTransp.Text.Substring(0, 1), cbAutorEventoTransp.Text.Substring(0, 1));

                // The reply is parsed only when the event call reports success. A reply without
                // infEvento shows the batch-level status, or the raw reply when that is missing
                // too.
                if(nf_e.sucesso_cancelamento_eventos)
                {
                    DataSet dsXmlRetorno = new DataSet();
                    // ReadXml turns each nested element of the reply into a table named after it.
                    // That is why infEvento and retEnvEvento are looked up as tables and their
                    // first rows are read.
                    XmlTextReader reader = new XmlTextReader(new StringReader(nf_e.vStrXmlRetorno.Trim()));

                    dsXmlRetorno.ReadXml(reader);

                    if(!dsXmlRetorno.Tables.Contains("infEvento"))
                    {
                        MessageBox.Show(dsXmlRetorno.Tables.Contains("retEnvEvento") ? dsXmlRetorno.Tables["retEnvEvento"].Rows[0]["cStat"].ToString() + " - " + dsXmlRetorno.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString() : nf_e.vStrXmlRetorno.Trim(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if(dsXmlRetorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135")
                    {
                        MessageBox.Show("Evento registrado com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After success the invoice number, key and carrier are cleared, and Tag
                        // returns to "0". The author document and the usage-condition text are
                        // kept.
                        txtNumeroNotaTransp.Clear();
                        txtChaveAcessoTransp.Clear();
                        txtCNPJTransp.Clear();
                        txtCNPJTransp.Tag = "0";
                        txtNomeTransportadora.Clear();
                    }
                    else
                    {
                        MessageBox.Show(dsXmlRetorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Indexes 0 and 1 clear the author document and rerun the invoice lookup, which refills it
        /// from Settings or from the client. If the lookup stops early, for example because the
        /// invoice number is blank, the field stays empty. Any other index copies the carrier
        /// document directly, without a lookup.
        /// </summary>
        private void cbAutorEventoTransp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbAutorEventoTransp.SelectedIndex == 0)
            {
                txtCNPJAutTransp.Text = "";
                LocalizarNotaTransp(false);
            }
            else if(cbAutorEventoTransp.SelectedIndex == 1)
            {
                txtCNPJAutTransp.Text = "";
                LocalizarNotaTransp(false);
            }
            else
            {
                txtCNPJAutTransp.Text = txtCNPJTransp.Text;
            }
        }

        /// <summary>
        /// Imports a returned invoice XML file for the invoice typed in
        /// txt_localizar_nota_consulta. It does nothing when that box is empty or when the file
        /// dialog is closed without a file. It also stops silently when the number does not parse
        /// as a long, even though this is checked only after the dialog.
        /// </summary>
        private void btnLocaArqXML_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txt_localizar_nota_consulta.Text.Trim()) == false)
            {
                OpenFileDialog dialog = new OpenFileDialog();

                dialog.Filter = "*.xml|";
                dialog.ShowDialog();

                if(dialog.FileName != "")
                {
                    long numeroNota;
                    if(!long.TryParse(txt_localizar_nota_consulta.Text.Trim(), out numeroNota)) return;

                    comandos_sql sql = new comandos_sql();
                    // This loads the invoice with uso 6 and modelo_nota 9 for this company,
                    // together with the client's name from diversos. hora_saida is cast to an
                    // interval in the query.
                    DataTable dtNota = sql.RetornaDataSet(@"SELECT Cast(n.hora_saida as interval) As hora_saida, n.* ,d.nome FROM nota n , diversos d WHERE n.cliente_id =d.record_id 
                                                                AND n.empresa_id = " + Empresa.ToString() + @" AND n.uso = 6 AND n.modelo_nota = 9 and n.nota = " + numeroNota.ToString() + @" ORDER BY n.nota").Tables[0];
                    // The archive rows already stored for this invoice are read before the insert.
                    // Because of this, the new row is never among the rows deleted later.
                    DataTable dtXml = sql.RetornaDataSet(@"SELECT record_id, nota, xml,situacao FROM atividade_economica WHERE empresa_id = " + Empresa.ToString() + @" 
                                                                and nota = " + numeroNota.ToString() + " AND uso = 6 AND modelo_nota = 9").Tables[0];

                    if(dtNota.Rows.Count > 0)
                    {
                        // The whole chosen file is read into memory and parsed into a DataSet.
                        // Each element becomes a table with the same name.
                        StreamReader devolucao = new StreamReader(dialog.FileName);

                        try
                        {
                            DataSet dsXmlRetorno = new DataSet();
                            Int64 rt;
                            string xml_devolucao = devolucao.ReadToEnd(), dtNotaEmissao, dtProtocolo, comandoSQL;
                            XmlTextReader reader = new XmlTextReader(new StringReader(xml_devolucao));

                            dsXmlRetorno.ReadXml(reader); // LEITURA DO XML         

                            // The file must contain NFe, ide and protNFe elements. Each missing
                            // piece stops the import with its own message before anything is
                            // written.
                            if(!dsXmlRetorno.Tables.Contains("NFe"))
                            {
                                MessageBox.Show("XML inválido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            if(!dsXmlRetorno.Tables.Contains("ide"))
                            {
                                MessageBox.Show("XML inválido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            if(!dsXmlRetorno.Tables.Contains("protNFe"))
                            {
                                MessageBox.Show("XML não possui informações de protocolo", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // nNF from the XML must equal the invoice number in the database. This
                            // stops a file for another invoice from being stored under this one.
                            if(Convert.ToInt32(dsXmlRetorno.Tables["ide"].Rows[0]["nNF"]) != Convert.ToInt32(dtNota.Rows[0]["nota"]))
                            {
                                MessageBox.Show("XML não corresponde a NF-e consultada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            // Any stored XML for this note is removed after the insert succeeds,
                            // so each note keeps a single archive row and a failed insert leaves
                            // the previous one in place.
                            dtNotaEmissao = dsXmlRetorno.Tables["ide"].Rows[0]["dhEmi"].ToString();
                            // The authorization time is read from the infProt table. If that table
                            // is absent, indexing it throws, and the catch below shows the
                            // exception text.
                            dtProtocolo = dsXmlRetorno.Tables["infProt"].Rows[0]["dhRecbto"].ToString();
                            // The stored row has situacao 8, email false, uso 6 and modelo_nota 9.
                            // Both times are written as dd/MM/yyyy HH:mm:ss. The total is
                            // formatted with the current culture, its dots are removed and its
                            // comma becomes a point. For example, a culture that writes 1234.5 as
                            // "1.234,5" yields "1234.5".
                            comandoSQL = @"INSERT INTO atividade_economica (empresa_id,nota,xml,situacao,email, cliente_id,data_emissao,data_hora_autorizacao,
                                        total,pedido,uso,modelo_nota) VALUES(" + Empresa.ToString() + "," + dtNota.Rows[0]["nota"]?.ToString() + ",'" + xml_devolucao.Replace("'", "''") + @"',8,false," + dtNota.Rows[0]["cliente_id"]?.ToString() + @", 
                                        '" + Convert.ToDateTime(dtNotaEmissao).ToString("dd/MM/yyyy HH:mm:ss") + "', '" + Convert.ToDateTime(dtProtocolo).ToString("dd/MM/yyyy HH:mm:ss") + @"', 
                                        " + Convert.ToDouble(dtNota.Rows[0]["total"]).ToString().Replace(".", "").Replace(",", ".") + "," + dtNota.Rows[0]["pedido"]?.ToString() + @", 6,9)";
                            // RetornaUpdate's result is treated as a row count. Only a positive
                            // count leads to the deletions and the success message.
                            rt = sql.RetornaUpdate(comandoSQL);

                            if(rt > 0)
                            {
                                for(int i = 0; i < dtXml.Rows.Count; i++)
                                {
                                    sql.RetornaUpdate("DELETE FROM atividade_economica WHERE empresa_id = " + Empresa.ToString() + " AND record_id = " + dtXml.Rows[i]["record_id"]?.ToString());
                                }

                                MessageBox.Show("XML gravado com sucesso", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // The consultation search is run again so the screen shows the row
                                // that was just stored.
                                btn_localizar_consulta_Click(new object(), new EventArgs());
                            }
                        }
                        catch(Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Nota não encontrada", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// F12 makes txt_chave_leitura editable. Nothing in this handler makes it read-only again.
        /// </summary>
        private void txt_chave_leitura_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.KeyCode == Keys.F12)
            {
                txt_chave_leitura.ReadOnly = false;
            }
        }

        /// <summary>
        /// Fills the verification grid with archive rows in status 8 or 27 for protocolled invoices
        /// with uso 6 and modelo_nota 9. Rows are limited to the current company and to the chosen
        /// emission-date range. The grid table is cleared first, so each run replaces the list.
        /// </summary>
        private void btnVerificarArquivos_Click(object sender, EventArgs e)
        {
            dtVerArquivos.Rows.Clear();
            DataTable dtAtividade = new DataTable();

            // The CASE labels status 8 as 'PROTOCOLADA' and everything else as 'NÃO PROTOCOLADA'.
            // The range runs from midnight of dataInicial to one second before the day after
            // dataFinal. For example, 01/03 to 31/03 covers 01/03 00:00:00 through 31/03 23:59:59.
            // Both dates are placed in the SQL through DateTime.ToString with the current culture.
            dtAtividade.Merge(sql_.RetornaDataSet(@"SELECT ae.record_id, ae.nota, TO_CHAR(n.data_emissao,'dd/mm/yyyy') as emissao, n.total as valor, n.nfe_chave_acesso as chave, 
                                                        d.nome as cliente, n.protocolo_nfe as protocolo, ae.situacao, 
                                                        CASE WHEN ae.situacao = 8 THEN 'PROTOCOLADA' 
                                                        ELSE 
                                                        'NÃO PROTOCOLADA' END as situacao_nota 
                                                        FROM atividade_economica ae, nota n, diversos d 
                                                        WHERE d.record_id = n.cliente_id 
                                                        AND n.nota = ae.nota  " +
                                                        "AND n.empresa_id = ae.empresa_id AND n.uso = 6  " +
                                                        "and n.modelo_nota = 9 AND n.protocolo_nfe <> ''  AND n.modelo_nota = 9 AND ae.situacao in(8,27) " +
                                                        " AND n.empresa_id = " + Empresa.ToString() + @" 
                                                        AND n.data_emissao between '" + dataInicial.Value.Date.ToString() + @"' 
                                                        and '" + dataFinal.Value.Date.AddDays(1).AddSeconds(-1).ToString() + @"' 
                                                        ORDER BY n.nota DESC").Tables[0], true, MissingSchemaAction.Add);

            // Both views share dtAtividade and differ only in their status filter. Each lookup
            // below copies the view with ToTable and then selects by invoice number.
            DataView dtViewNaoProt = new DataView(dtAtividade);
            DataView dtViewProt = new DataView(dtAtividade);

            dtViewNaoProt.RowFilter = @"situacao = 8";
            dtViewProt.RowFilter = @"situacao = 27";

            // For each listed row, look up the same invoice number among the status 27 rows and
            // the status 8 rows. When both exist, the status 27 row is deleted from
            // atividade_economica and only the status 8 row is shown. A number with only one kind
            // of row shows that row. Rows are ordered by number, so an invoice with several rows in
            // the query is visited only once.
            for(int i = 0; i < dtAtividade.Rows.Count; i++)
            {
                if(i > 0 && dtAtividade.Rows[i]["nota"].Equals(dtAtividade.Rows[i - 1]["nota"])) continue;
                DataRow[] dr = dtViewProt.ToTable().Select(@"nota = " + dtAtividade.Rows[i]["nota"]?.ToString() + @" AND situacao = 27");
                DataRow[] dr2 = dtViewNaoProt.ToTable().Select(@"nota = " + dtAtividade.Rows[i]["nota"]?.ToString() + @" AND situacao = 8");

                if(dr.Length > 0 && dr2.Length > 0)
                {
                    Int64 rt = sql_.RetornaUpdate(@"DELETE FROM atividade_economica WHERE empresa_id = " + Empresa.ToString() + @" AND record_id =  " + dr[0]["record_id"]?.ToString());
                    // ImportRow adds a copy of the row to dtVerArquivos. The row in dtAtividade is
                    // not moved.
                    dtVerArquivos.ImportRow(dr2[0]);
                }
                else if(dr.Length <= 0 && dr2.Length > 0)
                {
                    dtVerArquivos.ImportRow(dr2[0]);
                }
                else if(dr.Length > 0 && dr2.Length <= 0)
                {
                    dtVerArquivos.ImportRow(dr[0]);
                }
                else if(dr2.Length > 0)
                {
                    dtVerArquivos.ImportRow(dr2[0]);
                }
            }
            // Colouring is applied once the grid table has been refilled.
            ColorirGrid();
        }

        /// <summary>
        /// A double-click switches to the consultation tab, copies the row's invoice number into
        /// the search box and runs the search there.
        /// </summary>
        private void grid31_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            tabControl1.SelectedTab = tabPage_consultar;
            txt_localizar_nota_consulta.Text = grid31.CurrentRow.Cells["colNotaVer"].Value.ToString();
            btn_localizar_consulta_Click(new object(), new EventArgs());
        }

        private void grid31_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Each radio button sets or clears the binding-source filter, then colours the grid again
        /// for the rows now visible.
        /// </summary>
        private void rbVerifTodas_CheckedChanged(object sender, EventArgs e)
        {
            bsVerArq.RemoveFilter();
            ColorirGrid();
        }

        private void rbVerProt_CheckedChanged(object sender, EventArgs e)
        {
            // Status 8 is the value the import path writes and the one the query labels as
            // protocolled.
            bsVerArq.Filter = @"situacao = 8";
            ColorirGrid();
        }

        private void rbVerNProt_CheckedChanged(object sender, EventArgs e)
        {
            bsVerArq.Filter = @"situacao = 27";
            ColorirGrid();
        }

        /// <summary>
        /// Opens whatever the clicked link carries in LinkData, through the shell's default
        /// handler.
        /// </summary>
        private void linkLabel_consultar_inutilizacao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData.ToString());
        }

        /// <summary>
        /// Colouring is applied again after a header click re-sorts the rows.
        /// </summary>
        private void grid31_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ColorirGrid();
        }

        private void grid31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the colPesqVerArq column act. The row's access key is copied to the
            // clipboard and the public consultation page opens in the default browser, so the user
            // can paste the key there.
            if(e.ColumnIndex == colPesqVerArq.Index)
            {
                Clipboard.Clear();
                Clipboard.SetText(grid31.CurrentRow.Cells["chaveDataGridViewTextBoxColumn"].Value.ToString());

                Process.Start(@"https://www.nfe.fazenda.gov.br/portal/consultaRecaptcha.aspx?tipoConsulta=resumo&tipoConteudo=7PhJ+gAVw2g=");
            }
        }

        /// <summary>
        /// Loads the invoice for the reconciliation event. It fills the access key, sets the
        /// receiver from the invoice client, and sets the payer from the company CNPJ in Settings
        /// and from Ge_00_00.mestre.nome_empresa. After that it runs
        /// VerificarCancelamentoEventoConciliacao. A blank value or one that does not parse as an
        /// int stops with the same message, before any query.
        /// </summary>
        private void btnTomador_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtNFeConc.Text.Trim()))
            {
                MessageBox.Show("Digite um número de nota!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int numeroNota;
            if(!int.TryParse(txtNFeConc.Text.Trim(), out numeroNota))
            {
                MessageBox.Show("Digite um número de nota!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            comandos_sql sql = new comandos_sql();
            DataTable dtNota = new DataTable();

            // The join with pedido (uso 1) means a note without a matching order is reported as
            // not found. A non-numeric number is reported before the query runs.
            dtNota.Merge(sql.RetornaDataSet(@"SELECT n.nota, n.nfe_chave_acesso, n.protocolo_nfe, d.cgc_cic, d.nome, n.cliente_id 
                        FROM nota n, diversos d, pedido p 
                        WHERE  n.pedido = p.pedido AND p.uso = 1 
                        AND n.empresa_id = p.empresa_id 
                        AND n.cliente_id = d.record_id 
                        AND n.empresa_id = " + Empresa.ToString() + @" 
                        AND n.uso = 6 
                        AND n.modelo_nota = 9  AND n.nota =" + numeroNota.ToString() + @" ORDER BY n.nota").Tables[0]);

            if(dtNota.Rows.Count > 0)
            {
                txtChaveConc.Text = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
                txtConsCNPJRec.Text = dtNota.Rows[0]["cgc_cic"].ToString();
                txtConsNomeReceb.Text = dtNota.Rows[0]["nome"].ToString();
                txtConsCNPJPag.Text = Settings.Default.SettingCnpj;
                txtConsNomePag.Text = Ge_00_00.mestre.nome_empresa;

                // This check runs only when the invoice was found, after all the fields above have
                // been filled.
                VerificarCancelamentoEventoConciliacao();
            }
            else
            {
                MessageBox.Show("Número de nota não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnAddPagamentos_Click(object sender, EventArgs e)
        {
            // A new payment row starts as a cash payment in money, with value "0,00" and today's
            // date as dd/MM/yyyy. All values are stored as text, so the send step later parses the
            // date.
            DataRow dtRow = dtConciliacao.NewRow();

            dtRow["indPag"] = "0=Pagamento à Vista";
            dtRow["tPag"] = "01-Dinheiro";
            dtRow["vPag"] = "0,00";
            dtRow["dPag"] = DateTime.Now.Date.ToString("dd/MM/yyyy");

            dtConciliacao.Rows.Add(dtRow);
        }

        /// <summary>
        /// Validating runs the invoice lookup whenever the box loses focus. A blank box therefore
        /// shows the message each time. e.Cancel is never set, so focus still moves on.
        /// </summary>
        private void txtNFeConc_Validating(object sender, CancelEventArgs e)
        {
            btnTomador_Click(new object(), new EventArgs());
        }

        private void txtNFeConc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Return runs the same lookup as the button, so the user does not have to leave the
            // box.
            if(e.KeyCode == Keys.Return)
            {
                btnTomador_Click(new object(), new EventArgs());
            }
        }

        private void btnConsRemRec_Click(object sender, EventArgs e)
        {
            txtConsCNPJRec.Clear();
            txtConsNomeReceb.Clear();
        }

        private void btnConsRemPagador_Click(object sender, EventArgs e)
        {
            txtConsCNPJPag.Clear();
            txtConsNomePag.Clear();
        }

        /// <summary>
        /// This payer search sets no query type or filter, unlike the carrier search. It also
        /// copies the state into cbUFPagador.
        /// </summary>
        private void btnLocConsPagador_Click(object sender, EventArgs e)
        {
            ge_63_00 = new Ge_63_00(this.Name);
            ge_63_00.ShowDialog();

            if(ge_63_00.drRetorno != null)
            {
                txtConsCNPJPag.Text = ge_63_00.drRetorno["cgc_cic"].ToString();
                txtConsNomePag.Text = ge_63_00.drRetorno["nome"].ToString();
                cbUFPagador.Text = ge_63_00.drRetorno["estado"].ToString();
            }
        }

        /// <summary>
        /// The receiver search fills only the document and name, not the state.
        /// </summary>
        private void btnConsLocRec_Click(object sender, EventArgs e)
        {
            ge_63_00 = new Ge_63_00(this.Name);
            ge_63_00.ShowDialog();

            if(ge_63_00.drRetorno != null)
            {
                txtConsCNPJRec.Text = ge_63_00.drRetorno["cgc_cic"].ToString();
                txtConsNomeReceb.Text = ge_63_00.drRetorno["nome"].ToString();
            }
        }

        private void btnEnviarConciliacao_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so the date check below sees the value
            // the user just typed.
            gridPagamentos.EndEdit();

            try
            {
                // The key box gets focus and selection before the throw, so after the message the
                // user lands on the field to fix.
                if(txtChaveConc.Text.Trim().Length != 44)
                {
                    txtChaveConc.Focus();
                    txtChaveConc.SelectAll();
                    throw new Exception("Chave de acesso inválida!");
                }

                // Each dPag must convert with Convert.ToDateTime under the current culture. Any
                // failure becomes "Data inválida!", and the check stops at the first bad row.
                for(int i = 0; i < dtConciliacao.Rows.Count; i++)
                {
                    try
                    {
                        DateTime dtPag = Convert.ToDateTime(dtConciliacao.Rows[i]["dPag"]);
                    }
                    catch(Exception)
                    {
                        throw new Exception("Data inválida!");
                    }
                }

                // The payer document is required only when ckPagador is checked. The receiver
                // document is required only when ckHabRec is checked.
                if(ckPagador.Checked)
                {
                    if(string.IsNullOrEmpty(txtConsCNPJPag.Text.Trim()))
                    {
                        throw new Exception("Escolher o pagador!");
                    }
                }

                if(ckHabRec.Checked)
                {
                    if(string.IsNullOrEmpty(txtConsCNPJRec.Text.Trim()))
                    {
                        throw new Exception("Escolher o recebedor!");
                    }

                    // The financial institution document may be left blank. If it is filled in, it
                    // must have 11 or 14 characters.
                    if(string.IsNullOrEmpty(txtConsCNPJInstFin.Text.Trim()) == false)
                    {
                        if(txtConsCNPJInstFin.Text.Trim().Length != 14 && txtConsCNPJInstFin.Text.Trim().Length != 11)
                        {
                            throw new Exception("CNPJ da instituição financeira inválido!");
                        }
                    }
                }

                if(DialogResult.Yes == MessageBox.Show("Deseja transmitir a conciliação financeira da nota selecionada?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The event call receives the trimmed key, the value 1 and the company CNPJ
                    // from Settings.
                    nf_e.eventoConciliacao(txtChaveConc.Text.Trim(), 1, Settings.Default.SettingCnpj);

                    if(nf_e.sucesso_cancelamento_eventos)
                    {
                        DataSet dsXmlRetorno = new DataSet();
                        XmlTextReader reader = new XmlTextReader(new StringReader(nf_e.vStrXmlRetorno.Trim()));
                        // The reply is saved under the startup folder in nota_eletronica\enviados,
                        // then the company CNPJ, then the current year and two-digit month. The
                        // file name is the access key plus a fixed suffix.
                        string pasta = Path.Combine(Application.StartupPath, @"nota_eletronica\enviados", Settings.Default.SettingCnpj, DateTime.Now.ToString("yyyyMM")),
                            arquivo = txtChaveConc.Text.Trim() + @"_110750_conciliacao.xml";

                        // CreateDirectory also creates any missing parent folders. The first event
                        // of a month therefore builds the whole path.
                        if(!Directory.Exists(pasta))
                        {
                            Directory.CreateDirectory(pasta);
                        }

                        dsXmlRetorno.ReadXml(reader);

                        if(dsXmlRetorno.Tables.Contains("infEvento"))
                        {
                            if(dsXmlRetorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135")
                            {
                                // The reply is written only on cStat "135". StreamWriter replaces
                                // an existing file, so a second success for the same key in the
                                // same month overwrites the first.
                                StreamWriter eventoWrite = new StreamWriter(Path.Combine(pasta, arquivo));
                                eventoWrite.WriteLine(nf_e.vStrXmlRetorno.Trim());
                                eventoWrite.Close();
                                eventoWrite.Dispose();

                                MessageBox.Show("Evento registrado com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // After success the grid rows and all payer, receiver and card
                                // fields are cleared. Both states go back to "SP" and the card
                                // flag goes back to its first entry.
                                dtConciliacao.Rows.Clear();
                                txtChaveConc.Clear();
                                txtNFeConc.Clear();
                                txtConsCNPJPag.Clear();
                                txtNomeTransportadora.Clear();
                                txtConsNomePag.Clear();
                                cbUFPagador.Text = "SP";
                                cbBandeiraCartao.SelectedIndex = 0;
                                txtNumAut.Clear();
                                txtConsCNPJInstFin.Clear();
                                txtConsCNPJRec.Clear();
                                txtConsNomeReceb.Clear();
                                cbUFRecebedor.Text = "SP";
                            }
                            else
                            {
                                MessageBox.Show(dsXmlRetorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            if(dsXmlRetorno.Tables.Contains("retEnvEvento"))
                            {
                                MessageBox.Show(dsXmlRetorno.Tables["retEnvEvento"].Rows[0]["cStat"].ToString() + " - " + dsXmlRetorno.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(nf_e.vStrXmlRetorno.Trim(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The payer panel is enabled only while ckPagador is checked. This matches the send step,
        /// which requires a payer only in that case.
        /// </summary>
        private void ckPagador_Click(object sender, EventArgs e)
        {
            pnPag.Enabled = ckPagador.Checked;
        }
    }
}
