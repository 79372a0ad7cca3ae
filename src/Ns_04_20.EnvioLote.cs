/*
 * Sends one RPS file to the city's NFS-e web service and records the outcome. EnviarLote loads the
 * RPS XML written for numero_rps, takes the next lot number from company parameter 50, and passes
 * both to nf_s.enviar_lote; format 11 goes through NFsePortoBelo instead. A per-format parser
 * reads the reply in nf_s.XMLRetorno into shared locals: error code, message, lot, protocol, note
 * number and verification code. Those locals drive the monitoracao grid row and the per-format
 * writes to the nota and empresa_parametro tables. Formats 1, 6, 8 and 13 then start the protocol
 * query through ChamaConsultaLote.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Mestre.classes;
using Mestre.classes.nfse;
using nota.classes;

namespace nota
{
    public partial class Ns_04_20 : Form
    {
        /// <summary>
        /// numero_rps is the internal nota key of the RPS. It names the file to send, is matched
        /// against the nota column of the monitoracao grid table, and is used in every UPDATE on
        /// the nota table.
        /// </summary>
        public void EnviarLote(int numero_rps)
        {
            // Both members are cleared first so that text from an earlier call does not carry
            // over. msg_erro in particular is read at the end of the method to decide whether a
            // balloon tip is shown.
            msg_erro = ""; nome_arquivo_pendente = "";
            // The RPS file is expected in caminho_envio, under a name built from the number. For
            // numero_rps 125 the name is "125-env-RPS.xml". Path.Combine adds a directory
            // separator only if caminho_envio lacks one.
            string caminho = Path.Combine(caminho_envio, numero_rps.ToString() + "-env-RPS.xml");
            // The flag is cleared before any other nf_s call in this method, so every later nf_s
            // call runs with it off.
            nf_s.mostrar_msgbox = false;
            // The send only goes ahead if msg_erro is still empty after the certificate lookup.
            // Otherwise execution skips to the closing balloon-tip check with whatever text the
            // lookup left.
            localiza_certificado();
            if (string.IsNullOrEmpty(msg_erro))
            {                
                // xml starts as null, but the += at the XmlToString call turns it into a string.
                // The Trim check after that call therefore always has a non-null value to work on.
                string xml = null;
                
                // Format 11 takes a separate route. It reads no lot number, parses no reply here
                // and makes none of the grid or database updates below.
                if (Ns_04_00.ns_04_00.GeradorXML == 11)
                {
                    NFsePortoBelo portoBelo = new NFsePortoBelo();
                    // The Porto Belo sender receives the configured CNPJ, the system login, the
                    // issuer city label, the RPS file path and the RPS number, all from the main
                    // form instance.
                    portoBelo.EnviarNFse(Mestre.Properties.Settings.Default.SettingCnpj, Ns_04_00.ns_04_00.txtLoginSistema.Text, Ns_04_00.ns_04_00.lblCidadeEmitente.Text, caminho,numero_rps);
                    // A Return key press is simulated on the RPS search box. This runs that box's
                    // PreviewKeyDown handler, the same path as a user pressing Enter there.
                    Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
                }
                else
                {
                    #region numero_lote

                    // Parameter item 50 of the current company holds the last lot number used. The
                    // lookup runs inside a try block.
                    try
                    {
                        StrSQL = "SELECT campo_valor FROM empresa_parametro WHERE item=50 and empresa_id=" + Empresa.ToString();
                        // If the query returns no row, or the value cannot be converted, the empty
                        // catch leaves numero_lote with whatever value it held before this call.
                        numero_lote = Convert.ToInt32(ConsultaSQL.RetornaDataSet(StrSQL).Tables[0].Rows[0]["campo_valor"]);
                    }
                    catch
                    {
                    }

                    #endregion

                    // A negative numero_lote is read as the company lacking parameter 50. The
                    // error text is then shown only by the balloon tip at the end of the method.
                    if (numero_lote < 0)
                        msg_erro = "Empresa não possui parâmetro nº de sequência do lote NFS-e - (50) !!!";
                    else
                    {
                        #region valores_xml

                        // The main form's current settings are copied into nf_s before the file is
                        // read and sent: city name, city code (taken from the label's Tag, which
                        // must be set), environment, format and TLS choice.
                        nf_s.MunicipioPrestador = Ns_04_00.ns_04_00.lblCidadeEmitente.Text;
                        nf_s.CodigoMunicipioPrestador = Ns_04_00.ns_04_00.lblCidadeEmitente.Tag.ToString();
                        nf_s.vAmbiente = Ns_04_00.ns_04_00.ambiente_nfse;
                        // XMLRetorno is cleared so that the emptiness test after the send reflects
                        // only this call's reply.
                        nf_s.XMLRetorno = "";
                        nf_s.GeradorXML = Ns_04_00.ns_04_00.GeradorXML;
                        nf_s.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
                        #endregion

                        msg_erro = "";
                        // If the RPS file cannot be read into text, the result is empty and the
                        // method returns at once.
                        xml += nf_s.XmlToString(caminho);                       
                        // Both early returns in this method leave it before the grid is sorted,
                        // recoloured and the cursor reset at the end. That covers this one and the
                        // XML-load failure below.
                        if (string.IsNullOrEmpty(xml.Trim()))
                        {
                            MessageBox.Show("Arquivo de XML não localizado nessa máquina, tente gerar a nota na máquina na qual foi gerado o arquivo ou estorne a nota e tente novamente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        else
                        {                            
                            
                                // The lot number is raised before sending, so a stored value of 41
                                // sends lot 42. Parameter 50 is written back as 42 only on some
                                // paths. Those are: format 5 after any reply; formats 1, 6, 8 and
                                // 13 on success; and an empty reply. Formats 2 and 12 never store
                                // it.
                                numero_lote += 1;                                

                            nf_s.enviar_lote(xml, System.DateTime.Now.ToString(), System.DateTime.Now.ToString(), "1", Convert.ToDouble(Ns_04_00.ns_04_00.txtDeducao.Text), Convert.ToDouble(Ns_04_00.ns_04_00.txtTotalServico.Text), numero_lote.ToString(), Mestre.Properties.Settings.Default.SettingCnpj, Ns_04_00.ns_04_00.lblIEEmitente.Text,Ns_04_00.ns_04_00.WsNFSeItirapina);
                            // Each validation error collected by nf_s is passed to the main form's
                            // error list.
                            for (int k = 0; k < nf_s.erros_validacao.Count; k++)
                            {
                                // Before display, the namespace URI text is replaced with a space.
                                // The quoted form is replaced first, then the "/tipos" form.
                                Ns_04_00.ns_04_00.InserirErro(nf_s.erros_validacao[k].Replace(" 'http://www.prefeitura.sp.gov.br/nfe", " ").Replace("http://www.prefeitura.sp.gov.br/nfe/tipos", " "), null, null, null, null);
                            }

                            // For format 6 the raw reply is also saved. The file name is appended
                            // directly to caminho_envio, for example "teste retorno RPS_125.xml"
                            // for RPS 125.
                            if (Ns_04_00.ns_04_00.GeradorXML == 6)
                            {
                                // Write the text file
                                using (FileStream fs = File.Create(caminho_envio + "teste retorno RPS_" + numero_rps.ToString() + ".xml"))
                                {
                                    // Encoding.UTF8 writes a byte-order mark at the start of the
                                    // file.
                                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);                                    
                                    sw.Write(nf_s.XMLRetorno);                                    
                                    sw.Flush();
                                    sw.Close();
                                    fs.Close();
                                }

                            }

                            // These locals are shared by the reply parsers and by both update
                            // switches below. They start as "no error, nothing returned". Any
                            // format whose parser finds nothing is therefore treated as having no
                            // error code.
                            string cod_erro = "";
                            string mensagem_erro = "";
                            string correcao_erro = "";
                            string protocolo = "";
                            string iNumeroLote = "";
                            string iCodigoVerificacao = "";
                            // Despite its name, iNumeroRPS holds the note number the city assigns.
                            // It is written to the nota.numero column on success.
                            long iNumeroRPS = 0;
                            // iSucesso is set only by the format 2 parser. The format 2 update
                            // step branches on it rather than on cod_erro.
                            bool iSucesso = false;
                            // An empty reply skips all parsing and goes to the else branch at the
                            // end. That branch still stores the raised lot number.
                            if (!string.IsNullOrEmpty(nf_s.XMLRetorno))
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                // Format 8 replies are not XML; that parser splits the raw text
                                // instead. Every other format loads the reply into xmlDoc first.
                                if (Ns_04_00.ns_04_00.GeradorXML != 8)
                                {
                                    try
                                    {
                                        // If the reply is not valid XML, the raw text is shown.
                                        // Processing stops, except for format 13, which reads
                                        // the reply on its own below.
                                        xmlDoc.LoadXml(nf_s.XMLRetorno);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The reply text itself is shown as the error message. For
                                        // every format except 13 the method then returns without
                                        // touching the grid or the database.
                                        MessageBox.Show(nf_s.XMLRetorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        if (Ns_04_00.ns_04_00.GeradorXML != 13)
                                            return;
                                    }
                                }
                                // romaneiodr receives the monitoracao rows whose nota equals
                                // numero_rps. Only its first element is ever updated.
                                DataRow[] romaneiodr;
                                // Every case fills the same locals. Because each foreach
                                // overwrites them, the last matching element in the reply wins
                                // when a tag occurs more than once. A format with no case leaves
                                // all locals at their defaults.
                                switch (Ns_04_00.ns_04_00.GeradorXML)
                                {
                                    case 1: // RJ                                        
                                        #region RJ
                                        // GetElementsByTagName matches the qualified name, so
                                        // these lookups find elements only when the reply uses
                                        // these exact prefixes ("ns2:" for messages, "ns3:" for
                                        // the response).
                                        XmlNodeList nfelist = xmlDoc.GetElementsByTagName("ns2:MensagemRetorno");
                                        foreach (XmlNode node in nfelist)
                                        {
                                            XmlElement title = (XmlElement)node;
                                            // Each message element must contain Codigo, Mensagem
                                            // and Correcao children. A missing child makes the [0]
                                            // index return null, and reading InnerText then
                                            // throws.
                                            cod_erro = title.GetElementsByTagName("ns2:Codigo")[0].InnerText;
                                            mensagem_erro = title.GetElementsByTagName("ns2:Mensagem")[0].InnerText;
                                            correcao_erro = title.GetElementsByTagName("ns2:Correcao")[0].InnerText;

                                        }
                                        // Lot number and protocol are read only when no error
                                        // message was found.
                                        if (string.IsNullOrEmpty(cod_erro))
                                        {
                                            nfelist = xmlDoc.GetElementsByTagName("ns3:EnviarLoteRpsResposta");
                                            foreach (XmlNode node in nfelist)
                                            {
                                                XmlElement title = (XmlElement)node;
                                                iNumeroLote = title.GetElementsByTagName("ns3:NumeroLote")[0].InnerText;
                                                protocolo = title.GetElementsByTagName("ns3:Protocolo")[0].InnerText;

                                            }
                                        }
                                        #endregion

                                        break;

                                    case 2: //ISSNet                             
                                        #region ISSNet
                                        // For format 2, success is decided by the text of the
                                        // "sucesso" element in Cabecalho. Convert.ToBoolean
                                        // accepts "true" or "false" in any letter case and throws
                                        // on anything else.
                                        XmlNodeList nfelist2 = xmlDoc.GetElementsByTagName("Cabecalho");
                                        foreach (XmlNode node in nfelist2)
                                        {
                                            XmlElement title = (XmlElement)node;
                                            iSucesso = Convert.ToBoolean(title.GetElementsByTagName("sucesso")[0].InnerText);
                                        }
                                        if (iSucesso)
                                        {
                                            // On success the note number and verification code
                                            // come from ChaveNFe. Those two values are later
                                            // written to nota.numero and nota.protocolo_nfe.
                                            nfelist2 = xmlDoc.GetElementsByTagName("ChaveNFe");
                                            foreach (XmlNode node in nfelist2)
                                            {
                                                XmlElement title = (XmlElement)node;
                                                iNumeroRPS = Convert.ToInt64(title.GetElementsByTagName("NumeroNFe")[0].InnerText);
                                                iCodigoVerificacao = title.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
                                            }
                                        }
                                        else
                                        {
                                            // On failure only Codigo and Descricao are read, so
                                            // correcao_erro stays empty for this format.
                                            nfelist2 = xmlDoc.GetElementsByTagName("Erro");
                                            foreach (XmlNode node in nfelist2)
                                            {
                                                XmlElement title = (XmlElement)node;
                                                cod_erro = title.GetElementsByTagName("Codigo")[0].InnerText;
                                                mensagem_erro = title.GetElementsByTagName("Descricao")[0].InnerText;
                                            }
                                        }
                                        #endregion
                                        break;

                                    case 5: // FLORIANOPOLIS                                         
                                        #region FLORIANOPOLIS
                                        // Format 5 reads both the message list and the issued-note
                                        // data unconditionally. A reply carrying code E2 can
                                        // therefore still supply a note number and verification
                                        // code.
                                        nfelist = xmlDoc.GetElementsByTagName("MensagemRetorno");
                                        foreach (XmlNode node in nfelist)
                                        {
                                            XmlElement title = (XmlElement)node;
                                            cod_erro = title.GetElementsByTagName("Codigo")[0].InnerText;
                                            mensagem_erro = title.GetElementsByTagName("Mensagem")[0].InnerText;
                                        }
                                        XmlNodeList nfelist3 = xmlDoc.GetElementsByTagName("InfNfse");
                                        foreach (XmlNode node in nfelist3)
                                        {
                                            XmlElement title = (XmlElement)node;
                                            // The note number is parsed with Convert.ToInt32 and
                                            // widened to long. Text that is not an integer throws
                                            // here.
                                            iNumeroRPS = Convert.ToInt32(title.GetElementsByTagName("Numero")[0].InnerText);
                                            iCodigoVerificacao = title.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
                                        }

                                        // Code E2 is handled like no error: the lot number and
                                        // protocol are still read from the synchronous response
                                        // element.
                                        if (string.IsNullOrEmpty(cod_erro) || cod_erro == "E2")
                                        {                                       
                                            nfelist = xmlDoc.GetElementsByTagName("EnviarLoteRpsSincronoResposta");
                                            foreach (XmlNode node in nfelist)
                                            {
                                                XmlElement title = (XmlElement)node;
                                                iNumeroLote = title.GetElementsByTagName("NumeroLote")[0].InnerText;
                                                protocolo = title.GetElementsByTagName("Protocolo")[0].InnerText;

                                            }
                                        }
                                        #endregion

                                        break;

                                    case 6: // ITAJAI - FORMATO TXT
                                        #region ITAJAI
                                        // Both the error and the success data are read from the
                                        // same EnviarLoteRpsResposta element. Whether a Codigo
                                        // child exists decides which one applies.
                                        XmlNodeList nfelist6 = xmlDoc.GetElementsByTagName("EnviarLoteRpsResposta");
                                        cod_erro = "";
                                        // If that element has no Codigo child, the null index
                                        // result throws and the empty catch ends the loop.
                                        // cod_erro then keeps the empty value set just above, and
                                        // the reply counts as a success.
                                        try
                                        {
                                            foreach (XmlNode node in nfelist6)
                                            {
                                                XmlElement title = (XmlElement)node;
                                                cod_erro = title.GetElementsByTagName("Codigo")[0].InnerText;
                                                mensagem_erro = title.GetElementsByTagName("Mensagem")[0].InnerText;
                                                correcao_erro = title.GetElementsByTagName("Correcao")[0].InnerText;
                                            }
                                        }
                                        catch { }
                                        if (string.IsNullOrEmpty(cod_erro))
                                        {
                                            // The same element is queried again for lot number and
                                            // protocol. Both must be present, or this loop throws
                                            // outside any try block.
                                            nfelist6 = xmlDoc.GetElementsByTagName("EnviarLoteRpsResposta");
                                            foreach (XmlNode node in nfelist6)
                                            {
                                                XmlElement title = (XmlElement)node;
                                                iNumeroLote = title.GetElementsByTagName("NumeroLote")[0].InnerText;
                                                protocolo = title.GetElementsByTagName("Protocolo")[0].InnerText;
                                            }
                                        }
                                        #endregion

                                        break;
                                    case 8: //NOTA INTELIGENTE
                                        #region NOTA INTELIGENTE
                                        // Format 8 replies are plain text split on the '¢'
                                        // character. The reply needs at least three fields, or one
                                        // of the index reads below throws.
                                        string[] enviar_lote_resp2 = nf_s.XMLRetorno.Split('¢');
                                        // A first field containing an upper-case E or A marks an
                                        // error reply. Fields 0, 1 and 2 are then code, message
                                        // and correction.
                                        if (enviar_lote_resp2[0].Contains("E") || enviar_lote_resp2[0].Contains("A"))
                                        {
                                            cod_erro = enviar_lote_resp2[0].Trim();
                                            mensagem_erro = enviar_lote_resp2[1].Trim();
                                            correcao_erro = enviar_lote_resp2[2].Trim();
                                        }
                                        else
                                        {
                                            // In a success reply the first field is taken as the
                                            // lot number and the third as the protocol. The second
                                            // field is not read.
                                            iNumeroLote = enviar_lote_resp2[0];
                                            protocolo = enviar_lote_resp2[2];
                                            protocolo = enviar_lote_resp2[2];
                                            cod_erro = "";
                                            mensagem_erro = "";
                                            correcao_erro = "";
                                        }
                                        #endregion
                                        break;

                                    case 12: // MOGIANA                                         
                                        #region MOGIANA
                                        // Each notaFiscal element must carry a messages child
                                        // whose code and message attributes are present. Otherwise
                                        // reading InnerText on the missing value throws.
                                        XmlNodeList elemList2 = xmlDoc.GetElementsByTagName("notaFiscal");
                                        foreach (XmlNode node in elemList2)
                                        {
                                            XmlElement title = (XmlElement)node;
                                            // The combined text "code - message" becomes
                                            // mensagem_erro, while cod_erro keeps only the code.
                                            // With code 200 and message "OK", cod_erro is "200"
                                            // and mensagem_erro is "200 - OK".
                                            string cod_erro2 = title.GetElementsByTagName("messages")[0].Attributes["code"].InnerText + " - " + title.GetElementsByTagName("messages")[0].Attributes["message"].InnerText;

                                            // For this format cod_erro is filled even on success.
                                            // The later checks therefore test for the value "200"
                                            // instead of an empty code.
                                            cod_erro = title.GetElementsByTagName("messages")[0].Attributes["code"].InnerText;
                                            // The verification code is optional: when it is
                                            // missing, the try block leaves iCodigoVerificacao
                                            // empty.
                                            try
                                            {
                                                iCodigoVerificacao = title.GetElementsByTagName("codigoVerificacao")[0].InnerText; //cod. verificação
                                            }
                                            catch (Exception)
                                            { }

                                            mensagem_erro = cod_erro2;
                                            // numeroNota is required; a missing element or
                                            // non-integer text throws.
                                            iNumeroRPS = Convert.ToInt32(title.GetElementsByTagName("numeroNota")[0].InnerText);
                                        }
                                        #endregion

                                        break;
                                    case 13: // MOGIANA NOVA
                                        #region MOGIANA NOVA

                                        // A reply containing this text is not parsed, and all
                                        // fields stay empty. The lot update below checks for
                                        // this text as well.
                                        if (!nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                        {

                                            // Format 13 reads the reply through DataSet.ReadXml
                                            // instead of xmlDoc. This is why a failed LoadXml
                                            // above does not stop it.
                                            DataSet DsEnviarLoteRpsResposta = new DataSet();
                                            XmlTextReader xmlSR = new XmlTextReader(new System.IO.StringReader(nf_s.XMLRetorno));
                                            // Setting XmlResolver to null keeps the reader from
                                            // fetching any external resource the reply refers to.
                                            xmlSR.XmlResolver = null;
                                            DsEnviarLoteRpsResposta.ReadXml(xmlSR);
                                            // ReadXml creates one table per repeating element. The
                                            // EnviarLoteRpsResposta table exists only when the
                                            // reply has that element.
                                            if (DsEnviarLoteRpsResposta.Tables.Contains("EnviarLoteRpsResposta"))
                                            {
                                                // A Protocolo column marks success. Its first row
                                                // then supplies protocol and lot number. Without
                                                // that column, the first row's Codigo and Mensagem
                                                // are taken as the error.
                                                if (DsEnviarLoteRpsResposta.Tables["EnviarLoteRpsResposta"].Columns.Contains("Protocolo"))
                                                {
                                                    protocolo = DsEnviarLoteRpsResposta.Tables["EnviarLoteRpsResposta"].Rows[0]["Protocolo"].ToString();
                                                    iNumeroLote = DsEnviarLoteRpsResposta.Tables["EnviarLoteRpsResposta"].Rows[0]["NumeroLote"].ToString();
                                                }
                                                else
                                                {
                                                    cod_erro = DsEnviarLoteRpsResposta.Tables["EnviarLoteRpsResposta"].Rows[0]["Codigo"].ToString();
                                                    mensagem_erro = DsEnviarLoteRpsResposta.Tables["EnviarLoteRpsResposta"].Rows[0]["Mensagem"].ToString();
                                                }
                                            }
                                        }
                                        #endregion

                                        break;
                                }

                                // upd1 is created here but not used anywhere in this method.
                                comandos_sql upd1 = new comandos_sql();
                                // The grid table is searched by nota key with a DataTable filter
                                // expression. The number is concatenated straight into the filter
                                // text.
                                romaneiodr = monitoracao.Select("nota = " + numero_rps);
                                // When the RPS is not yet in the grid table, its row is loaded
                                // from the database and merged in, then looked up again. If the
                                // query still returns nothing, the grid is left unchanged for this
                                // RPS.
                                if (romaneiodr.Length == 0)
                                {
                                    // A client with no e-mail contact still returns its row.
                                    monitoracao.Merge(ConsultaSQL.RetornaDataSet("SELECT n.nota, n.numero,n.data_emissao as emissao, n.serie, n.lote_nfe, n.recibo_nfe, d.nome as tomador, n.total, de.cidade, dc.descricao as email, n.motivo_erro_retorno_nfe, n.protocolo_nfe,n.status,n.email as email_enviado  FROM nota n, diversos d LEFT JOIN diversos_contatos dc ON d.record_id = dc.empresa_id AND dc.tipo = 3 and dc.local = 1, diversos_enderecos de  WHERE d.record_id = n.cliente_id AND d.record_id  = de.empresa_id AND de.tipo_endereco = 1 AND n.empresa_id = " + Empresa + " AND n.uso = 12 and nota = " + numero_rps + " ORDER BY nota DESC").Tables[0]);
                                    romaneiodr = monitoracao.Select("nota = " + numero_rps);
                                    if (romaneiodr.Length != 0)
                                    {
                                        // The error text stored in the row has the form
                                        // "code-message", a line break, then the correction.
                                        if (!string.IsNullOrEmpty(cod_erro))
                                            romaneiodr[0]["motivo_erro_retorno_nfe"] = cod_erro + "-" + mensagem_erro + "\n" + correcao_erro;
                                        // In this newly loaded-row branch, code E2 counts as
                                        // success for every format, not only format 5. A format 12
                                        // code of "200" is not included and is handled by the else
                                        // branch.
                                        if (string.IsNullOrEmpty(cod_erro) || cod_erro == "E2")
                                        {
                                            switch (Ns_04_00.ns_04_00.GeradorXML)
                                            {
                                                case 1: romaneiodr[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO"; break;
                                                // For formats 2, 5 and 12 the grid row is closed at
                                                // once with the note number and verification code.
                                                // Formats 1, 6 and 13 only show that protocolling is
                                                // pending.
                                                case 2: romaneiodr[0]["situacao"] = "FECHADA"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                                case 5: romaneiodr[0]["situacao"] = "FECHADA"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                                case 6: romaneiodr[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO"; break;
                                                case 12: romaneiodr[0]["situacao"] = "FECHADA";  romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                                case 13:
                                                    {
                                                        // A reply containing the internal-server-error text
                                                        // is marked as a server error. Its verification code
                                                        // is cleared.
                                                        if (!nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                                        {
                                                            romaneiodr[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                                        }
                                                        else
                                                        {
                                                            romaneiodr[0]["situacao"] = "ERRO DO SERVIDOR"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = ""; break;
                                                        }
                                                    }
                                                // Formats 3 and 4 leave the row's situacao as it
                                                // was.
                                                case 3: break;
                                                case 4: break;
                                            }
                                        }
                                        else
                                        {
                                            // For format 12, code "200" marks the row as
                                            // transmitted regardless of whether a note number was
                                            // read.
                                            if (Ns_04_00.ns_04_00.GeradorXML == 12 && cod_erro == "200")
                                            {
                                                romaneiodr[0]["situacao"] = "TRANSMITIDA"; 
                                            }
                                            else
                                            {
                                                romaneiodr[0]["situacao"] = "ERRO NA TRANSMISSÃO";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // In this existing-row branch the error text is cleared when
                                    // the code is empty. A stale message from an earlier attempt
                                    // therefore does not remain on the row.
                                    if (cod_erro != "")
                                        romaneiodr[0]["motivo_erro_retorno_nfe"] = cod_erro + "-" + mensagem_erro + "\n" + correcao_erro;
                                    else
                                        romaneiodr[0]["motivo_erro_retorno_nfe"] = "";
                                    // The row shows the raised lot number even when the send
                                    // failed, whether or not parameter 50 is later updated.
                                    romaneiodr[0]["lote_nfe"] = numero_lote;
                                    // protocolo_nfe here is the class member, not the local
                                    // protocolo filled by the parsers. For formats 2, 5, 12 and 13
                                    // the success cases below overwrite it with
                                    // iCodigoVerificacao.
                                    romaneiodr[0]["protocolo_nfe"] = protocolo_nfe;
                                    // Here an empty code counts as success, as do E2 for format 5
                                    // and format 12's "200" with a note number. Other codes fall
                                    // to the error state below.
                                    if (string.IsNullOrEmpty(cod_erro) || (Ns_04_00.ns_04_00.GeradorXML == 5 && cod_erro == "E2") || (Ns_04_00.ns_04_00.GeradorXML == 12 && cod_erro == "200" && iNumeroRPS > 0))
                                    {
                                        // The situacao values per format match those used in the
                                        // newly loaded-row branch above.
                                        switch (Ns_04_00.ns_04_00.GeradorXML)
                                        {
                                            case 2: romaneiodr[0]["situacao"] = "FECHADA"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                            case 1: romaneiodr[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO"; break;
                                            case 5: romaneiodr[0]["situacao"] = "FECHADA"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                            case 6: romaneiodr[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO"; break;
                                            case 12: romaneiodr[0]["situacao"] = "FECHADA"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                            // Format 13 can reach this point with an empty code
                                            // while the reply still holds the server-error text.
                                            // That case is marked as a server error, not as
                                            // protocolling.
                                            case 13: romaneiodr[0]["situacao"] = nf_s.XMLRetorno.Contains("Erro Interno do Servidor") ? "ERRO DO SERVIDOR" : "TRANSMITIDA - PROTOCOLANDO"; romaneiodr[0]["numero"] = iNumeroRPS; romaneiodr[0]["protocolo_nfe"] = iCodigoVerificacao; break;
                                            case 3: break;
                                            case 4: break;
                                        }
                                    }
                                    else
                                        romaneiodr[0]["situacao"] = "ERRO NA TRANSMISSÃO";
                                }
                                // The second switch makes the database and file changes for each
                                // format. The cases differ in whether the lot parameter is stored,
                                // which nota columns are written, and whether the protocol query
                                // is started.
                                switch (Ns_04_00.ns_04_00.GeradorXML)
                                {
                                    // Format 2 never writes parameter 50 and never calls
                                    // ChamaConsultaLote. The note number and verification code
                                    // arrive in the send reply itself.
                                    case 2:
                                        {
                                            #region iss_net        
                                            if (iSucesso)
                                            {
                                                // Quotes inside text values are doubled so they stay
                                                // within the SQL string literal. The update is
                                                // limited to modelo_nota 12, this RPS and the
                                                // current company.
                                                StrSQL = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero=" + iNumeroRPS + ",protocolo_nfe='" + iCodigoVerificacao.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                long nAtualizados = ConsultaSQL.RetornaUpdate(StrSQL);
                                            }
                                            else
                                            {
                                                // On failure only the error text is stored. For
                                                // example, code 10 with message "X" gives "10-X"
                                                // once the trailing line break from the empty
                                                // correction is trimmed.
                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                StrSQL = "UPDATE nota SET motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);
                                            }
                                            // Novo is called only when enviar_Lista_RPS is empty.
                                            // Every format's success path ends with this same
                                            // check.
                                            if (enviar_Lista_RPS.Count == 0)
                                                Ns_04_00.ns_04_00.Novo();
                                            #endregion
                                        }
                                        break;
                                    // A code of E315 replaces the service text with a fixed
                                    // certificate revocation-list message. Any other non-empty
                                    // code is shown as received.
                                    case 1:
                                        {
                                            #region rj							

                                            // Protocolar 

                                            if (cod_erro == "E315")
                                                msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(cod_erro))
                                                    msg_erro = cod_erro + "-" + mensagem_erro + "\n" + correcao_erro;
                                                else
                                                    msg_erro = "";
                                            }
                                            // Parameter 50, the nota row and the protocol query
                                            // are handled only when the reply carried no error
                                            // code.
                                            if (string.IsNullOrEmpty(cod_erro))
                                            {
                                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote + " WHERE item=50 AND empresa_id=" + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);
                                                // With all parts empty the text is "-" plus a line
                                                // break. Trim leaves "-", which the next line turns
                                                // into an empty string, so no error is stored.
                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                if (retorno_sefaz == "-")
                                                    retorno_sefaz = "";
                                                // recibo_nfe receives the protocol from the reply.
                                                // ChamaConsultaLote is then given the same protocol
                                                // to query the lot's status.
                                                StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote + ", recibo_nfe = '" + protocolo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);

                                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                                // esperar is set to true just before the protocol
                                                // query is started.
                                                esperar = true;
                                                ChamaConsultaLote(protocolo, numero_rps);
                                                if (enviar_Lista_RPS.Count == 0)
                                                    Ns_04_00.ns_04_00.Novo();
                                            }
                                            #endregion
                                        }
                                        break;
                                    case 5:
                                        {
                                            #region FLORIANÓPOLIS                                                                                        
                                            // Protocolar 

                                            if (cod_erro == "E315")
                                                msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(cod_erro))
                                                    msg_erro = cod_erro + "-" + mensagem_erro + "\n" + correcao_erro;
                                                else
                                                    msg_erro = "";
                                            }
                                            // Format 5 stores the raised lot number before
                                            // checking the reply code. The next lot number
                                            // advances even when the city rejects this one.
                                            StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote + " WHERE item=50 AND empresa_id=" + Empresa;
                                            ConsultaSQL.RetornaUpdate(StrSQL);

                                            // Here code E2 is treated as success, matching the
                                            // parser, so an E2 reply still updates the nota row.
                                            if (string.IsNullOrEmpty(cod_erro) || cod_erro == "E2")
                                            {
                                                // The file is written only when a success or E2
                                                // reply has a CompNfse element.
                                                XmlNodeList compList = xmlDoc.GetElementsByTagName("CompNfse");                                                
                                                // The file is written only when a success or E2
                                                // reply has a CompNfse element. Its content is the
                                                // first CompNfse element's markup.
                                                if (compList.Count > 0)
                                                using (FileStream fs = File.Create(caminho_enviados + "RPS_" + numero_rps.ToString() + "_Nota" + iNumeroRPS + "_codVerificacao_" + iCodigoVerificacao.Replace("/", "") + ".xml"))
                                                {
                                                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                                                    sw.Write(compList[0].OuterXml);
                                                    sw.Flush();
                                                    sw.Close();
                                                    fs.Close();
                                                }

                                                // For an E2 reply the stored reason is not empty.
                                                // Code E2 with message "M" and no correction trims
                                                // to "E2-M".
                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                if (retorno_sefaz == "-")
                                                    retorno_sefaz = "";
                                                // This single update writes note number,
                                                // verification code, lot, protocol and reason. No
                                                // protocol query follows for this format.
                                                StrSQL = "UPDATE nota SET numero=" + iNumeroRPS + ",protocolo_nfe='" + iCodigoVerificacao.Replace("'", "''") + "', lote_nfe =" + numero_lote + ", recibo_nfe = '" + protocolo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);
                                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Aguarde...", ToolTipIcon.Info);
                                                if (enviar_Lista_RPS.Count == 0)
                                                    Ns_04_00.ns_04_00.Novo();
                                            }
                                            else
                                            {
                                                // A rejected format 5 reply is shown in a message
                                                // box, and the nota row is not updated.
                                                MessageBox.Show(cod_erro + " - " + mensagem_erro + "\n" + correcao_erro);
                                            }
                                            #endregion
                                        }
                                        break;

                                    case 6:
                                        {

                                            #region ITAJAI                                          
                                            // Protocolar 

                                            if (cod_erro == "E315")
                                                msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                            else 
                                            {
                                                if (!string.IsNullOrEmpty(cod_erro))
                                                    msg_erro = cod_erro + "-" + mensagem_erro + "\n" + correcao_erro;
                                                else
                                                    msg_erro = "";
                                            }
                                            // Format 6 stores the lot number and protocol only on
                                            // success and then queries the protocol. On error
                                            // nothing is written and the reply text is shown.
                                            if (string.IsNullOrEmpty(cod_erro))
                                            {
                                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote + " WHERE item=50 AND empresa_id=" + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);

                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                if (retorno_sefaz == "-")
                                                    retorno_sefaz = "";
                                                StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote + ", recibo_nfe = '" + protocolo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);

                                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                                esperar = true;
                                                ChamaConsultaLote(protocolo, numero_rps);
                                                if (enviar_Lista_RPS.Count == 0)
                                                    Ns_04_00.ns_04_00.Novo();
                                            }
                                            else
                                            {
                                                MessageBox.Show(cod_erro + " - " + mensagem_erro + "\n" + correcao_erro);
                                            }
                                            #endregion
                                        }
                                        break;

                                    case 8:
                                        {
                                            #region NOTA INTELIGENTE                                          
                                            // Protocolar 

                                            if (cod_erro == "E315")
                                                msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(cod_erro))
                                                    msg_erro = cod_erro + "-" + mensagem_erro + "\n" + correcao_erro;
                                                else
                                                    msg_erro = "";
                                            }
                                            // Format 8 follows the same steps as formats 1 and 6.
                                            // The lot number and protocol come from the split text
                                            // reply.
                                            if (string.IsNullOrEmpty(cod_erro))
                                            {
                                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote + " WHERE item=50 AND empresa_id=" + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);
                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                if (retorno_sefaz == "-")
                                                    retorno_sefaz = "";
                                                StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote + ", recibo_nfe = '" + protocolo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                // The count of updated rows returned here is not
                                                // used further.
                                                long nAtualizados = ConsultaSQL.RetornaUpdate(StrSQL);
                                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                                esperar = true;
                                                ChamaConsultaLote(protocolo, numero_rps);
                                                if (enviar_Lista_RPS.Count == 0)
                                                    Ns_04_00.ns_04_00.Novo();
                                            }
                                            #endregion
                                        }
                                        break;

                                    case 12:
                                        {
                                            #region MOGIANA         

                                            // Success for format 12 requires both code "200" and a
                                            // note number read from the reply. Any other
                                            // combination only shows the combined message as an
                                            // error tip.
                                            if (iNumeroRPS > 0 && cod_erro == "200")
                                            {
                                                #region

                                                using (FileStream fs = File.Create(caminho_enviados + "RPS_" + numero_rps.ToString() + "_Nota" + iNumeroRPS + "_codVerificacao_" + iCodigoVerificacao.Replace("/", "") + ".xml"))
                                                {
                                                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                                                     
                                                    // Unlike format 5, the whole reply is saved, not a
                                                    // single element.
                                                    sw.Write(nf_s.XMLRetorno);
                                                    
                                                    sw.Flush();
                                                    sw.Close();
                                                    fs.Close();
                                                }
                                                // Because mensagem_erro already starts with the
                                                // code, the stored reason repeats it. Code "200"
                                                // with message "OK" is stored as "200-200 - OK".
                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                if (retorno_sefaz == "-")
                                                    retorno_sefaz = "";
                                                // Format 12 writes the lot number into the nota row
                                                // but never into parameter 50. The next send
                                                // therefore starts from the same stored value again.
                                                StrSQL = "UPDATE nota SET numero=" + iNumeroRPS + ",protocolo_nfe='" + iCodigoVerificacao.Replace("'", "''") + "', lote_nfe =" + numero_lote + ", recibo_nfe = '" + protocolo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);


                                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso!", ToolTipIcon.Info);
                                                if (enviar_Lista_RPS.Count == 0)
                                                    Ns_04_00.ns_04_00.Novo();
                                                #endregion
                                            }
                                            else
                                                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", mensagem_erro, ToolTipIcon.Error);
                                            #endregion
                                        }
                                        break;
                                    case 13:
                                        {
                                            #region MOGIANA NOVA                                         
                                            // Protocolar 

                                            if (string.IsNullOrEmpty(cod_erro) && !nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                            {
                                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote + " WHERE item=50 AND empresa_id=" + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);
                                                string retorno_sefaz = (cod_erro + "-" + mensagem_erro + "\n" + correcao_erro).Trim();
                                                if (retorno_sefaz == "-")
                                                    retorno_sefaz = "";
                                                StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote + ", recibo_nfe = '" + protocolo.Replace("'", "''") + "', motivo_erro_retorno_nfe = '" + retorno_sefaz.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + numero_rps + " AND empresa_id= " + Empresa;
                                                ConsultaSQL.RetornaUpdate(StrSQL);

                                                if (!nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                                {
                                                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                                    esperar = true;
                                                    ChamaConsultaLote(protocolo, numero_rps);

                                                    if (enviar_Lista_RPS.Count == 0)
                                                        Ns_04_00.ns_04_00.Novo();
                                                }
                                            }
                                            #endregion
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // When the service returns nothing, the raised lot number is still
                                // stored. The next send uses a new number instead of reusing this
                                // one.
                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote + " WHERE item=50 AND empresa_id=" + Empresa;
                                ConsultaSQL.RetornaUpdate(StrSQL);
                                MessageBox.Show("O servidor da prefeitura não retornou nada!");

                            }
                        }
                    }
                }
            }
            // Hyphens and spaces are removed only for this test. A msg_erro that is just "-" shows
            // no tip. Any text that came from the parameter check, the certificate lookup or an
            // error code is shown as an information tip.
            if (!string.IsNullOrEmpty(msg_erro.Replace("-", "").Trim()))
                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Info);

            // After any outcome that reaches this point, the grid is re-sorted by nota descending
            // and recoloured, so updated rows take their new colours.
            MonitoracaoBindingSource.Sort = "nota DESC";
            ColorirGrid();
            // The cursor is reset here only. The early returns above leave it as it was.
            this.Cursor = Cursors.Arrow;
        }
    }
}
