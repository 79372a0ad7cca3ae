/*
 * Keeps tables of web-service addresses keyed by state, environment, layout version and service
 * type, builds NF-e batch XML, sends it through a web-service proxy invoked by reflection, and
 * saves replies or errors on disk. GerarLote writes the batch file and stores its path in
 * vXmlNfeDadosMsg. InvocarObjeto then reads that file, calls the proxy method with a header from
 * GerarXMLCabecMsg, and either saves the reply through GravarXmlRetorno or, after five failed
 * attempts, moves the batch to the errors folder and writes the error text. The certificate found
 * by retorna_data_validade_certificado is kept in oCertificado, which RelacionarCertObj later
 * attaches to a proxy, so that lookup has to run first. The other helpers map state and country
 * names to numeric codes and delete files whose names match a key.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace nota
{
    public partial class nota_eletronica
    {
        #region funções

        /// <summary>
        /// Appends one address row to dtEnderecoWebService; the table's columns must already exist,
        /// because assigning to a column name the table lacks throws.
        /// </summary>
        private void CriaLinhaWebService(string uf, string endereco, string tipo, string ambiente, string versao)
        {
            DataRow objDataRow = dtEnderecoWebService.NewRow();
            objDataRow["uf"] = uf;
            objDataRow["ambiente"] = ambiente;
            objDataRow["versao"] = versao;
            objDataRow["endereco"] = endereco;
            objDataRow["tipo"] = tipo;
            dtEnderecoWebService.Rows.Add(objDataRow);
        }
  

        /// <summary>
        /// Returns the address of the first row Select gives for the exact uf, ambiente, versao and
        /// tipo combination, or an empty string when no row matches, so callers must check for ""
        /// before using the result as a URL.
        /// </summary>
        public string RetornaWebService(string uf, string ambiente, string versao, string tipo)
        {
            DataRow[] objRows = dtEnderecoWebService.Select("uf = '" + uf + "' and ambiente = '" + ambiente + "' and versao = '" + versao + "' AND tipo = '" + tipo + "'");
            
            
            if (objRows.Length > 0)
            {
                return objRows[0]["endereco"].ToString();
            }
            else
            {
                return "";
            }
        
        }
        /// <summary>
        /// Creates the contingency address table's columns and fills it; calling it a second time
        /// on the same table throws, because Columns.Add rejects a column name that is already
        /// present.
        /// </summary>
        private void CriaColunasWebServiceScan()
        {
            dtEnderecoWebServiceScan.Columns.Add("uf", typeof(String));
            // ambiente is typed int while the rows are given strings such as "2", so the DataRow
            // converts them on assignment and the Select filter compares them as numbers.
            dtEnderecoWebServiceScan.Columns.Add("ambiente", typeof(int));
            dtEnderecoWebServiceScan.Columns.Add("versao", typeof(string));
            dtEnderecoWebServiceScan.Columns.Add("endereco", typeof(string));
            dtEnderecoWebServiceScan.Columns.Add("tipo", typeof(string));
            dtEnderecoWebServiceScan.Columns.Add("tipo_cont", typeof(string));
            // Each state in estados_amb_nacional gets 16 rows, all with tipo_cont "1": the four
            // services (tipo 4 status, 0 consulta, 1 autorizar, 2 retorno) for versions 3.10 and
            // 4.00, in both homologação (ambiente 2) and produção (ambiente 1).
            foreach(string w in estados_amb_nacional)
            {
                //homologação
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "4", "2", "3.10", "1");//status serviço
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "0", "2", "3.10", "1");//consulta
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "1", "2", "3.10", "1");//autorizar
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "2", "2", "3.10", "1");//retorno autorizar

                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", "4", "2", "4.00", "1");//status serviço
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", "0", "2", "4.00", "1");//consulta
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", "1", "2", "4.00", "1");//autorizar
                this.CriaLinhaWebServiceScan(w, "https://hom.svc.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", "2", "2", "4.00", "1");//retorno autorizar

                //produção
                this.CriaLinhaWebServiceScan(w, "https://www.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "4", "1", "3.10", "1");//status serviço
                this.CriaLinhaWebServiceScan(w, "https://www.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "0", "1", "3.10", "1");//consulta
                this.CriaLinhaWebServiceScan(w, "https://www.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "1", "1", "3.10", "1");//autorizar
                this.CriaLinhaWebServiceScan(w, "https://www.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "2", "1", "3.10", "1");//retorno autorizar

                this.CriaLinhaWebServiceScan(w, "https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", "4", "1", "4.00", "1");//status serviço
                this.CriaLinhaWebServiceScan(w, "https://www.sefazvirtual.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", "0", "1", "4.00", "1");//consulta
                this.CriaLinhaWebServiceScan(w, "https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", "1", "1", "4.00", "1");//autorizar
                this.CriaLinhaWebServiceScan(w, "https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", "2", "1", "4.00", "1");//retorno autorizar


            }
            // States in estados_amb_RS get 12 rows with tipo_cont "2": homologação rows exist only
            // for version 3.10, so a lookup for homologação 4.00 in this group returns an empty
            // string.
            foreach (string k in estados_amb_RS) {
                //homologação
                this.CriaLinhaWebServiceScan(k, "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", "0", "2", "3.10", "2");//consulta
                this.CriaLinhaWebServiceScan(k, "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", "1", "2", "3.10", "2");//autorizar
                this.CriaLinhaWebServiceScan(k, "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", "2", "2", "3.10", "2");//retorno autorizar
                this.CriaLinhaWebServiceScan(k, "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", "4", "2", "3.10", "2");//status serviço
                //produção
                this.CriaLinhaWebServiceScan(k, "https://www.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", "0", "1", "3.10", "2");//consulta
                this.CriaLinhaWebServiceScan(k, "https://www.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", "1", "1", "3.10", "2");//autorizar
                this.CriaLinhaWebServiceScan(k, "https://www.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", "2", "1", "3.10", "2");//retorno autorizar
                this.CriaLinhaWebServiceScan(k, "https://www.svc.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", "4", "1", "3.10", "2");//status serviço
                this.CriaLinhaWebServiceScan(k, "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", "0", "1", "4.00", "2");//consulta
                this.CriaLinhaWebServiceScan(k, "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", "1", "1", "4.00", "2");//autorizar
                this.CriaLinhaWebServiceScan(k, "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", "2", "1", "4.00", "2");//retorno autorizar
                this.CriaLinhaWebServiceScan(k, "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", "4", "1", "4.00", "2");//status serviço
            
            }

        }
        /// <summary>
        /// Same as CriaLinhaWebService but for the contingency table, with the extra tipo_cont
        /// column that RetornaWebServiceScan also filters on.
        /// </summary>
        private void CriaLinhaWebServiceScan(string uf, string endereco, string tipo, string ambiente, string versao, string tipo_contingencia)
        {
            DataRow objDataRow = dtEnderecoWebServiceScan.NewRow();
            objDataRow["uf"] = uf;
            objDataRow["ambiente"] = ambiente;
            objDataRow["versao"] = versao;
            objDataRow["endereco"] = endereco;
            objDataRow["tipo"] = tipo;
            objDataRow["tipo_cont"] = tipo_contingencia;
            dtEnderecoWebServiceScan.Rows.Add(objDataRow);
        }

        /// <summary>
        /// Looks up a contingency address by all five keys; tipo_contingencia "1" or "2" selects
        /// which state group's rows can match, and no match yields "".
        /// </summary>
        private string RetornaWebServiceScan(string uf, string ambiente, string versao, string tipo, string tipo_contingencia)
        {
            DataRow[] objRows = dtEnderecoWebServiceScan.Select("uf = '" + uf + "' and ambiente = '" + ambiente + "' and versao = '" + versao + "' AND tipo = '" + tipo + "' AND tipo_cont ='" + tipo_contingencia + "'");


            if (objRows.Length > 0)
            {
                return objRows[0]["endereco"].ToString();
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Reads the whole file as text through File.OpenText, which decodes it as UTF-8, and
        /// returns it unchanged.
        /// </summary>
        public string XmlToString(String arquivoXML)
        {
            StreamReader objReader = File.OpenText(arquivoXML);
            string fileContent = objReader.ReadToEnd();
            objReader.Close();
            return fileContent;
        }

        /// <summary>
        /// Wraps one signed NF-e in an enviNFe batch envelope, writes it to the lotes folder and
        /// records the path that InvocarObjeto will read.
        /// </summary>
        public void GerarLote(String string_xml, int numero_lote,String sincrono)
        {
            // Everything before the first "<NFe" is dropped, which removes the original XML
            // declaration so that only the new one written below is kept; if the marker is absent,
            // IndexOf gives -1 and Substring throws.
            int start_nf = string_xml.IndexOf("<NFe");
            int x = string_xml.Length - start_nf;
            string xnfe_xml = string_xml.Substring(start_nf, x);
          
            
            string string_xml2 = String.Empty;
            string_xml2 += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            string_xml2 = string_xml2 + "<enviNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"" + this.cVersaoDados + "\">";
            // The batch number is zero-padded to 15 digits, e.g. 42 becomes "000000000000042", and
            // the same padded form names the file and is what DeletarArqXMLErro's "LOTE" case
            // compares against.
            string_xml2 = string_xml2 + "<idLote>" + numero_lote.ToString().PadLeft(15, '0') + "</idLote>";
            string_xml2 = string_xml2 + "<indSinc>" + sincrono + "</indSinc>";
            string_xml2 += xnfe_xml;
            string_xml2 += "</enviNFe>";

            // Writes to path_ plus nota_eletronica\lotes, for example
            // ...\lotes\000000000000042-env-lot.xml; File.CreateText replaces any file already
            // there.
            String arq_gera_lote = path_ + "nota_eletronica\\lotes\\" + numero_lote.ToString().PadLeft(15, '0') + "-env-lot.xml";
            StreamWriter objWriter = File.CreateText(arq_gera_lote);
            objWriter.Write(string_xml2);
            objWriter.Close();

            // The stored path uses vPastaXMLLotes rather than path_, so that folder must be the
            // same lotes folder or InvocarObjeto will not read the file just written.
            this.vXmlNfeDadosMsg = this.vPastaXMLLotes + "\\" + numero_lote.ToString().PadLeft(15, '0') + "-env-lot.xml";
        }

        //Montar Código do Municipio de acordo com com a UF
        public int codigo_municipio(String uf_)
        {
            // Starts at 0 and stays 0 for any abbreviation not listed, including lowercase ones,
            // since the switch compares strings case-sensitively.
            int codigoestado=0;

            switch (uf_)
            {
                case "AC": codigoestado = 1200401; break; //Código do IBGE

                case "AL": codigoestado = 2704302; break; //Código do IBGE

                case "AP": codigoestado = 1600303; break; //Código do IBGE

                case "AM": codigoestado = 1302603; break; //Código do IBGE

                case "BA": codigoestado = 2927408; break; //Código do IBGE

                case "CE": codigoestado = 2304400; break; //Código do IBGE

                case "DF":codigoestado= 5300108; break; //Código do IBGE

                case "GO": codigoestado = 5208707; break; //Código do IBGE

                case "ES": codigoestado = 3205309; break; //Código do IBGE

                case "MA":codigoestado= 2111300; break; //Código do IBGE

                case "MT": codigoestado = 5103403; break; //Código do IBGE

                case "MS": codigoestado = 5002704; break; //Código do IBGE

                case "MG": codigoestado = 3106200; break; //Código do IBGE

                case "PA": codigoestado = 1501402; break; //Código do IBGE

                case "PB": codigoestado = 2507507; break; //Código do IBGE

                case "PR": codigoestado = 4106902; break; //Código do IBGE

                case "PE": codigoestado = 2611606; break; //Código do IBGE

                case "PI": codigoestado = 2211001; break; //Código do IBGE

                case "RJ": codigoestado = 3304557; break; //Código do IBGE

                case "RN": codigoestado = 2408102; break; //Código do IBGE

                case "RS": codigoestado = 4314902; break; //Código do IBGE

                case "RO": codigoestado = 1100205; break; //Código do IBGE

                case "RR": codigoestado = 1400100; break; //Código do IBGE

                case "SC": codigoestado = 4205407; break; //Código do IBGE

                case "SP": codigoestado = 3550308; break; //Código do IBGE

                case "SE": codigoestado = 2800308; break; //Código do IBGE

                case "TO":codigoestado = 1721000; break; //Código do IBGE
            }

            return codigoestado;
        }
        /// <summary>
        /// Maps an uppercase country name, written without accents, to its numeric code; any other
        /// spelling or case returns 0.
        /// </summary>
        public int codigo_pais(String nome_pais)
        {
            int codigo = 0;
            switch (nome_pais)
            {
                case "BRASIL":codigo=1058;   break;

                case "COLOMBIA": codigo= 1694;  break;

                case "ARGENTINA":codigo= 639;  break;

                case "CHILE": codigo = 1589;  break;

                case "PARAGUAI": codigo = 5860;  break;

                case "URUGUAI":codigo= 8451;  break;

                case "ESPANHA": codigo = 2453;  break;

                case "FRANCA": codigo = 2755; break;

                case "ITALIA": codigo = 3867; break;

                case "PORTUGAL":codigo= 6076; break;

                case "REINO UNIDO":codigo= 6289;  break;

                case "ESTADOS UNIDOS DA AMERICA": codigo = 2496; break;

                case "CHINA": codigo = 1600; break;

                case "FORMOSA": codigo = 1619; break;

                case "JAPAO": codigo = 3999; break;

                case "ROMENIA": codigo = 6700; break;

                case "SUICA":codigo = 7676; break;

                case "SUECIA": codigo = 7641; break;

                case "MEXICO":codigo= 4936; break;

                case "EQUADOR":codigo= 2399; break;

                // "TAIWAN" and "FORMOSA" both map to 1619, so either name gives the same code.
                case "TAIWAN":codigo= 1619; break;

                case "PERU":codigo= 5894; break;

                case "AUSTRIA":codigo= 728; break;

                case "DINAMARCA":codigo= 2321; break;

                case "ALEMANHA":codigo= 230; break;

                case "ARABIA SAUDITA": codigo = 531; break;

                case "HUNGRIA": codigo = 3557; break;

                case "CANADA":codigo= 1490; break;

                case "NORUEGA":codigo= 5380; break;
            }

            return codigo;
        }

        /// <summary>
        /// Returns the expiration date string of the first certificate in the current user's
        /// personal store whose subject distinguished name matches, or null when none matches.
        /// </summary>
        public string retorna_data_validade_certificado(string certificado_SubjectName)
        {
            string Validade = null;
            // OpenExistingOnly makes Open throw instead of creating the store if it does not
            // exist; that exception is not caught here.
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);

            X509Certificate2Collection colecao = (X509Certificate2Collection)store.Certificates;

            // validOnly is false, so expired or untrusted certificates are still found, which lets
            // the caller read an expiration date that has already passed.
            X509Certificate2Collection collection = (X509Certificate2Collection)colecao.Find(X509FindType.FindBySubjectDistinguishedName, certificado_SubjectName, false);

            if (collection.Count == 0)
            {
                return null;
            }
            else
            {
                // Side effect: the match is kept in oCertificado, the certificate that
                // RelacionarCertObj later attaches to the proxy, so this method has to find a
                // match before any service call.
                oCertificado = collection[0];
                Validade = oCertificado.GetExpirationDateString();
            }

            return Validade;
        }

        /// <summary>
        /// Returns the part of a path between its last backslash and the first occurrence of
        /// pFinalArq, compared without regard to case. Example:
        /// "C:\lotes\000000000000042-env-lot.xml" with "-env-lot.xml" gives "000000000000042".
        /// </summary>
        public string ExtrairNomeArq(string pPastaArq, string pFinalArq)
        {
            int x = 0;
            int x1 = 0;

            // Each match moves i to that backslash, and the loop's i++ then searches again just
            // past it, so x1 ends one character after the last backslash; when no backslash is
            // left, IndexOf returns -1 and the loop stops.
            for (int i = 0; i < pPastaArq.Length; i++)
            {
                x = pPastaArq.IndexOf("\\", i);


                if (x > 0)
                {
                    i = x;
                    x1 = x + 1;
                }
                else
                {
                    break;
                }
            }

            // If the ending is not found, x2 is -1 and Substring throws, so pFinalArq must occur
            // in the path after its last backslash.
            int x2 = pPastaArq.ToUpper().IndexOf(pFinalArq.ToUpper());
            return pPastaArq.Substring(x1, x2 - x1);
        }

        /// <summary>
        /// Builds the SOAP header object's XML with the given data version; the same namespace is
        /// used whatever service is being called.
        /// </summary>
        private string GerarXMLCabecMsg(string pVersaoDados)
        {
            return "<nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/sce/wsdl/nfeStatusServicoNF2\"><versaoDados>" + pVersaoDados + "</versaoDados></nfeCabecMsg>";
        }

        /// <summary>
        /// Uses reflection so that any proxy exposing a ClientCertificates collection with an Add
        /// method can receive oCertificado without a shared base type.
        /// </summary>
        private void RelacionarCertObj(object pObjeto)
        {
            try
            {
                Type tipo_objeto = pObjeto.GetType();



                // Reads the ClientCertificates property; if the object has no such property,
                // InvokeMember throws and the error is shown in the message box below.
                object clientCertificates = tipo_objeto.InvokeMember("ClientCertificates", System.Reflection.BindingFlags.GetProperty, null, pObjeto, new object[0]);



                Type tipo_client_certificates = clientCertificates.GetType();



                // Adds the certificate chosen earlier by retorna_data_validade_certificado; the
                // proxy then offers it for TLS client authentication on later calls.
                tipo_client_certificates.InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, clientCertificates, new object[] { oCertificado });
            }
            catch (System.Exception e)
            {
                // Failures are only shown to the user and not rethrown, so the caller carries on
                // and the later service call runs without the certificate attached.
                MessageBox.Show("PROBLEMAS NO CERTIFICADO !!!\n\n" + e.Message, "ERRO NO CERTIFICADO !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Deletes files in caminho_ whose names, cut at fixed offsets set by tipo_erro, match
        /// nome_arq; an unknown tipo_erro deletes nothing, and a missing folder throws in GetFiles
        /// and is swallowed by the outer catch.
        /// </summary>
        public void DeletarArqXMLErro(String caminho_, string nome_arq, String tipo_erro)
        {
            try
            {


                DirectoryInfo di = new DirectoryInfo(caminho_);
                FileInfo[] ArquivosBase = di.GetFiles();

                if (ArquivosBase.Length > 0)
                {
                    foreach (FileInfo fi in ArquivosBase)
                    {
                        switch (tipo_erro)
                        {
                           case "ENVIO":

                                // Only names exactly 52 characters long are checked, comparing the
                                // 9 characters from offset 25; PadLeft has no effect here because
                                // that substring is always 9 long.
                                if (fi.Name.Length == 52)
                                {
                                    if (nome_arq == fi.Name.Substring(25, 9).PadLeft(9, '0'))
                                    {
                                        if (fi.Exists)
                                            fi.Delete();
                                    }
                                }

                                break;

                            case "LOTE":

                                // Compares the first 15 characters, i.e. the zero-padded batch
                                // number that GerarLote puts at the start of a batch file's name.
                                if (nome_arq == fi.Name.Substring(0, 15).PadLeft(15, '0'))
                                {
                                    if (fi.Exists)
                                        fi.Delete();
                                }

                                break;

                            case "STATUS":

                                // Matches when either the first 4 characters of nome_arq, or its 8
                                // characters from offset 5, equal the file name's text at offset
                                // 15; a name too short for these offsets throws, and the outer
                                // catch then ends the whole scan.
                                if (nome_arq.Substring(0, 4) == fi.Name.Substring(15, 4) || nome_arq.Substring(5, 8) == fi.Name.Substring(15, 8))
                                {
                                    if (fi.Exists)
                                        fi.Delete();
                                }

                                break;

                            case "RECIBO_PEDIDO":

                                // Tries two 8-character pieces of nome_arq, from offsets 0 and 9,
                                // against the file name's 8 characters from offset 15.
                                if (nome_arq.Substring(0, 8) == fi.Name.Substring(15, 8) || nome_arq.Substring(9, 8) == fi.Name.Substring(15, 8))
                                {
                                    if (fi.Exists)
                                        fi.Delete();
                                }

                                break;

                            case "RECIBO":

                                // Compares the first 19 characters of the file name with the whole
                                // of nome_arq, so nome_arq must be exactly that long to match.
                                if (nome_arq == fi.Name.Substring(0, 19))
                                {
                                    if (fi.Exists)
                                        fi.Delete();
                                }

                                break;

                            case "CANCELAMENTO":

                                // Only a nome_arq longer than 43 characters is checked; its pieces
                                // are compared with the file name at offset 44.
                                if (nome_arq.Length > 43)
                                {
                                    if (nome_arq.Substring(0, 4) == fi.Name.Substring(44, 4) || nome_arq.Substring(5, 8) == fi.Name.Substring(44, 8))
                                    {
                                        if (fi.Exists)
                                            fi.Delete();
                                    }
                                }

                                break;


                            case "INUTILIZACAO":

                                // Same two-piece comparison as STATUS, but at offset 39 of the
                                // file name.
                                if (nome_arq.Substring(0, 4) == fi.Name.Substring(39, 4) || nome_arq.Substring(5, 8) == fi.Name.Substring(39, 8))
                                {
                                    if (fi.Exists)
                                        fi.Delete();
                                }

                                break;

                            case "CONSULTA":

                                // This case has its own catch, so a name too short for offset 44
                                // is skipped and the scan goes on to the next file.
                                try
                                {
                                    if (nome_arq.Substring(0, 4) == fi.Name.Substring(44, 4) || nome_arq.Substring(5, 8) == fi.Name.Substring(44, 8))
                                    {
                                        if (fi.Exists)
                                            fi.Delete();
                                    }
                                }
                                catch { }

                                break;

                            default:
                                break;
                        }
                    }
                }

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Saves vStrXmlRetorno to a file whose name is chosen by the current mode; File.CreateText
        /// overwrites any earlier file with that name.
        /// </summary>
        private void GravarXmlRetorno(string pFinalArqEnvio, string pFinalArqRetorno)
        {
            // With Tipo_Cancelamento 1 the name comes from the sent file, e.g.
            // "000000000000042-env-lot.xml" with endings "-env-lot.xml" and "-rec.xml" gives
            // vPastaXMLRetorno\000000000000042-rec.xml; otherwise only the bare name of
            // arquivoXML_saida is used, without folder or extension, so it lands in the working
            // directory.
            if (Tipo_Cancelamento == 1)
                vArqXMLRetorno = vPastaXMLRetorno + "\\" + ExtrairNomeArq(vXmlNfeDadosMsg, pFinalArqEnvio) + pFinalArqRetorno;
            else
                vArqXMLRetorno = Path.GetFileNameWithoutExtension(arquivoXML_saida); 
            // When tipo_transmissao is "1", the name is replaced by numero_nota plus "-rec.xml" in
            // vPastaXMLRetorno; any exception from reading those settings is ignored and the name
            // chosen above is kept.
            try
            {
                if (Ge_79_00.frmGe_79_00.Configuracoes.tipo_transmissao == "1")
                {

                    vArqXMLRetorno = Path.Combine(vPastaXMLRetorno, Ge_79_00.frmGe_79_00.numero_nota.ToString() + "-rec.xml");
                }

            } catch(Exception) { }
            // A failure here propagates to InvocarObjeto, which then counts the attempt as failed
            // even though the service already answered.
            StreamWriter objWriter = File.CreateText(vArqXMLRetorno);
            objWriter.Write(vStrXmlRetorno);
            objWriter.Close();
        }

        /// <summary>
        /// Moves the sent file into the errors folder, then writes cErro to a file named after it
        /// with the error ending; the name is derived only from the path string, so the earlier
        /// move does not affect it.
        /// </summary>
        public void GravarArqErroServico(string pFinalArqEnvio, string pFinalArqErro, string cErro)
        {
            //Move o arquivo de erro para uma pasta
            MoveArqErro(this.vXmlNfeDadosMsg);

            // File.CreateText throws if the erros folder does not exist, so this step needs that
            // folder to be present.
            string vNomeArqErro = path_ + "nota_eletronica\\erros\\" + ExtrairNomeArq(this.vXmlNfeDadosMsg, pFinalArqEnvio) + pFinalArqErro;
            StreamWriter objWriter = File.CreateText(vNomeArqErro);
            objWriter.Write(cErro);
            objWriter.Close();
        }

        /// <summary>
        /// Creates the folder, including any missing parent folders, only when it does not exist
        /// yet.
        /// </summary>
        private void CaminhoExiste(string pasta)
        {
            if (!Directory.Exists(pasta))
                System.IO.Directory.CreateDirectory(pasta);
        }

        /// <summary>
        /// Moves the given file into path_ plus nota_eletronica\erros, keeping its base name with a
        /// .xml extension; if that folder is absent, the file is deleted instead.
        /// </summary>
        private void MoveArqErro(string cArquivo)
        {
            FileInfo objOldFile = new FileInfo(cArquivo);
            if (Directory.Exists(path_ + "nota_eletronica\\erros"))
            {
                string vNovoArquivo = path_ + "nota_eletronica\\erros\\" + ExtrairNomeArq(cArquivo, ".xml") + ".xml";

                // An existing file with the target name is deleted first, because FileInfo.MoveTo
                // fails when the destination already exists.
                if (File.Exists(vNovoArquivo))
                {
                    FileInfo objNewFile = new FileInfo(vNovoArquivo);

                    if (objNewFile.Exists)
                        objNewFile.Delete();
                }
                // Move failures, such as a missing source file, are ignored, so the caller cannot
                // tell whether the file was moved.
                try
                {
                    objOldFile.MoveTo(vNovoArquivo);
                }
                catch { }
            }
            else
            {
                if (objOldFile.Exists)
                    objOldFile.Delete();
            }

        }

        /// <summary>
        /// Sends the file named by vXmlNfeDadosMsg to the proxy method cMetodo, trying up to five
        /// times, and returns true once a reply has been received and saved.
        /// </summary>
        public bool InvocarObjeto(string cVersaoDados, object oServico, string cMetodo, string cFinalArqEnvio, string cFinalArqRetorno)
        {
            bool blnRetorno = false;

            string cabecalho = GerarXMLCabecMsg(cVersaoDados);


            // The file is read once before the loop, so every retry sends exactly the same
            // content.
            string xml_envio = XmlToString(vXmlNfeDadosMsg);

            vStrXmlRetorno = String.Empty;

            //Obtém o tipo da classe de serviço da SEFAZ
            Type tipo_servico = oServico.GetType();


            //Começa a tentar transmitir em 5 tentativas o XML

            #region Tenta enviar lote de NF-e

            for (int i = 1; i <= 5; i++)
            {
                try
                {

                    // From the second attempt on, the proxy's Timeout is set to 300000; the same
                    // object is reused, so the value stays in place for attempts 3 to 5.
                    if (i == 2)
                    {
                        tipo_servico.InvokeMember("Timeout", BindingFlags.SetProperty, null, oServico, new object[] { 300000 });
                    }

                    // The method is called by name with the header and the body text, and its
                    // result must be a string; any exception, including one from the remote
                    // service, makes this attempt fail.
                    vStrXmlRetorno = (String)tipo_servico.InvokeMember(cMetodo, System.Reflection.BindingFlags.InvokeMethod, null, oServico, new object[] { cabecalho, xml_envio });
          

                    // File endings are passed with ".xml" added, e.g. cFinalArqEnvio "-env-lot"
                    // becomes "-env-lot.xml", which ExtrairNomeArq uses to cut the sent file's
                    // name.
                    GravarXmlRetorno(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".xml");

                    blnRetorno = true;

                }
                catch (System.Exception e)
                {
                    // Every failed attempt shows a message box and waits for the user before the
                    // next try, so five failures mean five dialogs.
                    MessageBox.Show(e.Message);
                    // Only the fifth failure moves the sent file to the errors folder and writes
                    // the full exception text, with cFinalArqRetorno plus ".err" as the file
                    // ending.
                    if (i == 5)
                    {
                        GravarArqErroServico(cFinalArqEnvio + ".xml", cFinalArqRetorno + ".err", e.ToString());
                        blnRetorno = false;
                    }

                }

                // Leaves the loop after the first attempt that both got a reply and saved it.
                if (blnRetorno == true)
                {
                    break; // interrompe a repetição
                }
            }

            #endregion
            // False means all five attempts failed, and the sent file has then already been moved
            // away or deleted by MoveArqErro.
            return blnRetorno;

        }


        #endregion
    }


}
