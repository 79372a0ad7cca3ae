/*
 * Sends NFS-e requests to the Porto Belo service and records the results on the nota row.
 * EnviarNFse and CancelarNFse both go through Envia, which posts XML as a multipart upload with
 * Basic credentials and parses the reply as XML. Valor and Mensagens read that reply, and Atualiza
 * writes to nota with the current empresa added as a parameter. Both operations treat a codigo
 * starting with 00001 as success and show any other reply to the user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Npgsql;

namespace Mestre.classes.nfse
{
    /// <summary>
    /// NFS-e de Porto Belo (gerador 11): o arquivo XML da nota (montado por monta_xml_rps_municipio)
    /// vai por HTTP, num formulário multipart, com autenticação básica CNPJ:senha (a senha é o login
    /// do sistema da configuração); a prefeitura devolve o número, o código verificador e o link da
    /// NFS-e, que ficam na nota (numero, protocolo_nfe, resposta_situacao) e no arquivo
    /// nota_servico\enviados\nfe_{número}.xml. O endereço passa por redireciona.
    /// </summary>
    public class NFsePortoBelo
    {
        /// <summary>
        /// Only the path and query are kept, because redireciona.Endereco replaces the scheme and
        /// host with the configured servidor_substituto.
        /// </summary>
        const string endereco = "https://portobelo.atende.net/atende.php?pg=rest&service=WNERestServiceNFSe&cidade=padrao";

        /// <summary>
        /// Rebuilt from the application folder on each read; EnviarNFse creates the folder before
        /// saving into it.
        /// </summary>
        string PastaEnviados { get { return AppDomain.CurrentDomain.BaseDirectory + "nota_servico\\enviados\\"; } }

        public void EnviarNFse(string cnpj, string senha, string cidade, string arquivo_xml, int rps)
        {
            try
            {
                XDocument retorno = Envia(cnpj, senha, File.ReadAllText(arquivo_xml, Encoding.UTF8));
                string codigo = Valor(retorno, "codigo");
                // Valor returns "" when codigo is absent, so a reply without it goes to the
                // rejection branch.
                if (codigo.StartsWith("00001"))
                {
                    string numero = Valor(retorno, "numero_nfse");
                    Directory.CreateDirectory(PastaEnviados);
                    retorno.Save(Path.Combine(PastaEnviados, "nfe_" + numero + ".xml"));
                    // Convert.ToInt64 throws when numero_nfse is empty or not numeric; the catch
                    // then reports it, after the reply file has already been written.
                    Atualiza("UPDATE nota SET numero = @numero, protocolo_nfe = @verificador, resposta_situacao = @link, motivo_erro_retorno_nfe = '' " +
                        " WHERE empresa_id = @empresa AND uso = 12 AND modelo_nota = 12 AND nota = @rps",
                        new NpgsqlParameter("numero", Convert.ToInt64(numero)), new NpgsqlParameter("verificador", Valor(retorno, "cod_verificador_autenticidade")),
                        new NpgsqlParameter("link", Valor(retorno, "link_nfse")), new NpgsqlParameter("rps", rps));
                    // The source XML is removed only after the update returns, so an exception in
                    // any earlier step leaves it on disk.
                    File.Delete(arquivo_xml);
                    MessageBox.Show("NFS-e " + numero + " emitida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // All codigo texts, joined by Mensagens, are stored so the rejection reason
                    // stays on the nota row.
                    Atualiza("UPDATE nota SET motivo_erro_retorno_nfe = @motivo WHERE empresa_id = @empresa AND uso = 12 AND modelo_nota = 12 AND nota = @rps",
                        new NpgsqlParameter("motivo", Mensagens(retorno)), new NpgsqlParameter("rps", rps));
                    MessageBox.Show(Mensagens(retorno), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problemas ao enviar a NFS-e: " + ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool CancelarNFse(string cnpj, string senha, int rps, int numero_nfse, string motivo, string cidade)
        {
            // A cancellation is an nfse document with situacao C for the given number, sent
            // through the same upload as an emission.
            XElement pedido = new XElement("nfse",
                new XElement("nf", new XElement("numero", numero_nfse), new XElement("situacao", "C"), new XElement("observacao", motivo)),
                new XElement("prestador", new XElement("cpfcnpj", cnpj), new XElement("cidade", cidade)));
            try
            {
                XDocument retorno = Envia(cnpj, senha, new XDocument(new XDeclaration("1.0", "utf-8", null), pedido).ToString());
                if (!Valor(retorno, "codigo").StartsWith("00001"))
                {
                    MessageBox.Show(Mensagens(retorno), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // The row must match both the RPS and the NFS-e number; if numero differs, nothing
                // is changed, but true is still returned.
                Atualiza("UPDATE nota SET status = false WHERE empresa_id = @empresa AND uso = 12 AND modelo_nota = 12 AND nota = @rps AND numero = @numero",
                    new NpgsqlParameter("rps", rps), new NpgsqlParameter("numero", (long)numero_nfse));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Problemas ao cancelar a NFS-e: " + ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary> Abre a NFS-e emitida pelo link guardado no XML da nota. </summary>
        public void LeXML(string arquivo)
        {
            string link = Valor(XDocument.Load(arquivo), "link_nfse");
            // Nothing is opened when the saved reply has no link_nfse.
            if (!string.IsNullOrEmpty(link)) Process.Start(link);
        }

        XDocument Envia(string cnpj, string senha, string xml)
        {
            // The boundary must not occur inside the XML body; the closing delimiter is the
            // boundary followed by a trailing --.
            string limite = "----nfse" + DateTime.Now.Ticks;
            StringBuilder corpo = new StringBuilder();
            corpo.Append("--" + limite + "\r\nContent-Disposition: form-data; name=\"arquivo\"; filename=\"nfse.xml\"\r\nContent-Type: text/xml\r\n\r\n");
            corpo.Append(xml + "\r\n--" + limite + "--\r\n");
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(redireciona.Endereco(endereco));
            req.Method = "POST";
            req.ContentType = "multipart/form-data; boundary=" + limite;
            // For example, cnpj 123 and senha abc are sent as the Base64 of the UTF-8 bytes of
            // 123:abc.
            req.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(cnpj + ":" + senha));
            byte[] bytes = Encoding.UTF8.GetBytes(corpo.ToString());
            using (Stream s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            string resposta;
            try
            {
                using (WebResponse r = req.GetResponse())
                using (StreamReader sr = new StreamReader(r.GetResponseStream(), Encoding.UTF8)) resposta = sr.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An error status that still has a body is read like a success, so the service's
                // XML error reaches the caller; a WebException without a response propagates.
                using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8)) resposta = sr.ReadToEnd();
            }
            // A body that is not XML makes Parse throw, which the callers' catch blocks show as a
            // message.
            return XDocument.Parse(resposta);
        }

        static string Valor(XDocument doc, string nome)
        {
            // Returns the first matching element anywhere in the tree, trimmed, or "" when there
            // is none.
            foreach (XElement e in doc.Descendants(nome)) return e.Value.Trim();
            return "";
        }

        static string Mensagens(XDocument doc)
        {
            List<string> lista = new List<string>();
            foreach (XElement e in doc.Descendants("codigo")) lista.Add(e.Value.Trim());
            return string.Join("\n", lista);
        }

        static void Atualiza(string sql, params NpgsqlParameter[] parametros)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql);
            cmd.Parameters.AddRange(parametros);
            // The SQL passed in must use @empresa, which is always added here from the settings.
            cmd.Parameters.AddWithValue("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
            new comandos_sql().RetornaUpdate(new List<NpgsqlCommand> { cmd });
        }
    }
}
