/*
 * Sends signed NF-e and NFC-e XML files to SEFAZ through the nota_eletronica and
 * nota_eletronica_nfce transports, records each outcome in the nota table, files authorized notes,
 * and cancels authorized notes. ColocaConfigClassNota must run first: it rebuilds both transports
 * from the screen and the certificate, and the other methods read their folders and return XML
 * from them. EnviarNotaSefaz either handles the synchronous answer or passes the receipt to
 * ConsultaProtocolo. Both paths end in Protocola, which writes the procNFe file and updates the
 * database, or in Rejeita, which stores the reason. The shared chave_acesso field selects the note
 * and is overwritten while receipt results are processed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Npgsql;
using nota;

namespace Mestre.classes
{
    public partial class monta_nfe
    {
        // transporte da NF-e e da NFC-e, preparado por ColocaConfigClassNota
        nota_eletronica nfe;
        nota_eletronica_nfce nfce;

        /// <summary> Certificado da empresa (configuração certificado_nfe) no repositório do usuário; null se não há. </summary>
        public X509Certificate2 pega_certificado()
        {
            // Searches the current user's personal store, and OpenExistingOnly keeps the call from
            // creating a store that is not there.
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            // The match is on the exact subject distinguished name from the settings; passing
            // false for validOnly also returns expired certificates, so the expiry check below can
            // still read one.
            X509Certificate2Collection encontrados = store.Certificates.Find(X509FindType.FindBySubjectDistinguishedName, Mestre.Properties.Settings.Default.certificado_nfe, false);
            store.Close();
            return encontrados.Count == 0 ? null : encontrados[0];
        }

        /// <summary> Data de vencimento do certificado da empresa (texto de data; hoje se não há certificado). </summary>
        public string verifica_prazo_validade_certificado()
        {
            X509Certificate2 certificado = pega_certificado();
            // With no certificate this returns today at midnight, e.g. "…00:00:00", so callers see
            // an already-due date rather than an error.
            return (certificado == null ? DateTime.Today : certificado.NotAfter).ToString("dd/MM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Prepara o transporte (nota_eletronica e nota_eletronica_nfce) com a configuração da tela:
        /// certificado, ambiente, UF do emitente, tipo de emissão e versão do XML.
        /// </summary>
        public void ColocaConfigClassNota()
        {
            dynamic tela = Tela();
            ConfiguracoesNFe config = tela.Configuracoes;
            DataRow[] emitente = tela.drEmitente;
            // The "0" prefix makes an empty or unknown state convert to 0 instead of throwing,
            // while a code such as "35" becomes "035" and then 35.
            int uf = Convert.ToInt32("0" + CodigoUF(emitente != null && emitente.Length > 0 ? emitente[0]["estado"].ToString() : ""));
            // Appending "1" and taking the first character turns an empty combo into emission type
            // 1, while text starting with "9" gives 9.
            int tpEmis = Convert.ToInt32((((string)tela.cbTipoEmissao.Text).Trim() + "1").Substring(0, 1));
            X509Certificate2 certificado = pega_certificado();

            // Both transports are created again on every call, so settings changed on screen take
            // effect and any earlier return XML is dropped; both share the same certificate,
            // environment, state and emission type.
            nfe = new nota_eletronica(versao_xml);
            nfe.oCertificado = certificado;
            nfe.vAmbiente = config.Ambiente_nota;
            nfe.vUF = uf;
            nfe.TpEmis = tpEmis;

            nfce = new nota_eletronica_nfce(versao_xml);
            nfce.oCertificado = certificado;
            nfce.vAmbiente = config.Ambiente_nota;
            nfce.vUF = uf;
            nfce.TpEmis = tpEmis;
        }

        /// <summary>
        /// Model is read from the two characters at index 20 of a 44-character key; a key with "65"
        /// there is treated as NFC-e, and any other length or value as NF-e.
        /// </summary>
        bool EhNFCe(string chave) { return chave.Length == 44 && chave.Substring(20, 2) == "65"; }

        /// <summary>
        /// Envia ao SEFAZ a nota assinada de chave_acesso (lote com número do parâmetro 46, resposta
        /// síncrona) e registra o resultado: autorizada, grava protocolo, procNFe em enviados e o XML em
        /// atividade_economica; rejeitada, grava o motivo na nota. Devolve se foi autorizada.
        /// </summary>
        public bool EnviarNotaSefaz()
        {
            dynamic tela = Tela();
            try
            {
                ColocaConfigClassNota();
                bool consumidor = EhNFCe(chave_acesso);
                // The signed file is expected in the transport's envio folder as key plus
                // "-nfce.xml" or "-nfe.xml"; a missing file turns into the error recorded by the
                // catch below.
                string arquivo = (consumidor ? nfce.vPastaXMLEnvio : nfe.vPastaXMLEnvio) + "\\" + chave_acesso + (consumidor ? "-nfce.xml" : "-nfe.xml");
                if (!File.Exists(arquivo))
                    throw new Exception("XML da nota " + nota_gerando + " não encontrado para envio: " + arquivo);
                string assinado = File.ReadAllText(arquivo);
                int lote = ProximoNumero(46, true);

                string retorno;
                if (consumidor)
                {
                    nfce.Recepcao(assinado, lote, (string)tela.Name);
                    retorno = nfce.vStrXmlRetorno;
                    // An empty return XML means the transport got no answer, so its ErroRetorno
                    // text is raised and stored as the note's reason.
                    if (string.IsNullOrEmpty(retorno)) throw new Exception(nfce.ErroRetorno);
                }
                else
                {
                    nfe.Recepcao(assinado, lote, (string)tela.Name, "1");
                    retorno = nfe.vStrXmlRetorno;
                    if (string.IsNullOrEmpty(retorno)) throw new Exception(nfe.ErroRetorno);
                }

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(retorno);
                // Campo returns the first cStat in document order, which is the batch envelope's
                // status and not the one inside protNFe.
                string cStat = Campo(doc, "cStat");
                // For status 103 the receipt and batch are stored on the note first, so a later
                // receipt query still works if the one below fails.
                if (cStat == "103")
                {
                    GravaNota(chave_acesso, "recibo_nfe", Campo(doc, "nRec"), lote);
                    return ConsultaProtocolo(Campo(doc, "nRec"), lote);
                }
                XmlNode prot = doc.SelectSingleNode("//*[local-name()='protNFe']");
                // Only status 104 carrying a protNFe goes on to Protocola; every other combination
                // stores "cStat - xMotivo" as the rejection reason.
                if (cStat != "104" || prot == null)
                    return Rejeita(chave_acesso, cStat + " - " + Campo(doc, "xMotivo"), lote);
                return Protocola(prot, assinado, lote);
            }
            catch (Exception ex)
            {
                // Any failure is logged and its message, cut to 255 characters, is stored on the
                // note; lote 0 leaves lote_nfe unchanged because GravaNota only sets it for lote >
                // 0.
                new sql_padrao1().relata_erros((string)tela.Name, ex.Message, "monta_nfe.EnviarNotaSefaz()", ex.StackTrace);
                GravaNota(chave_acesso, "motivo_erro_retorno_nfe", Texto(ex.Message, 255), 0);
                return false;
            }
        }

        /// <summary>
        /// Consulta o resultado do lote pelo recibo (assíncrono) e registra cada nota autorizada dele.
        /// </summary>
        public bool ConsultaProtocolo(string recibo, int lote)
        {
            // Configures the transports when this is called on its own, without a preceding send.
            if (nfe == null)
                ColocaConfigClassNota();
            bool consumidor = EhNFCe(chave_acesso);
            if (consumidor) nfce.RetRecepcao(recibo); else nfe.RetRecepcao(recibo);
            string retorno = consumidor ? nfce.vStrXmlRetorno : nfe.vStrXmlRetorno;
            if (string.IsNullOrEmpty(retorno))
                return false;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(retorno);
            bool autorizada = false;
            // One receipt can hold several protNFe nodes, so each is handled with its own key and
            // its own signed XML.
            foreach (XmlNode prot in doc.SelectNodes("//*[local-name()='protNFe']"))
            {
                string chave = Campo(prot, "chNFe");
                // chave_acesso is moved to each protocol's key, so it ends on the last one and the
                // rejection below uses that key.
                chave_acesso = chave;
                // |= makes the result true when at least one note of the batch was authorized.
                autorizada |= Protocola(prot, AssinadoGuardado(chave), lote);
            }
            // With no protNFe at all, any status other than 105 is stored as a rejection, while
            // 105 leaves the note unchanged.
            if (doc.SelectNodes("//*[local-name()='protNFe']").Count == 0 && Campo(doc, "cStat") != "105")
                Rejeita(chave_acesso, Campo(doc, "cStat") + " - " + Campo(doc, "xMotivo"), lote);
            return autorizada;
        }

        /// <summary> Protocolo da NFC-e vindo de uma consulta (retConsSitNFe lido num DataSet). </summary>
        public void VerificaProtocolaXMLNFCe(DataSet ds)
        {
            // A consultation with no infProt table carries no protocol, so nothing is recorded.
            if (!ds.Tables.Contains("infProt"))
                return;
            if (nfe == null)
                ColocaConfigClassNota();
            // Only the first infProt row is used.
            DataRow inf = ds.Tables["infProt"].Rows[0];
            string chave = inf["chNFe"].ToString();
            chave_acesso = chave;
            // Rebuilds a protNFe element from the DataSet so Protocola can read it the same way it
            // reads a SEFAZ answer; only element-mapped, non-null columns are written, and their
            // values are XML-escaped.
            StringBuilder prot = new StringBuilder("<protNFe versao=\"4.00\" xmlns=\"" + ns + "\"><infProt>");
            foreach (DataColumn c in ds.Tables["infProt"].Columns)
                if (c.ColumnMapping == MappingType.Element && inf[c] != DBNull.Value)
                    prot.Append("<" + c.ColumnName + ">" + System.Security.SecurityElement.Escape(inf[c].ToString()) + "</" + c.ColumnName + ">");
            prot.Append("</infProt></protNFe>");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(prot.ToString());
            // Lote 0 is passed, so the protocol update writes lote_nfe as 0.
            Protocola(doc.DocumentElement, AssinadoGuardado(chave), 0);
        }

        // o XML assinado da nota: ainda em envio ou já movido para enviados
        string AssinadoGuardado(string chave)
        {
            bool consumidor = EhNFCe(chave);
            string final = consumidor ? "-nfce.xml" : "-nfe.xml";
            string envio = (consumidor ? nfce.vPastaXMLEnvio : nfe.vPastaXMLEnvio) + "\\" + chave + final;
            // The envio folder is checked first because Protocola removes the file from there once
            // it is filed.
            if (File.Exists(envio))
                return File.ReadAllText(envio);
            // Otherwise the enviados tree is searched, including its month subfolders, and the
            // first file with the exact name is read.
            string enviados = consumidor ? nfce.vPastaXMLEnviados : nfe.vPastaXMLEnviados;
            if (Directory.Exists(enviados))
                foreach (string a in Directory.GetFiles(enviados, chave + final, SearchOption.AllDirectories))
                    return File.ReadAllText(a);
            // Returns an empty string when the file is in neither place, and then the procNFe
            // holds only the protocol.
            return "";
        }

        bool Protocola(XmlNode prot, string assinado, int lote)
        {
            // Campo searches inside the given protNFe, so here cStat is the note's own status.
            string chave = Campo(prot, "chNFe"), cStat = Campo(prot, "cStat");
            if (cStat != "100")
                return Rejeita(chave, cStat + " - " + Campo(prot, "xMotivo"), lote);
            string protocolo = Campo(prot, "nProt");
            // Drops the XML declaration of the signed file, e.g. "<?xml …?><NFe…" becomes "<NFe…",
            // so it can be embedded inside nfeProc.
            if (assinado.StartsWith("<?xml")) assinado = assinado.Substring(assinado.IndexOf("?>") + 2);
            string proc = "<?xml version=\"1.0\" encoding=\"utf-8\"?><nfeProc versao=\"4.00\" xmlns=\"" + ns + "\">" + assinado + prot.OuterXml + "</nfeProc>";

            bool consumidor = EhNFCe(chave);
            // Filed notes go into a subfolder of enviados named by the current year and month
            // (yyyyMM), created when absent.
            string pasta = (consumidor ? nfce.vPastaXMLEnviados : nfe.vPastaXMLEnviados) + "\\" + DateTime.Now.ToString("yyyyMM");
            Directory.CreateDirectory(pasta);
            // Written as UTF-8 without a byte order mark, matching the declaration at the start of
            // proc.
            File.WriteAllText(pasta + "\\" + chave + "-procNFe.xml", proc, new UTF8Encoding(false));
            // File.Delete does nothing when the file is absent, so both deletes only remove a
            // leftover copy of the signed file from the month folder and from envio.
            File.Delete(pasta + "\\" + chave + (consumidor ? "-nfce.xml" : "-nfe.xml"));
            File.Delete((consumidor ? nfce.vPastaXMLEnvio : nfe.vPastaXMLEnvio) + "\\" + chave + (consumidor ? "-nfce.xml" : "-nfe.xml"));

            int empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
            // Authorization clears the receipt and any earlier error reason while storing the
            // protocol and batch.
            NpgsqlCommand nota = new NpgsqlCommand("UPDATE nota SET protocolo_nfe = @protocolo, recibo_nfe = '', motivo_erro_retorno_nfe = '', lote_nfe = @lote " +
                " WHERE empresa_id = @empresa AND nfe_chave_acesso = @chave");
            nota.Parameters.AddWithValue("protocolo", protocolo);
            nota.Parameters.AddWithValue("lote", lote);
            nota.Parameters.AddWithValue("empresa", empresa);
            nota.Parameters.AddWithValue("chave", chave);
            // The same model code, 21 for NFC-e and 9 otherwise, is used here and for the reversal
            // in Cancela.
            int modelo = consumidor ? 21 : 9;
            // Earlier archive rows of this note with situacao 8 or 27 are deleted before the
            // insert, so filing the same note twice leaves a single row.
            NpgsqlCommand apaga = new NpgsqlCommand("DELETE FROM atividade_economica WHERE empresa_id = @empresa AND nota = @nota AND modelo_nota = @modelo AND situacao IN (8, 27)");
            NpgsqlCommand arquivo = new NpgsqlCommand("INSERT INTO atividade_economica(empresa_id, nota, xml, situacao, email, cliente_id, data_emissao, data_hora_autorizacao, total, pedido, uso, modelo_nota) " +
                " SELECT empresa_id, nota, @xml, 8, false, cliente_id, data_emissao, now(), total, pedido, uso, modelo_nota FROM nota WHERE empresa_id = @empresa AND nfe_chave_acesso = @chave LIMIT 1");
            foreach (NpgsqlCommand c in new[] { apaga, arquivo })
            {
                c.Parameters.AddWithValue("empresa", empresa);
                c.Parameters.AddWithValue("chave", chave);
                // The note number comes from the nine characters at index 25 of the key, e.g.
                // "000001234" gives 1234.
                c.Parameters.AddWithValue("nota", Convert.ToInt32(chave.Substring(25, 9)));
                c.Parameters.AddWithValue("modelo", modelo);
                c.Parameters.AddWithValue("xml", proc);
            }
            // The commands run in this order, so the delete comes before the insert that copies
            // the note's fields from the nota table.
            new comandos_sql().RetornaUpdate(new List<NpgsqlCommand> { nota, apaga, arquivo });
            return true;
        }

        /// <summary>
        /// Always returns false, so callers can return its result directly as "not authorized".
        /// </summary>
        bool Rejeita(string chave, string motivo, int lote)
        {
            GravaNota(chave, "motivo_erro_retorno_nfe", Texto(motivo, 255), lote);
            return false;
        }

        // grava um campo (recibo ou motivo) na nota da chave
        void GravaNota(string chave, string campo, string valor, int lote)
        {
            // The column name is concatenated into the SQL, and lote_nfe is only updated for a
            // positive lote.
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE nota SET " + campo + " = @valor" + (lote > 0 ? ", lote_nfe = @lote" : "") +
                " WHERE empresa_id = @empresa AND nfe_chave_acesso = @chave");
            cmd.Parameters.AddWithValue("valor", valor ?? "");
            cmd.Parameters.AddWithValue("lote", lote);
            cmd.Parameters.AddWithValue("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
            cmd.Parameters.AddWithValue("chave", chave ?? "");
            new comandos_sql().RetornaUpdate(new List<NpgsqlCommand> { cmd });
        }

        /// <summary>
        /// Matches by local name at any depth, so namespaces are ignored; the first match in
        /// document order wins, and an absent element gives "".
        /// </summary>
        static string Campo(XmlNode no, string nome)
        {
            XmlNode n = no.SelectSingleNode(".//*[local-name()='" + nome + "']");
            return n == null ? "" : n.InnerText;
        }

        /// <summary> Situação do serviço da NFC-e no SEFAZ (xMotivo do status). </summary>
        public string consulta_statusNFCe(int tpEmis, int ambiente, int vUF)
        {
            // Uses its own instance, so the configured nfce field is left untouched.
            nota_eletronica_nfce servico = new nota_eletronica_nfce(versao_xml);
            servico.oCertificado = pega_certificado();
            servico.vAmbiente = ambiente;
            servico.vUF = vUF;
            servico.TpEmis = tpEmis;
            return servico.VerStatusServico();
        }

        /// <summary>
        /// Cancela a NF-e autorizada (evento 110111 com a justificativa) e, homologado, marca a nota
        /// cancelada e estorna o financeiro dela no caixa informado.
        /// </summary>
        public void cancelar_nota(int tpEmis, int nota, string chave, string protocolo, string justificativa, int caixa_id)
        {
            Cancela(false, tpEmis, nota, chave, protocolo, justificativa, caixa_id);
        }

        /// <summary> O mesmo para a NFC-e. </summary>
        public void cancelar_nfce(int tpEmis, int nota, string chave, string protocolo, string justificativa, int caixa_id)
        {
            Cancela(true, tpEmis, nota, chave, protocolo, justificativa, caixa_id);
        }

        /// <summary>
        /// Both public cancellation methods end here; the flag selects the transport and the model
        /// code for the reversal.
        /// </summary>
        void Cancela(bool consumidor, int tpEmis, int numero, string chave, string protocolo, string justificativa, int caixa_id)
        {
            dynamic tela = Tela();
            ColocaConfigClassNota();
            int empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
            string cnpj = Numeros(Mestre.Properties.Settings.Default.SettingCnpj);
            bool homologado;
            string erro;
            if (consumidor)
            {
                // The caller's emission type overrides the one ColocaConfigClassNota took from the
                // screen.
                nfce.TpEmis = tpEmis;
                nfce.Tipo_Cancelamento = 2;
                nfce.evento(chave, 1, "110111", justificativa, cnpj, protocolo);
                nfce.retorno_evento(empresa.ToString());
                homologado = nfce.sucesso_cancelamento_eventos;
                erro = nfce.ErroRetorno;
            }
            else
            {
                nfe.TpEmis = tpEmis;
                nfe.Tipo_Cancelamento = 2;
                nfe.evento(chave, 1, "110111", justificativa, cnpj, protocolo);
                nfe.retorno_evento(empresa.ToString());
                homologado = nfe.sucesso_cancelamento_eventos;
                erro = nfe.ErroRetorno;
            }
            // When the event is not approved, the error is shown only if there is text, and the
            // note and the financial records stay unchanged.
            if (!homologado)
            {
                if (!string.IsNullOrEmpty(erro))
                    System.Windows.Forms.MessageBox.Show(erro, "Atenção!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The note is marked inactive and reversed, with the justification cut to 255
            // characters.
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE nota SET status = false, estornada = true, motivo_cancelamento = @justificativa WHERE empresa_id = @empresa AND nfe_chave_acesso = @chave");
            cmd.Parameters.AddWithValue("justificativa", Texto(justificativa, 255));
            cmd.Parameters.AddWithValue("empresa", empresa);
            cmd.Parameters.AddWithValue("chave", chave);
            new comandos_sql().RetornaUpdate(new List<NpgsqlCommand> { cmd });
            // The reversal of the note's financial records in the given cash register is started
            // by constructing estorno.
            new estorno((string)tela.Name, numero.ToString(), consumidor ? 21 : 9, empresa, caixa_id);
        }
    }
}
