/*
 * Drives the NF-e cancellation screen and the follow-up of a status query: it reads the saved
 * query return, stores the protocol, writes the procNFe and cancellation event files, renders and
 * e-mails the DANFE PDF, and sends the cancellation event. The cancellation path runs in order:
 * btn_buscarNota_Click loads the note into dts3.nota, libera_cancela fills the labels and enables
 * the justification, txt_justificativa_TextChanged enables sending, and
 * btn_cancelamento_envio_Click resolves caixa_id before calling cancelar_nota. The contingency
 * label text, dts3.nota, caixa_id and ja_cancelada_sistema are state shared between these steps.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Mestre;
using Mestre.classes;
using System.Collections.Generic;
using padrao;
using Mestre.Properties;

namespace nota
{
    public partial class Ge_81_00 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Reads the query return saved as &lt;access key&gt;-sit.xml under nota_eletronica\retorno
        /// for the note in notaBindingSource.Current, stores its protocol on the nota row, writes
        /// the procNFe and any cancellation event file, then deletes the return file and reports
        /// the outcome. Any exception, including an infProt without xMotivo, nProt or chNFe, lands
        /// in the outer catch, which logs and shows it; the return file is then left in place.
        /// </summary>
        void retorno_consulta()
        {
            ///Verifica o retorno da consulta
            string motivo = string.Empty;
            try
            {
                // The file name takes the key from the current binding row, while the update and
                // queries below take the note number from txt_localizar_nota_consulta, so both
                // must point at the same note.
                string strNomeApp_c = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\retorno\\" + ((DataRowView)notaBindingSource.Current)["nfe_chave_acesso"].ToString() + "-sit.xml";

                if (File.Exists(strNomeApp_c))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(strNomeApp_c);
                    XmlNodeList nodelistConsSitNFe = xmlDoc.GetElementsByTagName("retConsSitNFe");
                    string nProt = "";
                    string chNFe = "";
                    // With several infProt elements the inner loop keeps overwriting, so the
                    // values of the last one win; with none, nProt and chNFe stay empty and no
                    // update runs.
                    foreach (XmlNode node in nodelistConsSitNFe)
                    {
                        XmlElement elem = (XmlElement)node;
                        XmlNodeList nodelistInf = elem.GetElementsByTagName("infProt");
                        foreach (XmlNode node_ in nodelistInf)
                        {
                            XmlElement elem_ = (XmlElement)node_;
                            motivo = elem_.GetElementsByTagName("xMotivo")[0].InnerText;
                            nProt = elem_.GetElementsByTagName("nProt")[0].InnerText;
                            chNFe = elem_.GetElementsByTagName("chNFe")[0].InnerText;
                        }
                    }
                    // Both protocol and key must be non-empty before the row is touched; the
                    // update also clears motivo_erro_retorno_nfe, and single quotes are doubled
                    // before being placed in the SQL text.
                    if (!string.IsNullOrEmpty(nProt) && !string.IsNullOrEmpty(chNFe))
                    {
                        long atualiza = sql_.RetornaUpdate("UPDATE nota SET nfe_chave_acesso = '" + chNFe.Replace("'", "''") + "', protocolo_nfe = '" + nProt.Replace("'", "''") + "', motivo_erro_retorno_nfe= '' " +
                            "WHERE empresa_id = " + Empresa + " AND uso = 6 AND modelo_nota = 9 AND nota = " + Convert.ToInt32(txt_localizar_nota_consulta.Text));

                        // When at least one row changed, the SEFAZ reason is replaced by a fixed
                        // success message; with zero rows the reason read from the file is what
                        // gets shown.
                        if (atualiza > 0)
                            motivo = "Nota homologada e pronta para ser impressa!";
                    }

                    DataTable dtAtividade = new DataTable();
                    //Consulta no banco
                    dtAtividade = sql_.RetornaDataSet("SELECT nota, situacao, xml FROM atividade_economica WHERE empresa_id = " + Empresa + 
                        " and nota = " + Convert.ToInt32(txt_localizar_nota_consulta.Text) + " and situacao in(8,27)").Tables[0];

                    // The procNFe is assembled only when some returned row has situacao 27; rows
                    // with situacao 8 alone do not trigger it.
                    DataRow[] result = dtAtividade.Select("situacao = 27");
                    if (result.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.ReadXml(strNomeApp_c);

                        // The original NF-e XML is the xml column of the first row of dtAtividade,
                        // and the protNFe block is rebuilt from the first infProt row that
                        // DataSet.ReadXml inferred from the return file, tagged with the version
                        // chosen in cbVersaoXML.
                        string nfenovo = dtAtividade.Rows[0]["xml"].ToString();
                        string protNFE = "";
                        protNFE = "<protNFe versao=\"" + cbVersaoXML.Text + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                        protNFE += "<infProt>";
                        protNFE += "<tpAmb>" + ds.Tables["infProt"].Rows[0]["tpAmb"].ToString() + "</tpAmb>";
                        protNFE += "<verAplic>" + ds.Tables["infProt"].Rows[0]["verAplic"].ToString() + "</verAplic>";
                        protNFE += "<chNFe>" + ds.Tables["infProt"].Rows[0]["chNFe"].ToString() + "</chNFe>";
                        protNFE += "<dhRecbto>" + ds.Tables["infProt"].Rows[0]["dhRecbto"].ToString() + "</dhRecbto>";
                        protNFE += "<nProt>" + ds.Tables["infProt"].Rows[0]["nProt"].ToString() + "</nProt>";
                        protNFE += "<digVal>" + ds.Tables["infProt"].Rows[0]["digVal"].ToString() + "</digVal>";
                        protNFE += "<cStat>" + ds.Tables["infProt"].Rows[0]["cStat"].ToString() + "</cStat>";
                        protNFE += "<xMotivo>" + ds.Tables["infProt"].Rows[0]["xMotivo"].ToString() + "</xMotivo>";
                        protNFE += "</infProt>";
                        protNFE += "</protNFe>";
                        // The folder is enviados\<configured CNPJ>\<year and month of the moment
                        // the query is processed>, not of the note's issue date.
                        string caminho_ = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\" +
                            "enviados" + @"\" + Settings.Default.SettingCnpj + @"\" + DateTime.Now.ToString("yyyyMM");

                        montaXLM_enviados_protocolo_consulta(caminho_, ds.Tables["infProt"].Rows[0]["chNFe"].ToString(), protNFE, nfenovo);
                    }

                    // Looks for tpEvento "110111", the same event code cancelar_nota sends, in
                    // every procEventoNFe; one match is enough to export all of them below.
                    XmlNodeList nodelistEvento = xmlDoc.GetElementsByTagName("procEventoNFe");
                    bool eventoCanc = false;
                    foreach (XmlNode node in nodelistEvento)
                    {
                        XmlElement elem = (XmlElement)node;
                        XmlNodeList nodelistInf = elem.GetElementsByTagName("infEvento");
                        foreach (XmlNode node_ in nodelistInf)
                        {
                            XmlElement elem_ = (XmlElement)node_;
                            string tpEvento = elem_.GetElementsByTagName("tpEvento")[0].InnerText;
                            if (tpEvento == "110111")
                            {
                                eventoCanc = true;
                            }
                        }
                    }
                    if (eventoCanc)
                    {
                        // Any failure while writing the event file is swallowed so the return file
                        // is still deleted and the result still shown.
                        try
                        {

                            // Each procEventoNFe is imported into its own XmlDocument because a
                            // node can only be appended to the document that owns it. All are
                            // written to the same <chNFe>-canc.xml, so with several events the
                            // last one saved is what remains; chNFe is the key read from infProt
                            // and is empty if none was found.
                            XmlNodeList cancNFe = xmlDoc.GetElementsByTagName("procEventoNFe");
                            foreach (XmlNode node in cancNFe)
                            {
                                XmlDocument envevent = new XmlDocument();
                                XmlNode documentNode = envevent.ImportNode(node, true);
                                envevent.AppendChild(documentNode);
                                string caminho_ = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\enviados\" +
                                Settings.Default.SettingCnpj + @"\" + DateTime.Now.ToString("yyyyMM");
                                // Pasta para guardar o arquivo
                                string nArqSaida = Path.Combine(caminho_, chNFe + "-canc.xml");
                                envevent.Save(nArqSaida);                       
                            }
                        }
                        catch { }
                    }                        

                    // The return file is deleted once read so a later query cannot pick up its
                    // content again; this also happens when nothing useful was found in it.
                    FileInfo arquivo = new FileInfo(strNomeApp_c);
                    if (arquivo.Exists)
                        arquivo.Delete();

                    // An empty motivo means no infProt element was found; otherwise the list is
                    // refreshed through btn_localizar_consulta_Click before the reason is shown.
                    if (motivo == string.Empty)
                        System.Windows.Forms.MessageBox.Show("Verifique se a nota foi enviada! Consulte-a através da chave de acesso no SEFAZ.", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                    {
                        btn_localizar_consulta_Click(new object(), new EventArgs());
                        System.Windows.Forms.MessageBox.Show(motivo, "RESULTADO DA CONSULTA!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Reached when no -sit.xml exists for the current key.
                    System.Windows.Forms.MessageBox.Show("Ocorreu um erro ao consultar! Tente novamente!", "RESULTADO DA CONSULTA!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                sql_padrao_.relata_erros(Name, ex.Message, "retorno_consulta()", ex.StackTrace);
                System.Windows.Forms.MessageBox.Show("Problemas na recepção do arquivo retorno !!!\n\n" + ex.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes &lt;caminho_&gt;\&lt;chave_&gt;-procNFe.xml with an nfeProc root holding the
        /// original NF-e followed by the protNFe block, in that order. xml_original and
        /// estrutura_retorno must each parse as a complete document, otherwise Load or LoadXml
        /// throws before the try and the exception goes to the caller, which in retorno_consulta is
        /// its outer catch.
        /// </summary>
        private void montaXLM_enviados_protocolo_consulta(string caminho_, string chave_, string estrutura_retorno, string xml_original)
        {
            string nArq = null;

            // Monta o caminho + nome do arquivo com a extensão XML
            nArq = caminho_ + "\\" + chave_ + "-procNFe.xml";

            XmlDocument protoNfe = new XmlDocument();
            XmlDocument xmlEnviadas = new XmlDocument();

            XmlDocument xProtNFe = new XmlDocument();

            protoNfe.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                             "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cbVersaoXML.Text + "\">" +
                             "</nfeProc>");

            // Trim drops leading whitespace that would make the XML declaration invalid; with
            // XmlResolver set to null the reader does not resolve external DTDs or entities.
            XmlTextReader txX = new XmlTextReader(new StringReader(xml_original.Trim()));
            txX.XmlResolver = null;
            xmlEnviadas.Load(txX);

            // ImportNode copies the nodes into protoNfe's ownership; appending nodes of another
            // document directly would throw.
            XmlNode documentNode = protoNfe.ImportNode(xmlEnviadas.DocumentElement, true);
            protoNfe.DocumentElement.AppendChild(documentNode);

            xProtNFe.LoadXml(estrutura_retorno);
            XmlNode documentNode2 = protoNfe.ImportNode(xProtNFe.DocumentElement, true);
            protoNfe.DocumentElement.AppendChild(documentNode2);

            // Creates the monthly folder on first use.
            if (!Directory.Exists(caminho_))
            {
                Directory.CreateDirectory(caminho_);
            }
            // UTF8Encoding(false) writes UTF-8 without a byte order mark, matching the declaration
            // on the root.
            try
            {
                // Colocando Encoding UTF-8
                XmlTextWriter w = new XmlTextWriter(nArq, new UTF8Encoding(false));
                protoNfe.Save(w);
                w.Close();

                // Reads parameter item 26 for the company; metodo_backup_xml runs only when a row
                // exists and its status is false, receiving the note number from
                // txt_localizar_nota_consulta and the full procNFe text. A missing row skips it.
                string select_s = @"SELECT status FROM empresa_parametro WHERE empresa_id=" + Empresa.ToString() + " AND item=26";
                DataTable dt_s = sql_.RetornaDataSet(select_s).Tables[0];
                if (dt_s.Rows.Count > 0)
                {
                    if (!(bool)dt_s.Rows[0]["status"])
                    {
                        metodo_backup_xml(Convert.ToInt32(txt_localizar_nota_consulta.Text), protoNfe.OuterXml, false, nArq, chave_, false);
                    }
                }

                // Removes <chave_>-nfe.xml from the same folder now that the procNFe holds the
                // note with its protocol; an absent file is skipped.
                FileInfo arquivo = new FileInfo(caminho_ + "\\" + chave_ + "-nfe.xml");
                if (arquivo.Exists)
                    arquivo.Delete();
            }
            catch (System.Exception ex)
            {
                // Errors from saving, the parameter query or the backup are logged and shown here
                // rather than rethrown, so retorno_consulta carries on.
                sql_padrao_.relata_erros(Name, ex.Message, "montaXLM_enviados_protocolo()", ex.StackTrace);
                System.Windows.Forms.MessageBox.Show("Problemas ao salvar arquivo de retorno !!!\n\n" + ex.Message, "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves each XML under nota_eletronica\enviados, in any subfolder, whose name is 52
        /// characters long and whose 9 characters from index 25 equal the same span of xChave, into
        /// nota_eletronica\erros\notas. For example a 44-character key plus "-nfe.xml" gives 52 and
        /// can match, while "-procNFe.xml" (56) or "-canc.xml" (53) names are passed over. xChave
        /// needs at least 34 characters or Substring throws, and MoveTo throws if the target name
        /// already exists.
        /// </summary>
        void move_arquivo(string xChave)
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.ToString()
                + @"nota_eletronica\enviados");

            FileInfo[] arquivosXML = d.GetFiles("*.xml", SearchOption.AllDirectories);
            if (arquivosXML.Length > 0)
            {
                foreach (FileInfo arquivo in arquivosXML)
                {
                    if (arquivo.Name.Length == 52)
                    {
                        if (xChave.Substring(25, 9).PadLeft(9, '0') == arquivo.Name.Substring(25, 9).PadLeft(9, '0'))
                            arquivo.MoveTo(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\erros\notas\" + arquivo.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the label texts, not the contingency label colour; cancelar_nota then sees
        /// an empty contingency label.
        /// </summary>
        private void limpa_campos_cancelamento()
        {
            label_numero_nota.Text = "";
            label_nome_cliente.Text = "";
            label_emissao_nota.Text = "";
            label_numero_protocolo.Text = "";
            label_contingencia_cancelamento.Text = "";
        }

        /// <summary>
        /// Enter in the search box runs the same search as the button.
        /// </summary>
        private void masked_buscarnota_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btn_buscarNota_Click(sender, e);
        }

        /// <summary>
        /// Loads the note typed in masked_buscarnota into dts3.nota, with client name and order
        /// situacao, and routes on two flags of the first row: status false with situacao true
        /// constructs an estorno, status true goes to libera_cancela, and status false with
        /// situacao false asks whether to cancel at SEFAZ anyway. The text must parse as an Int32,
        /// as Convert.ToInt32 throws otherwise.
        /// </summary>
        private void btn_buscarNota_Click(object sender, EventArgs e)
        {
            // Reset on every search so an earlier "already cancelled" answer does not carry over
            // to another note.
            ja_cancelada_sistema = false;
            if (masked_buscarnota.Text != string.Empty)
            {
                comandos_sql Sql = new comandos_sql();
                dts3.nota.Rows.Clear();
                // Rows are cleared before the merge so dts3.nota holds only this note;
                // libera_cancela and the estorno branch read its Rows[0].
                dts3.nota.Merge(Sql.RetornaDataSet("SELECT Cast(n.hora_saida as interval) As hora_saida, p.situacao, n.*, d.nome " +
                " FROM nota n, diversos d, pedido p " +
                " WHERE  n.pedido = p.pedido AND p.uso = 1 AND n.empresa_id = p.empresa_id " +
                " AND n.cliente_id = d.record_id " +
                " AND n.empresa_id = " + Empresa + " AND n.uso = 6 " +
                " AND n.modelo_nota = 9 " +
                " AND n.nota =" + Convert.ToInt32(masked_buscarnota.Text) +
                " ORDER BY n.nota").Tables[0]);

                if (dts3.nota.Rows.Count > 0)
                {
                    //Verifica se nota esta cancelada no sistema
                    if (!Convert.ToBoolean(dts3.nota.Rows[0]["status"]) && Convert.ToBoolean(dts3.nota.Rows[0]["situacao"]))
                    {
                        // The estorno instance is not kept; only its construction takes place
                        // here.
                        estorno es = new estorno("Ge_81_00", dts3.nota.Rows[0]["nota"].ToString(), 9, Empresa, caixa_id);
                    }
                    else if (Convert.ToBoolean(dts3.nota.Rows[0]["status"]))
                    {
                        this.libera_cancela();
                    }
                    else
                    {
                        if (DialogResult.Yes == MessageBox.Show("Nota fiscal já cancelada no sistema, deseja tentar cancelar no SEFAZ?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            // Set before libera_cancela so the later steps know the note is
                            // already cancelled in the system.
                            ja_cancelada_sistema = true;
                            this.libera_cancela();
                        }
                        else
                        {
                            txt_justificativa.Enabled = false;
                            btn_cancelamento_envio.Enabled = false;
                            limpa_campos_cancelamento();
                            txt_justificativa.Clear();
                            System.Windows.Forms.MessageBox.Show("Esta nota fiscal já foi cancelada no sistema! Verifique os dados no sistema e na receita!", 
                                "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                    System.Windows.Forms.MessageBox.Show("Nota não encontrada!!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Favor coloque o número da nota que deseja localizar!!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void libera_cancela()
        {
            // Checks the order linked to the note through caixa_movimento parcela 1; with no such
            // row the method returns without touching the form or showing a message. It reads
            // dts3.nota.Rows[0], so btn_buscarNota_Click must have loaded the note first.
            comandos_sql Sql = new comandos_sql();
            DataTable tabela = Sql.RetornaDataSet("SELECT p.em_uso, p.situacao FROM pedido p, caixa_movimento cx WHERE p.pedido = cx.pedido AND p.empresa_id = cx.empresa_id " +
                "AND p.uso = cx.uso AND cx.parcela = 1  AND cx.nota = " + Convert.ToInt32(masked_buscarnota.Text) + " AND p.empresa_id = " + Empresa + " and p.uso = 1").Tables[0];
            if (tabela.Rows.Count > 0)
            {
                // em_uso true blocks cancellation and clears the form in the else branch.
                if (!Convert.ToBoolean(tabela.Rows[0]["em_uso"]))
                {
                    label_numero_nota.Text = dts3.nota.Rows[0]["nota"].ToString();
                    label_nome_cliente.Text = dts3.nota.Rows[0]["nome"].ToString();
                    label_emissao_nota.Text = Convert.ToDateTime(dts3.nota.Rows[0]["data_emissao"]).ToShortDateString();
                    label_numero_protocolo.Text = dts3.nota.Rows[0]["protocolo_nfe"].ToString();

                    // Position 34 of the access key decides the label: "2" shows CONTINGÊNCIA and
                    // anything else shows NORMAL. A key shorter than 35 characters is shown as
                    // normal. cancelar_nota later reads this label text to pick TpEmis.
                    string chave_nfe_contingenacia = dts3.nota.Rows[0]["nfe_chave_acesso"].ToString().Length > 34 ? dts3.nota.Rows[0]["nfe_chave_acesso"].ToString().Substring(34, 1) : string.Empty;
                    if (chave_nfe_contingenacia == "2")
                    {
                        label_contingencia_cancelamento.Text = "CONTINGÊNCIA";
                        label_contingencia_cancelamento.ForeColor = Color.Orange;
                    }
                    else
                    {
                        label_contingencia_cancelamento.Text = "NORMAL";
                        label_contingencia_cancelamento.ForeColor = Color.Green;
                    }

                    // Without a protocol number justification and sending stay disabled; with one,
                    // only the justification is enabled and the send button waits for
                    // txt_justificativa_TextChanged.
                    if (dts3.nota.Rows[0]["protocolo_nfe"].ToString() == string.Empty)
                    {
                        txt_justificativa.Enabled = false;
                        btn_cancelamento_envio.Enabled = false;
                        System.Windows.Forms.MessageBox.Show("Nota selecionada não foi processada no SEFAZ, pois não possui número de protocolo !!!",
                            "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        txt_justificativa.Enabled = true;
                        txt_justificativa.Focus();
                    }

                    //Verifica se nota esta cancelada no sistema, porém na receita está ativa
                    if (dts3.nota.Rows.Count > 0)
                    {
                        // Uses the situacao from this query's pedido row together with the note's
                        // status: true and false constructs an estorno after the form has been
                        // filled.
                        if (Convert.ToBoolean(tabela.Rows[0]["situacao"]) && !Convert.ToBoolean(dts3.nota.Rows[0]["status"]))
                        {
                            estorno es = new estorno("Ge_81_00", dts3.nota.Rows[0]["nota"].ToString(), 9, Empresa, caixa_id);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Não é possível cancelar esta nota, pois o pedido referente a ela está em uso!!!", 
                        "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_justificativa.Enabled = false;
                    btn_cancelamento_envio.Enabled = false;
                    limpa_campos_cancelamento();
                    txt_justificativa.Clear();
                }
            }
        }

        /// <summary>
        /// Renders the DANFE through the report of Ge_81_10, exports it as PDF and e-mails it when
        /// addresses are given. With n_arq empty, arqXML is a file path and the PDF goes to the
        /// startup folder as &lt;numero_nota&gt;_&lt;chave_acesso&gt;.pdf, e.g. 123_&lt;key&gt;.pdf
        /// for note 123; otherwise arqXML holds XML text and n_arq is the PDF path.
        /// </summary>
        public void CriaPDF(int orientacao, string arqXML, int numero_nota, string chave_acesso, List<String> emails_enviar, string n_arq)
        {
            try
            {
                string CAMINHO = "";
                if (string.IsNullOrEmpty(n_arq))
                {
                    CAMINHO = Path.Combine(System.Windows.Forms.Application.StartupPath, numero_nota.ToString() + "_" + chave_acesso + ".pdf");
                }
                else
                {
                    CAMINHO = n_arq;
                }
                Ge_81_10 t = new Ge_81_10(Name);
                t.chave_acesso_ge_81 = chave_acesso;
                t.tipo_impressao = 1;
                DataSet ds = new DataSet();
                if (string.IsNullOrEmpty(n_arq))
                {
                    ds.ReadXml(arqXML);
                }
                else
                {
                    XmlTextReader txX = new XmlTextReader(new StringReader(arqXML));
                    txX.XmlResolver = null;
                    ds.ReadXml(txX);
                }
                // The protocol printed is the nProt of the first infProt row; XML without infProt
                // throws and is reported by the general catch.
                t.protocolo_nfe_ge_81 = ds.Tables["infProt"].Rows[0]["nProt"].ToString();
                // t.report is read only after Ge_81_10_Load has been invoked with the key, print
                // type and protocol already set.
                t.Ge_81_10_Load(new object(), new EventArgs());
                ReportClass report = t.report;
                DiskFileDestinationOptions dfo = new DiskFileDestinationOptions();
                PdfRtfWordFormatOptions pdf = new PdfRtfWordFormatOptions();
                dfo.DiskFileName = CAMINHO;
                ExportOptions eo = report.ExportOptions;

                eo.ExportDestinationType = ExportDestinationType.DiskFile;
                eo.ExportFormatType = ExportFormatType.PortableDocFormat;
                eo.DestinationOptions = dfo;
                eo.FormatOptions = pdf;
                // Export writes the file at CAMINHO, which must exist before EnviarEmail attaches
                // it; EnviarEmail deletes it after a successful send.
                report.Export();
                report.Dispose();
                t.Dispose();
                // emails_enviar must not be null; an empty list skips mailing and leaves the PDF
                // on disk.
                if (emails_enviar.Count > 0)
                {
                    EnviarEmail(emails_enviar, "NF-e " + chave_acesso, CAMINHO, arqXML);
                }
            }
            catch (IOException iox)
            {
                // I/O errors are logged as CriaPDF() and any other error as CriaPDF()2, both also
                // shown to the user.
                sql_padrao_.relata_erros(Name, iox.Message, "CriaPDF()", iox.StackTrace);
                System.Windows.Forms.MessageBox.Show(iox.Message, "Erro de entrada e saída!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception t)
            {
                sql_padrao_.relata_erros(Name, t.Message, "CriaPDF()2", t.StackTrace);
                System.Windows.Forms.MessageBox.Show(t.Message, "Erro!",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends one message from the csMail sender to every address in emailPara with the PDF and
        /// XML attached, returning true on success and false on any error. All addresses are
        /// validated first, so a single invalid one aborts the whole send through the general
        /// catch; an empty list fails at emailPara[0].
        /// </summary>
        private bool EnviarEmail(List<String> emailPara, string assunto, string arquivoPDF, string arquivoXML)
        {
            try
            {
                foreach (string email in emailPara)
                {
                    if (!utilitarios.ValidaEmail(email))
                        throw new Exception("Não foi possível enviar e-mail pois ele é inválido! " + emailPara.ToString());
                }

                MailAddress emailDe = new MailAddress(csMail.Email.ToLower());
                MailAddress emailPara2 = new MailAddress(emailPara[0]);

                MailMessage email2 = new MailMessage();

                email2.From = emailDe;

                foreach (string emailEnviar in emailPara)
                {
                    try
                    {
                        if (utilitarios.ValidaEmail(emailEnviar))
                        {
                            email2.To.Add(emailEnviar.ToLower());
                        }
                    }
                    catch { }
                }

                email2.Attachments.Add(new Attachment(arquivoPDF));
                email2.Attachments.Add(new Attachment(arquivoXML));

                email2.Subject = assunto;
                email2.Body = monta_mensagem();

                email2.IsBodyHtml = true;

                SmtpClient smtp = new SmtpClient(csMail.Smtp);//endereco de rede

                smtp.EnableSsl = csMail.Ssl; //se for precisar ssl               
                smtp.Port = csMail.Porta;//porta para envio

                // Server, SSL flag, port and credentials all come from csMail.
                smtp.Credentials = new NetworkCredential(csMail.Usuario, csMail.Senha);//usuario e senha pra enviar

                smtp.Send(email2);

                // Disposing the message releases the attachment files before the PDF is deleted; a
                // failing delete is ignored and the method still returns true.
                email2.Dispose();
                try
                {
                    File.Delete(arquivoPDF);
                }
                catch { }
                return true;
            }
            catch (SmtpException ex)
            {
                // SMTP failures are shown but not logged, unlike the general catch below.
                System.Windows.Forms.MessageBox.Show("Erro durante o envio! Provavelmente a senha do e-mail foi alterada e não foi possível autenticar, verifique se o usuário e " +
                    "a senha do e-mail de envio estão corretos.\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (System.Exception ex)
            {
                sql_padrao_.relata_erros(Name, ex.Message, "EnviarEmail()", ex.StackTrace);
                System.Windows.Forms.MessageBox.Show("Erro ao transmitir e-mail!\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Builds the HTML body: the lines are joined with Environment.NewLine, each break becomes
        /// &lt;br/&gt; because the message is sent with IsBodyHtml, and the text is wrapped in html
        /// and body tags.
        /// </summary>
        private string monta_mensagem()
        {
            StringBuilder x = new StringBuilder();
            string linha2 = "";
            x.Append("PARA VISUALIZAR E IMPRIMIR O DANFE DO ARQUIVO DIGITAL(XML), ACESSE:");
            x.Append(Environment.NewLine);
            x.Append("http://www.fornecedor-sistemas.example");
            x.Append(Environment.NewLine);
            x.Append(Environment.NewLine);
            x.Append("Agradecemos por sua compra!");
            x.Append(Environment.NewLine);
            x.Append(Environment.NewLine);
            x.Append("Permanecemos à disposição.");
            string corpo2 = x.ToString();

            if (corpo2.Contains(Environment.NewLine))
                corpo2 = corpo2.Replace(Environment.NewLine, "<br/>");

            if (!csMail.Email.Contains("terra"))
            {
                try
                {
                    // Instancia objeto proxy vazio
                    WebProxy p = new WebProxy();
                    p.Credentials = new NetworkCredential();

                    Stopwatch cronometro = Stopwatch.StartNew();
                    WebClient WebCl = new WebClient(); //Instanciando classe de Download
                    WebCl.Proxy = p;
                }
                catch { }

                linha2 = "<html><body>" + corpo2 + "</body></html>";
            }
            else
            {
                linha2 = "<html><body>" + corpo2 + "</body></html>";
            }
            return linha2;
        }

        private void txt_justificativa_TextChanged(object sender, EventArgs e)
        {
            // Counts the trimmed justification, so leading and trailing spaces do not count; 14
            // characters keep the send button disabled and 15 enable it.
            label_caracteres.Text = txt_justificativa.Text.Trim().Length.ToString();
            if (txt_justificativa.Text.Trim().Length > 14)
                btn_cancelamento_envio.Enabled = true;
            else
                btn_cancelamento_envio.Enabled = false;
        }

        /// <summary>
        /// After confirmation, a company without cash control cancels with caixa_id -1. Otherwise
        /// Pa_08_00 decides: with no primeira_entrada_caixa recorded its dialog is shown and
        /// nothing is cancelled in this click; else verifica_caixa must return a positive id for
        /// the cancellation to go ahead.
        /// </summary>
        private void btn_cancelamento_envio_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Deseja realmente cancelar a nota fiscal selecionada ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!empresa_possui_caixa)
                {
                    caixa_id = -1;
                    //Cancelar nota
                    cancelar_nota();
                }
                else
                {
                    Pa_08_00 ed = new Pa_08_00("Ge_81_00");
                    if (string.IsNullOrEmpty(Ge_00_00.mestre.primeira_entrada_caixa))
                    {
                        ed.ShowDialog();
                    }
                    else
                    {
                        caixa_id = ed.verifica_caixa();
                        if (caixa_id > 0)
                        {
                            //Cancelar nota
                            cancelar_nota();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the cancellation event for the current row of notaBindingSource, processes the
        /// reply, then clears and disables the form whatever the outcome.
        /// </summary>
        public void cancelar_nota()
        {

            // Only the exact text NORMAL selects TpEmis 1; CONTINGÊNCIA, or an empty label after
            // limpa_campos_cancelamento, selects 3.
            if (label_contingencia_cancelamento.Text == "NORMAL")
                nf_e.TpEmis = 1;
            else
                nf_e.TpEmis = 3;

            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;

            //certificado digital
            pega_certificado();
            nf_e.Tipo_Cancelamento = 2;
            // Event "110111" goes with 1, the trimmed justification, the configured CNPJ and the
            // protocol stored on the note; libera_cancela leaves the send button disabled for a
            // note without protocol.
            nf_e.evento(((DataRowView)notaBindingSource.Current)["nfe_chave_acesso"].ToString(), 1, "110111",
                txt_justificativa.Text.Trim(), Settings.Default.SettingCnpj, ((DataRowView)notaBindingSource.Current)["protocolo_nfe"].ToString());
            // Runs after evento; its success flag and error text are then handed with the same key
            // to retorna_cancelamento_evento.
            nf_e.retorno_evento(Empresa.ToString());
            retorna_cancelamento_evento(((DataRowView)notaBindingSource.Current)["nfe_chave_acesso"].ToString(), nf_e.sucesso_cancelamento_eventos, nf_e.ErroRetorno);
            txt_justificativa.Enabled = false;
            btn_cancelamento_envio.Enabled = false;
            limpa_campos_cancelamento();
            txt_justificativa.Clear();
        }

    }
}
