/*
 * Sends service-invoice declarations (DPS) to the national NFS-e API, then queries, downloads and
 * cancels the resulting notes. Each HTTPS call authenticates with a client certificate taken from
 * the current user's store. The constructor loads that certificate and requires a company CNPJ
 * setting. EnviarDPS and CancelarNFSe gzip the XML, Base64-encode it and wrap it in a JSON body.
 * They save the raw JSON reply under the application folder, write the unpacked XML to a monthly
 * folder, and batch SQL statements on the nota and nota_calculos tables through comandos_sql.
 * ConsultaNFSe repeats the save for a note whose calculation row still has percentual 1.
 */
#pragma warning disable CS0105
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

using Mestre;
using Mestre.classes;
using Mestre.Properties;

using Newtonsoft.Json.Linq;
using System.Net;

namespace nota
{
    public class nota_servico_nacional
    {
        /// <summary>
        /// Assigned only by pega_certificado. It stays null when no certificate matches, and the
        /// constructor rejects that case.
        /// </summary>
        public X509Certificate2 oCertificado { get; set; }


        //carrega o certificado
        public void pega_certificado()
        {
            // OpenExistingOnly makes Open throw if the personal store does not exist, instead of
            // creating an empty one.
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection all = store.Certificates;

            // Matches the exact subject distinguished name held in the certificado_nfe setting.
            // Because validOnly is false, expired or untrusted certificates still match. When
            // several certificates match, the first one in the collection is used.
            X509Certificate2Collection collection = all.Find(X509FindType.FindBySubjectDistinguishedName, Settings.Default.certificado_nfe, false);

            if (collection.Count == 0)
            {
                // Se nenhum certificado for encontrado, a instância oCertificado permanecerá nula
            }
            else
            {
                // Se um certificado for encontrado, defina-o na instância oCertificado
                oCertificado = collection[0];
            }
        }

        //Variaveis locais
        public int amb_nfse = 0;
        private readonly X509Certificate2 _cert;
        private readonly string _cnpj;

        // Construtor
        public nota_servico_nacional()
        {
            // The lookup has to run before the checks below. The constructor throws
            // ArgumentNullException when no certificate matches or when the CNPJ setting is blank,
            // so an instance never exists without both.
            pega_certificado();
            var cnpj = Settings.Default.SettingCnpj;

            if (oCertificado == null)
                throw new ArgumentNullException(nameof(oCertificado));
            if (string.IsNullOrWhiteSpace(cnpj))
                throw new ArgumentNullException(nameof(cnpj));

            _cert = oCertificado;
            _cnpj = cnpj;

        }

        /// <summary>
        /// Returns "ok" or SalvarNotaEnviada's error text when the service accepts the DPS. On
        /// failure it returns the service's error body or the exception text. numero_dps keys both
        /// the saved JSON file name and the database rows that get updated.
        /// </summary>
        public string EnviarDPS(string xmlDps, int ambiente, int numero_dps)
        {
            // The body is the DPS XML as UTF-8, gzipped and Base64-encoded into the dpsXmlGZipB64
            // field. Base64 output contains no quotes or backslashes, so plain string
            // concatenation still produces valid JSON.
            string compactedXml = CompressGZip(xmlDps);

            var json = "{\"dpsXmlGZipB64\":\"" + compactedXml + "\"}";


            // Enviar requisição HTTPS
            string urlx = "";
            // An ambiente of 1 selects the production host. Any other value, including 0, selects
            // the restricted-production host.
            if (ambiente == 1)
            {
                urlx = "https://sefin.nfse.gov.br/SefinNacional/nfse";
            }
            else
            {
                urlx = "https://sefin.producaorestrita.nfse.gov.br/SefinNacional/nfse";
            }

            // The address goes through redireciona.Endereco before the request is created, and
            // every endpoint in this class goes through the same step.
            var request = (HttpWebRequest)WebRequest.Create(Mestre.classes.redireciona.Endereco(urlx));
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.UserAgent = "nfse-client";
            request.ClientCertificates.Add(oCertificado);


            byte[] dataBytes = Encoding.UTF8.GetBytes(json);
            // ContentLength must be the UTF-8 byte count, not the string length, and it must be
            // set before GetRequestStream is called.
            request.ContentLength = dataBytes.Length;

            // The body is written outside the try below, so a connection failure while opening the
            // request stream reaches the caller uncaught.
            using (var reqStream = request.GetRequestStream())
                reqStream.Write(dataBytes, 0, dataBytes.Length);

            string resposta;
            try
            {
                using (var resp = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(resp.GetResponseStream()))
                {
                    var result = reader.ReadToEnd(); // aqui vem o JSON de retorno
                    // The reply is written to disk before it is parsed, so a reply that later
                    // fails to parse or save is still kept as a file.
                    CriaArquivoJSON(result, numero_dps);
                    resposta = SalvarNotaEnviada(result, numero_dps);

                }
            }
            catch (WebException webEx)
            {
                // A non-success HTTP status raises WebException with a Response, and its body is
                // returned unchanged. Failures with no response, such as DNS errors or timeouts,
                // return the exception text instead.
                if (webEx.Response != null)
                {
                    using var reader = new StreamReader(webEx.Response.GetResponseStream());
                    resposta = reader.ReadToEnd();
                }
                else
                {
                    resposta = webEx.ToString();
                }
            }

            return resposta;
        }






        //10/01/2026
        //Criar uma pasta no computador para salvar os retornos das notas emitidas, esse retorno deve ser salvo em JSON
        //A partir do DPS e sua data, sera necessario essa pasta para salvar e serem enviada para contabilidade ou fisco - JSON
        public void CriaArquivoJSON(string conteudo, int dps)
        {
            // Caminho da pasta de retorno dentro da pasta da aplicação
            string baseFolder = Path.Combine(Application.StartupPath, "nota_servico/retorno");
            // Cria a pasta se não existir
            if (!Directory.Exists(baseFolder))
                Directory.CreateDirectory(baseFolder);

            // The name is DPS_, the DPS number, _ret_ and then the current time as day, month,
            // year, hour, minute and second. For DPS 15 it begins DPS_15_ret_. StreamWriter
            // overwrites, so two saves for the same DPS within the same second leave only the last
            // reply.
            string name_arquivo = "DPS_" + dps.ToString() + "_ret_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".json";
            string caminho_arquivo = Path.Combine(baseFolder, name_arquivo);

            // Salvamento do arquivo .json
            using (StreamWriter outputFile = new StreamWriter(caminho_arquivo))
            {
                outputFile.Write(conteudo);
                outputFile.Close();
            }

        }

        //10/01/2026
        public string SalvarNotaEnviada(string result, int numero_dps)
        {
            // Parsing and decoding happen before the try, so a malformed reply or a missing
            // nfseXmlGZipB64 or chaveAcesso field throws to the caller instead of returning a
            // message.
            var nfe = JObject.Parse(result);
            string? xml_ret = Convert.ToString(nfe["nfseXmlGZipB64"]);
            string? chaveAcesso = Convert.ToString(nfe["chaveAcesso"]);
            // The note number is the 13 characters starting at zero-based index 23 of the access
            // key, parsed as Int32 and turned back into text, which drops leading zeros. For
            // example, 0000000000042 becomes 42.
            string? recibo = Convert.ToInt32(chaveAcesso.Substring(23, 13)).ToString();
            List<string> lista = new List<string>();

            string conteudo = "";
            byte[] data = Convert.FromBase64String(xml_ret);
            using (var input = new MemoryStream(data))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                gzip.CopyTo(output);
                conteudo = Encoding.UTF8.GetString(output.ToArray());
            }

            comandos_sql cmd = new comandos_sql();

            try
            {
                // The XML file is written first. If writing it fails, no SQL runs and the
                // exception message is returned.
                CriaArquivoXML(xml_ret, chaveAcesso);

                // Stamps the access key and the derived number on this company's note row for the
                // DPS and clears its error text. The access key has its single quotes doubled
                // because it is placed inside a SQL literal.
                lista.Add("UPDATE nota SET " +
                    " motivo_erro_retorno_nfe = '' " +
                    ", nfe_chave_acesso = '" + chaveAcesso.Replace("'", "''") + "'" +
                    ", numero = " + recibo  + 
                    " WHERE uso = 39 AND modelo_nota = 39 AND nota = " + numero_dps.ToString() + " AND empresa_id = " + Settings.Default.SettingEmpresa);



                //percentual 2 - nota salva
                lista.Add("UPDATE nota_calculos SET " +
                    " descricao = '" + xml_ret.Replace("'", "''") + "'"+
                    ", percentual = 2 "+
                    " WHERE tipo_nota = 31 AND ativo = true AND empresa_id = " + Settings.Default.SettingEmpresa + " AND numero = " + numero_dps.ToString());

                // Looks for another note of the same company whose nfe_chave_acesso equals this
                // note's recibo_nfe, and returns that note's number as nota_subt. Rows with an
                // empty recibo_nfe are excluded, so a note with no such reference returns no rows.
                DataTable dt2 = cmd.RetornaDataSet("SELECT n1.nota, n1.numero, n1.nfe_chave_acesso, n1.recibo_nfe, " +
        " (SELECT n2.nota FROM nota n2 WHERE uso = 39 AND modelo_nota = 39 AND n2.empresa_id = " + Settings.Default.SettingEmpresa + " AND n1.recibo_nfe = n2.nfe_chave_acesso AND n1.recibo_nfe <> '')as nota_subt " +
        " FROM nota n1  WHERE n1.empresa_id =  " + Settings.Default.SettingEmpresa + " AND n1.uso = 39 AND n1.modelo_nota = 39   AND n1.recibo_nfe <> ''  AND n1.nota = "+numero_dps.ToString()+"").Tables[0];

                if (dt2.Rows.Count > 0)
                {
                    // If no replaced note matches, `nota_subt` is `DBNull` and counts as 0:
                    // only this note's updates run.
                    int nota_subt = dt2.Rows[0]["nota_subt"] == DBNull.Value ? 0 : Convert.ToInt32(dt2.Rows[0]["nota_subt"]);
                    // A referenced note receives the same two updates SalvarCancelamento applies:
                    // status set to false, and percentual 3 on its active calculation rows.
                    if (nota_subt > 0)
                    {
                        lista.Add("UPDATE nota SET " +
                        " motivo_erro_retorno_nfe = '' " +
                        ", status = false " +
                        " WHERE uso = 39 AND modelo_nota = 39 AND nota = " + nota_subt.ToString() + " AND empresa_id = " + Settings.Default.SettingEmpresa);

                        lista.Add("UPDATE nota_calculos SET " +
                        " percentual = 3 " +
                        " WHERE ativo = true " +
                        "" +
                        " AND tipo_nota = 31 AND empresa_id = " + Settings.Default.SettingEmpresa + " AND numero = " + nota_subt.ToString());
                    }

                }


                // All statements go to RetornaUpdate together, and any positive count counts as
                // success. An "ok" therefore does not show that every statement matched a row.
                long reg = cmd.RetornaUpdate(lista);
                if (reg > 0)
                {
                    return "ok";
                }
                else
                {
                    return "Erro ao salvar dados!";
                }



            }
            catch (Exception ex)
            {
                return ex.Message;

            }

        }

        /// <summary>
        /// Reverses CompressGZip: Base64 to bytes, gunzip, then UTF-8 text. Invalid Base64 or
        /// non-gzip data throws.
        /// </summary>
        public string DescompactarGZip(string xml_ret)
        {

            var dataBytes = Convert.FromBase64String(xml_ret);
            using var input = new MemoryStream(dataBytes);
            using var gzip = new GZipStream(input, CompressionMode.Decompress);
            using var output = new MemoryStream();
            gzip.CopyTo(output);
            return Encoding.UTF8.GetString(output.ToArray());
            

        }

        /// <summary>
        /// leaveOpen keeps the MemoryStream usable after the GZipStream is disposed. Disposing the
        /// GZipStream writes the gzip trailer, so ToArray must run after this block or the output
        /// is incomplete.
        /// </summary>
        public string CompressGZip(string input)
        {
            var bytes = Encoding.UTF8.GetBytes(input);
            using var ms = new MemoryStream();
            using (var gzip = new GZipStream(ms, CompressionMode.Compress, leaveOpen: true))
            {
                gzip.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }



        //10/01/2026
        public void CriaArquivoXML(string xml, string chave_acesso)
        {




            // The target folder is pasta_enviados plus a six-digit subfolder made of the
            // four-digit year and the two-digit month.
            string baseFolder = Path.Combine(
                                          Ns_06_00.ns_06_00.pasta_enviados,
                                          DateTime.Now.ToString("yyyyMM")
                                          );

            if (!Directory.Exists(baseFolder))
                Directory.CreateDirectory(baseFolder);

            // Caminho final do XML
            string caminho_arquivo = Path.Combine(baseFolder, chave_acesso + "-procNFSe.xml");


            string conteudo_xml = DescompactarGZip(xml);
  


            // An existing file for the same access key is kept, so saving a note again leaves the
            // first XML untouched.
            if (!File.Exists(caminho_arquivo))
            {
                // UTF8Encoding(false) writes the file without a byte order mark.
                File.WriteAllText(caminho_arquivo, conteudo_xml, new UTF8Encoding(false));

            }

        }

        /// <summary>
        /// Downloads the PDF for an access key into pasta_pdf as the key followed by .pdf. Returns
        /// true only when the file has been written. Every failure shows a message box and returns
        /// false.
        /// </summary>
        public bool ConsultaDanfe(string chave_acesso, int ambiente)
        {




            string urlx = "";
            if (ambiente == 1)
            {
                urlx = "https://adn.nfse.gov.br/danfse/";
            }
            else
            {
                urlx = "https://adn.producaorestrita.nfse.gov.br/danfse/";
            }
            urlx = urlx + chave_acesso;
            var request = (HttpWebRequest)WebRequest.Create(Mestre.classes.redireciona.Endereco(urlx));
            request.Method = "GET";
            request.UserAgent = "nfse-client";
            // This GET sends no Accept header, and the response body is copied to disk as raw
            // bytes.
            request.ClientCertificates.Add(oCertificado);



            string resposta = "";
            try
            {
                using (var resp = (HttpWebResponse)request.GetResponse())
                using (var responseStream = resp.GetResponseStream())
                {
                    string pasta = Ns_06_00.ns_06_00.pasta_pdf;

                    if (!Directory.Exists(pasta))
                        Directory.CreateDirectory(pasta);

                    string caminho = Path.Combine(
                        pasta,
                        "" + chave_acesso + ".pdf"
                    );

                    try
                    {
                        // File.Create overwrites any existing PDF for the key, unlike the XML
                        // saves.
                        using (var fileStream = File.Create(caminho))
                        {
                            responseStream.CopyTo(fileStream);
                        }
                        return true;
                    }
                    catch (Exception)
                    {
                        // This catch also covers read errors on the response stream during CopyTo,
                        // not just file errors.
                        MessageBox.Show("Erro ao salvar arquivo do DANFS-e!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using var reader = new StreamReader(webEx.Response.GetResponseStream());
                    resposta = reader.ReadToEnd();
                    MessageBox.Show(resposta, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    resposta = webEx.ToString();
                    MessageBox.Show(resposta, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

            // Reached only after a WebException, once its message box has been shown.
            return false;
        }

        /// <summary>
        /// Fetches a note by access key. If the local calculation row for the DPS still has
        /// percentual 1, it records the note through SalvarNotaEnviada. Otherwise it only checks
        /// whether the reply carries nfseXmlGZipB64. The finally block always shows resposta, which
        /// is empty when no calculation row exists.
        /// </summary>
        public void ConsultaNFSe(string chave_acesso, int ambiente, int numero_dps)
        {

        
            string urlx = "";
            if (ambiente == 1)
            {
                urlx = "https://sefin.nfse.gov.br/SefinNacional/nfse/";
            }
            else
            {
                urlx = "https://sefin.producaorestrita.nfse.gov.br/SefinNacional/nfse/";
            }
            urlx = urlx + chave_acesso;
            var request = (HttpWebRequest)WebRequest.Create(Mestre.classes.redireciona.Endereco(urlx));
            request.Method = "GET";
            request.UserAgent = "nfse-client";
            request.ClientCertificates.Add(oCertificado);



            string resposta = "";
            try
            {

                // Only WebException is caught. SQL or parsing errors propagate to the caller after
                // the finally block has shown its message.
                using var resp = (HttpWebResponse)request.GetResponse();
                using var reader = new StreamReader(resp.GetResponseStream());

                var result = reader.ReadToEnd(); // aqui vem o JSON de retorno
                
                DataTable dtCalculo = new DataTable();
                comandos_sql func = new comandos_sql();
  
                // The calculation rows are keyed by the DPS number, as SalvarNotaEnviada updates them.
                dtCalculo.Merge(func.RetornaDataSet("SELECT * FROM public.nota_calculos" +
                " WHERE ativo = true AND tipo_nota = 31 and empresa_id = " + Settings.Default.SettingEmpresa + " and numero =  " + numero_dps.ToString()).Tables[0], true, MissingSchemaAction.Add);

                if (dtCalculo.Rows.Count > 0)
                {
                    // Only the first matching row is checked, and its percentual must not be null
                    // because Convert.ToInt32 throws on DBNull.
                    if (Convert.ToInt32(dtCalculo.Rows[0]["percentual"]) == 1)
                    {
                        resposta = SalvarNotaEnviada(result, numero_dps);
                    }
                    else //percentual diferente de 1, verifica se possui o protocolo, caso contrario erro
                    {
                        // This is a plain substring test on the raw reply, not a JSON parse.
                        if(result.Contains("\"nfseXmlGZipB64\""))
                        {
                            resposta = "A nota está correta!";
                        }
                        else
                        {
                            resposta = "Houve um erro! A nota pode não estar protocolada!";
                        }
                    }

                }

            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using var reader = new StreamReader(webEx.Response.GetResponseStream());
                    resposta = reader.ReadToEnd();
                }
                else
                {
                    resposta = webEx.ToString();
                }

            }
            finally
            {
                MessageBox.Show(resposta, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        //https://sefin.producaorestrita.nfse.gov.br/SefinNacional/nfse/{chave}/eventos    POST
        public string CancelarNFSe(string xml_canc, int ambiente, string chave_acesso, int numero_dps)
        {

            // Posts a cancellation event for the note to its eventos route. Returns "ok" once the
            // reply has been saved. Otherwise it returns the error body or the exception text, and
            // shows the service's errors when the body is JSON.
            string urlx = "";
            if (ambiente == 1)
            {
                urlx = "https://sefin.nfse.gov.br/SefinNacional/nfse/" + chave_acesso + "/eventos";
            }
            else
            {
                urlx = "https://sefin.producaorestrita.nfse.gov.br/SefinNacional/nfse/" + chave_acesso + "/eventos";
            }

            string compactedXml = CompressGZip(xml_canc);

            // Uses the same gzip and Base64 packing as EnviarDPS, under the
            // pedidoRegistroEventoXmlGZipB64 field.
            var json = "{\"pedidoRegistroEventoXmlGZipB64\":\"" + compactedXml + "\"}";

            var request = (HttpWebRequest)WebRequest.Create(Mestre.classes.redireciona.Endereco(urlx));
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.UserAgent = "nfse-client";
            request.ClientCertificates.Add(oCertificado);
            byte[] dataBytes = Encoding.UTF8.GetBytes(json);
            request.ContentLength = dataBytes.Length;
            using (var reqStream = request.GetRequestStream())
                reqStream.Write(dataBytes, 0, dataBytes.Length);

            string conteudo_retorno = "";
            try
            {
                using var resp = (HttpWebResponse)request.GetResponse();
                using var reader = new StreamReader(resp.GetResponseStream());

                var result = reader.ReadToEnd(); // aqui vem o JSON de retorno

                CriaArquivoJSONCanc(result, numero_dps);

                JObject resultObj = JObject.Parse(result);
                // Both variables read eventoXmlGZipB64. The first is unpacked to a file by
                // SalvarXMLCancelamento, and the second is stored still compressed in the inserted
                // nota_calculos row.
                string xmlResult = Convert.ToString(resultObj["eventoXmlGZipB64"]);
                string retorno = Convert.ToString(resultObj["eventoXmlGZipB64"]);

                SalvarXMLCancelamento(xmlResult, chave_acesso);

                // SalvarCancelamento reports its own failures in a message box, and its result
                // does not change the "ok" returned here.
                SalvarCancelamento(numero_dps, retorno);

                conteudo_retorno = "ok";

            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using var reader = new StreamReader(webEx.Response.GetResponseStream());
                    conteudo_retorno = reader.ReadToEnd();


                    // A non-JSON error body, such as a gateway page, is shown as it came.
                    JObject resultObj;
                    try
                    {
                        resultObj = JObject.Parse(conteudo_retorno);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(conteudo_retorno, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return conteudo_retorno;
                    }
                    string msg_erro = "";

                    // The error text is chosen in order. A non-empty message field ends the
                    // search. Otherwise each erro entry is shown as codigo - complemento, then as
                    // codigo - descricao, and finally the whole JSON is shown. Throwing on an
                    // empty message is what moves control to the next choice.
                    try
                    {
                        msg_erro = Convert.ToString(resultObj["message"]);
                        if (string.IsNullOrEmpty(msg_erro))
                        {
                            throw new Exception("");
                        }
                    }
                    catch (Exception ex) 
                    {
                        try
                        {
                            var erros = (JArray)resultObj["erro"];

                            // The namespace prefix ending in a colon is removed first, so no stray
                            // colon is left behind. The second Replace then removes any bare
                            // prefix.
                            var lista = erros
                                .Select(e => $"{e["codigo"]} - {e["complemento"].ToString().Replace("http://www.sped.fazenda.gov.br/nfse:", "").Replace("http://www.sped.fazenda.gov.br/nfse", "")}")
                                .ToList();

                            MessageBox.Show(string.Join(Environment.NewLine, lista), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        catch (Exception ex1)
                        {

                            try
                            {
                                // Reached when erro is missing or when an entry has no
                                // complemento, since ToString on the missing token throws.
                                var erros = (JArray)resultObj["erro"];

                                var lista = erros
                                    .Select(e => $"{e["codigo"]} - {e["descricao"]}")
                                    .ToList();

                                MessageBox.Show(string.Join(Environment.NewLine, lista), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(resultObj), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }


                    }
                }
                else
                {
                    // With no response, the exception text is returned without a message box.
                    conteudo_retorno = webEx.ToString();
                }

            }

            return conteudo_retorno;
        }
        public void SalvarXMLCancelamento(string xml_resp, string chave_acesso)
        {
            // Unpacks the event XML and saves it as the access key followed by -canc.xml, in the
            // same monthly folder as the procNFSe file. An existing file is kept.
            xml_resp = DescompactarGZip(xml_resp);



            string baseFolder = Path.Combine(
                                  Ns_06_00.ns_06_00.pasta_enviados,
                                  DateTime.Now.ToString("yyyyMM")
                                  );

            if (!Directory.Exists(baseFolder))
                Directory.CreateDirectory(baseFolder);

            string caminho_arquivo = Path.Combine(baseFolder, chave_acesso + "-canc.xml");


            if (!File.Exists(caminho_arquivo))
            {
                File.WriteAllText(caminho_arquivo, xml_resp, new UTF8Encoding(false));

            }
        }

        //SALVAR O REPOSITORIO DE EVENTO E EFETUAR A ATUALIZAÇÃO DA NOTA SE FOR OK. 27/12/2025
        public bool SalvarCancelamento(int numero_dps, string xml_compact)
        {


            // Builds three statements. The note's status is set to false, its active calculation
            // rows get percentual 3, and a new inactive calculation row is inserted with
            // percentual 0 and selecionado true, holding the compressed event XML in descricao. A
            // null xml_compact is stored as empty text.
            try
            {
                // Salvar as informações sobre o cancelamento e atualizar a nota
                List<string> lista = new List<string>();

                //atualizar a nota como cancelada
                lista.Add("UPDATE nota SET " +
                    " motivo_erro_retorno_nfe = '' " +
                    ", status = false " +
                    " WHERE uso = 39 AND modelo_nota = 39 AND nota = " + numero_dps.ToString() + " AND empresa_id = " + Settings.Default.SettingEmpresa);

                //percentual 3 - nota cancelada
                lista.Add("UPDATE nota_calculos SET " +
                    " percentual = 3 " +
                    " WHERE ativo = true " +
                    "" +
                    " AND tipo_nota = 31 AND empresa_id = " + Settings.Default.SettingEmpresa + " AND numero = " + numero_dps.ToString());

                lista.Add("INSERT INTO nota_calculos(" +
                    "empresa_id, tipo_nota, nome_calculo, ativo, percentual, numero, selecionado, descricao) " +
                    "VALUES (" + Settings.Default.SettingEmpresa + ", 31, '', false, 0, " + numero_dps.ToString() + ", true,'" + (xml_compact ?? "").Replace("'", "''") + "')");

                comandos_sql func = new comandos_sql();



                // Any positive count is taken as success. A zero count or an exception shows a
                // message box and returns false.
                long reg = func.RetornaUpdate(lista);
                if (reg > 0)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Erro ao salvar dados!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        //Criar uma pasta no computador para salvar os retornos das notas emitidas, esse retorno deve ser salvo em JSON
        //A partir do DPS e sua data, sera necessario essa pasta para salvar e serem enviada para contabilidade ou fisco - JSON
        public void CriaArquivoJSONCanc(string conteudo, int dps)
        {
            // Caminho da pasta de retorno dentro da pasta da aplicação
            string baseFolder = Path.Combine(Application.StartupPath, "nota_servico/retorno");
            // Cria a pasta se não existir
            if (!Directory.Exists(baseFolder))
                Directory.CreateDirectory(baseFolder);

            // Uses the same folder as CriaArquivoJSON but with the _ret_canc_ infix, so
            // cancellation replies never overwrite issue replies saved for the same DPS.
            string name_arquivo = "DPS_" + dps.ToString() + "_ret_canc_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".json";
            string caminho_arquivo = Path.Combine(baseFolder, name_arquivo);

            // Salvamento do arquivo .json
            using (StreamWriter outputFile = new StreamWriter(caminho_arquivo))
            {
                outputFile.Write(conteudo);
                outputFile.Close();
            }

        }


    }
    //FIM DA CLASSE NFSE
}
#pragma warning restore CS0105
