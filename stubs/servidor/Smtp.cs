// Servidor substituto (ver Program.cs): RECEPTOR DE SMTP (stand-in) em 127.0.0.1:2525, sem TLS.
// Aceita qualquer AUTH (PLAIN ou LOGIN) e guarda cada mensagem recebida, como veio no DATA, num
// arquivo email-NNNN.eml da pasta do estado. É o servidor que o item 58 de empresa_parametro
// (db/dados.sql) indica ao módulo. Se a porta estiver ocupada, o resto do servidor segue sem ele.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace servidor
{
    public static class Smtp
    {
        public const int Porta = 2525;
        static string pasta;
        static readonly object trava = new object();

        public static void Inicia(string pasta_estado)
        {
            pasta = Path.GetFullPath(pasta_estado);
            TcpListener ouvinte = new TcpListener(IPAddress.Loopback, Porta);
            try { ouvinte.Start(); }
            catch (SocketException ex)
            {
                Console.WriteLine("SMTP: porta " + Porta + " indisponível (" + ex.Message + ")");
                return;
            }
            Thread t = new Thread(() =>
            {
                while (true)
                {
                    TcpClient cliente = ouvinte.AcceptTcpClient();
                    new Thread(() => Sessao(cliente)) { IsBackground = true }.Start();
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        static void Sessao(TcpClient cliente)
        {
            try
            {
                using (cliente)
                using (NetworkStream fluxo = cliente.GetStream())
                {
                    StreamReader leitor = new StreamReader(fluxo, Encoding.UTF8);
                    StreamWriter escritor = new StreamWriter(fluxo, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                    escritor.WriteLine("220 127.0.0.1 SMTP substituto");
                    string linha;
                    while ((linha = leitor.ReadLine()) != null)
                    {
                        string comando = linha.Length >= 4 ? linha.Substring(0, 4).ToUpperInvariant() : linha.ToUpperInvariant();
                        if (comando == "EHLO") escritor.Write("250-127.0.0.1\r\n250-AUTH PLAIN LOGIN\r\n250 8BITMIME\r\n");
                        else if (comando == "HELO" || comando == "MAIL" || comando == "RCPT" || comando == "RSET" || comando == "NOOP") escritor.WriteLine("250 OK");
                        else if (comando == "AUTH") Autentica(linha, leitor, escritor);
                        else if (comando == "DATA")
                        {
                            escritor.WriteLine("354 Termine com <CRLF>.<CRLF>");
                            StringBuilder mensagem = new StringBuilder();
                            while ((linha = leitor.ReadLine()) != null && linha != ".")
                                mensagem.Append(linha.StartsWith(".") ? linha.Substring(1) : linha).Append("\r\n");
                            escritor.WriteLine("250 OK mensagem " + Guarda(mensagem.ToString()));
                        }
                        else if (comando == "QUIT") { escritor.WriteLine("221 Tchau"); break; }
                        else escritor.WriteLine("502 Comando nao implementado");
                    }
                }
            }
            catch (IOException) { }
        }

        static void Autentica(string linha, StreamReader leitor, StreamWriter escritor)
        {
            string[] partes = linha.Split(' ');
            string mecanismo = partes.Length > 1 ? partes[1].ToUpperInvariant() : "";
            if (mecanismo == "PLAIN")
            {
                if (partes.Length < 3) { escritor.WriteLine("334 "); leitor.ReadLine(); }
            }
            else if (mecanismo == "LOGIN")
            {
                if (partes.Length < 3) { escritor.WriteLine("334 VXNlcm5hbWU6"); leitor.ReadLine(); }
                escritor.WriteLine("334 UGFzc3dvcmQ6");
                leitor.ReadLine();
            }
            else { escritor.WriteLine("504 Mecanismo nao aceito"); return; }
            // Any user and password is accepted with 235; a real server checks them and answers
            // 535 on failure.
            escritor.WriteLine("235 Autenticado");
        }

        static string Guarda(string mensagem)
        {
            lock (trava)
            {
                int n = Directory.GetFiles(pasta, "email-*.eml").Length + 1;
                string nome = "email-" + n.ToString("0000") + ".eml";
                File.WriteAllText(Path.Combine(pasta, nome), mensagem);
                return nome;
            }
        }
    }
}
