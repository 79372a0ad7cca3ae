using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Npgsql;

namespace padrao
{
    /// <summary>
    /// Funções de texto, máscaras (CPF, CNPJ, CEP), datas, XML e e-mail usadas pelas telas.
    /// </summary>
    public static class utilitarios
    {
        //servidor de arquivos (esquemas etc.): appSettings "endereco_servidor" do App.config
        public static string endereco_servidor = Mestre.Properties.ArquivoConfiguracaoProvider.Arquivo().AppSettings.Settings["endereco_servidor"]?.Value ?? "";

        public static string RetornaNumeros(string texto)
        {
            return new string((texto ?? "").Where(char.IsDigit).ToArray());
        }

        //000.000.000-00 (11 dígitos) ou 00.000.000/0000-00 (14); outro tamanho volta como veio
        public static string RetornaMascaraCPFCNPJ(string documento)
        {
            string n = RetornaNumeros(documento);
            if (n.Length == 11) return Convert.ToUInt64(n).ToString(@"000\.000\.000\-00");
            if (n.Length == 14) return Convert.ToUInt64(n).ToString(@"00\.000\.000\/0000\-00");
            return documento;
        }

        //00000-000 (8 dígitos); outro tamanho volta como veio
        public static string RetornaMascaraCep(string cep)
        {
            string n = RetornaNumeros(cep);
            return n.Length == 8 ? n.Substring(0, 5) + "-" + n.Substring(5) : cep;
        }

        public static string RemoverAcentos(string texto)
        {
            if (string.IsNullOrEmpty(texto)) return texto ?? "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        //tira o que não cabe nos textos do XML fiscal; mantém letras, números, espaços e a pontuação comum (e-mail inclusive)
        public static string RemoverCaracteresEspeciais(string texto)
        {
            return Regex.Replace(texto ?? "", @"[^\p{L}\p{N}\s\.,;:\-/@_()%+*#ºª]", "");
        }

        //só letras, números e espaços simples (nomes, razão social)
        public static string RemoverCaracteresEspeciais2(string texto)
        {
            return Regex.Replace(Regex.Replace(texto ?? "", @"[^\p{L}\p{N} ]", ""), " {2,}", " ").Trim();
        }

        public static string RemoveInvalidosNomeArquivo(string nome)
        {
            return Regex.Replace(nome ?? "", "[\\\\/:*?\"<>|\\x00-\\x1f]", "");
        }

        public static bool ValidaEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && Regex.IsMatch(email.Trim(), @"^[^@\s;,]+@[^@\s;,]+\.[^@\s;,]+$");
        }

        public static bool IsNumeric(string texto)
        {
            decimal d;
            return decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out d);
        }

        public static string Base64Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        //diferença entre datas no intervalo pedido (d dias, h horas, n minutos, s segundos)
        public static long dateDiff(char intervalo, DateTime inicio, DateTime fim)
        {
            TimeSpan t = fim - inicio;
            switch (char.ToLower(intervalo))
            {
                case 'd': return (long)t.TotalDays;
                case 'h': return (long)t.TotalHours;
                case 'n': return (long)t.TotalMinutes;
                case 's': return (long)t.TotalSeconds;
                default: throw new ArgumentException("Intervalo inválido: " + intervalo);
            }
        }

        //nome do mês (1-12), com inicial maiúscula; cultura nula = pt-BR
        public static string PegaNomeMes(short mes, bool abreviado, CultureInfo cultura)
        {
            DateTimeFormatInfo f = (cultura ?? new CultureInfo("pt-BR")).DateTimeFormat;
            string nome = abreviado ? f.GetAbbreviatedMonthName(mes) : f.GetMonthName(mes);
            return nome.Length == 0 ? nome : char.ToUpper(nome[0]) + nome.Substring(1);
        }

        //valor do elemento no caminho a partir da raiz (nomes locais, sem namespace); "" se não existir
        public static string GetValueByPath(XDocument documento, params string[] caminho)
        {
            XElement e = documento?.Root;
            if (e == null || caminho.Length == 0 || e.Name.LocalName != caminho[0]) return "";
            for (int i = 1; i < caminho.Length && e != null; i++)
                e = e.Elements().FirstOrDefault(x => x.Name.LocalName == caminho[i]);
            return e == null ? "" : e.Value;
        }

        public static void DoubleBufferedGrid(DataGridView grid, bool ligado)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, ligado, null);
        }

        //aviso por e-mail à própria conta da empresa (parâmetro 58: smtp|porta|ssl|endereço|senha); false se não enviou
        public static bool EnviarEmail(string assunto, string mensagem, bool html)
        {
            try
            {
                DataTable dt = new Mestre.classes.comandos_sql().RetornaDataSet("SELECT campo_string FROM empresa_parametro WHERE empresa_id = @empresa AND item = 58",
                    new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa)).Tables[0];
                if (dt.Rows.Count == 0) return false;
                string[] conf = dt.Rows[0]["campo_string"].ToString().Split('|');
                using (MailMessage email = new MailMessage(conf[3], conf[3], assunto, mensagem))
                using (SmtpClient smtp = new SmtpClient(conf[0], Convert.ToInt32(conf[1])))
                {
                    email.IsBodyHtml = html;
                    smtp.EnableSsl = Convert.ToBoolean(conf[2]);
                    smtp.Credentials = new NetworkCredential(conf[3], conf[4]);
                    smtp.Send(email);
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("EnviarEmail: " + ex.Message);
                return false;
            }
        }
    }
}
