namespace Mestre.classes
{
    /// <summary>
    /// Conta de envio de e-mail da empresa (parâmetro 58: smtp|porta|ssl|endereço|senha).
    /// </summary>
    public class csEmail
    {
        public string Email { get; set; }
        public string Smtp { get; set; }
        public int Porta { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public bool Ssl { get; set; }

        public csEmail()
        {
        }

        public csEmail(string email, string smtp, int porta, string usuario, string senha, bool ssl)
        {
            Email = email;
            Smtp = smtp;
            Porta = porta;
            Usuario = usuario;
            Senha = senha;
            Ssl = ssl;
        }
    }
}
