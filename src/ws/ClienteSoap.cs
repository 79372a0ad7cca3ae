using System;
using System.Net;
using System.Web.Services.Protocols;

namespace nota
{
    /// <summary>
    /// Base dos clientes SOAP dos serviços da SEFAZ (src/ws/): SOAP 1.2, e cada pedido sai para o endereço
    /// de Url com esquema e host trocados pelo servidor substituto (Mestre.classes.redireciona).
    /// O construtor não toca a rede.
    /// </summary>
    public abstract class ClienteSoap : SoapHttpClientProtocol
    {
        protected ClienteSoap()
        {
            SoapVersion = SoapProtocolVersion.Soap12;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            return base.GetWebRequest(new Uri(Mestre.classes.redireciona.Endereco(uri.AbsoluteUri)));
        }
    }
}
