// Família NFS-e de São Paulo do servidor substituto (gerador 2 do módulo): o web service da
// prefeitura, em SOAP com a mensagem XML em texto (VersaoSchema, MensagemXML). Recebe o lote de RPS,
// confere a assinatura XML do pedido e a Assinatura de cada RPS (a cadeia do leiaute em RSA-SHA1),
// emite a NFS-e na hora (número e código de verificação) e cancela, a partir do seu estado.
// As respostas seguem o que a tela lê (no envio o Cabecalho traz "sucesso"; no cancelamento,
// "Sucesso" e o Erro com Codigo e Mensagem).
using System;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace servidor
{
    public static class NFSeSaoPaulo
    {
        const string ns = "http://www.prefeitura.sp.gov.br/nfe";

        public static void Registra()
        {
            // Only these two operations are answered. The prefeitura's web service also offers
            // others, such as EnvioRPS, TesteEnvioLoteRPS, ConsultaNFe and ConsultaLote, which
            // this stub does not register.
            Program.RegistraSoap("EnvioLoteRPSRequest", Atende);
            Program.RegistraSoap("CancelamentoNFeRequest", Atende);
        }

        static string Atende(Pedido pedido)
        {
            XmlElement op = pedido.ElementoCorpo;
            string nome = op.LocalName.Replace("Request", "");
            XmlNode msg = op.SelectSingleNode("*[local-name()='MensagemXML']");
            string retorno = nome == "EnvioLoteRPS" ? Envio(msg?.InnerText ?? "") : Cancelamento(msg?.InnerText ?? "");
            return "<" + nome + "Response xmlns=\"" + ns + "\"><RetornoXML>" + SecurityElement.Escape(retorno) + "</RetornoXML></" + nome + "Response>";
        }

        static string Envio(string mensagem)
        {
            XmlDocument doc = Carrega(mensagem, out X509Certificate2 cert, out string erro);
            if (erro != null) return Retorno("RetornoEnvioLoteRPS", "sucesso", false, erro);
            XmlElement raiz = doc.DocumentElement;
            string cnpj = Texto(raiz, "Cabecalho/CPFCNPJRemetente/CNPJ");
            foreach (XmlElement rps in raiz.SelectNodes("RPS"))
            {
                string im = Texto(rps, "ChaveRPS/InscricaoPrestador"), serie = Texto(rps, "ChaveRPS/SerieRPS"), numero = Texto(rps, "ChaveRPS/NumeroRPS");
                string tomador = Texto(rps, "CPFCNPJTomador/CNPJ") + Texto(rps, "CPFCNPJTomador/CPF");
                string cadeia = im.PadLeft(8, '0') + serie.PadRight(5, ' ') + numero.PadLeft(12, '0') + Texto(rps, "DataEmissao").Replace("-", "") +
                    Texto(rps, "TributacaoRPS") + Texto(rps, "StatusRPS") + (Texto(rps, "ISSRetido") == "true" ? "S" : "N") +
                    Centavos(Texto(rps, "ValorServicos")) + Centavos(Texto(rps, "ValorDeducoes")) + Texto(rps, "CodigoServico").PadLeft(5, '0') +
                    (tomador.Length == 11 ? "1" : tomador.Length == 14 ? "2" : "3") + tomador.PadLeft(14, '0');
                if (!Confere(cert, cadeia, Texto(rps, "Assinatura")))
                    return Retorno("RetornoEnvioLoteRPS", "sucesso", false, "1206|Assinatura do RPS " + numero + " inválida.");
                if (Estado.Um("nfsesp[@im='" + im + "' and @serie='" + serie + "' and @rps='" + numero + "']") != null)
                    return Retorno("RetornoEnvioLoteRPS", "sucesso", false, "1204|RPS " + numero + " já convertido em NF-e.");
                if (!decimal.TryParse(Texto(rps, "ValorServicos"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal valor) || valor <= 0)
                    return Retorno("RetornoEnvioLoteRPS", "sucesso", false, "1218|Valor dos serviços do RPS " + numero + " deve ser maior que zero.");
            }
            StringBuilder chaves = new StringBuilder();
            foreach (XmlElement rps in raiz.SelectNodes("RPS"))
            {
                string im = Texto(rps, "ChaveRPS/InscricaoPrestador");
                string numero = Estado.Proximo("nfsesp_" + im).ToString();
                string verificacao;
                using (SHA1 sha = SHA1.Create())
                    verificacao = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(cnpj + "|" + numero + "|" + rps.OuterXml))).Replace("-", "").Substring(0, 8);
                Estado.Novo("nfsesp", "im", im, "serie", Texto(rps, "ChaveRPS/SerieRPS"), "rps", Texto(rps, "ChaveRPS/NumeroRPS"), "numero", numero,
                    "verificacao", verificacao, "situacao", "normal", "emissao", Program.Agora());
                chaves.Append("<ChaveNFeRPS xmlns=\"\"><ChaveNFe><InscricaoPrestador>" + im + "</InscricaoPrestador><NumeroNFe>" + numero +
                    "</NumeroNFe><CodigoVerificacao>" + verificacao + "</CodigoVerificacao></ChaveNFe>" + rps.SelectSingleNode("ChaveRPS").OuterXml + "</ChaveNFeRPS>");
            }
            return "<RetornoEnvioLoteRPS xmlns=\"" + ns + "\"><Cabecalho Versao=\"1\" xmlns=\"\"><sucesso>true</sucesso></Cabecalho>" + chaves + "</RetornoEnvioLoteRPS>";
        }

        static string Cancelamento(string mensagem)
        {
            XmlDocument doc = Carrega(mensagem, out X509Certificate2 cert, out string erro);
            if (erro != null) return Retorno("RetornoCancelamentoNFe", "Sucesso", false, erro);
            foreach (XmlElement d in doc.DocumentElement.SelectNodes("Detalhe"))
            {
                string im = Texto(d, "ChaveNFe/InscricaoPrestador"), numero = Texto(d, "ChaveNFe/NumeroNFe");
                if (!Confere(cert, im.PadLeft(8, '0') + numero.PadLeft(12, '0'), Texto(d, "AssinaturaCancelamento")))
                    return Retorno("RetornoCancelamentoNFe", "Sucesso", false, "1206|Assinatura do cancelamento da NF-e " + numero + " inválida.");
                XmlElement nota = Estado.Um("nfsesp[@im='" + im + "' and @numero='" + numero + "']");
                if (nota == null) return Retorno("RetornoCancelamentoNFe", "Sucesso", false, "1305|NF-e " + numero + " inexistente.");
                if (nota.GetAttribute("situacao") == "cancelada") return Retorno("RetornoCancelamentoNFe", "Sucesso", false, "1306|NF-e " + numero + " já cancelada.");
                nota.SetAttribute("situacao", "cancelada");
                nota.SetAttribute("cancelamento", Program.Agora());
            }
            return Retorno("RetornoCancelamentoNFe", "Sucesso", true, null);
        }

        // o pedido, com a assinatura XML conferida e o CNPJ do remetente igual ao do certificado
        static XmlDocument Carrega(string mensagem, out X509Certificate2 cert, out string erro)
        {
            cert = null; erro = null;
            XmlDocument doc = new XmlDocument();
            try { doc.LoadXml(mensagem); }
            catch (XmlException) { erro = "1001|Mensagem XML fora do esquema."; return null; }
            XmlElement sig = Program.Filhos(doc.DocumentElement).FirstOrDefault(e => e.LocalName == "Signature");
            try
            {
                SignedXml sx = new SignedXml(doc);
                sx.LoadXml(sig);
                cert = sx.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(k => k.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                if (cert == null || !sx.CheckSignature(cert, true)) erro = "1057|Assinatura digital do pedido inválida.";
            }
            catch (Exception) { erro = "1057|Assinatura digital do pedido ausente ou inválida."; }
            if (erro == null && !cert.Subject.Contains(Texto(doc.DocumentElement, "Cabecalho/CPFCNPJRemetente/CNPJ")))
                erro = "1058|CNPJ do remetente diferente do certificado.";
            return doc;
        }

        static bool Confere(X509Certificate2 cert, string cadeia, string assinatura)
        {
            try { return ((RSA)cert.PublicKey.Key).VerifyData(Encoding.ASCII.GetBytes(cadeia), Convert.FromBase64String(assinatura), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1); }
            catch (FormatException) { return false; }
        }

        static string Retorno(string raiz, string sucesso, bool ok, string erro)
        {
            string e = erro == null ? "" : "<Erro xmlns=\"\"><Codigo>" + erro.Split('|')[0] + "</Codigo><Descricao>" + SecurityElement.Escape(erro.Split('|')[1]) +
                "</Descricao><Mensagem>" + SecurityElement.Escape(erro.Split('|')[1]) + "</Mensagem></Erro>";
            return "<" + raiz + " xmlns=\"" + ns + "\"><Cabecalho Versao=\"1\" xmlns=\"\"><" + sucesso + ">" + (ok ? "true" : "false") + "</" + sucesso + "></Cabecalho>" + e + "</" + raiz + ">";
        }

        static string Centavos(string valor)
        {
            decimal v = decimal.Parse(valor == "" ? "0" : valor, CultureInfo.InvariantCulture);
            return Math.Round(v * 100).ToString("000000000000000", CultureInfo.InvariantCulture);
        }

        static string Texto(XmlNode no, string caminho)
        {
            XmlNode n = no.SelectSingleNode(caminho);
            return n == null ? "" : n.InnerText.Trim();
        }
    }
}
