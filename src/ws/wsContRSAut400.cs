// Cliente SOAP do serviço NFeAutorizacao4 da SEFAZ (NF-e, layout 4.00), como os gerados de um WSDL, escrito a partir
// de quem o chama (nota_eletronica): SOAP 1.2, documento/literal, nfeDadosMsg/nfeResultMsg no namespace do serviço.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace nota.wsContRSAut400
{
    [WebServiceBinding(Name = "NFeAutorizacao4Soap12", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
    public class NFeAutorizacao4 : ClienteSoap
    {
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4/nfeAutorizacaoLote", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("nfeResultMsg", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")]
        public XmlNode nfeAutorizacaoLote([XmlElement(Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeAutorizacao4")] XmlNode nfeDadosMsg)
        {
            return (XmlNode)Invoke("nfeAutorizacaoLote", new object[] { nfeDadosMsg })[0];
        }
    }
}
