/*
 * Sends one stored NFS-e DPS, identified by numero_dps, to the municipal server through nf_s and
 * interprets the reply in the format that ns_04_00.GeradorXML selects. The flow is: check the
 * certificate, read and increment the company's lot counter (parameter item 50), load the DPS XML
 * from nota_calculos, send it, and parse the reply into shared locals (code, message, correction,
 * lot, protocol, invoice number, verification code). Those locals then update the in-memory
 * monitoracao table and afterwards the nota and empresa_parametro tables. Several providers then
 * set esperar, call ChamaConsultaLote, and run ns_04_00.Novo when enviar_Lista_RPS is empty.
 * Shared class state used here includes msg_erro, numero_lote, StrSQL, Empresa, caminho_envio and
 * caminho_enviados.
 */
using nota.classes;
using Ns_04_00;
using Ns_06_00;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;


namespace nota
{
    public partial class Ns_04_20 : Form
    {
        /// <summary>
        /// Prepares a value for a single-quoted SQL string literal by doubling each apostrophe, so
        /// "a'b" becomes "a''b". Null becomes an empty string. Only text values go through it;
        /// numbers in the UPDATE statements below are concatenated unchanged.
        /// </summary>
        private static string TextoSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// Transmits one DPS and records the outcome in msg_erro, the monitoracao rows, the
        /// database and balloon tips. It returns early when the stored XML is blank, or when the
        /// reply cannot be parsed as XML for providers other than PUBLIC24_V2. Those early returns
        /// skip the grid sort, ColorirGrid and the cursor reset at the end.
        /// </summary>
        public void EnviarLoteNacional(int numero_dps)
        {
            // The check after the certificate lookup treats any non-empty msg_erro as a failure,
            // so text left over from an earlier call must be cleared first.
            msg_erro = "";

            nome_arquivo_pendente = "";
            // nf_s.mostrar_msgbox is turned off before sending; this method reports the results
            // itself through balloon tips and message boxes.
            nf_s.mostrar_msgbox = false;
            localiza_certificado2();
            // Everything below, including the send, runs only when msg_erro is still empty after
            // the certificate lookup. Otherwise only the final balloon, sort and colouring run.
            if (String.IsNullOrEmpty(msg_erro))
            {
                String conteudo = null;

                try
                {
                    // If this query fails or returns no row, the empty catch leaves numero_lote at
                    // whatever value the field already held. Only a negative value stops the send
                    // below.
                    StrSQL = "SELECT campo_valor FROM empresa_parametro WHERE item=50 and empresa_id=" + Empresa.ToString();
                    numero_lote = Convert.ToInt32(ConsultaSQL.RetornaDataSet(StrSQL).Tables[0].Rows[0]["campo_valor"]);

                }
                catch
                {


                }

                // A negative counter skips the send and leaves this message in msg_erro for the
                // final balloon.
                if (numero_lote < 0)
                    msg_erro = "Empresa não possui parâmetro nº de sequência do lote NFS-e - (50) !!!";
                else
                {
                    // The city name comes from the issuer label's text and its code from the
                    // label's Tag, which must be non-null or ToString throws.
                    nf_s.MunicipioPrestador = ns_06_00.lblCidadeEmitente.Text;
                    nf_s.CodigoMunicipioPrestador = ns_06_00.lblCidadeEmitente.Tag.ToString();
                    nf_s.vAmbiente = ns_06_00.ambiente_nfse;
                    // XMLRetorno is cleared so that an empty value after the send means the server
                    // returned nothing, which the final else branch handles.
                    nf_s.XMLRetorno = "";
                    msg_erro = "";

                    DataTable strXml = ConsultaSQL.RetornaDataSet("SELECT numero, descricao as xml" +
                        "  FROM nota_calculos " +
                        " WHERE empresa_id = " + Empresa.ToString() +
                        " AND tipo_nota = '31' AND numero = " + numero_dps.ToString()).Tables[0];

                    // A DBNull descricao converts to an empty string, so a null column is caught
                    // by the blank check below.
                    conteudo = strXml.Rows[0]["xml"].ToString();

                    // A blank XML aborts before the lot is incremented or sent, so the stored
                    // counter is untouched.
                    if (string.IsNullOrEmpty(conteudo.Trim()))
                    {
                        MessageBox.Show("Arquivo de XML não localizado nessa máquina, tente gerar a nota na máquina na qual foi gerado o arquivo ou estorne a nota e tente novamente!","Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        return;
                    }


                    // The counter is incremented only in memory. It is written back to parameter
                    // 50 only by the branches below that update empresa_parametro. For example,
                    // with 41 stored, lot 42 is sent; an EQUIPLANO reply with an error code leaves
                    // 41 stored, so the next attempt sends 42 again. An empty reply stores 42.
                    numero_lote++;
                    nf_s.enviar_lote_nacional(conteudo, DateTime.Now.ToString(), DateTime.Now.ToString(),
                        "1", Convert.ToDouble(((Control)ns_06_00.txtPDeducaoReducao).Text),
                        Convert.ToDouble(((Control)ns_06_00.txtTotalServico).Text),
                        numero_lote.ToString(), Mestre.Properties.Settings.Default.SettingCnpj,
                        ns_06_00.lblIEEmitente.Text, null);


                    // Each message in nf_s.erros_validacao is added to the ns_06_00 error list,
                    // with the namespace strings replaced by spaces to shorten it.
                    for (int i = 0; i < nf_s.erros_validacao.Count; i++)
                    {
                        ns_06_00.InserirErro(nf_s.erros_validacao[i].Replace(" 'http://www.prefeitura.sp.gov.br/nfe", " ").Replace("http://www.prefeitura.sp.gov.br/nfe/tipos", " "),null,null,null,null);
                    }



                    // For EISSNET the raw reply, even an empty one, is also written under
                    // caminho_envio. For numero_dps 15 the file is "teste retorno RPS_15.xml", and
                    // File.Create overwrites an existing file.
                    if (ns_04_00.GeradorXML == ns_04_00.EISSNET)
                    {
                        using (FileStream fs = File.Create(caminho_envio + @"teste retorno RPS_" + numero_dps.ToString() + ".xml"))
                        {
                            StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                            sw.Write(nf_s.XMLRetorno);
                            sw.Flush();
                            sw.Close();
                            fs.Close();

                        }
                    }

                    // These locals carry the parsed reply from the provider switch to the grid
                    // step and the persistence step. An empty codigo_retorno counts as success
                    // throughout, and "E2" is also accepted as success in the grid step and the
                    // GINFES path.
                    string codigo_retorno = "", msg_retorno = "", correcao_retorno = "", lote_retorno = "", protocolo_retorno = "";

                    long nota = 0;
                    string numero_verificacao="";

                    // valido is set only by the GOVBR branch, from the sucesso flag in Cabecalho,
                    // and only GOVBR reads it later.
                    Boolean valido = false;
                    // The else at the end of this if handles an empty reply by storing the lot and
                    // showing a message box.
                    if (!string.IsNullOrEmpty(nf_s.XMLRetorno))
                    {
                        XmlDocument xRetorno = new XmlDocument();

                        // AELSYS replies are plain text split on '¢', so no XML load is tried for
                        // them and xRetorno stays empty.
                        if (ns_04_00.GeradorXML!=ns_04_00.AELSYS)
                         {
                        try
                            {
                                // If loading fails, the raw reply is shown. Processing stops,
                                // except for PUBLIC24_V2, which reads the reply on its own below.
                                xRetorno.LoadXml(nf_s.XMLRetorno);
                            }
                            catch (Exception merro)
                            {
                                MessageBox.Show(nf_s.XMLRetorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (ns_04_00.GeradorXML != ns_04_00.PUBLIC24_V2)
                                    return;
                            }
                        }
                        

                        // Each case fills the shared locals from its provider's reply shape. When
                        // a foreach walks several matching elements, the last one wins. A missing
                        // child makes GetElementsByTagName(...)[0] return null, so InnerText
                        // throws, except where an empty catch wraps the lookup.
                        switch (ns_04_00.GeradorXML)
                            {
                            case (ns_04_00.EQUIPLANO):
                                // EQUIPLANO lookups match the literal qualified names such as
                                // "ns2:MensagemRetorno" and "ns2:Codigo". A reply using other
                                // prefixes matches nothing here and is then read as a success.
                                XmlNodeList mensagem_retorno = xRetorno.GetElementsByTagName("ns2:MensagemRetorno");
                                foreach (XmlNode no in mensagem_retorno)
                                {
                                    XmlElement not = (XmlElement)no;
                                    codigo_retorno = not.GetElementsByTagName("ns2:Codigo")[0].InnerText;
                                    msg_retorno = not.GetElementsByTagName("ns2:Mensagem")[0].InnerText;
                                    correcao_retorno = not.GetElementsByTagName("ns2:Correcao")[0].InnerText;

                                }
                                // The lot and protocol are read from ns3:EnviarLoteRpsResposta
                                // only when no error message was found.
                                if (String.IsNullOrEmpty(codigo_retorno))
                                {
                                    mensagem_retorno = xRetorno.GetElementsByTagName("ns3:EnviarLoteRpsResposta");
                                    foreach (XmlNode no in mensagem_retorno)
                                    {
                                        XmlElement not = (XmlElement)no;
                                        lote_retorno = not.GetElementsByTagName("ns3:NumeroLote")[0].InnerText;
                                        protocolo_retorno = not.GetElementsByTagName("ns3:Protocolo")[0].InnerText;
                                    }
                                }

                                break;

                            case (ns_04_00.GOVBR):
                                // GOVBR signals success with boolean text in Cabecalho/sucesso.
                                // Convert.ToBoolean accepts "true" or "false" in any letter case
                                // and throws on anything else.
                                XmlNodeList listaRetorno = xRetorno.GetElementsByTagName("Cabecalho");
                                foreach (XmlNode no in listaRetorno)
                                {
                                    XmlElement n = (XmlElement)no;
                                    valido = Convert.ToBoolean(n.GetElementsByTagName("sucesso")[0].InnerText);
                                   
                                }


                                // On success, the invoice number and verification code come from
                                // ChaveNFe. On failure, the last Erro element supplies Codigo and
                                // Descricao, and correcao_retorno stays empty.
                                if (valido)
                                {
                                    listaRetorno = xRetorno.GetElementsByTagName("ChaveNFe");
                                    foreach (XmlNode no in listaRetorno)
                                    {
                                        XmlElement n = (XmlElement)no;
                                        nota = Convert.ToInt64(n.GetElementsByTagName("NumeroNFe")[0].InnerText);
                                        numero_verificacao = n.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
                                    }
                                }
                                else
                                {

                                    listaRetorno = xRetorno.GetElementsByTagName("Erro");
                                    foreach (XmlNode no in listaRetorno)
                                    {
                                        XmlElement n = (XmlElement)no;
                                        codigo_retorno = n.GetElementsByTagName("Codigo")[0].InnerText;
                                        msg_retorno = n.GetElementsByTagName("Descricao")[0].InnerText;
                                        
                                    }

                                }


                                break;

                            case (ns_04_00.GINFES):
                                // A GINFES reply may contain both MensagemRetorno and InfNfse, and
                                // both are read. Numero is converted through Int32 before being
                                // stored in the long nota.
                                mensagem_retorno = xRetorno.GetElementsByTagName("MensagemRetorno");
                                foreach (XmlNode no in mensagem_retorno)
                                {
                                    XmlElement not = (XmlElement)no;
                                    codigo_retorno = not.GetElementsByTagName("Codigo")[0].InnerText;
                                    msg_retorno = not.GetElementsByTagName("Mensagem")[0].InnerText;
                                }

                                XmlNodeList infnfse = xRetorno.GetElementsByTagName("InfNfse");
                                foreach (XmlNode no in infnfse)
                                {
                                    XmlElement not = (XmlElement)no;
                                    nota = Convert.ToInt32(not.GetElementsByTagName("Numero")[0].InnerText);
                                    numero_verificacao = not.GetElementsByTagName("CodigoVerificacao")[0].InnerText;

                                }

                                // "E2" is handled like no error, so the lot and protocol are still
                                // read from EnviarLoteRpsSincronoResposta when that code comes
                                // back.
                                if (String.IsNullOrEmpty(codigo_retorno) || codigo_retorno =="E2")
                                {
                                    mensagem_retorno = xRetorno.GetElementsByTagName("EnviarLoteRpsSincronoResposta");
                                    foreach (XmlNode no in mensagem_retorno)
                                    {
                                        XmlElement not = (XmlElement)no;
                                        lote_retorno = not.GetElementsByTagName("NumeroLote")[0].InnerText;
                                        protocolo_retorno = not.GetElementsByTagName("Protocolo")[0].InnerText;
                                    }
                                }




                                break;

                            case (ns_04_00.EISSNET):
                                // A successful EISSNET reply has no Codigo, Mensagem or Correcao
                                // under EnviarLoteRpsResposta. The exception from the null lookup
                                // is swallowed, and any values assigned before it remain.
                                mensagem_retorno = xRetorno.GetElementsByTagName("EnviarLoteRpsResposta");

                                try
                                {
                                    foreach (XmlNode no in mensagem_retorno)
                                    {
                                        XmlElement not = (XmlElement)no;
                                        codigo_retorno = not.GetElementsByTagName("Codigo")[0].InnerText;
                                        msg_retorno = not.GetElementsByTagName("Mensagem")[0].InnerText;
                                        correcao_retorno = not.GetElementsByTagName("Correcao")[0].InnerText;
                                    }
                                }
                                catch
                                {

                                }


                                // With no code, the same element supplies NumeroLote and
                                // Protocolo.
                                if (String.IsNullOrEmpty(codigo_retorno))
                                {
                                    mensagem_retorno = xRetorno.GetElementsByTagName("EnviarLoteRpsResposta");
                                    foreach (XmlNode no in mensagem_retorno)
                                    {
                                        XmlElement not = (XmlElement)no;
                                        lote_retorno = not.GetElementsByTagName("NumeroLote")[0].InnerText;
                                        protocolo_retorno = not.GetElementsByTagName("Protocolo")[0].InnerText;
                                    }
                                }

                                break;

                            case (ns_04_00.AELSYS):
                                // If the first field contains "E" or "A" (case-sensitive), the
                                // reply is an error: code, message and correction are fields 0, 1
                                // and 2. For example, "E10¢bad¢redo" gives code "E10", message
                                // "bad" and correction "redo". Otherwise field 0 is the lot and
                                // field 2 the protocol. A reply with fewer than three fields makes
                                // the index throw.
                                string[] retornoPost = nf_s.XMLRetorno.Split('¢');
                                if (retornoPost[0].Contains("E") || retornoPost[0].Contains("A"))
                                {
                                    codigo_retorno = retornoPost[0].Trim();
                                    msg_retorno = retornoPost[1].Trim();
                                    correcao_retorno = retornoPost[2].Trim();
                                }
                                else
                                {
                                    lote_retorno =retornoPost[0];
                                    protocolo_retorno = retornoPost[2];
                                    protocolo_retorno = retornoPost[2];
                                    // The text fields are cleared on success so the later checks
                                    // see an empty code.
                                    codigo_retorno = "";
                                    msg_retorno = "";
                                    correcao_retorno = "";
                                }
                                break;
                            case (ns_04_00.PUBLIC24):
                                // Each notaFiscal element has a messages child whose code and
                                // message attributes are combined into msg_retorno; code 200 with
                                // message "ok" gives "200 - ok". codigoVerificacao may be absent,
                                // so its lookup sits in an empty catch and numero_verificacao then
                                // stays empty.
                                XmlNodeList notaFiscal = xRetorno.GetElementsByTagName("notaFiscal");
                                foreach (XmlNode no in notaFiscal)
                                {
                                    XmlElement not = (XmlElement)no;
                                    msg_retorno = not.GetElementsByTagName("messages")[0].Attributes["code"].InnerText + " - " + not.GetElementsByTagName("messages")[0].Attributes["message"].InnerText;
                                    
                                    codigo_retorno = not.GetElementsByTagName("messages")[0].Attributes["code"].InnerText;
                                    try
                                    {
                                        numero_verificacao = not.GetElementsByTagName("codigoVerificacao")[0].InnerText;
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                    nota = Convert.ToInt32(not.GetElementsByTagName("numeroNota")[0].InnerText);
                                }

                                break;
                            case ns_04_00.PUBLIC24_V2:
                                // A reply containing "Erro Interno do Servidor" is not parsed and
                                // every local stays empty. The grid and persistence switches test
                                // the reply text again for this case.
                                if (!nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                {
                                    DataSet dt_retorno = new DataSet();
                                    // ReadXml turns the reply's elements into DataSet tables and
                                    // columns. Setting XmlResolver to null stops the reader from
                                    // resolving external resources the document references.
                                    XmlTextReader reader = new XmlTextReader(new StringReader(nf_s.XMLRetorno));
                                    reader.XmlResolver = null;

                                    dt_retorno.ReadXml(reader);

                                    // A Protocolo column marks a successful reply, and row 0
                                    // supplies Protocolo and NumeroLote. Otherwise row 0's Codigo
                                    // and Mensagem are taken as the error.
                                    if (dt_retorno.Tables.Contains("EnviarLoteRpsResposta"))
                                    {
                                        if (dt_retorno.Tables["EnviarLoteRpsResposta"].Columns.Contains("Protocolo"))
                                        {
                                            protocolo_retorno = dt_retorno.Tables["EnviarLoteRpsResposta"].Rows[0]["Protocolo"].ToString();
                                            lote_retorno = dt_retorno.Tables["EnviarLoteRpsResposta"].Rows[0]["NumeroLote"].ToString();
                                        }
                                        else
                                        {
                                            codigo_retorno = dt_retorno.Tables["EnviarLoteRpsResposta"].Rows[0]["Codigo"].ToString();
                                            msg_retorno = dt_retorno.Tables["EnviarLoteRpsResposta"].Rows[0]["Mensagem"].ToString();
                                        }

                                    }
                                }
                                break;
                        }


                        //Atualizar grid
                        DataRow[] lista = monitoracao.Select("nota = " + numero_dps.ToString());

                        // When the DPS is not yet in monitoracao, its row is fetched for this
                        // company with uso 12, an address of tipo_endereco 1 and a contact of tipo
                        // 3 and local 1. That row is merged in and searched for again. If the
                        // query finds nothing, monitoracao is left unchanged.
                        if (lista.Length == 0)
                        {
                            monitoracao.Merge(ConsultaSQL.RetornaDataSet("SELECT n.nota, n.numero,n.data_emissao as emissao, n.serie, n.lote_nfe, n.recibo_nfe, d.nome as tomador, n.total, de.cidade, dc.descricao as email, n.motivo_erro_retorno_nfe, n.protocolo_nfe,n.status,n.email as email_enviado " +
                                       " FROM nota n, diversos d LEFT JOIN diversos_contatos dc ON d.record_id = dc.empresa_id, diversos_enderecos de " +
                                       " WHERE d.record_id = n.cliente_id AND d.record_id  = de.empresa_id AND de.tipo_endereco = 1 AND " +
                                       " dc.tipo = 3 and dc.local = 1 " +
                                       " AND n.empresa_id = " + Empresa.ToString() + " AND n.uso = 12 " +
                                       " and nota = " + numero_dps.ToString() +
                                       " ORDER BY nota DESC").Tables[0]);

                            lista = monitoracao.Select("nota = " + numero_dps.ToString());


                            if (lista.Length != 0)
                            {
                                // For a newly merged row, an error code writes
                                // "code-message\ncorrection" into motivo_erro_retorno_nfe, such as
                                // "E10-bad\nredo". With no code, the fetched value stays.
                                if (!String.IsNullOrEmpty(codigo_retorno))
                                    lista[0]["motivo_erro_retorno_nfe"] = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno);

                                // Success here means an empty code or "E2", and each provider gets
                                // its own situacao text. AELSYS has no case, so its situacao is
                                // not changed on success.
                                if (String.IsNullOrEmpty(codigo_retorno) || codigo_retorno == "E2")
                                {
                                    switch (ns_04_00.GeradorXML)
                                    {
                                        case ns_04_00.EQUIPLANO:
                                            lista[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO";
                                            break;
                                        case ns_04_00.GOVBR:
                                            lista[0]["situacao"] = "FECHADA";
                                            lista[0]["numero"] = nota;
                                            lista[0]["protocolo_nfe"] = numero_verificacao;
                                            break;

                                        case ns_04_00.GINFES:
                                            lista[0]["situacao"] = "FECHADA";
                                            lista[0]["numero"] = nota;
                                            lista[0]["protocolo_nfe"] = numero_verificacao;
                                            break;

                                        case ns_04_00.EISSNET:
                                            lista[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO";
                                            break;

                                        case ns_04_00.PUBLIC24:
                                            lista[0]["situacao"] = "FECHADA";
                                            lista[0]["numero"] = nota;
                                            lista[0]["protocolo_nfe"] = numero_verificacao;
                                            break;

                                        // A PUBLIC24_V2 server error also reaches this case,
                                        // because parsing left the code empty. The reply text is
                                        // tested again to choose "ERRO DO SERVIDOR".
                                        case ns_04_00.PUBLIC24_V2:
                                            if (!nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                            {
                                                lista[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO";
                                                lista[0]["numero"] = nota;
                                                lista[0]["protocolo_nfe"] = numero_verificacao;
                                            }
                                            else
                                            {
                                                lista[0]["situacao"] = "ERRO DO SERVIDOR";
                                                lista[0]["numero"] = nota;
                                                lista[0]["protocolo_nfe"] = "";
                                            }
                                            break;
                                    }

                                }
                                else
                                {
                                    // For a newly merged row, PUBLIC24 code "200" gives
                                    // "TRANSMITIDA" without writing the invoice number or
                                    // verification code. Any other code marks a transmission
                                    // error.
                                    if (ns_04_00.GeradorXML == ns_04_00.PUBLIC24 && codigo_retorno== "200")
                                    {
                                        lista[0]["situacao"] = "TRANSMITIDA";
                                    }
                                    else
                                    {
                                        lista[0]["situacao"] = "ERRO NA TRANSMISSÃO";
                                    }
                                    
                                }
                            }
                        }
                        else
                        {

                            // For a row already in monitoracao, the error text is rebuilt or
                            // cleared, and lote_nfe takes the incremented lot even when the send
                            // failed.
                            if (codigo_retorno != "")
                                lista[0]["motivo_erro_retorno_nfe"] = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno);
                            else
                                lista[0]["motivo_erro_retorno_nfe"] = "";

                            lista[0]["lote_nfe"] = numero_lote;
                            lista[0]["protocolo_nfe"] = protocolo_nfe;

                            // In this branch the provider statuses are set when no code, E2 or the
                            // PUBLIC24 success code 200 came back, and ERRO NA TRANSMISSÃO otherwise.
                            if (String.IsNullOrEmpty(codigo_retorno) || codigo_retorno == "E2" || (ns_04_00.GeradorXML == ns_04_00.PUBLIC24 && codigo_retorno == "200"))
                            {
                                switch (ns_04_00.GeradorXML)
                                {
                                    case ns_04_00.GINFES:
                                        lista[0]["situacao"] = "FECHADA";
                                        lista[0]["numero"] = nota;
                                        lista[0]["protocolo_nfe"] = numero_verificacao;
                                        break;
                                    case ns_04_00.EQUIPLANO:
                                        lista[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO";
                                        break;
                                    case ns_04_00.GOVBR:
                                        lista[0]["situacao"] = "FECHADA";
                                        lista[0]["numero"] = nota;
                                        lista[0]["protocolo_nfe"] = numero_verificacao;
                                        break;
                                    case ns_04_00.EISSNET:
                                        lista[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO";
                                        break;
                                    case ns_04_00.PUBLIC24:
                                        lista[0]["situacao"] = "FECHADA";
                                        lista[0]["numero"] = nota;
                                        lista[0]["protocolo_nfe"] = numero_verificacao;
                                        break;
                                    case ns_04_00.PUBLIC24_V2:
                                        lista[0]["situacao"] = "TRANSMITIDA - PROTOCOLANDO";
                                        lista[0]["numero"] = nota;
                                        lista[0]["protocolo_nfe"] = numero_verificacao;
                                        break;
                                }
                            }
                            else
                                lista[0]["situacao"] = "ERRO NA TRANSMISSÃO";
                        }

                        // This second provider switch writes the outcome to the database and
                        // reports it. It runs whether or not the DPS was found in monitoracao.
                        switch (ns_04_00.GeradorXML)
                            {
                            case (ns_04_00.GOVBR):
                                
                                // GOVBR writes nota.numero and the verification code but not the
                                // lot or recibo, and it never stores the lot counter in parameter
                                // 50.
                                if (valido)
                                {
                                    // The numeric invoice number is concatenated directly, while
                                    // the verification code goes through TextoSql. The WHERE
                                    // clause limits the update to modelo_nota 12 for this DPS and
                                    // company.
                                    StrSQL = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero=" + nota + ",protocolo_nfe='" +
                                           TextoSql(numero_verificacao) + "'" +    " WHERE modelo_nota=12 AND nota=" +  numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    long r = ConsultaSQL.RetornaUpdate(StrSQL);


                                }
                                else
                                {
                                    // For example, code "E10" with message "bad" and no correction
                                    // builds "E10-bad\n", and Trim removes the trailing newline
                                    // before it is stored.
                                    String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno).Trim();
                                    StrSQL = "UPDATE nota SET motivo_erro_retorno_nfe = '" + TextoSql(msgretorno_grava) + "'" +
                                    " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);
                                }
                                    

                                // ns_04_00.Novo runs only when enviar_Lista_RPS is empty, so it is
                                // held back while that list still has items.
                                if (enviar_Lista_RPS.Count == 0)
                                    ns_04_00.Novo();

                                break;

                            case (ns_04_00.EQUIPLANO):


                                // Code E315 is replaced by a fixed message about the certificate's
                                // revocation list. Any other code becomes
                                // "code-message\ncorrection" for the final balloon.
                                if (codigo_retorno == "E315")
                                    msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                else
                                {
                                    if (!String.IsNullOrEmpty(codigo_retorno))
                                        msg_erro = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno);
                                    else
                                        msg_erro = "";
                                }

                                // Only with no code are the incremented lot stored in parameter 50
                                // and the lot and protocol (as recibo_nfe) written to the note.
                                if (String.IsNullOrEmpty(codigo_retorno))
                                {
                                    StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote.ToString() +
                                        " WHERE item=50 AND empresa_id=" + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    // With an empty code and empty message and correction, the
                                    // text is "-\n"; Trim leaves "-", which is cleared, so
                                    // motivo_erro_retorno_nfe is stored empty.
                                    String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" +
                                                               correcao_retorno).Trim();
                                    if (msgretorno_grava == "-")
                                        msgretorno_grava = "";
                                    StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote.ToString() + ", recibo_nfe = '" + TextoSql(protocolo_retorno) + "', motivo_erro_retorno_nfe = '" +
                                        TextoSql(msgretorno_grava) + "'" + " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                    // esperar is set before ChamaConsultaLote, which receives the
                                    // protocol returned for this lot and the DPS number.
                                    esperar = true;
                                    ChamaConsultaLote(protocolo_retorno, numero_dps);
                                    if (enviar_Lista_RPS.Count == 0)
                                        ns_04_00.Novo();

                                }

                               break;
                            case (ns_04_00.GINFES):
                                if (codigo_retorno == "E315")
                                    msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                else
                                {
                                    if (!String.IsNullOrEmpty(codigo_retorno))
                                        msg_erro = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno);
                                    else
                                        msg_erro = "";
                                }
                                // GINFES stores the incremented lot in parameter 50 whatever the
                                // reply, so a failed attempt still uses up a lot number.
                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote.ToString() +
                                " WHERE item=50 AND empresa_id=" + Empresa.ToString();
                                ConsultaSQL.RetornaUpdate(StrSQL);

                                // On success, the first CompNfse element is written to
                                // caminho_enviados under a name built from the DPS, the invoice
                                // and the verification code with slashes removed. DPS 15, invoice
                                // 120 and code "AB/12" give
                                // "RPS_15_Nota120_codVerificacao_AB12.xml". A reply without
                                // CompNfse makes compNfse[0] null, and OuterXml throws.
                                if (string.IsNullOrEmpty(codigo_retorno) || codigo_retorno=="E2")
                                {
                                    XmlNodeList compNfse = xRetorno.GetElementsByTagName("CompNfse");

                                    
                                    using (FileStream fs = File.Create(caminho_enviados + @"RPS_" + numero_dps.ToString() + "_Nota" + nota +
                                                                       "_codVerificacao_" + numero_verificacao.Replace("/", "") + ".xml"))
                                    {
                                        StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                                        sw.Write(compNfse[0].OuterXml);
                                        sw.Flush();
                                        sw.Close();
                                        fs.Close();

                                    }


                                    String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" +
                                                               correcao_retorno).Trim();
                                    if (msgretorno_grava == "-")
                                        msgretorno_grava = "";
                                    // One statement records the issued number, verification code,
                                    // lot, protocol and cleared error text for this DPS.
                                    StrSQL = "UPDATE nota SET numero=" + nota.ToString() + ",protocolo_nfe='" +
                                            TextoSql(numero_verificacao) + "', lote_nfe =" + numero_lote.ToString() + ", recibo_nfe = '" + TextoSql(protocolo_retorno) + "', motivo_erro_retorno_nfe = '" +
                                        TextoSql(msgretorno_grava) + "'" + " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Aguarde...", ToolTipIcon.Info);
                                    if (enviar_Lista_RPS.Count == 0)
                                        ns_04_00.Novo();
                                }
                                else
                                {
                                    // A GINFES error also appears in a message box, in addition to
                                    // msg_erro's balloon at the end.
                                    MessageBox.Show(codigo_retorno+" - " + msg_retorno + "\n" + correcao_retorno);
                                }


                                break;
                            case (ns_04_00.EISSNET):
                                if (codigo_retorno == "E315")
                                    msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                else
                                {
                                    if (!String.IsNullOrEmpty(codigo_retorno))
                                        msg_erro = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno);
                                    else
                                        msg_erro = "";
                                }

                                // EISSNET uses the EQUIPLANO success sequence: store the lot,
                                // update the note, show the balloon, set esperar and call
                                // ChamaConsultaLote. An error only shows a message box.
                                if (String.IsNullOrEmpty(codigo_retorno))
                                {
                                    StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote.ToString() +
                                        " WHERE item=50 AND empresa_id=" + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" +
                                                               correcao_retorno).Trim();
                                    if (msgretorno_grava == "-")
                                        msgretorno_grava = "";
                                    StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote.ToString() + ", recibo_nfe = '" + TextoSql(protocolo_retorno) + "', motivo_erro_retorno_nfe = '" +
                                        TextoSql(msgretorno_grava) + "'" + " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                    esperar = true;
                                    ChamaConsultaLote(protocolo_retorno, numero_dps);
                                    if (enviar_Lista_RPS.Count == 0)
                                        ns_04_00.Novo();
                                }
                                else
                                {
                                    MessageBox.Show(codigo_retorno+ " - " + msg_retorno + "\n" + correcao_retorno);
                                }

                                break;

                            case (ns_04_00.AELSYS):
                                if (codigo_retorno == "E315")
                                    msg_erro = "Problema de CRL do Certificado! Verifique se o seu certificado não está desatualizado, não passou do prazo ou está utilizando um certificado obsoleto!";
                                else
                                {
                                    if (!String.IsNullOrEmpty(codigo_retorno))
                                        msg_erro = (codigo_retorno + "-" + msg_retorno + "" + "\n" + correcao_retorno);
                                    else
                                        msg_erro = "";
                                }

                                // AELSYS uses the same success sequence. With an error code
                                // nothing is written, and only msg_erro reports it.
                                if (String.IsNullOrEmpty(codigo_retorno))
                                {
                                    StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote.ToString() +
                                        " WHERE item=50 AND empresa_id=" + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" +
                                                               correcao_retorno).Trim();
                                    if (msgretorno_grava == "-")
                                        msgretorno_grava = "";
                                    StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote.ToString() + ", recibo_nfe = '" + TextoSql(protocolo_retorno) + "', motivo_erro_retorno_nfe = '" +
                                        TextoSql(msgretorno_grava) + "'" + " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    long linhas = ConsultaSQL.RetornaUpdate(StrSQL);

                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                    esperar = true;
                                    ChamaConsultaLote(protocolo_retorno, numero_dps);
                                    if (enviar_Lista_RPS.Count == 0)
                                        ns_04_00.Novo();
                                }

                                break;

                            // PUBLIC24 needs both a positive invoice number and code "200". The
                            // whole reply, not a fragment, is then saved with the GINFES file
                            // naming. The lot goes only into the note, never into parameter 50.
                            case (ns_04_00.PUBLIC24):
                                //GRAVANDO O RETORNO NO BD
                                if (nota > 0 && codigo_retorno=="200")
                                {
                                    using
                                        (FileStream fs =
                                            File.Create(caminho_enviados + @"RPS_" + numero_dps.ToString() + "_Nota" + nota +
                                                        "_codVerificacao_" + numero_verificacao.Replace("/", "") + ".xml"))
                                    {
                                        StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                                        sw.Write(nf_s.XMLRetorno);
                                        sw.Flush();
                                        sw.Close();
                                        fs.Close();

                                    }

                                    String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" +
                                                              correcao_retorno).Trim();
                                    if (msgretorno_grava == "-")
                                        msgretorno_grava = "";

                                    // protocolo_retorno is never set for PUBLIC24, so recibo_nfe
                                    // is written as an empty string.
                                    StrSQL = "UPDATE nota SET numero=" + nota.ToString() + ",protocolo_nfe='" +
                                            TextoSql(numero_verificacao) + "', lote_nfe =" + numero_lote.ToString() + ", recibo_nfe = '" + TextoSql(protocolo_retorno) + "', motivo_erro_retorno_nfe = '" +
                                         TextoSql(msgretorno_grava) + "'" + " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                    ConsultaSQL.RetornaUpdate(StrSQL);

                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso!",
                                                          ToolTipIcon.Info);
                                    if (enviar_Lista_RPS.Count == 0)
                                        ns_04_00.Novo();
                                }

                                else
                                {
                                    // A failure is reported only through an error balloon showing
                                    // the "code - message" text built during parsing.
                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_retorno, ToolTipIcon.Error);
                                }
                                break;
                        case (ns_04_00.PUBLIC24_V2):
                            // An empty code stores the lot and updates the note. This also happens
                            // after a server-error reply, because parsing was skipped and left the
                            // code empty.
                            if (String.IsNullOrEmpty(codigo_retorno))
                            {
                                StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote.ToString() +
                                    " WHERE item=50 AND empresa_id=" + Empresa.ToString();
                                ConsultaSQL.RetornaUpdate(StrSQL);

                                String msgretorno_grava = (codigo_retorno + "-" + msg_retorno + "" + "\n" +
                                                           correcao_retorno).Trim();
                                if (msgretorno_grava == "-")
                                    msgretorno_grava = "";
                                StrSQL = "UPDATE nota SET lote_nfe =" + numero_lote.ToString() + ", recibo_nfe = '" + TextoSql(protocolo_retorno) + "', motivo_erro_retorno_nfe = '" +
                                    TextoSql(msgretorno_grava) + "'" + " WHERE modelo_nota=12 AND nota=" + numero_dps + " AND empresa_id= " + Empresa.ToString();
                                ConsultaSQL.RetornaUpdate(StrSQL);

                                // The success balloon, esperar and ChamaConsultaLote are skipped
                                // for a server-error reply.
                                if (!nf_s.XMLRetorno.Contains("Erro Interno do Servidor"))
                                {
                                    ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS transmitido com sucesso! Tentando Protocolar! Aguarde...", ToolTipIcon.Info);
                                    esperar = true;
                                    ChamaConsultaLote(protocolo_retorno, numero_dps);
                                    if (enviar_Lista_RPS.Count == 0)
                                        ns_04_00.Novo();
                                }
                            }
                            break;
                    }
                    }
                    else
                    {
                        // An empty reply still stores the incremented lot in parameter 50, so the
                        // next send uses a new lot number.
                        StrSQL = "UPDATE empresa_parametro SET campo_valor=" + numero_lote.ToString() +
                            " WHERE item=50 AND empresa_id=" + Empresa.ToString();

                        ConsultaSQL.RetornaUpdate(StrSQL);
                        MessageBox.Show("O servidor da prefeitura não retornou nada!");
                    }
                }


            }

            // Dashes are removed only for this test, so a lone "-" does not raise a balloon. The
            // balloon itself shows msg_erro unchanged.
            if (!String.IsNullOrEmpty(msg_erro.Replace("-", "").Trim()))
                ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Info);


            // These final steps run on every path that does not return early, including a failed
            // certificate lookup or a negative lot counter.
            MonitoracaoBindingSource.Sort = "nota DESC";
            ColorirGrid();


            Cursor = System.Windows.Forms.Cursors.Arrow;
        }

    }
}
