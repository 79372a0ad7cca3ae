// Servidor substituto (ver Program.cs): o pedido HTTP recebido, como os serviços o leem.
using System.Collections.Specialized;
using System.Xml;

namespace servidor
{
    public class Pedido
    {
        public string Metodo;                  // GET, POST ...
        public string Caminho;                 // caminho da URL, sem a consulta
        public NameValueCollection Consulta;   // parâmetros da URL
        public NameValueCollection Cabecalhos; // cabeçalhos HTTP
        public string Corpo;                   // corpo do pedido (UTF-8)
        public string VersaoSoap;              // "1.1" ou "1.2"; null fora do SOAP
        public XmlElement CabecalhoSoap;       // soap:Header (ou null)
        public XmlElement ElementoCorpo;       // primeiro filho do soap:Body (nfeDadosMsg ...)
        public XmlDocument Documento;          // o documento da mensagem (consStatServ ...), com os espaços preservados
    }
}
