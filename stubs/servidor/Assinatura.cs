// Servidor substituto (ver Program.cs): conferência da assinatura XML (enveloped, RSA-SHA1 ou
// RSA-SHA256) contra o certificado X509 que vem no KeyInfo da própria assinatura.
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace servidor
{
    public static class Assinatura
    {
        /// <summary>
        /// Confere a Signature filha de `assinado`, que deve referir só o elemento `referenciado`
        /// (pelo Id). Devolve 0 se confere; -1 sem assinatura (falha de schema para quem chama);
        /// 290 sem certificado legível; 297 assinatura ou digest diferente do calculado (documento
        /// alterado); 298 assinatura fora do padrão (referência a outro elemento).
        /// </summary>
        public static int Confere(XmlElement assinado, XmlElement referenciado)
        {
            XmlElement sig = Elemento(assinado);
            if (sig == null) return -1;
            SignedXml signed = new SignedXml(assinado.OwnerDocument);
            try { signed.LoadXml(sig); }
            catch (CryptographicException) { return 298; }
            if (referenciado == null || signed.SignedInfo.References.Count != 1 ||
                ((Reference)signed.SignedInfo.References[0]).Uri != "#" + referenciado.GetAttribute("Id"))
                return 298;
            X509Certificate2 certificado = null;
            foreach (KeyInfoClause clausula in signed.KeyInfo)
            {
                KeyInfoX509Data dados = clausula as KeyInfoX509Data;
                if (dados != null && dados.Certificates != null && dados.Certificates.Count > 0)
                    certificado = (X509Certificate2)dados.Certificates[0];
            }
            if (certificado == null) return 290;
            try { return signed.CheckSignature(certificado, true) ? 0 : 297; }
            catch (CryptographicException) { return 297; }
        }

        /// <summary>O DigestValue da assinatura (o digVal do protocolo), ou "" sem assinatura.</summary>
        public static string Digest(XmlElement assinado)
        {
            XmlElement sig = Elemento(assinado);
            XmlNode d = sig == null ? null : sig.GetElementsByTagName("DigestValue", SignedXml.XmlDsigNamespaceUrl).Item(0);
            return d == null ? "" : d.InnerText;
        }

        public static string Motivo(int codigo)
        {
            switch (codigo)
            {
                case 290: return "Rejeicao: Certificado Assinatura invalido";
                case 297: return "Rejeicao: Assinatura difere do calculado";
                default: return "Rejeicao: Assinatura difere do padrao do Sistema";
            }
        }

        static XmlElement Elemento(XmlElement assinado)
        {
            return Program.Filhos(assinado).FirstOrDefault(e => e.LocalName == "Signature" && e.NamespaceURI == SignedXml.XmlDsigNamespaceUrl);
        }
    }
}
