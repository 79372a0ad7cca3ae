/*
 * Builds the XML messages for NF-e batch sending, receipt queries and NF-e events, writes each one
 * to disk, and hands it to acessa_sefaz together with a service label and two file-name suffixes.
 * Recepcao and RetRecepcao handle batches: the first sends a batch and then moves or cleans up the
 * related files, and the second queries a batch by its receipt number. The four event methods all
 * follow one sequence. Each builds an evento in memory and writes it to a file, signs infEvento
 * with Assinar, and rewrites the same file as an envEvento envelope. It then selects a service
 * with a DefObj method and calls acessa_sefaz. The methods share the class fields vXmlNfeDadosMsg,
 * arquivoXML_saida, vResultado, vXMLStringAssinado, xml_evento, ErroRetorno and
 * sucesso_cancelamento_eventos.
 */
using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.IO;
using padrao;
using System.Data;
using System.Net.Security;
using System.Windows.Forms;
using MessagingToolkit.QRCode.Codec;

namespace nota
{
    public partial class nota_eletronica
    {
        /// <summary>
        /// Sends a batch. GerarLote builds the batch XML and DefObjRecepcao runs, then acessa_sefaz
        /// is called with "N" as its last argument. Which sent files are then moved depends on the
        /// Formulario value. "Ge_81_00" can cover several notes through the form's Table_lote.
        /// "Ge_79_00" and "Nt_02_00" each cover one note, identified by its access key. Any other
        /// value moves only the batch file itself. vXmlNfeDadosMsg must hold the batch file path by
        /// the time it is read after the call.
        /// </summary>
        public void Recepcao(string string_xml, int numero_lote, string Formulario, String sincrono)
        {
            // Gera XML de envio da NF-e (pode ser mais de uma).
            GerarLote(string_xml, numero_lote, sincrono);

            // Runs after GerarLote and before acessa_sefaz, so the service call uses the settings
            // this sets up.
            DefObjRecepcao();

            if (acessa_sefaz("RECEPCAO", "-env-lot", "-rec", "N"))
            {
                // Movendo o arquivo para envio e excluindo das pastas -ped-nfe e -erro
                if (Formulario == "Ge_81_00")
                {
                    // tratar varias notas emitidas no mesmo lote.
                    foreach (DataRow tb in Ge_81_00.frmGe_81_00.Table_lote.Rows)
                    {
                        // Only rows flagged integra have their NF-e file moved and error files
                        // removed. Rows without the flag are left where they are.
                        if ((bool)tb["integra"] == true)
                        {
                            // Each row's file is looked up as <envio folder>\<nome_arq> and moved
                            // into the sent folder with mode "M". RetRecepcao passes "D" instead.
                            MoveDeleteArq(vPastaXMLEnviados, vPastaXMLEnvio + "\\" + tb["nome_arq"].ToString(), "M");
                            // Error files are matched by the note number padded to 9 digits under
                            // the "ENVIO" category. For example, note 4521 becomes "000004521".
                            DeletarArqXMLErro(vPastaXMLErro + "\\notas", tb["nota"].ToString().PadLeft(9, '0'), "ENVIO");
                        }
                    }
                }
                else if (Formulario == "Ge_79_00")
                {
                    // For a single note, the file name is the access key followed by "-nfe.xml".
                    MoveDeleteArq(vPastaXMLEnviados, vPastaXMLEnvio + "\\" + Ge_79_00.frmGe_79_00.chave_acesso + "-nfe.xml", "M");
                    DeletarArqXMLErro(vPastaXMLErro + "\\notas", Ge_79_00.frmGe_79_00.numero_nota.ToString().PadLeft(9, '0'), "ENVIO");
                }
                else if (Formulario == "Nt_02_00")
                {
                    MoveDeleteArq(vPastaXMLEnviados, vPastaXMLEnvio + "\\" + Nt_02_00.nt_02_00.chave_acesso + "-nfe.xml", "M");
                    DeletarArqXMLErro(vPastaXMLErro + "\\notas", Nt_02_00.nt_02_00.numero_nota.ToString().PadLeft(9, '0'), "ENVIO");
                }
                // The batch file is handled after the per-note files, whichever form started the
                // send.
                MoveDeleteArq(vPastaXMLLotes, vXmlNfeDadosMsg, "M");
                // The lot number is padded to 15 digits for the "LOTE" error cleanup. For example,
                // lot 7 becomes "000000000000007".
                DeletarArqXMLErro(vPastaXMLErro, numero_lote.ToString().PadLeft(15, '0'), "LOTE");
            }
            else
            {
                // When acessa_sefaz returns false, only the batch file goes to MoveArqErro. No
                // NF-e file is moved and no error file is deleted.
                MoveArqErro(vXmlNfeDadosMsg);
            }
        }

        /// <summary>
        /// Queries the result of a batch by its receipt. The method writes a consReciNFe request
        /// file, points vXmlNfeDadosMsg at it and runs DefObjRetRecepcao. It then calls
        /// acessa_sefaz with the "-ped-rec" and "-pro-rec" suffixes. Nothing is cleaned up when the
        /// call returns false.
        /// </summary>
        public void RetRecepcao(string recibo_)
        {
            // In this flow vXmlNfeDadosMsg holds a file path. The event methods below store XML
            // text in the same field.
            vXmlNfeDadosMsg = CriarArqXMLRetRecepcao(recibo_);

            DefObjRetRecepcao();

            if (acessa_sefaz("RET_RECEPCAO", "-ped-rec", "-pro-rec", "N"))
            {
                // Movendo o arquivo para pasta de envio e excluindo a -ped-rec e -erro
                MoveDeleteArq(vPastaXMLEnvio, vXmlNfeDadosMsg, "D");
                // The second argument packs both suffixes and the receipt followed by "-rec" into
                // a single space-separated string.
                DeletarArqXMLErro(vPastaXMLErro, "-ped-rec -pro-rec " + recibo_ + "-rec", "RECIBO_PEDIDO");
            }
        }

        // Criar a string XML para envio do webservice
        private String CriarArqXMLRetRecepcao(string recibo_)
        {
            // Returns the path of the written request file, not its XML content.
            String vDadosXML = "";
            // The file is named <receipt>-ped-rec.xml. File.CreateText replaces any earlier file
            // for the same receipt.
            String vArq = vPastaXMLEnvio + "\\" + recibo_ + "-ped-rec.xml";
            // The exact value "3.10" writes versao="3.10". Any other cVersaoDados, including an
            // empty one, writes "4.00".
            if (cVersaoDados == "3.10")
                vDadosXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><consReciNFe versao=\"3.10\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><nRec>" + recibo_ + "</nRec></consReciNFe>";
            else
                vDadosXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><consReciNFe versao=\"4.00\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><nRec>" + recibo_ + "</nRec></consReciNFe>";

            // File.CreateText writes UTF-8 without a byte order mark, which matches the declared
            // encoding. The writer is closed before the path is returned, so the file is complete
            // when acessa_sefaz reads it.
            StreamWriter arq = File.CreateText(vArq);
            arq.Write(vDadosXML);
            arq.Close();

            return vArq;
        }

        /// <summary>
        /// Makes sure the envio folder exists and writes conteudo to
        /// &lt;key&gt;_110111-procEventoNFe.xml. The name always carries 110111, whatever event
        /// type is being written. Each event method calls this twice with the same key, so the
        /// second call, with the envelope, overwrites the first, with the unsigned evento, and both
        /// calls return the same path.
        /// </summary>
        private String CriarArqXMLEvento(String xChave, String conteudo)
        {
            //Gravar arquivo XML
            CaminhoExiste(vPastaXMLEnvio);
            String vArq = vPastaXMLEnvio + "\\" + xChave + "_110111-procEventoNFe.xml";
            StreamWriter arq = File.CreateText(vArq);
            arq.Write(conteudo);
            arq.Close();
            return vArq;
        }
        
        // EVENTO DE CANCELAMENTO
        public void evento(String chave_acesso, int nSeqEvento, string tpEvento, String mensagem, String cnpj_cpf, String protocolo)
        {
            // Handles tpEvento "110110" and "110111". For any other code, detEvento holds only its
            // versao attribute. sucesso_cancelamento_eventos becomes true only when acessa_sefaz
            // succeeds, and false only when an exception is caught. A signing failure or a false
            // return from acessa_sefaz leaves the flag as it was. Any exception thrown during the
            // build, signing or send is shown in a MessageBox and stored in ErroRetorno.
            try
            {
                // Both branches assign "1.00", so the event version does not depend on
                // cVersaoDados.
                if (cVersaoDados == "3.10")
                    cVersaoDados_eventos = "1.00";
                else
                {
                    cVersaoDados_eventos = "1.00";
                }

                // The Id is "ID" + tpEvento + trimmed key + sequence padded to two digits. For
                // 110111, a 44-digit key and sequence 1, that is "ID110111" + key + "01", 54
                // characters in all. A sequence of 100 or more gives three digits, because PadLeft
                // never truncates.
                String NSU_ = "ID";
                NSU_ += tpEvento;
                NSU_ += chave_acesso.Trim();
                NSU_ += nSeqEvento.ToString().PadLeft(2, '0'); ;

                // Accents are removed before the text reaches the XML. This affects both xCorrecao
                // and xJust.
                mensagem = utilitarios.RemoverAcentos(mensagem);

                //Create network memory stream for XML document. 
                MemoryStream mi = new MemoryStream();

                //Create XmlTextWriter for document writing. 
                XmlTextWriter w = new XmlTextWriter(mi, Encoding.UTF8);
                // Declares the document before the root. XmlTextWriter takes the declaration's
                // encoding name from Encoding.UTF8, which gives the lowercase "utf-8" string that
                // the Replace calls below strip.
                w.WriteStartDocument();

                w.WriteStartElement("evento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);
                // Writing xmlns as an attribute makes the NF-e namespace the default for evento
                // and all its unprefixed descendants in the serialized text.
                w.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                w.WriteStartElement("infEvento");
                // The Id value identifies infEvento, and "infEvento" is also the tag name passed
                // to Assinar.
                w.WriteAttributeString("Id", NSU_);
                w.WriteElementString("cOrgao", vUF.ToString());
                w.WriteElementString("tpAmb", vAmbiente.ToString());

                // A trimmed value of exactly 11 characters is written as CPF. Any other length,
                // including empty, is written as CNPJ.
                if (cnpj_cpf.Trim().Length == 11)
                    w.WriteElementString("CPF", cnpj_cpf.Trim());
                else
                    w.WriteElementString("CNPJ", cnpj_cpf.Trim());

                // Local time plus its own offset, for example "...T14:05:00-03:00".
                String vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTime.Now.ToString("zzz");
                // When the form's ckHorario box is checked, the offset is forced to "-02:00". If
                // reading the checkbox throws, the local offset computed above is kept.
                try
                {
                    if (Ge_81_00.frmGe_81_00.ckHorario.Checked)
                    {
                        vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-02:00";
                    }

                }
                catch
                {
                    //continue
                }

                // The writer emits elements in call order, so this sequence is the order the
                // elements appear inside infEvento.
                w.WriteElementString("chNFe", chave_acesso.Trim());
                w.WriteElementString("dhEvento", vDataEvento);
                w.WriteElementString("tpEvento", tpEvento);
                w.WriteElementString("nSeqEvento", nSeqEvento.ToString());
                w.WriteElementString("verEvento", cVersaoDados_eventos);
                w.WriteStartElement("detEvento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);

                // The event code picks the detEvento content. Correction (110110) gets a
                // description, the correction text and a fixed conditions-of-use text.
                // Cancellation (110111) gets the protocol and the justification.
                if (tpEvento == "110110")
                {
                    w.WriteElementString("descEvento", "Carta de Correcao");
                    // Only Environment.NewLine is replaced, so a bare "\n" that does not match it
                    // stays in the text.
                    w.WriteElementString("xCorrecao", mensagem.Trim().Replace(Environment.NewLine, " "));
                    String CondUso = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";
                    w.WriteElementString("xCondUso", CondUso);
                }
                else if (tpEvento == "110111")
                {
                    w.WriteElementString("descEvento", "Cancelamento");
                    w.WriteElementString("nProt", protocolo.Trim());
                    w.WriteElementString("xJust", mensagem.Trim().Replace(Environment.NewLine, " "));
                }
                // These three calls close detEvento, infEvento and evento, in that order. Flush
                // then pushes the buffered bytes into mi, so the reader below sees the whole
                // document.
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.Flush();

                // Encoding.UTF8 writes a byte order mark at the start of mi. Reading with
                // detection turned on consumes that mark, so the string begins with the
                // declaration.
                StreamReader stream_reader = new StreamReader(mi, System.Text.Encoding.UTF8, true);
                // The stream position sits at the end after writing, so it must go back to the
                // start before ReadToEnd.
                mi.Seek(0, SeekOrigin.Begin);
                vXmlNfeDadosMsg = stream_reader.ReadToEnd();
                String textoEnvio = vXmlNfeDadosMsg;

                //Gravar arquivo
                arquivoXML_saida = CriarArqXMLEvento(chave_acesso, vXmlNfeDadosMsg);

                // Signs the infEvento element of the file that was just written. The code then
                // reads vResultado and vXMLStringAssinado, so it depends on Assinar setting both.
                Assinar(arquivoXML_saida, "infEvento", oCertificado);
                // A nonzero result stores the message in ErroRetorno and skips the envelope and
                // the send.
                if (vResultado != 0)
                    ErroRetorno = "Problemas ao assinar XML !!! " + vResultadoString;
                else
                {
                    // Both declaration casings are stripped from the unsigned text, and that text
                    // is what xml_evento keeps.
                    vXmlNfeDadosMsg = vXmlNfeDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                    xml_evento = vXmlNfeDadosMsg;

                    // Criar variaveis de envio
                    int idLote = 1;
                    // Criar Arquivo XML com a string nxmlDadosMsg
                    String xmlEvento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    // Wraps the signed evento in envEvento with idLote fixed at 1 and padded to 15
                    // digits, giving "000000000000001". Only the lowercase declaration is removed
                    // from the signed text.
                    xmlEvento = xmlEvento + "<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cVersaoDados_eventos + "\">";
                    xmlEvento = xmlEvento + "<idLote>" + idLote.ToString().PadLeft(15, '0') + "</idLote>";
                    xmlEvento += vXMLStringAssinado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    xmlEvento += "</envEvento>";

                    // Overwrites the unsigned file, so arquivoXML_saida now names the envelope
                    // that gets sent.
                    arquivoXML_saida = CriarArqXMLEvento(chave_acesso, xmlEvento);

                    if (vResultado == 0)
                    {
                        // Selects the event service before calling acessa_sefaz, which is passed
                        // "E" as its last argument where Recepcao passes "N".
                        DefObjRecepcaoEventoServico();
                        if (acessa_sefaz("CANCELAMENTO_EVENTO", "-ped-can", "-can", "E"))
                        {
                           // After a successful call, error files are removed using the "-can
                           // -ped-can" pattern under the "CANCELAMENTO" category.
                           DeletarArqXMLErro(vPastaXMLErro, "-can -ped-can", "CANCELAMENTO");
                           sucesso_cancelamento_eventos = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception thrown during the build, signing or send ends up here, and the
                // flag is set to false.
                ErroRetorno = "Problemas ao criar arquivo XML !!!\n\n[Erro]\n" + ex.Message;
                MessageBox.Show(ErroRetorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sucesso_cancelamento_eventos = false;
            }
        }
        

        // EVENTO MANIFESTO DA TRANSPORTADORA
        //   cnpj_cpf_transportadora    CNPJ/CPF da transportadora selecionada na NF-E
        //   tipo_autorizacao           Tipo da Autorização do Autor o, MDe ou Conta
        //   tipo_autor                 Tipo de autor do XML (Emitiu=1 ou Recebeu=2)
        //   cnpj_cpf_autor             CNPJ/CPF do Autor do XML (Cliente o, fornecedor)
        public void eventoTransportadora(String chave_acesso, int nSeqEvento, String mensagem, String cnpj_cpf_transportadora, String cnpj_cpf_autor, string tipo_autorizacao, string tipo_autor)
        {
            // Builds event 110150, which names an authorized actor for the NF-e, and resets
            // Tipo_Cancelamento to 0. detEvento carries the author's state code, tipo_autor and
            // verAplic, plus an autXML group for the carrier. The message becomes xCondUso. After
            // that, signing, the envelope and the send follow the same steps and the same service
            // label as the cancellation event.
            try
            {
                cVersaoDados_eventos = "1.00";
                string tpEvento = "110150";
                Tipo_Cancelamento = 0;

                String NSU_ = "ID";
                NSU_ += tpEvento;
                NSU_ += chave_acesso.Trim();
                // For 110150, a 44-digit key and sequence 3, this builds "ID110150" + key + "03".
                NSU_ += nSeqEvento.ToString().PadLeft(2, '0'); ;

                mensagem = utilitarios.RemoverAcentos(mensagem);

                //Create network memory stream for XML document. 
                System.IO.MemoryStream mi = new System.IO.MemoryStream();

                //Create XmlTextWriter for document writing. 
                XmlTextWriter w = new XmlTextWriter(mi, Encoding.UTF8);
                w.WriteStartDocument();

                w.WriteStartElement("evento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);
                w.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                w.WriteStartElement("infEvento");
                w.WriteAttributeString("Id", NSU_);
                w.WriteElementString("cOrgao", vUF.ToString());
                w.WriteElementString("tpAmb", vAmbiente.ToString());

                // The length is checked before trimming, so only a value of exactly 11 characters
                // becomes CPF.
                if (cnpj_cpf_autor.Length == 11)
                    w.WriteElementString("CPF", cnpj_cpf_autor.Trim());
                else
                    w.WriteElementString("CNPJ", cnpj_cpf_autor.Trim()); ;

                String vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTime.Now.ToString("zzz");
                try
                {
                    if (Ge_81_00.frmGe_81_00.ckHorario.Checked)
                    {
                        vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-02:00";
                    }

                }
                catch
                {
                    //continue
                }

                w.WriteElementString("chNFe", chave_acesso.Trim());
                w.WriteElementString("dhEvento", vDataEvento);
                w.WriteElementString("tpEvento", tpEvento);
                w.WriteElementString("nSeqEvento", nSeqEvento.ToString());
                w.WriteElementString("verEvento", cVersaoDados_eventos);
                w.WriteStartElement("detEvento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);

                w.WriteElementString("descEvento", "Ator interessado na NF-e");
                w.WriteElementString("cOrgaoAutor", vUF.ToString());
                w.WriteElementString("tpAutor", tipo_autor.ToString());
                // verAplic receives the data version string, such as "4.00", not a separate
                // application version.
                w.WriteElementString("verAplic", cVersaoDados);

                // autXML wraps the carrier identification, the authorization type and the
                // conditions text, and is closed before detEvento.
                w.WriteStartElement("autXML");
                // The rule for the carrier is reversed from the author's: exactly 14 characters
                // becomes CNPJ, and any other length, including empty, becomes CPF.
                if (cnpj_cpf_transportadora.Length == 14)
                {
                    w.WriteElementString("CNPJ", cnpj_cpf_transportadora.ToString());
                }
                else
                {
                    w.WriteElementString("CPF", cnpj_cpf_transportadora.ToString());
                }
                w.WriteElementString("tpAutorizacao", tipo_autorizacao.ToString());
                // The message has had its accents removed but keeps its line breaks, because no
                // NewLine replacement is done here.
                w.WriteElementString("xCondUso", mensagem.Trim());
                w.WriteEndElement();

                // These calls close detEvento, infEvento and evento. autXML was already closed
                // just above.
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.Flush();

                System.IO.StreamReader stream_reader = new System.IO.StreamReader(mi, System.Text.Encoding.UTF8, true);
                mi.Seek(0, System.IO.SeekOrigin.Begin);
                vXmlNfeDadosMsg = stream_reader.ReadToEnd();
                String textoEnvio = vXmlNfeDadosMsg;

                //Gravar arquivo
                arquivoXML_saida = CriarArqXMLEvento(chave_acesso, vXmlNfeDadosMsg);

                Assinar(arquivoXML_saida, "infEvento", oCertificado);
                if (vResultado != 0)
                    ErroRetorno = "Problemas ao assinar XML !!! " + vResultadoString;
                else
                {
                    vXmlNfeDadosMsg = vXmlNfeDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                    xml_evento = vXmlNfeDadosMsg;

                    // Criar variaveis de envio
                    int idLote = 1;
                    // Criar Arquivo XML com a string nxmlDadosMsg
                    String xmlEvento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    xmlEvento = xmlEvento + "<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cVersaoDados_eventos + "\">";
                    xmlEvento = xmlEvento + "<idLote>" + idLote.ToString().PadLeft(15, '0') + "</idLote>";
                    xmlEvento += vXMLStringAssinado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    xmlEvento += "</envEvento>";

                    arquivoXML_saida = CriarArqXMLEvento(chave_acesso, xmlEvento);

                    if (vResultado == 0)
                    {
                        DefObjRecepcaoEventoServico();
                        // Uses the same service object, label and suffixes as the cancellation
                        // event.
                        if (acessa_sefaz("CANCELAMENTO_EVENTO", "-ped-can", "-can", "E"))
                        {
                            DeletarArqXMLErro(vPastaXMLErro, "-can -ped-can", "CANCELAMENTO");
                            sucesso_cancelamento_eventos = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ErroRetorno = "Problemas ao criar arquivo XML !!!\n\n[Erro]\n" + ex.Message;
                MessageBox.Show(ErroRetorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sucesso_cancelamento_eventos = false;
            }
        }

        // EVENTO CONCILIACAO
        public void eventoConciliacao(string chave_acesso, int nSeqEvento, string cnpj_cpf_autor)
        {
            // Builds event 110750 from data on the Ge_81_00 form. It writes one detPag per row of
            // dtConciliacao, then the optional payer and receiver groups, selected by checkboxes.
            // The event is sent through DefObjRecepcaoEventoServicoRS with the
            // "CONCILIACAO_EVENTO" label.
            try
            {
                cVersaoDados_eventos = "1.00";
                string tpEvento = "110750";
                Tipo_Cancelamento = 0;

                String NSU_ = "ID";
                NSU_ += tpEvento;
                NSU_ += chave_acesso.Trim();
                // For 110750 and sequence 1, the Id is "ID110750" + key + "01".
                NSU_ += nSeqEvento.ToString().PadLeft(2, '0'); ;

                //Create network memory stream for XML document. 
                MemoryStream mi = new MemoryStream();

                //Create XmlTextWriter for document writing. 
                XmlTextWriter w = new XmlTextWriter(mi, Encoding.UTF8);
                w.WriteStartDocument();

                w.WriteStartElement("evento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);
                w.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                w.WriteStartElement("infEvento");
                w.WriteAttributeString("Id", NSU_);
                w.WriteElementString("cOrgao", vUF.ToString());
                w.WriteElementString("tpAmb", vAmbiente.ToString());

                if (cnpj_cpf_autor.Length == 11)
                    w.WriteElementString("CPF", cnpj_cpf_autor.Trim());
                else
                    w.WriteElementString("CNPJ", cnpj_cpf_autor.Trim());

                String vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTime.Now.ToString("zzz");
                try
                {
                    if (Ge_81_00.frmGe_81_00.ckHorario.Checked)
                    {
                        vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-02:00";
                    }

                }
                catch
                {
                    //continue
                }

                w.WriteElementString("chNFe", chave_acesso.Trim());
                w.WriteElementString("dhEvento", vDataEvento);
                w.WriteElementString("tpEvento", tpEvento);
                w.WriteElementString("nSeqEvento", nSeqEvento.ToString());
                w.WriteElementString("verEvento", cVersaoDados_eventos);
                w.WriteStartElement("detEvento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);
                

                w.WriteElementString("descEvento", "ECONF");
                w.WriteElementString("verAplic", cVersaoDados);

                // Each table row becomes one detPag element. An empty table writes no detPag.
                for (int i = 0; i < Ge_81_00.frmGe_81_00.dtConciliacao.Rows.Count; i++)
                {
                    w.WriteStartElement("detPag");
                    // Takes the first character of indPag. A shorter or empty value makes
                    // Substring throw, and the outer catch handles it.
                    w.WriteElementString("indPag", Ge_81_00.frmGe_81_00.dtConciliacao.Rows[i]["indPag"].ToString().Substring(0, 1));
                    // tPag is split into a two-character code and the text from index 3 onward.
                    // For "03 Card", tPag is "03" and xPag is "Card". A value shorter than 3
                    // characters throws.
                    w.WriteElementString("tPag", Ge_81_00.frmGe_81_00.dtConciliacao.Rows[i]["tPag"].ToString().Substring(0, 2));
                    w.WriteElementString("xPag", Ge_81_00.frmGe_81_00.dtConciliacao.Rows[i]["tPag"].ToString().Substring(3));
                    // Formats the amount with two decimals, drops "." and turns "," into ".".
                    // Under a culture with "." grouping and "," decimals, 1234.5 goes "1.234,50",
                    // then "1234,50", then "1234.50".
                    w.WriteElementString("vPag", Convert.ToDouble(Ge_81_00.frmGe_81_00.dtConciliacao.Rows[i]["vPag"]).ToString("n2").Replace(".", "").Replace(",", "."));
                    // Only the date part is written. Any time of day is dropped.
                    w.WriteElementString("dPag", Convert.ToDateTime(Ge_81_00.frmGe_81_00.dtConciliacao.Rows[i]["dPag"]).ToString("yyyy-MM-dd"));

                    w.WriteEndElement();
                }

                // The payer group is written only when ckPagador is checked. tBand takes the first
                // two characters of the card-brand combo text.
                if (Ge_81_00.frmGe_81_00.ckPagador.Checked)
                {
                    w.WriteElementString("CNPJPag", Ge_81_00.frmGe_81_00.txtConsCNPJPag.Text.Trim());
                    w.WriteElementString("UFPag", Ge_81_00.frmGe_81_00.cbUFPagador.Text.Trim());
                    w.WriteElementString("CNPJIF", Ge_81_00.frmGe_81_00.txtConsCNPJInstFin.Text.Trim());
                    w.WriteElementString("tBand", Ge_81_00.frmGe_81_00.cbBandeiraCartao.Text.Substring(0, 2));
                    w.WriteElementString("cAut", Ge_81_00.frmGe_81_00.txtNumAut.Text.Trim());
                }

                // The receiver group is written only when ckHabRec is checked, and it follows the
                // payer group.
                if (Ge_81_00.frmGe_81_00.ckHabRec.Checked)
                {
                    w.WriteElementString("CNPJReceb", Ge_81_00.frmGe_81_00.txtConsCNPJRec.Text.Trim());
                    w.WriteElementString("UFReceb", Ge_81_00.frmGe_81_00.cbUFRecebedor.Text.Trim());
                }

                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.Flush();

                StreamReader stream_reader = new StreamReader(mi, System.Text.Encoding.UTF8, true);
                mi.Seek(0, SeekOrigin.Begin);
                vXmlNfeDadosMsg = stream_reader.ReadToEnd();
                String textoEnvio = vXmlNfeDadosMsg;

                //Gravar arquivo
                arquivoXML_saida = CriarArqXMLEvento(chave_acesso, vXmlNfeDadosMsg);

                Assinar(arquivoXML_saida, "infEvento", oCertificado);
                if (vResultado != 0)
                    ErroRetorno = "Problemas ao assinar XML !!! " + vResultadoString;
                else
                {
                    vXmlNfeDadosMsg = vXmlNfeDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                    xml_evento = vXmlNfeDadosMsg;

                    // Criar variaveis de envio
                    int idLote = 1;
                    // Criar Arquivo XML com a string nxmlDadosMsg
                    String xmlEvento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    xmlEvento = xmlEvento + "<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cVersaoDados_eventos + "\">";
                    xmlEvento = xmlEvento + "<idLote>" + idLote.ToString().PadLeft(15, '0') + "</idLote>";
                    xmlEvento += vXMLStringAssinado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    xmlEvento += "</envEvento>";

                    arquivoXML_saida = CriarArqXMLEvento(chave_acesso, xmlEvento);

                    if (vResultado == 0)
                    {
                        // Conciliation events use the RS service variant instead of the one used
                        // by cancellation and the actor event.
                        DefObjRecepcaoEventoServicoRS();
                        if (acessa_sefaz("CONCILIACAO_EVENTO", "-ped-conc", "-conc", "E"))
                        {
                            // Error cleanup here uses the "-can -ped-can" pattern under the
                            // "CONCILIACAO" category.
                            DeletarArqXMLErro(vPastaXMLErro, "-can -ped-can", "CONCILIACAO");
                            sucesso_cancelamento_eventos = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ErroRetorno = "Problemas ao criar arquivo XML !!!\n\n[Erro]\n" + ex.Message;
                MessageBox.Show(ErroRetorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sucesso_cancelamento_eventos = false;
            }
        }

        // CANCELAR EVENTO DE CONCILIACAO
        public void eventoCancelarConciliacao(String chave_acesso, String protocolo_nfe, int nSeqEvento, String cnpj_cpf_autor)
        {
            // Builds event 110751, which cancels an earlier conciliation event identified by
            // protocolo_nfe. It does not read the payment table or the payer and receiver fields.
            // Signing, the envelope and the send are the same as in eventoConciliacao, including
            // the RS service and the "CONCILIACAO_EVENTO" label.
            try
            {
                cVersaoDados_eventos = "1.00";
                string tpEvento = "110751";
                Tipo_Cancelamento = 0;

                String NSU_ = "ID";
                NSU_ += tpEvento;
                NSU_ += chave_acesso.Trim();
                NSU_ += nSeqEvento.ToString().PadLeft(2, '0'); ;

                //Create network memory stream for XML document. 
                MemoryStream mi = new MemoryStream();

                //Create XmlTextWriter for document writing. 
                XmlTextWriter w = new XmlTextWriter(mi, Encoding.UTF8);
                w.WriteStartDocument();

                w.WriteStartElement("evento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);
                w.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                w.WriteStartElement("infEvento");
                w.WriteAttributeString("Id", NSU_);
                w.WriteElementString("cOrgao", vUF.ToString());
                w.WriteElementString("tpAmb", vAmbiente.ToString());

                if (cnpj_cpf_autor.Length == 11)
                    w.WriteElementString("CPF", cnpj_cpf_autor.Trim());
                else
                    w.WriteElementString("CNPJ", cnpj_cpf_autor.Trim());

                // chNFe is written before the date is computed, but the output order is the same
                // as in the other events: the author ID, then chNFe, then dhEvento.
                w.WriteElementString("chNFe", chave_acesso.Trim());

                String vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTime.Now.ToString("zzz");
                try
                {
                    if (Ge_81_00.frmGe_81_00.ckHorario.Checked)
                    {
                        vDataEvento = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "-02:00";
                    }

                }
                catch
                {
                    //continue
                }

                w.WriteElementString("dhEvento", vDataEvento);
                w.WriteElementString("tpEvento", tpEvento);
                w.WriteElementString("nSeqEvento", nSeqEvento.ToString());
                w.WriteElementString("verEvento", cVersaoDados_eventos);
                w.WriteStartElement("detEvento");
                w.WriteAttributeString("versao", cVersaoDados_eventos);

                w.WriteElementString("descEvento", "Cancelamento Conciliação Financeira");
                w.WriteElementString("verAplic", cVersaoDados);
                // The protocol is written without trimming, unlike nProt in the cancellation
                // event.
                w.WriteElementString("nProtEvento", protocolo_nfe);

                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.Flush();

                StreamReader stream_reader = new StreamReader(mi, System.Text.Encoding.UTF8, true);
                mi.Seek(0, SeekOrigin.Begin);
                vXmlNfeDadosMsg = stream_reader.ReadToEnd();
                String textoEnvio = vXmlNfeDadosMsg;

                //Gravar arquivo
                arquivoXML_saida = CriarArqXMLEvento(chave_acesso, vXmlNfeDadosMsg);

                Assinar(arquivoXML_saida, "infEvento", oCertificado);
                if (vResultado != 0)
                    ErroRetorno = "Problemas ao assinar XML !!! " + vResultadoString;
                else
                {
                    vXmlNfeDadosMsg = vXmlNfeDadosMsg.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                    xml_evento = vXmlNfeDadosMsg;

                    // Criar variaveis de envio
                    int idLote = 1;
                    // Criar Arquivo XML com a string nxmlDadosMsg
                    String xmlEvento = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
                    xmlEvento = xmlEvento + "<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + cVersaoDados_eventos + "\">";
                    xmlEvento = xmlEvento + "<idLote>" + idLote.ToString().PadLeft(15, '0') + "</idLote>";
                    xmlEvento += vXMLStringAssinado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    xmlEvento += "</envEvento>";

                    arquivoXML_saida = CriarArqXMLEvento(chave_acesso, xmlEvento);

                    if (vResultado == 0)
                    {
                        DefObjRecepcaoEventoServicoRS();
                        // Success sets sucesso_cancelamento_eventos exactly as the other events
                        // do, so the caller sees the result through that flag.
                        if (acessa_sefaz("CONCILIACAO_EVENTO", "-ped-conc", "-conc", "E"))
                        {
                            DeletarArqXMLErro(vPastaXMLErro, "-can -ped-can", "CONCILIACAO");
                            sucesso_cancelamento_eventos = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErroRetorno = "Problemas ao criar arquivo XML !!!\n\n[Erro]\n" + ex.Message;
                MessageBox.Show(ErroRetorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sucesso_cancelamento_eventos = false;
            }
        }

    }
}
