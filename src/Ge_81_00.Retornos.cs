/*
 * Reads the XML responses saved under nota_eletronica\retorno for a lot receipt, a cancellation
 * event and a voided number range, and applies them to the note rows in dts3.nota and to the
 * database. retorno_recibo fills Table_retorno_recibo from the receipt and copies each authorized
 * note's protocol into dts3.nota. It also builds estrutura_retorno as text and calls
 * pega_estrutura_protocolo. That method finds the sent XML, and montaXLM_enviados_protocolo merges
 * it with the protocol into a -procNFe.xml file, which metodo_backup_xml can store and email.
 * State such as xMotivo, estrutura_retorno and docImport lives on the form, so estrutura_retorno
 * must be built before the merge runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using Mestre.Properties;
using MessagingToolkit.QRCode.Codec;
using Npgsql;
using static Mestre.Ge_00_00;
using static Mestre.Properties.Settings;

namespace nota
{
    public partial class Ge_81_00 : Form_pai2
    {
        /// <summary>
        /// Any non-empty xMotivo at the end is treated as failure: the data is not saved, the
        /// message is shown and the form closes. A null or empty xMotivo means the lot was read and
        /// saved, and the grid and labels are filled.
        /// </summary>
        private void retorno_recibo()
        {
            // Clearing first keeps rows from an earlier receipt query out of the grid bound
            // further down.
            Table_retorno_recibo.Clear();
            bool contem_nota_nao_processada = false;
            // xMotivo is the form-wide error flag checked at the save step and again at the end,
            // so it must start null on each call.
            xMotivo = null;
            // Reset so that a protocol built for an earlier note is not merged into the next one.
            estrutura_retorno = string.Empty;

            // nf_e is configured from the form before its DeletarArqXMLErro call further down.
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;

            try
            {
                // The receipt number is left-padded to 15 digits, so receipt "123" reads the file
                // 000000000000123-pro-rec.xml from the retorno folder.
                string arquivo = AppDomain.CurrentDomain.BaseDirectory.ToString() +
                "nota_eletronica\\retorno\\" + txt_recibo.Text.PadLeft(15, '0') + "-pro-rec.xml";

                // abrir o arquivo
                docImport.Load(arquivo);

                XmlNodeList List_cons_sit_nfe = docImport.GetElementsByTagName("retConsReciNFe");
                foreach (XmlNode item1 in List_cons_sit_nfe)
                {
                    XmlElement ele1 = (XmlElement)item1;

                    // Shows the lot-level reason whatever the status, before any per-note
                    // handling.
                    label_proc_lote.Text = ele1.GetElementsByTagName("xMotivo")[0].InnerText;

                    // Any lot status other than 104 skips all per-note handling and sets xMotivo,
                    // which later blocks the save and closes the form.
                    if (Convert.ToInt32(ele1.GetElementsByTagName("cStat")[0].InnerText) != 104)
                    {
                        xMotivo = "Problemas ao processar lote !!!\n\n" + ele1.GetElementsByTagName("xMotivo")[0].InnerText;
                    }
                    else
                    {
                        XmlNodeList List_protNfe = ele1.GetElementsByTagName("protNFe");
                        // i is never incremented, so every [i] lookup below reads the first
                        // matching descendant of the current infProt.
                        int i = 0;
                        foreach (XmlNode item in List_protNfe)
                        {
                            XmlElement ele = (XmlElement)item;

                            XmlNodeList List_infProt = ele.GetElementsByTagName("infProt");
                            foreach (XmlNode item_infprot in List_infProt)
                            {
                                XmlElement ele_infprot = (XmlElement)item_infprot;
                                DataRow destinationRow;
                                destinationRow = Table_retorno_recibo.NewRow();
                                // The note number is the nine characters at offset 25 of the
                                // 44-character access key. If those characters are "000001234",
                                // the row gets "000001234".
                                destinationRow["nota"] = ele_infprot.GetElementsByTagName("chNFe")[i].InnerText.Substring(25, 9).PadLeft(9, '0');
                                destinationRow["motivo"] = ele_infprot.GetElementsByTagName("xMotivo")[i].InnerText;

                                Table_retorno_recibo.Rows.Add(destinationRow);

                                // Note statuses above 112 count as not processed: the file is
                                // moved, the red warning label is chosen, and the reason is
                                // written on the matching bound row.
                                if (Convert.ToInt32(ele_infprot.GetElementsByTagName("cStat")[0].InnerText) > 112)
                                {
                                    move_arquivo(ele_infprot.GetElementsByTagName("chNFe")[i].InnerText);
                                    contem_nota_nao_processada = true;
                                    try
                                    {
                                        // Find looks up the note number as an int, so "000001234"
                                        // matches nota 1234. Any exception from the lookup or the
                                        // cast shows the reason in a message box instead.
                                        notaBindingSource.Position = (notaBindingSource.Find("nota", Convert.ToInt32(ele_infprot.GetElementsByTagName("chNFe")[i].InnerText.Substring(25, 9).PadLeft(9, '0'))));
                                        ((DataRowView)notaBindingSource.Current)["motivo_erro_retorno_nfe"] = ele_infprot.GetElementsByTagName("xMotivo")[i].InnerText;
                                    }
                                    catch
                                    {
                                        MessageBox.Show(ele_infprot.GetElementsByTagName("xMotivo")[i].InnerText, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }

                                if (Convert.ToInt32(ele1.GetElementsByTagName("cStat")[0].InnerText) == 104)
                                {
                                    // Only an individual status of 100 copies the protocol into
                                    // the note rows and queues the note for DANFE printing.
                                    if (Convert.ToInt32(ele_infprot.GetElementsByTagName("cStat")[0].InnerText) == 100)
                                    {
                                        // alterar o dts com os novos dados de protocolo para gravar no arquivo de nota uma vez que o arquivo nota ele grava como ele estiver na base para ser re impresso posteriormente 02/04/2010
                                        for (int n = 0; n < dts3.nota.Rows.Count; n++)
                                        {
                                            // Rows are matched by trimmed access key, and every
                                            // matching row is updated. numero_lote keeps the lot
                                            // of the last match.
                                            if (dts3.nota.Rows[n]["nfe_chave_acesso"].ToString().Trim() == ele_infprot.GetElementsByTagName("chNFe")[i].InnerText.Trim())
                                            {
                                                dts3.nota.Rows[n]["protocolo_nfe"] = ele_infprot.GetElementsByTagName("nProt")[i].InnerText.Trim();
                                                dts3.nota.Rows[n]["motivo_erro_retorno_nfe"] = string.Empty;
                                                dts3.nota.Rows[n]["resposta_situacao"] = ele_infprot.GetElementsByTagName("xMotivo")[i].InnerText.Trim();

                                                // numero_lote is used after the loop to build the
                                                // name of the receipt file that nf_e deletes.
                                                numero_lote = Convert.ToInt32(dts3.nota.Rows[n]["lote_nfe"]);
                                            }
                                        }

                                        // Entries have the form key|protocol|. A non-empty list
                                        // makes the form offer DANFE printing later.
                                        Array_notasProcessadas.Add(ele_infprot.GetElementsByTagName("chNFe")[i].InnerText.ToString() + "|" + ele_infprot.GetElementsByTagName("nProt")[i].InnerText + "|");

                                        // The protocol element is built only when a protocol
                                        // number is present, and pega_estrutura_protocolo reads
                                        // estrutura_retorno, so this text must exist before that
                                        // call.
                                        if (!string.IsNullOrEmpty(ele_infprot.GetElementsByTagName("nProt")[i].InnerText.ToString()))
                                        {
                                            // The protNFe element is assembled as text from the
                                            // response fields. montaXLM_enviados_protocolo parses
                                            // it with LoadXml and appends it after the sent note.
                                            estrutura_retorno = "<protNFe versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                                            estrutura_retorno += "<infProt>";
                                            estrutura_retorno += "<tpAmb>" + ele_infprot.GetElementsByTagName("tpAmb")[i].InnerText.ToString() + "</tpAmb>";
                                            estrutura_retorno += "<verAplic>" + ele_infprot.GetElementsByTagName("verAplic")[i].InnerText.ToString() + "</verAplic>";
                                            estrutura_retorno += "<chNFe>" + ele_infprot.GetElementsByTagName("chNFe")[i].InnerText.ToString() + "</chNFe>";
                                            estrutura_retorno += "<dhRecbto>" + ele_infprot.GetElementsByTagName("dhRecbto")[i].InnerText.ToString() + "</dhRecbto>";
                                            estrutura_retorno += "<nProt>" + ele_infprot.GetElementsByTagName("nProt")[i].InnerText.ToString() + "</nProt>";
                                            estrutura_retorno += "<digVal>" + ele_infprot.GetElementsByTagName("digVal")[i].InnerText.ToString() + "</digVal>";
                                            estrutura_retorno += "<cStat>" + ele_infprot.GetElementsByTagName("cStat")[i].InnerText.ToString() + "</cStat>";
                                            estrutura_retorno += "<xMotivo>" + ele_infprot.GetElementsByTagName("xMotivo")[i].InnerText.ToString() + "</xMotivo>";
                                            estrutura_retorno += "</infProt>";
                                            estrutura_retorno += "</protNFe>";

                                            // false selects the authorization path, which writes
                                            // -procNFe.xml and uses estrutura_retorno rather than
                                            // docImport.
                                            pega_estrutura_protocolo(ele_infprot.GetElementsByTagName("chNFe")[i].InnerText.ToString(), false);
                                        }
                                    }
                                    // Runs for every infProt in a 104 lot, whatever that note's
                                    // status, using numero_lote as it stands at this point.
                                    nf_e.DeletarArqXMLErro(nf_e.vPastaXMLRetorno, numero_lote.ToString().PadLeft(15, '0') + "-rec", "RECIBO");
                                }
                            }
                        }
                    }
                }

                // The response file is deleted and the rows are saved only when the lot status was
                // 104 and nothing set xMotivo.
                if (string.IsNullOrEmpty(xMotivo))
                {
                    FileInfo file = new FileInfo(arquivo);
                    if (file.Exists)
                    {
                        if (file.Exists) file.Delete();
                    }

                    // EndEdit commits the pending edit on the current bound row, such as
                    // motivo_erro_retorno_nfe, before dts3.nota is turned into update statements.
                    notaBindingSource.EndEdit();

                    if (gera_log)
                    {
                        // When logging is enabled, the whole nota table is logged before the
                        // update runs.
                        log_.iserir_dados(dts3.nota, true, "Ge_81_00-0", "@nota", "nota");
                    }

                    try
                    {
                        List<string> strCon = new List<string>();
                        // UpdateNota builds statements from the changed rows of dts3.nota, and
                        // RetornaUpdate runs the list. A failure is reported and sets xMotivo,
                        // which leads to the stop message and the form closing.
                        strCon.AddRange(sql_padrao_.UpdateNota(dts3.nota));
                        long result = sql_.RetornaUpdate(strCon);
                    }
                    catch (Exception ex)
                    {
                        sql_padrao_.relata_erros(this.Name, ex.Message, "retorno_recibo()", ex.StackTrace);

                        xMotivo = "Problemas ao tentar salvar dados !!!! \n\n[Erro]\n" + ex.Message;
                    }

                    // Runs whether or not the save succeeded, as long as the lot itself was
                    // processed.
                    monta_grid_nota_erros();
                }
            }
            catch (Exception ex)
            {
                // A missing file, a missing tag or an unreadable number lands here. The message
                // path below then closes the form.
                xMotivo = "PROBLEMAS NO ARQUIVO RETORNO !!!\n\n" + ex.Message;
            }

            if (string.IsNullOrEmpty(xMotivo))
            {
                try
                {
                    // Column 0 of the table is nota and column 1 is motivo, matching the order of
                    // the row fields filled above.
                    grid_recibo_notas.DataSource = Table_retorno_recibo;
                    n_nota.DataPropertyName = Table_retorno_recibo.Columns[0].ColumnName;
                    motivo.DataPropertyName = Table_retorno_recibo.Columns[1].ColumnName;

                    grid_recibo_notas.Tamanho();

                    // The print prompt appears only when at least one note reached status 100.
                    if (Array_notasProcessadas.Count > 0)
                    {
                        if (MessageBox.Show("Deseja imprimir o(s) DANFE(S) da(s) nota(s) autorizada(s) ?", "ATENÇÃO !!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Ge_79_22 opens modally with this form's name. When it returns, this
                            // form closes.
                            var altera = new Ge_79_22(this.Name, 0);
                            altera.ShowDialog();
                            this.Close();
                            this.Close();
                        }
                    }
                }
                catch (Exception erro)
                {
                    sql_padrao_.relata_erros(this.Name, erro.Message, "retorno_recibo()2", erro.StackTrace);
                    MessageBox.Show(erro.Message);
                }

                // The red label appears when any note had a status above 112. Otherwise the blue
                // success label is shown.
                if (contem_nota_nao_processada)
                {
                    label_resultadoNotas.Text = "HÁ NOTA(S) NÃO PROCESSADA(S) !!!";
                    label_resultadoNotas.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    label_resultadoNotas.Text = "NOTAS PROCESSADAS COM SUCESSO !!!";
                    label_resultadoNotas.ForeColor = System.Drawing.Color.Blue;
                }
            }
            else
            {
                // On any failure the form shows the reason and closes, so the user must start the
                // query again.
                MessageBox.Show(xMotivo, "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Close();
            }
        }

        /// <summary>
        /// Finds the folder that holds the sent XML for a 44-character key and passes it to
        /// montaXLM_enviados_protocolo. It looks first in the current month's folder (yyyyMM) under
        /// the configured CNPJ, then in the whole enviados tree. A file matches when its first 44
        /// characters equal the key. If nothing matches, nothing is written. A missing month folder
        /// makes GetFiles throw DirectoryNotFoundException to the caller.
        /// </summary>
        private void pega_estrutura_protocolo(string chave_, bool cancelamento)
        {
            bool achou = false;

            // na pasta atual do mês está bem ruim no processo de busca
            string caminho = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\enviados\\" + Settings.Default.SettingCnpj + "\\" + DateTime.Now.ToString("yyyyMM");

            DirectoryInfo ArqDir = new DirectoryInfo(caminho);
            FileInfo[] Arqs = ArqDir.GetFiles("*.xml");

            // The array is walked from the end, and the first match stops the search.
            for (int i = (Arqs.Length - 1); i >= 0; i--)
            {
                // Names shorter than 44 characters are skipped so that Substring cannot throw.
                if (Arqs[i].Name.Length >= 44)
                {
                    if (Arqs[i].Name.Substring(0, 44) == chave_)
                    {
                        achou = true;
                        // Only the folder is passed on, and the file name is rebuilt from the key.
                        // The matched file may have a different suffix, so <key>-nfe.xml must also
                        // be present or the load there throws.
                        montaXLM_enviados_protocolo(caminho, chave_, cancelamento);
                        break;
                    }
                }
            }

            if (!achou)
            {
                caminho = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\enviados";

                DirectoryInfo ArqDir2 = new DirectoryInfo(caminho);
                // AllDirectories also covers the month folder already searched above.
                FileInfo[] Arqs2 = ArqDir2.GetFiles("*.xml", SearchOption.AllDirectories);

                for (int i = (Arqs2.Length - 1); i >= 0; i--)
                {
                    if (Arqs2[i].Name.Length >= 44)
                    {
                        if (Arqs2[i].Name.Substring(0, 44) == chave_)
                        {
                            // DirectoryName is the folder of the matched file, so the merged file
                            // is written next to it.
                            montaXLM_enviados_protocolo(Arqs2[i].DirectoryName, chave_, cancelamento);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the processed file in caminho_: a new nfeProc or procCancNFe root takes a copy of
        /// the sent document's root, followed by the protocol. For an authorization the protocol is
        /// estrutura_retorno; for a cancellation it is the root of docImport, so docImport must
        /// already hold that response. The file is written, optionally backed up and sent to the
        /// accounting integration, and for an authorization the -nfe.xml is deleted.
        /// </summary>
        private void montaXLM_enviados_protocolo(string caminho_, string chave_, bool cancelamento)
        {
            string ArquivoSalvar = null;

            // ARQUIVO
            // ARQUIVO
            XmlDocument docMontado = new XmlDocument();

            // SALVA O PROTOCOLO
            // SALVA O PROTOCOLO
            XmlDocument docEnviado = new XmlDocument();

            // ADICIONA A TAG
            // ADICIONA TAG
            XmlDocument docEstrutura = new XmlDocument();

            // The nf_e settings are synced from the form, as retorno_recibo does.
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;

            // The flag picks both the output name and the input file: <key>-nfe.xml becomes
            // <key>-procNFe.xml, and <key>-ped-can.xml becomes <key>-procCancNFe.xml.
            if (!cancelamento)
            {
                ArquivoSalvar = caminho_ + "\\" + chave_ + "-procNFe.xml";

                // definindo o texto do documento
                docMontado.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?><nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"></nfeProc>");

                // abrir o arquivoENVIADO
                docEnviado.Load(caminho_ + "\\" + chave_ + "-nfe.xml");
            }
            else
            {
                ArquivoSalvar = caminho_ + "\\" + chave_ + "-procCancNFe.xml";

                // definindo o texto do documento
                docMontado.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?><procCancNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"></procCancNFe>");

                // abrir o arquivoENVIADO
                docEnviado.Load(caminho_ + "\\" + chave_ + "-ped-can.xml");
            }


            // importar a nota para o arquivo montado
            XmlNode newnode = docMontado.ImportNode(docEnviado.DocumentElement, true);

            // adicionar a nota na tag nfeProc
            docMontado.DocumentElement.AppendChild(newnode);


            // carregar estrutura Protocolo
            if (!cancelamento)
            {
                // Both branches use ImportNode because a node owned by another XmlDocument cannot
                // be appended directly. ImportNode makes a deep copy owned by docMontado.
                docEstrutura.LoadXml(estrutura_retorno);

                // importar a estrutura para o arquivo montado
                XmlNode estrut = docMontado.ImportNode(docEstrutura.DocumentElement, true);

                // adicionar a estrutura final na tag nfeProc
                docMontado.DocumentElement.AppendChild(estrut);
            }
            else
            {
                // importar a estrutura para o arquivo montado
                XmlNode estrut = docMontado.ImportNode(docImport.DocumentElement, true);

                // adicionar a estrutura final na tag proCancNFe
                docMontado.DocumentElement.AppendChild(estrut);
            }

            // The sent-file and estrutura_retorno loads above run outside this try, so their
            // exceptions reach the caller. Failures from here on are reported locally.
            try
            {
                //CRIAR ARQUIVO
                //CRIAR ARQUIVO
                XmlTextWriter writer = new XmlTextWriter(ArquivoSalvar, new UTF8Encoding(false));
                //Salva o arquivo :p
                docMontado.Save(writer);

                // fechando XmlTextWriter caso contrario, arquivo nao sai
                writer.Close();

                // The note number passed is the nine characters at offset 25 of the key as an int,
                // and true asks for the email step too.
                if (backup_xml)
                {
                    metodo_backup_xml(Convert.ToInt32(chave_.Substring(25, 9).PadLeft(9, '0')), docMontado.OuterXml, cancelamento, ArquivoSalvar, chave_,true);
                }

                // Errors in the accounting integration are reported and shown but caught here, so
                // the -nfe.xml deletion below still runs.
                if (integra_welnozo_contabil)
                {
                    try
                    {
                        // INTEGRAÇÃO COM APP CONTABIL 04/11/2023

                        string cpfCnpj = "";
                        string dest_nome = "";
                        double vNota = 0;

                        XmlNodeList Listdest = docMontado.GetElementsByTagName("dest");
                        foreach (XmlNode item in Listdest)
                        {
                            XmlElement ele = (XmlElement)item;
                            // CNPJ is preferred and CPF is the fallback. If neither exists, the
                            // null item throws and the catch below handles it. When there are
                            // several dest elements, the last one wins.
                            cpfCnpj = ele.GetElementsByTagName("CNPJ").Count > 0 ? ele.GetElementsByTagName("CNPJ")[0].InnerText : ele.GetElementsByTagName("CPF")[0].InnerText;
                            dest_nome = ele.GetElementsByTagName("xNome")[0].InnerText;
                        }

                        Listdest = docMontado.GetElementsByTagName("ICMSTot");
                        foreach (XmlNode item in Listdest)
                        {
                            XmlElement ele = (XmlElement)item;
                            // The dot is swapped for a comma before culture-dependent parsing. For
                            // example, "150.75" becomes "150,75", which reads as 150.75 where the
                            // comma is the decimal separator.
                            vNota = Convert.ToDouble(ele.GetElementsByTagName("vNF")[0].InnerText.Replace(".", ","));
                        }

                        // The key's note number fills both number arguments, and the time string
                        // uses the 12-hour hh format.
                        nf_e.InsereNotaContabilidade(Settings.Default.SettingCnpj, Mestre.Ge_00_00.mestre.nome_empresa, Convert.ToInt32(chave_.Substring(25, 9).PadLeft(9, '0')), docMontado.OuterXml,
                            DateTime.Now, chave_, DateTime.Now.ToString("hh:mm:ss"), cpfCnpj, dest_nome, vNota, Convert.ToInt32(chave_.Substring(25, 9).PadLeft(9, '0')), DateTime.Now);
                    }
                    catch (Exception erro)
                    {
                        sql_padrao_.relata_erros(this.Name, erro.Message, "montaXLM_enviados_protocolo()", erro.StackTrace);
                        MessageBox.Show(erro.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }

                // The sent -nfe.xml is deleted only for an authorization, and only if the save and
                // backup did not throw. The merged -procNFe.xml then holds its content.
                if (!cancelamento)
                {
                    FileInfo file = new FileInfo(caminho_ + "\\" + chave_ + "-nfe.xml");
                    if (file.Exists) file.Delete();
                }
            }
            catch (Exception erro)
            {
                // A failure to write or back up leaves the input files in place and shows this
                // message instead.
                sql_padrao_.relata_erros(this.Name, erro.Message, "montaXLM_enviados_protocolo()2", erro.StackTrace);
                MessageBox.Show("Problemas ao salvar arquivo de retorno !!!\n\n" + erro.Message, "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        /// <summary>
        /// Stores the final XML in atividade_economica by company and note number, then, if asked,
        /// emails the file. With no row, an authorization inserts one and a cancellation stores
        /// nothing. With a row, xml or xml_cancelado is overwritten. Recipients come from the dest
        /// and transporta documents in the saved file, matched to client contacts, plus the valid
        /// addresses in emails_enviar. CriaPDF runs only when email_configurado is set.
        /// </summary>
        private void metodo_backup_xml(int nota_, string xml_, bool cancelamento_, string arquivo_saida, string chave_acesso_n, bool enviar_email)
        {
            // chegar se já existe backup XML
            string strSql = "";
            dataset.dts1.atividade_economicaDataTable dt_subverte = new dataset.dts1.atividade_economicaDataTable();

            // Only record_id is read, and it decides between insert and update.
            dt_subverte.Merge(sql_.RetornaDataSet("SELECT record_id FROM atividade_economica WHERE empresa_id = " + Empresa.ToString() +
                " and nota = " + nota_.ToString()).Tables[0], true, MissingSchemaAction.Add);

            // Single quotes are doubled so the XML can sit inside a quoted SQL literal, and null
            // becomes an empty string.
            string xml_sql = (xml_ ?? string.Empty).Replace("'", "''");

            if (dt_subverte.Rows.Count == 0)
            {
                if (!cancelamento_)
                {
                    strSql = "INSERT INTO atividade_economica(empresa_id, nota, xml, situacao, email, uso, modelo_nota) VALUES(" + Empresa.ToString() + ", " + nota_.ToString() + ", '" + xml_sql + "', 8, false, 6, 9)";
                    sql_.RetornaUpdate(strSql);

                }
            }
            else
            {
                string campo_legal = !cancelamento_ ? "xml" : "xml_cancelado";

                // When several rows exist for the note, only the first one's record_id is updated.
                strSql = "UPDATE atividade_economica SET " + campo_legal + "='" + xml_sql + "', situacao=8 WHERE record_id = " + dt_subverte.Rows[0]["record_id"].ToString();
                sql_.RetornaUpdate(strSql);
            }

            if (enviar_email)
            {
                DataSet dsXML = new DataSet();

                // ReadXml infers one table per repeated element name, so dest and transporta
                // become tables. Only their first row is read.
                dsXML.ReadXml(arquivo_saida);

                List<string> emails_envio_nota = new List<string>();
                List<string> buscaEmailCliente = new List<string>();

                if (dsXML.Tables.Contains("dest"))
                {
                    // DataTable column lookup falls back to a case-insensitive match, so "cnpj"
                    // reads the CNPJ column checked on the same line.
                    if (dsXML.Tables["dest"].Columns.Contains("CNPJ")) buscaEmailCliente.Add("'" + dsXML.Tables["dest"].Rows[0]["cnpj"].ToString().Replace("'", "''") + "'");
                    if (dsXML.Tables["dest"].Columns.Contains("CPF")) buscaEmailCliente.Add("'" + dsXML.Tables["dest"].Rows[0]["CPF"].ToString().Replace("'", "''") + "'");
                }

                if (dsXML.Tables.Contains("transporta"))
                {
                    if (dsXML.Tables["transporta"].Columns.Contains("CNPJ")) buscaEmailCliente.Add("'" + dsXML.Tables["transporta"].Rows[0]["CNPJ"].ToString().Replace("'", "''") + "'");
                }

                // Each quoted document is joined into the IN list. The query selects contacts with
                // tipo 3 and local 1 of this company's clients whose cgc_cic matches.
                DataTable dt = sql_.RetornaDataSet("SELECT d.cgc_cic, d.nome, dc.descricao, ec.curva_abc " +
                    " FROM diversos d, diversos_contatos dc, empresa_clientes ec " +
                    " WHERE d.record_id = dc.empresa_id AND ec.cliente_id = d.record_id AND dc.tipo = 3 AND dc.local = 1 AND ec.empresa_id = " +
                        Empresa.ToString() + " AND d.cgc_cic in(" + string.Join(",", buscaEmailCliente) + ")").Tables[0];

                for (int i_ = 0; i_ < dt.Rows.Count; i_++)
                {
                    // Blank contact descriptions are skipped, and the rest are used as addresses
                    // as they stand.
                    if (!string.IsNullOrEmpty(dt.Rows[i_]["descricao"].ToString().Trim())) emails_envio_nota.Add(dt.Rows[i_]["descricao"].ToString());
                }

                try
                {
                    if (!string.IsNullOrEmpty(emails_enviar))
                    {
                        try
                        {
                            string[] vemail = emails_enviar.Split(';');
                            foreach (string email in vemail)
                            {
                                if (!string.IsNullOrEmpty(email))
                                {
                                    if (padrao.utilitarios.ValidaEmail(email))
                                    {
                                        if (!emails_envio_nota.Contains(email)) emails_envio_nota.Add(email.ToLower());
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (email_configurado) CriaPDF(0, arquivo_saida, nota_, chave_acesso_n, emails_envio_nota, "");
                }
                catch
                {
                    // The rethrow sends CriaPDF failures to the caller; in
                    // montaXLM_enviados_protocolo they land in its outer catch.
                    throw;
                }
            }
        }

        /// <summary>
        /// Applies a cancellation result to the current bound note. On success the row is marked
        /// inactive and saved, and an estorno is created unless ja_cancelada_sistema is set. The
        /// two listed error texts then trigger a second check: if the database still marks the note
        /// active, it is set inactive directly, the bound row is saved, and an estorno is created.
        /// Errors are reported and shown, and they set xMotivo.
        /// </summary>
        public void retorna_cancelamento_evento(string chave_, bool sucesso_cancelamento_eventos, string erro)
        {
            try
            {
                if (sucesso_cancelamento_eventos)
                {
                    List<string> strCon = new List<string>();

                    ((DataRowView)notaBindingSource.Current)["status"] = false;
                    ((DataRowView)notaBindingSource.Current)["motivo_cancelamento"] = txt_justificativa.Text.Trim();
                    ((DataRowView)notaBindingSource.Current)["resposta_situacao"] = "Cancelamento Homologado";
                    // EndEdit must run before UpdateNota so that the three field changes are part
                    // of dts3.nota's pending rows.
                    notaBindingSource.EndEdit();

                    strCon.AddRange(sql_padrao_.UpdateNota(dts3.nota));

                    long result = sql_.RetornaUpdate(strCon);

                    // A positive result counts as saved, and only then is the stock reversal
                    // created.
                    if (result > 0)
                    {
                        if (!ja_cancelada_sistema)
                        {
                            // Only the constructor call matters here, since the instance is never
                            // kept. The note number comes from offset 25 of the key.
                            estorno estornos_notas = new estorno("Ge_81_00", chave_.Substring(25, 9).PadLeft(9, '0'), 9, Empresa, caixa_id);
                        }
                        MessageBox.Show("Nota fiscal cancelada com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Erro o salvar o cancelamento!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // This check runs even when the event itself did not succeed, so a note the remote
                // side reports as cancelled is also cancelled locally.
                if (erro == "Nota já cancelada pelo SEFAZ!" || erro == "Duplicidade do Evento!")
                {
                    comandos_sql sql = new comandos_sql();
                    // The Int64 round trip drops leading zeros, so "000001234" becomes "1234" for
                    // the query.
                    string nota_busca = Convert.ToInt64(masked_buscarnota.Text.Trim()).ToString();

                    DataTable dt_temp = sql.RetornaDataSet("select status, nfe_chave_acesso " +
                    " from nota where nota = " + nota_busca +
                    " and uso = 6 and empresa_id = " + Empresa.ToString() + " and modelo_nota = 9").Tables[0];

                    if (dt_temp.Rows.Count > 0)
                    {
                        // Nothing happens when the stored status is already false.
                        if (Convert.ToBoolean(dt_temp.Rows[0]["status"]))
                        {
                            // The direct UPDATE sets status and resposta_situacao, and the bound
                            // row is then saved too. Only the second result decides the message.
                            long result2 = sql.RetornaUpdate("UPDATE nota SET status = false, resposta_situacao = 'Cancelamento Homologado' " +
                                " WHERE empresa_id = " + Empresa.ToString() + " AND uso = 6 AND modelo_nota = 9 AND nota = " + nota_busca);

                            ((DataRowView)notaBindingSource.Current)["status"] = false;
                            ((DataRowView)notaBindingSource.Current)["motivo_cancelamento"] = txt_justificativa.Text.Trim();
                            notaBindingSource.EndEdit();

                            List<string> strCon = new List<string>();
                            strCon.AddRange(sql_padrao_.UpdateNota(dts3.nota));
                            result2 = sql_.RetornaUpdate(strCon);

                            if (result2 > 0)
                            {
                                // Unlike the success path, the number passed here is the search
                                // box text as typed.
                                estorno estornos_notas = new estorno("Ge_81_00", masked_buscarnota.Text.Trim(), 9, Empresa, caixa_id);
                                MessageBox.Show("Nota fiscal cancelada com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else MessageBox.Show("Erro ao cancelar nota!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception erroSQL)
            {
               sql_padrao_.relata_erros(this.Name,erroSQL.Message, "retorna_cancelamento_evento()",erroSQL.StackTrace);

                xMotivo = "Problemas ao tentar salvar dados !!!! \n\n[Erro]\n" + erroSQL.Message;

                MessageBox.Show(xMotivo, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reads the voiding response named after chave_inutilizacao(), then deletes the file. A
        /// status of 102 marks every number from nNFIni to nNFFin as inactive, with the
        /// justification and reason, and creates an estorno for each. The last infInut read sets
        /// the reason shown and the range.
        /// </summary>
        private void retorno_inutilizacao()
        {
            string codigo = string.Empty;
            bool inutilizou_sucesso = false;
            int nnfini = 0;
            int nnffin = 0;

            try
            {
                string arquivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\retorno\\" + chave_inutilizacao() + "-inu.xml";

                XmlDocument documento = new XmlDocument();

                documento.Load(arquivo);

                XmlNodeList List_cons_sit_nfe = documento.GetElementsByTagName("retInutNFe");
                foreach (XmlNode item1 in List_cons_sit_nfe)
                {
                    XmlElement ele1 = (XmlElement)item1;
                    XmlNodeList List_idIputNfe = ele1.GetElementsByTagName("infInut");
                    foreach (XmlNode item in List_idIputNfe)
                    {
                        XmlElement ele = (XmlElement)item;
                        // codigo holds the reason text, and an empty value at the end means no
                        // infInut element was read.
                        codigo = ele.GetElementsByTagName("xMotivo")[0].InnerText;
                        if (Convert.ToInt32(ele.GetElementsByTagName("cStat")[0].InnerText) == 102) inutilizou_sucesso = true;

                        try
                        {
                            // If these tags are missing, the range values stay at their last
                            // assigned values, starting from 0 and 0.
                            nnfini = Convert.ToInt32(ele.GetElementsByTagName("nNFIni")[0].InnerText);
                            nnffin = Convert.ToInt32(ele.GetElementsByTagName("nNFFin")[0].InnerText);
                        }
                        catch
                        {
                        }
                    }
                }

                FileInfo file = new FileInfo(arquivo);
                // The file is deleted before the database updates, so a later failure leaves no
                // response file to read again.
                if (file.Exists) file.Delete();

                if (inutilizou_sucesso)
                {
                    // The bounds are inclusive, so a range from 120 to 122 runs three updates and
                    // three estorno constructions.
                    for (int i = nnfini; i <= nnffin; i++)
                    {
                        // Single quotes in the justification and the reason are doubled for the
                        // SQL literals.
                        long result = sql_.RetornaUpdate("UPDATE nota SET status = false, motivo_cancelamento = '" +
                            txt_justificativa2.Text.Trim().Replace("'", "''") + "', resposta_situacao = '" + codigo.Replace("'", "''") + "' WHERE nota = " + i.ToString() + " AND uso = 6 ANd empresa_id = " + Empresa.ToString() + " AND modelo_nota = 9");
                        estorno estornos_notas = new estorno("Ge_81_00", i.ToString(), 9, Empresa, caixa_id);
                    }
                }

                if (codigo == string.Empty) MessageBox.Show("Não foi possíver ler o retorno da inutilização !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    MessageBox.Show(codigo, "SITUAÇÃO DA INUTILIZAÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception erro)
            {
                // A missing or unreadable file, or a failed update, is reported and shown. The
                // file may already be deleted at that point.
                sql_padrao_.relata_erros(this.Name, erro.Message, "retorno_inutilizacao()", erro.StackTrace);
                MessageBox.Show("Problemas na recepção do arquivo retorno !!!\n\n" + erro.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
