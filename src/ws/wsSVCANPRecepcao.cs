// Cliente SOAP do serviço NfeRecepcao2 da SEFAZ (NF-e, layout 3.10), como os gerados de um WSDL, escrito a partir
// de quem o chama (nota_eletronica): SOAP 1.2, documento/literal, nfeDadosMsg/nfeResultMsg no namespace do serviço.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace nota.wsSVCANPRecepcao
{
    [WebServiceBinding(Name = "NfeRecepcao2Soap12", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2")]
    public class NfeRecepcao2 : ClienteSoap
    {
        public nfeCabecMsg nfeCabecMsgValue;
    }

    [XmlRoot(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2", IsNullable = false)]
    public class nfeCabecMsg : SoapHeader
    {
        public string cUF;
        public string versaoDados;
    }
}
