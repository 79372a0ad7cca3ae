/*
 * Asks the NFS-e web service, through the nf_s object, for the result of the RPS being sent. It
 * then applies that result to the nota table, the local XML folders, the monitoracao table and
 * tray balloons. Form fields such as RPS_enviando, Empresa, nome_arquivo_pendente and the folder
 * paths supply the input. rps_protocolado, msg_erro, tentar_novamente, esperar and the
 * substitution fields carry the outcome back to the rest of the form. A switch on nf_s.GeradorXML
 * picks a parser per value, and most success paths store the NFS-e number and verification code,
 * remove the pending and sent RPS files and archive the reply, while error paths store a reason
 * and decide whether to retry.
 */
#nullable disable
using Mestre.classes;
using System; using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
namespace nota
{
  public partial class Ns_04_20 : Form
  {    

     /// <summary>
     /// Runs one query-and-apply cycle for the RPS in RPS_enviando. Callers read rps_protocolado,
     /// msg_erro and tentar_novamente afterwards to learn the outcome. Case 13 has no try of its
     /// own, and an XML parse error in most catch blocks is not caught, so exceptions from those
     /// spots reach the caller.
     /// </summary>
     public void ConsultaLote()

    {
      // Reset first so that any path other than a confirmed NFS-e leaves 0 here. Only the success
      // branches of cases 1, 5, 6, 8 and 13 set it to the RPS number.
      rps_protocolado = 0;
      string str1 = "";
      // A single comandos_sql instance serves every UPDATE and SELECT issued in this call.
      comandos_sql comandosSql = new comandos_sql();
      // esperar is set to true by case 8 below, so after a case 8 reply the next call pauses 10
      // seconds before querying again.
      if (esperar)
        Thread.Sleep(10000);
      // nf_s is configured from this form and from the main form instance Ns_04_00.ns_04_00 before
      // any query. The switch further down reads the GeradorXML value copied here.
      nf_s.MunicipioPrestador = municipio_prestador;
      nf_s.GeradorXML = Ns_04_00.ns_04_00.GeradorXML;
      nf_s.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
      // Any exception while reading the environment is ignored, and nf_s.vAmbiente keeps whatever
      // value it already had.
      try
      {
        nf_s.vAmbiente = Ns_04_00.ns_04_00.ambiente_nfse;
      }
      catch
      {
      }
      // Runs after nf_s is configured and before the service call that depends on it.
      localiza_certificado();
      // Values 6 and 13 query by the lot receipt in numero_recibo. Every other value queries by
      // the RPS number, the CNPJ setting, the municipal registration and the series typed in the
      // main form.
      if (nf_s.GeradorXML != 6 && nf_s.GeradorXML != 13)
      {
        nf_s.consulta_nfe_porRPS(RPS_enviando, Mestre.Properties.Settings.Default.SettingCnpj, im_emitente, Ns_04_00.ns_04_00.txtSerie.Text);
      }
      else
      {
        string SettingCnpj = Mestre.Properties.Settings.Default.SettingCnpj;
        string im_emitente = this.im_emitente;
        string numero = numero_recibo;
        nf_s.consulta_processamento_lote(SettingCnpj, im_emitente, numero);
      }
      // The reply is processed only when nf_s reports neither ErroRetorno nor msg_erro. Because &
      // is not short-circuiting, both checks always run, which is harmless since neither has side
      // effects.
      msg_erro = nf_s.msg_erro;
      if (string.IsNullOrEmpty(nf_s.ErroRetorno) & string.IsNullOrEmpty(msg_erro))
      {
        // An empty reply with no error leaves the database and grid untouched. Only the sort and
        // coloring at the end still run.
        if (!string.IsNullOrEmpty(nf_s.XMLRetorno))
        {
          // These start null or zero on each call. A success branch that finds no NFS-e number
          // therefore throws instead of reusing an older one.
          string numero_nfse = null;
          string codigo_verificacao = null;
          int nota_substituida = 0;
          int caixa_substituida = 0;
          XmlDocument xmlDocument = new XmlDocument();
          // With generator 8 the reply is delimited text, not XML, so loading is skipped and the
          // document stays empty. The check reads the main form, which is the same value copied
          // into nf_s.GeradorXML above.
          if (Ns_04_00.ns_04_00.GeradorXML != 8)
          {
            xmlDocument.Load(new StringReader(nf_s.XMLRetorno));           // load da string do XML
          }
          // Cases 2, 3, 4 and 7, and any value without a case, leave the reply unused. msg_erro
          // then keeps what nf_s returned.
          switch (nf_s.GeradorXML)
          {
            case 1:
              try
              {
                // If several InfNfse elements are present, each iteration overwrites the previous
                // one, so the last element's number and code win. A missing child tag makes the
                // [0] index return null and throws into the outer catch.
                foreach (XmlNode xmlNode in xmlDocument.GetElementsByTagName("ns4:InfNfse"))
                {
                  XmlElement xmlElement = (XmlElement) xmlNode;
                  numero_nfse = xmlElement.GetElementsByTagName("ns4:Numero")[0].InnerText;
                  codigo_verificacao = xmlElement.GetElementsByTagName("ns4:CodigoVerificacao")[0].InnerText;
                }
                foreach (XmlNode xmlNode in xmlDocument.GetElementsByTagName("ns4:IdentificacaoRps"))
                {
                  XmlElement xmlElement = (XmlElement) xmlNode;
                  // The RPS number is taken from the reply and overwrites the number that was
                  // queried. All later SQL, file names and grid lookups use this value.
                  RPS_enviando = Convert.ToInt32(xmlElement.GetElementsByTagName("ns4:Numero")[0].InnerText);
                }
                // trecho para pegar mensagens sobre nota fiscal.
                try
                {
                  // Only the first MensagemRetorno is read, and only into msg_erro. The thrown
                  // exception below carries this text when no NFS-e number came back.
                  IEnumerator enumerator = xmlDocument.GetElementsByTagName("ns4:MensagemRetorno").GetEnumerator();
                  if (enumerator.MoveNext())
                  {
                    XmlElement current = (XmlElement) enumerator.Current;
                    msg_erro = current.GetElementsByTagName("ns4:Codigo")[0].InnerText + "- " + current.GetElementsByTagName("ns4:Mensagem")[0].InnerText;
                  }
                }
                catch (Exception ex)
                {
                }
              
                // No NFS-e number means the reply holds only messages. Throwing hands it to the
                // catch below, which parses those messages as a DataSet.
                if (string.IsNullOrEmpty(numero_nfse))
                  throw new Exception(msg_erro);
                // conferir substituição
                try
                {
                  // Optional block: when the issued NFS-e replaces another (NfseSubstituida), the
                  // replaced note is deactivated and its nota and caixa_id are kept for the reversal
                  // in bgW1_RunWorkerCompleted. A missing substitution node throws, and that is
                  // swallowed on purpose.
                  XmlNodeList xmlNodeList = xmlDocument.GetElementsByTagName("ns4:InfNfse");
                  // Indexing an empty list gives null, so a reply without InfNfse or
                  // NfseSubstituida ends in an exception that the empty catch absorbs.
                  XmlElement xmlElement = (XmlElement) xmlNodeList[0];
                  int nfse_substituida = Convert.ToInt32(xmlElement.GetElementsByTagName("ns4:NfseSubstituida")[0].InnerText);
                  // The follow-up SELECT runs only when the UPDATE reports at least one affected
                  // row, meaning a replaced note with that number existed for this company.
                  if (ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Empresa.ToString() + " AND numero = " + nfse_substituida.ToString()) > 0L)
                  {
                    // Joins nota with caixa_movimento on nota, empresa_id and modelo_nota. Only
                    // the first matching row is used.
                    DataTable table = comandosSql.RetornaDataSet("SELECT n.nota, cx.caixa_id, n.numero " + " FROM nota n, caixa_movimento cx " + " WHERE cx.nota = n.nota AND cx.empresa_id = n.empresa_id AND n.modelo_nota = cx.modelo_nota AND n.numero = " + nfse_substituida.ToString() + " AND n.uso = 12 AND n.empresa_id = " + Empresa.ToString()).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                      nota_substituida = Convert.ToInt32(table.Rows[0]["nota"]);
                      caixa_substituida = Convert.ToInt32(table.Rows[0]["caixa_id"]);
                      rps_substituido = nota_substituida;
                      id_caixa_substituido = caixa_substituida;
                    }
                  }
                }
                catch
                {
                }
                // apaga arquivo na pasta pendente
                FileInfo fileInfo = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
                // Deleting the pending copy comes before the database update. A failure in the
                // UPDATE therefore still leaves the pending file removed and sends control to the
                // catch.
                if (fileInfo.Exists)
                  fileInfo.Delete();

                // Ajusta informações no sistema
                str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero='" + numero_nfse.Replace("'", "''") + "',protocolo_nfe='" + codigo_verificacao.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + RPS_enviando + " AND empresa_id= " + Empresa.ToString();
                comandosSql.RetornaUpdate(str1);
                rps_protocolado = RPS_enviando; // atualiza a variavel que vai ser usada no relatório.

                // Mostra baloon na tela de monitoração
                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS protocolado com sucesso! Número da NFS-e gerada: " + numero_nfse + ".\n", ToolTipIcon.Info);
                // DataTable.Select with the filter "nota = 57" for RPS 57. Only the first matching
                // row is updated, and no matching row is simply skipped.
                DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                if (dataRowArray.Length != 0)
                {
                  // Marks the grid row closed and copies the number and code the database just
                  // received, so the grid and the table agree without reloading.
                  dataRowArray[0]["situacao"] = "FECHADA";
                  dataRowArray[0]["numero"] = numero_nfse;
                  dataRowArray[0]["protocolo_nfe"] = codigo_verificacao;
                }
                // Archiving failures are swallowed, so a successful NFS-e is never reported as an
                // error because of the file system.
                try
                {
                  
                   // Cria pasta Enviados dentro de NotaFiscal, caso não exista
                  if (!Directory.Exists(caminho_enviados))
                    Directory.CreateDirectory(caminho_enviados);

                  // caminho_enviados is joined by plain concatenation, so it must end with a
                  // directory separator. Example: RPS 57, NFS-e 1203, code AB12 gives
                  // RPS_57_NFSe_1203_Verificacao_AB12.xml. Here, unlike cases 5 and 13, slashes in
                  // the code are kept.
                  using (FileStream arquivo = System.IO.File.Create(caminho_enviados + "RPS_" + RPS_enviando.ToString() + "_NFSe_" + numero_nfse + "_Verificacao_" + codigo_verificacao + ".xml")) // copia xml retornado para a pasta enviados
                  {
                    // The writer is closed by hand rather than through using. An exception during
                    // Write leaves it to the FileStream's using block to close the file.
                    StreamWriter streamWriter = new StreamWriter(arquivo, Encoding.UTF8);
                    streamWriter.Write(nf_s.XMLRetorno);
                    streamWriter.Flush();
                    streamWriter.Close();
                    arquivo.Close();
                  }

                  // Apaga o xml da pasta envios
                  if (System.IO.File.Exists(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml")))
                    System.IO.File.Delete(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml"));
                }
                catch
                {
                }
                // Reached only after a confirmed NFS-e, so the caller does not retry this RPS.
                tentar_novamente = false;
              }
              catch (Exception ex)
              {
                // Parses the raw reply as a DataSet, which builds a table per repeated element. An
                // exception thrown here is not caught inside this method.
                DataSet dataSet = new DataSet();
                XmlTextReader xmlReader = new XmlTextReader(new StringReader(nf_s.XMLRetorno));
                dataSet.ReadXml((XmlReader) xmlReader);
                // Without a MensagemRetorno table the failure came from something other than a
                // service rejection. It is logged through relata_erros with its stack trace, and a
                // generic message is shown.
                if (dataSet.Tables["MensagemRetorno"] != null)
                {
                  // Only the first MensagemRetorno row is used. The column lookups throw if
                  // Codigo or Mensagem is absent; a missing Correcao becomes an empty string.
                  string str3 = dataSet.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                  string str4 = dataSet.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                  string str5 = dataSet.Tables["MensagemRetorno"].Columns.Contains("Correcao") ? dataSet.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString() : "";
                  msg_erro = "Código: " + str3 + "\n\nMensagem: " + str4 + "\n\nCorreção: " + str5;
                  // Code E4 falls into the empty else. The pending file stays, no database row
                  // changes and tentar_novamente keeps its previous value, while msg_erro still
                  // holds the formatted message.
                  if (str3 != "E4")
                  {
                    // Every code other than E4 removes the pending copy before the result is
                    // classified.
                    FileInfo fileInfo = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
                    if (fileInfo.Exists)
                      fileInfo.Delete();
                    if (str3 != "S63")
                    {
                      // E89 keeps the RPS queued and asks the caller to retry. The grid shows the
                      // next attempt number, num_tentativa + 1, without changing num_tentativa
                      // here.
                      if (str3 == "E89")
                      {
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                        if (dataRowArray.Length != 0)
                          dataRowArray[0]["situacao"] = "Tentando novamente " + (num_tentativa + 1).ToString();
                        else
                          Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        tentar_novamente = true;
                      }
                      else
                      {
                        // Any other code except S63 is treated as a final rejection. numero is set
                        // to -1 and code, message and correction are stored with quotes doubled.
                        str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + str3.Replace("'", "''") + "-" + str4.Replace("'", "''") + " " + str5.Replace("'", "''") + "', numero=-1 WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                        comandosSql.RetornaUpdate(str1);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Erro ao transmitir RPS: ", str3 + "-" + str4 + " " + str5, ToolTipIcon.Error);
                        // Removing the RPS from ns_04_20.enviar_Lista_RPS is done only for final
                        // rejections, unlike E89, which leaves it in place.
                        ns_04_20.enviar_Lista_RPS.Remove(RPS_enviando);
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                        if (dataRowArray.Length != 0)
                        {
                          dataRowArray[0]["situacao"] = "ERRO TRANSMISSÃO";
                          dataRowArray[0]["motivo_erro_retorno_nfe"] = str3 + "-" + str4 + " " + str5;
                        }
                        else
                          Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        tentar_novamente = false;
                      }
                    }
                    else
                    {
                      // Reached only when the code is S63, so this test passes and the row is
                      // always written.
                      if (str3 != "E10")
                      {
                        // The length test uses the trimmed text, but the cut is taken from the
                        // untrimmed text and trimmed again for SQL. A 300-character message keeps
                        // its first 255 characters.
                        if (msg_erro.Trim().Length > 255)
                          msg_erro = msg_erro.Substring(0, 255);
                        str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + msg_erro.Trim().Replace("'", "''") + "' WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                        comandosSql.RetornaUpdate(str1);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        // This grid lookup uses numero_RPS from the main form, not RPS_enviando as
                        // the other branches do. The row marked here depends on that form's
                        // current value.
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + Ns_04_00.ns_04_00.numero_RPS.ToString());
                        if (dataRowArray.Length != 0)
                          dataRowArray[0]["situacao"] = "ERRO AO PROTOCOLAR";
                      }
                    }
                  }
                  else
                  {
                  }
                }
                else
                {
                  // relata_erros gets the form name, message, method name and stack trace, and
                  // msg_erro is replaced with a generic text that embeds the exception message.
                  new sql_padrao1().relata_erros(this.Name, ex.Message, "ConsultaLote()", ex.StackTrace);
                  msg_erro = "Problemas ao transmitir lote !!!\n\n{Erro]\n" + ex.Message;
                }
              }
              break;
            case 2:
              break;
            // Same flow as case 1, but element names have no namespace prefix and the substitution
            // data is read from NfseSubstituicao/NfseSubstituidora. The replaced note's ids are
            // not copied to rps_substituido or id_caixa_substituido.
            case 5:
              try
              {
                // As in case 1, the last InfNfse wins, and a missing child tag throws into the
                // outer catch.
                foreach (XmlNode xmlNode in xmlDocument.GetElementsByTagName("InfNfse"))
                {
                  XmlElement xmlElement = (XmlElement) xmlNode;
                  numero_nfse = xmlElement.GetElementsByTagName("Numero")[0].InnerText;
                  codigo_verificacao = xmlElement.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
                }
                foreach (XmlNode xmlNode in xmlDocument.GetElementsByTagName("IdentificacaoRps"))
                {
                  XmlElement xmlElement = (XmlElement) xmlNode;
                  // The reply's RPS number replaces the queried one for every later step of this
                  // case.
                  RPS_enviando = Convert.ToInt32(xmlElement.GetElementsByTagName("Numero")[0].InnerText);
                }
                // trecho para pegar mensagens sobre nota fiscal.
                try
                {
                  // Only the first unprefixed MensagemRetorno is read. Any lookup failure leaves
                  // msg_erro as nf_s set it.
                  IEnumerator enumerator = xmlDocument.GetElementsByTagName("MensagemRetorno").GetEnumerator();
                  if (enumerator.MoveNext())
                  {
                    XmlElement current = (XmlElement) enumerator.Current;
                    msg_erro = current.GetElementsByTagName("Codigo")[0].InnerText + "- " + current.GetElementsByTagName("Mensagem")[0].InnerText;
                  }
                }
                catch (Exception ex)
                {
                }
                // An empty number sends control to the catch, which reads the rejection codes from
                // the reply.
                if (string.IsNullOrEmpty(numero_nfse))
                  throw new Exception(msg_erro);
                // Substitution handling as in case 1: failures are ignored, and nota_substituida/caixa_substituida are not
                // used later.
                try
                {
                  XmlNodeList xmlNodeList = xmlDocument.GetElementsByTagName("NfseSubstituicao");
                  XmlElement xmlElement = (XmlElement) xmlNodeList[0];
                  int nfse_substituida = Convert.ToInt32(xmlElement.GetElementsByTagName("NfseSubstituidora")[0].InnerText);
                  // The replaced note is deactivated only if its numero exists for this company
                  // with uso 12. The SELECT runs only when that UPDATE touched a row.
                  if (ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Empresa.ToString() + " AND numero = " + nfse_substituida.ToString()) > 0L)
                  {
                    DataTable table = comandosSql.RetornaDataSet("SELECT n.nota, cx.caixa_id, n.numero " + " FROM nota n, caixa_movimento cx " + " WHERE cx.nota = n.nota AND cx.empresa_id = n.empresa_id AND n.modelo_nota = cx.modelo_nota AND n.numero = " + nfse_substituida.ToString() + " AND n.uso = 12 AND n.empresa_id = " + Empresa.ToString()).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                      nota_substituida = Convert.ToInt32(table.Rows[0]["nota"]);
                      caixa_substituida = Convert.ToInt32(table.Rows[0]["caixa_id"]);
                    }
                  }
                }
                catch
                {
                }
                // apaga arquivo na pasta pendente
                FileInfo fileInfo = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
                // The pending file is removed before the UPDATE, as in case 1.
                if (fileInfo.Exists)
                  fileInfo.Delete();
                // Ajusta informações no sistema
                str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero='" + numero_nfse.Replace("'", "''") + "',protocolo_nfe='" + codigo_verificacao.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + RPS_enviando + " AND empresa_id= " + Empresa.ToString();
                comandosSql.RetornaUpdate(str1);
                rps_protocolado = RPS_enviando;// atualiza a variavel que vai ser usada no relatório.
                // mostra baloon na tela de monitoração
                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS protocolado com sucesso! Número da NFS-e gerada: " + numero_nfse + ".\n", ToolTipIcon.Info);
                // Only the first grid row with this nota is changed.
                DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                if (dataRowArray.Length != 0)
                {
                  dataRowArray[0]["situacao"] = "FECHADA";
                  dataRowArray[0]["numero"] = numero_nfse;
                  dataRowArray[0]["protocolo_nfe"] = codigo_verificacao;
                }
                try
                {
                  // Cria pasta Enviados dentro de NotaFiscal, caso não exista
                  if (!Directory.Exists(caminho_enviados))
                    Directory.CreateDirectory(caminho_enviados);
                 
                  // guarda copia do arquivo xml na pasta enviados
                  using (FileStream arquivo = System.IO.File.Create(caminho_enviados + "RPS_" + RPS_enviando.ToString() + "_NFSe_" + numero_nfse + "_Verificacao_" + codigo_verificacao.Replace("/", "") + ".xml"))
                  {
                    StreamWriter streamWriter = new StreamWriter(arquivo, Encoding.UTF8);
                    streamWriter.Write(nf_s.XMLRetorno);
                    streamWriter.Flush();
                    streamWriter.Close();
                    arquivo.Close();
                  }
                  // apaga arquivo xml da pasta envio
                  if (System.IO.File.Exists(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml")))
                    System.IO.File.Delete(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml"));
                }
                catch
                {
                }
                // Set only after the database and grid updates above finished without throwing.
                tentar_novamente = false;
              }
              catch (Exception ex)
              {
                // Same rejection handling as case 1. A reply that is not valid XML throws from
                // ReadXml out of this method.
                DataSet dataSet = new DataSet();
                XmlTextReader xmlReader = new XmlTextReader(new StringReader(nf_s.XMLRetorno));
                dataSet.ReadXml((XmlReader) xmlReader);
                if (dataSet.Tables["MensagemRetorno"] != null)
                {
                  string str3 = dataSet.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                  string str4 = dataSet.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                  string str5 = dataSet.Tables["MensagemRetorno"].Columns.Contains("Correcao") ? dataSet.Tables["MensagemRetorno"].Rows[0]["Correcao"].ToString() : "";
                  msg_erro = "Código: " + str3 + "\n\nMensagem: " + str4 + "\n\nCorreção: " + str5;
                  // E4 again leaves everything in place. Any other code deletes the pending file
                  // before classification.
                  if (str3 != "E4")
                  {
                    FileInfo fileInfo = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
                    if (fileInfo.Exists)
                      fileInfo.Delete();
                    if (str3 != "S63")
                    {
                      // E89 asks for a retry and keeps the RPS in enviar_Lista_RPS.
                      if (str3 == "E89")
                      {
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                        if (dataRowArray.Length != 0)
                          dataRowArray[0]["situacao"] = "Tentando novamente " + (num_tentativa + 1).ToString();
                        else
                          Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        tentar_novamente = true;
                      }
                      else
                      {
                        // Final rejection: numero becomes -1 and the reason text is stored with
                        // quotes doubled.
                        str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + str3.Replace("'", "''") + "-" + str4.Replace("'", "''") + " " + str5.Replace("'", "''") + "', numero=-1 WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                        comandosSql.RetornaUpdate(str1);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Erro ao transmitir RPS: ", str3 + "-" + str4 + " " + str5, ToolTipIcon.Error);
                        ns_04_20.enviar_Lista_RPS.Remove(RPS_enviando);
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                        if (dataRowArray.Length != 0)
                        {
                          dataRowArray[0]["situacao"] = "ERRO TRANSMISSÃO";
                          dataRowArray[0]["motivo_erro_retorno_nfe"] = str3 + "-" + str4 + " " + str5;
                        }
                        else
                          Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        tentar_novamente = false;
                      }
                    }
                    else
                    {
                      // Only S63 reaches this point, so the message, cut to 255 characters, is
                      // always stored and the grid row found through numero_RPS is marked.
                      if (str3 != "E10")
                      {
                        if (msg_erro.Trim().Length > 255)
                          msg_erro = msg_erro.Substring(0, 255);
                        str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + msg_erro.Trim().Replace("'", "''") + "' WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                        comandosSql.RetornaUpdate(str1);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + Ns_04_00.ns_04_00.numero_RPS.ToString());
                        if (dataRowArray.Length != 0)
                          dataRowArray[0]["situacao"] = "ERRO AO PROTOCOLAR";
                      }
                    }
                  }
                  else
                  {
                  }
                }
                else
                {
                  // A failure without service messages is logged and replaced by a generic error
                  // text.
                  new sql_padrao1().relata_erros(this.Name, ex.Message, "ConsultaLote()", ex.StackTrace);
                  msg_erro = "Problemas ao transmitir lote !!!\n\n{Erro]\n" + ex.Message;
                }
              }
              break;
            // Uses the tc: prefix for most elements. It also saves the raw reply to
            // nota_servico\envio\retornoXMLConsLote.xml under the application folder, overwriting
            // it on each call.
            case 6:
              try
              {
                XmlNodeList xmlNodeList;
                try
                {
                  // Any failure to write this copy is ignored, so it never blocks processing of
                  // the reply.
                  using (FileStream arquivo = System.IO.File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_servico\\envio\\retornoXMLConsLote.xml")))
                  {
                    StreamWriter streamWriter = new StreamWriter(arquivo, Encoding.UTF8);
                    streamWriter.Write(nf_s.XMLRetorno);
                    streamWriter.Flush();
                    streamWriter.Close();
                    arquivo.Close();
                  }
                }
                catch
                {
                }


                // busca tags InfNfse dentro de retorno XML para consulta do lote
                 xmlNodeList = xmlDocument.GetElementsByTagName("tc:InfNfse");
                // The last InfNfse in the list supplies the number and code. A missing tc:Numero
                // or tc:CodigoVerificacao throws into the outer catch.
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                  XmlElement xmlElement = (XmlElement) xmlNode;
                  numero_nfse = xmlElement.GetElementsByTagName("tc:Numero")[0].InnerText;
                  codigo_verificacao = xmlElement.GetElementsByTagName("tc:CodigoVerificacao")[0].InnerText;
                }


                 // Tag IdentificaçãoRps  dentro de Retorno de XML de consulta do lote
                foreach (XmlNode xmlNode in xmlDocument.GetElementsByTagName("tc:IdentificacaoRps"))
                {
                  XmlElement xmlElement = (XmlElement) xmlNode;
                  // The reply's RPS number replaces RPS_enviando for every later step.
                  RPS_enviando = Convert.ToInt32(xmlElement.GetElementsByTagName("tc:Numero")[0].InnerText);
                }
                // trecho para pegar mensagens sobre nota fiscal.
                try
                {
                  // The parent element is looked up without a prefix and its children with tc:. If
                  // no unprefixed MensagemRetorno exists, xmlNodeList[0] is null and the empty
                  // catch keeps msg_erro unchanged.
                  xmlNodeList = xmlDocument.GetElementsByTagName("MensagemRetorno");
                  XmlElement xmlElement = (XmlElement) xmlNodeList[0];
                  msg_erro = xmlElement.GetElementsByTagName("tc:Codigo")[0].InnerText + "- " + xmlElement.GetElementsByTagName("tc:Mensagem")[0].InnerText;
                }
                catch (Exception ex)
                {
                }
               
                // Without a number, the thrown exception moves processing to the DataSet-based
                // rejection handling below.
                if (string.IsNullOrEmpty(numero_nfse))
                  throw new Exception(msg_erro);

                // Nota fiscal substituida
                try
                {
                  // Reuses xmlNodeList. A missing tc:NfseSubstituicao leaves a null element, and
                  // the resulting exception is absorbed by the empty catch.
                  xmlNodeList = xmlDocument.GetElementsByTagName("tc:NfseSubstituicao");
                  XmlElement xmlElement = (XmlElement) xmlNodeList[0];
                  int nfse_substituida = Convert.ToInt32(xmlElement.GetElementsByTagName("tc:NfseSubstituidora")[0].InnerText);
                  // The SELECT that follows runs only when this UPDATE deactivated at least one
                  // note.
                  if (ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Empresa.ToString() + " AND numero = " + nfse_substituida.ToString()) > 0L)
                  {
                    DataTable table = comandosSql.RetornaDataSet("SELECT n.nota, cx.caixa_id, n.numero " + " FROM nota n, caixa_movimento cx " + " WHERE cx.nota = n.nota AND cx.empresa_id = n.empresa_id AND n.modelo_nota = cx.modelo_nota AND n.numero = " + nfse_substituida.ToString() + " AND n.uso = 12 AND n.empresa_id = " + Empresa.ToString()).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                      nota_substituida = Convert.ToInt32(table.Rows[0]["nota"]);
                      caixa_substituida = Convert.ToInt32(table.Rows[0]["caixa_id"]);
                    }
                  }
                }
                catch
                {
                }

                // apaga arquivo xml da pasta pendente
                FileInfo fileInfo = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
                // The pending file is removed before the UPDATE, as in the other cases.
                if (fileInfo.Exists)
                  fileInfo.Delete();

                // Atualiza informações no sistema
                str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero='" + numero_nfse.Replace("'", "''") + "',protocolo_nfe='" + codigo_verificacao.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + RPS_enviando + " AND empresa_id= " + Empresa.ToString();
                // Same success update as the other cases: quotes doubled, reason cleared, numero
                // and protocolo_nfe set.
                comandosSql.RetornaUpdate(str1);
                rps_protocolado = RPS_enviando; // atualiza a varivale que vai ser usada no relatório.

                // mostra baloon na tela de monitoração
                Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS protocolado com sucesso! Número da NFS-e gerada: " + numero_nfse + ".\n", ToolTipIcon.Info);
                // Only the first grid row with this nota is updated.
                DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                if (dataRowArray.Length != 0)
                {
                  dataRowArray[0]["situacao"] = "FECHADA";
                  dataRowArray[0]["numero"] = numero_nfse;
                  dataRowArray[0]["protocolo_nfe"] = codigo_verificacao;
                }

                // File-system failures while archiving are swallowed, so the confirmed NFS-e is
                // still reported as a success.
                try
                {
                  // Cria pasta Enviados dentro de NotaFiscal, caso não exista
                  if (!Directory.Exists(caminho_enviados))
                    Directory.CreateDirectory(caminho_enviados);
                 
                  
                  // guarda copia do arquivo xml na pasta enviados
                  using (FileStream arquivo = System.IO.File.Create(caminho_enviados + "RPS_" + RPS_enviando.ToString() + "_NFSe_" + numero_nfse + "_Verificacao_" + codigo_verificacao + ".xml"))
                  {
                    StreamWriter streamWriter = new StreamWriter(arquivo, Encoding.UTF8);
                    streamWriter.Write(nf_s.XMLRetorno);
                    streamWriter.Flush();
                    streamWriter.Close();
                    arquivo.Close();
                  }

                  // apaga xml da pasta envio
                  if (System.IO.File.Exists(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml")))
                    System.IO.File.Delete(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml"));
                }
                catch
                {
                }
                // Set only after the database and grid updates completed.
                tentar_novamente = false;
              }
              catch (Exception ex)
              {
                // Same rejection flow as cases 1 and 5, except that Correcao is never read.
                DataSet dataSet = new DataSet();
                XmlTextReader xmlReader = new XmlTextReader(new StringReader(nf_s.XMLRetorno));
                dataSet.ReadXml((XmlReader) xmlReader);
                if (dataSet.Tables["MensagemRetorno"] != null)
                {
                  string str3 = dataSet.Tables["MensagemRetorno"].Rows[0]["Codigo"].ToString();
                  string str4 = dataSet.Tables["MensagemRetorno"].Rows[0]["Mensagem"].ToString();
                  // Correction text is always empty in this case, so stored reasons end with a
                  // trailing space.
                  string str5 = "";
                  msg_erro = "Código: " + str3 + "\n\nMensagem: " + str4 + "\n\nCorreção: " + str5;
                  // E4 leaves state unchanged, as in the other cases.
                  if (str3 != "E4")
                  {
                    FileInfo fileInfo = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
                    if (fileInfo.Exists)
                      fileInfo.Delete();
                    if (str3 != "S63")
                    {
                      // E89 keeps the RPS queued and asks for a retry.
                      if (str3 == "E89")
                      {
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                        if (dataRowArray.Length != 0)
                          dataRowArray[0]["situacao"] = "Tentando novamente " + (num_tentativa + 1).ToString();
                        else
                          Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        tentar_novamente = true;
                      }
                      else
                      {
                        // str5 is always empty here, so only code and message are stored, with
                        // quotes doubled. numero becomes -1.
                        str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + str3.Replace("'", "''") + "-" + str4.Replace("'", "''") + " " + str5 + "', numero=-1 WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                        comandosSql.RetornaUpdate(str1);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Erro ao transmitir RPS: ", str3 + "-" + str4 + " " + str5, ToolTipIcon.Error);
                        // A final rejection drops the RPS from enviar_Lista_RPS.
                        ns_04_20.enviar_Lista_RPS.Remove(RPS_enviando);
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                        if (dataRowArray.Length != 0)
                        {
                          dataRowArray[0]["situacao"] = "ERRO TRANSMISSÃO";
                          dataRowArray[0]["motivo_erro_retorno_nfe"] = str3 + "-" + str4 + " " + str5;
                        }
                        else
                          Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        tentar_novamente = false;
                      }
                    }
                    else
                    {
                      // Only S63 reaches this point, so the row is always written with the message
                      // cut to 255 characters.
                      if (str3 != "E10")
                      {
                        if (msg_erro.Trim().Length > 255)
                          msg_erro = msg_erro.Substring(0, 255);
                        str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + msg_erro.Trim().Replace("'", "''") + "' WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                        comandosSql.RetornaUpdate(str1);
                        Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                        DataRow[] dataRowArray = monitoracao.Select("nota = " + Ns_04_00.ns_04_00.numero_RPS.ToString());
                        if (dataRowArray.Length != 0)
                          dataRowArray[0]["situacao"] = "ERRO AO PROTOCOLAR";
                      }
                    }
                  }
                  else
                  {
                  }
                }
                else
                {
                  // A failure without MensagemRetorno is logged, and a generic text replaces
                  // msg_erro.
                  new sql_padrao1().relata_erros(this.Name, ex.Message, "ConsultaLote()", ex.StackTrace);
                  msg_erro = "Problemas ao transmitir lote !!!\n\n{Erro]\n" + ex.Message;
                }
              }
              break;
            // The reply is plain text split on the character ¢, and the number of parts decides
            // the result. Any exception inside, including a non-numeric number, is swallowed, and
            // then esperar is not set.
            case 8:
              try
              {
                // Two parts mean the lot is not processed yet and should be retried. Three parts
                // mean success. Any other count, for example "a¢b¢c¢d" with four parts, is a
                // rejection.
                string[] strArray = nf_s.XMLRetorno.Split('¢');
                if (strArray.Length == 2)
                {
                  msg_erro = "Lote não processado";
                  Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                  tentar_novamente = true;
                }
                else if (strArray.Length == 3)
                {
                  // Part 0 is ignored. Part 1 becomes the NFS-e number and part 2 the verification
                  // code.
                  numero_nfse = strArray[1];
                  codigo_verificacao = strArray[2];
                  // The returned NFS-e number must be numeric. A non-numeric part throws, and the
                  // empty catch drops it silently.
                  Convert.ToInt32(numero_nfse);
                  // Unlike the XML cases, this success path neither deletes the pending and sent
                  // files nor archives the reply.
                  str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero='" + numero_nfse.Replace("'", "''") + "',protocolo_nfe='" + codigo_verificacao.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + RPS_enviando + " AND empresa_id= " + Empresa.ToString();
                  long num4 = comandosSql.RetornaUpdate(str1);
                  rps_protocolado = RPS_enviando;
                  Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS protocolado com sucesso! Número da NFS-e gerada: " + numero_nfse + ".\n", ToolTipIcon.Info);
                  DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                  if (dataRowArray.Length != 0)
                  {
                    dataRowArray[0]["situacao"] = "FECHADA";
                    dataRowArray[0]["numero"] = numero_nfse;
                    dataRowArray[0]["protocolo_nfe"] = codigo_verificacao;
                  }
                  tentar_novamente = false;
                }
                else
                {
                  // The whole reply becomes the reason. Example: "a¢b¢c¢d" is stored as "a - b - c
                  // - d", quotes are doubled and numero is set to -1.
                  msg_erro = nf_s.XMLRetorno.Replace("¢", " - ");
                  str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + msg_erro.Replace("'", "''") + "', numero=-1 WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                  comandosSql.RetornaUpdate(str1);
                  // A rejected RPS is dropped from enviar_Lista_RPS.
                  ns_04_20.enviar_Lista_RPS.Remove(RPS_enviando);
                  DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                  if (dataRowArray.Length != 0)
                  {
                    dataRowArray[0]["situacao"] = "ERRO TRANSMISSÃO";
                    dataRowArray[0]["motivo_erro_retorno_nfe"] = msg_erro;
                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                  }
                  else
                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", msg_erro, ToolTipIcon.Error);
                  tentar_novamente = false;
                }
                // Runs for every part count that did not throw, so the next call to this method
                // waits 10 seconds first.
                esperar = true;
              }
              catch (Exception ex)
              {
              }
              break;
            // No try wraps this case, so the exception at the empty-number check and any
            // missing-tag error leave this method.
            case 13:
              XmlNodeList xmlNodeList1 = xmlDocument.GetElementsByTagName("InfNfse");
              string str6;
              // No InfNfse means a rejection. Every MensagemRetorno row is collected, not only the
              // first as in the other cases.
              if (xmlNodeList1.Count <= 0)
              {
                DataSet dataSet = new DataSet();
                XmlTextReader xmlReader = new XmlTextReader(new StringReader(nf_s.XMLRetorno));
                dataSet.ReadXml((XmlReader) xmlReader);
                // Without a MensagemRetorno table, the case ends with no database or grid change
                // and tentar_novamente keeps its value.
                if (dataSet.Tables.Contains("MensagemRetorno"))
                {
                  List<string> stringList = new List<string>();
                  for (int index = 0; index < dataSet.Tables["MensagemRetorno"].Rows.Count; ++index)
                  {
                    string str3 = dataSet.Tables["MensagemRetorno"].Rows[index]["Codigo"].ToString();
                    string str4 = dataSet.Tables["MensagemRetorno"].Rows[index]["Mensagem"].ToString();
                    // Correcao is read only when that column exists in the inferred table, and is
                    // otherwise an empty string.
                    str6 = dataSet.Tables["MensagemRetorno"].Columns.Contains("Correcao") ? dataSet.Tables["MensagemRetorno"].Rows[index]["Correcao"].ToString() : "";
                    // Each row adds "Codigo-Mensagem Correcao". Rows ("A","x","") and ("B","y","")
                    // give "A-x " and "B-y ", joined by Environment.NewLine.
                    stringList.Add(str3 + "-" + str4 + " " + str6);
                  }
                  // All collected messages are stored as one reason with quotes doubled, numero is
                  // set to -1, and no length limit is applied here.
                  str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '" + string.Join(Environment.NewLine, (IEnumerable<string>) stringList).Replace("'", "''") + "', numero=-1 WHERE modelo_nota=12 AND nota=" + RPS_enviando.ToString() + " AND empresa_id= " + Empresa.ToString();
                  comandosSql.RetornaUpdate(str1);
                  Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Erro ao transmitir RPS: ", string.Join(Environment.NewLine, (IEnumerable<string>) stringList), ToolTipIcon.Error);
                  // Dropped from enviar_Lista_RPS because the rejection is final, with no retry
                  // code checked.
                  ns_04_20.enviar_Lista_RPS.Remove(RPS_enviando);
                  DataRow[] dataRowArray = monitoracao.Select("nota = " + RPS_enviando.ToString());
                  if (dataRowArray.Length != 0)
                  {
                    dataRowArray[0]["situacao"] = "ERRO TRANSMISSÃO";
                    dataRowArray[0]["motivo_erro_retorno_nfe"] = string.Join(Environment.NewLine, (IEnumerable<string>) stringList);
                  }
                  else
                    Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", string.Join(Environment.NewLine, (IEnumerable<string>) stringList), ToolTipIcon.Error);
                  tentar_novamente = false;
                  break;
                }
                break;
              }
              // At least one InfNfse exists here, and the last one supplies the number and code.
              foreach (XmlNode xmlNode in xmlNodeList1)
              {
                XmlElement xmlElement = (XmlElement) xmlNode;
                numero_nfse = xmlElement.GetElementsByTagName("Numero")[0].InnerText;
                codigo_verificacao = xmlElement.GetElementsByTagName("CodigoVerificacao")[0].InnerText;
              }
              foreach (XmlNode xmlNode in xmlDocument.GetElementsByTagName("IdentificacaoRps"))
              {
                XmlElement xmlElement = (XmlElement) xmlNode;
                // The reply's RPS number replaces RPS_enviando for the steps below.
                RPS_enviando = Convert.ToInt32(xmlElement.GetElementsByTagName("Numero")[0].InnerText);
              }
              // Since InfNfse exists, this throws only if its Numero text is empty. The exception
              // is not caught in this method.
              if (string.IsNullOrEmpty(numero_nfse))
                throw new Exception(msg_erro);
              try
              {
                // Absence of substitution data makes the [0] index null, and the empty catch
                // absorbs the resulting exception.
                XmlNodeList xmlNodeList2 = xmlDocument.GetElementsByTagName("NfseSubstituicao");
                XmlElement xmlElement = (XmlElement) xmlNodeList2[0];
                int nfse_substituida = Convert.ToInt32(xmlElement.GetElementsByTagName("NfseSubstituidora")[0].InnerText);
                // The replaced note is looked up only when this UPDATE changed a row. Its ids stay
                // local to this case.
                if (ConsultaSQL.RetornaUpdate("UPDATE nota SET status = false WHERE uso = 12 AND empresa_id =  " + Empresa.ToString() + " AND numero = " + nfse_substituida.ToString()) > 0L)
                {
                  DataTable table = comandosSql.RetornaDataSet("SELECT n.nota, cx.caixa_id, n.numero " + " FROM nota n, caixa_movimento cx " + " WHERE cx.nota = n.nota AND cx.empresa_id = n.empresa_id AND n.modelo_nota = cx.modelo_nota AND n.numero = " + nfse_substituida.ToString() + " AND n.uso = 12 AND n.empresa_id = " + Empresa.ToString()).Tables[0];
                  if (table.Rows.Count > 0)
                  {
                    nota_substituida = Convert.ToInt32(table.Rows[0]["nota"]);
                    caixa_substituida = Convert.ToInt32(table.Rows[0]["caixa_id"]);
                  }
                }
              }
              catch
              {
              }
              // The pending file is removed before the success UPDATE.
              FileInfo fileInfo1 = new FileInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente\\" + nome_arquivo_pendente);
              if (fileInfo1.Exists)
                fileInfo1.Delete();
              // Same success update as the other cases: quotes doubled, reason cleared, numero and
              // protocolo_nfe set.
              str1 = "UPDATE nota SET motivo_erro_retorno_nfe = '', numero='" + numero_nfse.Replace("'", "''") + "',protocolo_nfe='" + codigo_verificacao.Replace("'", "''") + "'  WHERE modelo_nota=12 AND nota=" + RPS_enviando + " AND empresa_id= " + Empresa.ToString();
              comandosSql.RetornaUpdate(str1);
              rps_protocolado = RPS_enviando;
              Ns_04_00.ns_04_00.nfIcon.ShowBalloonTip(5000, "Situação do RPS", "RPS protocolado com sucesso! Número da NFS-e gerada: " + numero_nfse + ".\n", ToolTipIcon.Info);
              DataRow[] dataRowArray1 = monitoracao.Select("nota = " + RPS_enviando.ToString());
              // Only the first grid row with this nota is updated.
              if (dataRowArray1.Length != 0)
              {
                dataRowArray1[0]["situacao"] = "FECHADA";
                dataRowArray1[0]["numero"] = numero_nfse;
                dataRowArray1[0]["protocolo_nfe"] = codigo_verificacao;
              }
              try
              {
                if (!Directory.Exists(caminho_enviados))
                  Directory.CreateDirectory(caminho_enviados);
                // Slashes are stripped from the code so the file name stays inside
                // caminho_enviados.
                using (FileStream arquivo = System.IO.File.Create(caminho_enviados + "RPS_" + RPS_enviando.ToString() + "_NFSe_" + numero_nfse + "_Verificacao_" + codigo_verificacao.Replace("/", "") + ".xml"))
                {
                  StreamWriter streamWriter = new StreamWriter(arquivo, Encoding.UTF8);
                  streamWriter.Write(nf_s.XMLRetorno);
                  streamWriter.Flush();
                  streamWriter.Close();
                  arquivo.Close();
                }
                if (System.IO.File.Exists(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml")))
                  System.IO.File.Delete(Path.Combine(caminho_envio, RPS_enviando.ToString() + "-env-RPS.xml"));
              }
              catch
              {
              }
              // Reached only after the database and grid reflect the new NFS-e.
              tentar_novamente = false;
              break;
            case 3:
              break;
            case 4:
              break;
            case 7:
              break;
          }
          
        }
      }
      else
      {
        // When the service call itself failed, ErroRetorno takes precedence over nf_s.msg_erro,
        // which was copied earlier.
        if (!string.IsNullOrEmpty(nf_s.ErroRetorno))
          msg_erro = nf_s.ErroRetorno;
      }


      // Reached on every path unless an exception leaves the method. The grid shows the newest RPS
      // first and is recolored to match the situacao values just written.
      MonitoracaoBindingSource.Sort = "nota DESC";
      ColorirGrid();
    }

   
  }
}
