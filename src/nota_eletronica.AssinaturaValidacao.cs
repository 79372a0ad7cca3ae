using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;

namespace nota
{
	public partial class nota_eletronica
	{

        public void retorno_evento(string empresa_id)
        {
            // Both branches give "1.00", so event files always carry versao 1.00 whatever
            // cVersaoDados holds.
            cVersaoDados_eventos = cVersaoDados == "3.10" ? "1.00" : "1.00";
            try
            {
                // The flag is consumed on entry: it is reset here, and only the 135/155 branch
                // sets it back to true, so every other path, including any exception, leaves it
                // false.
                if (sucesso_cancelamento_eventos)
                {
                    sucesso_cancelamento_eventos = false;

                    if (!string.IsNullOrEmpty(vStrXmlRetorno))
                    {
                        string sql = null;
                        string mensagem = "";
                        Mestre.classes.comandos_sql cs = new Mestre.classes.comandos_sql();
                        DataSet retorno = new DataSet();
                        XmlTextReader reader2 = new XmlTextReader(new StringReader(vStrXmlRetorno.Trim()));
                        retorno.ReadXml(reader2);
                        // Only the first infEvento row is read. A batch refused as a whole (215,
                        // schema) has no infEvento: its own xMotivo is the answer.
                        if (!retorno.Tables.Contains("infEvento"))
                            ErroRetorno = retorno.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString();
                        else if (retorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "135" || retorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "155")
                        {
                            //pega o xml Retorno do SEFAZ e adiciona no xml de cancelamento para gerar arquivo de distribuição.
                            XmlDocument xml_retorno = new XmlDocument();
                            xml_retorno.LoadXml(vStrXmlRetorno.Trim());
                            // The reply element is picked by position, as the seventh child node
                            // of the root, so a reply with a different set or order of children
                            // before it puts another element into the distribution file.
                            var xml_sefaz = xml_retorno.DocumentElement.ChildNodes[6].OuterXml;
                            var xml_distribuicao = "";
                            xml_distribuicao = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
                            xml_distribuicao += "<procEventoNFe versao=\"" + cVersaoDados_eventos + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                            // The signed request's own XML declaration is stripped because the
                            // wrapper already opens with one, and a second declaration
                            // mid-document makes the file unreadable. Only these two exact
                            // declaration spellings are removed.
                            xml_distribuicao += vXMLStringAssinado.Replace("<?xml version=\"1.0\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                            xml_distribuicao += xml_sefaz;
                            xml_distribuicao += "</procEventoNFe>";
                            mensagem = retorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim();

                            CaminhoExiste(vPastaXMLEnvio);
                            // Every event uses this same fixed file name, so each run overwrites
                            // the previous copy before it is deleted again below.
                            string arquivo_retorno_evento = vPastaXMLEnvio + @"\" + "110111-" + ".xml";
                            xml_retorno.Save(arquivo_retorno_evento);

                            CaminhoExiste(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM"));
                            StreamWriter oArquivoTexto;
                            // The month folder comes from the current clock, not the note's date.
                            // "yyyyMM" gives six digits, year then month. The file is named after
                            // the access key with a "-canc.xml" suffix.
                            string arquivo_distribuicao = vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM") + @"\" + retorno.Tables["infEvento"].Rows[0]["chNFe"].ToString() + "-canc.xml";
                            oArquivoTexto = File.CreateText(arquivo_distribuicao);
                            oArquivoTexto.Write(xml_distribuicao);
                            oArquivoTexto.Close();
                            // File cleanup errors are ignored so the database step still runs.
                            try
                            {
                                string path_0 = vPastaXMLEnvio + @"\" + Path.GetFileNameWithoutExtension(vArqXMLRetorno) + ".xml";
                                File.Delete(arquivo_retorno_evento);
                                File.Delete(vPastaXMLEnvio + @"\" + Path.GetFileNameWithoutExtension(vArqXMLRetorno) + ".xml");
                                // Path.GetFileName drops the folder, so this path resolves against
                                // the current working directory.
                                File.Delete(Path.GetFileName(vArqXMLRetorno));
                            }
                            catch { }
                            //salva no banco
                            try
                            {
                                // Takes 9 characters starting at index 25 of the access key and
                                // parses them as a number, which drops leading zeros: "000001234"
                                // is stored as 1234. A key shorter than 34 characters throws here,
                                // and the record is not inserted.
                                string chave = long.Parse(retorno.Tables["infEvento"].Rows[0]["chNFe"].ToString().Trim().Substring(25, 9)).ToString();
                                // Any failure of this insert is swallowed, so the files above are
                                // already written when it fails. The mensagem column receives the
                                // access key, and single quotes are doubled before concatenation.
                                long retorno_sql = cs.RetornaUpdate("INSERT INTO atividade_economica(empresa_id, nota, xml, situacao, email, data_emissao, mensagem) VALUES(" + long.Parse(empresa_id.Trim()).ToString() + "," + chave + ",'" + xml_distribuicao.Replace("'", "''") + "'," + (xml_evento.Contains("<tpEvento>110110</tpEvento>") ? "25" : "26") + ",false, '" + DateTime.Now.ToString() + "','" + retorno.Tables["infEvento"].Rows[0]["chNFe"].ToString().Trim().Replace("'", "''") + "')");
                            }
                            catch { }
                            // This runs whether or not the database insert succeeded.
                            sucesso_cancelamento_eventos = true;
                        }
                        else if (retorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "501")
                        {
                            //pega o xml Retorno do SEFAZ e adiciona no xml de cancelamento para gerar arquivo de distribuição.
                            XmlDocument xml_retorno = new XmlDocument();
                            xml_retorno.LoadXml(vStrXmlRetorno.Trim());
                            var xml_sefaz = xml_retorno.DocumentElement.ChildNodes[6].OuterXml;
                            var xml_distribuicao = "";
                            xml_distribuicao = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
                            xml_distribuicao += "<procEventoNFe versao=\"" + cVersaoDados_eventos + "\" xmlns=\"http://www.portalfiscal.inf.br/nfe\">";
                            xml_distribuicao += vXMLStringAssinado.Replace("<?xml version=\"1.0\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                            xml_distribuicao += xml_sefaz;
                            xml_distribuicao += "</procEventoNFe>";
                            mensagem = retorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim();

                            CaminhoExiste(vPastaXMLEnvio);
                            string arquivo_retorno_evento = vPastaXMLEnvio + @"\" + "110111-" + ".xml";
                            xml_retorno.Save(arquivo_retorno_evento);

                            CaminhoExiste(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM"));
                            // Unlike the success branch, this file is named after vArqXMLRetorno
                            // rather than the access key.
                            StreamWriter oArquivoTexto = File.CreateText(vPastaXMLEnviados + @"\" + DateTime.Now.ToString("yyyyMM") + @"\" + vArqXMLRetorno + ".xml");
                            oArquivoTexto.Write(xml_distribuicao);
                            oArquivoTexto.Close();
                            try
                            {
                                File.Delete(arquivo_retorno_evento);
                                File.Delete(vPastaXMLEnvio + @"\" + vArqXMLRetorno + ".xml");
                                File.Delete(vArqXMLRetorno);
                            }
                            catch { }
                            sucesso_cancelamento_eventos = false;
                            // The dialog text takes xMotivo from the retEnvEvento table, while the
                            // database update below takes it from infEvento.
                            ErroRetorno = "Cancelamento fora do prazo!  Não foi possível processar o Evento !!!\n\n"
                                + "[Motivo]\n" + retorno.Tables["retEnvEvento"].Rows[0]["xMotivo"].ToString();
                            // The note number comes from the search field on the Ge_81_00 form. An
                            // empty or non-numeric value throws, and the outer catch handles it.
                            sql = "UPDATE nota SET motivo_erro_retorno_nfe ='" + retorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim().Replace("'", "''") + "'  WHERE empresa_id=" + long.Parse(empresa_id.Trim()).ToString() + " AND uso = 6 AND modelo_nota = 9  AND nota=" + long.Parse(Ge_81_00.frmGe_81_00.masked_buscarnota.Text.Trim()).ToString();
                            cs.RetornaUpdate(sql);
                            MessageBox.Show("A nota não pode ser cancelada pelo seguinte motivo: Cancelamento fora do prazo!\n"
                              + " Mensagem do SEFAZ: " + retorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (retorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "573")
                        {
                            sucesso_cancelamento_eventos = false;
                            ErroRetorno = "Duplicidade do Evento!";
                        }
                        else if (retorno.Tables["infEvento"].Rows[0]["cStat"].ToString() == "218")
                        {
                            sucesso_cancelamento_eventos = false;
                            ErroRetorno = "Nota já cancelada pelo SEFAZ!";
                        }
                        else
                        {
                            sql = "UPDATE nota SET motivo_erro_retorno_nfe ='" + retorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim().Replace("'", "''") + "'  WHERE empresa_id=" + long.Parse(empresa_id.Trim()).ToString() + " AND uso = 6 AND modelo_nota = 9  AND nota=" + long.Parse(Ge_81_00.frmGe_81_00.masked_buscarnota.Text.Trim()).ToString();
                            cs.RetornaUpdate(sql);
                            sucesso_cancelamento_eventos = false;
                            MessageBox.Show("A nota não pode ser cancelada pelo seguinte motivo: " + retorno.Tables["infEvento"].Rows[0]["xMotivo"].ToString().Trim(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sucesso_cancelamento_eventos = false;
                MessageBox.Show("Retorno Cancelamento! " + ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }
		public void inutilizacao(string chave_, string serie_, string nota_inicial, string nota_final, string justificativa_)
		{
			// The field holds the path of the request file, which Assinar signs in place.
			vXmlNfeDadosMsg = CriarArqXMLInutilizacao(chave_, serie_, nota_inicial, nota_final, justificativa_);
			// assinando o arquivo de inutilização
			Assinar(vXmlNfeDadosMsg, "infInut", oCertificado);
			// Any nonzero code from Assinar skips sending and writes an error file instead.
			if (vResultado == 0) // se não teve erro na assinatura
			{
				/* Configuração do objeto para solicitar a inutilização */
				DefObjInutilizacao();
				/* Enviando o XML de inutilização para o SEFAZ */

				if (acessa_sefaz("INUTILIZACAO", "-ped-inu", "-inu",  "N"))
				{
					//apagar todos os erros
					DeletarArqXMLErro(vPastaXMLErro, "-inu -ped-inu", "INUTILIZACAO");
					//mover quando da sucesso
					MoveDeleteArq(vPastaXMLEnviados, vXmlNfeDadosMsg, "M");
				}
			}
			else /* Aconteceu algum problema no acesso as pastas do xml ou no certificado digital */
			{
				//gerar arquivo de erro
				GravarArqErroServico("-ped-inu.xml", "-inu.err", vResultadoString + " (" + vResultado.ToString() + ")");
			}
		}
        private string CriarArqXMLInutilizacao(string xChave, string xSerie, string xNotaInicial, string xNotaFinal, string xJustificativa)
        {
            DateTime vData = DateTime.Now;
            // The Id attribute needs the "ID" prefix; the file name below removes it again with
            // Substring(2).
            xChave = "ID" + xChave.Trim();
            string cArqXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<inutNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"" +
            " versao=\"" + cVersaoDados + "\"><infInut Id=\"" + xChave.Trim() + "\"><tpAmb>" + vAmbiente.ToString() + "</tpAmb><xServ>INUTILIZAR</xServ><cUF>" + vUF.ToString().Trim() + "</cUF>" +
            "<ano>" + vData.ToString("yy").Trim() + "</ano>" +
            "<" + (Mestre.Properties.Settings.Default.SettingCnpj.Trim().Length == 14 ? "CNPJ" : "CPF") + ">" + Mestre.Properties.Settings.Default.SettingCnpj.Trim() + "</" + (Mestre.Properties.Settings.Default.SettingCnpj.Trim().Length == 14 ? "CNPJ" : "CPF") + ">" +
            "<mod>55</mod>" +
            "<serie>" + Convert.ToInt32(xSerie).ToString().Trim() + "</serie>" +
            "<nNFIni>" + Convert.ToInt32(xNotaInicial).ToString().Trim() + "</nNFIni>" +
            "<nNFFin>" + Convert.ToInt32(xNotaFinal).ToString().Trim() + "</nNFFin>" +
            "<xJust>" + xJustificativa.Trim() + "</xJust>" +
            "</infInut>" +
            "</inutNFe>";

            //salvar o dados em arquivo
            string vXmlNfeDadosMsg = vPastaXMLEnvio + @"\" + xChave.Substring(2) + "-ped-inu.xml";
            StreamWriter objSw = File.CreateText(vXmlNfeDadosMsg);
            objSw.Write(cArqXML);
            objSw.Close();
            return vXmlNfeDadosMsg;
        }
		public void Consulta(string chave_)
		{
			/* Criando o xml de pedido de Consulta da NFE */
			vXmlNfeDadosMsg = CriarArqXMLConsulta(chave_);
			/* Configuração do objeto para solicitar os dados da consulta do protocolo */
			DefObjConsulta();
			/* Enviando o XML da consulta do protocolo de autorização para o SEFAZ */
			if (acessa_sefaz("CONSULTA", "-ped-sit", "-sit", "N"))
			{
				//apagar todos os erros
				DeletarArqXMLErro(vPastaXMLErro, "-sit -ped-sit", "CONSULTA");
				//deletar o que foi criado
				MoveDeleteArq(vPastaXMLEnvio, vXmlNfeDadosMsg, "D");
			}
		}
		private string CriarArqXMLConsulta(string xChave)
		{
			string cArqXML = "";
			// Only versions "3.10" and "4.00" produce content. For any other version, an empty
			// file is still written and its path returned.
			if (cVersaoDados == "3.10")
			{
				cArqXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
				"<consSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"3.10\">" +
				"<tpAmb>" + vAmbiente.ToString() + "</tpAmb>" +
				"<xServ>CONSULTAR</xServ>" +
				"<chNFe>" + xChave.Trim() + "</chNFe>" +
				"</consSitNFe>";
			}
			else if (cVersaoDados == "4.00")
			{
				cArqXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
				"<consSitNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" +
				"<tpAmb>" + vAmbiente.ToString() + "</tpAmb>" +
				"<xServ>CONSULTAR</xServ>" +
				"<chNFe>" + xChave.Trim() + "</chNFe>" +
				"</consSitNFe>";
			}
			// The file name is the trimmed access key followed by "-ped-sit.xml".
			string sFileName = vPastaXMLEnvio + @"\" + xChave.Trim() + "-ped-sit.xml";
			//salvar o dados em arquivo
			StreamWriter objSw = File.CreateText(sFileName);
			objSw.Write(cArqXML);
			objSw.Close();
			return sFileName;
		}
		//metodos

		/// <summary>
		/// Método que irá selecionar o certificado digital.
		/// </summary>
		/// <returns>True - sucesso  / False - Falha</returns>
		public bool SelecionarCertificado()
		{
			X509Certificate2 x509Cert = new X509Certificate2();
			X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
			store.Open(OpenFlags.OpenExistingOnly);
			X509Certificate2Collection collection = (X509Certificate2Collection)store.Certificates;

			// Somente certificados válidos a partir da data que o aplicativo rodar.
			collection = collection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
			// Somente os certificados que permitem assinatura digital.
			X509Certificate2Collection collection1 = (X509Certificate2Collection)collection.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
			X509Certificate2Collection collection2 = X509Certificate2UI.SelectFromCollection(collection1, "Certificado(s) Digital(is) disponível(is)", "Selecione o certificado digital para uso no aplicativo", X509SelectionFlag.SingleSelection);
			// A cancelled dialog also returns an empty collection, and oCertificado then keeps its
			// previous value.
			if (collection2.Count == 0)
			{
				string mensagem = "Nenhum certificado digital foi selecionado ou o certificado selecionado está com problemas.";
				System.Windows.Forms.MessageBox.Show(mensagem, "Advertência", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return false;
			}
			x509Cert = collection2[0];
			oCertificado = x509Cert;
			return true;
		}
		/// <summary>
		/// Método para assinar o XML passado no parâmetro
		/// </summary>
		/// <param name="pArqXMLAssinar">Arquivo XML que será assinado - Tem que ser o caminho completo</param>
		/// <param name="pUri">TAG que será assinada pelo certificado digital</param>
		/// <param name="pCertificado">Certificado Digital</param>
		public void Assinar(string pArqXMLAssinar, string pUri, X509Certificate2 pCertificado)
		{
			StreamReader objStreamReader = File.OpenText(pArqXMLAssinar);
			string cStringXML = objStreamReader.ReadToEnd();
			objStreamReader.Close();
			vResultado = 0;
			vResultadoString = "Assinatura realizada com sucesso";

			try
			{
				string _subjectName = "";
				if (pCertificado != null)
				{
					_subjectName = pCertificado.Subject.ToString();
				}
				X509Certificate2 X509Cert = new X509Certificate2();
				X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
				store.Open(OpenFlags.OpenExistingOnly);
				X509Certificate2Collection collection = (X509Certificate2Collection)store.Certificates;
				// The certificate is looked up again by subject name in the user's store, and the
				// first match is used when several share that subject.
				X509Certificate2Collection collection1 = (X509Certificate2Collection)collection.Find(X509FindType.FindBySubjectDistinguishedName, _subjectName, false);
				if (collection1.Count == 0)
				{
					vResultado = 2;
					vResultadoString = "Problemas no certificado digital";
				}
				else
				{
					X509Cert = collection1[0];
					// Pega a chave privada do certificado digital
					string chave = X509Cert.GetKeyAlgorithm().ToString();
					XmlDocument XMLDoc = new XmlDocument();
					// Whitespace is dropped on load, and the signature is computed over that
					// whitespace-free document. That is also the form saved back to disk, so the
					// saved text matches what was signed.
					XMLDoc.PreserveWhitespace = false;

					// Carrega o arquivo XML a ser assinado
					try
					{
						XMLDoc.LoadXml(cStringXML);
						// Verifica se a tag a ser assinada existe dentro do arquivo XML e se existe somente uma ocorrencia
						int qtdeContemUri = XMLDoc.GetElementsByTagName(pUri).Count;

						if (qtdeContemUri == 0)
						{
							vResultado = 4;
							vResultadoString = "A tag de assinatura " + pUri.Trim() + " não existe";
						}
						else if (qtdeContemUri > 1)
						{
							vResultado = 5;
							vResultadoString = "A tag de assinatura " + pUri.Trim() + " não é unica";
						}
						else
						{
							// Assina o arquivo XML.
							try
							{
								// Cria o objeto SignedXml
								SignedXml signedXml = new SignedXml(XMLDoc);
								signedXml.SigningKey = X509Cert.GetRSAPrivateKey();
								// A NF-e exige RSA-SHA1 e SHA1; o SignedXml (Mono, .NET 4.7.1+) assume SHA-256
								signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
								System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();

								// Pega o uri que deve ser assinada
								XmlAttributeCollection _Uri = XMLDoc.GetElementsByTagName(pUri).Item(0).Attributes;
								foreach (XmlAttribute _atributo in _Uri)
								{
									if (_atributo.Name == "Id")
									{
										// The reference points at the element's Id attribute; an
										// element with no Id attribute leaves reference.Uri unset.
										reference.Uri = "#" + _atributo.InnerText;
									}
								}

								// Adiciona a transformacao do enveloped no objeto reference
								XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
								// The enveloped transform keeps the Signature element out of its
								// own digest. The canonical transform follows it so the digest
								// does not depend on formatting.
								reference.AddTransform(env);

								XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
								reference.AddTransform(c14);
								reference.DigestMethod = SignedXml.XmlDsigSHA1Url;

								// Adiciona o objeto reference ao SignedXml.
								signedXml.AddReference(reference);

								// Cria o objeto KeyInfo
								KeyInfo keyInfo = new KeyInfo();

								// Carrega o certificado a key info.
								keyInfo.AddClause(new KeyInfoX509Data(X509Cert));

								// Adiciona the KeyInfo ao objeto Signature XML.
								signedXml.KeyInfo = keyInfo;

								// Calcula a assinatura do documento
								signedXml.ComputeSignature();

								// Recupera a representação do objeto Signature no XML
								XmlElement xmlDigitalSignature = signedXml.GetXml();

								// Insire o elemento no XML original
								XMLDoc.DocumentElement.AppendChild(XMLDoc.ImportNode(xmlDigitalSignature, true));
								this.XMLDoc = new XmlDocument();
								this.XMLDoc.PreserveWhitespace = false;
								this.XMLDoc = XMLDoc;
								// retorno_evento reads this string later to build the distribution
								// file, so it must hold the signed text.
								vXMLStringAssinado = this.XMLDoc.OuterXml;

								// Salva o XML no arquivo
								StreamWriter objStreamWriter = File.CreateText(pArqXMLAssinar);
								objStreamWriter.Write(vXMLStringAssinado);
								objStreamWriter.Close();
							}
							catch (Exception ex)
							{
								vResultado = 6;
								vResultadoString = "Erro ao assinar o documento - " + ex.Message;
							}
						}
					}
					catch (Exception ex)
					{
						vResultado = 3;
						vResultadoString = "XML mal formado - " + ex.Message;
					}
				}
			}
			catch (Exception ex)
			{
				vResultado = 1;
				vResultadoString = "Problema ao acessar o certificado digital" + ex.Message;
			}
		}
		public void Assinar2(string pArqXMLAssinar, string pUri, X509Certificate2 pCertificado)
		{
			StreamReader objStreamReader = File.OpenText(pArqXMLAssinar);
			string cStringXML = objStreamReader.ReadToEnd();
			objStreamReader.Close();

			vResultado = 0;
			vResultadoString = "Assinatura realizada com sucesso";

			try
			{
				string _subjectName = "";
				if (pCertificado != null)
				{
					_subjectName = pCertificado.Subject.ToString();
				}
				X509Certificate2 X509Cert = new X509Certificate2();
				X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
				store.Open(OpenFlags.OpenExistingOnly);
				X509Certificate2Collection collection = (X509Certificate2Collection)store.Certificates;
				X509Certificate2Collection collection1 = (X509Certificate2Collection)collection.Find(X509FindType.FindBySubjectDistinguishedName, _subjectName, false);
				if (collection1.Count == 0)
				{
					vResultado = 2;
					vResultadoString = "Problemas no certificado digital";
				}
				else
				{
					X509Cert = collection1[0];
					// Pega a chave privada do certificado digital
					string chave = X509Cert.GetKeyAlgorithm().ToString();
					XmlDocument XMLDoc = new XmlDocument();
					XMLDoc.PreserveWhitespace = false;

					// Carrega o arquivo XML a ser assinado
					try
					{
						XMLDoc.LoadXml(cStringXML);
						// Verifica se a tag a ser assinada existe dentro do arquivo XML e se existe somente uma ocorrencia
						int qtdeContemUri = XMLDoc.GetElementsByTagName(pUri).Count;
						if (qtdeContemUri == 0)
						{
							vResultado = 4;
							vResultadoString = "A tag de assinatura " + pUri.Trim() + " não existe";
						}
						else if (qtdeContemUri > 1)
						{
							vResultado = 5;
							vResultadoString = "A tag de assinatura " + pUri.Trim() + " não é unica";
						}
						else
						{
							// Assina o arquivo XML.
							try
							{
								// Cria o objeto SignedXml
								SignedXml signedXml = new SignedXml(XMLDoc);
								// Same steps as Assinar except the key comes from PrivateKey and
								// the signature is placed inside the root's second child node.
								signedXml.SigningKey = X509Cert.PrivateKey;
								System.Security.Cryptography.Xml.Reference reference = new System.Security.Cryptography.Xml.Reference();

								// Pega o uri que deve ser assinada
								XmlAttributeCollection _Uri = XMLDoc.GetElementsByTagName(pUri).Item(0).Attributes;
								foreach (XmlAttribute _atributo in _Uri)
								{
									if (_atributo.Name == "Id")
									{
										reference.Uri = "#" + _atributo.InnerText;
									}
								}

								// Adiciona a transformacao do enveloped no objeto reference
								XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
								reference.AddTransform(env);

								XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
								reference.AddTransform(c14);

								// Adiciona o objeto reference ao SignedXml.
								signedXml.AddReference(reference);

								// Cria o objeto KeyInfo
								KeyInfo keyInfo = new KeyInfo();

								// Carrega o certificado a key info.
								keyInfo.AddClause(new KeyInfoX509Data(X509Cert));

								// Adiciona the KeyInfo ao objeto Signature XML.
								signedXml.KeyInfo = keyInfo;

								// Calcula a assinatura do documento
								signedXml.ComputeSignature();

								// Recupera a representação do objeto Signature no XML
								XmlElement xmlDigitalSignature = signedXml.GetXml();

								// Insire o elemento no XML original
								XMLDoc.DocumentElement.ChildNodes[1].AppendChild(XMLDoc.ImportNode(xmlDigitalSignature, true));

								// Libera o documento XML assinado para o objeto tipo string
								this.XMLDoc = new XmlDocument();
								this.XMLDoc.PreserveWhitespace = false;
								this.XMLDoc = XMLDoc;
								vXMLStringAssinado = this.XMLDoc.OuterXml;

								// Salva o XML no arquivo
								StreamWriter objStreamWriter = File.CreateText(pArqXMLAssinar);
								objStreamWriter.Write(vXMLStringAssinado);
								objStreamWriter.Close();
							}
							catch (Exception ex)
							{
								vResultado = 6;
								vResultadoString = "Erro ao assinar o documento - " + ex.Message;
							}
						}
					}
					catch (Exception ex)
					{
						vResultado = 3;
						vResultadoString = "XML mal formado - " + ex.Message;
					}
				}
			}
			catch (Exception ex)
			{
				vResultado = 1;
				vResultadoString = "Problema ao acessar o certificado digital" + ex.Message;
			}
		}

		public void ValidarXML(string cRotaArqXML, string cRotaArqSchema)
		{
			bool ArqXMLExiste = File.Exists(cRotaArqXML);
			bool ArqSchemaExiste = File.Exists(cRotaArqSchema);

			if (ArqXMLExiste & ArqSchemaExiste)
			{
				System.Xml.Schema.XmlSchemaSet schemas = new System.Xml.Schema.XmlSchemaSet();
				// The schema is registered under the NFe namespace, so documents in any other
				// namespace are not matched by it.
				schemas.Add("http://www.portalfiscal.inf.br/nfe", cRotaArqSchema);

				XmlReaderSettings settings = new XmlReaderSettings();
				settings.Schemas = schemas;
				settings.ValidationType = ValidationType.Schema;
				settings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(reader_ValidationEventHandler);

				// Cleared before the pass, so a non-empty value afterwards means the handler
				// reported at least one schema problem.
				cErro = "";
				using (XmlReader reader = XmlReader.Create(cRotaArqXML, settings))
				{
					// Parse the file. 
					while (reader.Read()) ;
				}
				// Retorno codes: 0 valid, 1 schema errors, 2 XML file missing, 3 schema missing.
				// The XML file is checked first.
				Retorno = 0;
				RetornoString = "";

				if (cErro != "")
				{
					Retorno = 1;
					RetornoString = "Início da validação...\r\n\r\n";
					RetornoString += cErro;
					RetornoString += "\r\n...Final da validação";
				}
			}
			else
			{
				if (!ArqXMLExiste)
				{
					Retorno = 2;
					RetornoString = "Arquivo XML não foi encontrato";
				}
				else if (!ArqSchemaExiste)
				{
					Retorno = 3;
					RetornoString = "Arquivo XSD (schema) não foi encontrato";
				}
			}
		}

		private void reader_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
		{
			cErro = "Linha: " + e.Exception.LineNumber.ToString() + " Coluna: " + e.Exception.LinePosition.ToString() + " Erro: " + e.Exception.Message + "\r\n";
		}
		/// <summary>
		/// Método para identificar o Tipo de arquivo XML passado no parâmetro
		/// </summary>
		/// <param name="cRotaArqXML">XML a ser identificado</param>
		public void TipoArquivoXML(string cRotaArqXML)
		{
			nRetornoTipoArq = 0;
			cRetornoTipoArq = "";
			cArquivoSchema = "";
			// Verifica se o arquivo XML existe
			if (File.Exists(cRotaArqXML))
			{
				// Malformed XML makes Read throw, and nothing here catches it.
				XmlTextReader objXmlTextReader = new XmlTextReader(cRotaArqXML);
				// Abre o XML e verifica os elementos
				while (objXmlTextReader.Read())
				{
					// Funciona da seguinte forma:   objxmlTextReader.NodeType mostra o tipo da linha atual onde XmlNodeType.Element é o tipo elemento que é o nome da TAG
					// Se encontrar um elemento, ele pega o nome do elemento e testa se esta de acordo com algum XML conhecido
					if (objXmlTextReader.NodeType == XmlNodeType.Element)
					{
						//_______________________________________________NOTA ELETRONICA__________________________________________
						if (objXmlTextReader.Name == "NFe")
						{
							// The first recognized element ends the scan. For a batch, enviNFe is
							// the root and is met before any nested NFe, so the batch wins.
							nRetornoTipoArq = 1;
							cRetornoTipoArq = "XML de Nota Fiscal Eletrônica";
							// When cVersaoDados is neither "3.10" nor "4.00", the type is still
							// set but cArquivoSchema stays empty.
							if (cVersaoDados == "3.10")
								cArquivoSchema = "nfe_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "nfe_v4.00.xsd";
						}
						// Envio do LOTE da NFE 
						else if (objXmlTextReader.Name == "enviNFe")
						{
							nRetornoTipoArq = 2;
							cRetornoTipoArq = "XML de Envio de Lote de Notas Fiscais Eletrônicas";
							if (cVersaoDados == "3.10")
								cArquivoSchema = "enviNFe_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "enviNFe_v4.00.xsd";
						}
						// Cancelamento da NFE
						else if (objXmlTextReader.Name == "cancNFe")
						{
							nRetornoTipoArq = 3;
							cRetornoTipoArq = "XML de Cancelamento de Nota Fiscal Eletrônica";
							if (cVersaoDados == "3.10")
								cArquivoSchema = "cancNFe_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "cancNFe_v4.00.xsd";
						}
						// Inutilização da numeração das NFEs
						else if (objXmlTextReader.Name == "inutNFe")
						{
							nRetornoTipoArq = 4;
							cRetornoTipoArq = "XML de Inutilização de Numerações de Notas Fiscais Eletrônicas";
							if (cVersaoDados == "3.10")
								cArquivoSchema = "inutNFe_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "inutNFe_v4.00.xsd";
						}
						// Verifica a situação da NFE (em processamento ou denegada) ou consulta do protocolo
						else if (objXmlTextReader.Name == "consSitNFe")
						{
							nRetornoTipoArq = 5;
							cRetornoTipoArq = "XML de Consulta da Situação da Nota Fiscal Eletrônica";
							if (cVersaoDados == "3.10")
								cArquivoSchema = "consSitNFe_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "consSitNFe_v4.00.xsd";
						}
						// Verifica o processamento do Lote enviado
						else if (objXmlTextReader.Name == "consReciNFe")
						{
							nRetornoTipoArq = 6;
							cRetornoTipoArq = "XML de Consulta do Recibo do Lote de Notas Fiscais Eletrônicas";
							if (cVersaoDados == "3.10")
								cArquivoSchema = "consReciNfe_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "consReciNFe_v4.00.xsd";
						}
						// Verifica status do serviço da SEFAZ
						else if (objXmlTextReader.Name == "consStatServ")
						{
							nRetornoTipoArq = 7;
							cRetornoTipoArq = "XML de Consulta da Situação do Serviço da Nota Fiscal Eletrônica";
							if (cVersaoDados == "3.10")
								cArquivoSchema = "consStatServ_v3.10.xsd";
							else if (cVersaoDados == "4.00")
								cArquivoSchema = "consStatServ_v4.00.xsd";
						}

						// Identificou o arquivo?
						if (nRetornoTipoArq != 0)
						{
							// Sai do While
							break;
						}

					}
				}
				// fecha o arquivo XML
				objXmlTextReader.Close();
			}//Verifica se o arquivo existe
			else
			{
				// 100 means the file is missing. 101 below means the file was read to the end
				// without a known element.
				nRetornoTipoArq = 100;
				cRetornoTipoArq = "Arquivo XML não foi encontrado";
			}

			// Arquivo não identificado. Este é o último teste
			if (nRetornoTipoArq == 0)
			{
				nRetornoTipoArq = 101;
				cRetornoTipoArq = "Não foi possível identificar o arquivo XML";
			}
		}//TipoArquivoXML
	}
}
