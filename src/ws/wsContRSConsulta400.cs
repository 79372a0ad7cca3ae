// Cliente SOAP do serviço NFeConsultaProtocolo4 da SEFAZ (NF-e, layout 4.00), como os gerados de um WSDL, escrito a partir
// de quem o chama (nota_eletronica): SOAP 1.2, documento/literal, nfeDadosMsg/nfeResultMsg no namespace do serviço.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace nota.wsContRSConsulta400
{
    [WebServiceBinding(Name = "NFeConsultaProtocolo4Soap12", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")]
    public class NFeConsultaProtocolo4 : ClienteSoap
    {
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4/nfeConsultaNF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")]
        public XmlNode nfeConsultaNF([XmlElement(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")] XmlNode nfeDadosMsg)
        {
            return (XmlNode)Invoke("nfeConsultaNF", new object[] { nfeDadosMsg })[0];
        }
    }
}
