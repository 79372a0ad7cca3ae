/*
 * Builds and sends a plain-text e-mail telling a recipient how to look up an issued service
 * invoice, and finds the signing certificate in the current user's personal store. EnviarEmail
 * reads the issuer's city, generator code, registration data and SMTP settings from the shared
 * Ns_04_00.ns_04_00 instance. It attaches the matching XML from caminho_enviados when present,
 * sends the mail, then flags the grid's current note as e-mailed. Both certificate methods put
 * their first match into nf_s.oCertificado or set msg_erro, so a caller learns of a miss only
 * through msg_erro.
 */
using System;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Mestre;
using Meus_Controles;
using Mestre.classes;
using DataGridView = System.Windows.Forms.DataGridView;
using Label = System.Windows.Forms.Label;
using TextBox = Meus_Controles.TextBox;

namespace nota
{
    public partial class Ns_04_20 : Form
    {

        /// <summary>
        /// The body is assembled before the try block, so failures there are not caught by the
        /// handler below, for example an empty dtEmitente when the generator code is 12.
        /// </summary>
        public void EnviarEmail(string rps, string numero_nota, string protocolo, string email)
        {

            StringBuilder corpo = new StringBuilder();

            corpo.Append("Nota Fiscal eletrônica de serviço emitida por:");
                
            corpo.Append(Environment.NewLine);

            corpo.Append(Mestre.Ge_00_00.mestre.nome_empresa + "    CNPJ:" + Mestre.Properties.Settings.Default.SettingCnpj);
            corpo.Append(Environment.NewLine);
            corpo.Append(Environment.NewLine);
            corpo.Append("Para poder visualizar a NFS-e acesse:");
            corpo.Append(Environment.NewLine);
            // The city text must match one of these upper-case names exactly; any other value,
            // including mixed case, gets the generic instruction instead of a link.
            switch (Ns_04_00.ns_04_00.lblCidadeEmitente.Text)
            {

                case "SAO CARLOS":
                    corpo.Append("https://scarlos.giap.com.br/apex/scarlos/f?p=1600:71");
                    break;

                case "ARARAQUARA":
                    corpo.Append("http://araraquara.ginfes.com.br/");
                    break;

                case "RIBEIRAO PRETO":
                    corpo.Append("http://ribeiraopreto.ginfes.com.br/");
                    break;

                default:
                    corpo.Append("Entre no site do Ginfes de sua cidade.");
                    break;
            }
            // Only generator codes 1 and 12 add lookup steps; for any other code the body ends
            // after the site line.
            if (Ns_04_00.ns_04_00.GeradorXML == 1)
            {
                corpo.Append(Environment.NewLine);
                corpo.Append(Environment.NewLine);
                corpo.Append("Clique em autenticação e em seguida preencha com os seguintes dados:");
                corpo.Append(Environment.NewLine);
                corpo.Append("Número da NFS-e: " + numero_nota);
                corpo.Append(Environment.NewLine);
                corpo.Append("Código de Verificação: " + protocolo);
                corpo.Append(Environment.NewLine);
                corpo.Append("CNPJ Prestador: " + Mestre.Properties.Settings.Default.SettingCnpj);
            } else if (Ns_04_00.ns_04_00.GeradorXML == 12)
            {
                corpo.Append(Environment.NewLine);
                corpo.Append(Environment.NewLine);
                corpo.AppendLine("Entre com a Inscrição Municipal: " + Ns_04_00.ns_04_00.dtEmitente.Rows[0]["inscricao_municipal"]);
                corpo.Append(Environment.NewLine);
                corpo.AppendLine("Código de Verificação: " + protocolo);
                corpo.Append(Environment.NewLine);
                corpo.AppendLine("Clique em consultar.");
                corpo.Append(Environment.NewLine);
            }
            try
            {


                var mensagem = new MailMessage();
               
                // The attachment name is rebuilt from the three arguments: rps 15, note 230 and
                // code AB12 give RPS_15_NFSe_230_Verificacao_AB12.xml. If no such file exists, the
                // mail goes out without it.
                var arquivo = "RPS_" + rps + "_NFSe_" + numero_nota + "_Verificacao_" + protocolo + ".xml";
                var pdf = System.IO.Path.Combine(caminho_enviados, arquivo);
                if (System.IO.File.Exists(pdf))
                {
                    mensagem.Attachments.Add(new Attachment(pdf));
                }

                // ConfigEmail[3] serves both as the sender address and as the SMTP user name, with
                // ConfigEmail[4] as the password.
                mensagem.From = new MailAddress(Ns_04_00.ns_04_00.ConfigEmail[3].ToString().Trim());
                mensagem.To.Add(email);
                mensagem.Subject = "Consultar NFS-e" ;
                mensagem.Body = corpo.ToString();

                var smtp = new SmtpClient(Ns_04_00.ns_04_00.ConfigEmail[0].ToString().Trim());
                // SSL is on only when the setting, trimmed and lower-cased, equals "true", so "
                // TRUE " enables it and "1" does not.
                smtp.EnableSsl = Ns_04_00.ns_04_00.ConfigEmail[2].ToString().Trim().ToLower() == "true" ? true : false;
                // A blank port setting yields 0; otherwise the value is converted to an integer,
                // so "587" gives 587.
                smtp.Port = Ns_04_00.ns_04_00.ConfigEmail[1].ToString().Trim() != string.Empty ? Convert.ToInt32(Ns_04_00.ns_04_00.ConfigEmail[1]) : 0;
                smtp.Credentials = new System.Net.NetworkCredential(Ns_04_00.ns_04_00.ConfigEmail[3].Trim(), Ns_04_00.ns_04_00.ConfigEmail[4].Trim());
                smtp.Send(mensagem);
                // The flag update uses the note number in the grid's current row, not numero_nota,
                // and is skipped when that cell does not parse as a whole number.
                long numeroNotaGrid;
                if (long.TryParse(Convert.ToString(grid_monitoracao.CurrentRow.Cells["nota"].Value), out numeroNotaGrid))
                    ConsultaSQL.RetornaUpdate("UPDATE nota SET email=true WHERE modelo_nota=12 AND nota="+numeroNotaGrid+" AND empresa_id = " + Empresa.ToString()); 
            }
            catch (Exception ex)
            {
                // Any failure while attaching, sending or updating is logged through relata_erros
                // and shown to the user. Nothing is rethrown, so the caller cannot tell whether
                // the mail went out.
                sql_padrao1 ort = new sql_padrao1();
                ort.relata_erros(Name, ex.Message, "grid_monitoracao_CellClick()", ex.StackTrace);
                MessageBox.Show("Problemas ao enviar e-mail !!\nVerifique se sua conta de email possui o SMTP configurado corretamente !!!\n\n" + ex.Message, "ATENÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void grid_monitoracao_Scroll(object sender, ScrollEventArgs e)
        {
            // Double buffering is re-enabled on every scroll to reduce flicker while the grid
            // redraws.
            padrao.utilitarios.DoubleBufferedGrid(sender as System.Windows.Forms.DataGridView, true);
        }


        /// <summary>
        /// Searches the current user's personal store for the exact subject distinguished name in
        /// nome_certificado; with validOnly set to false, expired or untrusted certificates can
        /// also match. The first match wins. On no match, oCertificado keeps its earlier value and
        /// only msg_erro is set.
        /// </summary>
        public void localiza_certificado()
        {

            // OpenExistingOnly makes Open throw if the store does not exist, rather than creating
            // it.
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);

            // Abre a conexão
            store.Open(OpenFlags.OpenExistingOnly);

            // Coleção com os certificados que estão no store
            X509Certificate2Collection collection = store.Certificates;

            // Aqui nós pegamos a coleção retornada e aplicamos um filtro. 
            // Ex.: Nesse caso buscamos por certificados pelo nome do cliente
            X509Certificate2Collection collection1 = collection.Find(
                X509FindType.FindBySubjectDistinguishedName, Ns_04_00.ns_04_00.nome_certificado, false);
            if (collection1.Count > 0)
            {
                nf_s.oCertificado = collection1[0];
            }
            else
                msg_erro = "Certificado não localizado !!!";

        }

        /// <summary>
        /// Same lookup as localiza_certificado, except that the subject name comes from the
        /// certificado_nfe application setting.
        /// </summary>
        public void localiza_certificado2()
        {

            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);

            // Abre a conexão
            store.Open(OpenFlags.OpenExistingOnly);

            // Coleção com os certificados que estão no store
            X509Certificate2Collection collection = store.Certificates;

            // Aqui nós pegamos a coleção retornada e aplicamos um filtro. 
            // Ex.: Nesse caso buscamos por certificados pelo nome do cliente
            X509Certificate2Collection collection1 = collection.Find(
                X509FindType.FindBySubjectDistinguishedName, Mestre.Properties.Settings.Default.certificado_nfe, false);
            if (collection1.Count > 0)
            {
                nf_s.oCertificado = collection1[0];
            }
            else
                msg_erro = "Certificado não localizado !!!";

        }



    }
}
